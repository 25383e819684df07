using SYNETIX.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Table of the records acquired in Form_Offset. Row 0 is the header, whose delete box
    /// selects all rows; each further row is one record. The rows are the WorkListInfo objects
    /// of the caller's list, so delete marks set here are seen by the caller.
    /// </summary>
    public class UserControl_WorkList : UserControl
    {
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        public event ButtonClickEventHandler ButtonClickEvent;
        public delegate void SelectWorkEventHandler(object sender, CommonDefine.SelectTagEventArgs e);
        public event SelectWorkEventHandler SelectWorkEvent;

        /// <summary>
        /// One row. iType is -1 for the header row, 0 for a record without a PC result and 1 for
        /// a record with CT/DT calculated. Torques and CT/DT are in the display unit.
        /// </summary>
        public class WorkListInfo
        {
            public int iListNo;
            public bool bDelete;
            public int iType;
            public bool bResult;
            public double dTorqueResult;
            public double dActualTorque;
            public double dPercent;
            public double dCTinTool;
            public double dDTinTool;
            public double dCTbyPC;
            public double dDTbyPC;
            public uint uiWorkNumber;
            public string strFolderPath;
            public string strSdtFileName;

            public WorkListInfo(int iLN, bool bDel, int iT, bool bR, double dTR, double dAT, double dPC,
                                double dCTinT, double dDTinT, double dCTbyP, double dDTbyP, uint uiWN,
                                string strFP, string strSFN)
            {
                iListNo = iLN;
                bDelete = bDel;
                iType = iT;
                bResult = bR;
                dTorqueResult = dTR;
                dActualTorque = dAT;
                dPercent = dPC;
                dCTinTool = dCTinT;
                dDTinTool = dDTinT;
                dCTbyPC = dCTbyP;
                dDTbyPC = dDTbyP;
                uiWorkNumber = uiWN;
                strFolderPath = strFP;
                strSdtFileName = strSFN;
            }
        }

        const int HEADERheight = 40;
        const int ROWheight = 24;
        /// <summary>
        /// Delete box, No., torque result, actual torque, percent, CT, DT. The sum plus borders
        /// fits panel_WorkList (807) beside its vertical scroll bar.
        /// </summary>
        static readonly int[] COLwidth = { 40, 70, 150, 150, 90, 135, 135 };
        /// <summary>
        /// Index of the percent label in a row's labels (the delete box is not a label); CT and
        /// DT follow it.
        /// </summary>
        const int LBL_PERCENT = 3;

        List<WorkListInfo> lstWorkListInfo = new List<WorkListInfo>();
        List<Label[]> lstRowLabel = new List<Label[]>();
        List<CheckBox> lstCheckBox = new List<CheckBox>();

        /// <summary>
        /// Row index in lstWorkListInfo, or -1 when nothing is selected.
        /// </summary>
        int iSelectedNumber = -1;
        bool bTagEnable = true;
        bool bMenuStripON = true;
        /// <summary>
        /// Set while a delete box is changed by code, so its CheckedChanged raises nothing.
        /// </summary>
        bool bNoCheckEvent;

        private TableLayoutPanel tableLayoutPanel_WorkList;

        /// <summary>
        /// False while rows ignore select and double-click.
        /// </summary>
        public bool TagEnable
        {
            get
            {
                return bTagEnable;
            }
        }

        public UserControl_WorkList(List<WorkListInfo> lstWLInfo)
        {
            InitializeComponent();
            Font = CommonDefine.APPLY_FONT;

            RenewalTablePanel(lstWLInfo, -1);
        }

        /// <summary>
        /// Rebuilds every row from lstWLInfo and selects row iSel (-1 for none). The header row
        /// is lstWLInfo[0].
        /// </summary>
        public void RenewalTablePanel(List<WorkListInfo> lstWLInfo, int iSel)
        {
            SuspendLayout();
            tableLayoutPanel_WorkList.SuspendLayout();

            while (tableLayoutPanel_WorkList.Controls.Count > 0)
                tableLayoutPanel_WorkList.Controls[0].Dispose();
            tableLayoutPanel_WorkList.RowStyles.Clear();
            lstRowLabel.Clear();
            lstCheckBox.Clear();

            // A copy of the list, holding the caller's objects: rows removed from the caller's
            // list stay valid here until the next rebuild.
            lstWorkListInfo = new List<WorkListInfo>(lstWLInfo);
            int iRows = lstWorkListInfo.Count;
            tableLayoutPanel_WorkList.RowCount = iRows;

            int iHeight = 1;
            for (int iRow = 0; iRow < iRows; iRow++)
            {
                int iH = (iRow == 0) ? HEADERheight : ROWheight;
                tableLayoutPanel_WorkList.RowStyles.Add(new RowStyle(SizeType.Absolute, iH));
                iHeight += iH + 1;

                CheckBox chk = new CheckBox();
                chk.AutoSize = false;
                chk.Dock = DockStyle.Fill;
                chk.CheckAlign = ContentAlignment.MiddleCenter;
                chk.Margin = new Padding(0);
                chk.TabStop = false;
                chk.Checked = lstWorkListInfo[iRow].bDelete;
                chk.CheckedChanged += checkBox_Delete_CheckedChanged;
                tableLayoutPanel_WorkList.Controls.Add(chk, 0, iRow);
                lstCheckBox.Add(chk);

                string[] strCell = CellTexts(lstWorkListInfo[iRow], iRow == 0);
                Label[] lblRow = new Label[strCell.Length];
                for (int iCol = 0; iCol < strCell.Length; iCol++)
                {
                    Label lbl = new Label();
                    lbl.AutoSize = false;
                    lbl.Dock = DockStyle.Fill;
                    lbl.Margin = new Padding(0);
                    lbl.Padding = new Padding(0, 0, 3, 0);
                    lbl.AutoEllipsis = true;
                    lbl.TextAlign = (iRow == 0) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
                    lbl.Text = strCell[iCol];
                    if (iRow != 0)
                    {
                        lbl.MouseClick += eventMouseClick;
                        lbl.MouseDoubleClick += eventMouseDoubleClick;
                    }
                    tableLayoutPanel_WorkList.Controls.Add(lbl, iCol + 1, iRow);
                    lblRow[iCol] = lbl;
                }
                lstRowLabel.Add(lblRow);
            }

            int iWidth = 1;
            foreach (int iW in COLwidth)
                iWidth += iW + 1;
            tableLayoutPanel_WorkList.Size = new Size(iWidth, iHeight);
            Size = new Size(iWidth, iHeight);

            iSelectedNumber = (iSel >= 1 && iSel < iRows) ? iSel : -1;
            for (int iRow = 0; iRow < iRows; iRow++)
                PutBackColor(iRow);

            tableLayoutPanel_WorkList.ResumeLayout(true);
            ResumeLayout(true);
        }

        /// <summary>
        /// Rows ignore select and double-click while disabled; the flag stays across
        /// RenewalTablePanel.
        /// </summary>
        public void ChangeTagEnable(bool bEnable)
        {
            bTagEnable = bEnable;
            for (int iRow = 0; iRow < lstRowLabel.Count; iRow++)
                PutBackColor(iRow);
        }

        /// <summary>
        /// Sets a row's delete box and its bDelete without raising an event.
        /// </summary>
        public void ChangeDELCheckboxState(int iRow, bool bCheck)
        {
            lstWorkListInfo[iRow].bDelete = bCheck;
            bNoCheckEvent = true;
            lstCheckBox[iRow].Checked = bCheck;
            bNoCheckEvent = false;
        }

        public void ChangeDELCheckboxEnable(int iRow, bool bEnable)
        {
            lstCheckBox[iRow].Enabled = bEnable;
        }

        /// <summary>
        /// Off while the owning form is inactive or busy: the selected row then shows the
        /// inactive colour.
        /// </summary>
        public void MenuStripONOFF(bool bCnt)
        {
            bMenuStripON = bCnt;
            if (iSelectedNumber >= 0)
                PutBackColor(iSelectedNumber);
        }

        /// <summary>
        /// Header titles, or a record's values. No. is the number at the end of the .sdt name,
        /// as in the history grid. Actual torque, percent and CT/DT appear once calculated.
        /// </summary>
        string[] CellTexts(WorkListInfo clsWLI, bool bHeader)
        {
            if (bHeader)
            {
                string strUnit = " [" + CommonDefine.StrTorqueUnit + "]";
                return new string[] {
                    Resources.FMNdgvTitleCount,
                    Resources.FMNdgvTitleResultTrq + strUnit,
                    Resources.FOTlblActualTorque + strUnit,
                    CommonDefine.UNIT_PERCENT,
                    Resources.FMNdgvTitleOffsetSlope.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine),
                    Resources.FMNdgvTitleOffsetIntercept.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine) };
            }

            string strNo = clsWLI.strSdtFileName.Replace(CommonDefine.EXT_SDT, "");
            strNo = strNo.Substring(strNo.LastIndexOf("_") + 1).TrimStart('0');
            if (clsWLI.iType == 1)
            {
                return new string[] {
                    strNo,
                    clsWLI.dTorqueResult.ToString("F1"),
                    clsWLI.dActualTorque.ToString("F1"),
                    clsWLI.dPercent.ToString("F1"),
                    clsWLI.dCTbyPC.ToString("F2"),
                    clsWLI.dDTbyPC.ToString("F2") };
            }
            return new string[] { strNo, clsWLI.dTorqueResult.ToString("F1"), "", "", "", "" };
        }

        /// <summary>
        /// Header in the control colour; the selected row in the enable colours (inactive back
        /// colour while MenuStripONOFF is off); other rows plain, with grey text while rows are
        /// disabled. A percent within OFFSET_PERCENT_MIN..MAX marks percent and CT/DT with
        /// OffsetCTOKColor, as Form_Offset.ShowCTDT does.
        /// </summary>
        void PutBackColor(int iRow)
        {
            if (iRow < 0 || iRow >= lstRowLabel.Count)
                return;

            Color cFore;
            Color cBack;
            if (iRow == 0)
            {
                cFore = CommonDefine.LblNormalForeColor;
                cBack = CommonDefine.CtrlNormalColor;
            }
            else if (iRow == iSelectedNumber)
            {
                cFore = CommonDefine.UCtlEnableForeColor;
                cBack = bMenuStripON ? CommonDefine.UCtlEnableBackColor : CommonDefine.UCtlEnableInactiveBackColor;
            }
            else
            {
                cFore = bTagEnable ? CommonDefine.UCtlDisableForeColor : CommonDefine.LblInvalidForeColor;
                cBack = CommonDefine.UCtlWDisableBackColor;
            }

            WorkListInfo clsWLI = lstWorkListInfo[iRow];
            bool bOK = iRow != 0 && clsWLI.iType == 1
                       && CommonDefine.OFFSET_PERCENT_MIN <= clsWLI.dPercent && clsWLI.dPercent <= CommonDefine.OFFSET_PERCENT_MAX;

            lstCheckBox[iRow].BackColor = cBack;
            Label[] lblRow = lstRowLabel[iRow];
            for (int iCol = 0; iCol < lblRow.Length; iCol++)
            {
                lblRow[iCol].ForeColor = cFore;
                if (bOK && iCol >= LBL_PERCENT)
                    lblRow[iCol].BackColor = CommonDefine.OffsetCTOKColor;
                else
                    lblRow[iCol].BackColor = cBack;
            }
        }

        int RowOf(object sender)
        {
            return tableLayoutPanel_WorkList.GetRow((Control)sender);
        }

        /// <summary>
        /// Single click on a record row: highlights it and reports the row.
        /// </summary>
        void eventMouseClick(object sender, MouseEventArgs e)
        {
            if (bTagEnable == false || e.Button != MouseButtons.Left)
                return;

            int iRow = RowOf(sender);
            int iBfo = iSelectedNumber;
            iSelectedNumber = iRow;
            if (iBfo >= 0)
                PutBackColor(iBfo);
            PutBackColor(iSelectedNumber);
            SelectWorkEvent?.Invoke(this, new CommonDefine.SelectTagEventArgs(iRow));
        }

        /// <summary>
        /// Double click on a record row opens its details (WORK_DOUBLECLICK).
        /// </summary>
        void eventMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (bTagEnable == false || e.Button != MouseButtons.Left)
                return;

            ButtonClickEvent?.Invoke(this, new CommonDefine.ButtonClickEventArgs(CommonDefine.WORK_DOUBLECLICK, RowOf(sender),
                                                                               null, CommonDefine.UC_WORKLIST));
        }

        /// <summary>
        /// A delete box ticked or unticked by the user sets the row's bDelete and reports
        /// WORK_DELETE_CHECKED or WORK_DELETE_UNCHECKED; row 0 is select-all.
        /// </summary>
        void checkBox_Delete_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoCheckEvent)
                return;

            CheckBox chk = (CheckBox)sender;
            int iRow = RowOf(chk);
            lstWorkListInfo[iRow].bDelete = chk.Checked;
            int iCode = chk.Checked ? CommonDefine.WORK_DELETE_CHECKED : CommonDefine.WORK_DELETE_UNCHECKED;
            ButtonClickEvent?.Invoke(this, new CommonDefine.ButtonClickEventArgs(iCode, iRow, null, CommonDefine.UC_WORKLIST));
        }

        private void InitializeComponent()
        {
            tableLayoutPanel_WorkList = new TableLayoutPanel();
            SuspendLayout();

            // tableLayoutPanel_WorkList
            tableLayoutPanel_WorkList.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel_WorkList.ColumnCount = COLwidth.Length;
            foreach (int iW in COLwidth)
                tableLayoutPanel_WorkList.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, iW));
            tableLayoutPanel_WorkList.Location = new Point(0, 0);
            tableLayoutPanel_WorkList.Margin = new Padding(0);
            tableLayoutPanel_WorkList.Name = "tableLayoutPanel_WorkList";
            tableLayoutPanel_WorkList.TabIndex = 0;

            // UserControl_WorkList
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tableLayoutPanel_WorkList);
            Margin = new Padding(0);
            Name = "UserControl_WorkList";
            ResumeLayout(false);
        }
    }
}
