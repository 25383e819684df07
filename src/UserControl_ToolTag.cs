/*
 * Draws one row of the tool list from a ToolInformation and reports left clicks with that entry's
 * list number. ViewTag chooses one of three layouts (a real tool with model, serial, icon and
 * connection state; an open-file entry with only a centered name; or a disabled empty slot) and
 * then reapplies localized texts and positions through TextView4Language. The list control calls
 * ViewTag again whenever its tools change, so one tag instance is reused across refreshes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SYNETIX.Properties;

namespace SYNETIX
{
    public class UserControl_ToolTag : UserControl
    {
        public delegate void SelectToolTagEventHandler(object sender, CommonDefine.SelectTagEventArgs e);
        public event SelectToolTagEventHandler SelectToolTagEvent;

        /// <summary>
        /// Taken from the ToolInformation on each ViewTag and sent with the click event.
        /// </summary>
        int iListNumber = -1;
        bool bEnable;
        int iType;

        private System.ComponentModel.IContainer components;
        private Label label_SerialNumber;
        private Label label_ModelNumber;
        private PictureBox pictureBox_Icon;
        private Label label_Disconnected;

        public UserControl_ToolTag(ToolInformation clsTinfo)
        {
            InitializeComponent();

            ViewTag(clsTinfo);
        }

        /// <summary>
        /// Stores the list number, enable flag and type first, because the click handler and
        /// SetAllTextInForm read them later.
        /// </summary>
        public void ViewTag(ToolInformation clsTI)
        {
            iListNumber = clsTI.ListNumber;
            bEnable = clsTI.Enable;
            iType = clsTI.Type;

            if (bEnable == true)
            {
                if (clsTI.Type == ToolInformation.TYPE_Tool)
                {
                    label_ModelNumber.Text = clsTI.ModelNumber;
                    label_ModelNumber.Visible = true;
                    label_SerialNumber.Text = clsTI.SerialNumber;
                    label_SerialNumber.Visible = true;

                    if (clsTI.Connected == true)
                    {
                        label_Disconnected.Visible = false;
                        this.BackColor = SystemColors.Control;
                    }
                    else
                    {
                        label_Disconnected.Visible = true;
                        this.BackColor = SystemColors.ControlDark;
                    }
                    pictureBox_Icon.Visible = true;
                }
                else
                {
                    label_ModelNumber.Text = clsTI.ModelNumber;
                    label_ModelNumber.ForeColor = CommonDefine.UCtlOpenFileForeColor;
                    label_ModelNumber.Visible = true;
                    label_SerialNumber.Visible = false;
                    label_Disconnected.Visible = false;
                    pictureBox_Icon.Visible = false;
                    Point tmp = label_ModelNumber.Location;
                    // Centers the single label vertically, e.g. a 35-pixel tag and an 18-pixel
                    // label give Y = 17 - 9 = 8.
                    tmp.Y = this.Size.Height / 2 - label_ModelNumber.Height / 2;
                    label_ModelNumber.Location = tmp;
                }
            }
            else
            {
                this.ForeColor = CommonDefine.UCtlDisableForeColor;
                this.BackColor = CommonDefine.UCtlDisableBackColor;
                label_ModelNumber.Visible = false;
                label_SerialNumber.Visible = false;
                label_Disconnected.Visible = false;
                pictureBox_Icon.Visible = false;
            }
            // Runs after the layout so an open-file entry gets its localized caption over the
            // model number set above.
            TextView4Language();
        }

        /// <summary>
        /// Attached to the tag and to every child control, so a click anywhere on the row selects
        /// it; disabled placeholders never raise the event.
        /// </summary>
        void eventMouseClick(object sender, MouseEventArgs e)
        {
            if (bEnable == true && e.Button == MouseButtons.Left)
                SelectToolTagEvent(this, new CommonDefine.SelectTagEventArgs(iListNumber));
        }

        void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);
            label_Disconnected.Text
                = Resources.UTTlblDisconnected;

            // For open-file entries the model label always shows the localized caption rather than
            // the model number.
            if(iType == ToolInformation.TYPE_OpenTool)
                label_ModelNumber.Text
                    = Resources.FMNstrOpenTool;
        }

        void RelocationByLanguage()
        {
            // X position comes from a resource string so each language can place the label;
            // int.Parse throws if the string is not an integer.
            int iTmpx
                 = int.Parse(Resources.UTTvalLocXDisconnected);
            label_Disconnected.Location
                = new Point(iTmpx, label_Disconnected.Location.Y);
        }

        public void TextView4Language()
        {
            SetAllTextInForm();
            RelocationByLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label_SerialNumber = new Label();
            label_ModelNumber = new Label();
            pictureBox_Icon = new PictureBox();
            label_Disconnected = new Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Icon).BeginInit();
            SuspendLayout();

            // label_SerialNumber
            label_SerialNumber.AutoSize = true;
            label_SerialNumber.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_SerialNumber.Location = new Point(31, 20);
            label_SerialNumber.Name = "label_SerialNumber";
            label_SerialNumber.Size = new Size(54, 13);
            label_SerialNumber.TabIndex = 6;
            label_SerialNumber.Text = "ABCDEF";
            label_SerialNumber.MouseClick += eventMouseClick;

            // label_ModelNumber
            label_ModelNumber.AutoSize = true;
            label_ModelNumber.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_ModelNumber.Location = new Point(31, 3);
            label_ModelNumber.Name = "label_ModelNumber";
            label_ModelNumber.Size = new Size(68, 18);
            label_ModelNumber.TabIndex = 5;
            label_ModelNumber.Text = "ABCDEF";
            label_ModelNumber.MouseClick += eventMouseClick;

            // pictureBox_Icon
            pictureBox_Icon.ErrorImage = null;
            pictureBox_Icon.Image = Resources.target_20_VVork;
            pictureBox_Icon.InitialImage = null;
            pictureBox_Icon.Location = new Point(5, 7);
            pictureBox_Icon.Name = "pictureBox_Icon";
            pictureBox_Icon.Size = new Size(20, 20);
            pictureBox_Icon.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Icon.TabIndex = 7;
            pictureBox_Icon.TabStop = false;
            pictureBox_Icon.MouseClick += eventMouseClick;

            // label_Disconnected
            label_Disconnected.AutoSize = true;
            label_Disconnected.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_Disconnected.Location = new Point(168, 19);
            label_Disconnected.Name = "label_Disconnected";
            label_Disconnected.Size = new Size(81, 13);
            label_Disconnected.TabIndex = 8;
            label_Disconnected.Text = "disconnected";
            label_Disconnected.MouseClick += eventMouseClick;

            // UserControl_ToolTag
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(label_Disconnected);
            Controls.Add(pictureBox_Icon);
            Controls.Add(label_SerialNumber);
            Controls.Add(label_ModelNumber);
            Name = "UserControl_ToolTag";
            Size = new Size(254, 35);
            MouseClick += eventMouseClick;
            ((System.ComponentModel.ISupportInitialize)pictureBox_Icon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
