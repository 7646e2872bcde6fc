/*
 * Shows and writes a connected device's flow-meter settings: averaging interval, averaging count,
 * external meter type and rating range. The constructor fills the two combos from the fixed
 * tables, listing the advanced types only in advanced mode. Form load and the Load button pass
 * holding registers to refreshView, which maps register values back onto the controls. Save packs
 * the controls into seven registers in a fixed order and writes them, but only while the flow
 * state is WAIT or ZERO_ADJUST and the wing is STOPPED. Types are matched by translated text and
 * ranges by combo index, which equals the table index.
 */
using System;
using System.Windows.Forms;
using NLog;
using ModbusMaster;

using FWOperator.Config;
using FWOperator.FW;
using FWOperator.Common;
using static FWOperator.FW.FWConnectorExt;

namespace FWOperator.Form
{
    /// <summary>
    /// FMeter設定フォーム
    /// </summary>
    public partial class FMeterFormAdvanced : System.Windows.Forms.Form
    {
        #region Fields

        /// <summary>
        /// ロガーインスタンス
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// FMeterタイプ定義
        /// </summary>
        private SensorType[] FMeterTypes = new SensorType[] {
                        new SensorType() { Id = 1, Text = "FMeter_Normal", IsAdvanced = true },
                        new SensorType() { Id = 2, Text = "FMeter_Dispo", IsAdvanced = false },
                        new SensorType() { Id = 3, Text = "FMeter_Simple", IsAdvanced = true } };
        /// <summary>
        /// FMeter定格情報
        /// </summary>
        private FMeterRatingInfo[] FMeterInfos = new FMeterRatingInfo[] {
                        new FMeterRatingInfo(){Id = 0, Text = "3~25 mL/min", UpperMilli = 25, UpperMicro = 0, LowerMilli = 3, LowerMicro = 0},
                        new FMeterRatingInfo(){Id = 1, Text = "0~65 mL/min", UpperMilli = 65, UpperMicro = 0, LowerMilli = 0, LowerMicro = 1},
                        new FMeterRatingInfo(){Id = 2, Text = "0~1100 uL/min", UpperMilli = 1, UpperMicro = 100, LowerMilli = 0, LowerMicro = 1},
                        new FMeterRatingInfo(){Id = 3, Text = "0~120 uL/min", UpperMilli = 0, UpperMicro = 120, LowerMilli = 0, LowerMicro = 1}
                    };

        #endregion

        #region Inner class

        /// <summary>
        /// センサータイプ定義クラス
        /// </summary>
        private class SensorType
        {
            /// <summary>
            /// Id is the value stored in the EXT_FMETER register; Save writes 0 when no type is
            /// chosen. Text is a message key passed to ShowMessages.get, and IsAdvanced types are
            /// listed only in advanced mode.
            /// </summary>
            public int Id { get; set; }
            public string Text { get; set; }
            public bool IsAdvanced { get; set; }
        }

