/*
 * Dialog that shows and writes one controller setting: whether a startup action is enabled, shown
 * as a single checkbox. When the form loads, and when Load is pressed, it copies the
 * IsEnableStartupAction flag from the status returned by FWController.GetFWStatus into the
 * checkbox, but only while FWController.IsConnected is true. Save first checks the flow and wing
 * state, then writes the checkbox back with SetEnableStartupActionSync. Both buttons turn Modbus
 * data-link and application exceptions into a message box and a log entry instead of letting them
 * propagate.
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
    public partial class OtherConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by all instances. Success and data-link errors are logged at Info level, and
        /// Modbus application errors at Warn level.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public OtherConfigForm()
        {
            InitializeComponent();
        }

        private void OtherConfigForm_Load(object sender, EventArgs e)
        {
            // The returned status is discarded here, because refreshView fetches its own.
            // IsConnected is read only after this call.
            FWController.GetFWStatus();
            if (FWController.IsConnected)
            {
                refreshView();
            }
        }

        private void refreshView()
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            
            if(FWController.IsConnected)
            {
                // Maps the boolean flag to the checkbox. When disconnected, the checkbox keeps
                // whatever state it already had.
                if(fwStatus.FWInfo.IsEnableStartupAction)
                { 
                    StartupCheck.CheckState = CheckState.Checked;
                }
                else
                {
                    StartupCheck.CheckState = CheckState.Unchecked;
                }
            }
        }

        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Refreshes from the status snapshot rather than a dedicated read. If
                // disconnected, refreshView changes nothing, yet the success message is still
                // shown.
                refreshView();
                MessageBox.Show(Messages.get("FWO_408"));
                logger.Info(Messages.get("FWO_408"));
            }
            catch (ModbusDataLinkException de)
            {
                MessageBox.Show(Messages.get("FWO_204", de.Message));
                logger.Info(de, Messages.get("FWO_204", de.Message));
                return;
            }
            catch (ModbusApplicationException de)
            {
                // Application errors report the function code and exception code carried on the
                // exception.
                MessageBox.Show(Messages.get("FWO_220", de.FunctionCode.ToString(), de.ExceptionCode.ToString()));
                logger.Warn(de, Messages.get("FWO_220", de.FunctionCode.ToString(), de.ExceptionCode.ToString()));
                return;
            }
        }

        /// <summary>
        /// Saving is refused unless the flow state is WAIT or ZERO_ADJUST and the wing is STOPPED;
        /// this check runs before the try, so it is shown as a message rather than caught.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();

            if((fwStatus.FlowState != FlowState.WAIT && fwStatus.FlowState != FlowState.ZERO_ADJUST)
                || fwStatus.WingState != WingState.STOPPED) 
            {
                MessageBox.Show(Messages.get("FWO_411"));
                return;
            }

            try
            {
                // Indeterminate and Unchecked both count as false, so only Checked enables the
                // startup action.
                bool checkState = false;
                if(StartupCheck.CheckState == CheckState.Checked)
                {
                    checkState = true;
                }
                
                // This is a synchronous write. The success message and log entry follow only if it
                // returns without throwing either of the two caught exceptions.
                FWController.SetEnableStartupActionSync(checkState);
                MessageBox.Show(Messages.get("FWO_407"));
                logger.Info(Messages.get("FWO_407"));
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
    }
}
