/*
 * Shows and edits the eleven mode configuration rows of a connected device in a grid, and moves
 * them between the device, the grid and CSV files. On load, if connected, the form fills the items
 * list from the device status and the stored mode names. It then binds the grid to that list, so
 * grid edits change the same objects the Save button packs and sends. Save and Store as CSV return
 * early while the list is empty, and Load builds the rows first. Failures of the two Modbus
 * exception kinds are shown and logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CsvHelper;
using FWOperator.Common;
using FWOperator.FW;
using FWOperator.Mode;
using FWOperator.Stored;
using NLog;

namespace FWOperator.Form
{
    public class ModeConfigInternalForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// One grid row. Each setting is a 16-bit value so that it fits one word of the 77-word
        /// block that SaveButton_Click sends.
        /// </summary>
        private class ModeConfigItem
        {
            public string Name { get; set; }
            public ushort Id { get; set; }
            public ushort SpeedConfigId { get; set; }
            public ushort WingMotionId { get; set; }
            public ushort ShapeDownId { get; set; }
            public ushort ShapeUpId { get; set; }
            public ushort TunedDataId { get; set; }
            public ushort IsReadOnly { get; set; }
        }

        private IContainer components;
        private DataGridView ModeConfigDataGrid;
        private Button LoadButton;
        private Button SaveButton;
        private TableLayoutPanel tableLayoutPanel1;
        private Button ReadCSVButton;
        private Button StoreCSVButton;

        /// <summary>
        /// Holds the 11 rows once the form has loaded while connected, and stays empty otherwise.
        /// The grid's BindingList wraps this list, so edits in the grid land in these objects.
        /// </summary>
        private readonly List<ModeConfigItem> items = new List<ModeConfigItem>();

        public ModeConfigInternalForm()
        {
            InitializeComponent();
        }

        private void ModeConfigInternalForm_Load(object sender, EventArgs e)
        {
            // The status is read before the connection check. When ModeConfigs is null or holds
            // fewer than 11 entries, every row gets zero settings.
            FWStatus status = FWController.GetFWStatus();
            try
            {
                if (FWController.IsConnected)
                {
                    for (int i=0; i<11; i++)
                    {
                        if (status.ModeConfigs != null && status.ModeConfigs.Count >= 11)
                        {
                            // The narrowing casts keep only the low 16 bits, so a value of 70000
                            // would become 4464.
                            this.items.Add(new ModeConfigItem()
                            {
                                Name = i.ToString(),
                                Id = (ushort)i,
                                SpeedConfigId = (ushort)status.ModeConfigs[i].SpeedConfigId,
                                WingMotionId = (ushort)status.ModeConfigs[i].WingMotionId,
                                ShapeDownId = (ushort)status.ModeConfigs[i].ShapeDownId,
                                ShapeUpId = (ushort)status.ModeConfigs[i].ShapeUpId,
                                TunedDataId = (ushort)status.ModeConfigs[i].TunedDataId,
                                IsReadOnly = (ushort)status.ModeConfigs[i].IsReadOnly
                            });
                        }
                        else
                        {
                            this.items.Add(new ModeConfigItem()
                            {
                                Name = i.ToString(),
                                Id = (ushort)i,
                                SpeedConfigId = 0,
                                WingMotionId = 0,
                                ShapeDownId = 0,
                                ShapeUpId = 0,
                                TunedDataId = 0,
                                IsReadOnly = 0
                            });
                        }
                    }

                    // The device serial selects the stored mode names, which replace the index
                    // names. The names list must hold at least 11 entries.
                    ModeData mode = ModeManager.Get(status.Serial);
                    for (int i=0; i<11; i++)
                    {
                        items[i].Name = mode.Names[i];
                    }
                    // Binding the grid to items means columns follow ModeConfigItem's property
                    // order: 0 Name, 1 Id, 2 SpeedConfigId, 3 WingMotionId, 4 ShapeDownId, 5
                    // ShapeUpId, 6 TunedDataId, 7 IsReadOnly. All column indices used elsewhere in
                    // this form depend on that order.
                    // A BindingList lets the grid edit the rows under Mono too; a List binds read-only there.
                    this.ModeConfigDataGrid.DataSource = new System.ComponentModel.BindingList<ModeConfigItem>(items) { AllowNew = false, AllowRemove = false };
                    // Column 1 is Id, locked so the user can't renumber rows. SaveButton_Click
                    // sends it as the first word of each row.
                    this.ModeConfigDataGrid.Columns[1].ReadOnly = true;
                }
            }
            catch (ModbusMaster.ModbusDataLinkException ex)
            {
                // A data link failure is shown and logged at Info level. An application exception
                // is logged as a warning with its function and exception codes. Any other
                // exception leaves the handler.
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusMaster.ModbusApplicationException ex)
            {
                MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
            }

            // This runs outside the connected branch. When disconnected the grid has no bound
            // columns, so the guard skips the tooltip, which belongs to column 3, WingMotionId.
            if (ModeConfigDataGrid.Columns != null && ModeConfigDataGrid.Columns.Count >= 4)
            {
                ModeConfigDataGrid.Columns[3].ToolTipText = "0~7:制御あり\n8:制御無し";
            }
        }

        private void ReadCSVButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = ShowMessages.get("File_Extensions");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    List<ModeConfigData> datas = ReadCSV(dlg.FileName);

                    // Overwrites all seven numeric columns of the 11 rows, Id included, because
                    // setting Value from code isn't blocked by the column's ReadOnly flag. The
                    // file must hold at least 11 records. Any failure, such as too few records, an
                    // unreadable file or an empty grid, is reported by the catch below.
                    for (int i=0; i<11; i++)
                    {
                        ModeConfigDataGrid[1, i].Value = (ushort)datas[i].Id;
                        ModeConfigDataGrid[2, i].Value = (ushort)datas[i].SpeedConfigId;
                        ModeConfigDataGrid[3, i].Value = (ushort)datas[i].WingMotionId;
                        ModeConfigDataGrid[4, i].Value = (ushort)datas[i].ShapeDownId;
                        ModeConfigDataGrid[5, i].Value = (ushort)datas[i].ShapeUpId;
                        ModeConfigDataGrid[6, i].Value = (ushort)datas[i].TunedDataId;
                        ModeConfigDataGrid[7, i].Value = (ushort)datas[i].IsReadOnly;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error reading FlowControl Parameter file. reason=" + ex.Message);
                    logger.Warn(ex, "Error reading FlowControl Parameter file. reason=" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Parses every record with ModeConfigDataMap and returns them in file order. The count
        /// isn't checked here, and callers index the first 11.
        /// </summary>
        public static List<ModeConfigData> ReadCSV(string fileName)
        {
            using (var reader = new CsvReader(new System.IO.StreamReader(fileName)))
            {
                reader.Configuration.RegisterClassMap<ModeConfigDataMap>();

                return reader.GetRecords<ModeConfigData>().ToList();
            }
        }

        private void StoreCSVButton_Click(object sender, EventArgs e)
        {
            // A form opened while disconnected has no rows to store.
            if (items.Count == 0)
            {
                return;
            }
            var list = new List<ModeConfigData>();
            // Reads the grid cells rather than items, parsing each cell's text. The cells hold
            // ushort values, so uint.Parse accepts them.
            for (int i=0; i<11; i++)
            {
                var item = new ModeConfigData();
                item.Id = uint.Parse(ModeConfigDataGrid[1, i].Value.ToString());
                item.SpeedConfigId = uint.Parse(ModeConfigDataGrid[2, i].Value.ToString());
                item.WingMotionId = uint.Parse(ModeConfigDataGrid[3, i].Value.ToString());
                item.ShapeDownId = uint.Parse(ModeConfigDataGrid[4, i].Value.ToString());
                item.ShapeUpId = uint.Parse(ModeConfigDataGrid[5, i].Value.ToString());
                item.TunedDataId = uint.Parse(ModeConfigDataGrid[6, i].Value.ToString());
                item.IsReadOnly = uint.Parse(ModeConfigDataGrid[7, i].Value.ToString());

                list.Add(item);
            }
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "ModeConfig.csv";
            dlg.Filter = ShowMessages.get("File_Extensions");
            dlg.OverwritePrompt = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The list is written only after the user confirms a file; cancelling drops it.
                ModeConfigInternalForm.StoreCSV(list, dlg.FileName);
            }
        }

        /// <summary>
        /// Writes with CsvHelper's default mapping of ModeConfigData, not ModeConfigDataMap.
        /// ReadCSV reads files back with that map, so the map's column names must match what is
        /// written here.
        /// </summary>
        public static void StoreCSV(List<ModeConfigData> datas, string fileName)
        {
            using (var writer = new CsvWriter(new System.IO.StreamWriter(fileName)))
            {
                writer.WriteRecords(datas);
            }
        }

        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The device is read first, so a failed read leaves an empty form without rows. If
                // the load handler then builds the rows, the device status is read a second time.
                var datas = LoadParams();
                // A form opened while disconnected gets its rows now, once connected.
                if (items.Count == 0)
                {
                    ModeConfigInternalForm_Load(sender, e);
                }
                // A null result from the controller, or no rows while disconnected, leaves the
                // grid untouched.
                if (datas != null && items.Count > 0)
                {
                    // Id (column 1) is kept as is; only the six setting columns are refreshed from
                    // the device, and the result must have at least 11 entries.
                    // The bound columns are ushort, and Mono's grid sets a cell without converting.
                    for (int i=0; i<11; i++)
                    {
                        ModeConfigDataGrid[2, i].Value = (ushort)datas[i].SpeedConfigId;
                        ModeConfigDataGrid[3, i].Value = (ushort)datas[i].WingMotionId;
                        ModeConfigDataGrid[4, i].Value = (ushort)datas[i].ShapeDownId;
                        ModeConfigDataGrid[5, i].Value = (ushort)datas[i].ShapeUpId;
                        ModeConfigDataGrid[6, i].Value = (ushort)datas[i].TunedDataId;
                        ModeConfigDataGrid[7, i].Value = (ushort)datas[i].IsReadOnly;
                    }
                }
            }
            catch (ModbusMaster.ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusMaster.ModbusApplicationException ex)
            {
                MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
            }
        }

        /// <summary>
        /// Reads the settings synchronously. This method has no catch, so Modbus exceptions reach
        /// the caller.
        /// </summary>
        public static List<ModeConfigData> LoadParams()
        {
            return FWController.GetModeConfigParamsSync();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // A form opened while disconnected has no rows, and nothing read to write back.
            if (items.Count == 0)
            {
                return;
            }
            try
            {
                // Packs 11 rows of 7 words, with row i at words i*7 to i*7+6 in property order.
                // For example, row 3's TunedDataId goes to word 26 and row 10's IsReadOnly to word
                // 76, the last one. Values come from items, so they include grid edits and values
                // read from CSV.
                ushort[] datas = new ushort[77];
                for (int i = 0; i < 11; i++)
                {
                    datas[i * 7] = items[i].Id;
                    datas[i * 7 + 1] = items[i].SpeedConfigId;
                    datas[i * 7 + 2] = items[i].WingMotionId;
                    datas[i * 7 + 3] = items[i].ShapeDownId;
                    datas[i * 7 + 4] = items[i].ShapeUpId;
                    datas[i * 7 + 5] = items[i].TunedDataId;
                    datas[i * 7 + 6] = items[i].IsReadOnly;
                }

                SaveParams(datas);
            }
            catch (ModbusMaster.ModbusDataLinkException ex)
            {
                MessageBox.Show(Messages.get("FWO_204", ex.Message));
                logger.Info(Messages.get("FWO_204", ex.Message));
            }
            catch (ModbusMaster.ModbusApplicationException ex)
            {
                MessageBox.Show(Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
                logger.Warn(ex, Messages.get("FWO_220", ex.FunctionCode.ToString(), ex.ExceptionCode.ToString()));
            }
        }

        public static void SaveParams(ushort[] datas)
        {
            FWController.SetModeConfigParamsSync(datas);
        }

        /// <summary>
        /// Uses the same 77-word layout as SaveButton_Click. The list needs at least 11 entries,
        /// and each value is cut to its low 16 bits.
        /// </summary>
        public static void SaveParams(List<ModeConfigData> datas)
        {
            ushort[] d = new ushort[77];
            for (int i = 0; i < 11; i++)
            {
                d[i * 7] = (ushort)datas[i].Id;
                d[i * 7 + 1] = (ushort)datas[i].SpeedConfigId;
                d[i * 7 + 2] = (ushort)datas[i].WingMotionId;
                d[i * 7 + 3] = (ushort)datas[i].ShapeDownId;
                d[i * 7 + 4] = (ushort)datas[i].ShapeUpId;
                d[i * 7 + 5] = (ushort)datas[i].TunedDataId;
                d[i * 7 + 6] = (ushort)datas[i].IsReadOnly;
            }

            FWController.SetModeConfigParamsSync(d);
        }

        private void ModeConfigDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give index -1 and are skipped. For text columns, editing starts on a
            // single click with the cell's text selected.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && ModeConfigDataGrid.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewTextBoxColumn)))
            {
                ModeConfigDataGrid.BeginEdit(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Spreads the grid across all five table columns of the first row and puts the four
        /// buttons in the fixed 90-pixel columns of the second row. The first column takes the
        /// remaining width. It also wires every event handler, the form's Load included.
        /// </summary>
        private void InitializeComponent()
        {
            this.ModeConfigDataGrid = new DataGridView();
            this.LoadButton = new Button();
            this.SaveButton = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ReadCSVButton = new Button();
            this.StoreCSVButton = new Button();
            ((ISupportInitialize)(this.ModeConfigDataGrid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // ModeConfigDataGrid
            //
            this.ModeConfigDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ModeConfigDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.ModeConfigDataGrid, 5);
            this.ModeConfigDataGrid.Dock = DockStyle.Fill;
            this.ModeConfigDataGrid.Location = new Point(3, 3);
            this.ModeConfigDataGrid.Name = "ModeConfigDataGrid";
            this.ModeConfigDataGrid.RowTemplate.Height = 21;
            this.ModeConfigDataGrid.Size = new Size(462, 253);
            this.ModeConfigDataGrid.TabIndex = 0;
            this.ModeConfigDataGrid.CellClick += new DataGridViewCellEventHandler(this.ModeConfigDataGrid_CellClick);
            //
            // LoadButton
            //
            this.LoadButton.Dock = DockStyle.Fill;
            this.LoadButton.Location = new Point(291, 262);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new Size(84, 24);
            this.LoadButton.TabIndex = 3;
            this.LoadButton.Text = "Load";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new EventHandler(this.LoadButton_Click);
            //
            // SaveButton
            //
            this.SaveButton.Dock = DockStyle.Fill;
            this.SaveButton.Location = new Point(381, 262);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(84, 24);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.Controls.Add(this.ModeConfigDataGrid, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LoadButton, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.SaveButton, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.ReadCSVButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.StoreCSVButton, 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 259F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new Size(468, 295);
            this.tableLayoutPanel1.TabIndex = 2;
            //
            // ReadCSVButton
            //
            this.ReadCSVButton.Location = new Point(111, 262);
            this.ReadCSVButton.Name = "ReadCSVButton";
            this.ReadCSVButton.Size = new Size(84, 24);
            this.ReadCSVButton.TabIndex = 1;
            this.ReadCSVButton.Text = "ReadCSV";
            this.ReadCSVButton.UseVisualStyleBackColor = true;
            this.ReadCSVButton.Click += new EventHandler(this.ReadCSVButton_Click);
            //
            // StoreCSVButton
            //
            this.StoreCSVButton.Location = new Point(201, 262);
            this.StoreCSVButton.Name = "StoreCSVButton";
            this.StoreCSVButton.Size = new Size(84, 24);
            this.StoreCSVButton.TabIndex = 2;
            this.StoreCSVButton.Text = "Store as CSV";
            this.StoreCSVButton.UseVisualStyleBackColor = true;
            this.StoreCSVButton.Click += new EventHandler(this.StoreCSVButton_Click);
            //
            // ModeConfigInternalForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(468, 295);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ModeConfigInternalForm";
            this.Text = "ModeConfigForm";
            this.Load += new EventHandler(this.ModeConfigInternalForm_Load);
            ((ISupportInitialize)(this.ModeConfigDataGrid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
