/*
 * Edits two device safety settings, an overpressure threshold and a water-passing seconds limit,
 * where a register value of 0 means the feature is off. On load the form caps the pressure range
 * at the sensor rating and fills the controls from cached holding registers. The load button
 * instead reads the registers synchronously from the device. The save button writes a four-slot
 * array, but only when the flow state is WAIT or ZERO_ADJUST and the wing is stopped. A timer
 * keeps warning labels current when a feature is checked but its sensor or meter is absent.
 */
using System;
using System.Windows.Forms;
using NLog;
using ModbusMaster;
using static FW.FWConnector;
using FWOperator.Common;
using FWOperator.FW;

namespace FWOperator.Form
{
    /// <summary>
    /// 安全機能設定画面
    /// </summary>
    public partial class SafetyConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// One static logger is shared by every instance of the form.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public SafetyConfigForm()
        {
            InitializeComponent();
        }

        private void SafetyConfigForm_Load(object sender, EventArgs e)
        {
            var fws = FWController.GetFWStatus();
            // This replaces the designer's Maximum of 500 with the sensor's rated upper limit,
            // before refreshView puts any register value into the control.
            this.PressureNumericUpDown.Maximum = fws.Params[(int)FWConnectorExt.Params.PSENSOR_RATING_UPPER];
            // The first display uses the registers already cached in the status, without a new
            // read from the device.
            refreshView(fws.HoldingRegisterInternals);
        }

        /// <summary>
        /// 画面表示更新
        /// </summary>
        /// <param name="regs"></param>
        private void refreshView(ushort[] regs)
        {
            // When there is no connection, the controls keep whatever state they already have.
            if (FWController.IsConnected)
            {
                // 過圧設定
                if (regs[(int)FWConnectorExt.HoldingRegisterInternal.SAFETY_PRESSURE] == 0)
                {
                    // A 0 register means disabled, so the box is unchecked and the up-down keeps
                    // its old value but is greyed out.
                    PressureCheckBox.CheckState = CheckState.Unchecked;
                    PressureNumericUpDown.Enabled = false;
                }
                else
                {
                    PressureCheckBox.CheckState = CheckState.Checked;
                    PressureNumericUpDown.Enabled = true;
                    // Any nonzero register is both the "enabled" flag and the threshold value.
                    FormUtil.SetNumericUpDown(PressureNumericUpDown, (decimal)regs[(int)FWConnectorExt.HoldingRegisterInternal.SAFETY_PRESSURE]);
                }

                // 通水積算設定
                if (regs[(int)FWConnectorExt.HoldingRegisterInternal.NOT_PASSING_WATER] == 0)
                {
                    SecondsCheckBox.CheckState = CheckState.Unchecked;
                    SecondsUpDown.Enabled = false;
                }
                else
                {
                    SecondsCheckBox.CheckState = CheckState.Checked;
                    SecondsUpDown.Enabled = true;
                    FormUtil.SetNumericUpDown(SecondsUpDown, (decimal)regs[(int)FWConnectorExt.HoldingRegisterInternal.NOT_PASSING_WATER]);
                }
            }
        }

        /// <summary>
        /// 読込ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // パラメータ取得
                var hcs = FWController.GetHoldingResisterInternalsSync();
                // refreshView checks the connection again, so a read that succeeds while
                // disconnected leaves the view unchanged.
                refreshView(hcs);

