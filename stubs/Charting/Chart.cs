// Replacement written for FWOperator: a stand-in for the chart control of
// System.Windows.Forms.DataVisualization, whose Mono build is not implemented. It holds only the
// members FWOperator uses, with the same names, and draws line series on a plain grid: the first
// chart area only, series on the primary or secondary Y axis, with circle markers where asked.
// Scroll bars, cursors, legends and titles other than the X axis title are kept and not drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisType
    {
        Primary,
        Secondary
    }

    public enum SeriesChartType
    {
        Point,
        FastPoint,
        Bubble,
        Line
    }

    public enum MarkerStyle
    {
        None,
        Square,
        Circle
    }

    /// <summary>
    /// A collection whose items are also found by their Name, as chart.Series["Measure"].
    /// </summary>
    public class NamedCollection<T> : Collection<T> where T : class
    {
        private readonly Func<T, string> name;

        internal NamedCollection(Func<T, string> name)
        {
            this.name = name;
        }

        public T this[string key]
        {
            get
            {
                T item = this.FirstOrDefault(i => name(i) == key);
                if (item == null)
                {
                    throw new ArgumentException("No chart element named " + key);
                }
                return item;
            }
        }
    }

    public class ChartAreaCollection : NamedCollection<ChartArea>
    {
        internal ChartAreaCollection() : base(a => a.Name) { }
    }

    public class LegendCollection : NamedCollection<Legend>
    {
        internal LegendCollection() : base(l => l.Name) { }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
        private readonly Action changed;

        internal SeriesCollection(Action changed) : base(s => s.Name)
        {
            this.changed = changed;
        }

        /// <summary>
        /// The chart is drawn anew whenever a series' points change.
        /// </summary>
        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Points.Changed = changed;
        }
    }

    public class ScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
        public bool IsPositionedInside { get; set; } = true;
        public double Size { get; set; } = 14;
    }

    /// <summary>
    /// The part of an axis shown: Size NaN shows the whole range.
    /// </summary>
    public class AxisScaleView
    {
        public double Position { get; set; } = double.NaN;
        public double Size { get; set; } = double.NaN;

        public void ZoomReset(int numberOfViews)
        {
            Position = double.NaN;
            Size = double.NaN;
        }
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        /// <summary>
        /// Distance between grid lines; 0 lets the chart choose.
        /// </summary>
        public double Interval { get; set; }
        public ScrollBar ScrollBar { get; } = new ScrollBar();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; }
        public AxisType AxisType { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class Legend
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Action Changed;

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>
        /// Takes any numbers (int, decimal, double) and keeps them as double.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            return AddXY(Convert.ToDouble(xValue), Convert.ToDouble(yValue[0]));
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Point;
        public AxisType YAxisType { get; set; }
        /// <summary>
        /// Empty picks a colour by the series' place in the chart.
        /// </summary>
        public Color Color { get; set; }
        public Color MarkerColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] palette = { Color.SteelBlue, Color.DarkOrange, Color.Firebrick, Color.MediumPurple };

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; }

        public Chart()
        {
            Series = new SeriesCollection(Invalidate);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>
        /// The shown range of one axis: the scale view where one is set, otherwise the points'
        /// range, widened a little.
        /// </summary>
        private static void Range(Axis axis, IEnumerable<double> values, out double min, out double max)
        {
            if (!double.IsNaN(axis.ScaleView.Size))
            {
                min = double.IsNaN(axis.ScaleView.Position) ? 0 : axis.ScaleView.Position;
                max = min + axis.ScaleView.Size;
                return;
            }
            var list = values.ToList();
            min = list.Count == 0 ? 0 : list.Min();
            max = list.Count == 0 ? 1 : list.Max();
            if (max - min < 1e-9)
            {
                max = min + 1;
            }
            double margin = (max - min) * 0.05;
            min -= margin;
            max += margin;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.Clear(BackColor);
            if (ChartAreas.Count == 0)
            {
                return;
            }
            var area = ChartAreas[0];
            var plot = new Rectangle(60, 10, Math.Max(10, Width - 120), Math.Max(10, Height - 50));

            var primary = Series.Where(s => s.YAxisType == AxisType.Primary).ToList();
            var secondary = Series.Where(s => s.YAxisType == AxisType.Secondary).ToList();
            double xMin, xMax, yMin, yMax, y2Min, y2Max;
            Range(area.AxisX, Series.SelectMany(s => s.Points).Select(p => p.XValue), out xMin, out xMax);
            Range(area.AxisY, primary.SelectMany(s => s.Points).Select(p => p.YValues[0]), out yMin, out yMax);
            Range(area.AxisY2, secondary.SelectMany(s => s.Points).Select(p => p.YValues[0]), out y2Min, out y2Max);

            using (var gridPen = new Pen(Color.Gainsboro))
            using (var axisPen = new Pen(Color.Black))
            {
                for (int i = 0; i <= 5; i++)
                {
                    int x = plot.Left + plot.Width * i / 5;
                    int y = plot.Bottom - plot.Height * i / 5;
                    g.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                    g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    g.DrawString((xMin + (xMax - xMin) * i / 5).ToString("0.#"), Font, Brushes.Black, x - 10, plot.Bottom + 2);
                    g.DrawString((yMin + (yMax - yMin) * i / 5).ToString("0.###"), Font, Brushes.Black, 2, y - 7);
                    if (secondary.Any(s => s.Points.Count > 0))
                    {
                        g.DrawString((y2Min + (y2Max - y2Min) * i / 5).ToString("0.###"), Font, Brushes.Black, plot.Right + 4, y - 7);
                    }
                }
                g.DrawRectangle(axisPen, plot);
                g.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2 - 20, plot.Bottom + 18);
            }

            var clip = g.Clip;
            g.SetClip(plot);
            for (int n = 0; n < Series.Count; n++)
            {
                var s = Series[n];
                bool second = s.YAxisType == AxisType.Secondary;
                double lo = second ? y2Min : yMin, hi = second ? y2Max : yMax;
                var points = s.Points.Select(p => new PointF(
                    (float)(plot.Left + (p.XValue - xMin) / (xMax - xMin) * plot.Width),
                    (float)(plot.Bottom - (p.YValues[0] - lo) / (hi - lo) * plot.Height))).ToArray();
                var color = s.Color.IsEmpty ? palette[n % palette.Length] : s.Color;
                using (var pen = new Pen(color, 2))
                {
                    if (points.Length > 1 && s.ChartType == SeriesChartType.Line)
                    {
                        g.DrawLines(pen, points);
                    }
                }
                if (s.MarkerStyle != MarkerStyle.None || s.ChartType != SeriesChartType.Line)
                {
                    using (var brush = new SolidBrush(s.MarkerColor.IsEmpty ? color : s.MarkerColor))
                    {
                        foreach (var p in points)
                        {
                            g.FillEllipse(brush, p.X - 4, p.Y - 4, 8, 8);
                        }
                    }
                }
            }
            g.Clip = clip;
        }
    }
}
