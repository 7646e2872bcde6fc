/*
 * A Windows Forms dialog that reads and writes, through FWController, two feedback-enable coils
 * and a manual or preset mode on the connected device. On form load and on the Load button it
 * reads the status and the coil array, and if connected copies them into the check boxes and radio
 * buttons. Save checks the check-box combination and the device state before writing the enables,
 * and writes the mode only when writes are unlocked or advanced mode is on. A timer keeps
 * recomputing warning labels from the current status. Modbus link and application errors are shown
 * in a message box and logged.
 */
using FWOperator.Common;
using FWOperator.Config;
using FWOperator.FW;
using ModbusMaster;
using NLog;
using System;
using System.Threading;
using System.Windows.Forms;
using static FW.FWConnector;

namespace FWOperator.Form
{
    /// <summary>
    /// フィードバック設定フォームクラス
    /// </summary>
    public class FeedbackConfigForm : System.Windows.Forms.Form
    {
        /// <summary> ロガー </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Owns the UpdateTime timer, so disposing the form in Dispose also stops and releases the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label FlowrateFBLabel;
        private System.Windows.Forms.Label PulsationFBLabel;
        private System.Windows.Forms.CheckBox FlowrateCheck;
        private System.Windows.Forms.CheckBox PulsationCheck;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label DisableLabel;
        private System.Windows.Forms.RadioButton ManualRadio;
        private System.Windows.Forms.RadioButton PresetRadio;
        private System.Windows.Forms.Timer UpdateTime;
        private System.Windows.Forms.Label FlowrateFBAlarmLabel;
        private System.Windows.Forms.Label PulsationFBAlarmLabel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FeedbackConfigForm()
        {
            InitializeComponent();

            // Status is read once here, so hiding the mode and pulsation controls is decided at
            // construction and never re-evaluated while the form is open.
            FWStatus fwStatus = FWController.GetFWStatus();
            if (!isAdvancedMode() && !fwStatus.IsWriteUnlock)
            {
                ManualRadio.Visible = false;
                PresetRadio.Visible = false;
                DisableLabel.Visible = false;

                PulsationFBLabel.Visible = false;
                PulsationCheck.Visible = false;
                PulsationFBAlarmLabel.Visible = false;
            }
        }

        /// <summary>
        /// 詳細モードか判定を行う。
        /// </summary>
        /// <returns>詳細モードの場合は、true。それ以外は、false。</returns>
        private bool isAdvancedMode()
        {
            Config.Config config = ConfigUtil.GetConfig();
            // A missing Advanced section counts as not advanced rather than causing a null
            // dereference.
            return config.Advanced != null && config.Advanced.Enabled;
        }

