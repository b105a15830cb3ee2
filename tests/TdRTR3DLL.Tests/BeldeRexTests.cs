/*
 * Calls BeldeRex's device operations against a DeviceState, which sets up the sample device state
 * around each test and exposes its file path and text. The tests read and write the dongle's and
 * loggers' IDs, read the current reading, download records, measure RSSI per link along a route
 * and change a logger's temperature unit. They then check both the values returned through ref
 * parameters and the state file's text. A route lists addresses from the parent (address 1)
 * through any repeaters to the logger, and Route builds one.
 */
using System.Collections.Generic;
using DataRepository.RegistRepository;
using TdRTR3DLL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BeldeRex against the device stand-in's sample state: dongle 5000123 on group 37 / channel 5,
    /// logger 42 at address 61 behind repeater 70, logger 43 at 62, unregistered logger 45.
    /// </summary>
    [Collection("HOME")]
    public class BeldeRexTests
    {
        /// <summary>
        /// Builds a route on group 37 and channel 5 whose hops are the given addresses in order.
        /// DeviceRoute must already be an array at least as long as the list, or CopyTo throws.
        /// </summary>
        private static RegistRouteInfo Route(params byte[] addresses)
        {
            var route = new RegistRouteInfo { GroupID = 37, FreqID = 5, HopLength = addresses.Length };
            addresses.CopyTo(route.DeviceRoute, 0);
            return route;
        }

        [Fact]
        public void DongleIdsAreReadAndWritten()
        {
            using (new DeviceState())
            {
                var device = new BeldeRex();
                uint serial = 0; ushort group = 0, addr = 0, freq = 0; int err = -1;
                // err starts at -1 so that the success value 0 written back is visible.
                Assert.True(device.GetDongleDeviceInfo(ref serial, ref group, ref addr, ref freq, ref err));
                Assert.Equal(new object[] { 5000123u, (ushort)37, (ushort)1, (ushort)5, 0 }, new object[] { serial, group, addr, freq, err });

                // Group 291 and channel 22 are written, and a new BeldeRex reads them back, so the
                // values live in the device state, not in the instance.
                Assert.True(device.SetDongleDeviceInfo(serial, 291, 1, 22, ref err));
                Assert.True(new BeldeRex().GetDongleDeviceInfo(ref serial, ref group, ref addr, ref freq, ref err));
                Assert.Equal(291, group);
                Assert.Equal(22, freq);
            }
        }

        [Fact]
        public void LoggerIdsAreWrittenAndReadBack()
        {
            using (new DeviceState())
            {
                var device = new BeldeRex();
                int err = -1;
                // a logger waiting for registration is reached by the parent alone
                Assert.True(device.SetDeviceInfo(Route(1), 37, 5, 63, ref err));
                uint serial = 0; ushort group = 0, freq = 0, addr = 0;
                // The logger is then reached at its new address 63.
                Assert.True(device.GetDeviceInfo(Route(1, 63), ref serial, ref group, ref freq, ref addr, ref err));
                Assert.Equal(45u, serial);
                Assert.Equal(37, group);
                Assert.Equal(5, freq);
                Assert.Equal(63, addr);
            }
        }

        [Fact]
        public void CurrentReadingIsRead()
        {
            using (new DeviceState())
            {
                ushort tempr = 0, humi = 0, battery = 0, lastTempr = 0, lastHumi = 0; int err = -1;
                Assert.True(new BeldeRex().GetCurrentData(Route(1, 62), ref tempr, ref humi, ref battery, ref lastTempr, ref lastHumi, ref err));
                Assert.Equal(1045, tempr);   // 1000 + 10 x 4.5 C
                // Humidity uses the same encoding, so 80.5 % gives 1805.
                Assert.Equal(1805, humi);
                Assert.Equal(32768, battery);
                Assert.Equal(0, err);
            }
        }

        [Fact]
        public void DownloadOfMoreThanOnePacketStopsAtTheEndMarker()
        {
            using (new DeviceState())
            {
                uint sinceLast = 0, lastBlock = 0; ushort lastRecNumber = 0, interval = 0; int err = -1;
                var tempr = new List<ushort>(); var humi = new List<ushort>();
                // Asking for 200 records returns only the 150 that logger 42 holds, because the
                // download stops at the end marker rather than at the requested count.
                Assert.True(new BeldeRex().GetDownloadData(Route(1, 70, 61), 200, ref sinceLast, ref lastRecNumber, ref interval, ref tempr, ref humi, ref lastBlock, ref err));
                Assert.Equal(150, tempr.Count);
                Assert.Equal(150, humi.Count);
                Assert.Equal(600, interval);
                // lastRecNumber equals the number of records held.
                Assert.Equal(150, lastRecNumber);
                // newest first: the sample's last record of logger 42 is 19.6 C 45.1 %, its first 20.0 C
                Assert.Equal(1196, tempr[0]);
                Assert.Equal(1451, humi[0]);
                Assert.Equal(1200, tempr[149]);

                tempr.Clear(); humi.Clear();
                // A request for fewer records than the logger holds is met exactly.
                Assert.True(new BeldeRex().GetDownloadData(Route(1, 70, 61), 130, ref sinceLast, ref lastRecNumber, ref interval, ref tempr, ref humi, ref lastBlock, ref err));
                Assert.Equal(130, tempr.Count);
            }
        }

        [Fact]
        public void RssiOfARouteThroughARepeater()
        {
            using (var state = new DeviceState())
            {
                ushort[] from = null, to = null; sbyte[] rssi = null; int err = -1;
                // For each hop, from and to hold the link's two ends, and rssi holds one value per
                // direction of each link.
                Assert.True(new BeldeRex().RemoteComTest(Route(1, 70, 61), ref from, ref to, ref rssi, ref err));
                Assert.Equal(new ushort[] { 1, 70 }, new[] { from[0], from[1] });
                Assert.Equal(new ushort[] { 70, 61 }, new[] { to[0], to[1] });
                // outbound links first, then the return links in reverse order
                Assert.Equal(new sbyte[] { -65, -58, -59, -66 }, new[] { rssi[0], rssi[1], rssi[2], rssi[3] });

                // every link of a longer route keeps its ends
                System.IO.File.AppendAllText(state.Path, "repeater 46 37 71 5 -60\nrepeater 47 37 72 5 -61\nrepeater 48 37 73 5 -62\n");
                Assert.True(new BeldeRex().RemoteComTest(Route(1, 70, 71, 72, 73, 61), ref from, ref to, ref rssi, ref err));
                Assert.Equal(new ushort[] { 73, 61 }, new[] { from[4], to[4] });
            }
        }

        [Fact]
        public void TemperatureUnitIsWrittenIntoTheLoggersConfig()
        {
            using (var state = new DeviceState())
            {
                // Unit 1 sets the field to 16 in logger 42's line of the state file, and unit 0
                // sets it back to 0.
                Assert.True(new BeldeRex().ChgTemprUnit(Route(1, 70, 61), 1));
                Assert.Contains("logger 42 37 61 5 -58 16 ", state.Text);
                Assert.True(new BeldeRex().ChgTemprUnit(Route(1, 70, 61), 0));
                Assert.Contains("logger 42 37 61 5 -58 0 ", state.Text);
            }
        }

        [Fact]
        public void AbsentLoggerGivesFalseAndAnErrorCode()
        {
            using (new DeviceState())
            {
                var device = new BeldeRex();
                ushort tempr = 0, humi = 0, battery = 0, lastTempr = 0, lastHumi = 0; int err = 0;
                // No logger has address 99, so the call returns false and sets err to 4099.
                Assert.False(device.GetCurrentData(Route(1, 99), ref tempr, ref humi, ref battery, ref lastTempr, ref lastHumi, ref err));
                Assert.Equal(4099, err);
                // ChgTemprUnit has no error output and only returns false.
                Assert.False(device.ChgTemprUnit(Route(1, 99), 1));

                var otherGroup = Route(1, 62);
                // The same logger asked on the wrong group fails with a different code, 4097.
                otherGroup.GroupID = 38;
                Assert.False(device.GetCurrentData(otherGroup, ref tempr, ref humi, ref battery, ref lastTempr, ref lastHumi, ref err));
                Assert.Equal(4097, err);
            }
        }
    }
}
