namespace SYNETIX
{
    partial class Form_Offset
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_WorkList = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.label_SocketLength = new System.Windows.Forms.Label();
            this.comboBox_SocketLength = new System.Windows.Forms.ComboBox();
            this.label_ShutOffTorque = new System.Windows.Forms.Label();
            this.textBox_TargetTorqueValue = new System.Windows.Forms.TextBox();
            this.label_TorqueValue = new System.Windows.Forms.Label();
            this.button_Acquire = new System.Windows.Forms.Button();
            this.label_ActualTorque = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.button_Calculation = new System.Windows.Forms.Button();
            this.button_Apply = new System.Windows.Forms.Button();
            this.label_OffsetSlope = new System.Windows.Forms.Label();
            this.textBox_OffsetCT = new System.Windows.Forms.TextBox();
            this.textBox_OffsetDT = new System.Windows.Forms.TextBox();
            this.label_UnitTorque1 = new System.Windows.Forms.Label();
            this.label_UnitTorque2 = new System.Windows.Forms.Label();
            this.label_OffsetIntercept = new System.Windows.Forms.Label();
            this.timer_CheckActiveForm = new System.Windows.Forms.Timer(this.components);
            this.panel_Offset = new System.Windows.Forms.Panel();
            this.button_Delete = new System.Windows.Forms.Button();
            this.checkBox_MinOutMode = new System.Windows.Forms.CheckBox();
            this.textBox_ActualTorqueValue = new System.Windows.Forms.TextBox();
            this.panel_AdjustCTDT = new System.Windows.Forms.Panel();
            this.textBox_Beta = new System.Windows.Forms.TextBox();
            this.label_Beta = new System.Windows.Forms.Label();
            this.label_Alpha = new System.Windows.Forms.Label();
            this.textBox_Alpha = new System.Windows.Forms.TextBox();
            this.checkBox_Variation = new System.Windows.Forms.CheckBox();
            this.label_Bolt = new System.Windows.Forms.Label();
            this.comboBox_BoltSize = new System.Windows.Forms.ComboBox();
            this.panel_Proc = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_Offset.SuspendLayout();
            this.panel_AdjustCTDT.SuspendLayout();
            this.panel_Proc.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_WorkList
            // 
            this.panel_WorkList.AutoScroll = true;
            this.panel_WorkList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel_WorkList.Location = new System.Drawing.Point(12, 40);
            this.panel_WorkList.Name = "panel_WorkList";
            this.panel_WorkList.Size = new System.Drawing.Size(807, 286);
            this.panel_WorkList.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 513);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(831, 48);
            this.pictureBox1.TabIndex = 81;
            this.pictureBox1.TabStop = false;
            // 
            // button_Close
            // 
            this.button_Close.BackColor = System.Drawing.Color.FromArgb(0, 65, 192);
            this.button_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Close.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Close.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Close.Location = new System.Drawing.Point(212, 522);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(180, 30);
            this.button_Close.TabIndex = 31;
            this.button_Close.Text = "Close (Not Write to Tool)";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // label_SocketLength
            // 
            this.label_SocketLength.AutoSize = true;
            this.label_SocketLength.BackColor = System.Drawing.SystemColors.Control;
            this.label_SocketLength.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SocketLength.Location = new System.Drawing.Point(34, 345);
            this.label_SocketLength.Name = "label_SocketLength";
            this.label_SocketLength.Size = new System.Drawing.Size(163, 14);
            this.label_SocketLength.TabIndex = 103;
            this.label_SocketLength.Text = "Socket Extension Length";
            // 
            // comboBox_SocketLength
            // 
            this.comboBox_SocketLength.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_SocketLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SocketLength.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_SocketLength.FormattingEnabled = true;
            this.comboBox_SocketLength.Location = new System.Drawing.Point(200, 342);
            this.comboBox_SocketLength.Name = "comboBox_SocketLength";
            this.comboBox_SocketLength.Size = new System.Drawing.Size(130, 23);
            this.comboBox_SocketLength.TabIndex = 10;
            this.comboBox_SocketLength.Tag = "0";
            this.comboBox_SocketLength.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_SocketLength.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label_ShutOffTorque
            // 
            this.label_ShutOffTorque.AutoSize = true;
            this.label_ShutOffTorque.BackColor = System.Drawing.SystemColors.Control;
            this.label_ShutOffTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ShutOffTorque.Location = new System.Drawing.Point(545, 345);
            this.label_ShutOffTorque.Name = "label_ShutOffTorque";
            this.label_ShutOffTorque.Size = new System.Drawing.Size(104, 14);
            this.label_ShutOffTorque.TabIndex = 104;
            this.label_ShutOffTorque.Text = "Shut-off Torque";
            // 
            // textBox_TargetTorqueValue
            // 
            this.textBox_TargetTorqueValue.AcceptsTab = true;
            this.textBox_TargetTorqueValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TargetTorqueValue.Location = new System.Drawing.Point(683, 342);
            this.textBox_TargetTorqueValue.MaxLength = 6;
            this.textBox_TargetTorqueValue.Multiline = true;
            this.textBox_TargetTorqueValue.Name = "textBox_TargetTorqueValue";
            this.textBox_TargetTorqueValue.ShortcutsEnabled = false;
            this.textBox_TargetTorqueValue.Size = new System.Drawing.Size(89, 22);
            this.textBox_TargetTorqueValue.TabIndex = 12;
            this.textBox_TargetTorqueValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TargetTorqueValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_TorqueValue_MouseClick);
            this.textBox_TargetTorqueValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTorqueValue_KeyDown);
            this.textBox_TargetTorqueValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TargetTorqueValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_TargetTorqueValue_Validating);
            this.textBox_TargetTorqueValue.Validated += new System.EventHandler(this.textBox_TargetTorqueValue_Validated);
            // 
            // label_TorqueValue
            // 
            this.label_TorqueValue.AutoSize = true;
            this.label_TorqueValue.BackColor = System.Drawing.SystemColors.Control;
            this.label_TorqueValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TorqueValue.Location = new System.Drawing.Point(33, 15);
            this.label_TorqueValue.Name = "label_TorqueValue";
            this.label_TorqueValue.Size = new System.Drawing.Size(122, 14);
            this.label_TorqueValue.TabIndex = 106;
            this.label_TorqueValue.Text = "Tool Torque Result";
            // 
            // button_Acquire
            // 
            this.button_Acquire.BackColor = System.Drawing.Color.FromArgb(0, 65, 192);
            this.button_Acquire.Enabled = false;
            this.button_Acquire.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Acquire.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Acquire.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Acquire.Location = new System.Drawing.Point(159, 8);
            this.button_Acquire.Name = "button_Acquire";
            this.button_Acquire.Size = new System.Drawing.Size(127, 29);
            this.button_Acquire.TabIndex = 14;
            this.button_Acquire.Text = "Acquire";
            this.button_Acquire.UseVisualStyleBackColor = false;
            this.button_Acquire.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Acquire.Click += new System.EventHandler(this.button_Acquire_Click);
            // 
            // label_ActualTorque
            // 
            this.label_ActualTorque.AutoSize = true;
            this.label_ActualTorque.BackColor = System.Drawing.SystemColors.Control;
            this.label_ActualTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ActualTorque.Location = new System.Drawing.Point(544, 15);
            this.label_ActualTorque.Name = "label_ActualTorque";
            this.label_ActualTorque.Size = new System.Drawing.Size(124, 14);
            this.label_ActualTorque.TabIndex = 107;
            this.label_ActualTorque.Text = "Audit Torque Value";
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Location = new System.Drawing.Point(3, 48);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(823, 1);
            this.label23.TabIndex = 109;
            // 
            // button_Calculation
            // 
            this.button_Calculation.BackColor = System.Drawing.Color.FromArgb(0, 65, 192);
            this.button_Calculation.Enabled = false;
            this.button_Calculation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Calculation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Calculation.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Calculation.Location = new System.Drawing.Point(36, 60);
            this.button_Calculation.Name = "button_Calculation";
            this.button_Calculation.Size = new System.Drawing.Size(127, 29);
            this.button_Calculation.TabIndex = 16;
            this.button_Calculation.Text = "Check";
            this.button_Calculation.UseVisualStyleBackColor = false;
            this.button_Calculation.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Calculation.Click += new System.EventHandler(this.button_Calculation_Click);
            // 
            // button_Apply
            // 
            this.button_Apply.BackColor = System.Drawing.Color.FromArgb(0, 65, 192);
            this.button_Apply.Enabled = false;
            this.button_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Apply.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Apply.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Apply.Location = new System.Drawing.Point(444, 522);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Size = new System.Drawing.Size(180, 30);
            this.button_Apply.TabIndex = 32;
            this.button_Apply.Text = "Continue (Write to Tool)";
            this.button_Apply.UseVisualStyleBackColor = false;
            this.button_Apply.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // label_OffsetSlope
            // 
            this.label_OffsetSlope.AutoSize = true;
            this.label_OffsetSlope.BackColor = System.Drawing.SystemColors.Control;
            this.label_OffsetSlope.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OffsetSlope.Location = new System.Drawing.Point(6, 9);
            this.label_OffsetSlope.Name = "label_OffsetSlope";
            this.label_OffsetSlope.Size = new System.Drawing.Size(88, 14);
            this.label_OffsetSlope.TabIndex = 110;
            this.label_OffsetSlope.Text = "Offset_Slope";
            // 
            // textBox_OffsetCT
            // 
            this.textBox_OffsetCT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_OffsetCT.Location = new System.Drawing.Point(101, 6);
            this.textBox_OffsetCT.Name = "textBox_OffsetCT";
            this.textBox_OffsetCT.ReadOnly = true;
            this.textBox_OffsetCT.ShortcutsEnabled = false;
            this.textBox_OffsetCT.Size = new System.Drawing.Size(89, 22);
            this.textBox_OffsetCT.TabIndex = 8;
            this.textBox_OffsetCT.TabStop = false;
            this.textBox_OffsetCT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_OffsetDT
            // 
            this.textBox_OffsetDT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_OffsetDT.Location = new System.Drawing.Point(333, 6);
            this.textBox_OffsetDT.Name = "textBox_OffsetDT";
            this.textBox_OffsetDT.ReadOnly = true;
            this.textBox_OffsetDT.ShortcutsEnabled = false;
            this.textBox_OffsetDT.Size = new System.Drawing.Size(89, 22);
            this.textBox_OffsetDT.TabIndex = 9;
            this.textBox_OffsetDT.TabStop = false;
            this.textBox_OffsetDT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_UnitTorque1
            // 
            this.label_UnitTorque1.AutoSize = true;
            this.label_UnitTorque1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorque1.Location = new System.Drawing.Point(774, 348);
            this.label_UnitTorque1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorque1.Name = "label_UnitTorque1";
            this.label_UnitTorque1.Size = new System.Drawing.Size(27, 14);
            this.label_UnitTorque1.TabIndex = 105;
            this.label_UnitTorque1.Text = "Nm";
            // 
            // label_UnitTorque2
            // 
            this.label_UnitTorque2.AutoSize = true;
            this.label_UnitTorque2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorque2.Location = new System.Drawing.Point(773, 18);
            this.label_UnitTorque2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorque2.Name = "label_UnitTorque2";
            this.label_UnitTorque2.Size = new System.Drawing.Size(27, 14);
            this.label_UnitTorque2.TabIndex = 108;
            this.label_UnitTorque2.Text = "Nm";
            // 
            // label_OffsetIntercept
            // 
            this.label_OffsetIntercept.AutoSize = true;
            this.label_OffsetIntercept.BackColor = System.Drawing.SystemColors.Control;
            this.label_OffsetIntercept.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OffsetIntercept.Location = new System.Drawing.Point(217, 9);
            this.label_OffsetIntercept.Name = "label_OffsetIntercept";
            this.label_OffsetIntercept.Size = new System.Drawing.Size(111, 14);
            this.label_OffsetIntercept.TabIndex = 114;
            this.label_OffsetIntercept.Text = "Offset_Intercept";
            // 
            // timer_CheckActiveForm
            // 
            this.timer_CheckActiveForm.Enabled = true;
            this.timer_CheckActiveForm.Interval = 50;
            this.timer_CheckActiveForm.Tick += new System.EventHandler(this.timer_CheckActiveForm_Tick);
            // 
            // panel_Offset
            // 
            this.panel_Offset.Controls.Add(this.textBox_OffsetDT);
            this.panel_Offset.Controls.Add(this.label_OffsetIntercept);
            this.panel_Offset.Controls.Add(this.label_OffsetSlope);
            this.panel_Offset.Controls.Add(this.textBox_OffsetCT);
            this.panel_Offset.Location = new System.Drawing.Point(201, 58);
            this.panel_Offset.Name = "panel_Offset";
            this.panel_Offset.Size = new System.Drawing.Size(435, 35);
            this.panel_Offset.TabIndex = 0;
            // 
            // button_Delete
            // 
            this.button_Delete.BackColor = System.Drawing.SystemColors.Control;
            this.button_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Delete.Enabled = false;
            this.button_Delete.Image = global::SYNETIX.Properties.Resources.icon_delete_20;
            this.button_Delete.Location = new System.Drawing.Point(18, 8);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(30, 30);
            this.button_Delete.TabIndex = 1;
            this.button_Delete.UseVisualStyleBackColor = false;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // checkBox_MinOutMode
            // 
            this.checkBox_MinOutMode.AutoSize = true;
            this.checkBox_MinOutMode.Enabled = false;
            this.checkBox_MinOutMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_MinOutMode.Location = new System.Drawing.Point(27, 104);
            this.checkBox_MinOutMode.Name = "checkBox_MinOutMode";
            this.checkBox_MinOutMode.Size = new System.Drawing.Size(166, 18);
            this.checkBox_MinOutMode.TabIndex = 17;
            this.checkBox_MinOutMode.Text = "Minimum Output Mode";
            this.checkBox_MinOutMode.UseVisualStyleBackColor = true;
            this.checkBox_MinOutMode.CheckedChanged += new System.EventHandler(this.checkBox_MinOutMode_CheckedChanged);
            // 
            // textBox_ActualTorqueValue
            // 
            this.textBox_ActualTorqueValue.AcceptsTab = true;
            this.textBox_ActualTorqueValue.Enabled = false;
            this.textBox_ActualTorqueValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ActualTorqueValue.Location = new System.Drawing.Point(682, 12);
            this.textBox_ActualTorqueValue.MaxLength = 6;
            this.textBox_ActualTorqueValue.Multiline = true;
            this.textBox_ActualTorqueValue.Name = "textBox_ActualTorqueValue";
            this.textBox_ActualTorqueValue.ShortcutsEnabled = false;
            this.textBox_ActualTorqueValue.Size = new System.Drawing.Size(89, 22);
            this.textBox_ActualTorqueValue.TabIndex = 15;
            this.textBox_ActualTorqueValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_ActualTorqueValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_TorqueValue_MouseClick);
            this.textBox_ActualTorqueValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTorqueValue_KeyDown);
            this.textBox_ActualTorqueValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_ActualTorqueValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxTorqueValue_KeyUp);
            // 
            // panel_AdjustCTDT
            // 
            this.panel_AdjustCTDT.Controls.Add(this.textBox_Beta);
            this.panel_AdjustCTDT.Controls.Add(this.label_Beta);
            this.panel_AdjustCTDT.Controls.Add(this.label_Alpha);
            this.panel_AdjustCTDT.Controls.Add(this.textBox_Alpha);
            this.panel_AdjustCTDT.Location = new System.Drawing.Point(201, 96);
            this.panel_AdjustCTDT.Name = "panel_AdjustCTDT";
            this.panel_AdjustCTDT.Size = new System.Drawing.Size(435, 35);
            this.panel_AdjustCTDT.TabIndex = 20;
            // 
            // textBox_Beta
            // 
            this.textBox_Beta.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Beta.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Beta.Location = new System.Drawing.Point(333, 6);
            this.textBox_Beta.Name = "textBox_Beta";
            this.textBox_Beta.ShortcutsEnabled = false;
            this.textBox_Beta.Size = new System.Drawing.Size(89, 22);
            this.textBox_Beta.TabIndex = 22;
            this.textBox_Beta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Beta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTorqueValue_KeyDown);
            this.textBox_Beta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditSignDouble_KeyPress);
            this.textBox_Beta.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_Beta
            // 
            this.label_Beta.AutoSize = true;
            this.label_Beta.BackColor = System.Drawing.SystemColors.Control;
            this.label_Beta.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Beta.Location = new System.Drawing.Point(313, 9);
            this.label_Beta.Name = "label_Beta";
            this.label_Beta.Size = new System.Drawing.Size(14, 14);
            this.label_Beta.TabIndex = 114;
            this.label_Beta.Text = "β";
            // 
            // label_Alpha
            // 
            this.label_Alpha.AutoSize = true;
            this.label_Alpha.BackColor = System.Drawing.SystemColors.Control;
            this.label_Alpha.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Alpha.Location = new System.Drawing.Point(80, 9);
            this.label_Alpha.Name = "label_Alpha";
            this.label_Alpha.Size = new System.Drawing.Size(15, 14);
            this.label_Alpha.TabIndex = 110;
            this.label_Alpha.Text = "α";
            // 
            // textBox_Alpha
            // 
            this.textBox_Alpha.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Alpha.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Alpha.Location = new System.Drawing.Point(101, 6);
            this.textBox_Alpha.Name = "textBox_Alpha";
            this.textBox_Alpha.ShortcutsEnabled = false;
            this.textBox_Alpha.Size = new System.Drawing.Size(89, 22);
            this.textBox_Alpha.TabIndex = 21;
            this.textBox_Alpha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Alpha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTorqueValue_KeyDown);
            this.textBox_Alpha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditSignDouble_KeyPress);
            this.textBox_Alpha.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // checkBox_Variation
            // 
            this.checkBox_Variation.AutoSize = true;
            this.checkBox_Variation.Font = new System.Drawing.Font("Verdana", 9F);
            this.checkBox_Variation.Location = new System.Drawing.Point(690, 67);
            this.checkBox_Variation.Name = "checkBox_Variation";
            this.checkBox_Variation.Size = new System.Drawing.Size(76, 18);
            this.checkBox_Variation.TabIndex = 23;
            this.checkBox_Variation.Text = "CF_Flag";
            this.checkBox_Variation.UseVisualStyleBackColor = true;
            this.checkBox_Variation.CheckedChanged += new System.EventHandler(this.checkBox_Variation_CheckedChanged);
            // 
            // label_Bolt
            // 
            this.label_Bolt.AutoSize = true;
            this.label_Bolt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Bolt.Location = new System.Drawing.Point(347, 345);
            this.label_Bolt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Bolt.Name = "label_Bolt";
            this.label_Bolt.Size = new System.Drawing.Size(61, 14);
            this.label_Bolt.TabIndex = 207;
            this.label_Bolt.Text = "Bolt Size";
            this.label_Bolt.Visible = false;
            // 
            // comboBox_BoltSize
            // 
            this.comboBox_BoltSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_BoltSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BoltSize.Font = new System.Drawing.Font("Verdana", 9F);
            this.comboBox_BoltSize.FormattingEnabled = true;
            this.comboBox_BoltSize.Location = new System.Drawing.Point(415, 342);
            this.comboBox_BoltSize.Name = "comboBox_BoltSize";
            this.comboBox_BoltSize.Size = new System.Drawing.Size(114, 23);
            this.comboBox_BoltSize.TabIndex = 11;
            this.comboBox_BoltSize.Tag = "1";
            this.comboBox_BoltSize.Visible = false;
            this.comboBox_BoltSize.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_BoltSize.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // panel_Proc
            // 
            this.panel_Proc.Controls.Add(this.panel_AdjustCTDT);
            this.panel_Proc.Controls.Add(this.textBox_ActualTorqueValue);
            this.panel_Proc.Controls.Add(this.checkBox_MinOutMode);
            this.panel_Proc.Controls.Add(this.checkBox_Variation);
            this.panel_Proc.Controls.Add(this.panel_Offset);
            this.panel_Proc.Controls.Add(this.label_UnitTorque2);
            this.panel_Proc.Controls.Add(this.button_Calculation);
            this.panel_Proc.Controls.Add(this.label23);
            this.panel_Proc.Controls.Add(this.label_ActualTorque);
            this.panel_Proc.Controls.Add(this.button_Acquire);
            this.panel_Proc.Controls.Add(this.label_TorqueValue);
            this.panel_Proc.Location = new System.Drawing.Point(1, 373);
            this.panel_Proc.Name = "panel_Proc";
            this.panel_Proc.Size = new System.Drawing.Size(829, 140);
            this.panel_Proc.TabIndex = 20;
            // 
            // Form_Offset
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(831, 561);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Proc);
            this.Controls.Add(this.comboBox_BoltSize);
            this.Controls.Add(this.label_Bolt);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.label_UnitTorque1);
            this.Controls.Add(this.button_Apply);
            this.Controls.Add(this.textBox_TargetTorqueValue);
            this.Controls.Add(this.label_ShutOffTorque);
            this.Controls.Add(this.comboBox_SocketLength);
            this.Controls.Add(this.label_SocketLength);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel_WorkList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Offset";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Offset";
            this.Shown += new System.EventHandler(this.Form_Offset_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_Offset.ResumeLayout(false);
            this.panel_Offset.PerformLayout();
            this.panel_AdjustCTDT.ResumeLayout(false);
            this.panel_AdjustCTDT.PerformLayout();
            this.panel_Proc.ResumeLayout(false);
            this.panel_Proc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_WorkList;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Label label_SocketLength;
        private System.Windows.Forms.ComboBox comboBox_SocketLength;
        private System.Windows.Forms.Label label_ShutOffTorque;
        private System.Windows.Forms.TextBox textBox_TargetTorqueValue;
        private System.Windows.Forms.Label label_TorqueValue;
        private System.Windows.Forms.Button button_Acquire;
        private System.Windows.Forms.Label label_ActualTorque;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button_Calculation;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.Label label_OffsetSlope;
        private System.Windows.Forms.TextBox textBox_OffsetCT;
        private System.Windows.Forms.TextBox textBox_OffsetDT;
        private System.Windows.Forms.Label label_UnitTorque1;
        private System.Windows.Forms.Label label_UnitTorque2;
        private System.Windows.Forms.Label label_OffsetIntercept;
        private System.Windows.Forms.Timer timer_CheckActiveForm;
        private System.Windows.Forms.Panel panel_Offset;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.CheckBox checkBox_MinOutMode;
        private System.Windows.Forms.TextBox textBox_ActualTorqueValue;
        private System.Windows.Forms.Panel panel_AdjustCTDT;
        private System.Windows.Forms.TextBox textBox_Beta;
        private System.Windows.Forms.Label label_Beta;
        private System.Windows.Forms.Label label_Alpha;
        private System.Windows.Forms.TextBox textBox_Alpha;
        private System.Windows.Forms.CheckBox checkBox_Variation;
        private System.Windows.Forms.Label label_Bolt;
        private System.Windows.Forms.ComboBox comboBox_BoltSize;
        private System.Windows.Forms.Panel panel_Proc;
    }
}
