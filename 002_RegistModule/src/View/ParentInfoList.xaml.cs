/*
 * Code-behind for the parent info list. It binds a ParentInfoListViewModel over the shared
 * AllGroupRegistInfoRepository instance and opens a modal dialog for deleting or resetting the
 * parent. The dialog closes when its InitParentViewModel raises RequestClose.
 */
using System.Windows;
using System.Windows.Controls;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.Debug;
using RegistModule.ViewModel;



namespace RegistModule.View
{
    public partial class ParentInfoList : UserControl
    {
        public ParentInfoList()
        {
            if (MyDebug.IsInDesignMode())
            {
                return;
            }
            InitializeComponent();
            // In design mode this is skipped, together with InitializeComponent.
            DataContext = new ParentInfoListViewModel(AllGroupRegistInfoRepository.GetInstance());
        }

        /// <summary>
        /// Opens the dialog that deletes the base unit's registration or resets the base unit.
        /// </summary>
        private void deleteParentButton_Click(object sender, RoutedEventArgs e)
        {
            InitParentViewModel initParentVM = new InitParentViewModel(AllGroupRegistInfoRepository.GetInstance());
            Window dialog = new Window
            {
                Title = Properties.Strings.DefDeleteParent,
                Content = new InitParentControl { DataContext = initParentVM },
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                Owner = Window.GetWindow(this),
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            // This is subscribed before ShowDialog, which blocks until the window closes. That
            // lets the view model close its own dialog.
            initParentVM.RequestClose += (s, a) => dialog.Close();
            dialog.ShowDialog();
        }
    }
}
