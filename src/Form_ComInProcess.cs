using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Modeless "please wait" window shown while a file or tool operation runs. It has no
    /// buttons; the caller closes (or hides) it when the work is done.
    /// </summary>
    public partial class Form_ComInProcess : Form
    {
        private const int MARGIN = 20;
        private const int WM_CLOSE = 0x0010;

        public Form_ComInProcess(string strMessage)
        {
            InitializeComponent();
            CommonDefine.SetFont4AllControls(this);
            this.label_Message.Text = strMessage;

            // The window fits the message; the progress bar runs under it.
            Size sz = TextRenderer.MeasureText(strMessage, this.label_Message.Font);
            this.label_Message.Size = new Size(sz.Width + 4, sz.Height);
            int iWidth = Math.Max(this.label_Message.Width, 300);
            this.progressBar_Process.Location = new Point(MARGIN, this.label_Message.Bottom + 12);
            this.progressBar_Process.Width = iWidth;
            this.ClientSize = new Size(iWidth + 2 * MARGIN, this.progressBar_Process.Bottom + MARGIN);
        }

        /// <summary>
        /// Mono's Form ignores WM_CLOSE while another modal form is active (the offset and tool
        /// settings windows show this one over themselves), so the callers' Close() disposes it here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CLOSE)
            {
                this.Dispose();
                return;
            }
            base.WndProc(ref m);
        }
    }
}
