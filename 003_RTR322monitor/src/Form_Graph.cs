/*
 * Plots a temperature and humidity log file as a two-series line chart, puts summary statistics in
 * the legend, and serves the menus for opening data, saving CSV, previewing and page setup.
 * Form_Graph_Load calls TRXDataToBuf, which fills the static lists f, g and h from the binary
 * file. It then takes them as xP, yP and yP2, plots the readings that fall within range and fills
 * the legend's High, Low, Average and count cells. Form_Graph_Add repeats the read for the current
 * fullFileName, merges the result into the existing lists by timestamp and redraws with gaps.
 * Form_First.tempUnit and Form_First.dateForm choose the unit ranges and date formats throughout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.IO;
using RTR322monitor;

namespace RTR322monitor
{
    public partial class Form_Graph : Form
    {
        /// <summary>
        /// The data file path read by both Form_Graph_Load and Form_Graph_Add; it must be set
        /// before the form loads. Form_Open.form_g entries are also matched against it when the
        /// form closes.
        /// </summary>
        public string fullFileName;
        public string RemoteName;
        /// <summary>
        /// Temperatures plotted on the first load, kept so the legend statistics cover only
        /// in-range values; humidity goes into p2 the same way.
        /// </summary>
        public List<double> p1 = new List<double>();
        public List<double> p2 = new List<double>();
        /// <summary>
        /// Paper size chosen in the page setup dialog; it stays null until that dialog is
        /// confirmed, so the preview keeps the document's default paper until then.
        /// </summary>
        private PaperSize p_size = null;
        /// <summary>
        /// True between a mouse press inside the plot and its release; while it is set, the CurX
        /// box follows the pointer.
        /// </summary>
        private bool ms_flag = false;

        /// <summary>
        /// Legends[1] is the designer legend named "Default". Its CustomItems[0] is the temperature
        /// row and CustomItems[1] the humidity row, and cells 1 to 5 hold the label, High, Low,
        /// Average and count.
        /// </summary>
        public Form_Graph()
        {
            InitializeComponent();
            // Zooming on X combines with the designer's user selection on CursorX, so a dragged
            // range zooms the time axis and the scroll bar lets the user pan back.
            chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;

            // 温度単位によってグラフの表示文字列が変更される。
            if (!Form_First.tempUnit)
            {
                //  °F                
                chart1.Legends[0].Title = "(ºF, %)";
                // tempUnit false selects °F. The tooltip shows the point's time and its value to
                // one decimal.
                chart1.Series[0].ToolTip = "#VALX{HH:mm}\n#VAL{N1}ºF";
                chart1.Legends[1].CustomItems[0].Cells[1].Text = "Temperature(ºF)";
            }
            else
            {
                //  °C                 
                chart1.Legends[0].Title = "(ºC, %)";
                chart1.Series[0].ToolTip = "#VALX{HH:mm}\n#VAL{N1}ºC";
                chart1.Legends[1].CustomItems[0].Cells[1].Text = "Temperature(ºC)";
            }

            // 凡例の表示文字を英語化
            chart1.Legends[1].CellColumns[0].HeaderText = "  Data Info";
            // These replace the Japanese header texts set in the designer, so the column meaning
            // is fixed by index here and not by the designer text.
            chart1.Legends[1].CellColumns[2].HeaderText = "  High ";
            chart1.Legends[1].CellColumns[3].HeaderText = "  Low  ";
            chart1.Legends[1].CellColumns[4].HeaderText = "  Average ";
            chart1.Legends[1].CellColumns[5].HeaderText = "Number of Readings";
            chart1.Legends[1].CustomItems[1].Cells[1].Text = "Humidity(%)";
        }

        /// <summary>
        /// Runs when the form is first shown, after fullFileName has been set.
        /// </summary>
        private void Form_Graph_Load(object sender, EventArgs e)
        {
            // dateForm true puts the month first; the same flag picks the formats of the period
            // title and the cursor box.
            if (Form_First.dateForm)
            {
                // 月日表示  
                chart1.ChartAreas[0].AxisX.LabelStyle.Format = "MMM/dd/yyyy H:mm";
            }
            else
            {
                // 英国表示
                chart1.ChartAreas[0].AxisX.LabelStyle.Format = "dd/MMM/yyyy H:mm";
            }

            // Only opFlag 1 makes TRXDataToBuf decode the readings; with any other value it reads
            // only the header.
            int opFlag = 1;

            DateTime StartDT = new DateTime();
            int DtCnt = 0;
            // f, g and h are static and are replaced by every call, so they are taken over at
            // once, before another form can read a file.
            TRXDataToBuf(fullFileName, opFlag, ref DtCnt, ref StartDT);
            xP = f; yP = g; yP2 = h;

            // Each reading is tested on its own, so a temperature that is out of range can still
            // have its humidity plotted, and the reverse.
            for (int i = 0; i < DtCnt; i++)
            {
                if (Form_First.tempUnit)
                {
                    // The Celsius range is exclusive at both ends: -10 and 60 themselves are
                    // dropped.
                    if ((yP[i] > -10) && (yP[i] < 60))
                    {
                        chart1.Series[0].Points.AddXY(xP[i], yP[i]);
                        p1.Add(yP[i]);
                    }
                }
                else 
                {
                    // Fahrenheit bounds match the Celsius ones: 14 °F is -10 °C and 140 °F is 60
                    // °C.
                    if ((yP[i] > 14) && (yP[i] < 140))
                    {
                        chart1.Series[0].Points.AddXY(xP[i], yP[i]);
                        p1.Add(yP[i]);
                    }
                }
                // Humidity is inclusive: 0 and 99 are kept.
                if ((yP2[i] >= 0) && (yP2[i] <= 99))
                {
                    chart1.Series[1].Points.AddXY(xP[i], yP2[i]);
                    p2.Add(yP2[i]);
                }

            }

            // Max, Min and Average throw on an empty list, so the legend cells keep their designer
            // text when nothing was plotted. For p1 = {20.1, 22.4, 21.0}, High is 22.4, Low is
            // 20.1, Average is 21.1666 rounded to 21.2, and the count is 3.
            if (p1.Count() != 0)
            {

                chart1.Legends[1].CustomItems[0].Cells[2].Text = p1.Max().ToString("#0.0");
                chart1.Legends[1].CustomItems[0].Cells[3].Text = p1.Min().ToString("#0.0");
                chart1.Legends[1].CustomItems[0].Cells[4].Text = ToHalfAdjust(p1.Average(),1).ToString("#0.0");
                chart1.Legends[1].CustomItems[0].Cells[5].Text = p1.Count.ToString();
            }

            if (p2.Count() != 0)
            {
                // Humidity uses the default number format instead of "#0.0", so 55.0 is shown as
                // 55.
                chart1.Legends[1].CustomItems[1].Cells[2].Text = p2.Max().ToString();
                chart1.Legends[1].CustomItems[1].Cells[3].Text =  p2.Min().ToString();
                chart1.Legends[1].CustomItems[1].Cells[4].Text = ToHalfAdjust(p2.Average(),1).ToString();
                chart1.Legends[1].CustomItems[1].Cells[5].Text = p2.Count.ToString();
            }

           // The period uses the first and last timestamps of all readings read, including any
           // that were left off the chart for being out of range.
           chart1.Titles[1].Text = "Period of Displayed Data: ";
           chart1.Titles[2].Text = "log-EZ for Windows";

           // A file with no readings, or one no longer there, has no period to show.
           if (xP.Count != 0)
           {
               if (Form_First.dateForm)
               {
                   chart1.Titles[1].Text += xP[0].ToString("MMM/d/yyyy HH:mm:ss") + " ~ " + xP[xP.Count - 1].ToString("MMM/d/yyyy HH:mm:ss");
               }
               else
               {
                   chart1.Titles[1].Text += xP[0].ToString("d/MMM/yyyy HH:mm:ss") + " ~ " + xP[xP.Count - 1].ToString("d/MMM/yyyy HH:mm:ss");

               }
           }
           chart1.Invalidate();

           this.ResumeLayout(false);
        }

        /// <summary>
        /// This fires only for clicks on the form itself. The chart has its own ContextMenuStrip
        /// for clicks on the plot.
        /// </summary>
        private void Graph_MouseClick(object sender, MouseEventArgs e)
        {
            if ( e.Button == MouseButtons.Right)
            { 
                contextMenuStrip1.Show(this, e.Location);
            }
        }

        /// <summary>
        /// Used by the context menu's first item and by the open entries of the menu bar. When a
        /// Form_Open already exists, it is brought forward instead of a second one being created.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Form_First.fm_open == null)
            {

                Form_Open f_open = new Form_Open();
                f_open.combo_rName.Items.Clear();

                Define def = new Define();
                // Each subdirectory of the data path becomes a choice in the recording-name combo
                // box.
                string[] recording_name = System.IO.Directory.GetDirectories(def._dataPath);

                int i = def._dataPath.Length;
                foreach (string dir in recording_name)
                {

                    // Only the path prefix is removed. For a data path of length 8 and a directory
                    // whose path is those 8 characters plus "Room1", the entry is "Room1".
                    string str = dir.Remove(0, i);
                    f_open.combo_rName.Items.Add(str);
                }
                f_open.combo_rName.SelectedIndex = 0;

                // Owning the new form keeps it above this graph form and closes it together with
                // this form.
                AddOwnedForm(f_open);
                f_open.Show();
                // Raised after the open form is shown, so subscribers can react to it.
                myeventG();

            }
            else
            {
                Form_First.fm_open.Activate();
            }

        }

        /// <summary>
        /// Reads fullFileName again, presumably after a caller has pointed it at another file, and
        /// merges the new readings into the lists already shown.
        /// </summary>
        public void Form_Graph_Add()
        {
            int opFlag = 1;

            DateTime StartDT = new DateTime();
            int DtCnt = 0;
            // These are the same list objects as the current data, not copies; the inserts below
            // change them in place, and they then become the form's data again.
            List<DateTime> td_xP = xP;
            List<double> td_yP = yP;
            List<double> td_yP2 = yP2;
            TRXDataToBuf(fullFileName, opFlag, ref DtCnt, ref StartDT);
            xP = f; yP = g; yP2 = h;

            // Each new reading is placed by timestamp. It goes in before the first existing
            // reading that is later, or is appended when it is later than the last one. A reading
            // with the same timestamp as an existing one is skipped, so the existing value wins.
            for (int i = 0; i < xP.Count(); i++)
            {
                bool flag = false;
                for (int j = 0; j < td_xP.Count(); j++)
                {
                    if (xP[i] < td_xP[j])
                    {
                        td_xP.Insert(j, xP[i]);
                        td_yP.Insert(j, yP[i]);
                        td_yP2.Insert(j, yP2[i]);
                        flag = true;
                        if (j != 0)
                            j++;
                        break;
                    }
                    else if (xP[i] > td_xP[j])
                    {
                        if (j == td_xP.Count() - 1)
                        {
                            td_xP.Add(xP[i]);
                            td_yP.Add(yP[i]);
                            td_yP2.Add(yP2[i]);
                            flag = true;
                            break;
                        }
                    }
                    else if (xP[i] == td_xP[j])
                        break;
                }

                // A point that was not placed is appended only when it lies past the end.
                if (flag == false)
                {
                    // This covers the case where the inner loop did not run, for example when
                    // there was no existing data.
                    if (i >= td_xP.Count())
                    {
                        if (td_xP.Count() == 0 || xP[i] > td_xP[td_xP.Count() - 1])
                        {
                            td_xP.Add(xP[i]);
                            td_yP.Add(yP[i]);
                            td_yP2.Add(yP2[i]);
                        }
                    }
                }
            }

            xP = td_xP;
            yP = td_yP;
            yP2 = td_yP2;

            // Both series are rebuilt from the merged lists; the p1 and p2 lists from the first
            // load are left as they were.
            chart1.Series[0].Points.Clear();
            chart1.Series[1].Points.Clear();
            chart1.Invalidate();
            // Neither file held a reading: there is nothing to draw.
            if (xP.Count() == 0) return;

            DateTime old_DT = xP[0];

            // Readings outside the plotting ranges stay off the chart and out of the statistics, as
            // on the first load.
            Func<double, bool> tempInRange = v => Form_First.tempUnit ? (v > -10) && (v < 60) : (v > 14) && (v < 140);
            Func<double, bool> humiInRange = v => (v >= 0) && (v <= 99);

            if (tempInRange(yP[0])) chart1.Series[0].Points.AddXY(xP[0], yP[0]);
            if (humiInRange(yP2[0])) chart1.Series[1].Points.AddXY(xP[0], yP2[0]);

            for (int j = 1; j < xP.Count(); j++)
            {
                DateTime tdDT = xP[j];
                old_DT = xP[j - 1];
                TimeSpan tdTS = old_DT - tdDT;

               
                // When neighbours are more than 10 minutes apart, NaN points are added every 10
                // minutes from the earlier time so the line breaks across the gap. For 10:00
                // followed by 10:30, NaN points go at 10:00 and 10:10, the loop stops at 10:20
                // with a 10-minute difference, and then 10:30 is plotted.
                while (Math.Abs(tdTS.TotalMinutes) > 10)
                {
                    chart1.Series[0].Points.AddXY(old_DT, double.NaN);
                    chart1.Series[1].Points.AddXY(old_DT, double.NaN);
                    old_DT = old_DT.AddMinutes(10);

                    tdTS = old_DT - tdDT;
                }

                if (tempInRange(yP[j])) chart1.Series[0].Points.AddXY(xP[j], yP[j]);
                if (humiInRange(yP2[j])) chart1.Series[1].Points.AddXY(xP[j], yP2[j]);
                // old_DT is reset from xP[j - 1] at the top of the next pass.
                old_DT = old_DT.AddMinutes(10);

            }

            // Forces a redraw now that the series hold the merged points.
            chart1.Invalidate();

            // After a merge the statistics come from the merged values within the plotting ranges.
            List<double> temps = yP.Where(tempInRange).ToList();
            List<double> humids = yP2.Where(humiInRange).ToList();
            if (temps.Count() != 0)
            {
                chart1.Legends[1].CustomItems[0].Cells[2].Text = temps.Max().ToString("#0.0");
                chart1.Legends[1].CustomItems[0].Cells[3].Text = temps.Min().ToString("#0.0");
                chart1.Legends[1].CustomItems[0].Cells[4].Text = ToHalfAdjust(temps.Average(),1).ToString("#0.0");
                chart1.Legends[1].CustomItems[0].Cells[5].Text = temps.Count.ToString();
            }

            if (humids.Count() != 0)
            {
                chart1.Legends[1].CustomItems[1].Cells[2].Text = humids.Max().ToString();
                chart1.Legends[1].CustomItems[1].Cells[3].Text = humids.Min().ToString();
                chart1.Legends[1].CustomItems[1].Cells[4].Text = ToHalfAdjust(humids.Average(),1).ToString();
                chart1.Legends[1].CustomItems[1].Cells[5].Text = humids.Count.ToString();
            }

            chart1.Titles[1].Text = "Period of Displayed Data: ";
            if (Form_First.dateForm)
            {
                chart1.Titles[1].Text += xP[0].ToString("MMM/d/yyyy HH:mm:ss") + " ~ " + xP[xP.Count - 1].ToString("MMM/d/yyyy HH:mm:ss");
            }
            else
            {
                chart1.Titles[1].Text += xP[0].ToString("d/MMM/yyyy HH:mm:ss") + " ~ " + xP[xP.Count - 1].ToString("d/MMM/yyyy HH:mm:ss");

            }
        }

        // データファイルからデータ取得
        public static void TRXDataToBuf(String fileNameStr, int opFlag, ref int DtCnt, ref DateTime StartDT)
        {
            // New lists on every call, empty when the file is missing; the form that reads the file
            // takes them as its xP, yP and yP2.
            f = new List<DateTime>();
            g = new List<double>();
            h = new List<double>();
            if (File.Exists(fileNameStr))
            {
                // The whole file is read into memory; every offset below is counted from its
                // start.
                FileStream fs = new FileStream(fileNameStr, FileMode.Open);
                BinaryReader brpps = new BinaryReader(fs); // バイナリファイルリーダ定義
                byte[] buf = new byte[fs.Length];
                brpps.Read(buf, 0, (int)fs.Length);
                brpps.Close();
                fs.Close();

                // The 256-byte unit places the fields used here: the start time at 256 + 57 = 313,
                // the count text at 343, temperatures from 512 and humidity from 768 onward.
                int bSta2 = 256;

                byte[] bYear = new byte[4];
                // The start time is a 4-byte little-endian count of seconds since 1970, turned
                // into local time by ChgTimeSRToDateTime.
                Array.Copy(buf, bSta2 + 34 + 23, bYear, 0, 4);
                uint sr4Data = BitConverter.ToUInt32(bYear, 0);
                StartDT = ChgTimeSRToDateTime(sr4Data);

                // The reading count is stored as five text digits; Convert.ToInt32 throws if they
                // are not a number.
                String str = Encoding.UTF8.GetString(buf, bSta2 + 87, 5);
                DtCnt = Convert.ToInt32(str);

                if (opFlag == 1)
                {
                    byte[] b2 = new byte[2];
                    byte[] b3 = new byte[2];
                    ushort[] dp1 = new ushort[DtCnt];
                    ushort[] dp2 = new ushort[DtCnt];

                    for (int i = 0; i < DtCnt; i++)
                    {
                        // Each temperature reading is a 2-byte unsigned word; reading i sits at
                        // 512 + 2 * i.
                        Array.Copy(buf, bSta2 * 2 + i * 2, b2, 0, 2);
                        dp1[i] = BitConverter.ToUInt16(b2, 0);

                        // The humidity block starts after the temperature block, rounded up to a
                        // 16-byte boundary: for 100 readings, (200 + 15) / 16 = 13 in integer
                        // division, so humidity starts 13 * 16 = 208 bytes past offset 768.
                        Array.Copy(buf, (bSta2 * 3) + (i * 2) + ((DtCnt * 2 + 15) / 16 * 16), b3, 0, 2);
                        dp2[i] = BitConverter.ToUInt16(b3, 0);
                    }

                    double[] da1 = new double[DtCnt];
                    double[] da2 = new double[DtCnt];

                    int i2 = 0;

                    foreach (ushort dt in dp1)
                    {
                        // The raw word is converted to °C or °F to match the current unit. The
                        // value is then rounded to one decimal before it is stored, so the
                        // statistics work on the rounded values.
                        if(Form_First.tempUnit)
                            da1[i2] = DownLoadDataInfo.RetTemprData(dt);
                        else
                            da1[i2] = DownLoadDataInfo.RetTemprDataF(dt);
                        
                        g.Add(ToHalfAdjust(da1[i2],1));                        
                        // Timestamps are not stored per reading: reading n is n * 10 minutes after
                        // the start time, so a file with 6 readings covers one hour from its first
                        // to its last reading plus 10 minutes.
                        f.Add(StartDT.AddMinutes(10 * i2));
                            
                        i2++;

                    }

                    i2 = 0;
                    foreach (ushort dt in dp2)
                    {
                        // Humidity gets its time from the same index as temperature; g, h and f
                        // stay the same length and in step.
                        da2[i2] = DownLoadDataInfo.RethumidData(dt);
                        h.Add(ToHalfAdjust(da2[i2],1));
                        i2++;
                    }
                }
            }
        }

        /// <summary>
        /// xP, yP and yP2 are this form's data: the file it loaded, with any merged file. The CSV
        /// save writes them.
        /// </summary>
        public List<DateTime> xP
        {
            // The setters keep the list given, without copying it, so code holding the old list
            // still sees changes made to it.
            set
            {
                _xP = value;
            }
            get
            {
                return _xP;
            }
        }

        public List<double> yP
        {
            set
            {
                _yP = value;
            }
            get
            {
                return _yP;
            }
        }

        public List<double> yP2
        {
            set
            {
                _yP2 = value;
            }
            get
            {
                return _yP2;
            }
        }

        private List<DateTime> _xP = new List<DateTime>();
        private List<double> _yP = new List<double>(), _yP2 = new List<double>();
        //数字と小数を指定して指定小数点桁で四捨五入する
        public static double ToHalfAdjust(double dValue, int iDigits)
        {
            // Rounds half away from zero. For 2.25 with one digit, 22.5 + 0.5 floors to 23, giving
            // 2.3; for -2.25, -22.5 - 0.5 ceils to -23, giving -2.3.
            double dCoef = System.Math.Pow(10, iDigits);

            return dValue > 0 ? System.Math.Floor((dValue * dCoef) + 0.5) / dCoef :
                                        System.Math.Ceiling((dValue * dCoef) - 0.5) / dCoef;
        }

        // The lists TRXDataToBuf read last.
        static List<DateTime> f;
        /// <summary>
        /// These are shared by every Form_Graph and replaced by each TRXDataToBuf call; callers
        /// read them right after the call.
        /// </summary>
        static List<double> g, h;

        /// <summary>
        /// tm[0] is either 0xF0, which marks a binary time, or the first character of a text date.
        /// Any other tm[0] that passes CheckRecStTimeStr must decode to at least 23 characters,
        /// because of the Substring positions.
        /// </summary>
        public static DateTime CvtTime_StrToTime(byte[] tm)
        {
            String sRecStart = System.Text.Encoding.GetEncoding(0).GetString(tm);
            DateTime dt;

            if (tm[0] == 0xf0)
            {
                DateTime d2 = new DateTime(1970, 1, 1, 0, 0, 0);
                long time = 0;
                long temp = 0;

                // Bytes 1 to 4 are put together little-endian: byte i + 1 is shifted left by 8 *
                // i. For bytes 0x10, 0x00, 0x00, 0x00 the result is 16 seconds past 1970.
                for (int i = 0; i < 4; i++)
                {
                    temp = tm[i + 1];
                    temp <<= (8 * i);
                    time += temp;
                }
                dt = ChgTimeSRToDateTime((uint)time);
            }
            else
            {
                String years, months, days, hours, mins, secs;
                if (tm[0] != 0 && CheckRecStTimeStr(tm))
                {
                    // The text layout has the year at 0, the month at 5, the day at 8, the hour at
                    // 15, the minute at 18 and the second at 21.
                    years = sRecStart.Substring(0, 4);
                    months = sRecStart.Substring(5, 2);
                    days = sRecStart.Substring(8, 2);
                    hours = sRecStart.Substring(15, 2);
                    mins = sRecStart.Substring(18, 2);
                    secs = sRecStart.Substring(21, 2);
                    dt = new DateTime(Convert.ToInt32(years), Convert.ToInt32(months), Convert.ToInt32(days),
                                    Convert.ToInt32(hours), Convert.ToInt32(mins), Convert.ToInt32(secs));
                }
                else
                {
                    // A leading 0 byte, or text that fails the digit check, gives DateTime(0) as a
                    // marker for no start time.
                    dt = new DateTime(0);
                }
            }
            return dt;
        }

        // 記録記録開始日時のチェック
        public static bool CheckRecStTimeStr(byte[] tm)
        {
            bool okFlag = false;
            // A leading 240 (0xF0) or 0 byte is accepted without checking any digits; for 0
            // (nothing recorded) CvtTime_StrToTime gives DateTime(0).
            if ((tm[0] != 240) && (tm[0] != 0))
            {
                // Encoding 0 is the system's default code page, as in CvtTime_StrToTime, so the
                // same positions are checked in both.
                String sRecStart = System.Text.Encoding.GetEncoding(0).GetString(tm);
                String years, months, days, hours, mins, secs;
                years = sRecStart.Substring(0, 4);
                months = sRecStart.Substring(5, 2);
                days = sRecStart.Substring(8, 2);
                hours = sRecStart.Substring(15, 2);
                mins = sRecStart.Substring(18, 2);
                secs = sRecStart.Substring(21, 2);
                // The do/while(false) lets the first non-numeric field break out with okFlag still
                // false.
                do
                {
                    if (!CommonUty.MyValidation.IsNumeric(years))
                        break;
                    if (!CommonUty.MyValidation.IsNumeric(months))
                        break;
                    if (!CommonUty.MyValidation.IsNumeric(days))
                        break;
                    if (!CommonUty.MyValidation.IsNumeric(hours))
                        break;
                    if (!CommonUty.MyValidation.IsNumeric(mins))
                        break;
                    if (!CommonUty.MyValidation.IsNumeric(secs))
                        break;
                    okFlag = true;
                } while (false);
            }
            else
                okFlag = true;
            return okFlag;
        }


        // 1970/1/1 0:0:0からの経過時間(s)を日時に変換
        public static DateTime ChgTimeSRToDateTime(UInt32 sr4Data)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);

            dt = dt.AddSeconds(sr4Data);
            // The new DateTime has an unspecified kind, which ToLocalTime treats as UTC, so the
            // seconds are counted from 1970 UTC and shown in local time.
            dt = dt.ToLocalTime();

            return dt;
        }

        /// <summary>
        /// CreateText's return value decides the outcome. When it returns true, the saved message
        /// is shown and the loop ends. Otherwise the save dialog opens again, until it succeeds or
        /// the user cancels.
        /// </summary>
        private void SaveToCsv_Menu_Click(object sender, EventArgs e)
        {
            String fname;
            bool err = false;
            CreateCSVFile cv = new CreateCSVFile();
            // With no data there is nothing to write, so no dialog is shown.
            if (xP.Count == 0) return;
            do
            {
                DialogResult result = saveFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    fname = saveFileDialog1.FileName;
                    // An empty name leaves err false, which shows the dialog again.
                    if (fname != "")
                        err = cv.CreateText(fname,xP,yP,yP2);
                }
                else
                    return;
                if (err)
                    MessageBox.Show("A CSV file has been saved.", "log-EZ for Windows", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } while (!err);
        }

        private void PrintPreview_Menu_Click(object sender, EventArgs e)
        {
            // OriginAtMargins makes the drawing start at the margins set below; the margins are in
            // hundredths of an inch, so 40 is 0.4 inch on each side.
            chart1.Printing.PrintDocument.OriginAtMargins = true;
            // The saved setting p_direction true means portrait, and false means landscape.
            if (RTR322monitor.Properties.Settings.Default.p_direction)
            {
                chart1.Printing.PrintDocument.DefaultPageSettings.Landscape = false;
            }
            else
            {
                chart1.Printing.PrintDocument.DefaultPageSettings.Landscape = true;

            }
            // Paper chosen in the page setup dialog is applied to every later preview on this
            // form.
            if (p_size != null)
                chart1.Printing.PrintDocument.DefaultPageSettings.PaperSize = p_size;
            chart1.Printing.PrintDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
            // These settings make the chart print without the outer border and gradient. After the
            // preview only the gradient, marker sizes and form size are set back.
            chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chart1.ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chart1.ChartAreas[0].BorderColor = System.Drawing.Color.Gray;
            chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
            // The marker size is enlarged for printing and restored after the preview closes. Each
            // item gets back its own original size.
            int tdWidth = chart1.Legends[1].CustomItems[0].MarkerSize;
            int tdWidth2 = chart1.Legends[1].CustomItems[1].MarkerSize;
            chart1.Legends[1].CustomItems[0].MarkerSize = 30;
            chart1.Legends[1].CustomItems[1].MarkerSize = 30;

            // The size is saved before the preview dialog opens and is set back once it closes.
            Size tdSize = this.Size;
            using (SelectPrintPreviewDialog dialog = new SelectPrintPreviewDialog())
            {
                dialog.ShowIcon = false;
                dialog.Left = this.Left;
                dialog.Top = this.Top;
                dialog.ClientSize = new Size(this.Width, this.Height);
                dialog.Document = chart1.Printing.PrintDocument;
                dialog.AutoClose = true;
                dialog.Owner = this;
                dialog.TopLevel = true;
                // The preview is modal; the settings below are restored only after it closes.
                DialogResult res = dialog.ShowDialog();

            }

            chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chart1.Legends[1].CustomItems[0].MarkerSize = tdWidth;
            chart1.Legends[1].CustomItems[1].MarkerSize = tdWidth2;
            this.Size = tdSize;
            this.Show();
        }

        /// <summary>
        /// For a close other than Application.Exit, this form's entry is removed from
        /// Form_Open.form_g. Later entries are moved down one place and the array shrinks by one.
        /// Only the first entry whose fullFileName matches is removed.
        /// </summary>
        private void Graph_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                bool flag = false;
                int s_len = Form_Open.form_g.Count();
                for (int i = 0; i < s_len; i++)
                {
                    if (!flag)
                    {
                        if (Form_Open.form_g[i] != null)
                        {
                            if (Form_Open.form_g[i].fullFileName == fullFileName)
                            {
                                Form_Open.form_g[i] = null;
                                flag = true;
                            }
                        }
                    }
                    else
                        Form_Open.form_g[i - 1] = Form_Open.form_g[i];
                }

                // When no entry matched, the array keeps its length.
                if (flag)
                    Array.Resize(ref Form_Open.form_g, s_len - 1);

            }
        }

        /// <summary>
        /// Both the menu bar's page setting item and the context menu's print item open this
        /// dialog.
        /// </summary>
        private void PageSetting_Menu_Click(object sender, EventArgs e)
        {
            Form_PageSet f_set = new Form_PageSet();
            // The chart's print document is assigned to psd before Form_PageSet is shown.
            psd.Document = chart1.Printing.PrintDocument;
                       
            if (DialogResult.OK == f_set.ShowDialog(this))
            {
                if (RTR322monitor.Properties.Settings.Default.p_direction)
                {
                    chart1.Printing.PrintDocument.DefaultPageSettings.Landscape = false;
                }
                else
                {
                    chart1.Printing.PrintDocument.DefaultPageSettings.Landscape = true;
                }
                // The paper from the dialog's document is applied now and kept in p_size, so the
                // preview can apply it again.
                chart1.Printing.PrintDocument.DefaultPageSettings.PaperSize = f_set.printDocument1.PrinterSettings.DefaultPageSettings.PaperSize;
                p_size = f_set.printDocument1.PrinterSettings.DefaultPageSettings.PaperSize;
            }
        }

        /// <summary>
        /// カーソル位置変更条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart1_CursorPositionChanging(object sender, CursorEventArgs e)
        {
            // Updates the floating time box while the cursor is being moved, not only once it
            // settles.
            SetPosition(e.Axis, e.NewPosition);
        }

        /// <summary>
        /// カーソル位置変更
        /// </summary>
        /// <param name="axis">軸</param>
        /// <param name="position">値</param>
        private void SetPosition(Axis axis, double position)
        {
            // 値が確定していない場合、処理しない
            if (double.IsNaN(position)) return;

            // X軸上の場合、日時表示
            if (axis.AxisName == AxisName.X)
            {
                // X values are stored as DateTime, so the chart gives cursor positions as OLE
                // Automation dates, which FromOADate converts back.
                DateTime dt = DateTime.FromOADate(position);
                if (Form_First.dateForm)                 
                {
                    // Month-first or day-first follows the same dateForm flag used for the axis
                    // labels.
                    CurX.Text = dt.ToString("M/dd H:mm");
                }
                else
                {
                    CurX.Text = dt.ToString("dd/M H:mm");
                }
                    
                double total;
                total = chart1.ChartAreas[0].CursorX.Position;
            }
        }

        /// <summary>
        /// マウス移動時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseMove_OnChart(object sender, MouseEventArgs e)
        {
            // ドラッグ中
            if (ms_flag)
            {
                CurX.Location = e.Location;
            }
        }

        /// <summary>
        /// マウス押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseDown_OnChart(object sender, MouseEventArgs e)
        {
            // マウス位置がグラフエリア内ではない場合、処理しない
            if (chart1.ChartAreas[0].InnerPlotPosition.X > e.Location.X || chart1.ChartAreas[0].InnerPlotPosition.Y > e.Location.Y
                || chart1.Size.Width + chart1.ChartAreas[0].InnerPlotPosition.X < e.Location.X
                || chart1.Size.Height  + chart1.ChartAreas[0].InnerPlotPosition.Y < e.Location.Y) return;

            // CurX stays visible and follows the pointer until MouseUp_OnChart clears ms_flag.
            CurX.Visible = true;

            ms_flag = true;
            CurX.Location = e.Location;
        }

        /// <summary>
        /// マウスUP時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseUp_OnChart(object sender, MouseEventArgs e)
        {
            // Ends the drag started in MouseDown_OnChart and hides the time box again.
            ms_flag = false;
            CurX.Visible = false;
        }

        [DllImport("gdi32.dll")]
        static extern bool BitBlt(
            IntPtr hdcDest, // コピー先デバイス コンテキストのハンドル
            int nXDest, // コピー先長方形の、左端の x 軸位置
            int nYDest, // コピー先長方形の、上端の y 軸位置
            int nWidth, // コピー先長方形の幅
            int nHeight, // コピー先長方形の高さ
            IntPtr hdcSrc, // コピー元デバイス コンテキストのハンドル
            int nXSrc, // コピー元長方形の左上隅の x 軸位置
            int nYSrc, // コピー元長方形の左上隅の y 軸位置
            int dwRop // コピー動作のタイプを指定する光ラスタ操作コード
        );

        public delegate void MyEventHandler();
        /// <summary>
        /// Raised by toolStripMenuItem1_Click once a new Form_Open is shown.
        /// </summary>
        public event MyEventHandler myeventG;
    }
}
