namespace FusionAnalyser
{
    partial class FormmRNAseqFiltering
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormmRNAseqFiltering));
            this.lblOutputFolder = new System.Windows.Forms.Label();
            this.lblExonDB = new System.Windows.Forms.Label();
            this.aboutMutationsFinderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectOutputFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectPileupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectPileupFile1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.analyzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.buttonOption = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClearOutput = new System.Windows.Forms.Button();
            this.btnClearExonDB = new System.Windows.Forms.Button();
            this.btnClearProject = new System.Windows.Forms.Button();
            this.lblProjectFolder = new System.Windows.Forms.Label();
            this.btnOutputFolder = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnExonDB = new System.Windows.Forms.Button();
            this.btnProjectFolder = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOutputFolder
            // 
            this.lblOutputFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblOutputFolder.AutoEllipsis = true;
            this.lblOutputFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputFolder.ForeColor = System.Drawing.Color.White;
            this.lblOutputFolder.Location = new System.Drawing.Point(22, 162);
            this.lblOutputFolder.Name = "lblOutputFolder";
            this.lblOutputFolder.Size = new System.Drawing.Size(430, 16);
            this.lblOutputFolder.TabIndex = 19;
            this.lblOutputFolder.Text = "...";
            // 
            // lblExonDB
            // 
            this.lblExonDB.AutoEllipsis = true;
            this.lblExonDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExonDB.ForeColor = System.Drawing.Color.White;
            this.lblExonDB.Location = new System.Drawing.Point(22, 103);
            this.lblExonDB.Name = "lblExonDB";
            this.lblExonDB.Size = new System.Drawing.Size(430, 16);
            this.lblExonDB.TabIndex = 4;
            this.lblExonDB.Text = "...";
            // 
            // aboutMutationsFinderToolStripMenuItem
            // 
            this.aboutMutationsFinderToolStripMenuItem.Name = "aboutMutationsFinderToolStripMenuItem";
            this.aboutMutationsFinderToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.aboutMutationsFinderToolStripMenuItem.Text = "About &MutationsFinder";
            this.aboutMutationsFinderToolStripMenuItem.Click += new System.EventHandler(this.aboutMutationsFinderToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMutationsFinderToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "&About";
            // 
            // selectOutputFolderToolStripMenuItem
            // 
            this.selectOutputFolderToolStripMenuItem.Name = "selectOutputFolderToolStripMenuItem";
            this.selectOutputFolderToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.selectOutputFolderToolStripMenuItem.Text = "Select &Output folder";
            // 
            // selectPileupToolStripMenuItem
            // 
            this.selectPileupToolStripMenuItem.Name = "selectPileupToolStripMenuItem";
            this.selectPileupToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.selectPileupToolStripMenuItem.Text = "Select &Exons Database";
            // 
            // selectPileupFile1ToolStripMenuItem
            // 
            this.selectPileupFile1ToolStripMenuItem.Name = "selectPileupFile1ToolStripMenuItem";
            this.selectPileupFile1ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.selectPileupFile1ToolStripMenuItem.Text = "Select &SAM file";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(489, 24);
            this.menuStrip1.TabIndex = 18;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectPileupFile1ToolStripMenuItem,
            this.selectPileupToolStripMenuItem,
            this.selectOutputFolderToolStripMenuItem,
            this.toolStripSeparator3,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(186, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.optionsToolStripMenuItem,
            this.toolStripSeparator2,
            this.analyzeToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.toolStripMenuItem1.Text = "Load &Results Viewer";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // analyzeToolStripMenuItem
            // 
            this.analyzeToolStripMenuItem.Name = "analyzeToolStripMenuItem";
            this.analyzeToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.analyzeToolStripMenuItem.Text = "&Analyze";
            // 
            // txtReport
            // 
            this.txtReport.BackColor = System.Drawing.Color.Black;
            this.txtReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReport.ForeColor = System.Drawing.Color.Lime;
            this.txtReport.Location = new System.Drawing.Point(12, 236);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReport.Size = new System.Drawing.Size(463, 98);
            this.txtReport.TabIndex = 17;
            // 
            // buttonOption
            // 
            this.buttonOption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.buttonOption.ForeColor = System.Drawing.Color.White;
            this.buttonOption.Location = new System.Drawing.Point(12, 339);
            this.buttonOption.Name = "buttonOption";
            this.buttonOption.Size = new System.Drawing.Size(70, 31);
            this.buttonOption.TabIndex = 16;
            this.buttonOption.Text = "&Options";
            this.buttonOption.UseVisualStyleBackColor = false;
            this.buttonOption.Click += new System.EventHandler(this.buttonOption_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(405, 339);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 32);
            this.button1.TabIndex = 14;
            this.button1.Text = "&Analyze";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnClearOutput);
            this.groupBox2.Controls.Add(this.btnClearExonDB);
            this.groupBox2.Controls.Add(this.btnClearProject);
            this.groupBox2.Controls.Add(this.lblProjectFolder);
            this.groupBox2.Controls.Add(this.lblOutputFolder);
            this.groupBox2.Controls.Add(this.btnOutputFolder);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.btnExonDB);
            this.groupBox2.Controls.Add(this.btnProjectFolder);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.lblExonDB);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox2.Location = new System.Drawing.Point(12, 41);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(463, 183);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Import mRNA-Seq Output Data";
            // 
            // btnClearOutput
            // 
            this.btnClearOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.btnClearOutput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClearOutput.Location = new System.Drawing.Point(276, 129);
            this.btnClearOutput.Name = "btnClearOutput";
            this.btnClearOutput.Size = new System.Drawing.Size(74, 22);
            this.btnClearOutput.TabIndex = 24;
            this.btnClearOutput.Text = "Clear";
            this.btnClearOutput.UseVisualStyleBackColor = false;
            this.btnClearOutput.Click += new System.EventHandler(this.btnClearOutput_Click);
            // 
            // btnClearExonDB
            // 
            this.btnClearExonDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.btnClearExonDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClearExonDB.Location = new System.Drawing.Point(276, 73);
            this.btnClearExonDB.Name = "btnClearExonDB";
            this.btnClearExonDB.Size = new System.Drawing.Size(74, 22);
            this.btnClearExonDB.TabIndex = 23;
            this.btnClearExonDB.Text = "Clear";
            this.btnClearExonDB.UseVisualStyleBackColor = false;
            this.btnClearExonDB.Click += new System.EventHandler(this.btnClearExonDB_Click);
            // 
            // btnClearProject
            // 
            this.btnClearProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.btnClearProject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClearProject.Location = new System.Drawing.Point(276, 21);
            this.btnClearProject.Name = "btnClearProject";
            this.btnClearProject.Size = new System.Drawing.Size(74, 22);
            this.btnClearProject.TabIndex = 22;
            this.btnClearProject.Text = "Clear";
            this.btnClearProject.UseVisualStyleBackColor = false;
            this.btnClearProject.Click += new System.EventHandler(this.btnClearProject_Click);
            // 
            // lblProjectFolder
            // 
            this.lblProjectFolder.AutoEllipsis = true;
            this.lblProjectFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectFolder.ForeColor = System.Drawing.Color.White;
            this.lblProjectFolder.Location = new System.Drawing.Point(22, 51);
            this.lblProjectFolder.Name = "lblProjectFolder";
            this.lblProjectFolder.Size = new System.Drawing.Size(430, 16);
            this.lblProjectFolder.TabIndex = 21;
            this.lblProjectFolder.Text = "...";
            // 
            // btnOutputFolder
            // 
            this.btnOutputFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.btnOutputFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOutputFolder.Location = new System.Drawing.Point(383, 129);
            this.btnOutputFolder.Name = "btnOutputFolder";
            this.btnOutputFolder.Size = new System.Drawing.Size(74, 22);
            this.btnOutputFolder.TabIndex = 20;
            this.btnOutputFolder.Text = "Select";
            this.btnOutputFolder.UseVisualStyleBackColor = false;
            this.btnOutputFolder.Click += new System.EventHandler(this.buttonOutputFolder_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(13, 134);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Select output Folder";
            // 
            // btnExonDB
            // 
            this.btnExonDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.btnExonDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnExonDB.Location = new System.Drawing.Point(383, 73);
            this.btnExonDB.Name = "btnExonDB";
            this.btnExonDB.Size = new System.Drawing.Size(74, 22);
            this.btnExonDB.TabIndex = 7;
            this.btnExonDB.Text = "Select";
            this.btnExonDB.UseVisualStyleBackColor = false;
            this.btnExonDB.Click += new System.EventHandler(this.btnExonDB_Click);
            // 
            // btnProjectFolder
            // 
            this.btnProjectFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.btnProjectFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnProjectFolder.Location = new System.Drawing.Point(383, 21);
            this.btnProjectFolder.Name = "btnProjectFolder";
            this.btnProjectFolder.Size = new System.Drawing.Size(74, 22);
            this.btnProjectFolder.TabIndex = 6;
            this.btnProjectFolder.Text = "Select";
            this.btnProjectFolder.UseVisualStyleBackColor = false;
            this.btnProjectFolder.Click += new System.EventHandler(this.btnProjectFolder_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(13, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(199, 13);
            this.label20.TabIndex = 1;
            this.label20.Text = "Select Sorted Annotated Exon Database";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(13, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Select Project folder";
            // 
            // FormmRNAseqFiltering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.ClientSize = new System.Drawing.Size(489, 381);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.txtReport);
            this.Controls.Add(this.buttonOption);
            this.Controls.Add(this.button1);
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormmRNAseqFiltering";
            this.Text = "mRNAseq filtering tool";
            this.Load += new System.EventHandler(this.FormmRNAseqFiltering_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblExonDB;
        private System.Windows.Forms.ToolStripMenuItem aboutMutationsFinderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectOutputFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectPileupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectPileupFile1ToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem analyzeToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public System.Windows.Forms.TextBox txtReport;
        private System.Windows.Forms.Button buttonOption;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblOutputFolder;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOutputFolder;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnExonDB;
        private System.Windows.Forms.Button btnProjectFolder;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblProjectFolder;
        private System.Windows.Forms.Button btnClearProject;
        private System.Windows.Forms.Button btnClearExonDB;
        private System.Windows.Forms.Button btnClearOutput;
        public FormCircDiagram frmCircDiagram;
    }
}