                // ユーザー通知
                MessageBox.Show(Messages.get("FWO_414"));
                logger.Info(Messages.get("FWO_414"));
            }
            // データ通信エラー
            catch (ModbusDataLinkException exDataLink)
            {
                // Link errors leave the view as it was and are logged at Info, while device
                // exception replies are logged at Warn.
                MessageBox.Show(Messages.get("FWO_204", exDataLink.Message));
                logger.Info(exDataLink, Messages.get("FWO_204", exDataLink.Message));
            }
            // アプリケーションエラー
            catch (ModbusApplicationException exApp)
            {
                MessageBox.Show(Messages.get("FWO_220", exApp.FunctionCode.ToString(), exApp.ExceptionCode.ToString()));
                logger.Warn(exApp, Messages.get("FWO_220", exApp.FunctionCode.ToString(), exApp.ExceptionCode.ToString()));
            }
        }

        /// <summary>
        /// 保存ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The state is read fresh at click time, so the check reflects the device as it is
            // when the user presses the button.
            var fws = FWController.GetFWStatus();
            // 待機状態またはゼロ点調整状態で、実動作状態が停止のときのみ設定処理を行う
            if ((fws.FlowState == FlowState.WAIT || fws.FlowState == FlowState.ZERO_ADJUST)
                && fws.WingState == WingState.STOPPED)
            {
                // 設定値
                ushort[] settings = new ushort[(int)FWConnectorExt.HoldingRegisterInternal.NOT_PASSING_WATER_RESERVED - (int)FWConnectorExt.HoldingRegisterInternal.SAFETY_PRESSURE + 1];
                // It stays 0 when the box is unchecked, and the device takes 0 as disabled, the
                // same rule refreshView reads back.
                int settingPressure = 0;
                if (PressureCheckBox.Checked)
                {
                    settingPressure = (int)this.PressureNumericUpDown.Value;
                    // Integer division and multiplication truncate to a multiple of 10, for
                    // example 137 becomes 13 and then 130. With the control's Minimum of 10, a
                    // checked box never produces 0.
                    settingPressure /= 10;
                    settingPressure *= 10;
                    // The rounded value is written back so the control shows exactly what is sent.
                    this.PressureNumericUpDown.Value = settingPressure;
                }
                // Slot 0 maps to SAFETY_PRESSURE because the array starts at that register.
                settings[0] = (ushort)settingPressure;
                // Slots 1 and 3 are always written as 0; the array spans
                // SAFETY_PRESSURE through NOT_PASSING_WATER_RESERVED, so its
                // layout must follow that register order.
                settings[1] = 0;
                int settingSeconds = 0;
                if (SecondsCheckBox.Checked)
                {
                    // Seconds are sent as entered, with no rounding, unlike pressure.
                    settingSeconds = (int)this.SecondsUpDown.Value;
                }
                settings[2] = (ushort)settingSeconds;
                settings[3] = 0;

                // If the write throws, the success message is skipped and the up-down still shows
                // the rounded pressure.
                try
                {
                    // 設定
                    FWController.SetSafetyConfig(settings);
                    // The confirmation shows "Disabled" in place of 0 for each feature that is
                    // turned off.
                    string pressure = "Disabled";
                    if (settingPressure != 0)
                    {
                        pressure = settingPressure.ToString();
                    }
                    string seconds = "Disabled";
                    if (settingSeconds != 0)
                    {
                        seconds = settingSeconds.ToString();
                    }

                    // ユーザー通知
                    MessageBox.Show(Messages.get("FWO_413", pressure, seconds));
                    logger.Info(Messages.get("FWO_413", pressure, seconds));
                }
                // データ通信エラー
                catch (ModbusDataLinkException exDataLink)
                {
                    MessageBox.Show(Messages.get("FWO_204", exDataLink.Message));
                    logger.Info(exDataLink, Messages.get("FWO_204", exDataLink.Message));
                }
                // アプリケーションエラー
                catch (ModbusApplicationException exApp)
                {
                    MessageBox.Show(Messages.get("FWO_220", exApp.FunctionCode.ToString(), exApp.ExceptionCode.ToString()));
                    logger.Warn(exApp, Messages.get("FWO_220", exApp.FunctionCode.ToString(), exApp.ExceptionCode.ToString()));
                }
            }
            // 動作禁止理由あり
            else
            {
                // When the state check fails, nothing is written and the user is only told that
                // the operation is not allowed.
                MessageBox.Show(Messages.get("FWO_411"));
            }
        }

        /// <summary>
        /// 過圧チェックボックスチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PressureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the up-down usable only while its feature is checked, matching the state set
            // by refreshView.
            if (PressureCheckBox.Checked)
            {
                this.PressureNumericUpDown.Enabled = true;
            }
            else
            {
                this.PressureNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// 通水積算チェックボックスチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SecondsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pairing as the pressure box, for the seconds control.
            if (SecondsCheckBox.Checked)
            {
                this.SecondsUpDown.Enabled = true;
            }
            else
            {
                this.SecondsUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// 画面更新タイマー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // The timer is enabled in the designer with no Interval set, so it ticks at the Timer
            // default of 100 ms and reads the cached status each time.
            var fws = FWController.GetFWStatus();
            UpdateAlarmLabel(fws);
        }

        /// <summary>
        /// アラーム表示ラベル更新
        /// </summary>
        /// <param name="fwStatus"></param>
        private void UpdateAlarmLabel(FWStatus fwStatus)
        {
            // The warnings follow the checkbox rather than the saved register, so they respond to
            // unsaved edits as well.
            if (this.PressureCheckBox.Checked && !fwStatus.HasPSensor)
            {
                this.OverpressureAlarmLabel.Text = ShowMessages.get("Warning_PSensorNotAttached");
            }
            else
            {
                // An empty label clears the warning once the box is unchecked or the sensor is
                // present.
                this.OverpressureAlarmLabel.Text = "";
            }
            if (this.SecondsCheckBox.Checked && !fwStatus.HasFMeter)
            {
                this.PassingWaterAlarmLabel.Text = ShowMessages.get("Warning_FMeterNotAttached");
            }
            else
            {
                // Clears the flow-meter warning under the same conditions as the pressure one.
                this.PassingWaterAlarmLabel.Text = "";
            }
        }
    }
}
