using System;
using System.IO;
using System.Text;

namespace RTR322monitor.Helper
{
    /// <summary>
    /// The .trx file of one download. Layout: a 256-byte file head, the 256-byte header block
    /// (CGetR5Header_Data) at 256, the temperatures (2 bytes each) from 512, the humidities from
    /// 768 plus the temperature block rounded up to 16 bytes.
    /// </summary>
    public class DllWrapper
    {
        public const int HeaderOffset = 256;

        public class CGetR5Header_Data
        {
            public ushort Interval;
            public string UserNameStr = "";
            public string RemoteNameStr = "";
            /// <summary>0xF0 then the start time in seconds since 1970 (4 bytes).</summary>
            public byte[] RecStartTime = new byte[15];
            public byte chType2;
            public byte chType1;
            public byte MachineType;
            public ushort FromEndTime1;
            public ushort BatteryTime;
            public byte RecStartMode;
            public byte RecMode;
            public ushort FromEndTime2;
            public byte Unit;
            public ushort CMachineNumber;
            public byte WrFreq;
            public ushort ByteCount;
            public ushort AllByteCount;
        }

        public static class CFileTrx_CS1
        {
            /// <summary>
            /// Writes the header and the records of data (temperature, humidity: 2 bytes each, 4 per
            /// record) to the file; false when it cannot be written.
            /// </summary>
            public static bool SaveTrxFileFromBuffer(char[] fileName, CGetR5Header_Data hd, byte[] data, bool append)
            {
                int count = data.Length / 4;
                int humidityStart = HeaderOffset * 3 + (count * 2 + 15) / 16 * 16;
                byte[] file = new byte[humidityStart + count * 2];
                int h = HeaderOffset;
                file[h + 0] = hd.MachineType;
                file[h + 1] = hd.chType1;
                file[h + 2] = hd.chType2;
                file[h + 3] = hd.Unit;
                BitConverter.GetBytes(hd.Interval).CopyTo(file, h + 4);
                BitConverter.GetBytes(hd.FromEndTime1).CopyTo(file, h + 6);
                BitConverter.GetBytes(hd.FromEndTime2).CopyTo(file, h + 8);
                BitConverter.GetBytes(hd.BatteryTime).CopyTo(file, h + 10);
                file[h + 12] = hd.RecStartMode;
                file[h + 13] = hd.RecMode;
                BitConverter.GetBytes(hd.CMachineNumber).CopyTo(file, h + 14);
                file[h + 16] = hd.WrFreq;
                BitConverter.GetBytes(hd.ByteCount).CopyTo(file, h + 18);
                BitConverter.GetBytes(hd.AllByteCount).CopyTo(file, h + 20);
                WriteText(file, h + 24, hd.RemoteNameStr);
                WriteText(file, h + 40, hd.UserNameStr);
                Array.Copy(hd.RecStartTime, 0, file, h + 56, hd.RecStartTime.Length);
                Encoding.ASCII.GetBytes(count.ToString("00000")).CopyTo(file, h + 87);
                for (int i = 0; i < count; i++)
                {
                    Array.Copy(data, i * 4, file, HeaderOffset * 2 + i * 2, 2);
                    Array.Copy(data, i * 4 + 2, file, humidityStart + i * 2, 2);
                }
                try
                {
                    File.WriteAllBytes(new string(fileName), file);
                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
            }

            /// <summary>At most 16 Shift_JIS bytes of the text.</summary>
            private static void WriteText(byte[] file, int offset, string text)
            {
                byte[] bytes = Encoding.GetEncoding("Shift_JIS").GetBytes(text ?? "");
                Array.Copy(bytes, 0, file, offset, Math.Min(bytes.Length, 16));
            }
        }
    }
}
