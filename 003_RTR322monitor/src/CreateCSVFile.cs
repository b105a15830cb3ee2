/*
 * Builds the whole CSV text in memory and then writes it in one call, reporting only file-system
 * failures as false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace RTR322monitor
{
    /// <summary>
    /// Writes a graph's data as CSV: a header line, then one line per point (time, temperature, humidity).
    /// </summary>
    public class CreateCSVFile
    {
        public bool CreateText(string fileName, List<DateTime> x, List<double> temp, List<double> humid)
        {
            StringBuilder text = new StringBuilder();
            // The unit in the header follows Form_First.tempUnit: true means ºC.
            text.AppendLine("Date/Time," + (Form_First.tempUnit ? "Temperature(ºC)" : "Temperature(ºF)") + ",Humidity(%)");
            // temp and humid must be at least as long as x. Otherwise indexing throws
            // ArgumentOutOfRangeException, which is outside the try.
            for (int i = 0; i < x.Count; i++)
            {
                // Invariant culture keeps "." as the decimal point, so values never add columns.
                // For example, 23.46 becomes "23.5" and humidity 55.6 becomes "56".
                text.AppendLine(x[i].ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + ","
                                + temp[i].ToString("0.0", CultureInfo.InvariantCulture) + ","
                                + humid[i].ToString("0", CultureInfo.InvariantCulture));
            }
            try
            {
                // Encoding.UTF8 writes a byte-order mark, and any existing file is overwritten.
                File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
                return true;
            }
            catch (IOException)
            {
                // Only IO and access errors become false; every other exception propagates to the
                // caller.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
