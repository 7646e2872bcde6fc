/*
 * Lets the user pick the serial port, baud rate, slave address and auto-connect flag, and saves
 * them into the shared Modbus configuration. When the form is opened with a ConnectionInfo, it
 * also connects the device. The Load handler fills the controls from the held ConnectionInfo and
 * hides rows that the model configuration turns off. saveConfig copies the controls back into that
 * ConnectionInfo, then into ConfigUtil's Modbus section, and saves. Connect then builds a fresh
 * ConnectionInfo from that section and passes it to the static Connect, which reports failures in
 * message boxes instead of throwing.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using ModbusMaster;
using NLog;
using FWOperator.Config;
using FWOperator.FW;
using FWOperator.Common;
using FWOperator.Config.FWModels;

namespace FWOperator
{
    public partial class ConnectionConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Items are added to the combo as boxed ints, and saveConfig unboxes the selection with an
        /// (int) cast, so entries here must stay int.
        /// </summary>
        private readonly int[] baudrates = new int[] { 115200, 57600, 19200, 9600 }; // ボーレートの選択肢
        private readonly string[] parities = new string[] { "Even", "Odd", "None" }; // パリティ設定の選択肢
        /// <summary>
        /// Held between Load and saveConfig. The parameterless constructor builds it from the
        /// Modbus section; the other constructor uses the caller's object, which saveConfig then
        /// changes in place.
        /// </summary>
        private ConnectionInfo info;
        private readonly bool isInConfigForm; // メンテナンス画面から開いたフォームかどうか

        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Used for settings only: Load hides the connect button and does not close the form when
        /// no serial port exists.
        /// </summary>
        public ConnectionConfigForm()
        {
            InitializeComponent();
            info = new ConnectionInfo(ConfigUtil.GetConfig().Modbus);
            isInConfigForm = true;
        }

        /// <summary>
        /// Used for connecting: the given info is edited in place, and Load closes the form when
        /// the machine has no serial port.
        /// </summary>
        public ConnectionConfigForm(ConnectionInfo info)
        {
            InitializeComponent();
            this.info = info;
            isInConfigForm = false;
        }

        // ロードイベントハンドラ
        private void ConnectConfigForm_Load(object sender, EventArgs e)
        {
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum to
            // Maximum range of 1 to 99, so a stored address of 0 or above 99 fails here.
            SlaveAddrNumeric.Value = info.SlaveAddress;

            // シリアルポートを設定
            string[] portNames = SerialPort.GetPortNames();
            for (int i = 0; i < portNames.Length; i++)
            {
                ComPortCombo.Items.Add(portNames[i]);
                // This is an exact, case-sensitive match. If the stored port is absent, the combo
                // keeps no selection, and saveConfig then leaves info.ComPort as it was.
                if (string.Equals(info.ComPort, portNames[i]))
                {
                    ComPortCombo.SelectedIndex = i;
                }
            }

            // 外部ポートがないならば、エラー
            if (!isInConfigForm && portNames.Length < 1)
            {
                // The check runs after the port loop, so with no ports the combo is just empty.
                // The return skips the remaining setup once the form is closing.
                MessageBox.Show(Messages.get("FWO_205"));
                logger.Info(Messages.get("FWO_205"));
                this.Close();
                return;
            }

            // ボーレートを設定
            for (int i = 0; i < baudrates.Length; i++)
            {
                BaudrateCombo.Items.Add(baudrates[i]);
                if (info.BaudRate == baudrates[i])
                {
                    BaudrateCombo.SelectedIndex = i;
                }
            }

            AutoConnectCheckbox.Checked = info.IsAutoConnect;

            FWModelConfigBase fwConfig = ConfigUtil.GetConfig().FW.FWModelConfig;

            // 機種設定により設定項目を非表示
            if (!fwConfig.SlaveAddressVisible)
            {
                SlaveAddLabel.Visible = false;
                SlaveAddrNumeric.Visible = false;
                // 一行分の表示を詰める
                int h = (int)tableLayoutPanel.RowStyles[1].Height;
                // Row 1 holds the slave address. Each row is an absolute 30 pixels, so zeroing
                // this row and shrinking the form by the same 30 keeps the layout tight.
                tableLayoutPanel.RowStyles[1].Height = 0f;
                this.Height -= h;
            }

            if (!fwConfig.BaudRateVisible)
            {
                BaudRateLabel.Visible = false;
                BaudrateCombo.Visible = false;
                // 一行分の表示を詰める
                int h = (int)tableLayoutPanel.RowStyles[2].Height;
                // Same collapse for row 2, the baud rate row: the form shrinks by that row's 30
                // pixels.
                tableLayoutPanel.RowStyles[2].Height = 0f;
                this.Height -= h;
            }

            // コンフィグフォームから開かれた場合は接続ボタンを隠す
            if (isInConfigForm)
            {
                // In settings use only Save is offered, so saving never triggers a connection
                // attempt.
                ConnectButton.Visible = false;
            }
        }

        // 設定値を保存する。保存できた場合はtrue
        private bool saveConfig()
        {
            // GUI表示のための情報に反映
            info.SlaveAddress = (byte)SlaveAddrNumeric.Value;
            // With no selection the previous port is kept rather than set to null.
            if (ComPortCombo.SelectedItem != null)
            {
                info.ComPort = ComPortCombo.SelectedItem.ToString();
            }
            info.IsAutoConnect = AutoConnectCheckbox.Checked;
            // A saved rate that is not listed leaves no selection, and is kept.
            if (BaudrateCombo.SelectedItem != null)
            {
                info.BaudRate = (int)BaudrateCombo.SelectedItem;
            }

            ModbusConfig config = ConfigUtil.GetConfig().Modbus;
            config.SlaveAddress = info.SlaveAddress;
            config.ComPort = info.ComPort;
            config.BaudRate = info.BaudRate;
            // Parity and the two timeouts have no controls here. They are written back from info
            // as they came in, with Parity stored as its ToString text.
            config.Parity = info.Parity.ToString();
            config.WriteTimeout = info.WriteTimeout;
            config.ReadTimeout = info.ReadTimeout;
            config.AutoConnect = info.IsAutoConnect;
            try
            {
                ConfigUtil.Save();
                return true;
            }
            catch (Exception ex)
            {
                // A save failure is reported here; ConnectButton_Click still connects with the
                // settings, and SaveButton_Click shows no success.
                MessageBox.Show(Messages.get("FWO_141"));
                logger.Error(ex, Messages.get("FWO_141"));
                return false;
            }
        }

        // 保存ボタンのクリックイベントハンドラ
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (saveConfig())
            {
                logger.Info(Messages.get("FWO_144"));
                MessageBox.Show(Messages.get("FWO_144"));
            }
        }

        // 接続ボタンのクリックイベントハンドラ
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            // The result is ignored: the connection is built from the Modbus section after
            // saveConfig has written into it.
            saveConfig();
            Connect(new ConnectionInfo(ConfigUtil.GetConfig().Modbus));
            // Connect reports its own errors and does not rethrow, so success is read from
            // IsConnected. On failure the form stays open for another attempt.
            if (FWController.IsConnected)
            {
                Close();
            }
        }

        // 送風機接続
        internal static void Connect(ConnectionInfo info)
        {
            try
            {
                // The order matters: Init takes the settings before the timeout is set and the
                // link is opened.
                FWController.Init(info);
                // The timeout comes from the measurement interval, not from the timeouts held in
                // info.
                FWController.SetTimeout(ConfigUtil.GetConfig().Measurement.Interval);
                FWController.Connect();
            }
            catch (ModbusDataLinkException dex)
            {
                // Catches go from the specific Modbus and version errors to the general one, so
                // each gets its own message and log level. Every failure ends here without leaving
                // this method.
                MessageBox.Show(Messages.get("FWO_202", dex.Message));
                logger.Info(dex, Messages.get("FWO_202", dex.Message));
            }
            catch (ModbusApplicationException mex)
            {
                MessageBox.Show(Messages.get("FWO_220", mex.FunctionCode.ToString(), mex.ExceptionCode.ToString()));
                logger.Warn(mex, Messages.get("FWO_220", mex.FunctionCode.ToString(), mex.ExceptionCode.ToString()));
            }
            catch (IncompatibleVersionException vex)
            {
                MessageBox.Show(vex.Message);
                logger.Error(vex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Messages.get("FWO_190", ex.Message));
                logger.Warn(ex, Messages.get("FWO_190", ex.Message));
            }
        }
    }
}
