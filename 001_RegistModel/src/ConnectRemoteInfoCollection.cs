/*
 * Holds the Connect_Remote entries serialized under a RegistInfo root. On each collection change
 * it copies the Name of the first added remote into the Parent of every Connect_Repeater that
 * remote already holds.
 */
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Windows.Media.Effects;
using System.Collections.Specialized;

namespace RegistModel
{
    [XmlRoot(ElementName = "RegistInfo")]
    public class ConnectRemoteInfoCollection : ObservableCollection<Connect_Remote>
    {
        /// <summary>
        /// Default constructor ConnectRemoteInfoCollection
        /// </summary>
        public ConnectRemoteInfoCollection()
        {
            CollectionChanged += new NotifyCollectionChangedEventHandler(OnRegInfoChanged);
        }

        /// <summary>
        /// event COlectionChange
        /// </summary>
        /// <param name="sender">Connect remote</param>
        /// <param name="e">OnRegInfoChanged</param>
        private void OnRegInfoChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Remove and Reset changes carry no NewItems and are skipped, so Parent values are
            // left as they were.
            if (e.NewItems != null)
            {
                // Only the first new item is read, because ObservableCollection's Add and Insert
                // report one item per event; repeaters added to Connect afterwards get no Parent.
                Connect_Remote remote = (Connect_Remote)e.NewItems[0];
                foreach (Connect_Repeater data in remote.Connect)
                {
                    data.Parent = remote.Name;
                }
            }
        }


    }
}
