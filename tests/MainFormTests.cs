/*
 * Drives the main window against a DeviceStandIn as the program starts it. Open sets AutoConnect
 * in the shared config, shows MainForm and pumps messages so it connects and reads status. Close
 * clears AutoConnect and disposes the form, so later tests start unconnected. The tests check the
 * status labels, the menus enabled in each device state, the limit on the target flow and logging
 * during measurement. They also cover the zero adjust wizard, the settings dialog and the prompt
 * on close. ConfigUtil's config, FWController and MonitorExecutor are static and shared, so each
 * test must close its form and stop what it started.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FWOperator.Config;
using FWOperator.Form;
using FWOperator.FW;
using FWOperator.Monitor;
using Xunit;

namespace FWOperator.Tests
{
    public class MainFormTests
    {
        private static void Click(ToolStripMenuItem item)
        {
            // PerformClick runs the handler, and the pump lets any work it queues to the UI finish
            // before the caller asserts.
            item.PerformClick();
            TestEnv.Pump(300);
        }

        /// <summary>
        /// Opens the main window with AutoConnect set, as the program starts.
        /// </summary>
        private static MainForm Open(DeviceStandIn device)
        {
            // AutoConnect in the shared config is what makes MainForm connect when shown; Close
            // resets it so other tests are not affected.
            ConfigUtil.GetConfig().Modbus.AutoConnect = true;
            var form = new MainForm();
            form.Show();
            // 500 ms is left for the connection and the first status read to fill the labels.
            TestEnv.Pump(500);
            return form;
        }

        private static void Close(MainForm form)
        {
            // Resetting AutoConnect before disposing leaves the shared config as the other tests
            // expect it.
            ConfigUtil.GetConfig().Modbus.AutoConnect = false;
            form.Dispose();
        }

        [Fact]
        public void AutoConnectShowsTheDeviceState()
        {
            using (var device = new DeviceStandIn())
            {
                // The device is not connected here; the connection comes from MainForm's auto
                // connect.
                var form = Open(device);
                Assert.True(FWController.IsConnected);
                Assert.Contains("3.12", form.Text);
                Assert.Equal("Stopped", TestEnv.Field<Label>(form, "StateText").Text);
                // Flowrate shows three decimals and pressure one, from the device's default
                // registers.
                Assert.Equal("1.250 mL/min", TestEnv.Field<Label>(form, "FlowrateText").Text);
                Assert.Equal("150.0 kPa", TestEnv.Field<Label>(form, "PressureText").Text);
                var target = TestEnv.Field<NumericUpDown>(form, "TargetFlowrateUpDown");
                Assert.Equal(1.25m, target.Value);
                // Text is checked apart from Value because the control's display format is what
                // the user sees.
                Assert.Equal("1.250", target.Text);

                device.Set("ir 3 = 2");
                TestEnv.Pump(300);
                Assert.Equal("Running", TestEnv.Field<Label>(form, "StateText").Text);

                device.Kill();
                // After Kill the form needs time to notice the lost link, so 3000 ms are pumped
                // before expecting Disconnected.
                TestEnv.Pump(3000);
                Assert.Equal("Disconnected", TestEnv.Field<Label>(form, "StateText").Text);
                Close(form);
            }
        }

        [Fact]
        public void ConnectingWhereNoDeviceAnswersShowsAnError()
        {
            using (var device = new DeviceStandIn())
            {
                // Killed before Open, so the auto connect fails and FWO_202 must be among the
                // messages shown.
                device.Kill();
                MainForm form = null;
                // The form is assigned inside the lambda so Close can still dispose it afterwards.
                var shown = TestEnv.MessagesShownBy(() => form = Open(device));
                Assert.Contains(shown, m => m.StartsWith("<FWO_202>"));
                Assert.False(FWController.IsConnected);
                Close(form);
            }
        }

        [Fact]
        public void OperationsFollowTheWingState()
        {
            using (var device = new DeviceStandIn())
            {
                var form = Open(device);
                // Clearing drops the writes logged while connecting, so each WaitFor below matches
                // only a write caused by its own click.
                device.Clear();
                Click(TestEnv.Field<ToolStripMenuItem>(form, "CWMenu"));
                // The CW menu writes coil 2 and Start writes coil 0.
                device.WaitFor("write coil 2");
                Click(TestEnv.Field<ToolStripMenuItem>(form, "StartMenu"));
                device.WaitFor("write coil 0");

                device.Set("ir 3 = 2");
                TestEnv.Pump(300);
                // Once ir 3 reads 2 the form shows Running, disables Start and Tube Release, and
                // enables Stop.
                Assert.False(TestEnv.Field<ToolStripMenuItem>(form, "StartMenu").Enabled);
                Assert.False(TestEnv.Field<ToolStripMenuItem>(form, "TubeReleaseMenu").Enabled);
                Assert.True(TestEnv.Field<Button>(form, "StopButton").Enabled);

                // the mode can't be switched while running
                var combo = TestEnv.Field<ComboBox>(form, "ModeCombo");
                combo.SelectedIndex = 3;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted in
                // WinForms, so the handler is invoked through reflection.
                var shown = TestEnv.MessagesShownBy(() => form.GetType().GetMethod("ModeCombo_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { combo, EventArgs.Empty }));
                Assert.Equal(new[] { "<FWO_411> This cannot be done in the current device state." }, shown);
                Close(form);
            }
        }

        [Fact]
        public void TargetFlowOutsideTheLimitsIsHeldToThem()
        {
            using (var device = new DeviceStandIn())
            {
                var form = Open(device);
                // 2.5 mL/min rating without flow tuning: at most 2.75, which is 1100 of 1000
                FormUtil.SetNumericUpDown(TestEnv.Field<NumericUpDown>(form, "TargetFlowrateUpDown"), 99m);
                // WaitFor returns the whole logged line, so Contains checks for the 1100 within
                // it.
                Assert.Contains("1100", device.WaitFor("write hr 4"));
                Close(form);
            }
        }

        [Fact]
        public void MeasuringDrawsTheChartAndLogsEachSample()
        {
            using (var device = new DeviceStandIn())
            {
                var measurement = ConfigUtil.GetConfig().Measurement;
                measurement.IsAutoLogging = true;
                // Ticks gives a folder not used before, so Single below sees only this run's log
                // file.
                measurement.LogFolder = Path.Combine(TestEnv.Dir, "log" + DateTime.Now.Ticks);
                var form = Open(device);
                Click(TestEnv.Field<ToolStripMenuItem>(form, "MeasureStartMenu"));
                TestEnv.Pump(1000);
                Click(TestEnv.Field<ToolStripMenuItem>(form, "MeasureStopMenu"));
                TestEnv.Pump(500);

                int points = TestEnv.Field<Chart>(form, "MonitorChart").Series["Flowrate"].Points.Count;
                Assert.True(points > 3);
                string[] lines = File.ReadAllLines(Directory.GetFiles(measurement.LogFolder).Single());
                Assert.StartsWith("Time,ElapsedTime,TargetFlowrate,Flowrate,Pressure", lines[0]);
                // The log holds one header line and then one row per chart point, so each sample
                // is both drawn and logged.
                Assert.Equal(points, lines.Length - 1);
                // A null Exception means the background measuring loop did not fail during the
                // run.
                Assert.Null(MonitorExecutor.Exception);

                // stopped and started again at once: the run before takes no more rows
                MonitorExecutor.Start();
                TestEnv.Pump(1100);
                MonitorExecutor.Stop();
                MonitorExecutor.Start();
                // ElementAt(1) relies on file names sorting in start order, so it picks the run
                // just stopped and not the one just started.
                string second = Directory.GetFiles(measurement.LogFolder).OrderBy(f => f).ElementAt(1);
                int rows = File.ReadAllLines(second).Length;
                TestEnv.Pump(500);
                MonitorExecutor.Stop();
                TestEnv.Pump(300);
                // The stopped run's file has the same row count after the new run has gone on for
                // 500 ms, so no late sample was written to it.
                Assert.Equal(rows, File.ReadAllLines(second).Length);
                Close(form);
            }
        }

        [Fact]
        public void ZeroAdjustWizardFollowsThePressureSensor()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                // The wizard is shown on its own, with the device connected directly instead of
                // through MainForm.
                var wizard = new ZeroAdjustForm();
                wizard.Show();
                TestEnv.Pump(200);
                var next = TestEnv.Field<Button>(wizard, "NextButton");
                next.PerformClick();
                // Two Next clicks reach the step that starts the adjustment, which writes coil 5.
                next.PerformClick();
                device.WaitFor("write coil 5");
                device.Set("ir 9 = 1");
                TestEnv.Pump(300);
                // With ir 9 at 1 the first label shows the in-progress text, and with 3 it shows
                // the finished text.
                Assert.Equal("Zero adjustment in progress.", TestEnv.Field<Label>(wizard, "Message1Label").Text);
                device.Set("ir 9 = 3");
                TestEnv.Pump(300);
                Assert.Equal("Zero adjustment finished.", TestEnv.Field<Label>(wizard, "Message1Label").Text);

                device.Set("ir 3 = 2");
                TestEnv.Pump(300);
                // Once the device reads as running, the wizard closes itself.
                Assert.True(wizard.IsDisposed);
            }
        }

        [Fact]
        public void SettingsOpenOnTheMonitorPageWithItsControlsEnabled()
        {
            using (var device = new DeviceStandIn())
            {
                var form = Open(device);
                bool isShown = false;
                bool isEnabled = false;
                var timer = new Timer { Interval = 300 };
                // The timer fires inside whatever message loop runs while settings is open, so it
                // can inspect and close the window even if the menu handler blocks until it
                // closes.
                timer.Tick += (s, e) =>
                {
                    var settings = Application.OpenForms.OfType<ConfigForm>().FirstOrDefault();
                    if (settings != null && settings.Visible)
                    {
                        timer.Stop();
                        var page = Application.OpenForms.OfType<MonitorConfigForm>().Single();
                        // The page's parent panel is the visible one, so settings opened on the
                        // monitor page.
                        isShown = page.Parent.Visible;
                        isEnabled = page.Enabled;
                        settings.Close();
                    }
                };
                timer.Start();
                Click(TestEnv.Field<ToolStripMenuItem>(form, "SettingsMenu"));
                // Click returns only after the window was closed, so the timer is no longer
                // needed.
                timer.Dispose();
                Assert.True(isShown);
                Assert.True(isEnabled);
                Close(form);
            }
        }

        [Fact]
        public void ClosingAsksFirst()
        {
            using (var device = new DeviceStandIn())
            {
                var form = Open(device);
                // the question is answered by closing its box, which is no
                var shown = TestEnv.MessagesShownBy(() => form.Close());
                Assert.Equal(new[] { "Do you want to close FW Operator?" }, shown);
                // Answering no keeps the form open and the device connected.
                Assert.False(form.IsDisposed);
                Assert.True(FWController.IsConnected);
                Close(form);
            }
        }
    }
}
