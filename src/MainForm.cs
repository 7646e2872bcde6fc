/*
 * Runs the main window: connecting, device operations, live status and measurement charting. A 200
 * ms timer set up in InitializeComponent calls updateView and then updateChart on each tick, so
 * every status shown is polled from FWController.GetFWStatus rather than pushed by events.
 * Operation handlers go through operate, which turns Modbus data-link and application exceptions
 * into a message box and a log entry. Measurement is started and stopped through MonitorExecutor.
 * measureIndex counts how many samples are already in the chart, and isUpdating stops the timer's
 * own writes to TargetFlowrateUpDown from being sent back to the device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ModbusMaster;
using NLog;
using FWOperator.Common;
using FWOperator.Config;
using FWOperator.Form;
using FWOperator.FW;
using FWOperator.Mode;
using FWOperator.Monitor;
using static FW.FWConnector;

namespace FWOperator
{
    /// <summary>
    /// メイン画面：接続、運転操作、状態表示、計測
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        // 計測データの次の読み出し位置 (計測を始めるまでは -1)
        private int measureIndex = -1;

        // 報告済みの計測エラー
        private Exception reportedException = null;

        // タイマーによる目標流量の表示更新中
        private bool isUpdating = false;

        public MainForm()
        {
            InitializeComponent();

            // These texts can only be set after InitializeComponent, because it is what creates
            // the controls.
            StartMenu.Text = ShowMessages.get("Ope_Start");
            StopMenu.Text = ShowMessages.get("Ope_Stop");
            CWMenu.Text = ShowMessages.get("Ope_CW");
            CCWMenu.Text = ShowMessages.get("Ope_CCW");
            TubeReleaseMenu.Text = ShowMessages.get("Ope_TubeRelease");
            CoverHoldMenu.Text = ShowMessages.get("Ope_CoverHold");
            CoverReleaseMenu.Text = ShowMessages.get("Ope_CoverRelease");
            OperationMenu.ToolTipText = ShowMessages.get("Ope_Tooltip");
            StartButton.Text = ShowMessages.get("Button_Start");
            StopButton.Text = ShowMessages.get("Button_Stop");
            CWButton.Text = ShowMessages.get("Button_CW");
            CCWButton.Text = ShowMessages.get("Button_CCW");
            FlowrateLabel.Text = ShowMessages.get("Flowrate");
            TargetFlowrateLabel.Text = ShowMessages.get("TargetFlowrate");
            PressureLabel.Text = ShowMessages.get("Pressure");
            ModeLabel.Text = ShowMessages.get("Ope_Mode");
            WriteModeLabel.Text = ShowMessages.get("Write_Mode");
            // The series names must match those given to the series in InitializeComponent;
            // updateChart looks them up by the same strings.
            MonitorChart.Series["TargetFlowrate"].LegendText = ShowMessages.get("TargetFlowrate");
            MonitorChart.Series["Flowrate"].LegendText = ShowMessages.get("Flowrate");
            MonitorChart.Series["Pressure"].LegendText = ShowMessages.get("Pressure");
            MonitorChart.ChartAreas[0].AxisX.Title = ShowMessages.get("Chart_X");
            // The primary Y axis title is not set here; updateView sets it on every refresh,
            // because it depends on the connected unit's flow unit.
            MonitorChart.ChartAreas[0].AxisY2.Title = ShowMessages.get("Chart_Y_Pressure");

            // A hidden InitializeMenu is still enabled and disabled by enableOperations, but the
            // user cannot reach it.
            InitializeMenu.Visible = ConfigUtil.GetConfig().FW.FWModelConfig.InitializationGropuVisible;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // 自動接続
            ModbusConfig modbus = ConfigUtil.GetConfig().Modbus;
            if (modbus != null && modbus.AutoConnect)
            {
                // Connect runs on the UI thread, so Refresh paints the wait form before the call
                // starts. Without it the form would appear blank until the connection finished.
                // When there is no Modbus section, or AutoConnect is off, only updateView runs.
                var wait = new WaitForm();
                wait.Show(this);
                wait.Refresh();
                ConnectionConfigForm.Connect(new ConnectionInfo(modbus));
                wait.Close();
            }
            updateView();
        }

        private void ConnectMenu_Click(object sender, EventArgs e)
        {
            // updateView treats the link as live only when IsConnected is set and
            // IsDisconnectedByError is not. Clearing the flag first stops an old error from
            // keeping the form in the disconnected view after a successful reconnect.
            FWController.IsDisconnectedByError = false;
            // 接続設定画面は保存・接続し、成功すると閉じる
            using (var form = new ConnectionConfigForm(new ConnectionInfo(ConfigUtil.GetConfig().Modbus)))
            {
                form.ShowDialog(this);
            }
            updateView();
        }

        private void DisconnectMenu_Click(object sender, EventArgs e)
        {
            // updateView is called straight away so the menus switch now rather than on the next
            // timer tick.
            FWController.Disconnect();
            updateView();
        }

        private void ZeroAdjustMenu_Click(object sender, EventArgs e)
        {
            using (var form = new ZeroAdjustForm())
            {
                // No updateView follows; the next timer tick picks up any state change made in the
                // dialog.
                form.ShowDialog(this);
            }
        }

        private void SettingsMenu_Click(object sender, EventArgs e)
        {
            // 設定画面は開くたびに作り直す (書き込み許可は作成時に読む)
            using (var form = new ConfigForm())
            {
                // Mono disables every other open form while a dialog runs, the pages inside this
                // one too
                form.Shown += (s, args) =>
                {
                    foreach (System.Windows.Forms.Form page in Application.OpenForms)
                    {
                        // Forms that are not top level, such as pages hosted inside the dialog,
                        // are forced back to enabled. Top-level forms keep whatever Enabled value
                        // they had. For example, a child page with Enabled false and TopLevel
                        // false becomes enabled, while a disabled main form stays disabled.
                        page.Enabled |= !page.TopLevel;
                    }
                };
                form.ShowDialog(this);
            }
            updateView();
        }

        private void StartMenu_Click(object sender, EventArgs e)
        {
            // StartButton is wired to this handler too, and each button below shares its menu
            // item's handler.
            operate(() => FWController.StartSync());
        }

        private void StopMenu_Click(object sender, EventArgs e)
        {
            operate(() => FWController.StopSync());
        }

        private void CWMenu_Click(object sender, EventArgs e)
        {
            // CW and CCW share one controller call and differ only in the flag: true here, false
            // for CCW.
            operate(() => FWController.SetCWSync(true));
        }

        private void CCWMenu_Click(object sender, EventArgs e)
        {
            operate(() => FWController.SetCWSync(false));
        }

        private void TubeReleaseMenu_Click(object sender, EventArgs e)
        {
            operate(() => FWController.TubeReleaseSync());
        }

        private void CoverHoldMenu_Click(object sender, EventArgs e)
        {
            operate(() => FWController.CoverHoldSync());
        }

        private void CoverReleaseMenu_Click(object sender, EventArgs e)
        {
            operate(() => FWController.CoverReleaseSync());
        }

        private void InitializeMenu_Click(object sender, EventArgs e)
        {
            operate(() => FWController.DetectSync());
        }

        private void TargetFlowrateUpDown_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged also fires when updateView sets Minimum, Maximum or Value, because
            // changing the limits can clamp Value. isUpdating filters those changes out, so only
            // user edits reach the device.
            if (!isUpdating)
            {
                FWController.SetTargetFlowrateAsync(TargetFlowrateUpDown.Value);
            }
        }

        private void ModeCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a user choice, not when updateView sets
            // SelectedIndex. A fresh status is read so the check uses the current state. If the
            // change is refused, the combo is set back to the device's ModeId.
            FWStatus status = FWController.GetFWStatus();
            // モード切替は待機またはゼロ点調整中で、停止しているときのみ
            if ((status.FlowState == FlowState.WAIT || status.FlowState == FlowState.ZERO_ADJUST)
                && status.WingState == WingState.STOPPED)
            {
                operate(() => FWController.SetModeConfigSync(ModeCombo.SelectedIndex));
            }
            else
            {
                MessageBox.Show(Messages.get("FWO_411"));
                ModeCombo.SelectedIndex = status.ModeId;
            }
        }

        private void MeasureStartMenu_Click(object sender, EventArgs e)
        {
            // Old points are cleared and measureIndex moves from -1 (or its last value) to 0. This
            // makes updateChart start reading the new run from its first sample.
            foreach (Series series in MonitorChart.Series)
            {
                series.Points.Clear();
            }
            measureIndex = 0;
            MonitorExecutor.Start();
            updateView();
        }

        private void MeasureStopMenu_Click(object sender, EventArgs e)
        {
            // measureIndex is left as it is, so later ticks still collect any samples that remain
            // and can report an error that stopped the run.
            MonitorExecutor.Stop();
            updateView();
        }

        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // updateView runs first, so menus and labels reflect the status before chart data is
            // added.
            updateView();
            updateChart();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any answer other than Yes cancels the close and leaves everything running.
            if (MessageBox.Show(ShowMessages.get("Dialog_CloseQuestion"), ShowMessages.get("Dialog_CloseTitle"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            // The timer is stopped first so that no tick polls the controller or chart while
            // measurement and the connection are being shut down.
            UpdateTimer.Stop();
            MonitorExecutor.Stop();
            FWController.Disconnect();
        }

        /// <summary>
        /// 運転操作を行う。通信エラーはメッセージを表示する
        /// </summary>
        private void operate(Action action)
        {
            // Only the two Modbus exception types are caught; any other exception leaves this
            // method to the caller. Data-link failures are logged at Info level with their
            // message, and application errors at Warn level with their function and exception
            // codes.
            try
            {
                action();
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
        /// 状態表示と操作の有効／無効を更新する
        /// </summary>
        private void updateView()
        {
            FWStatus status = FWController.GetFWStatus();
            bool isConnected = FWController.IsConnected && !FWController.IsDisconnectedByError;

            // Exactly one of Connect and Disconnect is enabled, depending on isConnected.
            FormUtil.EnableMenu(isConnected ? DisconnectMenu : ConnectMenu);
            FormUtil.DisableMenu(isConnected ? ConnectMenu : DisconnectMenu);
            if (MonitorExecutor.IsMeasuring)
            {
                FormUtil.SelectMenu(MeasureStartMenu);
                FormUtil.EnableMenu(MeasureStopMenu);
            }
            else
            {
                FormUtil.EnableMenu(MeasureStartMenu);
                FormUtil.DisableMenu(MeasureStopMenu);
                // Setting Enabled directly overrides EnableMenu, so a measurement cannot start
                // while disconnected. A measurement already running can still be stopped.
                MeasureStartMenu.Enabled = isConnected;
            }

            if (!isConnected)
            {
                Text = ShowMessages.get("Title_Disconnected");
                StateText.Text = ShowMessages.get("State_Disconnected");
                FlowrateText.Text = "";
                TargetFlowrateText.Text = "";
                PressureText.Text = "";
                WriteModeLabel.Visible = false;
                TargetFlowrateUpDown.Enabled = false;
                ModeCombo.Enabled = false;
                // Clearing the items makes the next connected refresh reload the mode names, using
                // the serial of whichever unit is then connected. Disabling the up-down control
                // likewise makes the next connection reload its value.
                ModeCombo.Items.Clear();
                enableOperations(false, status);
                return;
            }

            Text = ShowMessages.get("Title_Connected", status.Serial, status.Version);
            StateText.Text = getStateText(status);
            WriteModeLabel.Visible = status.IsWriteMode;

            // For example, a CurrentFlowrate of 1.5 on a milli-rated unit shows as "1.500 mL/min",
            // and a PSensorValue of 12.34 shows as "12.3 kPa".
            string unit = status.IsRatingMilli ? "mL/min" : "µL/min";
            FlowrateText.Text = status.CurrentFlowrate.ToString("0.000") + " " + unit;
            TargetFlowrateText.Text = status.CorrectedTargetFlowrate.ToString("0.000") + " " + unit;
            PressureText.Text = status.PSensorValue.ToString("0.0") + " kPa";

            // 目標流量の入力範囲は流量の上下限
            isUpdating = true;
            // The limits are applied on every tick. Value is loaded only while the control is
            // still disabled, which is the first connected refresh, so later ticks do not
            // overwrite a value the user is editing.
            TargetFlowrateUpDown.Minimum = status.FlowrateLower;
            TargetFlowrateUpDown.Maximum = status.FlowrateUpper;
            if (!TargetFlowrateUpDown.Enabled)
            {
                FormUtil.SetNumericUpDown(TargetFlowrateUpDown, status.CorrectedTargetFlowrate);
                TargetFlowrateUpDown.Enabled = true;
            }
            isUpdating = false;

            if (ModeCombo.Items.Count == 0)
            {
                // Mode names are loaded once per connection, looked up by the unit's serial.
                ModeCombo.Items.AddRange(ModeManager.Get(status.Serial).Names.ToArray());
            }
            // The selection is not changed while the list is open, so the poll cannot undo a
            // choice in progress. The bound check keeps SelectedIndex in range: with 3 items and a
            // ModeId of 5, the selection stays as it was.
            if (!ModeCombo.DroppedDown && status.ModeId < ModeCombo.Items.Count)
            {
                ModeCombo.SelectedIndex = status.ModeId;
            }
            ModeCombo.Enabled = true;

            var axis = MonitorChart.ChartAreas[0].AxisY;
            axis.Title = ShowMessages.get(status.IsRatingMilli ? "Chart_Y_Flowrate_mL" : "Chart_Y_Flowrate_uL");
            AxisYSize size = AxisYSize.get(status.FlowrateRatingUpper);
            // When AxisYSize.get returns null for the rating, the axis keeps its previous limits.
            if (size != null)
            {
                axis.Maximum = (double)size.Maximum;
                axis.Minimum = (double)size.Minimum;
            }

            enableOperations(!status.FWError.IsWingError(), status);
        }

        /// <summary>
        /// 羽根の状態により操作を有効化する (VarMotionConfigForm と同じ規則)
        /// </summary>
        private void enableOperations(bool isOperable, FWStatus status)
        {
            // Every operation is disabled first, and then only the set allowed by the current
            // state is turned back on. ZeroAdjustMenu is enabled again only in STOPPED, and
            // DETECTING leaves everything disabled.
            var menus = new List<ToolStripMenuItem> { StartMenu, StopMenu, CWMenu, CCWMenu, TubeReleaseMenu, CoverHoldMenu, CoverReleaseMenu, InitializeMenu };
            var buttons = new List<Button> { StartButton, StopButton, CWButton, CCWButton };
            menus.ForEach(FormUtil.DisableMenu);
            buttons.ForEach(FormUtil.DisableButton);
            FormUtil.DisableMenu(ZeroAdjustMenu);
            if (!isOperable)
            {
                return;
            }

            switch (status.WingState)
            {
                case WingState.STOPPED:
                    FormUtil.EnableMenu(StartMenu);
                    FormUtil.SelectMenu(StopMenu);
                    FormUtil.EnableButton(StartButton);
                    FormUtil.SelectButton(StopButton);
                    new List<ToolStripMenuItem> { CWMenu, CCWMenu, TubeReleaseMenu, CoverHoldMenu, CoverReleaseMenu, InitializeMenu, ZeroAdjustMenu }.ForEach(FormUtil.EnableMenu);
                    FormUtil.EnableButton(CWButton);
                    FormUtil.EnableButton(CCWButton);
                    break;
                case WingState.DETECTING:
                    break;
                case WingState.REGULATING:
                case WingState.STARTED:
                    FormUtil.SelectMenu(StartMenu);
                    FormUtil.EnableMenu(StopMenu);
                    FormUtil.SelectButton(StartButton);
                    FormUtil.EnableButton(StopButton);
                    break;
                // Any other wing state enables nothing; Start and its button only go through the
                // Select helpers.
                default:
                    FormUtil.SelectMenu(StartMenu);
                    FormUtil.SelectButton(StartButton);
                    break;
            }
        }

        /// <summary>
        /// 状態表示の文字列
        /// </summary>
        private static string getStateText(FWStatus status)
        {
            string state;
            // The checks are ordered by priority: a wing error, then zero adjusting, zero waiting,
            // detecting, running, and finally stopped. Warnings are then added after " / ". For
            // example, a running unit that is over pressure reads as the running text, then " / ",
            // then the pressure-over text.
            if (status.FWError.IsWingError())
            {
                state = ShowMessages.get("State_InitFailed");
            }
            else if (status.PSensorState == PSensorState.ZERO_ADJUSTING || status.PSensorState == PSensorState.EXT_ZERO_ADJUSTING
                || status.FlowState == FlowState.ZERO_ADJUST)
            {
                state = ShowMessages.get("State_ZeroAdjusting");
            }
            else if (status.PSensorState == PSensorState.ZERO_WAIT || status.PSensorState == PSensorState.EXT_ZERO_WAIT)
            {
                state = ShowMessages.get("State_ZeroWaiting");
            }
            else if (status.WingState == WingState.DETECTING)
            {
                state = ShowMessages.get("State_Initializing");
            }
            else if (status.WingState == WingState.STARTED || status.WingState == WingState.REGULATING)
            {
                state = ShowMessages.get(status.IsFixedMode ? "State_FixedValueRunning" : "State_Running");
            }
            else
            {
                state = ShowMessages.get("State_Stopped");
            }

            if (status.FWWarn.IsPressureOver())
            {
                state += " / " + ShowMessages.get("State_PressureOver");
            }
            if (status.FWWarn.IsNotPassingWater())
            {
                state += " / " + ShowMessages.get("State_NotPassingWater");
            }

            // 機種によりチューニングの進行状況を表示する
            if (ConfigUtil.GetConfig().FW.FWModelConfig.TuneProgressVisible)
            {
                if (status.IsEnableFlowTune)
                {
                    state += " / " + ShowMessages.get("State_FlowTune");
                }
                if (status.IsEnablePressTune)
                {
                    state += " / " + ShowMessages.get("State_PressTune");
                }
                if (status.IsEnableShapeTune)
                {
                    state += " / " + ShowMessages.get("State_ShapeTune");
                }
            }
            return state;
        }

        /// <summary>
        /// 計測データをグラフに追加し、計測がエラーで止まったら報告する
        /// </summary>
        private void updateChart()
        {
            // A value of -1 means no measurement has been started since the form opened, so there
            // is nothing to read.
            if (measureIndex < 0)
            {
                return;
            }
            List<MonitorData> datas;
            try
            {
                // Each call asks only for samples from measureIndex onward, so each tick adds just
                // the new points.
                datas = MonitorExecutor.GetMeasureDatas(measureIndex);
            }
            catch (ArgumentException)
            {
                // ログのローテーションでデータは0から始まり直す
                foreach (Series series in MonitorChart.Series)
                {
                    series.Points.Clear();
                }
                measureIndex = 0;
                datas = MonitorExecutor.GetMeasureDatas(measureIndex);
            }
            foreach (MonitorData data in datas)
            {
                MonitorChart.Series["TargetFlowrate"].Points.AddXY(data.ElapsedTime, data.TargetFlowrate);
                MonitorChart.Series["Flowrate"].Points.AddXY(data.ElapsedTime, data.Flowrate);
                MonitorChart.Series["Pressure"].Points.AddXY(data.ElapsedTime, data.Pressure);
            }
            // For example, if measureIndex is 40 and 5 samples came back, it becomes 45 and the
            // next tick reads from there.
            measureIndex += datas.Count;

            // An error is reported only after measuring has stopped, and only once per exception
            // object. Later ticks see the same object in reportedException and stay silent, while
            // an error from a later run is a new object and is reported again.
            if (!MonitorExecutor.IsMeasuring && MonitorExecutor.Exception != null && MonitorExecutor.Exception != reportedException)
            {
                reportedException = MonitorExecutor.Exception;
                MessageBox.Show(Messages.get("FWO_181"));
            }
        }
    }
}
