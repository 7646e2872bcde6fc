/*
 * Edits a table of up to ten consecutive ranges that run from 0 to the device's full-scale
 * parameter, each with three values, and moves it between the form, the connected device and CSV
 * files. Each row's upper bound sits in rights, its derived lower bound in lefts, and its values
 * in presses, downRates and upRates, all indexed from 0 to areaSize-1. Reading goes through
 * LoadParams, which pulls two register blocks, then UpdateParamsInForm. Writing goes through
 * getAndValidateInputValues into the new* arrays, then UpdateInputParams and SaveParams, which
 * reads only those arrays. In the form and in CSV data a bound of -1 marks an unused row, while
 * the device blocks use 0. A timer enables each row's value fields up to the first -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using CsvHelper;

using FWOperator.FW;
using FWOperator.Common;
using FWOperator.Stored;

namespace FWOperator.Form
{
    public partial class PresetConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// NLog logger used by both instance and static members, including the Modbus error reports
        /// of the static SaveParams overload.
        /// </summary>
        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Row count for every array here and for the device word blocks (2*areaSize and 3*areaSize
        /// words). LoadParams and the instance SaveParams also use the literal offsets 10 and 20
        /// and the size 20, which match areaSize multiples only while it is 10.
        /// </summary>
        static int areaSize = 10;
        /// <summary>
        /// Row controls by index. They are filled in the Load handler, not the constructor, so
        /// every slot is null until the form has loaded.
        /// </summary>
        TextBox[] lefts = new TextBox[areaSize];
        NumericUpDown[] rights = new NumericUpDown[areaSize];
        NumericUpDown[] presses = new NumericUpDown[areaSize];
        NumericUpDown[] downRates = new NumericUpDown[areaSize];
        NumericUpDown[] upRates = new NumericUpDown[areaSize];
        /// <summary>
        /// Staging arrays that getAndValidateInputValues writes and that UpdateInputParams and
        /// SaveParams read. Rows at or past the returned size stay 0.
        /// </summary>
        ushort[] newLefts = new ushort[areaSize];
        ushort[] newRights = new ushort[areaSize];
        ushort[] newPresses = new ushort[areaSize];
        ushort[] newDownRates = new ushort[areaSize];
        ushort[] newUpRates = new ushort[areaSize];

        /// <summary>
        /// The controls exist once InitializeComponent returns, but the row arrays are still empty
        /// here, so no code that indexes them may run from the constructor.
        /// </summary>
        public PresetConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the designer controls into the row arrays, then pulls the presets from the device.
        /// Modbus link and protocol errors are shown and logged, and the form keeps its designer
        /// defaults.
        /// </summary>
        private void PulsebeatForm_Load(object sender, EventArgs e)
        {
            lefts[0] = LeftText1;
            lefts[1] = LeftText2;
            lefts[2] = LeftText3;
            lefts[3] = LeftText4;
            lefts[4] = LeftText5;
            lefts[5] = LeftText6;
            lefts[6] = LeftText7;
            lefts[7] = LeftText8;
            lefts[8] = LeftText9;
            lefts[9] = LeftText10;
            rights[0] = RightUpDown1;
            rights[1] = RightUpDown2;
            rights[2] = RightUpDown3;
            rights[3] = RightUpDown4;
            rights[4] = RightUpDown5;
            rights[5] = RightUpDown6;
            rights[6] = RightUpDown7;
            rights[7] = RightUpDown8;
            rights[8] = RightUpDown9;
            rights[9] = RightUpDown10;
            presses[0] = PressUpDown1;
            presses[1] = PressUpDown2;
            presses[2] = PressUpDown3;
            presses[3] = PressUpDown4;
            presses[4] = PressUpDown5;
            presses[5] = PressUpDown6;
            presses[6] = PressUpDown7;
            presses[7] = PressUpDown8;
            presses[8] = PressUpDown9;
            presses[9] = PressUpDown10;
            downRates[0] = DownRateUpDown1;
            downRates[1] = DownRateUpDown2;
            downRates[2] = DownRateUpDown3;
            downRates[3] = DownRateUpDown4;
            downRates[4] = DownRateUpDown5;
            downRates[5] = DownRateUpDown6;
            downRates[6] = DownRateUpDown7;
            downRates[7] = DownRateUpDown8;
            downRates[8] = DownRateUpDown9;
            downRates[9] = DownRateUpDown10;
            upRates[0] = UpRateUpDown1;
            upRates[1] = UpRateUpDown2;
            upRates[2] = UpRateUpDown3;
            upRates[3] = UpRateUpDown4;
            upRates[4] = UpRateUpDown5;
            upRates[5] = UpRateUpDown6;
            upRates[6] = UpRateUpDown7;
            upRates[7] = UpRateUpDown8;
            upRates[8] = UpRateUpDown9;
            upRates[9] = UpRateUpDown10;
            // The timer reads these arrays, so it starts only once they are filled. A page hosted
            // in a hidden panel loads only when it is first shown.
            UpdateTimer.Enabled = true;

            try
            {
                // Null means the device is not connected, and the form then keeps its designer
                // values.
                List<PresetData> presetDatas = LoadParams();
                if (presetDatas != null)
                {
                    // Reads the status again only for the full-scale parameter that
                    // UpdateParamsInForm needs.
                    UpdateParamsInForm(FWController.GetFWStatus(), presetDatas.ToArray());
                }
            }
            catch (ModbusMaster.ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusMaster.ModbusApplicationException exAppProtocol)
            {
                MessageBox.Show(Messages.get("FWO_220", exAppProtocol.FunctionCode.ToString(), exAppProtocol.ExceptionCode.ToString()));
                logger.Warn(exAppProtocol, Messages.get("FWO_220", exAppProtocol.FunctionCode.ToString(), exAppProtocol.ExceptionCode.ToString()));
            }
        }

        /// <summary>
        /// Stops the timer so that no tick touches the row controls while the form is closing.
        /// </summary>
        private void PulsebeatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            UpdateTimer.Enabled = false;
        }

        /// <summary>
        /// Shows the device presets. Each row's lower bound is rebuilt from the previous upper
        /// bound, and the table is closed at full scale. It returns false and changes nothing
        /// unless exactly areaSize entries are given.
        /// </summary>
        private bool UpdateParamsInForm(FWStatus fwStatus, PresetData[] presetDatas)
        {
            if (presetDatas == null || presetDatas.Length != areaSize) return false;

            for (int i = 0; i < areaSize; i++)
            {
                // The ceilings are set before any value is written, so the values below are held
                // against the current full scale.
                rights[i].Maximum = fwStatus.Params[FWController.PARAMS_INDEX_FULLSCALE];
                presses[i].Maximum = fwStatus.Params[FWController.PARAMS_INDEX_FULLSCALE];
            }

            // Holds the last accepted upper bound. Starting at -1 makes the first lower bound 0.
            int prevMax = -1;

            ushort flowrateMax = fwStatus.Params[FWController.PARAMS_INDEX_FULLSCALE];

            for (int i = 0; i < areaSize; i++)
            {
                // Once a bound reaches full scale, every later row is blank and treated as unused.
                if (prevMax >= flowrateMax) lefts[i].Text = "";
                else lefts[i].Text = (prevMax + 1).ToString();

                // A stored bound must be above the previous one. Otherwise, including the -1 of an
                // unused row, the row is stretched to full scale and closes the table. With full
                // scale 2000 and bounds 500, 1200, -1, the rows read 0–500, 501–1200 and
                // 1201–2000, and from the fourth row on they are blank with bound -1.
                if (lefts[i].Text == "") FormUtil.SetNumericUpDown(rights[i], -1);
                else if ((decimal)presetDatas[i].Flowrate >= prevMax + 1)
                {
                    FormUtil.SetNumericUpDown(rights[i], presetDatas[i].Flowrate);
                    // Reads back the control's value rather than the stored one, so any adjustment
                    // made by SetNumericUpDown carries into the next lower bound.
                    prevMax = (int)(rights[i].Value);
                }
                else
                {
                    FormUtil.SetNumericUpDown(rights[i], flowrateMax);
                    prevMax = (int)(rights[i].Value);
                }
                // Unused rows get 1000 in all three value columns.
                if (lefts[i].Text == "") FormUtil.SetNumericUpDown(presses[i], 1000);
                else FormUtil.SetNumericUpDown(presses[i], presetDatas[i].Pulsation1);
            }
            for (int i = 0; i < areaSize; i++)
            {
                if (lefts[i].Text == "") FormUtil.SetNumericUpDown(downRates[i], 1000);
                else FormUtil.SetNumericUpDown(downRates[i], presetDatas[i].Pulsation2);
                if (lefts[i].Text == "") FormUtil.SetNumericUpDown(upRates[i], 1000);
                else FormUtil.SetNumericUpDown(upRates[i], presetDatas[i].Pulsation3);
            }
            return true;
        }

        /// <summary>
        /// Reads the presets from the device as areaSize entries, or returns null when the device
        /// is not connected. Modbus exceptions are not caught here and reach the caller.
        /// </summary>
        public static List<PresetData> LoadParams()
        {
            FWStatus newStatus = FWController.GetFWStatus();
            // Enumerable.Repeat puts the same default object in every slot, so unused rows share
            // one instance. The code below replaces a row with a new object before changing it,
            // and it must keep doing so.
            List<PresetData> presetDatas = Enumerable.Repeat(new PresetData
            {
                Flowrate = -1,
                Pulsation1 = 1000,
                Pulsation2 = 1000,
                Pulsation3 = 1000
            }, areaSize).ToList();
            // Count of used rows. It stays areaSize when every bound in the press block is above
            // 0.
            int areaNum = areaSize;

            if (FWController.IsConnected)
            {
                // In the press block, words 0–9 are upper bounds and words 10–19 are the first
                // value of each row.
                ushort[] values = FWController.GetPresetPressTuneInfoParamsSync(false);
                System.Threading.Thread.Sleep(25);
                for (int i = 0; i < areaSize; i++)
                {
                    // A bound of 0 ends the table. That row and all later ones keep the shared
                    // defaults (bound -1, values 1000), which UpdateParamsInForm turns into the
                    // closing row followed by blank rows.
                    if (values[i] > 0)
                    {
                        presetDatas[i] = new PresetData();
                        presetDatas[i].Flowrate = values[i];
                        presetDatas[i].Pulsation1 = values[10 + i];
                    }
                    else
                    {
                        areaNum = i;
                        break;
                    }
                }
                // In the shape block, words 10–19 and 20–29 hold the second and third values. Only
                // the rows replaced above are written, so the shared default object is never
                // changed.
                values = FWController.GetPresetShapeTuneInfoParamsSync(false);
                for (int i = 0; i < areaNum; i++)
                {
                    presetDatas[i].Pulsation2 = values[10 + i];
                    presetDatas[i].Pulsation3 = values[20 + i];
                }
                return presetDatas;
            }
            return null;
        }

        /// <summary>
        /// Same read as at load time, followed by a confirmation message. Nothing is shown when the
        /// device is not connected.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                List<PresetData> presetDatas = LoadParams();
                if (presetDatas != null)
                {
                    UpdateParamsInForm(FWController.GetFWStatus(), presetDatas.ToArray());
                    MessageBox.Show(Messages.get("FWO_422"));
                }
            }
            catch (ModbusMaster.ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusMaster.ModbusApplicationException exAppProtocol)
            {
                MessageBox.Show(Messages.get("FWO_220", exAppProtocol.FunctionCode.ToString(), exAppProtocol.ExceptionCode.ToString()));
                logger.Warn(exAppProtocol, Messages.get("FWO_220", exAppProtocol.FunctionCode.ToString(), exAppProtocol.ExceptionCode.ToString()));
            }
        }

        /// <summary>
        /// Turns the form rows into the new* arrays and returns how many rows are used, from 1 to
        /// areaSize. When a bound is not above the previous one, it shows FWO_420 and throws
        /// ArgumentException.
        /// </summary>
        private int getAndValidateInputValues()
        {
            FWStatus fwStatus = FWController.GetFWStatus();

            int size;

            for (int i = 0; i < areaSize; i++)
            {
                // Clears every row so that rows past the returned size are sent as 0, the end
                // marker that LoadParams looks for.
                newLefts[i] = 0;
                newRights[i] = 0;
                newPresses[i] = 0;
                newDownRates[i] = 0;
                newUpRates[i] = 0;
            }

            size = 0;
            ushort flowrateMax = fwStatus.Params[FWController.PARAMS_INDEX_FULLSCALE];
            for (int i = 0; i < areaSize; i++)
            {
                decimal right = rights[i].Value;
                // A bound of -1 marks the first unused row. The row before it, or row 0 if it is
                // the first, becomes the last row and is stretched to full scale. With full scale
                // 2000 and bounds 500, 1200, -1, the result is 500, 2000 with size 2.
                if (right < 0)
                {
                    if (i == 0)
                    {
                        newRights[i] = flowrateMax;
                        size = 1;
                        break;
                    }
                    else
                    {
                        newRights[i - 1] = flowrateMax;
                        size = i;
                        break;
                    }
                }
                else if (i > 0 && right < newRights[i - 1] + 1)
                {
                    // Bounds must rise by at least 1. The message shows the previous and the
                    // offending value, and the throw stops the save before anything is written.
                    MessageBox.Show(Messages.get("FWO_420", newRights[i - 1].ToString(), right.ToString()));
                    throw new ArgumentException("Illegal order", "Flow.Right[" + i.ToString() + "]");
                }
                else if (i == areaSize - 1) newRights[i] = flowrateMax;
                else newRights[i] = (ushort)right;
                // A row at full scale ends the table, whether its bound was entered or forced
                // because it is the tenth row. Later rows are ignored even if they are filled.
                if (newRights[i] == flowrateMax)
                {
                    size = i + 1;
                    break;
                }
            }
            // Values are copied only for the used rows; the rest stay 0.
            for (int i = 0; i < size; i++)
            {
                newPresses[i] = (ushort)presses[i].Value;
                newDownRates[i] = (ushort)downRates[i].Value;
                newUpRates[i] = (ushort)upRates[i].Value;
            }
            // Lower bounds follow from the upper bounds: 0 first, then each previous bound plus
            // one. For bounds 500 and 2000 this gives 0 and 501.
            newLefts[0] = 0;
            for (int i = 1; i < size; i++)
            {
                newLefts[i] = (ushort)(newRights[i - 1] + 1);
            }

            return size;
        }

        /// <summary>
        /// Writes the staged rows back so the form shows what will be sent, including any bound
        /// stretched to full scale. Rows from inputSize on are blanked with bound -1, which the
        /// timer then disables. Their value controls keep their old contents.
        /// </summary>
        private void UpdateInputParams(int inputSize)
        {
            for (int i = 0; i < areaSize; i++)
            {
                if (i < inputSize)
                {
                    lefts[i].Text = newLefts[i].ToString();
                    FormUtil.SetNumericUpDown(rights[i], newRights[i]);
                    FormUtil.SetNumericUpDown(presses[i], newPresses[i]);
                    FormUtil.SetNumericUpDown(downRates[i], newDownRates[i]);
                    FormUtil.SetNumericUpDown(upRates[i], newUpRates[i]);
                }
                else
                {
                    lefts[i].Text = "";
                    FormUtil.SetNumericUpDown(rights[i], -1);
                }
            }
        }

        /// <summary>
        /// Sends the validated arrays in the same word layout LoadParams reads: the press block
        /// first, then the shape block with the upper bounds repeated. Returns false when the
        /// device is not connected or a Modbus error occurred.
        /// </summary>
        private bool SaveParams()
        {
            try
            {
                // When the device is not connected, nothing is sent, no message appears and the
                // method returns false.
                if (FWController.IsConnected)
                {
                    // 20 words: bounds in 0–9 and first values in 10–19, matching the read offsets
                    // in LoadParams.
                    ushort[] values = new ushort[20];
                    for (int i = 0; i < areaSize; i++)
                    {
                        values[i] = newRights[i];
                        values[areaSize + i] = newPresses[i];
                    }
                    // The press block is written first. If the shape write then throws, the device
                    // keeps the new press block.
                    FWController.SetPresetPressTuneInfoParamsSync(values);

                    values = new ushort[3 * areaSize];
                    for (int i = 0; i < areaSize; i++)
                    {
                        values[i] = newRights[i];
                        values[areaSize + i] = newDownRates[i];
                        values[2 * areaSize + i] = newUpRates[i];
                    }
                    FWController.SetPresetShapeTuneInfoParamsSync(values);
                    return true;
                }
            }
            catch (ModbusMaster.ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusMaster.ModbusApplicationException exAppProtocol)
            {
                MessageBox.Show(Messages.get("FWO_220", exAppProtocol.FunctionCode.ToString(), exAppProtocol.ExceptionCode.ToString()));
                logger.Warn(exAppProtocol, Messages.get("FWO_220", exAppProtocol.FunctionCode.ToString(), exAppProtocol.ExceptionCode.ToString()));
            }
            return false;
        }

        /// <summary>
        /// Writes presets from a list, such as one from ReadCSV, without the order and full-scale
        /// checks of the form path. Rows are taken up to the first Flowrate of -1. The list must
        /// hold areaSize entries unless such a row comes earlier; otherwise indexing throws.
        /// </summary>
        public static bool SaveParams(List<PresetData> presetDatas)
        {
            try
            {
                if (FWController.IsConnected)
                {
                    ushort[] values = new ushort[2 * areaSize];
                    for (int i = 0; i < areaSize; i++)
                    {
                        // Unused rows go out with bound 0 and first value 1000. In the shape block
                        // they stay 0.
                        values[i] = 0;
                        values[areaSize + i] = 1000;
                    }
                    for (int i = 0; i < areaSize; i++)
                    {
                        int right = presetDatas[i].Flowrate;
                        if (right == -1) break;
                        else
                        {
                            values[i] = (ushort)right;
                            values[areaSize + i] = (ushort)presetDatas[i].Pulsation1;
                        }
                    }
                    FWController.SetPresetPressTuneInfoParamsSync(values);

                    values = new ushort[3 * areaSize];
                    for (int i = 0; i < areaSize; i++)
                    {
                        int right = presetDatas[i].Flowrate;
                        if (right == -1) break;
                        else
                        {
                            values[i] = (ushort)right;
                            values[areaSize + i] = (ushort)presetDatas[i].Pulsation2;
                            values[2 * areaSize + i] = (ushort)presetDatas[i].Pulsation3;
                        }
                    }
                    FWController.SetPresetShapeTuneInfoParamsSync(values);
                    return true;
                }
            }
            catch (ModbusMaster.ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusMaster.ModbusApplicationException exAppProtocol)
            {
                MessageBox.Show(Messages.get("FWO_220", exAppProtocol.FunctionCode.ToString(), exAppProtocol.ExceptionCode.ToString()));
                logger.Warn(exAppProtocol, Messages.get("FWO_220", exAppProtocol.FunctionCode.ToString(), exAppProtocol.ExceptionCode.ToString()));
            }
            return false;
        }

        /// <summary>
        /// The device state is read fresh on every click.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();

            // Presets are written only while the flow is waiting or zero-adjusting and the wing is
            // stopped; in any other state only the FWO_411 message appears.
            if ((fwStatus.FlowState == global::FW.FWConnector.FlowState.WAIT || fwStatus.FlowState == global::FW.FWConnector.FlowState.ZERO_ADJUST) && fwStatus.WingState == global::FW.FWConnector.WingState.STOPPED)
            {
                try
                {
                    // The order is validate, then update the display, then write. SaveParams reads
                    // only the new* arrays, and the form is updated even if the write later fails.
                    // An ArgumentException here means FWO_420 was already shown, so it is only
                    // logged.
                    int inputSize = getAndValidateInputValues();
                    UpdateInputParams(inputSize);
                    if (SaveParams())
                    {
                        MessageBox.Show(Messages.get("FWO_421"));
                    }
                }
                catch (ArgumentException ex) { logger.Debug(ex, "Illegal Augument."); }
            }
            else MessageBox.Show(Messages.get("FWO_411"));
        }

        /// <summary>
        /// Runs repeatedly once the form has loaded. Fields are enabled up to the first row with
        /// upper bound -1 and disabled from that row on.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // Walks the rows up to the first bound of -1. That row and every later one have their
            // three value fields disabled. Bound fields are never disabled, so entering a bound in
            // the first unused row re-enables its values on the next tick.
            for (int i = 0; i < areaSize; i++)
            {
                if (rights[i].Value == -1)
                {
                    for (int j = i; j < areaSize; j++)
                    {
                        presses[j].Enabled = false;
                        downRates[j].Enabled = false;
                        upRates[j].Enabled = false;
                    }
                    break;
                }
                else
                {
                    presses[i].Enabled = true;
                    downRates[i].Enabled = true;
                    upRates[i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Fills the form from a CSV file without sending anything. Save is still needed to reach
        /// the device.
        /// </summary>
        private void ReadCSVButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog inputFileDialog = new OpenFileDialog();
            inputFileDialog.Filter = ShowMessages.get("File_Extensions");

            if (inputFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The file must supply at least areaSize records. With fewer, the indexing
                    // below throws, and the general catch reports FWO_424.
                    List<PresetData> presetDatas = ReadCSV(inputFileDialog.FileName);

                    for (int i = 0; i < areaSize; i++)
                    {
                        FormUtil.SetNumericUpDown(rights[i], presetDatas[i].Flowrate);
                        FormUtil.SetNumericUpDown(presses[i], presetDatas[i].Pulsation1);
                        FormUtil.SetNumericUpDown(downRates[i], presetDatas[i].Pulsation2);
                        FormUtil.SetNumericUpDown(upRates[i], presetDatas[i].Pulsation3);
                    }

                    // Lower bounds are rebuilt as each previous bound plus one, starting at 0 and
                    // left blank after full scale. With full scale 2000 and bounds 500, 2000, -1,
                    // the texts are 0, 501 and blank. Unlike UpdateParamsInForm, this does not
                    // repair out-of-order bounds; that check happens on Save.
                    ushort flowrateMax = FWController.GetFWStatus().Params[FWController.PARAMS_INDEX_FULLSCALE];
                    decimal prev = -1;
                    for (int i = 0; i < areaSize; i++)
                    {
                        if (prev >= flowrateMax) lefts[i].Text = "";
                        else
                        {
                            lefts[i].Text = (prev + 1).ToString();
                            prev = rights[i].Value;
                        }
                    }
                }
                catch (FileNotFoundException ex)
                {
                    // Reported when the chosen file cannot be found at open time.
                    MessageBox.Show(Messages.get("FWO_423", inputFileDialog.FileName));
                    logger.Warn(Messages.get("FWO_423", inputFileDialog.FileName), ex);
                }
                catch (Exception ex)
                {
                    // Any other failure, including CSV parse errors and short files, ends with
                    // FWO_424.
                    MessageBox.Show(Messages.get("FWO_424", inputFileDialog.FileName));
                    logger.Warn(ex, Messages.get("FWO_424", inputFileDialog.FileName));
                }
            }
        }

        /// <summary>
        /// Reads every record, with PresetDataMap mapping the columns. ToList runs inside the using
        /// block because GetRecords yields records lazily from the open reader.
        /// </summary>
        public static List<PresetData> ReadCSV(string fileName)
        {
            using (CsvReader csv = new CsvReader(new StreamReader(fileName)))
            {
                csv.Configuration.RegisterClassMap<PresetDataMap>();
                return csv.GetRecords<PresetData>().ToList();
            }
        }

        /// <summary>
        /// Writes all areaSize rows as they stand in the controls, unused rows included with bound
        /// -1, so the file reads back into every row through ReadCSVButton_Click. No validation
        /// runs first.
        /// </summary>
        private void WriteCSVButton_Click(object sender, EventArgs e)
        {
            List<PresetData> presetDatas = new List<PresetData>();

            for (int i = 0; i < areaSize; i++)
            {
                PresetData p = new PresetData();
                p.Flowrate = (int)rights[i].Value;
                p.Pulsation1 = (int)presses[i].Value;
                p.Pulsation2 = (int)downRates[i].Value;
                p.Pulsation3 = (int)upRates[i].Value;
                presetDatas.Add(p);
            }

            SaveFileDialog outputFileDialog = new SaveFileDialog();
            outputFileDialog.FileName = "Preset.csv";
            outputFileDialog.Filter = ShowMessages.get("File_Extensions");
            outputFileDialog.OverwritePrompt = true;

            if (outputFileDialog.ShowDialog() == DialogResult.OK)
            {
                try { StoreCSV(presetDatas, outputFileDialog.FileName); }
                catch (IOException ex)
                {
                    // IOException also covers missing folders and files held open elsewhere.
                    // Access denials are shown as FWO_111 by the next two handlers.
                    MessageBox.Show(Messages.get("FWO_110", outputFileDialog.FileName));
                    logger.Warn(Messages.get("FWO_110", outputFileDialog.FileName), ex);
                }
                catch (UnauthorizedAccessException ex)
                {
                    MessageBox.Show(Messages.get("FWO_111", outputFileDialog.FileName));
                    logger.Warn(Messages.get("FWO_111", outputFileDialog.FileName), ex);
                }
                catch (System.Security.SecurityException ex)
                {
                    MessageBox.Show(Messages.get("FWO_111", outputFileDialog.FileName));
                    logger.Warn(Messages.get("FWO_111", outputFileDialog.FileName), ex);
                }
            }
        }

        /// <summary>
        /// StreamWriter creates the file or overwrites it. No class map is registered here, so the
        /// columns follow CsvHelper's automatic mapping of PresetData.
        /// </summary>
        public static void StoreCSV(List<PresetData> datas, string fileName)
        {
            using (CsvWriter csv = new CsvWriter(new StreamWriter(fileName)))
            {
                csv.WriteRecords(datas);
            }
        }
    }
}
