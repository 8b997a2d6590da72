// Stand-in for the chart control of System.Windows.Forms.DataVisualization.Charting, whose Mono
// copy is hollow (ChartAreas.Add throws). Written from the viewer's own calls (UserChart): it holds
// what the code sets, paints each series as a plain line across the X view scaled to the Y axis,
// and shows a plain horizontal scroll bar where AxisX.ScrollBar.Enabled is set. A move of that bar
// by the user shifts the view and raises AxisViewChanging; a Zoom called by code raises nothing.
// Legends, labels, fonts and styling are only held, not drawn.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Each enum holds only the one or two members this viewer uses, whereas the library's enums
    /// have many more.
    /// </summary>
    public enum SeriesChartType { Line }
    public enum ChartDashStyle { Dot, Solid }
    public enum AxisEnabled { True }
    public enum ScrollBarButtonStyles { SmallScroll }

    /// <summary>
    /// This stub's ViewEventArgs holds only NewPosition. The library's ViewEventArgs also carries
    /// the axis, the chart area and the new size, and a handler can change the size as well.
    /// </summary>
    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(double newPosition) { NewPosition = newPosition; }
        public double NewPosition { get; set; }
    }

    /// <summary>In percent of the chart; setting any of X, Y, Width, Height ends Auto.</summary>
    public class ElementPosition
    {
        private float x, y, width, height;
        public bool Auto { get; set; } = true;
        public float X { get { return x; } set { x = value; Auto = false; } }
        public float Y { get { return y; } set { y = value; Auto = false; } }
        public float Width { get { return width; } set { width = value; Auto = false; } }
        public float Height { get { return height; } set { height = value; Auto = false; } }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public ChartDashStyle LineDashStyle { get; set; }
        public Color LineColor { get; set; }
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public int Angle { get; set; }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
        /// <summary>
        /// Size, ButtonStyle, IsPositionedInside and the colours are only stored. The bar here
        /// always takes the system scroll bar height and lies inside the bottom of the plot. In the
        /// library, Size sets the bar's thickness and IsPositionedInside chooses whether it lies
        /// inside or outside the plot.
        /// </summary>
        public double Size { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
        public bool IsPositionedInside { get; set; }
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
    }

    /// <summary>The visible X window: Position..Position+Size once zoomed, else the axis' whole range.</summary>
    public class AxisScaleView
    {
        /// <summary>
        /// MinSize is only stored and never limits a zoom, while the library's view uses it as the
        /// smallest size the user can zoom to.
        /// </summary>
        public double MinSize { get; set; }
        public double Position { get; private set; } = double.NaN;
        public double Size { get; private set; } = double.NaN;
        public bool IsZoomed { get { return !double.IsNaN(Size); } }

        public void Zoom(double viewStart, double viewEnd)
        {
            Position = viewStart;
            Size = viewEnd - viewStart;
        }
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public AxisEnabled Enabled { get; set; }
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public ChartDashStyle LineDashStyle { get; set; }
        public Color LineColor { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; }
        public StringAlignment TitleAlignment { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; } = "";
        public ElementPosition Position { get; } = new ElementPosition();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Color BackColor { get; set; }
        public int BorderWidth { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color BorderColor { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>A point whose X is its index.</summary>
        public DataPoint Add(params double[] y)
        {
            DataPoint p = new DataPoint { XValue = Count, YValues = y };
            Add(p);
            return p;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new double[] { yValue } });
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        public int BorderWidth { get; set; } = 1;
        public bool IsValueShownAsLabel { get; set; }
        public Font Font { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;
        private int suspended;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        public Series this[string name]
        {
            get
            {
                foreach (Series s in this)
                    if (s.Name == name) return s;
                throw new ArgumentException("No series named " + name);
            }
        }

        public void SuspendUpdates() { suspended++; }

        /// <summary>Repaints once the last SuspendUpdates is matched.</summary>
        public void ResumeUpdates()
        {
            if (suspended > 0) suspended--;
            if (suspended == 0) chart.UpdateView();
        }
    }

    public class Legend
    {
        public StringAlignment Alignment { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] palette = { Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.DarkOrchid };
        private readonly HScrollBar scrollBar = new HScrollBar();

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Series = new SeriesCollection(this);
            scrollBar.Visible = false;
            scrollBar.Scroll += scrollBar_Scroll;
            Controls.Add(scrollBar);
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public SeriesCollection Series { get; }
        public List<Legend> Legends { get; } = new List<Legend>();
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; }

        /// <summary>Raised when the user moves the scroll bar, with the view's new first X.</summary>
        public event EventHandler<ViewEventArgs> AxisViewChanging;

        /// <summary>
        /// Both are empty here. In the library they bracket designer initialization, so settings
        /// made between the two calls take effect together.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        #region View
        private static void GetXView(ChartArea area, IEnumerable<Series> series, out double start, out double end)
        {
            Axis x = area.AxisX;
            double min = double.IsNaN(x.Minimum) ? 0 : x.Minimum;
            double max = x.Maximum;
            if (double.IsNaN(max))
            {
                max = min + 1;
                foreach (Series s in series)
                    foreach (DataPoint p in s.Points)
                        max = Math.Max(max, p.XValue);
            }
            start = x.ScaleView.IsZoomed ? x.ScaleView.Position : min;
            end = Math.Max(start + 1, x.ScaleView.IsZoomed ? x.ScaleView.Position + x.ScaleView.Size : max);
        }

        private static void GetYView(ChartArea area, IEnumerable<Series> series, out double min, out double max)
        {
            min = double.IsNaN(area.AxisY.Minimum) ? 0 : area.AxisY.Minimum;
            max = area.AxisY.Maximum;
            if (double.IsNaN(max))
            {
                max = min + 1;
                foreach (Series s in series)
                    foreach (DataPoint p in s.Points)
                        max = Math.Max(max, p.YValues[0]);
            }
        }

        private IEnumerable<Series> SeriesOf(ChartArea area)
        {
            foreach (Series s in Series)
                if (s.ChartArea == area.Name || ChartAreas.Count == 1) yield return s;
        }

        /// <summary>Repaints with the scroll bar in line with the view.</summary>
        internal void UpdateView()
        {
            SyncScrollBar();
            Invalidate();
        }

        /// <summary>Brings the scroll bar in line with the first area's X view.</summary>
        private void SyncScrollBar()
        {
            if (ChartAreas.Count > 0 && ChartAreas[0].AxisX.ScrollBar.Enabled)
            {
                double start, end;
                GetXView(ChartAreas[0], SeriesOf(ChartAreas[0]), out start, out end);
                Axis x = ChartAreas[0].AxisX;
                double min = double.IsNaN(x.Minimum) ? 0 : x.Minimum;
                double last = double.IsNaN(x.Maximum) ? end : x.Maximum;
                foreach (Series s in SeriesOf(ChartAreas[0]))
                    if (s.Points.Count > 0) last = Math.Max(last, s.Points[s.Points.Count - 1].XValue);
                int size = Math.Max(1, (int)Math.Round(end - start));
                scrollBar.Minimum = (int)min;
                scrollBar.LargeChange = size;
                scrollBar.Maximum = Math.Max((int)min, (int)Math.Ceiling(last) - size) + size - 1;
                scrollBar.Value = Math.Min(Math.Max((int)start, scrollBar.Minimum), scrollBar.Maximum - size + 1);
                RectangleF plot = PlotRect(ChartAreas[0]);
                int h = SystemInformation.HorizontalScrollBarHeight;
                scrollBar.Bounds = new Rectangle((int)plot.X, (int)plot.Bottom - h, (int)plot.Width, h);
                scrollBar.Visible = true;
            }
            else
            {
                scrollBar.Visible = false;
            }
        }

        private void scrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll || ChartAreas.Count == 0)
                return;
            double start, end;
            GetXView(ChartAreas[0], SeriesOf(ChartAreas[0]), out start, out end);
            // Mono's bar may go past its last reachable value, the last view start
            int lastStart = scrollBar.Maximum - scrollBar.LargeChange + 1;
            ViewEventArgs args = new ViewEventArgs(Math.Min(e.NewValue, lastStart));
            AxisViewChanging?.Invoke(this, args);
            ChartAreas[0].AxisX.ScaleView.Zoom(args.NewPosition, args.NewPosition + (end - start));
            Invalidate();
        }
        #endregion

        /// <summary>The area's plot rectangle; the scroll bar lies inside its bottom edge.</summary>
        private RectangleF PlotRect(ChartArea area)
        {
            Rectangle client = ClientRectangle;
            return area.Position.Auto
                ? new RectangleF(client.X + 10, client.Y + 10, client.Width - 20, client.Height - 20)
                : new RectangleF(client.Width * area.Position.X / 100, client.Height * area.Position.Y / 100,
                                 client.Width * area.Position.Width / 100, client.Height * area.Position.Height / 100);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SyncScrollBar();
            Graphics g = e.Graphics;
            int colour = 0;
            foreach (ChartArea area in ChartAreas)
            {
                RectangleF plot = PlotRect(area);
                if (area == ChartAreas[0] && scrollBar.Visible) plot.Height -= scrollBar.Height;
                if (plot.Width < 2 || plot.Height < 2) continue;
                g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width - 1, plot.Height - 1);

                double xStart, xEnd, yMin, yMax;
                GetXView(area, SeriesOf(area), out xStart, out xEnd);
                GetYView(area, SeriesOf(area), out yMin, out yMax);
                if (xEnd <= xStart || yMax <= yMin) continue;

                g.SetClip(plot);
                foreach (Series s in SeriesOf(area))
                {
                    List<PointF> line = new List<PointF>();
                    foreach (DataPoint p in s.Points)
                    {
                        if (p.XValue < xStart - 1 || p.XValue > xEnd + 1) continue;
                        float px = plot.X + (float)((p.XValue - xStart) / (xEnd - xStart) * plot.Width);
                        float py = plot.Bottom - (float)((p.YValues[0] - yMin) / (yMax - yMin) * plot.Height);
                        line.Add(new PointF(px, py));
                    }
                    using (Pen pen = new Pen(palette[colour++ % palette.Length], Math.Max(1, s.BorderWidth)))
                    {
                        if (line.Count > 1) g.DrawLines(pen, line.ToArray());
                    }
                }
                g.ResetClip();
            }
        }
    }
}
