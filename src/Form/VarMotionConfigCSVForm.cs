/*
 * Shows the variable-motion configs held in the device in an editable grid, reads them one config
 * at a time through FWController, writes them back, and saves or loads them as CSV with CsvHelper.
 * The private show() sets the shared datas list from a device load or a CSV read, and Save and
 * Store CSV use that list as it is. The form reads the device on open only if already connected. A
 * null register block from the controller makes LoadParams return null, and Load then keeps the
 * current grid. Modbus errors are reported by message box and log.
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
    /// The variable-motion configs stored in the device (8 × 58 registers), as a grid and as CSV.
    /// VarMotionConfigForm edits only the RAM copy of the selected mode's config.
    /// </summary>
    public partial class VarMotionConfigCSVForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Limits the load loop only. SaveParams writes as many configs as the list holds.
        /// </summary>
        private const int VAR_MOTION_CONFIG_COUNT = FWConnectorExt.VarMotionConfigCount;

        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The rows the grid edits; Save and Store CSV take them as they are.
        /// </summary>
        private List<VarMotionConfigData> datas;

        public VarMotionConfigCSVForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If not connected, datas stays null, and Save and Store CSV are no-ops until a load or
        /// CSV read.
        /// </summary>
        private void VarMotionConfigCSVForm_Load(object sender, EventArgs e)
        {
            if (FWController.IsConnected)
            {
                // Reusing the click handler keeps error reporting in one place for both the
                // automatic and the manual load.
                LoadButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Grid edits change the VarMotionConfigData objects that datas holds, so Save sends
        /// exactly what the grid shows.
        /// </summary>
        private void show(List<VarMotionConfigData> list)
        {
            datas = list;
            // A BindingList lets the grid edit the rows under Mono too; a List binds read-only there.
            VarMotionConfigDataGrid.DataSource = new BindingList<VarMotionConfigData>(datas);
            // Column 0 is Id, the config's number.
            VarMotionConfigDataGrid.Columns[0].ReadOnly = true;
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
        /// Configs are written in list order. If config k fails, configs 0 to k-1 are already on
        /// the device.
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
        /// Because show is called only after ReadCSV succeeds, a bad file leaves datas and the grid
        /// unchanged.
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
                    MessageBox.Show("Error reading VarMotionConfig file. reason=" + ex.Message);
                    logger.Warn(ex, "Error reading VarMotionConfig file. reason=" + ex.Message);
                }
            }
        }

        private void StoreCSVButton_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();
            dlg.FileName = "VarMotionConfig.csv";
            dlg.Filter = ShowMessages.get("File_Extensions");
            dlg.OverwritePrompt = true;
            // With no data loaded, the && stops before the dialog is shown.
            if (datas != null && dlg.ShowDialog() == DialogResult.OK)
            {
                StoreCSV(datas, dlg.FileName);
            }
        }

        /// <summary>
        /// Reads the 8 stored configs from the device; Modbus exceptions go to the caller.
        /// Returns null while disconnected.
        /// </summary>
        public static List<VarMotionConfigData> LoadParams()
        {
            var datas = new List<VarMotionConfigData>();
            for (ushort id = 0; id < VAR_MOTION_CONFIG_COUNT; id++)
            {
                // One request per config, in id order starting at 0.
                ushort[] regs = FWController.GetVarMotionConfigParamsSync(id);
                if (regs == null)
                {
                    // Any configs already read are dropped, so the caller gets either a full list
                    // or null.
                    return null;
                }
                var data = new VarMotionConfigData();
                // Copies only the first GetSize registers, so regs must hold at least that many or
                // the indexing throws.
                for (int i = 0; i < VarMotionConfigData.GetSize(); i++)
                {
                    // Each register is passed to Set in order, with register i as field index i.
                    data.Set(i, regs[i]);
                }
                datas.Add(data);
            }
            return datas;
        }

        /// <summary>
        /// Writes config i of the list to stored config i.
        /// </summary>
        public static void SaveParams(List<VarMotionConfigData> datas)
        {
            for (int id = 0; id < datas.Count; id++)
            {
                // A fresh buffer per config, sized by VarMotionConfigData.GetSize.
                var values = new ushort[VarMotionConfigData.GetSize()];
                for (int i = 0; i < values.Length; i++)
                {
                    // The cast keeps the low 16 bits of each value. An int value of -1 becomes
                    // 65535.
                    values[i] = (ushort)datas[id].Get(i);
                }
                // The loop index, not any Id field in the row, is the target config number.
                FWController.SetVarMotionConfigParamsSync((ushort)id, values);
            }
        }

        public static List<VarMotionConfigData> ReadCSV(string fileName)
        {
            using (var reader = new CsvReader(new StreamReader(fileName)))
            {
                reader.Configuration.RegisterClassMap<VarMotionConfigDataMap>();
                // GetRecords reads lazily, so ToList has to finish before the using block closes
                // the stream.
                return reader.GetRecords<VarMotionConfigData>().ToList();
            }
        }

        public static void StoreCSV(List<VarMotionConfigData> datas, string fileName)
        {
            // The same class map as ReadCSV fixes the column layout, so a stored file reads back.
            // StreamWriter replaces any existing file of that name.
            using (var writer = new CsvWriter(new StreamWriter(fileName)))
            {
                writer.Configuration.RegisterClassMap<VarMotionConfigDataMap>();
                writer.WriteRecords(datas);
            }
        }
    }
}
