/*
 * Shows the device's tuned-data blocks in an editable grid, fetches and writes them block by block
 * through FWController, and imports or exports them as CSV with CsvHelper. Load, Read CSV and Show
 * set the shared datas list through show(), and Save and Store CSV act only once it is set. On
 * form load the device is read only if already connected. LoadParams returns null when any block
 * read returns null, and Load then leaves the grid as it was. Modbus errors are shown and logged
 * in each handler.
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
    /// TunedData設定画面 (11件 × 9レジスタ、10番は固定モード用)
    /// </summary>
    public partial class TunedDataForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Bounds only the load loop. Save writes however many rows the list holds, whether they
        /// came from the device or from a CSV.
        /// </summary>
        private const int TUNED_DATA_COUNT = FWConnectorExt.TunedDataCount;

        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The rows the grid edits; Save and Store CSV take them as they are. Row 10 is the fixed
        /// mode's block, which FWController.SaveFixedModeData also writes.
        /// </summary>
        private List<TunedData> datas;

        public TunedDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Without a connection the grid starts empty and datas stays null, so Save and Store CSV
        /// do nothing until rows are loaded or read.
        /// </summary>
        private void TunedDataForm_Load(object sender, EventArgs e)
        {
            if (FWController.IsConnected)
            {
                // Routing through the handler gives the automatic load the same Modbus error
                // reporting as the button.
                LoadButton_Click(sender, e);
            }
        }

        /// <summary>
        /// The grid edits the TunedData objects held in datas, including row 10, which Save writes
        /// back like any other row.
        /// </summary>
        private void show(List<TunedData> list)
        {
            datas = list;
            // A BindingList lets the grid edit the rows under Mono too; a List binds read-only there.
            TunedDataGrid.DataSource = new BindingList<TunedData>(datas);
            // Column 0 is Id, the block's number.
            TunedDataGrid.Columns[0].ReadOnly = true;
        }

        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A null result (disconnected) leaves the grid untouched.
                var list = LoadParams();
                if (list != null)
                {
                    show(list);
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
        /// Rows are written in order. A failure at row k leaves rows 0 to k-1 already written.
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
        /// A read error leaves the previous rows, because show runs only after ReadCSV returns.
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
                    MessageBox.Show("Error reading TunedData file. reason=" + ex.Message);
                    logger.Warn(ex, "Error reading TunedData file. reason=" + ex.Message);
                }
            }
        }

        private void StoreCSVButton_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();
            dlg.FileName = "TunedData.csv";
            dlg.Filter = ShowMessages.get("File_Extensions");
            dlg.OverwritePrompt = true;
            // With datas null the condition short-circuits and no dialog appears.
            if (datas != null && dlg.ShowDialog() == DialogResult.OK)
            {
                StoreCSV(datas, dlg.FileName);
            }
        }

        /// <summary>
        /// Reads the 11 tuned-data blocks from the device; Modbus exceptions go to the caller.
        /// Returns null while disconnected.
        /// </summary>
        public static List<TunedData> LoadParams()
        {
            // Blocks are read one request at a time, in id order from 0.
            var datas = new List<TunedData>();
            for (ushort id = 0; id < TUNED_DATA_COUNT; id++)
            {
                ushort[] regs = FWController.GetTunedDataParamsSync(id);
                if (regs == null)
                {
                    // Blocks read before the null one are discarded, so the caller never gets a
                    // partial list.
                    return null;
                }
                // The TunedData constructor takes the raw registers of one block.
                datas.Add(new TunedData(regs));
            }
            return datas;
        }

        public static void SaveParam(int id, TunedData data)
        {
            // The buffer length comes from TunedData.GetSize, not from the length of the registers
            // first read.
            var values = new ushort[TunedData.GetSize()];
            for (int i = 0; i < values.Length; i++)
            {
                // GetUshort yields the register value itself, so no cast is needed here.
                values[i] = data.GetUshort(i);
            }
            FWController.SetTunedDataParamsSync((ushort)id, values);
        }

        /// <summary>
        /// The list position becomes the block id. Row 0 goes to block 0, and an 11-row list ends
        /// by writing row 10 to block 10.
        /// </summary>
        public static void SaveParams(List<TunedData> datas)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                SaveParam(i, datas[i]);
            }
        }

        public static List<TunedData> ReadCSV(string fileName)
        {
            using (var reader = new CsvReader(new StreamReader(fileName)))
            {
                reader.Configuration.RegisterClassMap<TunedDataMap>();
                // ToList forces every record to be read before the using block disposes the
                // reader.
                return reader.GetRecords<TunedData>().ToList();
            }
        }

        public static void StoreCSV(List<TunedData> datas, string fileName)
        {
            // Writes with the same map that ReadCSV reads with, so a stored file loads back
            // unchanged.
            using (var writer = new CsvWriter(new StreamWriter(fileName)))
            {
                writer.Configuration.RegisterClassMap<TunedDataMap>();
                writer.WriteRecords(datas);
            }
        }
    }
}
