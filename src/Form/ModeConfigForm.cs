/*
 * Shows the device's numbered operating modes in a grid and lets the user switch modes, save
 * tuning and rename modes. When the device supports a fixed mode, it also shows the flow
 * correction and three pulsation values and moves them to and from a CSV file. Load builds the
 * rows from mode names stored under the device serial. A designer-enabled timer then polls the
 * device status to keep the in-use mark, the save buttons and the fixed-mode buttons current. Grid
 * clicks are dispatched by column index to handlers that check the flow and wing state before
 * sending a request, and name edits are written straight back to the mode store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using FWOperator.Common;
using ModbusMaster;
using FWOperator.FW;
using NLog;
using CsvHelper.Configuration;
using CsvHelper;
using FWOperator.Mode;

namespace FWOperator.Form
{
    public class ModeConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Number of regular modes: rows 0 to 9 are these modes, and a fixed-mode row, when
        /// present, sits at index 10 right after them.
        /// </summary>
        private const int MODE_SIZE = 10;
        /// <summary>
        /// Column indexes into ModeConfigDataGrid must match the column order in
        /// InitializeComponent: 0 is the in-use check box, 1 the switch button, 2 the id, 3 the
        /// name and 4 the save button.
        /// </summary>
        private const int NAME_INDEX = 3;
        private const int SELECT_INDEX = 1;
        private const int TUNING_INDEX = 4;
        private const int FILE_LOAD_INDEX = 5;
        private const int FILE_SAVE_INDEX = 6;

        /// <summary>
        /// One grid row, holding the mode id, its editable name and whether the device currently
        /// runs that mode.
        /// </summary>
        public class ModeConfigItem : BaseDataGridItem
        {
            public int Id { get; set; }

            private bool _InUse = false;

            public bool InUse
            {
                get
                {
                    return _InUse;
                }
                set
                {
                    this.SetInternal(ref _InUse, value);
                }
            }

            public string Name { get; set; }
        }

        /// <summary>
        /// Rows reach the grid through modeConfigItemBindingSource, and the list index equals the
        /// grid row index. The click, timer and rename handlers rely on this when they index
        /// configs or the device's ModeConfigs with a row number.
        /// </summary>
        private BindingList<ModeConfigItem> configs = new BindingList<ModeConfigItem>();
        /// <summary>
        /// Last IsEnablePulsationTune value applied to the save buttons. Starting at false matches
        /// Load disabling every save cell, so the timer touches the cells only when the device flag
        /// changes.
        /// </summary>
        private bool currentEnablePulsationTune = false;

        private IContainer components;
        private System.Windows.Forms.Timer UpdateTimer;
        private BindingSource modeConfigItemBindingSource;
        private TableLayoutPanel ModeConfigTableLayout;
        private Label SeparateSettingLabel;
        private DataGridView ModeConfigDataGrid;
        private Label FixedModeSettingLabel;
        private Label FlowScaleLabel;
        private Label Pulsation1Label;
        private Label Pulsation2Label;
        private Label Pulsation3Label;
        private Button ReadFBButton;
        private Button WriteFBButton;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn1;
        private TextBox Pulsation3Text;
        private TextBox Pulsation2Text;
        private TextBox Pulsation1Text;
        private TextBox FlowrateMultiplyText;
        private Button UpdateFBButton;
        private DataGridViewCheckBoxColumn inUseDataGridViewCheckBoxColumn;
        private DataGridViewButtonColumn SelectMode;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewDisableButtonColumn Tuning;

        public ModeConfigForm()
        {
            InitializeComponent();
        }

        private void ModeConfigForm_Load(object sender, EventArgs e)
        {
            FWStatus status = FWController.GetFWStatus();
            // Names are looked up by the device serial, so each device keeps its own mode names.
            ModeData modeData = ModeManager.Get(status.Serial);
            for (int modeId = 0; modeId < MODE_SIZE; modeId ++)
            {
                configs.Add(new ModeConfigItem
                {
                    Id = modeId,
                    InUse = false,
                    Name = modeData.Names[modeId]
                });
            }
            // The fixed-mode row is appended only when the device reports support, giving 11 rows
            // instead of 10.
            if (status.IsFixedModeSupported)
            {
                configs.Add(new ModeConfigItem
                {
                    Id = FWConnectorExt.FixedModeId,
                    InUse = false,
                    Name = modeData.Names[FWConnectorExt.FixedModeId]
                });
            }
            // Binding happens after the list is complete, and the save cells can be disabled only
            // once the bound rows exist.
            modeConfigItemBindingSource.DataSource = configs;
            // All save buttons start disabled; UpdateTimer_Tick enables them later when the device
            // allows pulsation tuning.
            for (int rowId = 0; rowId < ModeConfigDataGrid.RowCount; rowId++)
            {
                (ModeConfigDataGrid[TUNING_INDEX, rowId] as DataGridViewDisableButtonCell).Enabled = false;
            }
            if (!status.IsFixedModeSupported)
            {
                FixedModeSettingLabel.Visible = false;
                FlowScaleLabel.Visible = false;
                Pulsation1Label.Visible = false;
                Pulsation2Label.Visible = false;
                Pulsation3Label.Visible = false;
                Pulsation1Text.Visible = false;
                Pulsation2Text.Visible = false;
                Pulsation3Text.Visible = false;
                UpdateFBButton.Visible = false;
                ReadFBButton.Visible = false;
                WriteFBButton.Visible = false;
            }
        }

        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // While disconnected the tick does nothing, so the grid keeps its last state.
            if (!FWController.IsConnected) return;
            FWStatus status = FWController.GetFWStatus();
            int modeId = status.ModeId;
            // Rows are rewritten only when the active mode's row is not yet marked, so the marks
            // settle after one tick. Example: the device moves from mode 2 to mode 5, row 5 is
            // unmarked, and the loop sets row 5 true and every other row, including 2, false.
            if (!configs[modeId].InUse)
            {
                for (int rowId = 0; rowId < ModeConfigDataGrid.RowCount; rowId++)
                {
                    configs[rowId].InUse = (rowId == modeId) ? true : false;
                }
            }
            bool enablePulsationTune = status.IsEnablePulsationTune;
            if (enablePulsationTune != currentEnablePulsationTune)
            {
                // A regular mode's save button is enabled when the device reports that mode
                // writable (IsReadOnly 0) and tuning is on. With tuning on and IsReadOnly 1, the
                // button stays disabled.
                for (int configIndex = 0; configIndex < MODE_SIZE; configIndex++)
                {
                    bool enabled = (status.ModeConfigs[configIndex].IsReadOnly == 0 && enablePulsationTune);
                    (ModeConfigDataGrid[TUNING_INDEX, configIndex] as DataGridViewDisableButtonCell).Enabled = enabled;
                }
                // The fixed-mode row at index MODE_SIZE never gets an enabled save button.
                if (status.IsFixedModeSupported)
                {
                    (ModeConfigDataGrid[TUNING_INDEX, MODE_SIZE] as DataGridViewDisableButtonCell).Enabled = false;
                }
                // Refresh redraws the grid so the changed enabled state of the button cells
                // becomes visible.
                ModeConfigDataGrid.Refresh();
                // The new value is stored after it is applied, so the next tick compares against
                // what the grid shows.
                currentEnablePulsationTune = enablePulsationTune;
            }
            // Loading or writing fixed-mode values is offered only while the device runs in fixed
            // mode.
            ReadFBButton.Enabled = status.IsFixedMode;
            WriteFBButton.Enabled = status.IsFixedMode;
        }

        /// <summary>
        /// Switches the device to the clicked row's mode. The request is sent only when the flow
        /// state is WAIT or ZERO_ADJUST and the wing is STOPPED; otherwise FWO_411 is shown and
        /// nothing is sent.
        /// </summary>
        private void DataGridModeSelectButton_onClick(int index)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            if (((fwStatus.FlowState == global::FW.FWConnector.FlowState.WAIT) || (fwStatus.FlowState == global::FW.FWConnector.FlowState.ZERO_ADJUST)) && (fwStatus.WingState == global::FW.FWConnector.WingState.STOPPED))
            {
                try
                {
                    // The row index is passed unchanged as the mode index.
                    FWController.SetModeConfigSync(index);
                }
                catch (ModbusDataLinkException excep)
                {
                    // Link-level failures are logged at Info. Exceptions reported by the device
                    // are logged at Warn with their function and exception codes.
                    MessageBox.Show(Messages.get("FWO_204", excep.Message));
                    logger.Info(excep, Messages.get("FWO_204", excep.Message));
                }
                catch (ModbusApplicationException excep)
                {
                    MessageBox.Show(Messages.get("FWO_220", excep.FunctionCode.ToString(), excep.ExceptionCode.ToString()));
                    logger.Warn(excep, Messages.get("FWO_220", excep.FunctionCode.ToString(), excep.ExceptionCode.ToString()));
                }
            }
            else
            {
                MessageBox.Show(Messages.get("FWO_411"));
            }
        }

        /// <summary>
        /// Stores the current tuning into the clicked mode on the device, after the same flow and
        /// wing check used for switching.
        /// </summary>
        private void DataGridTuningSaveButton_onClick(int index)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            if (!(((fwStatus.FlowState == global::FW.FWConnector.FlowState.WAIT) || (fwStatus.FlowState == global::FW.FWConnector.FlowState.ZERO_ADJUST)) && (fwStatus.WingState == global::FW.FWConnector.WingState.STOPPED)))
            {
                MessageBox.Show(Messages.get("FWO_411"));
                return;
            }
            // The request is refused with FWO_482 in flash mode, in fixed mode or when tuning is
            // off, and with FWO_480 when that mode's config is read-only. These checks repeat the
            // timer's enabling rule at click time, because the device state can change between
            // ticks.
            if (fwStatus.IsFlashMode || fwStatus.IsFixedMode || !fwStatus.IsEnablePulsationTune)
            {
                MessageBox.Show(Messages.get("FWO_482", index.ToString()));
                logger.Warn(Messages.get("FWO_482", index.ToString()));
                return;
            }
            else if (fwStatus.ModeConfigs[index].IsReadOnly == 1)
            {
                MessageBox.Show(Messages.get("FWO_480", index.ToString()));
                logger.Warn(Messages.get("FWO_480", index.ToString()));
                return;
            }
            try
            {
                // FWO_400 is shown only after the save call returns without throwing.
                FWController.SaveModeConfigSync(index);
                MessageBox.Show(Messages.get("FWO_400", index.ToString()));
            }
            catch (ModbusDataLinkException excep)
            {
                MessageBox.Show(Messages.get("FWO_204", excep.Message));
                logger.Info(excep, Messages.get("FWO_204", excep.Message));
            }
            catch (ModbusApplicationException excep)
            {
                MessageBox.Show(Messages.get("FWO_220", excep.FunctionCode.ToString(), excep.ExceptionCode.ToString()));
                logger.Warn(excep, Messages.get("FWO_220", excep.FunctionCode.ToString(), excep.ExceptionCode.ToString()));
            }
        }

        private void DataGridFileLoadButton_onClick(int index)
        {
            MessageBox.Show("Unsupported function FILE LOAD. ID=" + index);
        }

        private void DataGridFileSaveButton_onClick(int index)
        {
            MessageBox.Show("Unsupported function FILE SAVE. ID=" + index);
        }

        private void ModeConfigDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored. Other columns are matched
            // against the index constants, so clicks on the check box, id or name cells reach no
            // handler.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == SELECT_INDEX)
            {
                DataGridModeSelectButton_onClick(e.RowIndex);
            }
            else if (e.ColumnIndex == TUNING_INDEX)
            {
                DataGridTuningSaveButton_onClick(e.RowIndex);
            }
            else if (e.ColumnIndex == FILE_LOAD_INDEX)
            {
                DataGridFileLoadButton_onClick(e.RowIndex);
            }
            else if (e.ColumnIndex == FILE_SAVE_INDEX)
            {
                DataGridFileSaveButton_onClick(e.RowIndex);
            }
        }

        private void FileReadButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Unsupported function ALL CONFIGS READ FROM A FILE.");
        }

        private void FileWriteButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Unsupported function. ALL CONFIGS WRITE TO A FILE.");
        }

        private void ModeConfigDataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits in the name column trigger a save, and header events are ignored.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex != NAME_INDEX) return;
            // All ten regular names are copied into the stored record on every edit, not just the
            // edited one, and then the whole record is saved. Load always creates at least
            // MODE_SIZE rows, so indexes 0 to 9 exist.
            ModeData data = ModeManager.Get(FWController.GetFWStatus().Serial);
            data.Mode0 = configs[0].Name;
            data.Mode1 = configs[1].Name;
            data.Mode2 = configs[2].Name;
            data.Mode3 = configs[3].Name;
            data.Mode4 = configs[4].Name;
            data.Mode5 = configs[5].Name;
            data.Mode6 = configs[6].Name;
            data.Mode7 = configs[7].Name;
            data.Mode8 = configs[8].Name;
            data.Mode9 = configs[9].Name;
            // Mode10 is written only when the fixed-mode row exists, that is, when the list holds
            // 11 rows.
            if (configs.Count > MODE_SIZE)
            {
                data.Mode10 = configs[10].Name;
            }
            ModeManager.Save(data);
        }

        private void UpdateFBButton_Click(object sender, EventArgs e)
        {
            UpdateFB();
        }

        /// <summary>
        /// Fills the four read-only text boxes. In fixed mode the values come from the local tuning
        /// table; otherwise they come from the device.
        /// </summary>
        private void UpdateFB()
        {
            FWStatus status = FWController.GetFWStatus();
            if (status.IsFixedMode)
            {
                List<Stored.TunedData> table = TunedDataForm.LoadParams();
                // Index 10 is used here, so the loaded table must hold at least 11 entries.
                int correctRateFB = table[10].FlowCorrectRate;
                int pressConstFB = table[10].PressConstB;
                int downHillConstFB = table[10].DownHillConstB;
                int upHillConstFB = table[10].UpHillConstB;
                FlowrateMultiplyText.Text = correctRateFB.ToString();
                Pulsation1Text.Text = pressConstFB.ToString();
                Pulsation2Text.Text = downHillConstFB.ToString();
                Pulsation3Text.Text = upHillConstFB.ToString();
            }
            else
            {
                // The three tune-info requests are made before the values are taken from the
                // FlowTuneInfo, PressTuneInfo and ShapeTuneInfo arrays.
                FWController.GetFlowTuneInfoSync();
                FWController.GetPressTuneInfoSync();
                FWController.GetShapeTuneInfoSync();
                // The correction rate goes to the flow box, pressure to pulsation 1, shape down
                // rate to pulsation 2 and up rate to pulsation 3. WriteFBButton_Click reads the
                // boxes back into the CSV fields in this same order.
                ushort correctRateFB = status.FlowTuneInfo[(int)FWConnectorExt.FlowTuneInfo.CORRECT_RATE];
                FlowrateMultiplyText.Text = correctRateFB.ToString();
                Pulsation1Text.Text = status.PressTuneInfo[(int)FWConnectorExt.PressTuneInfo.PRESS].ToString();
                Pulsation2Text.Text = status.ShapeTuneInfo[(int)FWConnectorExt.ShapeTuneInfo.DOWN_RATE].ToString();
                Pulsation3Text.Text = status.ShapeTuneInfo[(int)FWConnectorExt.ShapeTuneInfo.UP_RATE].ToString();
            }
        }

        private void ReadFBButton_Click(object sender, EventArgs e)
        {
            FWStatus status = FWController.GetFWStatus();
            if (!FWController.IsConnected) return;
            // Unlike the grid handlers, an invalid flow or wing state, or a device not in fixed
            // mode, returns without any message.
            if ((((status.FlowState == global::FW.FWConnector.FlowState.WAIT) || (status.FlowState == global::FW.FWConnector.FlowState.ZERO_ADJUST)) && (status.WingState == global::FW.FWConnector.WingState.STOPPED)) != true)
            {
                return;
            }
            if (!status.IsFixedMode) return;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = ShowMessages.get("File_Extensions");

            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            FixedModeData fixedConfig; 
            try
            {
                // A missing file gives FWO_148. Any other read or mapping failure, including a
                // file with no records, gives FWO_149, and nothing is sent to the device.
                fixedConfig = ReadCSV(ofd.FileName);
            }
            catch (FileNotFoundException exception)
            {
                MessageBox.Show(Messages.get("FWO_148", ofd.FileName));
                logger.Warn(Messages.get("FWO_148", ofd.FileName), exception);
                return;
            }
            catch (Exception exception)
            {
                MessageBox.Show(Messages.get("FWO_149", ofd.FileName));
                logger.Warn(exception, Messages.get("FWO_149", ofd.FileName));
                return;
            }

            using (var wait = new WaitForm())
            {
                try
                {
                    // The correction rate and pulsations are saved before the target flow rate is
                    // set. UpdateFB then refills the text boxes, reading the local table because
                    // the device is in fixed mode.
                    FWController.SaveFixedModeData(fixedConfig.FlowCorrectRate, fixedConfig.Pulsation1, fixedConfig.Pulsation2, fixedConfig.Pulsation3);
                    FWController.SetTargetFlowrateAsync(fixedConfig.TargetFlowrate);
                    UpdateFB();
                    // FWO_436 is shown, and the file and values are logged, only when every call
                    // above succeeded.
                    logger.Info(Messages.get("FWO_436", ofd.FileName));
                    logger.Info(Messages.get("FWO_443", fixedConfig.FlowCorrectRate.ToString()));
                    logger.Info(Messages.get("FWO_444", fixedConfig.Pulsation1.ToString(), fixedConfig.Pulsation2.ToString(), fixedConfig.Pulsation3.ToString()));
                    MessageBox.Show(Messages.get("FWO_436", ofd.FileName));
                }
                catch (ModbusDataLinkException excep)
                {
                    MessageBox.Show(Messages.get("FWO_204", excep.Message));
                    logger.Info(excep, Messages.get("FWO_204", excep.Message));
                }
                catch (ModbusApplicationException excep)
                {
                    MessageBox.Show(Messages.get("FWO_220", excep.FunctionCode.ToString(), excep.ExceptionCode.ToString()));
                    logger.Warn(excep, Messages.get("FWO_220", excep.FunctionCode.ToString(), excep.ExceptionCode.ToString()));
                }
            }
        }

        /// <summary>
        /// Writes the values shown in the text boxes, plus the device's corrected target flow rate,
        /// as a one-record CSV file.
        /// </summary>
        private void WriteFBButton_Click(object sender, EventArgs e)
        {
            FWStatus status = FWController.GetFWStatus();
            if (!status.IsFixedMode) return;

            using (var wait = new WaitForm())
            {
                wait.Show();
                // The text boxes are refreshed first, while a wait window is shown, so the file
                // holds current values rather than whatever was last displayed.
                UpdateFB();
            }

            List<FixedModeData> Config = new List<FixedModeData>();
            var fixedConfig = new FixedModeData { };
            // int.Parse reads back the integers that UpdateFB just wrote into the boxes.
            fixedConfig.FlowCorrectRate = int.Parse(FlowrateMultiplyText.Text);
            fixedConfig.Pulsation1 = int.Parse(Pulsation1Text.Text);
            fixedConfig.Pulsation2 = int.Parse(Pulsation2Text.Text);
            fixedConfig.Pulsation3 = int.Parse(Pulsation3Text.Text);
            // The target flow rate is rounded to a digit count chosen from the rating range. A
            // milli rating with lower limit 0.05 gives 3 digits; a non-milli rating with upper
            // limit 200 gives 1 digit.
            decimal rangeUpperLimit = status.FlowrateRatingUpper;
            decimal rangeLowerLimit = status.FlowrateRatingLower;
            int requiredDigits;
            if (status.IsRatingMilli)
            {
                // 下限単位ミリ：下限が0.1ミリ以上の場合は単位を表すため小数点以下2桁表示
                //               下限が0.01ミリ以上、0.1ミリ未満の場合は単位を表すため小数点以下3桁表示
                //               下限が0.001ミリ以上、0.01ミリ未満の場合は単位を表すため小数点以下4桁表示
                //               下限が0.001ミリ未満の場合は小数点以下5桁表示
                if (rangeLowerLimit >= (decimal)0.1)
                {
                    requiredDigits = 2;
                }
                else if (rangeLowerLimit >= (decimal)0.01)
                {
                    requiredDigits = 3;
                }
                else if (rangeLowerLimit >= (decimal)0.001)
                {
                    requiredDigits = 4;
                }
                else
                {
                    requiredDigits = 5;
                }
            }
            else if (rangeUpperLimit >= 100)
            {
                // 上限単位L/min : 上限が100L/min以上の場合は単位を表すためLを小数点以下1桁表示
                requiredDigits = 1;
            }
            else
            {
                // 上限単位L/min : 上限が100L/min未満の場合は単位を表すためLを小数点以下2桁表示
                requiredDigits = 2;
            }
            // Formatting with "F" plus the digit count and parsing back performs the rounding:
            // 12.3456 with 2 digits becomes 12.35. If parsing fails, the target is written as 0.
            if (decimal.TryParse(status.CorrectedTargetFlowrate.ToString("F" + requiredDigits), out decimal adjustedTargetFlowrate))
            {
                fixedConfig.TargetFlowrate = adjustedTargetFlowrate;
            }
            else
            {
                fixedConfig.TargetFlowrate = 0;
            }
            Config.Add(fixedConfig);

            var wfd = new SaveFileDialog();
            // The dialog offers tuning_value.csv as the default name and asks before replacing an
            // existing file; cancelling it writes nothing.
            wfd.FileName = @"tuning_value.csv";
            wfd.Filter = ShowMessages.get("File_Extensions");
            wfd.OverwritePrompt = true;

            if (wfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Write failures are reported by kind: general I/O errors give FWO_110, and
                    // access or security denials give FWO_111.
                    StoreCSV(Config, wfd.FileName);
                    MessageBox.Show(Messages.get("FWO_435", wfd.FileName));
                    logger.Info(Messages.get("FWO_435", wfd.FileName));
                }
                catch (IOException exception)
                {
                    MessageBox.Show(Messages.get("FWO_110", wfd.FileName));
                    logger.Warn(Messages.get("FWO_110", wfd.FileName), exception);
                }
                catch (UnauthorizedAccessException exception)
                {
                    MessageBox.Show(Messages.get("FWO_111", wfd.FileName));
                    logger.Warn(Messages.get("FWO_111", wfd.FileName), exception);
                }
                catch (System.Security.SecurityException exception)
                {
                    MessageBox.Show(Messages.get("FWO_111", wfd.FileName));
                    logger.Warn(Messages.get("FWO_111", wfd.FileName), exception);
                }
            }
        }

        /// <summary>
        /// Maps columns with Stored.PresetDataMap and returns the first record. ToList reads every
        /// row before index 0 is taken. A file with no records throws at that index, and a missing
        /// file throws from StreamReader.
        /// </summary>
        internal static FixedModeData ReadCSV(string fileName)
        {
            using (var reader = new CsvReader(new StreamReader(fileName)))
            {
                reader.Configuration.RegisterClassMap<Stored.PresetDataMap>();
                return reader.GetRecords<FixedModeData>().ToList()[0];
            }
        }

        /// <summary>
        /// Writes every record in the list, replacing any existing file; the using block disposes
        /// the writer when done.
        /// </summary>
        internal static void StoreCSV(List<FixedModeData> datas, string fileName)
        {
            using (var writer = new CsvWriter(new StreamWriter(fileName)))
            {
                writer.WriteRecords(datas);
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the binding source and timer, when
        /// disposing is true, then disposes the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. AutoGenerateColumns is off, so the grid has exactly the five
        /// columns added here, and their order fixes the index constants. The in-use and id columns
        /// are read-only. The timer is enabled on creation with no interval set, so it ticks at the
        /// Timer default of 100 ms once the form's message loop runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModeConfigForm));
            this.modeConfigItemBindingSource = new BindingSource(this.components);
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.FixedModeSettingLabel = new Label();
            this.ModeConfigDataGrid = new DataGridView();
            this.inUseDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.SelectMode = new DataGridViewButtonColumn();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Tuning = new DataGridViewDisableButtonColumn();
            this.SeparateSettingLabel = new Label();
            this.ModeConfigTableLayout = new TableLayoutPanel();
            this.UpdateFBButton = new Button();
            this.FlowScaleLabel = new Label();
            this.FlowrateMultiplyText = new TextBox();
            this.Pulsation1Label = new Label();
            this.Pulsation1Text = new TextBox();
            this.Pulsation2Label = new Label();
            this.Pulsation2Text = new TextBox();
            this.Pulsation3Label = new Label();
            this.Pulsation3Text = new TextBox();
            this.ReadFBButton = new Button();
            this.WriteFBButton = new Button();
            this.dataGridViewButtonColumn1 = new DataGridViewButtonColumn();
            this.dataGridViewDisableButtonColumn1 = new DataGridViewDisableButtonColumn();
            ((ISupportInitialize)(this.modeConfigItemBindingSource)).BeginInit();
            ((ISupportInitialize)(this.ModeConfigDataGrid)).BeginInit();
            this.ModeConfigTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // modeConfigItemBindingSource
            // 
            this.modeConfigItemBindingSource.DataSource = typeof(ModeConfigItem);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Tick += new EventHandler(this.UpdateTimer_Tick);
            // 
            // FixedModeSettingLabel
            // 
            resources.ApplyResources(this.FixedModeSettingLabel, "FixedModeSettingLabel");
            this.ModeConfigTableLayout.SetColumnSpan(this.FixedModeSettingLabel, 3);
            this.FixedModeSettingLabel.Name = "FixedModeSettingLabel";
            // 
            // ModeConfigDataGrid
            // 
            this.ModeConfigDataGrid.AllowUserToAddRows = false;
            this.ModeConfigDataGrid.AllowUserToDeleteRows = false;
            this.ModeConfigDataGrid.AutoGenerateColumns = false;
            this.ModeConfigDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ModeConfigDataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.inUseDataGridViewCheckBoxColumn,
            this.SelectMode,
            this.idDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.Tuning});
            this.ModeConfigTableLayout.SetColumnSpan(this.ModeConfigDataGrid, 3);
            this.ModeConfigDataGrid.DataSource = this.modeConfigItemBindingSource;
            resources.ApplyResources(this.ModeConfigDataGrid, "ModeConfigDataGrid");
            this.ModeConfigDataGrid.Name = "ModeConfigDataGrid";
            this.ModeConfigDataGrid.RowTemplate.Height = 27;
            this.ModeConfigDataGrid.CellContentClick += new DataGridViewCellEventHandler(this.ModeConfigDataGrid_CellContentClick);
            this.ModeConfigDataGrid.CellValueChanged += new DataGridViewCellEventHandler(this.ModeConfigDataGrid_CellValueChanged);
            // 
            // inUseDataGridViewCheckBoxColumn
            // 
            this.inUseDataGridViewCheckBoxColumn.DataPropertyName = "InUse";
            resources.ApplyResources(this.inUseDataGridViewCheckBoxColumn, "inUseDataGridViewCheckBoxColumn");
            this.inUseDataGridViewCheckBoxColumn.Name = "inUseDataGridViewCheckBoxColumn";
            this.inUseDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // SelectMode
            // 
            resources.ApplyResources(this.SelectMode, "SelectMode");
            this.SelectMode.Name = "SelectMode";
            this.SelectMode.Text = "Switch";
            this.SelectMode.UseColumnTextForButtonValue = true;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            resources.ApplyResources(this.idDataGridViewTextBoxColumn, "idDataGridViewTextBoxColumn");
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // Tuning
            // 
            resources.ApplyResources(this.Tuning, "Tuning");
            this.Tuning.Name = "Tuning";
            this.Tuning.Text = "Save";
            this.Tuning.UseColumnTextForButtonValue = true;
            // 
            // SeparateSettingLabel
            // 
            resources.ApplyResources(this.SeparateSettingLabel, "SeparateSettingLabel");
            this.ModeConfigTableLayout.SetColumnSpan(this.SeparateSettingLabel, 3);
            this.SeparateSettingLabel.Name = "SeparateSettingLabel";
            // 
            // ModeConfigTableLayout
            // 
            resources.ApplyResources(this.ModeConfigTableLayout, "ModeConfigTableLayout");
            this.ModeConfigTableLayout.Controls.Add(this.UpdateFBButton, 1, 8);
            this.ModeConfigTableLayout.Controls.Add(this.SeparateSettingLabel, 0, 0);
            this.ModeConfigTableLayout.Controls.Add(this.ModeConfigDataGrid, 1, 1);
            this.ModeConfigTableLayout.Controls.Add(this.FixedModeSettingLabel, 0, 3);
            this.ModeConfigTableLayout.Controls.Add(this.FlowScaleLabel, 1, 4);
            this.ModeConfigTableLayout.Controls.Add(this.FlowrateMultiplyText, 2, 4);
            this.ModeConfigTableLayout.Controls.Add(this.Pulsation1Label, 1, 5);
            this.ModeConfigTableLayout.Controls.Add(this.Pulsation1Text, 2, 5);
            this.ModeConfigTableLayout.Controls.Add(this.Pulsation2Label, 1, 6);
            this.ModeConfigTableLayout.Controls.Add(this.Pulsation2Text, 2, 6);
            this.ModeConfigTableLayout.Controls.Add(this.Pulsation3Label, 1, 7);
            this.ModeConfigTableLayout.Controls.Add(this.Pulsation3Text, 2, 7);
            this.ModeConfigTableLayout.Controls.Add(this.ReadFBButton, 1, 9);
            this.ModeConfigTableLayout.Controls.Add(this.WriteFBButton, 2, 9);
            this.ModeConfigTableLayout.Name = "ModeConfigTableLayout";
            // 
            // UpdateFBButton
            // 
            this.ModeConfigTableLayout.SetColumnSpan(this.UpdateFBButton, 2);
            resources.ApplyResources(this.UpdateFBButton, "UpdateFBButton");
            this.UpdateFBButton.Name = "UpdateFBButton";
            this.UpdateFBButton.UseVisualStyleBackColor = true;
            this.UpdateFBButton.Click += new EventHandler(this.UpdateFBButton_Click);
            // 
            // FlowScaleLabel
            // 
            resources.ApplyResources(this.FlowScaleLabel, "FlowScaleLabel");
            this.FlowScaleLabel.Name = "FlowScaleLabel";
            // 
            // FlowrateMultiplyText
            // 
            resources.ApplyResources(this.FlowrateMultiplyText, "FlowrateMultiplyText");
            this.FlowrateMultiplyText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FlowrateMultiplyText.Name = "FlowrateMultiplyText";
            this.FlowrateMultiplyText.ReadOnly = true;
            // 
            // Pulsation1Label
            // 
            resources.ApplyResources(this.Pulsation1Label, "Pulsation1Label");
            this.Pulsation1Label.Name = "Pulsation1Label";
            // 
            // Pulsation1Text
            // 
            resources.ApplyResources(this.Pulsation1Text, "Pulsation1Text");
            this.Pulsation1Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Pulsation1Text.Name = "Pulsation1Text";
            this.Pulsation1Text.ReadOnly = true;
            // 
            // Pulsation2Label
            // 
            resources.ApplyResources(this.Pulsation2Label, "Pulsation2Label");
            this.Pulsation2Label.Name = "Pulsation2Label";
            // 
            // Pulsation2Text
            // 
            resources.ApplyResources(this.Pulsation2Text, "Pulsation2Text");
            this.Pulsation2Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Pulsation2Text.Name = "Pulsation2Text";
            this.Pulsation2Text.ReadOnly = true;
            // 
            // Pulsation3Label
            // 
            resources.ApplyResources(this.Pulsation3Label, "Pulsation3Label");
            this.Pulsation3Label.Name = "Pulsation3Label";
            // 
            // Pulsation3Text
            // 
            resources.ApplyResources(this.Pulsation3Text, "Pulsation3Text");
            this.Pulsation3Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Pulsation3Text.Name = "Pulsation3Text";
            this.Pulsation3Text.ReadOnly = true;
            // 
            // ReadFBButton
            // 
            resources.ApplyResources(this.ReadFBButton, "ReadFBButton");
            this.ReadFBButton.Name = "ReadFBButton";
            this.ReadFBButton.UseVisualStyleBackColor = true;
            this.ReadFBButton.Click += new EventHandler(this.ReadFBButton_Click);
            // 
            // WriteFBButton
            // 
            resources.ApplyResources(this.WriteFBButton, "WriteFBButton");
            this.WriteFBButton.Name = "WriteFBButton";
            this.WriteFBButton.UseVisualStyleBackColor = true;
            this.WriteFBButton.Click += new EventHandler(this.WriteFBButton_Click);
            // 
            // dataGridViewButtonColumn1
            // 
            resources.ApplyResources(this.dataGridViewButtonColumn1, "dataGridViewButtonColumn1");
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "変更";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewDisableButtonColumn1
            // 
            resources.ApplyResources(this.dataGridViewDisableButtonColumn1, "dataGridViewDisableButtonColumn1");
            this.dataGridViewDisableButtonColumn1.Name = "dataGridViewDisableButtonColumn1";
            this.dataGridViewDisableButtonColumn1.Text = "保存";
            this.dataGridViewDisableButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // ModeConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ModeConfigTableLayout);
            this.Name = "ModeConfigForm";
            this.Load += new EventHandler(this.ModeConfigForm_Load);
            ((ISupportInitialize)(this.modeConfigItemBindingSource)).EndInit();
            ((ISupportInitialize)(this.ModeConfigDataGrid)).EndInit();
            this.ModeConfigTableLayout.ResumeLayout(false);
            this.ModeConfigTableLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One CSV record of fixed-mode settings: target flow rate, correction rate and three
        /// pulsation values.
        /// </summary>
        internal class FixedModeData
        {
            public decimal TargetFlowrate { get; set; }
            public int FlowCorrectRate { get; set; }
            public int Pulsation1 { get; set; }
            public int Pulsation2 { get; set; }
            public int Pulsation3 { get; set; }
        }

        /// <summary>
        /// Maps FixedModeData to CSV columns by position rather than by header name: 0 is the
        /// target flow rate, 1 the correction rate and 2 to 4 the pulsations.
        /// </summary>
        private class FixedModeDataMap : ClassMap<FixedModeData>
        {
            public FixedModeDataMap()
            {
                Map(m => m.TargetFlowrate).Index(0);
                Map(m => m.FlowCorrectRate).Index(1);
                Map(m => m.Pulsation1).Index(2);
                Map(m => m.Pulsation2).Index(3);
                Map(m => m.Pulsation3).Index(4);
            }
        }

        /// <summary>
        /// Shared NLog logger named after this class.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
