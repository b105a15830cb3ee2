/*
 * Appends one tab-separated line per download (start time, remote name, action, result) to
 * download.log, creating the data folder first; it returns false only on an I/O error.
 */
using System;
using System.IO;

namespace RTR322monitor
{
    public partial class DownLoadDataInfo
    {
        /// <summary>
        /// Adds a line for one download to download.log in the data folder.
        /// </summary>
        public bool CreateLog(string remoteName, DateTime start, string action, bool success, int errorCode)
        {
            string line = start.ToString("yyyy/MM/dd HH:mm:ss") + "\t" + remoteName + "\t" + action + "\t"
                          + (success ? "Success" : "Failure (error " + errorCode + ")") + Environment.NewLine;
            try
            {
                Directory.CreateDirectory(def._dataPath);
                // def._dataPath must end with a path separator, because the file name is joined to
                // it by plain concatenation.
                File.AppendAllText(def._dataPath + "download.log", line);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
