/*
 * Event argument types that each carry one model object to their handlers. One carries the parent
 * record that was deleted, the other the remote connection info that was updated. Each value is
 * set once, in the constructor.
 */
using System;
using RegistModel;

namespace RegistModule.DataAccess
{
    public class ParentInfoDeletedEventArgs : EventArgs
    {
        public ParentInfoDeletedEventArgs(ParentData deletedParentInfo)
        {
            DeletedParentInfo = deletedParentInfo;
        }

        public ParentData DeletedParentInfo { get; private set; }
    }

    public class ConnectInfoUpdateEventArgs : EventArgs
    {
        public ConnectInfoUpdateEventArgs(Connect_Remote updateConnectRemoteInfo)
        {
            UpdateConnectRemoteInfo = updateConnectRemoteInfo;
        }

        public Connect_Remote UpdateConnectRemoteInfo { get; private set; }
    }
}
