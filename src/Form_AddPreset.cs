using System;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Asks the name and comment of a new parameter preset. The result is read from PresetValue
    /// after the dialog closes; duplicate names are checked by the callers.
    /// </summary>
    public partial class Form_AddPreset : Form
    {
        public const int BUTTON_ADD = 1;
        public const int BUTTON_CANCEL = 2;
        /// <summary>
        /// Closed with the window's X (or from outside): neither Add nor Cancel.
        /// </summary>
        private const int BUTTON_NONE = 0;

        public struct PresetData
        {
            /// <summary>BUTTON_ADD, BUTTON_CANCEL or neither (closed with X)</summary>
            public int btn;
            /// <summary>preset name (file name without extension, list title)</summary>
            public string name;
            /// <summary>comment (ParameterInfo.Comment)</summary>
            public string comment;
        }

        private PresetData stPresetValue;
        public PresetData PresetValue { get => stPresetValue; }

        public Form_AddPreset()
        {
            InitializeComponent();
            stPresetValue.btn = BUTTON_NONE;
            stPresetValue.name = "";
            stPresetValue.comment = "";
            SetAllTextInForm();
            this.label_Model.Visible = false;
        }

        /// <summary>
        /// For "Create New": shows the model the preset is made for.
        /// </summary>
        /// <param name="strModel">model name</param>
        public Form_AddPreset(string strModel) : this()
        {
            this.label_Model.Text = Properties.Resources.UPRlblModelNumber + " : " + strModel;
            this.label_Model.Visible = true;
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            string strName = this.textBox_Name.Text;
            // The name becomes a file name and a list title, so it must be a valid file name and
            // none of the titles the lists reserve.
            if (!CommonDefine.IsSafePath(strName, true)
                || strName == CommonDefine.CONNECTED_TOOL_US || strName == CommonDefine.CONNECTED_TOOL_JP
                || strName == CommonDefine.OPEN_FILE_TAG || strName == CommonDefine.CREATE_NEW_TAG)
            {
                MessageBox.Show(Properties.Resources.MSG_CCD01, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBox_Name.Focus();
                return;
            }
            stPresetValue.btn = BUTTON_ADD;
            stPresetValue.name = strName;
            stPresetValue.comment = this.textBox_Comment.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            stPresetValue.btn = BUTTON_CANCEL;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);
            this.Text = Properties.Resources.FMNbtnAddToPreset;
            this.label_Name.Text = Properties.Resources.CECstrParamName;
            this.label_Comment.Text = Properties.Resources.CMNbtnComment;
            this.button_Add.Text = Properties.Resources.CMNbtnOK;
            this.button_Cancel.Text = Properties.Resources.CMNbtnCanccel;
        }
    }
}
