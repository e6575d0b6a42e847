/*
 * Drives ClassTaskInterface against the device process that DeviceFixture starts on a pty pair.
 * Each test runs inside Ui.Run, so the task's callbacks go to a window-thread synchronization
 * context and arrive only while Ui.Pump handles messages. Start, Read and Write register callbacks
 * that record into the shared fails list, the successes counter and the status rows. They then
 * pump until a result or a failure shows up. Dispose stops the task before the fixture kills its
 * processes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace RS08Application.Tests
{
    /// <summary>
    /// The main window's jobs through ClassTaskInterface against the stand-in, with the callbacks
    /// on a window thread, as frmXMain has them.
    /// </summary>
    public class ClassTaskInterfaceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own pty pair and a
        /// device whose registers start fresh.
        /// </summary>
        private readonly DeviceFixture device = new DeviceFixture();
        private readonly ClassTaskInterface task = new ClassTaskInterface();
        /// <summary>
        /// Collects every failure message sent to start's callback; Read asserts it is empty and
        /// Write returns its first entry.
        /// </summary>
        private readonly List<string> fails = new List<string>();
        private int successes;

        public ClassTaskInterfaceTests()
        {
            // Points the static ClassData.MainData at this fixture's port before any task starts;
            // tests run one at a time because that data is shared.
            device.SetMainData();
        }

        public void Dispose()
        {
            task.stop();
            device.Dispose();
        }

        private void Start()
        {
            // start's return value only says the job was accepted; an open failure comes later
            // through the callback, as the last test shows.
            Assert.True(task.start(delegate (string fail) { fails.Add(fail); }));
        }

        private ClassTaskInterface.ReadData Read()
        {
            ClassTaskInterface.ReadData data = null;
            // The callback is posted to the window context, so data stays null until Pump
            // dispatches it.
            Assert.True(task.readStatus(delegate (ClassTaskInterface.ReadData read) { data = read; }));
            // Stopping on a failure as well ends the wait at once instead of at the 20 s timeout,
            // and the next assert then fails the test.
            Ui.Pump(() => data != null || fails.Count > 0);
            Assert.Empty(fails);
            return data;
        }

        private string Write(string file, List<int[]> status)
        {
            Assert.True(task.writeFlash(file, delegate () { successes++; }, delegate (ClassTaskInterface.StatusData data)
            {
                // Each progress report becomes one row {image number, image count, address,
                // length, percent}, so the tests can compare whole rows.
                status.Add(new int[] { data.writingNum, data.binariesNum, (int)data.binaryAddr, (int)data.binaryLen, data.percent });
            }));
            Ui.Pump(() => fails.Count > 0 || successes > 0);
            // Null means the write finished; otherwise it is the first failure message, which the
            // error test compares.
            return fails.Count > 0 ? fails[0] : null;
        }

        [Fact]
        public void ReadStatusShowsTheIdentityAndTheSystemFields()
        {
            Ui.Run(delegate ()
            {
                Start();
                ClassTaskInterface.ReadData data = Read();

                Assert.Equal(8, data.devType);
                Assert.Equal(0x0102, data.devVer);
                Assert.Equal(0x2F4A1C53u, data.chipId);
                Assert.Equal(1, data.devMode);
                Assert.Equal(1, data.sysDevMode);
                Assert.Equal(1, data.sysPORPDRRstCnt);
                Assert.Equal(-13, data.sysExceptionNumber);
                Assert.Equal(0x20004FE0u, data.sysStackPointerAddr);
                Assert.Equal(0x08004A6Cu, data.sysExecutionAddr);
            });
        }

        [Fact]
        public void WriteFlashSendsEachImageOfTheDeviceTypeToOneHundredPercentThenRestartsOnce()
        {
            Ui.Run(delegate ()
            {
                // other gets type 9 and must be skipped; first and second have the device's type 8
                // and different sizes, so their rows can be told apart.
                byte[] first = new byte[600], second = new byte[300], other = new byte[100];
                new Random(1).NextBytes(first);
                new Random(2).NextBytes(second);
                string file = ClassUtilsBinaryTests.WriteFile(ClassUtilsBinaryTests.Record(8, 0x08004000, first),
                                                              ClassUtilsBinaryTests.Record(9, 0x08008000, other),
                                                              ClassUtilsBinaryTests.Record(8, 0x08010000, second));
                List<int[]> status = new List<int[]>();
                Start();

                Assert.Null(Write(file, status));
                // The status read waits behind the rest of the write.
                Assert.Equal(1, Read().sysSoftwareRstCnt);
                Assert.Equal(1, successes);

                // binariesNum is 2, not 3, because only the two type-8 images are counted and
                // numbered.
                List<int[]> firstImage = status.FindAll(s => s[0] == 1), secondImage = status.FindAll(s => s[0] == 2);
                // Each image's first row is at 0 percent with its own address and length, and its
                // last row reaches 100.
                Assert.Equal(new int[] { 1, 2, 0x08004000, 600, 0 }, firstImage[0]);
                Assert.Equal(new int[] { 1, 2, 0x08004000, 600, 100 }, firstImage[firstImage.Count - 1]);
                Assert.Equal(new int[] { 2, 2, 0x08010000, 300, 0 }, secondImage[0]);
                Assert.Equal(new int[] { 2, 2, 0x08010000, 300, 100 }, secondImage[secondImage.Count - 1]);
                Assert.All(status, s => Assert.InRange(s[4], 0, 100));
            });
        }

        [Fact]
        public void RestartCountsOneMoreSoftwareReset()
        {
            Ui.Run(delegate ()
            {
                bool restarted = false;
                Start();
                // The count is read first so the test checks a difference rather than the register
                // file's starting value.
                int before = Read().sysSoftwareRstCnt;

                Assert.True(task.restartDevice(delegate () { restarted = true; }));
                // Pumping until the restart callback has run puts the next Read after the reset.
                Ui.Pump(() => restarted);
                ClassTaskInterface.ReadData after = Read();

                Assert.Equal(before + 1, after.sysSoftwareRstCnt);
                Assert.Equal(1, after.sysResetReason);
            });
        }

        [Fact]
        public void WriteFlashReportsAFileOfAnotherTypeAndAMissingFile()
        {
            Ui.Run(delegate ()
            {
                string file = ClassUtilsBinaryTests.WriteFile(ClassUtilsBinaryTests.Record(9, 0x08004000, new byte[] { 1, 2 }));
                Start();

                Assert.Equal("Erro: Esse binario nao pode ser gravado nesse dispositivo", Write(file, new List<int[]>()));
                // Cleared so that Write returns the second failure and not the first one again.
                fails.Clear();
                // Adding a suffix to an existing temp file's path names a file that does not
                // exist, which gives the open error.
                Assert.Equal("Erro: Não foi possivel abrir o arquivo binario", Write(file + ".none", new List<int[]>()));
            });
        }

        [Fact]
        public void APortThatCannotBeOpenedIsReportedAndStopsTheTask()
        {
            Ui.Run(delegate ()
            {
                ClassData.MainData.serialPort = Path.Combine(Path.GetTempPath(), "ttyRS08-none");
                Start();
                Ui.Pump(() => fails.Count > 0);

                Assert.NotNull(fails[0]);
                // After the open failure the task takes no more jobs, so readStatus returns false.
                Assert.False(task.readStatus(delegate (ClassTaskInterface.ReadData data) { }));
            });
        }
    }
}
