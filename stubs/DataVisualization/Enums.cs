// Stand-in for System.Windows.Forms.DataVisualization (the Mono build of that assembly is an empty
// shell): only the enumerations and values that the monitor program uses.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AreaAlignmentOrientations { None, Vertical, Horizontal, All }
    public enum AxisEnabled { Auto, True, False }
    public enum AxisName { X, Y, X2, Y2 }
    public enum AxisType { Primary, Secondary }
    public enum BorderSkinStyle { None, Emboss, Raised, Sunken }
    public enum BreakLineStyle { None, Straight, Wave, Ragged }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum ChartHatchStyle { None, BackwardDiagonal, Cross, DarkDownwardDiagonal, DarkHorizontal, DarkUpwardDiagonal, DarkVertical, DashedDownwardDiagonal, DashedHorizontal, DashedUpwardDiagonal, DashedVertical, DiagonalBrick, DiagonalCross, Divot, DottedDiamond, DottedGrid, ForwardDiagonal, Horizontal, HorizontalBrick, LargeCheckerBoard, LargeConfetti, LargeGrid, LightDownwardDiagonal, LightHorizontal, LightUpwardDiagonal, LightVertical, NarrowHorizontal, NarrowVertical, OutlinedDiamond, Percent05, Percent10, Percent20, Percent25, Percent30, Percent40, Percent50, Percent60, Percent70, Percent75, Percent80, Percent90, Plaid, Shingle, SmallCheckerBoard, SmallConfetti, SmallGrid, SolidDiamond, Sphere, Trellis, Vertical, Wave, Weave, WideDownwardDiagonal, WideUpwardDiagonal, ZigZag }
    public enum ChartImageWrapMode { Tile, TileFlipX, TileFlipXY, TileFlipY, Unscaled, Scaled }
    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, Int16, UInt16, DateTime, Date, Time, DateTimeOffset }
    public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }
    public enum Docking { Top, Right, Bottom, Left }
    public enum GradientStyle { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum LegendCellType { Text, SeriesSymbol, Image }
    public enum LegendImageStyle { Rectangle, Line, Marker }
    public enum LegendSeparatorStyle { None, Line, ThickLine, DoubleLine, DashLine, DotLine, GradientLine, ThickGradientLine }
    public enum LegendStyle { Column, Row, Table }
    public enum LegendTableStyle { Auto, Wide, Tall }
    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }
    public enum SeriesChartType { Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100, Area }
    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }
}
