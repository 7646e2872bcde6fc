/*
 * Runs the settings pages under the FW node against a DeviceStandIn, end to end. Each test
 * connects the device, hosts a page through Host so its Load reads the registers, and checks the
 * loaded controls. It then edits them, calls a private handler through TestEnv.Click, compares the
 * messages shown and waits for the write line the device logs. Every hosted page goes into pages
 * and is disposed when xUnit disposes the class instance after each test. The mode test also
 * writes the modes file under TestEnv.Dir and clears ModeManager's static cache, so its steps must
 * run in order: rename, clear, then read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FWOperator.Common;
using FWOperator.FW;
using FWOperator.Form;
using FWOperator.Mode;
using Xunit;

namespace FWOperator.Tests
{
    /// <summary>
    /// The settings pages under the FW node, Mode, Stable, Maintenance, Safety and Other, hosted as
    /// ConfigForm hosts them, against the device stand-in.
    /// </summary>
    public class FWPagesTests : IDisposable
    {
        /// <summary>
        /// Static is included because the same flags reach ModeManager's static modes field, not
        /// only instance members of the pages.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Holds every form created through Host, so Dispose can release them even when an
        /// assertion fails partway through a test.
        /// </summary>
        private readonly List<System.Windows.Forms.Form> pages = new List<System.Windows.Forms.Form>();

        public void Dispose()
        {
            // xUnit builds a fresh instance for each test and disposes it afterwards, so this runs
            // once per test and no page stays open into the next one.
            pages.ForEach(p => p.Dispose());
        }

        /// <summary>
        /// Hosts the page as ConfigForm.CreatePanel does and lets its Load run.
        /// </summary>
        private T Host<T>(T page) where T : System.Windows.Forms.Form
        {
            // The page is added before hosting so it is still disposed if TestEnv.Host throws.
            pages.Add(page);
            return TestEnv.Host(page);
        }

        [Fact]
        public void StablePageLoadsAndSavesThresholdAndRelease()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                var page = Host(new StableConfigForm());
                // Checked, 10 and 20 are the device's default registers as read by the page's
                // Load; nothing in this test sets them.
                Assert.True(TestEnv.Field<CheckBox>(page, "PressureRangeCheck").Checked);
                Assert.Equal(10m, TestEnv.Field<NumericUpDown>(page, "PressThresholdUpDown").Value);
                Assert.Equal(20m, TestEnv.Field<NumericUpDown>(page, "PressReleaseUpDown").Value);

                TestEnv.Field<NumericUpDown>(page, "PressThresholdUpDown").Value = 15;
                TestEnv.Field<NumericUpDown>(page, "PressReleaseUpDown").Value = 40;
                // One FWO_409 message carrying the new values, and nothing else, means the save
                // passed its checks and reported success.
                Assert.Equal(new[] { Messages.get("FWO_409", "15", "40") }, TestEnv.Click(page, "SaveButton_Click"));
                // Threshold and release go out in a single write starting at ihr 28, threshold
                // first, so 15 and 40 appear in that order.
                device.WaitFor("write ihr 28 = 15, 40");
            }
        }

        [Fact]
        public void MaintenancePageLoadsAndSavesFlowDecrease()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                var page = Host(new MaintenanceConfigForm());
                Assert.True(TestEnv.Field<CheckBox>(page, "FlowDecreaseCheck").Checked);
                Assert.Equal(50m, TestEnv.Field<NumericUpDown>(page, "FlowDecreaseDetectUpDown").Value);
                Assert.Equal(70m, TestEnv.Field<NumericUpDown>(page, "FlowDecreaseReleaseUpDown").Value);

                TestEnv.Field<NumericUpDown>(page, "FlowDecreaseDetectUpDown").Value = 40;
                TestEnv.Field<NumericUpDown>(page, "FlowDecreaseReleaseUpDown").Value = 60;
                // The message reports the first setting as Disabled and then the two edited
                // values, matching the leading zeros in the write below.
                Assert.Equal(new[] { Messages.get("FWO_403", "Disabled", "40", "60") }, TestEnv.Click(page, "SaveButton_Click"));
                // Four registers are written from ihr 22, and the edited detect and release values
                // 40 and 60 are the last two.
                device.WaitFor("write ihr 22 = 0, 0, 40, 60");
            }
        }

        [Fact]
        public void SafetyPageLoadsAndSavesPressureInStepsOfTen()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                var page = Host(new SafetyConfigForm());
                Assert.Equal(300m, TestEnv.Field<NumericUpDown>(page, "PressureNumericUpDown").Value);
                Assert.Equal(60m, TestEnv.Field<NumericUpDown>(page, "SecondsUpDown").Value);

                // 237 is not a multiple of ten; the save sends 230, and the same 230 shows in the
                // message, in the write to ihr 18 and in the control afterwards.
                TestEnv.Field<NumericUpDown>(page, "PressureNumericUpDown").Value = 237;
                // With the seconds box cleared, the message reports Disabled and the loaded 60
                // does not appear in the write.
                TestEnv.Field<CheckBox>(page, "SecondsCheckBox").Checked = false;
                Assert.Equal(new[] { Messages.get("FWO_413", "230", "Disabled") }, TestEnv.Click(page, "SaveButton_Click"));
                device.WaitFor("write ihr 18 = 230, 0, 0, 0");
                // The control is put back to the rounded value, so what the page shows matches
                // what the device holds.
                Assert.Equal(230m, TestEnv.Field<NumericUpDown>(page, "PressureNumericUpDown").Value);
            }
        }

        [Fact]
        public void OtherPageSavesTheStartupActionAndLoadsItBack()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                var page = Host(new OtherConfigForm());
                var check = TestEnv.Field<CheckBox>(page, "StartupCheck");
                Assert.False(check.Checked);

                check.Checked = true;
                Assert.Equal(new[] { Messages.get("FWO_407") }, TestEnv.Click(page, "SaveButton_Click"));
                // Checking the startup action is saved as a single coil write, coil 12 set to 1.
                device.WaitFor("write coil 12 = 1");

                check.Checked = false;
                // The box is cleared only on the page, and pending work is pumped, so the Load
                // click below has to bring the value back from coil 12.
                TestEnv.Pump(300);
                Assert.Equal(new[] { Messages.get("FWO_408") }, TestEnv.Click(page, "LoadButton_Click"));
                // Checked again after FWO_408 proves the value came from the device and not from
                // the control's earlier state.
                Assert.True(check.Checked);
            }
        }

        [Fact]
        public void SavingWhileTheWingRunsIsRefused()
        {
            // ir 3 = 2 is the same value that makes MainForm show Running, and every save here
            // must be refused with FWO_411.
            using (var device = new DeviceStandIn("ir 3 = 2").Connect())
            {
                string refused = Messages.get("FWO_411");
                Assert.Equal(new[] { refused }, TestEnv.Click(Host(new StableConfigForm()), "SaveButton_Click"));
                Assert.Equal(new[] { refused }, TestEnv.Click(Host(new MaintenanceConfigForm()), "SaveButton_Click"));
                Assert.Equal(new[] { refused }, TestEnv.Click(Host(new SafetyConfigForm()), "SaveButton_Click"));
                Assert.Equal(new[] { refused }, TestEnv.Click(Host(new OtherConfigForm()), "SaveButton_Click"));
                // The mode grid has two actions besides the page buttons that must also be
                // refused: Switch in column 1 and Save in column 4.
                var mode = Host(new ModeConfigForm());
                var grid = TestEnv.Field<DataGridView>(mode, "ModeConfigDataGrid");
                // the Switch and Save (tuning) buttons of mode 2
                Assert.Equal(new[] { refused }, TestEnv.Click(mode, "ModeConfigDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(1, 2)));
                Assert.Equal(new[] { refused }, TestEnv.Click(mode, "ModeConfigDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(4, 2)));
                // A WaitFor that times out after 500 ms proves no write of any kind reached the
                // device while the refusals were shown.
                Assert.Throws<TimeoutException>(() => device.WaitFor(" write ", 500));
            }
        }

        [Fact]
        public void ModePageSwitchesAndSavesModesAndKeepsARenamedMode()
        {
            // pulsation tuning on (FWInfo press and shape tune), so modes can be saved
            using (var device = new DeviceStandIn("ir 2 = 6").Connect())
            {
                var page = Host(new ModeConfigForm());
                var grid = TestEnv.Field<DataGridView>(page, "ModeConfigDataGrid");
                // Eleven rows, indices 0 to 10; the last one keeps the name Fixed Mode, as checked
                // at the end.
                Assert.Equal(11, grid.RowCount);
                // Column 0 is the in-use flag, and mode 0 is the active one at start.
                Assert.Equal(true, grid[0, 0].Value);
                // what a listener of the row reads while it is told of the switch
                var row = TestEnv.Field<System.ComponentModel.BindingList<ModeConfigForm.ModeConfigItem>>(page, "configs")[3];
                bool seen = false;
                // The handler records InUse at the moment PropertyChanged fires, so seen shows the
                // flag is already true when listeners are told, not set afterwards.
                row.PropertyChanged += (s, e) => seen = row.InUse;

                // Switch on row 3 shows no message and writes that row's index, 3, to hr 5.
                Assert.Empty(TestEnv.Click(page, "ModeConfigDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(1, 3)));
                device.WaitFor("write hr 5 = 3");
                // The pump gives the page time to show the new active mode before the grid's flags
                // are checked.
                TestEnv.Pump(500);
                Assert.Equal(true, grid[0, 3].Value);
                Assert.Equal(false, grid[0, 0].Value);
                Assert.True(seen);

                // Save on row 2 reports FWO_400 with the mode number 2 and writes 2 to ihr 4.
                Assert.Equal(new[] { Messages.get("FWO_400", "2") }, TestEnv.Click(page, "ModeConfigDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(4, 2)));
                device.WaitFor("write ihr 4 = 2");

                // Editing the name cell in column 3 saves at once: the modes file holds the new
                // name without any button being clicked.
                grid[3, 2].Value = "Degassing";
                Assert.Contains("Degassing", File.ReadAllText(Path.Combine(TestEnv.Dir, "modes")));
                // forget the names read so far, so they are read from the file again
                typeof(ModeManager).GetField("modes", Private).SetValue(null, null);
                // Names are looked up by the connected device's serial, so the file keeps them per
                // device.
                ModeData back = ModeManager.Get(FWController.GetFWStatus().Serial);
                Assert.Equal("Degassing", back.Names[2]);
                // The untouched row keeps its name, so renaming one mode rewrites only that entry.
                Assert.Equal("Fixed Mode", back.Names[10]);
            }
        }

        [Fact]
        public void FixedModeValuesGoThroughCsvToTheDeviceAndThePage()
        {
            using (new DeviceStandIn("ir 37 = 10").Connect())
            {
                var page = Host(new ModeConfigForm());
                string file = Path.Combine(TestEnv.Dir, "tuning_value.csv");
                // One record is stored, and ReadCSV returns a single record rather than a list, so
                // back is that record.
                ModeConfigForm.StoreCSV(new List<ModeConfigForm.FixedModeData>
                {
                    new ModeConfigForm.FixedModeData { TargetFlowrate = 1.25m, FlowCorrectRate = 1020, Pulsation1 = 40, Pulsation2 = 1100, Pulsation3 = 1200 }
                }, file);

                var back = ModeConfigForm.ReadCSV(file);
                // 1.25 comes back exactly, so the decimal target flowrate survives the CSV text.
                Assert.Equal(1.25m, back.TargetFlowrate);

                // what the Load CSV button then does with the record
                FWController.SaveFixedModeData(back.FlowCorrectRate, back.Pulsation1, back.Pulsation2, back.Pulsation3);
                // UpdateFBButton_Click reads the values back from the device into the text boxes,
                // so the checks below cover the whole trip from CSV to device to page.
                TestEnv.Click(page, "UpdateFBButton_Click");
                Assert.Equal("1020", TestEnv.Field<TextBox>(page, "FlowrateMultiplyText").Text);
                Assert.Equal("40", TestEnv.Field<TextBox>(page, "Pulsation1Text").Text);
                Assert.Equal("1100", TestEnv.Field<TextBox>(page, "Pulsation2Text").Text);
                Assert.Equal("1200", TestEnv.Field<TextBox>(page, "Pulsation3Text").Text);
            }
        }
    }
}
