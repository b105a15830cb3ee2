using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RegistModel;
using RegistModel.Helper;

namespace DataRepository.RegistRepository
{
    /// <summary>
    /// Registration data that the registration program and the monitor share: the parent unit, the
    /// groups and, per group, its remotes, repeaters and radio route chains, kept as XML in the data
    /// folder (one folder per GroupID for the per-group files). Per-group data is keyed by group name.
    /// Routes are worked out from the route chains when asked for.
    /// </summary>
    public class RegistRepository
    {
        private const string ParentFile = "ParentInfo.xml";
        private const string GroupFile = "GroupInfo.xml";
        private const string RemoteFile = "RemoteInfo.xml";
        private const string RepeaterFile = "RepeaterInfo.xml";
        private const string ConnectRemoteFile = "RegistInfo.xml";

        private readonly object _sync = new object();
        private readonly string _systemDir;
        // group name (key of the per-group data) -> GroupID; a renamed group keeps its old name too
        private readonly Dictionary<string, int> _groupIDs = new Dictionary<string, int>();
        // routes of remotes being registered: group name -> remote name -> route
        private readonly Dictionary<string, Dictionary<string, RegistRouteInfo>> _pendingRoutes = new Dictionary<string, Dictionary<string, RegistRouteInfo>>();

        /// <summary>
        /// Loads all registration data from the data folder.
        /// </summary>
        public RegistRepository()
        {
            _systemDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\FenteVia Corp\\RTR300\\RTR322\\xmldata~system";
            RemoteDatas = new Dictionary<string, RemoteInfoCollection>();
            RepeaterDatas = new Dictionary<string, RepeaterInfoCollection>();
            ConnectRemoteDatas = new Dictionary<string, ConnectRemoteInfoCollection>();
            ParentDatas = LoadParentDatas();
            GroupDatas = Load<GroupFileDataCollection>(_systemDir + "\\" + GroupFile);
            InitRegistRoute();
        }

        public List<ParentData> ParentDatas { get; set; }

        public GroupFileDataCollection GroupDatas { get; set; }

        public Dictionary<string, RemoteInfoCollection> RemoteDatas { get; private set; }

        public Dictionary<string, RepeaterInfoCollection> RepeaterDatas { get; private set; }

        public Dictionary<string, ConnectRemoteInfoCollection> ConnectRemoteDatas { get; private set; }

        /// <summary>
        /// Aligns the per-group data with GroupDatas (a new group gets its saved or empty data, a
        /// renamed one is found again by its GroupID, a deleted one goes) and drops the routes of
        /// remotes being registered.
        /// </summary>
        public void InitRegistRoute()
        {
            lock (_sync)
            {
                _pendingRoutes.Clear();
                foreach (GroupData group in GroupDatas)
                {
                    int groupID;
                    if (_groupIDs.TryGetValue(group.GroupName, out groupID) && groupID == group.GroupID)
                        continue;
                    string oldName = _groupIDs.Where(g => g.Value == group.GroupID).Select(g => g.Key).FirstOrDefault();
                    if (oldName != null)
                    {
                        RemoteDatas[group.GroupName] = RemoteDatas[oldName];
                        RepeaterDatas[group.GroupName] = RepeaterDatas[oldName];
                        ConnectRemoteDatas[group.GroupName] = ConnectRemoteDatas[oldName];
                    }
                    else
                    {
                        string groupDir = _systemDir + "\\" + group.GroupID + "\\";
                        RemoteDatas[group.GroupName] = Load<RemoteInfoCollection>(groupDir + RemoteFile);
                        RepeaterDatas[group.GroupName] = Load<RepeaterInfoCollection>(groupDir + RepeaterFile);
                        ConnectRemoteDatas[group.GroupName] = Load<ConnectRemoteInfoCollection>(groupDir + ConnectRemoteFile);
                    }
                    _groupIDs[group.GroupName] = group.GroupID;
                }
                foreach (string name in _groupIDs.Keys.ToList())
                {
                    if (!GroupDatas.Any(g => g.GroupID == _groupIDs[name]))
                    {
                        _groupIDs.Remove(name);
                        RemoteDatas.Remove(name);
                        RepeaterDatas.Remove(name);
                        ConnectRemoteDatas.Remove(name);
                    }
                }
            }
        }

        /// <summary>
        /// Route of a remote being registered: from the parent unit only, on the ids the remote gets.
        /// GetRegistRoute returns it while the remote has no route chain, until the group's routes
        /// are initialised again.
        /// </summary>
        public RegistRouteInfo AddRegistRoute(string groupName, RemoteData remoteInfo)
        {
            RegistRouteInfo route = new RegistRouteInfo()
            {
                GroupID = (ushort)remoteInfo.Data.GroupID,
                FreqID = (ushort)remoteInfo.Data.FreqID,
                HopLength = 1,
            };
            route.DeviceRoute[0] = ParentAddrID();
            lock (_sync)
            {
                if (!_pendingRoutes.ContainsKey(groupName))
                    _pendingRoutes[groupName] = new Dictionary<string, RegistRouteInfo>();
                _pendingRoutes[groupName][remoteInfo.Name] = route;
            }
            return route.Clone();
        }

