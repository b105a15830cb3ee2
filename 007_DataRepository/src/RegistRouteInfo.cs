namespace DataRepository.RegistRepository
{
    /// <summary>
    /// Radio route to one remote: the group's ids, the number of hops and the address of each hop,
    /// from the parent unit (DeviceRoute[0]) to the remote (DeviceRoute[HopLength - 1]).
    /// </summary>
    public class RegistRouteInfo
    {
        /// <summary>Route bytes the native library holds at most (WaterSpCLR.DefMAXHOP_COUNT).</summary>
        public const int MaxHopCount = 64;

        public RegistRouteInfo()
        {
            DeviceRoute = new byte[MaxHopCount];
        }

        /// <summary>Group ID</summary>
        public ushort GroupID { get; set; }

        /// <summary>Frequency ID</summary>
        public ushort FreqID { get; set; }

        /// <summary>Number of hops used in DeviceRoute</summary>
        public int HopLength { get; set; }

        /// <summary>Address of each hop</summary>
        public byte[] DeviceRoute { get; private set; }

        /// <summary>
        /// Copy handed to the callers, who may change it for their own exchange.
        /// </summary>
        public RegistRouteInfo Clone()
        {
            RegistRouteInfo copy = (RegistRouteInfo)MemberwiseClone();
            copy.DeviceRoute = (byte[])DeviceRoute.Clone();
            return copy;
        }
    }
}
