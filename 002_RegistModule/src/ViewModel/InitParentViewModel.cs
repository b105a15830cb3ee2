/*
 * View model for the dialog that reinitialises the parent unit. IsDelParentChecked holds the
 * user's choice. InitParentCommand receives that choice as a bool parameter and runs either
 * DeleteParent or InitParent under a system-wide named mutex. It shows the outcome in a message
 * box, raises RequestClose, releases the mutex and finally calls SendEndDBMessage.
 */
using System;
using System.Windows;
using System.Windows.Input;
using RegistModule.DataAccess;
using RegistModule.Helper;
using System.Threading;
using RegistModule.Properties;

namespace RegistModule.ViewModel
{
    /// <summary>
    ///InitParent実施のウィンドウのビューモデルクラス
    /// </summary>
    public class InitParentViewModel : ViewModelBase
    {
        #region フィールド
        private ICommand _initParentCmd;
        private ICommand _cancelCmd;
        private bool _delParent;
        private readonly AllGroupRegistInfoRepository _allginfo;

        #endregion

        public InitParentViewModel(AllGroupRegistInfoRepository allginfo)
        {
            // The exception raised for a null argument is ArgumentException, not
            // ArgumentNullException.
            if (allginfo == null)
            {
                throw new ArgumentException("allGroupInfo");
            }
            _allginfo = allginfo;
            // _delParent starts false, so setting true here raises PropertyChanged once and the
            // delete path is the initial choice.
            IsDelParentChecked = true;
        }

        public bool IsDelParentChecked
        {
            get { return  _delParent; }
            set
            {
                // Assigning the current value returns early, so bindings see no redundant change
                // notifications.
                if (value == _delParent)
                {
                    return;
                }
                _delParent = value;
                OnPropertyChanged("IsDelParentChecked");
            }
        }

        #region コマンド
        public ICommand InitParentCommand
        {
            get
            {
                // Created on first access and cached. The parameter must be a boxed bool; a null
                // or other type makes the cast throw.
                return _initParentCmd ?? (_initParentCmd =
                    new RelayCommand(param => InitParent((bool)param)));
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return _cancelCmd ?? (_cancelCmd =
                    new RelayCommand(param => OnRequestClose()));
            }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// RequestClose（表示中の画面を閉じる要求通知）イベントハンドラ
        /// </summary>
        public event EventHandler RequestClose;

        /// <summary>
        /// RequestCloseイベント実行
        /// </summary>
        private void OnRequestClose()
        {
            var handler = RequestClose;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion

    #region private メソッド
        
        /// <summary>
        /// 子機・中継機を削除せずにパラメータを初期化
        /// </summary>
        /// <param name="nflag"></param>
        private void InitParent(bool nflag)
        {
            // A named mutex is shared by every process that opens the same name, so this waits for
            // any other holder of Strings.DefComMutex.
            var mut = new Mutex(false, Strings.DefComMutex);
            // WaitOne has no timeout and blocks the calling thread until the mutex is free.
            mut.WaitOne();
          

            bool initResult;
            // true deletes the parent. false first tells the user to connect the dongle, then
            // reinitialises through InitParent.
            if (nflag)
            {
                //削除してパラメータを初期化
                 initResult = _allginfo.DeleteParent();
            }
            else
            {
                //不正削除し初期化（アプリのみ・子機の情報は残ったまま）
                MessageBox.Show(Messages.Connect_Dongle, Strings.DefDeleteParent, MessageBoxButton.OK,
                                MessageBoxImage.Information);
                initResult = _allginfo.InitParent();
            }

            if (initResult)
            {
                MessageBox.Show(Messages.InitParent_End, Strings.DefDeleteParent, MessageBoxButton.OK,
                                    MessageBoxImage.Information);
            }
            else
            {
                MessageBox.Show(Messages.Com_Failed, Strings.DefDeleteParent, MessageBoxButton.OK,
                                MessageBoxImage.Error);
            }

            // RequestClose is raised while the mutex is still held. It is released afterwards, on
            // the same thread that acquired it, as Mutex requires.
            OnRequestClose();

            mut.ReleaseMutex();
            mut.Dispose();
            // Sent only after the mutex has been released and disposed.
            MyCommonUty.SendEndDBMessage();
        }
        #endregion
    }
}
