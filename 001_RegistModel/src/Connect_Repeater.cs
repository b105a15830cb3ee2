/*
 * Plain settable record for one repeater entry inside a Connect_Remote; Parent holds the owning
 * remote's Name, which ConnectRemoteInfoCollection fills in when the remote is added.
 */
using System.Xml.Serialization;
using System.Windows.Media.Effects;

namespace RegistModel
{
    public class Connect_Repeater
    {
        /// <summary>
        /// Default constructor Connect_Repeater
        /// </summary>
        public Connect_Repeater()
        { 
        }

        /// <summary>
        /// Get or Set Name
        /// </summary>
        public string Name { get; set; }

        public string Wir_Image { get; set; }

        public string Parent { get; set; }

        public bool IsRemote { get; set;}

        public bool IsFirstItem { get; set; }

        public bool CanMoveItem { get; set; }

        public bool IsLastItem { get; set; }

    }
}
