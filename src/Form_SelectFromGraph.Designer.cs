namespace SYNETIX
{
    partial class Form_SelectFromGraph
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
            this.button_Back = new System.Windows.Forms.Button();
            this.comboBox_Record = new System.Windows.Forms.ComboBox();
            this.button_Forward = new System.Windows.Forms.Button();
            this.button_Acquire = new System.Windows.Forms.Button();
            this.panel_Graph = new System.Windows.Forms.Panel();
            this.label_Threshold = new System.Windows.Forms.Label();
            this.textBox_Threshold = new System.Windows.Forms.TextBox();
            this.label_UnitThreshold = new System.Windows.Forms.Label();
            this.label_StartAngle = new System.Windows.Forms.Label();
            this.textBox_StartAngle = new System.Windows.Forms.TextBox();
            this.label_UnitAngle = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_Back
            // 
            this.button_Back.Location = new System.Drawing.Point(12, 12);
            this.button_Back.Name = "button_Back";
            this.button_Back.Size = new System.Drawing.Size(40, 26);
            this.button_Back.TabIndex = 0;
            this.button_Back.Text = "<";
            this.button_Back.UseVisualStyleBackColor = true;
            this.button_Back.Click += new System.EventHandler(this.button_Back_Click);
            // 
            // comboBox_Record
            // 
            this.comboBox_Record.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Record.FormattingEnabled = true;
            this.comboBox_Record.Location = new System.Drawing.Point(58, 14);
            this.comboBox_Record.Name = "comboBox_Record";
            this.comboBox_Record.Size = new System.Drawing.Size(284, 23);
            this.comboBox_Record.TabIndex = 1;
            this.comboBox_Record.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Record_SelectionChangeCommitted);
            // 
            // button_Forward
            // 
            this.button_Forward.Location = new System.Drawing.Point(348, 12);
            this.button_Forward.Name = "button_Forward";
            this.button_Forward.Size = new System.Drawing.Size(40, 26);
            this.button_Forward.TabIndex = 2;
            this.button_Forward.Text = ">";
            this.button_Forward.UseVisualStyleBackColor = true;
            this.button_Forward.Click += new System.EventHandler(this.button_Forward_Click);
            // 
            // button_Acquire
            // 
            this.button_Acquire.Location = new System.Drawing.Point(628, 10);
            this.button_Acquire.Name = "button_Acquire";
            this.button_Acquire.Size = new System.Drawing.Size(120, 30);
            this.button_Acquire.TabIndex = 3;
            this.button_Acquire.Text = "Acquire";
            this.button_Acquire.UseVisualStyleBackColor = true;
            this.button_Acquire.Click += new System.EventHandler(this.button_Acquire_Click);
            // 
            // panel_Graph
            // 
            this.panel_Graph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Graph.Cursor = System.Windows.Forms.Cursors.Cross;
            this.panel_Graph.Location = new System.Drawing.Point(12, 48);
            this.panel_Graph.Name = "panel_Graph";
            this.panel_Graph.Size = new System.Drawing.Size(736, 380);
            this.panel_Graph.TabIndex = 4;
            this.panel_Graph.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Graph_Paint);
            this.panel_Graph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Graph_MouseClick);
            // 
            // label_Threshold
            // 
            this.label_Threshold.AutoSize = true;
            this.label_Threshold.Location = new System.Drawing.Point(12, 444);
            this.label_Threshold.Name = "label_Threshold";
            this.label_Threshold.Size = new System.Drawing.Size(60, 15);
            this.label_Threshold.TabIndex = 5;
            this.label_Threshold.Text = "Threshold";
            // 
            // textBox_Threshold
            // 
            this.textBox_Threshold.Location = new System.Drawing.Point(220, 441);
            this.textBox_Threshold.Name = "textBox_Threshold";
            this.textBox_Threshold.ReadOnly = true;
            this.textBox_Threshold.Size = new System.Drawing.Size(90, 23);
            this.textBox_Threshold.TabIndex = 6;
            this.textBox_Threshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_UnitThreshold
            // 
            this.label_UnitThreshold.AutoSize = true;
            this.label_UnitThreshold.Location = new System.Drawing.Point(316, 444);
            this.label_UnitThreshold.Name = "label_UnitThreshold";
            this.label_UnitThreshold.Size = new System.Drawing.Size(60, 15);
            this.label_UnitThreshold.TabIndex = 7;
            this.label_UnitThreshold.Text = "Nm/degree";
            // 
            // label_StartAngle
            // 
            this.label_StartAngle.AutoSize = true;
            this.label_StartAngle.Location = new System.Drawing.Point(12, 478);
            this.label_StartAngle.Name = "label_StartAngle";
            this.label_StartAngle.Size = new System.Drawing.Size(60, 15);
            this.label_StartAngle.TabIndex = 8;
            this.label_StartAngle.Text = "Start angle";
            // 
            // textBox_StartAngle
            // 
            this.textBox_StartAngle.Location = new System.Drawing.Point(220, 475);
            this.textBox_StartAngle.Name = "textBox_StartAngle";
            this.textBox_StartAngle.ReadOnly = true;
            this.textBox_StartAngle.Size = new System.Drawing.Size(90, 23);
            this.textBox_StartAngle.TabIndex = 9;
            this.textBox_StartAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_UnitAngle
            // 
            this.label_UnitAngle.AutoSize = true;
            this.label_UnitAngle.Location = new System.Drawing.Point(316, 478);
            this.label_UnitAngle.Name = "label_UnitAngle";
            this.label_UnitAngle.Size = new System.Drawing.Size(45, 15);
            this.label_UnitAngle.TabIndex = 10;
            this.label_UnitAngle.Text = "degree";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(502, 470);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(120, 32);
            this.button_OK.TabIndex = 11;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(628, 470);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(120, 32);
            this.button_Cancel.TabIndex = 12;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // Form_SelectFromGraph
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(760, 516);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_UnitAngle);
            this.Controls.Add(this.textBox_StartAngle);
            this.Controls.Add(this.label_StartAngle);
            this.Controls.Add(this.label_UnitThreshold);
            this.Controls.Add(this.textBox_Threshold);
            this.Controls.Add(this.label_Threshold);
            this.Controls.Add(this.panel_Graph);
            this.Controls.Add(this.button_Acquire);
            this.Controls.Add(this.button_Forward);
            this.Controls.Add(this.comboBox_Record);
            this.Controls.Add(this.button_Back);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SelectFromGraph";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select From Graph";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_Back;
        private System.Windows.Forms.ComboBox comboBox_Record;
        private System.Windows.Forms.Button button_Forward;
        private System.Windows.Forms.Button button_Acquire;
        private System.Windows.Forms.Panel panel_Graph;
        private System.Windows.Forms.Label label_Threshold;
        private System.Windows.Forms.TextBox textBox_Threshold;
        private System.Windows.Forms.Label label_UnitThreshold;
        private System.Windows.Forms.Label label_StartAngle;
        private System.Windows.Forms.TextBox textBox_StartAngle;
        private System.Windows.Forms.Label label_UnitAngle;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
