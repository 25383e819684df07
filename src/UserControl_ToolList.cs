/*
 * Shows up to ten tools as a column of tag controls, tracks the selected one, and opens a context
 * menu when the cursor rests on a row. The constructor or RenewalTablePanel fills all ten tags,
 * padding unused rows with disabled placeholders, and PutBackColor paints each row from the tool
 * list, the selection index and the front-window flag. A 50 ms timer polls the cursor, records the
 * hovered row in iNObfo and, after a delay, opens a Setting/Device Option menu for a connected
 * tool or a Hide/Delete menu for a disconnected one. Menu and tag clicks are raised through
 * ButtonClickEvent and SelectToolEvent with the row index.
 */
using SYNETIX.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SYNETIX
{
    public class UserControl_ToolList : UserControl
    {
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        public event SelectToolEventHandler SelectToolEvent;
        public delegate void SelectToolEventHandler(object sender, CommonDefine.SelectTagEventArgs e);
        public event ButtonClickEventHandler ButtonClickEvent;

        /// <summary>
        /// Also the number of tag controls and table rows; InitializeComponent builds exactly ten
        /// rows.
        /// </summary>
        public const int MAXtoollist = 10;
        /// <summary>
        /// Number of timer ticks the cursor must stay on one row before its menu opens.
        /// </summary>
        const int TIMEshowdelay = 10;
        const int OFSETshowmenuX = -2;
        const int OFSET_HLheight = 1;

        /// <summary>
        /// Always holds ten tags; entries beyond the tool count show disabled placeholders.
        /// </summary>
        UserControl_ToolTag[] uctrTT = new UserControl_ToolTag[MAXtoollist];
        List<ToolInformation> lstToolInfor = new List<ToolInformation>();

        /// <summary>
        /// Count of real tools in lstToolInfor, at most ten; rows at or past it are treated as
        /// empty.
        /// </summary>
        int iToolNumber;
        /// <summary>
        /// Row currently highlighted under the cursor, or -1 for none; menu clicks report this
        /// index.
        /// </summary>
        int iNObfo = -1;
        /// <summary>
        /// Selected row index, or -1; iSelectedNumberBfo keeps the previous value for
        /// UndoSelection.
        /// </summary>
        int iSelectedNumber = -1;
        int iSelectedNumberBfo = -1;

        /// <summary>
        /// Ticks counted on the hovered row, reset to 0 whenever the hovered row changes or the
        /// cursor leaves.
        /// </summary>
        int iMenuShowDelay;
        bool bCursorInMenu;
        int iOfsetShowMenuX;
        int iHeightPanel;
        bool bMainAtTheFront = true;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel_ToolList;
        private Timer timer_MenuStrip;
        private ContextMenuStrip contextMenuStrip_ToolList;
        private ToolStripMenuItem settingToolStripMenuItem;
        private ToolStripMenuItem deviceOptionToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip_ToolListDC;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem hideToolStripMenuItem;

        public bool CursorInMenu
        {
            get
            {
                return bCursorInMenu;
            }
        }

        public UserControl_ToolList(List<ToolInformation> lstTInfo)
        {
            InitializeComponent();

            SetAllTextInForm();

            // Only the first ten entries are copied; any further tools are ignored.
            int iTmp = lstTInfo.Count();
            if (iTmp > MAXtoollist)
                iTmp = MAXtoollist;
            for (int iCnt = 0; iCnt < iTmp; ++iCnt)
                lstToolInfor.Add(lstTInfo[iCnt]);

            iToolNumber = lstToolInfor.Count;

            for (int iCnt = 0; iCnt < MAXtoollist; ++iCnt)
            {
                if (iCnt < iToolNumber)
                    uctrTT[iCnt] = new UserControl_ToolTag(lstToolInfor[iCnt]);
                else
                {
                    // Placeholder tag: Enable false makes the tag hide its labels and ignore
                    // clicks.
                    ToolInformation clsTmp = new ToolInformation();
                    clsTmp.Enable = false;
                    clsTmp.Type = ToolInformation.TYPE_Tool;
                    uctrTT[iCnt] = new UserControl_ToolTag(clsTmp);
                }
                tableLayoutPanel_ToolList.Controls.Add(uctrTT[iCnt], 0, iCnt);
                uctrTT[iCnt].SelectToolTagEvent += CallBackSelectToolTagEvent;
            }

            // X offset that puts the menu at the right edge of the table: 260 - 2 = 258.
            iOfsetShowMenuX = tableLayoutPanel_ToolList.Size.Width + OFSETshowmenuX;
            // Row pitch minus the border line, e.g. a 40-pixel row gives 39; the tick adds the 1
            // back to map a Y coordinate to a row.
            iHeightPanel = tableLayoutPanel_ToolList.GetRowHeights()[0] - OFSET_HLheight;
        }

        /// <summary>
        /// Turns hover menus on or off and repaints the selected tag with the active or inactive
        /// back color to match.
        /// </summary>
        public void MenuStripONOFF(bool bCnt)
        {
            timer_MenuStrip.Enabled = bCnt;
            if (bCnt == false && iSelectedNumber >= 0)
                uctrTT[iSelectedNumber].BackColor = CommonDefine.UCtlEnableInactiveBackColor;
            else if (bCnt == true && iSelectedNumber >= 0)
                uctrTT[iSelectedNumber].BackColor = CommonDefine.UCtlEnableBackColor;
        }

        /// <summary>
        /// Replaces the shown tools while keeping the selection on the same serial number. The
        /// panel is hidden during the update, old rows are repainted with no selection, the list is
        /// rebuilt (capped at ten), and the selection is found again by serial number, becoming -1
        /// if that tool is gone.
        /// </summary>
        public void RenewalTablePanel(List<ToolInformation> lstTinfo)
        {
            string strSno = "";

            tableLayoutPanel_ToolList.Visible = false;

            if (iSelectedNumber != -1)
                strSno = lstToolInfor[iSelectedNumber].SerialNumber;
            // Cleared before the old rows are repainted so the previously selected row gets its
            // normal colors.
            iSelectedNumber = -1;

            int iTmp = lstToolInfor.Count;
            if (iTmp != 0)
            {
                for (int iCnt = 0; iCnt < iTmp; ++iCnt)
                    PutBackColor(iCnt);
            }
            lstToolInfor.Clear();

            iTmp = lstTinfo.Count();
            if (iTmp > MAXtoollist)
                iTmp = MAXtoollist;
            for (int iCnt = 0; iCnt < iTmp; ++iCnt)
                lstToolInfor.Add(lstTinfo[iCnt]);

            // Index is looked up in the new list, so a tool that moved to another row stays
            // selected.
            iSelectedNumber = lstToolInfor.FindIndex(n => n.SerialNumber == strSno);

            if (lstToolInfor != null)
            {
                iToolNumber = lstToolInfor.Count;
                for (int iCnt = 0; iCnt < MAXtoollist; ++iCnt)
                {
                    if (iCnt < iToolNumber)
                        uctrTT[iCnt].ViewTag(lstToolInfor[iCnt]);
                    else
                    {
                        ToolInformation clsTmp = new ToolInformation();
                        clsTmp.Enable = false;
                        clsTmp.Type = ToolInformation.TYPE_Tool;
                        uctrTT[iCnt].ViewTag(clsTmp);
                    }
                    PutBackColor(iCnt);
                }
            }

            tableLayoutPanel_ToolList.Visible = true;
        }

        /// <summary>
        /// Stores the old selection for UndoSelection and repaints both rows; PutBackColor skips an
        /// index of -1.
        /// </summary>
        public void ChangeSelection(int iSN)
        {
            iSelectedNumberBfo = iSelectedNumber;
            iSelectedNumber = iSN;
            
            if(iSelectedNumberBfo >= 0)
                PutBackColor(iSelectedNumberBfo);
            PutBackColor(iSelectedNumber);
        }

        /// <summary>
        /// Swaps back to the previous selection and repaints both rows. When the previous index is
        /// 0, the current selection is kept and the previous one becomes -1; e.g. selected 3 and
        /// previous 0 leaves 3 selected and previous -1.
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

        /// <summary>
        /// Only stores the flag; it takes effect the next time PutBackColor paints the selected
        /// row.
        /// </summary>
        public void SetMainFormTOP(bool bFMtop)
        {
            bMainAtTheFront = bFMtop;
        }

        /// <summary>
        /// Runs every 50 ms. The row index comes from the cursor Y divided by the row pitch, e.g. Y
        /// = 85 with a 40-pixel pitch gives row 2. A row change only moves the highlight; the menu
        /// opens after TIMEshowdelay further ticks on the same row. While the cursor is over an
        /// open menu, the highlight and iNObfo are kept so the menu item acts on that row.
        /// </summary>
        private void timer_MenuStrip_Tick(object sender, EventArgs e)
        {
            Point MP = tableLayoutPanel_ToolList.PointToClient(Cursor.Position);
            int iNOO = MP.Y / (iHeightPanel + OFSET_HLheight);
            Point MP1 = contextMenuStrip_ToolList.PointToClient(Cursor.Position);
            Point MP2 = contextMenuStrip_ToolListDC.PointToClient(Cursor.Position);

            if (tableLayoutPanel_ToolList.ClientRectangle.Contains(MP))
            {
                if (iNOO == iNObfo && iNOO < iToolNumber && lstToolInfor[iNOO].Connected == true)
                {
                    // Enum.IsDefined makes Setting disabled for any mode value outside TOOL_MODE.
                    int iMode = lstToolInfor[iNOO].ParameterInfo.ToolMode;
                    bool boolMode = Enum.IsDefined(typeof(ParameterInfo.TOOL_MODE), iMode);

                    // Setting stays disabled for modes not in TOOL_MODE, and for F_MODE
                    // unless ParamFmode is on.
                    if (ProjectSettings.ParamFmode == false && iMode == (int)ParameterInfo.TOOL_MODE.F_MODE)
                    {
                        boolMode = false;
                    }

                    // Delay counts up one per tick; once it reaches ten the menu is shown on each
                    // tick while the cursor stays on the row.
                    if (iMenuShowDelay >= TIMEshowdelay)
                    {
                        Point MPo = new Point(iOfsetShowMenuX, 0);
                        settingToolStripMenuItem.Enabled = boolMode;
                        contextMenuStrip_ToolList.Show(uctrTT[iNOO], MPo);
                        bCursorInMenu = true;
                    }
                    else iMenuShowDelay++;
                }
                else if (iNOO == iNObfo && iNOO < iToolNumber && lstToolInfor[iNOO].Connected == false
                    && lstToolInfor[iNOO].Type == ToolInformation.TYPE_Tool)
                {
                    if (iMenuShowDelay >= TIMEshowdelay)
                    {
                        Point MPo = new Point(iOfsetShowMenuX, 0);
                        contextMenuStrip_ToolListDC.Show(uctrTT[iNOO], MPo);
                        bCursorInMenu = true;
                    }
                    else iMenuShowDelay++;
                }
                else if (iNOO < MAXtoollist)
                {
                    if (contextMenuStrip_ToolList.ClientRectangle.Contains(MP1)
                            && contextMenuStrip_ToolListDC.ClientRectangle.Contains(MP2) && bCursorInMenu == true)
                        ;
                    else
                    {
                        contextMenuStrip_ToolList.Close();
                        contextMenuStrip_ToolListDC.Close();
                        bCursorInMenu = false;
                        iMenuShowDelay = 0;

                        // First hover after the cursor entered the table: there is no earlier
                        // highlight to restore.
                        if (iNObfo == -1)
                        {
                            if (iNOO < iToolNumber)
                            {
                                uctrTT[iNOO].ForeColor = CommonDefine.UCtlFocusForeColor;
                                uctrTT[iNOO].BackColor = CommonDefine.UCtlFocusBackColor;
                            }
                        }
                        else
                        {
                            // Restores the earlier row's normal colors before highlighting the new
                            // one.
                            PutBackColor(iNObfo);
                            if (iNOO >= iToolNumber)
                            {
                                contextMenuStrip_ToolList.Close();
                                contextMenuStrip_ToolListDC.Close();
                                bCursorInMenu = false;
                            }
                            else
                            {
                                uctrTT[iNOO].ForeColor = CommonDefine.UCtlFocusForeColor;
                                uctrTT[iNOO].BackColor = CommonDefine.UCtlFocusBackColor;
                            }
                        }

                        // Remembered so the next tick can tell the cursor stayed on this row.
                        iNObfo = iNOO;
                    }
                }
            }
            else if (contextMenuStrip_ToolList.ClientRectangle.Contains(MP1)
                            || contextMenuStrip_ToolListDC.ClientRectangle.Contains(MP2))
                ;
            else if (iNObfo >= 0)
            {
                contextMenuStrip_ToolList.Close();
                contextMenuStrip_ToolListDC.Close();
                bCursorInMenu = false;
                iMenuShowDelay = 0;
                PutBackColor(iNObfo);
                iNObfo = -1;
            }
        }

        /// <summary>
        /// Paints one row by priority: an open-file entry uses the disabled colors, the selected
        /// row uses the enabled colors (inactive back color while the main form is not in front), a
        /// disconnected tool uses the disconnect colors, and any other connected tool uses the
        /// disabled colors. Indexes outside the real tools are ignored.
        /// </summary>
        void PutBackColor(int iNO)
        {
            if (iNO >= 0 && iNO < iToolNumber)
            {
                if (lstToolInfor[iNO].Type == ToolInformation.TYPE_OpenTool)
                {
                    uctrTT[iNO].ForeColor = CommonDefine.UCtlDisableForeColor;

                    uctrTT[iNO].BackColor = CommonDefine.UCtlDisableBackColor;
                }
                else if (iSelectedNumber != -1 && iNO == iSelectedNumber)
                {
                    uctrTT[iNO].ForeColor = CommonDefine.UCtlEnableForeColor;

                    if (bMainAtTheFront == true)
                        uctrTT[iNO].BackColor = CommonDefine.UCtlEnableBackColor;
                    else
                        uctrTT[iNO].BackColor = CommonDefine.UCtlEnableInactiveBackColor;
                }
                else if (lstToolInfor[iNO].Connected == false)
                {
                    uctrTT[iNO].ForeColor = CommonDefine.UCtlDisconnectForeColor;

                    uctrTT[iNO].BackColor = CommonDefine.UCtlDisconnectBackColor;
                }
                else
                {
                    uctrTT[iNO].ForeColor = CommonDefine.UCtlDisableForeColor;

                    uctrTT[iNO].BackColor = CommonDefine.UCtlDisableBackColor;
                }
            }
        }

        /// <summary>
        /// Reports iNObfo, the row the menu was opened for; the same holds for the other menu
        /// handlers.
        /// </summary>
        private void settingToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(CommonDefine.MENUSTRIP_SETTING, iNObfo, null, CommonDefine.UC_TOOLLIST));
        }

        private void deviceOptionToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(CommonDefine.MENUSTRIP_DEVICE, iNObfo, null, CommonDefine.UC_TOOLLIST));
        }

        /// <summary>
        /// Item indexes follow the AddRange order in InitializeComponent: Setting, Device Option in
        /// one menu and Hide, Delete in the other.
        /// </summary>
        void SetAllTextInForm()
        {
            contextMenuStrip_ToolList.Items[0].Text 
                = Resources.FMNcmsSetting;
            contextMenuStrip_ToolList.Items[1].Text 
                = Resources.FMNcmsDeviceOption;
            contextMenuStrip_ToolListDC.Items[0].Text 
                = Resources.FMNcmsHide;
            contextMenuStrip_ToolListDC.Items[1].Text 
                = Resources.FMNcmsDelete;

            contextMenuStrip_ToolList.Font = CommonDefine.APPLY_FONT;
            contextMenuStrip_ToolListDC.Font = CommonDefine.APPLY_FONT;
        }

        /// <summary>
        /// Refreshes texts only for tags that show real tools, at most ten.
        /// </summary>
        public void ToolTagView4Language(List<ToolInformation> lstTinfo)
        {
            SetAllTextInForm();
            int iMax = MAXtoollist;
            if (iMax > lstTinfo.Count())
                iMax = lstTinfo.Count();
            for (int i = 0; i < iMax; i++)
                uctrTT[i].TextView4Language();
        }

        private void deleteToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(CommonDefine.MENUSTRIP_DELETE, iNObfo, null, CommonDefine.UC_TOOLLIST));
        }

        private void hideToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(CommonDefine.MENUSTRIP_HIDE, iNObfo, null, CommonDefine.UC_TOOLLIST));
        }

        /// <summary>
        /// Marks arrow keys as input keys so the menu handles them for navigation.
        /// </summary>
        private void contextMenuStrip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == Keys.Left || key == Keys.Up || key == Keys.Right || key == Keys.Down)
                e.IsInputKey = true;
        }

        /// <summary>
        /// The tag reports its ToolInformation.ListNumber, which is used directly as the row index,
        /// so ListNumber is expected to equal the tool's position in the list.
        /// </summary>
        void CallBackSelectToolTagEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            ChangeSelection(e.TagNO);
            SelectToolEvent(this, new CommonDefine.SelectTagEventArgs(iSelectedNumber));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds ten 40-pixel rows to match MAXtoollist and starts the hover timer enabled at 50
        /// ms.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel_ToolList = new TableLayoutPanel();
            timer_MenuStrip = new Timer(components);
            contextMenuStrip_ToolList = new ContextMenuStrip(components);
            settingToolStripMenuItem = new ToolStripMenuItem();
            deviceOptionToolStripMenuItem = new ToolStripMenuItem();
            contextMenuStrip_ToolListDC = new ContextMenuStrip(components);
            deleteToolStripMenuItem = new ToolStripMenuItem();
            hideToolStripMenuItem = new ToolStripMenuItem();
            contextMenuStrip_ToolList.SuspendLayout();
            contextMenuStrip_ToolListDC.SuspendLayout();
            SuspendLayout();

            // tableLayoutPanel_ToolList
            tableLayoutPanel_ToolList.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel_ToolList.ColumnCount = 1;
            tableLayoutPanel_ToolList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel_ToolList.Location = new Point(3, 3);
            tableLayoutPanel_ToolList.Name = "tableLayoutPanel_ToolList";
            tableLayoutPanel_ToolList.RowCount = 10;
            for (int iRow = 0; iRow < 10; ++iRow)
                tableLayoutPanel_ToolList.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel_ToolList.Size = new Size(260, 410);
            tableLayoutPanel_ToolList.TabIndex = 0;

            // timer_MenuStrip
            timer_MenuStrip.Enabled = true;
            timer_MenuStrip.Interval = 50;
            timer_MenuStrip.Tick += timer_MenuStrip_Tick;

            // contextMenuStrip_ToolList
            contextMenuStrip_ToolList.Items.AddRange(new ToolStripItem[] { settingToolStripMenuItem, deviceOptionToolStripMenuItem });
            contextMenuStrip_ToolList.Name = "contextMenuStrip_ToolList";
            contextMenuStrip_ToolList.ShowImageMargin = false;
            contextMenuStrip_ToolList.Size = new Size(125, 48);
            contextMenuStrip_ToolList.PreviewKeyDown += contextMenuStrip_PreviewKeyDown;

            // settingToolStripMenuItem
            settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            settingToolStripMenuItem.Size = new Size(124, 22);
            settingToolStripMenuItem.Text = "Setting";
            settingToolStripMenuItem.MouseDown += settingToolStripMenuItem_MouseDown;

            // deviceOptionToolStripMenuItem
            deviceOptionToolStripMenuItem.Name = "deviceOptionToolStripMenuItem";
            deviceOptionToolStripMenuItem.Size = new Size(124, 22);
            deviceOptionToolStripMenuItem.Text = "Device Option";
            deviceOptionToolStripMenuItem.MouseDown += deviceOptionToolStripMenuItem_MouseDown;

            // contextMenuStrip_ToolListDC
            contextMenuStrip_ToolListDC.Items.AddRange(new ToolStripItem[] { hideToolStripMenuItem, deleteToolStripMenuItem });
            contextMenuStrip_ToolListDC.Name = "contextMenuStrip_ToolListDC";
            contextMenuStrip_ToolListDC.ShowImageMargin = false;
            contextMenuStrip_ToolListDC.Size = new Size(156, 70);
            contextMenuStrip_ToolListDC.PreviewKeyDown += contextMenuStrip_PreviewKeyDown;

            // deleteToolStripMenuItem
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size(155, 22);
            deleteToolStripMenuItem.Text = "Delete";
            deleteToolStripMenuItem.MouseDown += deleteToolStripMenuItem_MouseDown;

            // hideToolStripMenuItem
            hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            hideToolStripMenuItem.Size = new Size(155, 22);
            hideToolStripMenuItem.Text = "Hide";
            hideToolStripMenuItem.MouseDown += hideToolStripMenuItem_MouseDown;

            // UserControl_ToolList
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tableLayoutPanel_ToolList);
            Name = "UserControl_ToolList";
            Size = new Size(266, 417);
            contextMenuStrip_ToolList.ResumeLayout(false);
            contextMenuStrip_ToolListDC.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
