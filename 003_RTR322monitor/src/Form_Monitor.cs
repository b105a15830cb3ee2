/*
 * Shows one remote unit's temperature and humidity in a small draggable window, with a line chart,
 * the current readings and the day's maximum and minimum. The form's load and each tick of timer2
 * call StartCom, which runs bw_DoWork on a BackgroundWorker. That worker downloads logged records
 * through GetData and takes a current reading through GetCurData, storing the results in private
 * fields while it holds the mutex shared through Form_First. bw_RunWorkerCompleted then runs on
 * the UI thread and, depending on Comflag, redraws the chart through afterGetRecData and appends
 * the reading through afterGetCurData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using DataRepository.RegistRepository;
using RTR322monitor.Properties;

namespace RTR322monitor
{
    public partial class Form_Monitor : Form
    {
        // delegates
        public delegate void MyEventHandler();
        // public variables
        public string _groupName;
        /// <summary>
        /// Together with _groupName, this is the key passed to Form_First._regRep.GetRegistRoute
        /// before every device call. It is also the prefix of this window's saved settings entry
        /// and its label in the tray icon text.
        /// </summary>
        public string _remoteName;
        /// <summary>
        /// When this is 0, afterGetCurData resets the tray icon text to a fixed string before
        /// appending this unit's reading, and other windows then append after it.
        /// </summary>
        public int koki_num;
        // private variables
        private IContainer components = null;
        /// <summary>
        /// These hold the raw values from the last GetCurData call. DownLoadDataInfo converts them
        /// for display and its CheckValue decides whether each is valid.
        /// </summary>
        private ushort temprData = 0;
        private ushort humiData = 0;
        /// <summary>
        /// dt is the time of the last current-reading attempt and ddt the time of the last download
        /// attempt. Each is set on the worker thread just before its device call.
        /// </summary>
        private DateTime dt;
        private DateTime ddt;
        /// <summary>
        /// This is the day whose max and min are being kept. afterGetCurData restarts max and min
        /// when a reading falls on another date.
        /// </summary>
        private DateTime dt_today;
        /// <summary>
        /// Cleared when a download's newest record is under 60 seconds old, so that record also
        /// becomes the shown reading. Every timer tick sets it again.
        /// </summary>
        private bool GetCur_flag = true;
        /// <summary>
        /// Holds the result of the last download. bw_DoWork repeats the download on later ticks
        /// until it succeeds, and several drawing steps depend on it.
        /// </summary>
        private bool GetData_flag = false;
        /// <summary>
        /// GetDownloadData fills this with index 0 as the newest record, and each higher index goes
        /// back recInterval seconds further.
        /// </summary>
        private List<ushort> temprDataList = new List<ushort>();
        private List<ushort> humiDataList = new List<ushort>();
        /// <summary>
        /// Age in seconds of the newest downloaded record. Because it starts above 59, the branches
        /// for a stale record apply until a download sets it.
        /// </summary>
        private uint SecCountFromLastData = 999;
        private ushort recInterval = 0;
        private uint BlockComTime = 0;
        public int i;
        // max values in 1st period
        public ushort maxT = Define.LTempLimit;
        public ushort maxH = Define.LHumiLimit;
        public DateTime maxT_time;
        public DateTime maxH_time;
        // min values in 1st period
        public ushort minT = Define.UTempLimit;
        public ushort minH = Define.UHumiLimit;
        public DateTime minT_time;
        public DateTime minH_time;

        /// <summary>
        /// Raw battery word; afterGetCurData shows err_bat when either of its top two bits is set.
        /// </summary>
        private ushort batteryRemain = 0;
        /// <summary>
        /// Error code from the last device call, which GetErr turns into text.
        /// </summary>
        private int errCode = 0;
        /// <summary>
        /// Result of the last GetCurData device call; afterGetCurData takes its error branch when
        /// this is false.
        /// </summary>
        private bool Comstat = false;
        /// <summary>
        /// Position of the left-button press in the pressed control's coordinates, used by the drag
        /// in Form_Monitor_MouseMove.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// Set while GetCurData is talking to the device. A second GetCurData call that finds it
        /// set cancels its work instead.
        /// </summary>
        public bool wait_flag = false;
        /// <summary>
        /// bw_DoWork sets this to tell bw_RunWorkerCompleted which work ran.
        /// </summary>
        public int Comflag = 0;
        // events
        public event MyEventHandler myevent;  // Win32APIを呼ぶイベント
        public event MyEventHandler myevent2; // 設定コントロールオープンイベント

        // constructor
        public Form_Monitor()
        {
            InitializeComponent();

            // Form_First.tempUnit being true means Celsius throughout this class. When it is
            // false, the placeholder label switches to Fahrenheit before any reading arrives.
            if (!Form_First.tempUnit)
            {
                // 表示単位
                label2.Text = "Temp:--.-ºF";
            }
        }

        // load
        public void Form_Monitor_Load(object sender, EventArgs e)
        {
            dt_today = DateTime.Today;
            // The setting is in minutes, so 10 gives 10 × 60 × 1000 = 600000 ms.
            timer2.Interval = Convert.ToInt32(Settings.Default.monitor_interval * 60 * 1000);

            // initial screen
            chart1.Show();
            // Places the download picture and message near the chart centre, offset by fixed pixel
            // amounts.
            DownloadBox1.Location = new Point(chart1.Width/2 - 18, chart1.Height/2 - 24);
            DownloadMes.Location = new Point(chart1.Width/2 - 47, chart1.Height/2 - 1);

            timer2.Start();
            // Argument 0 makes bw_DoWork both download the records and take a current reading.
            StartCom(0);
        }

        /// <summary>
        /// Formats the value with one decimal and turns a decimal comma into a point, so 23,5 under
        /// a culture that writes commas becomes "23.5".
        /// </summary>
        private string TempeToStr(float data)
        {
            string s;
            s = data.ToString("#0.0");
            return s.Replace(",","."); 
        }

        /// <summary>
        /// Runs on the worker thread and fills the record lists, SecCountFromLastData, recInterval
        /// and GetData_flag. When the route is not registered it returns early and leaves
        /// GetData_flag unchanged.
        /// </summary>
        private void GetData(DoWorkEventArgs e)
        {
            TimeSpan sp = DateTime.Now - DateTime.Today;

            // Minutes since midnight divided by 10 and truncated: at 13:25 this is 805 / 10 =
            // 80.5, stored as 80.
            ushort StartReadRecNumber = (ushort)(sp.TotalMinutes / 10);
            ushort ReadRecCount = 0;

            DataRepository.RegistRepository.RegistRouteInfo loginfo;

            loginfo = Form_First._regRep.GetRegistRoute(_groupName, _remoteName);
            if(null == loginfo) return;
            // The mutex is shared through Form_First, so only one monitor talks to the base unit
            // at a time. communicating_flag stays true only while it is held; both are released
            // in the finally block, also when the device call throws.
            Form_First.gmutex.WaitOne();
            Form_First.communicating_flag = true;

            try
            {
                // Because retry_num starts at 2, the loop runs at most three times (2, 1, 0) and
                // stops at the first success.
                int retry_num = 2;
                while (retry_num > -1)
                {
                    // Taken before each attempt, so ddt ends up as the start time of the
                    // successful attempt, or of the last one.
                    ddt = DateTime.Now;

                    GetData_flag = Form_First._comdll.GetDownloadData(loginfo,
                                                              StartReadRecNumber,
                                                              ref SecCountFromLastData,
                                                              ref ReadRecCount,
                                                              ref recInterval,
                                                              ref temprDataList,
                                                              ref humiDataList,
                                                              ref BlockComTime,
                                                              ref errCode);
                    //機器側通信．通信リトライ時は安全のため0.3秒ウェイト
                    Thread.Sleep(300);
                    // The 300 ms wait follows every attempt, including the successful one.
                    if (GetData_flag)
                    {
                        break;
                    }
                    retry_num--;
                }
            }
            finally
            {
                Form_First.communicating_flag = false;
                Form_First.gmutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Runs on the worker thread and fills the current-reading fields and Comstat. It returns
        /// false only when the route is unknown; if wait_flag is already set it cancels the work
        /// and still returns true. bw_DoWork ignores the result.
        /// </summary>
        private bool GetCurData(DoWorkEventArgs e)
        {
            if (!wait_flag)
            {
                ushort logInterval = 0;
                ushort nowPosition = 0;
                int errFlag = 0;
                // Set before the mutex wait and cleared in finally, so it also covers the time
                // spent waiting for another monitor.
                wait_flag = true;
                DataRepository.RegistRepository.RegistRouteInfo loginfo;

                loginfo = Form_First._regRep.GetRegistRoute(_groupName, _remoteName);
                if (null == loginfo)
                {
                    wait_flag = false;
                    return false;
                }

                Form_First.gmutex.WaitOne();
                Form_First.communicating_flag = true;

                try
                {
                    // At most three attempts, as in GetData; dt is stamped before each one.
                    int retry_num = 2;
                    while (retry_num > -1)
                    {
                        dt = DateTime.Now;
                        Comstat = Form_First._comdll.GetCurrentData( loginfo,
                                                                     ref temprData,
                                                                     ref humiData,
                                                                     ref batteryRemain,
                                                                     ref logInterval,
                                                                     ref nowPosition,
                                                                     ref errCode);
                        //機器側通信．通信リトライ時は安全のため0.3秒ウェイト
                        Thread.Sleep(300);
                        if (Comstat)
                        {
                            break;
                        }
                        //ドングル確認エラーの場合
                        if (errCode == (int)ResultCode.ret_COM_DLverOld)
                        {
                            // errFlag counts attempts that failed with
                            // ResultCode.ret_COM_DLverOld. With at most three attempts it reaches
                            // 3 only when all three failed that way, and the dongle check then
                            // runs after the last one.
                            errFlag++;
                            if (errFlag == 3)
                            {
                                // ドングルを確認してみる
                                bool res = false;
                                int chkCount = 3;
                                uint serial = 0;
                                ushort ver = 0;
                                ushort program_ver = 0;
                                ushort boot_ver = 0;
                                int dongleError = 0;

                                // Up to three device-info queries, one second apart, stopping at
                                // the first success.
                                while (!res && chkCount > 0)
                                {
                                    res = Form_First._comdll.GetDongleDeviceInfo(ref serial, ref ver, ref program_ver, ref boot_ver, ref dongleError);
                                    if (res) break;
                                    Thread.Sleep(1000);
                                    chkCount--;
                                }
                                // ドングルが見つかれば正常側
                                if (!res)
                                {
                                    // When no query answered, the dongle is reset and the thread
                                    // waits 10 seconds while still holding the mutex, so other
                                    // monitors wait as well.
                                    Form_First._comdll.DongleReset();
                                    // 10秒Wait
                                    Thread.Sleep(10000);
                                }
                            }
                        }
                        retry_num--;
                    }
                }
                finally
                {
                    Form_First.communicating_flag = false;
                    Form_First.gmutex.ReleaseMutex();

                    wait_flag = false;
                }
            }
            else
            {
                // Setting Cancel makes bw_RunWorkerCompleted see Cancelled and show its message.
                e.Cancel = true;
            }

            return true;
        }

        /// <summary>
        /// Maps codes to text. 4097, 4098 and 4100 share one text; 4099, 4101 and 57354 each have
        /// their own; every other code, zero included, gives the base unit message.
        /// </summary>
        private string GetErr(int errCode)
        {
            string err = null; 
            // 送受信関連
            if (errCode == 4097)
            {
                err = "Communication Error";
            }
            else if (errCode == 4098)
            {
                err = "Communication Error";
            }
            else if (errCode == 4099)
            {
                err = "No Response from Remote Unit";
            }
            else if (errCode == 4100)
            {
                err = "Communication Error";
            }
            else if (errCode == 4101)
            {
                err = "Remote Unit Registration Error";
            }
            else if (errCode == 57354)
            {
                err = "Remote Unit cannot be found";
            }
            else
            {
                err = "Base Unit Communication Error";
            }
            return err;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Each tick sets GetCur_flag again, so the current reading is shown unless a fresh
            // download clears it.
            GetCur_flag = true;
            // Argument 1 makes bw_DoWork take a current reading, plus a download if the last one
            // failed.
            StartCom(1);
        }

        public void Close_Menu_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The dialog instance is kept in the static Form_First.MonSetDlg so all monitor windows
        /// share one; a click while it is open only brings it forward. ShowDialog blocks until the
        /// dialog closes, after which OK raises myevent2, and the static is cleared in either case.
        /// </summary>
        private void SetMonitor_Menu2_Click(object sender, EventArgs e)
        {
            if (null == Form_First.MonSetDlg)
            {
                Form_First.MonSetDlg = new Form_MonitorSet();
                AddOwnedForm(Form_First.MonSetDlg);
                if (DialogResult.OK == Form_First.MonSetDlg.ShowDialog())
                {
                    Form parent = this.Owner;
                    myevent2();
                }
                // static つきの変数を初期化
                Form_First.MonSetDlg = null;
            }
            else
            {
                Form_First.MonSetDlg.Activate();
            }
        }

        /// <summary>
        /// Saves this window's "name:X:Y:width:height" entry, replacing the first entry that starts
        /// with the name and a colon, then notifies the owner. Owner must be set, because parent is
        /// used without a check.
        /// </summary>
        private void On_FormClosing(object sender, FormClosingEventArgs e)
        {
            // settingに保存
            if (null == Settings.Default.monitor_disp) Settings.Default.monitor_disp = new System.Collections.Specialized.StringCollection();
            for (int i = 0; i < Settings.Default.monitor_disp.Count; i++)
            {
                if (Settings.Default.monitor_disp[i].StartsWith(_remoteName + ":"))
                {
                    Settings.Default.monitor_disp.RemoveAt(i);
                    break;
                }
            }
            string info = _remoteName + ":" + this.Location.X + ":" + this.Location.Y
                                      + ":" + this.Width + ":" + this.Height;
            Settings.Default.monitor_disp.Add(info);
            
            // A user close becomes a hide, so the form, its chart and its timer stay alive and the
            // window can be shown again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
 
            Settings.Default.Save();

            // 呼び出し元の画面へイベント通知
            Form parent = this.Owner;
            bool turning_flag = false;
            // Raises myevent only when none of the owner's owned forms is still visible. By this
            // point a user-closed window has already been hidden.
            for (int i = 0; i < parent.OwnedForms.Count(); i++)
            {
                if (parent.OwnedForms[i].Visible)
                {
                    turning_flag = true;
                    break;
                }
            }
            if (!turning_flag)
            {
                myevent();
            }
        }

        /// <summary>
        /// Opens a new settings dialog without the shared-instance check used by
        /// SetMonitor_Menu2_Click; OK raises myevent2.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // 設定ダイアログ呼び出し
            Form_MonitorSet MonSetDlg = new Form_MonitorSet();
            if (DialogResult.OK == MonSetDlg.ShowDialog())
            {
                Form parent = this.Owner;
                myevent2();
            }
        }

        /// <summary>
        /// If the worker is still busy the request is dropped, so a tick that arrives during a slow
        /// exchange is lost.
        /// </summary>
        private void StartCom(int flag)
        {
            // 未処理時はRunWorkerAsynchで処理
            // 処理中可場合は無視
            if (!_bw.IsBusy)
                _bw.RunWorkerAsync(flag);  //別スレッドの処理
        }

        /// <summary>
        /// Runs on the worker thread, and the UI is touched only later in bw_RunWorkerCompleted.
        /// Result is set to a non-null string so that handler treats the run as finished.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // 開始時にやりたいことをかく
            int flag = (int)e.Argument;
            BackgroundWorker worker = sender as BackgroundWorker;
            // キャンセルボタンが押されていたらキャンセル
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            else if (flag == 0)
            {
                // The download runs before the current reading. bw_RunWorkerCompleted later draws
                // the records and appends the reading only when the newest record is more than 59
                // seconds old.
                GetData(e);
                GetCurData(e);
                Comflag = 1;
            }
            else if (flag == 1)
            {
                // 前回のデータ取得に成功していない場合、再度データを取得
                if (!GetData_flag)
                {
                    GetData(e);
                    GetCurData(e);
                    Comflag = 1;
                }
                else
                {
                    GetCurData(e);
                    Comflag = 2;
                }
            }
            e.Result = "すべて完了";
        }
        /// <summary>
        /// Hides the download picture and message once an exchange has finished without being
        /// cancelled.
        /// </summary>
        private void afterDisp()
        {
            // VISIBLE
            DownloadBox1.Visible = false;
            DownloadMes.Visible = false;
        }

        /// <summary>
        /// Runs on the UI thread after bw_DoWork, so the fields written by the worker can be read
        /// here for drawing.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 非同期完了時
            if (e.Cancelled)
            {
                //キャンセルされた場合
                MessageBox.Show("Cancelled");
            }
            else
            {
                afterDisp();
                // Comflag tells which work ran. 1 means download plus current reading, 2 means
                // current reading only.
                // Error is tested first: Result throws again when the work threw.
                if (e.Error == null && e.Result != null)
                {
                    if (Comflag == 0)
                    {
                        // グラフ描画
                        if (GetData_flag)
                        {
                            afterGetRecData();
                        }
                    }
                    else if (Comflag == 1)
                    {
                        // グラフ描画
                        if (GetData_flag)
                        {
                            afterGetRecData();
                        }
                        // When the newest record is 59 seconds old or less, afterGetRecData has
                        // already used it as the reading, so no current point is appended.
                        if (SecCountFromLastData > 59)
                        {
                            afterGetCurData();
                        }
                    }
                    else if (Comflag == 2)
                    {
                        afterGetCurData();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds both series from the downloaded records and recomputes max and min over them.
        /// With no records it only dashes the labels, and the chart keeps what it had.
        /// </summary>
        private void afterGetRecData()
        {
            int Rec_num = temprDataList.Count;
            if (Rec_num == 0)
            {
                label_max1.Text = "--";
                label_min1.Text = "--";
                label_max2.Text = "--";
                label_min2.Text = "--";
            }
            else
            {
                int j = 0;
                int i = 0;
                ushort res = 0;

                // max値、min値の算出
                List<ushort> temprData_list_tmp = new List<ushort>();
                List<ushort> humiData_list_tmp = new List<ushort>();
                List<DateTime> temprTime_list_tmp = new List<DateTime>();
                List<DateTime> humiTime_list_tmp = new List<DateTime>();

                // Record 0 is stamped at the download time minus its age, and record i is
                // recInterval × i seconds earlier. With ddt 12:00:00, age 30 s and interval 600 s,
                // record 0 is 11:59:30 and record 1 is 11:49:30.
                DateTime dt = ddt;
                dt = ddt.AddSeconds(-SecCountFromLastData);
                for (i = 0; i < Rec_num; i++)
                {
                    // A CheckValue result of 0 keeps both values, 2 keeps only the temperature and
                    // 1 only the humidity; any other result drops both from max and min.
                    res = DownLoadDataInfo.CheckValue(temprDataList[i], humiDataList[i]);
                    if (res == 0 || res == 2)
                    {
                        temprData_list_tmp.Add(temprDataList[i]);
                        temprTime_list_tmp.Add(dt.AddSeconds(-i * recInterval));
                    }
                    if (res == 0 || res == 1)
                    {
                        humiData_list_tmp.Add(humiDataList[i]);
                        humiTime_list_tmp.Add(dt.AddSeconds(-i * recInterval));
                    }
                }
                // max
                // A value with no valid record (a missing sensor) keeps its max and min, and shows
                // "--" below.
                if (temprData_list_tmp.Count > 0)
                {
                    maxT = temprData_list_tmp.Max();
                    // IndexOf returns the first match, and index 0 is the newest record, so a
                    // value that occurs more than once is stamped with its latest time.
                    maxT_time = temprTime_list_tmp[temprData_list_tmp.IndexOf(maxT)];
                    minT = temprData_list_tmp.Min();
                    minT_time = temprTime_list_tmp[temprData_list_tmp.IndexOf(minT)];
                }
                if (humiData_list_tmp.Count > 0)
                {
                    maxH = humiData_list_tmp.Max();
                    maxH_time = humiTime_list_tmp[humiData_list_tmp.IndexOf(maxH)];
                    minH = humiData_list_tmp.Min();
                    minH_time = humiTime_list_tmp[humiData_list_tmp.IndexOf(minH)];
                }

                // 表示データの間引き
                int Num = Convert.ToInt32(Settings.Default.monitor_pt);
                // "Latest Only"なら描画処理なし
                if (Num == 1) return;
                // Num is the point count taken from monitor_pt.
                int j_max = Num;
                // 差分データが59秒以内であればcurrentデータは表示されない
                if (SecCountFromLastData <= 59)
                {
                    // A record under 60 seconds old serves as the current reading, so all Num
                    // points come from records and the labels are filled here. For example, Num 30
                    // with 100 records gives 30 points.
                    GetCur_flag = false;
                    if (Rec_num > Num) j_max = Num;
                    else j_max = Rec_num;
                    // グラフ描画データの更新
                    if (temprData_list_tmp.Count == 0)
                    {
                        label_max1.Text = "--";
                        label_min1.Text = "--";
                    }
                    else if (Form_First.tempUnit)
                    { 
                        label_max1.Text = DownLoadDataInfo.RetTemprData(maxT).ToString("#0.0") + "ºC(" + maxT_time.ToString("H:mm") + ")";
                        label_min1.Text = DownLoadDataInfo.RetTemprData(minT).ToString("#0.0") + "ºC(" + minT_time.ToString("H:mm") + ")";
                    }
                    else
                    {
                        label_max1.Text = DownLoadDataInfo.RetTemprDataF(maxT).ToString("#0.0") + "ºF(" + maxT_time.ToString("H:mm") + ")";
                        label_min1.Text = DownLoadDataInfo.RetTemprDataF(minT).ToString("#0.0") + "ºF(" + minT_time.ToString("H:mm") + ")";
                    }
                    if (humiData_list_tmp.Count == 0)
                    {
                        label_max2.Text = "--";
                        label_min2.Text = "--";
                    }
                    else
                    {
                        label_max2.Text = DownLoadDataInfo.RethumidData(maxH).ToString() + "%(" + maxH_time.ToString("H:mm") + ")";
                        label_min2.Text = DownLoadDataInfo.RethumidData(minH).ToString() + "%(" + minH_time.ToString("H:mm") + ")";
                    }
                }
                else
                {
                    // Otherwise one slot is kept for the point afterGetCurData appends. Num 30
                    // with 100 records gives 29 points; with 12 records it gives 12.
                    if (Rec_num > Num - 1) j_max = Num - 1;
                    else j_max = Rec_num;
                }

                // グラフ描画
                DateTime tmp_dt;
                // blankPoint becomes 1 when any plotted record is missing, which stops the
                // readings below from being overwritten.
                int blankPoint = 0;
                // These locals shadow the fields of the same names. After the loop they hold the
                // converted values of record 0, the newest, when that record is valid.
                float temprData = 0;
                int humiData = 0;
                // Points are added from the oldest record to the newest so the chart runs left to
                // right in time. j counts the points added, giving each its tooltip index. Points
                // that current readings added before the first successful download are replaced.
                chart1.Series["temp"].Points.Clear();
                chart1.Series["humid"].Points.Clear();
                for (i = j_max - 1; i > -1; --i)
                {
                    tmp_dt = dt.AddSeconds(-i * recInterval);
                    // A missing value (Define.errValue) is added as NaN so the line breaks at that
                    // point, and it gets no tooltip.
                    if (temprDataList[i] == Define.errValue)
                    {
                        // データ欠損点(1つ目は表示しない）
                        chart1.Series["temp"].Points.AddXY(tmp_dt.ToString("H:mm"), Double.NaN);
                        blankPoint = 1;
                    }
                    else
                    {
                        if (Form_First.tempUnit)
                        {
                            temprData = DownLoadDataInfo.RetTemprData(temprDataList[i]);
                            chart1.Series["temp"].Points.AddXY(tmp_dt.ToString("H:mm"), TempeToStr(temprData));
                            // Points[j] is the point just added, because the series was cleared
                            // and each pass adds exactly one point to each series.
                            chart1.Series["temp"].Points[j].ToolTip = tmp_dt.ToString("H:mm") + "\r" + temprData.ToString("#0.0") + "ºC";
                        }
                        else
                        {
                            temprData = DownLoadDataInfo.RetTemprDataF(temprDataList[i]);
                            chart1.Series["temp"].Points.AddXY(tmp_dt.ToString("H:mm"), TempeToStr(temprData));
                            chart1.Series["temp"].Points[j].ToolTip = tmp_dt.ToString("H:mm") + "\r" + temprData.ToString("#0.0") + "ºF";
                        }
                    }
                    if (humiDataList[i] == Define.errValue)
                    {
                        // データ欠損点(1つ目は表示しない）
                        chart1.Series["humid"].Points.AddXY(tmp_dt.ToString("H:mm"), Double.NaN);
                        blankPoint = 1;
                    }
                    else
                    {
                        humiData = DownLoadDataInfo.RethumidData(humiDataList[i]);
                        chart1.Series["humid"].Points.AddXY(tmp_dt.ToString("H:mm"), humiData);
                        chart1.Series["humid"].Points[j].ToolTip = tmp_dt.ToString("H:mm") + "\r" + humiData + "%";
                    }
                    // グラフ描画データの更新（range領域はずらして書く）
                    j++;
                    // Recomputes the chart's automatic axis ranges after each added point.
                    chart1.ResetAutoValues();
                }

                // 表示データの最後はCurrentで書き込む
                if (!GetCur_flag && blankPoint == 0)
                {
                    // Only when the newest record replaced the current reading and no plotted
                    // record was missing are the readings and tray text taken from record 0,
                    // stamped with the download time.
                    groupBox3.Text = "Readings at " + ddt.ToString("H:mm");     // ダウンロード開始時刻
                    if (Form_First.tempUnit)
                    {
                        label2.Text = "Temp:" + temprData.ToString("#0.0") + "ºC";
                    }
                    else
                    {
                        label2.Text = "Temp:" + temprData.ToString("#0.0") + "ºF";
                    }
                    label3.Text = "Humid:" + humiData + "%";
                    
                    // The owner must be a Form_First, because the cast would otherwise throw.
                    string ntext = ((Form_First)this.Owner).notifyIcon1.Text;
                    if (Form_First.tempUnit)
                    {
                        ntext = ntext + "\r" + _remoteName + ": " + temprData.ToString("#0.0") + "ºC " + humiData + "%";
                    }
                    else
                    {
                        ntext = ntext + "\r" + _remoteName + ": " + temprData.ToString("#0.0") + "ºF " + humiData + "%";
                    }
                    // NotifyIcon.Text throws ArgumentException when the text is too long. The
                    // fallback then appends with the name cut to 10 characters; any further
                    // ArgumentException, including the one Substring throws for a name under 10
                    // characters, leaves the text as it was.
                    try
                    {
                        // 長すぎるとエラーになります、、
                        ((Form_First)this.Owner).notifyIcon1.Text = ntext;
                    }
                    catch (ArgumentException)
                    {
                        // エラーの場合は名前を切る
                        try
                        {
                            if (Form_First.tempUnit)
                            {
                                ((Form_First)this.Owner).notifyIcon1.Text += "\r" + _remoteName.Substring(0, 10) + ": " + temprData.ToString("#0.0") + "ºC " + humiData + "%";
                            }
                            else
                            {
                                ((Form_First)this.Owner).notifyIcon1.Text += "\r" + _remoteName.Substring(0, 10) + ": " + temprData.ToString("#0.0") + "ºF " + humiData + "%";
                            }
                        }
                        catch (ArgumentException) { }
                    }
                }
            }
        }

        // 表示色を変えてチカチカさせる
        private void flash_view()
        {
            // Switches the gradient, repaints at once, then sleeps half a second on the UI thread
            // before switching back, so the window does not respond during that time.
            chart1.BackGradientStyle = GradientStyle.Center;
            this.Refresh();
            Thread.Sleep(500);
            chart1.BackGradientStyle = GradientStyle.HorizontalCenter;
        }

        /// <summary>
        /// Appends the last current reading to both series and updates the labels, max and min,
        /// tray text, and the battery and error indicators. It is called only from
        /// bw_RunWorkerCompleted, on the UI thread.
        /// </summary>
        private void afterGetCurData()
        {
            err_bat.Visible = false;
            err_label.Hide();
            panel1.Visible = false;

            if (koki_num == 0) ((Form_First)this.Owner).notifyIcon1.Text = "Quick Start for \"log-EZ\"";
            groupBox3.Text = "Readings at " + dt.ToString("H:mm");
            // Uses the same result codes as afterGetRecData: 0 or 2 means the temperature is
            // valid, and 0 or 1 means the humidity is valid.
            int res = DownLoadDataInfo.CheckValue(temprData, humiData);

            // ポイント数を超えた場合は先頭を削除
            int sub_num = Convert.ToInt32(Settings.Default.monitor_pt);
            // Trims from the oldest end so one more point fits. With monitor_pt 30 and 30 points,
            // one is removed and the new point brings the count back to 30; both series lose a
            // point together, so their counts stay equal.
            while (chart1.Series["temp"].Points.Count >= sub_num)
            {
                chart1.Series["temp"].Points.RemoveAt(0);
                chart1.Series["humid"].Points.RemoveAt(0);
            }

            // グラフ描画
            if (Comstat)
            {
                byte[] tmp = new byte[2];
                tmp = BitConverter.GetBytes(batteryRemain);
                System.Collections.BitArray bArray = new System.Collections.BitArray(tmp);

                // BitConverter puts the low byte first on little-endian machines, so bits 14 and
                // 15 of the BitArray are the word's top two bits.
                if (bArray[14] || bArray[15])
                {
                    err_bat.Visible = true;
                }
                else
                {
                    err_bat.Visible = false;
                }
                
                // 上下限値をリセット
                if (dt_today.Date != dt.Date)
                {
                    // On the first reading of a new day, max and min restart from that reading; on
                    // the same day they can only widen.
                    if (res == 0 || res == 2)
                    {
                        maxT = temprData; maxT_time = dt;
                        minT = temprData; minT_time = dt;
                    }
                    if (res == 0 || res == 1)
                    {
                        maxH = humiData; maxH_time = dt;
                        minH = humiData; minH_time = dt;
                    }
                    dt_today = dt;
                }
                else
                {
                    if (res == 0 || res == 2)
                    {
                        if (temprData > maxT) { maxT = temprData; maxT_time = dt; }
                        if (temprData < minT) { minT = temprData; minT_time = dt; }
                    }
                    if (res == 0 || res == 1)
                    {
                        if (humiData > maxH) { maxH = humiData; maxH_time = dt; }
                        if (humiData < minH) { minH = humiData; minH_time = dt; }
                    }
                }

                // Tempのグラフ描画
                int cNum = chart1.Series["temp"].Points.Count;
                float temprData_w = 0;
                int humiData_w = 0;

                // An invalid value gets a NaN gap here only after a download has succeeded. Before
                // that, the block further down adds the gap, so each series gets one point either
                // way.
                if (res == 0 || res == 2)
                {
                    if (Form_First.tempUnit)
                    {
                        temprData_w = DownLoadDataInfo.RetTemprData(temprData);
                        chart1.Series["temp"].Points.AddXY(dt.ToString("H:mm"), TempeToStr(temprData_w));
                        // cNum, counted before adding, is the index of the new point. The humidity
                        // tooltip uses the same index, which relies on both series having equal
                        // counts.
                        chart1.Series["temp"].Points[cNum].ToolTip = dt.ToString("H:mm") + "\r" + temprData_w.ToString("#0.0") + "ºC";
                        label2.Text = "Temp:" + temprData_w.ToString("#0.0") + "ºC";
                    }
                    else
                    {
                        temprData_w = DownLoadDataInfo.RetTemprDataF(temprData);
                        chart1.Series["temp"].Points.AddXY(dt.ToString("H:mm"), TempeToStr(temprData_w));
                        chart1.Series["temp"].Points[cNum].ToolTip = dt.ToString("H:mm") + "\r" + temprData_w.ToString("#0.0") + "ºF";
                        label2.Text = "Temp:" + temprData_w.ToString("#0.0") + "ºF";
                    }
                }
                else if (GetData_flag)
                    chart1.Series["temp"].Points.AddXY(dt.ToString("H:mm"), Double.NaN);
                // Humidのグラフ描画
                if (res == 0 || res == 1)
                {
                    humiData_w = DownLoadDataInfo.RethumidData(humiData);
                    chart1.Series["humid"].Points.AddXY(dt.ToString("H:mm"), humiData_w);
                    chart1.Series["humid"].Points[cNum].ToolTip = dt.ToString("H:mm") + "\r" + humiData_w + "%";
                    label3.Text = "Humid:" + humiData_w + "%";
                }
                else if (GetData_flag)
                    chart1.Series["humid"].Points.AddXY(dt.ToString("H:mm"), Double.NaN);
                // グラフ描画データの更新（range領域はずらして書く）
                chart1.ResetAutoValues();

                string ntext = ((Form_First)this.Owner).notifyIcon1.Text;
                // The tray line is added only when both values are valid; if setting it fails, the
                // fallback matches the one in afterGetRecData.
                if (res == 0)
                {
                    if (Form_First.tempUnit)
                    {
                        ntext = ntext + "\r" + _remoteName + ": " + temprData_w.ToString("#0.0") + "ºC " + humiData_w + "%";
                    }
                    else
                    {
                        ntext = ntext + "\r" + _remoteName + ": " + temprData_w.ToString("#0.0") + "ºF " + humiData_w + "%";
                    }
                    try
                    {
                        // 長すぎるとエラーになります、、
                        ((Form_First)this.Owner).notifyIcon1.Text = ntext;
                    }
                    catch (ArgumentException)
                    {
                        // エラーの場合は名前を切る
                        try
                        {
                            if (Form_First.tempUnit)
                            {
                                ((Form_First)this.Owner).notifyIcon1.Text += "\r" + _remoteName.Substring(0, 10) + ": " + temprData_w.ToString("#0.0") + "ºC " + humiData_w + "%";
                            }
                            else
                            {
                                ((Form_First)this.Owner).notifyIcon1.Text += "\r" + _remoteName.Substring(0, 10) + ": " + temprData_w.ToString("#0.0") + "ºF " + humiData_w + "%";
                            }
                        }
                        catch (ArgumentException) { }
                    }
                }

                // 描画変更データの更新
                if (!GetData_flag)
                {
                    // Without a successful download, an invalid value dashes its max and min and
                    // adds the gap point, while the max and min labels of valid values stay
                    // unchanged.
                    if (res == 1 || res == 3)
                    {
                        label_max1.Text = "--";
                        label_min1.Text = "--";
                        chart1.Series["temp"].Points.AddXY(dt.ToString("H:mm"), Double.NaN);
                    }
                    if (res == 2 || res == 3)
                    {
                        label_max2.Text = "--";
                        label_min2.Text = "--";
                        chart1.Series["humid"].Points.AddXY(dt.ToString("H:mm"), Double.NaN);
                        label3.Text = "Humid:--%";
                    }
                }
                else
                {
                    // After a download, the labels show the running max and min, which are fed by
                    // both the records and later readings.
                    if (res == 0 || res == 2)
                    {
                        if (Form_First.tempUnit)
                        {
                            label_max1.Text = DownLoadDataInfo.RetTemprData(maxT).ToString("#0.0") + "ºC(" + maxT_time.ToString("H:mm") + ")";
                            label_min1.Text = DownLoadDataInfo.RetTemprData(minT).ToString("#0.0") + "ºC(" + minT_time.ToString("H:mm") + ")";
                        }
                        else
                        {
                            label_max1.Text = DownLoadDataInfo.RetTemprDataF(maxT).ToString("#0.0") + "ºF(" + maxT_time.ToString("H:mm") + ")";
                            label_min1.Text = DownLoadDataInfo.RetTemprDataF(minT).ToString("#0.0") + "ºF(" + minT_time.ToString("H:mm") + ")";
                        }
                    }
                    if (res == 0 || res == 1)
                    {
                        label_max2.Text = DownLoadDataInfo.RethumidData(maxH).ToString() + "%(" + maxH_time.ToString("H:mm") + ")";
                        label_min2.Text = DownLoadDataInfo.RethumidData(minH).ToString() + "%(" + minH_time.ToString("H:mm") + ")";
                    }
                }
            }
            else
            {
                // On a failed reading, both series get a NaN gap at the attempt time, the readings
                // are dashed, and the GetErr text is shown along with panel1.
                string err = GetErr(errCode);

                // 通信エラー時のグラフ描画
                chart1.Series["temp"].Points.AddXY(dt.ToString("H:mm"), Double.NaN);
                chart1.Series["humid"].Points.AddXY(dt.ToString("H:mm"), Double.NaN);

                if (Form_First.tempUnit)
                {
                    label2.Text = "Temp:--ºC";
                }
                else
                {
                    label2.Text = "Temp:--ºF";
                }

                label3.Text = "Humid:--%";
                err_label.Text = err;
                err_label.Visible = true;
                panel1.Visible = true;
            }

            // グラフ描画通知
            flash_view();
        }

        /// <summary>
        /// The press position is kept in the coordinates of whichever control received the press.
        /// This handler and the move handler are attached to the form, the chart, and the group
        /// boxes and labels.
        /// </summary>
        private void Form_Monitor_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                mousePoint = new Point(e.X, e.Y);
            }
        }

        private void Form_Monitor_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Moving the form by the cursor's offset from the press point keeps the pressed
                // spot under the cursor. Pressing at (10,10) and moving to (15,12) moves the form
                // 5 right and 2 down.
                Left += e.X - mousePoint.X;
                Top += e.Y - mousePoint.Y;
            }
        }
    }
}
