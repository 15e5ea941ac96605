using System;
using System.Globalization;
using System.Windows.Forms;

namespace FusionAnalyser
{
    public partial class FormCircDiagramOptions : Form
    {
        // Score = coverage x ReadsGain x the gain of each evidence that is present
        public double ReadsGain = 1;
        public double JunctionGain = 2;
        public double ReciprocalGain = 2;
        public double GenesStrandCorrectGain = 2;
        public double InFrameGain = 2;

        // Lowest alpha of an arc, 1 to 255
        public int AlphaMinimum = 1;

        public FormCircDiagramOptions()
        {
            InitializeComponent();
            this.FormClosing += FormCircDiagramOptions_FormClosing;
        }

        private void FormCircDiagramOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The results viewer keeps this instance and reads its fields, so the user's close only
            // hides it.
            if (e.CloseReason != CloseReason.UserClosing) { return; }
            e.Cancel = true;
            this.Hide();
        }

        private void FormCircDiagramOptions_VisibleChanged(object sender, EventArgs e)
        {
            // Filled from the fields on every showing, so an edit left by Cancel is discarded.
            if (this.Visible)
            {
                txtReadsGain.Text = ReadsGain.ToString(CultureInfo.InvariantCulture);
                txtJunctionGain.Text = JunctionGain.ToString(CultureInfo.InvariantCulture);
                txtReciprocalGain.Text = ReciprocalGain.ToString(CultureInfo.InvariantCulture);
                txtGenesStrandCorrectGain.Text = GenesStrandCorrectGain.ToString(CultureInfo.InvariantCulture);
                txtInFrameGain.Text = InFrameGain.ToString(CultureInfo.InvariantCulture);
                txtAlphaMinimum.Text = AlphaMinimum.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ReadsGain = Convert.ToDouble(txtReadsGain.Text, CultureInfo.InvariantCulture);
            JunctionGain = Convert.ToDouble(txtJunctionGain.Text, CultureInfo.InvariantCulture);
            ReciprocalGain = Convert.ToDouble(txtReciprocalGain.Text, CultureInfo.InvariantCulture);
            GenesStrandCorrectGain = Convert.ToDouble(txtGenesStrandCorrectGain.Text, CultureInfo.InvariantCulture);
            InFrameGain = Convert.ToDouble(txtInFrameGain.Text, CultureInfo.InvariantCulture);
            // kept inside 1~255, the range of the viewer's track bar
            AlphaMinimum = Math.Min(255, Math.Max(1, Convert.ToInt32(txtAlphaMinimum.Text, CultureInfo.InvariantCulture)));
            this.Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
