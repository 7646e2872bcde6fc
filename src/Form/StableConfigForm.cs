/*
 * Dialog for a pulsation stability setting held in two controller registers, a threshold and a
 * release value, each edited in a 1 to 999 spinner. A zero in either register means the feature is
 * off: refreshView then unchecks the box and disables both spinners. Otherwise it clamps both
 * values, raises release to at least the threshold, and shows them. Load reads the registers
 * synchronously. Save checks the controller state and that the threshold does not exceed the
 * release, then writes both values, or two zeros when the box is unchecked. A timer keeps a
 * missing pressure sensor warning current, and the update button refreshes the pulsation reading.
 */
using System;
using System.Windows.Forms;
using NLog;
using ModbusMaster;
using FW;
using static FW.FWConnector;

using FWOperator.Common;
using FWOperator.FW;

namespace FWOperator.Form
{
    public partial class StableConfigForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public StableConfigForm()
        {
            InitializeComponent();
        }

        private void StableForm_Load(object sender, EventArgs e)
        {
            // When the form opens, the registers come from the status snapshot's
            // HoldingRegisterInternals array rather than from a fresh synchronous read.
            FWStatus fwStatus = FWController.GetFWStatus();
           
            if (FWController.IsConnected)
            {
                refreshView(fwStatus.HoldingRegisterInternals);
            }
        }

        /// <summary>
        /// Clamps into PressThresholdUpDown's range of 1 to 999, which the release spinner shares.
        /// For example, 1500 becomes 999. Without this, assigning an out-of-range Value to a
        /// NumericUpDown would throw.
        /// </summary>
        private decimal trimValue(decimal value)
        {
            if (value < 0)
            {
                value = 0;
            }
            else if (value < PressThresholdUpDown.Minimum)
            {
                value = PressThresholdUpDown.Minimum;
            }
            else if (value > PressThresholdUpDown.Maximum)
            {
                value = PressThresholdUpDown.Maximum;
            }

            return value;
        }

        /// <summary>
        /// regs is indexed by HoldingRegisterInternal values, so it must be long enough to hold
        /// both pulsation entries.
        /// </summary>
        private void refreshView(ushort[] regs)
        {
            FWStatus fwStatus = FWController.GetFWStatus();

            if (FWController.IsConnected)
            {
                // The current pulsation comes from the status, not from regs, formatted to three
                // decimals; for example, 2.5 shows as "2.500".
                CurrentText.Text = fwStatus.FlowPulsation.ToString("0.000");
            
                decimal threshold = regs[(int)FWConnectorExt.HoldingRegisterInternal.PULSATION_FINE_TUNED];
                decimal release = regs[(int)FWConnectorExt.HoldingRegisterInternal.PULSATION_FINE_TUNED_RELEASE];
         
                // Either register at zero means the feature is disabled. The spinners keep their
                // previous values and are only disabled.
                if (threshold <= 0 || release <= 0)
                {
                    PressureRangeCheck.CheckState = CheckState.Unchecked;
                    PressThresholdUpDown.Enabled = false;
                    PressReleaseUpDown.Enabled = false;
                    return;
                }
                
                //truncate value if out of range. value should trim already. so to be safe. cast again.
                threshold = trimValue(threshold);
                release = trimValue(release);
                
                // Release may not be below the threshold, the same rule validate applies on save.
                // For example, threshold 40 and release 30 both show as 40.
                if (release < threshold)
                {
                    release = threshold;
                }
               
                // Changing the check state can raise CheckedChanged, which also enables the
                // spinners. The explicit Enabled lines do not depend on that handler.
                PressureRangeCheck.CheckState = CheckState.Checked;
                PressThresholdUpDown.Enabled = true;
                PressThresholdUpDown.Value = threshold;
                PressReleaseUpDown.Enabled = true;
                PressReleaseUpDown.Value = release;
            }
        }

