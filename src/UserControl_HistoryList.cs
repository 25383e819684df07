using SYNETIX.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Scrolling list of tag rows, one per entry; used for the history list (bHistory = true)
    /// and the parameter (preset) list. Fills its panel; rows past the panel height scroll. A
    /// 50 ms timer polls the cursor to open the hover menu on deletable rows.
    /// </summary>
    public class UserControl_HistoryList : UserControl
    {
        /// <summary>
        /// HistParaListInfo.iType values. History: OPEN_HIST, CNCTD, OFST, HIST. Parameters:
        /// OPEN_PRM, NEW_PRESET, CNCTD, PRESET.
        /// </summary>
        public enum HS_PRM_TYPE
        {
            NEW_PRESET = -5,
            OFST = -4,
            OPEN_HIST = -3,
            OPEN_PRM = -2,
            CNCTD = -1,
            HIST = 0,
            PRESET = 1,
        }

        /// <summary>
        /// One entry. iListNumber is the index in the list; strTagTitle is the folder or preset
        /// name (fixed English text for the other entries); dtTagTitle is set for dated history
        /// folders.
        /// </summary>
        public class HistParaListInfo
        {
            public int iListNumber;
            public int iType;
            public string strTagTitle = "";
            public DateTime dtTagTitle;

            public HistParaListInfo()
            {
            }

            public HistParaListInfo(int iLN, int iT, string strTT)
            {
                iListNumber = iLN;
                iType = iT;
                strTagTitle = strTT;
            }

            public HistParaListInfo(int iLN, int iT, string strTT, DateTime dtTT)
            {
                iListNumber = iLN;
                iType = iT;
                strTagTitle = strTT;
                dtTagTitle = dtTT;
            }
        }

        public delegate void SelectHistoryEventHandler(object sender, CommonDefine.SelectTagEventArgs e);
        public event SelectHistoryEventHandler SelectHistoryEvent;
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        public event ButtonClickEventHandler ButtonClickEvent;
        public delegate void ChangeTagNameEventHandler(object sender, UserControl_HistoryTag.ChangeTagNameEventArgs e);
        public event ChangeTagNameEventHandler ChangeTagNameEvent;

        /// <summary>
        /// Hover menus open only while this form is the active one and this tab page is shown.
        /// </summary>
        public Form parentForm;
        public TabPage parentTabpage;

        /// <summary>
        /// Counted in timer ticks: with the 50 ms interval, about half a second of hovering.
        /// </summary>
        const int TIMEshowdelay = 10;
        /// <summary>
        /// The menu opens this far right of the row's right edge.
        /// </summary>
        const int OFSETshowmenuX = 2;
        const int ROWheight = 40;

        List<UserControl_HistoryTag> lstTag = new List<UserControl_HistoryTag>();
        List<HistParaListInfo> lstInfo = new List<HistParaListInfo>();
        /// <summary>
        /// Read so this list stays quiet while the tool list's menu, which opens over it, is in
        /// use.
        /// </summary>
        UserControl_ToolList uctrToolList;
        bool bHistory;
        /// <summary>
        /// History folder or parameter folder; presets are renamed here.
        /// </summary>
        string strDir;

        /// <summary>
        /// Row under the cursor on the previous tick, or -1. The menu acts on this row.
        /// </summary>
        int iNObfo = -1;
        int iSelectedNumber = -1;
        int iSelectedNumberBfo = -1;
        int iMenuShowDelay;
        bool bMenuON = true;
        bool bMainAtTheFront = true;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel_List;
        private Timer timer_MenuStrip;
        private ContextMenuStrip contextMenuStrip_List;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;

        public UserControl_HistoryList(UserControl_ToolList uctrTL, List<HistParaListInfo> lstHPinfo, bool bHist, string strD)
        {
            InitializeComponent();

            uctrToolList = uctrTL;
            bHistory = bHist;
            strDir = strD;
            // Presets can be renamed; history folders only deleted.
            renameToolStripMenuItem.Visible = !bHistory;

            SetAllTextInForm();
            RenewalTablePanel(lstHPinfo, -1);
        }

        /// <summary>
        /// Turning polling off closes the menu, ends the hover highlight and shows the selected
        /// row in the inactive colour; turning it on switches the colour back.
        /// </summary>
        public void MenuStripONOFF(bool bCnt)
        {
            timer_MenuStrip.Enabled = bCnt;
            bMenuON = bCnt;
            if (bCnt == false)
                EndHover();
            PutBackColor(iSelectedNumber);
        }

        /// <summary>
        /// Enables or disables the menu items (Form_Main locks them while parameters are edited).
        /// </summary>
        public void MenuStripMenuSelectable(bool bSelectable)
        {
            deleteToolStripMenuItem.Enabled = bSelectable;
            renameToolStripMenuItem.Enabled = bSelectable;
        }

        /// <summary>
        /// Shows the entries of lstHPinfo and selects row iSel (-1: none). The entry objects are
        /// copied into an own list because the caller clears and refills its list.
        /// </summary>
        public void RenewalTablePanel(List<HistParaListInfo> lstHPinfo, int iSel)
        {
            EndHover();
            // A rename still open is dropped; the owner hears of it as a rename with nothing to
            // apply.
            bool bWasEditing = IsEditing();
            foreach (UserControl_HistoryTag tag in lstTag)
                tag.CancelEditTagName();

            // Hidden during the refill so the rows are not redrawn one by one.
            tableLayoutPanel_List.Visible = false;
            tableLayoutPanel_List.SuspendLayout();

            lstInfo.Clear();
            lstInfo.AddRange(lstHPinfo);

            int iNum = lstInfo.Count;
            // Rows are reused; only the difference is created or removed.
            for (int iCnt = lstTag.Count - 1; iCnt >= iNum; --iCnt)
            {
                UserControl_HistoryTag tag = lstTag[iCnt];
                tableLayoutPanel_List.Controls.Remove(tag);
                lstTag.RemoveAt(iCnt);
                tag.Dispose();
            }
            tableLayoutPanel_List.RowStyles.Clear();
            tableLayoutPanel_List.RowCount = iNum;
            for (int iCnt = 0; iCnt < iNum; ++iCnt)
            {
                tableLayoutPanel_List.RowStyles.Add(new RowStyle(SizeType.Absolute, ROWheight));
                if (iCnt < lstTag.Count)
                    lstTag[iCnt].ViewTag(lstInfo[iCnt]);
                else
                {
                    UserControl_HistoryTag tag = new UserControl_HistoryTag(lstInfo[iCnt]);
                    tag.SelectTagEvent += CallBackSelectTagEvent;
                    tag.ChangeTagNameEvent += CallBackChangeTagNameEvent;
                    lstTag.Add(tag);
                    tableLayoutPanel_List.Controls.Add(tag, 0, iCnt);
                }
            }
            // One border line above every row and one below the last.
            tableLayoutPanel_List.Size = new Size(tableLayoutPanel_List.Width, iNum * (ROWheight + 1) + 1);

            iSelectedNumber = (iSel >= 0 && iSel < iNum) ? iSel : -1;
            iSelectedNumberBfo = -1;
            for (int iCnt = 0; iCnt < iNum; ++iCnt)
                PutBackColor(iCnt);

            SetAllTextInForm();
            tableLayoutPanel_List.ResumeLayout();
            tableLayoutPanel_List.Visible = true;
            ShowRow(iSelectedNumber);

            if (bWasEditing)
                ChangeTagNameEvent?.Invoke(this, new UserControl_HistoryTag.ChangeTagNameEventArgs(-1, ""));
        }

        /// <summary>
        /// Out-of-range indices are ignored by PutBackColor, so no row is highlighted for them.
        /// </summary>
        public void ChangeSelection(int iSN)
        {
            iSelectedNumberBfo = iSelectedNumber;
            iSelectedNumber = iSN;

            if (iSelectedNumberBfo >= 0)
                PutBackColor(iSelectedNumberBfo);
            PutBackColor(iSelectedNumber);
            ShowRow(iSelectedNumber);
        }

        /// <summary>
        /// Moves the selection back to the previous index. A previous index 0 (the open-file
        /// entry) is never restored.
        /// </summary>
        public void UndoSelection()
        {
            int iTmp = iSelectedNumber;
            iSelectedNumber = iSelectedNumberBfo;
            if (iSelectedNumberBfo == 0)
            {
                iSelectedNumberBfo = -1;
                iSelectedNumber = iTmp;
            }
            if (iTmp >= 0)
                PutBackColor(iTmp);
            PutBackColor(iSelectedNumber);
        }

        public void SetMainFormTOP(bool bFMtop)
        {
            bMainAtTheFront = bFMtop;
            PutBackColor(iSelectedNumber);
        }

        /// <summary>
        /// Folder of the entries after the data folder was changed.
        /// </summary>
        public void ResetTopFolder(string strD)
        {
            strDir = strD;
        }

        /// <summary>
        /// Ends an in-place rename of row iNO without applying it; the old title stays.
        /// </summary>
        public void CancelEditTagName(int iNO)
        {
            if (iNO >= 0 && iNO < lstTag.Count)
                lstTag[iNO].CancelEditTagName();
        }

        void ShowRow(int iNO)
        {
            if (iNO >= 0 && iNO < lstTag.Count)
                ScrollControlIntoView(lstTag[iNO]);
        }

        bool IsEditing()
        {
            foreach (UserControl_HistoryTag tag in lstTag)
            {
                if (tag.Editing)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Rows that offer the menu: dated history folders, or presets.
        /// </summary>
        bool HasMenu(int iNO)
        {
            if (bHistory)
                return lstInfo[iNO].iType == (int)HS_PRM_TYPE.HIST;
            return lstInfo[iNO].iType == (int)HS_PRM_TYPE.PRESET;
        }

        /// <summary>
        /// Row under the cursor, or -1 when the cursor is outside the visible rows or hover is
        /// not allowed now.
        /// </summary>
        int RowUnderCursor()
        {
            if (parentForm != null && Form.ActiveForm != parentForm)
                return -1;
            if (parentTabpage != null && parentTabpage.Parent is TabControl tc && tc.SelectedTab != parentTabpage)
                return -1;
            if (Visible == false || IsEditing())
                return -1;
            if (uctrToolList != null && uctrToolList.CursorInMenu)
                return -1;
            if (ClientRectangle.Contains(PointToClient(Cursor.Position)) == false)
                return -1;
            Point MP = tableLayoutPanel_List.PointToClient(Cursor.Position);
            if (tableLayoutPanel_List.ClientRectangle.Contains(MP) == false)
                return -1;
            int iNOO = MP.Y / (ROWheight + 1);
            if (iNOO >= lstInfo.Count)
                return -1;
            return iNOO;
        }

        bool CursorInMenu()
        {
            return contextMenuStrip_List.Visible
                && contextMenuStrip_List.ClientRectangle.Contains(contextMenuStrip_List.PointToClient(Cursor.Position));
        }

        private void timer_MenuStrip_Tick(object sender, EventArgs e)
        {
            // While the cursor is inside the open menu, the menu and highlight stay as they are.
            if (CursorInMenu())
                return;

            int iNOO = RowUnderCursor();
            if (iNOO != iNObfo)
            {
                // The hover highlight moves; a new row restarts the menu delay.
                EndHover();
                if (iNOO >= 0)
                {
                    lstTag[iNOO].ForeColor = CommonDefine.UCtlFocusForeColor;
                    lstTag[iNOO].BackColor = CommonDefine.UCtlFocusBackColor;
                }
                iNObfo = iNOO;
            }
            else if (iNOO >= 0 && HasMenu(iNOO) && contextMenuStrip_List.Visible == false)
            {
                if (iMenuShowDelay >= TIMEshowdelay)
                {
                    Point MPo = new Point(lstTag[iNOO].Width + OFSETshowmenuX, 0);
                    contextMenuStrip_List.Show(lstTag[iNOO], MPo);
                }
                else iMenuShowDelay++;
            }
        }

        /// <summary>
        /// Closes the menu and repaints the hovered row.
        /// </summary>
        void EndHover()
        {
            contextMenuStrip_List.Close();
            iMenuShowDelay = 0;
            if (iNObfo >= 0)
            {
                int iTmp = iNObfo;
                iNObfo = -1;
                PutBackColor(iTmp);
            }
        }

        /// <summary>
        /// Colour priority is action entry (always plain), then selected row, then plain.
        /// </summary>
        void PutBackColor(int iNO)
        {
            if (iNO >= 0 && iNO < lstInfo.Count)
            {
                if (UserControl_HistoryTag.IsActionType(lstInfo[iNO].iType) == false && iNO == iSelectedNumber)
                {
                    lstTag[iNO].ForeColor = CommonDefine.UCtlEnableForeColor;
                    if (bMainAtTheFront == true && bMenuON == true)
                        lstTag[iNO].BackColor = CommonDefine.UCtlEnableBackColor;
                    else
                        lstTag[iNO].BackColor = CommonDefine.UCtlEnableInactiveBackColor;
                }
                else
                {
                    lstTag[iNO].ForeColor = CommonDefine.UCtlDisableForeColor;
                    lstTag[iNO].BackColor = CommonDefine.UCtlDisableBackColor;
                }
            }
        }

        void SetAllTextInForm()
        {
            deleteToolStripMenuItem.Text = Resources.FMNcmsDelete;
            renameToolStripMenuItem.Text = Resources.FMNcmsRename;
            contextMenuStrip_List.Font = CommonDefine.APPLY_FONT;
        }

        /// <summary>
        /// The row sent is the hovered row the menu was opened on; only the left button acts.
        /// </summary>
        private void deleteToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || deleteToolStripMenuItem.Enabled == false)
                return;
            int iNO = iNObfo;
            EndHover();
            ButtonClickEvent?.Invoke(this, new CommonDefine.ButtonClickEventArgs(CommonDefine.MENUSTRIP_DELETE, iNO, null, CommonDefine.UC_HISTORYLIST));
        }

        private void renameToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || renameToolStripMenuItem.Enabled == false)
                return;
            int iNO = iNObfo;
            EndHover();
            ButtonClickEvent?.Invoke(this, new CommonDefine.ButtonClickEventArgs(CommonDefine.MENUSTRIP_RENAME, iNO, null, CommonDefine.UC_HISTORYLIST));
            // Started after the menu has closed, so the closing menu does not take the focus
            // back from the edit box.
            if (iNO >= 0 && iNO < lstTag.Count)
                BeginInvoke((Action)lstTag[iNO].StartEditTagName);
        }

        /// <summary>
        /// Arrow keys are marked as input keys so the open menu receives them.
        /// </summary>
        private void contextMenuStrip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == Keys.Left || key == Keys.Up || key == Keys.Right || key == Keys.Down)
                e.IsInputKey = true;
        }

        /// <summary>
        /// The tag reports its iListNumber, which is the row index.
        /// </summary>
        void CallBackSelectTagEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            ChangeSelection(e.TagNO);
            SelectHistoryEvent?.Invoke(this, new CommonDefine.SelectTagEventArgs(iSelectedNumber));
        }

        /// <summary>
        /// A typed preset name renames the preset file first; only a renamed file is reported
        /// with its row, anything else with -1.
        /// </summary>
        void CallBackChangeTagNameEvent(object sender, UserControl_HistoryTag.ChangeTagNameEventArgs e)
        {
            int iNO = e.TagNO;
            string strName = e.TagName;
            if (iNO >= 0 && iNO < lstInfo.Count && RenamePreset(iNO, strName))
            {
                lstInfo[iNO].strTagTitle = strName;
                lstTag[iNO].ViewTag(lstInfo[iNO]);
            }
            else
                iNO = -1;
            ChangeTagNameEvent?.Invoke(this, new UserControl_HistoryTag.ChangeTagNameEventArgs(iNO, strName));
        }

        bool RenamePreset(int iNO, string strName)
        {
            string strOld = lstInfo[iNO].strTagTitle;
            if (strName == strOld)
                return false;

            // The name becomes a file name and a list title, so it must be a valid file name and
            // none of the titles the lists reserve.
            if (!CommonDefine.IsSafePath(strName, true)
                || strName == CommonDefine.CONNECTED_TOOL_US || strName == CommonDefine.CONNECTED_TOOL_JP
                || strName == CommonDefine.OPEN_FILE_TAG || strName == CommonDefine.CREATE_NEW_TAG)
            {
                MessageBox.Show(Resources.MSG_CCD01, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!CommonDefine.IsOKTextSize(strName, CommonDefine.PRESET_COUNT))
            {
                MessageBox.Show(Resources.MSG_CCD02, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string strOldFile = strDir + Path.DirectorySeparatorChar + strOld + CommonDefine.EXT_PRAM;
            string strNewFile = strDir + Path.DirectorySeparatorChar + strName + CommonDefine.EXT_PRAM;
            // A change of case only is allowed; Windows finds the old file under the new name.
            if (File.Exists(strNewFile) && string.Equals(strName, strOld, StringComparison.OrdinalIgnoreCase) == false)
            {
                MessageBox.Show(Resources.MSG_CCD13, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                File.Move(strOldFile, strNewFile);
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                MessageBox.Show(Resources.MSG_CEC09, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel_List = new TableLayoutPanel();
            timer_MenuStrip = new Timer(components);
            contextMenuStrip_List = new ContextMenuStrip(components);
            deleteToolStripMenuItem = new ToolStripMenuItem();
            renameToolStripMenuItem = new ToolStripMenuItem();
            contextMenuStrip_List.SuspendLayout();
            SuspendLayout();

            // tableLayoutPanel_List
            tableLayoutPanel_List.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel_List.ColumnCount = 1;
            tableLayoutPanel_List.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel_List.Location = new Point(3, 3);
            tableLayoutPanel_List.Name = "tableLayoutPanel_List";
            tableLayoutPanel_List.RowCount = 0;
            tableLayoutPanel_List.Size = new Size(232, 1);
            tableLayoutPanel_List.TabIndex = 0;

            // timer_MenuStrip
            timer_MenuStrip.Enabled = true;
            timer_MenuStrip.Interval = 50;
            timer_MenuStrip.Tick += timer_MenuStrip_Tick;

            // contextMenuStrip_List
            contextMenuStrip_List.Items.AddRange(new ToolStripItem[] { deleteToolStripMenuItem, renameToolStripMenuItem });
            contextMenuStrip_List.Name = "contextMenuStrip_List";
            contextMenuStrip_List.ShowImageMargin = false;
            contextMenuStrip_List.Size = new Size(125, 48);
            contextMenuStrip_List.PreviewKeyDown += contextMenuStrip_PreviewKeyDown;

            // deleteToolStripMenuItem
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size(124, 22);
            deleteToolStripMenuItem.Text = Resources.FMNcmsDelete;
            deleteToolStripMenuItem.MouseDown += deleteToolStripMenuItem_MouseDown;

            // renameToolStripMenuItem
            renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            renameToolStripMenuItem.Size = new Size(124, 22);
            renameToolStripMenuItem.Text = Resources.FMNcmsRename;
            renameToolStripMenuItem.MouseDown += renameToolStripMenuItem_MouseDown;

            // UserControl_HistoryList
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = true;
            AutoScrollMargin = new Size(0, 3);
            Controls.Add(tableLayoutPanel_List);
            Dock = DockStyle.Fill;
            Name = "UserControl_HistoryList";
            Size = new Size(256, 417);
            contextMenuStrip_List.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
