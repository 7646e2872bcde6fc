/*
 * Shows and edits two detection settings kept in the device's holding registers: a flow-decrease
 * detect/release pair and a rotation-count threshold. On form load and on the Load button,
 * refreshView turns a register array into check-box states and up-down values. Save packs the
 * controls back into a four-register array, checks it with validate and writes it with
 * FWController.SetDeteriorationSync. A zero register value means the setting is off, so an
 * unchecked box is saved as zeros. A timer keeps the flow-meter warning label in step with live
 * status, and the small update buttons re-read current values without touching any setting.
 */
using FWOperator.Common;
using FWOperator.Config;
using FWOperator.FW;
using System;
using System.Windows.Forms;
using NLog;
using FWConnector = FW.FWConnector;
using ModbusMaster;

namespace FWOperator.Form
{
    public partial class MaintenanceConfigForm : System.Windows.Forms.Form
    {

        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();

        public MaintenanceConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the registers already held in the status object rather than reading the device
        /// again. When not connected, the controls keep their designer defaults.
        /// </summary>
        private void TubeDeteriorationForm_Load(object sender, EventArgs e)
        {
            var fwStatus = FWController.GetFWStatus();
            if (FWController.IsConnected)
            {
                refreshView(fwStatus.HoldingRegisterInternals);
            }
        }
        /// <summary>
        /// Both flow controls share the same 25–99 range, so the detect control's limits serve for
        /// both values. For example, 10 becomes 25, 120 becomes 99 and 40 stays 40.
        /// </summary>
        private decimal trimValue(decimal value) 
        {
            if (value < 0)
            {
                value = 0;
            }
            else if (value < this.FlowDecreaseDetectUpDown.Minimum)
            {
                value = this.FlowDecreaseDetectUpDown.Minimum;
            }
            else if (value > this.FlowDecreaseDetectUpDown.Maximum)
            {
                value = this.FlowDecreaseDetectUpDown.Maximum;
            }
            return value;
        }
        /// <summary>
        /// regs is indexed by HoldingRegisterInternal positions. The two "current" text boxes are
        /// filled from the live status, not from regs.
        /// </summary>
        private void refreshView(ushort[] regs)
        {
            var fwStatus = FWController.GetFWStatus();
            if(FWController.IsConnected)
            {
                this.FlowDecreaseText.Text = fwStatus.DecreaseFlowrate.ToString();
                decimal deadStartFlowrate = regs[(int)FWConnectorExt.HoldingRegisterInternal.FLOW_DECREASE];
                decimal releaseFlowrate = regs[(int)FWConnectorExt.HoldingRegisterInternal.FLOW_DECREASE_RELEASE];
                // A zero in either register means flow-decrease detection is off. The up-downs are
                // then disabled but keep whatever values they already had.
                if (deadStartFlowrate<=0 || releaseFlowrate <= 0)
                {
                    FlowDecreaseCheck.CheckState = CheckState.Unchecked;
                    FlowDecreaseDetectUpDown.Enabled = false;
                    FlowDecreaseReleaseUpDown.Enabled = false;
                }
                else
                {
                    deadStartFlowrate = trimValue(deadStartFlowrate);
                    releaseFlowrate = trimValue(releaseFlowrate);
                    // Raises release up to detect so the pair meets the release >= detect rule
                    // that validate applies on save. For example, detect 60 and release 40 both
                    // display as 60.
                    if (releaseFlowrate < deadStartFlowrate)
                    {
                        releaseFlowrate = deadStartFlowrate;
                    }
                    FlowDecreaseCheck.CheckState = CheckState.Checked;
                    FlowDecreaseDetectUpDown.Enabled = true;
                    FlowDecreaseDetectUpDown.Value = deadStartFlowrate;
                    FlowDecreaseReleaseUpDown.Enabled = true;
                    FlowDecreaseReleaseUpDown.Value = releaseFlowrate;
                }

                this.RotationCountText.Text = fwStatus.RotationCount.ToString();
                // The threshold is stored in two registers in base 10000, computed as high * 10000
                // + low. For example, H = 12 and L = 3456 give 123456. SaveButton_Click splits it
                // the same way.
                decimal rotationCountCriteria = (regs[(int)FWConnectorExt.HoldingRegisterInternal.THRESHOLD_COUNT_H] * 10000) + (regs[(int)FWConnectorExt.HoldingRegisterInternal.THRESHOLD_COUNT_L]);
                if (rotationCountCriteria == 0)
                {
                    this.RotationCountCheck.CheckState = CheckState.Unchecked;
                }
                else
                {
                    this.RotationCountCheck.CheckState = CheckState.Checked;
                    RotationCountUpDown.Value = rotationCountCriteria;
                }
                // Outside advanced mode the whole rotation-count group is hidden. Its check box is
                // still set from the device registers, so Save writes the device's existing
                // threshold back unchanged.
                if (ConfigUtil.GetConfig().IsAdvancedMode)
                {
                    RotationCountCheck.Visible = true;
                    if (rotationCountCriteria == 0)
                    {
                        this.RotationCountUpDown.Enabled = false;
                    }
                    else
                    {
                        this.RotationCountUpDown.Enabled = true;
                    }
                }
                else
                {
                    RotationCountLabel.Visible = false;
                    RotationCountCheck.Visible = false;
                    RotationCountUpDown.Visible = false;
                    RotationCountCurrentLabel.Visible = false;
                    RotationCountDetectLabel.Visible = false;
                    RotationCountText.Visible = false;
                    RotationCountCurrentUnitLabel.Visible = false;
                    RotationCountDetectUnitLabel.Visible = false;
                    CountUpdateButton.Visible = false;
                    ResetButton.Visible = false;
                }
            }
        }
        /// <summary>
        /// Indexes follow the layout built in SaveButton_Click: regs[2] is detect and regs[3] is
        /// release. Detect must not exceed release. Two zeros (disabled) pass, and the failure
        /// message shows both values.
        /// </summary>
        private bool validate(ushort[] regs)
        {
            bool result = true;
            if (regs[2] > regs[3])
            {
                MessageBox.Show(Messages.get("FWO_483", regs[2].ToString(), regs[3].ToString()));
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Only toggles whether the up-downs can be edited. Their values are kept, so re-checking
        /// the box restores the previous numbers.
        /// </summary>
        private void FlowDecreaseCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (FlowDecreaseCheck.CheckState == CheckState.Unchecked)
            {
                FlowDecreaseDetectUpDown.Enabled = false;
                FlowDecreaseReleaseUpDown.Enabled = false;
            }
            else
            {
                FlowDecreaseDetectUpDown.Enabled = true;
                FlowDecreaseReleaseUpDown.Enabled = true;
            }
        }
        private void RotationCountCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (RotationCountCheck.CheckState == CheckState.Unchecked)
            {
                RotationCountUpDown.Enabled = false;
            }
            else
            {
                RotationCountUpDown.Enabled = true;
            }
        }

