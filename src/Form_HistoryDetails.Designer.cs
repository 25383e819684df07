namespace SYNETIX
{
    partial class Form_HistoryDetails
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
            this.label_Tool = new System.Windows.Forms.Label();
            this.label_Comment = new System.Windows.Forms.Label();
            this.button_Back = new System.Windows.Forms.Button();
            this.comboBox_Record = new System.Windows.Forms.ComboBox();
            this.button_Forward = new System.Windows.Forms.Button();
            this.dataGridView_Summary = new System.Windows.Forms.DataGridView();
            this.Column_Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_GraphTime = new System.Windows.Forms.Panel();
            this.panel_GraphAngle = new System.Windows.Forms.Panel();
            this.button_ExportCsv = new System.Windows.Forms.Button();
            this.button_SaveSdt = new System.Windows.Forms.Button();
            this.button_Setting = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Summary)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Tool
            // 
            this.label_Tool.AutoSize = true;
            this.label_Tool.Location = new System.Drawing.Point(12, 14);
            this.label_Tool.Name = "label_Tool";
            this.label_Tool.Size = new System.Drawing.Size(60, 15);
            this.label_Tool.TabIndex = 0;
            this.label_Tool.Text = "Model Serial";
            // 
            // label_Comment
            // 
            this.label_Comment.AutoEllipsis = true;
            this.label_Comment.Location = new System.Drawing.Point(12, 38);
            this.label_Comment.Name = "label_Comment";
            this.label_Comment.Size = new System.Drawing.Size(660, 18);
            this.label_Comment.TabIndex = 1;
            this.label_Comment.Text = "Comment";
            // 
            // button_Back
            // 
            this.button_Back.Location = new System.Drawing.Point(682, 10);
            this.button_Back.Name = "button_Back";
            this.button_Back.Size = new System.Drawing.Size(40, 26);
            this.button_Back.TabIndex = 2;
            this.button_Back.Text = "<";
            this.button_Back.UseVisualStyleBackColor = true;
            this.button_Back.Click += new System.EventHandler(this.button_Back_Click);
            // 
            // comboBox_Record
            // 
            this.comboBox_Record.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Record.FormattingEnabled = true;
            this.comboBox_Record.Location = new System.Drawing.Point(728, 12);
            this.comboBox_Record.Name = "comboBox_Record";
            this.comboBox_Record.Size = new System.Drawing.Size(284, 23);
            this.comboBox_Record.TabIndex = 3;
            this.comboBox_Record.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Record_SelectionChangeCommitted);
            // 
            // button_Forward
            // 
            this.button_Forward.Location = new System.Drawing.Point(1018, 10);
            this.button_Forward.Name = "button_Forward";
            this.button_Forward.Size = new System.Drawing.Size(40, 26);
            this.button_Forward.TabIndex = 4;
            this.button_Forward.Text = ">";
            this.button_Forward.UseVisualStyleBackColor = true;
            this.button_Forward.Click += new System.EventHandler(this.button_Forward_Click);
            // 
            // dataGridView_Summary
            // 
            this.dataGridView_Summary.AllowUserToAddRows = false;
            this.dataGridView_Summary.AllowUserToDeleteRows = false;
            this.dataGridView_Summary.AllowUserToResizeRows = false;
            this.dataGridView_Summary.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Summary.ColumnHeadersVisible = false;
            this.dataGridView_Summary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Item,
            this.Column_Value});
            this.dataGridView_Summary.Location = new System.Drawing.Point(12, 64);
            this.dataGridView_Summary.MultiSelect = false;
            this.dataGridView_Summary.Name = "dataGridView_Summary";
            this.dataGridView_Summary.ReadOnly = true;
            this.dataGridView_Summary.RowHeadersVisible = false;
            this.dataGridView_Summary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Summary.Size = new System.Drawing.Size(400, 510);
            this.dataGridView_Summary.TabIndex = 5;
            // 
            // Column_Item
            // 
            this.Column_Item.Name = "Column_Item";
            this.Column_Item.ReadOnly = true;
            this.Column_Item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Item.Width = 250;
            // 
            // Column_Value
            // 
            this.Column_Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Value.Name = "Column_Value";
            this.Column_Value.ReadOnly = true;
            this.Column_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel_GraphTime
            // 
            this.panel_GraphTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_GraphTime.Location = new System.Drawing.Point(422, 64);
            this.panel_GraphTime.Name = "panel_GraphTime";
            this.panel_GraphTime.Size = new System.Drawing.Size(636, 250);
            this.panel_GraphTime.TabIndex = 6;
            this.panel_GraphTime.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_GraphTime_Paint);
            // 
            // panel_GraphAngle
            // 
            this.panel_GraphAngle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_GraphAngle.Location = new System.Drawing.Point(422, 324);
            this.panel_GraphAngle.Name = "panel_GraphAngle";
            this.panel_GraphAngle.Size = new System.Drawing.Size(636, 250);
            this.panel_GraphAngle.TabIndex = 7;
            this.panel_GraphAngle.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_GraphAngle_Paint);
            // 
            // button_ExportCsv
            // 
            this.button_ExportCsv.Location = new System.Drawing.Point(422, 588);
            this.button_ExportCsv.Name = "button_ExportCsv";
            this.button_ExportCsv.Size = new System.Drawing.Size(120, 32);
            this.button_ExportCsv.TabIndex = 8;
            this.button_ExportCsv.Text = "CSV";
            this.button_ExportCsv.UseVisualStyleBackColor = true;
            this.button_ExportCsv.Click += new System.EventHandler(this.button_ExportCsv_Click);
            // 
            // button_SaveSdt
            // 
            this.button_SaveSdt.Location = new System.Drawing.Point(550, 588);
            this.button_SaveSdt.Name = "button_SaveSdt";
            this.button_SaveSdt.Size = new System.Drawing.Size(120, 32);
            this.button_SaveSdt.TabIndex = 9;
            this.button_SaveSdt.Text = "Save";
            this.button_SaveSdt.UseVisualStyleBackColor = true;
            this.button_SaveSdt.Click += new System.EventHandler(this.button_SaveSdt_Click);
            // 
            // button_Setting
            // 
            this.button_Setting.Location = new System.Drawing.Point(678, 588);
            this.button_Setting.Name = "button_Setting";
            this.button_Setting.Size = new System.Drawing.Size(120, 32);
            this.button_Setting.TabIndex = 10;
            this.button_Setting.Text = "Setting";
            this.button_Setting.UseVisualStyleBackColor = true;
            this.button_Setting.Click += new System.EventHandler(this.button_Setting_Click);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(938, 588);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(120, 32);
            this.button_Close.TabIndex = 11;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // Form_HistoryDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1070, 632);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Setting);
            this.Controls.Add(this.button_SaveSdt);
            this.Controls.Add(this.button_ExportCsv);
            this.Controls.Add(this.panel_GraphAngle);
            this.Controls.Add(this.panel_GraphTime);
            this.Controls.Add(this.dataGridView_Summary);
            this.Controls.Add(this.button_Forward);
            this.Controls.Add(this.comboBox_Record);
            this.Controls.Add(this.button_Back);
            this.Controls.Add(this.label_Comment);
            this.Controls.Add(this.label_Tool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_HistoryDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "History Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_HistoryDetails_FormClosing);
            this.Shown += new System.EventHandler(this.Form_HistoryDetails_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Summary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Tool;
        private System.Windows.Forms.Label label_Comment;
        private System.Windows.Forms.Button button_Back;
        private System.Windows.Forms.ComboBox comboBox_Record;
        private System.Windows.Forms.Button button_Forward;
        private System.Windows.Forms.DataGridView dataGridView_Summary;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Value;
        private System.Windows.Forms.Panel panel_GraphTime;
        private System.Windows.Forms.Panel panel_GraphAngle;
        private System.Windows.Forms.Button button_ExportCsv;
        private System.Windows.Forms.Button button_SaveSdt;
        private System.Windows.Forms.Button button_Setting;
        private System.Windows.Forms.Button button_Close;
    }
}
