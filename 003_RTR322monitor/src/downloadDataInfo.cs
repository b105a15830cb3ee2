/*
 * Downloads recorded temperature and humidity data from a remote unit on a background thread and
 * saves it as a .trx file. GetDownLoadDataInfo starts a BackgroundWorker whose DoWork runs
 * GetData. GetData works out how many records to request (for automatic runs, from the last result
 * stored in the com_info setting), takes the shared mutex, calls the communication DLL, and on
 * success reverses the lists, computes the recording start time and writes the file through
 * MakeTrxFile. When the worker completes, afterGetRecData adds the outcome to the shared result
 * text, shows a balloon tip, writes a log entry and, for automatic runs, stores a new com_info
 * entry and raises mytimer. The static helpers turn raw readings into Celsius, Fahrenheit and
 * humidity values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RTR322monitor.Helper;
using DataRepository.RegistRepository;

namespace RTR322monitor
{
    public partial class DownLoadDataInfo
    {
        /// <summary>
        /// Replaced by the caller's icon on each GetDownLoadDataInfo call, so the balloon tip
        /// appears on the application's own tray icon.
        /// </summary>
        NotifyIcon nof_I = new NotifyIcon();

        public delegate void MyEventHandler();
        Define def = new Define();

        /// <summary>
        /// Created here so the IsBusy check in GetDownLoadDataInfo works on the first call;
        /// SetBgWorker replaces it before each run.
        /// </summary>
        BackgroundWorker bgWorker = new BackgroundWorker();

        /// <summary>
        /// Record interval in seconds. GetData passes it by ref to the download call, which may
        /// overwrite it. The new value is then used for the header, the start-time calculation and
        /// later record-count estimates.
        /// </summary>
        public ushort recInterval = 600;

        public event MyEventHandler mytimer;

        /// <summary>ファイル保存フォルダ名 コンパチ用</summary>
        private string _remoteName;
        /// <summary>
        /// 15-byte start-time block built by gettimet_RecStartTime and copied into the file header.
        /// </summary>
        public byte[] RecStartTime;
        private uint BlockComTime;
        private string _groupName;

        /// <summary>
        /// Raw readings filled by the communication call (passed by ref), newest first until
        /// GetData reverses them; humiDataList is kept index-aligned with it.
        /// </summary>
        public List<ushort> temprDataList = new List<ushort>();
        public List<ushort> humiDataList = new List<ushort>();
        private int cnt;

        /// <summary>
        /// Seconds between the newest record and the download, as reported by the device; used to
        /// back-date the start time.
        /// </summary>
        public uint SecCountFromLastData = 0;

        /// <summary>
        /// Paths of .trx files written by the current download; cleared at the start of each one.
        /// </summary>
        public List<string> mk_filename = new List<string>();

        /// <summary>
        /// True for an automatic download, false for a manual one. It selects the record count, the
        /// log text, whether com_info is updated, and whether the form may auto-open.
        /// </summary>
        public bool get_flag = false;
        /// <summary>
        /// Outcome of the last download attempt; read by afterGetRecData to report success or
        /// failure.
        /// </summary>
        private bool GetData_flag = false;
        /// <summary>
        /// Time of the last good download, parsed from the com_info entry; rewritten unchanged when
        /// a download fails.
        /// </summary>
        private DateTime last_success = new DateTime();
        /// <summary>
        /// Start time of the latest attempt. It names the file, anchors the start-time calculation,
        /// and is stored as the new reference time after a success.
        /// </summary>
        private DateTime st = new DateTime();
        private int errCode = 0;
        /// <summary>
        /// Flag digit read from the com_info entry. 1 means no reference time is known and a full
        /// download is requested.
        /// </summary>
        private int success_com = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DownLoadDataInfo()
        {
            InitDownloadData();
        }

        /// <summary>
        /// 事前処理
        /// </summary>
        private void SetBgWorker()
        {
            // A fresh worker per run keeps DoWork and RunWorkerCompleted from being attached twice
            // to the same instance.
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        /// <summary>
        /// バックグラウンド処理
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            int i = (int)e.Argument;
            BackgroundWorker bw = sender as BackgroundWorker;

            // Cancellation is checked only before GetData starts; a download already in progress
            // runs to its end.
            if (bw.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                GetData();
                // A non-null Result is what makes bw_RunWorkerCompleted go on to afterGetRecData.
                e.Result = "すべて完了";
            }
        }

        /// <summary>
        /// 処理終了後のイベント
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                System.Windows.Forms.MessageBox.Show("Cancelled");
            }
            else
            {
                // A download that threw is reported as a failed one (Result would throw again), so
                // the notification, the log, the saved state and the next automatic download follow.
                if (e.Error != null)
                {
                    GetData_flag = false;
                    afterGetRecData();
                }
                else if (e.Result != null)
                {                    
                    afterGetRecData();
                }
            }
        }

        //表示文字作成
        /// <summary>
        /// 取得データを表示
        /// </summary>
        private void afterGetRecData()
        {
            // res_str is shared across downloads, so each call appends its own line and the
            // balloon shows the accumulated text.
            Form_First.res_str += "\r" + _remoteName + ": ";
            if (GetData_flag)
            {
                Form_First.res_str += "Success";
            }
            else
            {
                Form_First.res_str += "Failure";
            }

            // show_cnt counts down once per completed download, so the balloon and auto-open
            // happen only once it has come down to 1 or less.
            if (Form_First.show_cnt <= 1)
            {
                string h = "Message from \"log-EZ\"";
                nof_I.ShowBalloonTip(5000, h, Form_First.res_str, ToolTipIcon.Info);

                // Auto-open is only for manual downloads, and only when at least one line in the
                // accumulated text reports success.
                if (Properties.Settings.Default.auto_open_form == true && get_flag == false)
                {
                    string s = ": Success";
                    if (Form_First.res_str.Contains(s))
                    {
                        Form_First.Disp_OpenForm();
                    }
                }
            }
            else
            {
                Form_First.show_cnt--;
            }

            if (GetData_flag)
            {
                // Count after the record lists have been reversed and possibly overwritten by
                // GetData; zero means the device answered but had no records.
                Cnt = temprDataList.Count;

                if (Cnt == 0)
                {
                    System.Windows.Forms.MessageBox.Show("No Data Found.");
                }
            }
            
            if (get_flag == true)
            {
                CreateLog(_remoteName, st, "Gather Recorded Data by Auto-Download", GetData_flag, errCode);
            }
            else
            {
                CreateLog(_remoteName, st, "Gather Recorded Data by Manual Download", GetData_flag, errCode);
            }

            if (get_flag == true)
            {
                string com_info;
                // On failure the previous reference is kept (flag and last_success unchanged). On
                // success the entry becomes flag 0 with the start time st, so the next automatic
                // run requests only records newer than this one.
                if(success_com == 1 && GetData_flag == false)
                {
                    com_info = this._remoteName + ":" + "1" + ":" + last_success.ToString();
                }
                else if(success_com == 0 && GetData_flag == false)
                {
                    com_info = this._remoteName + ":" + "0" + ":" + last_success.ToString();
                }
                else
                {
                    com_info = this._remoteName + ":" + "0" + ":" + st.ToString();
                }

                // RemoveAt(i--) steps the index back so the element shifted into slot i is still
                // checked; this leaves exactly one entry per remote name.
                for (int i = 0; i < Properties.Settings.Default.com_info.Count; i++)
                {
                    string s = this._remoteName + ":";
                    if (Properties.Settings.Default.com_info[i].StartsWith(s))
                    {
                        Properties.Settings.Default.com_info.RemoveAt(i--);//重複防止
                    }
                }
                
                Properties.Settings.Default.com_info.Add(com_info);
                Properties.Settings.Default.Save();
                // Raised only after the settings are saved, so any handler sees the new com_info
                // entry.
                mytimer();
            }            
        }

        /// <summary>
        /// 事前処理
        /// </summary>
        private void InitDownloadData()
        {
            // Runs only at construction; later downloads rely on the communication call to refill
            // the lists.
            temprDataList.Clear();
            humiDataList.Clear();
        }

        /// <summary>
        /// データ取得 (外部呼出)
        /// </summary>
        public void GetDownLoadDataInfo(string groupName, string remoteName, bool gflag, NotifyIcon nof)
        {
            // A second request while a download is running is ignored, not queued.
            if (bgWorker.IsBusy) return;
            // BackgroundWorker の生成・設定・実行
            SetBgWorker();
            //DownLoad用データの初期化
            this._groupName = groupName;
            this._remoteName = remoteName;
            get_flag = gflag;
            nof_I = nof;
            mk_filename.Clear();
            // The argument 100 is read into a local in bw_DoWork but does not affect the download.
            bgWorker.RunWorkerAsync(100);
        }

        public int Cnt
        {
            get { return cnt; }
            set { cnt = value; }
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public void GetData()
        {
            // Default is a full download; an automatic run narrows it below when a reference time
            // is stored.
            ushort cnt = (ushort)Define.fullDataCount;

            if (get_flag == true)//自動の場合
            {
                System.Collections.Specialized.StringCollection com_info = Properties.Settings.Default.com_info;
                
                // Entries have the form "name:flag:time". The loop stops at the first entry whose
                // prefix matches this remote.
                if (Properties.Settings.Default.com_info != null)
                {
                    for (int i = 0; i < com_info.Count; i++)
                    {
                        string s = com_info[i];
                        string s2 = this._remoteName + ":";
                        if (s.StartsWith(s2))
                        {
                            s = s.Remove(0, s2.Length);

                            string s3 = s.Substring(0, 1);
                            // Only the single character after the prefix is taken as the flag.
                            success_com = Convert.ToInt32(s.Substring(0, 1));

                            if (success_com == 1)//前回取得成功したら
                            {
                                cnt = (ushort)Define.fullDataCount;
                            }
                            else//前回取得失敗したら
                            {
                                // Drops the flag digit and its colon, leaving only the time text
                                // for Convert.ToDateTime.
                                s = s.Remove(0, 2);
                                try
                                {
                                    last_success = Convert.ToDateTime(s);
                                }
                                catch (FormatException)
                                {
                                    cnt = (ushort)Define.fullDataCount;
                                    break;
                                }
                                // Number of records since the last good download, rounded up.
                                // Example with recInterval 600: 7500 s elapsed gives 12.5, rounded
                                // up to 13.
                                int countBef = (int)System.Math.Ceiling((DateTime.Now - last_success).TotalSeconds / recInterval);
                                //------------------------------
                                bool dst1 = false;
                                bool dst2 = false;

                                //DST判定
                                dst1 = Form_First.getDSTInfo(last_success);
                                dst2 = Form_First.getDSTInfo(System.DateTime.Now);

                                //前回取得から今回までのDSTの切り替わりを判定して、データ数を補正
                                if ((dst1 == false) && (dst2 == true))//DST時の
                                {
                                    // Subtracting local DateTime values ignores the offset change.
                                    // When DST starts in between, the difference is an hour too
                                    // long, so 3600/600 = 6 records come off (13 becomes 7). An
                                    // hour is added back when DST ends.
                                    countBef = countBef - (3600 / recInterval);
                                }
                                else if ((dst1 == true) && (dst2 == false))
                                {
                                    countBef = countBef + (3600 / recInterval);
                                }
                                //------------------------------
                                if (countBef <= 0 || countBef > Define.fullDataCount)
                                {
                                    countBef = Define.fullDataCount;
                                }
                                cnt = (ushort)countBef;
                            }
                            break;
                        }
                    }
                }
                // Keeps a zero count from ever being requested.
                if (cnt == 0)
                {
                    cnt = (ushort)Define.fullDataCount;
                }
            }
            else//マニュアルの場合
            {
                // The get_now setting multiplied by 144 (24 × 6).
                cnt = (ushort)(Properties.Settings.Default.get_now * 24 * 6);
            }

            ushort dataCountBefore = 0;

            // The mutex is shared with other device communication, so every exit path, a thrown
            // exception included, releases it in the finally block.
            Form_First.gmutex.WaitOne();
            Form_First.communicating_flag = true;

            try
            {
                RegistRouteInfo routeInfo = Form_First._regRep.GetRegistRoute(this._groupName, this._remoteName);

                // ルートが無ければ抜ける
                if (routeInfo == null)
                {
                    // No registered route means no attempt is made; the finally block still
                    // releases the mutex.
                    return;
                }

                //ダウンロードを2回チャレンジ
                Int32 nDownload = 2;
                // nDownload takes the values 2, 1 and 0, so the download call is made at most
                // three times, stopping at the first success.
                while (nDownload > -1)
                {
                    st = System.DateTime.Now;
                    // recInterval, SecCountFromLastData, the two lists and errCode all come back
                    // by ref from the DLL, and later steps use those returned values.
                    GetData_flag = Form_First._comdll.GetDownloadData(routeInfo, cnt, ref SecCountFromLastData, ref dataCountBefore, ref recInterval, ref temprDataList, ref humiDataList, ref BlockComTime, ref errCode);

                    //通診器が落ち着くまで待つ
                    System.Threading.Thread.Sleep(300);

                    //引数dataCountBefore 記録消去前総計レコード数 

                    //データが取得出来ていれば
                    if (GetData_flag == true)
                    {
                        Cnt = temprDataList.Count;
                        if (Cnt != 0)
                        {
                            // The lists are reversed here because the start time and the file
                            // expect the oldest record first.
                            temprDataList.Reverse();
                            humiDataList.Reverse();

                            CalcRecStartTime();
                            // File name from the attempt's start time, e.g. 20240101_093000.trx;
                            // two downloads within the same second would map to the same name.
                            string filename = st.ToString("yyyyMMdd_HHmmss");
                            filename = filename + ".trx";
                            Define def = new Define();

                            string savefile = def.RetDownloadDirectory(_remoteName);
                            if (!System.IO.Directory.Exists(savefile))
                            {
                                System.IO.Directory.CreateDirectory(savefile);
                            }

                            //保存
                            savefile = savefile + filename;

                            // Only files the DLL reports as saved are listed in mk_filename.
                            if (MakeTrxFile(savefile) == true)
                            {
                                mk_filename.Add(savefile);
                            }
                        }

                        break;
                    }

                    nDownload--;
                }
            }
            finally
            {
                Form_First.communicating_flag = false;
                Form_First.gmutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// trxファイル作成
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private bool MakeTrxFile(string filename)
        {
            //R5のhedderを作成
            RTR322monitor.Helper.DllWrapper.CGetR5Header_Data hd
                = new RTR322monitor.Helper.DllWrapper.CGetR5Header_Data();
            //返却値がアウト値になるもの
            RetRTR5HeaderData(ref hd);

            byte[] temprByte = new byte[2];
            // Four bytes per record: temperature then humidity, two bytes each.
            byte[] dataBuf = new byte[Cnt * 4];

            for (int num = 0; num < Cnt; num++)
            {
                int retCode = CheckValue(this.temprDataList[num], this.humiDataList[num]);

                // CheckValue codes: 1 means temperature out of range, 2 humidity, 3 both. The
                // flagged value is replaced by errValue in the list itself, so the list also holds
                // the replaced values afterwards.
                if (retCode == 1 || retCode == 3)//温度に変な数字が入ってたら
                {
                    this.temprDataList[num] = Define.errValue;
                }

                if (retCode == 2 || retCode == 3)
                {
                    this.humiDataList[num] = Define.errValue;
                }

                // BitConverter writes in the machine's byte order; only the two bytes of each
                // ushort are copied.
                temprByte = BitConverter.GetBytes(this.temprDataList[num]);
                dataBuf.SetValue(temprByte[0], num * 4 + 0);
                dataBuf.SetValue(temprByte[1], num * 4 + 1);
                temprByte = BitConverter.GetBytes(this.humiDataList[num]);
                dataBuf.SetValue(temprByte[0], num * 4 + 2);
                dataBuf.SetValue(temprByte[1], num * 4 + 3);
            }

            return RTR322monitor.Helper.DllWrapper.CFileTrx_CS1.SaveTrxFileFromBuffer(filename.ToCharArray(), hd, dataBuf, false);
        }

        /// <summary>
        /// R5ヘッダーに格納するパラメータを取得(RetRTR5HeaderData)
        /// </summary>
        /// <param name="hd"></param>
        private void RetRTR5HeaderData(ref RTR322monitor.Helper.DllWrapper.CGetR5Header_Data hd)
        {
            // Header fields come from the state left by the last download, so this must run after
            // GetData has filled Cnt, RecStartTime and SecCountFromLastData.
            hd.Interval = this.recInterval;
            hd.UserNameStr = this._groupName;
            hd.RemoteNameStr = StrLength(this._remoteName);
            hd.RecStartTime = RecStartTime;
            hd.chType2 = 0xd0;
            hd.chType1 = 0x0d;
            hd.MachineType = 0x58;
            hd.FromEndTime1 = (ushort)this.SecCountFromLastData;
            hd.BatteryTime = 0;
            hd.RecStartMode = 0;
            hd.RecMode = 0;
            hd.FromEndTime2 = 0;
            hd.Unit = 0;
            hd.CMachineNumber = 0;
            hd.WrFreq = 0;
            // Data length in bytes, Cnt × 2 channels × 2 bytes, e.g. 144 records give 576.
            hd.ByteCount = (ushort)(this.Cnt * 2 * 2);
            hd.AllByteCount = (ushort)(this.Cnt * 2 * 2);
        }

        /// <summary>
        /// 文字列の切り詰め
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string StrLength(string str)
        {
            // Cuts the name to at most 8 bytes in Shift_JIS. It counts 1 byte per half-width
            // character and 2 per other character, and stops before the limit would be passed.
            // Example: "Aあいうえ" gives A=1, あ=3, い=5, う=7, え=9, so the result is "Aあいう". Names of 8
            // bytes or fewer are returned unchanged.
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");

            int strLength = encoding.GetByteCount(str);
            int cutLength = 0;
            string returnStr = null;

            if (strLength > 8)
            {
                for (int s = 0; s < 8; s++)
                {
                    string checkStr = str[s].ToString();

                    if (isHankaku(checkStr))
                    {
                        cutLength += 1;
                        if (cutLength < 9)
                        {
                            returnStr = returnStr + str[s];
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        cutLength += 2;
                        if (cutLength < 9)
                        {
                            returnStr = returnStr + str[s];
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                returnStr = str;
            }
            return returnStr;
        }

        /// <summary>
        /// 半角文字判定
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool isHankaku(string str)
        {
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");

            int strLength = encoding.GetByteCount(str);
            // A one-character string counts as half-width when it encodes to a single Shift_JIS
            // byte.
            if (strLength == str.Length)
            {
                //半角文字
                return true;
            }
            else
            {
                //半角以外の文字
                return false;
            }
        }

        /// <summary>
        /// 全角文字判定
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool isZenkaku(string str)
        {
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");

            int strLength = encoding.GetByteCount(str);

            // True only when every character takes two Shift_JIS bytes.
            if (strLength == str.Length * 2)
            {
                //全角文字
                return true;
            }
            else
            {
                //全角以外の文字
                return false;
            }
        }

        /// <summary>
        /// 記録開始時間を計算
        /// R5形式 1970/1/1 0:0:0 から何秒
        /// </summary>
        private void CalcRecStartTime()
        {
            // Works back from the download time to the oldest record. Example: st 12:00:00 UTC
            // with SecCountFromLastData 120 puts the newest record at 11:58. With interval 600 and
            // Cnt 6, subtract 5 × 600 s to get 11:08.
            DateTime calcRecStTime = st.ToUniversalTime();
            calcRecStTime = calcRecStTime.AddSeconds(-this.SecCountFromLastData);
            calcRecStTime = calcRecStTime.AddSeconds(-recInterval * (Cnt - 1));
            this.RecStartTime = gettimet_RecStartTime(calcRecStTime);
        }

        /// <summary>
        /// RecStartを15byte形式で返すメソッド
        /// </summary>
        /// <returns>15byte形式のRecStartTime</returns>
        public static byte[] gettimet_RecStartTime(DateTime calcRecStTime)
        {
            byte[] rectime_RecStart4byte = BitConverter.GetBytes(ChgDateTimeToSR(calcRecStTime));
            // Byte 0 is set to 0xF0 and bytes 1–4 hold the seconds value; the remaining ten bytes
            // stay zero.
            byte[] rectime_RecStart15byte = new byte[15];
            rectime_RecStart15byte[0] = 0xF0;
            Buffer.BlockCopy(rectime_RecStart4byte, 0, rectime_RecStart15byte, 1, 4);
            return rectime_RecStart15byte;
        }

        /// <summary>
        /// データのチェック
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="humid"></param>
        /// <returns></returns>
        public static ushort CheckValue(ushort temp, ushort humid)
        {
            ushort retCode = 0;
            // Limits come from Define. temp and humid are value copies, so only the returned code
            // reaches the caller.
            if (temp > Define.UTempLimit || temp < Define.LTempLimit)
            {
                temp = Define.errValue;
                retCode = 1;
            }
            if (humid > Define.UHumiLimit || humid < Define.LHumiLimit)
            {
                humid = Define.errValue;
                if (retCode == 1)
                    retCode = 3;
                else
                    retCode = 2;
            }

            return retCode;
        }

        /// <summary>
        /// 1970/1/1 00:00:00 からの秒取得
        /// </summary>
        /// <param name="dtTime"></param>
        /// <returns></returns>
        public static uint ChgDateTimeToSR(DateTime dtTime)
        {
            System.DateTime sr_dt = new System.DateTime(1970, 1, 1, 0, 0, 0);
            // Times at or before 1970-01-01 give 0; the fractional second is dropped by the uint
            // cast.
            if ((dtTime - sr_dt).TotalSeconds > 0)
            {
                return ((uint)(dtTime - sr_dt).TotalSeconds);
            }
            else
            {
                return 0;
            }
        }

        private string RetPosString(double d, int pos)
        {
            if (pos == 1)
                return string.Format("{0:f1}", d);
            else if (pos == 2)
                return string.Format("{0:f2}", d);
            else
                return d.ToString();
        }

        /// <summary>
        /// 温度を返す
        /// </summary>
        /// <param name="temprData"></param>
        /// <returns></returns>
        public static float RetTemprData(UInt16 temprData)
        {
            // Raw values carry an offset of 1000 in tenths of a degree: 1253 gives 25.3 and 950
            // gives -5.0.
            return ((float)temprData - 1000f) / 10f;
        }

        /// <summary>
        /// 華氏を返す
        /// </summary>
        /// <param name="temprData"></param>
        /// <returns></returns>
        public static float RetTemprDataF(UInt16 temprData)
        {
            double f = ((double)temprData - 1000.0) / 10.0;
            double F = (f * 9.0 / 5.0) + 32.0;

            if (F > 0)
            {
                // Rounds toward zero to one decimal. Raw 1253 is 25.3 °C, which is 77.54 °F and
                // gives 77.5. For -25.3 °C, -45.54 °F gives -45.5.
                return (float)(System.Math.Floor(F * 10.0) / 10.0);
            }
            else
            {
                return (float)(System.Math.Ceiling(F * 10.0) / 10.0);
            }
        }

        /// <summary>
        /// 華氏を返す
        /// </summary>
        /// <param name="temprData"></param>
        /// <returns></returns>
        public static float RetConvertToF(float temprData)
        {
            // Same truncation toward zero as RetTemprDataF, applied to a Celsius value that is
            // already decoded.
            double F = (temprData * 9.0 / 5.0) + 32.0;

            if (F > 0)
            {
                return (float)(System.Math.Floor(F * 10.0) / 10.0);
            }
            else
            {
                return (float)(System.Math.Ceiling(F * 10.0) / 10.0);
            }
        }

        /// <summary>
        /// 摂氏を返す
        /// </summary>
        /// <param name="temprData"></param>
        /// <returns></returns>
        public static float RetConvertToC(float temprData)
        {
            // For example, 77.5 °F is 25.277… °C, which gives 25.2; negative results are cut
            // toward zero the same way.
            double C = (temprData - 32f) * 5.0 / 9.0;

            if (C > 0)
            {
                return (float)(System.Math.Floor(C * 10.0) / 10.0);
            }
            else
            {
                return (float)(System.Math.Ceiling(C * 10.0) / 10.0);
            }
        }

        /// <summary>
        /// 湿度を返す
        /// </summary>
        /// <param name="temprData"></param>
        /// <returns></returns>
        public static ushort RethumidData(UInt16 humid)
        {
            // Integer division drops the tenths: 1655 gives 65.
            return (ushort)((humid - 1000) / 10);
        }
    }
}
