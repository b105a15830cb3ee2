/*
 * Code-behind for the remote device list. Whenever the control loads or the selection changes, it
 * finds the MyEditBox named myEdit inside the current row's template and keeps it, so the rename
 * menu command can open that box. The delete command removes the current device by name from every
 * group held by the shared AllGroupRegistInfoRepository, and FindVisualChild searches the row's
 * visual tree.
 */
using System.Windows;
using System.Windows.Media;

using RegistModel;

using RegistModule.DataAccess;
using RegistModule.Debug;
using RegistModule.Helper;
using RegistModule.Properties;
using RegistModule.ViewModel;

namespace RegistModule.View
{
    public partial class RemoteInfoList
    {
        /// <summary>
        /// Set by LoadEditText and kept when no row container is found, so it may still point to an
        /// earlier row's box; null until a box has been found.
        /// </summary>
        private MyEditBox myTextBlock;

        public RemoteInfoList()
        {
            // In the designer the constructor returns before InitializeComponent, so no XAML
            // content is created there.
            if (MyDebug.IsInDesignMode())
                return;

            this.InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadEditText();
        }

        private void remoteListView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.LoadEditText();
        }

        private void LoadEditText()
        {
            System.Windows.Controls.ListViewItem item;
            // ContainerFromItem returns null when no container has been generated for the item,
            // for example when nothing is current.
            item = (System.Windows.Controls.ListViewItem)
                this.remoteListView.ItemContainerGenerator.ContainerFromItem(
                    this.remoteListView.Items.CurrentItem);

            if (item != null)
            {
                System.Windows.Controls.ContentPresenter listviewContent;
                // The ContentPresenter found here is the templated parent that FindName needs in
                // order to resolve the named box.
                listviewContent = this.FindVisualChild<System.Windows.Controls.ContentPresenter>(item);
                
                System.Windows.DataTemplate dataTemplate;
                dataTemplate = listviewContent.ContentTemplate;
                myTextBlock = (MyEditBox)dataTemplate.FindName("myEdit", listviewContent);
            }
        }

        private void OnChangeName(object sender, RoutedEventArgs e)
        {
            // Nothing happens when no edit box has been found yet.
            if (myTextBlock != null)
            {
                myTextBlock.DispFromMenu();
            }
        }

        private void OnDelete(object sender, RoutedEventArgs e)
        {
            // After confirmation, the current device is deleted by name from every group. This
            // covers its connections, the remote or repeater entry, and the detail-deleted notification.
            if (MessageBoxResult.Yes == MessageBox.Show(
                    Messages.AllDeleteInSystem_Confirm, 
                    Messages.Delete_RemoteOrRepeater,
                    MessageBoxButton.YesNo, 
                    MessageBoxImage.Warning))
            {
                AllGroupRegistInfoRepository agirp = AllGroupRegistInfoRepository.GetInstance();

                // CurrentItem follows the selection through IsSynchronizedWithCurrentItem in
                // the XAML. It is null when nothing is selected, so the cast and Name would
                // throw. It is read once, since the first group's delete moves it.
                string deviceName = ((RegistRemoteViewModel)this.remoteListView.Items.CurrentItem).Name;
                foreach (GroupData groupData in agirp.GroupDataList)
                {
                    // Every group must have an entry in the repository's map, or
                    // GetAllRegistInfoRepository throws.
                    AllRegistInfoRepository airp = agirp.GetAllRegistInfoRepository(groupData.GroupID);

                    airp.DeleteAllConnectRemoteInfo(deviceName);
                    airp.DeleteRemoteInfo(deviceName);
                    airp.DeleteAllConnectRepeaterInfo(deviceName);
                    airp.DeleteRepeaterInfo(deviceName);
                    airp.DetailInfoDeletedEvent(deviceName);
                }
            }
        }

        //ツリーの途中で一致するタイプのコントロールに遭遇したら、そこで探すのをやめる（見つけたとしても）
        private childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            // Children are searched depth-first in order, and the first match is returned; null
            // when the subtree has none.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;

                childItem childOfChild = FindVisualChild<childItem>(child);
                if (childOfChild != null)
                    return childOfChild;
            }
            return null;
        }
    }
}
