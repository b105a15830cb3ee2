using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace RegistModel
{
    /// <summary>
    /// Serialized with root element GroupInfo; each group keeps a count of the remotes assigned to
    /// it.
    /// </summary>
    [XmlRoot(ElementName = "GroupInfo")]
    public class GroupFileDataCollection : ObservableCollection<GroupData>
    { 
        /// <summary>
        /// Default instantiating GroupFileDataCollection
        /// </summary>
        public GroupFileDataCollection():base()
        {
        }
        /// <summary>
        /// Add Remote Count when group was added to remote model
        /// </summary>
        /// <param name="groupID">Group ID</param>
        public void AddGroupRemoteCount(int groupID)
        {
            // Unknown group IDs are ignored, so a count changes only for an existing group.
            GroupData temp = SearchGroupData(groupID);
            if (temp != null)
                temp.Group_RemoteCount++;
        }

        /// <summary>
        ///  Subtract Remote Count when group was deleted in remote model
        /// </summary>
        /// <param name="groupID">Group ID</param>
        public void DeleteAddGroupRemoteCount(int groupID)
        {
            // The count is not clamped, so more deletes than adds leave it negative.
            GroupData temp = SearchGroupData(groupID);
            if (temp != null)
                temp.Group_RemoteCount--;
        }

        /// <summary>
        /// Search in GroupFileDataCollection
        /// </summary>
        /// <param name="groupID">Group ID</param>
        /// <returns>Group Remote Count</returns>
        public int SearchGroupRemoteCount(int groupID)
        {
            // Returns 0 when no group has this ID.
            GroupData temp = SearchGroupData(groupID);
            if (temp == null)
                return 0;

            return temp.Group_RemoteCount;
        }

        /// <summary>
        /// Search in GroupFileDataCollection
        /// </summary>
        /// <param name="groupID">Group ID</param>
        private GroupData SearchGroupData(int groupID)
        {
            // Linear scan; with duplicate IDs only the first match is used.
            foreach (GroupData groupdata in this)
            {
                if (groupID == groupdata.GroupID)
                    return groupdata;
            }
            return null;
        }
    }
}
