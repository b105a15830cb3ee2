/*
 * View model for the tree of connection routes in one group. Top-level ConnectRemoteTreeViewModel
 * nodes are built from the Connect_Remote array, and their children are
 * ConnectRepeaterTreeViewModel nodes. On each ConnectInfoUpdate from the repository it rebuilds
 * the children of the node with the matching name, setting the first, last and movable flags of
 * each repeater. DeleteConnectRemoteCommand forwards the selected node to the repository. A view
 * registers itself as View so the tree can be refreshed.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Linq;
using RegistModel;
using RegistModule.DataAccess;
using RegistModule.Helper;
using RegistModule.View;
using RegistModule.Properties;


namespace RegistModule.ViewModel
{
    public class ConnectTreeViewModel : ViewModelBase
    {
        public IView View { get; set; }
        public ConnectTreeViewModel(Connect_Remote[] connectRemoteInfos, AllRegistInfoRepository allRegistinfoRepository)
        {
            // With a null array nothing is set up: there is no collection, no repository and no
            // event subscription, and GroupID stays 0.
            if (connectRemoteInfos != null)
            {
                _connectRemoteInfos =
                    new ObservableCollection<ConnectRemoteTreeViewModel>(
                        (from connectRemoteInfo in connectRemoteInfos
                         select new ConnectRemoteTreeViewModel(connectRemoteInfo)).ToList<ConnectRemoteTreeViewModel>());

                _allinfo = allRegistinfoRepository;
                // Every updated route from the repository reaches the tree through this handler.
                _allinfo.ConnectInfoUpdate += OnConnectInfoUpdateTreeView;
                GroupID = _allinfo.GroupID;
                CreateAllConnectInfo();
            }
        }

        public ObservableCollection<ConnectRemoteTreeViewModel> Connect_Remotes
        {
            get { return _connectRemoteInfos; }
            set
            {
                if (_connectRemoteInfos != null)
                {
                    _connectRemoteInfos = value;
                }
            }
        }

        public int GroupID { get; set; }

        public ICommand DeleteConnectRemoteCommand
        {
            get
            {
                // The command is created once and cached, so every binding gets the same instance.
                if (_deleteConnectRemoteCommand == null)
                {
                    _deleteConnectRemoteCommand = new RelayCommand(param => this.DeleteConnect(param), param => this.CanDeleteConnect(param));
                }
                return _deleteConnectRemoteCommand;
            }
        }

        public void DeleteConnect(object o)
        {
            if (o != null)
            {
                // The exact runtime type picks which repository delete runs. A remote node passes
                // its Connect_Remote, a repeater node passes itself, and any other object is
                // ignored.
                if (o.GetType().Equals(typeof(ConnectRemoteTreeViewModel)))
                {
                    _allinfo.DeleteConnectRemoteInfo(((ConnectRemoteTreeViewModel)o)._connectRemote);
                }
                else if (o.GetType().Equals(typeof(ConnectRepeaterTreeViewModel)))
                {
                    _allinfo.DeleteConnectRepeaterInfo((ConnectRepeaterTreeViewModel)o);
                }
            }
        }
        public bool CanDeleteConnect(object o)
        {
            return true;
        }

        public void RemoteInfoTree_Refresh()
        {
            // Does nothing until a view has registered. The cast requires View to be a
            // RemoteInfoTree.
            if(View!=null)
            {
                ((RemoteInfoTree)View).Refresh();
            }
        }
        // Events handlers

        private void OnConnectInfoUpdateTreeView(object sender, ConnectInfoUpdateEventArgs e)
        {
            Connect_Remote connectRemote = e.UpdateConnectRemoteInfo;
            // The updated remote is marked movable. Each repeater below starts as not movable
            // before its position is tested.
            connectRemote.CanMoveItem = true;
            ConnectRemoteTreeViewModel connectRemoteitem = new ConnectRemoteTreeViewModel(connectRemote);
            // Only the first node with a matching Name is rebuilt. With no match the update is
            // dropped.
            foreach (ConnectRemoteTreeViewModel connectRemoteinfo in _connectRemoteInfos)
            {
                if (connectRemoteinfo.Name == connectRemote.Name)
                {
                    connectRemoteinfo.Children.Clear();
                    foreach (Connect_Repeater connect_repeater in connectRemoteitem._connectRemote.Connect)
                    {
                        connect_repeater.CanMoveItem = false;
                        // Example: for Connect = [P, A, B], where P is the parent name, P gets
                        // IsFirstItem, B gets IsLastItem because its name matches the last entry,
                        // and only A gets CanMoveItem true. Any repeater sharing the last entry's
                        // name also counts as last.
                        if (connect_repeater.Name == Strings.DefParentModuleName)
                        {
                            // parentの場合、ここにくる
                            connect_repeater.IsFirstItem = true;
                        }
                        // 親のチェック後(ここはRepetaterItemのみ)
                        else if (connect_repeater.Name == connectRemoteitem._connectRemote.Connect[connectRemoteitem._connectRemote.Connect.Count - 1].Name)
                        {
                            //最終Repetet Itemの場合
                            connect_repeater.IsLastItem = true;
                        }
                        else
                        {
                            connect_repeater.CanMoveItem = true;
                        }

                        // Flags are set on the model before wrapping because the child view model
                        // reads them through its getters.
                        connectRemoteinfo.Children.Add(new ConnectRepeaterTreeViewModel(connect_repeater, connectRemoteinfo));
                    }
                    break;
                }
            }
        }

        // members

        private ICommand _deleteConnectRemoteCommand;
        private ObservableCollection<ConnectRemoteTreeViewModel> _connectRemoteInfos;
        private readonly AllRegistInfoRepository _allinfo;
        private bool CanAddConnect { get { return true; } }
        private void CreateAllConnectInfo()
        {
            _allinfo.GetConnectRemoteInfos().Select(cntrmt => new ConnectRemoteTreeViewModel(cntrmt)).ToList();
        }
    }
}
