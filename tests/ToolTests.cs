/*
 * Exercises ScrewDriverManagement against a simulated tool whose state lives in a file copied into
 * a fresh temp tools folder, with the folder environment variable pointing there. StartAndPair
 * answers the pairing windows from a UI-thread timer and waits for the job event that delivers the
 * tool list, recording which prompt each window showed. Async results are waited for by pumping
 * the UI until the tasks complete, with a Windows Forms synchronization context installed so
 * continuations run on the UI thread. Dispose restores the variable and the previous context and
 * removes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SYNETIX.Tests
{
    /// <summary>
    /// The tool on its USB serial port (start, pairing, unplugging, reading records, writing parameters), through
    /// ScrewDriverManagement as Form_Main drives it, against a copy of the example simulated tool.
    /// </summary>
    [CloseLeftoverForms]
    public class ToolTests : IDisposable
    {
        /// <summary>
        /// The serial of the example tool file; it also names the tool file and its history folder.
        /// </summary>
        const string SERIAL = "NH1XC00012345";
        readonly string toolsDir = Path.Combine(Path.GetTempPath(), "synetix-tools-" + Guid.NewGuid().ToString("N"));
        readonly string toolFile;
        /// <summary>
        /// Both this variable and the synchronization context are process-wide, so Dispose puts
        /// back the values captured here.
        /// </summary>
        readonly string oldToolsDir = Environment.GetEnvironmentVariable(SimulatedTool.ENV_FOLDER);
        readonly SynchronizationContext oldContext = SynchronizationContext.Current;
        /// <summary>What the pairing window showed each time the test pressed its action button.</summary>
        readonly List<string> prompts = new List<string>();
        readonly List<ScrewDriverManagement.ToolInfoEventArgs> plugEvents = new List<ScrewDriverManagement.ToolInfoEventArgs>();
        System.Windows.Forms.Timer clicker;

        public ToolTests()
        {
            // The stand-in reads the folder variable on every look-up, so setting it here is enough.
            Directory.CreateDirectory(toolsDir);
            toolFile = Path.Combine(toolsDir, SERIAL + SimulatedTool.EXT_TOOL);
            // Each test edits its own copy, so changes never reach the shared example file.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", SERIAL + SimulatedTool.EXT_TOOL), toolFile);
            Environment.SetEnvironmentVariable(SimulatedTool.ENV_FOLDER, toolsDir);
            // The program's awaits continue on the UI thread, as in the running program.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Ui.AutoAnswer(DialogResult.OK);
            // Run first so a pairing window left by a failed earlier test doesn't hold the port.
            CancelPairings();
            Ui.NewDataFolder();
        }

        /// <summary>
        /// Cancels any pairing still waiting for a press (left by a failed test), so its port is free.
        /// </summary>
        static void CancelPairings()
        {
            // Asks each pairing window to close, then waits up to 3 s without failing if one
            // stays.
            Application.OpenForms.OfType<Form_ToolInitialConnection>().ToList().ForEach(f => f.Close());
            Ui.WaitFor(() => !Application.OpenForms.OfType<Form_ToolInitialConnection>().Any(), 3000);
        }

        public void Dispose()
        {
            // The clicker is stopped first so it can't press a window while cleanup runs.
            clicker?.Dispose();
            CancelPairings();
            Environment.SetEnvironmentVariable(SimulatedTool.ENV_FOLDER, oldToolsDir);
            SynchronizationContext.SetSynchronizationContext(oldContext);
            Directory.Delete(toolsDir, true);
        }

        /// <summary>
        /// Starts the tool list as Form_Main's start does and presses the pairing window's action
        /// button (after typing the digits into the serial entry when it is shown) until the list is
        /// built. Returns the list entry of the tool.
        /// </summary>
        ToolInformation StartAndPair(out ScrewDriverManagement sdm, string digits = null)
        {
            // One clicker at a time: a second StartAndPair replaces the first one's.
            clicker?.Dispose();
            clicker = new System.Windows.Forms.Timer { Interval = 100 };
            clicker.Tick += (s, e) =>
            {
                foreach (Form_ToolInitialConnection f in Application.OpenForms.OfType<Form_ToolInitialConnection>().Where(f => f.Visible).ToList())
                {
                    Control Named(string name) => f.Controls.Find(name, true)[0];
                    // Classifies the window by what is visible, clock before serial before plain
                    // pairing; tests compare the distinct sequence of these names.
                    prompts.Add(Named("panel_Clock").Visible ? "clock" : Named("textBox_SerialNumber").Visible ? "serial" : "pairing");
                    // The digits are typed only when the serial entry is visible.
                    if (Named("textBox_SerialNumber").Visible) Named("textBox_SerialNumber").Text = digits;
                    ((Button)Named("button_Action")).PerformClick();
                }
            };
            clicker.Start();
            List<ToolInformation> list = null;
            sdm = new ScrewDriverManagement(null);
            // The job event hands over the finished list; a non-null list ends the wait below.
            sdm.ToolInfoJobEvent += (s, e) => list = e.Tinfo;
            sdm.ToolInfoPlugEvent += (s, e) => plugEvents.Add(e);
            sdm.MakeToolList(CommonDefine.HistoryFolderPath, true, false);
            Assert.True(Ui.WaitFor(() => list != null), "the tool list was not built");
            // Pairing must be over: no pairing window may still be open once the list has arrived.
            Assert.Empty(Application.OpenForms.OfType<Form_ToolInitialConnection>());
            // Assert.Single also requires that exactly one tool was found.
            return Assert.Single(list);
        }

        [Fact]
        public void ToolPluggedInAtStartPairsAndAsksOnceToSetItsClock()
        {
            // A fixed clock value in the tool file is what brings up the clock prompt below.
            File.WriteAllLines(toolFile, File.ReadAllLines(toolFile).Select(l => l.StartsWith("Clock=") ? "Clock=2025-01-14 09:00:00" : l));

            ToolInformation tool = StartAndPair(out _);
            Assert.True(tool.Connected);
            // Port and maintenance alarm as given by the example tool file, and parameters were
            // read.
            Assert.Equal(new object[] { SERIAL, "COM3", 500, true }, new object[] { tool.SerialNumber, tool.COMname, tool.MainteIntervalAlarm, tool.ParameterInfo != null });
            Assert.True(File.Exists(Path.Combine(CommonDefine.HistoryFolderPath, SERIAL, CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT)));
            // Distinct keeps first-seen order, so the pairing prompt must come before the clock
            // prompt.
            Assert.Equal(new[] { "pairing", "clock" }, prompts.Distinct());

            // The clock was set when the prompt was answered: the next start pairs with one press.
            prompts.Clear();
            Assert.True(StartAndPair(out _).Connected);
            Assert.Equal(new[] { "pairing" }, prompts.Distinct());
        }

        [Fact]
        public void ToolWithoutSerialPairsUnderTheSerialEntered()
        {
            // A blank SerialNumber line makes pairing ask for the serial.
            File.WriteAllLines(toolFile, File.ReadAllLines(toolFile).Select(l => l.StartsWith("SerialNumber=") ? "SerialNumber=" : l));

            // Types the serial without its first five characters; the assertions expect the full
            // serial back.
            ToolInformation tool = StartAndPair(out _, SERIAL.Substring(5));
            Assert.Contains("serial", prompts);
            Assert.True(tool.Connected);
            Assert.Equal(SERIAL, tool.SerialNumber);
            Assert.True(Directory.Exists(Path.Combine(CommonDefine.HistoryFolderPath, SERIAL)));
        }

        [Fact]
        public void UnpluggedToolIsNotConnectedAndListedDisconnected()
        {
            ToolInformation tool = StartAndPair(out ScrewDriverManagement sdm);
            // Removing the file is what unplugs the tool.
            File.Delete(toolFile);

            ScrewDriverManagement.ScrewDriverResult r = Done(sdm.GetWorkInfoFromTool("COM3", SERIAL));
            Assert.False(r.bResult);
            Assert.Equal(Properties.Resources.MSG_CSM07, r.strDialogMessage);

            sdm.PlugUnplugUSB(false, "", 0, false, null, false);
            Assert.True(Ui.WaitFor(() => plugEvents.Count > 0));
            // The first plug event must carry AddRemove 2, and the list entry is cleared.
            Assert.Equal(2, plugEvents[0].AddRemove);
            Assert.False(tool.Connected);
            Assert.Equal("", tool.COMname);
        }

        [Fact]
        public void RecordsReadFromToolListWithTheirValues()
        {
            StartAndPair(out ScrewDriverManagement sdm);

            ScrewDriverManagement.ScrewDriverResult read = Done(sdm.GetWorkInfoFromTool("COM3", SERIAL));
            Assert.True(read.bResult, read.strDialogMessage);
            List<WorkSummary> list = new List<WorkSummary>();
            // Records land in the folder named by read.strFolderName under the serial's history
            // folder.
            Assert.True(CommonDefine.MakeWorkList(Path.Combine(CommonDefine.HistoryFolderPath, SERIAL, read.strFolderName), ref list));

            // As in the example tool's Work lines, oldest first.
            list = list.OrderBy(w => w.WorkNumber).ToList();
            Assert.Equal(new uint[] { 1, 2, 3, 4, 5 }, list.Select(w => w.WorkNumber));
            Assert.Equal(new[] { true, true, false, true, false }, list.Select(w => w.WorkResult));
            Assert.Equal(new DateTime(2025, 1, 14, 9, 15, 10), list[2].WorkDateTime);
            // Torques are compared within 0.1 using Near.
            Assert.Equal(new[] { 148.6, 151.2, 96.4, 149.9, 150.3 }, list.Select(w => w.TorqueResult), new Near(0.1));
            Assert.Equal(new double[] { 1440, 1395, 1420, 1460, 310 }, list.Select(w => w.AngleNoLoad));
            Assert.Equal(new ushort[] { 21, 23, 6, 22, 22 }, list.Select(w => w.PulseNumber));
            Assert.Equal(new double[] { 2400, 2500, 1700, 2400, 1200 }, list.Select(w => w.FasteningTime));   // ms, from Time=<s>
            Assert.Equal(0x20000u, list[4].ErrorMessage);
        }

        [Fact]
        public void ParametersWrittenToToolReadBackOnNextPairing()
        {
            ToolInformation tool = StartAndPair(out ScrewDriverManagement sdm);
            // A clone, so the tool entry keeps the values it read while pi is changed.
            ParameterInfo pi = tool.ParameterInfo.Clone();
            pi.TorqueTarget = 120.0;
            pi.HitsNumber = 7;

            Assert.True(Done(sdm.SetParameterToTool("COM3", pi)).bResult);
            Assert.Contains(Ui.Seen, t => t.Contains(Properties.Resources.MSG_CSM13));

            // A fresh pairing reads the parameters from the tool file again.
            ParameterInfo back = StartAndPair(out _).ParameterInfo;
            Assert.Equal(new object[] { 120.0, 7 }, new object[] { back.TorqueTarget, back.HitsNumber });
        }

        static T Done<T>(Task<T> task)
        {
            // Waits with Ui.WaitFor before reading Result, so Result never blocks the UI thread
            // the task's continuations run on.
            Assert.True(Ui.WaitFor(() => task.IsCompleted));
            return task.Result;
        }

        class Near : IEqualityComparer<double>
        {
            readonly double tolerance;
            public Near(double t) { tolerance = t; }
            public bool Equals(double a, double b) => Math.Abs(a - b) <= tolerance;
            /// <summary>
            /// Every hash is 0, so each comparison falls through to Equals; a tolerance comparison
            /// isn't transitive, so no finer hash could agree with it.
            /// </summary>
            public int GetHashCode(double d) => 0;
        }
    }
}
