using System.Xml.Serialization;
using System.Windows.Media.Effects;
using RegistModel.Properties;

namespace RegistModel
{
    public class ParentData : RemoteData
    {
        /// <summary>
        /// Default constructor ParentData
        /// </summary>
        public ParentData() : base(null)
        {
            // base(null) keeps the current culture; parents are not remotes and start with UnitID
            // 0.
            IsRemote = false;
            UnitID = 0;
        }

        /// <summary>
        /// Get UnitID
        /// </summary>
        public int UnitID { get; set; }
    }
}
