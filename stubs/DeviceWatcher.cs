// STAND-IN for Windows' device notifications, not part of the real program: Mono never sends
// WM_DEVICECHANGE. Started by the first port query (System.Management stand-in), it looks at the
// simulated tools folder every 500 ms; when a tool file has appeared or left since the program's
// last port query, it delivers WM_DEVICECHANGE (0x8000 arrival, 0x8004 removal) to the main
// window's WndProc on its UI thread, as Windows does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SYNETIX
{
    internal static class DeviceWatcher
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int POLL_MS = 500;

        private static readonly object objLock = new object();
        private static Thread thWatch;
        private static List<string> lstLastCaption;

        public static string Caption(SimulatedTool st)
        {
            return "USB Serial Device (" + st.Port + ")";
        }

        /// <summary>
        /// Called with every port query; lstCaption is what the program has just seen, so only
        /// later changes are sent. Starts the watch on the first call.
        /// </summary>
        public static void Start(List<string> lstCaption)
        {
            lock (objLock)
            {
                lstLastCaption = new List<string>(lstCaption);
                if (thWatch != null)
                {
                    return;
                }
                thWatch = new Thread(Watch);
                thWatch.IsBackground = true;
                thWatch.Start();
            }
        }

        private static void Watch()
        {
            while (true)
            {
                Thread.Sleep(POLL_MS);
                List<string> lstNow;
                try
                {
                    lstNow = SimulatedTool.LoadAll().Select(Caption).ToList();
                }
                catch (Exception)
                {
                    // The folder could not be listed; look again next time.
                    continue;
                }
                bool bRemoved;
                bool bArrived;
                lock (objLock)
                {
                    bRemoved = lstLastCaption.Except(lstNow).Any();
                    bArrived = lstNow.Except(lstLastCaption).Any();
                }
                if (!bRemoved && !bArrived)
                {
                    continue;
                }
                // Until the main window exists the change stays pending.
                Form_Main fm = FindMainForm();
                if (fm == null)
                {
                    continue;
                }
                if (bRemoved)
                {
                    Deliver(fm, DBT_DEVICEREMOVECOMPLETE);
                }
                if (bArrived)
                {
                    Deliver(fm, DBT_DEVICEARRIVAL);
                }
                lock (objLock)
                {
                    lstLastCaption = lstNow;
                }
            }
        }

        private static Form_Main FindMainForm()
        {
            try
            {
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    Form_Main fm = Application.OpenForms[i] as Form_Main;
                    if (fm != null && fm.IsHandleCreated && !fm.IsDisposed)
                    {
                        return fm;
                    }
                }
            }
            catch (Exception)
            {
                // The form list changed while it was read.
            }
            return null;
        }

        private static void Deliver(Form_Main fm, int iEvent)
        {
            MethodInfo miWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Message).MakeByRefType() }, null);
            // Mono runs a BeginInvoke delegate under the caller's ExecutionContext, whose culture
            // is the start-up language; without the flow it sees the UI thread's, as on Windows.
            using (ExecutionContext.SuppressFlow())
            {
                fm.BeginInvoke(new Action(() =>
                {
                    object[] aobjArg = { Message.Create(fm.Handle, WM_DEVICECHANGE, (IntPtr)iEvent, IntPtr.Zero) };
                    miWndProc.Invoke(fm, aobjArg);
                }));
            }
        }
    }
}
