using System;

namespace RTR322monitor
{
    /// <summary>
    /// Limits of the raw readings (raw = 1000 + 10 × value) and the folder of the downloaded files.
    /// </summary>
    public class Define
    {
        /// <summary>Temperature -10.0 to 60.0 °C</summary>
        public static ushort LTempLimit = 900;
        public static ushort UTempLimit = 1600;
        /// <summary>Humidity 0 to 100 %</summary>
        public static ushort LHumiLimit = 1000;
        public static ushort UHumiLimit = 2000;
        /// <summary>Value written in place of a reading outside the limits.</summary>
        public static ushort errValue = 0xFFFE;
        /// <summary>Records one download can bring: 30 packets of 120.</summary>
        public static int fullDataCount = 3600;

        /// <summary>Folder that holds one folder of .trx files per remote.</summary>
        public string _dataPath;

        public Define()
        {
            _dataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\FenteVia Corp\\RTR300\\RTR322\\data\\";
        }

        public string RetDownloadDirectory(string remoteName)
        {
            return _dataPath + remoteName + "\\";
        }
    }

    public enum ResultCode
    {
        ret_COM_DLverOld = 4102,
    }
}
