using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Lists every stored tool, shown and hidden, and lets the user choose which are shown in the
    /// tool list. OK renames the folders of the tools that change ("SN" ⇔ ".SN") and hands the
    /// two resulting lists back through ToolInformation and HiddenToolInformation.
    /// </summary>
    public partial class Form_SelectTool : Form
    {
        /// <summary>
        /// Tools the tool list can show besides its open-tool row (MakeToolList and
        /// CheckAndUpdateHistory keep at most 9 visible).
        /// </summary>
        private const int MAX_SHOWN = 9;
        private const string FORMAT_LASTACCESS = "yyyy/MM/dd HH:mm";

        private ScrewDriverManagement ctrToolManage;
        private List<ToolInformation> lstToolInfo = new List<ToolInformation>();
        private List<ToolInformation> lstHiddenToolInfo = new List<ToolInformation>();
        /// <summary>
        /// True while the rows are being filled, so that the check limits are not applied.
        /// </summary>
        private bool bListing = false;

        /// <summary>
        /// Visible tools after OK, sorted newest first.
        /// </summary>
        public List<ToolInformation> ToolInformation
        {
            get { return lstToolInfo; }
        }

        /// <summary>
        /// Hidden tools after OK.
        /// </summary>
        public List<ToolInformation> HiddenToolInformation
        {
            get { return lstHiddenToolInfo; }
        }

        public Form_SelectTool(ScrewDriverManagement tm)
        {
            InitializeComponent();
            ctrToolManage = tm;
            SetAllTextInForm();
            MakeList();
        }

        /// <summary>
        /// Called when a tool is plugged or unplugged while this window is open. The tool
        /// manager has already moved that tool (and any tool it hid to make room) between its
        /// lists, so the rows are read again; rows that stayed where they were keep the user's
        /// choice.
        /// </summary>
        public void UpdateConnectionStatus(string strSerialNumber, bool bConnected)
        {
            MakeList();
            foreach (ListViewItem lvi in listView_Tool.Items)
            {
                if (((ToolInformation)lvi.Tag).SerialNumber == strSerialNumber)
                {
                    lvi.SubItems[2].Text = ConnectionText(bConnected);
                }
            }
        }

        /// <summary>
        /// Reads the visible and hidden lists from the tool manager and fills the rows: visible
        /// tools first, then hidden ones. A tool that was already listed from the same list keeps
        /// its tick; any other row is ticked when its tool is visible.
        /// </summary>
        private void MakeList()
        {
            Dictionary<string, bool> dicShown = new Dictionary<string, bool>();
            Dictionary<string, bool> dicHidden = new Dictionary<string, bool>();
            foreach (ListViewItem lvi in listView_Tool.Items)
            {
                ToolInformation ti = (ToolInformation)lvi.Tag;
                if (lstToolInfo.Contains(ti))
                {
                    dicShown[ti.SerialNumber] = lvi.Checked;
                }
                else
                {
                    dicHidden[ti.SerialNumber] = lvi.Checked;
                }
            }

            // The open-tool row (and anything else that is not a tool) is not listed.
            lstToolInfo = ctrToolManage.GetToolList().FindAll(n => n.Type == SYNETIX.ToolInformation.TYPE_Tool);
            lstHiddenToolInfo = new List<ToolInformation>(ctrToolManage.GetHiddenToolList());

            bListing = true;
            listView_Tool.BeginUpdate();
            listView_Tool.Items.Clear();
            foreach (ToolInformation ti in lstToolInfo)
            {
                bool bChecked;
                if (!dicShown.TryGetValue(ti.SerialNumber, out bChecked))
                {
                    bChecked = true;
                }
                AddRow(ti, ti.HistoryFolder, bChecked || ti.Connected);
            }
            foreach (ToolInformation ti in lstHiddenToolInfo)
            {
                bool bChecked;
                if (!dicHidden.TryGetValue(ti.SerialNumber, out bChecked))
                {
                    bChecked = false;
                }
                AddRow(ti, HiddenFolder(ti.HistoryFolder), bChecked || ti.Connected);
            }
            // A tool connected meanwhile may push the ticks over the limit; ticks of tools that
            // are not connected are then taken back from the bottom (hidden tools first).
            for (int i = listView_Tool.Items.Count - 1; i >= 0 && listView_Tool.CheckedItems.Count > MAX_SHOWN; i--)
            {
                if (listView_Tool.Items[i].Checked && !((ToolInformation)listView_Tool.Items[i].Tag).Connected)
                {
                    listView_Tool.Items[i].Checked = false;
                }
            }
            listView_Tool.EndUpdate();
            bListing = false;
        }

        /// <param name="strFolder">Folder as it is on disk now, for the last-access column</param>
        private void AddRow(ToolInformation ti, string strFolder, bool bChecked)
        {
            ListViewItem lvi = new ListViewItem(ti.ModelNumber);
            lvi.SubItems.Add(ti.SerialNumber);
            lvi.SubItems.Add(ConnectionText(ti.Connected));
            // The same time SortToolList orders the visible tools by.
            lvi.SubItems.Add(Directory.GetLastWriteTime(strFolder).ToString(FORMAT_LASTACCESS));
            lvi.Tag = ti;
            lvi.Checked = bChecked;
            listView_Tool.Items.Add(lvi);
        }

        private string ConnectionText(bool bConnected)
        {
            return bConnected ? Properties.Resources.FSTstrConnected : Properties.Resources.UTTlblDisconnected;
        }

        /// <summary>
        /// Dotted form of a tool folder: "...\SN" → "...\.SN" (as CommonDefine.HideToolFolder).
        /// </summary>
        private string HiddenFolder(string strFolder)
        {
            return Path.GetDirectoryName(strFolder) + Path.DirectorySeparatorChar + "." + Path.GetFileName(strFolder);
        }

        private void listView_Tool_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (bListing)
            {
                return;
            }
            // A connected tool stays shown, and no more than MAX_SHOWN tools can be shown; a tick
            // that breaks either is taken back. (Mono ignores a NewValue set in ItemCheck, so the
            // change is undone here, after it happened.)
            if (!e.Item.Checked && ((ToolInformation)e.Item.Tag).Connected)
            {
                e.Item.Checked = true;
            }
            else if (e.Item.Checked && listView_Tool.CheckedItems.Count > MAX_SHOWN)
            {
                e.Item.Checked = false;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            List<ToolInformation> lstShow = new List<ToolInformation>();
            List<ToolInformation> lstHide = new List<ToolInformation>();
            foreach (ListViewItem lvi in listView_Tool.Items)
            {
                ToolInformation ti = (ToolInformation)lvi.Tag;
                if (lvi.Checked && lstHiddenToolInfo.Contains(ti))
                {
                    lstShow.Add(ti);
                }
                else if (!lvi.Checked && lstToolInfo.Contains(ti))
                {
                    lstHide.Add(ti);
                }
            }

            int iErr = 0;
            string strMsg = "";
            // Hiding first, so that no more than MAX_SHOWN folders are visible at any time.
            foreach (ToolInformation ti in lstHide)
            {
                if (CommonDefine.HideToolFolder(ti.HistoryFolder, ref iErr, ref strMsg))
                {
                    lstToolInfo.Remove(ti);
                    lstHiddenToolInfo.Add(ti);
                }
                else
                {
                    // The tool stays shown.
                    CommonDefine.LogWriteLine("ERR", iErr, strMsg);
                    MessageBox.Show(Properties.Resources.MSG_FMN15, Properties.Resources.CMNstrMsgCaptionErr,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            foreach (ToolInformation ti in lstShow)
            {
                if (CommonDefine.ShowToolFolder(ti.HistoryFolder, ref iErr, ref strMsg))
                {
                    // Renews the marker file so the tool sorts as just used.
                    CommonDefine.CreateHiddenFile(ti.HistoryFolder, true);
                    lstHiddenToolInfo.Remove(ti);
                    lstToolInfo.Add(ti);
                }
                else
                {
                    // The tool stays hidden.
                    CommonDefine.LogWriteLine("ERR", iErr, strMsg);
                    MessageBox.Show(Properties.Resources.MSG_CSM22, Properties.Resources.CMNstrMsgCaptionErr,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            CommonDefine.SortToolList(ref lstToolInfo);

            this.DialogResult = DialogResult.OK;
        }

        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);
            this.Text = Properties.Resources.FMNstrOpenTool;
            label_Guide.Text = Properties.Resources.FSTlblGuide.Replace("MAX", MAX_SHOWN.ToString());
            columnHeader_Model.Text = Properties.Resources.UPRlblModelNumber;
            columnHeader_Serial.Text = Properties.Resources.CECstrToolSerial;
            columnHeader_Connection.Text = Properties.Resources.FSTclmConnection;
            columnHeader_LastAccess.Text = Properties.Resources.FSTclmLastAccess;
            button_OK.Text = Properties.Resources.CMNbtnOK;
            button_Cancel.Text = Properties.Resources.CMNbtnCanccel;
        }
    }
}
