using System.Windows.Forms;

namespace FusionAnalyser
{
    public partial class FormShowReadsData : Form
    {
        public FormShowReadsData()
        {
            InitializeComponent();
            this.FormClosing += FormShowReadsData_FormClosing;
        }

        private void FormShowReadsData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The results viewer keeps one instance for the reads of a row and shows it again, so
            // the user's close only hides it.
            if (e.CloseReason != CloseReason.UserClosing) { return; }
            e.Cancel = true;
            this.Hide();
        }
    }
}