        /// <summary>
        /// Route of a remote: the one its route chain gives (parent, repeaters, remote), else the
        /// pending registration route; null for an unknown group or remote or a chain naming a unit
        /// that is not registered.
        /// </summary>
        public RegistRouteInfo GetRegistRoute(string groupName, string remoteName)
        {
            if (groupName == null || remoteName == null)
                return null;
            lock (_sync)
            {
                int groupID;
                Connect_Remote chain = _groupIDs.TryGetValue(groupName, out groupID)
                    ? ConnectRemoteDatas[groupName].FirstOrDefault(c => c.Name == remoteName) : null;
                Dictionary<string, RegistRouteInfo> pending;
                if (chain == null && _pendingRoutes.TryGetValue(groupName, out pending) && pending.ContainsKey(remoteName))
                    return pending[remoteName].Clone();

                GroupData group = GroupDatas.FirstOrDefault(g => g.GroupID == groupID);
                if (ParentDatas.Count == 0 || group == null || chain == null || chain.Connect.Count < 2 || chain.Connect.Count > RegistRouteInfo.MaxHopCount)
                    return null;

                RegistRouteInfo route = new RegistRouteInfo()
                {
                    GroupID = (ushort)group.GroupID,
                    FreqID = (ushort)group.FreqID,
                    HopLength = chain.Connect.Count,
                };
                route.DeviceRoute[0] = ParentAddrID();
                for (int i = 1; i < chain.Connect.Count; i++)
                {
                    Connect_Repeater hop = chain.Connect[i];
                    byte addrID = (i == chain.Connect.Count - 1)
                        ? RemoteDatas[groupName].GetRemoteAddrID(hop.Name)
                        : RepeaterDatas[groupName].GetRepeaterAddrID(hop.Name);
                    if (addrID == 255)
                        return null;
                    route.DeviceRoute[i] = addrID;
                }
                return route;
            }
        }

        /// <summary>
        /// Name of the group with this ID, null when there is none.
        /// </summary>
        public string GetGroupName(int groupID)
        {
            GroupData group = GroupDatas.FirstOrDefault(g => g.GroupID == groupID);
            return group == null ? null : group.GroupName;
        }

        /// <summary>
        /// Renames a group; its data stays reachable under the old name and the new one.
        /// </summary>
        public void SetGroupName(string groupName, int groupID)
        {
            GroupData group = GroupDatas.FirstOrDefault(g => g.GroupID == groupID);
            if (group == null)
                return;
            group.GroupName = groupName;
            InitRegistRoute();
        }

        /// <summary>
        /// Temperature unit written to the remotes (0: °C, 1: °F), as last saved by either program.
        /// </summary>
        public int GetUnitIDDataInfo()
        {
            List<ParentData> parents = LoadParentDatas();
            return parents.Count > 0 ? parents[0].UnitID : 0;
        }

        /// <summary>
        /// Saves the temperature unit with the parent unit's data.
        /// </summary>
        public void SetUnitIDDataInfo(int unitID)
        {
            lock (_sync)
            {
                ParentDatas = LoadParentDatas();
                if (ParentDatas.Count == 0)
                    return;
                ParentDatas[0].UnitID = unitID;
                SaveParentFileDataInfos();
            }
        }

        public void SaveParentFileDataInfos()
        {
            ParentInfoCollection parents = new ParentInfoCollection();
            foreach (ParentData parent in ParentDatas)
                parents.Add(parent);
            Save(_systemDir, ParentFile, parents);
        }

        public void SaveGroupFileDataInfos()
        {
            Save(_systemDir, GroupFile, GroupDatas);
        }

        public void SaveRemoteInfos(string groupName)
        {
            Save(GroupDir(groupName), RemoteFile, RemoteDatas[groupName]);
        }

        public void SaveRepeaterInfos(string groupName)
        {
            Save(GroupDir(groupName), RepeaterFile, RepeaterDatas[groupName]);
        }

        public void SaveConnectRemoteInfos(string groupName)
        {
            Save(GroupDir(groupName), ConnectRemoteFile, ConnectRemoteDatas[groupName]);
        }

        private byte ParentAddrID()
        {
            return ParentDatas.Count > 0 ? (byte)ParentDatas[0].Data.AddrID : (byte)1;
        }

        private string GroupDir(string groupName)
        {
            return _systemDir + "\\" + _groupIDs[groupName];
        }

        private List<ParentData> LoadParentDatas()
        {
            return Load<ParentInfoCollection>(_systemDir + "\\" + ParentFile).ToList();
        }

        private static T Load<T>(string fileName) where T : new()
        {
            object data = new MyXmlSerializeFunc<T>(fileName).GetXMLObject();
            return data == null ? new T() : (T)data;
        }

        private static void Save<T>(string dir, string fileName, T data)
        {
            Directory.CreateDirectory(dir);
            new MyXmlSerializeFunc<T>(dir + "\\" + fileName).SetXMLObject(data);
        }
    }
}
