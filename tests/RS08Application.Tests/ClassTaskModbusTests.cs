/*
 * Checks that ClassTaskModbus refuses a register write of zero values or of 126 values by
 * reporting a failure and sending no bytes, while a one-value write does go out. The fixture
 * starts no device process, so the test holds the far end of the pty pair itself and can see what
 * arrives.
 */
using System.IO.Ports;
using Xunit;

namespace RS08Application.Tests
{
    public class ClassTaskModbusTests
    {
        [Fact]
        public void AWriteOfNoValuesOrOf126ReportsAFailureAndSendsNothing()
        {
            // Passing withDevice false leaves the -dev end free for this SerialPort.
            using (DeviceFixture line = new DeviceFixture(false))
            using (SerialPort far = new SerialPort(line.port + "-dev"))
            {
                Ui.Run(delegate ()
                {
                    line.SetMainData();
                    far.Open();
                    ClassTaskModbus modbus = new ClassTaskModbus();
                    int fails = 0, sets = 0;
                    modbus.start(delegate (string fail) { fails++; });

                    Assert.True(modbus.setRegisters(0, 0, new ushort[0], delegate () { sets++; }));
                    Ui.Pump(() => fails == 1);
                    Assert.True(modbus.setRegisters(0, 126, new ushort[126], delegate () { sets++; }));
                    Ui.Pump(() => fails == 2);
                    // Both refused writes left nothing on the far end.
                    Assert.Equal(0, far.BytesToRead);
                    // A write of one value does go out.
                    Assert.True(modbus.setRegisters(0, 1, new ushort[1], delegate () { sets++; }));
                    Ui.Pump(() => far.BytesToRead > 0);
                    modbus.stop();

                    // Nothing answers on the far end, so even the write that went out never
                    // reports success.
                    Assert.Equal(0, sets);
                });
            }
        }
    }
}
