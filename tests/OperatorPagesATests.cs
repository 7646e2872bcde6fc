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
    /// The settings pages Mode, Stable, Maintenance, Safety and Other, hosted as ConfigForm hosts
    /// them, against the device stand-in.
    /// </summary>
    public class OperatorPagesATests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private readonly List<System.Windows.Forms.Form> windows = new List<System.Windows.Forms.Form>();

        public void Dispose()
        {
            windows.ForEach(w => w.Close());
        }

        /// <summary>
        /// Hosts the page as ConfigForm.CreatePanel does and lets its Load run.
        /// </summary>
        private T Host<T>(T page) where T : System.Windows.Forms.Form
        {
            var window = new System.Windows.Forms.Form { Width = 900, Height = 650 };
            windows.Add(window);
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

        private static T Field<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, Private).GetValue(page);
        }

        private static List<string> Click(object page, string handler, params object[] args)
        {
            MethodInfo method = page.GetType().GetMethod(handler, Private);
            return TestEnv.MessagesShownBy(() => method.Invoke(page, args.Length > 0 ? args : new object[] { null, EventArgs.Empty }));
        }

        [Fact]
        public void StablePageLoadsAndSavesThresholdAndRelease()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                var page = Host(new StableConfigForm());
                Assert.True(Field<CheckBox>(page, "PressureRangeCheck").Checked);
                Assert.Equal(10m, Field<NumericUpDown>(page, "PressThresholdUpDown").Value);
                Assert.Equal(20m, Field<NumericUpDown>(page, "PressReleaseUpDown").Value);

                Field<NumericUpDown>(page, "PressThresholdUpDown").Value = 15;
                Field<NumericUpDown>(page, "PressReleaseUpDown").Value = 40;
                Assert.Equal(new[] { Messages.get("FWO_409", "15", "40") }, Click(page, "SaveButton_Click"));
                device.WaitFor("write ihr 28 = 15, 40");
            }
        }

        [Fact]
        public void MaintenancePageLoadsAndSavesFlowDecrease()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                var page = Host(new MaintenanceConfigForm());
                Assert.True(Field<CheckBox>(page, "FlowDecreaseCheck").Checked);
                Assert.Equal(50m, Field<NumericUpDown>(page, "FlowDecreaseDetectUpDown").Value);
                Assert.Equal(70m, Field<NumericUpDown>(page, "FlowDecreaseReleaseUpDown").Value);

                Field<NumericUpDown>(page, "FlowDecreaseDetectUpDown").Value = 40;
                Field<NumericUpDown>(page, "FlowDecreaseReleaseUpDown").Value = 60;
                Assert.Equal(new[] { Messages.get("FWO_403", "Disabled", "40", "60") }, Click(page, "SaveButton_Click"));
                device.WaitFor("write ihr 22 = 0, 0, 40, 60");
            }
        }

        [Fact]
        public void SafetyPageLoadsAndSavesPressureInStepsOfTen()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                var page = Host(new SafetyConfigForm());
                Assert.Equal(300m, Field<NumericUpDown>(page, "PressureNumericUpDown").Value);
                Assert.Equal(60m, Field<NumericUpDown>(page, "SecondsUpDown").Value);

                Field<NumericUpDown>(page, "PressureNumericUpDown").Value = 237;
                Field<CheckBox>(page, "SecondsCheckBox").Checked = false;
                Assert.Equal(new[] { Messages.get("FWO_413", "230", "Disabled") }, Click(page, "SaveButton_Click"));
                device.WaitFor("write ihr 18 = 230, 0, 0, 0");
                Assert.Equal(230m, Field<NumericUpDown>(page, "PressureNumericUpDown").Value);
            }
        }

        [Fact]
        public void OtherPageSavesTheStartupActionAndLoadsItBack()
        {
            using (var device = new DeviceStandIn().Connect())
            {
                var page = Host(new OtherConfigForm());
                var check = Field<CheckBox>(page, "StartupCheck");
                Assert.False(check.Checked);

                check.Checked = true;
                Assert.Equal(new[] { Messages.get("FWO_407") }, Click(page, "SaveButton_Click"));
                device.WaitFor("write coil 12 = 1");

                check.Checked = false;
                TestEnv.Pump(300);
                Assert.Equal(new[] { Messages.get("FWO_408") }, Click(page, "LoadButton_Click"));
                Assert.True(check.Checked);
            }
        }

        [Fact]
        public void SavingWhileTheWingRunsIsRefused()
        {
            using (var device = new DeviceStandIn("ir 3 = 2").Connect())
            {
                string refused = Messages.get("FWO_411");
                Assert.Equal(new[] { refused }, Click(Host(new StableConfigForm()), "SaveButton_Click"));
                Assert.Equal(new[] { refused }, Click(Host(new MaintenanceConfigForm()), "SaveButton_Click"));
                Assert.Equal(new[] { refused }, Click(Host(new SafetyConfigForm()), "SaveButton_Click"));
                Assert.Equal(new[] { refused }, Click(Host(new OtherConfigForm()), "SaveButton_Click"));
                var mode = Host(new ModeConfigForm());
                var grid = Field<DataGridView>(mode, "ModeConfigDataGrid");
                // the Switch and Save (tuning) buttons of mode 2
                Assert.Equal(new[] { refused }, Click(mode, "ModeConfigDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(1, 2)));
                Assert.Equal(new[] { refused }, Click(mode, "ModeConfigDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(4, 2)));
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
                var grid = Field<DataGridView>(page, "ModeConfigDataGrid");
                Assert.Equal(11, grid.RowCount);
                Assert.Equal(true, grid[0, 0].Value);

                Assert.Empty(Click(page, "ModeConfigDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(1, 3)));
                device.WaitFor("write hr 5 = 3");
                TestEnv.Pump(500);
                Assert.Equal(true, grid[0, 3].Value);
                Assert.Equal(false, grid[0, 0].Value);

                Assert.Equal(new[] { Messages.get("FWO_400", "2") }, Click(page, "ModeConfigDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(4, 2)));
                device.WaitFor("write ihr 4 = 2");

                grid[3, 2].Value = "Degassing";
                Assert.Contains("Degassing", File.ReadAllText(Path.Combine(TestEnv.Dir, "modes")));
                // forget the names read so far, so they are read from the file again
                typeof(ModeManager).GetField("modes", Private).SetValue(null, null);
                ModeData back = ModeManager.Get(FWController.GetFWStatus().Serial);
                Assert.Equal("Degassing", back.Names[2]);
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
                ModeConfigForm.StoreCSV(new List<ModeConfigForm.FixedModeData>
                {
                    new ModeConfigForm.FixedModeData { TargetFlowrate = 1.25m, FlowCorrectRate = 1020, Pulsation1 = 40, Pulsation2 = 1100, Pulsation3 = 1200 }
                }, file);

                var back = ModeConfigForm.ReadCSV(file);
                Assert.Equal(1.25m, back.TargetFlowrate);

                // what the Load CSV button then does with the record
                FWController.SaveFixedModeData(back.FlowCorrectRate, back.Pulsation1, back.Pulsation2, back.Pulsation3);
                Click(page, "UpdateFBButton_Click");
                Assert.Equal("1020", Field<TextBox>(page, "FlowrateMultiplyText").Text);
                Assert.Equal("40", Field<TextBox>(page, "Pulsation1Text").Text);
                Assert.Equal("1100", Field<TextBox>(page, "Pulsation2Text").Text);
                Assert.Equal("1200", Field<TextBox>(page, "Pulsation3Text").Text);
            }
        }
    }
}
