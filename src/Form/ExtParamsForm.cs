/*
 * Shows the firmware's extended parameters in an editable grid and moves them between the grid,
 * CSV files and the firmware. On load, each value in FWController's status becomes a row named by
 * the ExtParams enum value with the same index, shown as a signed 16-bit number. Read CSV and Load
 * overwrite the Value column row by row, while Store as CSV and Save read the rows back, Save
 * through the items list that the grid is bound to. Before writing, Save checks each value against
 * the ranges table, matched to rows by position, then casts each to ushort for
 * FWController.SetExtParamsSync.
 */
using CsvHelper;
using CsvHelper.Configuration;
using FWOperator.Common;
using FWOperator.FW;
using FWOperator.Stored;
using ModbusMaster;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static FWOperator.FW.FWConnectorExt;

namespace FWOperator.Form
{
    public partial class ExtParamsForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Rows behind the grid; the BindingList set in ExtParamsForm_Load wraps this list, so grid
        /// edits change these objects and SaveButton_Click reads them from here.
        /// </summary>
        private List<ParamItem> items = new List<ParamItem>();

        /// <summary>
        /// Inclusive bounds for one parameter, checked by validate.
        /// </summary>
        private class ParamRange
        {
            public ExtParams name { set; get; }
            public int min { set; get; }
            public int max { set; get; }
        }
        /// <summary>
        /// validate picks entries by row index, so entry i applies to row i, whose name Load takes
        /// from ExtParams value i; the name field is not consulted. For example row 1,
        /// SAFETY_PRESSURE, accepts 0 to 500, and row 26 accepts -1000 to 1000 because the signed
        /// value is what gets checked.
        /// </summary>
        private ParamRange[] ranges = new ParamRange[]
        {
            new ParamRange(){name=ExtParams.TARGET_FLOWRATE_INITIAL, min=0, max=32767},
            new ParamRange(){name=ExtParams.SAFETY_PRESSURE, min=0, max=500},
            new ParamRange(){name=ExtParams.SAFETY_PRESSURE_RESERVED, min=0, max=32767},
            new ParamRange(){name=ExtParams.NOT_PASSING_WATER, min=0, max=3600},
            new ParamRange(){name=ExtParams.NOT_PASSING_WATER_RESERVED, min=0, max=32767},
            new ParamRange(){name=ExtParams.ROTATION_COUNT_RESERED_H, min=0, max=30000},
            new ParamRange(){name=ExtParams.ROTATION_COUNT_RESERED_L, min=0, max=10000},
            new ParamRange(){name=ExtParams.ROTATION_COUNT_THRESHOLD_H, min=0, max=30000},
            new ParamRange(){name=ExtParams.ROTATION_COUNT_THRESHOLD_L, min=0, max=10000},
            new ParamRange(){name=ExtParams.FLOW_DECREASE, min=0, max=100},
            new ParamRange(){name=ExtParams.FLOW_DECREASE_RELEASE, min=0, max=100},
            new ParamRange(){name=ExtParams.FLOW_FINE_TUNED, min=0, max=100},
            new ParamRange(){name=ExtParams.FLOW_FINE_TUNED_RESERVED, min=0, max=100},
            new ParamRange(){name=ExtParams.PULSATION_FINE_TUNED, min=0, max=999},
            new ParamRange(){name=ExtParams.PULSATION_FINE_TUNED_RELEASE, min=0, max=999},
            new ParamRange(){name=ExtParams.FMETER_AVE_INTERVAL, min=0, max=1000},
            new ParamRange(){name=ExtParams.FMETER_AVE_COUNT, min=0, max=1000},
            new ParamRange(){name=ExtParams.EXT_FMETER_TYPE, min=0, max=3},
            new ParamRange(){name=ExtParams.EXT_FMETER_RATING_UPPER_MILLI, min=0, max=999},
            new ParamRange(){name=ExtParams.EXT_FMETER_RATING_UPPER_MICRO, min=0, max=999},
            new ParamRange(){name=ExtParams.EXT_FMETER_RATING_LOWER_MILLI, min=0, max=999},
            new ParamRange(){name=ExtParams.EXT_FMETER_RATING_LOWER_MICRO, min=0, max=999},
            new ParamRange(){name=ExtParams.PSENSOR_AVE_INTERVAL, min=0, max=1000},
            new ParamRange(){name=ExtParams.PSENSOR_AVE_COUNT, min=0, max=1000},
            new ParamRange(){name=ExtParams.EXT_PSENSOR_TYPE, min=0, max=3},
            new ParamRange(){name=ExtParams.EXT_PSENSOR_RATING_UPPER, min=100, max=1000},
            new ParamRange(){name=ExtParams.EXT_PSENSOR_RATING_LOWER, min=-1000, max=1000},
            new ParamRange(){name=ExtParams.ENABLE_FLOW_TUNE, min=0, max=1},
            new ParamRange(){name=ExtParams.ENABLE_PRESS_TUNE, min=0, max=1},
            new ParamRange(){name=ExtParams.ENABLE_SHAPE_TUNE, min=0, max=1},
            new ParamRange(){name=ExtParams.MANUAL_PULSATION, min=0, max=1},
            new ParamRange(){name=ExtParams.MODE_CONFIG, min=0, max=10},
            new ParamRange(){name=ExtParams.ENABLE_STARTUP_ACTION, min=0, max=1},
            new ParamRange(){name=ExtParams.DEBUG_DETECT_DISABLE, min=0, max=1},
        };


