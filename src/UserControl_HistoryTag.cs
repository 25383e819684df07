using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SYNETIX.Properties;

namespace SYNETIX
{
    /// <summary>
    /// One row of a history or parameter list: an action entry (open file, create new), the
    /// connected tool, the offset folder, a dated history folder or a preset. Preset rows can be
    /// renamed in place through an edit box laid over the title.
    /// </summary>
    public class UserControl_HistoryTag : UserControl
    {
        /// <summary>
        /// End of an in-place rename. TagNO is the row, or -1 when nothing is to be applied;
        /// TagName is the text typed.
        /// </summary>
        public class ChangeTagNameEventArgs : EventArgs
        {
            private readonly int _iTagNO;
            private readonly string _strTagName;

            public ChangeTagNameEventArgs(int iTN, string strTN)
            {
                _iTagNO = iTN;
                _strTagName = strTN;
            }

            public int TagNO
            {
                get { return _iTagNO; }
            }

            public string TagName
            {
                get { return _strTagName; }
            }
        }

        public delegate void SelectTagEventHandler(object sender, CommonDefine.SelectTagEventArgs e);
        public event SelectTagEventHandler SelectTagEvent;
        public delegate void ChangeTagNameEventHandler(object sender, ChangeTagNameEventArgs e);
        public event ChangeTagNameEventHandler ChangeTagNameEvent;

        int iListNumber = -1;
        int iType;
        string strTagTitle = "";
        DateTime dtTagTitle;
        /// <summary>
        /// True while the edit box is shown. Cleared before the box is hidden, so the Leave raised
        /// by hiding it does nothing.
        /// </summary>
        bool bEditing;

        private System.ComponentModel.IContainer components;
        private Label label_Title;
        private TextBox textBox_Title;

        public bool Editing
        {
            get { return bEditing; }
        }

        public UserControl_HistoryTag(UserControl_HistoryList.HistParaListInfo info)
        {
            InitializeComponent();

            ViewTag(info);
        }

        public void ViewTag(UserControl_HistoryList.HistParaListInfo info)
        {
            // Cached so clicks and later text refreshes use the values from the last ViewTag.
            iListNumber = info.iListNumber;
            iType = info.iType;
            strTagTitle = info.strTagTitle;
            dtTagTitle = info.dtTagTitle;

            // Action entries keep their own text colour; every other row takes the colour the
            // list gives the tag.
            if (IsActionType(iType))
                label_Title.ForeColor = CommonDefine.UCtlOpenFileForeColor;
            else
                label_Title.ForeColor = Color.Empty;

            TextView4Language();
        }

        /// <summary>
        /// Open-file and create-new entries start a job rather than show data.
        /// </summary>
        public static bool IsActionType(int iT)
        {
            return iT == (int)UserControl_HistoryList.HS_PRM_TYPE.OPEN_HIST
                || iT == (int)UserControl_HistoryList.HS_PRM_TYPE.OPEN_PRM
                || iT == (int)UserControl_HistoryList.HS_PRM_TYPE.NEW_PRESET;
        }

        void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);

            switch (iType)
            {
                case (int)UserControl_HistoryList.HS_PRM_TYPE.CNCTD:
                    label_Title.Text = Resources.FMNstrConnectedTool;
                    break;
                case (int)UserControl_HistoryList.HS_PRM_TYPE.OFST:
                    label_Title.Text = Resources.FMNstrOffset;
                    break;
                case (int)UserControl_HistoryList.HS_PRM_TYPE.HIST:
                    // Same formats as the history title in Form_Main.
                    if (Resources.CMNstrLanguage.Equals(CommonDefine.LANGUAGE_JP))
                        label_Title.Text = dtTagTitle.ToString("yyyy/MM/dd HH:mm:ss");
                    else
                        label_Title.Text = dtTagTitle.ToString("MMMM/dd/yyyy HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                    break;
                default:
                    label_Title.Text = strTagTitle;
                    break;
            }
        }

        public void TextView4Language()
        {
            SetAllTextInForm();
        }

        /// <summary>
        /// Shows the edit box over the title with the current name selected.
        /// </summary>
        public void StartEditTagName()
        {
            textBox_Title.Text = strTagTitle;
            bEditing = true;
            textBox_Title.Visible = true;
            label_Title.Visible = false;
            textBox_Title.Focus();
            textBox_Title.SelectAll();
        }

        /// <summary>
        /// Hides the edit box and shows the unchanged title; raises nothing.
        /// </summary>
        public void CancelEditTagName()
        {
            EndEdit();
        }

        void EndEdit()
        {
            bEditing = false;
            label_Title.Visible = true;
            textBox_Title.Visible = false;
        }

        void textBox_Title_KeyDown(object sender, KeyEventArgs e)
        {
            if (bEditing == false)
                return;
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                string strName = textBox_Title.Text;
                EndEdit();
                ChangeTagNameEvent?.Invoke(this, new ChangeTagNameEventArgs(iListNumber, strName));
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndEdit();
                ChangeTagNameEvent?.Invoke(this, new ChangeTagNameEventArgs(-1, strTagTitle));
            }
        }

        /// <summary>
        /// Leaving the box cancels, as the comment boxes of Form_Main do.
        /// </summary>
        void textBox_Title_Leave(object sender, EventArgs e)
        {
            if (bEditing == false)
                return;
            EndEdit();
            ChangeTagNameEvent?.Invoke(this, new ChangeTagNameEventArgs(-1, strTagTitle));
        }

        void eventMouseClick(object sender, MouseEventArgs e)
        {
            // Every child control is wired here, so a click anywhere on the tag selects it.
            if (bEditing == false && e.Button == MouseButtons.Left)
                SelectTagEvent?.Invoke(this, new CommonDefine.SelectTagEventArgs(iListNumber));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label_Title = new Label();
            textBox_Title = new TextBox();
            SuspendLayout();

            // label_Title
            label_Title.AutoEllipsis = true;
            label_Title.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_Title.Location = new Point(8, 0);
            label_Title.Name = "label_Title";
            label_Title.Size = new Size(212, 35);
            label_Title.TabIndex = 0;
            label_Title.TextAlign = ContentAlignment.MiddleLeft;
            label_Title.MouseClick += eventMouseClick;

            // textBox_Title
            textBox_Title.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBox_Title.Location = new Point(5, 6);
            textBox_Title.MaxLength = CommonDefine.PRESET_COUNT;
            textBox_Title.Name = "textBox_Title";
            textBox_Title.Size = new Size(215, 22);
            textBox_Title.TabIndex = 1;
            textBox_Title.Visible = false;
            textBox_Title.KeyDown += textBox_Title_KeyDown;
            textBox_Title.Leave += textBox_Title_Leave;

            // UserControl_HistoryTag
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(textBox_Title);
            Controls.Add(label_Title);
            Name = "UserControl_HistoryTag";
            Size = new Size(226, 35);
            MouseClick += eventMouseClick;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
