/*
 * Runs one registration or communication test on a BackgroundWorker and reports the outcome in the
 * same window. A constructor first lays out the window, and for every operation except the
 * explanation it also wires the worker through SetBackgroundWorker. It then starts the worker with
 * the data item. bw_DoWork picks a repository call by the ComKind flag and returns a
 * ComDataObject. bw_RunWorkerCompleted then runs on the UI thread, raises the repository events on
 * success and sets the message, icon and detail area from the result code. A window-procedure hook
 * swallows the system close command until completion removes it and shows the Close button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.Properties;
using TdRTR3DLL;
using Brushes = System.Windows.Media.Brushes;

namespace RegistModule
{
    /// <summary>
    /// ComStateDlg.xaml の相互作用ロジック
    /// </summary>
    public partial class ComStateDlg : Window
    {
        /// <summary>
        /// Compact height used while working; _defErrHeight is the expanded height that reveals the
        /// detail row. DetailBtn_Click tells the two states apart by comparing Height with exactly
        /// 400.
        /// </summary>
        const int _defHeight = 140;
        const int _defErrHeight = 400;

        // 閉じるボタンの表示制御用
        const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Windows reserves the four low bits of a WM_SYSCOMMAND wParam, so Hook masks with 0xFFF0
        /// before comparing with this value.
        /// </summary>
        const int SC_CLOSE = 0xF060;
        

        /// <summary>
        /// Source初期化処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The HWND exists only once the source is initialized, so the hook cannot be added any
            // earlier, such as in a constructor.
            HwndSource hwndSource = (HwndSource)PresentationSource.FromVisual(this);
            hwndSource.AddHook(Hook);

            base.OnSourceInitialized(e);
        }

        /// <summary>
        /// 閉じるボタン制御解除
        /// </summary>
        private void CloseBtnEndHook()
        {
            HwndSource hwndSource = (HwndSource)PresentationSource.FromVisual(this);
            // Called only from bw_RunWorkerCompleted, so the user can close the window once the
            // work has finished, whatever its outcome.
            hwndSource.RemoveHook(Hook);

            CloseButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 閉じるボタン制御用
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private static IntPtr Hook(
            IntPtr hwnd, int msg, IntPtr wParam,
            IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSCOMMAND &&
                (wParam.ToInt32() & 0xFFF0) == SC_CLOSE)
            {
                // Marking the message handled stops default processing, so the title-bar close
                // button and Alt+F4 do nothing while the hook is attached.
                handled = true;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Shared singleton; the completion handler raises ParentInfoAddedEvent on it, and
        /// CheckErrorMesGroupCount creates groups through it.
        /// </summary>
        readonly AllGroupRegistInfoRepository _allginfo = AllGroupRegistInfoRepository.GetInstance();
        /// <summary>
        /// Created with the window, but its handlers and cancellation support are attached only in
        /// SetBackgroundWorker.
        /// </summary>
        protected BackgroundWorker _bw = new BackgroundWorker();
        private readonly AllRegistInfoRepository _allinfo;
        /// <summary>
        /// Holds the result handed from the worker thread to the completion handler. It stays null
        /// until SetBackgroundWorker creates it.
        /// </summary>
        private ComDataObject _comDataObject;
        private ComKind _comKind;


        /// <summary>
        /// Remote・Repeater追加用コンストラクタ
        /// </summary>
        /// <param name="allinfo"></param>
        /// <param name="remoteData"></param>
        /// <param name="comkind"></param>
        public ComStateDlg(AllRegistInfoRepository allinfo, RemoteData remoteData, ComKind comkind)
        {
            _allinfo = allinfo;
            _comKind = comkind;
            // The explanation flag gets the explanation layout. Every other flag gets the progress
            // layout, which also wires the worker.
            if (comkind.comKindFlag == ComKind.ComKindFlag.RegistExplainFunc)
            {
                // DispExplainDialog does not call SetBackgroundWorker, so on this path no worker
                // handlers are attached, cancellation support stays off and _comDataObject stays
                // null.
                DispExplainDialog();

            }
            else
            {
                InitDialogData();
            }
            // バックグラウンドワーカーを起動
            if (!_bw.IsBusy)
            {
                // remoteData reaches bw_DoWork as e.Argument. There the case chosen by _comKind
                // casts it, and an argument of another type leaves e.Result null, which the
                // completion handler shows as Com_Failed.
                _bw.RunWorkerAsync(remoteData);
            }
        }


        /// <summary>
        /// ComTest用コンストラクタ
        /// </summary>
        /// <param name="allinfo"></param>
        /// <param name="connectRemote"></param>
        /// <param name="comkind"></param>
        public ComStateDlg(AllRegistInfoRepository allinfo, Connect_Remote connectRemote, ComKind comkind)
        {
            _allinfo = allinfo;
            _comKind = comkind;
            // InitDialogData must run before the worker starts, because the ComTestFunc branch
            // writes into the _comDataObject that SetBackgroundWorker creates.
            InitDialogData();

            // バックグラウンドワーカーを起動
            if (!_bw.IsBusy)
            {
                _bw.RunWorkerAsync(connectRemote);
            }
        }


        /// <summary>
        /// バックグラウンドワーカーの設定
        /// </summary>
        protected void SetBackgroundWorker()
        {
            _bw.WorkerReportsProgress = true;
            // Cancellation support is what lets cancelBtn_Click call CancelAsync. CancelAsync only
            // sets CancellationPending for the DoWork handler to observe.
            _bw.WorkerSupportsCancellation = true;

            _bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            _bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            // The ComTestFunc branch fills this object in place. The registration branches replace
            // it with the object the repository returns.
            _comDataObject = new ComDataObject();
            mesText.Text = Messages.Com_Start;
        }
        /// <summary>
        /// RegistRemote,RegistRepeater画面を表示
        /// </summary>
        private void InitDialogData()
        {
            // InitializeComponent must run before any named element such as mesText or grid is
            // touched.
            InitializeComponent();
            Height = _defHeight;

            Title =  Helper.MyCommonUty.ReadResx("DefComStateTitle");
            DetailBtn.Visibility = Visibility.Hidden;
            CloseButton.Visibility = Visibility.Hidden;
            // Row 1 holds the detail area; height 0 hides it until an error or DetailBtn_Click
            // expands it.
            grid.RowDefinitions[1].Height = new GridLength(0);
            // Width 0 hides the icon until DispMessageIcon sets it back to 30.
            msgIcon.Width = 0;
            SetBackgroundWorker();
            this.Width = 460;
        }

        /// <summary>
        /// Add Remote 説明画面を表示
        /// </summary>
        private void DispExplainDialog()
        {
            InitializeComponent();
            mesText.Text = Messages.Add_Remote_Explain;
            DispMessageIcon(SystemIcons.Information);

            this.Height = _defErrHeight;
            checkBox1.Visibility = Visibility.Visible;
            DetailLabel.Text = Messages.Regist_Remote_Explain;
            DetailLabel.Foreground = Brushes.Black;
            grid.RowDefinitions[0].Height = new GridLength(50);
            // The explanation layout uses 255 for the detail row, against 250 in the error
            // layouts.
            grid.RowDefinitions[1].Height = new GridLength(255);

            LEDImage.Visibility = Visibility.Visible;
            AddRemoteButton.Content = Helper.MyCommonUty.ReadResx("DefOnemoreAddRemote_Failed");
        }

        #region バックグラウンドワーカーイベント
        /// <summary>
        /// 子機・親機データ登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so this method must not touch UI elements. Anything
            // the UI needs goes through e.Result.
            switch (_comKind.comKindFlag)
            {
                case ComKind.ComKindFlag.RegistParentFunc:
                    var regParentData = e.Argument as ParentData;
                    // If the argument is not a ParentData, e.Result is never set, so the
                    // completion handler receives null.
                    if (regParentData != null)
                    {
                        regParentData.IsRemote = false;
                        // e.Result is set even when comresult is false, so the completion handler
                        // can still read the result code and comErrStr.
                        _comDataObject = _allinfo.AddParentInfo(regParentData);
                        e.Result = _comDataObject;
                        if (_comDataObject.comresult)
                        {
                            // The registered item is attached only on success. The completion
                            // handler treats a missing item as failure.
                            _comDataObject.parentData = regParentData;
                            return;
                        }
                    }
                    break;
                case ComKind.ComKindFlag.RegistRemoteFunc:
                    var regRemoteData = e.Argument as RemoteData;
                    if (regRemoteData != null)
                    {
                        // Only the remote branch marks its item with IsRemote true; the parent and
                        // repeater branches set it to false.
                        regRemoteData.IsRemote = true;
                        _comDataObject = _allinfo.AddRemoteInfo(regRemoteData);
                        e.Result = _comDataObject;
                        if (_comDataObject.comresult)
                        {
                            _comDataObject.remoteData = regRemoteData;
                            return;
                        }
                    }
                    break;
                case ComKind.ComKindFlag.RegistRepeaterFunc:
                    var regRepeaterData = e.Argument as RepeaterData;
                    if (regRepeaterData != null)
                    {
                        regRepeaterData.IsRemote = false;

                        _comDataObject = _allinfo.AddRepeaterInfo(regRepeaterData);
                        e.Result = _comDataObject;
                        if (_comDataObject.comresult)
                        {
                            _comDataObject.repeaterData = regRepeaterData;
                            return;
                        }
                    }
                    break;
                case ComKind.ComKindFlag.ComTestFunc:
                    var testRemote = e.Argument as Connect_Remote;
                    if (testRemote != null)
                    {
                        var tdRTR = new BeldeRex();
                        var hopmax = tdRTR.GetMaxHopCount();
                        // Each array has one slot per hop; GetRssiInfo fills them by ref together
                        // with the numeric result code.
                        var subID = new ushort[hopmax];
                        var serialID = new ushort[hopmax];
                        var rssi = new sbyte[hopmax];
                        int result = 0;
                        // A fresh RemoteData carries only the tested unit's name and the remote
                        // flag into the RSSI query.
                        var remote = new RemoteData(Helper.CultureResources.MyGetCultureInfo())
                        {
                            Name = testRemote.Name,
                            IsRemote = true
                        };
                        _comDataObject.comresult = _allinfo.GetRssiInfo(remote, ref subID, ref serialID,
                            ref rssi, ref result);
                        _comDataObject.connectRemote = testRemote;
                        e.Result = _comDataObject;
                        // ErrorMes turns the numeric result code into the message that the
                        // completion handler shows in DetailLabel.
                        _comDataObject.comErrStr = Helper.MyErrorState.ErrorMes(result);
                    }
                    break;

                case ComKind.ComKindFlag.RegistExplainFunc:
                    // A non-null placeholder, so that the completion handler does not fall into
                    // its null-result failure path.
                    e.Result = new Object();
                    break;
            }

        }

        /// <summary>
        ///Loadingステータスの状態変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// 子機・親機子機データ登録が終わったら実行される処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The failure text and error icon are set first. Each branch overwrites them only on
            // success or for a recognised result code, so any other outcome shows Com_Failed.
            // Result rethrows when the work threw, so a failed work counts as no result.
            object result = e.Error == null && !e.Cancelled ? e.Result : null;
            if (!e.Cancelled)
            {
                // For RegistExplainFunc the result is a plain object and regData is null; that
                // case never reads regData.
                var regData = result as ComDataObject;
                mesText.Text = Messages.Com_Failed;
                DispMessageIcon(SystemIcons.Error);

                // A null result here means the argument had the wrong type or the work threw.
                if (result != null)
                {
                    switch (_comKind.comKindFlag)
                    {
                        case ComKind.ComKindFlag.RegistParentFunc:
                            {
                                var parentData = regData.parentData;
                                //親機の登録
                                if (parentData != null && regData.comresult)
                                {
                                    // Success needs both comresult and the attached item.
                                    // bw_DoWork attaches the item only when comresult was true.
                                    _allginfo.ParentInfoAddedEvent(parentData);

                                    mesText.Text = Messages.Com_End;
                                    DispMessageIcon(SystemIcons.Information);
                                }
                                else if (regData.result == regData.ISCONTAINS_REPEATER)
                                {
                                    // An existing repeater with this serial ID gets the
                                    // information icon instead of the error icon.
                                    mesText.Text = Messages.Com_ExistRepeater_SerialID_Failed;
                                    DispMessageIcon(SystemIcons.Information);
                                }
                            }
                            break;

                        case ComKind.ComKindFlag.RegistRemoteFunc:
                            {
                                // AddRemoteButton becomes visible before the outcome is checked,
                                // so it shows after success and failure alike. The one exception
                                // is CheckErrorMesGroupCount hiding it for the all-group limit.
                                var remoteData = regData.remoteData;
                                //リモートの登録
                                AddRemoteButton.Visibility = Visibility.Visible;
                                if (remoteData != null && regData.comresult)
                                {
                                    // A successful remote is announced both to the remote list and
                                    // to the detail list.
                                    _allinfo.RemoteInfoAddedEvent(remoteData);
                                    _allinfo.DetailInfoAddedEvent(remoteData);

                                    mesText.Text = Messages.Com_End;
                                    DispMessageIcon(SystemIcons.Information);
                                }
                                else if (CheckErrorMesGroupCount(regData))
                                {
                                    // Reached only when CheckErrorMesGroupCount returned true,
                                    // meaning the code was neither group-limit code; it has
                                    // already written its own messages for those.
                                    if (regData.result == regData.CONTAINS_SAMEREMOTE)
                                    {
                                        mesText.Text = Messages.Com_Exist_Failed;
                                        DispMessageIcon(SystemIcons.Information);
                                    }
                                    else
                                    {
                                        // Any other failure expands the window to 400 with rows 50
                                        // and 250 so that comErrStr is readable in the detail
                                        // area.
                                        this.Height = _defErrHeight;
                                        grid.RowDefinitions[0].Height = new GridLength(50);
                                        grid.RowDefinitions[1].Height = new GridLength(250);
                                        DetailLabel.Text = regData.comErrStr;
                                        // The LED image depends on an exact text match with
                                        // Regist_Remote_Error, not on the result code.
                                        if (regData.comErrStr == Messages.Regist_Remote_Error)
                                        {
                                            LEDImage.Visibility = Visibility.Visible;
                                        }

                                        AddRemoteButton.Content = Helper.MyCommonUty.ReadResx("DefOnemoreAddRemote_Failed");

                                    }
                                }
                            }
                            break;
                        case ComKind.ComKindFlag.RegistRepeaterFunc:
                            {
                                var repeaterData = regData.repeaterData;
                                //中継機の登録
                                AddRemoteButton.Visibility = Visibility.Visible;
                                if (repeaterData != null && regData.comresult)
                                {
                                    _allinfo.RepeaterInfoAddedEvent(repeaterData);
                                    _allinfo.DetailInfoAddedEvent(repeaterData);

                                    mesText.Text = Messages.Com_End;
                                    DispMessageIcon(SystemIcons.Information);
                                }
                                else if (CheckErrorMesGroupCount(regData))
                                {
                                    // Checked in this order: existing repeater serial ID first,
                                    // then duplicate remote, then the generic detail text.
                                    if (regData.result == regData.ISCONTAINS_REPEATER)
                                    {
                                        mesText.Text = Messages.Com_ExistRepeater_SerialID_Failed;
                                        DispMessageIcon(SystemIcons.Information);
                                    }
                                    else if (regData.result == regData.CONTAINS_SAMEREMOTE)
                                    {
                                        mesText.Text = Messages.Com_Exist_Failed;
                                        DispMessageIcon(SystemIcons.Information);
                                    }
                                    else
                                    {
                                        DetailLabel.Text = regData.comErrStr;
                                        this.Height = _defErrHeight;
                                        grid.RowDefinitions[0].Height = new GridLength(50);
                                        grid.RowDefinitions[1].Height = new GridLength(250);
                                        AddRemoteButton.Content = Helper.MyCommonUty.ReadResx("DefOnemoreAddRemote_Failed");
                                    }
                                }
                            }
                            break;

                        case ComKind.ComKindFlag.ComTestFunc:
                            //通信テスト実施
                            Connect_Remote connectRemote = regData.connectRemote;
                            // Raised before the success check, so listeners are told about the
                            // test on failure too.
                            _allinfo.ConnectInfoUpdateEvent(connectRemote);
                            if (connectRemote != null && regData.comresult)
                            {
                                mesText.Text = Messages.Com_End;
                                DispMessageIcon(SystemIcons.Information);
                            }
                            else
                            {
                                // On failure the detail area shows the text that ErrorMes produced
                                // from the RSSI query's result code.
                                DetailLabel.Text = regData.comErrStr;
                                this.Height = _defErrHeight;
                                grid.RowDefinitions[0].Height = new GridLength(50);
                                grid.RowDefinitions[1].Height = new GridLength(250);
                            }
                            break;
                        case ComKind.ComKindFlag.RegistExplainFunc:
                            // Repeats the DispExplainDialog layout except the row 1 height, which
                            // keeps its current value.
                            mesText.Text = Messages.Add_Remote_Explain;
                            DispMessageIcon(SystemIcons.Information);

                            this.Height = _defErrHeight;
                            checkBox1.Visibility = Visibility.Visible;
                            DetailLabel.Text = Messages.Regist_Remote_Explain;
                            DetailLabel.Foreground = Brushes.Black;
                            grid.RowDefinitions[0].Height = new GridLength(50);

                            LEDImage.Visibility = Visibility.Visible;
                            AddRemoteButton.Content = Helper.MyCommonUty.ReadResx("DefOnemoreAddRemote_Failed");
                            break;
                    }
                }
                else
                {
                    // Only the text is repeated here; the error icon set above stays.
                    mesText.Text = Messages.Com_Failed;
                }

            }
            else
            {
                // No icon is set on this path, so any icon already shown stays.
                mesText.Text = Messages.Com_Cancel;
            }

            // Runs for every outcome, including cancellation and null results, so the window can
            // always be closed afterwards.
            CloseBtnEndHook();
            // Parent registration closes itself. Success is judged by whether the message is
            // Com_End, which only a successful registration sets. Setting DialogResult requires the
            // window to have been opened with ShowDialog.
            if (result != null && _comKind.comKindFlag == ComKind.ComKindFlag.RegistParentFunc)
            {
                if (mesText.Text != Messages.Com_End)
                {
                    DialogResult = false;
                    // The warning appears after DialogResult is set, on top of the closing dialog.
                    MessageBox.Show(Messages.Parent_RegistComError, Strings.DefAddParent, MessageBoxButton.OK,
                                    MessageBoxImage.Warning);
                }
                else
                {
                    DialogResult = true;
                }
                Close();
            }

        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// キャンセルボタンが押されたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // False on the explanation layout, where SetBackgroundWorker never ran, so Cancel does
            // nothing there.
            if (_bw.WorkerSupportsCancellation)
            {
                _bw.CancelAsync();
            }
        }

        /// <summary>
        /// 詳細修正時の画面制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DetailBtn_Click(object sender, RoutedEventArgs e)
        {
            // Toggle: an expanded window collapses the detail row to 0, and any other height
            // expands to 400 with rows 50 and 250.
            if (Height == _defErrHeight)
            {
                Height = _defHeight;
                grid.RowDefinitions[1].Height = new GridLength(0);
            }
            else
            {
                //詳細内容画面表示への切り替え 
                this.Height = _defErrHeight;
                DetailLabel.Visibility = Visibility.Visible;
                grid.RowDefinitions[0].Height = new GridLength(50);
                grid.RowDefinitions[1].Height = new GridLength(250);
            }

        }

        /// <summary>
        /// OKボタンが押されたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Close and AddRemote differ only in the DialogResult the caller sees: false here,
            // true there.
            this.DialogResult = false;
            Close();
        }

        private void AddRemoteButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true also closes a window shown with ShowDialog, so no Close
            // call is needed.
            this.DialogResult = true;
        }
        #endregion

        #region Privateメソッド

        /// <summary>
        /// エラーがAllGroupCount、GroupCount場合の処理
        /// </summary>
        /// <param name="comDataObject"></param>
        /// <returns></returns>
        private bool CheckErrorMesGroupCount(ComDataObject comDataObject)
        {
            // Returns false after writing the messages for either group-limit code. It returns
            // true for any other code so that the caller goes on to its own checks.
            var err = true;
            if (comDataObject.result == comDataObject.MAX_OVER_ALLGROUPCOUNT)
            {
                mesText.Text = Messages.Com_Max_Over_AllGroupCount;
                DetailLabel.Text = string.Format(Messages.Com_Max_Over_AllGroupCount_Detail, 16);
                // Hiding AddRemoteButton overrides the caller's earlier Visible for the all-group
                // limit only.
                AddRemoteButton.Visibility = Visibility.Hidden;
                err = false;
            }
            else if (comDataObject.result == comDataObject.MAX_OVER_GROUPCOUNT)
            {
                if (comDataObject.addGroupFlag)
                {
                    int tmpGroupID = 0;
                    // The same zeroed local is passed by ref twice and by value once. Whatever ID
                    // CreateGroup writes back is not used afterwards.
                    _allginfo.CreateGroup(ref tmpGroupID, tmpGroupID, ref tmpGroupID);
                }
                // Both limit codes share this headline; only the detail text tells them apart.
                mesText.Text = Messages.Com_Max_Over_AllGroupCount;
                DetailLabel.Text = Messages.Com_Max_Over_GroupCount;
                err = false;
            }
            return err;
        }
        /// <summary>
        /// メッセージアイコンを表示
        /// </summary>
        /// <param name="dispIcon"></param>
        private void DispMessageIcon(Icon dispIcon)
        {
            // Width 30 brings back an icon hidden by the width 0 that InitDialogData sets.
            msgIcon.Width = 30;
            var iconImg = Imaging.CreateBitmapSourceFromHIcon(dispIcon.Handle,
                                                              Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            msgIcon.Source = iconImg;
        }
        #endregion
    }
}