        /// <summary>
        /// FMeter定格情報クラス
        /// </summary>
        private class FMeterRatingInfo
        {
            /// <summary>
            /// Id must equal the entry's position in FMeterInfos, because refreshView uses Id as
            /// the combo index and Save indexes FMeterInfos by the combo index.
            /// </summary>
            public int Id { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// A range is split into milli and micro parts, e.g. "0~1100 uL/min" is UpperMilli 1
            /// plus UpperMicro 100. These four values are compared with the device registers
            /// exactly.
            /// </summary>
            public short UpperMilli { get; set; }
            public short UpperMicro { get; set; }
            public short LowerMilli { get; set; }
            public short LowerMicro { get; set; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// FMeter設定フォーム コンストラクタ
        /// </summary>
        public FMeterFormAdvanced()
        {
            // Must run first, since the loops below fill combos that are created here.
            InitializeComponent();

            // 外部センサー種類の選択肢を生成
            for (int i = 0; i < FMeterTypes.Length; i++)
            {
                // Non-advanced types are always listed. Outside advanced mode only FMeter_Dispo
                // appears, so it is index 0; in advanced mode the order is Normal, Dispo, Simple.
                if (!FMeterTypes[i].IsAdvanced)
                {
                    ExtFMeterTypeCombo.Items.Add(ShowMessages.get(FMeterTypes[i].Text));
                }
                else if (ConfigUtil.GetConfig().IsAdvancedMode)
                {
                    ExtFMeterTypeCombo.Items.Add(ShowMessages.get(FMeterTypes[i].Text));
                }
            }

            // 外部センサー定格の選択肢を生成
            for (int i = 0; i < FMeterInfos.Length; i++)
            {
                // Added in array order, which keeps combo index, array index and Id in step.
                ExtFMeterRatingCombo.Items.Add(FMeterInfos[i].Text);
            }
            // A range is always selected, so Save has one before any load too.
            ExtFMeterRatingCombo.SelectedIndex = 0;
        }

        #endregion

        #region Form Events

        /// <summary>
        /// 初期化
        /// </summary>
        private void ExternalSensorForm_Load(object sender, EventArgs e)
        {
            // 状態監視レスポンスの取得
            FWStatus status = FWController.GetFWStatus();

            // The holding registers come from the cached status snapshot here, whereas the Load
            // button reads them fresh from the device.
            if (FWController.IsConnected) { refreshView(status.HoldingRegisterInternals, status.InputRegisters); }
        }

        #endregion

        /// <summary>
        /// 表示を現在の値で更新
        /// </summary>
        /// <param name="holdRegs">内部パラメータ</param>
        /// <param name="inputRegs">制御用レジスタ</param>
        private void refreshView(ushort[] holdRegs, ushort[] inputRegs)
        {
            // This guard also covers the Load button path, which calls this method without
            // checking the connection.
            if (!FWController.IsConnected) { return; }

            // 各値の更新
            FormUtil.SetNumericUpDown(IntervallUpDown, holdRegs[(int)HoldingRegisterInternal.FMETER_AVE_INTERVAL]);
            FormUtil.SetNumericUpDown(AverageCountUpDown, holdRegs[(int)HoldingRegisterInternal.FMETER_AVE_COUNT]);

            // A register value of 0, or any id not in the table, gives null and is shown as no
            // external meter.
            SensorType sensorType = getSensorType(FMeterTypes, holdRegs[(int)HoldingRegisterInternal.EXT_FMETER]);

            // Setting CheckState raises CheckedChanged when the state changes, and that handler
            // selects type index -1 or 0 and toggles the combos. The lines below overwrite the
            // selection, and the advanced-mode block below sets the final Enabled states.
            if (sensorType == null)
            {
                ExtFMeterCheckBox.CheckState = CheckState.Unchecked;
                ExtFMeterTypeCombo.SelectedIndex = -1;
            }
            else
            {
                ExtFMeterCheckBox.CheckState = CheckState.Checked;
                // The combo holds localized texts, so the match goes by translated text. Outside
                // advanced mode the advanced types are not listed, and FindString then gives -1;
                // the device's type is then listed too, so Save keeps it.
                int typeIndex = ExtFMeterTypeCombo.FindString(ShowMessages.get(sensorType.Text));
                ExtFMeterTypeCombo.SelectedIndex = typeIndex >= 0 ? typeIndex : ExtFMeterTypeCombo.Items.Add(ShowMessages.get(sensorType.Text));
            }

            // If the four registers match no table entry, the view falls back to the first range,
            // and a later Save writes that range.
            FMeterRatingInfo sensorRate = FMeterInfos[0];

            foreach (var rate in FMeterInfos)
            {
                if (rate.UpperMilli == holdRegs[(int)HoldingRegisterInternal.EXT_FMETER_RATING_UPPER_MILLI] &&
                    rate.UpperMicro == holdRegs[(int)HoldingRegisterInternal.EXT_FMETER_RATING_UPPER_MICRO] &&
                    rate.LowerMilli == holdRegs[(int)HoldingRegisterInternal.EXT_FMETER_RATING_LOWER_MILLI] &&
                    rate.LowerMicro == holdRegs[(int)HoldingRegisterInternal.EXT_FMETER_RATING_LOWER_MICRO])
                {
                    sensorRate = rate;
                    break;
                }
            }

            // Relies on Id being equal to the entry's combo index.
            ExtFMeterRatingCombo.SelectedIndex = sensorRate.Id;

            // 詳細設定判定による、外部センサー有効無効切り替え
            if (ConfigUtil.GetConfig().IsAdvancedMode)
            {
                ExtFMeterCheckBox.Enabled = true;

                if (sensorType == null)
                {
                    ExtFMeterTypeCombo.Enabled = false;
                    ExtFMeterRatingCombo.Enabled = false;
                    return;
                }

                ExtFMeterTypeCombo.Enabled = true;
                ExtFMeterRatingCombo.Enabled = true;
            }
            else
            {
                // Outside advanced mode the meter settings are read-only, but Save still writes
                // whatever they show.
                ExtFMeterCheckBox.Enabled = false;
                ExtFMeterTypeCombo.Enabled = false;
                ExtFMeterRatingCombo.Enabled = false;
            }
        }

        /// <summary>
        /// 内部パラメータのセンサータイプIDからセンサータイプ定義クラスを取得
        /// </summary>
        /// <param name="types">センサータイプ定義クラス配列</param>
        /// <param name="id">センサータイプID</param>
        /// <returns>センサータイプクラス</returns>
        private SensorType getSensorType(SensorType[] types, int id)
        {
            SensorType ret = null;
            for (int i = 0; i < types.Length; i++)
            {
                // Returns the first entry whose Id matches, or null if none does.
                if (types[i].Id == id) { ret = types[i]; break; }
            }
            return ret;
        }

        /// <summary>
        /// テキストからセンサータイプ定義クラスを取得
        /// </summary>
        /// <param name="types">センサータイプ定義クラス配列</param>
        /// <param name="text">テキスト</param>
        private SensorType getSensorType(SensorType[] types, string text)
        {
            SensorType ret = null;
            for (int i = 0; i < types.Length; i++)
            {
                // Reverses the combo's text mapping by translating each key and comparing it. If
                // two keys translate to the same text, the first one wins.
                if (ShowMessages.get(types[i].Text) == text) { ret = types[i]; break; }
            }
            return ret;
        }

        /// <summary>
        /// 外部センサー有無変更時
        /// </summary>
        private void ExtFMeterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears the type, so Save then writes 0. Checking selects the first listed
            // type, which depends on the mode, as shown in the constructor.
            if (ExtFMeterCheckBox.CheckState == CheckState.Unchecked)
            {
                ExtFMeterTypeCombo.SelectedIndex = -1;

                ExtFMeterTypeCombo.Enabled = false;
                ExtFMeterRatingCombo.Enabled = false;
            }
            else
            {
                ExtFMeterTypeCombo.SelectedIndex = 0;

                ExtFMeterTypeCombo.Enabled = true;
                ExtFMeterRatingCombo.Enabled = true;
            }
        }

        /// <summary>
        /// 読込ボタン押下時
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                FWStatus status = FWController.GetFWStatus();

                // Reads the internal holding registers fresh from the device, while the input
                // registers still come from the status snapshot.
                ushort[] HoldingRegisterInternalsResponse = FWController.GetHoldingResisterInternalsSync();

                refreshView(HoldingRegisterInternalsResponse, status.InputRegisters);

                // Reached only if the read and the refresh succeed. Only Modbus data-link and
                // application errors are caught and reported; any other exception is left to
                // propagate.
                MessageBox.Show(Messages.get("FWO_428"));
                logger.Info(Messages.get("FWO_428"));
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
        /// 保存ボタン押下時
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            FWStatus response = FWController.GetFWStatus();

            // Writing is allowed only while the flow state is WAIT or ZERO_ADJUST and the wing is
            // STOPPED. Both rejections show the same message.
            if ((response.FlowState != global::FW.FWConnector.FlowState.WAIT) && (response.FlowState != global::FW.FWConnector.FlowState.ZERO_ADJUST))
            {
                MessageBox.Show(Messages.get("FWO_411"));
                return;
            }

            if (response.WingState != global::FW.FWConnector.WingState.STOPPED)
            {
                MessageBox.Show(Messages.get("FWO_411"));
                return;
            }

            try
            {
                // The register order is interval, count, type id, upper milli, upper micro, lower
                // milli and lower micro, and it is passed to SetFMeterConfigsSyncAll in that
                // order.
                ushort[] holdingRegs = new ushort[7];

                // The decimal casts fit ushort, because both spinners are bounded 1 to 1000 in the
                // designer.
                holdingRegs[0] = (ushort)IntervallUpDown.Value;
                holdingRegs[1] = (ushort)AverageCountUpDown.Value;

                SensorType sensorType = null;

                if (ExtFMeterTypeCombo.SelectedItem != null)
                {
                    // The type is recovered from its displayed text. If nothing is selected or no
                    // text matches, 0 is written.
                    sensorType = getSensorType(FMeterTypes, ExtFMeterTypeCombo.SelectedItem.ToString());
                }

                if (sensorType == null)
                {
                    holdingRegs[2] = 0;
                }
                else
                {
                    holdingRegs[2] = (ushort)sensorType.Id;
                }

                // The constructor selects index 0 and refreshView selects a table Id, so this
                // index points into FMeterInfos.
                int rateIndex = ExtFMeterRatingCombo.SelectedIndex;

                holdingRegs[3] = (ushort)FMeterInfos[rateIndex].UpperMilli;
                holdingRegs[4] = (ushort)FMeterInfos[rateIndex].UpperMicro;
                holdingRegs[5] = (ushort)FMeterInfos[rateIndex].LowerMilli;
                holdingRegs[6] = (ushort)FMeterInfos[rateIndex].LowerMicro;

                FWController.SetFMeterConfigsSyncAll(holdingRegs);

                // The confirmation names the displayed type text, or "Disabled" when no type is
                // selected.
                string msgSensorType = "Disabled";

                if (ExtFMeterTypeCombo.SelectedItem != null)
                {
                    msgSensorType = ExtFMeterTypeCombo.SelectedItem.ToString();
                }

                MessageBox.Show(Messages.get("FWO_427", msgSensorType));
                logger.Info(Messages.get("FWO_427", msgSensorType));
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
    }
}
