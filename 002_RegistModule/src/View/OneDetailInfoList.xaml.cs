/*
 * Code-behind for a list of detail entries. It keeps a handle to the in-place edit box of the
 * current row so the rename handler can open it. After the user confirms, it deletes the current
 * entry from every group. On construction it replaces negative stored column widths, then
 * registers itself as the View of the bound DetailTabViewModel's detailInfoVM so the view model
 * can call Refresh. The edit box is looked up again on load and on each selection change by
 * walking the row's visual tree down to its ContentPresenter and finding the template's named
 * element.
 */
using System.Windows;
using System.Windows.Controls;
using RegistModule.DataAccess;
using RegistModule.Debug;
using RegistModule.Helper;
using RegistModule.Properties;
using RegistModule.ViewModel;


namespace RegistModule.View
{
    public partial class OneDetailInfoList : UserControl, IView
    {
        public OneDetailInfoList()
        {
            // In the designer the constructor returns before InitializeComponent, so no XAML
            // content is loaded there.
            if (MyDebug.IsInDesignMode())
            {
                return;
            }
            // Negative widths are replaced before the XAML is loaded.
            CorrectInitData();
            InitializeComponent();

            DataContextChanged +=new DependencyPropertyChangedEventHandler(MyDetailinfoList_DataContextChanged);
        }

        public void Refresh()
        {
            detailList1.Items.Refresh();
        }

        /// <summary>
        /// Replaces a negative DetailColumnW1 or DetailParentColumn with 1 and saves the settings
        /// every time. For example, -5 becomes 1 while 0 stays 0.
        /// </summary>
        void CorrectInitData()
        {
            // panel幅調整
            if (Settings.Default.DetailColumnW1 < 0)
            {
                Settings.Default.DetailColumnW1 = 1;
            }
            if (Settings.Default.DetailParentColumn < 0)
            {
                Settings.Default.DetailParentColumn = 1;
            }
            Settings.Default.Save();
        }
        void MyDetailinfoList_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a DetailTabViewModel context gets this registration. Any other context is
            // ignored.
            if (DataContext is DetailTabViewModel)
            {
                ((DetailTabViewModel)DataContext).detailListData.detailInfoVM.View = this;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadEditText();
        }

        private void detailList1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadEditText();
        }

        private void LoadEditText()
        {
            // ContainerFromItem returns null when there is no current item or its row has not been
            // generated. In that case myTextBlock keeps its previous value.
            ListViewItem item = (ListViewItem)detailList1.ItemContainerGenerator.ContainerFromItem(detailList1.Items.CurrentItem);
            if (null != item)
            {
                ContentPresenter presenter = FindVisualChild<ContentPresenter>(item);
                DataTemplate tmp = presenter.ContentTemplate;
                // FindName needs the presenter as the templated parent to resolve names inside the
                // DataTemplate.
                myTextBlock = (MyEditBox)tmp.FindName("myEdit", presenter);
            }
        }
        private MyEditBox myTextBlock;
        private void OnChangeName(object sender, RoutedEventArgs e)
        {
            // Nothing happens until a row's edit box has been found.
            if (null != myTextBlock)
            {
                myTextBlock.DispFromMenu();
            }
        }

        private void OnDelete(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer deletes. The cast below requires the current item to be a
            // RegistRemoteViewModel.
            if (MessageBoxResult.Yes == MessageBox.Show(Messages.AllDeleteInSystem_Confirm, Messages.Delete_RemoteOrRepeater,
                    MessageBoxButton.YesNo, MessageBoxImage.Warning))
            {
                AllGroupRegistInfoRepository info = AllGroupRegistInfoRepository.GetInstance();
                // Read once: the first group's delete moves the current item.
                string entryValue = ((RegistRemoteViewModel)detailList1.Items.CurrentItem).Name;
                // Each group's repository gets the same removal sequence for the one name.
                foreach (var group in info.GroupDataList)
                {
                    var allInfo = info.GetAllRegistInfoRepository(group.GroupID);

                    // Connection routes are deleted before the remote or repeater itself, and the delete event
                    // is raised last, after the data is gone.
                    allInfo.DeleteAllConnectRemoteInfo(entryValue);
                    allInfo.DeleteRemoteInfo(entryValue);
                    allInfo.DeleteAllConnectRepeaterInfo(entryValue);
                    allInfo.DeleteRepeaterInfo(entryValue);
                    allInfo.DetailInfoDeletedEvent(entryValue);
                }
            }
        }

        /// <summary>
        /// Depth-first search. Each child is tested first and then searched into before the next
        /// sibling is tried. The method returns the first descendant of type childItem, or null
        /// when there is none.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = System.Windows.Media.VisualTreeHelper.GetChild(obj, i);
                if (null != child && child is childItem)
                {
                    return (childItem)child;
                }
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (null != childOfChild)
                    {
                        return childOfChild;
                    }

                }
            }
            return null;
        }
    }
}
