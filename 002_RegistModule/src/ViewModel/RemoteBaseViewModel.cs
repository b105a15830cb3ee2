/*
 * Exposes one RemoteData record to bindings: Name and Data read and write straight through to it,
 * and validation is forwarded to the record's own IDataErrorInfo implementation. The repository is
 * kept for derived view models.
 */
using RegistModel;
using System.ComponentModel;
using System.Windows.Input;
using RegistModule.DataAccess;


namespace RegistModule.ViewModel
{
    public class RemoteBaseViewModel : ViewModelBase, IDataErrorInfo
    {
        protected readonly RemoteData _remoteData;
        protected readonly AllRegistInfoRepository _allinfo;
        public RemoteBaseViewModel(RemoteData remoteInfo, AllRegistInfoRepository allinfo)
        {
            _remoteData = remoteInfo;
            _allinfo = allinfo;
        }

        /// <summary>
        /// Nameの取得・設定
        /// </summary>
        public string Name
        {
            get { return _remoteData.Name; }
            set
            {
                // Skipping an unchanged name avoids a needless change notification; Data, by
                // contrast, notifies on every set.
                if (value == _remoteData.Name)
                    return;

                _remoteData.Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Dataの取得・設定
        /// </summary>
        public DataInfo Data
        {
            get
            {
                return _remoteData.Data;
            }

            set
            {
                _remoteData.Data = value;
                OnPropertyChanged("Data");
            }

        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string Error
        {
            get
            {
                // The explicit cast requires RemoteData to implement IDataErrorInfo; otherwise
                // this throws InvalidCastException.
                return ((IDataErrorInfo)_remoteData).Error;
                
            }
        }
    
        /// <summary>
        /// 指定された名前の検証エラーが存在しているかどうかをチェックして返す。
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public string this[string columnName]
        {
            get
            {
                string result = null;

                result = ((IDataErrorInfo)_remoteData)[columnName];   //DataError

                // Each validation query makes WPF re-run CanExecute on commands, so buttons enable
                // or disable as the entered values become valid or invalid.
                CommandManager.InvalidateRequerySuggested();    //コマンドの状態が変化したことをCommandManagerへ通知する
                return result;
            }
        }
    }
}
