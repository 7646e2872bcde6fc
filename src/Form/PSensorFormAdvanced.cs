/*
 * Edits the device's pressure-sensor averaging settings and its external pressure sensor's type
 * and rating. The constructor fills the type and rating combo boxes from the two fixed tables.
 * refreshView copies holding-register values into the controls, both on form load while connected
 * and when Load reads the registers from the device. Save packs the controls back into five values
 * and writes them in one call. The type combo holds localized text, so type lookups translate
 * through ShowMessages in both directions, while ratings map by position.
 */
using ModbusMaster;
using System;
using System.Windows.Forms;
using FWOperator.Common;
using FWOperator.FW;

namespace FWOperator.Form
{
    public partial class PSensorFormAdvanced : System.Windows.Forms.Form
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private class SensorType
        {
            public int Id { get; set; }
            public string Text { get; set; }
            public bool IsAdvanced { get; set; }
        }
        /// <summary>
        /// Linear search by Id that returns null when no entry matches, which callers treat as no
        /// external sensor; a register value of 0 matches none of Ids 1 to 3.
        /// </summary>
        SensorType getSensorType(SensorType[] types, int id)
        {
            SensorType r = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].Id == id)
                {
                    r = types[i];
                    break;
                }
            }
            return r;
        }
        /// <summary>
        /// Compares the combo text with each entry's translated key, so it only finds types whose
        /// text ShowMessages translates the same way as when the combo was filled; returns null
        /// when nothing matches.
        /// </summary>
        SensorType getSensorType(SensorType[] types, string text)
        {
            SensorType r = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (ShowMessages.get(types[i].Text) == text)
                {
                    r = types[i];
                    break;
                }
            }
            return r;
        }
        /// <summary>
        /// Id is the value read from the EXT_PSENSOR register and written back by Save; IsAdvanced
        /// entries are listed only when the config's advanced mode is on.
        /// </summary>
        SensorType[] PSensorTypes = new SensorType[] {
            new SensorType() { Id = 1, Text = "PSensor_Normal", IsAdvanced = true },
            new SensorType() { Id = 2, Text = "PSensor_Dispo", IsAdvanced = false },
            new SensorType() { Id = 3, Text = "PSensor_Simple", IsAdvanced = true }
        };


        private class PSensorRatingInfo
        {
            public int Id { get; set; }
            public string Text { get; set; }
            public short Upper { get; set; }
            public short Lower { get; set; }
        }

        /// <summary>
        /// Id must equal the entry's array position and its combo position, because refreshView
        /// uses rating.Id as SelectedIndex and Save indexes this array by SelectedIndex.
        /// </summary>
        PSensorRatingInfo[] PSensorInfos = new PSensorRatingInfo[] {
            new PSensorRatingInfo() { Id = 0, Text = "0~300 kPa", Upper = 300, Lower = 0 },
            new PSensorRatingInfo() { Id = 1, Text = "0~500 kPa", Upper = 500, Lower = 0 },
            new PSensorRatingInfo() { Id = 2, Text = "0~700 kPa", Upper = 700, Lower = 0 }
        };

        public PSensorFormAdvanced()
        {
            InitializeComponent();
            // In non-advanced mode only PSensor_Dispo is listed, so a combo index is not a table
            // index, and type lookups go through the text instead.
            for (int i=0; i<PSensorTypes.Length; i++)
            {
                if (PSensorTypes[i].IsAdvanced == false)
                {
                    ExtPSensorTypeCombo.Items.Add(ShowMessages.get(PSensorTypes[i].Text));
                }
                else
                {
                    if (FWOperator.Config.ConfigUtil.GetConfig().IsAdvancedMode)
                    {
                        ExtPSensorTypeCombo.Items.Add(ShowMessages.get(PSensorTypes[i].Text));
                    }
                }
            }
            for(int i=0; i<PSensorInfos.Length; i++)
            {
                ExtPSensorRatingCombo.Items.Add(PSensorInfos[i].Text);
            }
            // A rating is always selected, so Save has one before any load too.
            ExtPSensorRatingCombo.SelectedIndex = 0;
        }
        private void ExternalSensorForm_Load(object sender, EventArgs e)
        {
            var fwStatus = FWController.GetFWStatus();
            // When not connected the controls keep their designer and constructor defaults.
            if (FWController.IsConnected)
            {
                refreshView(fwStatus.HoldingRegisterInternals, fwStatus.InputRegisters);
            }
        }
        private void refreshView(ushort[] holdRegsInternal, ushort[] inputRegs)
        {
            if (FWController.IsConnected)
            {
                FormUtil.SetNumericUpDown(IntervalUpDown, holdRegsInternal[(int)FWConnectorExt.HoldingRegisterInternal.PSENSOR_AVE_INTERVAL]);
                FormUtil.SetNumericUpDown(AverageCountUpDown, holdRegsInternal[(int)FWConnectorExt.HoldingRegisterInternal.PSENSOR_AVE_COUNT]);

                var type = getSensorType(PSensorTypes, holdRegsInternal[(int)FWConnectorExt.HoldingRegisterInternal.EXT_PSENSOR]);
                if (type == null)
                {
                    ExtPSensorCheckBox.CheckState = CheckState.Unchecked;
                    ExtPSensorTypeCombo.SelectedIndex = -1;
                    ExtPSensorTypeCombo.Enabled = false;
                    ExtPSensorRatingCombo.Enabled = false;
                }
                else
                {
                    // Checking the box fires ExtPSensorCheckBox_CheckedChanged when the state
                    // changes, which selects index 0; the type selection below must come after it
                    // so the device's type wins.
                    ExtPSensorCheckBox.CheckState = CheckState.Checked;
                    // FindString gives -1 when the type is hidden in non-advanced mode; the
                    // device's type is then listed too, so Save keeps it.
                    int typeIndex = ExtPSensorTypeCombo.FindString(ShowMessages.get(type.Text));
                    ExtPSensorTypeCombo.SelectedIndex = typeIndex >= 0 ? typeIndex : ExtPSensorTypeCombo.Items.Add(ShowMessages.get(type.Text));
                    ExtPSensorTypeCombo.Enabled = true;
                    ExtPSensorRatingCombo.Enabled = true;
                }

                // Falls back to the first rating when the device's upper and lower pair matches no
                // entry, so a 0 to 1000 range would show as 0~300 kPa.
                var rating = PSensorInfos[0];

                for (int i=0; i<PSensorInfos.Length; i++)
                {
                    // An entry is chosen only if both bounds match.
                    if (PSensorInfos[i].Upper == holdRegsInternal[(int)FWConnectorExt.HoldingRegisterInternal.EXT_PSENSOR_RATING_UPPER] && PSensorInfos[i].Lower == holdRegsInternal[(int)FWConnectorExt.HoldingRegisterInternal.EXT_PSENSOR_RATING_LOWER])
                    {
                        rating = PSensorInfos[i];
                        break;
                    }
                }
                ExtPSensorRatingCombo.SelectedIndex = rating.Id;
            }

        }
        /// <summary>
        /// Unchecking clears the type selection, which Save then writes as type 0; checking picks
        /// the first listed type as a default.
        /// </summary>
        private void ExtPSensorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ExtPSensorCheckBox.CheckState == CheckState.Unchecked)
            {
                ExtPSensorTypeCombo.SelectedIndex = -1;
                ExtPSensorTypeCombo.Enabled = false;
                ExtPSensorRatingCombo.Enabled = false;
            }
            else
            {
                ExtPSensorTypeCombo.SelectedIndex = 0;
                ExtPSensorTypeCombo.Enabled = true;
                ExtPSensorRatingCombo.Enabled = true;
            }
        }

        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                var fwStatus = FWController.GetFWStatus();
                // Reads the internal holding registers from the device with a synchronous call
                // instead of taking the status's copy; the input registers still come from the
                // status.
                var holdRegsInternal = FWController.GetHoldingResisterInternalsSync();
                refreshView(holdRegsInternal, fwStatus.InputRegisters);
                MessageBox.Show(Messages.get("FWO_406"));
                logger.Info(Messages.get("FWO_406"));
            }
            catch (ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(ex, Messages.get("FWO_204", ex.Message));
            }
            catch(ModbusApplicationException ex)
            {
                MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            var fwStatus = FWController.GetFWStatus();

            // Writing is allowed only in WAIT or ZERO_ADJUST with the wing stopped. In every other
            // case the save falls through to the FWO_411 message.
            if (fwStatus.FlowState == global::FW.FWConnector.FlowState.WAIT ||
                fwStatus.FlowState == global::FW.FWConnector.FlowState.ZERO_ADJUST)
            {
                if (fwStatus.WingState == global::FW.FWConnector.WingState.STOPPED)
                {
                    try
                    {

                        // Order is interval, average count, type Id with 0 for none, rating upper,
                        // rating lower; for example 10, 5, unchecked and 0~500 kPa give {10, 5, 0,
                        // 500, 0}.
                        ushort[] configs = new ushort[5];
                        // The up-down ranges of 1 to 1000 keep both decimal values inside the
                        // ushort range.
                        configs[0] = (ushort)IntervalUpDown.Value;
                        configs[1] = (ushort)AverageCountUpDown.Value;

                        SensorType type = null;
                        if (ExtPSensorTypeCombo.SelectedItem != null)
                        {
                            type = getSensorType(PSensorTypes, ExtPSensorTypeCombo.SelectedItem.ToString());
                        }

                        // No selection, or a text that maps to no table entry, is written as type
                        // 0.
                        if (type == null)
                        {
                            configs[2] = 0;
                        }
                        else
                        {
                            configs[2] = (ushort)type.Id;
                        }

                        // The rating combo box stays filled even when disabled. It always has a
                        // selection: the constructor sets the first, refreshView the device's.
                        var info = PSensorInfos[ExtPSensorRatingCombo.SelectedIndex];
                        configs[3] = (ushort)info.Upper;
                        configs[4] = (ushort)info.Lower;

                        FWController.SetPSensorConfigsSyncAll(configs);
                        // The message and log use the selected localized type text, or Disabled
                        // when no type is selected.
                        var typeText = "Disabled";
                        if (ExtPSensorTypeCombo.SelectedItem != null)
                        {
                            typeText = ExtPSensorTypeCombo.SelectedItem.ToString();
                        }

                        MessageBox.Show(Messages.get("FWO_405", typeText));
                        logger.Info(Messages.get("FWO_405", typeText));

                    }
                    catch (ModbusDataLinkException ex)
                    {
                        MessageBox.Show(Messages.get("FWO_204", ex.Message));
                        logger.Info(ex, Messages.get("FWO_204", ex.Message));
                    }
                    catch (ModbusApplicationException ex)
                    {
                        MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                        logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                    }
                    // Returning here keeps FWO_411 for the case where the state checks fail, even
                    // when the write itself failed.
                    return;
                }
            }
            MessageBox.Show(Messages.get("FWO_411"));
        }
    }
}
