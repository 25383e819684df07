namespace SYNETIX
{
	partial class Form_ToolInitialConnection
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
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label_COMno = new System.Windows.Forms.Label();
			this.label_ModelTitle = new System.Windows.Forms.Label();
			this.label_ModelNumber = new System.Windows.Forms.Label();
			this.label_SerialTitle = new System.Windows.Forms.Label();
			this.label_SerialNumber = new System.Windows.Forms.Label();
			this.panel_SerialNO = new System.Windows.Forms.Panel();
			this.comboBox_Model = new System.Windows.Forms.ComboBox();
			this.textBox_SerialNumber = new System.Windows.Forms.TextBox();
			this.panel_Clock = new System.Windows.Forms.Panel();
			this.label_PCTitle = new System.Windows.Forms.Label();
			this.label_PCClock = new System.Windows.Forms.Label();
			this.label_ToolTitle = new System.Windows.Forms.Label();
			this.label_ToolClock = new System.Windows.Forms.Label();
			this.label_Message = new System.Windows.Forms.Label();
			this.button_Action = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel_SerialNO.SuspendLayout();
			this.panel_Clock.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pictureBox1.Location = new System.Drawing.Point(0, 242);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(420, 48);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label_COMno
			// 
			this.label_COMno.Location = new System.Drawing.Point(20, 15);
			this.label_COMno.Name = "label_COMno";
			this.label_COMno.Size = new System.Drawing.Size(380, 20);
			this.label_COMno.TabIndex = 1;
			// 
			// label_ModelTitle
			// 
			this.label_ModelTitle.Location = new System.Drawing.Point(20, 45);
			this.label_ModelTitle.Name = "label_ModelTitle";
			this.label_ModelTitle.Size = new System.Drawing.Size(125, 20);
			this.label_ModelTitle.TabIndex = 2;
			this.label_ModelTitle.Text = "Model";
			// 
			// label_ModelNumber
			// 
			this.label_ModelNumber.Location = new System.Drawing.Point(150, 45);
			this.label_ModelNumber.Name = "label_ModelNumber";
			this.label_ModelNumber.Size = new System.Drawing.Size(250, 20);
			this.label_ModelNumber.TabIndex = 3;
			// 
			// label_SerialTitle
			// 
			this.label_SerialTitle.Location = new System.Drawing.Point(20, 75);
			this.label_SerialTitle.Name = "label_SerialTitle";
			this.label_SerialTitle.Size = new System.Drawing.Size(125, 20);
			this.label_SerialTitle.TabIndex = 4;
			this.label_SerialTitle.Text = "Serial number";
			// 
			// label_SerialNumber
			// 
			this.label_SerialNumber.Location = new System.Drawing.Point(150, 75);
			this.label_SerialNumber.Name = "label_SerialNumber";
			this.label_SerialNumber.Size = new System.Drawing.Size(250, 20);
			this.label_SerialNumber.TabIndex = 5;
			// 
			// panel_SerialNO
			// 
			this.panel_SerialNO.Controls.Add(this.comboBox_Model);
			this.panel_SerialNO.Controls.Add(this.textBox_SerialNumber);
			this.panel_SerialNO.Location = new System.Drawing.Point(150, 70);
			this.panel_SerialNO.Name = "panel_SerialNO";
			this.panel_SerialNO.Size = new System.Drawing.Size(250, 30);
			this.panel_SerialNO.TabIndex = 6;
			this.panel_SerialNO.Visible = false;
			// 
			// comboBox_Model
			// 
			this.comboBox_Model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Model.Location = new System.Drawing.Point(0, 3);
			this.comboBox_Model.Name = "comboBox_Model";
			this.comboBox_Model.Size = new System.Drawing.Size(115, 24);
			this.comboBox_Model.TabIndex = 0;
			// 
			// textBox_SerialNumber
			// 
			this.textBox_SerialNumber.Location = new System.Drawing.Point(125, 3);
			this.textBox_SerialNumber.MaxLength = 8;
			this.textBox_SerialNumber.Name = "textBox_SerialNumber";
			this.textBox_SerialNumber.Size = new System.Drawing.Size(120, 24);
			this.textBox_SerialNumber.TabIndex = 1;
			this.textBox_SerialNumber.TextChanged += new System.EventHandler(this.textBox_SerialNumber_TextChanged);
			this.textBox_SerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_SerialNumber_KeyPress);
			// 
			// panel_Clock
			// 
			this.panel_Clock.Controls.Add(this.label_PCTitle);
			this.panel_Clock.Controls.Add(this.label_PCClock);
			this.panel_Clock.Controls.Add(this.label_ToolTitle);
			this.panel_Clock.Controls.Add(this.label_ToolClock);
			this.panel_Clock.Location = new System.Drawing.Point(20, 102);
			this.panel_Clock.Name = "panel_Clock";
			this.panel_Clock.Size = new System.Drawing.Size(380, 50);
			this.panel_Clock.TabIndex = 7;
			this.panel_Clock.Visible = false;
			// 
			// label_PCTitle
			// 
			this.label_PCTitle.Location = new System.Drawing.Point(0, 3);
			this.label_PCTitle.Name = "label_PCTitle";
			this.label_PCTitle.Size = new System.Drawing.Size(125, 20);
			this.label_PCTitle.TabIndex = 0;
			this.label_PCTitle.Text = "PC";
			// 
			// label_PCClock
			// 
			this.label_PCClock.Location = new System.Drawing.Point(130, 3);
			this.label_PCClock.Name = "label_PCClock";
			this.label_PCClock.Size = new System.Drawing.Size(250, 20);
			this.label_PCClock.TabIndex = 1;
			// 
			// label_ToolTitle
			// 
			this.label_ToolTitle.Location = new System.Drawing.Point(0, 27);
			this.label_ToolTitle.Name = "label_ToolTitle";
			this.label_ToolTitle.Size = new System.Drawing.Size(125, 20);
			this.label_ToolTitle.TabIndex = 2;
			this.label_ToolTitle.Text = "Tool";
			// 
			// label_ToolClock
			// 
			this.label_ToolClock.Location = new System.Drawing.Point(130, 27);
			this.label_ToolClock.Name = "label_ToolClock";
			this.label_ToolClock.Size = new System.Drawing.Size(250, 20);
			this.label_ToolClock.TabIndex = 3;
			// 
			// label_Message
			// 
			this.label_Message.ForeColor = System.Drawing.Color.Red;
			this.label_Message.Location = new System.Drawing.Point(20, 160);
			this.label_Message.Name = "label_Message";
			this.label_Message.Size = new System.Drawing.Size(380, 75);
			this.label_Message.TabIndex = 8;
			// 
			// button_Action
			// 
			this.button_Action.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			this.button_Action.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_Action.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_Action.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_Action.Location = new System.Drawing.Point(226, 247);
			this.button_Action.Name = "button_Action";
			this.button_Action.Size = new System.Drawing.Size(90, 37);
			this.button_Action.TabIndex = 100;
			this.button_Action.Text = "Pairing";
			this.button_Action.UseVisualStyleBackColor = false;
			this.button_Action.Click += new System.EventHandler(this.button_Action_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_Cancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_Cancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_Cancel.Location = new System.Drawing.Point(322, 247);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(90, 37);
			this.button_Cancel.TabIndex = 101;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = false;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// Form_ToolInitialConnection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(420, 290);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_Action);
			this.Controls.Add(this.label_Message);
			this.Controls.Add(this.panel_Clock);
			this.Controls.Add(this.panel_SerialNO);
			this.Controls.Add(this.label_SerialNumber);
			this.Controls.Add(this.label_SerialTitle);
			this.Controls.Add(this.label_ModelNumber);
			this.Controls.Add(this.label_ModelTitle);
			this.Controls.Add(this.label_COMno);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_ToolInitialConnection";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pairing";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ToolInitialConnection_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel_SerialNO.ResumeLayout(false);
			this.panel_SerialNO.PerformLayout();
			this.panel_Clock.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label_COMno;
		private System.Windows.Forms.Label label_ModelTitle;
		private System.Windows.Forms.Label label_ModelNumber;
		private System.Windows.Forms.Label label_SerialTitle;
		private System.Windows.Forms.Label label_SerialNumber;
		private System.Windows.Forms.Panel panel_SerialNO;
		private System.Windows.Forms.ComboBox comboBox_Model;
		private System.Windows.Forms.TextBox textBox_SerialNumber;
		private System.Windows.Forms.Panel panel_Clock;
		private System.Windows.Forms.Label label_PCTitle;
		private System.Windows.Forms.Label label_PCClock;
		private System.Windows.Forms.Label label_ToolTitle;
		private System.Windows.Forms.Label label_ToolClock;
		private System.Windows.Forms.Label label_Message;
		private System.Windows.Forms.Button button_Action;
		private System.Windows.Forms.Button button_Cancel;
	}
}
