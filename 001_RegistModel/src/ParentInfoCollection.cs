/*
 * Observable list of ParentData entries, whose XmlRoot attribute names the root element ParentInfo
 * when XmlSerializer writes the list.
 */
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Windows.Media.Effects;


namespace RegistModel
{
    [XmlRoot(ElementName = "ParentInfo")]
    public class ParentInfoCollection : ObservableCollection<ParentData>
    { 
        /// <summary>
        /// Default instantiating ParentInfoCollection
        /// </summary>
        public ParentInfoCollection():base()
        {
        }
    }
}
