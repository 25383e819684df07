using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SYNETIX.Properties;
using Xunit;

namespace SYNETIX.Tests
{
    /// <summary>
    /// The main window: start, exit, File / Option / Help menus, tool list, history list and
    /// grid, preset list. Each test starts Form_Main on its own data folder holding stored history (no
    /// tool plugged in) and drives the handlers its controls raise; file and folder dialogs are answered
    /// from a timer with the path a user would pick.
    /// </summary>
    [CloseLeftoverForms]
    public class MainWindowTests : IDisposable
    {
        const string SN = "NH1XC00012345", OTHER = "NH1XP00000001";     // models EYFNH1XC, EYFNH1XP
        const string OLD = "20250114091203", NEW = "20250115080000";
        readonly string top = Ui.NewDataFolder();
        readonly string oldTools = Environment.GetEnvironmentVariable(SimulatedTool.ENV_FOLDER);
        readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();
        Form_Main fm;
        Exception crash;

        string App => top + "-app";
        string Conf => Path.Combine(App, CommonDefine.STR_SYNETIX + ".conf");
        string Hist(params string[] p) => Path.Combine(new[] { top, CommonDefine.STR_HISTORY }.Concat(p).ToArray());
        string Preset(string name) => Path.Combine(top, CommonDefine.STR_PARAMETER, name + CommonDefine.EXT_PRAM);
        DataGridView Grid => F<DataGridView>("dataGridView_History");
        List<string> Serials => F<List<ToolInformation>>("lstToolInfo").Select(t => t.SerialNumber).ToList();
        List<string> Titles(string list = "lstHistoryInfo") => F<List<UserControl_HistoryList.HistParaListInfo>>(list).Select(h => h.strTagTitle).ToList();

        public MainWindowTests()
        {
            Environment.SetEnvironmentVariable(SimulatedTool.ENV_FOLDER, Path.Combine(top, "no-tools"));
            // An exception escaping a handler fails the test instead of opening a modal error window.
            Application.ThreadException += OnCrash;
            Ui.AutoAnswer(DialogResult.Yes);
        }

        void OnCrash(object sender, ThreadExceptionEventArgs e) => crash = e.Exception;

        public void Dispose()
        {
            timers.ForEach(t => t.Dispose());
            // Also the progress windows the program hides and leaves open (Form_Main.Display.cs): the
            // next test's main window must be the first open form, as WndProc expects.
            Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Dispose());
            CommonDefine.UnitSelNo = 0;
            Environment.SetEnvironmentVariable(SimulatedTool.ENV_FOLDER, oldTools);
            Application.ThreadException -= OnCrash;
            if (crash != null) throw new Exception("The program failed", crash);
        }

