/*
 * Main window that gathers the serial settings and drives one ClassTaskInterface object through
 * its buttons. Each action that needs settings first copies the controls into ClassData.MainData
 * through copyMainData and stops there if a field does not parse. Read, write and restart hand the
 * task callbacks that fill the text box, progress bar and label, and report a false return as a
 * closed port. The task is stopped before the configuration window opens and when the form closes.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace RS08Application
{
    /*---------------------------------------------------------------------------------------*/
    /*                                                                                       */
    /* frmXMain()                                                                            */
    /*                                                                                       */
    /*---------------------------------------------------------------------------------------*/
    public partial class frmXMain : Form
    {
        /// <summary>
        /// Created once with the form and reused by every button, so start and stop act on the same
        /// task.
        /// </summary>
        private ClassTaskInterface interfaceTask = new ClassTaskInterface();

        public frmXMain()
        {
            InitializeComponent();

            cbPorta.Items.AddRange(SerialPort.GetPortNames());
            // With no port found the combo stays empty and copyMainData later stores an empty port
            // name.
            if (cbPorta.Items.Count > 0)
                cbPorta.SelectedIndex = 0;
            // Index 2 is "9600" in the designer list; parity index 0 is NONE and stop-bit index 0
            // is ONE.
            cbBaud.SelectedIndex = 2;
            cbParity.SelectedIndex = 0;
            cbStopbit.SelectedIndex = 0;
        }

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* copyMainData()                                                                        */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        /// <summary>
        /// Copies the serial fields into ClassData.MainData. The parity and stop-bit combos are in
        /// the order of the Parity and StopBits values. Returns false when a field does not parse.
        /// </summary>
        private bool copyMainData()
        {
            try
            {
                ClassData.MainData.commType       = ClassData.CommType.COMM_TYPE_SERIAL;
                ClassData.MainData.serialPort     = cbPorta.Text;
                ClassData.MainData.serialBaudRate = int.Parse(cbBaud.Text);
                // Index 0, 1, 2 (NONE, ODD, EVEN) cast to Parity.None, Odd and Even; stop-bit
                // index 0 or 1 plus one gives StopBits.One or Two.
                ClassData.MainData.serialParity   = (Parity)cbParity.SelectedIndex;
                ClassData.MainData.serialStopBits = (StopBits)(cbStopbit.SelectedIndex + 1);
                // Text outside 0 to 255, or not a number, throws here after the earlier fields are
                // already written, so MainData ends up partly updated.
                ClassData.MainData.modbusDeviceID = byte.Parse(txtDevId.Text);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void portaFechada()
        {
            MessageBox.Show("Porta serial não está aberta", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnConectar_Click(object sender, EventArgs e)
        {
            // Settings are copied first so the task starts with the values now shown.
            if (!copyMainData()) return;
            this.interfaceTask.start(delegate (string fail)
            {
                // Only a non-null fail text reaches the user.
                if (fail != null)
                    MessageBox.Show(fail, "Falha");
            });
        }

        private void btnDesconectar_Click(object sender, EventArgs e)
        {
            this.interfaceTask.stop();
        }

        private void btnLer_Click(object sender, EventArgs e)
        {
            bool ok = this.interfaceTask.readStatus(delegate (ClassTaskInterface.ReadData data)
            {
                // Two columns: identity and reset counters on the left, system state on the right.
                string[] nomes = {
                    "MODO", "TIPO", "VERSAO", "CHIP ID",
                    "RESET SOFTWARE", "RESET WWDG", "RESET IWDG", "RESET POR/PDR",
                    "MODO SISTEMA", "MOTIVO RESET", "EXCECAO", "STACK POINTER",
                    "ENDERECO EXECUCAO", "RESET LOW POWER", "RESET OPTION BYTE", "" };
                string[] valores = {
                    data.devMode.ToString(), data.devType.ToString(), data.devVer.ToString(),
                    String.Format("0x{0:X8}", data.chipId),
                    data.sysSoftwareRstCnt.ToString(), data.sysWWatchdogRstCnt.ToString(),
                    data.sysIWatchdogRstCnt.ToString(), data.sysPORPDRRstCnt.ToString(),
                    data.sysDevMode.ToString(), data.sysResetReason.ToString(),
                    data.sysExceptionNumber.ToString(),
                    String.Format("0x{0:X8}", data.sysStackPointerAddr),
                    String.Format("0x{0:X8}", data.sysExecutionAddr),
                    data.sysLowPowerRstCnt.ToString(), data.sysOptionByteRstCnt.ToString(), "" };
                string texto = "";
                // Eight rows pair entry i on the left with entry i + 8 on the right; for i = 7 the
                // right name is empty, so that row has one column. Example row 0: "MODO" padded to
                // 15, ": ", its value padded to 13, then "MODO SISTEMA" padded to 17.
                for (int i = 0; i < 8; i++)
                {
                    texto += String.Format("{0,-15}: {1,-13}", nomes[i], valores[i]);
                    if (nomes[i + 8] != "")
                        texto += String.Format("{0,-17}: {1}", nomes[i + 8], valores[i + 8]);
                    texto += Environment.NewLine;
                }
                txtInfo.Text = texto;
            });
            if (!ok) portaFechada();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                bool ok = this.interfaceTask.writeFlash(dialog.FileName, delegate ()
                {
                    lblGravar.Text = "GRAVAÇÃO CONCLUÍDA";
                },
                delegate (ClassTaskInterface.StatusData data)
                {
                    // ProgressBar.Value throws outside Minimum to Maximum, 0 to 100 by default, so
                    // percent must stay in that range.
                    pbGravar.Value = data.percent;
                    // A writingNum of 0 shows only the image count; from 1 on the label names the
                    // image, its start address and its length.
                    if (data.writingNum == 0)
                        lblGravar.Text = String.Format("IMAGENS: {0}", data.binariesNum);
                    else
                        lblGravar.Text = String.Format("IMAGEM {0} DE {1} - ENDEREÇO 0x{2:X8} - TAMANHO {3} BYTES",
                                                       data.writingNum, data.binariesNum, data.binaryAddr, data.binaryLen);
                });
                if (!ok) portaFechada();
            }
        }

        private void btnReiniciar_Click(object sender, EventArgs e)
        {
            bool ok = this.interfaceTask.restartDevice(delegate ()
            {
                MessageBox.Show("Dispositivo reiniciado", "RS08");
            });
            if (!ok) portaFechada();
        }

        private void btnConfiguracoes_Click(object sender, EventArgs e)
        {
            // The configuration window opens its own Modbus task on the same port, so the
            // interface task lets the port go first.
            this.interfaceTask.stop();
            // If parsing fails here, the interface task has already been stopped and stays
            // stopped.
            if (!copyMainData()) return;
            using (frmConfiguration configuration = new frmConfiguration())
            {
                // ShowDialog blocks this window until the configuration window closes; the using
                // block then disposes it.
                configuration.ShowDialog(this);
            }
        }

        private void frmXMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the task so it is not left running after the window closes.
            this.interfaceTask.stop();
        }
    }
}
