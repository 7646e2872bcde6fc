using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FWOperator.Form;
using Xunit;

namespace FWOperator.Tests
{
    /// <summary>
    /// The service-engineer pages ConfigForm creates in advanced mode, driven through their own
    /// handlers against the device stand-in.
    /// </summary>
    public class StoredConfigAndAdjustmentPagesTests
    {
        /// <summary>
        /// Performs a click on the page's private button field by name, so the button's own Click
        /// handler runs as it would for a user.
        /// </summary>
        private static void Click(object page, string button)
        {
            TestEnv.Field<Button>(page, button).PerformClick();
        }

        /// <summary>
        /// Types a value into a grid cell as a person would.
        /// </summary>
        private static void Type(DataGridView grid, int column, int row, string text)
        {
            // Making the cell current lets BeginEdit open that cell, and BeginEdit(true) selects
            // all its text; the short pump lets the editing control appear before its text is
            // replaced, and EndEdit commits the text as leaving the cell would.
            grid.CurrentCell = grid[column, row];
            Assert.True(grid.BeginEdit(true));
            TestEnv.Pump(50);
            grid.EditingControl.Text = text;
            Assert.True(grid.EndEdit());
        }

        [Fact]
        public void SpeedConfigPageSavesAnEditedSignedConstB()
        {
            using (var device = new DeviceStandIn().Connect())
            using (var page = new SpeedConfigForm())
            using (TestEnv.Host(page))
            {
                var grid = TestEnv.Field<DataGridView>(page, "SpeedConfigDataGrid");
                Assert.Equal(10, grid.RowCount);
                Type(grid, 9, 2, "-7");
                // Save writes config 2's fourteen registers as one block, so the value is found by
                // splitting the logged values and taking index 9.
                Click(page, "SaveButton");
                // config 2 at 800 + 2 * 14; ConstB is its register 9
                Assert.Equal("65529", device.WaitFor("write ihr 828 =").Split('=')[1].Split(',')[9].Trim());

                // Load reads the registers back, so 65529 shows again as the signed -7.
                Click(page, "LoadButton");
                Assert.Equal(-7, grid[9, 2].Value);
            }
        }

        [Fact]
        public void TunedDataPageSavesTheFixedModesBlock()
        {
            using (var device = new DeviceStandIn().Connect())
            using (var page = new TunedDataForm())
            using (TestEnv.Host(page))
            {
                var grid = TestEnv.Field<DataGridView>(page, "TunedDataGrid");
                Assert.Equal(11, grid.RowCount);
                // Row 10 is the last of the eleven blocks, and 65536 - 3 gives the logged 65533.
                Type(grid, 4, 10, "-3");
                Click(page, "SaveButton");
                // block 10 at 1000 + 10 * 9; PressConstB is its register 4
                Assert.Equal("65533", device.WaitFor("write ihr 1090 =").Split('=')[1].Split(',')[4].Trim());

                Click(page, "LoadButton");
                Assert.Equal(-3, grid[4, 10].Value);
            }
        }

        [Fact]
        public void VarMotionConfigPageSavesTheStoredConfigsAndTheirCsv()
        {
            // The seeded register is the one the comment below derives for row 2's HillTopRate.
            using (var device = new DeviceStandIn("ihr 322 = 1500").Connect())
            using (var page = new VarMotionConfigCSVForm())
            using (TestEnv.Host(page))
            {
                var grid = TestEnv.Field<DataGridView>(page, "VarMotionConfigDataGrid");
                Assert.Equal(8, grid.RowCount);
                // config 2 at 200 + 2 * 58, register 6: HillTopRate
                Assert.Equal((ushort)1500, grid[6, 2].Value);
                // Row 3 starts at 200 + 3 * 58 = 374, so column 1 is register 375 and the save's
                // write to 374 carries 123 as its second value.
                Type(grid, 1, 3, "123");
                Click(page, "SaveButton");
                Assert.StartsWith("0, 123, 0", device.WaitFor("write ihr 374 =").Split('=')[1].Trim());

                string file = Path.Combine(TestEnv.Dir, "VarMotionConfig.csv");
                VarMotionConfigCSVForm.StoreCSV(VarMotionConfigCSVForm.LoadParams(), file);
                device.Set("ihr 375 = 9");
                VarMotionConfigCSVForm.SaveParams(VarMotionConfigCSVForm.ReadCSV(file));
                Assert.Equal(123, VarMotionConfigCSVForm.LoadParams()[3].BasePoint);
                Assert.Equal(1500, VarMotionConfigCSVForm.LoadParams()[2].HillTopRate);
            }
        }

