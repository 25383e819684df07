using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SYNETIX.Tests
{
    /// <summary>
    /// Record details (Form_HistoryDetails), the tool settings it hosts and the snug point from a
    /// graph, and the waveform view of an offset record. Each test starts the program in
    /// a fresh working folder whose data folder holds two history folders of a plugged-in
    /// simulated tool.
    /// </summary>
    [CloseLeftoverForms]
    public class DetailsTests : IDisposable
    {
        const string SERIAL = "NH1XC00012345";
        /// <summary>The record's samples (angle in degrees, torque AD): 2 Nm up to 300 degrees, then
        /// 25, 50, 75 and 100 Nm; the third of these turns no further than the one before.</summary>
        static readonly int[,] Wave = { { 0, 41 }, { 60, 41 }, { 120, 41 }, { 180, 41 }, { 240, 41 }, { 300, 41 },
                                        { 310, 512 }, { 320, 1024 }, { 320, 1536 }, { 330, 2048 } };
        readonly string cwd = Environment.CurrentDirectory;
        readonly string dir = Path.Combine(Path.GetTempPath(), "synetix-hd-" + Guid.NewGuid().ToString("N"));
        readonly List<Timer> timers = new List<Timer>();
        Form_Main fm;

        string ToolFile => Path.Combine(dir, "tools", SERIAL + ".tool");
        string Folder(string name) => Path.Combine(dir, "c:", CommonDefine.DATA_FOLDER_TOP, CommonDefine.STR_HISTORY, SERIAL, name);
        DataGridView Grid => C<DataGridView>(fm, "dataGridView_History");

        public DetailsTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "c:", CommonDefine.DATA_FOLDER_TOP, CommonDefine.STR_PARAMETER));
            Directory.CreateDirectory(Path.Combine(dir, "define"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "define")))
                File.Copy(f, Path.Combine(dir, "define", Path.GetFileName(f)));
            // The tool's records: 3, 4, 5 in the newer folder, 1 and 2 in the older one.
            for (int no = 1; no <= 5; no++) WriteRecord(Folder(no > 2 ? "20250114100000" : "20250113100000"), no);
            Directory.CreateDirectory(Path.GetDirectoryName(ToolFile));
            File.WriteAllText(ToolFile, "Port=COM8\nSerialNumber=" + SERIAL + "\nToolMode=1\nClock=+0\n");
            Environment.CurrentDirectory = dir;
            Environment.SetEnvironmentVariable("SYNETIX_TOOLS_DIR", Path.GetDirectoryName(ToolFile));
            Ui.AutoAnswer(DialogResult.Yes);
            When<Form_ToolInitialConnection>(f => C<Button>(f, "button_Action").PerformClick(), false);
        }

        public void Dispose()
        {
            File.Delete(ToolFile);      // unplug, so the next test starts without a tool
            Ui.Wait(1500);
            timers.ForEach(t => t.Dispose());
            fm?.Dispose();
            Environment.CurrentDirectory = cwd;
            Environment.SetEnvironmentVariable("SYNETIX_TOOLS_DIR", null);
        }

        /// <summary>
        /// Writes record no as ScrewDriverManagement.SaveWorkInfo lays it out: the
        /// 159-byte summary (shut-off 100 Nm, result 100 Nm), the tool's 120-byte parameter block
        /// (CT 40, DT 0, shut-off torque AD 2048, no-load angle 300) and 8 bytes per sample.
        /// </summary>
        static void WriteRecord(string folder, int no)
        {
            Directory.CreateDirectory(folder);
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(folder, no.ToString("D5") + CommonDefine.EXT_SDT))))
            {
                w.Write((byte)0x02); w.Write((uint)no);
                w.Write(new byte[] { 25, 1, 14, 0, 9, 10, (byte)no, 1, 0 });    // date, 0, time, OK, no NOK bits
                foreach (double d in new double[] { 100, 120, 80, 100, 400, 0, 300, 99, 0, 30 }) w.Write(d);
                w.Write((ushort)5); w.Write(0.5); w.Write((ushort)3); w.Write(0u); w.Write(40.0); w.Write(0.0);
                w.Write(new byte[33]);
                byte[] p = new byte[120];
                BitConverter.GetBytes(300u).CopyTo(p, 14);
                BitConverter.GetBytes((ushort)Wave.GetLength(0)).CopyTo(p, 32);
                p[48] = 1;
                BitConverter.GetBytes((ushort)2048).CopyTo(p, 56);
                BitConverter.GetBytes((ushort)4000).CopyTo(p, 78);
                w.Write(p);
                for (int i = 0; i < Wave.GetLength(0); i++)
                    foreach (int v in new[] { i * 500, Wave[i, 0], Wave[i, 1], i }) w.Write((ushort)v);
            }
        }

        /// <summary>Starts the program; the plugged-in tool pairs and is listed with its history.</summary>
        void Start()
        {
            fm = new Form_Main();
            fm.Show();
            Assert.True(Ui.WaitFor(() => ((List<ToolInformation>)Field("lstToolInfo")).Any(t => t.Connected), 20000), string.Join(" | ", Ui.Seen));
        }

        /// <summary>Selects the newer history folder, then double-clicks the row; act runs on the
        /// details window, which it must close.</summary>
        void OpenDetails(int row, Action<Form_HistoryDetails> act)
        {
            Start();
            var hist = (List<UserControl_HistoryList.HistParaListInfo>)Field("lstHistoryInfo");
            Call("CallBackSelectHistoryEvent", fm, new CommonDefine.SelectTagEventArgs(hist.FindIndex(h => h.iType == CommonDefine.HIST_DATA)));
            Assert.True(Ui.WaitFor(() => Grid.Rows.Count == 3));
            When(act);
            Call("dataGridView_History_CellClick", Grid, new DataGridViewCellEventArgs(1, row));
            Call("dataGridView_History_CellDoubleClick", Grid, new DataGridViewCellEventArgs(1, row));
        }

        object Field(string name) => typeof(Form_Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fm);
        void Call(string name, params object[] args) =>
            typeof(Form_Main).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, args);
        /// <summary>Raises a control's event as a user's action does (OnMouseClick, OnSelectionChangeCommitted …).</summary>
        static void Raise(Control c, string on, EventArgs e) =>
            c.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        static T C<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];
        static string No(Form_HistoryDetails hd) => (string)C<DataGridView>(hd, "dataGridView_Summary").Rows[0].Cells[1].Value;
        static bool[] BackFwd(Control f) => new[] { C<Button>(f, "button_Back").Enabled, C<Button>(f, "button_Forward").Enabled };

        /// <summary>Hands the next shown window of type T to act (on every timer tick if once is false).</summary>
        void When<T>(Action<T> act, bool once = true) where T : Form
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                if (once) t.Stop();
                act(f);
            };
            t.Start();
            timers.Add(t);
        }

        /// <summary>Pixels of the torque line drawn in a graph panel.</summary>
        static int TorquePixels(Control panel)
        {
            using (Bitmap bmp = new Bitmap(panel.Width, panel.Height))
            {
                panel.DrawToBitmap(bmp, new Rectangle(Point.Empty, panel.Size));
                int n = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).ToArgb() == WaveGraph.ColorY.ToArgb()) n++;
                return n;
            }
        }

        [Fact]
        public void DetailsShowTheRecordAndMoveToNeighbouringRecordsAndFolders()
        {
            var seen = new List<object>();
            OpenDetails(1, hd =>
            {
                seen.Add(No(hd)); seen.Add(BackFwd(hd)); seen.Add(TorquePixels(C<Panel>(hd, "panel_GraphAngle")) > 100);
                ComboBox cb = C<ComboBox>(hd, "comboBox_Record");
                cb.SelectedIndex = 2;
                Raise(cb, "OnSelectionChangeCommitted", EventArgs.Empty);
                Ui.WaitFor(() => No(hd) == "3");
                seen.Add(No(hd));
                C<Button>(hd, "button_Forward").PerformClick();     // older folder; the last one
                Ui.WaitFor(() => No(hd) == "2");
                seen.Add(No(hd)); seen.Add(BackFwd(hd));
                C<Button>(hd, "button_Back").PerformClick();        // newer folder; before it only fixed entries
                Ui.WaitFor(() => No(hd) == "5");
                seen.Add(No(hd)); seen.Add(BackFwd(hd));
                hd.Close();
            });
            Assert.Equal(new object[] { "4", new[] { false, true }, true, "3", "2", new[] { true, false }, "5", new[] { false, true } }, seen);
        }

        [Fact]
        public void OneRecordExportsToCsvWithItsSamples()
        {
            string csv = Path.Combine(dir, "rec.csv");
            OpenDetails(1, hd =>
            {
                Call("CallBackButtonClickEvent", hd, new CommonDefine.ButtonClickEventArgs(15, -1, null, 1, csv));
                hd.Close();
            });
            Assert.Contains(Properties.Resources.MSG_FHD01, string.Join("|", Ui.Seen));
            string[][] lines = File.ReadAllLines(csv).Select(l => l.Split(',')).ToArray();
            Assert.Equal(5 + Wave.GetLength(0), lines.Length);
            Assert.Equal(new[] { SERIAL, "00004" }, lines[3].Take(2));
            // Samples: angle and torque in Nm from the record's AD values, CT 40.
            Assert.Equal(new[] { "310", "320", "320", "330" }, lines.Skip(lines.Length - 4).Select(l => l[10]));
            Assert.Equal(new[] { "25", "50", "75", "100" }, lines.Skip(lines.Length - 4).Select(l => l[6]));
        }

        [Fact]
        public void RawRecordIsCopiedAndAnExistingCopyReplacedOnlyWhenConfirmed()
        {
            string dest = Path.Combine(dir, "out", "00004" + CommonDefine.EXT_SDT);
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            var copies = new List<byte[]>();
            OpenDetails(1, hd =>
            {
                foreach (DialogResult overwrite in new[] { DialogResult.Yes, DialogResult.No, DialogResult.Yes })
                {
                    Ui.Answer = overwrite;
                    Call("CallBackButtonClickEvent", hd, new CommonDefine.ButtonClickEventArgs(16, -1, null, 1, Path.GetDirectoryName(dest)));
                    copies.Add(File.ReadAllBytes(dest));
                    File.WriteAllText(dest, "older copy");
                }
                hd.Close();
            });
            byte[] record = File.ReadAllBytes(Path.Combine(Folder("20250114100000"), "00004" + CommonDefine.EXT_SDT));
            Assert.Equal(new[] { record, System.Text.Encoding.ASCII.GetBytes("older copy"), record }, copies);
        }

        [Fact]
        public void PickedGraphPointGivesThresholdAndStartAngleFromTheSamples()
        {
            Start();
            When<Form_SelectFromGraph>(f =>
            {
                Panel panel = C<Panel>(f, "panel_Graph");
                panel.Refresh();
                WaveGraph g = (WaveGraph)typeof(Form_SelectFromGraph).GetField("graphAngle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // The third rise sample (320 degrees, 75 Nm) turns no further than the one before,
                // so the rise is measured from 310 degrees, 25 Nm: 5 Nm per degree.
                Point pt = Point.Round(g.ToPixel(320, 75));
                Raise(panel, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0));
                C<Button>(f, "button_OK").PerformClick();
            });
            UserControl_Parameter ucp = (UserControl_Parameter)Field("uctrParameter");
            Call("CallBackClickBtnFromUCPEvent", ucp, new CommonDefine.ButtonClickEventArgs(1, -1, new ParameterInfo(), 12));
            Assert.True(Ui.WaitFor(() => C<TextBox>(ucp, "textBox_SnugPointStartAngle").Text == "310"));
            Assert.Equal("5.00", C<TextBox>(ucp, "textBox_SnugPointDetectionThreshold").Text);
            Assert.True(C<RadioButton>(ucp, "radioButton_SnugPointInput").Checked);
        }

        /// <summary>The tool tile's hover menu, Setting: details in settings mode with Form_Settings over it.</summary>
        void OpenSetting()
        {
            int tool = ((List<ToolInformation>)Field("lstToolInfo")).FindIndex(t => t.Connected);
            Call("CallBackClickBtnFromUCTLEvent", fm, new CommonDefine.ButtonClickEventArgs(CommonDefine.MENUSTRIP_SETTING, tool, null, CommonDefine.UC_TOOLLIST));
        }

        [Fact]
        public void SettingMenuWritesTheValuesShownToTheTool()
        {
            When<Form_ConfirmParam>(f => C<Button>(f, "button_OK").PerformClick());
            When<Form_Settings>(f =>
            {
                C<TextBox>(f, "textBox_TargetValue").Text = "140.0";
                C<Button>(f, "button_Apply").PerformClick();
                Ui.WaitFor(() => File.ReadAllLines(ToolFile).Contains("Param.TorqueTarget=140"));
                C<Button>(f, "button_Close").PerformClick();
            });
            Start();
            OpenSetting();
            // The details window closes with the settings.
            Assert.True(Ui.WaitFor(() => File.ReadAllLines(ToolFile).Contains("Param.TorqueTarget=140") && Field("fmHdetails") == null, 20000));
            Assert.Contains(Properties.Resources.MSG_CSM13, string.Join("|", Ui.Seen));
        }

        [Fact]
        public void SettingOpensForAToolWithoutRecords()
        {
            Directory.Delete(Path.GetDirectoryName(Folder("x")), true);
            string shown = null;
            When<Form_Settings>(f => { shown = C<TextBox>(f, "textBox_TargetValue").Text; C<Button>(f, "button_Close").PerformClick(); });
            Start();
            OpenSetting();
            Assert.True(Ui.WaitFor(() => shown != null && Field("fmHdetails") == null));
            Assert.Equal("150.0", shown);   // the tool's own shut-off torque (model default)
        }

        [Fact]
        public void OffsetRecordOpensAsWaveformOnly()
        {
            // As Form_Offset's work list opens a record: summary from the file (no file name set),
            // no navigation, no tool manager.
            byte[] block = null;
            var waves = new List<WorkInformation.WaveInfo>();
            WorkSummary ws = new WorkSummary();
            double ct = 0, dt = 0;
            Assert.True(CommonDefine.ReadSDTfile(Path.Combine(Folder("20250113100000"), "00002" + CommonDefine.EXT_SDT), ref block, ref waves, ref ws, ref ct, ref dt));
            var list = new List<WorkSummary>();
            CommonDefine.MakeWorkList(Folder("20250113100000"), ref list);
            ToolInformation tool = new ToolInformation { ModelNumber = "EYFNH1XC", SerialNumber = SERIAL };
            using (Form_HistoryDetails hd = new Form_HistoryDetails(tool, new WorkInformation { Summary = ws, WaveData = waves }, list, false, false, true, false, null))
            {
                hd.Show();
                Ui.Wait(300);
                Assert.True(TorquePixels(C<Panel>(hd, "panel_GraphTime")) > 100);
                Assert.Equal("2", No(hd));
                Assert.DoesNotContain(new[] { "button_Back", "button_Forward", "button_ExportCsv", "button_SaveSdt", "button_Setting" }, n => C<Control>(hd, n).Visible);
            }
        }
    }
}
