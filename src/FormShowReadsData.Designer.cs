namespace FusionAnalyser
{
    partial class FormShowReadsData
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
            this.txtReadsData = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtReadsData
            // 
            this.txtReadsData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReadsData.Location = new System.Drawing.Point(0, 0);
            this.txtReadsData.MaxLength = 0;
            this.txtReadsData.Multiline = true;
            this.txtReadsData.Name = "txtReadsData";
            this.txtReadsData.ReadOnly = true;
            this.txtReadsData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReadsData.Size = new System.Drawing.Size(784, 462);
            this.txtReadsData.TabIndex = 0;
            this.txtReadsData.WordWrap = false;
            // 
            // FormShowReadsData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.txtReadsData);
            this.Name = "FormShowReadsData";
            this.Text = "Reads data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txtReadsData;
    }
}
