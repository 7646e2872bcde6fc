/*
 * Shows and edits the external flow-meter and pressure-sensor setup held in the device's internal
 * holding registers. The constructor builds fixed tables of sensor types and rating ranges and
 * fills the combo boxes from them. Form load and the Load button both pass register values to
 * refreshView, which maps them back to table entries and sets the check boxes, selections and
 * enabled states. The check-box handlers switch the combos on or off. Save runs only while the
 * device is idle: it turns the selections back into table entries, packs them into eight words and
 * writes them with SetExtSensorConfigsSync.
 */
namespace FWOperator.Form
{
    using FWOperator.Common;
    using FWOperator.Config;
    using FWOperator.FW;
    using global::FW;
    using static global::FW.FWConnector;
    using ModbusMaster;
    using NLog;
    using System;
    using System.Windows.Forms;

    public partial class ExternalSensorForm : Form
    {
        /// <summary>
        /// Returns the first type whose Id equals the register value, or null when none matches.
        /// For example, a register value of 0 matches no entry, because type ids start at 1, so
        /// refreshView treats the sensor as off.
        /// </summary>
        private SensorType getSensorType(SensorType[] types, int id)
        {
            SensorType ret = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].Id == id)
                {
                    ret = types[i];
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Turns a combo item back into its table entry by comparing the item with each type's
        /// localized text. Save relies on this because combo positions do not line up with table
        /// positions. Returns null when no entry matches.
        /// </summary>
        private SensorType getSensorType(SensorType[] types, string text)
        {
            SensorType ret = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (ShowMessages.get(types[i].Text) == text)
                {
                    ret = types[i];
                    break;
                }
            }

            return ret;
        }

        private static Logger logger = LogManager.GetCurrentClassLogger();

