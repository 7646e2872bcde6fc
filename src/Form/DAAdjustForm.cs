/*
 * Lets the user set the analog output mode and edit the full-scale and zero constants of the flow
 * and pressure outputs. Load reads the Params block and the internal holding registers, puts the
 * current mode into the spinner and binds two OutputItem rows to the grid. The mode button writes
 * the mode on its own, independent of the grid, and Save writes the two constant pairs. Every
 * device call catches Modbus link and application errors, then shows and logs them.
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
    /// Analog output (D/A) adjustment: the output mode, and for the flow and pressure outputs the
    /// analog output value at full scale (CONST_A) and at zero (CONST_B).
    /// </summary>
    public partial class DAAdjustForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// One grid row. Name is locked after binding, and FullScale and Zero stay editable.
        /// </summary>
        private class OutputItem
        {
            public string Name { get; set; }
            public int FullScale { get; set; }
            public int Zero { get; set; }
        }

        /// <summary>
        /// Row 0 is the flow output, row 1 the pressure output.
        /// </summary>
        private List<OutputItem> items;

        public DAAdjustForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads from the device only when connected; otherwise items stays null and Save does
        /// nothing.
        /// </summary>
        private void DAAdjustForm_Load(object sender, EventArgs e)
        {
            if (FWController.IsConnected)
            {
                LoadButton_Click(sender, e);
            }
        }

        private void LoadButton_Click(object sender, EventArgs e)
        {
            try
            {
                ushort[] p = FWController.GetParamsSync();
                ushort[] h = FWController.GetHoldingResisterInternalsSync();
                // The spinner allows 0 to 65535, so any 16-bit register value fits without an
                // out-of-range exception from the Value setter.
                ModeUpDown.Value = h[(int)HoldingRegisterInternal.ANALOG_OUT_MODE];
                // Both constants are read as unsigned words (0 to 65535), unlike the signed B
                // constants of the A/D form. Save relies on this row order.
                items = new List<OutputItem>
                {
                    new OutputItem { Name = "Flow", FullScale = p[(int)Params.FLOW_OUT_CONST_A], Zero = p[(int)Params.FLOW_OUT_CONST_B] },
                    new OutputItem { Name = "Pressure", FullScale = p[(int)Params.PRESS_OUT_CONST_A], Zero = p[(int)Params.PRESS_OUT_CONST_B] }
                };
                // A BindingList lets the grid edit the rows under Mono too; a List binds read-only there.
                OutputDataGrid.DataSource = new BindingList<OutputItem>(items);
                OutputDataGrid.Columns[0].ReadOnly = true;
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

        private void ModeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends only the spinner's current value; the grid's constants are not written
                // here.
                FWController.SetAnalogOutModeSync((int)ModeUpDown.Value);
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

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (items != null)
                {
                    // Flow is written before pressure in two separate calls, so if the second call
                    // fails, the flow constants may already be stored on the device. The ushort
                    // casts wrap values outside 0 to 65535, e.g. -1 becomes 65535.
                    FWController.SetFlowOutConstsSync((ushort)items[0].FullScale, (ushort)items[0].Zero);
                    FWController.SetPressOutConstsSync((ushort)items[1].FullScale, (ushort)items[1].Zero);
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
