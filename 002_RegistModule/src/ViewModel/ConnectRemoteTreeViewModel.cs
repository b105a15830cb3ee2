using RegistModel;

namespace RegistModule.ViewModel
{
    /// <summary>
    /// Top node of the tree: the route of one remote, with its hops as children.
    /// </summary>
    public class ConnectRemoteTreeViewModel : TreeViewItemViewModel
    {
        public Connect_Remote _connectRemote;

        public ConnectRemoteTreeViewModel(Connect_Remote connectRemote)
            : base(null, false)
        {
            _connectRemote = connectRemote;
            IsExpanded = true;
            foreach (Connect_Repeater connectRepeater in connectRemote.Connect)
                Children.Add(new ConnectRepeaterTreeViewModel(connectRepeater, this));
        }

        public string Name
        {
            get { return _connectRemote.Name; }
        }
    }
}
