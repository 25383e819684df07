namespace SYNETIX
{
	partial class Form_SelectTool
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
			this.label_Guide = new System.Windows.Forms.Label();
			this.listView_Tool = new System.Windows.Forms.ListView();
			this.columnHeader_Model = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Serial = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Connection = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_LastAccess = new System.Windows.Forms.ColumnHeader();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pictureBox1.Location = new System.Drawing.Point(0, 352);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(560, 48);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label_Guide
			// 
			this.label_Guide.Location = new System.Drawing.Point(12, 12);
			this.label_Guide.Name = "label_Guide";
			this.label_Guide.Size = new System.Drawing.Size(536, 20);
			this.label_Guide.TabIndex = 1;
			// 
			// listView_Tool
			// 
			this.listView_Tool.CheckBoxes = true;
			this.listView_Tool.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader_Model,
			this.columnHeader_Serial,
			this.columnHeader_Connection,
			this.columnHeader_LastAccess});
			this.listView_Tool.FullRowSelect = true;
			this.listView_Tool.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView_Tool.HideSelection = false;
			this.listView_Tool.Location = new System.Drawing.Point(12, 40);
			this.listView_Tool.MultiSelect = false;
			this.listView_Tool.Name = "listView_Tool";
			this.listView_Tool.Size = new System.Drawing.Size(536, 300);
			this.listView_Tool.TabIndex = 2;
			this.listView_Tool.UseCompatibleStateImageBehavior = false;
			this.listView_Tool.View = System.Windows.Forms.View.Details;
			this.listView_Tool.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_Tool_ItemChecked);
			// 
			// columnHeader_Model
			// 
			this.columnHeader_Model.Text = "Model";
			this.columnHeader_Model.Width = 150;
			// 
			// columnHeader_Serial
			// 
			this.columnHeader_Serial.Text = "Serial number";
			this.columnHeader_Serial.Width = 140;
			// 
			// columnHeader_Connection
			// 
			this.columnHeader_Connection.Text = "Connection";
			this.columnHeader_Connection.Width = 110;
			// 
			// columnHeader_LastAccess
			// 
			this.columnHeader_LastAccess.Text = "Last access";
			this.columnHeader_LastAccess.Width = 130;
			// 
			// button_OK
			// 
			this.button_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_OK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_OK.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_OK.Location = new System.Drawing.Point(374, 357);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(84, 37);
			this.button_OK.TabIndex = 100;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = false;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_Cancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_Cancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_Cancel.Location = new System.Drawing.Point(464, 357);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(84, 37);
			this.button_Cancel.TabIndex = 101;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = false;
			// 
			// Form_SelectTool
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(560, 400);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.listView_Tool);
			this.Controls.Add(this.label_Guide);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_SelectTool";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tools";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label_Guide;
		private System.Windows.Forms.ListView listView_Tool;
		private System.Windows.Forms.ColumnHeader columnHeader_Model;
		private System.Windows.Forms.ColumnHeader columnHeader_Serial;
		private System.Windows.Forms.ColumnHeader columnHeader_Connection;
		private System.Windows.Forms.ColumnHeader columnHeader_LastAccess;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
	}
}
