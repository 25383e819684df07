using System;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Modeless pairing window driven by ScrewDriverManagement.ConnectionInitialProc. It only
    /// shows what the pairing flow tells it and reports each button press through
    /// ToolInitConnectEvent; the flow itself decides what a press means.
    /// </summary>
    public partial class Form_ToolInitialConnection : Form
    {
        /// <summary>
        /// IDOLING is the "no press yet" value Wait4ButtonClick polls on, ACTION is the action
        /// button, and CANCEL is the Cancel button or closing the window. The flow treats every
        /// value other than ACTION as cancel.
        /// </summary>
        public enum Button
        {
            IDOLING = 0,
            ACTION = 1,
            CANCEL = 2
        }

        public class ToolInitConnectEventArgs : EventArgs
        {
            private readonly Button _tButton;
            private readonly string _strSerialNumber;

            /// <param name="tBtn">Button pressed</param>
            /// <param name="strSN">Full 13-character serial entered in serial entry mode, else ""</param>
            public ToolInitConnectEventArgs(Button tBtn, string strSN)
            {
                _tButton = tBtn;
                _strSerialNumber = strSN;
            }

            public Button Tbutton
            {
                get { return _tButton; }
            }

            public string SerialNumber
            {
                get { return _strSerialNumber; }
            }
        }

        public delegate void ToolInitConnectEventHandler(object sender, ToolInitConnectEventArgs e);
        public event ToolInitConnectEventHandler ToolInitConnectEvent;

        private const string FORMAT_CLOCK = "yyyy/MM/dd HH:mm:ss";
        private static readonly DateTime dtUninitialized = new DateTime(1900, 1, 1, 0, 0, 0);

        /// <summary>
        /// True while the action button stands for "write the entered serial" (SetActionButtonText
        /// with false).
        /// </summary>
        private bool bSerialInputMode = false;
        /// <summary>
        /// Set by Close so the closing it starts is not taken for the user closing the window.
        /// </summary>
        private bool bCloseByProgram = false;

        public Form_ToolInitialConnection()
        {
            InitializeComponent();

            // Only models whose name starts with First3CharOfModel can be written as a serial
            // (model code = name without that prefix, 5 characters, + 8 digits); the other
            // ListModelType entries never match a serial (CommonDefine.GenerateModelNumber).
            foreach (string strModel in CommonDefine.ListModelType)
            {
                if (strModel.StartsWith(CommonDefine.First3CharOfModel))
                {
                    comboBox_Model.Items.Add(strModel);
                }
            }
            if (comboBox_Model.Items.Count > 0)
            {
                comboBox_Model.SelectedIndex = 0;
            }

            SetAllTextInForm();
        }

        /// <summary>
        /// Port caption ("name (COMn)") or short port name.
        /// </summary>
        public void IndicateCOMno(string strCOMname)
        {
            label_COMno.Text = strCOMname;
        }

        /// <summary>
        /// Shows model and serial read from the tool (serial "" when it could not be used) and
        /// clears an earlier message and clock prompt.
        /// </summary>
        public void IndicateNumber(string strModel, string strSerial)
        {
            label_ModelNumber.Text = strModel;
            label_SerialNumber.Text = strSerial;
            label_Message.Text = "";
            panel_Clock.Visible = false;

            // Preselects the model in the serial entry, when it is one that can be entered.
            int iIdx = comboBox_Model.Items.IndexOf(strModel);
            if (iIdx >= 0)
            {
                comboBox_Model.SelectedIndex = iIdx;
            }
        }

        /// <summary>
        /// Sets the action button. bNormal false puts the window into serial entry mode, where a
        /// press hands the entered serial on with ACTION.
        /// </summary>
        public void SetActionButtonText(string strText, bool bNormal)
        {
            button_Action.Text = strText;
            button_Action.Enabled = true;
            bSerialInputMode = !bNormal;
            panel_SerialNO.Visible = !bNormal;
            if (!bNormal)
            {
                textBox_SerialNumber.Focus();
            }
        }

        /// <summary>
        /// Shows the message in red; the action button (retry) can be pressed again.
        /// </summary>
        public void IndicateError(string strMsg)
        {
            button_Action.Enabled = true;
            label_Message.ForeColor = System.Drawing.Color.Red;
            label_Message.Text = strMsg;
        }

        /// <summary>
        /// Shows the serial entry (model choice and 8 digits).
        /// </summary>
        public void IndicateSerialNOSetting()
        {
            panel_Clock.Visible = false;
            textBox_SerialNumber.Text = "";
            textBox_SerialNumber.BackColor = CommonDefine.TbNormalColor;
            panel_SerialNO.Visible = true;
        }

        /// <summary>
        /// Shows the clock prompt with the PC clock and the tool clock; 1900-01-01 means the tool
        /// clock is not set.
        /// </summary>
        public void IndicateClockSetting(DateTime dtPC, DateTime dtTool)
        {
            panel_SerialNO.Visible = false;
            label_Message.ForeColor = System.Drawing.SystemColors.ControlText;
            label_Message.Text = Properties.Resources.MSG_FDO12;
            IndicateClockUpdating(dtPC, dtTool);
            panel_Clock.Visible = true;
        }

        /// <summary>
        /// Called about once a second while the clock prompt waits.
        /// </summary>
        public void IndicateClockUpdating(DateTime dtPC, DateTime dtTool)
        {
            label_PCClock.Text = dtPC.ToString(FORMAT_CLOCK);
            if (dtTool == dtUninitialized)
            {
                label_ToolClock.Text = "----/--/-- --:--:--";
            }
            else
            {
                label_ToolClock.Text = dtTool.ToString(FORMAT_CLOCK);
            }
        }

        /// <summary>
        /// Closing from the pairing flow. Hides Form.Close so that FormClosing can tell this apart
        /// from the user closing the window.
        /// </summary>
        public new void Close()
        {
            bCloseByProgram = true;
            base.Close();
        }

        private void button_Action_Click(object sender, EventArgs e)
        {
            string strSN = "";
            if (bSerialInputMode)
            {
                if (comboBox_Model.SelectedIndex < 0 || !CommonDefine.SerialTextBoxCheck(textBox_SerialNumber))
                {
                    return;
                }
                string strModel = (string)comboBox_Model.SelectedItem;
                // The serial written to the tool is the model code plus the 8 digits, 13
                // characters, as CheckToolFolderName expects.
                strSN = strModel.Substring(CommonDefine.First3CharOfModel.Length) + textBox_SerialNumber.Text;
                IndicateNumber(strModel, strSN);
                panel_SerialNO.Visible = false;
                bSerialInputMode = false;
            }
            // One press per prompt: the flow reads the entered serial only after this press, so a
            // second press before the next prompt would replace it. SetActionButtonText and
            // IndicateError enable the button again.
            button_Action.Enabled = false;
            RaiseButton(Button.ACTION, strSN);
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            RaiseButton(Button.CANCEL, "");
        }

        private void Form_ToolInitialConnection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays open when the user closes it: the flow is told CANCEL and then
            // closes the window itself. A pairing waiting for a press therefore never waits
            // forever.
            if (!bCloseByProgram && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                RaiseButton(Button.CANCEL, "");
            }
        }

        private void textBox_SerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits only; the serial's last 8 characters must be digits.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void textBox_SerialNumber_TextChanged(object sender, EventArgs e)
        {
            textBox_SerialNumber.BackColor = CommonDefine.TbNormalColor;
        }

        private void RaiseButton(Button tBtn, string strSN)
        {
            if (ToolInitConnectEvent != null)
            {
                ToolInitConnectEvent(this, new ToolInitConnectEventArgs(tBtn, strSN));
            }
        }

        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);
            this.Text = Properties.Resources.CMNbtnPairing;
            label_ModelTitle.Text = Properties.Resources.UPRlblModelNumber;
            label_SerialTitle.Text = Properties.Resources.CECstrToolSerial;
            button_Action.Text = Properties.Resources.CMNbtnPairing;
            button_Cancel.Text = Properties.Resources.CMNbtnCanccel;
            label_PCTitle.Text = Properties.Resources.CMNlblPC;
            label_ToolTitle.Text = Properties.Resources.CMNlblTool;
        }
    }
}