        public ExternalSensorForm()
        {
            this.InitializeComponent();

            // Each Id is the value kept in the sensor-type register. Text is a message key, not
            // display text, and IsAdvanced hides the entry unless advanced mode is on.
            this.FMeterTypes = new SensorType[]
            {
                new SensorType{ Id = 1, Text = "FMeter_Normal", IsAdvanced = true },
                new SensorType{ Id = 2, Text = "FMeter_Dispo", IsAdvanced = false },
            };

            this.PSensorTypes = new SensorType[]
            {
                new SensorType{ Id = 1, Text = "PSensor_Normal", IsAdvanced = true },
                new SensorType{ Id = 2, Text = "PSensor_Dispo", IsAdvanced = false },
                new SensorType{ Id = 3, Text = "PSensor_Simple", IsAdvanced = true },
            };

            // Each rating Id equals its position in this array and in its combo, since items are
            // added in array order. refreshView sets SelectedIndex to an Id, and Save indexes the
            // array by SelectedIndex, so both depend on this.
            this.FMeterInfos = new FMeterRatingInfo[]
            {
                new FMeterRatingInfo{ Id=0, Text="3~25 mL/min", UpperMilli=25, UpperMicro=0, LowerMilli=3, LowerMicro=0 },
            };

            this.PSensorInfos = new PSensorRatingInfo[]
            {
                new PSensorRatingInfo{ Id=0, Text="0~300 kPa", Upper=300, Lower=0 },
                new PSensorRatingInfo{ Id=1, Text="0~500 kPa", Upper=500, Lower=0 },
            };

            // Non-advanced types are always listed, advanced ones only in advanced mode. With
            // advanced mode off, the flow-meter combo holds only the Dispo entry, at index 0.
            for (int i = 0; i < this.FMeterTypes.Length; i++)
            {
                if (!this.FMeterTypes[i].IsAdvanced)
                {
                    this.ExtFMeterTypeCombo.Items.Add(ShowMessages.get(this.FMeterTypes[i].Text));
                }
                else
                {
                    if (ConfigUtil.GetConfig().IsAdvancedMode)
                    {
                        this.ExtFMeterTypeCombo.Items.Add(ShowMessages.get(this.FMeterTypes[i].Text));
                    }
                }
            }

            for (int i = 0; i < this.PSensorTypes.Length; i++)
            {
                if (!this.PSensorTypes[i].IsAdvanced)
                {
                    this.ExtPSensorTypeCombo.Items.Add(ShowMessages.get(this.PSensorTypes[i].Text));
                }
                else
                {
                    if (ConfigUtil.GetConfig().IsAdvancedMode)
                    {
                        this.ExtPSensorTypeCombo.Items.Add(ShowMessages.get(this.PSensorTypes[i].Text));
                    }
                }
            }

            for (int i = 0; i < this.FMeterInfos.Length; i++)
            {
                this.ExtFMeterRatingCombo.Items.Add(this.FMeterInfos[i].Text);
            }
            // A range is always selected, so Save has one before any load too.
            this.ExtFMeterRatingCombo.SelectedIndex = 0;

            for (int i = 0; i < this.PSensorInfos.Length; i++)
            {
                this.ExtPSensorRatingCombo.Items.Add(this.PSensorInfos[i].Text);
            }
            this.ExtPSensorRatingCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Uses the cached status rather than reading the device. When not connected, the controls
        /// keep the constructor's defaults.
        /// </summary>
        private void ExternalSensorForm_Load(object sender, EventArgs e)
        {
            FWStatus st = FWController.GetFWStatus();
            if (FWController.IsConnected)
            {
                this.refreshView(st.HoldingRegisterInternals, st.InputRegisters);
            }
        }

        /// <summary>
        /// holdRegs is indexed by the internal holding-register enum, and inputRegs is not read
        /// here. Setting a CheckState below raises the check-box handler, which resets the type
        /// selection and enabled states. Every selection is therefore set after its check state, so
        /// the handler's reset does not stick.
        /// </summary>
        private void refreshView(ushort[] holdRegs, ushort[] inputRegs)
        {
            if (FWController.IsConnected)
            {
                // A type register with no matching Id, such as 0, shows the flow meter as off.
                var fmeter = this.getSensorType(this.FMeterTypes, holdRegs[(int)FWConnectorExt.HoldingRegisterInternal.EXT_FMETER]);
                if (fmeter == null)
                {
                    this.ExtFMeterCheckBox.CheckState = CheckState.Unchecked;
                    this.ExtFMeterTypeCombo.SelectedIndex = -1;
                }
                else
                {
                    this.ExtFMeterCheckBox.CheckState = CheckState.Checked;
                    // FindString returns -1 when the type is advanced and was not listed because
                    // advanced mode is off. The device's type is then listed too, so the box is
                    // not checked with no selection and Save keeps the type.
                    int fmeterIndex = this.ExtFMeterTypeCombo.FindString(ShowMessages.get(fmeter.Text));
                    this.ExtFMeterTypeCombo.SelectedIndex = fmeterIndex >= 0 ? fmeterIndex : this.ExtFMeterTypeCombo.Items.Add(ShowMessages.get(fmeter.Text));
                }

                // A range matches only when all four registers equal the entry's four parts;
                // otherwise the first entry is shown. Registers 25, 0, 3, 0 match the single 3~25
                // mL/min entry.
                var fmeterrating = this.FMeterInfos[0];
                foreach (var item in this.FMeterInfos)
                {
                    if (item.UpperMilli == holdRegs[(int)FWConnectorExt.HoldingRegisterInternal.EXT_FMETER_RATING_UPPER_MILLI] && item.UpperMicro == holdRegs[(int)FWConnectorExt.HoldingRegisterInternal.EXT_FMETER_RATING_UPPER_MICRO]
                        && item.LowerMilli == holdRegs[(int)FWConnectorExt.HoldingRegisterInternal.EXT_FMETER_RATING_LOWER_MILLI] && item.LowerMicro == holdRegs[(int)FWConnectorExt.HoldingRegisterInternal.EXT_FMETER_RATING_LOWER_MICRO])
                    {
                        fmeterrating = item;
                        break;
                    }
                }
                this.ExtFMeterRatingCombo.SelectedIndex = fmeterrating.Id;

                // This block overrides the enabled states set earlier by the check-box handler.
                // Outside advanced mode, every flow-meter control stays disabled whatever the
                // device reports.
                if (ConfigUtil.GetConfig().IsAdvancedMode)
                {
                    this.ExtFMeterCheckBox.Enabled = true;

                    if (fmeter == null)
                    {
                        this.ExtFMeterTypeCombo.Enabled = false;
                        this.ExtFMeterRatingCombo.Enabled = false;
                    }
                    else
                    {
                        this.ExtFMeterTypeCombo.Enabled = true;
                        this.ExtFMeterRatingCombo.Enabled = true;
                    }
                }
                else
                {
                    this.ExtFMeterCheckBox.Enabled = false;
                    this.ExtFMeterTypeCombo.Enabled = false;
                    this.ExtFMeterRatingCombo.Enabled = false;
                }


                // Unlike the flow meter, the pressure-sensor controls are enabled only by whether
                // a type was found, not by advanced mode.
                var psensor = this.getSensorType(this.PSensorTypes, holdRegs[(int)FWConnectorExt.HoldingRegisterInternal.EXT_PSENSOR]);
                if (psensor == null)
                {
                    this.ExtPSensorCheckBox.CheckState = CheckState.Unchecked;
                    this.ExtPSensorTypeCombo.SelectedIndex = -1;
                    this.ExtPSensorTypeCombo.Enabled = false;
                    this.ExtPSensorRatingCombo.Enabled = false;
                }
                else
                {
                    this.ExtPSensorCheckBox.CheckState = CheckState.Checked;
                    int psensorIndex = this.ExtPSensorTypeCombo.FindString(ShowMessages.get(psensor.Text));
                    this.ExtPSensorTypeCombo.SelectedIndex = psensorIndex >= 0 ? psensorIndex : this.ExtPSensorTypeCombo.Items.Add(ShowMessages.get(psensor.Text));
                    this.ExtPSensorTypeCombo.Enabled = true;
                    this.ExtPSensorRatingCombo.Enabled = true;
                }

                // Registers 23 and 24 are taken as the upper and lower limits. Values 500 and 0
                // select Id 1 (0~500 kPa); any pair not in the table falls back to 0~300 kPa.
                var psensorrating = this.PSensorInfos[0];
                foreach (var item in this.PSensorInfos)
                {
                    if (item.Upper == holdRegs[23] && item.Lower == holdRegs[24])
                    {
                        psensorrating = item;
                        break;
                    }
                }
                this.ExtPSensorRatingCombo.SelectedIndex = psensorrating.Id;
            }
        }

        /// <summary>
        /// Unchecking clears the type selection, so Save writes type 0. Checking selects the first
        /// listed type, which can differ from what the device held.
        /// </summary>
        private void ExtFMeterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ExtFMeterCheckBox.CheckState == CheckState.Unchecked)
            {
                this.ExtFMeterTypeCombo.SelectedIndex = -1;
                this.ExtFMeterTypeCombo.Enabled = false;
                this.ExtFMeterRatingCombo.Enabled = false;
            }
            else
            {
                this.ExtFMeterTypeCombo.SelectedIndex = 0;
                this.ExtFMeterTypeCombo.Enabled = true;
                this.ExtFMeterRatingCombo.Enabled = true;
            }
        }

        /// <summary>
        /// Same rules as the flow-meter handler, so an unchecked pressure sensor is saved with type
        /// 0.
        /// </summary>
        private void ExtPSensorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ExtPSensorCheckBox.CheckState == CheckState.Unchecked)
            {
                this.ExtPSensorTypeCombo.SelectedIndex = -1;
                this.ExtPSensorTypeCombo.Enabled = false;
                this.ExtPSensorRatingCombo.Enabled = false;
            }
            else
            {
                this.ExtPSensorTypeCombo.SelectedIndex = 0;
                this.ExtPSensorTypeCombo.Enabled = true;
                this.ExtPSensorRatingCombo.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the internal holding registers from the device at once, rather than using cached
        /// values. Only the two Modbus exception types are caught and reported; other exceptions
        /// leave the handler.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                var st = FWController.GetFWStatus();

                // read holding registers internal
                var holdRegInternal = FWController.GetHoldingResisterInternalsSync();

                this.refreshView(holdRegInternal, st.InputRegisters);

                MessageBox.Show(Messages.get("FWO_406"));
                logger.Info(Messages.get("FWO_406"));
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
        }

        /// <summary>
        /// The rating combos are drop-down lists that always have a selection from the constructor
        /// or refreshView. Their SelectedIndex is therefore a valid array index here.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            var st = FWController.GetFWStatus();
            // Sensor setup is written only while the flow is in WAIT or ZERO_ADJUST and the wing
            // is stopped. Any other state reports FWO_411 and writes nothing.
            if (st.FlowState == FlowState.WAIT || st.FlowState == FlowState.ZERO_ADJUST)
            {
                if (st.WingState == WingState.STOPPED)
                {
                    try
                    {
                        // Layout: [0] flow-meter type (0 = off), [1]–[4] upper milli, upper micro,
                        // lower milli and lower micro, [5] pressure-sensor type (0 = off), [6]–[7]
                        // upper and lower pressure.
                        ushort[] buf = new ushort[8];

                        // A null selection or an unmatched item both count as no sensor, so 0 is
                        // written.
                        SensorType fmeter = null;
                        if (this.ExtFMeterTypeCombo.SelectedItem != null)
                        {
                            fmeter = this.getSensorType(this.FMeterTypes, this.ExtFMeterTypeCombo.SelectedItem.ToString());
                        }
                        if (fmeter == null)
                        {
                            buf[0] = 0;
                        }
                        else
                        {
                            buf[0] = unchecked((ushort)fmeter.Id);
                        }

                        // For the 3~25 mL/min entry, words 1 to 4 become 25, 0, 3 and 0.
                        var fmeterrating = this.FMeterInfos[this.ExtFMeterRatingCombo.SelectedIndex];
                        buf[1] = (ushort)fmeterrating.UpperMilli;
                        buf[2] = (ushort)fmeterrating.UpperMicro;
                        buf[3] = (ushort)fmeterrating.LowerMilli;
                        buf[4] = (ushort)fmeterrating.LowerMicro;

                        SensorType psensor = null;
                        if (this.ExtPSensorTypeCombo.SelectedItem != null)
                        {
                            psensor = this.getSensorType(this.PSensorTypes, this.ExtPSensorTypeCombo.SelectedItem.ToString());
                        }
                        if (psensor == null)
                        {
                            buf[5] = 0;
                        }
                        else
                        {
                            buf[5] = unchecked((ushort)psensor.Id);
                        }

                        // For 0~500 kPa, words 6 and 7 become 500 and 0.
                        var psensorrating = this.PSensorInfos[this.ExtPSensorRatingCombo.SelectedIndex];
                        buf[6] = (ushort)psensorrating.Upper;
                        buf[7] = (ushort)psensorrating.Lower;

                        // All eight words go out in one call, so both sensors are written
                        // together. A Modbus failure here skips the success message.
                        FWController.SetExtSensorConfigsSync(buf);

                        // The message uses the localized combo text, or "Disabled" when no type is
                        // selected.
                        string fmstr = "Disabled";
                        if (this.ExtFMeterTypeCombo.SelectedItem != null)
                        {
                            fmstr = this.ExtFMeterTypeCombo.SelectedItem.ToString();
                        }
                        string psstr = "Disabled";
                        if (this.ExtPSensorTypeCombo.SelectedItem != null)
                        {
                            psstr = this.ExtPSensorTypeCombo.SelectedItem.ToString();
                        }

                        MessageBox.Show(Messages.get("FWO_405", fmstr, psstr));
                        logger.Info(Messages.get("FWO_405", fmstr, psstr));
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
                }
                else
                {
                    MessageBox.Show(Messages.get("FWO_411"));
                }
            }
            else
            {
                MessageBox.Show(Messages.get("FWO_411"));
            }
        }

        /// <summary>
        /// Start empty and are replaced in the constructor before any handler can run.
        /// </summary>
        private SensorType[] FMeterTypes = new SensorType[0];
        private SensorType[] PSensorTypes = new SensorType[0];
        private FMeterRatingInfo[] FMeterInfos = new FMeterRatingInfo[0];
        private PSensorRatingInfo[] PSensorInfos = new PSensorRatingInfo[0];

        /// <summary>
        /// One selectable sensor kind. Id is the register value and Text is the key passed to
        /// ShowMessages.get.
        /// </summary>
        private class SensorType
        {
            public int Id { get; set; }
            public string Text { get; set; }
            public bool IsAdvanced { get; set; }
        }

        /// <summary>
        /// A flow-rate range split into milli and micro parts per limit, matching the four register
        /// words. Text is shown as it is, without a message lookup.
        /// </summary>
        private class FMeterRatingInfo
        {
            public int Id { get; set; }
            public string Text { get; set; }
            public short UpperMilli { get; set; }
            public short UpperMicro { get; set; }
            public short LowerMilli { get; set; }
            public short LowerMicro { get; set; }
        }

        /// <summary>
        /// A pressure range whose Upper and Lower go straight into words 6 and 7.
        /// </summary>
        private class PSensorRatingInfo
        {
            public int Id { get; set; }
            public string Text { get; set; }
            public short Upper { get; set; }
            public short Lower { get; set; }
        }
    }
}
