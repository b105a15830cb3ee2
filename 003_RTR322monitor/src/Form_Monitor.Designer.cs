namespace RTR322monitor
{
    partial class Form_Monitor
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Monitor));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.err_label = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_max2 = new System.Windows.Forms.Label();
            this.label_max1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_min2 = new System.Windows.Forms.Label();
            this.label_min1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Close_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.err_bat = new System.Windows.Forms.Label();
            this.DownloadBox1 = new System.Windows.Forms.PictureBox();
            this.DownloadMes = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.SetMonitor_Menu2 = new System.Windows.Forms.ToolStripMenuItem();
            this._bw = new System.ComponentModel.BackgroundWorker();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.contextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.button1.ForeColor = System.Drawing.Color.DimGray;
            this.button1.Name = "button1";
            this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.Close_Menu_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.CausesValidation = false;
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            this.groupBox3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.groupBox3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // err_label
            // 
            this.err_label.AccessibleDescription = null;
            this.err_label.AccessibleName = null;
            resources.ApplyResources(this.err_label, "err_label");
            this.err_label.AutoEllipsis = true;
            this.err_label.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.err_label.Name = "err_label";
            this.toolTip1.SetToolTip(this.err_label, resources.GetString("err_label.ToolTip"));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label_max2);
            this.groupBox1.Controls.Add(this.label_max1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            this.groupBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.groupBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // label_max2
            // 
            this.label_max2.AccessibleDescription = null;
            this.label_max2.AccessibleName = null;
            resources.ApplyResources(this.label_max2, "label_max2");
            this.label_max2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_max2.Name = "label_max2";
            this.toolTip1.SetToolTip(this.label_max2, resources.GetString("label_max2.ToolTip"));
            this.label_max2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.label_max2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // label_max1
            // 
            this.label_max1.AccessibleDescription = null;
            this.label_max1.AccessibleName = null;
            resources.ApplyResources(this.label_max1, "label_max1");
            this.label_max1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_max1.Name = "label_max1";
            this.toolTip1.SetToolTip(this.label_max1, resources.GetString("label_max1.ToolTip"));
            this.label_max1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.label_max1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.label_min2);
            this.groupBox2.Controls.Add(this.label_min1);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            this.groupBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.groupBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // label_min2
            // 
            this.label_min2.AccessibleDescription = null;
            this.label_min2.AccessibleName = null;
            resources.ApplyResources(this.label_min2, "label_min2");
            this.label_min2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_min2.Name = "label_min2";
            this.toolTip1.SetToolTip(this.label_min2, resources.GetString("label_min2.ToolTip"));
            this.label_min2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.label_min2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // label_min1
            // 
            this.label_min1.AccessibleDescription = null;
            this.label_min1.AccessibleName = null;
            resources.ApplyResources(this.label_min1, "label_min1");
            this.label_min1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_min1.Name = "label_min1";
            this.toolTip1.SetToolTip(this.label_min1, resources.GetString("label_min1.ToolTip"));
            this.label_min1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.label_min1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::RTR322monitor.Properties.Resources.error;
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackColor = System.Drawing.Color.PaleTurquoise;
            this.button2.BackgroundImage = null;
            this.button2.Name = "button2";
            this.toolTip1.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.SetMonitor_Menu2_Click);
            // 
            // chart1
            // 
            this.chart1.AccessibleDescription = null;
            this.chart1.AccessibleName = null;
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.BackColor = global::RTR322monitor.Properties.Settings.Default.Chart_BackColor;
            this.chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.HorizontalCenter;
            this.chart1.BackHatchStyle = global::RTR322monitor.Properties.Settings.Default.Chart_BackHatchStyle;
            this.chart1.BackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Scaled;
            this.chart1.BorderSkin.BackColor = System.Drawing.Color.Blue;
            this.chart1.BorderSkin.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.HorizontalCenter;
            this.chart1.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.chart1.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Sunken;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelStyle.Format = "hh:mm";
            chartArea1.AxisX.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisX.MajorGrid.Interval = 0D;
            chartArea1.AxisX.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.None;
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX2.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea1.AxisX2.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea1.AxisX2.LabelStyle.Format = "hh:mm";
            chartArea1.AxisX2.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX2.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY2.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.BorderColor = System.Drawing.Color.Transparent;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 75F;
            chartArea1.Position.Width = 86F;
            chartArea1.Position.X = 5F;
            chartArea1.Position.Y = 15F;
            chartArea1.ShadowColor = System.Drawing.Color.DimGray;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.DataBindings.Add(new System.Windows.Forms.Binding("BackHatchStyle", global::RTR322monitor.Properties.Settings.Default, "Chart_BackHatchStyle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chart1.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::RTR322monitor.Properties.Settings.Default, "Chart_ForeColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chart1.ForeColor = global::RTR322monitor.Properties.Settings.Default.Chart_ForeColor;
            legend1.AutoFitMinFontSize = 5;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.BorderColor = System.Drawing.Color.Gray;
            legend1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            legend1.DockedToChartArea = "ChartArea1";
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.MaximumAutoSize = 30F;
            legend1.Name = "Legend1";
            legend1.TitleBackColor = System.Drawing.Color.Transparent;
            this.chart1.Legends.Add(legend1);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.EmptyPointStyle.MarkerColor = System.Drawing.Color.Transparent;
            series1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.MarkerColor = System.Drawing.Color.Red;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "temp";
            series1.SmartLabelStyle.Enabled = false;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series2.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.Percent60;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Blue;
            series2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.IsVisibleInLegend = false;
            series2.Legend = "Legend1";
            series2.MarkerColor = System.Drawing.Color.Blue;
            series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series2.Name = "humid";
            series2.SmartLabelStyle.Enabled = false;
            series2.XValueMember = "x2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series2.YValueMembers = "y2";
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.UInt32;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.SuppressExceptions = true;
            title1.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title1.BorderWidth = 0;
            title1.DockedToChartArea = "ChartArea1";
            title1.DockingOffset = -2;
            title1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            title1.IsDockedInsideChartArea = false;
            title1.Name = "Title1";
            title1.ShadowColor = System.Drawing.Color.Silver;
            title1.Text = "Remote Unit Name";
            this.chart1.Titles.Add(title1);
            this.toolTip1.SetToolTip(this.chart1, resources.GetString("chart1.ToolTip"));
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            // 
            // contextMenu1
            // 
            this.contextMenu1.AccessibleDescription = null;
            this.contextMenu1.AccessibleName = null;
            resources.ApplyResources(this.contextMenu1, "contextMenu1");
            this.contextMenu1.BackgroundImage = null;
            this.contextMenu1.Font = null;
            this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem,
            this.toolStripSeparator1,
            this.Close_MenuItem});
            this.contextMenu1.Name = "contextMenu1";
            this.contextMenu1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenu1.ShowImageMargin = false;
            this.toolTip1.SetToolTip(this.contextMenu1, resources.GetString("contextMenu1.ToolTip"));
            // 
            // toolStripMenuItem
            // 
            this.toolStripMenuItem.AccessibleDescription = null;
            this.toolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem, "toolStripMenuItem");
            this.toolStripMenuItem.BackgroundImage = null;
            this.toolStripMenuItem.Name = "toolStripMenuItem";
            this.toolStripMenuItem.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem.Click += new System.EventHandler(this.SetMonitor_Menu2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // Close_MenuItem
            // 
            this.Close_MenuItem.AccessibleDescription = null;
            this.Close_MenuItem.AccessibleName = null;
            resources.ApplyResources(this.Close_MenuItem, "Close_MenuItem");
            this.Close_MenuItem.BackgroundImage = null;
            this.Close_MenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Close_MenuItem.Name = "Close_MenuItem";
            this.Close_MenuItem.ShortcutKeyDisplayString = null;
            this.Close_MenuItem.Click += new System.EventHandler(this.Close_Menu_Click);
            // 
            // err_bat
            // 
            this.err_bat.AccessibleDescription = null;
            this.err_bat.AccessibleName = null;
            resources.ApplyResources(this.err_bat, "err_bat");
            this.err_bat.AutoEllipsis = true;
            this.err_bat.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.err_bat.Name = "err_bat";
            this.toolTip1.SetToolTip(this.err_bat, resources.GetString("err_bat.ToolTip"));
            // 
            // DownloadBox1
            // 
            this.DownloadBox1.AccessibleDescription = null;
            this.DownloadBox1.AccessibleName = null;
            resources.ApplyResources(this.DownloadBox1, "DownloadBox1");
            this.DownloadBox1.BackColor = System.Drawing.Color.White;
            this.DownloadBox1.BackgroundImage = null;
            this.DownloadBox1.Font = null;
            this.DownloadBox1.ImageLocation = null;
            this.DownloadBox1.Name = "DownloadBox1";
            this.DownloadBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.DownloadBox1, resources.GetString("DownloadBox1.ToolTip"));
            // 
            // DownloadMes
            // 
            this.DownloadMes.AccessibleDescription = null;
            this.DownloadMes.AccessibleName = null;
            resources.ApplyResources(this.DownloadMes, "DownloadMes");
            this.DownloadMes.BackColor = System.Drawing.Color.White;
            this.DownloadMes.Font = null;
            this.DownloadMes.Name = "DownloadMes";
            this.toolTip1.SetToolTip(this.DownloadMes, resources.GetString("DownloadMes.ToolTip"));
            // 
            // timer2
            // 
            this.timer2.Interval = 600000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // SetMonitor_Menu2
            // 
            this.SetMonitor_Menu2.AccessibleDescription = null;
            this.SetMonitor_Menu2.AccessibleName = null;
            resources.ApplyResources(this.SetMonitor_Menu2, "SetMonitor_Menu2");
            this.SetMonitor_Menu2.BackgroundImage = null;
            this.SetMonitor_Menu2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SetMonitor_Menu2.Name = "SetMonitor_Menu2";
            this.SetMonitor_Menu2.ShortcutKeyDisplayString = null;
            this.SetMonitor_Menu2.Click += new System.EventHandler(this.SetMonitor_Menu2_Click);
            // 
            // _bw
            // 
            this._bw.WorkerSupportsCancellation = true;
            this._bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this._bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // Form_Monitor
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.ContextMenuStrip = this.contextMenu1;
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.DownloadMes);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.DownloadBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.err_label);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.err_bat);
            this.Controls.Add(this.chart1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Monitor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.Form_Monitor_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.On_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Monitor_MouseMove);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.contextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DownloadBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Close_MenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenu1;
        private System.Windows.Forms.ToolStripMenuItem SetMonitor_Menu2;
        private System.Windows.Forms.Label err_bat;
        private System.Windows.Forms.Label err_label;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_max2;
        public System.ComponentModel.BackgroundWorker _bw;
        private System.Windows.Forms.Label label_min2;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.PictureBox DownloadBox1;
        public System.Windows.Forms.Label DownloadMes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label_max1;
        public System.Windows.Forms.Label label_min1;
    }
}
