using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Xunit.Sdk;

// Forms and CommonDefine's static settings are shared by the whole program, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYNETIX.Tests
{
    /// <summary>
    /// After each test, disposes the windows it left open (hidden progress windows, modeless
    /// notices): Form_Main takes the first open form for the main window, so a leftover form
    /// would take the next test's plug and unplug messages.
    /// </summary>
    public class CloseLeftoverFormsAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest)
        {
            Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Dispose());
        }
    }

    /// <summary>
    /// Test support: answers the modal message windows the program opens, as a user would, and
    /// gives a test a fresh data folder.
    /// </summary>
    static class Ui
    {
        public static DialogResult Answer = DialogResult.Yes;
        /// <summary>Texts of the message windows answered so far.</summary>
        public static readonly List<string> Seen = new List<string>();
        [ThreadStatic] static Timer timer;

        /// <summary>From now on, on this thread, every modal message window is answered with the given result.</summary>
        public static void AutoAnswer(DialogResult answer = DialogResult.Yes)
        {
            Answer = answer;
            Seen.Clear();
            if (timer != null) return;
            timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && (f is Form_MessageDialog || f.GetType().Name.Contains("MessageBox")))
                    {
                        Seen.Add(AllText(f));
                        f.DialogResult = Answer;
                    }
                }
            };
            timer.Start();
        }

        public static string AllText(Control c) =>
            c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(AllText));

        /// <summary>Pumps the message queue for the given time, so timers and posted calls run.</summary>
        public static void Wait(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Pumps the message queue until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> cond, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!cond()) { if (DateTime.Now > end) return false; Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            return true;
        }

        /// <summary>A new empty data folder with History and Parameter, set as the program's data folder.</summary>
        public static string NewDataFolder()
        {
            string top = Path.Combine(Path.GetTempPath(), "synetix-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(top, CommonDefine.STR_HISTORY));
            Directory.CreateDirectory(Path.Combine(top, CommonDefine.STR_PARAMETER));
            CommonDefine.SetTopDataFolderPath(top);
            return top;
        }
    }
}