        /// <summary>Starts the program on the test's data folder.</summary>
        void Open()
        {
            fm = new Form_Main();
            fm.SettingInformation.DataFolderPath = top;
            // Settings file and log go beside the data folder, not into the machine's settings folder.
            typeof(Form_Main).GetField("strAppDataFolder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fm, App);
            fm.Show();
            Assert.NotNull(F<UserControl_HistoryList>("uctrHistoryList"));
        }

        /// <summary>One record as SaveWorkInfo writes it: 159-byte summary (data ID, number,
        /// date 2025-01-14 09:12:no, OK, target/max/min/result torque), 120-byte parameter block, no samples.</summary>
        static void Sdt(string dir, int no, double torque)
        {
            Directory.CreateDirectory(dir);
            using (var w = new BinaryWriter(File.Create(Path.Combine(dir, no.ToString("D5") + CommonDefine.EXT_SDT))))
            {
                w.Write((byte)1); w.Write((uint)no); w.Write(new byte[] { 25, 1, 14, 0, 9, 12, (byte)no }); w.Write(true); w.Write((byte)0);
                foreach (double d in new[] { 150, 999.9, 0, torque }) w.Write(d);
                w.Write(new byte[159 - 46 + 120]);
            }
        }

        /// <summary>A stored tool: History\serial with its marker, and records 1 and 2 in each dated folder.</summary>
        static string Tool(string dataTop, string serial, params string[] folders)
        {
            string dir = Path.Combine(dataTop, CommonDefine.STR_HISTORY, serial);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT), "");
            foreach (string f in folders) { Sdt(Path.Combine(dir, f), 1, 148.6); Sdt(Path.Combine(dir, f), 2, 151.2); }
            return dir;
        }

        /// <summary>A preset with the EYFNH1XC model defaults.</summary>
        static void SavePreset(string file, string comment)
        {
            ParameterInfo pi = new ParameterInfo();
            CommonDefine.ReadParameterInfoFromFile(CommonDefine.ListModelType.IndexOf("EYFNH1XC"), ref pi);
            pi.Comment = comment;
            Assert.True(CommonDefine.SaveParameter(file, pi));
        }

        T F<T>(string name) => (T)typeof(Form_Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fm);
        void Call(string handler, params object[] args) => typeof(Form_Main).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, args);
        void Menu(string handler) => Call(handler, null, EventArgs.Empty);
        void MouseDown(string handler) => Call(handler, null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        void Button(string handler, int code, int row) => Call(handler, null, new CommonDefine.ButtonClickEventArgs(code, row, null, CommonDefine.UC_HISTORYLIST));
        void Select(string handler, int row) => Call(handler, null, new CommonDefine.SelectTagEventArgs(row));
        void Tick(int row) => Call("dataGridView_History_CellClick", null, new DataGridViewCellEventArgs(0, row));
        bool Shown(string text) => Ui.Seen.Any(s => s.Contains(text));
        static IEnumerable<string> Files(string dir) => Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal);
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => All(x).Prepend(x));

        /// <summary>Clicks a history entry; a dated folder's records are then in the grid.</summary>
        void SelectHistory(string title)
        {
            F<TabControl>("tabControl_Main").SelectedIndex = 0;
            Select("CallBackSelectHistoryEvent", Titles().IndexOf(title));
            if (title != CommonDefine.OPEN_FILE_TAG) Assert.True(Ui.WaitFor(() => F<bool>("bCallBackSelectHistoryEventComplete")));
        }

        /// <summary>Starts with tool SN stored, selects it and its history folder OLD (records 2, 1; comment "batch 7").</summary>
        void OpenOnHistory()
        {
            Tool(top, SN, OLD);
            File.WriteAllText(Hist(SN, OLD, CommonDefine.COMMENT_FILE), "batch 7\r\n", Encoding.UTF8);
            Open();
            Select("CallBackSelectToolEvent", Serials.IndexOf(SN));
            SelectHistory(OLD);
        }

        /// <summary>The next modal window that <paramref name="which"/> accepts is handed to <paramref name="act"/>.</summary>
        void OnModal(Func<Form, bool> which, Action<Form> act)
        {
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && which(x));
                if (f == null) return;
                t.Stop();
                try { act(f); } catch { f.DialogResult = DialogResult.Cancel; }
            };
            t.Start();
            timers.Add(t);
        }

        /// <summary>The dialog in this Form_Main field is answered with the path: a folder is set and OK
        /// given; a file name is typed and Open/Save pressed.</summary>
        void Pick(string dialogField, string path) => OnModal(f => f.GetType().Name == "DialogForm", f =>
        {
            if (F<object>(dialogField) is FolderBrowserDialog fb) { fb.SelectedPath = path; f.DialogResult = DialogResult.OK; return; }
            All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(f).OfType<Button>().First(b => new[] { "Save", "Open" }.Contains(b.Text.Replace("&", ""))).PerformClick();
        });

        [Fact]
        public void StartListsStoredToolsOnTheSavedTab()
        {
            Tool(top, SN, OLD);
            Open();
            Assert.Contains("Ver.1.06.01", fm.Text);
            Assert.Equal(new[] { Resources.FMNstrOpenTool, SN }, Serials);
            Assert.Equal(fm.SettingInformation.ActiveTab, F<TabControl>("tabControl_Main").SelectedIndex);
            Assert.True(File.Exists(Path.Combine(App, CommonDefine.STR_SYNETIX + ".log")));
        }

        [Fact]
        public void StartHidesTheLeastRecentlyUsedToolsBeyondNine()
        {
            // Access times lie ahead, so listing the folders does not change them (relatime).
            for (int i = 0; i < 11; i++)
                Directory.SetLastAccessTime(Tool(top, "NH1XC" + i.ToString("D8"), OLD), DateTime.Now.AddHours(1 + i));
            Open();
            Assert.Equal(10, Serials.Count);
            Assert.True(Directory.Exists(Hist(".NH1XC00000000")) && Directory.Exists(Hist(".NH1XC00000001")));
            Assert.Contains("NH1XC00000002", Serials);
        }

        [Fact]
        public void ExitAsksFirstThenSavesTheSettings()
        {
            Open();
            Ui.AutoAnswer(DialogResult.Cancel);
            Menu("ExitToolStripMenuItem_Click");
            Assert.True(fm.Visible);
            Assert.False(File.Exists(Conf));
            Ui.AutoAnswer(DialogResult.Yes);
            Menu("ExitToolStripMenuItem_Click");
            Assert.True(fm.IsDisposed);
            Assert.Contains(top, File.ReadAllText(Conf));
        }

        [Fact]
        public void DataFolderChangeCreatesItsFoldersAndListsItsTools()
        {
            OpenOnHistory();
            string other = top + "-other";
            Tool(other, SN, NEW);
            Pick("folderBrowserDialog", other);
            Menu("SettingFolderToolStripMenuItem_Click");
            Assert.True(Shown(Resources.MSG_FMN20));
            Assert.Equal(other, CommonDefine.TopDataFolderPath);
            Assert.Equal(other, fm.SettingInformation.DataFolderPath);
            Assert.True(Directory.Exists(Path.Combine(other, CommonDefine.STR_PARAMETER)));
            Assert.Contains(SN, Serials);
            // The selected entry is not in the new folder: nothing of the old folder stays to comment on.
            Assert.False(F<Button>("button_HistoryComment").Enabled);
            Assert.Empty(F<List<WorkSummary>>("lstWorkSummary"));
        }

        [Fact]
        public void BackupCopiesHistoryAndPresetsIntoADatedMarkedFolder()
        {
            Tool(top, SN, OLD);
            SavePreset(Preset("p1"), "");
            File.WriteAllText(Path.Combine(top, "other.txt"), "");
            Open();
            string dest = top + "-backup";
            Directory.CreateDirectory(dest);
            Pick("folderBrowserDialog", dest);
            Menu("ToolStripMenuItem_Backup_Click");
            Assert.True(Ui.WaitFor(() => Shown(Resources.MSG_FMN22)));
            string set = Directory.GetDirectories(dest).Single();
            Assert.True(File.Exists(Path.Combine(set, CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT)));
            Assert.True(File.Exists(Path.Combine(set, CommonDefine.STR_HISTORY, SN, OLD, "00002.sdt")));
            Assert.True(File.Exists(Path.Combine(set, CommonDefine.STR_PARAMETER, "p1.pmt")));
            Assert.False(File.Exists(Path.Combine(set, "other.txt")));
        }

        [Fact]
        public void RestoreNeedsTheMarkerAddsNewToolsAndOnlyMissingFiles()
        {
            Tool(top, SN, OLD);
            File.Delete(Hist(SN, OLD, "00002.sdt"));
            byte[] kept = File.ReadAllBytes(Hist(SN, OLD, "00001.sdt"));
            string set = top + "-set";
            Tool(set, SN, OLD);
            Sdt(Path.Combine(set, CommonDefine.STR_HISTORY, SN, OLD), 1, 99.9);
            Tool(set, OTHER, NEW);
            Directory.CreateDirectory(Path.Combine(set, CommonDefine.STR_PARAMETER));
            Open();
            Pick("folderBrowserDialog", set);
            Menu("ToolStripMenuItem_Restore_Click");
            Assert.True(Shown(Resources.FMNmnsDataRestore));     // warning: not a backup folder
            Assert.False(File.Exists(Hist(SN, OLD, "00002.sdt")));
            File.WriteAllText(Path.Combine(set, CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT), "");
            Pick("folderBrowserDialog", set);
            Menu("ToolStripMenuItem_Restore_Click");
            Assert.True(Ui.WaitFor(() => Shown(Resources.MSG_FMN25)));
            Assert.Equal(new[] { "00001.sdt", "00002.sdt" }, Files(Hist(SN, OLD)));
            Assert.Equal(kept, File.ReadAllBytes(Hist(SN, OLD, "00001.sdt")));
            Assert.Contains(OTHER, Serials);
        }

        [Fact]
        public void OptionsOkAppliesAndSavesTheNewUnitAndLanguage()
        {
            Open();
            void Options(params string[] ticks)
            {
                OnModal(f => f is Form_Option, f =>
                {
                    foreach (string t in ticks) ((RadioButton)f.Controls.Find(t, true)[0]).Checked = true;
                    ((Button)f.Controls.Find("button_Done", true)[0]).PerformClick();
                });
                Menu("optionToolStripMenuItem_Click");
            }
            Options("radioButton_Inlbs", "radioButton_Japanese");
            Assert.Equal(1, CommonDefine.UnitSelNo);
            Assert.Contains("[In.lbs]", Grid.Columns["Column_TorqueResult"].HeaderText);
            byte[] conf = File.ReadAllBytes(Conf);                  // version, language, unit
            Assert.Equal(0, BitConverter.ToInt32(conf, 8));
            Assert.Equal(1, BitConverter.ToInt32(conf, 12));
            Assert.Equal("JP", Resources.CMNstrLanguage);
            string tab = F<TabControl>("tabControl_Main").TabPages[0].Text;
            Assert.Equal(Resources.ResourceManager.GetString("FMNtabHistory", new System.Globalization.CultureInfo("ja-JP")), tab);
            Assert.NotEqual(Resources.ResourceManager.GetString("FMNtabHistory", new System.Globalization.CultureInfo("en-US")), tab);
            // A tool plugged in now is paired in the new language.
            string tool = Path.Combine(top, "no-tools", SN + ".tool");
            Directory.CreateDirectory(Path.GetDirectoryName(tool));
            File.WriteAllText(tool, "Port=COM8\nSerialNumber=" + SN + "\nToolMode=1\nClock=+0\n");
            Form pairing = null;
            Assert.True(Ui.WaitFor(() => (pairing = Application.OpenForms.OfType<Form_ToolInitialConnection>().FirstOrDefault()) != null));
            Assert.Equal(Resources.ResourceManager.GetString("CMNbtnPairing", new System.Globalization.CultureInfo("ja-JP")), pairing.Text);
            ((Button)pairing.Controls.Find("button_Cancel", true)[0]).PerformClick();      // closes the tool's port
            Assert.True(Ui.WaitFor(() => pairing.IsDisposed));
            File.Delete(tool);
            Options("radioButton_English");
            Assert.Equal("US", Resources.CMNstrLanguage);
        }

        [Fact]
        public void HelpMenuShowsManualsCompatibleToolsAndVersion()
        {
            Open();
            Menu("UserManualToolStripMenuItem_Click");
            Menu("CompatibleToolsToolStripMenuItem_Click");
            Menu("SoftwareVersionToolStripMenuItem_Click");
            Assert.Contains(Ui.Seen, s => CommonDefine.ListItemTool.All(s.Contains) && s.Contains(Resources.FMNmnsManualAreaOthers));
            Assert.Contains(Ui.Seen, s => CommonDefine.ListModelType.All(s.Contains));
            Assert.True(Shown("Version 1.06.01"));
        }

        [Fact]
        public void SelectingAToolListsItsHistoryNewestFirstAndDeletesFoldersWithoutRecords()
        {
            Tool(top, SN, OLD, NEW);
            string empty = Hist(SN, "20250116000000");
            Directory.CreateDirectory(empty);
            File.WriteAllText(Path.Combine(empty, CommonDefine.COMMENT_FILE), "only a comment");
            Open();
            Select("CallBackSelectToolEvent", Serials.IndexOf(SN));
            Assert.Equal(new[] { CommonDefine.OPEN_FILE_TAG, NEW, OLD }, Titles());
            Assert.Contains("January/15/2025 08:00:00", Ui.AllText(F<UserControl_HistoryList>("uctrHistoryList")));
            Assert.False(Directory.Exists(empty));
        }

        [Fact]
        public void HideRenamesAndDeleteRemovesTheToolFolder()
        {
            Tool(top, SN, OLD);
            Tool(top, OTHER, OLD);
            string gone = Tool(top, "NH1XC00000002", OLD);
            Open();
            Button("CallBackClickBtnFromUCTLEvent", CommonDefine.MENUSTRIP_HIDE, Serials.IndexOf(SN));
            Assert.DoesNotContain(SN, Serials);
            Assert.True(Directory.Exists(Hist("." + SN)));
            Button("CallBackClickBtnFromUCTLEvent", CommonDefine.MENUSTRIP_DELETE, Serials.IndexOf(OTHER));
            Assert.True(Ui.WaitFor(() => !Serials.Contains(OTHER) && fm.Enabled));
            Assert.False(Directory.Exists(Hist(OTHER)));
            // A folder already removed outside the program: the tool still leaves the list.
            Directory.Delete(gone, true);
            Button("CallBackClickBtnFromUCTLEvent", CommonDefine.MENUSTRIP_DELETE, Serials.IndexOf("NH1XC00000002"));
            Assert.True(Ui.WaitFor(() => !Serials.Contains("NH1XC00000002") && fm.Enabled));
        }

        [Fact]
        public void HistoryFolderShowsItsRecordsNewestFirstAndTakesAComment()
        {
            OpenOnHistory();
            Assert.Contains("09:12:03", F<Label>("label_HistoryTitle").Text);
            Assert.Equal("batch 7", F<Label>("label_HistoryComment").Text);
            Assert.Equal(2, Grid.RowCount);
            Assert.Equal("2", Grid[1, 0].Value.ToString());
            var box = F<TextBox>("textBox_HistoryComment");
            Menu("button_HistoryComment_Click");
            box.Text = new string('x', 61);             // over 60 bytes: refused
            Call("textBox_Comment_KeyDown", box, new KeyEventArgs(Keys.Return));
            Assert.Equal("batch 7", File.ReadAllLines(Hist(SN, OLD, CommonDefine.COMMENT_FILE))[0]);
            box.Text = "line A";
            Call("textBox_Comment_KeyDown", box, new KeyEventArgs(Keys.Return));
            Assert.Equal("line A", File.ReadAllLines(Hist(SN, OLD, CommonDefine.COMMENT_FILE))[0]);
            Assert.Equal("line A", F<Label>("label_HistoryComment").Text);
        }

        [Fact]
        public void DeletingAHistoryFolderRemovesItFromDiskAndList()
        {
            Tool(top, SN, OLD, NEW);
            Open();
            Select("CallBackSelectToolEvent", Serials.IndexOf(SN));
            Button("CallBackClickBtnFromUCHLEvent", CommonDefine.MENUSTRIP_DELETE, Titles().IndexOf(NEW));
            Assert.True(Ui.WaitFor(() => !Directory.Exists(Hist(SN, NEW)) && fm.Enabled));
            Assert.Equal(new[] { CommonDefine.OPEN_FILE_TAG, OLD }, Titles());
        }

        [Fact]
        public void CsvExportWritesTheTickedRowsAndClearsTheTicks()
        {
            OpenOnHistory();
            Tick(1);
            Pick("saveFileDialog_History", top + "-rows.csv");
            MouseDown("ToolStripMenuItem_CSV_MouseDown");
            Assert.True(Ui.WaitFor(() => Shown(Resources.CMNstrMsgCaptionExport) && fm.Enabled));
            string[] lines = File.ReadAllLines(top + "-rows.csv");
            Assert.Equal(new[] { "20250114 09:12", "batch 7" }, lines.Take(2));
            Assert.Equal(4, lines.Length);
            Assert.StartsWith(SN + ",1,", lines[3]);
            Assert.DoesNotContain(true, F<List<bool>>("lstCheckBokDGV"));
        }

        [Fact]
        public void ZdtExportThenImportGivesTheSameRecordsAndRefusesPathsOutside()
        {
            OpenOnHistory();
            byte[] rec = File.ReadAllBytes(Hist(SN, OLD, "00002.sdt"));
            Tick(0);
            Pick("saveFileDialog_History", top + "-rows.zdt");
            MouseDown("ToolStripMenuItem_SDT_MouseDown");
            Assert.True(Ui.WaitFor(() => Shown(Resources.CMNstrMsgCaptionExport) && fm.Enabled));
            Directory.Delete(Hist(SN, OLD), true);
            Pick("openFileDialog_List", top + "-rows.zdt");
            SelectHistory(CommonDefine.OPEN_FILE_TAG);
            Assert.True(Ui.WaitFor(() => Shown(Resources.MSG_CEC05) && Grid.RowCount == 1));
            Assert.Equal(new[] { "00002.sdt", CommonDefine.COMMENT_FILE }, Files(Hist(SN, OLD)));
            Assert.Equal(rec, File.ReadAllBytes(Hist(SN, OLD, "00002.sdt")));
            Assert.Equal("batch 7", F<Label>("label_HistoryComment").Text);
            using (var w = new BinaryWriter(File.Create(top + "-bad.zdt")))   // folder name leaving the tool folder
            {
                w.Write(1.0601); w.Write(SN); w.Write(OLD); w.Write(Path.Combine("..", "..", "evil")); w.Write(""); w.Write(0);
            }
            Pick("openFileDialog_List", top + "-bad.zdt");
            SelectHistory(CommonDefine.OPEN_FILE_TAG);
            Assert.True(Ui.WaitFor(() => Shown(Resources.CMNstrMsgCaptionZdtErr) && fm.Enabled));
            Assert.False(Directory.Exists(Path.Combine(top, "evil")));
        }

        [Fact]
        public void DeletingTickedRecordsRemovesTheirFilesThenTheEmptyFolder()
        {
            OpenOnHistory();
            Tick(0);
            MouseDown("deleteToolStripMenuItem_MouseDown");
            Assert.True(Ui.WaitFor(() => !File.Exists(Hist(SN, OLD, "00002.sdt")) && fm.Enabled));
            Assert.Equal(1, Grid.RowCount);
            Assert.True(File.Exists(Hist(SN, OLD, "00001.sdt")));
            Tick(0);
            MouseDown("deleteToolStripMenuItem_MouseDown");
            Assert.True(Ui.WaitFor(() => !Directory.Exists(Hist(SN, OLD)) && fm.Enabled));
            Assert.Equal(new[] { CommonDefine.OPEN_FILE_TAG }, Titles());
        }

        [Fact]
        public void SelectedPresetShowsItsCommentAndRenamesWithItsFileButNotOntoAnother()
        {
            SavePreset(Preset("p1"), "torque check");
            SavePreset(Preset("p3"), "");
            Open();
            Select("CallBackSelectParameterEvent", Titles("lstParameterInfo").IndexOf("p1"));
            Assert.Equal("p1", F<Label>("label_ParameterTitle").Text);
            Assert.Equal("torque check", F<Label>("label_ParameterComment").Text);
            var rows = F<UserControl_HistoryList>("uctrParameterList").Controls.OfType<TableLayoutPanel>().Single();
            void Rename(string to)      // the list's Rename menu item, typing, Enter
            {
                var tag = (UserControl_HistoryTag)rows.GetControlFromPosition(0, Titles("lstParameterInfo").IndexOf("p1"));
                tag.StartEditTagName();
                TextBox box = tag.Controls.OfType<TextBox>().Single();
                box.Text = to;
                typeof(UserControl_HistoryTag).GetMethod("textBox_Title_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tag, new object[] { box, new KeyEventArgs(Keys.Return) });
            }
            Ui.AutoAnswer(DialogResult.OK);
            Rename("p3");
            Assert.True(Shown(Resources.CMNstrMsgCaptionErr));
            Assert.True(File.Exists(Preset("p1")));
            Rename("p2");
            Assert.True(File.Exists(Preset("p2")) && !File.Exists(Preset("p1")));
            Assert.Contains("p2", Titles("lstParameterInfo"));
            Assert.Equal("p2", F<Label>("label_ParameterTitle").Text);
        }

        [Fact]
        public void DeletingAPresetRemovesItsFileAndEntry()
        {
            SavePreset(Preset("p1"), "");
            Open();
            Button("CallBackClickBtnFromUCPLEvent", CommonDefine.MENUSTRIP_DELETE, Titles("lstParameterInfo").IndexOf("p1"));
            Assert.False(File.Exists(Preset("p1")));
            Assert.DoesNotContain("p1", Titles("lstParameterInfo"));
        }
    }
}
