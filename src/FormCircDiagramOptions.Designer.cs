namespace FusionAnalyser
{
    partial class FormCircDiagramOptions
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
            this.lblReadsGain = new System.Windows.Forms.Label();
            this.txtReadsGain = new System.Windows.Forms.TextBox();
            this.lblJunctionGain = new System.Windows.Forms.Label();
            this.txtJunctionGain = new System.Windows.Forms.TextBox();
            this.lblReciprocalGain = new System.Windows.Forms.Label();
            this.txtReciprocalGain = new System.Windows.Forms.TextBox();
            this.lblGenesStrandCorrectGain = new System.Windows.Forms.Label();
            this.txtGenesStrandCorrectGain = new System.Windows.Forms.TextBox();
            this.lblInFrameGain = new System.Windows.Forms.Label();
            this.txtInFrameGain = new System.Windows.Forms.TextBox();
            this.lblAlphaMinimum = new System.Windows.Forms.Label();
            this.txtAlphaMinimum = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblReadsGain
            // 
            this.lblReadsGain.AutoSize = true;
            this.lblReadsGain.Location = new System.Drawing.Point(12, 18);
            this.lblReadsGain.Name = "lblReadsGain";
            this.lblReadsGain.TabIndex = 0;
            this.lblReadsGain.Text = "Reads gain";
            // 
            // txtReadsGain
            // 
            this.txtReadsGain.Location = new System.Drawing.Point(150, 15);
            this.txtReadsGain.Name = "txtReadsGain";
            this.txtReadsGain.Size = new System.Drawing.Size(60, 20);
            this.txtReadsGain.TabIndex = 1;
            // 
            // lblJunctionGain
            // 
            this.lblJunctionGain.AutoSize = true;
            this.lblJunctionGain.Location = new System.Drawing.Point(12, 44);
            this.lblJunctionGain.Name = "lblJunctionGain";
            this.lblJunctionGain.TabIndex = 2;
            this.lblJunctionGain.Text = "Junction gain";
            // 
            // txtJunctionGain
            // 
            this.txtJunctionGain.Location = new System.Drawing.Point(150, 41);
            this.txtJunctionGain.Name = "txtJunctionGain";
            this.txtJunctionGain.Size = new System.Drawing.Size(60, 20);
            this.txtJunctionGain.TabIndex = 3;
            // 
            // lblReciprocalGain
            // 
            this.lblReciprocalGain.AutoSize = true;
            this.lblReciprocalGain.Location = new System.Drawing.Point(12, 70);
            this.lblReciprocalGain.Name = "lblReciprocalGain";
            this.lblReciprocalGain.TabIndex = 4;
            this.lblReciprocalGain.Text = "Reciprocal gain";
            // 
            // txtReciprocalGain
            // 
            this.txtReciprocalGain.Location = new System.Drawing.Point(150, 67);
            this.txtReciprocalGain.Name = "txtReciprocalGain";
            this.txtReciprocalGain.Size = new System.Drawing.Size(60, 20);
            this.txtReciprocalGain.TabIndex = 5;
            // 
            // lblGenesStrandCorrectGain
            // 
            this.lblGenesStrandCorrectGain.AutoSize = true;
            this.lblGenesStrandCorrectGain.Location = new System.Drawing.Point(12, 96);
            this.lblGenesStrandCorrectGain.Name = "lblGenesStrandCorrectGain";
            this.lblGenesStrandCorrectGain.TabIndex = 6;
            this.lblGenesStrandCorrectGain.Text = "Correct strand gain";
            // 
            // txtGenesStrandCorrectGain
            // 
            this.txtGenesStrandCorrectGain.Location = new System.Drawing.Point(150, 93);
            this.txtGenesStrandCorrectGain.Name = "txtGenesStrandCorrectGain";
            this.txtGenesStrandCorrectGain.Size = new System.Drawing.Size(60, 20);
            this.txtGenesStrandCorrectGain.TabIndex = 7;
            // 
            // lblInFrameGain
            // 
            this.lblInFrameGain.AutoSize = true;
            this.lblInFrameGain.Location = new System.Drawing.Point(12, 122);
            this.lblInFrameGain.Name = "lblInFrameGain";
            this.lblInFrameGain.TabIndex = 8;
            this.lblInFrameGain.Text = "In-frame junction gain";
            // 
            // txtInFrameGain
            // 
            this.txtInFrameGain.Location = new System.Drawing.Point(150, 119);
            this.txtInFrameGain.Name = "txtInFrameGain";
            this.txtInFrameGain.Size = new System.Drawing.Size(60, 20);
            this.txtInFrameGain.TabIndex = 9;
            // 
            // lblAlphaMinimum
            // 
            this.lblAlphaMinimum.AutoSize = true;
            this.lblAlphaMinimum.Location = new System.Drawing.Point(12, 148);
            this.lblAlphaMinimum.Name = "lblAlphaMinimum";
            this.lblAlphaMinimum.TabIndex = 10;
            this.lblAlphaMinimum.Text = "Alpha minimum (1-255)";
            // 
            // txtAlphaMinimum
            // 
            this.txtAlphaMinimum.Location = new System.Drawing.Point(150, 145);
            this.txtAlphaMinimum.Name = "txtAlphaMinimum";
            this.txtAlphaMinimum.Size = new System.Drawing.Size(60, 20);
            this.txtAlphaMinimum.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(54, 175);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(135, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormCircDiagramOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 210);
            this.Controls.Add(this.lblReadsGain);
            this.Controls.Add(this.txtReadsGain);
            this.Controls.Add(this.lblJunctionGain);
            this.Controls.Add(this.txtJunctionGain);
            this.Controls.Add(this.lblReciprocalGain);
            this.Controls.Add(this.txtReciprocalGain);
            this.Controls.Add(this.lblGenesStrandCorrectGain);
            this.Controls.Add(this.txtGenesStrandCorrectGain);
            this.Controls.Add(this.lblInFrameGain);
            this.Controls.Add(this.txtInFrameGain);
            this.Controls.Add(this.lblAlphaMinimum);
            this.Controls.Add(this.txtAlphaMinimum);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCircDiagramOptions";
            this.Text = "Results Viewer - Options";
            this.VisibleChanged += new System.EventHandler(this.FormCircDiagramOptions_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblReadsGain;
        private System.Windows.Forms.TextBox txtReadsGain;
        private System.Windows.Forms.Label lblJunctionGain;
        private System.Windows.Forms.TextBox txtJunctionGain;
        private System.Windows.Forms.Label lblReciprocalGain;
        private System.Windows.Forms.TextBox txtReciprocalGain;
        private System.Windows.Forms.Label lblGenesStrandCorrectGain;
        private System.Windows.Forms.TextBox txtGenesStrandCorrectGain;
        private System.Windows.Forms.Label lblInFrameGain;
        private System.Windows.Forms.TextBox txtInFrameGain;
        private System.Windows.Forms.Label lblAlphaMinimum;
        private System.Windows.Forms.TextBox txtAlphaMinimum;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
