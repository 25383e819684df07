namespace SYNETIX
{
    partial class Form_ComInProcess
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
            this.label_Message = new System.Windows.Forms.Label();
            this.progressBar_Process = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label_Message
            // 
            this.label_Message.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Message.Location = new System.Drawing.Point(20, 20);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(300, 28);
            this.label_Message.TabIndex = 0;
            // 
            // progressBar_Process
            // 
            this.progressBar_Process.Location = new System.Drawing.Point(20, 60);
            this.progressBar_Process.MarqueeAnimationSpeed = 30;
            this.progressBar_Process.Name = "progressBar_Process";
            this.progressBar_Process.Size = new System.Drawing.Size(300, 18);
            this.progressBar_Process.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_Process.TabIndex = 1;
            // 
            // Form_ComInProcess
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(340, 98);
            this.ControlBox = false;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.progressBar_Process);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ComInProcess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.ProgressBar progressBar_Process;
    }
}