        public ExtParamsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the values already held in the firmware status without asking the firmware again,
        /// one row per value; the short cast shows a raw register of 65535 as -1, as
        /// LoadButton_Click does.
        /// </summary>
        private void ExtParamsForm_Load(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            for (int i = 0; i < fwStatus.ExtParams.Length; i++)
            {
                short val = 0;
                if (fwStatus.ExtParams != null)
                {
                    val = (short)fwStatus.ExtParams[i];
                }
                items.Add(new ParamItem() { Name = Enum.GetName(typeof(ExtParams), i), Value = val });
            }
            // A BindingList lets the grid edit the rows under Mono too; a List binds read-only there.
            ExtParamsDataGrid.DataSource = new System.ComponentModel.BindingList<ParamItem>(items) { AllowNew = false, AllowRemove = false };
            // Names identify each row by position and stay fixed; the Value column stays editable.
            ExtParamsDataGrid.Columns[0].ReadOnly = true;
        }

        /// <summary>
        /// Row type of the grid; the code treats Name as column 0 and Value as column 1.
        /// </summary>
        private class ParamItem
        {
            public string Name { get; set; }
            public int Value { get; set; }
        }

        /// <summary>
        /// Walks the values in row order against ranges[i]; the first one out of range shows a
        /// message and throws ArgumentException, which SaveButton_Click catches so nothing is
        /// written. For example 600 in row 1 exceeds max 500 and stops the save.
        /// </summary>
        private void validate(List<ParamsData> datas)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                int v = datas[i].Value;
                if ( v < ranges[i].min)
                {
                    MessageBox.Show("最小値未満を指定しています。value=" + v + ", min=" + ranges[i].min);
                    throw new ArgumentException("最小値未満を指定しています。value=" + v + ", min=" + ranges[i].min);
                }
                else if (v > ranges[i].max)
                {
                    MessageBox.Show("最大値を超えて指定しています。value=" + v + ", max=" + ranges[i].max);
                    throw new ArgumentException("最大値を超えて指定しています。value=" + v + ", max=" + ranges[i].max);
                }
            }
        }

        /// <summary>
        /// Starts editing on a single click instead of a second click or a key press; the index
        /// checks skip header clicks, which report -1.
        /// </summary>
        private void ExtParamsDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && ExtParamsDataGrid.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewTextBoxColumn)))
            {
                ExtParamsDataGrid.BeginEdit(true);
            }
        }

        /// <summary>
        /// Maps columns through ParamsDataMap; ToList runs inside the using block because
        /// GetRecords reads lazily and the reader is closed when the block ends.
        /// </summary>
        public static List<ParamsData> ReadCSV(string fileName)
        {
            using (CsvReader reader = new CsvReader(new StreamReader(fileName)))
            {
                reader.Configuration.RegisterClassMap<ParamsDataMap>();
                return reader.GetRecords<ParamsData>().ToList();
            }
        }

        /// <summary>
        /// Disposing the writer at the end of the block flushes and closes the file.
        /// </summary>
        public static void StoreCSV(List<ParamsData> datas, string fileName)
        {
            using (CsvWriter writer = new CsvWriter(new StreamWriter(fileName)))
            {
                writer.WriteRecords(datas);
            }
        }

        /// <summary>
        /// Asks the firmware for fresh values, then copies them from the status into ParamsData
        /// named by enum index; unlike the grid, values here get no short cast.
        /// </summary>
        public static List<ParamsData> LoadParams()
        {
            FWController.GetExtParamsSync();
            FWStatus fwStatus = FWController.GetFWStatus();
            List<ParamsData> datas = new List<ParamsData>(fwStatus.ExtParams.Length);
            for (int i = 0; i < fwStatus.ExtParams.Length; i++)
            {
                datas.Add(
                    new ParamsData()
                    {
                        Name = Enum.GetName(typeof(ExtParams), i),
                        Value = fwStatus.ExtParams[i]
                    }
                );
            }
            return datas;
        }

        /// <summary>
        /// The ushort cast keeps the low 16 bits, so a signed value of -1000 goes out as 64536, the
        /// register value the grid showed as -1000.
        /// </summary>
        public static void SaveParams(List<ParamsData> datas)
        {
            ushort[] paramsData = new ushort[datas.Count];
            for (int i = 0; i < paramsData.Length; i++)
            {
                paramsData[i] = (ushort)datas[i].Value;
            }
            FWController.SetExtParamsSync(paramsData);
        }

        /// <summary>
        /// Values go to rows by position and the file's Name column is ignored. A file with fewer
        /// rows than the firmware list throws on datas[i] and lands in the catch, leaving the
        /// earlier rows already changed.
        /// </summary>
        private void ReadCSVButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = ShowMessages.get("File_Extensions");
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    List<ParamsData> datas = ReadCSV(openFileDialog.FileName);
                    for (int i = 0; i < fwStatus.ExtParams.Length; i++)
                    {
                        // A 16-bit value shows signed, as Load shows it; a value outside 16 bits,
                        // such as 70000, shows as it is, so Save's range check refuses it.
                        ExtParamsDataGrid[1, i].Value = datas[i].Value >= short.MinValue && datas[i].Value <= ushort.MaxValue ? (short)datas[i].Value : datas[i].Value;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error reading ExtParams file. reason=" + ex.Message);
                    logger.Warn(ex, "Error reading ExtParams Parameter file. reason=" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the grid cells rather than items; ToString followed by int.Parse turns a cell
        /// holding either a short or an int into an int alike.
        /// </summary>
        private void StoreCSVButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            List<ParamsData> datas = new List<ParamsData>();
            for (int i = 0; i < fwStatus.ExtParams.Length; i++)
            {
                ParamsData data = new ParamsData();
                data.Name = this.ExtParamsDataGrid[0, i].Value.ToString();
                data.Value = int.Parse(this.ExtParamsDataGrid[1, i].Value.ToString());
                datas.Add(data);
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "ExtParams.csv";
            saveFileDialog.Filter = ShowMessages.get("File_Extensions");
            saveFileDialog.OverwritePrompt = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                StoreCSV(datas, saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Refreshes from the firmware only while connected; otherwise the grid keeps its values.
        /// Each value shows signed, as in ExtParamsForm_Load.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            try
            {
                if (FWController.IsConnected)
                {
                    FWController.GetExtParamsSync();
                    for (int i = 0; i < fwStatus.ExtParams.Length; i++)
                    {
                        ExtParamsDataGrid[1, i].Value = (short)fwStatus.ExtParams[i];
                    }
                }
            }
            catch (ModbusDataLinkException me)
            {
                // Data-link failures show FWO_204 with the exception text; protocol rejections
                // below show FWO_220 with the function and exception codes.
                MessageBox.Show(Messages.get("FWO_204", me.Message));
                logger.Info(Messages.get("FWO_204", me.Message));
            }
            catch (ModbusApplicationException me)
            {
                MessageBox.Show(Messages.get("FWO_220", me.FunctionCode.ToString(), me.ExceptionCode.ToString()));
                logger.Warn(me, Messages.get("FWO_220", me.FunctionCode.ToString(), me.ExceptionCode.ToString()));
            }
            catch (ArgumentException ae)
            {
                logger.Debug(ae, "Illegal argument");
            }
        }

        /// <summary>
        /// Takes values from items, which carry the grid's edits through the binding, validates
        /// every one before any write, and writes when connected or when the status is in write
        /// mode.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            FWStatus fwStatus = FWController.GetFWStatus();
            try
            {
                List<ParamsData> datas = items.Select(item => { return new ParamsData() { Value = item.Value, Name = item.Name }; }).ToList();
                validate(datas);
                if (FWController.IsConnected || fwStatus.IsWriteMode)
                {
                    SaveParams(datas); ;
                }
            }
            catch (ModbusDataLinkException me)
            {
                MessageBox.Show(Messages.get("FWO_204", me.Message));
                logger.Info(Messages.get("FWO_204", me.Message));
            }
            catch (ModbusApplicationException me)
            {
                MessageBox.Show(Messages.get("FWO_220", me.FunctionCode.ToString(), me.ExceptionCode.ToString()));
                logger.Warn(me, Messages.get("FWO_220", me.FunctionCode.ToString(), me.ExceptionCode.ToString()));
            }
            catch (ArgumentException ae)
            {
                // Range failures arrive here after validate has already shown its message, so they
                // are only logged.
                logger.Debug(ae, "Illegal argument");
            }
        }
    }
}
