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
            var device = new DeviceStandIn(settings);
            ConfigUtil.GetConfig().Advanced = new AdvancedConfig { Enabled = true };
            ConfigUtil.GetConfig().Modbus.ReadTimeout = 1000;
            return device.Connect();
        }

        private static T Host<T>(T page) where T : System.Windows.Forms.Form
        {
            var window = new System.Windows.Forms.Form { Width = 900, Height = 650 };
            var panel = new Panel { Dock = DockStyle.Fill };
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Visible = true;
            page.Dock = DockStyle.Fill;
            panel.Controls.Add(page);
            window.Controls.Add(panel);
            window.Show();
            TestEnv.Pump(300);
            return page;
        }

        private static void Close(System.Windows.Forms.Form page)
        {
            page.Parent.Parent.Dispose();
        }

        private static T Get<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        /// <summary>
        /// Runs a handler of the page as its button would, closing and returning its messages.
        /// </summary>
        private static string[] Click(object page, string handler)
        {
            return TestEnv.MessagesShownBy(() =>
                page.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty })).ToArray();
        }

        private static void AssertNotWritten(DeviceStandIn device, string request)
        {
            Assert.Throws<TimeoutException>(() => device.WaitFor(request, 1000));
        }

        [Fact]
        public void FlowMeterPageSavesItsSettingsUnlessTheWingRuns()
        {
            using (var device = Device())
            {
                var page = Host(new FMeterFormAdvanced());
                Assert.Equal(100, Get<NumericUpDown>(page, "IntervallUpDown").Value);
                Assert.Equal(10, Get<NumericUpDown>(page, "AverageCountUpDown").Value);

                Get<NumericUpDown>(page, "IntervallUpDown").Value = 250;
                Get<CheckBox>(page, "ExtFMeterCheckBox").Checked = true;
                Get<ComboBox>(page, "ExtFMeterRatingCombo").SelectedIndex = 2;
                device.Clear();
                Assert.Equal(new[] { Common.Messages.get("FWO_427", Common.ShowMessages.get("FMeter_Normal")) }, Click(page, "SaveButton_Click"));
                // interval, count, type 1, then 0~1100 uL/min as 1 mL 100 uL, 0 mL 1 uL
                Assert.EndsWith("write ihr 6 = 250, 10, 1, 1, 100, 0, 1", device.WaitFor("write ihr 6"));

                device.Set("ir 3 = 2");
                Assert.Equal(new[] { Common.Messages.get("FWO_411") }, Click(page, "SaveButton_Click"));
                AssertNotWritten(device, "write ihr 6");
                Close(page);
            }
        }

        [Fact]
        public void PressureSensorPageSavesItsSettingsUnlessTheWingRuns()
        {
            using (var device = Device())
            {
                var page = Host(new PSensorFormAdvanced());
                Assert.Equal(100, Get<NumericUpDown>(page, "IntervalUpDown").Value);

                Get<NumericUpDown>(page, "AverageCountUpDown").Value = 20;
                Get<CheckBox>(page, "ExtPSensorCheckBox").Checked = true;
                Get<ComboBox>(page, "ExtPSensorRatingCombo").SelectedIndex = 1;
                device.Clear();
                Assert.Equal(new[] { Common.Messages.get("FWO_405", Common.ShowMessages.get("PSensor_Normal")) }, Click(page, "SaveButton_Click"));
                Assert.EndsWith("write ihr 13 = 100, 20, 1, 500, 0", device.WaitFor("write ihr 13"));

                device.Set("ir 3 = 2");
                Assert.Equal(new[] { Common.Messages.get("FWO_411") }, Click(page, "SaveButton_Click"));
                AssertNotWritten(device, "write ihr 13");
                Close(page);
            }
        }

        [Fact]
        public void ModeConfigPageSavesTheGridAndKeepsItsCsv()
        {
            // mode 1: speed config 3 (register 1300 + 7 + 1)
            using (var device = Device("ihr 1308 = 3"))
            {
                var page = Host(new ModeConfigInternalForm());
                var grid = Get<DataGridView>(page, "ModeConfigDataGrid");
                Assert.Equal(11, grid.Rows.Count);
                Assert.Equal("3", grid[2, 1].Value.ToString());

                device.Set("ihr 1309 = 4");
                Assert.Empty(Click(page, "LoadButton_Click"));
                Assert.Equal("4", grid[3, 1].Value.ToString());
                // a person can edit the cell
                Assert.False(grid[6, 2].ReadOnly);
                grid[6, 2].Value = (ushort)7;
                device.Clear();
                Assert.Empty(Click(page, "SaveButton_Click"));
                var written = device.WaitFor("write ihr 1300").Split('=')[1].Split(',').Select(v => int.Parse(v)).ToArray();
                Assert.Equal(77, written.Length);
                Assert.Equal(new[] { 1, 3, 4 }, written.Skip(7).Take(3));
                Assert.Equal(7, written[2 * 7 + 5]);

                string file = Path.Combine(TestEnv.Dir, "ModeConfig.csv");
                ModeConfigInternalForm.StoreCSV(ModeConfigInternalForm.LoadParams(), file);
                var read = ModeConfigInternalForm.ReadCSV(file);
                Assert.Equal(11, read.Count);
                Assert.Equal(4u, read[1].WingMotionId);
                Assert.Equal(7u, read[2].TunedDataId);
                Close(page);
            }
        }

        [Fact]
        public void VarMotionPageDrawsAndWritesTheRamConfigAndStartsAndStops()
        {
            using (var device = Device())
            {
                var page = Host(new VarMotionConfigForm());
                device.Clear();
                Assert.Empty(Click(page, "LoadButton_Click"));
                device.WaitFor("write icoil 3 = 1");
                var chart = Get<System.Windows.Forms.DataVisualization.Charting.Chart>(page, "TuneChart");
                // downhill check points from the device, the base point, the uphill, the open point
                Assert.Equal(new[] { 182.0, 186, 190, 194, 198, 200, 220, 240, 260, 280 }, chart.Series["CheckPointsL"].Points.Select(p => p.XValue));
                Assert.Equal(1.5, chart.Series["CheckPointsL"].Points[0].YValues[0]);
                Assert.Equal(340, chart.Series["CheckPointsR"].Points.Last().XValue);

                Assert.False(Get<DataGridView>(page, "UphillDataGrid")[1, 1].ReadOnly);
                Get<DataGridView>(page, "UphillDataGrid")[1, 1].Value = 1.25M;
                device.Clear();
                Assert.Empty(Click(page, "CPSaveButton_Click"));
                var ram = device.WaitFor("write ihr 700").Split('=')[1].Split(',').Select(v => int.Parse(v)).ToArray();
                Assert.Equal(58, ram.Length);
                // id, points, right hill, two of its check points
                Assert.Equal(new[] { 1, 200, 260, 340, 20, 10, 1200, 1000, 2, 290, 1100, 320, 1050, 0 }, ram.Take(14));
                // downhill count and rates, uphill width, top rate, count and check points with the edit
                Assert.Equal(new[] { 5, 1500, 1400, 1300, 1200, 1100, 20, 1300, 2, 220, 1100, 240, 1250, 0 }, ram.Skip(29).Take(14));
                device.WaitFor("write icoil 4 = 1");
                Assert.Equal(new[] { "セーブしました。" }, Click(page, "SaveButton_Click"));
                device.WaitFor("write icoil 5 = 1");

                Assert.Empty(Click(page, "StartButton_Click"));
                device.WaitFor("write coil 0 = 1");
                TestEnv.Pump(500);
                Assert.Empty(Click(page, "StopButton_Click"));
                device.WaitFor("write coil 1 = 1");
                Close(page);
            }
        }

        [Fact]
        public void ParamsPageSavesTheGridAndKeepsItsCsv()
        {
            using (var device = Device())
            {
                var page = Host(new ParamsForm());
                var grid = Get<DataGridView>(page, "ParamsDataGrid");
                Assert.Equal("7", grid[1, 4].Value.ToString());

                device.Set("ihr 119 = 65535");
                Assert.Empty(Click(page, "LoadButton_Click"));
                // FMETER_CONST_B is signed
                Assert.Equal("-1", grid[1, 19].Value.ToString());
                // a person can edit the cell
                Assert.False(grid[1, 4].ReadOnly);
                grid[1, 4].Value = 8;
                device.Clear();
                Assert.Empty(Click(page, "SaveButton_Click"));
                var written = device.WaitFor("write ihr 100 =").Split('=')[1].Split(',').Select(v => int.Parse(v)).ToArray();
                Assert.Equal(42, written.Length);
                Assert.Equal(new[] { 0, 1, 2024, 6, 8, 1 }, written.Take(6));
                Assert.Equal(65535, written[19]);

                string file = Path.Combine(TestEnv.Dir, "Params.csv");
                ParamsForm.StoreCSV(ParamsForm.LoadParams(), file);
                var read = ParamsForm.ReadCSV(file);
                Assert.Equal(42, read.Count);
                Assert.Equal("SERIAL_NUMBER", read[4].Name);
                Assert.Equal(8, read[4].Value);
                Assert.Equal(-1, read[19].Value);
                Close(page);
            }
        }

        [Fact]
        public void ExtParamsPageSavesTheGridAndKeepsItsCsv()
        {
            using (var device = Device())
            {
                var page = Host(new ExtParamsForm());
                var grid = Get<DataGridView>(page, "ExtParamsDataGrid");
                Assert.Equal("500", grid[1, 25].Value.ToString());

                device.Set("ihr 2001 = 300");
                Assert.Empty(Click(page, "LoadButton_Click"));
                Assert.Equal("300", grid[1, 1].Value.ToString());
                // a person can edit the cell
                Assert.False(grid[1, 31].ReadOnly);
                grid[1, 31].Value = 2;
                device.Clear();
                Assert.Empty(Click(page, "SaveButton_Click"));
                var written = device.WaitFor("write ihr 2000 =").Split('=')[1].Split(',').Select(v => int.Parse(v)).ToArray();
                Assert.Equal(34, written.Length);
                Assert.Equal(300, written[1]);
                Assert.Equal(500, written[25]);
                Assert.Equal(2, written[31]);

                string file = Path.Combine(TestEnv.Dir, "ExtParams.csv");
                ExtParamsForm.StoreCSV(ExtParamsForm.LoadParams(), file);
                var read = ExtParamsForm.ReadCSV(file);
                Assert.Equal(34, read.Count);
                Assert.Equal("MODE_CONFIG", read[31].Name);
                Assert.Equal(2, read[31].Value);
                Close(page);
            }
        }

        [Fact]
        public void ParamsPagesRefuseAValueOutOfRange()
        {
            using (var device = Device())
            {
                var page = Host(new ParamsForm());
                // INCLUDED_FLOWMETER is 0 to 3
                Get<DataGridView>(page, "ParamsDataGrid")[1, 5].Value = 4;
                device.Clear();
                Assert.Equal(new[] { "最大値を超えて指定しています。value=4, max=3" }, Click(page, "SaveButton_Click"));
                AssertNotWritten(device, "write ihr 100 =");
                Close(page);

                var ext = Host(new ExtParamsForm());
                // EXT_PSENSOR_RATING_UPPER is 100 to 1000
                Get<DataGridView>(ext, "ExtParamsDataGrid")[1, 25].Value = 50;
                Assert.Equal(new[] { "最小値未満を指定しています。value=50, min=100" }, Click(ext, "SaveButton_Click"));
                AssertNotWritten(device, "write ihr 2000 =");
                Close(ext);
            }
        }
    }
}
