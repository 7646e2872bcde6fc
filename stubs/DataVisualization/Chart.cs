// Stand-in written for FWOperator: the chart control of System.Windows.Forms.DataVisualization,
// whose Mono build throws NotImplementedException. Only the members the program uses; it draws
// each series as a line (with circle markers where asked) over its axes, and keeps the settings
// it has no use for.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }

    public enum AxisType { Primary, Secondary }

    public enum AxisEnabled { Auto, True, False }

    public enum MarkerStyle { None, Square, Circle }

    public enum Docking { Top, Right, Bottom, Left }

    public class Chart : Control, ISupportInitialize
    {
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; }

        public Chart()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Only ChartAreas[0] is drawn, in a plot rectangle with fixed margins. Each series'
        /// ChartArea, ChartType and Legend names are ignored here, as are the axes' Interval,
        /// Enabled and ScrollBar, the cursors and the area's Position. The library lays out every
        /// area and honours these settings.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
            {
                return;
            }
            ChartArea area = ChartAreas[0];
            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(70, 44, Math.Max(Width - 140, 10), Math.Max(Height - 94, 10));
            g.DrawRectangle(Pens.Gray, plot);

            var all = Series.SelectMany(s => s.Points).ToList();
            double[] x = area.AxisX.Range(all.Select(p => p.XValue));
            double[] y = area.AxisY.Range(Series.Where(s => s.YAxisType == AxisType.Primary).SelectMany(s => s.Points).Select(p => p.YValues[0]));
            double[] y2 = area.AxisY2.Range(Series.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(s => s.Points).Select(p => p.YValues[0]));

            g.DrawString(x[0].ToString("G4"), Font, Brushes.Black, plot.Left, plot.Bottom + 2);
            g.DrawString(x[1].ToString("G4"), Font, Brushes.Black, plot.Right - 30, plot.Bottom + 2);
            g.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2 - 40, plot.Bottom + 18);
            g.DrawString(y[1].ToString("G4"), Font, Brushes.Black, 5, plot.Top);
            g.DrawString(y[0].ToString("G4"), Font, Brushes.Black, 5, plot.Bottom - 12);
            g.DrawString(area.AxisY.Title, Font, Brushes.Black, 5, plot.Top - 18);
            if (Series.Any(s => s.YAxisType == AxisType.Secondary))
            {
                g.DrawString(y2[1].ToString("G4"), Font, Brushes.Black, plot.Right + 4, plot.Top);
                g.DrawString(y2[0].ToString("G4"), Font, Brushes.Black, plot.Right + 4, plot.Bottom - 12);
                g.DrawString(area.AxisY2.Title, Font, Brushes.Black, Width - 5 - g.MeasureString(area.AxisY2.Title, Font).Width, plot.Top - 18);
            }

            Color[] palette = { Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod };
            int legendX = plot.Left;
            for (int i = 0; i < Series.Count; i++)
            {
                Series series = Series[i];
                // An empty series Color cycles through these four colors, where the library takes
                // its own palette.
                Color color = series.Color.IsEmpty ? palette[i % palette.Length] : series.Color;
                double[] range = series.YAxisType == AxisType.Primary ? y : y2;
                PointF[] points = series.Points.Select(p => new PointF(
                    (float)(plot.Left + (p.XValue - x[0]) / (x[1] - x[0]) * plot.Width),
                    (float)(plot.Bottom - (p.YValues[0] - range[0]) / (range[1] - range[0]) * plot.Height))).ToArray();
                g.SetClip(plot);
                using (var pen = new Pen(color, 2))
                {
                    if (points.Length > 1)
                    {
                        g.DrawLines(pen, points);
                    }
                    // Every marker style but None is drawn as a 6-pixel circle in the line's
                    // color, and MarkerColor is ignored. The library draws Square as a square.
                    if (series.MarkerStyle != MarkerStyle.None)
                    {
                        foreach (PointF p in points)
                        {
                            g.DrawEllipse(pen, p.X - 3, p.Y - 3, 6, 6);
                        }
                    }
                }
                g.ResetClip();

                // The legend is drawn as one row above the plot whatever Docking says, whereas the
                // library places it on the docked side.
                if (Legends.Count > 0 && Legends[0].Enabled)
                {
                    string text = series.LegendText ?? series.Name;
                    using (var brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, legendX, 6, 12, 12);
                    }
                    g.DrawString(text, Font, Brushes.Black, legendX + 16, 5);
                    legendX += 30 + (int)g.MeasureString(text, Font).Width;
                }
            }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// An unknown name throws InvalidOperationException from First, whereas the library throws
        /// ArgumentException.
        /// </summary>
        public Series this[string name] => this.First(s => s.Name == name);

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Chart = chart;
            base.InsertItem(index, item);
        }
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

    public class Axis
    {
        public string Title { get; set; } = "";
        public double Interval { get; set; }
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public AxisEnabled Enabled { get; set; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        /// <summary>
        /// The shown range: the zoomed view, else Minimum and Maximum where set, else the values'.
        /// </summary>
        internal double[] Range(System.Collections.Generic.IEnumerable<double> values)
        {
            if (!double.IsNaN(ScaleView.Size))
            {
                return new[] { ScaleView.Position, ScaleView.Position + ScaleView.Size };
            }
            var list = values.ToList();
            double min = !double.IsNaN(Minimum) ? Minimum : (list.Count > 0 ? list.Min() : 0);
            double max = !double.IsNaN(Maximum) ? Maximum : (list.Count > 0 ? list.Max() : 1);
            return max > min ? new[] { min, max } : new[] { min - 1, min + 1 };
        }
    }

    public class AxisScaleView
    {
        public double Size { get; set; } = double.NaN;
        public double Position { get; set; } = double.NaN;

        /// <summary>
        /// numberOfViews is ignored and every zoom is undone at once, while the library steps back
        /// that many saved views.
        /// </summary>
        public void ZoomReset(int numberOfViews)
        {
            Size = double.NaN;
            Position = double.NaN;
        }
    }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public bool IsPositionedInside { get; set; }
        public Color LineColor { get; set; }
        public double Size { get; set; }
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
        public float Height { get; set; }
        public float Width { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public Docking Docking { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public SeriesChartType ChartType { get; set; }
        public AxisType YAxisType { get; set; }
        public Color Color { get; set; }
        public Color MarkerColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Chart Chart;

        public void AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint { XValue = Convert.ToDouble(xValue), YValues = yValue.Select(Convert.ToDouble).ToArray() });
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Chart?.Invalidate();
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }
}
