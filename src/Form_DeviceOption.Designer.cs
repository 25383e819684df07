namespace SYNETIX
{
	partial class Form_DeviceOption
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label_Model = new System.Windows.Forms.Label();
			this.label_SerialNumber = new System.Windows.Forms.Label();
			this.groupBox_Clock = new System.Windows.Forms.GroupBox();
			this.label_ToolClockTitle = new System.Windows.Forms.Label();
			this.label_ToolClock = new System.Windows.Forms.Label();
			this.label_PCclockTitle = new System.Windows.Forms.Label();
			this.label_PCclock = new System.Windows.Forms.Label();
			this.label_BatteryTitle = new System.Windows.Forms.Label();
			this.label_Battery = new System.Windows.Forms.Label();
			this.button_ClockRead = new System.Windows.Forms.Button();
			this.button_ClockSet = new System.Windows.Forms.Button();
			this.groupBox_Alarm = new System.Windows.Forms.GroupBox();
			this.label_AlarmTitle = new System.Windows.Forms.Label();
			this.numericUpDown_Alarm = new System.Windows.Forms.NumericUpDown();
			this.label_AlarmCurrent = new System.Windows.Forms.Label();
			this.button_AlarmRead = new System.Windows.Forms.Button();
			this.button_AlarmWrite = new System.Windows.Forms.Button();
			this.groupBox_Serial = new System.Windows.Forms.GroupBox();
			this.label_SerialPrefix = new System.Windows.Forms.Label();
			this.textBox_Serial = new System.Windows.Forms.TextBox();
			this.button_SerialWrite = new System.Windows.Forms.Button();
			this.groupBox_Motor = new System.Windows.Forms.GroupBox();
			this.label_WorkTitle = new System.Windows.Forms.Label();
			this.label_Work = new System.Windows.Forms.Label();
			this.label_PulseTitle = new System.Windows.Forms.Label();
			this.label_Pulse = new System.Windows.Forms.Label();
			this.button_MotorRead = new System.Windows.Forms.Button();
			this.groupBox_IV = new System.Windows.Forms.GroupBox();
			this.label_IVcountTitle = new System.Windows.Forms.Label();
			this.label_IVcount = new System.Windows.Forms.Label();
			this.button_IVexport = new System.Windows.Forms.Button();
			this.button_IVimport = new System.Windows.Forms.Button();
			this.button_IVerase = new System.Windows.Forms.Button();
			this.button_Close = new System.Windows.Forms.Button();
			this.timer_PCclock = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox_Clock.SuspendLayout();
			this.groupBox_Alarm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alarm)).BeginInit();
			this.groupBox_Serial.SuspendLayout();
			this.groupBox_Motor.SuspendLayout();
			this.groupBox_IV.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pictureBox1.Location = new System.Drawing.Point(0, 528);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(460, 48);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label_Model
			// 
			this.label_Model.AutoSize = true;
			this.label_Model.Location = new System.Drawing.Point(12, 12);
			this.label_Model.Name = "label_Model";
			this.label_Model.Size = new System.Drawing.Size(44, 15);
			this.label_Model.TabIndex = 1;
			// 
			// label_SerialNumber
			// 
			this.label_SerialNumber.AutoSize = true;
			this.label_SerialNumber.Location = new System.Drawing.Point(12, 34);
			this.label_SerialNumber.Name = "label_SerialNumber";
			this.label_SerialNumber.Size = new System.Drawing.Size(84, 15);
			this.label_SerialNumber.TabIndex = 2;
			// 
			// groupBox_Clock
			// 
			this.groupBox_Clock.Controls.Add(this.label_ToolClockTitle);
			this.groupBox_Clock.Controls.Add(this.label_ToolClock);
			this.groupBox_Clock.Controls.Add(this.label_PCclockTitle);
			this.groupBox_Clock.Controls.Add(this.label_PCclock);
			this.groupBox_Clock.Controls.Add(this.label_BatteryTitle);
			this.groupBox_Clock.Controls.Add(this.label_Battery);
			this.groupBox_Clock.Controls.Add(this.button_ClockRead);
			this.groupBox_Clock.Controls.Add(this.button_ClockSet);
			this.groupBox_Clock.Location = new System.Drawing.Point(12, 60);
			this.groupBox_Clock.Name = "groupBox_Clock";
			this.groupBox_Clock.Size = new System.Drawing.Size(436, 108);
			this.groupBox_Clock.TabIndex = 3;
			this.groupBox_Clock.TabStop = false;
			// 
			// label_ToolClockTitle
			// 
			this.label_ToolClockTitle.Location = new System.Drawing.Point(12, 26);
			this.label_ToolClockTitle.Name = "label_ToolClockTitle";
			this.label_ToolClockTitle.Size = new System.Drawing.Size(130, 18);
			this.label_ToolClockTitle.TabIndex = 0;
			// 
			// label_ToolClock
			// 
			this.label_ToolClock.Location = new System.Drawing.Point(148, 26);
			this.label_ToolClock.Name = "label_ToolClock";
			this.label_ToolClock.Size = new System.Drawing.Size(170, 18);
			this.label_ToolClock.TabIndex = 1;
			this.label_ToolClock.Text = "-";
			// 
			// label_PCclockTitle
			// 
			this.label_PCclockTitle.Location = new System.Drawing.Point(12, 52);
			this.label_PCclockTitle.Name = "label_PCclockTitle";
			this.label_PCclockTitle.Size = new System.Drawing.Size(130, 18);
			this.label_PCclockTitle.TabIndex = 2;
			// 
			// label_PCclock
			// 
			this.label_PCclock.Location = new System.Drawing.Point(148, 52);
			this.label_PCclock.Name = "label_PCclock";
			this.label_PCclock.Size = new System.Drawing.Size(170, 18);
			this.label_PCclock.TabIndex = 3;
			// 
			// label_BatteryTitle
			// 
			this.label_BatteryTitle.Location = new System.Drawing.Point(12, 78);
			this.label_BatteryTitle.Name = "label_BatteryTitle";
			this.label_BatteryTitle.Size = new System.Drawing.Size(130, 18);
			this.label_BatteryTitle.TabIndex = 4;
			// 
			// label_Battery
			// 
			this.label_Battery.Location = new System.Drawing.Point(148, 78);
			this.label_Battery.Name = "label_Battery";
			this.label_Battery.Size = new System.Drawing.Size(170, 18);
			this.label_Battery.TabIndex = 5;
			this.label_Battery.Text = "-";
			// 
			// button_ClockRead
			// 
			this.button_ClockRead.Location = new System.Drawing.Point(326, 22);
			this.button_ClockRead.Name = "button_ClockRead";
			this.button_ClockRead.Size = new System.Drawing.Size(100, 28);
			this.button_ClockRead.TabIndex = 6;
			this.button_ClockRead.UseVisualStyleBackColor = true;
			this.button_ClockRead.Click += new System.EventHandler(this.button_ClockRead_Click);
			// 
			// button_ClockSet
			// 
			this.button_ClockSet.Location = new System.Drawing.Point(326, 56);
			this.button_ClockSet.Name = "button_ClockSet";
			this.button_ClockSet.Size = new System.Drawing.Size(100, 28);
			this.button_ClockSet.TabIndex = 7;
			this.button_ClockSet.UseVisualStyleBackColor = true;
			this.button_ClockSet.Click += new System.EventHandler(this.button_ClockSet_Click);
			// 
			// groupBox_Alarm
			// 
			this.groupBox_Alarm.Controls.Add(this.label_AlarmTitle);
			this.groupBox_Alarm.Controls.Add(this.numericUpDown_Alarm);
			this.groupBox_Alarm.Controls.Add(this.label_AlarmCurrent);
			this.groupBox_Alarm.Controls.Add(this.button_AlarmRead);
			this.groupBox_Alarm.Controls.Add(this.button_AlarmWrite);
			this.groupBox_Alarm.Location = new System.Drawing.Point(12, 176);
			this.groupBox_Alarm.Name = "groupBox_Alarm";
			this.groupBox_Alarm.Size = new System.Drawing.Size(436, 94);
			this.groupBox_Alarm.TabIndex = 4;
			this.groupBox_Alarm.TabStop = false;
			// 
			// label_AlarmTitle
			// 
			this.label_AlarmTitle.Location = new System.Drawing.Point(12, 26);
			this.label_AlarmTitle.Name = "label_AlarmTitle";
			this.label_AlarmTitle.Size = new System.Drawing.Size(130, 18);
			this.label_AlarmTitle.TabIndex = 0;
			// 
			// numericUpDown_Alarm
			// 
			this.numericUpDown_Alarm.Location = new System.Drawing.Point(148, 23);
			this.numericUpDown_Alarm.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.numericUpDown_Alarm.Name = "numericUpDown_Alarm";
			this.numericUpDown_Alarm.Size = new System.Drawing.Size(120, 23);
			this.numericUpDown_Alarm.TabIndex = 1;
			// 
			// label_AlarmCurrent
			// 
			this.label_AlarmCurrent.Location = new System.Drawing.Point(148, 58);
			this.label_AlarmCurrent.Name = "label_AlarmCurrent";
			this.label_AlarmCurrent.Size = new System.Drawing.Size(170, 18);
			this.label_AlarmCurrent.TabIndex = 2;
			// 
			// button_AlarmRead
			// 
			this.button_AlarmRead.Location = new System.Drawing.Point(326, 22);
			this.button_AlarmRead.Name = "button_AlarmRead";
			this.button_AlarmRead.Size = new System.Drawing.Size(100, 28);
			this.button_AlarmRead.TabIndex = 3;
			this.button_AlarmRead.UseVisualStyleBackColor = true;
			this.button_AlarmRead.Click += new System.EventHandler(this.button_AlarmRead_Click);
			// 
			// button_AlarmWrite
			// 
			this.button_AlarmWrite.Location = new System.Drawing.Point(326, 56);
			this.button_AlarmWrite.Name = "button_AlarmWrite";
			this.button_AlarmWrite.Size = new System.Drawing.Size(100, 28);
			this.button_AlarmWrite.TabIndex = 4;
			this.button_AlarmWrite.UseVisualStyleBackColor = true;
			this.button_AlarmWrite.Click += new System.EventHandler(this.button_AlarmWrite_Click);
			// 
			// groupBox_Serial
			// 
			this.groupBox_Serial.Controls.Add(this.label_SerialPrefix);
			this.groupBox_Serial.Controls.Add(this.textBox_Serial);
			this.groupBox_Serial.Controls.Add(this.button_SerialWrite);
			this.groupBox_Serial.Location = new System.Drawing.Point(12, 278);
			this.groupBox_Serial.Name = "groupBox_Serial";
			this.groupBox_Serial.Size = new System.Drawing.Size(436, 62);
			this.groupBox_Serial.TabIndex = 5;
			this.groupBox_Serial.TabStop = false;
			// 
			// label_SerialPrefix
			// 
			this.label_SerialPrefix.Location = new System.Drawing.Point(12, 26);
			this.label_SerialPrefix.Name = "label_SerialPrefix";
			this.label_SerialPrefix.Size = new System.Drawing.Size(130, 18);
			this.label_SerialPrefix.TabIndex = 0;
			this.label_SerialPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox_Serial
			// 
			this.textBox_Serial.Location = new System.Drawing.Point(148, 23);
			this.textBox_Serial.MaxLength = 8;
			this.textBox_Serial.Name = "textBox_Serial";
			this.textBox_Serial.Size = new System.Drawing.Size(120, 23);
			this.textBox_Serial.TabIndex = 1;
			this.textBox_Serial.TextChanged += new System.EventHandler(this.textBox_Serial_TextChanged);
			// 
			// button_SerialWrite
			// 
			this.button_SerialWrite.Location = new System.Drawing.Point(326, 20);
			this.button_SerialWrite.Name = "button_SerialWrite";
			this.button_SerialWrite.Size = new System.Drawing.Size(100, 28);
			this.button_SerialWrite.TabIndex = 2;
			this.button_SerialWrite.UseVisualStyleBackColor = true;
			this.button_SerialWrite.Click += new System.EventHandler(this.button_SerialWrite_Click);
			// 
			// groupBox_Motor
			// 
			this.groupBox_Motor.Controls.Add(this.label_WorkTitle);
			this.groupBox_Motor.Controls.Add(this.label_Work);
			this.groupBox_Motor.Controls.Add(this.label_PulseTitle);
			this.groupBox_Motor.Controls.Add(this.label_Pulse);
			this.groupBox_Motor.Controls.Add(this.button_MotorRead);
			this.groupBox_Motor.Location = new System.Drawing.Point(12, 348);
			this.groupBox_Motor.Name = "groupBox_Motor";
			this.groupBox_Motor.Size = new System.Drawing.Size(436, 82);
			this.groupBox_Motor.TabIndex = 6;
			this.groupBox_Motor.TabStop = false;
			// 
			// label_WorkTitle
			// 
			this.label_WorkTitle.Location = new System.Drawing.Point(12, 26);
			this.label_WorkTitle.Name = "label_WorkTitle";
			this.label_WorkTitle.Size = new System.Drawing.Size(130, 18);
			this.label_WorkTitle.TabIndex = 0;
			// 
			// label_Work
			// 
			this.label_Work.Location = new System.Drawing.Point(148, 26);
			this.label_Work.Name = "label_Work";
			this.label_Work.Size = new System.Drawing.Size(170, 18);
			this.label_Work.TabIndex = 1;
			this.label_Work.Text = "-";
			// 
			// label_PulseTitle
			// 
			this.label_PulseTitle.Location = new System.Drawing.Point(12, 52);
			this.label_PulseTitle.Name = "label_PulseTitle";
			this.label_PulseTitle.Size = new System.Drawing.Size(130, 18);
			this.label_PulseTitle.TabIndex = 2;
			// 
			// label_Pulse
			// 
			this.label_Pulse.Location = new System.Drawing.Point(148, 52);
			this.label_Pulse.Name = "label_Pulse";
			this.label_Pulse.Size = new System.Drawing.Size(170, 18);
			this.label_Pulse.TabIndex = 3;
			this.label_Pulse.Text = "-";
			// 
			// button_MotorRead
			// 
			this.button_MotorRead.Location = new System.Drawing.Point(326, 22);
			this.button_MotorRead.Name = "button_MotorRead";
			this.button_MotorRead.Size = new System.Drawing.Size(100, 28);
			this.button_MotorRead.TabIndex = 4;
			this.button_MotorRead.UseVisualStyleBackColor = true;
			this.button_MotorRead.Click += new System.EventHandler(this.button_MotorRead_Click);
			// 
			// groupBox_IV
			// 
			this.groupBox_IV.Controls.Add(this.label_IVcountTitle);
			this.groupBox_IV.Controls.Add(this.label_IVcount);
			this.groupBox_IV.Controls.Add(this.button_IVexport);
			this.groupBox_IV.Controls.Add(this.button_IVimport);
			this.groupBox_IV.Controls.Add(this.button_IVerase);
			this.groupBox_IV.Location = new System.Drawing.Point(12, 438);
			this.groupBox_IV.Name = "groupBox_IV";
			this.groupBox_IV.Size = new System.Drawing.Size(436, 82);
			this.groupBox_IV.TabIndex = 7;
			this.groupBox_IV.TabStop = false;
			// 
			// label_IVcountTitle
			// 
			this.label_IVcountTitle.Location = new System.Drawing.Point(12, 26);
			this.label_IVcountTitle.Name = "label_IVcountTitle";
			this.label_IVcountTitle.Size = new System.Drawing.Size(130, 18);
			this.label_IVcountTitle.TabIndex = 0;
			// 
			// label_IVcount
			// 
			this.label_IVcount.Location = new System.Drawing.Point(148, 26);
			this.label_IVcount.Name = "label_IVcount";
			this.label_IVcount.Size = new System.Drawing.Size(60, 18);
			this.label_IVcount.TabIndex = 1;
			this.label_IVcount.Text = "-";
			// 
			// button_IVexport
			// 
			this.button_IVexport.Location = new System.Drawing.Point(114, 48);
			this.button_IVexport.Name = "button_IVexport";
			this.button_IVexport.Size = new System.Drawing.Size(100, 28);
			this.button_IVexport.TabIndex = 2;
			this.button_IVexport.UseVisualStyleBackColor = true;
			this.button_IVexport.Click += new System.EventHandler(this.button_IVexport_Click);
			// 
			// button_IVimport
			// 
			this.button_IVimport.Location = new System.Drawing.Point(220, 48);
			this.button_IVimport.Name = "button_IVimport";
			this.button_IVimport.Size = new System.Drawing.Size(100, 28);
			this.button_IVimport.TabIndex = 3;
			this.button_IVimport.UseVisualStyleBackColor = true;
			this.button_IVimport.Click += new System.EventHandler(this.button_IVimport_Click);
			// 
			// button_IVerase
			// 
			this.button_IVerase.Location = new System.Drawing.Point(326, 48);
			this.button_IVerase.Name = "button_IVerase";
			this.button_IVerase.Size = new System.Drawing.Size(100, 28);
			this.button_IVerase.TabIndex = 4;
			this.button_IVerase.UseVisualStyleBackColor = true;
			this.button_IVerase.Click += new System.EventHandler(this.button_IVerase_Click);
			// 
			// button_Close
			// 
			this.button_Close.Location = new System.Drawing.Point(348, 538);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(100, 28);
			this.button_Close.TabIndex = 100;
			this.button_Close.UseVisualStyleBackColor = true;
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// timer_PCclock
			// 
			this.timer_PCclock.Interval = 1000;
			this.timer_PCclock.Tick += new System.EventHandler(this.timer_PCclock_Tick);
			// 
			// Form_DeviceOption
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(460, 576);
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.groupBox_IV);
			this.Controls.Add(this.groupBox_Motor);
			this.Controls.Add(this.groupBox_Serial);
			this.Controls.Add(this.groupBox_Alarm);
			this.Controls.Add(this.groupBox_Clock);
			this.Controls.Add(this.label_SerialNumber);
			this.Controls.Add(this.label_Model);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_DeviceOption";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Device Option";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox_Clock.ResumeLayout(false);
			this.groupBox_Alarm.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alarm)).EndInit();
			this.groupBox_Serial.ResumeLayout(false);
			this.groupBox_Serial.PerformLayout();
			this.groupBox_Motor.ResumeLayout(false);
			this.groupBox_IV.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label_Model;
		private System.Windows.Forms.Label label_SerialNumber;
		private System.Windows.Forms.GroupBox groupBox_Clock;
		private System.Windows.Forms.Label label_ToolClockTitle;
		private System.Windows.Forms.Label label_ToolClock;
		private System.Windows.Forms.Label label_PCclockTitle;
		private System.Windows.Forms.Label label_PCclock;
		private System.Windows.Forms.Label label_BatteryTitle;
		private System.Windows.Forms.Label label_Battery;
		private System.Windows.Forms.Button button_ClockRead;
		private System.Windows.Forms.Button button_ClockSet;
		private System.Windows.Forms.GroupBox groupBox_Alarm;
		private System.Windows.Forms.Label label_AlarmTitle;
		private System.Windows.Forms.NumericUpDown numericUpDown_Alarm;
		private System.Windows.Forms.Label label_AlarmCurrent;
		private System.Windows.Forms.Button button_AlarmRead;
		private System.Windows.Forms.Button button_AlarmWrite;
		private System.Windows.Forms.GroupBox groupBox_Serial;
		private System.Windows.Forms.Label label_SerialPrefix;
		private System.Windows.Forms.TextBox textBox_Serial;
		private System.Windows.Forms.Button button_SerialWrite;
		private System.Windows.Forms.GroupBox groupBox_Motor;
		private System.Windows.Forms.Label label_WorkTitle;
		private System.Windows.Forms.Label label_Work;
		private System.Windows.Forms.Label label_PulseTitle;
		private System.Windows.Forms.Label label_Pulse;
		private System.Windows.Forms.Button button_MotorRead;
		private System.Windows.Forms.GroupBox groupBox_IV;
		private System.Windows.Forms.Label label_IVcountTitle;
		private System.Windows.Forms.Label label_IVcount;
		private System.Windows.Forms.Button button_IVexport;
		private System.Windows.Forms.Button button_IVimport;
		private System.Windows.Forms.Button button_IVerase;
		private System.Windows.Forms.Button button_Close;
		private System.Windows.Forms.Timer timer_PCclock;
	}
}
