using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Message box of the program. The affirmative button returns DialogResult.Yes, the other
    /// button DialogResult.No, and closing with the window's X DialogResult.Cancel.
    /// </summary>
    public partial class Form_MessageDialog : Form
    {
        private const int MARGIN = 20;
        private const int MESSAGE_MAX_WIDTH = 600;
        private const int MESSAGE_MAX_HEIGHT = 480;
        private const int BUTTON_MIN_WIDTH = 84;

        /// <summary>
        /// Buttons from left to right.
        /// </summary>
        private List<Button> lstButton = new List<Button>();

        /// <summary>
        /// Question: btnLeft (negative, "" = none) returns No, btnRight (affirmative) returns Yes.
        /// </summary>
        /// <param name="strTitle">title</param>
        /// <param name="strMessage">message</param>
        /// <param name="strBtnLeft">left button text, "" hides it</param>
        /// <param name="strBtnRight">right button text</param>
        /// <param name="bShowLeft">false hides the left button</param>
        /// <param name="bReserved">not used</param>
        /// <param name="bEnableRight">false disables the right button (see ChangeEnableYESbtn)</param>
        public Form_MessageDialog(string strTitle, string strMessage, string strBtnLeft, string strBtnRight, bool bShowLeft, bool bReserved, bool bEnableRight)
        {
            InitializeComponent();
            this.label_Message.Text = strMessage;
            this.button_Yes.Enabled = bEnableRight;
            SetDialog(strTitle, null, strBtnRight, strBtnLeft, bShowLeft, false);
        }

        /// <summary>
        /// Notice: btnOk returns Yes, btnSecond ("" = none) returns No.
        /// </summary>
        /// <param name="strTitle">title</param>
        /// <param name="strMessage">message</param>
        /// <param name="strBtnOK">first button text</param>
        /// <param name="icon">icon, null = none</param>
        /// <param name="strBtnSecond">second button text, "" hides it</param>
        /// <param name="bReserved">not used</param>
        public Form_MessageDialog(string strTitle, string strMessage, string strBtnOK, Icon icon, string strBtnSecond, bool bReserved)
        {
            InitializeComponent();
            this.label_Message.Text = strMessage;
            SetDialog(strTitle, icon, strBtnOK, strBtnSecond, true, true);
        }

        /// <summary>
        /// Question with an icon: btnLeft returns No, btnRight returns Yes.
        /// </summary>
        /// <param name="strTitle">title</param>
        /// <param name="strMessage">message</param>
        /// <param name="strBtnLeft">left button text, "" hides it</param>
        /// <param name="strBtnRight">right button text</param>
        /// <param name="bShowLeft">false hides the left button</param>
        /// <param name="icon">icon, null = none</param>
        public Form_MessageDialog(string strTitle, string strMessage, string strBtnLeft, string strBtnRight, bool bShowLeft, Icon icon)
        {
            InitializeComponent();
            this.label_Message.Text = strMessage;
            SetDialog(strTitle, icon, strBtnRight, strBtnLeft, bShowLeft, false);
        }

        /// <summary>
        /// User manuals: a heading per area and a link per manual that opens its URL.
        /// </summary>
        /// <param name="strTitle">title</param>
        /// <param name="lstManual">areas with their manuals (name, URL)</param>
        /// <param name="strBtnLeft">left button text, "" hides it</param>
        /// <param name="strBtnRight">right button text</param>
        /// <param name="bShowLeft">false hides the left button</param>
        /// <param name="bReserved">not used</param>
        public Form_MessageDialog(string strTitle, List<Form_Main.UsersManual_url> lstManual, string strBtnLeft, string strBtnRight, bool bShowLeft, bool bReserved)
        {
            InitializeComponent();
            this.panel_Message.Controls.Remove(this.label_Message);
            List<Label> lstHeading = new List<Label>();
            foreach (Form_Main.UsersManual_url manual in lstManual)
            {
                Label lblArea = new Label();
                lblArea.AutoSize = true;
                lblArea.Text = manual.strArea;
                this.panel_Message.Controls.Add(lblArea);
                lstHeading.Add(lblArea);
                foreach (KeyValuePair<string, string> pair in manual.dictURL)
                {
                    LinkLabel lnkManual = new LinkLabel();
                    lnkManual.AutoSize = true;
                    lnkManual.Text = pair.Key;
                    lnkManual.Tag = pair.Value;
                    lnkManual.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Manual_LinkClicked);
                    this.panel_Message.Controls.Add(lnkManual);
                }
            }
            SetDialog(strTitle, null, strBtnRight, strBtnLeft, bShowLeft, false);
            foreach (Label lblArea in lstHeading)
            {
                lblArea.Font = new Font(lblArea.Font, FontStyle.Bold);
            }
            LayoutDialog();
        }

        /// <summary>
        /// Enables or disables the affirmative (Yes) button.
        /// </summary>
        public void ChangeEnableYESbtn(bool bEnable)
        {
            this.button_Yes.Enabled = bEnable;
        }

        /// <summary>
        /// Texts, icon and button order.
        /// </summary>
        /// <param name="strTitle">title</param>
        /// <param name="icon">icon, null = none</param>
        /// <param name="strYes">Yes button text</param>
        /// <param name="strNo">No button text, "" hides it</param>
        /// <param name="bShowNo">false hides the No button</param>
        /// <param name="bYesFirst">true puts Yes left of No</param>
        private void SetDialog(string strTitle, Icon icon, string strYes, string strNo, bool bShowNo, bool bYesFirst)
        {
            CommonDefine.SetFont4AllControls(this);
            this.Text = strTitle;
            if (icon != null)
            {
                this.pictureBox_Icon.Image = icon.ToBitmap();
                this.pictureBox_Icon.Visible = true;
            }

            this.button_Yes.Text = strYes;
            this.button_No.Text = strNo;
            bool bNo = bShowNo && !string.IsNullOrEmpty(strNo);
            this.button_No.Visible = bNo;
            if (bNo && bYesFirst)
            {
                lstButton.Add(this.button_Yes);
                lstButton.Add(this.button_No);
            }
            else if (bNo)
            {
                lstButton.Add(this.button_No);
                lstButton.Add(this.button_Yes);
            }
            else
            {
                lstButton.Add(this.button_Yes);
            }
            // Focus starts on the leftmost button, so Enter does not confirm by accident.
            this.ActiveControl = lstButton[0];
            LayoutDialog();
        }

        /// <summary>
        /// Sizes the window to the message (or links) and the buttons.
        /// </summary>
        private void LayoutDialog()
        {
            // Visible reads false until the form is shown, so the icon is known by its image.
            bool bIcon = this.pictureBox_Icon.Image != null;
            int x = MARGIN;
            if (bIcon)
            {
                x = this.pictureBox_Icon.Right + 12;
            }

            // Message lines or links stacked from the top.
            int iWidth = 0;
            int iHeight = 0;
            foreach (Control c in this.panel_Message.Controls)
            {
                if (iHeight > 0 && !(c is LinkLabel))
                {
                    iHeight += 8;
                }
                if (c == this.label_Message)
                {
                    // Long lines wrap at MESSAGE_MAX_WIDTH.
                    Size sz = TextRenderer.MeasureText(c.Text, c.Font, new Size(MESSAGE_MAX_WIDTH, int.MaxValue), TextFormatFlags.WordBreak);
                    c.Size = new Size(sz.Width + 4, sz.Height);
                }
                else
                {
                    c.Size = c.PreferredSize;
                }
                // Links are indented under their area heading.
                c.Location = new Point(c is LinkLabel ? 16 : 0, iHeight);
                iHeight = c.Bottom + 2;
                iWidth = Math.Max(iWidth, c.Right);
            }
            if (iHeight > MESSAGE_MAX_HEIGHT)
            {
                this.panel_Message.AutoScroll = true;
                iWidth += SystemInformation.VerticalScrollBarWidth;
                iHeight = MESSAGE_MAX_HEIGHT;
            }
            this.panel_Message.Location = new Point(x, MARGIN);
            this.panel_Message.Size = new Size(iWidth, iHeight);

            // Buttons right-aligned in the bottom bar.
            int iButtonsWidth = 0;
            foreach (Button btn in lstButton)
            {
                btn.Width = Math.Max(BUTTON_MIN_WIDTH, TextRenderer.MeasureText(btn.Text, btn.Font).Width + 24);
                iButtonsWidth += btn.Width + 6;
            }

            int iContentBottom = Math.Max(this.panel_Message.Bottom, bIcon ? this.pictureBox_Icon.Bottom : 0);
            int iClientWidth = Math.Max(this.panel_Message.Right + MARGIN, iButtonsWidth + 2 * MARGIN);
            this.ClientSize = new Size(Math.Max(iClientWidth, 280), iContentBottom + MARGIN + this.panel_Button.Height);

            int iRight = this.ClientSize.Width - MARGIN;
            for (int i = lstButton.Count - 1; i >= 0; i--)
            {
                lstButton[i].Location = new Point(iRight - lstButton[i].Width, lstButton[i].Top);
                iRight = lstButton[i].Left - 6;
            }
        }

        /// <summary>
        /// A modeless dialog (Show) is closed by its buttons too.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (!this.Modal)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens the manual's URL in the browser.
        /// </summary>
        private void linkLabel_Manual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel lnkManual = (LinkLabel)sender;
            try
            {
                Process.Start((string)lnkManual.Tag);
                lnkManual.LinkVisited = true;
            }
            catch (Win32Exception)
            {
                // No browser registered for the URL: the dialog stays open.
            }
        }
    }
}