        private void PressureRangeCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Any state other than Unchecked enables the spinners, so Indeterminate enables them
            // too.
            if (PressureRangeCheck.CheckState != CheckState.Unchecked)
            {
                PressThresholdUpDown.Enabled = true;
                PressReleaseUpDown.Enabled = true;
            }
            else
            {
                PressThresholdUpDown.Enabled = false;
                PressReleaseUpDown.Enabled = false;
            }
        }

        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                //send request as synchronous.
                ushort[] regs = FWController.GetHoldingResisterInternalsSync();
                // Only the register values come from this read. refreshView still takes the
                // connection state and the current pulsation from GetFWStatus.
                refreshView(regs);

                MessageBox.Show(Messages.get("FWO_410"));
                logger.Info(Messages.get("FWO_410"));
            }
            catch (ModbusDataLinkException de)
            {
                MessageBox.Show(Messages.get("FWO_204", de.Message));
                logger.Info(de, Messages.get("FWO_204", de.Message));
                return;
            }
            catch (ModbusApplicationException de)
            {
                MessageBox.Show(Messages.get("FWO_220", de.FunctionCode.ToString(), de.ExceptionCode.ToString()));
                logger.Warn(de, Messages.get("FWO_220", de.FunctionCode.ToString(), de.ExceptionCode.ToString()));
                return;
            }
        }

        /// <summary>
        /// regs[0] is the threshold and regs[1] the release. A threshold above the release, such as
        /// 50 and 20, shows FWO_483 with both numbers and blocks the save. Two zeros pass, so
        /// disabling the feature is always accepted.
        /// </summary>
        private bool validate(ushort[] regs)
        {
            bool result = true;

            if(regs[0] > regs[1])
            {
                MessageBox.Show(Messages.get("FWO_483", regs[0].ToString(), regs[1].ToString()));
                result = false;
            }

            return result;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            
            // Same state rule as the startup dialog: only WAIT or ZERO_ADJUST with the wing STOPPED.
            if ((fwStatus.FlowState != FlowState.WAIT && fwStatus.FlowState != FlowState.ZERO_ADJUST)
                || fwStatus.WingState != WingState.STOPPED) 
            {
                MessageBox.Show(Messages.get("FWO_411"));
                return;
            }
                      
            // Index 0 holds the threshold and index 1 the release, in the order passed to
            // SetStableSync.
            ushort[] regs = new ushort[2];

            if(PressureRangeCheck.CheckState == CheckState.Checked)
            {
                // The decimal spinner values are cast to ushort; the 1 to 999 range fits.
                regs[0] = (ushort)PressThresholdUpDown.Value;
                regs[1] = (ushort)PressReleaseUpDown.Value;
            }
            else
            {
                // Zeros in both registers are what refreshView reads back as the feature being
                // off.
                regs[0] = 0;
                regs[1] = 0;
            }

            if (!validate(regs))
            {
                return;
            }

            try
            {
                FWController.SetStableSync(regs);

                //disabled text when zero
                string[] values = { "Disabled", "Disabled" };
                // When the box is checked, both values are at least 1, so "Disabled" appears only
                // for the unchecked case.
                if(regs[0] != 0 && regs[1] != 0)
                {
                    values[0] = regs[0].ToString();
                    values[1] = regs[1].ToString();
                }

                MessageBox.Show(Messages.get("FWO_409", values[0], values[1]));

                logger.Info(Messages.get("FWO_409", values[0], values[1]));
            }
            catch (ModbusDataLinkException de)
            {
                MessageBox.Show(Messages.get("FWO_204", de.Message));
                logger.Info(de, Messages.get("FWO_204", de.Message));
                return;
            }
            catch (ModbusApplicationException de)
            {
                MessageBox.Show(Messages.get("FWO_220", de.FunctionCode.ToString(), de.ExceptionCode.ToString()));
                logger.Warn(de, Messages.get("FWO_220", de.FunctionCode.ToString(), de.ExceptionCode.ToString()));
                return;
            }
        }

        private void GetButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            // Shows only the current reading and leaves the register spinners untouched.
            CurrentText.Text = fwStatus.FlowPulsation.ToString("0.000");
        }

        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // The timer is enabled in InitializeComponent, so this runs for as long as the form
            // exists, without checking IsConnected.
            FWStatus fwStatus = FWController.GetFWStatus();
            UpdateAlarmLabel(fwStatus);
        }

        private void UpdateAlarmLabel(FWStatus fwStatus)
        {
            // The warning appears only when the box is checked and the status reports no pressure
            // sensor. Every other combination clears the label, so unchecking the box removes a
            // shown warning on the next tick.
            if(PressureRangeCheck.Checked)
            {
                if (!fwStatus.HasPSensor)
                {
                    PressureRanegAlarmLabel.Text = ShowMessages.get("Warning_PSensorNotAttached");
                }
                else
                {
                    PressureRanegAlarmLabel.Text = "";
                }
            }
            else
            {
                PressureRanegAlarmLabel.Text = "";
            }
        }
    }
}
