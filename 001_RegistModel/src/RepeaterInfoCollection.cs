/*
 * Observable list of RepeaterData serialized under a RepeaterInfo root, with a name lookup that
 * returns a repeater's address ID as a byte.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Windows.Media.Effects;

namespace RegistModel
{
    [XmlRoot(ElementName = "RepeaterInfo")]
    public class RepeaterInfoCollection : ObservableCollection<RepeaterData>
    {
        /// <summary>
        /// Default instantiating RepeaterInfoCollection
        /// </summary>
        public RepeaterInfoCollection():base()
        {
        }

        /// <summary>
        /// GetAddrID in repeater
        /// </summary>
        /// <param name="name">Repeater name</param>
        public byte GetRepeaterAddrID(string name)
        {
            foreach (RepeaterData data in this)
            {
                // Exact, case-sensitive match; when two repeaters share a name, the earlier one in
                // the list is used.
                if (data.Name == name)
                {
                    // An AddrID outside 0 to 255 makes Convert.ToByte throw OverflowException.
                    return Convert.ToByte(data.Data.AddrID);
                }
            }

            // 255 means that no repeater matched, and callers cannot tell it apart from an AddrID
            // that really is 255.
            return 255;
        }
    }
}
