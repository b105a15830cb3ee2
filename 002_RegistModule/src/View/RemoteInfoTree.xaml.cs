using System.Windows;
using System.Windows.Controls;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.MyDragDropHelper;
using RegistModule.ViewModel;

namespace RegistModule.View
{
    /// <summary>
    /// A group's radio routes as a tree (DataContext: the group's RegistModuleData), with the
    /// commands on its items: radio link test of a route, removal of a repeater from a route,
    /// deletion of a route, and (context menu) insertion of a repeater after a hop.
    /// </summary>
    public partial class RemoteInfoTree : UserControl, IView
    {
        public RemoteInfoTree()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) =>
            {
                RegistModuleData regMdl = DataContext as RegistModuleData;
                if (regMdl != null)
                    regMdl.connectTreeVM.View = this;
            };
        }

        public void Refresh()
        {
            connectTree.Items.Refresh();
        }

        private RegistModuleData RegMdl
        {
            get { return (RegistModuleData)DataContext; }
        }

        private AllRegistInfoRepository AllInfo
        {
            get { return AllGroupRegistInfoRepository.GetInstance().GetAllRegistInfoRepository(RegMdl.groupData.GroupID); }
        }

        /// <summary>
        /// The command icons, in CommandListData's order: link test, (none), remove the repeater
        /// from its route, delete the route.
        /// </summary>
        private void Command_Click(object sender, RoutedEventArgs e)
        {
            int command = RegMdl.commandListData.Items.IndexOf((CommandListItem)((Button)sender).DataContext);
            object selected = connectTree.SelectedItem;
            ConnectRepeaterTreeViewModel hop = selected as ConnectRepeaterTreeViewModel;
            ConnectRemoteTreeViewModel route = selected as ConnectRemoteTreeViewModel ?? (hop == null ? null : hop.Parent as ConnectRemoteTreeViewModel);
            if (command == 0 && route != null)
            {
                ComStateDlg comTest = new ComStateDlg(AllInfo, route._connectRemote,
                                                      new ComKind { comKindFlag = ComKind.ComKindFlag.ComTestFunc });
                comTest.Owner = Window.GetWindow(this);
                comTest.ShowDialog();
                Refresh();
            }
            else if (command == 2 && hop != null && !hop.IsRemote && !ConnectRepeaterTreeViewModel.IsConnectRepeaterParentItem(hop))
            {
                RegMdl.connectTreeVM.DeleteConnectRemoteCommand.Execute(hop);
            }
            else if (command == 3 && route != null)
            {
                RegMdl.connectTreeVM.DeleteConnectRemoteCommand.Execute(route);
            }
        }

        /// <summary>
        /// Lists the group's repeaters that can be inserted after the selected hop.
        /// </summary>
        private void RepeaterMenu_Opened(object sender, RoutedEventArgs e)
        {
            repeaterMenu.Items.Clear();
            ConnectRepeaterTreeViewModel hop = connectTree.SelectedItem as ConnectRepeaterTreeViewModel;
            if (hop == null || hop.IsRemote)
                return;
            foreach (RegistRemoteViewModel repeater in RegMdl.repeaterInfoVM.AllRepeaterInfos)
            {
                MenuItem item = new MenuItem { Header = "Insert " + repeater.Name + " after " + hop.Name };
                string repeaterName = repeater.Name;
                item.Click += (s, a) => AllInfo.AddConnectRepeaterInfo(
                    new ConnectRepeaterTreeViewModel(new Connect_Repeater { Name = repeaterName, Parent = ((ConnectRemoteTreeViewModel)hop.Parent).Name }, null),
                    hop);
                repeaterMenu.Items.Add(item);
            }
        }
    }
}
