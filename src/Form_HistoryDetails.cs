using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// One fastening record: summary values and waveforms (torque against time with RPM, and
    /// torque against angle). Moves through records (100 + row) and history folders (2/3),
    /// raises CSV export (15) and .sdt copy (16), and hosts Form_Settings, whose requests it
    /// passes on unchanged. Form_Main answers with RenewalHistory and FwdBackButtonONOFF.
    /// </summary>
    public partial class Form_HistoryDetails : Form
    {
        /// <summary>
        /// Form code of this window in ButtonClickEventArgs.Form. Form_Main does not read it for
        /// the codes this window raises itself; 2, 3 and 4 belong to Form_Settings, Form_Offset
        /// and Form_SelectFromGraph.
        /// </summary>
        private const int FORM_CODE = 1;

        private ToolInformation clsToolInfo;
        private WorkInformation clsWorkInfo;
        private List<WorkSummary> lstWorkSummary;
        private ScrewDriverManagement ctrToolManage;
        private bool bBtnBack;
        private bool bBtnFward;
        private bool bWaveOnly;
        private bool bSettingMode;
        /// <summary>
        /// Non-null only while Form_Settings is open (ShowDialog in OpenSettings).
        /// </summary>
        private Form_Settings fmSettings = null;
        /// <summary>
        /// Set when this window is to close once Form_Settings has closed: settings mode, a
        /// request for the parameter tab (20/21), or a disconnect while Settings was open.
        /// </summary>
        private bool bCloseAfterSettings = false;
        private WaveGraph graphTime;
        private WaveGraph graphAngle;
        private List<string> lstNokMsg = new List<string>();
        private List<string> lstErrorMsg = new List<string>();

        /// <param name="clsTinfo">tool of the record</param>
        /// <param name="clsWinfo">open record; Summary is null when the tool has no record, and
        /// unset in the wave-only view</param>
        /// <param name="lstWsummary">records of the history folder</param>
        /// <param name="bBtnB">back button (previous history folder) enabled</param>
        /// <param name="bBtnF">forward button (next history folder) enabled</param>
        /// <param name="bWave">waveform only (offset list): no navigation, export or Setting</param>
        /// <param name="bSetting">settings mode: Form_Settings opens at once and this window
        /// closes with it</param>
        /// <param name="ctrTM">tool manager handed to Form_Settings; null in the wave-only view</param>
        public Form_HistoryDetails(ToolInformation clsTinfo, WorkInformation clsWinfo, List<WorkSummary> lstWsummary,
                                   bool bBtnB, bool bBtnF, bool bWave, bool bSetting, ScrewDriverManagement ctrTM)
        {
            InitializeComponent();
            SetAllTextInForm();

            clsToolInfo = clsTinfo;
            bWaveOnly = bWave;
            bSettingMode = bSetting;
            ctrToolManage = ctrTM;
            CommonDefine.CreateErrMsgList(ref lstNokMsg, ref lstErrorMsg);

            string strTorque = Properties.Resources.FHDdgvClmTorque + " [" + CommonDefine.StrTorqueUnit + "]";
            graphTime = new WaveGraph(Properties.Resources.FHDdgvClmRundown + " " + CommonDefine.UNIT_MS, strTorque,
                                      Properties.Resources.FHDdgvClmRPM + " " + CommonDefine.UNIT_RPM);
            graphAngle = new WaveGraph(Properties.Resources.UPRlblItemAngle + " [" + Properties.Resources.CMNstrUnitDeg + "]",
                                       strTorque, null);

            label_Tool.Text = clsToolInfo.ModelNumber + "    " + clsToolInfo.SerialNumber;

            if (bWaveOnly)
            {
                button_Back.Visible = false;
                button_Forward.Visible = false;
                comboBox_Record.Visible = false;
                button_ExportCsv.Visible = false;
                button_SaveSdt.Visible = false;
                button_Setting.Visible = false;
            }
            button_Setting.Enabled = clsToolInfo.Connected;

            RenewalView(clsWinfo, lstWsummary, bBtnB, bBtnF);
        }

        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);

            this.Text = Properties.Resources.FHDfrmTitle;
            this.button_ExportCsv.Text = Properties.Resources.FMNcmsCSV;
            this.button_SaveSdt.Text = Properties.Resources.CMNbtnSave;
            this.button_Setting.Text = Properties.Resources.FMNcmsSetting;
            this.button_Close.Text = Properties.Resources.CMNbtnClose;
        }

        private void Form_HistoryDetails_Shown(object sender, EventArgs e)
        {
            // Showing the grid selects its first cell; no row is meant to look picked.
            dataGridView_Summary.ClearSelection();
            if (bSettingMode)
            {
                OpenSettings();
            }
        }

        private void Form_HistoryDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed from outside (tool renamed) while Settings is open: Settings closes too.
            if (fmSettings != null)
            {
                fmSettings.Close();
            }
        }

        /// <summary>
        /// Shows Form_Settings modal over this window and passes its requests on. This window
        /// stays Visible (Form_Main renews it only then) but disabled, which tells Form_Main and
        /// ScrewDriverManagement that a modal child is open.
        /// </summary>
        private void OpenSettings()
        {
            bCloseAfterSettings = bSettingMode;
            this.Enabled = false;
            bool bRecord = (clsWorkInfo.Summary != null) && (lstWorkSummary.Count > 0);
            fmSettings = new Form_Settings(clsToolInfo, clsWorkInfo, lstWorkSummary, bBtnBack, bBtnFward, bRecord, ctrToolManage);
            fmSettings.ButtonClickEvent += CallBackButtonClickEvent;
            fmSettings.ShowDialog(this);
            fmSettings.Dispose();
            fmSettings = null;
            this.Enabled = true;
            if (bCloseAfterSettings)
            {
                Close();
            }
        }

        /// <summary>
        /// Requests of Form_Settings (6, 20, 21, 30, 31, 32, 4, 5, and 2/3/100+ from its graph
        /// dialog) go to Form_Main unchanged.
        /// </summary>
        private void CallBackButtonClickEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            if ((e.ClickButton == 20) || (e.ClickButton == 21))
            {
                bCloseAfterSettings = true;
            }
            ButtonClickEvent?.Invoke(this, e);
        }

        private void RaiseButtonClick(int iButton, string strPath)
        {
            ButtonClickEvent?.Invoke(this, new CommonDefine.ButtonClickEventArgs(iButton, -1, null, FORM_CODE, strPath));
        }

        /// <summary>
        /// Shows a record: comment, record list, summary and waveforms.
        /// </summary>
        private void RenewalView(WorkInformation clsWinfo, List<WorkSummary> lstWsummary, bool bBtnB, bool bBtnF)
        {
            clsWorkInfo = clsWinfo;
            lstWorkSummary = lstWsummary;
            FwdBackButtonONOFF(bBtnB, bBtnF);

            label_Comment.Text = clsWorkInfo.Comment;
            comboBox_Record.Items.Clear();
            if (clsWorkInfo.Summary != null)
            {
                CommonDefine.AddItem2ComboBox(comboBox_Record, clsWorkInfo, lstWorkSummary);
            }
            ShowSummary(clsWorkInfo.Summary);

            // Without a record the wave list may still hold an earlier record's samples.
            List<WorkInformation.WaveInfo> lstWave = new List<WorkInformation.WaveInfo>();
            if (bWaveOnly || (clsWorkInfo.Summary != null))
            {
                lstWave = clsWorkInfo.WaveData;
            }
            int iNum = lstWave.Count;
            double[] dTime = new double[iNum];
            double[] dAngle = new double[iNum];
            double[] dTorque = new double[iNum];
            double[] dRPM = new double[iNum];
            for (int i = 0; i < iNum; i++)
            {
                // uiTime counts tenths of a millisecond.
                dTime[i] = lstWave[i].uiTime / 10.0;
                dAngle[i] = lstWave[i].uiAngle;
                dTorque[i] = lstWave[i].dTorqueForView[CommonDefine.UnitSelNo];
                dRPM[i] = lstWave[i].dRPM;
            }
            graphTime.SetData(dTime, dTorque, dRPM);
            graphAngle.SetData(dAngle, dTorque, null);
            panel_GraphTime.Invalidate();
            panel_GraphAngle.Invalidate();

            button_ExportCsv.Enabled = (clsWorkInfo.Summary != null);
            button_SaveSdt.Enabled = (clsWorkInfo.Summary != null);
        }

        /// <summary>
        /// Summary rows with the history grid's column titles and value formats.
        /// </summary>
        private void ShowSummary(WorkSummary ws)
        {
            dataGridView_Summary.Rows.Clear();
            if (ws == null)
            {
                return;
            }

            // Form_Offset passes a summary read with ReadSDTfile, which has no file name: the
            // tool's record number stands in.
            string strNo = ws.WorkNumber.ToString();
            if (ws.SdtFileName != null)
            {
                strNo = ws.SdtFileName.Replace(CommonDefine.EXT_SDT, "");
                strNo = strNo.Substring(strNo.LastIndexOf("_") + 1).TrimStart('0');
            }
            string strDate;
            if (Properties.Resources.CMNstrLanguage.Equals(CommonDefine.LANGUAGE_JP))
            {
                strDate = ws.WorkDateTime.Date.ToString("yyyy/MM/dd");
            }
            else
            {
                strDate = ws.WorkDateTime.Date.ToString("MMMM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }

            AddSummaryRow(0, strNo);
            AddSummaryRow(1, strDate);
            AddSummaryRow(2, ws.WorkDateTime.TimeOfDay.ToString("g"));
            int iRow = AddSummaryRow(3, ws.WorkResult ? CommonDefine.WORK_RESULT_OK : CommonDefine.WORK_RESULT_NOK);
            dataGridView_Summary.Rows[iRow].Cells[1].Style.BackColor = ws.WorkResult ? CommonDefine.OkBackColor : CommonDefine.NOkBackColor;
            AddSummaryRow(4, CommonDefine.Code2ErrMessage(ws.WorkNOKResult, lstNokMsg));
            AddSummaryRow(5, CommonDefine.ChangeUnitTorqueVal(ws.TorqueResult).ToString("F1"));
            AddSummaryRow(6, CommonDefine.ChangeUnitTorqueVal(ws.TorqueTarget).ToString("F1"));
            AddSummaryRow(7, CommonDefine.ChangeUnitTorqueVal(ws.TorqueMaxLimit).ToString("F1"));
            AddSummaryRow(8, CommonDefine.ChangeUnitTorqueVal(ws.TorqueMinLimit).ToString("F1"));
            AddSummaryRow(9, Math.Round(ws.AngleNoLoad, MidpointRounding.AwayFromZero).ToString());
            AddSummaryRow(10, Math.Round(ws.AngleNoLoadMaxLimit, MidpointRounding.AwayFromZero).ToString());
            AddSummaryRow(11, Math.Round(ws.AngleNoLoadMinLimit, MidpointRounding.AwayFromZero).ToString());
            AddSummaryRow(12, Math.Round(ws.AngleAfterSnug, MidpointRounding.AwayFromZero).ToString());
            AddSummaryRow(13, Math.Round(ws.AngleAfterSnugMaxLimit, MidpointRounding.AwayFromZero).ToString());
            AddSummaryRow(14, Math.Round(ws.AngleAfterSnugMinLimit, MidpointRounding.AwayFromZero).ToString());
            AddSummaryRow(15, ws.PulseNumber.ToString("D"));
            AddSummaryRow(16, ws.FasteningTime.ToString("F1"));
            AddSummaryRow(17, ws.BatteryLebel.ToString("D"));
            AddSummaryRow(18, CommonDefine.ChangeUnitTorqueVal(ws.CTinTool).ToString("F2"));
            AddSummaryRow(19, CommonDefine.ChangeUnitTorqueVal(ws.DTinTool).ToString("F2"));
            AddSummaryRow(37, CommonDefine.Code2ErrMessage((int)ws.ErrorMessage, lstErrorMsg));
            dataGridView_Summary.ClearSelection();
        }

        private int AddSummaryRow(int iTitle, string strValue)
        {
            string strTitle = Form_Main.ColumnTitle[iTitle];
            if (strTitle != null)
            {
                // Two-line titles ("NOK " + NewLine + "Message") go on one line.
                strTitle = strTitle.Replace(Environment.NewLine, " ").Replace("  ", " ");
            }
            return dataGridView_Summary.Rows.Add(strTitle, strValue);
        }

        private void panel_GraphTime_Paint(object sender, PaintEventArgs e)
        {
            graphTime.Draw(e.Graphics, panel_GraphTime.ClientRectangle, this.Font);
        }

        private void panel_GraphAngle_Paint(object sender, PaintEventArgs e)
        {
            graphAngle.Draw(e.Graphics, panel_GraphAngle.ClientRectangle, this.Font);
        }

        private void button_Back_Click(object sender, EventArgs e)
        {
            RaiseButtonClick(2, null);
        }

        private void button_Forward_Click(object sender, EventArgs e)
        {
            RaiseButtonClick(3, null);
        }

        /// <summary>
        /// Only a user's choice raises 100 + row; filling the list does not.
        /// </summary>
        private void comboBox_Record_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBox_Record.SelectedIndex >= 0)
            {
                RaiseButtonClick(100 + comboBox_Record.SelectedIndex, null);
            }
        }

        private void button_ExportCsv_Click(object sender, EventArgs e)
        {
            string strPath = "";
            SaveFileDialog sfd = new SaveFileDialog();
            if (CommonDefine.FileNameFromSaveFileDialog(sfd, Properties.Resources.CCDstrCsvFile, CommonDefine.EXT_CSV, ref strPath) == CommonDefine.SYNETIX_RESULT.OK)
            {
                RaiseButtonClick(15, strPath);
            }
        }

        /// <summary>
        /// Form_Main copies the record's .sdt into the chosen folder.
        /// </summary>
        private void button_SaveSdt_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    RaiseButtonClick(16, fbd.SelectedPath);
                }
            }
        }

        private void button_Setting_Click(object sender, EventArgs e)
        {
            OpenSettings();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows another record (after 2, 3, 100+row or an acquisition) and passes it on to an
        /// open graph dialog of Form_Settings.
        /// </summary>
        public void RenewalHistory(WorkInformation clsWinfo, List<WorkSummary> lstWsummary, bool bBtnB, bool bBtnF)
        {
            RenewalView(clsWinfo, lstWsummary, bBtnB, bBtnF);
            if (fmSettings != null)
            {
                fmSettings.RenewalWorkSFG(clsWinfo, lstWsummary, bBtnB, bBtnF);
            }
        }

        /// <summary>
        /// Enables the back/forward (history folder) buttons.
        /// </summary>
        public void FwdBackButtonONOFF(bool bBtnB, bool bBtnF)
        {
            bBtnBack = bBtnB;
            bBtnFward = bBtnF;
            button_Back.Enabled = bBtnB;
            button_Forward.Enabled = bBtnF;
        }

        /// <summary>
        /// Tool connected (true) or disconnected (false): Setting button, then Form_Settings.
        /// This window closes after Settings when the tool was disconnected.
        /// </summary>
        public void ChangeButtonONOFF(bool bEnable)
        {
            button_Setting.Enabled = bEnable;
            if (fmSettings != null)
            {
                if (!bEnable)
                {
                    bCloseAfterSettings = true;
                }
                fmSettings.ChangeButtonONOFF(bEnable);
            }
        }

        public bool IsOffsetFormOpened()
        {
            return fmSettings?.IsOffsetFormOpened() ?? false;
        }

        public void CloseOffsetForm()
        {
            fmSettings?.CloseOffsetForm();
        }

        public void RenewalWorkOffset()
        {
            fmSettings?.RenewalWorkOffset();
        }

        public void ChangeAcquireButtonFalse()
        {
            fmSettings?.ChangeAcquireButtonFalse();
        }

        public void ReceiveApplyResult(bool bResult)
        {
            fmSettings?.ReceiveApplyResult(bResult);
        }

        public void ActivateSFGform()
        {
            fmSettings?.ActivateSFGform();
        }

        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        public event ButtonClickEventHandler ButtonClickEvent;
    }
}
