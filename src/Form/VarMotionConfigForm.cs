/*
 * An angle-based rate profile held in the FW device's RAM is edited, charted and written back from
 * this WinForms screen, with device errors surfacing as Modbus exceptions. LoadButton must run
 * first: it switches the device to the chosen mode, turns RAM mode on, fills the up-downs and the
 * three check-point grids, and sets loadedId, which CPSaveButton requires. The grids are the
 * working state: isValid, updateCPChart and updateVarMotionConfig all read cell values, and
 * updateCPChart also overwrites the downhill angles with angles read from the device. The chart
 * overlays measured averages (Measure, secondary Y axis), their mirrored form (Reverse) and two
 * polylines built from the check points. A timer keeps the buttons in step with connection and
 * wing state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FWOperator.Common;
using FWOperator.FW;
using FWOperator.Stored;
using ModbusDataLinkException = ModbusMaster.ModbusDataLinkException;
using ModbusApplicationException = ModbusMaster.ModbusApplicationException;
using Thread = System.Threading.Thread;

using static NLog.LogManager;

namespace FWOperator.Form
{
    public partial class VarMotionConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays -1 until loadVarMotionConfig runs; CPSaveButton_Click refuses to write while it is
        /// negative, and updateVarMotionConfig sends it back as the first register.
        /// </summary>
        private short loadedId = -1;
        private static NLog.Logger logger = GetCurrentClassLogger();

        /// <summary>
        /// Row count of the uphill and right-hill grids; CHECKPOINT_SPLIT_SIZE is the downhill
        /// grid's row count.
        /// </summary>
        private static int CHECKPOINT_SIZE = 10;
        private static int CHECKPOINT_SPLIT_SIZE = 5;
        /// <summary>
        /// Exclusive upper bound for every grid rate in isValid; the rate up-downs allow up to 15
        /// as well.
        /// </summary>
        private static decimal MAX_RATE = 15M;
        /// <summary>
        /// Rates travel to and from the device as integers scaled by this factor, so 1.234 is sent
        /// as 1234.
        /// </summary>
        private static decimal DENOMINATOR = 1000;

        /// <summary>
        /// Registers requested per GetStats call in updateMeasureChart.
        /// </summary>
        private const ushort sizeOnetime = 30;

        /// <summary>測定値取得のリトライ回数。</summary>
        private const int retryCount = 3;

        /// <summary>
        /// These lists are wrapped by the BindingLists in the constructor, so they hold the same
        /// rows the grids show and edit.
        /// </summary>
        private List<CheckPoint> DownCPS = new List<CheckPoint>();
        private List<CheckPoint> UpCPS = new List<CheckPoint>();
        private List<CheckPoint> HillCPS = new List<CheckPoint>();

        public VarMotionConfigForm()
        {
            InitializeComponent();

            // Builds 10 uphill rows, 10 hill rows and 5 downhill rows, all starting at angle 0 and
            // rate 0; (0, 0) is what the chart code treats as the end of the used rows.
            for (int i = 0; i < CHECKPOINT_SIZE; i++)
            {
                UpCPS.Add(new CheckPoint { Angle = 0, Rate = 0M });
                HillCPS.Add(new CheckPoint { Angle = 0, Rate = 0M });

                if (i < CHECKPOINT_SPLIT_SIZE)
                {
                    DownCPS.Add(new CheckPoint { Angle = 0, Rate = 0M });
                }
            }

            // BindingLists let the grids edit the rows under Mono too; a List binds read-only there.
            DownhillDataGrid.DataSource = new System.ComponentModel.BindingList<CheckPoint>(DownCPS) { AllowNew = false, AllowRemove = false };
            // Downhill angles are not typed by the user; updateCPChart fills them from the
            // device's check points.
            DownhillDataGrid.Columns[0].ReadOnly = true;

            UphillDataGrid.DataSource = new System.ComponentModel.BindingList<CheckPoint>(UpCPS) { AllowNew = false, AllowRemove = false };

            HillDataGrid.DataSource = new System.ComponentModel.BindingList<CheckPoint>(HillCPS) { AllowNew = false, AllowRemove = false };
        }

        /// <summary>
        /// Sizes the flowrate box to the device's limits only when connected; otherwise the
        /// designer defaults stay until UpdateTimer_Tick sees a connection.
        /// </summary>
        private void VarMotionConfigForm_Load(object sender, EventArgs e)
        {
            FWStatus fwstatus = FWController.GetFWStatus();

            if (FWController.IsConnected)
            {
                FlowrateUpDown.Maximum = fwstatus.FlowrateUpper;
                FlowrateUpDown.Minimum = fwstatus.FlowrateLower;

                int places;
                decimal inc;

                // Chooses precision from the rating: e.g. a rating of 50 gives 2 decimal places
                // and steps of 1, a rating of 5 gives 3 places and steps of 0.1.
                if (fwstatus.FlowrateRatingUpper >= 100M)
                {
                    places = 1;
                    inc = 10;
                }
                else if (fwstatus.FlowrateRatingUpper >= 10M)
                {
                    places = 2;
                    inc = 1;
                }
                else
                {
                    places = 3;
                    inc = 0.1M;
                }

                FlowrateUpDown.DecimalPlaces = places;
                FlowrateUpDown.Increment = inc;
                // The limits and precision are set before the value, so the target is not clamped
                // against the designer's default range.
                FormUtil.SetNumericUpDown(FlowrateUpDown, fwstatus.CorrectedTargetFlowrate);

                // The user cursor follows the secondary Y axis, which is the axis the Measure
                // series is plotted on.
                TuneChart.ChartAreas[0].CursorY.AxisType = AxisType.Secondary;
            }
        }

        /// <summary>
        /// Reads the whole parameter block from device RAM and copies it into the controls; rows
        /// past each stored count are reset to (0, 0) so leftovers from a previous load do not
        /// survive.
        /// </summary>
        private void loadVarMotionConfig()
        {
            ushort[] regs = FWController.GetVarMotionConfigRAMParamsSync();
            var data = new VarMotionConfigData();

            for (int i = 0; i < VarMotionConfigData.GetSize(); i++)
            {
                // Each register is handed to VarMotionConfigData by position, for as many
                // positions as GetSize reports.
                data.Set(i, regs[i]);
            }

            loadedId = (short)data.Id;
            FormUtil.SetNumericUpDown(BasePointUpDown, data.BasePoint);
            FormUtil.SetNumericUpDown(OpenPointUpDown, data.OpenPoint);
            FormUtil.SetNumericUpDown(SwitchPointUpDown, data.SwitchPint);

            for (int i = 0; i < CHECKPOINT_SPLIT_SIZE; i++)
            {
                if (i < data.DownCPCount)
                {
                    // Rates come back through GetRateByName, which the grid receives as a decimal,
                    // unlike the raw integer angles.
                    DownhillDataGrid[0, i].Value = data.GetByName("DownCP" + i + "Angle");
                    DownhillDataGrid[1, i].Value = data.GetRateByName("DownCP" + i + "Rate");
                }
                else
                {
                    DownhillDataGrid[0, i].Value = 0;
                    DownhillDataGrid[1, i].Value = 0M;
                }
            }

            for (int i = 0; i < CHECKPOINT_SIZE; i++)
            {
                if (i < data.UpCPCount)
                {
                    UphillDataGrid[0, i].Value = data.GetByName("UpCP" + i + "Angle");
                    UphillDataGrid[1, i].Value = data.GetRateByName("UpCP" + i + "Rate");
                }
                else
                {
                    UphillDataGrid[0, i].Value = 0;
                    UphillDataGrid[1, i].Value = 0M;
                }
            }

            FormUtil.SetNumericUpDown(UphillDownWidthUpDown, data.GetByName("UpDownWidth"));
            FormUtil.SetNumericUpDown(UphillTopRateUpDown, data.GetRateByName("UpTopRate"));

            FormUtil.SetNumericUpDown(UpWidthUpDown, data.HillUpWidth);
            FormUtil.SetNumericUpDown(DownWidthUpDown, data.HillDownWidth);
            FormUtil.SetNumericUpDown(TopRateUpDown, data.GetRateByName("HillTopRate"));
            FormUtil.SetNumericUpDown(ValleyRateUpDown, data.GetRateByName("HillValleyRate"));

            for (int i = 0; i < CHECKPOINT_SIZE; i++)
            {
                if (i < data.HillCPCount)
                {
                    HillDataGrid[0, i].Value = data.GetByName("HillCP" + i + "Angle");
                    HillDataGrid[1, i].Value = data.GetRateByName("HillCP" + i + "Rate");
                }
                else
                {
                    HillDataGrid[0, i].Value = 0;
                    HillDataGrid[1, i].Value = 0M;
                }
            }
        }

        /// <summary>
        /// Only allowed while the flow is waiting or zero-adjusting and the wing is stopped.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            FWStatus fwstatus = FWController.GetFWStatus();

            if (!((fwstatus.FlowState == global::FW.FWConnector.FlowState.WAIT ||
                   fwstatus.FlowState == global::FW.FWConnector.FlowState.ZERO_ADJUST) &&
                  fwstatus.WingState == global::FW.FWConnector.WingState.STOPPED))
            {
                MessageBox.Show(Messages.get("FWO_411"));

                return;
            }

            try
            {
                // The up-down value (1 to 9) is used directly as an index into ModeConfigs.
                var mode = fwstatus.ModeConfigs[(int)ModeUpDown.Value];

                // Only modes whose WingMotionId is 0 to 7 can be loaded; others get a message and
                // nothing is sent.
                if (mode.WingMotionId < 8)
                {
                    FWController.SetModeConfigSync((ushort)mode.Id);

                    // Waits 100 ms, then polls up to 100 times at 10 ms (about one more second)
                    // for the reported mode id to match before turning on RAM mode.
                    Thread.Sleep(100);
                    for (int i = 0; i < 100; i++)
                    {
                        if (fwstatus.ModeId == mode.Id) break;
                        Thread.Sleep(10);
                    }
                    FWController.SetVarMotionRamModeSync(true);
                    Thread.Sleep(100);
                    // The block is read only after RAM mode is on and another 100 ms have passed.
                    loadVarMotionConfig();
                    // Disabling the mode box and this button fixes the mode for the rest of the
                    // session; later reloads go through CPLoadButton, which leaves the mode alone.
                    ModeUpDown.Enabled = false;
                    LoadButton.Enabled = false;

                    // Redrawing here also refreshes the downhill angles from the device, which
                    // updateMeasureChart needs as its start angle.
                    updateCPChart();
                }
                else
                {
                    MessageBox.Show("WingMotionIdが0～7の動作モードIDを選択してください。動作モード=" + mode.Id + ", WingMotionId=" + mode.WingMotionId);
                }
            }
            catch (ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusApplicationException ex)
            {
                MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
            }
        }

        /// <summary>
        /// Writes the edited values to RAM and then asks the device to store them; it runs under
        /// the same flow/wing gate and mode check as loading.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            FWStatus fwstatus = FWController.GetFWStatus();

            if (!((fwstatus.FlowState == global::FW.FWConnector.FlowState.WAIT ||
                   fwstatus.FlowState == global::FW.FWConnector.FlowState.ZERO_ADJUST) &&
                  fwstatus.WingState == global::FW.FWConnector.WingState.STOPPED))
            {
                MessageBox.Show(Messages.get("FWO_411"));

                return;
            }

            var mode = fwstatus.ModeConfigs[(int)ModeUpDown.Value];
            if (mode.WingMotionId >= 8)
            {
                MessageBox.Show("WingMotionIdが0～7の動作モードIDを選択してください。動作モード=" + mode.Id + ", WingMotionId=" + mode.WingMotionId);
                return;
            }
            else
            {
                // Nothing is sent when isValid rejects the values; isValid has already shown the
                // reason.
                if (isValid())
                {
                    try
                    {
                        updateVarMotionConfig();
                        // Storing follows the RAM write, so what gets stored is the configuration
                        // just sent.
                        FWController.StoreVarMotionConfigSync();

                        MessageBox.Show("セーブしました。");
                    }
                    catch (ModbusDataLinkException ex)
                    {
                        MessageBox.Show(Messages.get("FWO_204", ex.Message));
                        logger.Info(Messages.get("FWO_204", ex.Message));
                    }
                    catch (ModbusApplicationException ex)
                    {
                        MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                        logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                    }
                }
            }
        }


        /// <summary>
        /// Plots one averaged statistic from the first downhill angle to the switch point
        /// inclusive, reading sizeOnetime registers per request and scaling each value to flow or
        /// pressure units.
        /// </summary>
        private void updateMeasureChart(ushort addr, bool isFlowmeter)
        {
            FWStatus fwstatus = FWController.GetFWStatus();

            // Depends on the downhill grid already holding a device angle, which LoadButton or
            // CPLoadButton puts there through updateCPChart.
            var start = ushort.Parse(DownhillDataGrid[0, 0].Value.ToString());
            var end = (ushort)SwitchPointUpDown.Value;
            // Ceiling division: start 200 and end 300 give 101 angles, 3 full chunks plus 11 left
            // over, so 4 requests.
            var loop = (end - start + 1) / sizeOnetime;
            if ((end - start + 1) % sizeOnetime != 0) ++loop;

            var series = TuneChart.Series["Measure"];
            series.Points.Clear();

            for (int i = 0; i < loop; i++)
            {
                ushort[] regsFWStatus = null;
                var s = (ushort)(start + sizeOnetime * i);
                var sz = sizeOnetime;
                var read_succd = false;
                // Up to retryCount attempts per chunk; if all fail the chunk is skipped and the
                // line has a gap over those angles.
                for (int retry = 0; retry < retryCount; ++retry)
                {
                    try
                    {
                        regsFWStatus = FWController.GetStats(addr, s, sz);
                        read_succd = true;
                    }
                    catch (ModbusDataLinkException e)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug(Messages.get("FWO_204", e.Message));
                        }
                        continue;
                    }
                    catch (ModbusApplicationException e)
                    {
                        logger.Warn(e, Messages.get("FWO_220", e.FunctionCode.ToString(), e.ExceptionCode.ToString()));
                        continue;
                    }
                    break;
                }
                if (read_succd)
                {
                    // The last chunk still asks for a full 30 registers, but the break stops
                    // plotting past the switch point; when start lies past end nothing is plotted.
                    for (int j = 0; j < sizeOnetime; j++)
                    {
                        if (s + j > end) break;

                        // Registers are read as signed 16-bit values, then scaled as raw /
                        // full-scale parameter × rating upper: raw 5000 with full scale 10000 and
                        // rating 2.0 gives 1.0.
                        double value = (short)regsFWStatus[j];
                        if (isFlowmeter)
                        {
                            value = value / fwstatus.Params[FWController.PARAMS_INDEX_FULLSCALE] * (double)fwstatus.FlowrateRatingUpper;
                        }
                        else
                        {
                            value = value / fwstatus.Params[FWController.PARAMS_INDEX_FULLSCALE] * (double)fwstatus.PressureRatingUpper;
                        }

                        series.Points.AddXY(s + j, value);
                    }
                }
            }
        }

        private void FlowrateUButton_Click(object sender, EventArgs e)
        {
            updateMeasureChart(FWConnectorExt.StatsUFlowrateAveAddress, true);
        }

        private void FlowrateDButton_Click(object sender, EventArgs e)
        {
            updateMeasureChart(FWConnectorExt.StatsDFlowrateAveAddress, true);
        }

        private void PressureUButton_Click(object sender, EventArgs e)
        {
            updateMeasureChart(FWConnectorExt.StatsUPressureAveAddress, false);
        }

        private void PressureDButton_Click(object sender, EventArgs e)
        {
            updateMeasureChart(FWConnectorExt.StatsDPressureAveAddress, false);
        }

        /// <summary>
        /// Builds the Reverse series from Measure by mirroring each value around the measured value
        /// at the base point and dividing by it, so the base point maps to 1.0.
        /// </summary>
        private void ReverseButton_Click(object sender, EventArgs e)
        {
            var measureline = TuneChart.Series["Measure"];
            DataPoint stdPoint = null;

            // The X value is truncated to int for matching; if several points match, the last one
            // wins. With no match the method does nothing.
            for (int i = 0; i < measureline.Points.Count; i++)
            {
                var x = (int)measureline.Points[i].XValue;
                var y = (int)BasePointUpDown.Value;
                if (x == y)
                {
                    stdPoint = measureline.Points[i];
                }
            }

            if (stdPoint != null)
            {
                if (stdPoint.YValues[0] != 0.0)
                {
                    var reverseline = TuneChart.Series["Reverse"];
                    reverseline.Points.Clear();

                    for (int i = 0; i < measureline.Points.Count; i++)
                    {
                        double x = measureline.Points[i].XValue;
                        // y' = (2·ref − y) / ref: with ref 4, a measured 5 becomes 0.75 and a
                        // measured 3 becomes 1.25.
                        double y = (stdPoint.YValues[0] - (measureline.Points[i].YValues[0] - stdPoint.YValues[0]));
                        y = y / stdPoint.YValues[0];

                        reverseline.Points.AddXY(x, y);
                    }
                }
                else
                {
                    MessageBox.Show("基準点の測定値が異常です。再度、測定値を取得し直してください。");
                }
            }
        }

        /// <summary>
        /// Checks the points in order and stops at the first failure with a message, returning
        /// false; callers send or draw nothing then.
        /// </summary>
        private bool isValid()
        {
            // Requires base < open < switch, strictly; the three boxes all range from 180 to 359.
            if (BasePointUpDown.Value >= OpenPointUpDown.Value)
            {
                MessageBox.Show("開き点は基準点より大きい値にしてください。");
                return false;
            }
            else if (OpenPointUpDown.Value >= SwitchPointUpDown.Value)
            {
                MessageBox.Show("切替点は開き点より大きい値にしてください。");
                return false;
            }

            // All 5 downhill rates must lie in (0, 15); a zero rate is reported as a missing
            // point.
            for (int i = 0; i < CHECKPOINT_SPLIT_SIZE; i++)
            {
                var checkRate = decimal.Parse(DownhillDataGrid[1, i].Value.ToString());

                if (checkRate >= MAX_RATE)
                {
                    MessageBox.Show("下り坂で、倍率が大き過ぎる点があります。value=" + checkRate);
                    return false;
                }
                else if (checkRate <= 0)
                {
                    MessageBox.Show("下り坂は、必ず5個設定してください。");
                    return false;
                }
            }

            // Uphill rows with a positive rate need an angle strictly between base and open and
            // larger than the previous row's angle; rows with rate 0 skip the angle checks and
            // count as unused.
            for (int i = 0; i < CHECKPOINT_SIZE; i++)
            {
                var checkRate = decimal.Parse(UphillDataGrid[1, i].Value.ToString());

                if (checkRate >= MAX_RATE)
                {
                    MessageBox.Show("上りで、倍率が大き過ぎる点があります。value=" + checkRate);
                    return false;
                }
                else if (checkRate > 0)
                {
                    var angle = int.Parse(UphillDataGrid[0, i].Value.ToString());

                    if (angle <= BasePointUpDown.Value || angle >= OpenPointUpDown.Value)
                    {
                        MessageBox.Show("上り坂の角度は、基準点と開き点の間にしてください。value=" + angle);
                        return false;
                    }

                    if (i > 0)
                    {
                        var angleBefore = int.Parse(UphillDataGrid[0, i - 1].Value.ToString());
                        if (angleBefore >= angle)
                        {
                            MessageBox.Show("上り坂の角度の設定に異常があります。角度は昇順にしてください。before=" + angleBefore + ", after=" + angle);
                            return false;
                        }
                    }
                }

                // The first uphill row must have a positive rate, so at least one uphill point
                // exists.
                if (i == 0 && checkRate <= 0)
                {
                    MessageBox.Show("上り坂は最低1つ以上設定してください。");
                    return false;
                }
            }

            // Same rules as uphill, but the right-hill angles must lie strictly between the open
            // point and the switch point.
            for (int i = 0; i < CHECKPOINT_SIZE; i++)
            {
                var checkRate = decimal.Parse(HillDataGrid[1, i].Value.ToString());

                if (checkRate >= MAX_RATE)
                {
                    MessageBox.Show("右山で、倍率が大き過ぎる点があります。value=" + checkRate);
                    return false;
                }
                else if (checkRate > 0)
                {
                    var angle = int.Parse(HillDataGrid[0, i].Value.ToString());

                    if (angle <= OpenPointUpDown.Value || angle >= SwitchPointUpDown.Value)
                    {
                        MessageBox.Show("右山の角度は、開き点と切換点の間にしてください。value=" + angle);
                        return false;
                    }

                    if (i > 0)
                    {
                        var angleBefore = int.Parse(HillDataGrid[0, i - 1].Value.ToString());
                        if (angleBefore >= angle)
                        {
                            MessageBox.Show("右山の角度の設定に異常があります。角度は昇順にしてください。before=" + angleBefore + ", after=" + angle);
                            return false;
                        }
                    }
                }
                if (i == 0 && checkRate <= 0)
                {
                    MessageBox.Show("右山は最低1つ以上設定してください。");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds both check-point lines from the grids and up-downs; the left line runs downhill
        /// → base → uphill → open peak → back to 1.0, the right line runs from before the open
        /// point through the hill points to the switch point.
        /// </summary>
        private void updateCPChart()
        {
            try
            {
                var graphL = TuneChart.Series["CheckPointsL"];
                var graphR = TuneChart.Series["CheckPointsR"];

                graphL.Points.Clear();
                graphR.Points.Clear();

                // Takes the device's check-point angle list; its first entries are copied into the
                // downhill grid up to the first one equal to the first uphill angle.
                var cps = FWController.GetCheckPointsSync();

                var isUpPointStart = false;

                for (int i = 0; i < CHECKPOINT_SPLIT_SIZE; i++)
                {
                    if (!isUpPointStart)
                    {
                        // Once a device angle equals the first uphill angle, that row and every
                        // later downhill row are zeroed: that angle already belongs to the uphill
                        // side.
                        if (cps[i] != ushort.Parse(UphillDataGrid[0, 0].Value.ToString()))
                        {
                            DownhillDataGrid[0, i].Value = cps[i];
                        }
                        else
                        {
                            isUpPointStart = true;
                            DownhillDataGrid[0, i].Value = "0";
                            DownhillDataGrid[1, i].Value = "0";
                        }
                    }
                    else
                    {
                        DownhillDataGrid[0, i].Value = "0";
                        DownhillDataGrid[1, i].Value = "0";
                    }
                }

                for (int i = 0; i < CHECKPOINT_SPLIT_SIZE; i++)
                {
                    var angle = int.Parse(DownhillDataGrid[0, i].Value.ToString());
                    var rate = decimal.Parse(DownhillDataGrid[1, i].Value.ToString());

                    // A (0, 0) row ends the series; rows after it are not plotted even if filled.
                    if (angle == 0 && rate == 0M) break;

                    graphL.Points.AddXY(angle, rate);
                }

                // The base point is always drawn at rate 1.0 between the downhill and uphill
                // points.
                graphL.Points.AddXY(BasePointUpDown.Value, 1.0);

                for (int i = 0; i < CHECKPOINT_SIZE; i++)
                {
                    var angle = int.Parse(UphillDataGrid[0, i].Value.ToString());
                    var rate = decimal.Parse(UphillDataGrid[1, i].Value.ToString());

                    if (angle == 0 && rate == 0M) break;

                    graphL.Points.AddXY(angle, rate);
                }

                // The uphill side ends at the open point with the uphill top rate, then returns to
                // 1.0 after UphillDownWidth degrees, e.g. open 250 and width 15 give a point at
                // 265.
                graphL.Points.AddXY(OpenPointUpDown.Value, UphillTopRateUpDown.Value);
                graphL.Points.AddXY(OpenPointUpDown.Value + UphillDownWidthUpDown.Value, 1.0);
                // The right line starts before the open point: with open 250, UpWidth 20 and
                // DownWidth 10 it gets points at 220 (rate 1.0), 240 (top rate) and 250 (valley
                // rate).
                graphR.Points.AddXY(OpenPointUpDown.Value - UpWidthUpDown.Value - DownWidthUpDown.Value, 1.0);
                graphR.Points.AddXY(OpenPointUpDown.Value - DownWidthUpDown.Value, TopRateUpDown.Value);
                graphR.Points.AddXY(OpenPointUpDown.Value, ValleyRateUpDown.Value);

                for (int i = 0; i < CHECKPOINT_SIZE; i++)
                {
                    var angle = int.Parse(HillDataGrid[0, i].Value.ToString());
                    var rate = decimal.Parse(HillDataGrid[1, i].Value.ToString());

                    if (angle == 0 && rate == 0M) break;

                    graphR.Points.AddXY(angle, rate);
                }

                // The right line ends at the switch point with the first downhill rate, so it
                // closes at the rate the left line starts with.
                var lastRateR = decimal.Parse(DownhillDataGrid[1, 0].Value.ToString());
                graphR.Points.AddXY(SwitchPointUpDown.Value, lastRateR);
            }
            catch (ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusApplicationException ex)
            {
                MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
            }
        }

        /// <summary>
        /// Redraws from the current edits without sending any parameters, although updateCPChart
        /// still reads the angle list from the device.
        /// </summary>
        private void CPChartButton_Click(object sender, EventArgs e)
        {
            if (isValid())
            {
                updateCPChart();
            }
        }

        /// <summary>
        /// Packs the form into the parameter register layout, in this order: id, base, open,
        /// switch, hill up width, hill down width, top and valley rates, hill count and 10
        /// angle/rate pairs, downhill count and 5 rates, uphill down width and top rate, uphill
        /// count and 10 pairs, for 58 values in all.
        /// </summary>
        private void updateVarMotionConfig()
        {
            var regs = new ushort[FWConnectorExt.VarMotionConfigParamSize];
            var i = 0;

            regs[i++] = (ushort)loadedId;
            regs[i++] = (ushort)BasePointUpDown.Value;
            regs[i++] = (ushort)OpenPointUpDown.Value;
            regs[i++] = (ushort)SwitchPointUpDown.Value;
            regs[i++] = (ushort)UpWidthUpDown.Value;
            regs[i++] = (ushort)DownWidthUpDown.Value;
            // Rates are multiplied by DENOMINATOR and the cast truncates, so 1.2345 is sent as
            // 1234.
            regs[i++] = (ushort)(TopRateUpDown.Value * DENOMINATOR);
            regs[i++] = (ushort)(ValleyRateUpDown.Value * DENOMINATOR);

            ushort cpCount = 0;

            for (int j = 0; j < CHECKPOINT_SIZE; j++)
            {
                // A hill row counts only when both its angle and its rate are positive; any other
                // row is zeroed in the grid, and all 10 pairs are still written, zeroed ones as 0.
                if (int.Parse(HillDataGrid[0, j].Value.ToString()) > 0 &&
                    decimal.Parse(HillDataGrid[1, j].Value.ToString()) > 0M)
                {
                    cpCount++;
                }
                else
                {
                    HillDataGrid[0, j].Value = 0;
                    HillDataGrid[1, j].Value = 0M;
                }
            }

            regs[i++] = cpCount;

            for (int j = 0; j < CHECKPOINT_SIZE; j++)
            {
                regs[i++] = ushort.Parse(HillDataGrid[0, j].Value.ToString());
                regs[i++] = (ushort)(decimal.Parse(HillDataGrid[1, j].Value.ToString()) * DENOMINATOR);
            }

            cpCount = 0;
            for (int j = 0; j < CHECKPOINT_SPLIT_SIZE; j++)
            {
                // Downhill rows are judged by rate alone, and only rates are sent; the angles stay
                // on the device side.
                if (decimal.Parse(DownhillDataGrid[1, j].Value.ToString()) > 0M)
                {
                    cpCount++;
                }
                else
                {
                    DownhillDataGrid[1, j].Value = 0M;
                }
            }

            regs[i++] = cpCount;

            for (int j = 0; j < CHECKPOINT_SPLIT_SIZE; j++)
            {
                regs[i++] = (ushort)(decimal.Parse(DownhillDataGrid[1, j].Value.ToString()) * DENOMINATOR);
            }

            regs[i++] = (ushort)UphillDownWidthUpDown.Value;
            regs[i++] = (ushort)(UphillTopRateUpDown.Value * DENOMINATOR);

            cpCount = 0;
            for (int j = 0; j < CHECKPOINT_SIZE; j++)
            {
                if (int.Parse(UphillDataGrid[0, j].Value.ToString()) > 0 &&
                    decimal.Parse(UphillDataGrid[1, j].Value.ToString()) > 0M)
                {
                    cpCount++;
                }
                else
                {
                    UphillDataGrid[0, j].Value = 0;
                    UphillDataGrid[1, j].Value = 0M;
                }
            }
            regs[i++] = cpCount;

            for (int j = 0; j < CHECKPOINT_SIZE; j++)
            {
                regs[i++] = ushort.Parse(UphillDataGrid[0, j].Value.ToString());
                regs[i++] = (ushort)(decimal.Parse(UphillDataGrid[1, j].Value.ToString()) * DENOMINATOR);
            }

            // The parameters are written first, then the motion is recreated from them, then the
            // press value from Pulsation1Text is sent.
            FW.FWController.SetVarMotionConfigRAMParamsSync(regs);
            FW.FWController.RecreateVarMotionSync();
            FW.FWController.SetPressSync((ushort)Pulsation1Text.Value);
        }

        /// <summary>
        /// Applies the edits to a running device: stops the wing if needed, writes, redraws, and
        /// restarts only if it was started or regulating beforehand.
        /// </summary>
        private void CPSaveButton_Click(object sender, EventArgs e)
        {
            if (loadedId < 0)
            {
                MessageBox.Show("基礎チューニングをする際は、まず始めにロードしてください。");
                return;
            }

            var fwstatus = FWController.GetFWStatus();

            if (isValid())
            {
                try
                {
                    var re = false;

                    if (fwstatus.WingState == global::FW.FWConnector.WingState.STARTED || fwstatus.WingState == global::FW.FWConnector.WingState.REGULATING)
                    {
                        re = true;
                    }

                    // Sends stop every 100 ms until the status reports STOPPED; if an exception is
                    // thrown after this point, the catch skips the restart and the wing stays
                    // stopped.
                    while (fwstatus.WingState != global::FW.FWConnector.WingState.STOPPED)
                    {
                        FWController.StopSync();
                        Thread.Sleep(100);
                    }

                    updateVarMotionConfig();
                    updateCPChart();

                    if (re) FWController.StartSync();
                }
                catch (ModbusDataLinkException ex)
                {
                    MessageBox.Show(Messages.get("FWO_204", ex.Message));
                    logger.Info(Messages.get("FWO_204", ex.Message));
                }
                catch (ModbusApplicationException ex)
                {
                    MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                    logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                }
            }
        }

        /// <summary>
        /// Rereads RAM and redraws without any flow/wing gate and without touching the mode
        /// selection.
        /// </summary>
        private void CPLoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                loadVarMotionConfig();

                updateCPChart();
            }
            catch (ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusApplicationException ex)
            {
                MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
            }
        }


        /// <summary>
        /// Every value change, typed or stepped, sends a new target flowrate without waiting for
        /// the device.
        /// </summary>
        private void FlowrateUpDown_ValueChanged(object sender, EventArgs e)
        {
            FWController.SetTargetFlowrateAsync(FlowrateUpDown.Value);
        }

        /// <summary>
        /// Sends the press amount (0 to 16383, steps of 100 in the designer) without waiting, as
        /// each change happens.
        /// </summary>
        private void Pulsation1Text_ValueChanged(object sender, EventArgs e)
        {
            FWController.SetPressAsync((ushort)Pulsation1Text.Value);
        }

        /// <summary>
        /// Turns off each internal tuning (flow, press, shape) that FWInfo reports as enabled, then
        /// starts the wing.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            var fwstatus = FWController.GetFWStatus();

            try
            {
                if (fwstatus.FWInfo.IsEnableFlowTune)
                {
                    FWController.SetFlowTuneInternalSync(false);
                }
                if (fwstatus.FWInfo.IsEnablePressTune)
                {
                    FWController.SetPressTuneInternalSync(false);
                }
                if (fwstatus.FWInfo.IsEnableShapeTune)
                {
                    FWController.SetShapeTuneInternalSync(false);
                }
                FWController.StartSync();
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

        private void StopButton_Click(object sender, EventArgs e)
        {
            try
            {
                FWController.StopSync();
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
        /// Zooms the X axis to [min, min + (max − min)]: 200 and 300 give a view of size 100
        /// positioned at 200; equal or reversed bounds are rejected.
        /// </summary>
        private void ApplyXRangeButton_Click(object sender, EventArgs e)
        {
            var max = XRangeUpperUpDown.Value;
            var min = XRangeLowerUpDown.Value;
            var axis = TuneChart.ChartAreas[0].AxisX;

            if (max <= min)
            {
                MessageBox.Show("上限は下限より大きくしてください");
                return;
            }

            axis.ScaleView.Size = (double)(max - min);
            axis.ScaleView.Position = (double)min;
        }

        private void ResetXRangeButton_Click(object sender, EventArgs e)
        {
            // ZoomReset(0) removes all stored zoom levels, not just the last one.
            TuneChart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
        }

        /// <summary>
        /// Same as the X range, on the secondary Y axis where the Measure series is drawn.
        /// </summary>
        private void ApplyY2RangeButton_Click(object sender, EventArgs e)
        {
            var max = Y2RangeUpperUpDown.Value;
            var min = Y2RangeLowerUpDown.Value;
            var axis = TuneChart.ChartAreas[0].AxisY2;

            if (max <= min)
            {
                MessageBox.Show("上限は下限より大きくしてください");
                return;
            }

            axis.ScaleView.Size = (double)(max - min);
            axis.ScaleView.Position = (double)min;
        }

        private void ResetY2RangeButton_Click(object sender, EventArgs e)
        {
            TuneChart.ChartAreas[0].AxisY2.ScaleView.ZoomReset(0);
        }

        /// <summary>
        /// Checked switches the device to mode 0; unchecked goes back to the selected mode, waits
        /// up to about one second for the mode id to match, and turns RAM mode on again.
        /// </summary>
        private void LineMotionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (LineMotionCheckBox.Checked)
            {
                FWController.SetModeConfigSync(0);
            }
            else
            {
                var fwstatus = FWController.GetFWStatus();


                FWController.SetModeConfigSync((ushort)ModeUpDown.Value);
                for (int i = 0; i < 100; i++)
                {
                    if (fwstatus.ModeId == (int)ModeUpDown.Value) break;
                    System.Threading.Thread.Sleep(10);
                }
                FWController.SetVarMotionRamModeSync(true);
            }
        }

        /// <summary>
        /// Runs on each tick of UpdateTimer, which the designer enables at start-up without setting
        /// an interval.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            var fwstatus = FWController.GetFWStatus();

            if (FWController.IsConnected)
            {
                // The flowrate range and precision are rebuilt only when the upper limit changes,
                // so a user's step setting is not reset every tick.
                if (FlowrateUpDown.Maximum != fwstatus.FlowrateUpper)
                {
                    FlowrateUpDown.Maximum = fwstatus.FlowrateUpper;
                    FlowrateUpDown.Minimum = fwstatus.FlowrateLower;

                    int places;
                    decimal inc;

                    if (fwstatus.FlowrateRatingUpper >= 100M)
                    {
                        places = 1;
                        inc = 10;
                    }
                    else if (fwstatus.FlowrateRatingUpper >= 10M)
                    {
                        places = 2;
                        inc = 1;
                    }
                    else
                    {
                        places = 3;
                        inc = 0.1M;
                    }

                    FlowrateUpDown.DecimalPlaces = places;
                    FlowrateUpDown.Increment = inc;
                }

                // What the disconnected branch below turned off comes back on.
                FlowrateUButton.Enabled = true;
                FlowrateDButton.Enabled = true;
                PressureUButton.Enabled = true;
                PressureDButton.Enabled = true;
                ReverseButton.Enabled = true;
                CPChartButton.Enabled = true;
                CPSaveButton.Enabled = true;

                // The mode 0 toggle can be changed only while the wing is stopped.
                if (fwstatus.WingState == global::FW.FWConnector.WingState.STOPPED)
                {
                    LineMotionCheckBox.Enabled = true;
                }
                else
                {
                    LineMotionCheckBox.Enabled = false;
                }

                if (FWController.IsConnected && !fwstatus.FWError.IsWingError())
                {
                    // Maps wing state to Start/Stop: stopped enables Start and selects Stop,
                    // detecting disables both, started or regulating selects Start and enables
                    // Stop, and any other state selects Start and disables Stop.
                    switch (fwstatus.WingState)
                    {
                        case global::FW.FWConnector.WingState.STOPPED:
                            FormUtil.EnableButton(StartButton);
                            FormUtil.SelectButton(StopButton);
                            break;
                        case global::FW.FWConnector.WingState.DETECTING:
                            FormUtil.DisableButton(StartButton);
                            FormUtil.DisableButton(StopButton);
                            break;
                        case global::FW.FWConnector.WingState.REGULATING:
                        case global::FW.FWConnector.WingState.STARTED:
                            FormUtil.SelectButton(StartButton);
                            FormUtil.EnableButton(StopButton);
                            break;
                        default:
                            FormUtil.SelectButton(StartButton);
                            FormUtil.DisableButton(StopButton);
                            break;
                    }
                }
                else
                {
                    FormUtil.DisableButton(StartButton);
                    FormUtil.DisableButton(StopButton);
                }
            }
            else
            {
                // While disconnected every device-facing button here is off; Load, Save and CPLoad
                // are not touched by the timer.
                LineMotionCheckBox.Enabled = false;

                StartButton.Enabled = false;
                StopButton.Enabled = false;

                FlowrateUButton.Enabled = false;
                FlowrateDButton.Enabled = false;
                PressureUButton.Enabled = false;
                PressureDButton.Enabled = false;
                ReverseButton.Enabled = false;
                CPChartButton.Enabled = false;
                CPSaveButton.Enabled = false;
            }
        }

        /// <summary>
        /// Puts a text cell into edit mode on the first click instead of requiring a second one;
        /// header clicks have negative indices and are ignored.
        /// </summary>
        private void DownhillDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // セルの左クリックが検出された場合
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // TypeがDataGridViewTextBoxColumnの場合
                if (this.DownhillDataGrid.Columns[e.ColumnIndex].GetType()
                    .Equals(typeof(DataGridViewTextBoxColumn)))
                {
                    // 編集モードに入る
                    this.DownhillDataGrid.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// Same single-click editing for the uphill grid.
        /// </summary>
        private void UphillDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // セルの左クリックが検出された場合
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // TypeがDataGridViewTextBoxColumnの場合
                if (this.UphillDataGrid.Columns[e.ColumnIndex].GetType()
                    .Equals(typeof(DataGridViewTextBoxColumn)))
                {
                    // 編集モードに入る
                    this.UphillDataGrid.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// Same single-click editing for the right-hill grid.
        /// </summary>
        private void HillDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // セルの左クリックが検出された場合
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // TypeがDataGridViewTextBoxColumnの場合
                if (this.HillDataGrid.Columns[e.ColumnIndex].GetType()
                    .Equals(typeof(DataGridViewTextBoxColumn)))
                {
                    // 編集モードに入る
                    this.HillDataGrid.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// One grid row: the code reads column 0 as Angle and column 1 as Rate.
        /// </summary>
        private class CheckPoint
        {
            public int Angle { get; set; }
            public decimal Rate { get; set; }
        }
    }
}
