/*
 * View model for one group's tab. Its commands open the modal remote or repeater registration
 * dialog for the group's ID. The delete command removes the group through the shared repository,
 * but only after the user answers Yes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.Helper;
using RegistModule.Properties;

namespace RegistModule.ViewModel
{
    /// <summary>
    /// RegistModuleのタブコントロールのビューモデル
    /// </summary>
    public class RegistTabViewModel : ViewModelBase
    {
        #region フィールド
        /// <summary>
        /// Shared singleton instance, the same one that ComStateDlg and the other view models
        /// obtain through GetInstance.
        /// </summary>
        private readonly AllGroupRegistInfoRepository _allginfo = AllGroupRegistInfoRepository.GetInstance();
        private ICommand _regNewRmtCmd;
        private ICommand _regNewRptCmd;
        private ICommand _delGroupCmd;
        protected GroupData _groupData;
        #endregion

        /// <summary>
        /// Must have groupData set before either registration command runs, because both read its
        /// GroupID at execution time.
        /// </summary>
        public RegistModuleData regMdl { get; set; }

        public RegistTabViewModel(RegistModuleData regMdlData)
        {
            regMdl = regMdlData;
        }

        #region コマンド
        /// <summary>
        /// リモート製品登録ダイアログを表示するコマンド
        /// </summary>
        public ICommand DispRegistNewRemoteDlgCommand
        {
            get
            {

                // Each command is built on first access and the same instance is returned
                // afterwards.
                return _regNewRmtCmd ?? (_regNewRmtCmd = new RelayCommand(
                    param => DispRegistNewRemoteDlg()));
            }
        }

        /// <summary>
        /// 中継器登録ダイアログを表示するコマンド
        /// </summary>
        public ICommand DispRegistNewRepeaterDlgCommand
        {
            get
            {
                return _regNewRptCmd ?? (_regNewRptCmd =
                    new RelayCommand(param => DispRegistNewRepeaterDlg()));
            }
        }

        public ICommand DeleteGroupCommand
        {
            get
            {
                // The command parameter must be a boxed int group ID, or the cast throws.
                return _delGroupCmd ?? (_delGroupCmd = new RelayCommand(
                    param => DeleteGroup((int)param)));
            }
        }

        #endregion

        #region private メソッド
        /// <summary>
        /// リモート製品登録ダイアログを表示する
        /// </summary>
        private void DispRegistNewRemoteDlg()
        {
            var registNewRemoteDlg = new NewRegistRemote(regMdl.groupData.GroupID);
            // ShowDialog blocks until the registration dialog closes; its result is not read.
            registNewRemoteDlg.ShowDialog();
        }

        /// <summary>
        ///  中継器登録ダイアログを表示する
        /// </summary>
        private void DispRegistNewRepeaterDlg()
        {
            var registNewRepeaterDlg = new NewRegistRepeater(regMdl.groupData.GroupID);
            registNewRepeaterDlg.ShowDialog();
        }

        private void DeleteGroup(int groupID)
        {
            // Only Yes deletes; No or closing the message box leaves the group in place.
            if (MessageBoxResult.Yes == MessageBox.Show(Messages.Delete_AllGroup_Confirm, Strings.DefDeleteGroup,
                                                        MessageBoxButton.YesNo))
            {
                // The group ID comes from the command parameter, not from regMdl.
                _allginfo.DeleteTabViewModel(groupID);
            }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Requestイベントハンドラ
        /// </summary>
        public event EventHandler RequestClose;

        /// <summary>
        /// RequestCloseイベント実行
        /// </summary>
        private void OnRequestClose()
        {
            // Copying the delegate first keeps a subscriber removed between the check and the call
            // from causing a NullReferenceException.
            var handler = RequestClose;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion
    }
}
