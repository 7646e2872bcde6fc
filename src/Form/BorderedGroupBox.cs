/*
 * Draws a group box whose frame and caption are painted by OnPaint. OnPaint clears the area to
 * BackColor, draws a solid frame on all four sides in BorderColor at BorderWidth, then paints the
 * caption at LabelIndent over a back-coloured patch. Each property setter calls Invalidate so the
 * next paint uses the new value, and the constructor turns on double buffering.
 */
using System.Drawing;
using System.Windows.Forms;
using System;

namespace FWOperator.Form
{
    public class BorderedGroupBox : GroupBox
    {
        private System.ComponentModel.IContainer components;
        private Color _borderColor = Color.Black;
        private int _borderWidth = 1;
        /// <summary>
        /// Caption offset: zero or positive counts from the left edge, negative from the right
        /// edge. OnPaint clamps it to the frame width.
        /// </summary>
        private int _textIndent = 10;
        public BorderedGroupBox()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }
        public int BorderWidth
        {
            get => _borderWidth;
            set
            {
                // Zero or negative widths are ignored and keep the old width, and larger ones are
                // capped, so 25 becomes 10.
                if (value > 0)
                {
                    _borderWidth = Math.Min(value, 10);
                    this.Invalidate();
                }
            }
        }
        public int LabelIndent
        {
            get => _textIndent;
            set
            {
                _textIndent = value;
                this.Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var g = e.Graphics;
            // Set BackGround Erea
            g.Clear(this.BackColor);

            // Draw Frame
            var strSize = g.MeasureString(this.Text, this.Font);
            // The frame starts half a caption height down, so the caption straddles its top line.
            var frameRec = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y + (int)(strSize.Height / 2), this.ClientRectangle.Width - 1, this.ClientRectangle.Height - (int)(strSize.Height / 2) - 1);
            ControlPaint.DrawBorder(g, frameRec, _borderColor, _borderWidth, ButtonBorderStyle.Solid, _borderColor, _borderWidth, ButtonBorderStyle.Solid, _borderColor, _borderWidth, ButtonBorderStyle.Solid, _borderColor, _borderWidth, ButtonBorderStyle.Solid);

            // Draw String
            Brush tBrush = new SolidBrush(this.ForeColor);
            Brush bBrush = new SolidBrush(this.BackColor);

            if (this.Text.Length > 0)
            {
                var recWidth = frameRec.Width;
                var indent = _textIndent < 0
                    ? Math.Max(0 - recWidth, _textIndent)
                    : Math.Min(recWidth, _textIndent);
                // A negative indent counts back from the right edge. With frame width 200, indent
                // -10 and caption width 50, the caption starts at 200 - 10 - 50 = 140.
                indent = (indent < 0) ? (frameRec.Width + indent) - (int)strSize.Width : indent;
                // The back-coloured patch hides the frame line behind the caption.
                g.FillRectangle(bBrush, indent, 0, strSize.Width, strSize.Height);
                g.DrawString(this.Text, this.Font, tBrush, indent, 0);
            }
            tBrush.Dispose();
            bBrush.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
