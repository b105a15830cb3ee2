// Stand-in for System.Windows.Forms.DataVisualization (the Mono build of that assembly is an empty
// shell): only the enumerations and values that the monitor program uses.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Each enum here holds only the members that the monitor uses, so the library's other members
    /// are absent.
    /// </summary>
    public enum AreaAlignmentOrientations { None, All = 3 }
    public enum AxisEnabled { Auto, True, False }
    public enum AxisName { X, Y, X2, Y2 }
    public enum AxisType { Primary, Secondary }
    public enum BorderSkinStyle { None, Sunken = 3 }
    public enum BreakLineStyle { None }
    public enum ChartDashStyle { NotSet, Dot = 4, Solid }
    public enum ChartHatchStyle { None, Percent60 = 36 }
    public enum ChartImageWrapMode { Scaled = 5 }
    public enum ChartValueType { Auto, Double, UInt32 = 5, DateTime = 10, Time = 12 }
    public enum DateTimeIntervalType { Auto, Days = 5, Hours, Minutes }
    public enum Docking { Top, Right, Bottom }
    public enum GradientStyle { None, LeftRight, TopBottom, Center, HorizontalCenter = 6 }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum LegendCellType { Text, SeriesSymbol }
    public enum LegendImageStyle { Rectangle, Line }
    public enum LegendSeparatorStyle { None, Line }
    public enum LegendStyle { Column }
    public enum LegendTableStyle { Auto, Wide }
    public enum MarkerStyle { None, Circle = 2, Triangle = 4 }
    public enum SeriesChartType { Line = 3 }
    public enum TextOrientation { Auto, Horizontal }
}
