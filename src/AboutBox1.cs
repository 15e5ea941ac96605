using System;
using System.Windows.Forms;

namespace FusionAnalyser
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            this.FormClosing += AboutBox1_FormClosing;
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void AboutBox1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The callers keep one instance and show it again, so the user's close only hides it.
            if (e.CloseReason != CloseReason.UserClosing) { return; }
            e.Cancel = true;
            this.Hide();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
