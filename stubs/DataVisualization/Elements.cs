// Stand-in for System.Windows.Forms.DataVisualization (the Mono build of that assembly is an empty
// shell): the chart elements that the monitor program sets up. They keep what is set; Chart draws them.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Collection of chart elements, also reached by name.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        /// <summary>
        /// This stub gives the name indexer only a getter, while the library's indexer can also
        /// replace an element by name.
        /// </summary>
        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name) return item;
                throw new ArgumentException("No chart element named " + name);
            }
        }
    }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        /// <summary>The rectangle in outer that this position gives, in percent of outer.</summary>
        internal RectangleF Of(RectangleF outer, RectangleF auto)
        {
            if (Auto) return auto;
            return new RectangleF(outer.X + outer.Width * X / 100, outer.Y + outer.Height * Y / 100, outer.Width * Width / 100, outer.Height * Height / 100);
        }
    }

    public class Margins
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
    }

    public class Grid
    {
        public double Interval { get; set; }
        public Color LineColor { get; set; } = Color.Black;
    }

    public class AxisScaleBreakStyle
    {
        public BreakLineStyle BreakLineStyle { get; set; }
        public Color LineColor { get; set; }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; }
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
        public double Size { get; set; }
    }

    /// <summary>The part of an axis shown; zooming narrows it, ZoomReset shows all again.</summary>
    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
        public double ViewMinimum { get; private set; } = double.NaN;
        public double ViewMaximum { get; private set; } = double.NaN;
        public bool IsZoomed { get { return !double.IsNaN(ViewMinimum); } }

        public void Zoom(double viewStart, double viewEnd)
        {
            ViewMinimum = Math.Min(viewStart, viewEnd);
            ViewMaximum = Math.Max(viewStart, viewEnd);
        }

        public void ZoomReset()
        {
            ViewMinimum = ViewMaximum = double.NaN;
        }
    }

    public class Axis
    {
        internal Axis(AxisName name)
        {
            AxisName = name;
        }

        public AxisName AxisName { get; private set; }
        public AxisEnabled Enabled { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsStartedFromZero { get; set; }
        public int LabelAutoFitMaxFontSize { get; set; }
        public int LabelAutoFitMinFontSize { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
        /// <summary>
        /// The major grid line starts light gray in this stub, while the library's grid line color
        /// defaults to black.
        /// </summary>
        public Grid MajorGrid { get; } = new Grid { LineColor = Color.LightGray };
        public Grid MinorGrid { get; } = new Grid();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
    }

    public class Cursor
    {
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public Color SelectionColor { get; set; } = Color.LightGray;
        public AxisType AxisType { get; set; }
        public double Position { get; set; } = double.NaN;
        public double SelectionStart { get; set; } = double.NaN;
        public double SelectionEnd { get; set; } = double.NaN;
    }

    public class CursorEventArgs : EventArgs
    {
        public CursorEventArgs(ChartArea chartArea, Axis axis, double newPosition)
        {
            ChartArea = chartArea;
            Axis = axis;
            NewPosition = newPosition;
        }

        public ChartArea ChartArea { get; private set; }
        public Axis Axis { get; private set; }
        public double NewPosition { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public Axis AxisX { get; } = new Axis(AxisName.X);
        public Axis AxisY { get; } = new Axis(AxisName.Y);
        public Axis AxisX2 { get; } = new Axis(AxisName.X2);
        public Axis AxisY2 { get; } = new Axis(AxisName.Y2);
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public ElementPosition Position { get; } = new ElementPosition();
        public Color ShadowColor { get; set; }

        /// <summary>Plot rectangle of the last drawing, in pixels.</summary>
        internal RectangleF PlotRectangle;
        internal double XMin, XMax, YMin, YMax;
    }

    public class LegendCell : ChartNamedElement
    {
        public LegendCellType CellType { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Margins Margins { get; set; } = new Margins();
        public Size SeriesSymbolSize { get; set; }
        public string Text { get; set; } = "";
    }

    public class LegendCellColumn : ChartNamedElement
    {
        public Color HeaderBackColor { get; set; }
        public Font HeaderFont { get; set; }
        public string HeaderText { get; set; } = "";
        public Margins Margins { get; } = new Margins();
        public int MinimumWidth { get; set; }
        public string Text { get; set; } = "";
    }

    public class LegendItem : ChartNamedElement
    {
        public Color BorderColor { get; set; }
        public ChartNamedElementCollection<LegendCell> Cells { get; } = new ChartNamedElementCollection<LegendCell>();
        public Color Color { get; set; }
        public LegendImageStyle ImageStyle { get; set; }
        public Color MarkerBorderColor { get; set; }
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public Color SeparatorColor { get; set; }
        public LegendSeparatorStyle SeparatorType { get; set; }
        public Color ShadowColor { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public StringAlignment Alignment { get; set; }
        public int AutoFitMinFontSize { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public ChartNamedElementCollection<LegendCellColumn> CellColumns { get; } = new ChartNamedElementCollection<LegendCellColumn>();
        public ChartNamedElementCollection<LegendItem> CustomItems { get; } = new ChartNamedElementCollection<LegendItem>();
        public string DockedToChartArea { get; set; }
        public Docking Docking { get; set; } = Docking.Right;
        public Font Font { get; set; }
        public LegendSeparatorStyle HeaderSeparator { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public bool IsEquallySpacedItems { get; set; }
        public bool IsTextAutoFit { get; set; }
        public LegendSeparatorStyle ItemColumnSeparator { get; set; }
        public Color ItemColumnSeparatorColor { get; set; }
        public int ItemColumnSpacing { get; set; }
        public LegendStyle LegendStyle { get; set; }
        public float MaximumAutoSize { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
        public Color ShadowColor { get; set; }
        public LegendTableStyle TableStyle { get; set; }
        public int TextWrapThreshold { get; set; }
        public string Title { get; set; } = "";
        public StringAlignment TitleAlignment { get; set; }
        public Color TitleBackColor { get; set; }
        public Font TitleFont { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; }
        public string DockedToChartArea { get; set; }
        public Docking Docking { get; set; }
        public int DockingOffset { get; set; }
        public Font Font { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public Color ShadowColor { get; set; }
        public string Text { get; set; } = "";
        public TextOrientation TextOrientation { get; set; }
    }

    public class BorderSkin
    {
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color PageColor { get; set; }
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class SmartLabelStyle
    {
        public bool Enabled { get; set; }
    }

    public class DataPointCustomProperties
    {
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; }
        public string ToolTip { get; set; }
        /// <summary>
        /// The library keeps IsEmpty as a settable flag. This stub only derives it, true when the
        /// first Y value is NaN, and throws when YValues is null or empty.
        /// </summary>
        public bool IsEmpty { get { return double.IsNaN(YValues[0]); } }
    }

    /// <summary>
    /// Points of a series. A DateTime X value is kept as an OLE Automation date; any other non-numeric
    /// X value (a time label) is shown as the point's label, the points then spaced by their current
    /// index, also after a point before them is removed.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            if (xValue is DateTime)
                point.XValue = ((DateTime)xValue).ToOADate();
            else if (xValue is string)
            {
                point.XValue = Count + 1;
                point.AxisLabel = (string)xValue;
            }
            else
                point.XValue = Convert.ToDouble(xValue);
            point.YValues = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++)
                point.YValues[i] = Convert.ToDouble(yValue[i]);
            Add(point);
            return Count - 1;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            for (int i = index; i < Count; i++)
                if (this[i].AxisLabel != null)
                    this[i].XValue = i + 1;
        }
    }

    public class Series : ChartNamedElement
    {
        public ChartHatchStyle BackHatchStyle { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        /// <summary>
        /// The library starts a series' color empty, and a palette picks one when the chart is
        /// drawn. Here it starts black and stays black unless it is set.
        /// </summary>
        public Color Color { get; set; } = Color.Black;
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public Font Font { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public Color MarkerBorderColor { get; set; }
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
        public string ToolTip { get; set; }
        public string XValueMember { get; set; }
        public ChartValueType XValueType { get; set; }
        public string YValueMembers { get; set; }
        public ChartValueType YValueType { get; set; }
    }
}
