// Stand-in for System.Windows.Forms.DataVisualization (the Mono build of that assembly is an empty
// shell): a chart control that draws its titles, table legends, each chart area's axes with their
// labels and each series' points as lines, zooms the X axis to a range selected with the mouse
// (a double click shows all again), moves the X cursor, and prints itself.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private ChartArea _selecting;
        private double _selectionStart;

        public Chart()
        {
            DoubleBuffered = true;
            Printing = new PrintingManager(this);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Series> Series { get; } = new ChartNamedElementCollection<Series>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public PrintingManager Printing { get; private set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public object DataSource { get; set; }
        public bool SuppressExceptions { get; set; }

        public event EventHandler<CursorEventArgs> CursorPositionChanging;

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Axis ranges follow the data again at the next drawing.</summary>
        public void ResetAutoValues()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        internal void Draw(Graphics g, RectangleF bounds)
        {
            // A transparent or empty BackColor is painted white. BackHatchStyle, BackImageWrapMode
            // and BorderSkin are stored but never used in drawing in this stub, whereas the
            // library draws them.
            using (Brush back = Brush(BackColor.IsEmpty || BackColor == Color.Transparent ? Color.White : BackColor, bounds))
                g.FillRectangle(back, bounds);
            Font font = Font;
            RectangleF free = bounds;
            free.Inflate(-4, -4);
            foreach (Title title in Titles)
            {
                Font titleFont = title.Font ?? font;
                SizeF size = g.MeasureString(title.Text, titleFont, (int)free.Width);
                bool bottom = title.Docking == Docking.Bottom;
                RectangleF rect = new RectangleF(free.X, bottom ? free.Bottom - size.Height : free.Y, free.Width, size.Height);
                using (StringFormat format = new StringFormat { Alignment = Horizontal(title.Alignment) })
                using (Brush brush = new SolidBrush(ForeColor))
                    g.DrawString(title.Text, titleFont, brush, rect, format);
                if (bottom) free.Height -= size.Height; else { free.Y += size.Height; free.Height -= size.Height; }
            }
            // Only legends that have both custom items and cell columns are drawn in this stub, as
            // a table at the bottom; the library also lists the series in its legends
            // automatically.
            foreach (Legend legend in Legends.Where(l => l.CustomItems.Count > 0 && l.CellColumns.Count > 0))
                free.Height -= DrawTable(g, legend, free);
            foreach (ChartArea area in ChartAreas)
                DrawArea(g, area, bounds, free);
        }

        /// <summary>Draws a legend's header row and custom items as a table at the bottom; gives its height.</summary>
        private float DrawTable(Graphics g, Legend legend, RectangleF free)
        {
            Font font = legend.Font ?? Font;
            float row = g.MeasureString("Xg", font).Height + 2;
            float height = row * (legend.CustomItems.Count + 1);
            float top = free.Bottom - height, width = free.Width / legend.CellColumns.Count;
            using (Brush text = new SolidBrush(Color.Black))
            using (Pen line = new Pen(Color.Gray))
            {
                for (int c = 0; c < legend.CellColumns.Count; c++)
                {
                    RectangleF cell = new RectangleF(free.X + c * width, top, width, row);
                    using (Brush header = new SolidBrush(legend.CellColumns[c].HeaderBackColor.IsEmpty ? Color.Gainsboro : legend.CellColumns[c].HeaderBackColor))
                        g.FillRectangle(header, cell);
                    g.DrawString(legend.CellColumns[c].HeaderText, legend.CellColumns[c].HeaderFont ?? font, text, cell);
                }
                for (int i = 0; i < legend.CustomItems.Count; i++)
                {
                    LegendItem item = legend.CustomItems[i];
                    for (int c = 0; c < item.Cells.Count && c < legend.CellColumns.Count; c++)
                    {
                        RectangleF cell = new RectangleF(free.X + c * width, top + (i + 1) * row, width, row);
                        if (item.Cells[c].CellType == LegendCellType.SeriesSymbol)
                            using (Pen symbol = new Pen(item.Color, 2))
                                g.DrawLine(symbol, cell.X + 4, cell.Y + row / 2, cell.Right - 4, cell.Y + row / 2);
                        else
                            g.DrawString(item.Cells[c].Text, item.Cells[c].Font ?? font, text, cell);
                    }
                }
                g.DrawRectangle(line, free.X, top, free.Width, height);
            }
            return height;
        }

        private void DrawArea(Graphics g, ChartArea area, RectangleF bounds, RectangleF free)
        {
            RectangleF areaRect = area.Position.Of(bounds, free);
            RectangleF auto = new RectangleF(areaRect.X + 50, areaRect.Y + 10, areaRect.Width - 70, areaRect.Height - 35);
            RectangleF plot = area.InnerPlotPosition.Of(areaRect, auto);
            area.PlotRectangle = plot;
            Series[] series = Series.Where(s => s.ChartArea == null || s.ChartArea == area.Name).ToArray();
            DataPoint[] points = series.SelectMany(s => s.Points).Where(p => !p.IsEmpty).ToArray();

            area.XMin = Limit(area.AxisX.Minimum, points.Select(p => p.XValue), Enumerable.Min);
            area.XMax = Limit(area.AxisX.Maximum, points.Select(p => p.XValue), Enumerable.Max);
            if (area.AxisX.ScaleView.IsZoomed)
            {
                area.XMin = area.AxisX.ScaleView.ViewMinimum;
                area.XMax = area.AxisX.ScaleView.ViewMaximum;
            }
            area.YMin = Limit(area.AxisY.Minimum, points.Where(p => p.XValue >= area.XMin && p.XValue <= area.XMax).Select(p => p.YValues[0]), Enumerable.Min);
            area.YMax = Limit(area.AxisY.Maximum, points.Where(p => p.XValue >= area.XMin && p.XValue <= area.XMax).Select(p => p.YValues[0]), Enumerable.Max);
            if (area.XMax <= area.XMin) { area.XMin -= 1; area.XMax += 1; }
            if (area.YMax <= area.YMin) { area.YMin -= 1; area.YMax += 1; }

            using (Brush text = new SolidBrush(ForeColor))
            using (Pen axis = new Pen(area.AxisX.LineColor))
            using (Pen grid = new Pen(area.AxisX.MajorGrid.LineColor) { DashStyle = DashStyle.Dot })
            {
                if (!area.BackColor.IsEmpty)
                    using (Brush back = new SolidBrush(area.BackColor))
                        g.FillRectangle(back, plot);
                // This stub always draws five grid lines and labels per axis at quarter steps of
                // the range, unlike the library, which chooses intervals from the data and from
                // the axis Interval settings.
                for (int i = 0; i <= 4; i++)
                {
                    double y = area.YMin + (area.YMax - area.YMin) * i / 4;
                    float py = YPixel(area, y);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    string label = y.ToString("0.#");
                    SizeF size = g.MeasureString(label, Font);
                    g.DrawString(label, Font, text, plot.Left - size.Width - 2, py - size.Height / 2);

                    double x = area.XMin + (area.XMax - area.XMin) * i / 4;
                    float px = XPixel(area, x);
                    g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                    label = XLabel(area, series, x);
                    size = g.MeasureString(label, Font);
                    g.DrawString(label, Font, text, Math.Max(areaRect.Left, Math.Min(px - size.Width / 2, areaRect.Right - size.Width)), plot.Bottom + 2);
                }
                g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }

            Region clip = g.Clip;
            g.SetClip(plot);
            Cursor cursor = area.CursorX;
            if (!double.IsNaN(cursor.SelectionStart) && !double.IsNaN(cursor.SelectionEnd))
                using (Brush selection = new SolidBrush(Color.FromArgb(96, cursor.SelectionColor)))
                {
                    float x1 = XPixel(area, Math.Min(cursor.SelectionStart, cursor.SelectionEnd)), x2 = XPixel(area, Math.Max(cursor.SelectionStart, cursor.SelectionEnd));
                    g.FillRectangle(selection, x1, plot.Top, x2 - x1, plot.Height);
                }
            // Every series is drawn here as a 2-pixel line through its points, whatever its chart
            // type, and a point after an empty one starts a new line marked by a small square; the
            // library draws each series according to its ChartType.
            foreach (Series s in series)
                using (Pen pen = new Pen(s.Color, 2))
                {
                    PointF? last = null;
                    foreach (DataPoint p in s.Points)
                    {
                        if (p.IsEmpty) { last = null; continue; }
                        PointF pt = new PointF(XPixel(area, p.XValue), YPixel(area, p.YValues[0]));
                        if (last.HasValue) g.DrawLine(pen, last.Value, pt);
                        else g.DrawRectangle(pen, pt.X - 1, pt.Y - 1, 2, 2);
                        last = pt;
                    }
                }
            if (!double.IsNaN(cursor.Position))
                using (Pen pen = new Pen(cursor.LineColor))
                    g.DrawLine(pen, XPixel(area, cursor.Position), plot.Top, XPixel(area, cursor.Position), plot.Bottom);
            g.Clip = clip;
        }

        private static double Limit(double set, Collections.Generic.IEnumerable<double> values, Func<Collections.Generic.IEnumerable<double>, double> pick)
        {
            if (!double.IsNaN(set)) return set;
            return values.Any() ? pick(values) : 0;
        }

        private static string XLabel(ChartArea area, Series[] series, double x)
        {
            Series first = series.FirstOrDefault(s => s.Points.Count > 0);
            if (first == null) return "";
            if (first.Points[0].AxisLabel != null)
            {
                DataPoint nearest = first.Points.OrderBy(p => Math.Abs(p.XValue - x)).First();
                return nearest.AxisLabel;
            }
            if (first.XValueType == ChartValueType.DateTime || first.XValueType == ChartValueType.Time)
                return DateTime.FromOADate(x).ToString(string.IsNullOrEmpty(area.AxisX.LabelStyle.Format) ? "g" : area.AxisX.LabelStyle.Format);
            return x.ToString("0.#");
        }

        private static float XPixel(ChartArea area, double x)
        {
            return (float)(area.PlotRectangle.Left + (x - area.XMin) / (area.XMax - area.XMin) * area.PlotRectangle.Width);
        }

        private static float YPixel(ChartArea area, double y)
        {
            return (float)(area.PlotRectangle.Bottom - (y - area.YMin) / (area.YMax - area.YMin) * area.PlotRectangle.Height);
        }

        private static double XValue(ChartArea area, float px)
        {
            return area.XMin + (px - area.PlotRectangle.Left) / area.PlotRectangle.Width * (area.XMax - area.XMin);
        }

        private static StringAlignment Horizontal(ContentAlignment alignment)
        {
            switch (alignment)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.MiddleLeft: case ContentAlignment.BottomLeft: return StringAlignment.Near;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight: return StringAlignment.Far;
                default: return StringAlignment.Center;
            }
        }

        private Brush Brush(Color color, RectangleF bounds)
        {
            if (BackGradientStyle == GradientStyle.None || BackSecondaryColor.IsEmpty || bounds.Width < 1 || bounds.Height < 1)
                return new SolidBrush(color);
            return new LinearGradientBrush(bounds, color, BackSecondaryColor, BackGradientStyle == GradientStyle.LeftRight ? 0f : 90f);
        }

        private ChartArea AreaAt(Point location)
        {
            return ChartAreas.FirstOrDefault(a => a.CursorX.IsUserEnabled && a.PlotRectangle.Contains(location));
        }

        private void MoveCursor(ChartArea area, int x)
        {
            double position = XValue(area, Math.Max(area.PlotRectangle.Left, Math.Min(area.PlotRectangle.Right, x)));
            CursorEventArgs args = new CursorEventArgs(area, area.AxisX, position);
            CursorPositionChanging?.Invoke(this, args);
            area.CursorX.Position = args.NewPosition;
            if (area.CursorX.IsUserSelectionEnabled)
            {
                area.CursorX.SelectionStart = _selectionStart;
                area.CursorX.SelectionEnd = args.NewPosition;
            }
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _selecting = e.Button == MouseButtons.Left ? AreaAt(e.Location) : null;
            if (_selecting != null)
            {
                _selectionStart = XValue(_selecting, e.X);
                MoveCursor(_selecting, e.X);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_selecting != null)
                MoveCursor(_selecting, e.X);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            ChartArea area = _selecting;
            _selecting = null;
            if (area != null && area.CursorX.IsUserSelectionEnabled && area.AxisX.ScaleView.Zoomable
                && Math.Abs(XPixel(area, area.CursorX.SelectionEnd) - XPixel(area, area.CursorX.SelectionStart)) > 3)
                area.AxisX.ScaleView.Zoom(area.CursorX.SelectionStart, area.CursorX.SelectionEnd);
            if (area != null)
                area.CursorX.SelectionStart = area.CursorX.SelectionEnd = double.NaN;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // A double click resets the zoom of every area in this stub; the library does not
            // reset zoom on a double click.
            foreach (ChartArea area in ChartAreas)
                area.AxisX.ScaleView.ZoomReset();
            Invalidate();
            base.OnMouseDoubleClick(e);
        }
    }

    /// <summary>Prints the chart scaled into the page's margins.</summary>
    public class PrintingManager
    {
        /// <summary>
        /// PrintingManager here offers only PrintDocument, while the library's class also has
        /// Print, PageSetup and PrintPreview methods.
        /// </summary>
        internal PrintingManager(Chart chart)
        {
            PrintDocument = new PrintDocument();
            PrintDocument.PrintPage += (sender, e) =>
            {
                Rectangle page = e.MarginBounds;
                if (PrintDocument.OriginAtMargins)
                    page.Location = Point.Empty;
                chart.Draw(e.Graphics, page);
                e.HasMorePages = false;
            };
        }

        public PrintDocument PrintDocument { get; set; }
    }
}
