using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// The monitor as a user starts it: the sample registration data (stubs/TdWaterSp/xmldata~system)
    /// in the Documents folder, the device stand-in on a fresh copy of its sample state.
    /// </summary>
    public sealed class MonitorFixture : IDisposable
    {
        public readonly TempHome Home = new TempHome();
        public readonly DeviceState Device = new DeviceState();

        public MonitorFixture()
        {
            RTR322monitor.Form_First.tempUnit = true;
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xmldata~system");
            foreach (string file in Directory.GetFiles(source, "*.xml", SearchOption.AllDirectories))
            {
                string target = Home.DataDir.Replace('\\', '/') + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }

        /// <summary>Runs the message loop until the condition holds (at most 20 s).</summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(20))
                    throw new TimeoutException();
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Device.Dispose();
            Home.Dispose();
        }
    }
}
