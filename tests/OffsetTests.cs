using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace SYNETIX.Tests
{
    /// <summary>
    /// Torque offset calibration: Simulate on the Parameter tab opens Form_Offset through
    /// Form_Main (code 0), whose requests Form_Main serves, against a copy of the example tool.
    /// </summary>
    [CloseLeftoverForms]
    public class OffsetTests : IDisposable
    {
        const string SERIAL = "NH1XC00012345";
        const string OK148 = "2025-01-14 10:00:00 OK Torque=148.6 NoLoad=1440 AfterSnug=38 Pulses=21 Time=2.4 Battery=3 Error=0";
        const string NOK96 = "2025-01-14 10:01:00 NOK Torque=96.4 NoLoad=1420 AfterSnug=12 Pulses=6 Time=1.7 Battery=3 Error=0x1";
        const string OK151 = "2025-01-14 10:02:00 OK Torque=151.2 NoLoad=1395 AfterSnug=41 Pulses=23 Time=2.5 Battery=3 Error=0";
        readonly string cwd = Environment.CurrentDirectory;
        readonly string dir = Path.Combine(Path.GetTempPath(), "synetix-offset-" + Guid.NewGuid().ToString("N"));
        readonly List<Timer> timers = new List<Timer>();
        Form_Main fm;
        /// <summary>Lines added to the example tool's file.</summary>
        string toolLines = "";

        string ToolFile => Path.Combine(dir, "tools", SERIAL + SimulatedTool.EXT_TOOL);
        string Data => Path.Combine(dir, "c:", CommonDefine.DATA_FOLDER_TOP);
        string OffsetDir => Path.Combine(Data, CommonDefine.STR_HISTORY, SERIAL, CommonDefine.STR_OFFSET);
        string Calculating => Path.Combine(OffsetDir, CommonDefine.STR_CALCULATING);
        string Preset => Path.Combine(Data, CommonDefine.STR_PARAMETER, "calib" + CommonDefine.EXT_PRAM);
        ParameterInfo Tool() => SimulatedTool.Load(ToolFile).GetParameter();

        public OffsetTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "tools"));
            Directory.CreateDirectory(Path.Combine(Data, CommonDefine.STR_PARAMETER));
            Directory.CreateDirectory(Path.Combine(Data, CommonDefine.STR_HISTORY));
            Directory.CreateDirectory(Path.Combine(dir, "define"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "define")))
                File.Copy(f, Path.Combine(dir, "define", Path.GetFileName(f)));
            Environment.CurrentDirectory = dir;
            Environment.SetEnvironmentVariable(SimulatedTool.ENV_FOLDER, Path.Combine(dir, "tools"));
            Ui.AutoAnswer(DialogResult.Yes);
            // Pairing: its button is pressed whenever the window is ready for it.
            Timer pair = new Timer { Interval = 200 };
            pair.Tick += (s, e) => Application.OpenForms.OfType<Form_ToolInitialConnection>().Where(f => f.Visible).ToList().ForEach(f => Press(f, "button_Action"));
            pair.Start();
            timers.Add(pair);
            // The result of a calibration on the connected tool's entry is saved as a new preset.
            OnForm<Form_AddPreset>(f => { C<TextBox>(f, "textBox_Name").Text = "calib"; Press(f, "button_Add"); });
        }

        public void Dispose()
        {
            if (File.Exists(ToolFile))
            {
                // Unplugged, so the next test starts without a tool; the program tells so in a
                // notice that stays open.
                File.Delete(ToolFile);
                Ui.WaitFor(() => Application.OpenForms.OfType<Form_MessageDialog>().Any(), 5000);
                Application.OpenForms.OfType<Form_MessageDialog>().ToList().ForEach(f => f.Close());
            }
            timers.ForEach(t => t.Dispose());
            fm?.Dispose();
            Environment.CurrentDirectory = cwd;
            Environment.SetEnvironmentVariable(SimulatedTool.ENV_FOLDER, null);
        }

        static T C<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];
        static void Press(Control root, string name) => C<Button>(root, name).PerformClick();
        static string Tq(double nm) => CommonDefine.ChangeUnitTorqueVal(nm).ToString("F1");
        static string[] Names(string folder) => Directory.Exists(folder)
            ? Directory.GetFiles(folder, "*" + CommonDefine.EXT_SDT).Select(f => f.Substring(f.Length - 10, 6)).OrderBy(s => s).ToArray()
            : new string[0];

        /// <summary>The record whose file name ends with the given "_0000n", as the program reads it back.</summary>
        WorkSummary Record(string end)
        {
            List<WorkSummary> list = new List<WorkSummary>();
            CommonDefine.MakeWorkList(Calculating, ref list);
            return list.Single(w => w.SdtFileName.EndsWith(end + CommonDefine.EXT_SDT));
        }

        /// <summary>Rows of the work list: row 0 the header, then one per record (No. in column 1).</summary>
        static TableLayoutPanel Table(Form_Offset f) => C<TableLayoutPanel>(f, "tableLayoutPanel_WorkList");
        static int Row(Form_Offset f, string no) =>
            Enumerable.Range(1, Table(f).RowCount - 1).Single(r => Table(f).GetControlFromPosition(1, r).Text == no);
        static CheckBox DeleteBox(Form_Offset f, int row) => (CheckBox)Table(f).GetControlFromPosition(0, row);

        /// <summary>A left click on a row's torque cell.</summary>
        static void Pick(Form_Offset f, int row) =>
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Table(f).GetControlFromPosition(2, row), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });

        /// <summary>From now on, every window of type T that opens is handed to act once.</summary>
        void OnForm<T>(Action<T> act) where T : Form
        {
            var done = new HashSet<Form>();
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (T f in Application.OpenForms.OfType<T>().ToList())
                    if (f.Visible && done.Add(f)) act(f);
            };
            t.Start();
            timers.Add(t);
        }

        /// <summary>
        /// The cordless tool is unplugged, fastens the given records and is plugged in again; the
        /// connect report lets Acquire on.
        /// </summary>
        void Fasten(Form_Offset f, string[] work)
        {
            string text = File.ReadAllText(ToolFile);
            File.Delete(ToolFile);
            Assert.True(Ui.WaitFor(() => !C<CheckBox>(f, "checkBox_MinOutMode").Enabled), "unplug not seen");
            File.WriteAllText(ToolFile, text + string.Concat(work.Select(w => "Work=" + w + "\n")));
            Assert.True(Ui.WaitFor(() => C<Button>(f, "button_Acquire").Enabled, 20000), "Acquire not enabled after plugging in");
        }

        /// <summary>
        /// Program start with the example tool plugged in, Parameter tab, Simulate: in Form_Offset a
        /// socket is chosen, the test settings are written, the work records fastened and acquired.
        /// Then body runs on the open form, which is closed with its Close button.
        /// </summary>
        void Calibrate(Action<Form_Offset> body, params string[] work)
        {
            // Windows left open by earlier tests would count as this window's children when the
            // tool is plugged in.
            Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Dispose());
            fm = new Form_Main();
            fm.Show();
            File.WriteAllText(ToolFile, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", SERIAL + SimulatedTool.EXT_TOOL)) + toolLines);
            C<TabControl>(fm, "tabControl_Main").SelectedIndex = 1;
            Assert.True(Ui.WaitFor(() => fm.Controls.Find("button_TorqueSimulate", true).Any(b => b.Enabled && b.Visible), 20000), "Simulate not enabled");

            Exception err = null;
            bool done = false;
            OnForm<Form_Offset>(f =>
            {
                try
                {
                    Ui.Wait(500);
                    // The records the tool held were read into the history and cleared from it.
                    Assert.Empty(SimulatedTool.Load(ToolFile).lstWork);
                    C<ComboBox>(f, "comboBox_SocketLength").SelectedIndex = 1;
                    Press(f, "button_Apply");
                    Assert.True(Ui.WaitFor(() => f.Enabled && Tool().ToolMode == 5 && Tool().TorqueSocketLength == 1), "test settings not written");
                    Fasten(f, work);
                    Press(f, "button_Acquire");
                    Assert.True(Ui.WaitFor(() => Names(OffsetDir).Length + Names(Calculating).Length == work.Length &&
                                                 !Directory.Exists(Path.Combine(OffsetDir, CommonDefine.STR_TEMPORARY)) && f.Enabled, 20000), "not acquired");
                    body(f);
                }
                catch (Exception ex)
                {
                    err = ex;
                }
                if (f.Visible && f.Enabled) Press(f, "button_Close");
                if (f.Visible) f.Close();
                done = true;
            });
            C<Button>(fm, "button_TorqueSimulate").PerformClick();
            Assert.True(Ui.WaitFor(() => done && fm.Enabled, 120000), "calibration did not finish");
            if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
        }

        [Fact]
        public void SimulateCalibratesTheToolAndSavesTheResult()
        {
            double ct = 0, dt = 0;
            Calibrate(f =>
            {
                // NOK records go to Offset\, OK ones to Offset\Calculating and the list.
                Assert.Equal(new[] { "_00002" }, Names(OffsetDir));
                Assert.Equal(new[] { "_00001", "_00003" }, Names(Calculating));
                Assert.Equal(3, Table(f).RowCount);

                C<TextBox>(f, "textBox_ActualTorqueValue").Text = Tq(152);
                Pick(f, Row(f, "1"));
                Press(f, "button_Calculation");
                // Check wrote the result into the chosen record's file only.
                WorkSummary ws = Record("_00001");
                Assert.True(ws.OffsetCalc);
                Assert.Equal(CommonDefine.ChangeNmTorqueVal(double.Parse(Tq(152))), ws.ActualTorque, 9);
                Assert.Equal(ws.ActualTorque * 100 / ws.TorqueResult, ws.Percent, 9);
                Assert.Equal(CommonDefine.ChangeUnitTorqueVal(ws.CTbyPC).ToString("F2"), C<TextBox>(f, "textBox_OffsetCT").Text);
                Assert.Equal(CommonDefine.ChangeUnitTorqueVal(ws.DTbyPC).ToString("F2"), C<TextBox>(f, "textBox_OffsetDT").Text);
                Assert.False(Record("_00003").OffsetCalc);
                ct = ws.CTbyPC;
                dt = ws.DTbyPC;

                Press(f, "button_Apply");
                Assert.True(Ui.WaitFor(() => f.Enabled && Math.Abs(Tool().TorqueOffsetCT - ct) < 1e-6), "result not written to the tool");

                DeleteBox(f, Row(f, "3")).Checked = true;
                Press(f, "button_Delete");
                Assert.Equal(new[] { "_00002", "_00003" }, Names(OffsetDir));
                Assert.Equal(new[] { "_00001" }, Names(Calculating));
                Assert.Equal(2, Table(f).RowCount);
            }, OK148, NOK96, OK151);

            // Closed: the tool is back in its own mode with the new offsets, saved as a preset.
            ParameterInfo tool = Tool();
            Assert.Equal(1, tool.ToolMode);
            Assert.Equal(ct, tool.TorqueOffsetCT, 6);
            Assert.Equal(dt, tool.TorqueOffsetDT, 6);
            ParameterInfo preset = new ParameterInfo();
            Assert.True(CommonDefine.LoadParameter(Preset, ref preset));
            Assert.Equal(new[] { tool.TorqueOffsetCT, tool.TorqueOffsetDT }, new[] { preset.TorqueOffsetCT, preset.TorqueOffsetDT });
            Assert.Equal(new[] { "_00001", "_00002", "_00003" }, Names(OffsetDir));
            Assert.False(Directory.Exists(Calculating));
        }

        [Fact]
        public void CheckOnARecordOfFourPulsesScalesTheToolSlopeAndKeepsItsIntercept()
        {
            toolLines = "Param.TorqueOffsetDT=1.5\n";
            Calibrate(f =>
            {
                WorkSummary before = Record("_00001");
                C<TextBox>(f, "textBox_ActualTorqueValue").Text = Tq(104);
                Pick(f, 1);
                Press(f, "button_Calculation");
                WorkSummary ws = Record("_00001");
                Assert.True(ws.OffsetCalc);
                Assert.Equal(ws.ActualTorque / before.TorqueResult * before.CTinTool, ws.CTbyPC, 9);
                Assert.Equal(1.5, ws.DTbyPC, 9);
            }, "2025-01-14 10:00:00 OK Torque=100 NoLoad=1400 AfterSnug=10 Pulses=4 Time=1.5 Battery=3 Error=0");
        }

        [Fact]
        public void HeaderBoxMarksEveryRowAndDeletingAllWaitsForTheNextAcquire()
        {
            Calibrate(f =>
            {
                C<TextBox>(f, "textBox_ActualTorqueValue").Text = Tq(150);
                DeleteBox(f, 0).Checked = true;
                Assert.True(DeleteBox(f, 1).Checked && DeleteBox(f, 2).Checked);
                Press(f, "button_Delete");
                Assert.Equal(new[] { "_00001", "_00002" }, Names(OffsetDir));
                Assert.Empty(Names(Calculating));
                Assert.Equal(1, Table(f).RowCount);
                Assert.Equal("", C<TextBox>(f, "textBox_ActualTorqueValue").Text);
                Assert.False(C<TextBox>(f, "textBox_ActualTorqueValue").Enabled);
            }, OK148, OK151);
        }
    }
}
