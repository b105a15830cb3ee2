/*
 * Main registration window: on creation it asks the shared AllGroupRegistInfoRepository to prepare
 * the base unit and build the tab view models, binds them to the two tab controls, and hands
 * itself to the tab list view model as the IView it can refresh. Renaming a group opens a modal
 * dialog, and closing the window runs the Win32API close step while closing, then saves all group
 * data once closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Interop;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.Helper;
using RegistModule.Debug;
using RegistModule.View;
using RegistModule.ViewModel;

namespace RegistModule
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow: Window, IView
    {
        /// <summary>
        /// Window
        ///コンストラクタ
        /// </summary>
        public MainWindow()
        {
            // In the designer the constructor stops before InitializeComponent, so no repository
            // or file access runs at design time.
            if (MyDebug.IsInDesignMode()) return;
            InitializeComponent();

            //タイトル　:ウインドウ上部表示
            this.Title = MyCommonUty.ReadResx("DefRegistRemote");
            //Icon
            this.Icon = MyCommonUty.GetMainIcon();

            // The base unit and the first group are registered, when missing, before the tabs are
            // built from the groups.
            AllGroupRegistInfoRepository allginfo = AllGroupRegistInfoRepository.GetInstance();
            allginfo.CreateParentInfo(true);
            RegistTabListViewModel registTabListVM = allginfo.InitRegistTabListViewModel();
            registTabListVM.View = this;
            registTabs.DataContext = registTabListVM;
            detailTabs.DataContext = allginfo.InitDetailTabListViewModel();
        }

        public void Refresh()
        {
            // Re-evaluates the tab items view so edits to existing items show up.
            registTabs.Items.Refresh();
        }

        private void RenameGroup_Click(object sender, RoutedEventArgs e)
        {
            // The clicked element's DataContext is the tab's view model; its group name selects
            // which rename view model the repository returns, and no dialog opens when it returns
            // null.
            RegistTabViewModel registTab = (RegistTabViewModel)((FrameworkElement)sender).DataContext;
            ChangeGroupNameViewModel changeGroupNameVM =
                AllGroupRegistInfoRepository.GetInstance().GetSelectChangeGroupNameViewModel(registTab.regMdl.groupData.GroupName);
            if (changeGroupNameVM != null)
                new ChangeGroupName(changeGroupNameVM) { Owner = this }.ShowDialog();
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

       /// <summary>
       /// The group data is saved when the window has closed, on the UI thread.
       /// </summary>
       protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            AllGroupRegistInfoRepository.GetInstance().SaveGroupFileDataInfos();
        }

        #region バグが出たので × ボタンを無効にする
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // Any failure of the window-button change is ignored so the window still opens.
            try
            {
                Win32API m_Win32 = new Win32API(this);
                m_Win32.SourceInitialized();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 終了時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            Win32API m_Win32 = new Win32API(this);
            m_Win32.Close();
        }
    }
}
