namespace FusionAnalyser
{
    partial class FormmRNAseqOptions
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormmRNAseqOptions));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNTthreshold = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioNno = new System.Windows.Forms.RadioButton();
            this.radioNyes = new System.Windows.Forms.RadioButton();
            this.txtHitsThreshold = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.radioHitsYes = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioHitsNo = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.radioHomologyNo = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtHomologyContinuityGain = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHomologyMatchGain = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHomologyMismatchMalus = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHomologyIndelMalus = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHomologyThreshold = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.radioHomologyYes = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtSAME_CHR_SplitAlignCount = new System.Windows.Forms.TextBox();
            this.txtSAME_CHR_SplitAlignFilter = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtSAME_CHRContinuityGain = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSAME_CHRMatchGain = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSAME_CHRMismatchMalus = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSAME_CHRIndelMalus = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSAME_CHR_filter = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.radioSAME_CHR_No = new System.Windows.Forms.RadioButton();
            this.radioSAME_CHR_Yes = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtArcThickness = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.radioShowCircularDiagram_No = new System.Windows.Forms.RadioButton();
            this.radioShowCircularDiagram_Yes = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkHALF_MAPPED = new System.Windows.Forms.CheckBox();
            this.chkSAME_CHR_DIFF_GENES = new System.Windows.Forms.CheckBox();
            this.chkDIFF_CHR_DIFF_GENES = new System.Windows.Forms.CheckBox();
            this.chkDIFF_CHR_UNK_EXON = new System.Windows.Forms.CheckBox();
            this.chkSAME_CHR_SAME_GENE = new System.Windows.Forms.CheckBox();
            this.chkSAME_CHR_UNK_EXON = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lblApriori = new System.Windows.Forms.Label();
            this.btnApriori = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.radioAprioriNo = new System.Windows.Forms.RadioButton();
            this.radioAprioriYes = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.txtMQualityThreshold = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.radioMQualityNo = new System.Windows.Forms.RadioButton();
            this.radioMQualityYes = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.txtRQthresholdQuality = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtRQthresholdBases = new System.Windows.Forms.TextBox();
            this.radioReadQualityNo = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.radioReadQualityYes = new System.Windows.Forms.RadioButton();
            this.radioDIFF_CHR_Yes = new System.Windows.Forms.RadioButton();
            this.radioDIFF_CHR_No = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtDIFF_CHR_filter = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtDIFF_CHRIndelMalus = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtDIFF_CHRMismatchMalus = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDIFF_CHRMatchGain = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDIFF_CHR_SplitAlignFilter = new System.Windows.Forms.TextBox();
            this.txtDIFF_CHR_SplitAlignCount = new System.Windows.Forms.TextBox();
            this.txtDIFF_CHRContinuityGain = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBoxJunctionProjection = new System.Windows.Forms.GroupBox();
            this.txtJPMdepth = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.radioJPMNo = new System.Windows.Forms.RadioButton();
            this.radioJPMYes = new System.Windows.Forms.RadioButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.radioMemorySparingNo = new System.Windows.Forms.RadioButton();
            this.radioMemorySparingYes = new System.Windows.Forms.RadioButton();
            this.groupBoxAlternativeAlignments = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.radioAlternativeAlignmentsNo = new System.Windows.Forms.RadioButton();
            this.radioAlternativeAlignmentsYes = new System.Windows.Forms.RadioButton();
            this.groupBoxCigarFilter = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.radioCigarNO = new System.Windows.Forms.RadioButton();
            this.radioCigarYES = new System.Windows.Forms.RadioButton();
            this.groupboxHLAfilter = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.radioHLANo = new System.Windows.Forms.RadioButton();
            this.radioHLAYes = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBoxJunctionProjection.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBoxAlternativeAlignments.SuspendLayout();
            this.groupBoxCigarFilter.SuspendLayout();
            this.groupboxHLAfilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNTthreshold);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radioNno);
            this.groupBox1.Controls.Add(this.radioNyes);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox1.Location = new System.Drawing.Point(12, 141);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 107);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "N filter";
            // 
            // txtNTthreshold
            // 
            this.txtNTthreshold.Location = new System.Drawing.Point(163, 70);
            this.txtNTthreshold.Name = "txtNTthreshold";
            this.txtNTthreshold.Size = new System.Drawing.Size(41, 20);
            this.txtNTthreshold.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(6, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "N threshold filter (Integer, >=)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Apply N filter ?";
            // 
            // radioNno
            // 
            this.radioNno.AutoSize = true;
            this.radioNno.ForeColor = System.Drawing.Color.White;
            this.radioNno.Location = new System.Drawing.Point(163, 42);
            this.radioNno.Name = "radioNno";
            this.radioNno.Size = new System.Drawing.Size(39, 17);
            this.radioNno.TabIndex = 1;
            this.radioNno.TabStop = true;
            this.radioNno.Text = "No";
            this.radioNno.UseVisualStyleBackColor = true;
            this.radioNno.CheckedChanged += new System.EventHandler(this.radioNno_CheckedChanged);
            // 
            // radioNyes
            // 
            this.radioNyes.AutoSize = true;
            this.radioNyes.ForeColor = System.Drawing.Color.White;
            this.radioNyes.Location = new System.Drawing.Point(163, 19);
            this.radioNyes.Name = "radioNyes";
            this.radioNyes.Size = new System.Drawing.Size(43, 17);
            this.radioNyes.TabIndex = 0;
            this.radioNyes.TabStop = true;
            this.radioNyes.Text = "Yes";
            this.radioNyes.UseVisualStyleBackColor = true;
            this.radioNyes.CheckedChanged += new System.EventHandler(this.radioNyes_CheckedChanged);
            // 
            // txtHitsThreshold
            // 
            this.txtHitsThreshold.Location = new System.Drawing.Point(163, 69);
            this.txtHitsThreshold.Name = "txtHitsThreshold";
            this.txtHitsThreshold.Size = new System.Drawing.Size(41, 20);
            this.txtHitsThreshold.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(6, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(153, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Hits threshold filter (Integer, >=)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(6, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Apply Hits threshold filter ?";
            // 
            // radioHitsYes
            // 
            this.radioHitsYes.AutoSize = true;
            this.radioHitsYes.ForeColor = System.Drawing.Color.White;
            this.radioHitsYes.Location = new System.Drawing.Point(163, 18);
            this.radioHitsYes.Name = "radioHitsYes";
            this.radioHitsYes.Size = new System.Drawing.Size(43, 17);
            this.radioHitsYes.TabIndex = 0;
            this.radioHitsYes.TabStop = true;
            this.radioHitsYes.Text = "Yes";
            this.radioHitsYes.UseVisualStyleBackColor = true;
            this.radioHitsYes.CheckedChanged += new System.EventHandler(this.radioHitsYes_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtHitsThreshold);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.radioHitsNo);
            this.groupBox2.Controls.Add(this.radioHitsYes);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox2.Location = new System.Drawing.Point(12, 271);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 107);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Hits threshold filter";
            // 
            // radioHitsNo
            // 
            this.radioHitsNo.AutoSize = true;
            this.radioHitsNo.ForeColor = System.Drawing.Color.White;
            this.radioHitsNo.Location = new System.Drawing.Point(163, 41);
            this.radioHitsNo.Name = "radioHitsNo";
            this.radioHitsNo.Size = new System.Drawing.Size(39, 17);
            this.radioHitsNo.TabIndex = 1;
            this.radioHitsNo.TabStop = true;
            this.radioHitsNo.Text = "No";
            this.radioHitsNo.UseVisualStyleBackColor = true;
            this.radioHitsNo.CheckedChanged += new System.EventHandler(this.radioHitsNo_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(6, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(161, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Homology threshold (Double, >=)";
            // 
            // radioHomologyNo
            // 
            this.radioHomologyNo.AutoSize = true;
            this.radioHomologyNo.ForeColor = System.Drawing.Color.White;
            this.radioHomologyNo.Location = new System.Drawing.Point(165, 41);
            this.radioHomologyNo.Name = "radioHomologyNo";
            this.radioHomologyNo.Size = new System.Drawing.Size(39, 17);
            this.radioHomologyNo.TabIndex = 1;
            this.radioHomologyNo.TabStop = true;
            this.radioHomologyNo.Text = "No";
            this.radioHomologyNo.UseVisualStyleBackColor = true;
            this.radioHomologyNo.CheckedChanged += new System.EventHandler(this.radioHomologyNo_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtHomologyContinuityGain);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtHomologyMatchGain);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txtHomologyMismatchMalus);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtHomologyIndelMalus);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtHomologyThreshold);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.radioHomologyNo);
            this.groupBox3.Controls.Add(this.radioHomologyYes);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox3.Location = new System.Drawing.Point(253, 397);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(220, 207);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Homology filter alignment parameters";
            // 
            // txtHomologyContinuityGain
            // 
            this.txtHomologyContinuityGain.Location = new System.Drawing.Point(165, 171);
            this.txtHomologyContinuityGain.Name = "txtHomologyContinuityGain";
            this.txtHomologyContinuityGain.Size = new System.Drawing.Size(41, 20);
            this.txtHomologyContinuityGain.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(6, 174);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(148, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Hom. Continuity Gain (Integer)";
            // 
            // txtHomologyMatchGain
            // 
            this.txtHomologyMatchGain.Location = new System.Drawing.Point(165, 145);
            this.txtHomologyMatchGain.Name = "txtHomologyMatchGain";
            this.txtHomologyMatchGain.Size = new System.Drawing.Size(41, 20);
            this.txtHomologyMatchGain.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(6, 147);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(132, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Hom. Match Gain (Integer)";
            // 
            // txtHomologyMismatchMalus
            // 
            this.txtHomologyMismatchMalus.Location = new System.Drawing.Point(165, 119);
            this.txtHomologyMismatchMalus.Name = "txtHomologyMismatchMalus";
            this.txtHomologyMismatchMalus.Size = new System.Drawing.Size(41, 20);
            this.txtHomologyMismatchMalus.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(6, 122);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(153, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Hom. Mismatch Malus (Integer)";
            // 
            // txtHomologyIndelMalus
            // 
            this.txtHomologyIndelMalus.Location = new System.Drawing.Point(165, 93);
            this.txtHomologyIndelMalus.Name = "txtHomologyIndelMalus";
            this.txtHomologyIndelMalus.Size = new System.Drawing.Size(41, 20);
            this.txtHomologyIndelMalus.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(7, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Hom. Indel Malus (Integer)";
            // 
            // txtHomologyThreshold
            // 
            this.txtHomologyThreshold.Location = new System.Drawing.Point(165, 67);
            this.txtHomologyThreshold.Name = "txtHomologyThreshold";
            this.txtHomologyThreshold.Size = new System.Drawing.Size(41, 20);
            this.txtHomologyThreshold.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(6, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Apply Homology filter ?";
            // 
            // radioHomologyYes
            // 
            this.radioHomologyYes.AutoSize = true;
            this.radioHomologyYes.ForeColor = System.Drawing.Color.White;
            this.radioHomologyYes.Location = new System.Drawing.Point(165, 19);
            this.radioHomologyYes.Name = "radioHomologyYes";
            this.radioHomologyYes.Size = new System.Drawing.Size(43, 17);
            this.radioHomologyYes.TabIndex = 0;
            this.radioHomologyYes.TabStop = true;
            this.radioHomologyYes.Text = "Yes";
            this.radioHomologyYes.UseVisualStyleBackColor = true;
            this.radioHomologyYes.CheckedChanged += new System.EventHandler(this.radioHomologyYes_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.txtSAME_CHR_SplitAlignCount);
            this.groupBox4.Controls.Add(this.txtSAME_CHR_SplitAlignFilter);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.txtSAME_CHRContinuityGain);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.txtSAME_CHRMatchGain);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.txtSAME_CHRMismatchMalus);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.txtSAME_CHRIndelMalus);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.txtSAME_CHR_filter);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.radioSAME_CHR_No);
            this.groupBox4.Controls.Add(this.radioSAME_CHR_Yes);
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox4.Location = new System.Drawing.Point(494, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(220, 298);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Intrachromosomal alignment parameters";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Location = new System.Drawing.Point(8, 263);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(138, 13);
            this.label34.TabIndex = 18;
            this.label34.Text = "Split min. value (Integer, >=)";
            // 
            // txtSAME_CHR_SplitAlignCount
            // 
            this.txtSAME_CHR_SplitAlignCount.Location = new System.Drawing.Point(165, 260);
            this.txtSAME_CHR_SplitAlignCount.Name = "txtSAME_CHR_SplitAlignCount";
            this.txtSAME_CHR_SplitAlignCount.Size = new System.Drawing.Size(41, 20);
            this.txtSAME_CHR_SplitAlignCount.TabIndex = 17;
            // 
            // txtSAME_CHR_SplitAlignFilter
            // 
            this.txtSAME_CHR_SplitAlignFilter.Location = new System.Drawing.Point(165, 231);
            this.txtSAME_CHR_SplitAlignFilter.Name = "txtSAME_CHR_SplitAlignFilter";
            this.txtSAME_CHR_SplitAlignFilter.Size = new System.Drawing.Size(41, 20);
            this.txtSAME_CHR_SplitAlignFilter.TabIndex = 16;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point(8, 234);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(132, 13);
            this.label33.TabIndex = 15;
            this.label33.Text = "Split threshold (double, >=)";
            // 
            // txtSAME_CHRContinuityGain
            // 
            this.txtSAME_CHRContinuityGain.Location = new System.Drawing.Point(165, 202);
            this.txtSAME_CHRContinuityGain.Name = "txtSAME_CHRContinuityGain";
            this.txtSAME_CHRContinuityGain.Size = new System.Drawing.Size(41, 20);
            this.txtSAME_CHRContinuityGain.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(8, 205);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(149, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Align. Continuity Gain (Integer)";
            // 
            // txtSAME_CHRMatchGain
            // 
            this.txtSAME_CHRMatchGain.Location = new System.Drawing.Point(165, 173);
            this.txtSAME_CHRMatchGain.Name = "txtSAME_CHRMatchGain";
            this.txtSAME_CHRMatchGain.Size = new System.Drawing.Size(41, 20);
            this.txtSAME_CHRMatchGain.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(8, 176);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(133, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Align. Match Gain (Integer)";
            // 
            // txtSAME_CHRMismatchMalus
            // 
            this.txtSAME_CHRMismatchMalus.Location = new System.Drawing.Point(165, 144);
            this.txtSAME_CHRMismatchMalus.Name = "txtSAME_CHRMismatchMalus";
            this.txtSAME_CHRMismatchMalus.Size = new System.Drawing.Size(41, 20);
            this.txtSAME_CHRMismatchMalus.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(8, 147);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(154, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Align. Mismatch Malus (Integer)";
            // 
            // txtSAME_CHRIndelMalus
            // 
            this.txtSAME_CHRIndelMalus.Location = new System.Drawing.Point(165, 115);
            this.txtSAME_CHRIndelMalus.Name = "txtSAME_CHRIndelMalus";
            this.txtSAME_CHRIndelMalus.Size = new System.Drawing.Size(41, 20);
            this.txtSAME_CHRIndelMalus.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(6, 118);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(132, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "Align. Indel Malus (Integer)";
            // 
            // txtSAME_CHR_filter
            // 
            this.txtSAME_CHR_filter.Location = new System.Drawing.Point(165, 86);
            this.txtSAME_CHR_filter.Name = "txtSAME_CHR_filter";
            this.txtSAME_CHR_filter.Size = new System.Drawing.Size(41, 20);
            this.txtSAME_CHR_filter.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(6, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(160, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Alignment threshold (Double, >=)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(6, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(112, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Apply alignment filter ?";
            // 
            // radioSAME_CHR_No
            // 
            this.radioSAME_CHR_No.AutoSize = true;
            this.radioSAME_CHR_No.ForeColor = System.Drawing.Color.White;
            this.radioSAME_CHR_No.Location = new System.Drawing.Point(165, 49);
            this.radioSAME_CHR_No.Name = "radioSAME_CHR_No";
            this.radioSAME_CHR_No.Size = new System.Drawing.Size(39, 17);
            this.radioSAME_CHR_No.TabIndex = 1;
            this.radioSAME_CHR_No.TabStop = true;
            this.radioSAME_CHR_No.Text = "No";
            this.radioSAME_CHR_No.UseVisualStyleBackColor = true;
            this.radioSAME_CHR_No.CheckedChanged += new System.EventHandler(this.radioSAME_CHR_No_CheckedChanged);
            // 
            // radioSAME_CHR_Yes
            // 
            this.radioSAME_CHR_Yes.AutoSize = true;
            this.radioSAME_CHR_Yes.ForeColor = System.Drawing.Color.White;
            this.radioSAME_CHR_Yes.Location = new System.Drawing.Point(165, 26);
            this.radioSAME_CHR_Yes.Name = "radioSAME_CHR_Yes";
            this.radioSAME_CHR_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioSAME_CHR_Yes.TabIndex = 0;
            this.radioSAME_CHR_Yes.TabStop = true;
            this.radioSAME_CHR_Yes.Text = "Yes";
            this.radioSAME_CHR_Yes.UseVisualStyleBackColor = true;
            this.radioSAME_CHR_Yes.CheckedChanged += new System.EventHandler(this.radioSAME_CHR_Yes_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtArcThickness);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.radioShowCircularDiagram_No);
            this.groupBox6.Controls.Add(this.radioShowCircularDiagram_Yes);
            this.groupBox6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox6.Location = new System.Drawing.Point(731, 317);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(231, 112);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Circular Diagram plot";
            // 
            // txtArcThickness
            // 
            this.txtArcThickness.Location = new System.Drawing.Point(178, 70);
            this.txtArcThickness.Name = "txtArcThickness";
            this.txtArcThickness.Size = new System.Drawing.Size(41, 20);
            this.txtArcThickness.TabIndex = 4;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(6, 72);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(164, 13);
            this.label23.TabIndex = 3;
            this.label23.Text = "Bridge Arc: max thickness (pixels)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(6, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(150, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Show circular diagram report ?";
            // 
            // radioShowCircularDiagram_No
            // 
            this.radioShowCircularDiagram_No.AutoSize = true;
            this.radioShowCircularDiagram_No.ForeColor = System.Drawing.Color.White;
            this.radioShowCircularDiagram_No.Location = new System.Drawing.Point(178, 42);
            this.radioShowCircularDiagram_No.Name = "radioShowCircularDiagram_No";
            this.radioShowCircularDiagram_No.Size = new System.Drawing.Size(39, 17);
            this.radioShowCircularDiagram_No.TabIndex = 1;
            this.radioShowCircularDiagram_No.TabStop = true;
            this.radioShowCircularDiagram_No.Text = "No";
            this.radioShowCircularDiagram_No.UseVisualStyleBackColor = true;
            this.radioShowCircularDiagram_No.CheckedChanged += new System.EventHandler(this.radioShowCircularDiagram_No_CheckedChanged);
            // 
            // radioShowCircularDiagram_Yes
            // 
            this.radioShowCircularDiagram_Yes.AutoSize = true;
            this.radioShowCircularDiagram_Yes.ForeColor = System.Drawing.Color.White;
            this.radioShowCircularDiagram_Yes.Location = new System.Drawing.Point(178, 19);
            this.radioShowCircularDiagram_Yes.Name = "radioShowCircularDiagram_Yes";
            this.radioShowCircularDiagram_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioShowCircularDiagram_Yes.TabIndex = 0;
            this.radioShowCircularDiagram_Yes.TabStop = true;
            this.radioShowCircularDiagram_Yes.Text = "Yes";
            this.radioShowCircularDiagram_Yes.UseVisualStyleBackColor = true;
            this.radioShowCircularDiagram_Yes.CheckedChanged += new System.EventHandler(this.radioShowCircularDiagram_Yes_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(894, 576);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 29);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(801, 576);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(71, 29);
            this.button2.TabIndex = 18;
            this.button2.Text = "&Cancel";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chkHALF_MAPPED);
            this.groupBox7.Controls.Add(this.chkSAME_CHR_DIFF_GENES);
            this.groupBox7.Controls.Add(this.chkDIFF_CHR_DIFF_GENES);
            this.groupBox7.Controls.Add(this.chkDIFF_CHR_UNK_EXON);
            this.groupBox7.Controls.Add(this.chkSAME_CHR_SAME_GENE);
            this.groupBox7.Controls.Add(this.chkSAME_CHR_UNK_EXON);
            this.groupBox7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox7.Location = new System.Drawing.Point(731, 10);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(231, 298);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Apply Filters on Datasets";
            // 
            // chkHALF_MAPPED
            // 
            this.chkHALF_MAPPED.AutoSize = true;
            this.chkHALF_MAPPED.ForeColor = System.Drawing.Color.White;
            this.chkHALF_MAPPED.Location = new System.Drawing.Point(18, 244);
            this.chkHALF_MAPPED.Name = "chkHALF_MAPPED";
            this.chkHALF_MAPPED.Size = new System.Drawing.Size(144, 17);
            this.chkHALF_MAPPED.TabIndex = 5;
            this.chkHALF_MAPPED.Text = "Filter on HALF_MAPPED";
            this.chkHALF_MAPPED.UseVisualStyleBackColor = true;
            // 
            // chkSAME_CHR_DIFF_GENES
            // 
            this.chkSAME_CHR_DIFF_GENES.AllowDrop = true;
            this.chkSAME_CHR_DIFF_GENES.AutoSize = true;
            this.chkSAME_CHR_DIFF_GENES.ForeColor = System.Drawing.Color.White;
            this.chkSAME_CHR_DIFF_GENES.Location = new System.Drawing.Point(18, 118);
            this.chkSAME_CHR_DIFF_GENES.Name = "chkSAME_CHR_DIFF_GENES";
            this.chkSAME_CHR_DIFF_GENES.Size = new System.Drawing.Size(197, 17);
            this.chkSAME_CHR_DIFF_GENES.TabIndex = 4;
            this.chkSAME_CHR_DIFF_GENES.Text = "Filter on SAME_CHR_DIFF_GENES";
            this.chkSAME_CHR_DIFF_GENES.UseVisualStyleBackColor = true;
            // 
            // chkDIFF_CHR_DIFF_GENES
            // 
            this.chkDIFF_CHR_DIFF_GENES.AutoSize = true;
            this.chkDIFF_CHR_DIFF_GENES.ForeColor = System.Drawing.Color.White;
            this.chkDIFF_CHR_DIFF_GENES.Location = new System.Drawing.Point(18, 202);
            this.chkDIFF_CHR_DIFF_GENES.Name = "chkDIFF_CHR_DIFF_GENES";
            this.chkDIFF_CHR_DIFF_GENES.Size = new System.Drawing.Size(190, 17);
            this.chkDIFF_CHR_DIFF_GENES.TabIndex = 3;
            this.chkDIFF_CHR_DIFF_GENES.Text = "Filter on DIFF_CHR_DIFF_GENES";
            this.chkDIFF_CHR_DIFF_GENES.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chkDIFF_CHR_DIFF_GENES.UseVisualStyleBackColor = true;
            // 
            // chkDIFF_CHR_UNK_EXON
            // 
            this.chkDIFF_CHR_UNK_EXON.AutoSize = true;
            this.chkDIFF_CHR_UNK_EXON.ForeColor = System.Drawing.Color.White;
            this.chkDIFF_CHR_UNK_EXON.Location = new System.Drawing.Point(18, 160);
            this.chkDIFF_CHR_UNK_EXON.Name = "chkDIFF_CHR_UNK_EXON";
            this.chkDIFF_CHR_UNK_EXON.Size = new System.Drawing.Size(183, 17);
            this.chkDIFF_CHR_UNK_EXON.TabIndex = 2;
            this.chkDIFF_CHR_UNK_EXON.Text = "Filter on DIFF_CHR_UNK_EXON";
            this.chkDIFF_CHR_UNK_EXON.UseVisualStyleBackColor = true;
            // 
            // chkSAME_CHR_SAME_GENE
            // 
            this.chkSAME_CHR_SAME_GENE.AutoSize = true;
            this.chkSAME_CHR_SAME_GENE.ForeColor = System.Drawing.Color.White;
            this.chkSAME_CHR_SAME_GENE.Location = new System.Drawing.Point(18, 76);
            this.chkSAME_CHR_SAME_GENE.Name = "chkSAME_CHR_SAME_GENE";
            this.chkSAME_CHR_SAME_GENE.Size = new System.Drawing.Size(197, 17);
            this.chkSAME_CHR_SAME_GENE.TabIndex = 1;
            this.chkSAME_CHR_SAME_GENE.Text = "Filter on SAME_CHR_SAME_GENE";
            this.chkSAME_CHR_SAME_GENE.UseVisualStyleBackColor = true;
            // 
            // chkSAME_CHR_UNK_EXON
            // 
            this.chkSAME_CHR_UNK_EXON.AutoSize = true;
            this.chkSAME_CHR_UNK_EXON.ForeColor = System.Drawing.Color.White;
            this.chkSAME_CHR_UNK_EXON.Location = new System.Drawing.Point(18, 34);
            this.chkSAME_CHR_UNK_EXON.Name = "chkSAME_CHR_UNK_EXON";
            this.chkSAME_CHR_UNK_EXON.Size = new System.Drawing.Size(190, 17);
            this.chkSAME_CHR_UNK_EXON.TabIndex = 0;
            this.chkSAME_CHR_UNK_EXON.Text = "Filter on SAME_CHR_UNK_EXON";
            this.chkSAME_CHR_UNK_EXON.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lblApriori);
            this.groupBox8.Controls.Add(this.btnApriori);
            this.groupBox8.Controls.Add(this.label26);
            this.groupBox8.Controls.Add(this.radioAprioriNo);
            this.groupBox8.Controls.Add(this.radioAprioriYes);
            this.groupBox8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox8.Location = new System.Drawing.Point(253, 10);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(220, 107);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "A priori filter";
            // 
            // lblApriori
            // 
            this.lblApriori.AutoEllipsis = true;
            this.lblApriori.ForeColor = System.Drawing.Color.White;
            this.lblApriori.Location = new System.Drawing.Point(14, 78);
            this.lblApriori.Name = "lblApriori";
            this.lblApriori.Size = new System.Drawing.Size(200, 16);
            this.lblApriori.TabIndex = 4;
            this.lblApriori.Text = "...";
            // 
            // btnApriori
            // 
            this.btnApriori.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.btnApriori.ForeColor = System.Drawing.Color.White;
            this.btnApriori.Location = new System.Drawing.Point(14, 41);
            this.btnApriori.Name = "btnApriori";
            this.btnApriori.Size = new System.Drawing.Size(118, 25);
            this.btnApriori.TabIndex = 3;
            this.btnApriori.Text = "Load a priori filter file";
            this.btnApriori.UseVisualStyleBackColor = false;
            this.btnApriori.Click += new System.EventHandler(this.btnApriori_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Location = new System.Drawing.Point(13, 23);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(130, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "Apply a priori pre-filtering ?";
            // 
            // radioAprioriNo
            // 
            this.radioAprioriNo.AutoSize = true;
            this.radioAprioriNo.ForeColor = System.Drawing.Color.White;
            this.radioAprioriNo.Location = new System.Drawing.Point(163, 44);
            this.radioAprioriNo.Name = "radioAprioriNo";
            this.radioAprioriNo.Size = new System.Drawing.Size(39, 17);
            this.radioAprioriNo.TabIndex = 1;
            this.radioAprioriNo.TabStop = true;
            this.radioAprioriNo.Text = "No";
            this.radioAprioriNo.UseVisualStyleBackColor = true;
            this.radioAprioriNo.CheckedChanged += new System.EventHandler(this.radioAprioriNo_CheckedChanged);
            // 
            // radioAprioriYes
            // 
            this.radioAprioriYes.AutoSize = true;
            this.radioAprioriYes.ForeColor = System.Drawing.Color.White;
            this.radioAprioriYes.Location = new System.Drawing.Point(163, 21);
            this.radioAprioriYes.Name = "radioAprioriYes";
            this.radioAprioriYes.Size = new System.Drawing.Size(43, 17);
            this.radioAprioriYes.TabIndex = 0;
            this.radioAprioriYes.TabStop = true;
            this.radioAprioriYes.Text = "Yes";
            this.radioAprioriYes.UseVisualStyleBackColor = true;
            this.radioAprioriYes.CheckedChanged += new System.EventHandler(this.radioAprioriYes_CheckedChanged);
            // 
            // txtMQualityThreshold
            // 
            this.txtMQualityThreshold.Location = new System.Drawing.Point(163, 70);
            this.txtMQualityThreshold.Name = "txtMQualityThreshold";
            this.txtMQualityThreshold.Size = new System.Drawing.Size(41, 20);
            this.txtMQualityThreshold.TabIndex = 4;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Location = new System.Drawing.Point(6, 72);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(149, 13);
            this.label25.TabIndex = 3;
            this.label25.Text = "Mapping quality threshold filter";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label28);
            this.groupBox9.Controls.Add(this.txtMQualityThreshold);
            this.groupBox9.Controls.Add(this.label25);
            this.groupBox9.Controls.Add(this.label27);
            this.groupBox9.Controls.Add(this.radioMQualityNo);
            this.groupBox9.Controls.Add(this.radioMQualityYes);
            this.groupBox9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox9.Location = new System.Drawing.Point(12, 10);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(220, 107);
            this.groupBox9.TabIndex = 5;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Mapping quality filter";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(7, 88);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(64, 13);
            this.label28.TabIndex = 5;
            this.label28.Text = "(Integer, >=)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(6, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(141, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = "Apply Mapping quality filter ?";
            // 
            // radioMQualityNo
            // 
            this.radioMQualityNo.AutoSize = true;
            this.radioMQualityNo.ForeColor = System.Drawing.Color.White;
            this.radioMQualityNo.Location = new System.Drawing.Point(163, 42);
            this.radioMQualityNo.Name = "radioMQualityNo";
            this.radioMQualityNo.Size = new System.Drawing.Size(39, 17);
            this.radioMQualityNo.TabIndex = 1;
            this.radioMQualityNo.TabStop = true;
            this.radioMQualityNo.Text = "No";
            this.radioMQualityNo.UseVisualStyleBackColor = true;
            this.radioMQualityNo.CheckedChanged += new System.EventHandler(this.radioMQualityNo_CheckedChanged);
            // 
            // radioMQualityYes
            // 
            this.radioMQualityYes.AutoSize = true;
            this.radioMQualityYes.ForeColor = System.Drawing.Color.White;
            this.radioMQualityYes.Location = new System.Drawing.Point(163, 19);
            this.radioMQualityYes.Name = "radioMQualityYes";
            this.radioMQualityYes.Size = new System.Drawing.Size(43, 17);
            this.radioMQualityYes.TabIndex = 0;
            this.radioMQualityYes.TabStop = true;
            this.radioMQualityYes.Text = "Yes";
            this.radioMQualityYes.UseVisualStyleBackColor = true;
            this.radioMQualityYes.CheckedChanged += new System.EventHandler(this.radioMQualityYes_CheckedChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.txtRQthresholdQuality);
            this.groupBox10.Controls.Add(this.label32);
            this.groupBox10.Controls.Add(this.label31);
            this.groupBox10.Controls.Add(this.txtRQthresholdBases);
            this.groupBox10.Controls.Add(this.radioReadQualityNo);
            this.groupBox10.Controls.Add(this.label30);
            this.groupBox10.Controls.Add(this.label29);
            this.groupBox10.Controls.Add(this.radioReadQualityYes);
            this.groupBox10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox10.Location = new System.Drawing.Point(12, 476);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(220, 128);
            this.groupBox10.TabIndex = 19;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Read quality filter";
            // 
            // txtRQthresholdQuality
            // 
            this.txtRQthresholdQuality.Location = new System.Drawing.Point(167, 99);
            this.txtRQthresholdQuality.Name = "txtRQthresholdQuality";
            this.txtRQthresholdQuality.Size = new System.Drawing.Size(32, 20);
            this.txtRQthresholdQuality.TabIndex = 20;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(9, 102);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(156, 13);
            this.label32.TabIndex = 19;
            this.label32.Text = "have a Phred quality lower than";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(145, 72);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(61, 13);
            this.label31.TabIndex = 18;
            this.label31.Text = "bases/read";
            // 
            // txtRQthresholdBases
            // 
            this.txtRQthresholdBases.Location = new System.Drawing.Point(109, 69);
            this.txtRQthresholdBases.Name = "txtRQthresholdBases";
            this.txtRQthresholdBases.Size = new System.Drawing.Size(32, 20);
            this.txtRQthresholdBases.TabIndex = 6;
            // 
            // radioReadQualityNo
            // 
            this.radioReadQualityNo.AutoSize = true;
            this.radioReadQualityNo.ForeColor = System.Drawing.Color.White;
            this.radioReadQualityNo.Location = new System.Drawing.Point(144, 43);
            this.radioReadQualityNo.Name = "radioReadQualityNo";
            this.radioReadQualityNo.Size = new System.Drawing.Size(39, 17);
            this.radioReadQualityNo.TabIndex = 16;
            this.radioReadQualityNo.TabStop = true;
            this.radioReadQualityNo.Text = "No";
            this.radioReadQualityNo.UseVisualStyleBackColor = true;
            this.radioReadQualityNo.CheckedChanged += new System.EventHandler(this.radioReadQualityNo_CheckedChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Location = new System.Drawing.Point(6, 72);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(97, 13);
            this.label30.TabIndex = 5;
            this.label30.Text = "Filter if (Integer, >=)";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Location = new System.Drawing.Point(9, 22);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(117, 13);
            this.label29.TabIndex = 17;
            this.label29.Text = "Filter on Read Quality ?";
            // 
            // radioReadQualityYes
            // 
            this.radioReadQualityYes.AutoSize = true;
            this.radioReadQualityYes.ForeColor = System.Drawing.Color.White;
            this.radioReadQualityYes.Location = new System.Drawing.Point(144, 20);
            this.radioReadQualityYes.Name = "radioReadQualityYes";
            this.radioReadQualityYes.Size = new System.Drawing.Size(43, 17);
            this.radioReadQualityYes.TabIndex = 15;
            this.radioReadQualityYes.TabStop = true;
            this.radioReadQualityYes.Text = "Yes";
            this.radioReadQualityYes.UseVisualStyleBackColor = true;
            this.radioReadQualityYes.CheckedChanged += new System.EventHandler(this.radioReadQualityYes_CheckedChanged);
            // 
            // radioDIFF_CHR_Yes
            // 
            this.radioDIFF_CHR_Yes.AutoSize = true;
            this.radioDIFF_CHR_Yes.ForeColor = System.Drawing.Color.White;
            this.radioDIFF_CHR_Yes.Location = new System.Drawing.Point(165, 24);
            this.radioDIFF_CHR_Yes.Name = "radioDIFF_CHR_Yes";
            this.radioDIFF_CHR_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioDIFF_CHR_Yes.TabIndex = 0;
            this.radioDIFF_CHR_Yes.TabStop = true;
            this.radioDIFF_CHR_Yes.Text = "Yes";
            this.radioDIFF_CHR_Yes.UseVisualStyleBackColor = true;
            this.radioDIFF_CHR_Yes.CheckedChanged += new System.EventHandler(this.radioDIFF_CHR_Yes_CheckedChanged);
            // 
            // radioDIFF_CHR_No
            // 
            this.radioDIFF_CHR_No.AutoSize = true;
            this.radioDIFF_CHR_No.ForeColor = System.Drawing.Color.White;
            this.radioDIFF_CHR_No.Location = new System.Drawing.Point(165, 47);
            this.radioDIFF_CHR_No.Name = "radioDIFF_CHR_No";
            this.radioDIFF_CHR_No.Size = new System.Drawing.Size(39, 17);
            this.radioDIFF_CHR_No.TabIndex = 1;
            this.radioDIFF_CHR_No.TabStop = true;
            this.radioDIFF_CHR_No.Text = "No";
            this.radioDIFF_CHR_No.UseVisualStyleBackColor = true;
            this.radioDIFF_CHR_No.CheckedChanged += new System.EventHandler(this.radioDIFF_CHR_No_CheckedChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(6, 27);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(112, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Apply alignment filter ?";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(7, 87);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(160, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "Alignment threshold (Double, >=)";
            // 
            // txtDIFF_CHR_filter
            // 
            this.txtDIFF_CHR_filter.Location = new System.Drawing.Point(165, 84);
            this.txtDIFF_CHR_filter.Name = "txtDIFF_CHR_filter";
            this.txtDIFF_CHR_filter.Size = new System.Drawing.Size(41, 20);
            this.txtDIFF_CHR_filter.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(7, 114);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(132, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "Align. Indel Malus (Integer)";
            // 
            // txtDIFF_CHRIndelMalus
            // 
            this.txtDIFF_CHRIndelMalus.Location = new System.Drawing.Point(165, 111);
            this.txtDIFF_CHRIndelMalus.Name = "txtDIFF_CHRIndelMalus";
            this.txtDIFF_CHRIndelMalus.Size = new System.Drawing.Size(41, 20);
            this.txtDIFF_CHRIndelMalus.TabIndex = 6;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(6, 141);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(154, 13);
            this.label19.TabIndex = 7;
            this.label19.Text = "Align. Mismatch Malus (Integer)";
            // 
            // txtDIFF_CHRMismatchMalus
            // 
            this.txtDIFF_CHRMismatchMalus.Location = new System.Drawing.Point(165, 138);
            this.txtDIFF_CHRMismatchMalus.Name = "txtDIFF_CHRMismatchMalus";
            this.txtDIFF_CHRMismatchMalus.Size = new System.Drawing.Size(41, 20);
            this.txtDIFF_CHRMismatchMalus.TabIndex = 8;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(6, 168);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(133, 13);
            this.label18.TabIndex = 11;
            this.label18.Text = "Align. Match Gain (Integer)";
            // 
            // txtDIFF_CHRMatchGain
            // 
            this.txtDIFF_CHRMatchGain.Location = new System.Drawing.Point(165, 165);
            this.txtDIFF_CHRMatchGain.Name = "txtDIFF_CHRMatchGain";
            this.txtDIFF_CHRMatchGain.Size = new System.Drawing.Size(41, 20);
            this.txtDIFF_CHRMatchGain.TabIndex = 12;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(6, 222);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(132, 13);
            this.label36.TabIndex = 19;
            this.label36.Text = "Split threshold (double, >=)";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(6, 195);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(149, 13);
            this.label17.TabIndex = 13;
            this.label17.Text = "Align. Continuity Gain (Integer)";
            // 
            // txtDIFF_CHR_SplitAlignFilter
            // 
            this.txtDIFF_CHR_SplitAlignFilter.Location = new System.Drawing.Point(165, 219);
            this.txtDIFF_CHR_SplitAlignFilter.Name = "txtDIFF_CHR_SplitAlignFilter";
            this.txtDIFF_CHR_SplitAlignFilter.Size = new System.Drawing.Size(41, 20);
            this.txtDIFF_CHR_SplitAlignFilter.TabIndex = 20;
            // 
            // txtDIFF_CHR_SplitAlignCount
            // 
            this.txtDIFF_CHR_SplitAlignCount.Location = new System.Drawing.Point(165, 246);
            this.txtDIFF_CHR_SplitAlignCount.Name = "txtDIFF_CHR_SplitAlignCount";
            this.txtDIFF_CHR_SplitAlignCount.Size = new System.Drawing.Size(41, 20);
            this.txtDIFF_CHR_SplitAlignCount.TabIndex = 21;
            // 
            // txtDIFF_CHRContinuityGain
            // 
            this.txtDIFF_CHRContinuityGain.Location = new System.Drawing.Point(165, 192);
            this.txtDIFF_CHRContinuityGain.Name = "txtDIFF_CHRContinuityGain";
            this.txtDIFF_CHRContinuityGain.Size = new System.Drawing.Size(41, 20);
            this.txtDIFF_CHRContinuityGain.TabIndex = 14;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.White;
            this.label35.Location = new System.Drawing.Point(6, 249);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(138, 13);
            this.label35.TabIndex = 22;
            this.label35.Text = "Split min. value (Integer, >=)";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.txtDIFF_CHRContinuityGain);
            this.groupBox5.Controls.Add(this.txtDIFF_CHR_SplitAlignCount);
            this.groupBox5.Controls.Add(this.txtDIFF_CHR_SplitAlignFilter);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.txtDIFF_CHRMatchGain);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.txtDIFF_CHRMismatchMalus);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.txtDIFF_CHRIndelMalus);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.txtDIFF_CHR_filter);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.radioDIFF_CHR_No);
            this.groupBox5.Controls.Add(this.radioDIFF_CHR_Yes);
            this.groupBox5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox5.Location = new System.Drawing.Point(494, 317);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(220, 287);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Extrachromosomal alignment parameters";
            // 
            // groupBoxJunctionProjection
            // 
            this.groupBoxJunctionProjection.Controls.Add(this.txtJPMdepth);
            this.groupBoxJunctionProjection.Controls.Add(this.label37);
            this.groupBoxJunctionProjection.Controls.Add(this.label38);
            this.groupBoxJunctionProjection.Controls.Add(this.radioJPMNo);
            this.groupBoxJunctionProjection.Controls.Add(this.radioJPMYes);
            this.groupBoxJunctionProjection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBoxJunctionProjection.Location = new System.Drawing.Point(253, 123);
            this.groupBoxJunctionProjection.Name = "groupBoxJunctionProjection";
            this.groupBoxJunctionProjection.Size = new System.Drawing.Size(220, 107);
            this.groupBoxJunctionProjection.TabIndex = 6;
            this.groupBoxJunctionProjection.TabStop = false;
            this.groupBoxJunctionProjection.Text = "Heuristic Junction Projection Module";
            // 
            // txtJPMdepth
            // 
            this.txtJPMdepth.Location = new System.Drawing.Point(163, 69);
            this.txtJPMdepth.Name = "txtJPMdepth";
            this.txtJPMdepth.Size = new System.Drawing.Size(41, 20);
            this.txtJPMdepth.TabIndex = 4;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.White;
            this.label37.Location = new System.Drawing.Point(7, 72);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(129, 13);
            this.label37.TabIndex = 3;
            this.label37.Text = "Junction Projection Depth";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Location = new System.Drawing.Point(6, 21);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(146, 13);
            this.label38.TabIndex = 2;
            this.label38.Text = "Use the Junction Projection ?";
            // 
            // radioJPMNo
            // 
            this.radioJPMNo.AutoSize = true;
            this.radioJPMNo.ForeColor = System.Drawing.Color.White;
            this.radioJPMNo.Location = new System.Drawing.Point(163, 41);
            this.radioJPMNo.Name = "radioJPMNo";
            this.radioJPMNo.Size = new System.Drawing.Size(39, 17);
            this.radioJPMNo.TabIndex = 1;
            this.radioJPMNo.TabStop = true;
            this.radioJPMNo.Text = "No";
            this.radioJPMNo.UseVisualStyleBackColor = true;
            // 
            // radioJPMYes
            // 
            this.radioJPMYes.AutoSize = true;
            this.radioJPMYes.ForeColor = System.Drawing.Color.White;
            this.radioJPMYes.Location = new System.Drawing.Point(163, 18);
            this.radioJPMYes.Name = "radioJPMYes";
            this.radioJPMYes.Size = new System.Drawing.Size(43, 17);
            this.radioJPMYes.TabIndex = 0;
            this.radioJPMYes.TabStop = true;
            this.radioJPMYes.Text = "Yes";
            this.radioJPMYes.UseVisualStyleBackColor = true;
            this.radioJPMYes.CheckedChanged += new System.EventHandler(this.radioJPMYes_CheckedChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label40);
            this.groupBox12.Controls.Add(this.radioMemorySparingNo);
            this.groupBox12.Controls.Add(this.radioMemorySparingYes);
            this.groupBox12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox12.Location = new System.Drawing.Point(731, 444);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(231, 92);
            this.groupBox12.TabIndex = 6;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Memory management of VIDYF module";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.White;
            this.label40.Location = new System.Drawing.Point(6, 27);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(161, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "Use memory sparing algorithms ?";
            // 
            // radioMemorySparingNo
            // 
            this.radioMemorySparingNo.AutoSize = true;
            this.radioMemorySparingNo.ForeColor = System.Drawing.Color.White;
            this.radioMemorySparingNo.Location = new System.Drawing.Point(178, 48);
            this.radioMemorySparingNo.Name = "radioMemorySparingNo";
            this.radioMemorySparingNo.Size = new System.Drawing.Size(39, 17);
            this.radioMemorySparingNo.TabIndex = 1;
            this.radioMemorySparingNo.TabStop = true;
            this.radioMemorySparingNo.Text = "No";
            this.radioMemorySparingNo.UseVisualStyleBackColor = true;
            // 
            // radioMemorySparingYes
            // 
            this.radioMemorySparingYes.AutoSize = true;
            this.radioMemorySparingYes.ForeColor = System.Drawing.Color.White;
            this.radioMemorySparingYes.Location = new System.Drawing.Point(178, 25);
            this.radioMemorySparingYes.Name = "radioMemorySparingYes";
            this.radioMemorySparingYes.Size = new System.Drawing.Size(43, 17);
            this.radioMemorySparingYes.TabIndex = 0;
            this.radioMemorySparingYes.TabStop = true;
            this.radioMemorySparingYes.Text = "Yes";
            this.radioMemorySparingYes.UseVisualStyleBackColor = true;
            // 
            // groupBoxAlternativeAlignments
            // 
            this.groupBoxAlternativeAlignments.Controls.Add(this.label41);
            this.groupBoxAlternativeAlignments.Controls.Add(this.radioAlternativeAlignmentsNo);
            this.groupBoxAlternativeAlignments.Controls.Add(this.radioAlternativeAlignmentsYes);
            this.groupBoxAlternativeAlignments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBoxAlternativeAlignments.Location = new System.Drawing.Point(253, 237);
            this.groupBoxAlternativeAlignments.Name = "groupBoxAlternativeAlignments";
            this.groupBoxAlternativeAlignments.Size = new System.Drawing.Size(220, 71);
            this.groupBoxAlternativeAlignments.TabIndex = 6;
            this.groupBoxAlternativeAlignments.TabStop = false;
            this.groupBoxAlternativeAlignments.Text = "Alternative Alignments Filter";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(6, 25);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(143, 13);
            this.label41.TabIndex = 2;
            this.label41.Text = "Scan alternative alignments?";
            // 
            // radioAlternativeAlignmentsNo
            // 
            this.radioAlternativeAlignmentsNo.AutoSize = true;
            this.radioAlternativeAlignmentsNo.ForeColor = System.Drawing.Color.White;
            this.radioAlternativeAlignmentsNo.Location = new System.Drawing.Point(163, 45);
            this.radioAlternativeAlignmentsNo.Name = "radioAlternativeAlignmentsNo";
            this.radioAlternativeAlignmentsNo.Size = new System.Drawing.Size(39, 17);
            this.radioAlternativeAlignmentsNo.TabIndex = 1;
            this.radioAlternativeAlignmentsNo.TabStop = true;
            this.radioAlternativeAlignmentsNo.Text = "No";
            this.radioAlternativeAlignmentsNo.UseVisualStyleBackColor = true;
            // 
            // radioAlternativeAlignmentsYes
            // 
            this.radioAlternativeAlignmentsYes.AutoSize = true;
            this.radioAlternativeAlignmentsYes.ForeColor = System.Drawing.Color.White;
            this.radioAlternativeAlignmentsYes.Location = new System.Drawing.Point(163, 22);
            this.radioAlternativeAlignmentsYes.Name = "radioAlternativeAlignmentsYes";
            this.radioAlternativeAlignmentsYes.Size = new System.Drawing.Size(43, 17);
            this.radioAlternativeAlignmentsYes.TabIndex = 0;
            this.radioAlternativeAlignmentsYes.TabStop = true;
            this.radioAlternativeAlignmentsYes.Text = "Yes";
            this.radioAlternativeAlignmentsYes.UseVisualStyleBackColor = true;
            // 
            // groupBoxCigarFilter
            // 
            this.groupBoxCigarFilter.Controls.Add(this.label42);
            this.groupBoxCigarFilter.Controls.Add(this.label39);
            this.groupBoxCigarFilter.Controls.Add(this.radioCigarNO);
            this.groupBoxCigarFilter.Controls.Add(this.radioCigarYES);
            this.groupBoxCigarFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBoxCigarFilter.Location = new System.Drawing.Point(12, 393);
            this.groupBoxCigarFilter.Name = "groupBoxCigarFilter";
            this.groupBoxCigarFilter.Size = new System.Drawing.Size(220, 71);
            this.groupBoxCigarFilter.TabIndex = 7;
            this.groupBoxCigarFilter.TabStop = false;
            this.groupBoxCigarFilter.Text = "CIGAR Filter";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.White;
            this.label42.Location = new System.Drawing.Point(6, 41);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(100, 13);
            this.label42.TabIndex = 3;
            this.label42.Text = "on mapping reads ?";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.White;
            this.label39.Location = new System.Drawing.Point(6, 24);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 13);
            this.label39.TabIndex = 2;
            this.label39.Text = "Force a perfect CIGAR match ";
            // 
            // radioCigarNO
            // 
            this.radioCigarNO.AutoSize = true;
            this.radioCigarNO.ForeColor = System.Drawing.Color.White;
            this.radioCigarNO.Location = new System.Drawing.Point(163, 44);
            this.radioCigarNO.Name = "radioCigarNO";
            this.radioCigarNO.Size = new System.Drawing.Size(39, 17);
            this.radioCigarNO.TabIndex = 1;
            this.radioCigarNO.TabStop = true;
            this.radioCigarNO.Text = "No";
            this.radioCigarNO.UseVisualStyleBackColor = true;
            // 
            // radioCigarYES
            // 
            this.radioCigarYES.AutoSize = true;
            this.radioCigarYES.ForeColor = System.Drawing.Color.White;
            this.radioCigarYES.Location = new System.Drawing.Point(163, 21);
            this.radioCigarYES.Name = "radioCigarYES";
            this.radioCigarYES.Size = new System.Drawing.Size(43, 17);
            this.radioCigarYES.TabIndex = 0;
            this.radioCigarYES.TabStop = true;
            this.radioCigarYES.Text = "Yes";
            this.radioCigarYES.UseVisualStyleBackColor = true;
            // 
            // groupboxHLAfilter
            // 
            this.groupboxHLAfilter.Controls.Add(this.label44);
            this.groupboxHLAfilter.Controls.Add(this.radioHLANo);
            this.groupboxHLAfilter.Controls.Add(this.radioHLAYes);
            this.groupboxHLAfilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupboxHLAfilter.Location = new System.Drawing.Point(253, 317);
            this.groupboxHLAfilter.Name = "groupboxHLAfilter";
            this.groupboxHLAfilter.Size = new System.Drawing.Size(220, 71);
            this.groupboxHLAfilter.TabIndex = 8;
            this.groupboxHLAfilter.TabStop = false;
            this.groupboxHLAfilter.Text = "HLA Filter";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.White;
            this.label44.Location = new System.Drawing.Point(6, 24);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(145, 13);
            this.label44.TabIndex = 2;
            this.label44.Text = "Filter out HLA-HLA artefacts?";
            // 
            // radioHLANo
            // 
            this.radioHLANo.AutoSize = true;
            this.radioHLANo.ForeColor = System.Drawing.Color.White;
            this.radioHLANo.Location = new System.Drawing.Point(163, 44);
            this.radioHLANo.Name = "radioHLANo";
            this.radioHLANo.Size = new System.Drawing.Size(39, 17);
            this.radioHLANo.TabIndex = 1;
            this.radioHLANo.TabStop = true;
            this.radioHLANo.Text = "No";
            this.radioHLANo.UseVisualStyleBackColor = true;
            this.radioHLANo.CheckedChanged += new System.EventHandler(this.radioHLANo_CheckedChanged);
            // 
            // radioHLAYes
            // 
            this.radioHLAYes.AutoSize = true;
            this.radioHLAYes.ForeColor = System.Drawing.Color.White;
            this.radioHLAYes.Location = new System.Drawing.Point(163, 21);
            this.radioHLAYes.Name = "radioHLAYes";
            this.radioHLAYes.Size = new System.Drawing.Size(43, 17);
            this.radioHLAYes.TabIndex = 0;
            this.radioHLAYes.TabStop = true;
            this.radioHLAYes.Text = "Yes";
            this.radioHLAYes.UseVisualStyleBackColor = true;
            this.radioHLAYes.CheckedChanged += new System.EventHandler(this.radioHLAYes_CheckedChanged);
            // 
            // FormmRNAseqOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.ClientSize = new System.Drawing.Size(975, 629);
            this.Controls.Add(this.groupboxHLAfilter);
            this.Controls.Add(this.groupBoxCigarFilter);
            this.Controls.Add(this.groupBoxAlternativeAlignments);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBoxJunctionProjection);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormmRNAseqOptions";
            this.Text = "mRNAseq - Options";
            this.Load += new System.EventHandler(this.FormmRNAseqOptions_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBoxJunctionProjection.ResumeLayout(false);
            this.groupBoxJunctionProjection.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBoxAlternativeAlignments.ResumeLayout(false);
            this.groupBoxAlternativeAlignments.PerformLayout();
            this.groupBoxCigarFilter.ResumeLayout(false);
            this.groupBoxCigarFilter.PerformLayout();
            this.groupboxHLAfilter.ResumeLayout(false);
            this.groupboxHLAfilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.RadioButton radioNno;
        public System.Windows.Forms.RadioButton radioNyes;
        public System.Windows.Forms.TextBox txtNTthreshold;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtHitsThreshold;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.RadioButton radioHitsYes;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton radioHitsNo;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.RadioButton radioHomologyNo;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.TextBox txtHomologyThreshold;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.RadioButton radioHomologyYes;
        public System.Windows.Forms.TextBox txtHomologyMismatchMalus;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtHomologyIndelMalus;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtHomologyMatchGain;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txtHomologyContinuityGain;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.TextBox txtSAME_CHRContinuityGain;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtSAME_CHRMatchGain;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtSAME_CHRMismatchMalus;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox txtSAME_CHRIndelMalus;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txtSAME_CHR_filter;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.RadioButton radioSAME_CHR_No;
        public System.Windows.Forms.RadioButton radioSAME_CHR_Yes;
        public System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.TextBox txtArcThickness;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.RadioButton radioShowCircularDiagram_No;
        public System.Windows.Forms.RadioButton radioShowCircularDiagram_Yes;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chkSAME_CHR_UNK_EXON;
        private System.Windows.Forms.CheckBox chkHALF_MAPPED;
        private System.Windows.Forms.CheckBox chkSAME_CHR_DIFF_GENES;
        private System.Windows.Forms.CheckBox chkDIFF_CHR_DIFF_GENES;
        private System.Windows.Forms.CheckBox chkDIFF_CHR_UNK_EXON;
        private System.Windows.Forms.CheckBox chkSAME_CHR_SAME_GENE;
        public System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label lblApriori;
        private System.Windows.Forms.Button btnApriori;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.RadioButton radioAprioriNo;
        public System.Windows.Forms.RadioButton radioAprioriYes;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        public System.Windows.Forms.TextBox txtMQualityThreshold;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.GroupBox groupBox9;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.RadioButton radioMQualityNo;
        public System.Windows.Forms.RadioButton radioMQualityYes;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox10;
        public System.Windows.Forms.TextBox txtRQthresholdQuality;
        public System.Windows.Forms.Label label32;
        public System.Windows.Forms.Label label31;
        public System.Windows.Forms.TextBox txtRQthresholdBases;
        public System.Windows.Forms.RadioButton radioReadQualityNo;
        public System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label label29;
        public System.Windows.Forms.RadioButton radioReadQualityYes;
        public System.Windows.Forms.TextBox txtSAME_CHR_SplitAlignFilter;
        public System.Windows.Forms.Label label33;
        public System.Windows.Forms.Label label34;
        public System.Windows.Forms.TextBox txtSAME_CHR_SplitAlignCount;
        public System.Windows.Forms.RadioButton radioDIFF_CHR_Yes;
        public System.Windows.Forms.RadioButton radioDIFF_CHR_No;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox txtDIFF_CHR_filter;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox txtDIFF_CHRIndelMalus;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox txtDIFF_CHRMismatchMalus;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox txtDIFF_CHRMatchGain;
        public System.Windows.Forms.Label label36;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txtDIFF_CHR_SplitAlignFilter;
        public System.Windows.Forms.TextBox txtDIFF_CHR_SplitAlignCount;
        public System.Windows.Forms.TextBox txtDIFF_CHRContinuityGain;
        public System.Windows.Forms.Label label35;
        public System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.GroupBox groupBoxJunctionProjection;
        public System.Windows.Forms.TextBox txtJPMdepth;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label label38;
        public System.Windows.Forms.RadioButton radioJPMNo;
        public System.Windows.Forms.RadioButton radioJPMYes;
        public System.Windows.Forms.GroupBox groupBox12;
        public System.Windows.Forms.Label label40;
        public System.Windows.Forms.RadioButton radioMemorySparingNo;
        public System.Windows.Forms.RadioButton radioMemorySparingYes;
        public System.Windows.Forms.GroupBox groupBoxAlternativeAlignments;
        public System.Windows.Forms.Label label41;
        public System.Windows.Forms.RadioButton radioAlternativeAlignmentsNo;
        public System.Windows.Forms.RadioButton radioAlternativeAlignmentsYes;
        public System.Windows.Forms.GroupBox groupBoxCigarFilter;
        public System.Windows.Forms.Label label42;
        public System.Windows.Forms.Label label39;
        public System.Windows.Forms.RadioButton radioCigarNO;
        public System.Windows.Forms.RadioButton radioCigarYES;
        public System.Windows.Forms.GroupBox groupboxHLAfilter;
        public System.Windows.Forms.Label label44;
        public System.Windows.Forms.RadioButton radioHLANo;
        public System.Windows.Forms.RadioButton radioHLAYes;
    }
}