        [Fact]
        public void DAAdjustPageWritesTheOutputConstantsAndTheMode()
        {
            // Registers 134 and 135 seed output row 0's two constants, and register 5 seeds the
            // mode shown in ModeUpDown.
            using (var device = new DeviceStandIn("ihr 134 = 4000", "ihr 135 = 800", "ihr 5 = 1").Connect())
            using (var page = new DAAdjustForm())
            using (TestEnv.Host(page))
            {
                var grid = TestEnv.Field<DataGridView>(page, "OutputDataGrid");
                Assert.Equal(4000, grid[1, 0].Value);
                Assert.Equal(800, grid[2, 0].Value);
                Assert.Equal(1m, TestEnv.Field<NumericUpDown>(page, "ModeUpDown").Value);

                // Row 1 sits at 136, two registers after row 0; the save writes each row as its
                // own pair, with row 0 going out unchanged.
                Type(grid, 1, 1, "3900");
                Type(grid, 2, 1, "790");
                Click(page, "SaveButton");
                Assert.EndsWith("= 4000, 800", device.WaitFor("write ihr 134 ="));
                Assert.EndsWith("= 3900, 790", device.WaitFor("write ihr 136 ="));

                // ModeButton writes the spinner's value to register 5 on its own, apart from the
                // grid's save.
                TestEnv.Field<NumericUpDown>(page, "ModeUpDown").Value = 2;
                Click(page, "ModeButton");
                device.WaitFor("write ihr 5 = 2");
            }
        }

        [Fact]
        public void ADAdjustPageShowsTheRawInputsAndWritesSignedConstants()
        {
            // Input registers 15 and 17 seed the raw readings of rows 0 and 2, and holding
            // register 126 = 65531 seeds row 2's signed constant as -5.
            using (var device = new DeviceStandIn("iir 15 = 1234", "iir 17 = 2345", "ihr 126 = 65531").Connect())
            using (var page = new ADAdjustForm())
            using (TestEnv.Host(page))
            {
                var grid = TestEnv.Field<DataGridView>(page, "InputDataGrid");
                Assert.Equal("ANALOG_FMETER", grid[0, 0].Value);
                Assert.Equal(1234, grid[1, 0].Value);
                Assert.Equal("ANALOG_PSENSOR", grid[0, 2].Value);
                Assert.Equal(2345, grid[1, 2].Value);
                Assert.Equal(-5, grid[3, 2].Value);

                Type(grid, 2, 0, "1100");
                Type(grid, 3, 2, "-9");
                Click(page, "SaveButton");
                // The save writes one 42-register block from 100, so the edits land at 118 and 126
                // (65536 - 9 = 65527), while a register the grid did not edit keeps its device
                // value.
                var values = device.WaitFor("write ihr 100 =").Split('=')[1].Split(',').Select(v => v.Trim()).ToArray();
                Assert.Equal(42, values.Length);
                Assert.Equal("1100", values[18]);  // FMETER_CONST_A
                Assert.Equal("65527", values[26]); // PSENSOR_CONST_B
                Assert.Equal("2024", values[2]);   // SERIAL_YEAR kept
            }
        }

        [Fact]
        public void AllParamsPageStoresEveryBlockIntoAFolderAndReadsThemBack()
        {
            string folder = Path.Combine(TestEnv.Dir, "all");
            Directory.CreateDirectory(folder);
            // Register 1090 is block 10's first register, which TunedDataForm reads as Id.
            using (var device = new DeviceStandIn("ihr 1090 = 77").Connect())
            using (var page = new AllParamsCSVForm())
            using (TestEnv.Host(page))
            {
                // as FolderButton leaves it: the chosen folder without a separator at its end
                TestEnv.Field<TextBox>(page, "FolderTextBox").Text = folder;
                // The handlers are called by reflection with a null sender, as the button would
                // call them; their message box is answered with OK rather than closed.
                var store = page.GetType().GetMethod("StoreButton_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(new[] { "保存しました" }, TestEnv.MessagesShownBy(() => store.Invoke(page, new object[] { null, EventArgs.Empty }), true));
                // Each of the seven blocks gets its own CSV in the folder and its own state label.
                foreach (var name in new[] { "Preset", "ModeConfig", "Speed", "VarMotionConfig", "TunedData", "Params", "ExtParams" })
                {
                    Assert.True(File.Exists(Path.Combine(folder, name + ".csv")), name);
                    Assert.Equal("保存成功", TestEnv.Field<Label>(page, name + "StateLabel").Text);
                }

                // Changing 1090 before reading shows the read writes the stored CSV back to the
                // device, so Id returns to 77.
                device.Set("ihr 1090 = 5");
                var read = page.GetType().GetMethod("ReadButton_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                var texts = TestEnv.MessagesShownBy(() => read.Invoke(page, new object[] { null, EventArgs.Empty }), true);
                Assert.Equal("読み込みました", texts.Last());
                Assert.Equal("読み込み成功", TestEnv.Field<Label>(page, "TunedDataStateLabel").Text);
                Assert.Equal(77, TunedDataForm.LoadParams()[10].Id);

                // a folder that is not there is reported
                TestEnv.Field<TextBox>(page, "FolderTextBox").Text = Path.Combine(folder, "missing");
                // With a folder that does not exist, storing a single block shows exactly one
                // message box.
                Assert.Single(TestEnv.Click(page, "StorePresetButton_Click"));
            }
        }
    }
}
