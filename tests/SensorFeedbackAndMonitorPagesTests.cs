/*
 * Tests the sensor, feedback, preset and monitor settings pages against a DeviceStandIn seeded
 * with register values. Each test nests using blocks for the device, the page and TestEnv.Host, so
 * they are disposed in reverse order even when an assertion fails. The usual path is to seed
 * registers, let Load fill the controls, edit them, call the private Save or Load handler through
 * TestEnv.Click, compare the messages shown and wait for the logged write. The preset CSV test
 * needs no device. The monitor tests reload the shared config from TestEnv.ConfigFile to check
 * what was saved and what was left untouched.
 */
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
    public class SensorFeedbackAndMonitorPagesTests
    {
        [Fact]
        public void FMeterPageLoadsAndSavesTheExternalFlowMeter()
        {
            // a standard meter (8) rated 2.00 ~ 35 mL/min (9 to 12)
            using (var device = new DeviceStandIn("ihr 8 = 1", "ihr 9 = 35", "ihr 12 = 1").Connect())
            using (var page = new FMeterForm())
            using (TestEnv.Host(page))
            {
                Assert.True(TestEnv.Field<CheckBox>(page, "ExtFMeterCheckBox").Checked);
                Assert.Equal("Standard flow meter", TestEnv.Field<ComboBox>(page, "ExtFMeterTypeCombo").Text);
                // Index 1 is the 2.00 ~ 35 entry that matches the seeded ihr 9 value of 35.
                Assert.Equal(1, TestEnv.Field<ComboBox>(page, "ExtFMeterRatingCombo").SelectedIndex);

                // 0.20 ~ 5 mL/min
                TestEnv.Field<ComboBox>(page, "ExtFMeterRatingCombo").SelectedIndex = 3;
                Assert.Equal(new[] { Messages.get("FWO_427", "Standard flow meter") }, TestEnv.Click(page, "SaveButton_Click"));
                // Seven registers are written from ihr 6 to 12: ihr 8 keeps type 1, and ihr 9 now
                // holds 5 for the 0.20 ~ 5 rating.
                device.WaitFor("write ihr 6 = 100, 10, 1, 5, 0, 0, 1");

                // a type that only advanced mode lists is shown and kept
                device.Set("ihr 8 = 2");
                TestEnv.Click(page, "LoadButton_Click");
                // Type 2 is read back and named FMeter_Dispo, and the save keeps 2 at ihr 8
                // instead of dropping it.
                Assert.Equal(new[] { Messages.get("FWO_427", ShowMessages.get("FMeter_Dispo")) }, TestEnv.Click(page, "SaveButton_Click"));
                device.WaitFor("write ihr 6 = 100, 10, 2, 5, 0, 0, 1");
            }
        }

        [Fact]
        public void PSensorPageLoadsAndSavesTheExternalPressureSensor()
        {
            // a disposable sensor (15) rated 0~300 kPa (16, 17)
            using (var device = new DeviceStandIn("ihr 15 = 2", "ihr 16 = 300").Connect())
            using (var page = new PSensorForm())
            using (TestEnv.Host(page))
            {
                Assert.True(TestEnv.Field<CheckBox>(page, "ExtPSensorCheckBox").Checked);
                Assert.Equal("Disposable pressure sensor", TestEnv.Field<ComboBox>(page, "ExtPSensorTypeCombo").Text);
                // Index 0 is the 300 kPa rating seeded in ihr 16.
                Assert.Equal(0, TestEnv.Field<ComboBox>(page, "ExtPSensorRatingCombo").SelectedIndex);

                TestEnv.Field<ComboBox>(page, "ExtPSensorRatingCombo").SelectedIndex = 1;
                Assert.Equal(new[] { Messages.get("FWO_405", "Disposable pressure sensor") }, TestEnv.Click(page, "SaveButton_Click"));
                // Index 1 saves 500: the write covers ihr 15 to 17 as type, rating and a trailing
                // 0.
                device.WaitFor("write ihr 15 = 2, 500, 0");

                // a type that only advanced mode lists is shown and kept
                device.Set("ihr 15 = 1");
                TestEnv.Click(page, "LoadButton_Click");
                // Type 1 is shown as PSensor_Normal and written back unchanged as 1.
                Assert.Equal(new[] { Messages.get("FWO_405", ShowMessages.get("PSensor_Normal")) }, TestEnv.Click(page, "SaveButton_Click"));
                device.WaitFor("write ihr 15 = 1, 500, 0");

                // a page opened before the link was up saves the rating it shows
                FWOperator.FW.FWController.Disconnect();
                using (var early = new PSensorForm())
                using (TestEnv.Host(early))
                {
                    // The same device object connects again, and the page's save then goes to it.
                    device.Connect();
                    Assert.Single(TestEnv.Click(early, "SaveButton_Click"));
                    // One message is shown, and the write carries type 0 and rating 300 as the
                    // page showed them, not values read from the device.
                    device.WaitFor("write ihr 15 = 0, 300, 0");
                }
            }
        }

        [Fact]
        public void FeedbackPageNeedsPulsationFeedbackForFlowFeedbackAndSavesBothWithTheMode()
        {
            // write unlock (Params MODBUS_WRITE_UNLOCK) shows the pulsation and mode rows
            using (var device = new DeviceStandIn("ihr 131 = 1").Connect())
            using (var page = new FeedbackConfigForm())
            using (TestEnv.Host(page))
            {
                // Manual is the selection loaded before anything is changed.
                Assert.True(TestEnv.Field<RadioButton>(page, "ManualRadio").Checked);

                TestEnv.Field<CheckBox>(page, "FlowrateCheck").Checked = true;
                // Flow feedback without pulsation feedback is refused with a warning, not a keyed
                // message.
                Assert.Equal(new[] { ShowMessages.get("Warning_NotPulsationFBEnabled") }, TestEnv.Click(page, "SaveButton_Click"));

                TestEnv.Field<RadioButton>(page, "PresetRadio").Checked = true;
                TestEnv.Field<CheckBox>(page, "PulsationCheck").Checked = true;
                // The message lists both feedbacks as Enabled and the selected mode, PRESET.
                Assert.Equal(new[] { Messages.get("FWO_415", "Enabled", "Enabled", "PRESET") }, TestEnv.Click(page, "SaveButton_Click"));
                // the refused save wrote nothing: the first write is this one's
                Assert.Contains("write coil 6 = 1", device.WaitFor(" write "));
                device.WaitFor("write coil 7 = 1");
                // The mode goes to ihr 0; PRESET is written as 2 here.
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
                // This Host overload places the page in the given panel, which stays hidden until
                // set visible below.
                using (TestEnv.Host(page, panel))
                {
                    panel.Visible = true;
                    TestEnv.Pump(300);
                    // Range 2 starts one above range 1's upper bound: 400 + 1 = 401.
                    Assert.Equal("401", TestEnv.Field<TextBox>(page, "LeftText2").Text);
                    Assert.Equal(400, TestEnv.Field<NumericUpDown>(page, "RightUpDown1").Value);
                    // Down rates start at ihr 1510, so range 2's rate is the 1200 seeded at ihr
                    // 1511.
                    Assert.Equal(1200, TestEnv.Field<NumericUpDown>(page, "DownRateUpDown2").Value);

                    TestEnv.Field<NumericUpDown>(page, "RightUpDown1").Value = 500;
                    TestEnv.Field<NumericUpDown>(page, "RightUpDown2").Value = 450;
                    // Upper bounds 500 then 450 are not ascending, so the save is refused with
                    // both values in FWO_420.
                    Assert.Equal(new[] { Messages.get("FWO_420", "500", "450") }, TestEnv.Click(page, "SaveButton_Click"));

                    TestEnv.Field<NumericUpDown>(page, "RightUpDown2").Value = 1000;
                    TestEnv.Field<NumericUpDown>(page, "PressUpDown1").Value = 200;
                    Assert.Equal(new[] { Messages.get("FWO_421") }, TestEnv.Click(page, "SaveButton_Click"));
                    // the refused save wrote nothing: the first write is this one's
                    Assert.Contains("write ihr 1400 = 500, 1000, 0, 0, 0, 0, 0, 0, 0, 0, 200, 600, 0", device.WaitFor(" write "));
                    // The second block is 23 registers from ihr 1500: ten upper bounds, ten down
                    // rates from ihr 1510, then up rates 1300 and 1400 at ihr 1520 and 1521, then
                    // 0.
                    device.WaitFor("write ihr 1500 = 500, 1000, 0, 0, 0, 0, 0, 0, 0, 0, 1100, 1200, 0, 0, 0, 0, 0, 0, 0, 0, 1300, 1400, 0");
                    // After the save, range 2 starts at the new bound plus one: 500 + 1 = 501.
                    Assert.Equal("501", TestEnv.Field<TextBox>(page, "LeftText2").Text);

                    // nothing written while disconnected: no success
                    FWOperator.FW.FWController.Disconnect();
                    // An empty list means the page showed no success message when nothing could be
                    // written.
                    Assert.Empty(TestEnv.Click(page, "SaveButton_Click"));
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
                // Rows 0 and 1 get upper bounds 500 and 1000; rows 2 to 9 get -1.
                rows.Add(new PresetData { Flowrate = i < 2 ? 500 * (i + 1) : -1, Pulsation1 = 100 + i, Pulsation2 = 950 + i, Pulsation3 = 1600 - i });
            }
            string file = Path.Combine(TestEnv.Dir, "Preset.csv");
            PresetConfigForm.StoreCSV(rows, file);

            var back = PresetConfigForm.ReadCSV(file);
            // Anonymous types compare by value, so only these four properties of each row have to
            // survive the CSV round trip, in the same order.
            Assert.Equal(rows.Select(r => new { r.Flowrate, r.Pulsation1, r.Pulsation2, r.Pulsation3 }),
                back.Select(r => new { r.Flowrate, r.Pulsation1, r.Pulsation2, r.Pulsation3 }));
        }

        [Fact]
        public void MonitorPageSavesTheMeasurementSettingsForTheNextMeasurement()
        {
            using (var device = new DeviceStandIn().Connect())
            using (var page = new MonitorConfigForm())
            using (TestEnv.Host(page))
            {
                // 600 and fwlog are the values loaded from the current config.
                Assert.Equal(600, TestEnv.Field<NumericUpDown>(page, "RotationNumeric").Value);
                Assert.Equal("fwlog", TestEnv.Field<TextBox>(page, "LogFileText").Text);

                string folder = Path.Combine(TestEnv.Dir, "logs");
                TestEnv.Field<NumericUpDown>(page, "IntervalNumeric").Value = 50;
                TestEnv.Field<NumericUpDown>(page, "AverageCountNumeric").Value = 4;
                TestEnv.Field<NumericUpDown>(page, "RotationNumeric").Value = 30;
                TestEnv.Field<CheckBox>(page, "RotationCheck").Checked = true;
                TestEnv.Field<CheckBox>(page, "AutoLoggingCheck").Checked = true;
                TestEnv.Field<TextBox>(page, "LogFolderText").Text = folder;
                TestEnv.Field<TextBox>(page, "LogFileText").Text = "run";
                // FWO_144 alone means the settings passed validation and were saved.
                Assert.Equal(new[] { Messages.get("FWO_144") }, TestEnv.Click(page, "SaveButton_Click"));

                // Reloading from the file makes the checks read what was written to disk, not the
                // object still in memory.
                TestEnv.LoadConfig(File.ReadAllText(TestEnv.ConfigFile));
                var saved = ConfigUtil.GetConfig().Measurement;
                Assert.Equal(new object[] { 50, 4, 30, true, true, folder, "run" },
                    new object[] { saved.Interval, saved.AverageCount, saved.RotationSeonds, saved.IsRotationEnabled, saved.IsAutoLogging, saved.LogFolder, saved.LogFile });

                MonitorExecutor.Start();
                try
                {
                    // Polls up to 50 times at 100 ms, about 5 s, for a log file named after the
                    // saved LogFile.
                    for (int i = 0; i < 50 && !(Directory.Exists(folder) && Directory.GetFiles(folder, "run_*.csv").Length > 0); i++)
                    {
                        Thread.Sleep(100);
                    }
                }
                finally
                {
                    // Stop sits in finally so the shared executor does not keep running into other
                    // tests if polling throws; the sleep lets it finish its last write.
                    MonitorExecutor.Stop();
                    Thread.Sleep(300);
                }
                // Exactly one run_*_0.csv shows the next measurement used the saved folder and
                // file name.
                Assert.Single(Directory.GetFiles(folder, "run_*_0.csv"));
            }
        }

        [Theory]
        [InlineData("logs/CON", "run")]
        [InlineData("logs", "a/b")]
        public void MonitorPageRefusesALogNameThatCannotBeUsed(string folder, string file)
        {
            // The config is loaded first so before captures the file as it stands when this test
            // starts.
            TestEnv.LoadConfig();
            string before = File.ReadAllText(TestEnv.ConfigFile);
            using (var page = new MonitorConfigForm())
            using (TestEnv.Host(page))
            {
                TestEnv.Field<NumericUpDown>(page, "AverageCountNumeric").Value = 4;
                TestEnv.Field<TextBox>(page, "LogFolderText").Text = folder;
                TestEnv.Field<TextBox>(page, "LogFileText").Text = file;
                Assert.Equal(new[] { Messages.get("FWO_180") }, TestEnv.Click(page, "SaveButton_Click"));

                Assert.Equal(before, File.ReadAllText(TestEnv.ConfigFile));
                // The AverageCount of 4 typed on the page is not applied: the in-memory config
                // still holds 1, as does the file.
                Assert.Equal(1, ConfigUtil.GetConfig().Measurement.AverageCount);
            }
        }
    }
}
