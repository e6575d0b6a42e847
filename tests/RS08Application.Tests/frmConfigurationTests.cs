/*
 * Drives frmConfiguration on a window thread against the device process. Each test opens the
 * window and waits until its poll puts an OK count on the status strip. It then changes controls
 * found by name and presses buttons, while Ui.Click closes and records any message boxes. More
 * polls are pumped until the new values show. Stored registers are checked directly by closing the
 * window and reading every register with a new ClassTaskModbus. The expected numbers come from the
 * device's starting register file, so they hold only because each test gets a fresh fixture.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RS08Application.Tests
{
    /// <summary>
    /// The configuration window's jobs against the stand-in: the window shown, its controls found
    /// by name, its buttons pressed, and its polls pumped until they show the result.
    /// </summary>
    public class frmConfigurationTests : IDisposable
    {
        /// <summary>
        /// A new pty pair and device for each test, so one test's writes never show up in another.
        /// </summary>
        private readonly DeviceFixture device = new DeviceFixture();

        public frmConfigurationTests()
        {
            device.SetMainData();
        }

        public void Dispose()
        {
            device.Dispose();
        }

        /// <summary>Opens the window, waits for its first poll, runs job, and closes it.</summary>
        private static void WithWindow(Action<frmConfiguration> job)
        {
            using (frmConfiguration form = new frmConfiguration())
            {
                form.Show();
                // Waiting for one OK poll makes sure the controls hold device values before job
                // reads or changes them.
                Polls(form, 1);
                job(form);
                form.Close();
            }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too; an unknown name gives an empty array, and indexing
            // it throws, failing the test.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string Status(Form form)
        {
            return Find<StatusStrip>(form, "sTrip").Items["stLabel"].Text;
        }

        /// <summary>Pumps until the status line has counted n more OK polls.</summary>
        private static void Polls(Form form, int n)
        {
            // The status reads as "OK: n ...", and the count is its second space-separated word;
            // any other text counts as 0.
            Func<int> ok = () => Status(form).StartsWith("OK: ") ? int.Parse(Status(form).Split(' ')[1]) : 0;
            // The target is relative to the current count, so polls that ended before this call do
            // not count.
            int target = ok() + n;
            Ui.Pump(() => ok() >= target);
        }

        /// <summary>The device's registers, read once the window has let the port go.</summary>
        private static ushort[] Registers()
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Pumps rather than sleeps, so messages still pending for the closed window get
            // handled during the wait.
            Ui.Pump(() => clock.ElapsedMilliseconds > 500);
            ClassTaskModbus modbus = new ClassTaskModbus();
            ushort[] registers = null;
            modbus.start(delegate (string fail) { });
            // Cloned so the result does not share the array the task passed to the callback.
            modbus.getRegisters(delegate (ushort[] read) { registers = (ushort[])read.Clone(); });
            Ui.Pump(() => registers != null);
            modbus.stop();
            return registers;
        }

        [Fact]
        public void ThePollFillsReadingsGainsOffsetsAndTheSerialAndTCControls()
        {
            Ui.Run(delegate ()
            {
                WithWindow(delegate (frmConfiguration form)
                {
                    // Values as first polled: offset 2048 shows light gray and 2075 shows red.
                    Assert.Equal("6000", Find<TextBox>(form, "txtFQ").Text);
                    Assert.Equal("2200", Find<TextBox>(form, "txtVA").Text);
                    Assert.Equal("490", Find<TextBox>(form, "txtIC").Text);
                    Assert.Equal(0, Find<NumericUpDown>(form, "dwupFQ").Value);
                    Assert.Equal(1000, Find<NumericUpDown>(form, "dwupVA").Value);
                    Assert.Equal(1000, Find<NumericUpDown>(form, "dwupIC").Value);
                    Assert.Equal("2048", Find<TextBox>(form, "txtOfsetVA").Text);
                    Assert.Equal(Color.LightGray, Find<TextBox>(form, "txtOfsetVA").BackColor);
                    Assert.Equal("2075", Find<TextBox>(form, "txtOfsetIC").Text);
                    Assert.Equal(Color.Red, Find<TextBox>(form, "txtOfsetIC").BackColor);
                    Assert.Equal("9600", Find<ComboBox>(form, "cbBaud").Text);
                    Assert.Equal("NONE", Find<ComboBox>(form, "cbParity").Text);
                    Assert.Equal("ONE", Find<ComboBox>(form, "cbStopbit").Text);
                    Assert.Equal("1", Find<TextBox>(form, "cbDevId").Text);
                    Assert.Equal("100", Find<TextBox>(form, "txtRelacaoTC").Text);
                    Assert.Equal("NORMAL", Find<ComboBox>(form, "cbFaseTCA").Text);
                    Assert.Equal("INVERTE", Find<ComboBox>(form, "cbFaseTCB").Text);
                    Assert.EndsWith("ERROS: 0", Status(form));
                });
            });
        }

        [Fact]
        public void SalvarSerialWritesBaudParityStopBitAndIdThenInitSerial()
        {
            Ui.Run(delegate ()
            {
                WithWindow(delegate (frmConfiguration form)
                {
                    // Index 3 of the baud list and index 2 of parity are stored as 19200 and 2, as
                    // the register check below shows.
                    Find<ComboBox>(form, "cbBaud").SelectedIndex = 3;
                    Find<ComboBox>(form, "cbParity").SelectedIndex = 2;
                    // No stop bit selected: the window warns and writes ONE.
                    Find<ComboBox>(form, "cbStopbit").SelectedIndex = -1;
                    Find<TextBox>(form, "cbDevId").Text = "7";

                    Assert.Equal(new[] { "ALERTA" }, Ui.Click(Find<Button>(form, "btnSalvarSERIAL")));
                    // Three more polls give the window time to send its writes before it closes.
                    Polls(form, 3);
                });
                ushort[] registers = Registers();

                // Five registers from REG_BAUDRATE: baud, parity, stop bit (ONE stored as 1), id,
                // and a fifth that ends at 1.
                Assert.Equal(new ushort[] { 19200, 2, 1, 7, 1 }, new ArraySegment<ushort>(registers, (int)ClassData.RegisterMap.REG_BAUDRATE, 5));

                // A baud above 65535 and an empty id: the window warns and writes 9600 and 1.
                WithWindow(delegate (frmConfiguration form)
                {
                    Find<ComboBox>(form, "cbBaud").Text = "115200";
                    Find<TextBox>(form, "cbDevId").Text = "";
                    Assert.Equal(new[] { "ALERTA", "ALERTA" }, Ui.Click(Find<Button>(form, "btnSalvarSERIAL")));
                    Polls(form, 3);
                });
                registers = Registers();

                // The second window writes parity and stop bit again from what its poll showed, so
                // they stay 2 and 1.
                Assert.Equal(new ushort[] { 9600, 2, 1, 1, 1 }, new ArraySegment<ushort>(registers, (int)ClassData.RegisterMap.REG_BAUDRATE, 5));
            });
        }

        [Fact]
        public void SalvarTCWritesTheRatioAndThePhasesAndRefusesARatioOutside20To400()
        {
            Ui.Run(delegate ()
            {
                WithWindow(delegate (frmConfiguration form)
                {
                    Find<TextBox>(form, "txtRelacaoTC").Text = "500";
                    // An out-of-range ratio and an empty ratio each raise one ERRO box and write
                    // nothing; the stored ratio ends as 250.
                    Assert.Equal(new[] { "ERRO" }, Ui.Click(Find<Button>(form, "btnSalvarTC")));
                    Find<TextBox>(form, "txtRelacaoTC").Text = "";
                    Assert.Equal(new[] { "ERRO" }, Ui.Click(Find<Button>(form, "btnSalvarTC")));

                    Find<TextBox>(form, "txtRelacaoTC").Text = "250";
                    Find<ComboBox>(form, "cbFaseTCA").SelectedIndex = 1;
                    // No selection for phase B: stored as NORMAL, which the next poll shows.
                    Find<ComboBox>(form, "cbFaseTCB").SelectedIndex = -1;
                    // A valid ratio raises no box, even with phase B left unselected.
                    Assert.Empty(Ui.Click(Find<Button>(form, "btnSalvarTC")));
                    Polls(form, 3);

                    Assert.Equal("NORMAL", Find<ComboBox>(form, "cbFaseTCB").Text);
                });
                ushort[] registers = Registers();

                // Ratio 250, phase A 1 and phase B 0 (NORMAL), followed by a register that reads
                // 0.
                Assert.Equal(new ushort[] { 250, 1, 0, 0 }, new ArraySegment<ushort>(registers, (int)ClassData.RegisterMap.REG_RELACAO_TC_AMT, 4));
                Assert.Equal(1, registers[(int)ClassData.RegisterMap.REG_INIT_SERIAL]);
            });
        }

        [Fact]
        public void CalibrarOfAGainWritesGainTimesTargetOverReading()
        {
            Ui.Run(delegate ()
            {
                WithWindow(delegate (frmConfiguration form)
                {
                    // 1000 * 2420 / 2200 = 1100
                    Find<TextBox>(form, "ganhoVA").Text = "2420";
                    Assert.Empty(Ui.Click(Find<Button>(form, "btnCalibrarVA")));
                    // A target of 20 or less is refused.
                    Find<TextBox>(form, "ganhoIA").Text = "20";
                    // Only the refused calibration raises a box, and dwupIA keeps its polled 1000.
                    Assert.Equal(new[] { "ERRO" }, Ui.Click(Find<Button>(form, "btnCalibrarIA")));
                    // Two polls bring the newly written gain back into dwupVA.
                    Polls(form, 2);

                    Assert.Equal(1100, Find<NumericUpDown>(form, "dwupVA").Value);
                    Assert.Equal(1000, Find<NumericUpDown>(form, "dwupIA").Value);
                });
            });
        }

        [Fact]
        public void CalibrarOfFQWritesTargetMinusReadingAndShowsItSigned()
        {
            Ui.Run(delegate ()
            {
                WithWindow(delegate (frmConfiguration form)
                {
                    // A target outside 5800..6200 is refused.
                    Find<TextBox>(form, "ganhoFQ").Text = "6200";
                    // 6200 is refused, so the upper bound is exclusive.
                    Assert.Equal(new[] { "ERRO" }, Ui.Click(Find<Button>(form, "btnCalibrarFQ")));
                    // 5990 - 6000 = -10
                    Find<TextBox>(form, "ganhoFQ").Text = "5990";
                    Assert.Empty(Ui.Click(Find<Button>(form, "btnCalibrarFQ")));
                    Polls(form, 2);

                    // The offset is negative and the spinner shows it as -10.
                    Assert.Equal(-10, Find<NumericUpDown>(form, "dwupFQ").Value);
                });
            });
        }

        [Fact]
        public void ASpinnerChangeWritesItsValue()
        {
            Ui.Run(delegate ()
            {
                WithWindow(delegate (frmConfiguration form)
                {
                    // UpButton raises the polled 1000 by one step; the value change alone, with no
                    // button pressed, writes it.
                    Find<NumericUpDown>(form, "dwupIB").UpButton();
                    Polls(form, 2);

                    Assert.Equal(1001, Find<NumericUpDown>(form, "dwupIB").Value);
                });
            });
        }
    }
}
