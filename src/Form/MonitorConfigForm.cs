/*
 * Shows the measurement settings from the application configuration and saves edits back to it.
 * Load copies each setting into its control. Save checks the log folder and file name first, then
 * copies every control back onto the Measurement settings and saves the configuration, reporting
 * success or failure in a message box and in the log.
 */
using System;
using System.Windows.Forms;
using FWOperator.Common;
using FWOperator.Config;
using NLog;

namespace FWOperator.Form
{
    /// <summary>
    /// Edits the Measurement part of config.xml, which MonitorExecutor.Start reads when a
    /// measurement starts. It needs no device, so it is shown while disconnected too.
    /// </summary>
    public partial class MonitorConfigForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public MonitorConfigForm()
        {
            InitializeComponent();
        }

        private void MonitorConfigForm_Load(object sender, EventArgs e)
        {
            MeasurementConfig config = ConfigUtil.GetConfig().Measurement;
            // The designer sets these spinner ranges: interval 1 to 60000 in steps of 10, average
            // count 1 to 1000, and rotation 1 to 999999.
            FormUtil.SetNumericUpDown(IntervalNumeric, config.Interval);
            FormUtil.SetNumericUpDown(AverageCountNumeric, config.AverageCount);
            FormUtil.SetNumericUpDown(RotationNumeric, config.RotationSeonds);
            RotationCheck.Checked = config.IsRotationEnabled;
            AutoLoggingCheck.Checked = config.IsAutoLogging;
            LogFolderText.Text = config.LogFolder;
            LogFileText.Text = config.LogFile;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The folder and the file name become the log file's path, so both are checked before
            // anything is kept.
            if (!FileUtil.IsSafePath(LogFolderText.Text, false) || !FileUtil.IsSafePath(LogFileText.Text, true))
            {
                MessageBox.Show(Messages.get("FWO_180"));
                logger.Info(Messages.get("FWO_180"));
                // Returning here leaves the configuration unchanged whenever either path fails the
                // check.
                return;
            }

            MeasurementConfig config = ConfigUtil.GetConfig().Measurement;
            // The spinner ranges all fit in int, so these casts only drop any fractional part.
            config.Interval = (int)IntervalNumeric.Value;
            config.AverageCount = (int)AverageCountNumeric.Value;
            config.RotationSeonds = (int)RotationNumeric.Value;
            config.IsRotationEnabled = RotationCheck.Checked;
            config.IsAutoLogging = AutoLoggingCheck.Checked;
            config.LogFolder = LogFolderText.Text;
            config.LogFile = LogFileText.Text;
            try
            {
                ConfigUtil.Save();
                logger.Info(Messages.get("FWO_144"));
                MessageBox.Show(Messages.get("FWO_144"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(Messages.get("FWO_141"));
                // Any exception from saving is caught here, shown, and logged at Error level with
                // the exception attached.
                logger.Error(ex, Messages.get("FWO_141"));
            }
        }
    }
}
