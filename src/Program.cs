/*
 * Opens the main window only when no other copy of the program holds the named system mutex
 * "SYNETIX". A second copy shows an error box built from resource strings and then exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SYNETIX
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew = true;
            // Requests initial ownership. createdNew is true only when this call created the mutex
            // and therefore holds it; a second process gets false.
            using (Mutex mutex = new Mutex(true, "SYNETIX", out createdNew))
            {
                if(createdNew)
                {
                    try
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new Form_Main());
                    }
                    finally
                    {
                        // Released in finally so the lock is freed even if the form's message loop
                        // throws. Only the owning branch releases it, because a non-owner
                        // releasing it would throw.
                        mutex.ReleaseMutex();
                    }
                }
                else
                {
                    MessageBox.Show(
                            SYNETIX.Properties.Resources.MSG_CPM01 + Environment.NewLine + SYNETIX.Properties.Resources.MSG_CPM02,
                            SYNETIX.Properties.Resources.CMNstrMsgCaptionErr,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                            );
                }
        
            }


        }
    }
}
