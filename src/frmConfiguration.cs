/*
 * Shows a three-phase meter's readings and settings and writes changes back over Modbus. The
 * constructor starts a ClassTaskModbus with a failure callback and registers a callback that
 * receives the full register array on each poll. That callback refreshes the readings, gain
 * spinners and offsets every time, but it refreshes the CT and serial controls only when their
 * register changed. User actions go the other way. Spinner edits write the gain or
 * frequency-adjustment register at once, the calibrate buttons compute a new value from a typed
 * reference, and the two save buttons each write a block of four registers followed by a 1 to
 * REG_INIT_SERIAL. Closing the form stops the task.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RS08Application
{
    public partial class frmConfiguration : Form
    {
        /// <summary>
        /// Shared by the poll callbacks and every write in this form; each write goes through
        /// setRegisters on this one instance.
        /// </summary>
        private ClassTaskModbus modbusTask = new ClassTaskModbus();
        /// <summary>
        /// Poll outcome counts, shown only through updateLabel; they are never reset while the form
        /// is open.
        /// </summary>
        private int successCounter = 0;
        private int failCounter = 0;
        /// <summary>
        /// Starts true so nothing is written to the meter before the first poll has filled the
        /// controls. Each poll sets it again while it writes the controls, because setting a
        /// NumericUpDown's Value raises ValueChanged, and those handlers would otherwise send the
        /// value just read straight back to the meter.
        /// </summary>
        private bool alterandoValores = true;

        /// <summary>
        /// Last serial-setting register values shown in the controls. They start at 0xFFFF so the
        /// first poll's value differs from them, unless the register itself reads 65535, and so
        /// fills the combo boxes. Controls are refreshed only when the register changes, so the
        /// user can pick a new value without the next poll overwriting it.
        /// </summary>
        ushort lastBaud = 0xFFFF;
        ushort lastParity = 0xFFFF;
        ushort lastStopBit = 0xFFFF;
        ushort lastDevId = 0xFFFF;

        /// <summary>
        /// Same change-only refresh as the serial fields, for the CT ratio and the three
        /// phase-inversion registers.
        /// </summary>
        ushort lastRelacaoTC = 0xFFFF;
        ushort lastFaseTCA = 0xFFFF;
        ushort lastFaseTCB = 0xFFFF;
        ushort lastFaseTCC = 0xFFFF;

        public frmConfiguration()
        {
            InitializeComponent();

            // The callback given to start is the failure path; the success path is registered by
            // getRegisters below.
            this.modbusTask.start(delegate(string fail)
            {
                
                // A null message skips the dialog but is still counted as a failure below.
                if( fail != null )
                    MessageBox.Show(fail, "Falha");
                failCounter++;
                updateLabel();
            });

            // Runs once per successful poll with the whole register array, indexed by
            // ClassData.RegisterMap values.
            this.modbusTask.getRegisters(delegate(ushort[] registers) {
                successCounter++;
                updateLabel();

                alterandoValores = true;

                // Readings are shown as plain unsigned integers with no scaling.
                txtFQ.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_FREQUENCIA] );
                txtVA.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_TENSAO_A]   );
                txtIA.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_CORRENTE_A]  );
                txtVB.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_TENSAO_B]   );
                txtIB.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_CORRENTE_B]  );
                txtVC.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_TENSAO_C]   );
                txtIC.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_CORRENTE_C]  ) ;

                // The spinners take their registers as Value, which Mono leaves unchanged when
                // only Text is set. REG_AJUSTE_FQ is signed, in two's complement.
                dwupFQ.Value = (short)registers[(int)ClassData.RegisterMap.REG_AJUSTE_FQ];
                dwupVA.Value = registers[(int)ClassData.RegisterMap.REG_GANHO_TENSAO_A];
                dwupIA.Value = registers[(int)ClassData.RegisterMap.REG_GANHO_CORRENTE_A];
                dwupVB.Value = registers[(int)ClassData.RegisterMap.REG_GANHO_TENSAO_B];
                dwupIB.Value = registers[(int)ClassData.RegisterMap.REG_GANHO_CORRENTE_B];
                dwupVC.Value = registers[(int)ClassData.RegisterMap.REG_GANHO_TENSAO_C];
                dwupIC.Value = registers[(int)ClassData.RegisterMap.REG_GANHO_CORRENTE_C];

                // Offsets are display-only (read-only boxes); nothing in this form writes them.
                txtOfsetVA.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_OFFSET_VA]);
                txtOfsetIA.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_OFFSET_IA]);

                txtOfsetVB.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_OFFSET_VB]);
                txtOfsetIB.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_OFFSET_IB]);

                txtOfsetVC.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_OFFSET_VC]);
                txtOfsetIC.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_OFFSET_IC]);

                // Each offset is marked red outside 2040..2060 inclusive; for example 2039 or 2061
                // turns red, while 2040 and 2050 stay light gray.
                if (registers[(int)ClassData.RegisterMap.REG_OFFSET_VA] < 2040 || registers[(int)ClassData.RegisterMap.REG_OFFSET_VA] > 2060)
                    txtOfsetVA.BackColor = Color.Red;
                else
                    txtOfsetVA.BackColor = Color.LightGray;

                if (registers[(int)ClassData.RegisterMap.REG_OFFSET_VB] < 2040 || registers[(int)ClassData.RegisterMap.REG_OFFSET_VB] > 2060)
                    txtOfsetVB.BackColor = Color.Red;
                else
                    txtOfsetVB.BackColor = Color.LightGray;

                if (registers[(int)ClassData.RegisterMap.REG_OFFSET_VC] < 2040 || registers[(int)ClassData.RegisterMap.REG_OFFSET_VC] > 2060)
                    txtOfsetVC.BackColor = Color.Red;
                else
                    txtOfsetVC.BackColor = Color.LightGray;

                if (registers[(int)ClassData.RegisterMap.REG_OFFSET_IA] < 2040 || registers[(int)ClassData.RegisterMap.REG_OFFSET_IA] > 2060)
                    txtOfsetIA.BackColor = Color.Red;
                else
                    txtOfsetIA.BackColor = Color.LightGray;

                if (registers[(int)ClassData.RegisterMap.REG_OFFSET_IB] < 2040 || registers[(int)ClassData.RegisterMap.REG_OFFSET_IB] > 2060)
                    txtOfsetIB.BackColor = Color.Red;
                else
                    txtOfsetIB.BackColor = Color.LightGray;

                if (registers[(int)ClassData.RegisterMap.REG_OFFSET_IC] < 2040 || registers[(int)ClassData.RegisterMap.REG_OFFSET_IC] > 2060)
                    txtOfsetIC.BackColor = Color.Red;
                else
                    txtOfsetIC.BackColor = Color.LightGray;

                // The ratio box is rewritten only when the register changes, so a value the user
                // is typing survives later polls.
                if (lastRelacaoTC != registers[(int)ClassData.RegisterMap.REG_RELACAO_TC_AMT]) {
                    lastRelacaoTC = registers[(int)ClassData.RegisterMap.REG_RELACAO_TC_AMT];
                    txtRelacaoTC.Text = String.Format("{0:D}", lastRelacaoTC);
                }

                if (lastFaseTCA != registers[(int)ClassData.RegisterMap.REG_INVERTE_FASE_TC_A]) {
                    lastFaseTCA = registers[(int)ClassData.RegisterMap.REG_INVERTE_FASE_TC_A];
                    // Register 0 selects NORMAL (index 0) and any nonzero value selects INVERTE
                    // (index 1); for example 2 shows INVERTE.
                    if (lastFaseTCA > 0) cbFaseTCA.SelectedIndex = 1;
                    else cbFaseTCA.SelectedIndex = 0;                        
                }
                
                if (lastFaseTCB != registers[(int)ClassData.RegisterMap.REG_INVERTE_FASE_TC_B]) {
                    lastFaseTCB = registers[(int)ClassData.RegisterMap.REG_INVERTE_FASE_TC_B];
                    if (lastFaseTCB > 0) cbFaseTCB.SelectedIndex = 1;
                    else cbFaseTCB.SelectedIndex = 0;
                }
                if (lastFaseTCC != registers[(int)ClassData.RegisterMap.REG_INVERTE_FASE_TC_C])
                {
                    lastFaseTCC = registers[(int)ClassData.RegisterMap.REG_INVERTE_FASE_TC_C];
                    if (lastFaseTCC > 0) cbFaseTCC.SelectedIndex = 1;
                    else cbFaseTCC.SelectedIndex = 0;
                }

                // Maps the stored baud rate to its position in cbBaud's item list. An unlisted
                // value such as 1200 displays 9600 (index 2).
                if (lastBaud != registers[(int)ClassData.RegisterMap.REG_BAUDRATE] ) {
                    // 2400, 4800, 9600, 19200, 38400, 57600
                    if( registers[(int)ClassData.RegisterMap.REG_BAUDRATE] == 2400 )
                        cbBaud.SelectedIndex = 0;
                    else if( registers[(int)ClassData.RegisterMap.REG_BAUDRATE] == 4800 )
                        cbBaud.SelectedIndex = 1;
                    else if (registers[(int)ClassData.RegisterMap.REG_BAUDRATE] == 9600)
                        cbBaud.SelectedIndex = 2;
                    else if (registers[(int)ClassData.RegisterMap.REG_BAUDRATE] == 19200)
                        cbBaud.SelectedIndex = 3;
                    else if (registers[(int)ClassData.RegisterMap.REG_BAUDRATE] == 38400)
                        cbBaud.SelectedIndex = 4;
                    else if (registers[(int)ClassData.RegisterMap.REG_BAUDRATE] == 57600)
                        cbBaud.SelectedIndex = 5;
                    else
                        cbBaud.SelectedIndex = 2;
                    // Stored even for an unlisted rate, so the 9600 fallback is not reapplied on
                    // every poll.
                    lastBaud = registers[(int)ClassData.RegisterMap.REG_BAUDRATE];
                }

                // Register values 0, 1 and 2 match cbParity's item order NONE, ODD, EVEN; anything
                // else displays NONE.
                if (lastParity != registers[(int)ClassData.RegisterMap.REG_PARITY])
                {
                    // none 0, impar 1, par 2
                    if(registers[(int)ClassData.RegisterMap.REG_PARITY] == 0 )
                        cbParity.SelectedIndex = 0;
                    else if( registers[(int)ClassData.RegisterMap.REG_PARITY] == 1 )
                        cbParity.SelectedIndex = 1;
                    else if (registers[(int)ClassData.RegisterMap.REG_PARITY] == 2)
                        cbParity.SelectedIndex = 2;
                    else
                        cbParity.SelectedIndex = 0;
                    lastParity = registers[(int)ClassData.RegisterMap.REG_PARITY];
                }

                if (lastStopBit != registers[(int)ClassData.RegisterMap.REG_STOPBIT])
                {
                    // um 1 , dois 2
                    switch (registers[(int)ClassData.RegisterMap.REG_STOPBIT])
                    {
                        // The register counts stop bits (1 or 2) while the combo index is
                        // zero-based; btnSalvar_Click adds 1 back when saving.
                        case 1:
                            cbStopbit.SelectedIndex = 0;
                            break;
                        case 2:
                            cbStopbit.SelectedIndex = 1;
                            break;
                        default:
                            cbStopbit.SelectedIndex = 0;
                            break;
                    }
                    lastStopBit = registers[(int)ClassData.RegisterMap.REG_STOPBIT];
                }

                // cbDevId is a TextBox despite its prefix, so the id is shown as text.
                if (lastDevId != registers[(int)ClassData.RegisterMap.REG_DEV_ID])
                {
                    cbDevId.Text = String.Format("{0:D}", registers[(int)ClassData.RegisterMap.REG_DEV_ID])  ;
                    lastDevId = registers[(int)ClassData.RegisterMap.REG_DEV_ID];
                }

                // Cleared only after every control has been written, so from here on user edits to
                // the spinners send writes again.
                alterandoValores = false;
            });

        }

        void updateLabel()
        {
            // For example, 12 good polls and 1 failure display as "OK: 12   -   ERROS: 1".
            stLabel.Text = "OK: " + successCounter.ToString() + "   -   ERROS: " + failCounter.ToString();
        }

        /// <summary>
        /// Sends baud, parity, stop bits and Modbus id as one block. Invalid entries are replaced
        /// with defaults after a warning, and the save is not cancelled.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            ushort[] values = new ushort[4];
            ushort addr;

            if (!ushort.TryParse(cbBaud.Text, out values[0])) values[0] = ushort.MaxValue;
            // Values above 57600, and text that is not a number from 0 to 65535, such as 115200 or
            // an empty box, are replaced with 9600. Lower values that are not in the list are sent
            // unchanged.
            if (values[0] > 57600)
            {
                MessageBox.Show("BAUD: 9600", "ALERTA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                values[0] = 9600;
            }

            // With nothing selected, SelectedIndex is -1, which casts to 65535; that exceeds 2, so
            // the user is warned and NONE (0) is sent.
            values[1] = (ushort)cbParity.SelectedIndex;
            if (values[1] > 2)
            {
                MessageBox.Show("PARITY: NONE", "ALERTA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                values[1] = 0;
            }

            // As with parity, no selection (-1 cast to 65535) falls back to index 0.
            values[2] = (ushort)cbStopbit.SelectedIndex;
            if (values[2] > 1)
            {
                MessageBox.Show("STOP: ONE", "ALERTA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                values[2] = 0;
            }
            // Converts the zero-based index to the stop-bit count the register holds: ONE becomes
            // 1 and TWO becomes 2.
            values[2]++; 

            ushort.TryParse(cbDevId.Text, out values[3]);
            // Device ids outside 1..254, and text that is not a number, which reads as 0, are
            // replaced with 1, and the user is warned.
            if( values[3] < 1 || values[3] > 254 )
            {
                MessageBox.Show("MODBUS ID: 1", "ALERTA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                values[3] = 1;
            }


            // The array order baud, parity, stop, id is written to four consecutive registers
            // starting at REG_BAUDRATE, so it must follow the register map's order.
            addr = (ushort)ClassData.RegisterMap.REG_BAUDRATE;
            this.modbusTask.setRegisters(addr, 4, values, delegate() {
                // Issued from the first write's callback, so the 1 to REG_INIT_SERIAL is sent
                // after the four settings rather than alongside them.
                addr = (ushort)ClassData.RegisterMap.REG_INIT_SERIAL;
                values = new ushort[1];
                values[0] = 1;

                this.modbusTask.setRegisters(addr, 1, values, delegate() {
                });
            });
        }

        /// <summary>
        /// Writes the CT ratio and the three phase-inversion flags as one block of four registers
        /// from REG_RELACAO_TC_AMT, then writes a 1 to REG_INIT_SERIAL as the serial save does.
        /// </summary>
        private void btnSalvarTC_Click(object sender, EventArgs e)
        {
            ushort[] values = new ushort[4];
            ushort addr;

            ushort.TryParse(txtRelacaoTC.Text, out values[0]);
            // A ratio outside 20..400, or text that is not a number, which reads as 0, aborts the
            // save without writing anything, unlike the serial settings, which are replaced with
            // defaults.
            if (values[0] < 20 || values[0] > 400)
            {
                MessageBox.Show("RELAÇÃO TC: valores entre 20 e 400", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Any index above 0 is stored as 1 (INVERTE), and 0 or -1 with no selection is
            // stored as 0 (NORMAL).
            if (cbFaseTCA.SelectedIndex >= 1) values[1] = 1;
            else values[1] = 0;

            if (cbFaseTCB.SelectedIndex >= 1) values[2] = 1;
            else values[2] = 0;

            if (cbFaseTCC.SelectedIndex >= 1) values[3] = 1;
            else values[3] = 0;

            // The array order ratio, phase A, B, C must match the consecutive registers following
            // REG_RELACAO_TC_AMT.
            addr = (ushort)ClassData.RegisterMap.REG_RELACAO_TC_AMT;
            this.modbusTask.setRegisters(addr, 4, values, delegate () {
                addr = (ushort)ClassData.RegisterMap.REG_INIT_SERIAL;
                values = new ushort[1];
                values[0] = 1;

                this.modbusTask.setRegisters(addr, 1, values, delegate () {
                });
            });
        }

        /// <summary>
        /// Calibrates one gain from a reference typed in gn. The new gain is the current spinner
        /// gain times the reference divided by the reading in lt. The result is written to reg, and
        /// the spinner shows it once a later poll reads it back.
        /// </summary>
        void ajustaGanho(NumericUpDown updw, TextBox lt, TextBox gn, ClassData.RegisterMap reg )
        {
            // Also blocks calibration while a poll is writing the controls.
            if (alterandoValores) return;
            try
            {
                // uint.Parse throws on empty, negative or non-numeric text; the catch below shows
                // that message and nothing is written.
                uint gnv = uint.Parse(gn.Text);
                uint am = uint.Parse(lt.Text);
                uint an = (uint)updw.Value;

                // Each of reading, reference and current gain must exceed 20. This rejects a zero
                // reading before the division, and it rejects the 0 that a spinner shows before
                // the first poll.
                if (am > 20 && gnv > 20 && an > 20)
                {
                    // Integer division truncates. For example, gain 1000, reference 2200 and
                    // reading 2000 give 1000 * 2200 / 2000 = 1100.
                    uint nvalue = (an * gnv) / am;
                    ushort[] data = new ushort[1];

                    data[0] = (ushort)nvalue;

                    this.modbusTask.setRegisters((ushort)reg, 1, data, delegate () {
                    });
                }
                else
                {
                    MessageBox.Show("Valores invalidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception g)
            {
                MessageBox.Show(g.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends a spinner's value unchanged to its gain register for each user step. Unlike
        /// ajustaGanho, it does no calculation and no range check beyond the spinner's own limits.
        /// </summary>
        void incrementaGanho(NumericUpDown updw, ClassData.RegisterMap reg)
        {
            // Without this guard, each poll that sets the spinner would write the same value
            // straight back.
            if (alterandoValores) return;
            short nvalue = (short)updw.Value;
            ushort[] data = new ushort[1];
            
            data[0] = (ushort)nvalue;

            this.modbusTask.setRegisters((ushort)reg, 1, data, delegate () {});
        }

        /// <summary>
        /// Sets the frequency adjustment to reference minus reading. Both must lie strictly between
        /// 5800 and 6200, and a parse failure is reported in a dialog.
        /// </summary>
        private void btnCalibrarFQ_Click(object sender, EventArgs e)
        {
            try
            {
                uint GFQ = uint.Parse(ganhoFQ.Text);
                uint V = uint.Parse(txtFQ.Text);

                if (GFQ > 5800 && GFQ < 6200 && V > 5800 && V < 6200)
                {
                    // The uint subtraction wraps when the reading is higher, and the unchecked
                    // cast recovers the signed difference. For example, 6000 - 5990 gives 10,
                    // while 6000 - 6010 wraps to 4294967286 and becomes -10.
                    short gainFQ = (short)(GFQ - V);

                    // The difference replaces the register contents; it is not added to the
                    // adjustment the spinner currently shows.
                    ushort addr = (ushort)ClassData.RegisterMap.REG_AJUSTE_FQ;
                    ushort[] data = new ushort[1];
                    data[0] = (ushort)gainFQ;

                    this.modbusTask.setRegisters(addr, 1, data, delegate () {
                    });
                }
                else
                {
                    MessageBox.Show("Valores invalidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception g)
            {
                MessageBox.Show(g.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Writes the signed frequency adjustment whenever the user changes dwupFQ; the spinner's
        /// ±32766 range keeps it within a short.
        /// </summary>
        private void dwupFQ_ValueChanged(object sender, EventArgs e)
        {
            if (alterandoValores) return;
            try
            {
                short nvalue = (short)dwupFQ.Value;

                ushort addr = (ushort)ClassData.RegisterMap.REG_AJUSTE_FQ;
                ushort[] data = new ushort[1];

                // Stored as two's complement. For example, -5 is sent as 65531, which the poll
                // turns back into -5 through its (short) cast.
                data[0] = (ushort)nvalue;

                this.modbusTask.setRegisters(addr, 1, data, delegate () {
                });
            }
            catch (Exception g)
            {
                MessageBox.Show(g.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each phase and quantity has the same pair of handlers: the spinner writes its gain
        /// directly, and the calibrate button computes one through ajustaGanho, both targeting the
        /// same gain register.
        /// </summary>
        private void dwupVA_ValueChanged(object sender, EventArgs e)
        {
            incrementaGanho(dwupVA, ClassData.RegisterMap.REG_GANHO_TENSAO_A);
        }

        private void btnCalibrarVA_Click(object sender, EventArgs e)
        {
            ajustaGanho(dwupVA, txtVA, ganhoVA, ClassData.RegisterMap.REG_GANHO_TENSAO_A);
        }

        private void dwupIA_ValueChanged(object sender, EventArgs e)
        {
            incrementaGanho(dwupIA, ClassData.RegisterMap.REG_GANHO_CORRENTE_A);
        }

        private void btnCalibrarIA_Click(object sender, EventArgs e)
        {
            ajustaGanho(dwupIA, txtIA, ganhoIA, ClassData.RegisterMap.REG_GANHO_CORRENTE_A);
        }

        private void dwupVB_ValueChanged(object sender, EventArgs e)
        {
            incrementaGanho(dwupVB, ClassData.RegisterMap.REG_GANHO_TENSAO_B);
        }

        private void btnCalibrarVB_Click(object sender, EventArgs e)
        {
            ajustaGanho(dwupVB, txtVB, ganhoVB, ClassData.RegisterMap.REG_GANHO_TENSAO_B);
        }

        private void dwupIB_ValueChanged(object sender, EventArgs e)
        {
            incrementaGanho(dwupIB, ClassData.RegisterMap.REG_GANHO_CORRENTE_B);
        }

        private void btnCalibrarIB_Click(object sender, EventArgs e)
        {
            ajustaGanho(dwupIB, txtIB, ganhoIB, ClassData.RegisterMap.REG_GANHO_CORRENTE_B);
        }

        private void dwupVC_ValueChanged(object sender, EventArgs e)
        {
            incrementaGanho(dwupVC, ClassData.RegisterMap.REG_GANHO_TENSAO_C);
        }

        private void btnCalibrarVC_Click(object sender, EventArgs e)
        {
            ajustaGanho(dwupVC, txtVC, ganhoVC, ClassData.RegisterMap.REG_GANHO_TENSAO_C);
        }

        private void dwupIC_ValueChanged(object sender, EventArgs e)
        {
            incrementaGanho(dwupIC, ClassData.RegisterMap.REG_GANHO_CORRENTE_C);
        }

        private void btnCalibrarIC_Click(object sender, EventArgs e)
        {
            ajustaGanho(dwupIC, txtIC, ganhoIC, ClassData.RegisterMap.REG_GANHO_CORRENTE_C);
        }

        private void frmConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the task started in the constructor so polling does not continue after the
            // form has closed.
            modbusTask.stop();
        }
    }
}
