/*
 * Drives the main window's parameter tab end to end. Each test builds a throwaway working folder
 * with its own copy of the define folder and data folders, points the program's tools folder
 * there, starts Form_Main, and can plug in a simulated tool by writing a tool file. Presets are
 * written and read back through CommonDefine.SaveParameter and LoadParameter, so the assertions
 * check both what the editor shows and what lands on disk. Private Form_Main members are reached
 * by reflection to click list entries and raise handlers directly, and polling timers answer
 * pop-up windows as they open. Dispose undoes the folder, variable and working-directory changes
 * for the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SYNETIX.Tests
{
    /// <summary>
    /// Parameter tab (UserControl_Parameter inside Form_Main): its jobs and the rules they rest on.
    /// Each test starts the program in a fresh working folder (its own define\ copy and data folder);
    /// a simulated tool is plugged in by writing its file into the tools folder.
    /// </summary>
    [CloseLeftoverForms]
    public class ParameterTests : IDisposable
    {
        /// <summary>
        /// Captured when the test instance is built so Dispose can restore the process-wide working
        /// directory and tools-folder variable, which the constructor overwrites.
        /// </summary>
        readonly string cwd = Environment.CurrentDirectory, toolsDir = Environment.GetEnvironmentVariable("SYNETIX_TOOLS_DIR");
        /// <summary>
        /// A new GUID per test instance, so a folder a failed delete left behind never collides
        /// with the next test's.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "synetix-param-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every polling timer OnForm starts is kept here so Dispose can stop it; a timer left
        /// running would keep answering dialogs opened by later tests.
        /// </summary>
        readonly List<Timer> timers = new List<Timer>();
        Form_Main fm;

        /// <summary>
        /// The single simulated tool file; writing it plugs the tool in and deleting it unplugs it.
        /// </summary>
        string ToolFile => Path.Combine(dir, "tools", "t.tool");
        /// <summary>
        /// Presets live under a folder literally named c: inside the working folder, the same
        /// layout the constructor creates; for example, Preset("p1") is dir, then c:, the data top
        /// folder, the parameter folder, then p1 with the preset extension.
        /// </summary>
        string Preset(string name) => Path.Combine(dir, "c:", CommonDefine.DATA_FOLDER_TOP, CommonDefine.STR_PARAMETER, name + CommonDefine.EXT_PRAM);
        /// <summary>
        /// LastOrDefault takes the newest parameter control in the panel; it is null until
        /// Form_Main has built one, which Start waits for.
        /// </summary>
        UserControl_Parameter Ucp => C<Panel>(fm, "panel_Parameter").Controls.OfType<UserControl_Parameter>().LastOrDefault();
        string Title => C<Label>(fm, "label_ParameterTitle").Text;

        public ParameterTests()
        {
            // The folders the program expects: tools, the preset folder (taken as the directory of
            // a dummy preset path), the history folder and define.
            Directory.CreateDirectory(Path.Combine(dir, "tools"));
            Directory.CreateDirectory(Path.GetDirectoryName(Preset("x")));
            Directory.CreateDirectory(Path.Combine(dir, "c:", CommonDefine.DATA_FOLDER_TOP, CommonDefine.STR_HISTORY));
            Directory.CreateDirectory(Path.Combine(dir, "define"));
            // Copies the define files shipped beside the test binaries, so the program reads model
            // data from this test's folder.
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "define")))
                File.Copy(f, Path.Combine(dir, "define", Path.GetFileName(f)));
            // Must come after the copies and folders, because the program resolves define and c:
            // relative to the current directory.
            Environment.CurrentDirectory = dir;
            Environment.SetEnvironmentVariable("SYNETIX_TOOLS_DIR", Path.Combine(dir, "tools"));
            // Every message box is answered Yes until a test sets Ui.Answer otherwise.
            Ui.AutoAnswer(DialogResult.Yes);
            // Pairing: the button counts only once the tool's serial is shown, so it is pressed until the window goes.
            OnForm<Form_ToolInitialConnection>(f => Press(f, "button_Action"), true);
        }

        public void Dispose()
        {
            // Only a test that plugged a tool has an unplug to wait for.
            if (File.Exists(ToolFile))
            {
                File.Delete(ToolFile);      // unplug, so the next test starts without a tool
                // Waits until no entry in the parameter list still has iType -1, then gives the
                // program half a second to settle before its notice is closed.
                Ui.WaitFor(() => Entries.All(n => n.iType != -1));
                Ui.Wait(500);
                // and close the notice it leaves open (a window in front changes how the next plug-in is handled)
                Application.OpenForms.OfType<Form_MessageDialog>().ToList().ForEach(f => f.Dispose());
            }
            // Timers are stopped before the window goes, so none ticks against a disposed form.
            timers.ForEach(t => t.Dispose());
            fm?.Dispose();
            Environment.CurrentDirectory = cwd;
            Environment.SetEnvironmentVariable("SYNETIX_TOOLS_DIR", toolsDir);
            // A delete that fails with an IOException is ignored, so cleanup never fails the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        void Start()
        {
            fm = new Form_Main();
            fm.Show();
            // Form_Main builds the parameter control after Show; waiting here guarantees Ucp is
            // non-null for every later step.
            Assert.True(Ui.WaitFor(() => Ucp != null));
            // as a user: the Parameter tab (the saved settings may open another), once the window has settled
            C<TabControl>(fm, "tabControl_Main").SelectedIndex = 1;
            // Gives the tab switch time to finish before the test touches controls.
            Ui.Wait(300);
        }

        /// <summary>Plugs in an EYFNH1XC tool; the program pairs it and shows its parameters.</summary>
        void Plug(string lines = "")
        {
            // Fixed tool keys; extra lines such as Param.TorqueTarget=120 become the tool's stored
            // parameters.
            File.WriteAllText(ToolFile, "Port=COM7\nSerialNumber=NH1XC00012345\nToolMode=1\nClock=+0\n" + lines);
            // Pairing counts as done once the title reads the connected-tool text; waits up to 20
            // s and reports the actual title on failure.
            Assert.True(Ui.WaitFor(() => Title == Properties.Resources.FMNstrConnectedTool, 20000), Title);
        }

        /// <summary>The defaults of model EYFNH1XC (define\NH1XC.idfn).</summary>
        static ParameterInfo ModelDefaults()
        {
            ParameterInfo pi = new ParameterInfo();
            // The model's position in ListModelType picks the define file the defaults come from.
            CommonDefine.ReadParameterInfoFromFile(CommonDefine.ListModelType.IndexOf("EYFNH1XC"), ref pi);
            return pi;
        }

        /// <summary>
        /// Form_Main's private parameter list, read by reflection; Select finds titles in it and
        /// Dispose checks its iType values.
        /// </summary>
        List<UserControl_HistoryList.HistParaListInfo> Entries => (List<UserControl_HistoryList.HistParaListInfo>)Field("lstParameterInfo");

        /// <summary>Clicks the entry with this title in the parameter list.</summary>
        void Select(string title) =>
            Call("CallBackSelectParameterEvent", fm, new CommonDefine.SelectTagEventArgs(Entries.FindIndex(n => n.strTagTitle == title)));

        /// <summary>
        /// Reaches private instance members by name; if a name isn't found, GetField or GetMethod
        /// returns null and the call throws.
        /// </summary>
        object Field(string name) => typeof(Form_Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fm);
        void Call(string name, params object[] args) =>
            typeof(Form_Main).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, args);
        /// <summary>
        /// Searches the whole control tree and takes the first match; an unknown name throws an
        /// index error.
        /// </summary>
        static T C<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];
        static void Press(Control root, string name) => C<Button>(root, name).PerformClick();

        /// <summary>From now on, every window of type T that opens is handed to act once (or on every tick).</summary>
        void OnForm<T>(Action<T> act, bool always = false) where T : Form
        {
            // Forms already handed to act, so each window is handled once unless always is set.
            var done = new HashSet<Form>();
            // A Windows Forms timer, so act runs on the UI thread and may touch controls directly.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // ToList snapshots OpenForms because act may close a form mid-loop; done.Add runs
                // first, so a form is recorded even when always is set, and hidden forms are
                // skipped.
                foreach (T f in Application.OpenForms.OfType<T>().ToList())
                    if (f.Visible && (done.Add(f) || always)) act(f);
            };
            t.Start();
            timers.Add(t);
        }

        /// <summary>
        /// Formats a torque given in Nm the way the editor shows it: converted to the current unit,
        /// one decimal, so 123.4 Nm shows as 123.4 when the unit is Nm.
        /// </summary>
        static string Tq(double nm) => CommonDefine.ChangeUnitTorqueVal(nm).ToString("F1");
        TextBox Box(string name) => C<TextBox>(Ucp, name);
        static ParameterInfo Load(string file)
        {
            ParameterInfo pi = new ParameterInfo();
            // The load must succeed, otherwise the test fails here rather than comparing empty
            // values.
            Assert.True(CommonDefine.LoadParameter(file, ref pi));
            return pi;
        }

        /// <summary>Preset p1: model EYFNH1XC with a non-default value in every field the editor shows.</summary>
        void MakePresetP1()
        {
            // Starts from the model defaults so fields the editor doesn't show still hold valid
            // values.
            ParameterInfo pi = ModelDefaults();
            pi.Comment = "line A";
            pi.TorqueTarget = 123.4; pi.TorqueMAXlimit = 140; pi.TorqueMINlimit = 100; pi.TorqueMaxTolerance = 13.5; pi.TorqueMinTolerance = -19;
            pi.TorqueOffsetCT = 55.5; pi.TorqueOffsetDT = 1.25;
            pi.AngleShutOff = true; pi.AngleNLmaxlimit = 5000; pi.AngleNLminlimit = 10; pi.AngleASmaxlimit = 900; pi.AngleASminlimit = 5;
            pi.RpmNoLoadValue = 1700; pi.RpmVariableSpeedCont = true; pi.SnugMode = 2; pi.SnugPointTorque = 30.5;
            pi.WaveDataSaveTiming = 3; pi.DisableReverse = true; pi.RundownErrDetecValue = 1.5; pi.RetightPrevention = 0.5;
            pi.SnugDetectDelay = 0.2; pi.CrossThreadReduction = 1; pi.SSUStiming = 0.3; pi.CancelBeforeSnug = true; pi.Buzzer = 2;
            Assert.True(CommonDefine.SaveParameter(Preset("p1"), pi));
        }

        /// <summary>Starts the program and clicks preset p1.</summary>
        void StartWithP1()
        {
            MakePresetP1();
            Start();
            Select("p1");
        }

        /// <summary>Starts with p1 loaded, then edits as a user does: a radio click, then a typed target.</summary>
        void EditP1(double target)
        {
            StartWithP1();
            // A real control event first, then the typed target; the save button turning enabled
            // is the sign that the editor registered the edit.
            C<RadioButton>(Ucp, "radioButton_OthersBuzzerOK").PerformClick();
            Box("textBox_TorqueTargetValue").Text = Tq(target);
            Assert.True(Ui.WaitFor(() => C<Button>(fm, "button_ParameterSave").Enabled));
        }

        [Fact]
        public void ConnectedToolShowsItsParameters()
        {
            Start();
            Plug("Param.TorqueTarget=120\n");
            // The shown target is the 120 from the tool file's Param line, converted to the
            // display unit.
            Assert.Equal(Tq(120), Box("textBox_TorqueTargetValue").Text);
            Assert.Equal("EYFNH1XC", C<Label>(Ucp, "label_ModelType").Text);
            Assert.True(C<Button>(Ucp, "button_TorqueSimulate").Enabled);
        }

        [Fact]
        public void PresetLoadsIntoTheEditor()
        {
            StartWithP1();
            Assert.Equal("p1", Title);
            Assert.Equal("line A", C<Label>(fm, "label_ParameterComment").Text);
            Assert.Equal(Tq(123.4), Box("textBox_TorqueTargetValue").Text);
            Assert.True(C<RadioButton>(Ucp, "radioButton_SnugPointTorque").Checked);
        }

        [Fact]
        public void ExportedCsvImportsBackAsAPreset()
        {
            StartWithP1();
            // Export button, below its save dialog; then "Open File", below its open dialog.
            string csv = Path.Combine(dir, "p1.csv");
            // EditParameTextAll must succeed so that ParamEditInfo holds the values shown in the
            // boxes before the CSV is written from them under the current title.
            Assert.Equal(CommonDefine.SYNETIX_RESULT.OK, Ucp.EditParameTextAll());
            Assert.True(new ExportCsv(1).Write_ParameterInformation(Ucp.ParamEditInfo, csv, Title));
            ParameterInfo before = Load(Preset("p1"));
            // Deleting the preset shows that the import recreates the file instead of finding the
            // old one.
            File.Delete(Preset("p1"));
            string name = "";
            ParameterInfo pi = new ParameterInfo();
            // Reading the CSV into the preset folder returns the preset name stored in the file
            // and writes the preset there.
            Assert.True(new ExportCsv(1).Read_ParameterInformation(csv, Path.GetDirectoryName(Preset("p1")), ref name, ref pi));
            Assert.Equal("p1", name);
            ParameterInfo after = Load(Preset("p1"));
            Assert.Equal(before.TorqueTarget, after.TorqueTarget);
            Assert.Equal(before.TorqueOffsetCT, after.TorqueOffsetCT);
            Assert.Equal(before.SnugMode, after.SnugMode);
            Assert.Equal(before.Buzzer, after.Buzzer);
        }

        [Fact]
        public void CreateNewMakesAPresetWithModelDefaults()
        {
            Start();
            Plug();
            // Answers the name dialog that the create-new entry opens.
            OnForm<Form_AddPreset>(f => { C<TextBox>(f, "textBox_Name").Text = "new1"; Press(f, "button_Add"); });
            Select(CommonDefine.CREATE_NEW_TAG);
            Assert.Equal("new1", Title);
            ParameterInfo pi = Load(Preset("new1"));
            Assert.Equal(ModelDefaults().TorqueTarget, pi.TorqueTarget);
            // The new preset's ToolMode is expected to be 1, the value the plugged tool reports.
            Assert.Equal(1, pi.ToolMode);
        }

        [Fact]
        public void FineTuneStepsEditTheOffsetsAndMarkEditing()
        {
            StartWithP1();
            Press(Ucp, "button_CTtuneUpPlus");       // one step of CTtuneStep (1 %): CT / 1.01
            Assert.Equal("+1", Box("textBox_TorqueFineTuneCT").Text);
            // 55.5 / 1.01 = 54.9505, shown to two decimals as 54.95.
            Assert.Equal((55.5 / 1.01).ToString("F2"), Box("textBox_TorqueOffsetCT").Text);
            Press(Ucp, "button_DTtuneUpPlus");       // one step of DTtuneVal (0.1 Nm): DT - 0.1
            // 1.25 - 0.1 gives 1.15 at two decimals.
            Assert.Equal((1.25 - 0.1).ToString("F2"), Box("textBox_TorqueOffsetDT").Text);
            // The edit shows as the editing suffix on the title.
            Assert.True(Ui.WaitFor(() => Title == "p1 " + Properties.Resources.FMNstrEditing));
            Assert.True(C<Button>(fm, "button_ParameterSave").Enabled);
        }

        [Fact]
        public void ApplyWritesTheEditedParametersToTheTool()
        {
            Start();
            Plug();
            // Typed but not saved: Apply sends the editor's values, not a preset's.
            Box("textBox_TorqueTargetValue").Text = Tq(130);
            // Presses OK in the confirmation window that Apply opens.
            OnForm<Form_ConfirmParam>(f => Press(f, "button_OK"));
            Press(fm, "button_ParameterApply");
            // Ui.Seen collects the texts of messages shown; the write counts as finished once
            // MSG_CSM13 appears.
            Assert.True(Ui.WaitFor(() => Ui.Seen.Any(t => t.Contains(Properties.Resources.MSG_CSM13))));
            // The tool file stores the target in Nm as typed, 130, whatever the display unit is.
            Assert.Contains("Param.TorqueTarget=130\n", File.ReadAllText(ToolFile));
        }

        [Fact]
        public void SaveOverwritesThePreset()
        {
            EditP1(125);
            Press(fm, "button_ParameterSave");
            ParameterInfo pi = Load(Preset("p1"));
            Assert.Equal(125, pi.TorqueTarget);
            // Buzzer 1 comes from the OK radio click in EditP1; p1 was saved with 2.
            Assert.Equal(1, pi.Buzzer);
            Assert.Equal("p1", Title);
        }

        [Fact]
        public void ValueOutsideTheModelRangeIsRefusedAndItsBoxMarked()
        {
            EditP1(250.1);      // EYFNH1XC.rdfn: shut-off torque 50-250 Nm
            Press(fm, "button_ParameterSave");
            // The refusal shows an error-captioned message, marks the box, and leaves 123.4 in the
            // file.
            Assert.Contains(Ui.Seen, t => t.StartsWith(Properties.Resources.CMNstrMsgCaptionErr));
            Assert.Equal(CommonDefine.TbAttentionColor, Box("textBox_TorqueTargetValue").BackColor);
            Assert.Equal(123.4, Load(Preset("p1")).TorqueTarget);
        }

        [Fact]
        public void AddToPresetKeepsEveryField()
        {
            StartWithP1();
            string name = "p2";
            // The lambda reads name when each dialog opens, so changing name later makes the same
            // handler type p1 into the second dialog.
            OnForm<Form_AddPreset>(f => { C<TextBox>(f, "textBox_Name").Text = name; C<TextBox>(f, "textBox_Comment").Text = "line B"; Press(f, "button_Add"); });
            Press(fm, "button_ParameterAdd2Preset");
            Assert.Equal("p2", Title);
            ParameterInfo p1 = Load(Preset("p1")), p2 = Load(Preset("p2"));
            Assert.Equal("line B", p2.Comment);
            // Compares every public property except Comment by value and names the first one that
            // differs.
            foreach (PropertyInfo p in typeof(ParameterInfo).GetProperties().Where(p => p.Name != "Comment"))
                Assert.True(Equals(p.GetValue(p1), p.GetValue(p2)), p.Name + ": " + p.GetValue(p1) + " -> " + p.GetValue(p2));
            // Declining to replace p1 leaves p2 in the editor: the next plain save goes to p2.
            name = "p1";
            // No declines replacing the existing p1; it is set back to Yes straight after so later
            // prompts are accepted.
            Ui.Answer = DialogResult.No;
            Press(fm, "button_ParameterAdd2Preset");
            Ui.Answer = DialogResult.Yes;
            C<RadioButton>(Ucp, "radioButton_OthersBuzzerOK").PerformClick();
            Box("textBox_TorqueTargetValue").Text = Tq(125);
            Assert.True(Ui.WaitFor(() => C<Button>(fm, "button_ParameterSave").Enabled));
            Press(fm, "button_ParameterSave");
            // p1 keeps its old target because the save went to p2, the preset still in the editor.
            Assert.Equal(123.4, Load(Preset("p1")).TorqueTarget);
            Assert.Equal(125, Load(Preset("p2")).TorqueTarget);
        }

        [Fact]
        public void CommentIsCheckedAndKeptUntilSaved()
        {
            StartWithP1();
            TextBox tb = C<TextBox>(fm, "textBox_ParameterComment");
            Press(fm, "button_ParameterComment");
            tb.Text = new string('x', 61);          // over 60 bytes: refused
            // Calls the private key handler directly, as pressing Return in the box would.
            Call("textBox_Comment_KeyDown", tb, new KeyEventArgs(Keys.Return));
            Assert.Equal("line A", C<Label>(fm, "label_ParameterComment").Text);
            tb.Text = "line C";
            Call("textBox_Comment_KeyDown", tb, new KeyEventArgs(Keys.Return));
            Assert.Equal("line C", C<Label>(fm, "label_ParameterComment").Text);
            Assert.Equal("line C", Ucp.ParamEditInfo.Comment);
            Assert.True(Ui.WaitFor(() => Title == "p1 " + Properties.Resources.FMNstrEditing));
            // The new comment lives only in the editor until it is saved; the file still has line
            // A.
            Assert.Equal("line A", Load(Preset("p1")).Comment);
        }

        [Fact]
        public void InitializeWritesTheModelDefaultsToTheTool()
        {
            Start();
            Plug("Param.TorqueTarget=120\n");
            // Raises the menu's MouseDown handler with a single left click, the path that writes
            // the model defaults.
            Call("ToolStripMenuItem_Parameter_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Formatted with the default double-to-text conversion, the same way the tool file's
            // Param lines are matched.
            string dflt = "Param.TorqueTarget=" + ModelDefaults().TorqueTarget + "\n";
            Assert.True(Ui.WaitFor(() => File.ReadAllText(ToolFile).Contains(dflt)));
            Assert.Equal(Tq(ModelDefaults().TorqueTarget), Box("textBox_TorqueTargetValue").Text);
        }

        [Fact]
        public void UnitChangeConvertsTheShownTorque()
        {
            StartWithP1();
            // UnitSelNo is static and shared by other tests, so the finally block restores it.
            int unit = CommonDefine.UnitSelNo;
            try
            {
                // Switches to whichever unit isn't current: 1 becomes 2, anything else becomes 1.
                CommonDefine.UnitSelNo = unit == 1 ? 2 : 1;          // as Form_Option's OK does, then Form_Main
                Ucp.ChangeOption(new SettingInfo { Unit = CommonDefine.UnitSelNo });
                Assert.Equal(Tq(123.4), Box("textBox_TorqueTargetValue").Text);
                // Guards against a conversion that changes nothing: the shown text must differ
                // from the Nm figure.
                Assert.NotEqual("123.4", Box("textBox_TorqueTargetValue").Text);
                Assert.Equal(CommonDefine.StrTorqueUnit, C<Label>(Ucp, "label_UnitTorque1").Text);
            }
            finally
            {
                CommonDefine.UnitSelNo = unit;
            }
        }

        [Fact]
        public void SimulateAndSelectFromGraphRaiseTheirEvents()
        {
            MakePresetP1();
            // The control as Form_Main builds and joins it, for a connected tool of the preset's model with a history.
            using (Form host = new Form())
            {
                // Built without Form_Main and pointed at the preset folder, so p1 can be selected
                // from it.
                var ucp = new UserControl_Parameter(Path.GetDirectoryName(Preset("p1")));
                host.Controls.Add(ucp);
                host.Show();
                Ui.Wait(300);
                var events = new List<CommonDefine.ButtonClickEventArgs>();
                ucp.ButtonClickEvent += (s, e) => events.Add(e);
                string comment = "";
                // Loads preset p1 as a list selection would; the comment is returned through the
                // ref argument.
                ucp.SelectList(new UserControl_HistoryList.HistParaListInfo(1, 1, "p1"), null, ref comment);
                ucp.ChangeOption(new SettingInfo { Unit = CommonDefine.UnitSelNo });
                ucp.EnableSimulate(true);
                ucp.EnableSelectFromGraph(true);
                // Snug point input mode; this click is why the second event carries SnugMode 1,
                // where p1 had 2.
                C<RadioButton>(ucp, "radioButton_SnugPointInput").PerformClick();
                Press(ucp, "button_TorqueSimulate");
                Press(ucp, "button_SelectFromGraph");
                // Two events in press order: BUTTON_SIMULATE, then 1 for select-from-graph.
                Assert.Equal(new[] { CommonDefine.BUTTON_SIMULATE, 1 }, events.Select(e => e.ClickButton));
                Assert.Equal(123.4, events[0].ParameterInfo.TorqueTarget);
                Assert.Equal(1, events[1].ParameterInfo.SnugMode);
            }
        }
    }
}
