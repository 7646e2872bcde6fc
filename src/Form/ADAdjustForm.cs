/*
 * Shows each analog input's raw reading next to its two conversion constants in an editable grid
 * and writes edited constants back to the device. Load reads the internal input registers and the
 * whole Params block, builds one InputItem per entry of the three parallel tables and binds them
 * to the grid. Save reads the Params block again, puts the grid's constants into it and writes the
 * whole block back. The items list is shared between the two handlers, so Save does nothing until
 * a Load has succeeded. Modbus link and application errors are shown and logged instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FWOperator.Common;
using FWOperator.FW;
using ModbusMaster;
using NLog;
using static FWOperator.FW.FWConnectorExt;

namespace FWOperator.Form
{
    /// <summary>
    /// Analog input (A/D) adjustment: each analog input's raw value beside the constants A and B
    /// that convert it (B signed).
    /// </summary>
    public partial class ADAdjustForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// One grid row. The grid builds its columns from these four properties, and Load locks the
        /// first two so that only the constants can be edited.
        /// </summary>
        private class InputItem
        {
            public string Name { get; set; }
            public int Raw { get; set; }
            public int ConstA { get; set; }
            public int ConstB { get; set; }
        }

        // Row i shows inputs[i] and its constants constsA[i], constsB[i].
        private static readonly InputRegisterInternal[] inputs =
        {
            InputRegisterInternal.ANALOG_FMETER,
            InputRegisterInternal.ANALOG_FMETER_EXT,
            InputRegisterInternal.ANALOG_PSENSOR,
            InputRegisterInternal.ANALOG_PSENSOR_EXT,
            InputRegisterInternal.ANALOG_VOLUME
        };
        /// <summary>
        /// The three tables are parallel: index i in inputs, constsA and constsB describes the same
        /// row. They must keep the same length and order, or Load and Save will pair a reading with
        /// another input's constants.
        /// </summary>
        private static readonly Params[] constsA =
        {
            Params.FMETER_CONST_A,
            Params.FMETER_EXT_CONST_A,
            Params.PSENSOR_CONST_A,
            Params.PSENSOR_EXT_CONST_A,
            Params.VOLUME_CONST_A
        };
        private static readonly Params[] constsB =
        {
            Params.FMETER_CONST_B,
            Params.FMETER_EXT_CONST_B,
            Params.PSENSOR_CONST_B,
            Params.PSENSOR_EXT_CONST_B,
            Params.VOLUME_CONST_B
        };

        /// <summary>
        /// Set only by a successful Load and null until then, which Save checks.
        /// </summary>
        private List<InputItem> items;

        public ADAdjustForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads automatically only when connected, so opening the form offline shows an empty grid
        /// instead of an error.
        /// </summary>
        private void ADAdjustForm_Load(object sender, EventArgs e)
        {
            if (FWController.IsConnected)
            {
                LoadButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Reads the raw inputs and the constants again; unsaved edits are dropped.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                ushort[] raw = FWController.GetInputInternalSync();
                ushort[] p = FWController.GetParamsSync();
                items = new List<InputItem>();
                for (int i = 0; i < inputs.Length; i++)
                {
                    // The enum values are used directly as indexes into the register arrays. B is
                    // read through short, so a stored word of 0xFFFF appears as -1, while A stays
                    // unsigned (0 to 65535).
                    items.Add(new InputItem
                    {
                        Name = inputs[i].ToString(),
                        Raw = raw[(int)inputs[i]],
                        ConstA = p[(int)constsA[i]],
                        ConstB = (short)p[(int)constsB[i]]
                    });
                }
                // A BindingList lets the grid edit the rows under Mono too; a List binds read-only there.
                InputDataGrid.DataSource = new BindingList<InputItem>(items);
                InputDataGrid.Columns[0].ReadOnly = true;
                InputDataGrid.Columns[1].ReadOnly = true;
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
        /// Writes the Params block back with the edited constants in it.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (items != null)
                {
                    // Starts from a fresh copy of the whole block, so every parameter outside the
                    // five pairs is written back with its current value. Editing a clone leaves
                    // the array that GetParamsSync returned untouched.
                    ushort[] p = (ushort[])FWController.GetParamsSync().Clone();
                    for (int i = 0; i < items.Count; i++)
                    {
                        // The ushort casts are unchecked by default: -1 in B is stored as 0xFFFF,
                        // which restores what Load read, and a value above 65535 in A wraps, e.g.
                        // 70000 becomes 4464.
                        p[(int)constsA[i]] = (ushort)items[i].ConstA;
                        p[(int)constsB[i]] = (ushort)items[i].ConstB;
                    }
                    FWController.SetParamsSync(p);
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
    }
}
