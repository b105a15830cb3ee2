/*
 * Observable list of RemoteData serialized under a RemoteInfo root, with a lookup that returns a
 * remote's address ID as a byte.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Windows.Media.Effects;

namespace RegistModel
{
    [XmlRoot(ElementName = "RemoteInfo")]
    public class RemoteInfoCollection : ObservableCollection<RemoteData>
    { 
        /// <summary>
        /// Default instantiating RemoteInfoCollection
        /// </summary>
        public RemoteInfoCollection():base()
        {
        }

        /// <summary>
        /// GetAddrID in remote
        /// </summary>
        /// <param name="name">Remote name</param>
        public byte GetRemoteAddrID(string name)
        {
            foreach (RemoteData data in this)
            {
                // The first entry with an exactly equal Name wins; later entries with the same
                // name are never reached.
                if (data.Name == name)
                {
                    // Convert.ToByte throws OverflowException when AddrID is below 0 or above 255.
                    return Convert.ToByte(data.Data.AddrID);
                }
            }
 
            // Returned when no name matches, which reads the same as a stored AddrID of 255.
            return 255;
        }
    }
}
