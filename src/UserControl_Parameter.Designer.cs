namespace SYNETIX
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class UserControl_Parameter
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel_ModelType = new Panel();
            label_ModelNumber = new Label();
            panel_ModelNumberSet = new Panel();
            label_ModelType = new Label();
            label_white = new Label();
            label_v = new Label();
            comboBox_ModelType = new ComboBox();
            label40 = new Label();
            panel_Mode = new Panel();
            label_ModeSetting = new Label();
            pictureBox_Mode = new PictureBox();
            radioButton_Qualifier = new RadioButton();
            radioButton_StandAlone = new RadioButton();
            radioButton_FMode = new RadioButton();
            label6 = new Label();
            panel_Torque = new Panel();
            label_ItemTorque = new Label();
            label_ShutOffTorque = new Label();
            textBox_TorqueTargetValue = new TextBox();
            label_UnitTorque1 = new Label();
            button_TorqueSimulate = new Button();
            checkBox_UpperTorqueLimit = new CheckBox();
            textBox_TorqueMax = new TextBox();
            label_UnitTorque2 = new Label();
            label_UpperTolerance = new Label();
            textBox_TorqueMaxTolerance = new TextBox();
            label49 = new Label();
            checkBox_LowerTorqueLimit = new CheckBox();
            textBox_TorqueMin = new TextBox();
            label_UnitTorque3 = new Label();
            label_LoweTolerance = new Label();
            textBox_TorqueMinTolerance = new TextBox();
            label50 = new Label();
            panel_Offset = new Panel();
            label_OffsetAuto = new Label();
            pictureBox_OffsetAuto = new PictureBox();
            label_OffsetSlope = new Label();
            pictureBox_CT = new PictureBox();
            textBox_TorqueOffsetCT = new TextBox();
            label_OffsetIntercept = new Label();
            pictureBox_DT = new PictureBox();
            textBox_TorqueOffsetDT = new TextBox();
            button_Default = new Button();
            label2 = new Label();
            label_OffsetManual = new Label();
            pictureBox_OffsetManual = new PictureBox();
            label_OffsetTuneCT = new Label();
            pictureBox_TorqueFineTuneCT = new PictureBox();
            label_OffsetSlopeSub = new Label();
            button_CTtuneUpMinus = new Button();
            trackBar_FineTuneCT = new TrackBar();
            button_CTtuneUpPlus = new Button();
            textBox_TorqueFineTuneCT = new TextBox();
            label1 = new Label();
            label_ZeroPosCT = new Label();
            label_OffsetTuneDT = new Label();
            pictureBox_TorqueFineTuneDT = new PictureBox();
            label_OffsetInterceptSub = new Label();
            button_DTtuneUpMinus = new Button();
            trackBar_FineTuneDT = new TrackBar();
            button_DTtuneUpPlus = new Button();
            textBox_TorqueFineTuneDT = new TextBox();
            label_UnitTorque5 = new Label();
            label_ZeroPosDT = new Label();
            panel_TargetWork = new Panel();
            label_Socket = new Label();
            comboBox_SocketLength = new ComboBox();
            pictureBox_SocketLength = new PictureBox();
            label_Bolt = new Label();
            comboBox_BoltSize = new ComboBox();
            checkBox_Variation = new CheckBox();
            label9 = new Label();
            panel_Angle = new Panel();
            label_ItemAngle = new Label();
            checkBox_AngleShutoffMode = new CheckBox();
            pictureBox_AngleError = new PictureBox();
            label_AngleNoLoad = new Label();
            checkBox_AngleNoLoadUpper = new CheckBox();
            textBox_AngleNoLoadMax = new TextBox();
            label_0 = new Label();
            checkBox_AngleNoLoadLower = new CheckBox();
            textBox_AngleNoLoadMin = new TextBox();
            label_1 = new Label();
            label_AngleAfterSnug = new Label();
            checkBox_AngleAfterSnugUpper = new CheckBox();
            textBox_AngleAfterSnugMax = new TextBox();
            label_2 = new Label();
            checkBox_AngleAfterSnugLower = new CheckBox();
            textBox_AngleAfterSnugMin = new TextBox();
            label_3 = new Label();
            label22 = new Label();
            panel_SnugPoint = new Panel();
            label_ItemSnugPoint = new Label();
            pictureBox_SnugPoint = new PictureBox();
            panel_SnugPointSelect = new Panel();
            radioButton_SnugPointPulseStarts = new RadioButton();
            radioButton_SnugPointTorque = new RadioButton();
            label_SnuPointThresholdTorque = new Label();
            textBox_SnugPointTorque = new TextBox();
            label_UnitTorque4 = new Label();
            radioButton_SnugPointInput = new RadioButton();
            panel_SnugPointInput = new Panel();
            label_SnuPointThreshold = new Label();
            textBox_SnugPointDetectionThreshold = new TextBox();
            label_UnitSnugPointInput = new Label();
            label_SnugPointStartAngle = new Label();
            textBox_SnugPointStartAngle = new TextBox();
            label_SnugPointAngleUnit = new Label();
            button_SelectFromGraph = new Button();
            label_SnugLevel = new Label();
            pictureBox_SnugLevel = new PictureBox();
            comboBox_SnugLevel = new ComboBox();
            label23 = new Label();
            panel_RPM = new Panel();
            label_ItemRPM = new Label();
            label_RPMNoload = new Label();
            pictureBox_NoLoadSpeed = new PictureBox();
            textBox_RPMNoLoad = new TextBox();
            label_RPM = new Label();
            checkBox_RPMSpeedControl = new CheckBox();
            pictureBox_VariableSpeed = new PictureBox();
            label24 = new Label();
            panel_GraphSendingTiming = new Panel();
            label_ItemGraph = new Label();
            pictureBox_Graph = new PictureBox();
            panel_SendStoreTiming = new Panel();
            radioButton_SendStoreTimingOff = new RadioButton();
            radioButton_SendStoreTimingAfterFastening = new RadioButton();
            radioButton_SendStoreTimingAfterComplete = new RadioButton();
            radioButton_SendStoreTimingNOK = new RadioButton();
            label26 = new Label();
            panel_SupportFeatures = new Panel();
            label_ItemSupport = new Label();
            checkBox_SupportDisableReverse = new CheckBox();
            label_SupportRundownError = new Label();
            pictureBox_RundownError = new PictureBox();
            textBox_SupportRundownError = new TextBox();
            label_UnitRundown = new Label();
            label_SupportRetightening = new Label();
            pictureBox_Retightening = new PictureBox();
            textBox_SupportRetightening = new TextBox();
            label_UnitRetightening = new Label();
            label_SupportSnugTorqueDetection = new Label();
            pictureBox_DetectionDelay = new PictureBox();
            textBox_SupportSnugTorqueDelay = new TextBox();
            label_UnitDetectionDelay = new Label();
            label_SupportCrossThread = new Label();
            pictureBox_CrossThreadReduction = new PictureBox();
            panel_CrossThreadReduction = new Panel();
            radioButton_SupportCrossThreadOff = new RadioButton();
            radioButton_SupportCrossThreadSoftStartUP = new RadioButton();
            textBox_SupportSoftStartTiming = new TextBox();
            label_UnitSuportCrossThread = new Label();
            radioButton_SupportCrossThread360Reverse = new RadioButton();
            checkBox_SupportCancelBeforeSnug = new CheckBox();
            pictureBox_IgnoreRundown = new PictureBox();
            label31 = new Label();
            panel_Others = new Panel();
            label_OthersBuzzer = new Label();
            pictureBox_Buzzer = new PictureBox();
            panel_OthersBuzzer = new Panel();
            radioButton_OthersBuzzerOff = new RadioButton();
            radioButton_OthersBuzzerOK = new RadioButton();
            radioButton_OthersBuzzerNOK = new RadioButton();
            label36 = new Label();
            timer_Editing = new Timer(components);
            contextMenuStrip_ModelType = new ContextMenuStrip(components);
            ((System.ComponentModel.ISupportInitialize)pictureBox_Mode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_OffsetAuto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_CT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_DT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_OffsetManual).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_TorqueFineTuneCT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_FineTuneCT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_TorqueFineTuneDT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_FineTuneDT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_SocketLength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_AngleError).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_SnugPoint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_SnugLevel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_NoLoadSpeed).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_VariableSpeed).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Graph).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_RundownError).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Retightening).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_DetectionDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_CrossThreadReduction).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_IgnoreRundown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Buzzer).BeginInit();
            panel_ModelType.SuspendLayout();
            panel_ModelNumberSet.SuspendLayout();
            panel_Mode.SuspendLayout();
            panel_Torque.SuspendLayout();
            panel_Offset.SuspendLayout();
            panel_TargetWork.SuspendLayout();
            panel_Angle.SuspendLayout();
            panel_SnugPoint.SuspendLayout();
            panel_SnugPointSelect.SuspendLayout();
            panel_SnugPointInput.SuspendLayout();
            panel_RPM.SuspendLayout();
            panel_GraphSendingTiming.SuspendLayout();
            panel_SendStoreTiming.SuspendLayout();
            panel_SupportFeatures.SuspendLayout();
            panel_CrossThreadReduction.SuspendLayout();
            panel_Others.SuspendLayout();
            panel_OthersBuzzer.SuspendLayout();
            SuspendLayout();

            // panel_ModelType
            panel_ModelType.Controls.Add(label_ModelNumber);
            panel_ModelType.Controls.Add(panel_ModelNumberSet);
            panel_ModelType.Controls.Add(comboBox_ModelType);
            panel_ModelType.Controls.Add(label40);
            panel_ModelType.Location = new Point(1, 1);
            panel_ModelType.Name = "panel_ModelType";
            panel_ModelType.Size = new Size(698, 42);
            panel_ModelType.TabIndex = 0;

            // label_ModelNumber
            label_ModelNumber.AutoSize = true;
            label_ModelNumber.Location = new Point(10, 13);
            label_ModelNumber.Name = "label_ModelNumber";

            // panel_ModelNumberSet
            panel_ModelNumberSet.Controls.Add(label_ModelType);
            panel_ModelNumberSet.Controls.Add(label_white);
            panel_ModelNumberSet.Controls.Add(label_v);
            panel_ModelNumberSet.BorderStyle = BorderStyle.FixedSingle;
            panel_ModelNumberSet.Location = new Point(220, 8);
            panel_ModelNumberSet.Name = "panel_ModelNumberSet";
            panel_ModelNumberSet.Size = new Size(200, 24);
            panel_ModelNumberSet.TabIndex = 1;

            // label_ModelType
            label_ModelType.BackColor = SystemColors.Window;
            label_ModelType.TextAlign = ContentAlignment.MiddleLeft;
            label_ModelType.Location = new Point(0, 0);
            label_ModelType.Name = "label_ModelType";
            label_ModelType.Size = new Size(170, 22);
            label_ModelType.Click += label_ModelType_Click;

            // label_white
            label_white.BackColor = SystemColors.Window;
            label_white.Location = new Point(170, 0);
            label_white.Name = "label_white";
            label_white.Size = new Size(6, 22);

            // label_v
            label_v.BackColor = SystemColors.Window;
            label_v.TextAlign = ContentAlignment.MiddleCenter;
            label_v.Location = new Point(176, 0);
            label_v.Name = "label_v";
            label_v.Size = new Size(22, 22);
            label_v.Text = "▼";
            label_v.Click += label_v_Click;

            // comboBox_ModelType
            comboBox_ModelType.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox_ModelType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_ModelType.Visible = false;
            comboBox_ModelType.Location = new Point(220, 8);
            comboBox_ModelType.Name = "comboBox_ModelType";
            comboBox_ModelType.Size = new Size(200, 23);
            comboBox_ModelType.TabIndex = 2;
            comboBox_ModelType.SelectionChangeCommitted += comboBox_ModelType_SelectionChangeCommitted;
            comboBox_ModelType.MouseWheel += comboBox_ModelType_MouseWheel;
            comboBox_ModelType.DrawItem += comboBox_Peram_DrawItem;

            // label40
            label40.BorderStyle = BorderStyle.FixedSingle;
            label40.Location = new Point(10, 41);
            label40.Name = "label40";
            label40.Size = new Size(680, 1);

            // panel_Mode
            panel_Mode.Controls.Add(label_ModeSetting);
            panel_Mode.Controls.Add(pictureBox_Mode);
            panel_Mode.Controls.Add(radioButton_Qualifier);
            panel_Mode.Controls.Add(radioButton_StandAlone);
            panel_Mode.Controls.Add(radioButton_FMode);
            panel_Mode.Controls.Add(label6);
            panel_Mode.Location = new Point(1, 52);
            panel_Mode.Name = "panel_Mode";
            panel_Mode.Size = new Size(698, 50);
            panel_Mode.TabIndex = 1;

            // label_ModeSetting
            label_ModeSetting.AutoSize = true;
            label_ModeSetting.ForeColor = Color.FromArgb(0, 65, 192);
            label_ModeSetting.Location = new Point(10, 17);
            label_ModeSetting.Name = "label_ModeSetting";

            // pictureBox_Mode
            pictureBox_Mode.Image = SystemIcons.Question.ToBitmap();
            pictureBox_Mode.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Mode.TabStop = false;
            pictureBox_Mode.Location = new Point(190, 14);
            pictureBox_Mode.Name = "pictureBox_Mode";
            pictureBox_Mode.Size = new Size(20, 20);
            pictureBox_Mode.MouseEnter += PictureBox_MouseEnter;
            pictureBox_Mode.MouseLeave += PictureBox_MouseLeave;

            // radioButton_Qualifier
            radioButton_Qualifier.AutoSize = true;
            radioButton_Qualifier.UseVisualStyleBackColor = true;
            radioButton_Qualifier.Location = new Point(220, 15);
            radioButton_Qualifier.Name = "radioButton_Qualifier";
            radioButton_Qualifier.TabIndex = 0;
            radioButton_Qualifier.Tag = "0";
            radioButton_Qualifier.CheckedChanged += CommunicationMode_CheckedChanged;
            radioButton_Qualifier.Click += RBCB_Clicked;

            // radioButton_StandAlone
            radioButton_StandAlone.AutoSize = true;
            radioButton_StandAlone.UseVisualStyleBackColor = true;
            radioButton_StandAlone.Location = new Point(360, 15);
            radioButton_StandAlone.Name = "radioButton_StandAlone";
            radioButton_StandAlone.TabIndex = 1;
            radioButton_StandAlone.Tag = "1";
            radioButton_StandAlone.CheckedChanged += CommunicationMode_CheckedChanged;
            radioButton_StandAlone.Click += RBCB_Clicked;

            // radioButton_FMode
            radioButton_FMode.AutoSize = true;
            radioButton_FMode.UseVisualStyleBackColor = true;
            radioButton_FMode.Location = new Point(500, 15);
            radioButton_FMode.Name = "radioButton_FMode";
            radioButton_FMode.TabIndex = 2;
            radioButton_FMode.Tag = "4";
            radioButton_FMode.CheckedChanged += CommunicationMode_CheckedChanged;
            radioButton_FMode.Click += RBCB_Clicked;

            // label6
            label6.BorderStyle = BorderStyle.FixedSingle;
            label6.Location = new Point(10, 49);
            label6.Name = "label6";
            label6.Size = new Size(680, 1);

            // panel_Torque
            panel_Torque.Controls.Add(label_ItemTorque);
            panel_Torque.Controls.Add(label_ShutOffTorque);
            panel_Torque.Controls.Add(textBox_TorqueTargetValue);
            panel_Torque.Controls.Add(label_UnitTorque1);
            panel_Torque.Controls.Add(button_TorqueSimulate);
            panel_Torque.Controls.Add(checkBox_UpperTorqueLimit);
            panel_Torque.Controls.Add(textBox_TorqueMax);
            panel_Torque.Controls.Add(label_UnitTorque2);
            panel_Torque.Controls.Add(label_UpperTolerance);
            panel_Torque.Controls.Add(textBox_TorqueMaxTolerance);
            panel_Torque.Controls.Add(label49);
            panel_Torque.Controls.Add(checkBox_LowerTorqueLimit);
            panel_Torque.Controls.Add(textBox_TorqueMin);
            panel_Torque.Controls.Add(label_UnitTorque3);
            panel_Torque.Controls.Add(label_LoweTolerance);
            panel_Torque.Controls.Add(textBox_TorqueMinTolerance);
            panel_Torque.Controls.Add(label50);
            panel_Torque.Controls.Add(panel_Offset);
            panel_Torque.Controls.Add(panel_TargetWork);
            panel_Torque.Controls.Add(label9);
            panel_Torque.Location = new Point(1, 110);
            panel_Torque.Name = "panel_Torque";
            panel_Torque.Size = new Size(698, 422);
            panel_Torque.TabIndex = 2;

            // label_ItemTorque
            label_ItemTorque.AutoSize = true;
            label_ItemTorque.ForeColor = Color.FromArgb(0, 65, 192);
            label_ItemTorque.Location = new Point(10, 8);
            label_ItemTorque.Name = "label_ItemTorque";

            // label_ShutOffTorque
            label_ShutOffTorque.AutoSize = true;
            label_ShutOffTorque.Location = new Point(30, 37);
            label_ShutOffTorque.Name = "label_ShutOffTorque";

            // textBox_TorqueTargetValue
            textBox_TorqueTargetValue.AcceptsTab = true;
            textBox_TorqueTargetValue.MaxLength = 6;
            textBox_TorqueTargetValue.Multiline = true;
            textBox_TorqueTargetValue.ShortcutsEnabled = false;
            textBox_TorqueTargetValue.TextAlign = HorizontalAlignment.Right;
            textBox_TorqueTargetValue.Location = new Point(250, 34);
            textBox_TorqueTargetValue.Name = "textBox_TorqueTargetValue";
            textBox_TorqueTargetValue.Size = new Size(80, 22);
            textBox_TorqueTargetValue.TabIndex = 0;
            textBox_TorqueTargetValue.KeyDown += textBox_KeyDown;
            textBox_TorqueTargetValue.KeyPress += EditDouble_KeyPress;
            textBox_TorqueTargetValue.Leave += TextBox_Leave;
            textBox_TorqueTargetValue.TextChanged += textBox_TorqueCTDT_TextChanged;

            // label_UnitTorque1
            label_UnitTorque1.AutoSize = true;
            label_UnitTorque1.Location = new Point(332, 37);
            label_UnitTorque1.Name = "label_UnitTorque1";

            // button_TorqueSimulate
            button_TorqueSimulate.FlatStyle = FlatStyle.Flat;
            button_TorqueSimulate.UseVisualStyleBackColor = false;
            button_TorqueSimulate.Enabled = false;
            button_TorqueSimulate.Location = new Point(506, 30);
            button_TorqueSimulate.Name = "button_TorqueSimulate";
            button_TorqueSimulate.Size = new Size(184, 30);
            button_TorqueSimulate.TabIndex = 5;
            button_TorqueSimulate.Click += Button_TorqueSimulate_Click;
            button_TorqueSimulate.EnabledChanged += ontrolParam_EnabledChanged;

            // checkBox_UpperTorqueLimit
            checkBox_UpperTorqueLimit.AutoSize = true;
            checkBox_UpperTorqueLimit.UseVisualStyleBackColor = true;
            checkBox_UpperTorqueLimit.Location = new Point(28, 66);
            checkBox_UpperTorqueLimit.Name = "checkBox_UpperTorqueLimit";
            checkBox_UpperTorqueLimit.TabIndex = 1;
            checkBox_UpperTorqueLimit.Tag = "up";
            checkBox_UpperTorqueLimit.Click += CheckBox_Clicked;
            checkBox_UpperTorqueLimit.CheckedChanged += CheckBox_TorqueLimit_CheckedChanged;

            // textBox_TorqueMax
            textBox_TorqueMax.AcceptsTab = true;
            textBox_TorqueMax.MaxLength = 6;
            textBox_TorqueMax.Multiline = true;
            textBox_TorqueMax.ShortcutsEnabled = false;
            textBox_TorqueMax.TextAlign = HorizontalAlignment.Right;
            textBox_TorqueMax.Location = new Point(250, 64);
            textBox_TorqueMax.Name = "textBox_TorqueMax";
            textBox_TorqueMax.Size = new Size(80, 22);
            textBox_TorqueMax.TabIndex = 2;
            textBox_TorqueMax.KeyDown += textBox_KeyDown;
            textBox_TorqueMax.KeyPress += EditDouble_KeyPress;
            textBox_TorqueMax.Leave += TextBox_Leave;
            textBox_TorqueMax.TextChanged += textBox_TorqueCTDT_TextChanged;

            // label_UnitTorque2
            label_UnitTorque2.AutoSize = true;
            label_UnitTorque2.Location = new Point(332, 67);
            label_UnitTorque2.Name = "label_UnitTorque2";

            // label_UpperTolerance
            label_UpperTolerance.AutoSize = true;
            label_UpperTolerance.Location = new Point(420, 67);
            label_UpperTolerance.Name = "label_UpperTolerance";

            // textBox_TorqueMaxTolerance
            textBox_TorqueMaxTolerance.AcceptsTab = true;
            textBox_TorqueMaxTolerance.MaxLength = 6;
            textBox_TorqueMaxTolerance.Multiline = true;
            textBox_TorqueMaxTolerance.ShortcutsEnabled = false;
            textBox_TorqueMaxTolerance.TextAlign = HorizontalAlignment.Right;
            textBox_TorqueMaxTolerance.ReadOnly = true;
            textBox_TorqueMaxTolerance.TabStop = false;
            textBox_TorqueMaxTolerance.Location = new Point(600, 64);
            textBox_TorqueMaxTolerance.Name = "textBox_TorqueMaxTolerance";
            textBox_TorqueMaxTolerance.Size = new Size(70, 22);
            textBox_TorqueMaxTolerance.TabIndex = 0;

            // label49
            label49.AutoSize = true;
            label49.Location = new Point(672, 67);
            label49.Name = "label49";
            label49.Text = "%";

            // checkBox_LowerTorqueLimit
            checkBox_LowerTorqueLimit.AutoSize = true;
            checkBox_LowerTorqueLimit.UseVisualStyleBackColor = true;
            checkBox_LowerTorqueLimit.Location = new Point(28, 96);
            checkBox_LowerTorqueLimit.Name = "checkBox_LowerTorqueLimit";
            checkBox_LowerTorqueLimit.TabIndex = 3;
            checkBox_LowerTorqueLimit.Tag = "low";
            checkBox_LowerTorqueLimit.Click += CheckBox_Clicked;
            checkBox_LowerTorqueLimit.CheckedChanged += CheckBox_TorqueLimit_CheckedChanged;

            // textBox_TorqueMin
            textBox_TorqueMin.AcceptsTab = true;
            textBox_TorqueMin.MaxLength = 6;
            textBox_TorqueMin.Multiline = true;
            textBox_TorqueMin.ShortcutsEnabled = false;
            textBox_TorqueMin.TextAlign = HorizontalAlignment.Right;
            textBox_TorqueMin.Location = new Point(250, 94);
            textBox_TorqueMin.Name = "textBox_TorqueMin";
            textBox_TorqueMin.Size = new Size(80, 22);
            textBox_TorqueMin.TabIndex = 4;
            textBox_TorqueMin.KeyDown += textBox_KeyDown;
            textBox_TorqueMin.KeyPress += EditDouble_KeyPress;
            textBox_TorqueMin.Leave += TextBox_Leave;
            textBox_TorqueMin.TextChanged += textBox_TorqueCTDT_TextChanged;

            // label_UnitTorque3
            label_UnitTorque3.AutoSize = true;
            label_UnitTorque3.Location = new Point(332, 97);
            label_UnitTorque3.Name = "label_UnitTorque3";

            // label_LoweTolerance
            label_LoweTolerance.AutoSize = true;
            label_LoweTolerance.Location = new Point(420, 97);
            label_LoweTolerance.Name = "label_LoweTolerance";

            // textBox_TorqueMinTolerance
            textBox_TorqueMinTolerance.AcceptsTab = true;
            textBox_TorqueMinTolerance.MaxLength = 6;
            textBox_TorqueMinTolerance.Multiline = true;
            textBox_TorqueMinTolerance.ShortcutsEnabled = false;
            textBox_TorqueMinTolerance.TextAlign = HorizontalAlignment.Right;
            textBox_TorqueMinTolerance.ReadOnly = true;
            textBox_TorqueMinTolerance.TabStop = false;
            textBox_TorqueMinTolerance.Location = new Point(600, 94);
            textBox_TorqueMinTolerance.Name = "textBox_TorqueMinTolerance";
            textBox_TorqueMinTolerance.Size = new Size(70, 22);
            textBox_TorqueMinTolerance.TabIndex = 0;

            // label50
            label50.AutoSize = true;
            label50.Location = new Point(672, 97);
            label50.Name = "label50";
            label50.Text = "%";

            // panel_Offset
            panel_Offset.Controls.Add(label_OffsetAuto);
            panel_Offset.Controls.Add(pictureBox_OffsetAuto);
            panel_Offset.Controls.Add(label_OffsetSlope);
            panel_Offset.Controls.Add(pictureBox_CT);
            panel_Offset.Controls.Add(textBox_TorqueOffsetCT);
            panel_Offset.Controls.Add(label_OffsetIntercept);
            panel_Offset.Controls.Add(pictureBox_DT);
            panel_Offset.Controls.Add(textBox_TorqueOffsetDT);
            panel_Offset.Controls.Add(button_Default);
            panel_Offset.Controls.Add(label2);
            panel_Offset.Controls.Add(label_OffsetManual);
            panel_Offset.Controls.Add(pictureBox_OffsetManual);
            panel_Offset.Controls.Add(label_OffsetTuneCT);
            panel_Offset.Controls.Add(pictureBox_TorqueFineTuneCT);
            panel_Offset.Controls.Add(label_OffsetSlopeSub);
            panel_Offset.Controls.Add(button_CTtuneUpMinus);
            panel_Offset.Controls.Add(trackBar_FineTuneCT);
            panel_Offset.Controls.Add(button_CTtuneUpPlus);
            panel_Offset.Controls.Add(textBox_TorqueFineTuneCT);
            panel_Offset.Controls.Add(label1);
            panel_Offset.Controls.Add(label_ZeroPosCT);
            panel_Offset.Controls.Add(label_OffsetTuneDT);
            panel_Offset.Controls.Add(pictureBox_TorqueFineTuneDT);
            panel_Offset.Controls.Add(label_OffsetInterceptSub);
            panel_Offset.Controls.Add(button_DTtuneUpMinus);
            panel_Offset.Controls.Add(trackBar_FineTuneDT);
            panel_Offset.Controls.Add(button_DTtuneUpPlus);
            panel_Offset.Controls.Add(textBox_TorqueFineTuneDT);
            panel_Offset.Controls.Add(label_UnitTorque5);
            panel_Offset.Controls.Add(label_ZeroPosDT);
            panel_Offset.Location = new Point(0, 126);
            panel_Offset.Name = "panel_Offset";
            panel_Offset.Size = new Size(698, 248);
            panel_Offset.TabIndex = 6;

            // label_OffsetAuto
            label_OffsetAuto.AutoSize = true;
            label_OffsetAuto.Location = new Point(30, 6);
            label_OffsetAuto.Name = "label_OffsetAuto";

            // pictureBox_OffsetAuto
            pictureBox_OffsetAuto.Image = SystemIcons.Question.ToBitmap();
            pictureBox_OffsetAuto.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_OffsetAuto.TabStop = false;
            pictureBox_OffsetAuto.Location = new Point(250, 3);
            pictureBox_OffsetAuto.Name = "pictureBox_OffsetAuto";
            pictureBox_OffsetAuto.Size = new Size(20, 20);
            pictureBox_OffsetAuto.MouseEnter += PictureBox_MouseEnter;
            pictureBox_OffsetAuto.MouseLeave += PictureBox_MouseLeave;

            // label_OffsetSlope
            label_OffsetSlope.AutoSize = true;
            label_OffsetSlope.Location = new Point(50, 35);
            label_OffsetSlope.Name = "label_OffsetSlope";

            // pictureBox_CT
            pictureBox_CT.Image = SystemIcons.Question.ToBitmap();
            pictureBox_CT.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_CT.TabStop = false;
            pictureBox_CT.Location = new Point(160, 32);
            pictureBox_CT.Name = "pictureBox_CT";
            pictureBox_CT.Size = new Size(20, 20);
            pictureBox_CT.MouseEnter += PictureBox_MouseEnter;
            pictureBox_CT.MouseLeave += PictureBox_MouseLeave;

            // textBox_TorqueOffsetCT
            textBox_TorqueOffsetCT.AcceptsTab = true;
            textBox_TorqueOffsetCT.MaxLength = 6;
            textBox_TorqueOffsetCT.Multiline = true;
            textBox_TorqueOffsetCT.ShortcutsEnabled = false;
            textBox_TorqueOffsetCT.TextAlign = HorizontalAlignment.Right;
            textBox_TorqueOffsetCT.Location = new Point(200, 32);
            textBox_TorqueOffsetCT.Name = "textBox_TorqueOffsetCT";
            textBox_TorqueOffsetCT.Size = new Size(70, 22);
            textBox_TorqueOffsetCT.TabIndex = 0;
            textBox_TorqueOffsetCT.KeyDown += textBox_KeyDown;
            textBox_TorqueOffsetCT.KeyPress += EditDouble_KeyPress;
            textBox_TorqueOffsetCT.Leave += TextBox_Leave;
            textBox_TorqueOffsetCT.TextChanged += textBox_TorqueCTDT_TextChanged;

            // label_OffsetIntercept
            label_OffsetIntercept.AutoSize = true;
            label_OffsetIntercept.Location = new Point(320, 35);
            label_OffsetIntercept.Name = "label_OffsetIntercept";

            // pictureBox_DT
            pictureBox_DT.Image = SystemIcons.Question.ToBitmap();
            pictureBox_DT.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_DT.TabStop = false;
            pictureBox_DT.Location = new Point(450, 32);
            pictureBox_DT.Name = "pictureBox_DT";
            pictureBox_DT.Size = new Size(20, 20);
            pictureBox_DT.MouseEnter += PictureBox_MouseEnter;
            pictureBox_DT.MouseLeave += PictureBox_MouseLeave;

            // textBox_TorqueOffsetDT
            textBox_TorqueOffsetDT.AcceptsTab = true;
            textBox_TorqueOffsetDT.MaxLength = 6;
            textBox_TorqueOffsetDT.Multiline = true;
            textBox_TorqueOffsetDT.ShortcutsEnabled = false;
            textBox_TorqueOffsetDT.TextAlign = HorizontalAlignment.Right;
            textBox_TorqueOffsetDT.Location = new Point(490, 32);
            textBox_TorqueOffsetDT.Name = "textBox_TorqueOffsetDT";
            textBox_TorqueOffsetDT.Size = new Size(70, 22);
            textBox_TorqueOffsetDT.TabIndex = 1;
            textBox_TorqueOffsetDT.KeyDown += textBox_KeyDown;
            textBox_TorqueOffsetDT.KeyPress += EditDouble_KeyPress;
            textBox_TorqueOffsetDT.Leave += TextBox_Leave;
            textBox_TorqueOffsetDT.TextChanged += textBox_TorqueCTDT_TextChanged;

            // button_Default
            button_Default.FlatStyle = FlatStyle.Flat;
            button_Default.UseVisualStyleBackColor = false;
            button_Default.Enabled = false;
            button_Default.Location = new Point(566, 29);
            button_Default.Name = "button_Default";
            button_Default.Size = new Size(124, 28);
            button_Default.TabIndex = 2;
            button_Default.Click += button_Default_Click;
            button_Default.EnabledChanged += ontrolParam_EnabledChanged;

            // label2
            label2.BorderStyle = BorderStyle.FixedSingle;
            label2.Location = new Point(10, 64);
            label2.Name = "label2";
            label2.Size = new Size(680, 1);

            // label_OffsetManual
            label_OffsetManual.AutoSize = true;
            label_OffsetManual.Location = new Point(30, 72);
            label_OffsetManual.Name = "label_OffsetManual";

            // pictureBox_OffsetManual
            pictureBox_OffsetManual.Image = SystemIcons.Question.ToBitmap();
            pictureBox_OffsetManual.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_OffsetManual.TabStop = false;
            pictureBox_OffsetManual.Location = new Point(250, 69);
            pictureBox_OffsetManual.Name = "pictureBox_OffsetManual";
            pictureBox_OffsetManual.Size = new Size(20, 20);
            pictureBox_OffsetManual.MouseEnter += PictureBox_MouseEnter;
            pictureBox_OffsetManual.MouseLeave += PictureBox_MouseLeave;

            // label_OffsetTuneCT
            label_OffsetTuneCT.AutoSize = true;
            label_OffsetTuneCT.Location = new Point(50, 98);
            label_OffsetTuneCT.Name = "label_OffsetTuneCT";

            // pictureBox_TorqueFineTuneCT
            pictureBox_TorqueFineTuneCT.Image = SystemIcons.Question.ToBitmap();
            pictureBox_TorqueFineTuneCT.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_TorqueFineTuneCT.TabStop = false;
            pictureBox_TorqueFineTuneCT.Location = new Point(250, 95);
            pictureBox_TorqueFineTuneCT.Name = "pictureBox_TorqueFineTuneCT";
            pictureBox_TorqueFineTuneCT.Size = new Size(20, 20);
            pictureBox_TorqueFineTuneCT.MouseEnter += PictureBox_MouseEnter;
            pictureBox_TorqueFineTuneCT.MouseLeave += PictureBox_MouseLeave;

            // label_OffsetSlopeSub
            label_OffsetSlopeSub.AutoSize = true;
            label_OffsetSlopeSub.Location = new Point(280, 98);
            label_OffsetSlopeSub.Name = "label_OffsetSlopeSub";

            // button_CTtuneUpMinus
            button_CTtuneUpMinus.FlatStyle = FlatStyle.Flat;
            button_CTtuneUpMinus.UseVisualStyleBackColor = false;
            button_CTtuneUpMinus.Location = new Point(24, 122);
            button_CTtuneUpMinus.Name = "button_CTtuneUpMinus";
            button_CTtuneUpMinus.Size = new Size(26, 24);
            button_CTtuneUpMinus.TabIndex = 3;
            button_CTtuneUpMinus.Tag = "0";
            button_CTtuneUpMinus.Text = "-";
            button_CTtuneUpMinus.Click += button_CTtuneFineUpDwn;
            button_CTtuneUpMinus.EnabledChanged += ontrolParam_EnabledChanged;

            // trackBar_FineTuneCT
            trackBar_FineTuneCT.Location = new Point(52, 118);
            trackBar_FineTuneCT.Name = "trackBar_FineTuneCT";
            trackBar_FineTuneCT.Size = new Size(622, 45);
            trackBar_FineTuneCT.TabIndex = 4;
            trackBar_FineTuneCT.ValueChanged += trackBar_FineTuneCT_ValueChanged;

            // button_CTtuneUpPlus
            button_CTtuneUpPlus.FlatStyle = FlatStyle.Flat;
            button_CTtuneUpPlus.UseVisualStyleBackColor = false;
            button_CTtuneUpPlus.Location = new Point(672, 122);
            button_CTtuneUpPlus.Name = "button_CTtuneUpPlus";
            button_CTtuneUpPlus.Size = new Size(26, 24);
            button_CTtuneUpPlus.TabIndex = 5;
            button_CTtuneUpPlus.Tag = "1";
            button_CTtuneUpPlus.Text = "+";
            button_CTtuneUpPlus.Click += button_CTtuneFineUpDwn;
            button_CTtuneUpPlus.EnabledChanged += ontrolParam_EnabledChanged;

            // textBox_TorqueFineTuneCT
            textBox_TorqueFineTuneCT.AcceptsTab = true;
            textBox_TorqueFineTuneCT.MaxLength = 6;
            textBox_TorqueFineTuneCT.Multiline = true;
            textBox_TorqueFineTuneCT.ShortcutsEnabled = false;
            textBox_TorqueFineTuneCT.TextAlign = HorizontalAlignment.Right;
            textBox_TorqueFineTuneCT.ReadOnly = true;
            textBox_TorqueFineTuneCT.TabStop = false;
            textBox_TorqueFineTuneCT.Location = new Point(600, 95);
            textBox_TorqueFineTuneCT.Name = "textBox_TorqueFineTuneCT";
            textBox_TorqueFineTuneCT.Size = new Size(56, 22);
            textBox_TorqueFineTuneCT.TabIndex = 0;
            textBox_TorqueFineTuneCT.TextChanged += textBox_TorqueFineTuneCT_TextChanged;

            // label1
            label1.AutoSize = true;
            label1.Location = new Point(658, 98);
            label1.Name = "label1";
            label1.Text = "%";

            // label_ZeroPosCT
            label_ZeroPosCT.AutoSize = true;
            label_ZeroPosCT.Location = new Point(61, 156);
            label_ZeroPosCT.Name = "label_ZeroPosCT";
            label_ZeroPosCT.Text = "0";

            // label_OffsetTuneDT
            label_OffsetTuneDT.AutoSize = true;
            label_OffsetTuneDT.Location = new Point(50, 176);
            label_OffsetTuneDT.Name = "label_OffsetTuneDT";

            // pictureBox_TorqueFineTuneDT
            pictureBox_TorqueFineTuneDT.Image = SystemIcons.Question.ToBitmap();
            pictureBox_TorqueFineTuneDT.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_TorqueFineTuneDT.TabStop = false;
            pictureBox_TorqueFineTuneDT.Location = new Point(250, 173);
            pictureBox_TorqueFineTuneDT.Name = "pictureBox_TorqueFineTuneDT";
            pictureBox_TorqueFineTuneDT.Size = new Size(20, 20);
            pictureBox_TorqueFineTuneDT.MouseEnter += PictureBox_MouseEnter;
            pictureBox_TorqueFineTuneDT.MouseLeave += PictureBox_MouseLeave;

            // label_OffsetInterceptSub
            label_OffsetInterceptSub.AutoSize = true;
            label_OffsetInterceptSub.Location = new Point(280, 176);
            label_OffsetInterceptSub.Name = "label_OffsetInterceptSub";

            // button_DTtuneUpMinus
            button_DTtuneUpMinus.FlatStyle = FlatStyle.Flat;
            button_DTtuneUpMinus.UseVisualStyleBackColor = false;
            button_DTtuneUpMinus.Location = new Point(24, 200);
            button_DTtuneUpMinus.Name = "button_DTtuneUpMinus";
            button_DTtuneUpMinus.Size = new Size(26, 24);
            button_DTtuneUpMinus.TabIndex = 6;
            button_DTtuneUpMinus.Tag = "0";
            button_DTtuneUpMinus.Text = "-";
            button_DTtuneUpMinus.Click += button_DTtuneFineUpDwn;
            button_DTtuneUpMinus.EnabledChanged += ontrolParam_EnabledChanged;

            // trackBar_FineTuneDT
            trackBar_FineTuneDT.Location = new Point(52, 196);
            trackBar_FineTuneDT.Name = "trackBar_FineTuneDT";
            trackBar_FineTuneDT.Size = new Size(622, 45);
            trackBar_FineTuneDT.TabIndex = 7;
            trackBar_FineTuneDT.ValueChanged += trackBar_FineTuneDT_ValueChanged;

            // button_DTtuneUpPlus
            button_DTtuneUpPlus.FlatStyle = FlatStyle.Flat;
            button_DTtuneUpPlus.UseVisualStyleBackColor = false;
            button_DTtuneUpPlus.Location = new Point(672, 200);
            button_DTtuneUpPlus.Name = "button_DTtuneUpPlus";
            button_DTtuneUpPlus.Size = new Size(26, 24);
            button_DTtuneUpPlus.TabIndex = 8;
            button_DTtuneUpPlus.Tag = "1";
            button_DTtuneUpPlus.Text = "+";
            button_DTtuneUpPlus.Click += button_DTtuneFineUpDwn;
            button_DTtuneUpPlus.EnabledChanged += ontrolParam_EnabledChanged;

            // textBox_TorqueFineTuneDT
            textBox_TorqueFineTuneDT.AcceptsTab = true;
            textBox_TorqueFineTuneDT.MaxLength = 6;
            textBox_TorqueFineTuneDT.Multiline = true;
            textBox_TorqueFineTuneDT.ShortcutsEnabled = false;
            textBox_TorqueFineTuneDT.TextAlign = HorizontalAlignment.Right;
            textBox_TorqueFineTuneDT.ReadOnly = true;
            textBox_TorqueFineTuneDT.TabStop = false;
            textBox_TorqueFineTuneDT.Location = new Point(600, 173);
            textBox_TorqueFineTuneDT.Name = "textBox_TorqueFineTuneDT";
            textBox_TorqueFineTuneDT.Size = new Size(56, 22);
            textBox_TorqueFineTuneDT.TabIndex = 0;
            textBox_TorqueFineTuneDT.TextChanged += textBox_TorqueFineTuneDT_TextChanged;

            // label_UnitTorque5
            label_UnitTorque5.AutoSize = true;
            label_UnitTorque5.Location = new Point(658, 176);
            label_UnitTorque5.Name = "label_UnitTorque5";

            // label_ZeroPosDT
            label_ZeroPosDT.AutoSize = true;
            label_ZeroPosDT.Location = new Point(61, 234);
            label_ZeroPosDT.Name = "label_ZeroPosDT";
            label_ZeroPosDT.Text = "0";

            // panel_TargetWork
            panel_TargetWork.Controls.Add(label_Socket);
            panel_TargetWork.Controls.Add(comboBox_SocketLength);
            panel_TargetWork.Controls.Add(pictureBox_SocketLength);
            panel_TargetWork.Controls.Add(label_Bolt);
            panel_TargetWork.Controls.Add(comboBox_BoltSize);
            panel_TargetWork.Controls.Add(checkBox_Variation);
            panel_TargetWork.Location = new Point(0, 374);
            panel_TargetWork.Name = "panel_TargetWork";
            panel_TargetWork.Size = new Size(698, 40);
            panel_TargetWork.TabIndex = 7;

            // label_Socket
            label_Socket.AutoSize = true;
            label_Socket.Location = new Point(30, 12);
            label_Socket.Name = "label_Socket";

            // comboBox_SocketLength
            comboBox_SocketLength.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox_SocketLength.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_SocketLength.Location = new Point(220, 8);
            comboBox_SocketLength.Name = "comboBox_SocketLength";
            comboBox_SocketLength.Size = new Size(130, 23);
            comboBox_SocketLength.TabIndex = 0;
            comboBox_SocketLength.SelectionChangeCommitted += comboBox_Param_SelectionChangeCommitted;
            comboBox_SocketLength.DrawItem += comboBox_Peram_DrawItem;

            // pictureBox_SocketLength
            pictureBox_SocketLength.Image = SystemIcons.Question.ToBitmap();
            pictureBox_SocketLength.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_SocketLength.TabStop = false;
            pictureBox_SocketLength.Location = new Point(360, 9);
            pictureBox_SocketLength.Name = "pictureBox_SocketLength";
            pictureBox_SocketLength.Size = new Size(20, 20);
            pictureBox_SocketLength.MouseEnter += PictureBox_MouseEnter;
            pictureBox_SocketLength.MouseLeave += PictureBox_MouseLeave;

            // label_Bolt
            label_Bolt.AutoSize = true;
            label_Bolt.Location = new Point(390, 12);
            label_Bolt.Name = "label_Bolt";
            label_Bolt.Visible = false;

            // comboBox_BoltSize
            comboBox_BoltSize.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox_BoltSize.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_BoltSize.Location = new Point(460, 8);
            comboBox_BoltSize.Name = "comboBox_BoltSize";
            comboBox_BoltSize.Size = new Size(80, 23);
            comboBox_BoltSize.TabIndex = 1;
            comboBox_BoltSize.Visible = false;
            comboBox_BoltSize.SelectionChangeCommitted += comboBox_Param_SelectionChangeCommitted;
            comboBox_BoltSize.DrawItem += comboBox_Peram_DrawItem;

            // checkBox_Variation
            checkBox_Variation.AutoSize = true;
            checkBox_Variation.UseVisualStyleBackColor = true;
            checkBox_Variation.Location = new Point(545, 10);
            checkBox_Variation.Name = "checkBox_Variation";
            checkBox_Variation.TabIndex = 2;
            checkBox_Variation.Click += RBCB_Clicked;

            // label9
            label9.BorderStyle = BorderStyle.FixedSingle;
            label9.Location = new Point(10, 421);
            label9.Name = "label9";
            label9.Size = new Size(680, 1);

            // panel_Angle
            panel_Angle.Controls.Add(label_ItemAngle);
            panel_Angle.Controls.Add(checkBox_AngleShutoffMode);
            panel_Angle.Controls.Add(pictureBox_AngleError);
            panel_Angle.Controls.Add(label_AngleNoLoad);
            panel_Angle.Controls.Add(checkBox_AngleNoLoadUpper);
            panel_Angle.Controls.Add(textBox_AngleNoLoadMax);
            panel_Angle.Controls.Add(label_0);
            panel_Angle.Controls.Add(checkBox_AngleNoLoadLower);
            panel_Angle.Controls.Add(textBox_AngleNoLoadMin);
            panel_Angle.Controls.Add(label_1);
            panel_Angle.Controls.Add(label_AngleAfterSnug);
            panel_Angle.Controls.Add(checkBox_AngleAfterSnugUpper);
            panel_Angle.Controls.Add(textBox_AngleAfterSnugMax);
            panel_Angle.Controls.Add(label_2);
            panel_Angle.Controls.Add(checkBox_AngleAfterSnugLower);
            panel_Angle.Controls.Add(textBox_AngleAfterSnugMin);
            panel_Angle.Controls.Add(label_3);
            panel_Angle.Controls.Add(label22);
            panel_Angle.Location = new Point(1, 542);
            panel_Angle.Name = "panel_Angle";
            panel_Angle.Size = new Size(698, 124);
            panel_Angle.TabIndex = 3;

            // label_ItemAngle
            label_ItemAngle.AutoSize = true;
            label_ItemAngle.ForeColor = Color.FromArgb(0, 65, 192);
            label_ItemAngle.Location = new Point(10, 8);
            label_ItemAngle.Name = "label_ItemAngle";

            // checkBox_AngleShutoffMode
            checkBox_AngleShutoffMode.AutoSize = true;
            checkBox_AngleShutoffMode.UseVisualStyleBackColor = true;
            checkBox_AngleShutoffMode.Location = new Point(28, 34);
            checkBox_AngleShutoffMode.Name = "checkBox_AngleShutoffMode";
            checkBox_AngleShutoffMode.TabIndex = 0;
            checkBox_AngleShutoffMode.Click += RBCB_Clicked;

            // pictureBox_AngleError
            pictureBox_AngleError.Image = SystemIcons.Question.ToBitmap();
            pictureBox_AngleError.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_AngleError.TabStop = false;
            pictureBox_AngleError.Location = new Point(250, 32);
            pictureBox_AngleError.Name = "pictureBox_AngleError";
            pictureBox_AngleError.Size = new Size(20, 20);
            pictureBox_AngleError.MouseEnter += PictureBox_MouseEnter;
            pictureBox_AngleError.MouseLeave += PictureBox_MouseLeave;

            // label_AngleNoLoad
            label_AngleNoLoad.AutoSize = true;
            label_AngleNoLoad.Location = new Point(30, 64);
            label_AngleNoLoad.Name = "label_AngleNoLoad";

            // checkBox_AngleNoLoadUpper
            checkBox_AngleNoLoadUpper.AutoSize = true;
            checkBox_AngleNoLoadUpper.UseVisualStyleBackColor = true;
            checkBox_AngleNoLoadUpper.Location = new Point(220, 63);
            checkBox_AngleNoLoadUpper.Name = "checkBox_AngleNoLoadUpper";
            checkBox_AngleNoLoadUpper.TabIndex = 1;
            checkBox_AngleNoLoadUpper.Click += CheckBox_Clicked;

            // textBox_AngleNoLoadMax
            textBox_AngleNoLoadMax.AcceptsTab = true;
            textBox_AngleNoLoadMax.MaxLength = 6;
            textBox_AngleNoLoadMax.Multiline = true;
            textBox_AngleNoLoadMax.ShortcutsEnabled = false;
            textBox_AngleNoLoadMax.TextAlign = HorizontalAlignment.Right;
            textBox_AngleNoLoadMax.Location = new Point(330, 61);
            textBox_AngleNoLoadMax.Name = "textBox_AngleNoLoadMax";
            textBox_AngleNoLoadMax.Size = new Size(60, 22);
            textBox_AngleNoLoadMax.TabIndex = 2;
            textBox_AngleNoLoadMax.KeyDown += textBox_KeyDown;
            textBox_AngleNoLoadMax.KeyPress += EditInteger_KeyPress;
            textBox_AngleNoLoadMax.Leave += TextBox_Leave;

            // label_0
            label_0.AutoSize = true;
            label_0.Location = new Point(392, 64);
            label_0.Name = "label_0";

            // checkBox_AngleNoLoadLower
            checkBox_AngleNoLoadLower.AutoSize = true;
            checkBox_AngleNoLoadLower.UseVisualStyleBackColor = true;
            checkBox_AngleNoLoadLower.Location = new Point(470, 63);
            checkBox_AngleNoLoadLower.Name = "checkBox_AngleNoLoadLower";
            checkBox_AngleNoLoadLower.TabIndex = 3;
            checkBox_AngleNoLoadLower.Click += CheckBox_Clicked;

            // textBox_AngleNoLoadMin
            textBox_AngleNoLoadMin.AcceptsTab = true;
            textBox_AngleNoLoadMin.MaxLength = 6;
            textBox_AngleNoLoadMin.Multiline = true;
            textBox_AngleNoLoadMin.ShortcutsEnabled = false;
            textBox_AngleNoLoadMin.TextAlign = HorizontalAlignment.Right;
            textBox_AngleNoLoadMin.Location = new Point(590, 61);
            textBox_AngleNoLoadMin.Name = "textBox_AngleNoLoadMin";
            textBox_AngleNoLoadMin.Size = new Size(60, 22);
            textBox_AngleNoLoadMin.TabIndex = 4;
            textBox_AngleNoLoadMin.KeyDown += textBox_KeyDown;
            textBox_AngleNoLoadMin.KeyPress += EditInteger_KeyPress;
            textBox_AngleNoLoadMin.Leave += TextBox_Leave;

            // label_1
            label_1.AutoSize = true;
            label_1.Location = new Point(652, 64);
            label_1.Name = "label_1";

            // label_AngleAfterSnug
            label_AngleAfterSnug.AutoSize = true;
            label_AngleAfterSnug.Location = new Point(30, 94);
            label_AngleAfterSnug.Name = "label_AngleAfterSnug";

            // checkBox_AngleAfterSnugUpper
            checkBox_AngleAfterSnugUpper.AutoSize = true;
            checkBox_AngleAfterSnugUpper.UseVisualStyleBackColor = true;
            checkBox_AngleAfterSnugUpper.Location = new Point(220, 93);
            checkBox_AngleAfterSnugUpper.Name = "checkBox_AngleAfterSnugUpper";
            checkBox_AngleAfterSnugUpper.TabIndex = 5;
            checkBox_AngleAfterSnugUpper.Click += CheckBox_Clicked;

            // textBox_AngleAfterSnugMax
            textBox_AngleAfterSnugMax.AcceptsTab = true;
            textBox_AngleAfterSnugMax.MaxLength = 6;
            textBox_AngleAfterSnugMax.Multiline = true;
            textBox_AngleAfterSnugMax.ShortcutsEnabled = false;
            textBox_AngleAfterSnugMax.TextAlign = HorizontalAlignment.Right;
            textBox_AngleAfterSnugMax.Location = new Point(330, 91);
            textBox_AngleAfterSnugMax.Name = "textBox_AngleAfterSnugMax";
            textBox_AngleAfterSnugMax.Size = new Size(60, 22);
            textBox_AngleAfterSnugMax.TabIndex = 6;
            textBox_AngleAfterSnugMax.KeyDown += textBox_KeyDown;
            textBox_AngleAfterSnugMax.KeyPress += EditInteger_KeyPress;
            textBox_AngleAfterSnugMax.Leave += TextBox_Leave;

            // label_2
            label_2.AutoSize = true;
            label_2.Location = new Point(392, 94);
            label_2.Name = "label_2";

            // checkBox_AngleAfterSnugLower
            checkBox_AngleAfterSnugLower.AutoSize = true;
            checkBox_AngleAfterSnugLower.UseVisualStyleBackColor = true;
            checkBox_AngleAfterSnugLower.Location = new Point(470, 93);
            checkBox_AngleAfterSnugLower.Name = "checkBox_AngleAfterSnugLower";
            checkBox_AngleAfterSnugLower.TabIndex = 7;
            checkBox_AngleAfterSnugLower.Click += CheckBox_Clicked;

            // textBox_AngleAfterSnugMin
            textBox_AngleAfterSnugMin.AcceptsTab = true;
            textBox_AngleAfterSnugMin.MaxLength = 6;
            textBox_AngleAfterSnugMin.Multiline = true;
            textBox_AngleAfterSnugMin.ShortcutsEnabled = false;
            textBox_AngleAfterSnugMin.TextAlign = HorizontalAlignment.Right;
            textBox_AngleAfterSnugMin.Location = new Point(590, 91);
            textBox_AngleAfterSnugMin.Name = "textBox_AngleAfterSnugMin";
            textBox_AngleAfterSnugMin.Size = new Size(60, 22);
            textBox_AngleAfterSnugMin.TabIndex = 8;
            textBox_AngleAfterSnugMin.KeyDown += textBox_KeyDown;
            textBox_AngleAfterSnugMin.KeyPress += EditInteger_KeyPress;
            textBox_AngleAfterSnugMin.Leave += TextBox_Leave;

            // label_3
            label_3.AutoSize = true;
            label_3.Location = new Point(652, 94);
            label_3.Name = "label_3";

            // label22
            label22.BorderStyle = BorderStyle.FixedSingle;
            label22.Location = new Point(10, 123);
            label22.Name = "label22";
            label22.Size = new Size(680, 1);

            // panel_SnugPoint
            panel_SnugPoint.Controls.Add(label_ItemSnugPoint);
            panel_SnugPoint.Controls.Add(pictureBox_SnugPoint);
            panel_SnugPoint.Controls.Add(panel_SnugPointSelect);
            panel_SnugPoint.Controls.Add(label_SnugLevel);
            panel_SnugPoint.Controls.Add(pictureBox_SnugLevel);
            panel_SnugPoint.Controls.Add(comboBox_SnugLevel);
            panel_SnugPoint.Controls.Add(label23);
            panel_SnugPoint.Location = new Point(1, 676);
            panel_SnugPoint.Name = "panel_SnugPoint";
            panel_SnugPoint.Size = new Size(698, 196);
            panel_SnugPoint.TabIndex = 4;

            // label_ItemSnugPoint
            label_ItemSnugPoint.AutoSize = true;
            label_ItemSnugPoint.ForeColor = Color.FromArgb(0, 65, 192);
            label_ItemSnugPoint.Location = new Point(10, 8);
            label_ItemSnugPoint.Name = "label_ItemSnugPoint";

            // pictureBox_SnugPoint
            pictureBox_SnugPoint.Image = SystemIcons.Question.ToBitmap();
            pictureBox_SnugPoint.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_SnugPoint.TabStop = false;
            pictureBox_SnugPoint.Location = new Point(250, 5);
            pictureBox_SnugPoint.Name = "pictureBox_SnugPoint";
            pictureBox_SnugPoint.Size = new Size(20, 20);
            pictureBox_SnugPoint.MouseEnter += PictureBox_MouseEnter;
            pictureBox_SnugPoint.MouseLeave += PictureBox_MouseLeave;

            // panel_SnugPointSelect
            panel_SnugPointSelect.Controls.Add(radioButton_SnugPointPulseStarts);
            panel_SnugPointSelect.Controls.Add(radioButton_SnugPointTorque);
            panel_SnugPointSelect.Controls.Add(label_SnuPointThresholdTorque);
            panel_SnugPointSelect.Controls.Add(textBox_SnugPointTorque);
            panel_SnugPointSelect.Controls.Add(label_UnitTorque4);
            panel_SnugPointSelect.Controls.Add(radioButton_SnugPointInput);
            panel_SnugPointSelect.Controls.Add(panel_SnugPointInput);
            panel_SnugPointSelect.Location = new Point(20, 30);
            panel_SnugPointSelect.Name = "panel_SnugPointSelect";
            panel_SnugPointSelect.Size = new Size(676, 124);
            panel_SnugPointSelect.TabIndex = 0;

            // radioButton_SnugPointPulseStarts
            radioButton_SnugPointPulseStarts.AutoSize = true;
            radioButton_SnugPointPulseStarts.UseVisualStyleBackColor = true;
            radioButton_SnugPointPulseStarts.Location = new Point(10, 6);
            radioButton_SnugPointPulseStarts.Name = "radioButton_SnugPointPulseStarts";
            radioButton_SnugPointPulseStarts.TabIndex = 0;
            radioButton_SnugPointPulseStarts.Tag = "0";
            radioButton_SnugPointPulseStarts.CheckedChanged += SnugMode_CheckedChanged;
            radioButton_SnugPointPulseStarts.Click += RBCB_Clicked;

            // radioButton_SnugPointTorque
            radioButton_SnugPointTorque.AutoSize = true;
            radioButton_SnugPointTorque.UseVisualStyleBackColor = true;
            radioButton_SnugPointTorque.Location = new Point(10, 35);
            radioButton_SnugPointTorque.Name = "radioButton_SnugPointTorque";
            radioButton_SnugPointTorque.TabIndex = 1;
            radioButton_SnugPointTorque.Tag = "2";
            radioButton_SnugPointTorque.CheckedChanged += SnugMode_CheckedChanged;
            radioButton_SnugPointTorque.Click += RBCB_Clicked;

            // label_SnuPointThresholdTorque
            label_SnuPointThresholdTorque.AutoSize = true;
            label_SnuPointThresholdTorque.Location = new Point(200, 36);
            label_SnuPointThresholdTorque.Name = "label_SnuPointThresholdTorque";

            // textBox_SnugPointTorque
            textBox_SnugPointTorque.AcceptsTab = true;
            textBox_SnugPointTorque.MaxLength = 6;
            textBox_SnugPointTorque.Multiline = true;
            textBox_SnugPointTorque.ShortcutsEnabled = false;
            textBox_SnugPointTorque.TextAlign = HorizontalAlignment.Right;
            textBox_SnugPointTorque.Location = new Point(400, 33);
            textBox_SnugPointTorque.Name = "textBox_SnugPointTorque";
            textBox_SnugPointTorque.Size = new Size(70, 22);
            textBox_SnugPointTorque.TabIndex = 2;
            textBox_SnugPointTorque.KeyDown += textBox_KeyDown;
            textBox_SnugPointTorque.KeyPress += EditDouble_KeyPress;
            textBox_SnugPointTorque.Leave += TextBox_Leave;

            // label_UnitTorque4
            label_UnitTorque4.AutoSize = true;
            label_UnitTorque4.Location = new Point(472, 36);
            label_UnitTorque4.Name = "label_UnitTorque4";

            // radioButton_SnugPointInput
            radioButton_SnugPointInput.AutoSize = true;
            radioButton_SnugPointInput.UseVisualStyleBackColor = true;
            radioButton_SnugPointInput.Location = new Point(10, 66);
            radioButton_SnugPointInput.Name = "radioButton_SnugPointInput";
            radioButton_SnugPointInput.TabIndex = 3;
            radioButton_SnugPointInput.Tag = "1";
            radioButton_SnugPointInput.CheckedChanged += SnugMode_CheckedChanged;
            radioButton_SnugPointInput.Click += RBCB_Clicked;

            // panel_SnugPointInput
            panel_SnugPointInput.Controls.Add(label_SnuPointThreshold);
            panel_SnugPointInput.Controls.Add(textBox_SnugPointDetectionThreshold);
            panel_SnugPointInput.Controls.Add(label_UnitSnugPointInput);
            panel_SnugPointInput.Controls.Add(label_SnugPointStartAngle);
            panel_SnugPointInput.Controls.Add(textBox_SnugPointStartAngle);
            panel_SnugPointInput.Controls.Add(label_SnugPointAngleUnit);
            panel_SnugPointInput.Controls.Add(button_SelectFromGraph);
            panel_SnugPointInput.Location = new Point(190, 60);
            panel_SnugPointInput.Name = "panel_SnugPointInput";
            panel_SnugPointInput.Size = new Size(480, 62);
            panel_SnugPointInput.TabIndex = 4;

            // label_SnuPointThreshold
            label_SnuPointThreshold.AutoSize = true;
            label_SnuPointThreshold.Location = new Point(10, 8);
            label_SnuPointThreshold.Name = "label_SnuPointThreshold";

            // textBox_SnugPointDetectionThreshold
            textBox_SnugPointDetectionThreshold.AcceptsTab = true;
            textBox_SnugPointDetectionThreshold.MaxLength = 6;
            textBox_SnugPointDetectionThreshold.Multiline = true;
            textBox_SnugPointDetectionThreshold.ShortcutsEnabled = false;
            textBox_SnugPointDetectionThreshold.TextAlign = HorizontalAlignment.Right;
            textBox_SnugPointDetectionThreshold.Location = new Point(210, 5);
            textBox_SnugPointDetectionThreshold.Name = "textBox_SnugPointDetectionThreshold";
            textBox_SnugPointDetectionThreshold.Size = new Size(70, 22);
            textBox_SnugPointDetectionThreshold.TabIndex = 0;
            textBox_SnugPointDetectionThreshold.KeyDown += textBox_KeyDown;
            textBox_SnugPointDetectionThreshold.KeyPress += EditDouble_KeyPress;
            textBox_SnugPointDetectionThreshold.Leave += TextBox_Leave;

            // label_UnitSnugPointInput
            label_UnitSnugPointInput.AutoSize = true;
            label_UnitSnugPointInput.Location = new Point(282, 8);
            label_UnitSnugPointInput.Name = "label_UnitSnugPointInput";

            // label_SnugPointStartAngle
            label_SnugPointStartAngle.AutoSize = true;
            label_SnugPointStartAngle.Location = new Point(10, 36);
            label_SnugPointStartAngle.Name = "label_SnugPointStartAngle";

            // textBox_SnugPointStartAngle
            textBox_SnugPointStartAngle.AcceptsTab = true;
            textBox_SnugPointStartAngle.MaxLength = 6;
            textBox_SnugPointStartAngle.Multiline = true;
            textBox_SnugPointStartAngle.ShortcutsEnabled = false;
            textBox_SnugPointStartAngle.TextAlign = HorizontalAlignment.Right;
            textBox_SnugPointStartAngle.Location = new Point(210, 33);
            textBox_SnugPointStartAngle.Name = "textBox_SnugPointStartAngle";
            textBox_SnugPointStartAngle.Size = new Size(70, 22);
            textBox_SnugPointStartAngle.TabIndex = 1;
            textBox_SnugPointStartAngle.KeyDown += textBox_KeyDown;
            textBox_SnugPointStartAngle.KeyPress += EditInteger_KeyPress;
            textBox_SnugPointStartAngle.Leave += TextBox_Leave;

            // label_SnugPointAngleUnit
            label_SnugPointAngleUnit.AutoSize = true;
            label_SnugPointAngleUnit.Location = new Point(282, 36);
            label_SnugPointAngleUnit.Name = "label_SnugPointAngleUnit";

            // button_SelectFromGraph
            button_SelectFromGraph.FlatStyle = FlatStyle.Flat;
            button_SelectFromGraph.UseVisualStyleBackColor = false;
            button_SelectFromGraph.Enabled = false;
            button_SelectFromGraph.Location = new Point(360, 16);
            button_SelectFromGraph.Name = "button_SelectFromGraph";
            button_SelectFromGraph.Size = new Size(116, 30);
            button_SelectFromGraph.TabIndex = 2;
            button_SelectFromGraph.Click += Button_SelectFromGraph_Click;
            button_SelectFromGraph.EnabledChanged += ontrolParam_EnabledChanged;

            // label_SnugLevel
            label_SnugLevel.AutoSize = true;
            label_SnugLevel.Location = new Point(30, 166);
            label_SnugLevel.Name = "label_SnugLevel";

            // pictureBox_SnugLevel
            pictureBox_SnugLevel.Image = SystemIcons.Question.ToBitmap();
            pictureBox_SnugLevel.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_SnugLevel.TabStop = false;
            pictureBox_SnugLevel.Location = new Point(250, 163);
            pictureBox_SnugLevel.Name = "pictureBox_SnugLevel";
            pictureBox_SnugLevel.Size = new Size(20, 20);
            pictureBox_SnugLevel.MouseEnter += PictureBox_MouseEnter;
            pictureBox_SnugLevel.MouseLeave += PictureBox_MouseLeave;

            // comboBox_SnugLevel
            comboBox_SnugLevel.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox_SnugLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_SnugLevel.Location = new Point(290, 162);
            comboBox_SnugLevel.Name = "comboBox_SnugLevel";
            comboBox_SnugLevel.Size = new Size(100, 23);
            comboBox_SnugLevel.TabIndex = 1;
            comboBox_SnugLevel.SelectionChangeCommitted += comboBox_Param_SelectionChangeCommitted;
            comboBox_SnugLevel.DrawItem += comboBox_Peram_DrawItem;

            // label23
            label23.BorderStyle = BorderStyle.FixedSingle;
            label23.Location = new Point(10, 195);
            label23.Name = "label23";
            label23.Size = new Size(680, 1);

            // panel_RPM
            panel_RPM.Controls.Add(label_ItemRPM);
            panel_RPM.Controls.Add(label_RPMNoload);
            panel_RPM.Controls.Add(pictureBox_NoLoadSpeed);
            panel_RPM.Controls.Add(textBox_RPMNoLoad);
            panel_RPM.Controls.Add(label_RPM);
            panel_RPM.Controls.Add(checkBox_RPMSpeedControl);
            panel_RPM.Controls.Add(pictureBox_VariableSpeed);
            panel_RPM.Controls.Add(label24);
            panel_RPM.Location = new Point(1, 882);
            panel_RPM.Name = "panel_RPM";
            panel_RPM.Size = new Size(698, 92);
            panel_RPM.TabIndex = 5;

            // label_ItemRPM
            label_ItemRPM.AutoSize = true;
            label_ItemRPM.ForeColor = Color.FromArgb(0, 65, 192);
            label_ItemRPM.Location = new Point(10, 8);
            label_ItemRPM.Name = "label_ItemRPM";

            // label_RPMNoload
            label_RPMNoload.AutoSize = true;
            label_RPMNoload.Location = new Point(30, 36);
            label_RPMNoload.Name = "label_RPMNoload";

            // pictureBox_NoLoadSpeed
            pictureBox_NoLoadSpeed.Image = SystemIcons.Question.ToBitmap();
            pictureBox_NoLoadSpeed.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_NoLoadSpeed.TabStop = false;
            pictureBox_NoLoadSpeed.Location = new Point(200, 33);
            pictureBox_NoLoadSpeed.Name = "pictureBox_NoLoadSpeed";
            pictureBox_NoLoadSpeed.Size = new Size(20, 20);
            pictureBox_NoLoadSpeed.MouseEnter += PictureBox_MouseEnter;
            pictureBox_NoLoadSpeed.MouseLeave += PictureBox_MouseLeave;

            // textBox_RPMNoLoad
            textBox_RPMNoLoad.AcceptsTab = true;
            textBox_RPMNoLoad.MaxLength = 6;
            textBox_RPMNoLoad.Multiline = true;
            textBox_RPMNoLoad.ShortcutsEnabled = false;
            textBox_RPMNoLoad.TextAlign = HorizontalAlignment.Right;
            textBox_RPMNoLoad.Location = new Point(240, 33);
            textBox_RPMNoLoad.Name = "textBox_RPMNoLoad";
            textBox_RPMNoLoad.Size = new Size(60, 22);
            textBox_RPMNoLoad.TabIndex = 0;
            textBox_RPMNoLoad.KeyDown += textBox_KeyDown;
            textBox_RPMNoLoad.KeyPress += EditInteger_KeyPress;
            textBox_RPMNoLoad.Leave += TextBox_Leave;

            // label_RPM
            label_RPM.AutoSize = true;
            label_RPM.Location = new Point(300, 36);
            label_RPM.Name = "label_RPM";
            label_RPM.Text = "rpm";

            // checkBox_RPMSpeedControl
            checkBox_RPMSpeedControl.AutoSize = true;
            checkBox_RPMSpeedControl.UseVisualStyleBackColor = true;
            checkBox_RPMSpeedControl.Location = new Point(28, 64);
            checkBox_RPMSpeedControl.Name = "checkBox_RPMSpeedControl";
            checkBox_RPMSpeedControl.TabIndex = 1;
            checkBox_RPMSpeedControl.Click += RBCB_Clicked;

            // pictureBox_VariableSpeed
            pictureBox_VariableSpeed.Image = SystemIcons.Question.ToBitmap();
            pictureBox_VariableSpeed.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_VariableSpeed.TabStop = false;
            pictureBox_VariableSpeed.Location = new Point(250, 62);
            pictureBox_VariableSpeed.Name = "pictureBox_VariableSpeed";
            pictureBox_VariableSpeed.Size = new Size(20, 20);
            pictureBox_VariableSpeed.MouseEnter += PictureBox_MouseEnter;
            pictureBox_VariableSpeed.MouseLeave += PictureBox_MouseLeave;

            // label24
            label24.BorderStyle = BorderStyle.FixedSingle;
            label24.Location = new Point(10, 91);
            label24.Name = "label24";
            label24.Size = new Size(680, 1);

            // panel_GraphSendingTiming
            panel_GraphSendingTiming.Controls.Add(label_ItemGraph);
            panel_GraphSendingTiming.Controls.Add(pictureBox_Graph);
            panel_GraphSendingTiming.Controls.Add(panel_SendStoreTiming);
            panel_GraphSendingTiming.Controls.Add(label26);
            panel_GraphSendingTiming.Location = new Point(1, 984);
            panel_GraphSendingTiming.Name = "panel_GraphSendingTiming";
            panel_GraphSendingTiming.Size = new Size(698, 66);
            panel_GraphSendingTiming.TabIndex = 6;

            // label_ItemGraph
            label_ItemGraph.AutoSize = true;
            label_ItemGraph.ForeColor = Color.FromArgb(0, 65, 192);
            label_ItemGraph.Location = new Point(10, 8);
            label_ItemGraph.Name = "label_ItemGraph";

            // pictureBox_Graph
            pictureBox_Graph.Image = SystemIcons.Question.ToBitmap();
            pictureBox_Graph.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Graph.TabStop = false;
            pictureBox_Graph.Location = new Point(250, 5);
            pictureBox_Graph.Name = "pictureBox_Graph";
            pictureBox_Graph.Size = new Size(20, 20);
            pictureBox_Graph.MouseEnter += PictureBox_MouseEnter;
            pictureBox_Graph.MouseLeave += PictureBox_MouseLeave;

            // panel_SendStoreTiming
            panel_SendStoreTiming.Controls.Add(radioButton_SendStoreTimingOff);
            panel_SendStoreTiming.Controls.Add(radioButton_SendStoreTimingAfterFastening);
            panel_SendStoreTiming.Controls.Add(radioButton_SendStoreTimingAfterComplete);
            panel_SendStoreTiming.Controls.Add(radioButton_SendStoreTimingNOK);
            panel_SendStoreTiming.Location = new Point(20, 30);
            panel_SendStoreTiming.Name = "panel_SendStoreTiming";
            panel_SendStoreTiming.Size = new Size(676, 28);
            panel_SendStoreTiming.TabIndex = 0;

            // radioButton_SendStoreTimingOff
            radioButton_SendStoreTimingOff.AutoSize = true;
            radioButton_SendStoreTimingOff.UseVisualStyleBackColor = true;
            radioButton_SendStoreTimingOff.Location = new Point(10, 4);
            radioButton_SendStoreTimingOff.Name = "radioButton_SendStoreTimingOff";
            radioButton_SendStoreTimingOff.TabIndex = 0;
            radioButton_SendStoreTimingOff.Tag = "0";
            radioButton_SendStoreTimingOff.CheckedChanged += Graph_CheckedChanged;
            radioButton_SendStoreTimingOff.Click += RBCB_Clicked;

            // radioButton_SendStoreTimingAfterFastening
            radioButton_SendStoreTimingAfterFastening.AutoSize = true;
            radioButton_SendStoreTimingAfterFastening.UseVisualStyleBackColor = true;
            radioButton_SendStoreTimingAfterFastening.Location = new Point(130, 4);
            radioButton_SendStoreTimingAfterFastening.Name = "radioButton_SendStoreTimingAfterFastening";
            radioButton_SendStoreTimingAfterFastening.TabIndex = 1;
            radioButton_SendStoreTimingAfterFastening.Tag = "1";
            radioButton_SendStoreTimingAfterFastening.CheckedChanged += Graph_CheckedChanged;
            radioButton_SendStoreTimingAfterFastening.Click += RBCB_Clicked;

            // radioButton_SendStoreTimingAfterComplete
            radioButton_SendStoreTimingAfterComplete.AutoSize = true;
            radioButton_SendStoreTimingAfterComplete.UseVisualStyleBackColor = true;
            radioButton_SendStoreTimingAfterComplete.Location = new Point(320, 4);
            radioButton_SendStoreTimingAfterComplete.Name = "radioButton_SendStoreTimingAfterComplete";
            radioButton_SendStoreTimingAfterComplete.TabIndex = 2;
            radioButton_SendStoreTimingAfterComplete.Tag = "2";
            radioButton_SendStoreTimingAfterComplete.CheckedChanged += Graph_CheckedChanged;
            radioButton_SendStoreTimingAfterComplete.Click += RBCB_Clicked;

            // radioButton_SendStoreTimingNOK
            radioButton_SendStoreTimingNOK.AutoSize = true;
            radioButton_SendStoreTimingNOK.UseVisualStyleBackColor = true;
            radioButton_SendStoreTimingNOK.Location = new Point(510, 4);
            radioButton_SendStoreTimingNOK.Name = "radioButton_SendStoreTimingNOK";
            radioButton_SendStoreTimingNOK.TabIndex = 3;
            radioButton_SendStoreTimingNOK.Tag = "3";
            radioButton_SendStoreTimingNOK.CheckedChanged += Graph_CheckedChanged;
            radioButton_SendStoreTimingNOK.Click += RBCB_Clicked;

            // label26
            label26.BorderStyle = BorderStyle.FixedSingle;
            label26.Location = new Point(10, 65);
            label26.Name = "label26";
            label26.Size = new Size(680, 1);

            // panel_SupportFeatures
            panel_SupportFeatures.Controls.Add(label_ItemSupport);
            panel_SupportFeatures.Controls.Add(checkBox_SupportDisableReverse);
            panel_SupportFeatures.Controls.Add(label_SupportRundownError);
            panel_SupportFeatures.Controls.Add(pictureBox_RundownError);
            panel_SupportFeatures.Controls.Add(textBox_SupportRundownError);
            panel_SupportFeatures.Controls.Add(label_UnitRundown);
            panel_SupportFeatures.Controls.Add(label_SupportRetightening);
            panel_SupportFeatures.Controls.Add(pictureBox_Retightening);
            panel_SupportFeatures.Controls.Add(textBox_SupportRetightening);
            panel_SupportFeatures.Controls.Add(label_UnitRetightening);
            panel_SupportFeatures.Controls.Add(label_SupportSnugTorqueDetection);
            panel_SupportFeatures.Controls.Add(pictureBox_DetectionDelay);
            panel_SupportFeatures.Controls.Add(textBox_SupportSnugTorqueDelay);
            panel_SupportFeatures.Controls.Add(label_UnitDetectionDelay);
            panel_SupportFeatures.Controls.Add(label_SupportCrossThread);
            panel_SupportFeatures.Controls.Add(pictureBox_CrossThreadReduction);
            panel_SupportFeatures.Controls.Add(panel_CrossThreadReduction);
            panel_SupportFeatures.Controls.Add(checkBox_SupportCancelBeforeSnug);
            panel_SupportFeatures.Controls.Add(pictureBox_IgnoreRundown);
            panel_SupportFeatures.Controls.Add(label31);
            panel_SupportFeatures.Location = new Point(1, 1060);
            panel_SupportFeatures.Name = "panel_SupportFeatures";
            panel_SupportFeatures.Size = new Size(698, 264);
            panel_SupportFeatures.TabIndex = 7;

            // label_ItemSupport
            label_ItemSupport.AutoSize = true;
            label_ItemSupport.ForeColor = Color.FromArgb(0, 65, 192);
            label_ItemSupport.Location = new Point(10, 8);
            label_ItemSupport.Name = "label_ItemSupport";

            // checkBox_SupportDisableReverse
            checkBox_SupportDisableReverse.AutoSize = true;
            checkBox_SupportDisableReverse.UseVisualStyleBackColor = true;
            checkBox_SupportDisableReverse.Location = new Point(28, 34);
            checkBox_SupportDisableReverse.Name = "checkBox_SupportDisableReverse";
            checkBox_SupportDisableReverse.TabIndex = 0;
            checkBox_SupportDisableReverse.Click += RBCB_Clicked;

            // label_SupportRundownError
            label_SupportRundownError.AutoSize = true;
            label_SupportRundownError.Location = new Point(30, 64);
            label_SupportRundownError.Name = "label_SupportRundownError";

            // pictureBox_RundownError
            pictureBox_RundownError.Image = SystemIcons.Question.ToBitmap();
            pictureBox_RundownError.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_RundownError.TabStop = false;
            pictureBox_RundownError.Location = new Point(250, 61);
            pictureBox_RundownError.Name = "pictureBox_RundownError";
            pictureBox_RundownError.Size = new Size(20, 20);
            pictureBox_RundownError.MouseEnter += PictureBox_MouseEnter;
            pictureBox_RundownError.MouseLeave += PictureBox_MouseLeave;

            // textBox_SupportRundownError
            textBox_SupportRundownError.AcceptsTab = true;
            textBox_SupportRundownError.MaxLength = 6;
            textBox_SupportRundownError.Multiline = true;
            textBox_SupportRundownError.ShortcutsEnabled = false;
            textBox_SupportRundownError.TextAlign = HorizontalAlignment.Right;
            textBox_SupportRundownError.Location = new Point(290, 61);
            textBox_SupportRundownError.Name = "textBox_SupportRundownError";
            textBox_SupportRundownError.Size = new Size(60, 22);
            textBox_SupportRundownError.TabIndex = 1;
            textBox_SupportRundownError.KeyDown += textBox_KeyDown;
            textBox_SupportRundownError.KeyPress += EditDouble_KeyPress;
            textBox_SupportRundownError.Leave += TextBox_Leave;

            // label_UnitRundown
            label_UnitRundown.AutoSize = true;
            label_UnitRundown.Location = new Point(350, 64);
            label_UnitRundown.Name = "label_UnitRundown";
            label_UnitRundown.Text = "s";

            // label_SupportRetightening
            label_SupportRetightening.AutoSize = true;
            label_SupportRetightening.Location = new Point(30, 94);
            label_SupportRetightening.Name = "label_SupportRetightening";

            // pictureBox_Retightening
            pictureBox_Retightening.Image = SystemIcons.Question.ToBitmap();
            pictureBox_Retightening.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Retightening.TabStop = false;
            pictureBox_Retightening.Location = new Point(250, 91);
            pictureBox_Retightening.Name = "pictureBox_Retightening";
            pictureBox_Retightening.Size = new Size(20, 20);
            pictureBox_Retightening.MouseEnter += PictureBox_MouseEnter;
            pictureBox_Retightening.MouseLeave += PictureBox_MouseLeave;

            // textBox_SupportRetightening
            textBox_SupportRetightening.AcceptsTab = true;
            textBox_SupportRetightening.MaxLength = 6;
            textBox_SupportRetightening.Multiline = true;
            textBox_SupportRetightening.ShortcutsEnabled = false;
            textBox_SupportRetightening.TextAlign = HorizontalAlignment.Right;
            textBox_SupportRetightening.Location = new Point(290, 91);
            textBox_SupportRetightening.Name = "textBox_SupportRetightening";
            textBox_SupportRetightening.Size = new Size(60, 22);
            textBox_SupportRetightening.TabIndex = 2;
            textBox_SupportRetightening.KeyDown += textBox_KeyDown;
            textBox_SupportRetightening.KeyPress += EditDouble_KeyPress;
            textBox_SupportRetightening.Leave += TextBox_Leave;

            // label_UnitRetightening
            label_UnitRetightening.AutoSize = true;
            label_UnitRetightening.Location = new Point(350, 94);
            label_UnitRetightening.Name = "label_UnitRetightening";
            label_UnitRetightening.Text = "s";

            // label_SupportSnugTorqueDetection
            label_SupportSnugTorqueDetection.AutoSize = true;
            label_SupportSnugTorqueDetection.Location = new Point(30, 124);
            label_SupportSnugTorqueDetection.Name = "label_SupportSnugTorqueDetection";

            // pictureBox_DetectionDelay
            pictureBox_DetectionDelay.Image = SystemIcons.Question.ToBitmap();
            pictureBox_DetectionDelay.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_DetectionDelay.TabStop = false;
            pictureBox_DetectionDelay.Location = new Point(250, 121);
            pictureBox_DetectionDelay.Name = "pictureBox_DetectionDelay";
            pictureBox_DetectionDelay.Size = new Size(20, 20);
            pictureBox_DetectionDelay.MouseEnter += PictureBox_MouseEnter;
            pictureBox_DetectionDelay.MouseLeave += PictureBox_MouseLeave;

            // textBox_SupportSnugTorqueDelay
            textBox_SupportSnugTorqueDelay.AcceptsTab = true;
            textBox_SupportSnugTorqueDelay.MaxLength = 6;
            textBox_SupportSnugTorqueDelay.Multiline = true;
            textBox_SupportSnugTorqueDelay.ShortcutsEnabled = false;
            textBox_SupportSnugTorqueDelay.TextAlign = HorizontalAlignment.Right;
            textBox_SupportSnugTorqueDelay.Location = new Point(290, 121);
            textBox_SupportSnugTorqueDelay.Name = "textBox_SupportSnugTorqueDelay";
            textBox_SupportSnugTorqueDelay.Size = new Size(60, 22);
            textBox_SupportSnugTorqueDelay.TabIndex = 3;
            textBox_SupportSnugTorqueDelay.KeyDown += textBox_KeyDown;
            textBox_SupportSnugTorqueDelay.KeyPress += EditDouble_KeyPress;
            textBox_SupportSnugTorqueDelay.Leave += TextBox_Leave;

            // label_UnitDetectionDelay
            label_UnitDetectionDelay.AutoSize = true;
            label_UnitDetectionDelay.Location = new Point(350, 124);
            label_UnitDetectionDelay.Name = "label_UnitDetectionDelay";
            label_UnitDetectionDelay.Text = "s";

            // label_SupportCrossThread
            label_SupportCrossThread.AutoSize = true;
            label_SupportCrossThread.Location = new Point(30, 154);
            label_SupportCrossThread.Name = "label_SupportCrossThread";

            // pictureBox_CrossThreadReduction
            pictureBox_CrossThreadReduction.Image = SystemIcons.Question.ToBitmap();
            pictureBox_CrossThreadReduction.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_CrossThreadReduction.TabStop = false;
            pictureBox_CrossThreadReduction.Location = new Point(200, 151);
            pictureBox_CrossThreadReduction.Name = "pictureBox_CrossThreadReduction";
            pictureBox_CrossThreadReduction.Size = new Size(20, 20);
            pictureBox_CrossThreadReduction.MouseEnter += PictureBox_MouseEnter;
            pictureBox_CrossThreadReduction.MouseLeave += PictureBox_MouseLeave;

            // panel_CrossThreadReduction
            panel_CrossThreadReduction.Controls.Add(radioButton_SupportCrossThreadOff);
            panel_CrossThreadReduction.Controls.Add(radioButton_SupportCrossThreadSoftStartUP);
            panel_CrossThreadReduction.Controls.Add(textBox_SupportSoftStartTiming);
            panel_CrossThreadReduction.Controls.Add(label_UnitSuportCrossThread);
            panel_CrossThreadReduction.Controls.Add(radioButton_SupportCrossThread360Reverse);
            panel_CrossThreadReduction.Location = new Point(250, 150);
            panel_CrossThreadReduction.Name = "panel_CrossThreadReduction";
            panel_CrossThreadReduction.Size = new Size(420, 76);
            panel_CrossThreadReduction.TabIndex = 4;

            // radioButton_SupportCrossThreadOff
            radioButton_SupportCrossThreadOff.AutoSize = true;
            radioButton_SupportCrossThreadOff.UseVisualStyleBackColor = true;
            radioButton_SupportCrossThreadOff.Location = new Point(0, 2);
            radioButton_SupportCrossThreadOff.Name = "radioButton_SupportCrossThreadOff";
            radioButton_SupportCrossThreadOff.TabIndex = 0;
            radioButton_SupportCrossThreadOff.Tag = "0";
            radioButton_SupportCrossThreadOff.CheckedChanged += CrossThread_CheckedChanged;
            radioButton_SupportCrossThreadOff.Click += RBCB_Clicked;

            // radioButton_SupportCrossThreadSoftStartUP
            radioButton_SupportCrossThreadSoftStartUP.AutoSize = true;
            radioButton_SupportCrossThreadSoftStartUP.UseVisualStyleBackColor = true;
            radioButton_SupportCrossThreadSoftStartUP.Location = new Point(0, 27);
            radioButton_SupportCrossThreadSoftStartUP.Name = "radioButton_SupportCrossThreadSoftStartUP";
            radioButton_SupportCrossThreadSoftStartUP.TabIndex = 1;
            radioButton_SupportCrossThreadSoftStartUP.Tag = "1";
            radioButton_SupportCrossThreadSoftStartUP.CheckedChanged += CrossThread_CheckedChanged;
            radioButton_SupportCrossThreadSoftStartUP.Click += RBCB_Clicked;

            // textBox_SupportSoftStartTiming
            textBox_SupportSoftStartTiming.AcceptsTab = true;
            textBox_SupportSoftStartTiming.MaxLength = 6;
            textBox_SupportSoftStartTiming.Multiline = true;
            textBox_SupportSoftStartTiming.ShortcutsEnabled = false;
            textBox_SupportSoftStartTiming.TextAlign = HorizontalAlignment.Right;
            textBox_SupportSoftStartTiming.Location = new Point(200, 25);
            textBox_SupportSoftStartTiming.Name = "textBox_SupportSoftStartTiming";
            textBox_SupportSoftStartTiming.Size = new Size(60, 22);
            textBox_SupportSoftStartTiming.TabIndex = 2;
            textBox_SupportSoftStartTiming.KeyDown += textBox_KeyDown;
            textBox_SupportSoftStartTiming.KeyPress += EditDouble_KeyPress;
            textBox_SupportSoftStartTiming.Leave += TextBox_Leave;

            // label_UnitSuportCrossThread
            label_UnitSuportCrossThread.AutoSize = true;
            label_UnitSuportCrossThread.Location = new Point(260, 28);
            label_UnitSuportCrossThread.Name = "label_UnitSuportCrossThread";
            label_UnitSuportCrossThread.Text = "s";

            // radioButton_SupportCrossThread360Reverse
            radioButton_SupportCrossThread360Reverse.AutoSize = true;
            radioButton_SupportCrossThread360Reverse.UseVisualStyleBackColor = true;
            radioButton_SupportCrossThread360Reverse.Location = new Point(0, 52);
            radioButton_SupportCrossThread360Reverse.Name = "radioButton_SupportCrossThread360Reverse";
            radioButton_SupportCrossThread360Reverse.TabIndex = 3;
            radioButton_SupportCrossThread360Reverse.Tag = "2";
            radioButton_SupportCrossThread360Reverse.CheckedChanged += CrossThread_CheckedChanged;
            radioButton_SupportCrossThread360Reverse.Click += RBCB_Clicked;

            // checkBox_SupportCancelBeforeSnug
            checkBox_SupportCancelBeforeSnug.AutoSize = true;
            checkBox_SupportCancelBeforeSnug.UseVisualStyleBackColor = true;
            checkBox_SupportCancelBeforeSnug.Location = new Point(28, 236);
            checkBox_SupportCancelBeforeSnug.Name = "checkBox_SupportCancelBeforeSnug";
            checkBox_SupportCancelBeforeSnug.TabIndex = 5;
            checkBox_SupportCancelBeforeSnug.Click += RBCB_Clicked;

            // pictureBox_IgnoreRundown
            pictureBox_IgnoreRundown.Image = SystemIcons.Question.ToBitmap();
            pictureBox_IgnoreRundown.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_IgnoreRundown.TabStop = false;
            pictureBox_IgnoreRundown.Location = new Point(400, 234);
            pictureBox_IgnoreRundown.Name = "pictureBox_IgnoreRundown";
            pictureBox_IgnoreRundown.Size = new Size(20, 20);
            pictureBox_IgnoreRundown.MouseEnter += PictureBox_MouseEnter;
            pictureBox_IgnoreRundown.MouseLeave += PictureBox_MouseLeave;

            // label31
            label31.BorderStyle = BorderStyle.FixedSingle;
            label31.Location = new Point(10, 263);
            label31.Name = "label31";
            label31.Size = new Size(680, 1);

            // panel_Others
            panel_Others.Controls.Add(label_OthersBuzzer);
            panel_Others.Controls.Add(pictureBox_Buzzer);
            panel_Others.Controls.Add(panel_OthersBuzzer);
            panel_Others.Controls.Add(label36);
            panel_Others.Location = new Point(1, 1334);
            panel_Others.Name = "panel_Others";
            panel_Others.Size = new Size(698, 40);
            panel_Others.TabIndex = 8;

            // label_OthersBuzzer
            label_OthersBuzzer.AutoSize = true;
            label_OthersBuzzer.ForeColor = Color.FromArgb(0, 65, 192);
            label_OthersBuzzer.Location = new Point(10, 12);
            label_OthersBuzzer.Name = "label_OthersBuzzer";

            // pictureBox_Buzzer
            pictureBox_Buzzer.Image = SystemIcons.Question.ToBitmap();
            pictureBox_Buzzer.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Buzzer.TabStop = false;
            pictureBox_Buzzer.Location = new Point(250, 9);
            pictureBox_Buzzer.Name = "pictureBox_Buzzer";
            pictureBox_Buzzer.Size = new Size(20, 20);
            pictureBox_Buzzer.MouseEnter += PictureBox_MouseEnter;
            pictureBox_Buzzer.MouseLeave += PictureBox_MouseLeave;

            // panel_OthersBuzzer
            panel_OthersBuzzer.Controls.Add(radioButton_OthersBuzzerOff);
            panel_OthersBuzzer.Controls.Add(radioButton_OthersBuzzerOK);
            panel_OthersBuzzer.Controls.Add(radioButton_OthersBuzzerNOK);
            panel_OthersBuzzer.Location = new Point(290, 6);
            panel_OthersBuzzer.Name = "panel_OthersBuzzer";
            panel_OthersBuzzer.Size = new Size(400, 28);
            panel_OthersBuzzer.TabIndex = 0;

            // radioButton_OthersBuzzerOff
            radioButton_OthersBuzzerOff.AutoSize = true;
            radioButton_OthersBuzzerOff.UseVisualStyleBackColor = true;
            radioButton_OthersBuzzerOff.Location = new Point(0, 5);
            radioButton_OthersBuzzerOff.Name = "radioButton_OthersBuzzerOff";
            radioButton_OthersBuzzerOff.TabIndex = 0;
            radioButton_OthersBuzzerOff.Tag = "0";
            radioButton_OthersBuzzerOff.CheckedChanged += Buzzer_CheckedChanged;
            radioButton_OthersBuzzerOff.Click += RBCB_Clicked;

            // radioButton_OthersBuzzerOK
            radioButton_OthersBuzzerOK.AutoSize = true;
            radioButton_OthersBuzzerOK.UseVisualStyleBackColor = true;
            radioButton_OthersBuzzerOK.Location = new Point(120, 5);
            radioButton_OthersBuzzerOK.Name = "radioButton_OthersBuzzerOK";
            radioButton_OthersBuzzerOK.TabIndex = 1;
            radioButton_OthersBuzzerOK.Tag = "1";
            radioButton_OthersBuzzerOK.CheckedChanged += Buzzer_CheckedChanged;
            radioButton_OthersBuzzerOK.Click += RBCB_Clicked;

            // radioButton_OthersBuzzerNOK
            radioButton_OthersBuzzerNOK.AutoSize = true;
            radioButton_OthersBuzzerNOK.UseVisualStyleBackColor = true;
            radioButton_OthersBuzzerNOK.Location = new Point(260, 5);
            radioButton_OthersBuzzerNOK.Name = "radioButton_OthersBuzzerNOK";
            radioButton_OthersBuzzerNOK.TabIndex = 2;
            radioButton_OthersBuzzerNOK.Tag = "2";
            radioButton_OthersBuzzerNOK.CheckedChanged += Buzzer_CheckedChanged;
            radioButton_OthersBuzzerNOK.Click += RBCB_Clicked;

            // label36
            label36.BorderStyle = BorderStyle.FixedSingle;
            label36.Location = new Point(10, 39);
            label36.Name = "label36";
            label36.Size = new Size(680, 1);

            // timer_Editing
            timer_Editing.Enabled = true;
            timer_Editing.Interval = 100;
            timer_Editing.Tick += timer_Editing_Tick;

            // contextMenuStrip_ModelType
            contextMenuStrip_ModelType.Name = "contextMenuStrip_ModelType";
            contextMenuStrip_ModelType.Size = new Size(61, 4);

            // UserControl_Parameter
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(panel_ModelType);
            Controls.Add(panel_Mode);
            Controls.Add(panel_Torque);
            Controls.Add(panel_Angle);
            Controls.Add(panel_SnugPoint);
            Controls.Add(panel_RPM);
            Controls.Add(panel_GraphSendingTiming);
            Controls.Add(panel_SupportFeatures);
            Controls.Add(panel_Others);
            Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "UserControl_Parameter";
            Size = new Size(700, 1384);
            Load += UserControl_Parameter_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox_Mode).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_OffsetAuto).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_CT).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_DT).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_OffsetManual).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_TorqueFineTuneCT).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_FineTuneCT).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_TorqueFineTuneDT).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_FineTuneDT).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_SocketLength).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_AngleError).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_SnugPoint).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_SnugLevel).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_NoLoadSpeed).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_VariableSpeed).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Graph).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_RundownError).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Retightening).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_DetectionDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_CrossThreadReduction).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_IgnoreRundown).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Buzzer).EndInit();
            panel_OthersBuzzer.ResumeLayout(false);
            panel_OthersBuzzer.PerformLayout();
            panel_Others.ResumeLayout(false);
            panel_Others.PerformLayout();
            panel_CrossThreadReduction.ResumeLayout(false);
            panel_CrossThreadReduction.PerformLayout();
            panel_SupportFeatures.ResumeLayout(false);
            panel_SupportFeatures.PerformLayout();
            panel_SendStoreTiming.ResumeLayout(false);
            panel_SendStoreTiming.PerformLayout();
            panel_GraphSendingTiming.ResumeLayout(false);
            panel_GraphSendingTiming.PerformLayout();
            panel_RPM.ResumeLayout(false);
            panel_RPM.PerformLayout();
            panel_SnugPointInput.ResumeLayout(false);
            panel_SnugPointInput.PerformLayout();
            panel_SnugPointSelect.ResumeLayout(false);
            panel_SnugPointSelect.PerformLayout();
            panel_SnugPoint.ResumeLayout(false);
            panel_SnugPoint.PerformLayout();
            panel_Angle.ResumeLayout(false);
            panel_Angle.PerformLayout();
            panel_TargetWork.ResumeLayout(false);
            panel_TargetWork.PerformLayout();
            panel_Offset.ResumeLayout(false);
            panel_Offset.PerformLayout();
            panel_Torque.ResumeLayout(false);
            panel_Torque.PerformLayout();
            panel_Mode.ResumeLayout(false);
            panel_Mode.PerformLayout();
            panel_ModelNumberSet.ResumeLayout(false);
            panel_ModelNumberSet.PerformLayout();
            panel_ModelType.ResumeLayout(false);
            panel_ModelType.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