        /// <summary>
        /// フォームの読み込みイベントの処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void FeedbackForm_Load(object sender, EventArgs e)
        {
            try
            {
                FWStatus fwStatus = FWController.GetFWStatus();
                // Both reads happen before the connection check, so a Modbus failure here goes to
                // the catch blocks instead of being skipped.
                bool[] coils = FWController.GetCoilsSync();

                // When disconnected the controls keep their designer defaults and nothing is
                // reported to the user.
                if (FWController.IsConnected)
                {
                    refreshView(fwStatus, coils);
                }
            }
            catch (ModbusDataLinkException ex)
            {
                // Link-level failures are logged at Info with the message text, and application
                // exceptions at Warn with the function and exception codes.
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(ex, Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusApplicationException ex)
            {
                MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(),
                         ex.ExceptionCode.ToString()));
                logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(),
                         ex.ExceptionCode.ToString()));
            }
        }

        /// <summary>
        /// 表示を更新する。
        /// </summary>
        /// <param name="fwStatus">流量FWのステータス情報</param>
        /// <param name="coils">コイルの配列</param>
        private void refreshView(FWStatus fwStatus, bool[] coils)
        {
            if (FWController.IsConnected == true)
            {
                // The coil array is indexed by Coil enum values, so it must be long enough to hold
                // both tune-enable positions.
                if (coils[(int)Coil.FlowTuneEnable])
                {
                    FlowrateCheck.CheckState = CheckState.Checked;
                }
                else
                {
                    FlowrateCheck.CheckState = CheckState.Unchecked;
                }

                // Setting CheckState here raises PulsationCheck_CheckedChanged, which also enables
                // or disables the mode radios.
                if (coils[(int)Coil.PulsationTuneEnable])
                {
                    PulsationCheck.CheckState = CheckState.Checked;
                }
                else
                {
                    PulsationCheck.CheckState = CheckState.Unchecked;
                }

                // Any mode other than PRESET, not only MANUAL, selects the Manual radio.
                if (fwStatus.ManualMode != ManualMode.PRESET)
                {
                    ManualRadio.Checked = true;
                }
                else
                {
                    PresetRadio.Checked = true;
                }
            }
        }

        /// <summary>
        /// ロードボタンを押したときの処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                FWStatus fwStatus = FWController.GetFWStatus();
                bool[] coils = FWController.GetCoilsSync();

                if (FWController.IsConnected == true)
                {
                    refreshView(fwStatus, coils);

                    // The confirmation appears only when connected, so a click while disconnected
                    // gives no visible response.
                    MessageBox.Show(FWOperator.Common.Messages.get("FWO_417"));
                    logger.Info(FWOperator.Common.Messages.get("FWO_417"));
                }
            }
            catch (ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(ex, Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusApplicationException ex)
            {
                MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(),
                         ex.ExceptionCode.ToString()));
                logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(),
                         ex.ExceptionCode.ToString()));
            }
        }

        /// <summary>
        /// 保存ボタンを押したときの処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            // Flowrate feedback is only accepted together with pulsation feedback and a pressure
            // sensor. For example, with both boxes checked but HasPSensor false, the warning is
            // shown and nothing is written.
            if (FlowrateCheck.Checked)
            {
                if (PulsationCheck.CheckState == CheckState.Unchecked || !fwStatus.HasPSensor)
                {
                    System.Windows.Forms.MessageBox.Show(ShowMessages.get("Warning_NotPulsationFBEnabled"));
                    return;
                }
            }

            // Writes are allowed only while the flow state is WAIT or ZERO_ADJUST and the wing is
            // STOPPED; every other combination falls through to the FWO_411 message.
            if (fwStatus.FlowState == FlowState.WAIT || fwStatus.FlowState == FlowState.ZERO_ADJUST)
            {
                if (fwStatus.WingState == WingState.STOPPED)
                {

                    try
                    {
                        // フィードバック制御イネーブル設定
                        bool flowrateFB = false;
                        if (FlowrateCheck.CheckState == CheckState.Checked)
                        {
                            flowrateFB = true;
                        }

                        bool pulsationFB = false;
                        if (PulsationCheck.CheckState == CheckState.Checked)
                        {
                            pulsationFB = true;
                        }
                        // Both enables are written in one call, taken from the check boxes as they
                        // are at the time of the click.
                        FWController.SetTuneEnableSync(flowrateFB, pulsationFB);

                        // These strings only fill the confirmation message and log text; they are
                        // not sent to the device.
                        string flowrateState = "Disabled";
                        if (flowrateFB)
                        {
                            flowrateState = "Enabled";
                        }

                        string pulsationState = "Disabled";
                        if (pulsationFB)
                        {
                            pulsationState = "Enabled";
                        }

                        // Uses the status read at the start of the click, so an unlock that
                        // changes during the click is not seen.
                        if (fwStatus.IsWriteUnlock || this.isAdvancedMode())
                        {
                            // Blocks the UI thread for 50 ms between the enable write and the mode
                            // write.
                            Thread.Sleep(50);

                            // The mode comes from the radios even when they are disabled because
                            // pulsation feedback is checked.
                            ManualMode manualMode = ManualMode.MANUAL;
                            if (PresetRadio.Checked)
                            {
                                manualMode = ManualMode.PRESET;
                            }
                            FWController.SetManualModeInternalSync(manualMode);

                            // Enum.GetName puts the enum member name, such as PRESET, into the
                            // message.
                            MessageBox.Show(FWOperator.Common.Messages.get("FWO_415", flowrateState, pulsationState, System.Enum.GetName(typeof(ManualMode), manualMode)));
                            logger.Info(FWOperator.Common.Messages.get("FWO_415", flowrateState, pulsationState, System.Enum.GetName(typeof(ManualMode), manualMode)));
                        }
                        else
                        {
                            // Without unlock or advanced mode the mode is left unchanged on the
                            // device and only the enable result is reported.
                            MessageBox.Show(FWOperator.Common.Messages.get("FWO_416", flowrateState));
                            logger.Info(FWOperator.Common.Messages.get("FWO_416", flowrateState));
                        }
                    }
                    catch (ModbusDataLinkException ex)
                    {
                        MessageBox.Show(Messages.get("FWO_204", ex.Message));
                        logger.Info(ex, Messages.get("FWO_204", ex.Message));
                    }
                    catch (ModbusApplicationException ex)
                    {
                        MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(),
                                 ex.ExceptionCode.ToString()));
                        logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(),
                                 ex.ExceptionCode.ToString()));
                    }
                }
                else
                {
                    // Wing not stopped gives the same message as a wrong flow state, so the two
                    // cases look identical to the user.
                    MessageBox.Show(FWOperator.Common.Messages.get("FWO_411"));
                }
            }
            else
            {
                MessageBox.Show(FWOperator.Common.Messages.get("FWO_411"));
            }
        }

        /// <summary>
        /// Mode selection is locked while pulsation feedback is checked and unlocked when it is
        /// cleared; this runs for programmatic changes as well as clicks.
        /// </summary>
        private void PulsationCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (PulsationCheck.CheckState == CheckState.Checked)
            {
                ManualRadio.Enabled = false;
                PresetRadio.Enabled = false;
            }
            else
            {
                ManualRadio.Enabled = true;
                PresetRadio.Enabled = true;
            }
        }

        /// <summary>
        /// Each tick fetches a fresh status and recomputes both warning labels from it together
        /// with the current check boxes.
        /// </summary>
        private void UpdateTime_Tick(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            this.UpdateAlarmLabel(fwStatus);
        }

        private void UpdateAlarmLabel(FWStatus fwStatus)
        {

            // Re-enabled on every tick, so nothing else in this form can keep the flowrate box
            // disabled.
            FlowrateCheck.Enabled = true;
            // Only the first matching warning is shown, checked in the order pulsation/sensor,
            // flow meter, then flash mode. For example, Flowrate and Pulsation checked, HasPSensor
            // true and HasFMeter false shows the flow-meter warning.
            if (FlowrateCheck.Checked && (PulsationCheck.CheckState == CheckState.Unchecked || !fwStatus.HasPSensor))
            {
                FlowrateFBAlarmLabel.Text = ShowMessages.get("Warning_NotPulsationFBEnabled");
            }
            else if (FlowrateCheck.Checked && !fwStatus.HasFMeter)
            {
                FlowrateFBAlarmLabel.Text = ShowMessages.get("Warning_FMeterNotAttached");
            }
            else if (FlowrateCheck.Checked && fwStatus.ModeId == FWConnectorExt.FlashModeId)
            {
                FlowrateFBAlarmLabel.Text = ShowMessages.get("Warning_FlushMode");
            }
            else
            {
                // An empty text clears any earlier warning once the condition no longer holds.
                FlowrateFBAlarmLabel.Text = "";
            }

            // Same priority scheme for pulsation: a missing sensor takes precedence over the
            // flash-mode warning.
            if (PulsationCheck.Checked && !fwStatus.HasPSensor)
            {
                PulsationFBAlarmLabel.Text = ShowMessages.get("Warning_PSensorNotAttached");
            }
            else if (PulsationCheck.Checked && fwStatus.ModeId == FWConnectorExt.FlashModeId)
            {
                PulsationFBAlarmLabel.Text = ShowMessages.get("Warning_FlushMode");
            }
            else
            {
                PulsationFBAlarmLabel.Text = "";
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each control goes into a grid cell given as column and row, while text,
        /// size and position come from the form's resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeedbackConfigForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PulsationFBAlarmLabel = new System.Windows.Forms.Label();
            this.FlowrateFBLabel = new System.Windows.Forms.Label();
            this.PulsationFBLabel = new System.Windows.Forms.Label();
            this.FlowrateCheck = new System.Windows.Forms.CheckBox();
            this.PulsationCheck = new System.Windows.Forms.CheckBox();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.DisableLabel = new System.Windows.Forms.Label();
            this.ManualRadio = new System.Windows.Forms.RadioButton();
            this.PresetRadio = new System.Windows.Forms.RadioButton();
            this.FlowrateFBAlarmLabel = new System.Windows.Forms.Label();
            this.UpdateTime = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.PulsationFBAlarmLabel, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.FlowrateFBLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PulsationFBLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.FlowrateCheck, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.PulsationCheck, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.DisableLabel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ManualRadio, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.PresetRadio, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.FlowrateFBAlarmLabel, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // PulsationFBAlarmLabel
            // 
            resources.ApplyResources(this.PulsationFBAlarmLabel, "PulsationFBAlarmLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.PulsationFBAlarmLabel, 5);
            this.PulsationFBAlarmLabel.Name = "PulsationFBAlarmLabel";
            // 
            // FlowrateFBLabel
            // 
            resources.ApplyResources(this.FlowrateFBLabel, "FlowrateFBLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.FlowrateFBLabel, 2);
            this.FlowrateFBLabel.Name = "FlowrateFBLabel";
            // 
            // PulsationFBLabel
            // 
            resources.ApplyResources(this.PulsationFBLabel, "PulsationFBLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.PulsationFBLabel, 2);
            this.PulsationFBLabel.Name = "PulsationFBLabel";
            // 
            // FlowrateCheck
            // 
            resources.ApplyResources(this.FlowrateCheck, "FlowrateCheck");
            this.FlowrateCheck.Name = "FlowrateCheck";
            this.FlowrateCheck.UseVisualStyleBackColor = true;
            // 
            // PulsationCheck
            // 
            resources.ApplyResources(this.PulsationCheck, "PulsationCheck");
            this.PulsationCheck.Name = "PulsationCheck";
            this.PulsationCheck.UseVisualStyleBackColor = true;
            this.PulsationCheck.CheckedChanged += new System.EventHandler(this.PulsationCheck_CheckedChanged);
            // 
            // LoadButton
            // 
            resources.ApplyResources(this.LoadButton, "LoadButton");
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // DisableLabel
            // 
            resources.ApplyResources(this.DisableLabel, "DisableLabel");
            this.DisableLabel.Name = "DisableLabel";
            // 
            // ManualRadio
            // 
            resources.ApplyResources(this.ManualRadio, "ManualRadio");
            this.ManualRadio.Name = "ManualRadio";
            this.ManualRadio.TabStop = true;
            this.ManualRadio.UseVisualStyleBackColor = true;
            // 
            // PresetRadio
            // 
            resources.ApplyResources(this.PresetRadio, "PresetRadio");
            this.PresetRadio.Name = "PresetRadio";
            this.PresetRadio.TabStop = true;
            this.PresetRadio.UseVisualStyleBackColor = true;
            // 
            // FlowrateFBAlarmLabel
            // 
            resources.ApplyResources(this.FlowrateFBAlarmLabel, "FlowrateFBAlarmLabel");
            this.tableLayoutPanel1.SetColumnSpan(this.FlowrateFBAlarmLabel, 5);
            this.FlowrateFBAlarmLabel.Name = "FlowrateFBAlarmLabel";
            // 
            // UpdateTime
            // 
            this.UpdateTime.Enabled = true;
            this.UpdateTime.Tick += new System.EventHandler(this.UpdateTime_Tick);
            // 
            // FeedbackConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FeedbackConfigForm";
            this.Load += new System.EventHandler(this.FeedbackForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
