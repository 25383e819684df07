using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Snug point from a graph: shows a record's torque against angle, and the user clicks the
    /// snug point on it. The snug detection starts at the sample before the clicked one
    /// (JudgmentStartAngle), and the threshold is the torque rise per degree from that sample
    /// to the clicked one (JudgmentThreshNmdeg), so the same rise is detected as the snug point.
    /// Both are read by the caller after ShowDialog returns OK.
    /// </summary>
    public partial class Form_SelectFromGraph : Form
    {
        /// <summary>
        /// Form code of this window in ButtonClickEventArgs.Form; Form_Main reads it with code 4.
        /// </summary>
        private const int FORM_CODE = 4;
        private const double THRESH_MAX = 999.9;
        private const double ANGLE_MAX = 99999;

        private WorkInformation clsWorkInfo;
        private List<WorkSummary> lstWorkSummary;
        private bool bSelectEnable;
        private WaveGraph graphAngle;
        /// <summary>
        /// Index in WaveData of the clicked sample, -1 before a click and after a new record.
        /// </summary>
        private int iPicked = -1;
        private double dThreshNmdeg = 0;
        private double dStartAngle = 0;

        /// <summary>
        /// Snug detection threshold in Nm per degree (0-999.9, two decimals).
        /// </summary>
        public double JudgmentThreshNmdeg
        {
            get { return dThreshNmdeg; }
        }

        /// <summary>
        /// Snug detection start angle in degrees (0-99999, whole degrees).
        /// </summary>
        public double JudgmentStartAngle
        {
            get { return dStartAngle; }
        }

        /// <param name="clsPinfo">parameters being edited, for the values shown at first; null
        /// when no tool is connected</param>
        /// <param name="clsWinfo">record shown</param>
        /// <param name="lstWsummary">records of its history folder</param>
        /// <param name="bBtnB">back button (previous history folder) enabled</param>
        /// <param name="bSelect">the graph can be clicked (callers always pass true)</param>
        /// <param name="bBtnF">forward button (next history folder) enabled</param>
        /// <param name="bConnected">tool connected: Acquire enabled</param>
        public Form_SelectFromGraph(ParameterInfo clsPinfo, WorkInformation clsWinfo, List<WorkSummary> lstWsummary,
                                    bool bBtnB, bool bSelect, bool bBtnF, bool bConnected)
        {
            InitializeComponent();
            SetAllTextInForm();

            bSelectEnable = bSelect;
            graphAngle = new WaveGraph(Properties.Resources.UPRlblItemAngle + " [" + Properties.Resources.CMNstrUnitDeg + "]",
                                       Properties.Resources.FHDdgvClmTorque + " [" + CommonDefine.StrTorqueUnit + "]", null);
            if (clsPinfo != null)
            {
                dThreshNmdeg = clsPinfo.SnugDetectThresh;
                dStartAngle = clsPinfo.SnugDetectStartAngle;
            }
            ShowValues();
            button_Acquire.Enabled = bConnected;
            // OK stays off until a point has been picked.
            button_OK.Enabled = false;

            RenewalWork(clsWinfo, lstWsummary, bBtnB, bBtnF);
        }

        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);

            this.Text = Properties.Resources.CMNbtnSelectFromGraph;
            this.button_Acquire.Text = Properties.Resources.CMNbtnAcquire;
            this.button_OK.Text = Properties.Resources.CMNbtnOK;
            this.button_Cancel.Text = Properties.Resources.CMNbtnCanccel;
            this.label_Threshold.Text = Properties.Resources.UPRlblSnugPointThreshold;
            this.label_StartAngle.Text = Properties.Resources.UPRlblSnugPointStartAngle;
            this.label_UnitThreshold.Text = CommonDefine.StrTorqueUnit + CommonDefine.UNIT_PER + Properties.Resources.CMNstrUnitDegree;
            this.label_UnitAngle.Text = Properties.Resources.CMNstrUnitDegree;
        }

        /// <summary>
        /// Threshold in the torque unit of Options, start angle truncated, as Form_Settings shows them.
        /// </summary>
        private void ShowValues()
        {
            textBox_Threshold.Text = CommonDefine.ChangeUnitTorqueVal(dThreshNmdeg).ToString("F2");
            textBox_StartAngle.Text = ((int)dStartAngle).ToString();
        }

        /// <summary>
        /// Shows another record (after 2, 3, 100+row or an acquisition). The picked sample
        /// belonged to the old record and is dropped; the values found stay.
        /// </summary>
        public void RenewalWork(WorkInformation clsWinfo, List<WorkSummary> lstWsummary, bool bBtnB, bool bBtnF)
        {
            clsWorkInfo = clsWinfo;
            lstWorkSummary = lstWsummary;
            button_Back.Enabled = bBtnB;
            button_Forward.Enabled = bBtnF;

            comboBox_Record.Items.Clear();
            int iNum = 0;
            if (clsWorkInfo.Summary != null)
            {
                CommonDefine.AddItem2ComboBox(comboBox_Record, clsWorkInfo, lstWorkSummary);
                // Without a record the wave list may still hold an earlier record's samples.
                iNum = clsWorkInfo.WaveData.Count;
            }
            double[] dAngle = new double[iNum];
            double[] dTorque = new double[iNum];
            for (int i = 0; i < iNum; i++)
            {
                dAngle[i] = clsWorkInfo.WaveData[i].uiAngle;
                dTorque[i] = clsWorkInfo.WaveData[i].dTorqueForView[CommonDefine.UnitSelNo];
            }
            graphAngle.SetData(dAngle, dTorque, null);
            iPicked = -1;
            panel_Graph.Invalidate();
        }

        /// <summary>
        /// Acquire enabled only while the tool is connected; the window stays open.
        /// </summary>
        public void ToolConnectDisconnect(bool bConnect)
        {
            button_Acquire.Enabled = bConnect;
        }

        public void ActivateForm()
        {
            Activate();
        }

        /// <summary>
        /// Closes with Cancel, so nothing is read by the caller.
        /// </summary>
        public void ForcedClose()
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Start angle = angle of the last earlier sample with a smaller angle; threshold = torque
        /// rise per degree from there to the picked sample, rounded down to 0.01 Nm/deg so that
        /// the picked rise reaches it. The first sample gives 0 and 0.
        /// </summary>
        private void PickSample(int iIdx)
        {
            List<WorkInformation.WaveInfo> lstWave = clsWorkInfo.WaveData;
            int iPrev = iIdx - 1;
            while ((iPrev >= 0) && (lstWave[iPrev].uiAngle >= lstWave[iIdx].uiAngle))
            {
                iPrev--;
            }
            double dSlope = 0;
            double dStart = 0;
            if (iPrev >= 0)
            {
                dSlope = (lstWave[iIdx].dTorqueForView[0] - lstWave[iPrev].dTorqueForView[0])
                       / ((double)lstWave[iIdx].uiAngle - lstWave[iPrev].uiAngle);
                dStart = lstWave[iPrev].uiAngle;
            }
            dThreshNmdeg = Math.Min(Math.Max(Math.Floor(dSlope * 100.0) / 100.0, 0.0), THRESH_MAX);
            dStartAngle = Math.Min(dStart, ANGLE_MAX);
            iPicked = iIdx;
            ShowValues();
            button_OK.Enabled = true;
            panel_Graph.Invalidate();
        }

        private void panel_Graph_MouseClick(object sender, MouseEventArgs e)
        {
            if (!bSelectEnable || (e.Button != MouseButtons.Left))
            {
                return;
            }
            int iIdx = graphAngle.NearestIndex(e.Location);
            if (iIdx >= 0)
            {
                PickSample(iIdx);
            }
        }

        /// <summary>
        /// Graph, start angle as a vertical dashed line, and after a pick the picked sample and a
        /// line through it with the threshold slope.
        /// </summary>
        private void panel_Graph_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            graphAngle.Draw(g, panel_Graph.ClientRectangle, this.Font);
            if (graphAngle.Count == 0)
            {
                return;
            }
            Region rgOld = g.Clip;
            g.SetClip(graphAngle.PlotArea);
            using (Pen penStart = new Pen(Color.Green, 1.0f) { DashStyle = DashStyle.Dash })
            {
                float fx = graphAngle.ToPixel(dStartAngle, 0).X;
                g.DrawLine(penStart, fx, graphAngle.PlotArea.Top, fx, graphAngle.PlotArea.Bottom);
            }
            if (iPicked >= 0)
            {
                WorkInformation.WaveInfo wi = clsWorkInfo.WaveData[iPicked];
                double dT = wi.dTorqueForView[CommonDefine.UnitSelNo];
                double dSlope = CommonDefine.ChangeUnitTorqueVal(dThreshNmdeg);
                double dX1 = dStartAngle;
                double dX2 = wi.uiAngle + Math.Max(1.0, wi.uiAngle - dStartAngle);
                PointF pt1 = graphAngle.ToPixel(dX1, dT + dSlope * (dX1 - wi.uiAngle));
                PointF pt2 = graphAngle.ToPixel(dX2, dT + dSlope * (dX2 - wi.uiAngle));
                using (Pen penSlope = new Pen(Color.Red, 1.0f))
                {
                    g.DrawLine(penSlope, pt1, pt2);
                    PointF pt = graphAngle.ToPixel(wi.uiAngle, dT);
                    g.DrawEllipse(penSlope, pt.X - 4, pt.Y - 4, 8, 8);
                }
            }
            g.Clip = rgOld;
        }

        private void RaiseButtonClick(int iButton)
        {
            ButtonClickEvent?.Invoke(this, new CommonDefine.ButtonClickEventArgs(iButton, -1, null, FORM_CODE));
        }

        private void button_Back_Click(object sender, EventArgs e)
        {
            RaiseButtonClick(2);
        }

        private void button_Forward_Click(object sender, EventArgs e)
        {
            RaiseButtonClick(3);
        }

        /// <summary>
        /// Only a user's choice raises 100 + row; filling the list does not.
        /// </summary>
        private void comboBox_Record_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBox_Record.SelectedIndex >= 0)
            {
                RaiseButtonClick(100 + comboBox_Record.SelectedIndex);
            }
        }

        /// <summary>
        /// Asks Form_Main to read new records from the tool; it answers with RenewalWork.
        /// </summary>
        private void button_Acquire_Click(object sender, EventArgs e)
        {
            RaiseButtonClick(4);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        public event ButtonClickEventHandler ButtonClickEvent;
    }
}
