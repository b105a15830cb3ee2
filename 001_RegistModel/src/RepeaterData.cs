/*
 * RemoteData subtype for repeaters; its constructor passes a null culture, which leaves
 * Strings.Culture unchanged, and clears IsRemote.
 */
using System.Xml.Serialization;
using System.Windows.Media.Effects;
using RegistModel.Properties;

namespace RegistModel
{
    public class RepeaterData : RemoteData
    { 
        /// <summary>
        /// Default constructor RepeaterData
        /// </summary>
        public RepeaterData() : base(null)
        {
            IsRemote = false;
        }
    }
}
