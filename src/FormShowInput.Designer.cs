namespace FusionAnalyser
{
    partial class FormShowInput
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShowInput));
            this.txtPaths = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtPaths
            // 
            this.txtPaths.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.txtPaths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPaths.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPaths.Location = new System.Drawing.Point(0, 0);
            this.txtPaths.Multiline = true;
            this.txtPaths.Name = "txtPaths";
            this.txtPaths.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPaths.Size = new System.Drawing.Size(284, 262);
            this.txtPaths.TabIndex = 0;
            // 
            // FormShowInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(90)))));
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.txtPaths);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormShowInput";
            this.Text = "Alignment files";
            this.Load += new System.EventHandler(this.FormShowInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtPaths;
    }
}
