/*
 * Edits the external flow meter settings held in the device's holding registers. The constructor
 * fills the type combo and the rating combo from the FMeterTypes and FMeterInfos tables. On form
 * load and on the Load button, refreshView maps register values to the check box, the type and the
 * rating, and the check box handler enables or clears the combos. The Save button runs only in an
 * allowed flow and wing state. It builds a seven-word block from the current selections and sends
 * it with SetFMeterConfigsSyncAll. Modbus link and application errors are shown in a message box
 * and logged.
 */
using NLog;
using System;
using Frm = System.Windows.Forms;

using Common = FWOperator.Common;
using Config = FWOperator.Config;

using ModbusMaster;

namespace FWOperator.Form
{
    public partial class FMeterForm : Frm.Form
    {
        private class SensorType
        {
            public int Id
            {
                get;
                set;
            }
            public string Text
            {
                get;
                set;
            }
            public bool IsAdvanced
            {
                get;
                set;
            }
        }

        private class FMeterRatingInfo
        {
            public int Id
            {
                get;
                set;
            }
            public string Text
            {
                get;
                set;
            }
            public short UpperMilli
            {
                get;
                set;
            }
            public short UpperMicro
            {
                get;
                set;
            }
            public short LowerMilli
            {
                get;
                set;
            }
            public short LowerMicro
            {
                get;
                set;
            }
        }

        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Linear search that returns the first type whose Id equals the register value, or null
        /// when none does, for example for 0.
        /// </summary>
        private SensorType getSensorType(SensorType[] types, int id)
        {
            SensorType result = null;
            for (var i = 0; i < types.Length; i++)
            {
                if (types[i].Id == id)
                {
                    result = types[i];
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Compares against the localised display text shown in the type combo, not against the key
        /// in Text, so it must use the same ShowMessages lookup as the constructor. It returns null
        /// when nothing matches.
        /// </summary>
        private SensorType getSensorType(SensorType[] types, string text)
        {
            SensorType result = null;
            for (var i = 0; i < types.Length; i++)
            {
                if (Common.ShowMessages.get(types[i].Text) == text)
                {
                    result = types[i];
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Types offered for the external meter. Id is the value written to and read from the
        /// EXT_FMETER register, and IsAdvanced entries are listed only in advanced mode.
        /// </summary>
        SensorType[] FMeterTypes = new SensorType[] {
            new SensorType()
            {
                Id = 1,
                Text = "FMeter_Normal",
                IsAdvanced = false
            },
            new SensorType()
            {
                Id = 2,
                Text = "FMeter_Dispo",
                IsAdvanced = true
            },
            new SensorType()
            {
                Id = 3,
                Text = "FMeter_Simple",
                IsAdvanced = true
            },
        };

        /// <summary>
        /// Rating ranges. Each Id equals its array position and its index in the rating combo,
        /// which refreshView and SaveButton_Click both rely on, so entries must stay in Id order.
        /// The four short values are the register words written on save.
        /// </summary>
        FMeterRatingInfo[] FMeterInfos = new FMeterRatingInfo[]{
            new FMeterRatingInfo(){
                Id = 0,
                Text = "10.00 ~ 150 mL/min",
                UpperMilli = 150, UpperMicro = 0,
                LowerMilli = 0, LowerMicro = 1
            },
            new FMeterRatingInfo(){
                Id = 1,
                Text = " 2.00 ~  35 mL/min",
                UpperMilli = 35, UpperMicro = 0,
                LowerMilli = 0, LowerMicro = 1
            },
            new FMeterRatingInfo(){
                Id = 2,
                Text = " 1.20 ~  25 mL/min",
                UpperMilli = 25, UpperMicro = 0,
                LowerMilli = 0, LowerMicro = 1
            },
            new FMeterRatingInfo(){
                Id = 3,
                Text = " 0.20 ~   5 mL/min",
                UpperMilli = 5, UpperMicro = 0,
                LowerMilli = 0, LowerMicro = 1
            },
            new FMeterRatingInfo(){
                Id = 4,
                Text = " 0.06 ~   3 mL/min",
                UpperMilli = 3, UpperMicro = 0,
                LowerMilli = 0, LowerMicro = 1
            },
            new FMeterRatingInfo(){
                Id = 5,
                Text = " 8.00 ~ 350 uL/min",
                UpperMilli = 0, UpperMicro = 350,
                LowerMilli = 0, LowerMicro = 1
            },
        };

        public FMeterForm()
        {
            InitializeComponent();

            // 流量センサ種別
            for (var i = 0; i < FMeterTypes.Length; i++)
            {
                // Non-advanced types are always listed and advanced ones only with advanced mode
                // on, so combo positions need not match FMeterTypes positions, and lookups go by
                // text.
                if (!FMeterTypes[i].IsAdvanced)
                {
                    this.ExtFMeterTypeCombo.Items.Add(Common.ShowMessages.get(FMeterTypes[i].Text));
                }
                else if (Config.ConfigUtil.GetConfig().IsAdvancedMode)
                {
                    this.ExtFMeterTypeCombo.Items.Add(Common.ShowMessages.get(FMeterTypes[i].Text));
                }
            }

            // 流量センサ定格レンジ
            for (var i = 0; i < FMeterInfos.Length; i++)
            {
                this.ExtFMeterRatingCombo.Items.Add(FMeterInfos[i].Text);
            }
            // A range is always selected, so Save has one before any load too.
            this.ExtFMeterRatingCombo.SelectedIndex = 0;
        }

        private void ExternalSensorForm_Load(object sender, EventArgs e)
        {
            var status = FW.FWController.GetFWStatus();
            // The view is filled from the cached status only while connected. Otherwise the
            // constructor's defaults stay.
            if (FW.FWController.IsConnected)
            {
                refreshView(status.HoldingRegisterInternals, status.InputRegisters);
            }
        }

        private void refreshView(ushort[] holdRegs, ushort[] inputRegs)
        {
            if (FW.FWController.IsConnected)
            {
                // The EXT_FMETER register holds the type Id. A value with no matching type, such
                // as 0, counts as no external meter.
                var currentFMeterType = getSensorType(FMeterTypes, holdRegs[(int)FW.FWConnectorExt.HoldingRegisterInternal.EXT_FMETER]);
                if (currentFMeterType == null)
                {
                    this.ExtFMeterCheckBox.CheckState = Frm.CheckState.Unchecked;
                    this.ExtFMeterTypeCombo.SelectedIndex = -1;
                }
                else
                {
                    // Checking the box fires ExtFMeterCheckBox_CheckedChanged, which selects the
                    // first type. The selection below runs afterwards and replaces it, so this
                    // order matters.
                    this.ExtFMeterCheckBox.CheckState = Frm.CheckState.Checked;
                    // An advanced type that advanced mode off did not list is listed now, so Save
                    // keeps it instead of writing zero.
                    var typeIndex = this.ExtFMeterTypeCombo.FindString(Common.ShowMessages.get(currentFMeterType.Text));
                    this.ExtFMeterTypeCombo.SelectedIndex = typeIndex >= 0 ? typeIndex : this.ExtFMeterTypeCombo.Items.Add(Common.ShowMessages.get(currentFMeterType.Text));
                }

                // All four rating registers must match an entry, or else the first range stays
                // selected. For example, registers 35, 0, 0, 1 select Id 1.
                var currentFMeterInfo = FMeterInfos[0];
                foreach (var info in FMeterInfos)
                {
                    if (info.UpperMilli == holdRegs[(int)FW.FWConnectorExt.HoldingRegisterInternal.EXT_FMETER_RATING_UPPER_MILLI] &&
                        info.UpperMicro == holdRegs[(int)FW.FWConnectorExt.HoldingRegisterInternal.EXT_FMETER_RATING_UPPER_MICRO] &&
                        info.LowerMilli == holdRegs[(int)FW.FWConnectorExt.HoldingRegisterInternal.EXT_FMETER_RATING_LOWER_MILLI] &&
                        info.LowerMicro == holdRegs[(int)FW.FWConnectorExt.HoldingRegisterInternal.EXT_FMETER_RATING_LOWER_MICRO])
                    {
                        currentFMeterInfo = info;
                        break;
                    }
                }
                this.ExtFMeterRatingCombo.SelectedIndex = currentFMeterInfo.Id;

                // The combos are editable only when a known type was read, which matches what the
                // check box handler does.
                if (currentFMeterType == null)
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
        }

        private void ExtFMeterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears the type, so Save then writes 0 for it. Checking picks the first
            // listed type as a default.
            if (this.ExtFMeterCheckBox.CheckState == Frm.CheckState.Unchecked)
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

        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                var status = FW.FWController.GetFWStatus();

                // Holding registers are read freshly and synchronously rather than taken from the
                // cached status, so the view shows what the device holds now.
                var holdregs = FW.FWController.GetHoldingResisterInternalsSync();
                refreshView(holdregs, status.InputRegisters);

                Frm.MessageBox.Show(Common.Messages.get("FWO_428"));
                logger.Info(Common.Messages.get("FWO_428"));
            }
            catch (ModbusDataLinkException _ex)
            {
                // Link-level failures are logged at Info level. Device-reported Modbus exceptions
                // are logged at Warn level with their function and exception codes.
                Frm.MessageBox.Show(Common.Messages.get("FWO_204", _ex.Message));
                logger.Info(_ex, Common.Messages.get("FWO_204", _ex.Message));
            }
            catch (ModbusApplicationException _ex)
            {
                Frm.MessageBox.Show(Common.Messages.get("FWO_220", _ex.FunctionCode.ToString(), _ex.ExceptionCode.ToString()));
                logger.Warn(_ex, Common.Messages.get("FWO_220", _ex.FunctionCode.ToString(), _ex.ExceptionCode.ToString()));
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            var status = FW.FWController.GetFWStatus();
            // Writing is allowed only while the flow state is WAIT or ZERO_ADJUST and the wing is
            // STOPPED. Otherwise a message is shown and nothing is sent.
            if (!((status.FlowState == global::FW.FWConnector.FlowState.WAIT || status.FlowState == global::FW.FWConnector.FlowState.ZERO_ADJUST)
                && status.WingState == global::FW.FWConnector.WingState.STOPPED))
            {
                Frm.MessageBox.Show(Common.Messages.get("FWO_411"));
                return;
            }

            try
            {
                // Seven words in write order: the averaging interval and count copied unchanged
                // from the cached status, then the type Id, then the rating's upper milli, upper
                // micro, lower milli and lower micro.
                var setData = new ushort[]
                {
                    status.HoldingRegisterInternals[(int)FW.FWConnectorExt.HoldingRegisterInternal.FMETER_AVE_INTERVAL],
                    status.HoldingRegisterInternals[(int)FW.FWConnectorExt.HoldingRegisterInternal.FMETER_AVE_COUNT],
                    new ushort(),
                    new ushort(),
                    new ushort(),
                    new ushort(),
                    new ushort()
                };

                SensorType sensorType = null;
                if (this.ExtFMeterTypeCombo.SelectedItem != null)
                {
                    sensorType = getSensorType(FMeterTypes, this.ExtFMeterTypeCombo.SelectedItem.ToString());
                }
                // No selection, or text that matches no type, writes 0, which refreshView reads
                // back as no external meter.
                if (sensorType == null)
                {
                    setData[2] = 0;
                }
                else
                {
                    setData[2] = (ushort)sensorType.Id;
                }

                // A range is always selected, from the constructor on.
                var ratingIndex = this.ExtFMeterRatingCombo.SelectedIndex;
                // For example, rating index 5 writes 0, 350, 0, 1.
                setData[3] = (ushort)FMeterInfos[ratingIndex].UpperMilli;
                setData[4] = (ushort)FMeterInfos[ratingIndex].UpperMicro;
                setData[5] = (ushort)FMeterInfos[ratingIndex].LowerMilli;
                setData[6] = (ushort)FMeterInfos[ratingIndex].LowerMicro;

                FW.FWController.SetFMeterConfigsSyncAll(setData);

                // The message names the selected type's display text, or Disabled when no type is
                // selected.
                var logMessage = "Disabled";
                if (this.ExtFMeterTypeCombo.SelectedItem != null)
                {
                    logMessage = this.ExtFMeterTypeCombo.SelectedItem.ToString();
                }
                Frm.MessageBox.Show(Common.Messages.get("FWO_427", logMessage));
                logger.Info(Common.Messages.get("FWO_427", logMessage));
            }
            catch (ModbusDataLinkException _ex)
            {
                // Error handling here matches LoadButton_Click.
                Frm.MessageBox.Show(Common.Messages.get("FWO_204", _ex.Message));
                logger.Info(_ex, Common.Messages.get("FWO_204", _ex.Message));
            }
            catch (ModbusApplicationException _ex)
            {
                Frm.MessageBox.Show(Common.Messages.get("FWO_220", _ex.FunctionCode.ToString(), _ex.ExceptionCode.ToString()));
                logger.Warn(_ex, Common.Messages.get("FWO_220", _ex.FunctionCode.ToString(), _ex.ExceptionCode.ToString()));
            }
        }
    }
}
