/*
 * Each service-engineer page is hosted through TestEnv.Host against a DeviceStandIn process,
 * driven through private controls and click handlers looked up by name, and judged by the messages
 * a click returns and the Modbus lines the device process prints. Device() connects with advanced
 * mode on, and each page that reads the device is built only after it. Before every save the test
 * clears the printed lines, because WaitFor returns the first matching line and would otherwise
 * match an older write. A missing write is proved by a one-second timeout in AssertNotWritten.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FWOperator.Config;
using FWOperator.Form;
using Xunit;

namespace FWOperator.Tests
{
    /// <summary>
    /// The service-engineer pages (Advanced/Enabled), hosted as ConfigForm.CreatePanel hosts them,
    /// against the device stand-in.
    /// </summary>
    public class AdvancedPagesTests
    {
        /// <summary>
        /// Connects to a new stand-in in service-engineer mode, with room for a slow machine.
        /// </summary>
        private static DeviceStandIn Device(params string[] settings)
        {
            // The DeviceStandIn constructor reloads the config, so advanced mode and the read
            // timeout must be set after it or the reload would drop them.
            var device = new DeviceStandIn(settings);
            ConfigUtil.GetConfig().Advanced = new AdvancedConfig { Enabled = true };
            ConfigUtil.GetConfig().Modbus.ReadTimeout = 1000;
            // Connect returns the same instance, so the caller's using block also disposes the
            // device process and disconnects FWController.
            return device.Connect();
        }

        private static void AssertNotWritten(DeviceStandIn device, string request)
        {
            // WaitFor throws TimeoutException only when no printed line contains the request
            // within the 1000 ms. Each call therefore costs a full second, and it passes only if
            // the write never appeared.
            Assert.Throws<TimeoutException>(() => device.WaitFor(request, 1000));
        }

        [Fact]
        public void FlowMeterPageSavesItsSettingsUnlessTheWingRuns()
        {
            using (var device = Device())
            {
                // Host returns the page it was given, now placed as ConfigForm would place it, so
                // its fields and handlers can be reached through TestEnv.
                var page = TestEnv.Host(new FMeterFormAdvanced());
                // The page opens at interval 100 and average count 10, and the count reappears
                // unchanged as the second value of the later write.
                Assert.Equal(100, TestEnv.Field<NumericUpDown>(page, "IntervallUpDown").Value);
                Assert.Equal(10, TestEnv.Field<NumericUpDown>(page, "AverageCountUpDown").Value);

                TestEnv.Field<NumericUpDown>(page, "IntervallUpDown").Value = 250;
                TestEnv.Field<CheckBox>(page, "ExtFMeterCheckBox").Checked = true;
                TestEnv.Field<ComboBox>(page, "ExtFMeterRatingCombo").SelectedIndex = 2;
                device.Clear();
                // Click returns the messages the handler showed. A save with the wing stopped
                // reports FWO_427 naming the normal flow meter text, and the values go out as one
                // block write from holding register 6.
                Assert.Equal(new[] { Common.Messages.get("FWO_427", Common.ShowMessages.get("FMeter_Normal")) }, TestEnv.Click(page, "SaveButton_Click"));
                // interval, count, type 1, then 0~1100 uL/min as 1 mL 100 uL, 0 mL 1 uL
                Assert.EndsWith("write ihr 6 = 250, 10, 1, 1, 100, 0, 1", device.WaitFor("write ihr 6"));

                // With input register 3 at 2, the page refuses the save with FWO_411. Set also
                // waits 300 ms so the update timer has read the new status before the click.
                device.Set("ir 3 = 2");
                Assert.Equal(new[] { Common.Messages.get("FWO_411") }, TestEnv.Click(page, "SaveButton_Click"));
                // After the refusal, nothing may be written to holding register 6.
                AssertNotWritten(device, "write ihr 6");
                page.Dispose();
            }
        }

        [Fact]
        public void PressureSensorPageSavesItsSettingsUnlessTheWingRuns()
        {
            using (var device = Device())
            {
                // The pressure page needs no Clear before its asserts because it is built right
                // after connecting.
                var page = TestEnv.Host(new PSensorFormAdvanced());
                Assert.Equal(100, TestEnv.Field<NumericUpDown>(page, "IntervalUpDown").Value);

                TestEnv.Field<NumericUpDown>(page, "AverageCountUpDown").Value = 20;
                TestEnv.Field<CheckBox>(page, "ExtPSensorCheckBox").Checked = true;
                TestEnv.Field<ComboBox>(page, "ExtPSensorRatingCombo").SelectedIndex = 1;
                device.Clear();
                Assert.Equal(new[] { Common.Messages.get("FWO_405", Common.ShowMessages.get("PSensor_Normal")) }, TestEnv.Click(page, "SaveButton_Click"));
                // Interval 100 stays as loaded, count 20 is the edit, 1 is the checked external
                // sensor, and rating index 1 goes out as the pair 500, 0.
                Assert.EndsWith("write ihr 13 = 100, 20, 1, 500, 0", device.WaitFor("write ihr 13"));

                device.Set("ir 3 = 2");
                Assert.Equal(new[] { Common.Messages.get("FWO_411") }, TestEnv.Click(page, "SaveButton_Click"));
                AssertNotWritten(device, "write ihr 13");
                page.Dispose();
            }
        }

        [Fact]
        public void ModeConfigPageSavesTheGridAndKeepsItsCsv()
        {
            // mode 1: speed config 3 (register 1300 + 7 + 1)
            using (var device = Device("ihr 1308 = 3"))
            {
                var page = TestEnv.Host(new ModeConfigInternalForm());
                var grid = TestEnv.Field<DataGridView>(page, "ModeConfigDataGrid");
                // The grid holds 11 rows, and the save below writes 11 × 7 = 77 registers, so each
                // row covers seven consecutive registers from 1300.
                Assert.Equal(11, grid.Rows.Count);
                // Grid column c of row r shows register 1300 + 7r + (c − 1), so register 1308
                // appears at column 2 of row 1.
                Assert.Equal("3", grid[2, 1].Value.ToString());

                device.Set("ihr 1309 = 4");
                // An empty list means Load reported nothing. Register 1309, set just before, now
                // shows at column 3 of row 1.
                Assert.Empty(TestEnv.Click(page, "LoadButton_Click"));
                Assert.Equal("4", grid[3, 1].Value.ToString());
                // a person can edit the cell
                Assert.False(grid[6, 2].ReadOnly);
                // Cell [6, 2] maps to offset 2·7 + 5 = 19, that is register 1319.
                grid[6, 2].Value = (ushort)7;
                device.Clear();
                Assert.Empty(TestEnv.Click(page, "SaveButton_Click"));
                // The printed line ends with "= " and the comma-separated values of one block
                // write, which are split off and parsed here.
                var written = device.WaitFor("write ihr 1300").Split('=')[1].Split(',').Select(v => int.Parse(v)).ToArray();
                Assert.Equal(77, written.Length);
                // Offsets 7 to 9 are row 1: 1 in the first register, then the 3 and 4 set on the
                // device.
                Assert.Equal(new[] { 1, 3, 4 }, written.Skip(7).Take(3));
                Assert.Equal(7, written[2 * 7 + 5]);

                string file = Path.Combine(TestEnv.Dir, "ModeConfig.csv");
                // LoadParams reads the rows from the device again, so the CSV holds the saved edit
                // as well as the device values.
                ModeConfigInternalForm.StoreCSV(ModeConfigInternalForm.LoadParams(), file);
                var read = ModeConfigInternalForm.ReadCSV(file);
                Assert.Equal(11, read.Count);
                // Register 1309 comes back as row 1's WingMotionId and the grid edit as row 2's
                // TunedDataId.
                Assert.Equal(4u, read[1].WingMotionId);
                Assert.Equal(7u, read[2].TunedDataId);
                // Get and Set work by the same column offset, and a negative value survives the
                // round trip.
                read[3].Set(5, -1);
                Assert.Equal(-1, read[3].Get(5));
                page.Dispose();
            }
        }

        [Fact]
        public void ModeConfigPageOpenedDisconnectedWritesNothingAndFillsOnLoad()
        {
            // Without a device, the config is loaded but nothing is connected when the page is
            // built.
            TestEnv.LoadConfig();
            var page = TestEnv.Host(new ModeConfigInternalForm());
            // With no link, Save and StoreCSV both return without any message.
            Assert.Empty(TestEnv.Click(page, "SaveButton_Click"));
            Assert.Empty(TestEnv.Click(page, "StoreCSVButton_Click"));
            // Device() reloads the config and connects after the page already exists, so only Load
            // can fill the grid.
            using (Device("ihr 1308 = 3"))
            {
                Assert.Empty(TestEnv.Click(page, "LoadButton_Click"));
                Assert.Equal("3", TestEnv.Field<DataGridView>(page, "ModeConfigDataGrid")[2, 1].Value.ToString());
                page.Dispose();
            }
        }

        [Fact]
        public void VarMotionPageDrawsAndWritesTheRamConfigAndStartsAndStops()
        {
            using (var device = Device())
            {
                var page = TestEnv.Host(new VarMotionConfigForm());
                device.Clear();
                // Load first writes input coil 3 = 1 before the page draws its chart.
                Assert.Empty(TestEnv.Click(page, "LoadButton_Click"));
                device.WaitFor("write icoil 3 = 1");
                var chart = TestEnv.Field<System.Windows.Forms.DataVisualization.Charting.Chart>(page, "TuneChart");
                // downhill check points from the device, the base point, the uphill, the open point
                Assert.Equal(new[] { 182.0, 186, 190, 194, 198, 200, 220, 240, 260, 280 }, chart.Series["CheckPointsL"].Points.Select(p => p.XValue));
                // The first downhill rate, 1500 in the RAM block below, is drawn as 1.5, which is
                // the register value divided by 1000.
                Assert.Equal(1.5, chart.Series["CheckPointsL"].Points[0].YValues[0]);
                // The right hill's last check point sits at x = 340.
                Assert.Equal(340, chart.Series["CheckPointsR"].Points.Last().XValue);

                Assert.False(TestEnv.Field<DataGridView>(page, "UphillDataGrid")[1, 1].ReadOnly);
                // The uphill cell takes a decimal, and 1.25 is written as 1250 in the RAM block.
                TestEnv.Field<DataGridView>(page, "UphillDataGrid")[1, 1].Value = 1.25M;
                device.Clear();
                Assert.Empty(TestEnv.Click(page, "CPSaveButton_Click"));
                // CPSave writes the whole 58-register RAM config as one block from holding
                // register 700.
                var ram = device.WaitFor("write ihr 700").Split('=')[1].Split(',').Select(v => int.Parse(v)).ToArray();
                Assert.Equal(58, ram.Length);
                // id, points, right hill, two of its check points
                Assert.Equal(new[] { 1, 200, 260, 340, 20, 10, 1200, 1000, 2, 290, 1100, 320, 1050, 0 }, ram.Take(14));
                // downhill count and rates, uphill width, top rate, count and check points with the edit
                Assert.Equal(new[] { 5, 1500, 1400, 1300, 1200, 1100, 20, 1300, 2, 220, 1100, 240, 1250, 0 }, ram.Skip(29).Take(14));
                // After the RAM block, CPSave also sets input coil 4.
                device.WaitFor("write icoil 4 = 1");
                // Save shows one fixed message and then sets input coil 5.
                Assert.Equal(new[] { "セーブしました。" }, TestEnv.Click(page, "SaveButton_Click"));
                device.WaitFor("write icoil 5 = 1");

                // Start writes coil 0, and Stop writes coil 1.
                Assert.Empty(TestEnv.Click(page, "StartButton_Click"));
                device.WaitFor("write coil 0 = 1");
                TestEnv.Pump(500);
                Assert.Empty(TestEnv.Click(page, "StopButton_Click"));
                device.WaitFor("write coil 1 = 1");

                // the buttons a disconnect turned off come back with the link
                FWOperator.FW.FWController.Disconnect();
                TestEnv.Pump(500);
                // The save button stays off while FWController is disconnected and turns on again
                // after Connect and a message pump.
                Assert.False(TestEnv.Field<Button>(page, "CPSaveButton").Enabled);
                device.Connect();
                TestEnv.Pump(500);
                Assert.True(TestEnv.Field<Button>(page, "CPSaveButton").Enabled);

                // a device that no longer answers is reported on reload
                device.Kill();
                // After Kill the device answers nothing, and reloading the check points returns
                // exactly one message.
                Assert.Single(TestEnv.Click(page, "CPLoadButton_Click"));
                page.Dispose();
            }
        }

        [Fact]
        public void ParamsPageSavesTheGridAndKeepsItsCsv()
        {
            using (var device = Device())
            {
                var page = TestEnv.Host(new ParamsForm());
                var grid = TestEnv.Field<DataGridView>(page, "ParamsDataGrid");
                // Row r of the grid is holding register 100 + r, so the 7 shown in row 4 is the
                // value of register 104.
                Assert.Equal("7", grid[1, 4].Value.ToString());

                // Both values are set raw, as unsigned 16-bit numbers.
                device.Set("ihr 124 = 65436");
                device.Set("ihr 109 = 65535");
                Assert.Empty(TestEnv.Click(page, "LoadButton_Click"));
                // PSENSOR_RATING_LOWER and DEGITAL_VALUE_RESOLUTION are signed
                Assert.Equal("-100", grid[1, 24].Value.ToString());
                // 65535 − 65536 = −1, just as 65436 shows as −100 in row 24.
                Assert.Equal("-1", grid[1, 9].Value.ToString());
                // a person can edit the cell
                Assert.False(grid[1, 4].ReadOnly);
                grid[1, 4].Value = 8;
                device.Clear();
                Assert.Empty(TestEnv.Click(page, "SaveButton_Click"));
                // The trailing "=" keeps this match on the block write from register 100 and not
                // on any other line starting with that text.
                var written = device.WaitFor("write ihr 100 =").Split('=')[1].Split(',').Select(v => int.Parse(v)).ToArray();
                Assert.Equal(42, written.Length);
                // The 8 at index 4 is the edit, and the other five values came from the device.
                Assert.Equal(new[] { 0, 1, 2024, 6, 8, 1 }, written.Take(6));
                // Signed rows go back out in the raw unsigned form they were read in.
                Assert.Equal(65436, written[24]);
                Assert.Equal(65535, written[9]);

                string file = Path.Combine(TestEnv.Dir, "Params.csv");
                ParamsForm.StoreCSV(ParamsForm.LoadParams(), file);
                var read = ParamsForm.ReadCSV(file);
                // The CSV keeps all 42 rows, with names, and stores the signed row as −100.
                Assert.Equal(42, read.Count);
                Assert.Equal("SERIAL_NUMBER", read[4].Name);
                Assert.Equal(8, read[4].Value);
                Assert.Equal(-100, read[24].Value);
                page.Dispose();
            }
        }

        [Fact]
        public void ExtParamsPageSavesTheGridAndKeepsItsCsv()
        {
            using (var device = Device())
            {
                var page = TestEnv.Host(new ExtParamsForm());
                var grid = TestEnv.Field<DataGridView>(page, "ExtParamsDataGrid");
                // Row r is holding register 2000 + r, and row 25 starts at 500.
                Assert.Equal("500", grid[1, 25].Value.ToString());

                device.Set("ihr 2001 = 300");
                device.Set("ihr 2026 = 65436");
                Assert.Empty(TestEnv.Click(page, "LoadButton_Click"));
                // Register 2001 shows at row 1, and 65436 in register 2026 shows as −100 at row
                // 26.
                Assert.Equal("300", grid[1, 1].Value.ToString());
                // EXT_PSENSOR_RATING_LOWER is signed
                Assert.Equal("-100", grid[1, 26].Value.ToString());
                // a person can edit the cell
                Assert.False(grid[1, 31].ReadOnly);
                grid[1, 31].Value = 2;
                device.Clear();
                Assert.Empty(TestEnv.Click(page, "SaveButton_Click"));
                var written = device.WaitFor("write ihr 2000 =").Split('=')[1].Split(',').Select(v => int.Parse(v)).ToArray();
                // All 34 registers from 2000 go out in one write, carrying the load, the untouched
                // 500, the raw signed value and the edit.
                Assert.Equal(34, written.Length);
                Assert.Equal(300, written[1]);
                Assert.Equal(500, written[25]);
                Assert.Equal(65436, written[26]);
                Assert.Equal(2, written[31]);

                string file = Path.Combine(TestEnv.Dir, "ExtParams.csv");
                ExtParamsForm.StoreCSV(ExtParamsForm.LoadParams(), file);
                var read = ExtParamsForm.ReadCSV(file);
                Assert.Equal(34, read.Count);
                // Row 31 is named MODE_CONFIG and keeps the saved 2.
                Assert.Equal("MODE_CONFIG", read[31].Name);
                Assert.Equal(2, read[31].Value);
                page.Dispose();
            }
        }

        [Fact]
        public void ParamsPagesRefuseAValueOutOfRange()
        {
            using (var device = Device())
            {
                var page = TestEnv.Host(new ParamsForm());
                // INCLUDED_FLOWMETER is 0 to 3
                TestEnv.Field<DataGridView>(page, "ParamsDataGrid")[1, 5].Value = 4;
                device.Clear();
                // A value above the row's maximum is refused with a message naming both the value
                // and the maximum, and nothing is written.
                Assert.Equal(new[] { "最大値を超えて指定しています。value=4, max=3" }, TestEnv.Click(page, "SaveButton_Click"));
                AssertNotWritten(device, "write ihr 100 =");
                page.Dispose();

                var ext = TestEnv.Host(new ExtParamsForm());
                // EXT_PSENSOR_RATING_UPPER is 100 to 1000
                TestEnv.Field<DataGridView>(ext, "ExtParamsDataGrid")[1, 25].Value = 50;
                // The same device serves the second page. A value below the minimum gives the
                // matching message, and block 2000 stays unwritten.
                Assert.Equal(new[] { "最小値未満を指定しています。value=50, min=100" }, TestEnv.Click(ext, "SaveButton_Click"));
                AssertNotWritten(device, "write ihr 2000 =");
                ext.Dispose();
            }
        }
    }
}
