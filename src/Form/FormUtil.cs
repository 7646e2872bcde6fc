/*
 * Static helpers that put buttons, menu items and numeric spinners into consistent enabled,
 * selected or clamped states.
 */
using FWOperator.Config;
using System.Windows.Forms;

namespace FWOperator.Form
{
    public class FormUtil
    {
        /// <summary>
        /// Also clears any custom back color, so a highlighted button returns to the system style.
        /// </summary>
        public static void DisableButton(Button button)
        {
            button.Enabled = false;
            button.BackColor = System.Drawing.Color.Empty;
            button.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Marks the current choice by making it unclickable, and keeps its back color.
        /// </summary>
        public static void SelectButton(Button button)
        {
            button.Enabled = false;
        }

        public static void EnableButton(Button button)
        {
            button.Enabled = true;
        }

        public static void SelectMenu(ToolStripMenuItem menu)
        {
            menu.Enabled = false;
            menu.Checked = true;
        }

        public static void EnableMenu(ToolStripMenuItem menu)
        {
            menu.Enabled = true;
            menu.Checked = false;
        }

        public static void DisableMenu(ToolStripMenuItem menu)
        {
            menu.Enabled = false;
        }

        /// <summary>
        /// Clamps the value before assigning it, since setting Value outside Minimum..Maximum
        /// throws. With a range of 0..100, 150 becomes 100.
        /// </summary>
        public static void SetNumericUpDown(NumericUpDown upDown, decimal value)
        {
            if (value > upDown.Maximum)
            {
                value = upDown.Maximum;
            }
            else if (value < upDown.Minimum)
            {
                value = upDown.Minimum;
            }
            upDown.Value = value;
        }
    }
}
