using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Gives the device stand-in (stubs/TdWaterSp) a fresh copy of its sample state for one test.
    /// </summary>
    public sealed class DeviceState : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tdwatersp-" + Guid.NewGuid().ToString("N") + ".state");

        public DeviceState()
        {
            string sample = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.state");
            File.Copy(sample, Path);
            Environment.SetEnvironmentVariable("TDWATERSP_STATE", Path);
        }

        public string Text => File.ReadAllText(Path);

        public void Dispose()
        {
            File.Delete(Path);
        }
    }
}