        /// <summary>
        /// Refreshes only the displayed rotation count from the current status. The threshold
        /// controls are left alone.
        /// </summary>
        private void GetButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            this.RotationCountText.Text = fwStatus.RotationCount.ToString();
        }


        /// <summary>
        /// After ResetCountSync returns, the text is set to "0" without reading the device again.
        /// If it throws, the old text stays. Data-link errors are logged at Info level, and
        /// application errors, with their function and exception codes, at Warn level.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            try
            {
                FWController.ResetCountSync();
                this.RotationCountText.Text = "0";
            }
            catch (ModbusDataLinkException exp)
            {
                System.Windows.Forms.MessageBox.Show(Messages.get("FWO_204", exp.Message));
                logger.Info(exp, Messages.get("FWO_204", exp.Message));
            }
            catch (ModbusApplicationException exp)
            {
                System.Windows.Forms.MessageBox.Show(Messages.get("FWO_220", exp.FunctionCode.ToString(), exp.ExceptionCode.ToString()));
                logger.Warn(exp, Messages.get("FWO_220", exp.FunctionCode.ToString(), exp.ExceptionCode.ToString()));
            }
        }
        
        /// <summary>
        /// Reads the registers from the device instead of using cached status. FWO_404 is shown
        /// whenever that read returns without throwing.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                refreshView(FWController.GetHoldingResisterInternalsSync());
                MessageBox.Show(Messages.get("FWO_404"));
                logger.Info(Messages.get("FWO_404"));
            }
            catch (ModbusDataLinkException exp)
            {
                MessageBox.Show(Messages.get("FWO_204", exp.Message));
                logger.Info(exp, Messages.get("FWO_204", exp.Message));
            }
            catch (ModbusApplicationException exp)
            {
                MessageBox.Show(Messages.get("FWO_220", exp.FunctionCode.ToString(), exp.ExceptionCode.ToString()));
                logger.Warn(exp, Messages.get("FWO_220", exp.FunctionCode.ToString(), exp.ExceptionCode.ToString()));
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            var status = FWController.GetFWStatus();
            // Settings are written only while the flow state is WAIT or ZERO_ADJUST and the wing
            // is STOPPED; in any other state nothing is sent and only the FWO_411 message is shown.
            if ((status.FlowState == FWConnector.FlowState.WAIT ||
                status.FlowState == FWConnector.FlowState.ZERO_ADJUST) &&
                status.WingState == FWConnector.WingState.STOPPED)
            {
                // Register layout: 0 = count threshold high part, 1 = low part, 2 = flow-decrease
                // detect, 3 = release. validate and the result message rely on these positions.
                ushort[] regs = new ushort[4];

                //RotationCountDetect
                if (RotationCountCheck.CheckState == CheckState.Checked)
                {
                    // Casting decimal to ushort truncates. For example, 123456 gives 12 and 3456.
                    // The up-down maximum of 300000000 gives a high part of at most 30000, which
                    // fits in a ushort.
                    regs[0] = (ushort)(RotationCountUpDown.Value / 10000);
                    regs[1] = (ushort)(RotationCountUpDown.Value % 10000);
                }
                else
                {
                    regs[0] = 0;
                    regs[1] = 0;
                }
                //FlowDecreaseDetect & Release
                if (FlowDecreaseCheck.CheckState == CheckState.Checked)
                {
                    regs[2] = (ushort)FlowDecreaseDetectUpDown.Value;
                    regs[3] = (ushort)FlowDecreaseReleaseUpDown.Value;
                }
                else
                {
                    regs[2] = 0;
                    regs[3] = 0;
                }
                // On a validation failure nothing is written and the message box from validate is
                // the only feedback.
                if (!validate(regs))
                {
                    return;
                }
                try
                {
                    FWController.SetDeteriorationSync(regs);
                    // "Disabled" placeholders fill the confirmation message. The count is shown
                    // when either half is nonzero, and the flow pair only when both of its values
                    // are nonzero.
                    string[] values = new string[3] { "Disabled", "Disabled", "Disabled" };
                    if (regs[0] != 0 || regs[1] != 0)
                    {
                        values[0] = (regs[0] * 10000 + regs[1]).ToString();
                    }
                    if (regs[2] != 0 && regs[3] != 0)
                    {
                        values[1] = regs[2].ToString();
                        values[2] = regs[3].ToString();
                    }
                    MessageBox.Show(Messages.get("FWO_403", values[0], values[1], values[2]));
                    logger.Info(Messages.get("FWO_403", values[0], values[1], values[2]));
                }
                catch (ModbusDataLinkException exp)
                {
                    MessageBox.Show(Messages.get("FWO_204", exp.Message));
                    logger.Info(exp, Messages.get("FWO_204", exp.Message));
                }
                catch (ModbusApplicationException exp)
                {
                    MessageBox.Show(Messages.get("FWO_220", exp.FunctionCode.ToString(), exp.ExceptionCode.ToString()));
                    logger.Warn(exp, Messages.get("FWO_220", exp.FunctionCode.ToString(), exp.ExceptionCode.ToString()));
                }
            }
            else
            {
                MessageBox.Show(Messages.get("FWO_411"));
            }
        }


        /// <summary>
        /// Refreshes only the displayed current flow-decrease value from the status. The detect and
        /// release settings are untouched.
        /// </summary>
        private void DecreasetUpdateButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            this.FlowDecreaseText.Text = fwStatus.DecreaseFlowrate.ToString();
        }

        /// <summary>
        /// The timer is enabled in the designer, so this runs for the whole life of the form
        /// without any explicit start.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            var fwStatus = FWController.GetFWStatus();
            UpdateAlarmLabel(fwStatus);
        }

        /// <summary>
        /// Shows the warning when flow-decrease detection is checked but the status reports no flow
        /// meter, and clears it otherwise. Because this runs on every tick, toggling the check box
        /// or attaching a meter is reflected on the next tick.
        /// </summary>
        private void UpdateAlarmLabel(FWStatus fwStatus)
        {
            if (FlowDecreaseCheck.Checked && !fwStatus.HasFMeter)
            {
                FlowrateDecreaseAlarmLabel.Text = ShowMessages.get("Warning_FMeterNotAttached");
            }
            else
            {
                FlowrateDecreaseAlarmLabel.Text = "";
            }
        }
    }
}
