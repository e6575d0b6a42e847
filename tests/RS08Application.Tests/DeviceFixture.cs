using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the static ClassData.MainData, one stand-in device and one X display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RS08Application.Tests
{
    /// <summary>
    /// Starts a socat pty pair and the RS08 stand-in (stubs/rs08_device.py) on its device end;
    /// the program's end is <see cref="port"/>. Stops both when the collection is done.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        public readonly string port = Path.Combine(Path.GetTempPath(), "ttyRS08-test-" + Process.GetCurrentProcess().Id);
        private readonly Process socat;
        private readonly Process device;

        public DeviceFixture()
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(stubs, "stubs", "rs08_device.py")))
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + port + "-dev") { UseShellExecute = false });
            while (!File.Exists(port + "-dev"))
                Thread.Sleep(50);
            device = Process.Start(new ProcessStartInfo("python3",
                "\"" + Path.Combine(stubs, "stubs", "rs08_device.py") + "\" " + port + "-dev") { UseShellExecute = false });
            // The device flushes its input when it sets the line raw, so nothing is sent before.
            Thread.Sleep(1000);
        }

        public void Dispose()
        {
            device.Kill();
            socat.Kill();
        }
    }

    [CollectionDefinition("RS08")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }

    public static class Ui
    {
        /// <summary>
        /// Runs body with the window thread's synchronization context, as the program's callbacks
        /// have it, and gives the test runner's context back before the runner awaits anything.
        /// </summary>
        public static void Run(Action body)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                body();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>Handles the window messages until done() holds, for at most 20 s.</summary>
        public static void Pump(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > 20000)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
