using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// ToolTip for the help icons. A tip shown with Show stays until it is hidden; after
    /// StopTimerSub a sub timer closes it when its form moves or the cursor leaves the icon.
    /// </summary>
    public class TooltipSub : ToolTip
    {
        private Timer timerSub = new Timer();
        private Control ctrlShown;
        private Form formShown;
        private Point ptFormShown;

        public TooltipSub()
        {
            timerSub.Interval = 100;
            timerSub.Tick += timerSub_Tick;
        }

        /// <summary>
        /// Shows the tip like ToolTip.Show and remembers the control it belongs to.
        /// </summary>
        public new void Show(string text, IWin32Window window, Point point)
        {
            ctrlShown = window as Control;
            base.Show(text, window, point);
        }

        /// <summary>
        /// Watches the tip last shown: it is closed as soon as its form moves, the icon is hidden,
        /// or the cursor is no longer over the icon. Calling it again restarts the watch.
        /// </summary>
        public void StopTimerSub()
        {
            timerSub.Stop();
            formShown = ctrlShown?.FindForm();
            if (formShown == null)
            {
                return;
            }
            ptFormShown = formShown.Location;
            timerSub.Start();
        }

        private void timerSub_Tick(object sender, EventArgs e)
        {
            if (ctrlShown.IsDisposed || formShown.IsDisposed)
            {
                timerSub.Stop();
                return;
            }
            bool bOnIcon = ctrlShown.RectangleToScreen(ctrlShown.ClientRectangle).Contains(Control.MousePosition);
            if (formShown.Location != ptFormShown || !ctrlShown.Visible || !bOnIcon)
            {
                timerSub.Stop();
                Hide(ctrlShown);
            }
        }
    }
}
