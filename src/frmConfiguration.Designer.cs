namespace RS08Application
{
    partial class frmConfiguration
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtOfsetIC = new System.Windows.Forms.TextBox();
            this.txtOfsetVC = new System.Windows.Forms.TextBox();
            this.txtOfsetIB = new System.Windows.Forms.TextBox();
            this.txtOfsetVB = new System.Windows.Forms.TextBox();
            this.txtOfsetIA = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOfsetVA = new System.Windows.Forms.TextBox();
            this.dwupIA = new System.Windows.Forms.NumericUpDown();
            this.dwupIB = new System.Windows.Forms.NumericUpDown();
            this.dwupIC = new System.Windows.Forms.NumericUpDown();
            this.dwupVC = new System.Windows.Forms.NumericUpDown();
            this.dwupVB = new System.Windows.Forms.NumericUpDown();
            this.dwupVA = new System.Windows.Forms.NumericUpDown();
            this.dwupFQ = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ganhoFQ = new System.Windows.Forms.TextBox();
            this.btnCalibrarFQ = new System.Windows.Forms.Button();
            this.ganhoVA = new System.Windows.Forms.TextBox();
            this.btnCalibrarVA = new System.Windows.Forms.Button();
            this.ganhoIA = new System.Windows.Forms.TextBox();
            this.btnCalibrarIA = new System.Windows.Forms.Button();
            this.ganhoVB = new System.Windows.Forms.TextBox();
            this.btnCalibrarVB = new System.Windows.Forms.Button();
            this.ganhoIB = new System.Windows.Forms.TextBox();
            this.btnCalibrarIB = new System.Windows.Forms.Button();
            this.ganhoVC = new System.Windows.Forms.TextBox();
            this.btnCalibrarVC = new System.Windows.Forms.Button();
            this.ganhoIC = new System.Windows.Forms.TextBox();
            this.txtFQ = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtIC = new System.Windows.Forms.TextBox();
            this.txtVC = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtIB = new System.Windows.Forms.TextBox();
            this.txtVB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIA = new System.Windows.Forms.TextBox();
            this.txtVA = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.btnCalibrarIC = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSalvarSERIAL = new System.Windows.Forms.Button();
            this.cbDevId = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbStopbit = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbParity = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.mTrip = new System.Windows.Forms.MenuStrip();
            this.sTrip = new System.Windows.Forms.StatusStrip();
            this.stLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cbFaseTCC = new System.Windows.Forms.ComboBox();
            this.txtRelacaoTC = new System.Windows.Forms.TextBox();
            this.btnSalvarTC = new System.Windows.Forms.Button();
            this.cbFaseTCB = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbFaseTCA = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dwupIA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupIB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupVC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupVB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupFQ)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.sTrip.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtOfsetIC
            // 
            this.txtOfsetIC.Location = new System.Drawing.Point(487, 316);
            this.txtOfsetIC.Margin = new System.Windows.Forms.Padding(4);
            this.txtOfsetIC.Name = "txtOfsetIC";
            this.txtOfsetIC.ReadOnly = true;
            this.txtOfsetIC.Size = new System.Drawing.Size(107, 22);
            this.txtOfsetIC.TabIndex = 105;
            this.txtOfsetIC.Text = "0";
            this.txtOfsetIC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtOfsetVC
            // 
            this.txtOfsetVC.Location = new System.Drawing.Point(487, 283);
            this.txtOfsetVC.Margin = new System.Windows.Forms.Padding(4);
            this.txtOfsetVC.Name = "txtOfsetVC";
            this.txtOfsetVC.ReadOnly = true;
            this.txtOfsetVC.Size = new System.Drawing.Size(107, 22);
            this.txtOfsetVC.TabIndex = 104;
            this.txtOfsetVC.Text = "0";
            this.txtOfsetVC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtOfsetIB
            // 
            this.txtOfsetIB.Location = new System.Drawing.Point(487, 226);
            this.txtOfsetIB.Margin = new System.Windows.Forms.Padding(4);
            this.txtOfsetIB.Name = "txtOfsetIB";
            this.txtOfsetIB.ReadOnly = true;
            this.txtOfsetIB.Size = new System.Drawing.Size(107, 22);
            this.txtOfsetIB.TabIndex = 103;
            this.txtOfsetIB.Text = "0";
            this.txtOfsetIB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtOfsetVB
            // 
            this.txtOfsetVB.Location = new System.Drawing.Point(487, 194);
            this.txtOfsetVB.Margin = new System.Windows.Forms.Padding(4);
            this.txtOfsetVB.Name = "txtOfsetVB";
            this.txtOfsetVB.ReadOnly = true;
            this.txtOfsetVB.Size = new System.Drawing.Size(107, 22);
            this.txtOfsetVB.TabIndex = 102;
            this.txtOfsetVB.Text = "0";
            this.txtOfsetVB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtOfsetIA
            // 
            this.txtOfsetIA.Location = new System.Drawing.Point(487, 141);
            this.txtOfsetIA.Margin = new System.Windows.Forms.Padding(4);
            this.txtOfsetIA.Name = "txtOfsetIA";
            this.txtOfsetIA.ReadOnly = true;
            this.txtOfsetIA.Size = new System.Drawing.Size(107, 22);
            this.txtOfsetIA.TabIndex = 101;
            this.txtOfsetIA.Text = "0";
            this.txtOfsetIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(505, 35);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 17);
            this.label10.TabIndex = 100;
            this.label10.Text = "OFFSET";
            // 
            // txtOfsetVA
            // 
            this.txtOfsetVA.Location = new System.Drawing.Point(487, 108);
            this.txtOfsetVA.Margin = new System.Windows.Forms.Padding(4);
            this.txtOfsetVA.Name = "txtOfsetVA";
            this.txtOfsetVA.ReadOnly = true;
            this.txtOfsetVA.Size = new System.Drawing.Size(107, 22);
            this.txtOfsetVA.TabIndex = 99;
            this.txtOfsetVA.Text = "0";
            this.txtOfsetVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dwupIA
            // 
            this.dwupIA.Location = new System.Drawing.Point(169, 138);
            this.dwupIA.Margin = new System.Windows.Forms.Padding(4);
            this.dwupIA.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.dwupIA.Name = "dwupIA";
            this.dwupIA.Size = new System.Drawing.Size(107, 22);
            this.dwupIA.TabIndex = 97;
            this.dwupIA.ValueChanged += new System.EventHandler(this.dwupIA_ValueChanged);
            // 
            // dwupIB
            // 
            this.dwupIB.Location = new System.Drawing.Point(170, 224);
            this.dwupIB.Margin = new System.Windows.Forms.Padding(4);
            this.dwupIB.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.dwupIB.Name = "dwupIB";
            this.dwupIB.Size = new System.Drawing.Size(107, 22);
            this.dwupIB.TabIndex = 96;
            this.dwupIB.ValueChanged += new System.EventHandler(this.dwupIB_ValueChanged);
            // 
            // dwupIC
            // 
            this.dwupIC.Location = new System.Drawing.Point(169, 311);
            this.dwupIC.Margin = new System.Windows.Forms.Padding(4);
            this.dwupIC.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.dwupIC.Name = "dwupIC";
            this.dwupIC.Size = new System.Drawing.Size(107, 22);
            this.dwupIC.TabIndex = 95;
            this.dwupIC.ValueChanged += new System.EventHandler(this.dwupIC_ValueChanged);
            // 
            // dwupVC
            // 
            this.dwupVC.Location = new System.Drawing.Point(169, 279);
            this.dwupVC.Margin = new System.Windows.Forms.Padding(4);
            this.dwupVC.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.dwupVC.Name = "dwupVC";
            this.dwupVC.Size = new System.Drawing.Size(107, 22);
            this.dwupVC.TabIndex = 94;
            this.dwupVC.ValueChanged += new System.EventHandler(this.dwupVC_ValueChanged);
            // 
            // dwupVB
            // 
            this.dwupVB.Location = new System.Drawing.Point(170, 192);
            this.dwupVB.Margin = new System.Windows.Forms.Padding(4);
            this.dwupVB.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.dwupVB.Name = "dwupVB";
            this.dwupVB.Size = new System.Drawing.Size(107, 22);
            this.dwupVB.TabIndex = 93;
            this.dwupVB.ValueChanged += new System.EventHandler(this.dwupVB_ValueChanged);
            // 
            // dwupVA
            // 
            this.dwupVA.Location = new System.Drawing.Point(170, 106);
            this.dwupVA.Margin = new System.Windows.Forms.Padding(4);
            this.dwupVA.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.dwupVA.Name = "dwupVA";
            this.dwupVA.Size = new System.Drawing.Size(107, 22);
            this.dwupVA.TabIndex = 92;
            this.dwupVA.ValueChanged += new System.EventHandler(this.dwupVA_ValueChanged);
            // 
            // dwupFQ
            // 
            this.dwupFQ.Location = new System.Drawing.Point(169, 56);
            this.dwupFQ.Margin = new System.Windows.Forms.Padding(4);
            this.dwupFQ.Maximum = new decimal(new int[] { 32766, 0, 0, 0 });
            this.dwupFQ.Minimum = new decimal(new int[] { 32766, 0, 0, -2147483648 });
            this.dwupFQ.Name = "dwupFQ";
            this.dwupFQ.Size = new System.Drawing.Size(108, 22);
            this.dwupFQ.TabIndex = 91;
            this.dwupFQ.ValueChanged += new System.EventHandler(this.dwupFQ_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(310, 35);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 17);
            this.label9.TabIndex = 90;
            this.label9.Text = "AJUSTE";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(183, 35);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 17);
            this.label8.TabIndex = 89;
            this.label8.Text = "GANHO";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(73, 35);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 17);
            this.label7.TabIndex = 88;
            this.label7.Text = "LEITURA";
            // 
            // ganhoFQ
            // 
            this.ganhoFQ.Location = new System.Drawing.Point(285, 55);
            this.ganhoFQ.Margin = new System.Windows.Forms.Padding(4);
            this.ganhoFQ.Name = "ganhoFQ";
            this.ganhoFQ.Size = new System.Drawing.Size(107, 22);
            this.ganhoFQ.TabIndex = 87;
            // 
            // btnCalibrarFQ
            // 
            this.btnCalibrarFQ.Location = new System.Drawing.Point(401, 54);
            this.btnCalibrarFQ.Margin = new System.Windows.Forms.Padding(4);
            this.btnCalibrarFQ.Name = "btnCalibrarFQ";
            this.btnCalibrarFQ.Size = new System.Drawing.Size(72, 28);
            this.btnCalibrarFQ.TabIndex = 86;
            this.btnCalibrarFQ.Text = "calibrar";
            this.btnCalibrarFQ.UseVisualStyleBackColor = true;
            this.btnCalibrarFQ.Click += new System.EventHandler(this.btnCalibrarFQ_Click);
            // 
            // ganhoVA
            // 
            this.ganhoVA.Location = new System.Drawing.Point(285, 107);
            this.ganhoVA.Margin = new System.Windows.Forms.Padding(4);
            this.ganhoVA.Name = "ganhoVA";
            this.ganhoVA.Size = new System.Drawing.Size(107, 22);
            this.ganhoVA.TabIndex = 85;
            // 
            // btnCalibrarVA
            // 
            this.btnCalibrarVA.Location = new System.Drawing.Point(401, 106);
            this.btnCalibrarVA.Margin = new System.Windows.Forms.Padding(4);
            this.btnCalibrarVA.Name = "btnCalibrarVA";
            this.btnCalibrarVA.Size = new System.Drawing.Size(72, 28);
            this.btnCalibrarVA.TabIndex = 84;
            this.btnCalibrarVA.Text = "calibrar";
            this.btnCalibrarVA.UseVisualStyleBackColor = true;
            this.btnCalibrarVA.Click += new System.EventHandler(this.btnCalibrarVA_Click);
            // 
            // ganhoIA
            // 
            this.ganhoIA.Location = new System.Drawing.Point(285, 140);
            this.ganhoIA.Margin = new System.Windows.Forms.Padding(4);
            this.ganhoIA.Name = "ganhoIA";
            this.ganhoIA.Size = new System.Drawing.Size(107, 22);
            this.ganhoIA.TabIndex = 83;
            // 
            // btnCalibrarIA
            // 
            this.btnCalibrarIA.Location = new System.Drawing.Point(401, 139);
            this.btnCalibrarIA.Margin = new System.Windows.Forms.Padding(4);
            this.btnCalibrarIA.Name = "btnCalibrarIA";
            this.btnCalibrarIA.Size = new System.Drawing.Size(72, 28);
            this.btnCalibrarIA.TabIndex = 82;
            this.btnCalibrarIA.Text = "calibrar";
            this.btnCalibrarIA.UseVisualStyleBackColor = true;
            this.btnCalibrarIA.Click += new System.EventHandler(this.btnCalibrarIA_Click);
            // 
            // ganhoVB
            // 
            this.ganhoVB.Location = new System.Drawing.Point(285, 193);
            this.ganhoVB.Margin = new System.Windows.Forms.Padding(4);
            this.ganhoVB.Name = "ganhoVB";
            this.ganhoVB.Size = new System.Drawing.Size(107, 22);
            this.ganhoVB.TabIndex = 81;
            // 
            // btnCalibrarVB
            // 
            this.btnCalibrarVB.Location = new System.Drawing.Point(401, 192);
            this.btnCalibrarVB.Margin = new System.Windows.Forms.Padding(4);
            this.btnCalibrarVB.Name = "btnCalibrarVB";
            this.btnCalibrarVB.Size = new System.Drawing.Size(72, 28);
            this.btnCalibrarVB.TabIndex = 80;
            this.btnCalibrarVB.Text = "calibrar";
            this.btnCalibrarVB.UseVisualStyleBackColor = true;
            this.btnCalibrarVB.Click += new System.EventHandler(this.btnCalibrarVB_Click);
            // 
            // ganhoIB
            // 
            this.ganhoIB.Location = new System.Drawing.Point(285, 226);
            this.ganhoIB.Margin = new System.Windows.Forms.Padding(4);
            this.ganhoIB.Name = "ganhoIB";
            this.ganhoIB.Size = new System.Drawing.Size(107, 22);
            this.ganhoIB.TabIndex = 79;
            // 
            // btnCalibrarIB
            // 
            this.btnCalibrarIB.Location = new System.Drawing.Point(401, 224);
            this.btnCalibrarIB.Margin = new System.Windows.Forms.Padding(4);
            this.btnCalibrarIB.Name = "btnCalibrarIB";
            this.btnCalibrarIB.Size = new System.Drawing.Size(72, 28);
            this.btnCalibrarIB.TabIndex = 78;
            this.btnCalibrarIB.Text = "calibrar";
            this.btnCalibrarIB.UseVisualStyleBackColor = true;
            this.btnCalibrarIB.Click += new System.EventHandler(this.btnCalibrarIB_Click);
            // 
            // ganhoVC
            // 
            this.ganhoVC.Location = new System.Drawing.Point(285, 280);
            this.ganhoVC.Margin = new System.Windows.Forms.Padding(4);
            this.ganhoVC.Name = "ganhoVC";
            this.ganhoVC.Size = new System.Drawing.Size(107, 22);
            this.ganhoVC.TabIndex = 77;
            // 
            // btnCalibrarVC
            // 
            this.btnCalibrarVC.Location = new System.Drawing.Point(401, 279);
            this.btnCalibrarVC.Margin = new System.Windows.Forms.Padding(4);
            this.btnCalibrarVC.Name = "btnCalibrarVC";
            this.btnCalibrarVC.Size = new System.Drawing.Size(72, 28);
            this.btnCalibrarVC.TabIndex = 76;
            this.btnCalibrarVC.Text = "calibrar";
            this.btnCalibrarVC.UseVisualStyleBackColor = true;
            this.btnCalibrarVC.Click += new System.EventHandler(this.btnCalibrarVC_Click);
            // 
            // ganhoIC
            // 
            this.ganhoIC.Location = new System.Drawing.Point(285, 314);
            this.ganhoIC.Margin = new System.Windows.Forms.Padding(4);
            this.ganhoIC.Name = "ganhoIC";
            this.ganhoIC.Size = new System.Drawing.Size(107, 22);
            this.ganhoIC.TabIndex = 75;
            // 
            // txtFQ
            // 
            this.txtFQ.Location = new System.Drawing.Point(53, 55);
            this.txtFQ.Margin = new System.Windows.Forms.Padding(4);
            this.txtFQ.Name = "txtFQ";
            this.txtFQ.ReadOnly = true;
            this.txtFQ.Size = new System.Drawing.Size(107, 22);
            this.txtFQ.TabIndex = 74;
            this.txtFQ.Text = "0";
            this.txtFQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 55);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 17);
            this.label6.TabIndex = 73;
            this.label6.Text = "FQ";
            // 
            // txtIC
            // 
            this.txtIC.Location = new System.Drawing.Point(53, 312);
            this.txtIC.Margin = new System.Windows.Forms.Padding(4);
            this.txtIC.Name = "txtIC";
            this.txtIC.ReadOnly = true;
            this.txtIC.Size = new System.Drawing.Size(107, 22);
            this.txtIC.TabIndex = 72;
            this.txtIC.Text = "0";
            this.txtIC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtVC
            // 
            this.txtVC.Location = new System.Drawing.Point(53, 280);
            this.txtVC.Margin = new System.Windows.Forms.Padding(4);
            this.txtVC.Name = "txtVC";
            this.txtVC.ReadOnly = true;
            this.txtVC.Size = new System.Drawing.Size(107, 22);
            this.txtVC.TabIndex = 71;
            this.txtVC.Text = "0";
            this.txtVC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 316);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 17);
            this.label4.TabIndex = 70;
            this.label4.Text = "IC";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 284);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 17);
            this.label5.TabIndex = 69;
            this.label5.Text = "VC";
            // 
            // txtIB
            // 
            this.txtIB.Location = new System.Drawing.Point(53, 224);
            this.txtIB.Margin = new System.Windows.Forms.Padding(4);
            this.txtIB.Name = "txtIB";
            this.txtIB.ReadOnly = true;
            this.txtIB.Size = new System.Drawing.Size(107, 22);
            this.txtIB.TabIndex = 68;
            this.txtIB.Text = "0";
            this.txtIB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtVB
            // 
            this.txtVB.Location = new System.Drawing.Point(53, 192);
            this.txtVB.Margin = new System.Windows.Forms.Padding(4);
            this.txtVB.Name = "txtVB";
            this.txtVB.ReadOnly = true;
            this.txtVB.Size = new System.Drawing.Size(107, 22);
            this.txtVB.TabIndex = 67;
            this.txtVB.Text = "0";
            this.txtVB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 227);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 17);
            this.label1.TabIndex = 66;
            this.label1.Text = "IB";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 195);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 17);
            this.label3.TabIndex = 65;
            this.label3.Text = "VB";
            // 
            // txtIA
            // 
            this.txtIA.Location = new System.Drawing.Point(53, 138);
            this.txtIA.Margin = new System.Windows.Forms.Padding(4);
            this.txtIA.Name = "txtIA";
            this.txtIA.ReadOnly = true;
            this.txtIA.Size = new System.Drawing.Size(107, 22);
            this.txtIA.TabIndex = 64;
            this.txtIA.Text = "0";
            this.txtIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtVA
            // 
            this.txtVA.Location = new System.Drawing.Point(53, 106);
            this.txtVA.Margin = new System.Windows.Forms.Padding(4);
            this.txtVA.Name = "txtVA";
            this.txtVA.ReadOnly = true;
            this.txtVA.Size = new System.Drawing.Size(107, 22);
            this.txtVA.TabIndex = 63;
            this.txtVA.Text = "0";
            this.txtVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 141);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 17);
            this.label2.TabIndex = 62;
            this.label2.Text = "IA";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(17, 109);
            this.lbl1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(26, 17);
            this.lbl1.TabIndex = 61;
            this.lbl1.Text = "VA";
            // 
            // btnCalibrarIC
            // 
            this.btnCalibrarIC.Location = new System.Drawing.Point(401, 312);
            this.btnCalibrarIC.Margin = new System.Windows.Forms.Padding(4);
            this.btnCalibrarIC.Name = "btnCalibrarIC";
            this.btnCalibrarIC.Size = new System.Drawing.Size(72, 28);
            this.btnCalibrarIC.TabIndex = 60;
            this.btnCalibrarIC.Text = "calibrar";
            this.btnCalibrarIC.UseVisualStyleBackColor = true;
            this.btnCalibrarIC.Click += new System.EventHandler(this.btnCalibrarIC_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ganhoVA);
            this.groupBox1.Controls.Add(this.txtOfsetIC);
            this.groupBox1.Controls.Add(this.btnCalibrarIC);
            this.groupBox1.Controls.Add(this.txtOfsetVC);
            this.groupBox1.Controls.Add(this.lbl1);
            this.groupBox1.Controls.Add(this.txtOfsetIB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtOfsetVB);
            this.groupBox1.Controls.Add(this.txtVA);
            this.groupBox1.Controls.Add(this.txtOfsetIA);
            this.groupBox1.Controls.Add(this.txtIA);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtOfsetVA);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtVB);
            this.groupBox1.Controls.Add(this.dwupIA);
            this.groupBox1.Controls.Add(this.txtIB);
            this.groupBox1.Controls.Add(this.dwupIB);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dwupIC);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dwupVC);
            this.groupBox1.Controls.Add(this.txtVC);
            this.groupBox1.Controls.Add(this.dwupVB);
            this.groupBox1.Controls.Add(this.txtIC);
            this.groupBox1.Controls.Add(this.dwupVA);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dwupFQ);
            this.groupBox1.Controls.Add(this.txtFQ);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.ganhoIC);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.btnCalibrarVC);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.ganhoVC);
            this.groupBox1.Controls.Add(this.ganhoFQ);
            this.groupBox1.Controls.Add(this.btnCalibrarIB);
            this.groupBox1.Controls.Add(this.btnCalibrarFQ);
            this.groupBox1.Controls.Add(this.ganhoIB);
            this.groupBox1.Controls.Add(this.btnCalibrarVB);
            this.groupBox1.Controls.Add(this.btnCalibrarVA);
            this.groupBox1.Controls.Add(this.ganhoVB);
            this.groupBox1.Controls.Add(this.ganhoIA);
            this.groupBox1.Controls.Add(this.btnCalibrarIA);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(623, 355);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CALIBRAÇÃO";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSalvarSERIAL);
            this.groupBox2.Controls.Add(this.cbDevId);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.cbStopbit);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.cbParity);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.cbBaud);
            this.groupBox2.Location = new System.Drawing.Point(13, 488);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(622, 113);
            this.groupBox2.TabIndex = 107;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PARAMETROS SERIAL";
            // 
            // btnSalvarSERIAL
            // 
            this.btnSalvarSERIAL.Location = new System.Drawing.Point(486, 53);
            this.btnSalvarSERIAL.Name = "btnSalvarSERIAL";
            this.btnSalvarSERIAL.Size = new System.Drawing.Size(107, 30);
            this.btnSalvarSERIAL.TabIndex = 74;
            this.btnSalvarSERIAL.Text = "SALVAR";
            this.btnSalvarSERIAL.UseVisualStyleBackColor = true;
            this.btnSalvarSERIAL.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // cbDevId
            // 
            this.cbDevId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDevId.Location = new System.Drawing.Point(24, 59);
            this.cbDevId.Margin = new System.Windows.Forms.Padding(4);
            this.cbDevId.Name = "cbDevId";
            this.cbDevId.Size = new System.Drawing.Size(97, 24);
            this.cbDevId.TabIndex = 80;
            this.cbDevId.Text = "1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 17);
            this.label11.TabIndex = 79;
            this.label11.Text = "ID MODBUS";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(386, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 17);
            this.label12.TabIndex = 77;
            this.label12.Text = "STOP";
            // 
            // cbStopbit
            // 
            this.cbStopbit.FormattingEnabled = true;
            this.cbStopbit.Items.AddRange(new object[] {
            "ONE",
            "TWO"});
            this.cbStopbit.Location = new System.Drawing.Point(370, 57);
            this.cbStopbit.Name = "cbStopbit";
            this.cbStopbit.Size = new System.Drawing.Size(95, 24);
            this.cbStopbit.TabIndex = 76;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(287, 37);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 17);
            this.label13.TabIndex = 75;
            this.label13.Text = "PARITY";
            // 
            // cbParity
            // 
            this.cbParity.FormattingEnabled = true;
            this.cbParity.Items.AddRange(new object[] {
            "NONE",
            "ODD",
            "EVEN"});
            this.cbParity.Location = new System.Drawing.Point(269, 57);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new System.Drawing.Size(95, 24);
            this.cbParity.TabIndex = 74;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(195, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 17);
            this.label14.TabIndex = 73;
            this.label14.Text = "BAUD";
            // 
            // cbBaud
            // 
            this.cbBaud.FormattingEnabled = true;
            this.cbBaud.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600"});
            this.cbBaud.Location = new System.Drawing.Point(169, 57);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(94, 24);
            this.cbBaud.TabIndex = 72;
            // 
            // mTrip
            // 
            this.mTrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mTrip.Location = new System.Drawing.Point(0, 0);
            this.mTrip.Name = "mTrip";
            this.mTrip.Size = new System.Drawing.Size(650, 24);
            this.mTrip.TabIndex = 108;
            this.mTrip.Text = "mStrip";
            // 
            // sTrip
            // 
            this.sTrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.sTrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stLabel});
            this.sTrip.Location = new System.Drawing.Point(0, 620);
            this.sTrip.Name = "sTrip";
            this.sTrip.Size = new System.Drawing.Size(650, 26);
            this.sTrip.TabIndex = 109;
            this.sTrip.Text = "...";
            // 
            // stLabel
            // 
            this.stLabel.Name = "stLabel";
            this.stLabel.Size = new System.Drawing.Size(18, 20);
            this.stLabel.Text = "...";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.cbFaseTCC);
            this.groupBox3.Controls.Add(this.txtRelacaoTC);
            this.groupBox3.Controls.Add(this.btnSalvarTC);
            this.groupBox3.Controls.Add(this.cbFaseTCB);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.cbFaseTCA);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Location = new System.Drawing.Point(12, 374);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(621, 106);
            this.groupBox3.TabIndex = 108;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "PARAMETROS TC";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(368, 39);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(78, 17);
            this.label16.TabIndex = 85;
            this.label16.Text = "FASE TC C";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(267, 39);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(78, 17);
            this.label15.TabIndex = 84;
            this.label15.Text = "FASE TC B";
            // 
            // cbFaseTCC
            // 
            this.cbFaseTCC.FormattingEnabled = true;
            this.cbFaseTCC.Items.AddRange(new object[] {
            "NORMAL",
            "INVERTE"});
            this.cbFaseTCC.Location = new System.Drawing.Point(371, 59);
            this.cbFaseTCC.Name = "cbFaseTCC";
            this.cbFaseTCC.Size = new System.Drawing.Size(95, 24);
            this.cbFaseTCC.TabIndex = 83;
            // 
            // txtRelacaoTC
            // 
            this.txtRelacaoTC.Location = new System.Drawing.Point(25, 59);
            this.txtRelacaoTC.Margin = new System.Windows.Forms.Padding(4);
            this.txtRelacaoTC.Name = "txtRelacaoTC";
            this.txtRelacaoTC.Size = new System.Drawing.Size(97, 22);
            this.txtRelacaoTC.TabIndex = 82;
            // 
            // btnSalvarTC
            // 
            this.btnSalvarTC.Location = new System.Drawing.Point(487, 53);
            this.btnSalvarTC.Name = "btnSalvarTC";
            this.btnSalvarTC.Size = new System.Drawing.Size(107, 30);
            this.btnSalvarTC.TabIndex = 74;
            this.btnSalvarTC.Text = "SALVAR";
            this.btnSalvarTC.UseVisualStyleBackColor = true;
            this.btnSalvarTC.Click += new System.EventHandler(this.btnSalvarTC_Click);
            // 
            // cbFaseTCB
            // 
            this.cbFaseTCB.FormattingEnabled = true;
            this.cbFaseTCB.Items.AddRange(new object[] {
            "NORMAL",
            "INVERTE"});
            this.cbFaseTCB.Location = new System.Drawing.Point(270, 59);
            this.cbFaseTCB.Name = "cbFaseTCB";
            this.cbFaseTCB.Size = new System.Drawing.Size(95, 24);
            this.cbFaseTCB.TabIndex = 76;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(167, 39);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(78, 17);
            this.label17.TabIndex = 75;
            this.label17.Text = "FASE TC A";
            // 
            // cbFaseTCA
            // 
            this.cbFaseTCA.FormattingEnabled = true;
            this.cbFaseTCA.Items.AddRange(new object[] {
            "NORMAL",
            "INVERTE"});
            this.cbFaseTCA.Location = new System.Drawing.Point(169, 59);
            this.cbFaseTCA.Name = "cbFaseTCA";
            this.cbFaseTCA.Size = new System.Drawing.Size(95, 24);
            this.cbFaseTCA.TabIndex = 74;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(22, 39);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 17);
            this.label18.TabIndex = 73;
            this.label18.Text = "RELAÇÃO TC";
            // 
            // frmConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 646);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.sTrip);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mTrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.mTrip;
            this.MaximizeBox = false;
            this.Name = "frmConfiguration";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RS08 Configurações";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfiguration_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dwupIA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupIB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupVC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupVB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwupFQ)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.sTrip.ResumeLayout(false);
            this.sTrip.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtOfsetIC;
        private System.Windows.Forms.TextBox txtOfsetVC;
        private System.Windows.Forms.TextBox txtOfsetIB;
        private System.Windows.Forms.TextBox txtOfsetVB;
        private System.Windows.Forms.TextBox txtOfsetIA;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtOfsetVA;
        private System.Windows.Forms.NumericUpDown dwupIA;
        private System.Windows.Forms.NumericUpDown dwupIB;
        private System.Windows.Forms.NumericUpDown dwupIC;
        private System.Windows.Forms.NumericUpDown dwupVC;
        private System.Windows.Forms.NumericUpDown dwupVB;
        private System.Windows.Forms.NumericUpDown dwupVA;
        private System.Windows.Forms.NumericUpDown dwupFQ;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ganhoFQ;
        private System.Windows.Forms.Button btnCalibrarFQ;
        private System.Windows.Forms.TextBox ganhoVA;
        private System.Windows.Forms.Button btnCalibrarVA;
        private System.Windows.Forms.TextBox ganhoIA;
        private System.Windows.Forms.Button btnCalibrarIA;
        private System.Windows.Forms.TextBox ganhoVB;
        private System.Windows.Forms.Button btnCalibrarVB;
        private System.Windows.Forms.TextBox ganhoIB;
        private System.Windows.Forms.Button btnCalibrarIB;
        private System.Windows.Forms.TextBox ganhoVC;
        private System.Windows.Forms.Button btnCalibrarVC;
        private System.Windows.Forms.TextBox ganhoIC;
        private System.Windows.Forms.TextBox txtFQ;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtIC;
        private System.Windows.Forms.TextBox txtVC;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtIB;
        private System.Windows.Forms.TextBox txtVB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtIA;
        private System.Windows.Forms.TextBox txtVA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Button btnCalibrarIC;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSalvarSERIAL;
        private System.Windows.Forms.TextBox cbDevId;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbStopbit;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbParity;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbBaud;
        private System.Windows.Forms.MenuStrip mTrip;
        private System.Windows.Forms.StatusStrip sTrip;
        private System.Windows.Forms.ToolStripStatusLabel stLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSalvarTC;
        private System.Windows.Forms.ComboBox cbFaseTCB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbFaseTCA;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbFaseTCC;
        private System.Windows.Forms.TextBox txtRelacaoTC;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
    }
}
