/*
 * Shows the device's speed configs in an editable grid, reads them from and writes them to the
 * device through FWController, and moves them to and from CSV files with CsvHelper. Load, Read CSV
 * and Show all go through show(), which sets the shared datas list, so Save and Store CSV do
 * nothing until one of them has run. The form loads from the device on its own only when a
 * connection is already open. Modbus errors from the button handlers are shown in a message box
 * and logged, and any error while reading a CSV is caught the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CsvHelper;
using FWOperator.Common;
using FWOperator.FW;
using FWOperator.Stored;
using ModbusMaster;
using NLog;

namespace FWOperator.Form
{
    /// <summary>
    /// 振動数設定画面 (10件 × 14レジスタ)
    /// </summary>
    public partial class SpeedConfigForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The rows the grid edits; Save and Store CSV take them as they are.
        /// </summary>
        private List<SpeedConfigData> datas;

        public SpeedConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When not connected, the grid stays empty and datas stays null until a CSV is read or
        /// Load is pressed.
        /// </summary>
        private void SpeedConfigForm_Load(object sender, EventArgs e)
        {
            if (FWController.IsConnected)
            {
                // Calls the button handler rather than LoadParams, so an automatic load gets the
                // same Modbus error handling as a manual one.
                LoadButton_Click(sender, e);
            }
        }

        /// <summary>
        /// The grid edits the same SpeedConfigData objects that datas holds, so an edit is seen by
        /// Save and Store CSV without any copy step.
        /// </summary>
        private void show(List<SpeedConfigData> list)
        {
            datas = list;
            // A BindingList lets the grid edit the rows under Mono too; a List binds read-only there.
            SpeedConfigDataGrid.DataSource = new BindingList<SpeedConfigData>(datas);
            // Column 0 is Id, the config's number.
            SpeedConfigDataGrid.Columns[0].ReadOnly = true;
        }

        /// <summary>
        /// If the read fails, the grid and datas keep their previous rows. Link errors are logged
        /// at Info, and device-reported errors at Warn with their function and exception codes.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                show(LoadParams());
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
        /// Rows go out in list order. If the write fails at row k, rows 0 to k-1 have already been
        /// written to the device.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (datas != null)
                {
                    SaveParams(datas);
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
        /// show is reached only after ReadCSV returns, so a missing or malformed file leaves the
        /// current rows in place.
        /// </summary>
        private void ReadCSVButton_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = ShowMessages.get("File_Extensions");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The grid shows the file's rows; Save writes them to the device.
                    show(ReadCSV(dlg.FileName));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error reading SpeedConfig file. reason=" + ex.Message);
                    logger.Warn(ex, "Error reading SpeedConfig file. reason=" + ex.Message);
                }
            }
        }

        private void StoreCSVButton_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();
            dlg.FileName = "SpeedConfig.csv";
            dlg.Filter = ShowMessages.get("File_Extensions");
            dlg.OverwritePrompt = true;
            // The && short-circuits, so with nothing loaded the dialog is never opened.
            if (datas != null && dlg.ShowDialog() == DialogResult.OK)
            {
                StoreCSV(datas, dlg.FileName);
            }
        }

        /// <summary>
        /// Reads the 10 speed configs from the device; Modbus exceptions go to the caller.
        /// </summary>
        public static List<SpeedConfigData> LoadParams()
        {
            // The sync request runs first, and the list returned is whatever the controller's
            // status holds after it.
            FWController.GetSpeedConfigParamsSync();
            return FWController.GetFWStatus().SpeedConfigs;
        }

        /// <summary>
        /// Writes one speed config; ConstB goes out as its 16-bit two's complement.
        /// </summary>
        public static void SaveParam(int id, SpeedConfigData data)
        {
            // One ushort per register, with the count taken from SpeedConfigData.GetSize.
            var values = new ushort[SpeedConfigData.GetSize()];
            for (int i = 0; i < values.Length; i++)
            {
                // An unchecked cast keeps the low 16 bits, so an int value of -3 goes out as 65533
                // and 70000 as 4464.
                values[i] = (ushort)data.Get(i);
            }
            FWController.SetSpeedConfigParamsSync((ushort)id, values);
        }

        /// <summary>
        /// The row's position in the list, not its Id column, picks the target config. A CSV with
        /// reordered rows writes each row to the slot it occupies in the file.
        /// </summary>
        public static void SaveParams(List<SpeedConfigData> datas)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                SaveParam(i, datas[i]);
            }
        }

        public static List<SpeedConfigData> ReadCSV(string fileName)
        {
            using (var reader = new CsvReader(new StreamReader(fileName)))
            {
                reader.Configuration.RegisterClassMap<SpeedConfigDataMap>();
                // GetRecords is lazy, so ToList must run inside the using block while the stream
                // is still open.
                return reader.GetRecords<SpeedConfigData>().ToList();
            }
        }

        /// <summary>
        /// Uses the same class map as ReadCSV, so a stored file reads back with matching columns.
        /// StreamWriter creates the file or overwrites an existing one.
        /// </summary>
        public static void StoreCSV(List<SpeedConfigData> datas, string fileName)
        {
            using (var writer = new CsvWriter(new StreamWriter(fileName)))
            {
                writer.Configuration.RegisterClassMap<SpeedConfigDataMap>();
                writer.WriteRecords(datas);
            }
        }
    }
}
