// Stand-in for the chart control of System.Windows.Forms.DataVisualization.Charting, which Mono does
// not implement (adding a ChartArea throws NotImplementedException there). It holds only the members
// that the program uses: it draws the title, the plot area, the enabled series and the cursor lines,
// takes a click on the plot as a cursor move, and prints what it draws.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisName { X, Y }
    public enum ChartDashStyle { NotSet, Dash, Solid }
    public enum GradientStyle { TopBottom }
    public enum ChartColorPalette { EarthTones }
    public enum ChartImageAlignmentStyle { Top }
    public enum SeriesChartType { Line, Spline }
    public enum TextStyle { Shadow }

    /// <summary>
    /// A list whose elements can also be found by name; a missing name gives null. An element
    /// added to it belongs to the collection's chart.
    /// </summary>
    public class NamedElementCollection<T> : List<T> where T : NamedElement
    {
        private readonly Chart chart;

        internal NamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// This stub adds an element even when its name is already in the collection, unlike the
        /// library, which throws an ArgumentException for a duplicate name.
        /// </summary>
        public new void Add(T element)
        {
            element.Chart = chart;
            base.Add(element);
        }

        public T this[string name]
        {
            // Asking for a name that is not in the collection gives null in this stub, unlike the
            // library, which throws an ArgumentException.
            get { return Find(element => element.Name == name); }
        }
    }

    public class NamedElement
    {
        public string Name { get; set; }
        internal Chart Chart { get; set; }
    }

    public class Title : NamedElement
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ShadowColor { get; set; }
        public TextStyle TextStyle { get; set; }
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public Font Font { get; set; }
        public string Format { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }

    public class Axis
    {
        public Axis(AxisName axisName)
        {
            AxisName = axisName;
        }

        public AxisName AxisName { get; private set; }
        /// <summary>
        /// Minimum and Maximum start at 0 in this stub and are never set by the data, unlike the
        /// library, where they start as NaN and the axis scales itself to the points.
        /// </summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double Interval { get; set; }
        public bool IsLogarithmic { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public string Title { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        /// <summary>
        /// Ends of the axis in position units: log10 of the bounds on a logarithmic axis.
        /// </summary>
        internal double Start { get { return IsLogarithmic ? Math.Log10(Minimum) : Minimum; } }
        internal double End { get { return IsLogarithmic ? Math.Log10(Maximum) : Maximum; } }

        internal double ToPosition(double value)
        {
            return IsLogarithmic ? Math.Log10(value) : value;
        }
    }

    public class Cursor
    {
        /// <summary>
        /// In the axis' position units (log10 of the value on a logarithmic axis); NaN when unset.
        /// </summary>
        public double Position { get; set; } = double.NaN;
        public double Interval { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public bool AutoScroll { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class ChartArea : NamedElement
    {
        public Axis AxisX { get; } = new Axis(AxisName.X);
        public Axis AxisY { get; } = new Axis(AxisName.Y);
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
        }
    }

    public class Series : NamedElement
    {
        public DataPointCollection Points { get; } = new DataPointCollection();
        private bool enabled = true;

        /// <summary>
        /// Showing or hiding the series repaints its chart.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (Chart != null) Chart.Invalidate();
            }
        }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public Color LabelBackColor { get; set; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
    }

    public class CursorEventArgs : EventArgs
    {
        public CursorEventArgs(Axis axis, double newPosition)
        {
            Axis = axis;
            NewPosition = newPosition;
        }

        public Axis Axis { get; private set; }
        public double NewPosition { get; private set; }
    }

    public class PrintingManager
    {
        private readonly Chart chart;

        internal PrintingManager(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// Prints the chart as drawn on one page, after a print dialog when asked. Errors of the
        /// printing system (no printer, say) go back to the caller.
        /// </summary>
        public void Print(bool showPrintDialog)
        {
            using (PrintDocument document = new PrintDocument())
            {
                document.PrintPage += (sender, e) => chart.Draw(e.Graphics, e.MarginBounds);
                if (showPrintDialog)
                {
                    using (PrintDialog dialog = new PrintDialog())
                    {
                        dialog.Document = document;
                        if (dialog.ShowDialog() != DialogResult.OK) return;
                    }
                }
                document.Print();
            }
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private const int MarginLeft = 70, MarginTop = 35, MarginRight = 20, MarginBottom = 45;

        public Chart()
        {
            Printing = new PrintingManager(this);
            ChartAreas = new NamedElementCollection<ChartArea>(this);
            Series = new NamedElementCollection<Series>(this);
            Titles = new NamedElementCollection<Title>(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public NamedElementCollection<ChartArea> ChartAreas { get; private set; }
        public NamedElementCollection<Series> Series { get; private set; }
        public NamedElementCollection<Title> Titles { get; private set; }
        public PrintingManager Printing { get; private set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; }
        public ChartColorPalette Palette { get; set; }

        public event EventHandler<CursorEventArgs> CursorPositionChanged;

        public void BeginInit() { }
        public void EndInit() { }

        private static Rectangle PlotArea(Rectangle bounds)
        {
            return new Rectangle(bounds.Left + MarginLeft, bounds.Top + MarginTop,
                Math.Max(1, bounds.Width - MarginLeft - MarginRight), Math.Max(1, bounds.Height - MarginTop - MarginBottom));
        }

        private static float ToPixel(Axis axis, double position, int start, int length, bool inverted)
        {
            double fraction = (position - axis.Start) / (axis.End - axis.Start);
            return (float)(inverted ? start + length - fraction * length : start + fraction * length);
        }

        private static string Label(Axis axis, double value)
        {
            return string.IsNullOrEmpty(axis.LabelStyle.Format) ? value.ToString("G4") : value.ToString(axis.LabelStyle.Format);
        }

        /// <summary>
        /// Draws the whole chart into bounds: on screen, and on a printed page.
        /// </summary>
        internal void Draw(Graphics graphics, Rectangle bounds)
        {
            graphics.FillRectangle(Brushes.White, bounds);
            // Only the first title is drawn, and its ShadowColor and TextStyle are ignored, unlike
            // the library, which draws every title with its style.
            Title title = Titles.Count > 0 ? Titles[0] : null;
            if (title != null)
                graphics.DrawString(title.Text, title.Font ?? Font, Brushes.Black, bounds.Left + MarginLeft, bounds.Top + 5);
            // Only the area named exactly "ChartArea" is drawn, and each series' ChartArea name is
            // ignored. The library draws every chart area and puts each series in the area it
            // names.
            ChartArea area = ChartAreas["ChartArea"];
            if (area == null) return;
            Rectangle plot = PlotArea(bounds);
            graphics.DrawRectangle(Pens.DimGray, plot);
            graphics.DrawString(Label(area.AxisX, area.AxisX.Minimum), Font, Brushes.Black, plot.Left, plot.Bottom + 2);
            graphics.DrawString(Label(area.AxisX, area.AxisX.Maximum), Font, Brushes.Black, plot.Right - 40, plot.Bottom + 2);
            graphics.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2 - 40, plot.Bottom + 20);
            graphics.DrawString(Label(area.AxisY, area.AxisY.Maximum), Font, Brushes.Black, bounds.Left + 2, plot.Top);
            graphics.DrawString(Label(area.AxisY, area.AxisY.Minimum), Font, Brushes.Black, bounds.Left + 2, plot.Bottom - 14);
            graphics.DrawString(area.AxisY.Title, Font, Brushes.Black, bounds.Left + 2, plot.Top + plot.Height / 2);
            if (!(area.AxisX.End > area.AxisX.Start) || !(area.AxisY.End > area.AxisY.Start)) return;
            GraphicsState state = graphics.Save();
            graphics.SetClip(plot);
            foreach (Series series in Series)
            {
                if (!series.Enabled) continue;
                using (Pen pen = new Pen(series.Color, Math.Max(1, series.BorderWidth)))
                {
                    if (series.BorderDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
                    List<PointF> line = new List<PointF>();
                    foreach (DataPoint point in series.Points)
                    {
                        float x = ToPixel(area.AxisX, area.AxisX.ToPosition(point.XValue), plot.Left, plot.Width, false);
                        float y = ToPixel(area.AxisY, area.AxisY.ToPosition(point.YValues[0]), plot.Top, plot.Height, true);
                        if (float.IsNaN(x) || float.IsInfinity(x) || float.IsNaN(y) || float.IsInfinity(y) || Math.Abs(x) > 1e6 || Math.Abs(y) > 1e6) continue;
                        line.Add(new PointF(x, y));
                    }
                    // Spline series are drawn here as straight segments, unlike the library, which
                    // draws a smoothed curve. No grid lines or interval labels are drawn either.
                    if (line.Count > 1) graphics.DrawLines(pen, line.ToArray());
                }
            }
            using (Pen cursorPen = new Pen(Color.Red) { DashStyle = DashStyle.Dash })
            {
                if (!double.IsNaN(area.CursorX.Position))
                {
                    float x = ToPixel(area.AxisX, area.CursorX.Position, plot.Left, plot.Width, false);
                    graphics.DrawLine(cursorPen, x, plot.Top, x, plot.Bottom);
                }
                if (!double.IsNaN(area.CursorY.Position))
                {
                    float y = ToPixel(area.AxisY, area.CursorY.Position, plot.Top, plot.Height, true);
                    graphics.DrawLine(cursorPen, plot.Left, y, plot.Right, y);
                }
            }
            graphics.Restore(state);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        /// <summary>
        /// A click inside the plot area moves both cursors there (in position units, log10 on a
        /// logarithmic axis) and raises CursorPositionChanged for X, then Y, before MouseUp.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            ChartArea area = ChartAreas["ChartArea"];
            Rectangle plot = PlotArea(ClientRectangle);
            // A click moves the cursors even when IsUserEnabled is false, and Interval is ignored.
            // In the library, a user can only move a cursor whose IsUserEnabled is set, and its
            // position snaps to Interval.
            if (area != null && plot.Contains(e.Location))
            {
                area.CursorX.Position = area.AxisX.Start + (double)(e.X - plot.Left) / plot.Width * (area.AxisX.End - area.AxisX.Start);
                area.CursorY.Position = area.AxisY.End - (double)(e.Y - plot.Top) / plot.Height * (area.AxisY.End - area.AxisY.Start);
                Invalidate();
                if (CursorPositionChanged != null)
                {
                    CursorPositionChanged(this, new CursorEventArgs(area.AxisX, area.CursorX.Position));
                    CursorPositionChanged(this, new CursorEventArgs(area.AxisY, area.CursorY.Position));
                }
            }
            base.OnMouseUp(e);
        }
    }
}
