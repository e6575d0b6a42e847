using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the static ClassData.MainData and one X display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RS08Application.Tests
{
    /// <summary>
    /// Starts a socat pty pair, the program's end at <see cref="port"/>, and, unless told not to,
    /// the RS08 stand-in (stubs/rs08_device.py) on the other end, <see cref="port"/>-dev. Each
    /// test takes a fresh one, so the device's registers start from stubs/rs08-registers.txt.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        private static int count;
        public readonly string port = Path.Combine(Path.GetTempPath(),
            "ttyRS08-test-" + Process.GetCurrentProcess().Id + "-" + Interlocked.Increment(ref count));
        private readonly Process socat;
        private readonly Process device;

        public DeviceFixture(bool withDevice = true)
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(stubs, "stubs", "rs08_device.py")))
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + port + "-dev") { UseShellExecute = false });
            while (!File.Exists(port + "-dev"))
                Thread.Sleep(50);
            if (!withDevice)
                return;
            device = Process.Start(new ProcessStartInfo("python3",
                "\"" + Path.Combine(stubs, "stubs", "rs08_device.py") + "\" " + port + "-dev") { UseShellExecute = false });
            // The device flushes its input when it sets the line raw, so nothing is sent before.
            Thread.Sleep(1000);
        }

        /// <summary>Sets ClassData.MainData as the main window sets it for this port.</summary>
        public void SetMainData()
        {
            ClassData.MainData.commType       = ClassData.CommType.COMM_TYPE_SERIAL;
            ClassData.MainData.serialPort     = port;
            ClassData.MainData.serialBaudRate = 9600;
            ClassData.MainData.serialParity   = Parity.None;
            ClassData.MainData.serialStopBits = StopBits.One;
            ClassData.MainData.modbusDeviceID = 1;
        }

        public void Dispose()
        {
            if (device != null)
                device.Kill();
            socat.Kill();
        }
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

        /// <summary>Presses button and closes each MessageBox it opens; gives their captions.</summary>
        public static List<string> Click(Button button)
        {
            List<string> captions = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            captions.Add(open.Text);
                            open.Close();
                        }
                    }
                };
                timer.Start();
                button.PerformClick();
            }
            return captions;
        }
    }
}
