/*
 * Drives the monitor's windows against a device state file that MonitorFixture prepares. The tests
 * edit that file to make a logger vanish, fail a sensor or take a new unit, then assert on the
 * labels, the chart and the file's text. Each test opens Form_First inside the fixture's scope and
 * opens monitor windows through it. Readings arrive asynchronously, so the tests poll with WaitFor
 * until a placeholder label changes before asserting. Form_First keeps its group list, remote
 * list, temperature unit and repository in static fields, which the tests read and set directly.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RTR322monitor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in the "HOME" collection share the tests' Documents folder, and xUnit never runs tests
    /// of one collection in parallel, so one test's clearing cannot remove another test's files.
    /// </summary>
    [Collection("HOME")]
    public class MonitorTests
    {
        [Fact]
        public void MainWindowOffersTheRegisteredRemotes()
        {
            using (new MonitorFixture())
            using (Form_First main = new Form_First())
            {
                // The group and remote lists come from the registration data the fixture writes,
                // and Form_First loads them while it is constructed.
                Assert.Equal(new[] { "Group1" }, Form_First.glist);
                Assert.Equal(new[] { "Room", "Store" }, Form_First.rlist);
                // The tree nests each remote under its group node, in the same order as rlist.
                TreeView tree = MonitorFixture.Find<TreeView>(main, "treeRemotes");
                Assert.Equal("Group1", tree.Nodes[0].Text);
                Assert.Equal(new[] { "Room", "Store" }, new[] { tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text });
            }
        }

        [Fact]
        public void MonitorShowsTheReadingAndTheMaxMinOfTheRecordsInCelsiusAndFahrenheit()
        {
            using (new MonitorFixture())
            using (Form_First main = new Form_First())
            {
                Form_Monitor monitor = main.OpenMonitor("Group1", "Store");
                // label3 keeps its "Humid:--%" placeholder until a reading has been shown, so its
                // change marks the end of the asynchronous read.
                MonitorFixture.WaitFor(() => MonitorFixture.Find<Label>(monitor, "label3").Text != "Humid:--%");
                // the stand-in's records of Store run from 4.0 C 80 % to 4.9 C 81.8 %
                Assert.Equal("Temp:4.9ºC", monitor.label2.Text);
                Assert.StartsWith("4.9ºC(", monitor.label_max1.Text);
                Assert.StartsWith("4.0ºC(", monitor.label_min1.Text);
                // The chart gets one point per record, which makes ten for Store.
                Assert.Equal(10, monitor.chart1.Series["temp"].Points.Count);

                // tempUnit is a static switch read by the monitors, and false selects Fahrenheit
                // for the monitor opened next.
                Form_First.tempUnit = false;
                Form_Monitor inFahrenheit = main.OpenMonitor("Group1", "Room");
                MonitorFixture.WaitFor(() => MonitorFixture.Find<Label>(inFahrenheit, "label3").Text != "Humid:--%");
                // newest record of Room: 19.6 C = 67.28 F, shown to one decimal toward zero
                Assert.Equal("Temp:67.2ºF", inFahrenheit.label2.Text);
            }
        }

        [Fact]
        public void FailedReadingShowsTheErrorText()
        {
            using (MonitorFixture fixture = new MonitorFixture())
            using (Form_First main = new Form_First())
            {
                // Moving logger 43 from address 62 to 99 in the device file leaves Store's route
                // ending at an address with no logger, so the reading fails.
                File.WriteAllText(fixture.Device.Path, fixture.Device.Text.Replace("logger 43 37 62", "logger 43 37 99"));
                Form_Monitor monitor = main.OpenMonitor("Group1", "Store");
                Label error = MonitorFixture.Find<Label>(monitor, "err_label");
                MonitorFixture.WaitFor(() => error.Visible);
                Assert.Equal("No Response from Remote Unit", error.Text);
                // The temperature label keeps its placeholder when the reading fails.
                Assert.Equal("Temp:--ºC", monitor.label2.Text);

                // the logger answers again: its records replace the failed reading's point
                File.WriteAllText(fixture.Device.Path, fixture.Device.Text.Replace("logger 43 37 99", "logger 43 37 62"));
                // A short timer2 interval makes the periodic retry fall within the wait below.
                monitor.timer2.Interval = 100;
                MonitorFixture.WaitFor(() => monitor.label_max1.Text != "--");
                // Stopping the timer keeps later refreshes from changing the chart while it is
                // being asserted.
                monitor.timer2.Stop();
                // There are ten points, not eleven, because the failed reading's point is gone.
                Assert.Equal(10, monitor.chart1.Series["temp"].Points.Count);
                Assert.StartsWith("4.0ºC(", monitor.label_min1.Text);
            }
        }

        [Fact]
        public void RecordsOfAMissingSensorLeaveItsMaxMinEmpty()
        {
            using (MonitorFixture fixture = new MonitorFixture())
            using (Form_First main = new Form_First())
            {
                // Store's humidity sensor is missing: every humidity is the error value 0xFFFE
                File.WriteAllText(fixture.Device.Path, Regex.Replace(fixture.Device.Text, @"(record 43 \S+|logger 43 .* 4\.5) \S+", "$1 6453.4"));
                Form_Monitor monitor = main.OpenMonitor("Group1", "Store");
                // label_max1 leaves "--" once the records have been processed.
                MonitorFixture.WaitFor(() => monitor.label_max1.Text != "--");
                Assert.StartsWith("4.9ºC(", monitor.label_max1.Text);
                // The humidity max label stays "--" because no record had a valid humidity.
                Assert.Equal("--", MonitorFixture.Find<Label>(monitor, "label_max2").Text);
            }
        }

        [Fact]
        public void UnitChangeReachesEveryRegisteredRemote()
        {
            using (MonitorFixture fixture = new MonitorFixture())
            using (Form_First main = new Form_First())
            using (Form_ViewSet viewSet = new Form_ViewSet())
            {
                // The form is shown because Button.PerformClick does nothing for a button that
                // cannot be selected, and a hidden button cannot be.
                viewSet.Show();
                MonitorFixture.Find<RadioButton>(viewSet, "radioButtonF").Checked = true;
                MonitorFixture.Find<Button>(viewSet, "buttonOK").PerformClick();

                // The OK click both sets the static unit (false for Fahrenheit) and writes the
                // unit to every registered remote.
                Assert.False(Form_First.tempUnit);
                Assert.Equal("Unit of Temperature setting change was successful.", MonitorFixture.Find<TextBox>(viewSet, "comResult").Text);
                // The unit field in both loggers' lines becomes 16: Room's logger 42 behind the
                // repeater, and Store's logger 43.
                Assert.Contains("logger 42 37 61 5 -58 16 ", fixture.Device.Text);
                Assert.Contains("logger 43 37 62 5 -72 16 ", fixture.Device.Text);
                // The repository keeps the choice as unit ID 1.
                Assert.Equal(1, new DataRepository.RegistRepository.RegistRepository().GetUnitIDDataInfo());

                // a remote with no route is reported, and the ones after it are still set
                Form_First._regRep.ConnectRemoteDatas["Group1"].RemoveAt(0);
                MonitorFixture.Find<RadioButton>(viewSet, "radioButtonC").Checked = true;
                MonitorFixture.Find<Button>(viewSet, "buttonOK").PerformClick();
                // The result text lists each remote that failed after the colon.
                Assert.Equal("Unit of Temperature setting change has failed:Room", MonitorFixture.Find<TextBox>(viewSet, "comResult").Text);
                // Store comes after Room and is still set back to Celsius (field 0).
                Assert.Contains("logger 43 37 62 5 -72 0 ", fixture.Device.Text);
            }
        }
    }
}
