using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FWOperator.Common;
using FWOperator.Config;
using FWOperator.Form;
using FWOperator.Monitor;
using FWOperator.Stored;
using Xunit;

namespace FWOperator.Tests
{
    /// <summary>
    /// The settings pages FMeterForm, PSensorForm, FeedbackConfigForm, PresetConfigForm and
    /// MonitorConfigForm, hosted as ConfigForm.CreatePanel hosts them and driven through their own
    /// handlers.
    /// </summary>
    public class OperatorPagesBTests
    {
        /// <summary>
        /// Hosts the page in the panel on a window, as ConfigForm.CreatePanel does, and lets it
        /// load (unless the panel is hidden).
        /// </summary>
        private static System.Windows.Forms.Form Host(System.Windows.Forms.Form page, Panel panel = null)
        {
            var window = new System.Windows.Forms.Form { Width = 900, Height = 650 };
            panel = panel ?? new Panel();
            window.Controls.Add(panel);
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Visible = true;
            page.Dock = DockStyle.Fill;
            panel.Dock = DockStyle.Fill;
            panel.Controls.Add(page);
            window.Show();
            TestEnv.Pump(300);
            return window;
        }

        private static T Field<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        /// <summary>
        /// Runs a private click handler of the page; returns the texts of the message boxes it showed.
        /// </summary>
        private static List<string> Click(object page, string handler)
        {
            return TestEnv.MessagesShownBy(() => page.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty }));
        }

        [Fact]
        public void FMeterPageLoadsAndSavesTheExternalFlowMeter()
        {
            // a standard meter (8) rated 2.00 ~ 35 mL/min (9 to 12)
            using (var device = new DeviceStandIn("ihr 8 = 1", "ihr 9 = 35", "ihr 12 = 1").Connect())
            using (var page = new FMeterForm())
            using (Host(page))
            {
                Assert.True(Field<CheckBox>(page, "ExtFMeterCheckBox").Checked);
                Assert.Equal("Standard flow meter", Field<ComboBox>(page, "ExtFMeterTypeCombo").Text);
                Assert.Equal(1, Field<ComboBox>(page, "ExtFMeterRatingCombo").SelectedIndex);

                // 0.20 ~ 5 mL/min
                Field<ComboBox>(page, "ExtFMeterRatingCombo").SelectedIndex = 3;
                Assert.Equal(new[] { Messages.get("FWO_427", "Standard flow meter") }, Click(page, "SaveButton_Click"));
                device.WaitFor("write ihr 6 = 100, 10, 1, 5, 0, 0, 1");
            }
        }

        [Fact]
        public void PSensorPageLoadsAndSavesTheExternalPressureSensor()
        {
            // a disposable sensor (15) rated 0~300 kPa (16, 17)
            using (var device = new DeviceStandIn("ihr 15 = 2", "ihr 16 = 300").Connect())
            using (var page = new PSensorForm())
            using (Host(page))
            {
                Assert.True(Field<CheckBox>(page, "ExtPSensorCheckBox").Checked);
                Assert.Equal("Disposable pressure sensor", Field<ComboBox>(page, "ExtPSensorTypeCombo").Text);
                Assert.Equal(0, Field<ComboBox>(page, "ExtPSensorRatingCombo").SelectedIndex);

                Field<ComboBox>(page, "ExtPSensorRatingCombo").SelectedIndex = 1;
                Assert.Equal(new[] { Messages.get("FWO_405", "Disposable pressure sensor") }, Click(page, "SaveButton_Click"));
                device.WaitFor("write ihr 15 = 2, 500, 0");
            }
        }

        [Fact]
        public void FeedbackPageNeedsPulsationFeedbackForFlowFeedbackAndSavesBothWithTheMode()
        {
            // write unlock (Params MODBUS_WRITE_UNLOCK) shows the pulsation and mode rows
            using (var device = new DeviceStandIn("ihr 131 = 1").Connect())
            using (var page = new FeedbackConfigForm())
            using (Host(page))
            {
                Assert.True(Field<RadioButton>(page, "ManualRadio").Checked);

                Field<CheckBox>(page, "FlowrateCheck").Checked = true;
                Assert.Equal(new[] { ShowMessages.get("Warning_NotPulsationFBEnabled") }, Click(page, "SaveButton_Click"));

                Field<RadioButton>(page, "PresetRadio").Checked = true;
                Field<CheckBox>(page, "PulsationCheck").Checked = true;
                Assert.Equal(new[] { Messages.get("FWO_415", "Enabled", "Enabled", "PRESET") }, Click(page, "SaveButton_Click"));
                // the refused save wrote nothing: the first write is this one's
                Assert.Contains("write coil 6 = 1", device.WaitFor(" write "));
                device.WaitFor("write coil 7 = 1");
                device.WaitFor("write ihr 0 = 2");
            }
        }

        [Fact]
        public void PresetPageWaitsHiddenThenChecksTheOrderAndSavesTheRanges()
        {
            // two ranges, 0-400 and 401-1000 (full scale), with pressure, down and up rates
            using (var device = new DeviceStandIn("ihr 1400 = 400", "ihr 1401 = 1000", "ihr 1410 = 300", "ihr 1411 = 600",
                "ihr 1510 = 1100", "ihr 1511 = 1200", "ihr 1520 = 1300", "ihr 1521 = 1400").Connect())
            using (var page = new PresetConfigForm())
            {
                // ConfigForm creates the page in a hidden panel; its timer must wait until it shows
                var panel = new Panel { Visible = false };
                using (Host(page, panel))
                {
                    panel.Visible = true;
                    TestEnv.Pump(300);
                    Assert.Equal("401", Field<TextBox>(page, "LeftText2").Text);
                    Assert.Equal(400, Field<NumericUpDown>(page, "RightUpDown1").Value);
                    Assert.Equal(1200, Field<NumericUpDown>(page, "DownRateUpDown2").Value);

                    Field<NumericUpDown>(page, "RightUpDown1").Value = 500;
                    Field<NumericUpDown>(page, "RightUpDown2").Value = 450;
                    Assert.Equal(new[] { Messages.get("FWO_420", "500", "450") }, Click(page, "SaveButton_Click"));

                    Field<NumericUpDown>(page, "RightUpDown2").Value = 1000;
                    Field<NumericUpDown>(page, "PressUpDown1").Value = 200;
                    Assert.Equal(new[] { Messages.get("FWO_421") }, Click(page, "SaveButton_Click"));
                    // the refused save wrote nothing: the first write is this one's
                    Assert.Contains("write ihr 1400 = 500, 1000, 0, 0, 0, 0, 0, 0, 0, 0, 200, 600, 0", device.WaitFor(" write "));
                    device.WaitFor("write ihr 1500 = 500, 1000, 0, 0, 0, 0, 0, 0, 0, 0, 1100, 1200, 0, 0, 0, 0, 0, 0, 0, 0, 1300, 1400, 0");
                    Assert.Equal("501", Field<TextBox>(page, "LeftText2").Text);
                }
            }
        }

        [Fact]
        public void PresetCsvKeepsTheRows()
        {
            // as WriteCSVButton_Click exports the page: ten rows, unused ones with upper bound -1
            var rows = new List<PresetData>();
            for (int i = 0; i < 10; i++)
            {
                rows.Add(new PresetData { Flowrate = i < 2 ? 500 * (i + 1) : -1, Pulsation1 = 100 + i, Pulsation2 = 950 + i, Pulsation3 = 1600 - i });
            }
            string file = Path.Combine(TestEnv.Dir, "Preset.csv");
            PresetConfigForm.StoreCSV(rows, file);

            var back = PresetConfigForm.ReadCSV(file);
            Assert.Equal(rows.Select(r => new { r.Flowrate, r.Pulsation1, r.Pulsation2, r.Pulsation3 }),
                back.Select(r => new { r.Flowrate, r.Pulsation1, r.Pulsation2, r.Pulsation3 }));
        }

        [Fact]
        public void MonitorPageSavesTheMeasurementSettingsForTheNextMeasurement()
        {
            using (var device = new DeviceStandIn().Connect())
            using (var page = new MonitorConfigForm())
            using (Host(page))
            {
                Assert.Equal(600, Field<NumericUpDown>(page, "RotationNumeric").Value);
                Assert.Equal("fwlog", Field<TextBox>(page, "LogFileText").Text);

                string folder = Path.Combine(TestEnv.Dir, "logs");
                Field<NumericUpDown>(page, "IntervalNumeric").Value = 50;
                Field<NumericUpDown>(page, "AverageCountNumeric").Value = 4;
                Field<NumericUpDown>(page, "RotationNumeric").Value = 30;
                Field<CheckBox>(page, "RotationCheck").Checked = true;
                Field<CheckBox>(page, "AutoLoggingCheck").Checked = true;
                Field<TextBox>(page, "LogFolderText").Text = folder;
                Field<TextBox>(page, "LogFileText").Text = "run";
                Assert.Equal(new[] { Messages.get("FWO_144") }, Click(page, "SaveButton_Click"));

                TestEnv.LoadConfig(File.ReadAllText(TestEnv.ConfigFile));
                var saved = ConfigUtil.GetConfig().Measurement;
                Assert.Equal(new object[] { 50, 4, 30, true, true, folder, "run" },
                    new object[] { saved.Interval, saved.AverageCount, saved.RotationSeonds, saved.IsRotationEnabled, saved.IsAutoLogging, saved.LogFolder, saved.LogFile });

                MonitorExecutor.Start();
                try
                {
                    for (int i = 0; i < 50 && !(Directory.Exists(folder) && Directory.GetFiles(folder, "run_*.csv").Length > 0); i++)
                    {
                        Thread.Sleep(100);
                    }
                }
                finally
                {
                    MonitorExecutor.Stop();
                    Thread.Sleep(300);
                }
                Assert.Single(Directory.GetFiles(folder, "run_*_0.csv"));
            }
        }

        [Theory]
        [InlineData("logs/CON", "run")]
        [InlineData("logs", "a/b")]
        public void MonitorPageRefusesALogNameThatCannotBeUsed(string folder, string file)
        {
            TestEnv.LoadConfig();
            string before = File.ReadAllText(TestEnv.ConfigFile);
            using (var page = new MonitorConfigForm())
            using (Host(page))
            {
                Field<NumericUpDown>(page, "AverageCountNumeric").Value = 4;
                Field<TextBox>(page, "LogFolderText").Text = folder;
                Field<TextBox>(page, "LogFileText").Text = file;
                Assert.Equal(new[] { Messages.get("FWO_180") }, Click(page, "SaveButton_Click"));

                Assert.Equal(before, File.ReadAllText(TestEnv.ConfigFile));
                Assert.Equal(1, ConfigUtil.GetConfig().Measurement.AverageCount);
            }
        }
    }
}
