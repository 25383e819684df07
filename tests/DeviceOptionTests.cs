/*
 * Drives the Device Option window of a paired simulated tool through its buttons and checks the
 * effect on the simulated tool and on ScrewDriverManagement's tool list. The constructor copies
 * the example tool file into a fresh temporary folder, points SimulatedTool at that folder through
 * an environment variable, lists the tool from a history folder, marks it connected on COM4 and
 * shows the window. Dispose clears the variable and deletes the folder. Click treats the Close
 * button becoming enabled again as the end of an exchange. ClickWithFile answers the file dialog
 * from a timer, because the modal dialog keeps the click from returning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SYNETIX.Tests
{
    /// <summary>
    /// The Device Option window of a paired tool, driven as a user would, against a copy of
    /// the example individual-variation tool (stubs/tools/NH2XC00023456.tool on COM4).
    /// </summary>
    [CloseLeftoverForms]
    public class DeviceOptionTests : IDisposable
    {
        const string SERIAL = "NH2XC00023456";
        const string PORT = "COM4";
        readonly string tools = Path.Combine(Path.GetTempPath(), "synetix-tools-" + Guid.NewGuid().ToString("N"));
        ScrewDriverManagement sdm;
        Form_DeviceOption fm;

        public DeviceOptionTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "tools"))) dir = Path.GetDirectoryName(dir);
            Directory.CreateDirectory(tools);
            File.Copy(Path.Combine(dir, "stubs", "tools", SERIAL + ".tool"), Path.Combine(tools, SERIAL + ".tool"));
            // Each test run gets its own copy, so serial, alarm and table writes never change the
            // example file or another test's tool.
            Environment.SetEnvironmentVariable(SimulatedTool.ENV_FOLDER, tools);
            Ui.AutoAnswer(DialogResult.Yes);

            // The tool as pairing leaves it: its history folder listed, connected on its port.
            string hist = Path.Combine(Ui.NewDataFolder(), CommonDefine.STR_HISTORY);
            Directory.CreateDirectory(Path.Combine(hist, SERIAL));
            CommonDefine.CreateHiddenFile(Path.Combine(hist, SERIAL), false);
            sdm = new ScrewDriverManagement(null);
            sdm.ToolInfoPlugEvent += (s, e) => { };
            sdm.MakeToolList(hist);
            // Single fails the setup at once unless the history folder yields exactly one tool.
            ToolInformation ti = sdm.GetToolList().Single();
            // Sets by hand what pairing would leave; the alarm value of 800 is what the alarm test
            // overwrites with 1500.
            ti.Connected = true;
            ti.COMname = PORT;
            ti.MainteIntervalAlarm = 800;
            // Form_Main's list starts with the "open tool" placeholder.
            var lstMain = new List<ToolInformation> { new ToolInformation { Type = ToolInformation.TYPE_OpenTool }, ti };
            fm = new Form_DeviceOption(ti, sdm, lstMain);
            fm.Show();
        }

        public void Dispose()
        {
            fm.Dispose();
            Environment.SetEnvironmentVariable(SimulatedTool.ENV_FOLDER, null);
            Directory.Delete(tools, true);
        }

        /// <summary>
        /// Searches nested containers too, and Single fails if the name matches no control or more
        /// than one.
        /// </summary>
        T Get<T>(string name) where T : Control => (T)fm.Controls.Find(name, true).Single();

        /// <summary>
        /// The getter calls Find on every use, so before and after in the table test are two
        /// separate lookups taken at different times.
        /// </summary>
        SimulatedTool Tool => SimulatedTool.Find(PORT);

        /// <summary>Clicks a button and waits until the window's exchange with the tool is over.</summary>
        void Click(string button)
        {
            Get<Button>(button).PerformClick();
            // The button name is the assert message, so a timeout shows which click never
            // finished.
            Assert.True(Ui.WaitFor(() => Get<Button>("button_Close").Enabled), button);
        }

        /// <summary>Clicks a button that opens a file dialog and answers it with the given file.</summary>
        void ClickWithFile(string button, string file)
        {
            // A WinForms timer ticks on the UI thread, and it keeps ticking inside the modal
            // dialog's message loop while PerformClick is blocked.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.GetType().Name == "DialogForm");
                if (f == null) return;
                t.Stop();
                // The file name box is the editable combo box whose type is exactly ComboBox,
                // which leaves out derived combo boxes in the dialog.
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // Save matches the export dialog and Open matches the import dialog.
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
            t.Start();
            Click(button);
            t.Dispose();
        }

        [Fact]
        public void WindowSetsClockAndAlarmReadsCountersAndChangesSerial()
        {
            Click("button_ClockSet");
            // The tool clock must be within 5 seconds of the PC clock, either way.
            Assert.InRange((Tool.GetClock().Value - DateTime.Now).TotalSeconds, -5, 5);

            Get<NumericUpDown>("numericUpDown_Alarm").Value = 1500;
            Click("button_AlarmWrite");
            Assert.Equal(1500, Tool.MainteIntervalAlarm);
            Assert.Equal(1500, fm.MainteIntevalAlarm);  // what Form_Main keeps after the window closes

            Click("button_MotorRead");
            Assert.Equal(new[] { "4321", "98765" }, new[] { Get<Label>("label_Work").Text, Get<Label>("label_Pulse").Text });

            Get<TextBox>("textBox_Serial").Text = "00099999";
            Click("button_SerialWrite");
            // The eight digits replace the serial's tail after the model prefix: NH2XC with
            // 00099999 gives NH2XC00099999.
            Assert.Equal("NH2XC00099999", Tool.SerialNumber);
            ToolInformation moved = sdm.GetToolList().Single(t => t.Connected);
            // The list entry takes the new serial and keeps its port.
            Assert.Equal(new[] { "NH2XC00099999", PORT }, new[] { moved.SerialNumber, moved.COMname });
        }

        [Theory]
        [InlineData("        ")]  // blank: the tool itself would take these 13 characters
        [InlineData("1234567")]
        public void SerialRefusedByTheInputCheckIsNotWritten(string entered)
        {
            Get<TextBox>("textBox_Serial").Text = entered;
            Click("button_SerialWrite");
            // Exactly one message is seen: the input check's refusal.
            Assert.Single(Ui.Seen);
            Assert.Equal(CommonDefine.TbAttentionColor, Get<TextBox>("textBox_Serial").BackColor);
            // Neither the tool nor the tool list may take the refused serial.
            Assert.Equal(SERIAL, Tool.SerialNumber);
            Assert.Equal(SERIAL, sdm.GetToolList().Single().SerialNumber);
        }

        [Fact]
        public void IvTablesExportedErasedAndImportedBackAreTheToolsTables()
        {
            SimulatedTool before = Tool;
            string csv = Path.Combine(tools, "iv.csv");
            ClickWithFile("button_IVexport", csv);

            // The table starts empty and is filled by Read_IVTfromCSV through the ref.
            var fromCsv = new IndividualVariationInfo().IndividualVariationTableAll;
            Assert.True(IndividualVariationInfo.Read_IVTfromCSV(csv, ref fromCsv));
            AssertSameTables(before, fromCsv.stIVtableHeader, fromCsv.arystIVtableBody);

            Click("button_IVerase");
            Assert.Empty(Tool.lstIVtable);

            ClickWithFile("button_IVimport", csv);
            SimulatedTool after = Tool;
            // Export, erase and import make a round trip, so the final tables must equal the
            // tables from before the export.
            AssertSameTables(before, after.IVheader, after.lstIVtable.ToArray());
        }

        static void AssertSameTables(SimulatedTool expected, IndividualVariationInfo.IVtableHeader header, IndividualVariationInfo.IVtableBody[] bodies)
        {
            // These are the example tool's header values: two tables, its serial and lot LOT2501.
            Assert.Equal(new object[] { 2, SERIAL, "LOT2501" }, new object[] { header.iCount, header.strSerialNumber, header.strLotNumber });
            Assert.Equal(expected.IVheader.iCount, header.iCount);
            for (int i = 0; i < header.iCount; i++)
            {
                IndividualVariationInfo.IVtableBody e = expected.lstIVtable[i], b = bodies[i];
                Assert.Equal(new object[] { e.iTorqueSocketLength, e.iBoltSize, e.uiCRC, e.iCount },
                             new object[] { b.iTorqueSocketLength, b.iBoltSize, b.uiCRC, b.iCount });
                // Only the first iCount coefficients are compared, as tuples of limit, alpha and
                // beta, so entries past the count are ignored.
                Assert.Equal(e.arystCcoefficient.Take(e.iCount).Select(c => (c.usTorqueBandUpperLimit, c.sAlpha, c.sBeta)),
                             b.arystCcoefficient.Take(b.iCount).Select(c => (c.usTorqueBandUpperLimit, c.sAlpha, c.sBeta)));
            }
        }
    }
}
