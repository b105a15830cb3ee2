using RegistModel;
using RegistModule.MyDragDropHelper;
using RegistModule.ViewModel;

namespace RegistModule.DataAccess
{
    /// <summary>
    /// What one group's registration tab shows: its remotes, repeaters, route tree and commands.
    /// </summary>
    public class RegistModuleData
    {
        public RemoteInfoListViewModel remoteInfoVM { get; set; }
        public RemoteInfoListViewModel repeaterInfoVM { get; set; }
        public ConnectTreeViewModel connectTreeVM { get; set; }
        public CommandListData commandListData { get; set; }
        public GroupData groupData { get; set; }
        public int groupCount { get; set; }
    }

    /// <summary>
    /// What one group's detail tab shows.
    /// </summary>
    public class DetailListData
    {
        public DetailListViewModel detailInfoVM { get; set; }
        public GroupData groupData { get; set; }
    }
}
