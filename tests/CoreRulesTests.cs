/*
 * xUnit facts that check core rules end to end: log lines reaching their file, a parameter preset
 * saved and loaded back, a tool record saved as an SDT file and then listed and read, the
 * torque-box messages of CheckCTDT, and the results of the message dialog's buttons. The
 * round-trip facts fill every writable property or field by reflection, each with its own value,
 * and then compare them after the round trip. Because of this, a newly added member is checked
 * without further changes: it must survive the round trip or be added to that fact's exclusion
 * array.
 */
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
    [CloseLeftoverForms]
    public class CoreRulesTests
    {
        [Fact]
        public void WriteLogLinesLandInItsFile()
        {
            string dir = Ui.NewDataFolder();
            string log = Path.Combine(dir, "logs", "test.log");
            // This line is logged before LogWriteStart has named a file. Only the line logged
            // after the start is asserted, so this call simply has to run without throwing.
            CommonDefine.LogWriteLine("INFO", 0, "before start");
            CommonDefine.LogWriteStart(log, "test");
            CommonDefine.LogWriteLine("ERR", 5, "a line");
            CommonDefine.LogWriteStop();
            string text = File.ReadAllText(log);
            Assert.Contains("a line", text);
        }

        [Fact]
        public void PresetSavedLoadsBackEqual()
        {
            // Form_Main sets the software version SaveParameter writes; LoadParameter reads the
            // last two fields only from files of version 1.050002 or later.
            Ui.AutoAnswer(DialogResult.OK);
            new Form_Main().Dispose();
            // The comparison leaves out these properties, so the save/load round trip is not
            // expected to keep them. A new property that the preset file does not store belongs in
            // this list.
            string[] notInFile = { "IndividualVariation", "TorqueBandInfo", "CorrectionFactorAlpha", "CorrectionFactorBeta", "CTalpha", "DTbeta",
                                   "DTtuneRate", "DTtuneVal", "DTtuneLargeVal", "CTtuneLower", "CTtuneUpper", "CTtuneStep", "CTtuneLargeStep" };
            PropertyInfo[] stored = typeof(ParameterInfo).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && !notInFile.Contains(p.Name)).ToArray();
            ParameterInfo saved = new ParameterInfo();
            int n = 1;
            foreach (PropertyInfo p in stored)
            {
                // n starts at 2 and grows by one per property, so each value is distinct: an int
                // at the first position gets 2, and a double at the third gets 4.25. Every bool is
                // true. Any other type receives the string, so only int, double, bool and string
                // properties can be stored here.
                n++;
                p.SetValue(saved, p.PropertyType == typeof(int) ? n : p.PropertyType == typeof(double) ? n + 0.25 :
                                  p.PropertyType == typeof(bool) ? (object)true : "preset comment");
            }
            // This replaces the counter value that ToolModelType got in the loop.
            saved.ToolModelType = 20;
            string file = Path.Combine(Ui.NewDataFolder(), CommonDefine.STR_PARAMETER, "p" + CommonDefine.EXT_PRAM);

            Assert.True(CommonDefine.SaveParameter(file, saved));
            ParameterInfo loaded = new ParameterInfo();
            Assert.True(CommonDefine.LoadParameter(file, ref loaded));
            foreach (PropertyInfo p in stored)
            {
                // The static Equals compares the boxed values, and the property name becomes the
                // failure message.
                Assert.True(Equals(p.GetValue(saved), p.GetValue(loaded)), p.Name);
            }
        }

        [Fact]
        public void SdtFileSavedFromToolListsAndReadsWithItsValues()
        {
            string folder = Path.Combine(Ui.NewDataFolder(), CommonDefine.STR_HISTORY, "NH2XC12345678", "20250314150926");
            // Literal constants, non-primitive fields and these two fields are all left out of the
            // field-by-field comparison.
            string[] onlyRead = { "CTforView", "DTforView" };
            FieldInfo[] stored = typeof(WorkSummary).GetFields()
                .Where(f => !f.IsLiteral && f.FieldType.IsPrimitive && !onlyRead.Contains(f.Name)).ToArray();
            WorkSummary ws = new WorkSummary();
            // A byte counter converts through ChangeType into each primitive field type, and bool
            // fields get true.
            byte n = 1;
            foreach (FieldInfo f in stored)
            {
                n++;
                f.SetValue(ws, Convert.ChangeType(f.FieldType == typeof(bool) ? (object)true : n, f.FieldType));
            }
            // The date fields are fixed after the loop so that WorkDateTime can be checked against
            // a real date, with year 25 giving 2025.
            ws.DataID = 0x02;
            ws.WorkYear = 25; ws.WorkMonth = 3; ws.WorkDay = 14; ws.WorkHour = 15; ws.WorkMinute = 9; ws.WorkSecond = 26;
            // Tool record: 120-byte parameter block (sample count at 32, CT/100 at 78, DT/100 at 80),
            // then 8 bytes per sample: time, angle, torque AD, hits.
            byte[] rec = new byte[120 + 3 * 8];
            // The record holds three samples. CT is stored as 2000 and DT as -100, both scaled by
            // 100, so the read-back expects 20.0 and -1.0.
            BitConverter.GetBytes((ushort)3).CopyTo(rec, 32);
            BitConverter.GetBytes((ushort)2000).CopyTo(rec, 78);
            BitConverter.GetBytes((short)-100).CopyTo(rec, 80);
            for (int i = 0; i < 3; i++)
            {
                // Sample i holds time 1000(i+1), angle 90(i+1), torque AD 100(i+1) and hits i at
                // its sixth byte. For example, i = 1 gives 2000, 180, 200 and 1, which match the
                // sequences asserted below.
                BitConverter.GetBytes((ushort)(1000 * (i + 1))).CopyTo(rec, 120 + i * 8);
                BitConverter.GetBytes((ushort)(90 * (i + 1))).CopyTo(rec, 122 + i * 8);
                BitConverter.GetBytes((ushort)(100 * (i + 1))).CopyTo(rec, 124 + i * 8);
                rec[126 + i * 8] = (byte)i;
            }
            // SaveWorkInfo is private, so it is called through reflection, with the summary, the
            // record as a list, the folder, 1 and the serial.
            MethodInfo save = typeof(ScrewDriverManagement).GetMethod("SaveWorkInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True((bool)save.Invoke(new ScrewDriverManagement(null), new object[] { ws, rec.ToList(), folder, 1, "NH2XC12345678" }));
            // This file has the SDT extension but is not a record. MakeWorkList must skip it,
            // because Assert.Single requires exactly one listed entry.
            File.WriteAllText(Path.Combine(folder, "notes" + CommonDefine.EXT_SDT), "not a record");

            List<WorkSummary> list = new List<WorkSummary>();
            Assert.True(CommonDefine.MakeWorkList(folder, ref list));
            WorkSummary listed = Assert.Single(list);
            Assert.Equal(20.0, listed.Parameter.TorqueOffsetCT);
            byte[] block = null;
            List<WorkInformation.WaveInfo> waves = new List<WorkInformation.WaveInfo>();
            WorkSummary read = new WorkSummary();
            double ct = 0, dt = 0;
            Assert.True(CommonDefine.ReadSDTfile(listed.FolderPath + Path.DirectorySeparatorChar + listed.SdtFileName, ref block, ref waves, ref read, ref ct, ref dt));

            ws.DataID |= 0x10;  // serial of an individual-variation model
            // The entry built by MakeWorkList and the summary read back by ReadSDTfile must both
            // match every stored field and the date.
            foreach (WorkSummary got in new[] { listed, read })
            {
                foreach (FieldInfo f in stored)
                {
                    Assert.True(Equals(f.GetValue(ws), f.GetValue(got)), f.Name);
                }
                Assert.Equal(new DateTime(2025, 3, 14, 15, 9, 26), got.WorkDateTime);
            }
            // These values are the record's 2000 and -100 divided by 100.
            Assert.Equal(new[] { 20.0, -1.0 }, new[] { ct, dt });
            Assert.Equal(new uint[] { 1000, 2000, 3000 }, waves.Select(w => w.uiTime));
            Assert.Equal(new uint[] { 90, 180, 270 }, waves.Select(w => w.uiAngle));
            Assert.Equal(new ushort[] { 100, 200, 300 }, waves.Select(w => w.usTorqueAD));
            Assert.Equal(new ushort[] { 0, 1, 2 }, waves.Select(w => w.usHitCount));
        }

        [Fact]
        public void CheckCTDTMessageNamesTheBoxItBelongsTo()
        {
            // The callers highlight the first label found, in this order.
            string[] labels = { Properties.Resources.UPRlblShutOffTorque, Properties.Resources.UPRlblUpperTorqueLimit, Properties.Resources.UPRlblLowerTorqueLimit };
            // CT, DT, shut-off, upper limit, lower limit (999.9 / 0.0 = limit off), expected box
            var cases = new (double, double, double, double, double, string)[]
            {
                (10, 6, 5, 999.9, 0.0, labels[0]),     // DT above shut-off torque
                (10, 5, 20, 4, 0.0, labels[1]),        // DT above upper limit
                (10, 12, 20, 999.9, 10, labels[2]),    // DT above lower limit
                (10, 1, 60, 999.9, 0.0, labels[0]),    // shut-off torque past the tool's range for this CT
                (10, 1, 30, 60, 0.0, labels[1]),       // upper limit past the range
                (10, 1, 30, 999.9, 60, labels[2]),     // lower limit past the range
                (600, 1, 30, 999.9, 0.0, null),        // CT itself out of range: no torque box
            };
            // Every case must fail CheckCTDT when given an empty range list. The message then has
            // to name exactly the expected box.
            foreach (var c in cases)
            {
                ParameterInfo pi = new ParameterInfo { TorqueTarget = c.Item3, TorqueMAXlimit = c.Item4, TorqueMINlimit = c.Item5 };
                string msg = "";
                Assert.False(CommonDefine.CheckCTDT(new List<ParameterRange.ParamRange>(), c.Item1, c.Item2, pi, ref msg));
                // FirstOrDefault returns the first label that the message contains, or null when
                // it contains none, as in the CT-out-of-range case.
                Assert.Equal(c.Item6, labels.FirstOrDefault(msg.Contains));
            }
        }

        [Fact]
        public void MessageDialogButtonsGiveYesOrNoAndXGivesNeither()
        {
            Ui.Answer = DialogResult.None;  // an auto-answer timer left on this thread does nothing
            Rectangle icon = Rectangle.Empty, text = Rectangle.Empty;
            // Opens the dialog modally. When it is shown, this records the icon and text
            // rectangles, then clicks the button that act returns. If act closes the form and
            // returns null, nothing is clicked.
            DialogResult Answer(Func<Form, Control> act)
            {
                using (Form_MessageDialog f = new Form_MessageDialog("Warning", "The data folder was not found.", "OK", SystemIcons.Warning, "Cancel", false))
                {
                    f.Shown += (s, e) =>
                    {
                        icon = OnForm(f, Find(f, c => c is PictureBox));
                        text = OnForm(f, Find(f, c => c is Label));
                        (act(f) as Button)?.PerformClick();
                    };
                    // ShowDialog blocks until the click or the close and returns the dialog's
                    // result.
                    return f.ShowDialog();
                }
            }
            // Searches depth first: the control itself is tested before its children, and the
            // first match found is returned.
            Control Find(Control c, Func<Control, bool> cond) =>
                cond(c) ? c : c.Controls.Cast<Control>().Select(x => Find(x, cond)).FirstOrDefault(x => x != null);
            // Converts the control's client area to screen coordinates and then into the form's
            // client coordinates, so controls under different parents can be compared.
            Rectangle OnForm(Form f, Control c) => f.RectangleToClient(c.RectangleToScreen(c.ClientRectangle));

            Assert.Equal(DialogResult.Yes, Answer(f => Find(f, c => c is Button && c.Text == "OK")));
            // Uses the rectangles recorded during the OK run.
            Assert.True(text.Left >= icon.Right, "the message starts right of the icon");
            Assert.Equal(DialogResult.No, Answer(f => Find(f, c => c is Button && c.Text == "Cancel")));
            // Closing the form gives Cancel, so the X is told apart from both buttons.
            Assert.Equal(DialogResult.Cancel, Answer(f => { f.Close(); return null; }));
        }
    }
}
