namespace RegistModel
{
    /// <summary>
    /// AddrID is read back as a byte by the name lookups, so it has to stay within 0 to 255.
    /// </summary>
    public class DataInfo
    {
        public DataInfo()
        {
        }

        /// <summary>
        /// Get or Set SerialID
        /// </summary>
        public uint SerialID { get; set; }

        /// <summary>
        /// Get or Set GroupID
        /// </summary>
        public int GroupID { get; set; }

        /// <summary>
        /// Get or Set FreqID
        /// </summary>
        public int FreqID { get; set; }

        /// <summary>
        /// Get or Set AddrID
        /// </summary>
        public int AddrID { get; set; }
    }
}
