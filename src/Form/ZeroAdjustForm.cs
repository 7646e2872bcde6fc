/*
 * A dialog that walks the user through zeroing the pressure sensor in four steps. Button clicks
 * move from the start question (Step0) to the open-to-air prompt (Step1), and from there call
 * ZeroAdjustSync. A timer then polls the device status and moves the dialog to running (Step2) and
 * finished (Step3), or back to Step0 or Step1, depending on the sensor state. Each setStep method
 * updates highlighting, labels and buttons and records Step, and both the timer and the click
 * handlers branch on Step. The form closes on its own once the link drops or the wing is not
 * stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ModbusMaster;

using NLog;

using FW;
using static FW.FWConnector;

using FWOperator.Common;
using FWOperator.FW;

namespace FWOperator.Form
{
    public partial class ZeroAdjustForm : System.Windows.Forms.Form
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Step0 covers both the fresh start screen and the wait-and-retry screen, because setStep0
        /// and setStep0Wait both record it.
        /// </summary>
        private enum ZeroAdjustStep
        {
            Step0 = 0,
            Step1 = 1,
            Step2 = 2,
            Step3 = 3
        }

        /// <summary>
        /// Load calls setStep0 to fill in the texts for this initial value.
        /// </summary>
        private ZeroAdjustStep Step = ZeroAdjustStep.Step0;

        /// <summary>
        /// Kept in Step0 to Step3 order so selectStepText can highlight one box and reset the
        /// others.
        /// </summary>
        private List<TextBox> stepTexts = new List<TextBox>();

        public ZeroAdjustForm()
        {
            InitializeComponent();
            this.stepTexts.Add(Step0TextBox);
            this.stepTexts.Add(Step1TextBox);
            this.stepTexts.Add(Step2TextBox);
            this.stepTexts.Add(Step3TextBox);
            // Next holds the initial focus, so Enter starts the wizard.
            this.ActiveControl = NextButton;
        }

        /// <summary>
        /// Runs on the designer-enabled timer at its default interval while the form is open.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            FWStatus status = FWController.GetFWStatus();

            // 切断されていたら終了
            if (!FWController.IsConnected || status.WingState != WingState.STOPPED)
            {
                // Closing here ends the wizard as soon as the link drops or the wing leaves the
                // stopped state, whatever step is shown.
                this.Close();
                return;
            }

            // Each internal state and its EXT_ counterpart are handled alike. In Step1, a report
            // of zero adjusting moves to Step2, even when the adjustment was not started from this
            // dialog.
            switch (this.Step)
            {
                case ZeroAdjustStep.Step1:
                    if (status.PSensorState == PSensorState.ZERO_ADJUSTING
                        || status.PSensorState == PSensorState.EXT_ZERO_ADJUSTING)
                    {
                        setStep2();
                    }
                    break;

                // While running, measuring means the adjustment finished (Step3), zero wait
                // returns to the Step0 wait screen, and released returns to the Step1 prompt. Any
                // other state keeps Step2.
                case ZeroAdjustStep.Step2:
                    if (status.PSensorState == PSensorState.MEASURING 
                        || status.PSensorState == PSensorState.EXT_MEASURING)
                    {
                        setStep3();
                    }
                    else if (status.PSensorState == PSensorState.ZERO_WAIT
                        || status.PSensorState == PSensorState.EXT_ZERO_WAIT)
                    {
                        setStep0Wait();
                    }
                    else if (status.PSensorState == PSensorState.RELEASED
                        || status.PSensorState == PSensorState.EXT_RELEASED)
                    {
                        setStep1();
                    }
                    break;

                // Ignoring status here keeps the start question on screen until the user answers
                // it.
                case ZeroAdjustStep.Step0:
                    break;

                // Only Step3 reaches this branch. A new adjustment or a zero wait after finishing
                // reopens Step2 or the Step0 wait screen.
                default:
                    if (status.PSensorState == PSensorState.ZERO_ADJUSTING
                        || status.PSensorState == PSensorState.EXT_ZERO_ADJUSTING)
                    {
                        setStep2();
                    }
                    else if (status.PSensorState == PSensorState.ZERO_WAIT
                        || status.PSensorState == PSensorState.EXT_ZERO_WAIT)
                    {
                        setStep0Wait();
                    }
                    break;
            }
        }

        /// <summary>
        /// Compares controls by reference. Passing a box not in stepTexts leaves every box
        /// unhighlighted.
        /// </summary>
        private void selectStepText(TextBox text)
        {
            for (int i = 0; i < stepTexts.Count; i++)
            {
                if (stepTexts[i] == text)
                {
                    stepTexts[i].BackColor = Color.LightGreen;
                }
                else
                {
                    stepTexts[i].BackColor = SystemColors.Control;
                }
            }
        }
        private void setStep0()
        {
            this.selectStepText(Step0TextBox);
            Message1Label.Text = ShowMessages.get("Zero_StartQuestion");
            Message2Label.Text = "";
            NextButton.Visible = true;
            NoButton.Visible = true;
            NextButton.Text = ShowMessages.get("Button_Next");
            NoButton.Text = ShowMessages.get("Button_Close");
            NextButton.Select();
            Step = ZeroAdjustStep.Step0;
        }

        /// <summary>
        /// Differs from setStep0 by showing the wait message first and captioning No as Cancel
        /// instead of Close.
        /// </summary>
        private void setStep0Wait()
        {
            this.selectStepText(Step0TextBox);
            Message1Label.Text = ShowMessages.get("Zero_Wait");
            Message2Label.Text = ShowMessages.get("Zero_StartQuestion");
            NextButton.Visible = true;
            NoButton.Visible = true;
            NextButton.Text = ShowMessages.get("Button_Next");
            NoButton.Text = ShowMessages.get("Button_Cancel");
            NextButton.Select();
            Step = ZeroAdjustStep.Step0;
        }

        private void setStep1()
        {
            this.selectStepText(Step1TextBox);
            Message1Label.Text = ShowMessages.get("Zero_AirOpen");
            Message2Label.Text = ShowMessages.get("Zero_AirOpenOK");
            NextButton.Visible = true;
            NoButton.Visible = true;
            NextButton.Text = ShowMessages.get("Button_Next");
            NoButton.Text = ShowMessages.get("Button_Cancel");
            NextButton.Select();
            Step = ZeroAdjustStep.Step1;
        }

        private void setStep2()
        {
            this.selectStepText(Step2TextBox);
            Message1Label.Text = ShowMessages.get("Zero_Running");
            Message2Label.Text = ShowMessages.get("Zero_PleaseWait");
            // Both buttons are hidden while the device adjusts, so the user cannot cancel mid-run.
            NextButton.Visible = false;
            NoButton.Visible = false;
            // Focus moves to the read-only Step2 box because both buttons are now hidden.
            Step2TextBox.Select();
            Step2TextBox.SelectionStart = 1;
            Step = ZeroAdjustStep.Step2;
        }

        private void setStep3()
        {
            this.selectStepText(Step3TextBox);
            Message1Label.Text = ShowMessages.get("Zero_Finished");
            Message2Label.Text = "";
            NextButton.Visible = false;
            // Only the close button remains, so the user ends the dialog from here.
            NoButton.Visible = true;
            NoButton.Text = ShowMessages.get("Button_Close");
            NoButton.Select();
            Step = ZeroAdjustStep.Step3;
        }

        private void ZeroAdjustForm_Load(object sender, EventArgs e)
        {
            setStep0();
        }

        private void YesButton_Click(object sender, EventArgs e)
        {
            FWStatus status = FWController.GetFWStatus();
            switch (Step)
            {
                // Going to Step1 only changes the screen. No device command is sent.
                case ZeroAdjustStep.Step0:
                    setStep1();
                    break;

                case ZeroAdjustStep.Step1:
                    try
                    {
                        // The 150 ms sleep blocks the UI thread before Step2 is shown. If the
                        // device still reports released at the next tick, the timer drops back to
                        // Step1.
                        FWController.ZeroAdjustSync();
                        Thread.Sleep(150);
                        setStep2();
                    }
                    catch (ModbusDataLinkException ex)
                    {
                        System.Windows.Forms.MessageBox.Show(Messages.get("FWO_204", ex.Message));
                        logger.Info(ex, Messages.get("FWO_204", ex.Message));
                    }
                    // ここで電文の不整合が起きた場合
                    catch (ModbusApplicationException ex)
                    {
                        // The device rejected the request. Its function code and exception code
                        // are shown and logged at warning level, and Step stays at Step1.
                        System.Windows.Forms.MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                        logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                    }
                    break;

                // Next does nothing in Step2 and Step3, where it is hidden anyway.
                default:
                    break;
            }
        }

        /// <summary>
        /// No closes the dialog in Step0, Step1 and Step3. It does nothing in Step2, where it is
        /// hidden.
        /// </summary>
        private void NoButton_Click(object sender, EventArgs e)
        {
            switch (Step)
            {
                case ZeroAdjustStep.Step0:
                    // キャンセル
                    this.Close();
                    break;

                case ZeroAdjustStep.Step1:
                    // キャンセル
                    this.Close();
                    break;

                case ZeroAdjustStep.Step2:
                    break;

                case ZeroAdjustStep.Step3:
                    this.Close();
                    break;

                default:
                    break;
            }
        }
    }
}
