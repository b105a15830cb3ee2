/*
 * Describes one remote by Name with the repeaters connected to it, plus two boolean flags that
 * callers set.
 */
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Windows.Media.Effects;

namespace RegistModel
{
    public class Connect_Remote
    {
        private ObservableCollection<Connect_Repeater> _connectRepeaters;

        /// <summary>
        /// Default constructor Connect_Remote
        /// </summary>
        public Connect_Remote()
        { 
        }

        /// <summary>
        /// Get or Set Name
        /// </summary>
        public string Name { get; set; }

        public bool IsExpaned { get; set; }

        /// <summary>
        /// Get Data collection
        /// </summary>
        [XmlArray]
        public ObservableCollection<Connect_Repeater> Connect
        {
            // Connect has no setter, and the list is created on first read so it is never null;
            // XmlSerializer fills this same instance when loading.
            get
            {
               if (this._connectRepeaters == null)
                    this._connectRepeaters = new ObservableCollection<Connect_Repeater>();

               return this._connectRepeaters;
            }
        }

        public bool CanMoveItem { get; set; }
    }
}
