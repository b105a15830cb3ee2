namespace RTR322monitor
{
    partial class Form_Graph
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ImageList imgList;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Graph));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.LegendItem legendItem1 = new System.Windows.Forms.DataVisualization.Charting.LegendItem();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell1 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn1 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn2 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn3 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn4 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn5 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn6 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendItem legendItem2 = new System.Windows.Forms.DataVisualization.Charting.LegendItem();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell2 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Margins margins1 = new System.Windows.Forms.DataVisualization.Charting.Margins();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell3 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell4 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell5 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell6 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell7 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.LegendItem legendItem3 = new System.Windows.Forms.DataVisualization.Charting.LegendItem();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell8 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Margins margins2 = new System.Windows.Forms.DataVisualization.Charting.Margins();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell9 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Margins margins3 = new System.Windows.Forms.DataVisualization.Charting.Margins();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell10 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Margins margins4 = new System.Windows.Forms.DataVisualization.Charting.Margins();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell11 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Margins margins5 = new System.Windows.Forms.DataVisualization.Charting.Margins();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell12 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Margins margins6 = new System.Windows.Forms.DataVisualization.Charting.Margins();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell13 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Margins margins7 = new System.Windows.Forms.DataVisualization.Charting.Margins();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToCsv_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintPage_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintPreview_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.DataTerm = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.OpenData_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveCsv_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintPre_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.PageSetting_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.データファイルを開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.グラフ印刷プレビューToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSV形式で保存するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.psd = new System.Windows.Forms.PageSetupDialog();
            this.CurX = new System.Windows.Forms.TextBox();
            imgList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgList
            // 
            imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imgList.TransparentColor = System.Drawing.Color.Transparent;
            imgList.Images.SetKeyName(0, "Red.bmp");
            imgList.Images.SetKeyName(1, "Blue.bmp");
            // 
            // chart1
            // 
            this.chart1.AllowDrop = true;
            this.chart1.BackColor = System.Drawing.Color.Empty;
            this.chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.BackSecondaryColor = System.Drawing.Color.LightGray;
            this.chart1.BorderlineColor = System.Drawing.Color.LightGray;
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.All;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 9;
            chartArea1.AxisX.LabelAutoFitMinFontSize = 5;
            chartArea1.AxisX.LabelStyle.Format = "yy/MMM/dd H:mm";
            chartArea1.AxisX.LabelStyle.Interval = 0D;
            chartArea1.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea1.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.LightSteelBlue;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.ScrollBar.Size = 16D;
            chartArea1.AxisX2.IsStartedFromZero = false;
            chartArea1.AxisX2.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 9;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.ScrollBar.Size = 12D;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.DimGray;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours;
            chartArea1.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.DeepSkyBlue;
            chartArea1.CursorX.SelectionColor = System.Drawing.Color.LightSkyBlue;
            chartArea1.CursorY.AxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 88F;
            chartArea1.InnerPlotPosition.Width = 85F;
            chartArea1.InnerPlotPosition.X = 7F;
            chartArea1.InnerPlotPosition.Y = 2.5F;
            chartArea1.Name = "ChartArea1";
            chartArea1.ShadowColor = System.Drawing.Color.DarkGray;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ContextMenuStrip = this.contextMenuStrip1;
            this.chart1.Cursor = System.Windows.Forms.Cursors.Cross;
            this.chart1.DataSource = this.chart1.Titles;
            legend1.AutoFitMinFontSize = 5;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legendCell1.Name = "Cell1";
            legendItem1.Cells.Add(legendCell1);
            legend1.CustomItems.Add(legendItem1);
            legend1.DockedToChartArea = "ChartArea1";
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 0;
            legend1.MaximumAutoSize = 10F;
            legend1.Name = "Legend1";
            legend1.Position.Auto = false;
            legend1.Position.Height = 5F;
            legend1.Position.Width = 10F;
            legend1.Position.X = 3F;
            legend1.Position.Y = 9F;
            legend1.Title = "(ºC, %)";
            legend1.TitleAlignment = System.Drawing.StringAlignment.Near;
            legend1.TitleFont = new System.Drawing.Font("Arial", 8F);
            legend2.Alignment = System.Drawing.StringAlignment.Center;
            legend2.BorderColor = System.Drawing.Color.Black;
            legendCellColumn1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            legendCellColumn1.HeaderFont = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            legendCellColumn1.HeaderText = " データ情報";
            legendCellColumn1.Name = "Column1";
            legendCellColumn1.Text = "";
            legendCellColumn2.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            legendCellColumn2.HeaderFont = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            legendCellColumn2.MinimumWidth = 50;
            legendCellColumn2.Name = "Column2";
            legendCellColumn2.Text = "";
            legendCellColumn3.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            legendCellColumn3.HeaderFont = new System.Drawing.Font("メイリオ", 9F);
            legendCellColumn3.HeaderText = " 最高値 ";
            legendCellColumn3.Margins.Left = 50;
            legendCellColumn3.Margins.Right = 50;
            legendCellColumn3.MinimumWidth = 50;
            legendCellColumn3.Name = "Column3";
            legendCellColumn3.Text = "";
            legendCellColumn4.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            legendCellColumn4.HeaderFont = new System.Drawing.Font("メイリオ", 9F);
            legendCellColumn4.HeaderText = " 最低値 ";
            legendCellColumn4.Margins.Left = 50;
            legendCellColumn4.Margins.Right = 50;
            legendCellColumn4.MinimumWidth = 50;
            legendCellColumn4.Name = "Column4";
            legendCellColumn4.Text = "";
            legendCellColumn5.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            legendCellColumn5.HeaderFont = new System.Drawing.Font("メイリオ", 9F);
            legendCellColumn5.HeaderText = " 平均値 ";
            legendCellColumn5.Margins.Left = 50;
            legendCellColumn5.Margins.Right = 50;
            legendCellColumn5.MinimumWidth = 50;
            legendCellColumn5.Name = "Column5";
            legendCellColumn5.Text = "";
            legendCellColumn6.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            legendCellColumn6.HeaderFont = new System.Drawing.Font("メイリオ", 9F);
            legendCellColumn6.HeaderText = " データ数 ";
            legendCellColumn6.MinimumWidth = 100;
            legendCellColumn6.Name = "Column6";
            legendCellColumn6.Text = "";
            legend2.CellColumns.Add(legendCellColumn1);
            legend2.CellColumns.Add(legendCellColumn2);
            legend2.CellColumns.Add(legendCellColumn3);
            legend2.CellColumns.Add(legendCellColumn4);
            legend2.CellColumns.Add(legendCellColumn5);
            legend2.CellColumns.Add(legendCellColumn6);
            legendItem2.BorderColor = System.Drawing.Color.DarkRed;
            legendCell2.CellType = System.Windows.Forms.DataVisualization.Charting.LegendCellType.SeriesSymbol;
            legendCell2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            legendCell2.ForeColor = System.Drawing.Color.Black;
            legendCell2.Margins = margins1;
            legendCell2.Name = "Cell1";
            legendCell2.SeriesSymbolSize = new System.Drawing.Size(300, 100);
            legendCell3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legendCell3.Name = "Cell2";
            legendCell3.Text = "温度(ºC)";
            legendCell4.Font = new System.Drawing.Font("メイリオ", 9F);
            legendCell4.Name = "high";
            legendCell4.Text = "3";
            legendCell5.Font = new System.Drawing.Font("メイリオ", 9F);
            legendCell5.Name = "low";
            legendCell5.Text = "4";
            legendCell6.Font = new System.Drawing.Font("メイリオ", 9F);
            legendCell6.Name = "ave";
            legendCell6.Text = "5";
            legendCell7.Font = new System.Drawing.Font("メイリオ", 9F);
            legendCell7.Name = "num";
            legendCell7.Text = "6";
            legendItem2.Cells.Add(legendCell2);
            legendItem2.Cells.Add(legendCell3);
            legendItem2.Cells.Add(legendCell4);
            legendItem2.Cells.Add(legendCell5);
            legendItem2.Cells.Add(legendCell6);
            legendItem2.Cells.Add(legendCell7);
            legendItem2.Color = System.Drawing.Color.Red;
            legendItem2.ImageStyle = System.Windows.Forms.DataVisualization.Charting.LegendImageStyle.Line;
            legendItem2.MarkerBorderColor = System.Drawing.Color.DarkRed;
            legendItem2.MarkerColor = System.Drawing.Color.Red;
            legendItem2.MarkerSize = 8;
            legendItem2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            legendItem2.SeparatorColor = System.Drawing.Color.DimGray;
            legendItem2.SeparatorType = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.Line;
            legendItem2.ShadowColor = System.Drawing.Color.Empty;
            legendItem3.BorderColor = System.Drawing.Color.DarkBlue;
            legendCell8.CellType = System.Windows.Forms.DataVisualization.Charting.LegendCellType.SeriesSymbol;
            legendCell8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            legendCell8.Margins = margins2;
            legendCell8.Name = "Cell1";
            legendCell8.SeriesSymbolSize = new System.Drawing.Size(300, 100);
            legendCell9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            margins3.Left = 15;
            margins3.Right = 15;
            margins3.Top = 1;
            legendCell9.Margins = margins3;
            legendCell9.Name = "Cell2";
            legendCell9.Text = "湿度(%)";
            legendCell10.Font = new System.Drawing.Font("メイリオ", 9F);
            margins4.Left = 15;
            margins4.Right = 15;
            margins4.Top = 1;
            legendCell10.Margins = margins4;
            legendCell10.Name = "high";
            legendCell10.Text = "2";
            legendCell11.Font = new System.Drawing.Font("メイリオ", 9F);
            margins5.Left = 15;
            margins5.Right = 15;
            margins5.Top = 1;
            legendCell11.Margins = margins5;
            legendCell11.Name = "low";
            legendCell11.Text = "3";
            legendCell12.Font = new System.Drawing.Font("メイリオ", 9F);
            margins6.Left = 15;
            margins6.Right = 15;
            margins6.Top = 1;
            legendCell12.Margins = margins6;
            legendCell12.Name = "ave";
            legendCell12.Text = "4";
            legendCell13.Font = new System.Drawing.Font("メイリオ", 9F);
            margins7.Left = 15;
            margins7.Right = 15;
            margins7.Top = 1;
            legendCell13.Margins = margins7;
            legendCell13.Name = "num";
            legendCell13.Text = "5";
            legendItem3.Cells.Add(legendCell8);
            legendItem3.Cells.Add(legendCell9);
            legendItem3.Cells.Add(legendCell10);
            legendItem3.Cells.Add(legendCell11);
            legendItem3.Cells.Add(legendCell12);
            legendItem3.Cells.Add(legendCell13);
            legendItem3.Color = System.Drawing.Color.Blue;
            legendItem3.ImageStyle = System.Windows.Forms.DataVisualization.Charting.LegendImageStyle.Line;
            legendItem3.MarkerBorderColor = System.Drawing.Color.SlateGray;
            legendItem3.MarkerColor = System.Drawing.Color.Blue;
            legendItem3.MarkerSize = 8;
            legendItem3.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
            legendItem3.SeparatorColor = System.Drawing.Color.Empty;
            legendItem3.ShadowColor = System.Drawing.Color.Empty;
            legend2.CustomItems.Add(legendItem2);
            legend2.CustomItems.Add(legendItem3);
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend2.Font = new System.Drawing.Font("メイリオ", 8F);
            legend2.HeaderSeparator = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.Line;
            legend2.IsDockedInsideChartArea = false;
            legend2.IsEquallySpacedItems = true;
            legend2.IsTextAutoFit = false;
            legend2.ItemColumnSeparator = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.Line;
            legend2.ItemColumnSeparatorColor = System.Drawing.Color.White;
            legend2.ItemColumnSpacing = 10;
            legend2.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend2.Name = "Default";
            legend2.ShadowColor = System.Drawing.Color.Empty;
            legend2.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
            legend2.TextWrapThreshold = 0;
            legend2.TitleFont = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chart1.Legends.Add(legend1);
            this.chart1.Legends.Add(legend2);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.EmptyPointStyle.MarkerSize = 3;
            series1.IsVisibleInLegend = false;
            series1.Legend = "Default";
            series1.LegendText = "温度(°C)";
            series1.MarkerBorderColor = System.Drawing.Color.DarkRed;
            series1.MarkerColor = System.Drawing.Color.Red;
            series1.MarkerSize = 3;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "Series1";
            series1.SmartLabelStyle.Enabled = false;
            series1.ToolTip = "#VALX{HH:mm}\\n#VAL{N1}ºC";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Blue;
            series2.EmptyPointStyle.MarkerSize = 3;
            series2.IsVisibleInLegend = false;
            series2.Legend = "Default";
            series2.LegendText = "湿度(%)";
            series2.MarkerBorderColor = System.Drawing.Color.DarkBlue;
            series2.MarkerColor = System.Drawing.Color.Blue;
            series2.MarkerSize = 3;
            series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
            series2.Name = "Series2";
            series2.ToolTip = "#VALX{HH:mm}\\n#VAL%\\n";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.SuppressExceptions = true;
            title1.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title1.DockedToChartArea = "ChartArea1";
            title1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Italic);
            title1.IsDockedInsideChartArea = false;
            title1.Name = "Title1";
            title1.ShadowColor = System.Drawing.Color.Empty;
            title1.Text = "File Name";
            title2.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            title2.BackColor = System.Drawing.Color.Transparent;
            title2.BorderColor = System.Drawing.Color.Lavender;
            title2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            title2.DockedToChartArea = "ChartArea1";
            title2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            title2.Font = new System.Drawing.Font("メイリオ", 9F);
            title2.IsDockedInsideChartArea = false;
            title2.Name = "Term";
            title2.Text = "データ表示期間: ";
            title2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            title3.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title3.DockingOffset = -2;
            title3.Font = new System.Drawing.Font("メイリオ", 9F);
            title3.IsDockedInsideChartArea = false;
            title3.Name = "Title2";
            title3.Text = "おんどとり ease for Windows";
            title3.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            this.chart1.Titles.Add(title1);
            this.chart1.Titles.Add(title2);
            this.chart1.Titles.Add(title3);
            this.chart1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUp_OnChart);
            this.chart1.CursorPositionChanging += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_CursorPositionChanging);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_OnChart);
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDown_OnChart);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.SaveToCsv_Menu,
            this.toolStripSeparator1,
            this.PrintPage_Menu,
            this.PrintPreview_Menu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // SaveToCsv_Menu
            // 
            this.SaveToCsv_Menu.Name = "SaveToCsv_Menu";
            resources.ApplyResources(this.SaveToCsv_Menu, "SaveToCsv_Menu");
            this.SaveToCsv_Menu.Click += new System.EventHandler(this.SaveToCsv_Menu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // PrintPage_Menu
            // 
            this.PrintPage_Menu.Name = "PrintPage_Menu";
            resources.ApplyResources(this.PrintPage_Menu, "PrintPage_Menu");
            this.PrintPage_Menu.Click += new System.EventHandler(this.PageSetting_Menu_Click);
            // 
            // PrintPreview_Menu
            // 
            this.PrintPreview_Menu.Name = "PrintPreview_Menu";
            resources.ApplyResources(this.PrintPreview_Menu, "PrintPreview_Menu");
            this.PrintPreview_Menu.Click += new System.EventHandler(this.PrintPreview_Menu_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // DataTerm
            // 
            resources.ApplyResources(this.DataTerm, "DataTerm");
            this.DataTerm.BackColor = System.Drawing.Color.White;
            this.DataTerm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataTerm.Name = "DataTerm";
            this.DataTerm.ReadOnly = true;
            this.DataTerm.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.LightBlue;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenData_Menu,
            this.SaveCsv_Menu,
            this.PrintPre_Menu,
            this.PageSetting_Menu});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabStop = true;
            // 
            // OpenData_Menu
            // 
            this.OpenData_Menu.Image = global::RTR322monitor.Properties.Resources.openHS;
            this.OpenData_Menu.Name = "OpenData_Menu";
            resources.ApplyResources(this.OpenData_Menu, "OpenData_Menu");
            this.OpenData_Menu.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // SaveCsv_Menu
            // 
            this.SaveCsv_Menu.Image = global::RTR322monitor.Properties.Resources.saveHS;
            this.SaveCsv_Menu.Name = "SaveCsv_Menu";
            resources.ApplyResources(this.SaveCsv_Menu, "SaveCsv_Menu");
            this.SaveCsv_Menu.Click += new System.EventHandler(this.SaveToCsv_Menu_Click);
            // 
            // PrintPre_Menu
            // 
            this.PrintPre_Menu.Image = global::RTR322monitor.Properties.Resources.PrintPreviewHS;
            this.PrintPre_Menu.Name = "PrintPre_Menu";
            resources.ApplyResources(this.PrintPre_Menu, "PrintPre_Menu");
            this.PrintPre_Menu.Click += new System.EventHandler(this.PrintPreview_Menu_Click);
            // 
            // PageSetting_Menu
            // 
            resources.ApplyResources(this.PageSetting_Menu, "PageSetting_Menu");
            this.PageSetting_Menu.Name = "PageSetting_Menu";
            this.PageSetting_Menu.Click += new System.EventHandler(this.PageSetting_Menu_Click);
            // 
            // データファイルを開くToolStripMenuItem
            // 
            this.データファイルを開くToolStripMenuItem.Image = global::RTR322monitor.Properties.Resources.openHS;
            this.データファイルを開くToolStripMenuItem.Name = "データファイルを開くToolStripMenuItem";
            resources.ApplyResources(this.データファイルを開くToolStripMenuItem, "データファイルを開くToolStripMenuItem");
            this.データファイルを開くToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // グラフ印刷プレビューToolStripMenuItem
            // 
            this.グラフ印刷プレビューToolStripMenuItem.Image = global::RTR322monitor.Properties.Resources.Control_PrintPreviewDialog;
            this.グラフ印刷プレビューToolStripMenuItem.Name = "グラフ印刷プレビューToolStripMenuItem";
            resources.ApplyResources(this.グラフ印刷プレビューToolStripMenuItem, "グラフ印刷プレビューToolStripMenuItem");
            this.グラフ印刷プレビューToolStripMenuItem.Click += new System.EventHandler(this.PrintPreview_Menu_Click);
            // 
            // cSV形式で保存するToolStripMenuItem
            // 
            this.cSV形式で保存するToolStripMenuItem.Image = global::RTR322monitor.Properties.Resources.saveHS;
            this.cSV形式で保存するToolStripMenuItem.Name = "cSV形式で保存するToolStripMenuItem";
            resources.ApplyResources(this.cSV形式で保存するToolStripMenuItem, "cSV形式で保存するToolStripMenuItem");
            this.cSV形式で保存するToolStripMenuItem.Click += new System.EventHandler(this.SaveToCsv_Menu_Click);
            // 
            // psd
            // 
            this.psd.EnableMetric = true;
            this.psd.ShowNetwork = false;
            // 
            // CurX
            // 
            resources.ApplyResources(this.CurX, "CurX");
            this.CurX.Name = "CurX";
            // 
            // Form_Graph
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.CurX);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.DataTerm);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_Graph";
            this.Load += new System.EventHandler(this.Form_Graph_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Graph_MouseClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Graph_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem PrintPreview_Menu;
        private System.Windows.Forms.ToolStripMenuItem SaveToCsv_Menu;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox DataTerm;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem データファイルを開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem グラフ印刷プレビューToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSV形式で保存するToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenData_Menu;
        private System.Windows.Forms.ToolStripMenuItem PrintPre_Menu;
        private System.Windows.Forms.ToolStripMenuItem SaveCsv_Menu;
        private System.Windows.Forms.ToolStripMenuItem PageSetting_Menu;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.TextBox CurX;
        public System.Windows.Forms.PageSetupDialog psd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem PrintPage_Menu;
    }
}
