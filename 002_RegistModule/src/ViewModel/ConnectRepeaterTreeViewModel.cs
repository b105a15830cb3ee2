/*
 * Wraps one Connect_Repeater as a child node under a ConnectRemoteTreeViewModel. It exposes the
 * model's name, image, kind and position flags read-only for binding. Two static checks apply to a
 * selected node.
 */
using RegistModel;
using RegistModule.CommandHelper;
using RegistModule.DataAccess;
using RegistModule.Helper;



namespace RegistModule.ViewModel
{
    public class ConnectRepeaterTreeViewModel : TreeViewItemViewModel
    {
        public Connect_Repeater _connectRepeater;
        /// <summary>
        /// The parent node and false go to the base class.
        /// </summary>
        public ConnectRepeaterTreeViewModel(Connect_Repeater connectRepeater, ConnectRemoteTreeViewModel parentConnectTree)
            : base(parentConnectTree, false)
        {
            _connectRepeater = connectRepeater;
            // 子要素なので
            this.IsExpanded = true;
        }

        public string Name
        {
            get { return _connectRepeater.Name; }
        }

        public string Wir_Image
        {
            get { return _connectRepeater.Wir_Image; }
        }

        public bool IsRemote
        {
            get { return _connectRepeater.IsRemote; }
        }

        public bool IsFirstItem
        {
            get { return _connectRepeater.IsFirstItem; }
        }
        public bool CanMoveItem
        {
            get { return _connectRepeater.CanMoveItem; }
        }
        public bool IsLastItem
        {
            get { return _connectRepeater.IsLastItem; }
        }


        /// <summary>
        /// Returns true for null and for remote entries. It returns false only for a non-null entry
        /// that is not remote.
        /// </summary>
        public static bool IsRemoteCheck(ConnectRepeaterTreeViewModel vm)
        {
            if (null != vm)
            {
                // Remoteはコントロールリストに表示しないため、ダブルクリックの際、リモートはfalseを返す。
                if (!vm.IsRemote)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True only for a non-null node whose Name passes Define.IsParentItem. Null gives false.
        /// </summary>
        public static bool IsConnectRepeaterParentItem(ConnectRepeaterTreeViewModel vm)
        {
            bool status = false;
            if (null != vm)
            {
                if (Define.IsParentItem(vm.Name))
                {
                    status = true;
                }
            }
            return status;
        }
    }
}
