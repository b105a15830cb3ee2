/*
 * Drives the monitor program's download path end to end: DownLoadDataInfo pulls a remote's records
 * into memory and into a trx file, and Form_Graph reads that file back into its time and value
 * lists and its chart. Other tests cover an automatic download that asks only for the records
 * since the last one, a save that fails, merging several trx files into one graph window, and CSV
 * output. The tests share the HOME collection, so xUnit does not run them alongside the other HOME
 * tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RTR322monitor;
using RTR322monitor.Helper;
using Xunit;

namespace Tests
{
    [Collection("HOME")]
    public class DataFileTests
    {
        /// <summary>
        /// Starts a download of remote in Group1 and blocks until it ends: an automatic download
        /// signals its end through the mytimer event, a manual one by adding its file name to
        /// mk_filename.
        /// </summary>
        private static DownLoadDataInfo Download(string remote, bool auto)
        {
            DownLoadDataInfo download = new DownLoadDataInfo();
            bool done = false;
            download.mytimer += () => done = true;
            Form_First.show_cnt = 1;
            download.GetDownLoadDataInfo("Group1", remote, auto, new NotifyIcon());
            MonitorFixture.WaitFor(() => auto ? done : download.mk_filename.Count > 0);
            return download;
        }

        [Fact]
        public void DownloadWritesATrxFileThatTheBrowserAndTheGraphReadBack()
        {
            using (new MonitorFixture())
            using (new Form_First())
            {
                DownLoadDataInfo download = Download("Room", false);
                string file = download.mk_filename.Single();
                // The file lands in the remote's download folder under its own file name.
                Assert.Equal(new Define().RetDownloadDirectory("Room") + Path.GetFileName(file), file);
                Assert.Equal(144, download.temprDataList.Count);   // one day of 10-minute records

                int count = 0;
                DateTime start = new DateTime();
                // TRXDataToBuf returns the record count and start time read from the file; that
                // start must equal the one converted from the download's RecStartTime bytes
                // starting at offset 1.
                Form_Graph.TRXDataToBuf(file, 0, ref count, ref start);
                Assert.Equal(144, count);
                Assert.Equal(Form_Graph.ChgTimeSRToDateTime(BitConverter.ToUInt32(download.RecStartTime, 1)), start);

                using (Form_Graph graph = new Form_Graph { fullFileName = file })
                {
                    graph.Show();
                    Assert.Equal(144, graph.xP.Count);
                    // The last X value is the start plus 143 ten-minute steps, that is 1430
                    // minutes.
                    Assert.Equal(start.AddMinutes(10 * 143), graph.xP.Last());
                    // Temperatures are compared after rounding to one decimal, while humidities
                    // are compared exactly, as doubles.
                    Assert.Equal(download.temprDataList.Select(t => Math.Round(DownLoadDataInfo.RetTemprData(t), 1)), graph.yP.Select(t => Math.Round(t, 1)));
                    Assert.Equal(download.humiDataList.Select(h => (double)DownLoadDataInfo.RethumidData(h)), graph.yP2);
                    Assert.Equal(19.6, graph.yP.Last());   // the newest record, last in time order
                }
            }
        }

        [Fact]
        public void AutomaticDownloadAsksOnlyForTheRecordsSinceTheLastOne()
        {
            using (new MonitorFixture())
            using (new Form_First())
            {
                RTR322monitor.Properties.Settings.Default.com_info.Clear();
                RTR322monitor.Properties.Settings.Default.com_info.Add("Room:0:" + DateTime.Now.AddMinutes(-25));
                DownLoadDataInfo download = Download("Room", true);
                Assert.Equal(3, download.temprDataList.Count);   // ceil(25 min / 10 min)
                // One entry for Room remains, with its time moved to about now; Substring(7) skips
                // the seven characters of "Room:0:".
                string entry = RTR322monitor.Properties.Settings.Default.com_info.Cast<string>().Single();
                Assert.StartsWith("Room:0:", entry);
                Assert.True(DateTime.Now - Convert.ToDateTime(entry.Substring(7)) < TimeSpan.FromMinutes(1));
            }
        }

        [Fact]
        public void ADownloadThatCannotBeSavedIsReportedAndFreesTheDongle()
        {
            using (new MonitorFixture())
            using (new Form_First())
            {
                // a file stands where Room's folder would be made
                Directory.CreateDirectory(new Define()._dataPath);
                File.WriteAllText(new Define()._dataPath + "Room", "");
                DownLoadDataInfo download = Download("Room", true);
                // With the folder unmakeable, no file name is recorded, the status text ends in
                // "Room: Failure", and the mutex can be taken at once, showing the download let it
                // go; the test then releases it again.
                Assert.Empty(download.mk_filename);
                Assert.EndsWith("Room: Failure", Form_First.res_str);
                Assert.True(Form_First.gmutex.WaitOne(0));
                Form_First.gmutex.ReleaseMutex();
            }
        }

        private static string WriteTrx(string name, DateTime start, int count, ushort humid = 1500)
        {
            // Interval 600 goes with the ten-minute steps that the merge test checks, and the
            // start is passed in universal time.
            var header = new DllWrapper.CGetR5Header_Data { Interval = 600, RecStartTime = DownLoadDataInfo.gettimet_RecStartTime(start.ToUniversalTime()) };
            // Each record takes four bytes: first a ushort of 1200 plus its index, then the
            // humidity ushort.
            byte[] data = new byte[count * 4];
            for (int i = 0; i < count; i++)
            {
                BitConverter.GetBytes((ushort)(1200 + i)).CopyTo(data, i * 4);
                BitConverter.GetBytes(humid).CopyTo(data, i * 4 + 2);
            }
            string file = Path.Combine(Path.GetTempPath(), name);
            Assert.True(DllWrapper.CFileTrx_CS1.SaveTrxFileFromBuffer(file.ToCharArray(), header, data, false));
            return file;
        }

        [Fact]
        public void MergedFilesKeepEveryPointOfBothInTimeOrder()
        {
            using (new MonitorFixture())
            {
                DateTime t0 = new DateTime(2026, 12, 1, 0, 0, 0);
                string older = WriteTrx("merge-a.trx", t0.AddMinutes(50), 5);   // points 5..9
                string newer = WriteTrx("merge-b.trx", t0, 15);                 // points 0..14
                using (Form_Graph graph = new Form_Graph { fullFileName = older })
                using (Form_Graph other = new Form_Graph { fullFileName = newer })
                {
                    graph.Show();
                    other.Show();   // another window's file stays its own
                    graph.fullFileName = newer;
                    graph.Form_Graph_Add();
                    // The older file's five points fall on indices 5 to 9 of the newer one, so the
                    // merge keeps 15 points ten minutes apart, with no doubles.
                    Assert.Equal(Enumerable.Range(0, 15).Select(i => t0.AddMinutes(10 * i)), graph.xP);
                    Assert.Equal(15, graph.chart1.Series[0].Points.Count);
                    Assert.Equal(15, other.xP.Count);
                }

                // a file with no readings opens, and a file added to it is drawn; readings out of
                // range (a missing humidity sensor) stay off the chart and out of the statistics
                string empty = WriteTrx("merge-c.trx", t0, 0);
                string noHumidity = WriteTrx("merge-d.trx", t0.AddMinutes(150), 3, Define.errValue);
                using (Form_Graph graph = new Form_Graph { fullFileName = empty })
                {
                    graph.Show();
                    Assert.Empty(graph.xP);
                    graph.fullFileName = newer;
                    graph.Form_Graph_Add();
                    graph.fullFileName = noHumidity;
                    graph.Form_Graph_Add();
                    // Temperature gets 15 points from newer plus 3 from noHumidity starting 150
                    // minutes in, making 18, while humidity keeps only newer's 15 because the
                    // errValue readings are left out.
                    Assert.Equal(18, graph.chart1.Series[0].Points.Count);
                    Assert.Equal(15, graph.chart1.Series[1].Points.Count);
                    Assert.Equal("15", graph.chart1.Legends[1].CustomItems[1].Cells[5].Text);
                    Assert.Equal("50", graph.chart1.Legends[1].CustomItems[1].Cells[2].Text);
                }
                // The temporary trx files are deleted only after their windows have been disposed.
                foreach (string file in new[] { older, newer, empty, noHumidity })
                    File.Delete(file);
            }
        }

        [Fact]
        public void CsvHoldsOneLinePerPoint()
        {
            string file = Path.GetTempFileName();
            DateTime t0 = new DateTime(2026, 12, 1, 8, 0, 0);
            Assert.True(new CreateCSVFile().CreateText(file, new[] { t0, t0.AddMinutes(10) }.ToList(), new[] { 20.5, 21.0 }.ToList(), new[] { 45.0, 46.0 }.ToList()));
            string[] lines = File.ReadAllLines(file);
            // A header line plus one line per point makes three lines.
            Assert.Equal(3, lines.Length);
            // The second point, ten minutes after the first: the time as year/month/day with
            // seconds, the temperature to one decimal and the humidity with none.
            Assert.Equal("2026/12/01 08:10:00,21.0,46", lines[2]);
            File.Delete(file);
        }
    }
}
