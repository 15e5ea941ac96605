/*
 * Holds the settings of an mRNA-seq filtering run as public fields and lets the user edit them in
 * a dialog that is hidden instead of closed, so one instance keeps its values between openings.
 * Once the form has loaded, each change of visibility copies the fields into the controls. Setting
 * a radio button fires its CheckedChanged handler, so that copy also enables or disables the
 * matching text boxes. The OK handler checks every enabled box, writes the chosen options back
 * into the fields and hides the form. Cancel hides the form without writing, and the copy that
 * runs on hiding restores the controls from the stored fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
namespace FusionAnalyser
{
    public partial class FormmRNAseqOptions : Form
    {
        // Mapping Quality filtering
        public int Counts_ThresholdFilter = 20;
        /// <summary>
        /// Within this class these numbers are written only by btnOK_Click, from their text boxes,
        /// when the matching Yes radio is checked. Until then, the initial values here are what the
        /// first showing puts into the boxes.
        /// </summary>
        public int MQuality_ThresholdFilter = 30;
        public int N_ThresholdFilter = 2;
        public double HomologyFilterThreshold = .80;
        public int RQuality_ThresholdFilter = 25;
        public int RQualityBases = 2;

        /// <summary>
        /// Each flag decides which radio of its Yes/No pair is checked when the form is shown.
        /// </summary>
        public bool isMQualityFilter = true;
        public bool isNFilter = true;
        public bool isThresholdFilter = true;
        public bool isRQFilter = true;
        public bool isCigarFilter = true;
        public bool isHLAFilter = true;
        /// <summary>
        /// With no initializer this starts false, so on first showing radioHomologyNo becomes
        /// checked and its handler disables the five homology boxes.
        /// </summary>
        public bool isHomologyFilter;

        // Datasets filtering
        public bool isSAME_CHR_UNK_EXON;
        /// <summary>
        /// These are copied into the six dataset check boxes on every showing. They are read back
        /// only while those boxes are enabled, so with every tested filter off the earlier choices
        /// survive an OK.
        /// </summary>
        public bool isSAME_CHR_SAME_GENE;
        public bool isSAME_CHR_DIFF_GENES = true;
        public bool isDIFF_CHR_UNK_EXON;
        public bool isDIFF_CHR_DIFF_GENES = true;
        public bool isHALF_MAPPED = true;

        // HISAT GAP COSTS AND FILTERS
        public int iHomologyIndelMalus = -1;
        /// <summary>
        /// Integer scoring for the homology alignment. btnOK_Click converts the box text with the
        /// same invariant integer rules it uses to validate it, so a signed value such as -2
        /// round-trips through its box.
        /// </summary>
        public int iHomologyMismatchMalus = -2;
        public int iHomologyMatchBonus = 1;
        public int iHomologyStretchBonus = 1;

        /// <summary>
        /// Scoring for the intrachromosomal group box (the SAME_CHR text boxes), stored only when
        /// radioSAME_CHR_Yes is checked.
        /// </summary>
        public int iHALF_MAPPED_SAME_CHR_IndelMalus = -2;
        public int iHALF_MAPPED_SAME_CHR_MismatchMalus = -2;
        public int iHALF_MAPPED_SAME_CHR_MatchBonus = 1;
        public int iHALF_MAPPED_SAME_CHR_StretchBonus = 1;
        public double dHALF_MAPPED_SAME_CHR_SplitFilter = .80;
        /// <summary>
        /// The two split boxes are not switched by the SAME_CHR radio handlers, so they stay
        /// enabled. btnOK_Click therefore validates them even when this filter is off, but it
        /// stores them only when the filter is on.
        /// </summary>
        public int iHALF_MAPPED_SAME_CHR_SplitCount = 5;

        /// <summary>
        /// Same layout as the SAME_CHR set, bound to the extrachromosomal group box and its
        /// DIFF_CHR boxes and radios.
        /// </summary>
        public int iHALF_MAPPED_DIFF_CHR_IndelMalus = -2;
        public int iHALF_MAPPED_DIFF_CHR_MismatchMalus = -2;
        public int iHALF_MAPPED_DIFF_CHR_MatchBonus = 1;
        public int iHALF_MAPPED_DIFF_CHR_StretchBonus = 1;
        public double dHALF_MAPPED_DIFF_CHR_SplitFilter = .8;
        public int iHALF_MAPPED_DIFF_CHR_SplitCount = 5;

        // HISAT FILTERS
        public bool isHALF_MAPPED_SAME_CHR_AlignmentFilter = true;
        /// <summary>
        /// Alignment thresholds are shown with the format "0.00", so a stored .9 appears as 0.90.
        /// </summary>
        public double dHALF_MAPPED_SAME_CHR_AlignmentFilter = .9;

        public bool isHALF_MAPPED_DIFF_CHR_AlignmentFilter = true;
        public double dHALF_MAPPED_DIFF_CHR_AlignmentFilter = .9;
        /// <summary>
        /// The constructor forces this false for the FORMMRNASEQFILTERING caller. Otherwise
        /// btnOK_Click sets it from its radio pair, which has no CheckedChanged handler.
        /// </summary>
        public bool isAlternativeAlignmentsActive = true;

        // A priori filter
        public bool isA_PRIORI = false;

        // ---> Heuristic Junction Projection Module - HJPM
        public bool isJPMactive = true;
        /// <summary>
        /// Choosing No for the junction projection and pressing OK sets this to 0. A later switch
        /// back to Yes then starts from 0, not 3.
        /// </summary>
        public int  JPMdepth = 3;

        // ---> Show Circular Diagram
        public bool isShowCircularDiagram = true;
        /// <summary>
        /// Float because btnOK_Click reads the arc box with Convert.ToSingle.
        /// </summary>
        public float fMaxThickness = 8;

        // VIDYF memory sparing
        public bool isMemorySparing = true;

        #region "A priori filter"
        /// <summary>
        /// Set by btnApriori_Click as soon as a file is picked. Cleared by btnOK_Click when the
        /// a-priori answer is not Yes.
        /// </summary>
        public string sAprioriPath = "";
        /// <summary>
        /// One string array per line of the chosen file, split on tabs. btnOK_Click refuses a Yes
        /// answer while this list is empty.
        /// </summary>
        public List<string[]> listApriori = new List<string[]> { };
        #endregion

        /// <summary>
        /// Caller is compared after ToUpper, so FormmRNAseq and FORMMRNASEQ match alike. A null
        /// Caller throws on that call, and any other name leaves the three group boxes in their
        /// designer state.
        /// </summary>
        public FormmRNAseqOptions(string Caller)
        {
            // This must run first: it creates the controls and wires the CheckedChanged handlers,
            // so the radio changes below already fire those handlers.
            InitializeComponent();

            this.FormClosing += FormmRNAseqOptions_FormClosing;

            if (Caller.ToUpper() == "FORMMRNASEQ")
            {
                groupBoxAlternativeAlignments.Enabled = true;
                groupBoxCigarFilter.Enabled = true;
                groupboxHLAfilter.Enabled = true;
            }

            if (Caller.ToUpper() == "FORMMRNASEQFILTERING")
            {
                // The alternative-alignment and CIGAR pairs have no handlers, so these assignments
                // only set the radios. The disabled group boxes keep the user from changing them
                // afterwards.
                radioAlternativeAlignmentsYes.Checked = false;
                radioAlternativeAlignmentsNo.Checked = true;
                groupBoxAlternativeAlignments.Enabled = false;
                isAlternativeAlignmentsActive = false;

                radioCigarYES.Checked = false;
                radioCigarNO.Checked = true;
                groupBoxCigarFilter.Enabled = false;
                isCigarFilter = false;

                // Both HLA radios are cleared here. On the first showing, radioHLANo becomes
                // checked because isHLAFilter is false. The visibility handler never re-enables
                // these three group boxes, so they stay locked for this instance.
                radioHLAYes.Checked = false;
                radioHLANo.Checked = false;
                groupboxHLAfilter.Enabled = false;
                isHLAFilter = false;
            }
        }


        private void FormmRNAseqOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the user's close and hiding instead keeps this instance and its public
            // settings alive between openings; the caller must dispose it explicitly, since the
            // close button never destroys it. The application's exit or a shutdown still closes it.
            if (e.CloseReason != CloseReason.UserClosing) { return; }
            e.Cancel = true; 
            this.Hide();
        }



        /// <summary>
        /// Hides without storing anything. The visibility handler then refills the controls from
        /// the fields, which discards the edits. An a-priori file loaded in the meantime stays in
        /// sAprioriPath and listApriori, because btnApriori_Click writes them directly.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Each field is written back only when its Yes radio is checked; with No, only the flag
        /// changes and the previous numeric value is kept for the next time the filter is switched
        /// on. While an enabled box holds no number of its kind nothing is stored, and the form
        /// stays open, as it does for a missing a-priori file.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int iNumber;
            double dNumber;
            bool isNumberMissing = false;
            // Disabled boxes are skipped, while an empty enabled box fails. NumberStyles.Integer
            // allows surrounding spaces and a leading sign, so " -2 " passes but "1,000" and "2.0"
            // fail.
            foreach (TextBox thisBox in new TextBox[] { txtMQualityThreshold, txtNTthreshold, txtHitsThreshold, txtRQthresholdQuality, txtRQthresholdBases,
                txtHomologyIndelMalus, txtHomologyMismatchMalus, txtHomologyMatchGain, txtHomologyContinuityGain,
                txtSAME_CHRIndelMalus, txtSAME_CHRMismatchMalus, txtSAME_CHRMatchGain, txtSAME_CHRContinuityGain, txtSAME_CHR_SplitAlignCount,
                txtDIFF_CHRIndelMalus, txtDIFF_CHRMismatchMalus, txtDIFF_CHRMatchGain, txtDIFF_CHRContinuityGain, txtDIFF_CHR_SplitAlignCount, txtJPMdepth })
            {
                if (thisBox.Enabled && !int.TryParse(thisBox.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out iNumber)) { isNumberMissing = true; }
            }
            // With AllowThousands and the invariant culture a comma is a group separator, so "0,8"
            // passes and reads as 8, while "0.8" reads as 0.8. The arc-thickness box is checked
            // here as a double even though it is later converted to float.
            foreach (TextBox thisBox in new TextBox[] { txtHomologyThreshold, txtSAME_CHR_filter, txtSAME_CHR_SplitAlignFilter, txtDIFF_CHR_filter, txtDIFF_CHR_SplitAlignFilter, txtArcThickness })
            {
                if (thisBox.Enabled && !double.TryParse(thisBox.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dNumber)) { isNumberMissing = true; }
            }
            if (isNumberMissing)
            {
                MessageBox.Show("Please, enter a valid number in every active box!", "Number format error!", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            // Each pair is tested with two separate ifs. If neither radio of a pair is checked,
            // both the flag and its number keep their stored values.
            if (radioMQualityYes.Checked == true)
            {
                MQuality_ThresholdFilter = Convert.ToInt32(this.txtMQualityThreshold.Text, CultureInfo.InvariantCulture);
                isMQualityFilter = true;
            }
            if (radioMQualityNo.Checked == true)
            {
                isMQualityFilter = false;
            }

            if (radioNyes.Checked == true)
            {
                N_ThresholdFilter = Convert.ToInt32(this.txtNTthreshold.Text, CultureInfo.InvariantCulture);
                isNFilter = true;
            }
            if (radioNno.Checked == true)
            {
                isNFilter = false;
            }

            if (radioHitsYes.Checked == true)
            {
                Counts_ThresholdFilter = Convert.ToInt32(this.txtHitsThreshold.Text, CultureInfo.InvariantCulture);
                isThresholdFilter = true;
            }
            if (radioHitsNo.Checked == true)
            {
                isThresholdFilter = false;
            }

            // Both numbers of the read-quality filter are stored together, and only under Yes.
            if (radioReadQualityYes.Checked == true)
            {
                isRQFilter = true;
                RQuality_ThresholdFilter = Convert.ToInt32(this.txtRQthresholdQuality.Text, CultureInfo.InvariantCulture);
                RQualityBases = Convert.ToInt32(this.txtRQthresholdBases.Text, CultureInfo.InvariantCulture);
            }
            if (radioReadQualityNo.Checked == true)
            {
                isRQFilter = false;
            }

            // This pair has no text box, so only the flag is stored. In the filtering mode its
            // locked group keeps it at No.
            if (radioAlternativeAlignmentsYes.Checked == true)
            {
                isAlternativeAlignmentsActive = true;
            }
            if (radioAlternativeAlignmentsNo.Checked == true)
            {
                isAlternativeAlignmentsActive = false;
            }

            // The threshold is stored as a double and the four scores as integers. All five boxes
            // are enabled by radioHomologyYes, so all of them passed validation.
            if (radioHomologyYes.Checked == true)
            {
                isHomologyFilter = true;
                HomologyFilterThreshold = Convert.ToDouble(this.txtHomologyThreshold.Text, CultureInfo.InvariantCulture);
                iHomologyIndelMalus = Convert.ToInt32(this.txtHomologyIndelMalus.Text, CultureInfo.InvariantCulture);
                iHomologyMismatchMalus = Convert.ToInt32(this.txtHomologyMismatchMalus.Text, CultureInfo.InvariantCulture);
                iHomologyMatchBonus = Convert.ToInt32(this.txtHomologyMatchGain.Text, CultureInfo.InvariantCulture);
                iHomologyStretchBonus = Convert.ToInt32(this.txtHomologyContinuityGain.Text, CultureInfo.InvariantCulture);
            }
            if (radioHomologyNo.Checked == true)
            {
                isHomologyFilter = false;
            }

            if (radioCigarYES.Checked == true)
            {
                isCigarFilter = true;
            }
            if (radioCigarNO.Checked == true)
            {
                isCigarFilter = false;
            }

            if (radioHLAYes.Checked == true)
            {
                isHLAFilter = true;
            }
            if (radioHLANo.Checked == true)
            {
                isHLAFilter = false;
            }

            // The five boxes enabled by the Yes handler are read here, along with the two split
            // boxes that are always enabled.
            if (radioSAME_CHR_Yes.Checked == true)
            {
                isHALF_MAPPED_SAME_CHR_AlignmentFilter = true;
                dHALF_MAPPED_SAME_CHR_AlignmentFilter = Convert.ToDouble(this.txtSAME_CHR_filter.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_SAME_CHR_IndelMalus = Convert.ToInt32(this.txtSAME_CHRIndelMalus.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_SAME_CHR_MismatchMalus = Convert.ToInt32(this.txtSAME_CHRMismatchMalus.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_SAME_CHR_MatchBonus = Convert.ToInt32(this.txtSAME_CHRMatchGain.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_SAME_CHR_StretchBonus = Convert.ToInt32(this.txtSAME_CHRContinuityGain.Text, CultureInfo.InvariantCulture);
                dHALF_MAPPED_SAME_CHR_SplitFilter = Convert.ToDouble(this.txtSAME_CHR_SplitAlignFilter.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_SAME_CHR_SplitCount = Convert.ToInt32(this.txtSAME_CHR_SplitAlignCount.Text, CultureInfo.InvariantCulture);
            }
            if (radioSAME_CHR_No.Checked == true)
            {
                isHALF_MAPPED_SAME_CHR_AlignmentFilter = false;
            }

            if (radioDIFF_CHR_Yes.Checked == true)
            {
                isHALF_MAPPED_DIFF_CHR_AlignmentFilter = true;
                dHALF_MAPPED_DIFF_CHR_AlignmentFilter = Convert.ToDouble(this.txtDIFF_CHR_filter.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_DIFF_CHR_IndelMalus = Convert.ToInt32(this.txtDIFF_CHRIndelMalus.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_DIFF_CHR_MismatchMalus = Convert.ToInt32(this.txtDIFF_CHRMismatchMalus.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_DIFF_CHR_MatchBonus = Convert.ToInt32(this.txtDIFF_CHRMatchGain.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_DIFF_CHR_StretchBonus = Convert.ToInt32(this.txtDIFF_CHRContinuityGain.Text, CultureInfo.InvariantCulture);
                dHALF_MAPPED_DIFF_CHR_SplitFilter = Convert.ToDouble(this.txtDIFF_CHR_SplitAlignFilter.Text, CultureInfo.InvariantCulture);
                iHALF_MAPPED_DIFF_CHR_SplitCount = Convert.ToInt32(this.txtDIFF_CHR_SplitAlignCount.Text, CultureInfo.InvariantCulture);
            }
            if (radioDIFF_CHR_No.Checked == true)
            {
                isHALF_MAPPED_DIFF_CHR_AlignmentFilter = false;
            }

            // By the time the check below can return, every setting above has already been written
            // to the fields. The dialog then stays open with those values stored.
            if (radioAprioriYes.Checked == true)
            {
                // Returning here leaves the form open and skips every assignment below, and
                // isA_PRIORI keeps its stored value.
                if (listApriori.Count == 0)
                {
                    MessageBox.Show("Please, select a valid A priori list file!", "A priori list file error!", System.Windows.Forms.MessageBoxButtons.OK);

                    return;
                }
                isA_PRIORI = true;
            }
            else
            {
                // Any answer other than Yes drops the loaded file, so returning to Yes later needs
                // another load through btnApriori.
                sAprioriPath = "";
                lblApriori.Text = "";
                isA_PRIORI = false;
                listApriori.Clear();
            }
            // ActivateFiltersOnDatasets enables and disables the six check boxes together, so
            // testing one shows whether all of them are editable. When they are disabled, the
            // stored dataset flags stay as they were.
            if (this.chkSAME_CHR_UNK_EXON.Enabled == true)
            {
                isSAME_CHR_UNK_EXON = this.chkSAME_CHR_UNK_EXON.Checked;
                isSAME_CHR_SAME_GENE = this.chkSAME_CHR_SAME_GENE.Checked;
                isSAME_CHR_DIFF_GENES = this.chkSAME_CHR_DIFF_GENES.Checked;
                isDIFF_CHR_UNK_EXON = this.chkDIFF_CHR_UNK_EXON.Checked;
                isDIFF_CHR_DIFF_GENES = this.chkDIFF_CHR_DIFF_GENES.Checked;
                isHALF_MAPPED = this.chkHALF_MAPPED.Checked;
            }

            // ---> Heuristic Junction Projection Module HJPM
            if (this.radioJPMYes.Checked == true)
            {
                isJPMactive = true;
                JPMdepth = Convert.ToInt32(this.txtJPMdepth.Text, CultureInfo.InvariantCulture);
            }
            else
            {
                // Unlike most pairs this one uses else, so any state without Yes switches the
                // module off and also resets the depth to 0.
                isJPMactive = false;
                JPMdepth = 0;
            }

            // The arc thickness passed the double check. Convert.ToSingle parses it with the same
            // styles and stores it as float.
            if ( this.radioShowCircularDiagram_Yes.Checked == true) {
                isShowCircularDiagram = true;
                fMaxThickness = Convert.ToSingle(this.txtArcThickness.Text, CultureInfo.InvariantCulture);
            }
            if (this.radioShowCircularDiagram_No.Checked == true)
            {
                isShowCircularDiagram = false;
            }

            // ---> VIDYF memory sparing management
            isMemorySparing = this.radioMemorySparingYes.Checked;

            // Hiding fires the visibility handler, which copies the values just stored back into
            // the controls.
            this.Hide();
        }



        /// <summary>
        /// Runs both on a user click and when the constructor or the visibility handler sets
        /// Checked. Each handler acts only for its own button becoming checked, because the other
        /// handler of the pair covers the opposite case.
        /// </summary>
        private void radioMQualityYes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioMQualityYes.Checked == true)
            {
                this.txtMQualityThreshold.Enabled = true;
                ActivateFiltersOnDatasets(true);
            }
        }
        /// <summary>
        /// Switching this filter off asks ActivateFiltersOnDatasets to disable the dataset boxes.
        /// That happens only if the hits, homology and read-quality filters are also off.
        /// </summary>
        private void radioMQualityNo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioMQualityNo.Checked == true)
            {
                this.txtMQualityThreshold.Enabled = false;
                ActivateFiltersOnDatasets(false);
            }
        }



        /// <summary>
        /// The N filter's own state is not among those ActivateFiltersOnDatasets tests. So while N
        /// is on, switching off the last of the other four filters still disables the dataset
        /// boxes.
        /// </summary>
        private void radioNyes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioNyes.Checked == true)
            {
                this.txtNTthreshold.Enabled = true;
                ActivateFiltersOnDatasets(true);
            }
        }

        private void radioNno_CheckedChanged(object sender, EventArgs e)
        {
            if (radioNno.Checked == true)
            {
                this.txtNTthreshold.Enabled = false;
                ActivateFiltersOnDatasets(false);
            }
        }



        private void radioHitsYes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioHitsYes.Checked == true)
            {
                this.txtHitsThreshold.Enabled = true;
                ActivateFiltersOnDatasets(true);
            }
        }

        private void radioHitsNo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioHitsNo.Checked == true)
            {
                this.txtHitsThreshold.Enabled = false;
                ActivateFiltersOnDatasets(false);
            }
        }



        /// <summary>
        /// Enables the threshold and the four scoring boxes, which puts them into btnOK_Click's
        /// validation.
        /// </summary>
        private void radioHomologyYes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioHomologyYes.Checked == true)
            {
                this.txtHomologyThreshold.Enabled = true;
                this.txtHomologyIndelMalus.Enabled = true;
                this.txtHomologyMismatchMalus.Enabled = true;
                this.txtHomologyMatchGain.Enabled = true;
                this.txtHomologyContinuityGain.Enabled = true;
                ActivateFiltersOnDatasets(true);
            }
        }

        private void radioHomologyNo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioHomologyNo.Checked == true)
            {
                this.txtHomologyThreshold.Enabled = false;
                this.txtHomologyIndelMalus.Enabled = false;
                this.txtHomologyMismatchMalus.Enabled = false;
                this.txtHomologyMatchGain.Enabled = false;
                this.txtHomologyContinuityGain.Enabled = false;
                ActivateFiltersOnDatasets(false);
            }
        }

        /// <summary>
        /// Enabling is unconditional, but disabling needs the hits, homology, mapping-quality and
        /// read-quality No radios all checked. For example, with hits Yes and the other three No,
        /// switching read quality to No leaves the six boxes enabled. btnOK_Click tests this
        /// Enabled state before it reads them.
        /// </summary>
        private void ActivateFiltersOnDatasets(Boolean Activate)
        {
            if (Activate == true)
            {
                this.chkDIFF_CHR_DIFF_GENES.Enabled = true;
                this.chkDIFF_CHR_UNK_EXON.Enabled = true;
                this.chkHALF_MAPPED.Enabled = true;
                this.chkSAME_CHR_DIFF_GENES.Enabled = true;
                this.chkSAME_CHR_SAME_GENE.Enabled = true;
                this.chkSAME_CHR_UNK_EXON.Enabled = true;
            }
            if (Activate == false)
            {
                if (radioHitsNo.Checked && radioHomologyNo.Checked && radioMQualityNo.Checked && radioReadQualityNo.Checked)
                {
                    this.chkDIFF_CHR_DIFF_GENES.Enabled = false;
                    this.chkDIFF_CHR_UNK_EXON.Enabled = false;
                    this.chkHALF_MAPPED.Enabled = false;
                    this.chkSAME_CHR_DIFF_GENES.Enabled = false;
                    this.chkSAME_CHR_SAME_GENE.Enabled = false;
                    this.chkSAME_CHR_UNK_EXON.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enables the threshold box and the four scoring boxes of the intrachromosomal group. The
        /// two split boxes are left as they are.
        /// </summary>
        private void radioSAME_CHR_Yes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSAME_CHR_Yes.Checked == true)
            {
                this.txtSAME_CHR_filter.Enabled = true;
                this.txtSAME_CHRIndelMalus.Enabled = true;
                this.txtSAME_CHRMismatchMalus.Enabled = true;
                this.txtSAME_CHRMatchGain.Enabled = true;
                this.txtSAME_CHRContinuityGain.Enabled = true;
            }
        }

        private void radioSAME_CHR_No_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSAME_CHR_No.Checked == true)
            {
                this.txtSAME_CHR_filter.Enabled = false;
                this.txtSAME_CHRIndelMalus.Enabled = false;
                this.txtSAME_CHRMismatchMalus.Enabled = false;
                this.txtSAME_CHRMatchGain.Enabled = false;
                this.txtSAME_CHRContinuityGain.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors the SAME_CHR handlers for the extrachromosomal boxes; its split boxes are not
        /// touched either.
        /// </summary>
        private void radioDIFF_CHR_Yes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDIFF_CHR_Yes.Checked == true)
            {
                this.txtDIFF_CHR_filter.Enabled = true;
                this.txtDIFF_CHRIndelMalus.Enabled = true;
                this.txtDIFF_CHRMismatchMalus.Enabled = true;
                this.txtDIFF_CHRMatchGain.Enabled = true;
                this.txtDIFF_CHRContinuityGain.Enabled = true;
            }
        }

        private void radioDIFF_CHR_No_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDIFF_CHR_No.Checked == true)
            {
                this.txtDIFF_CHR_filter.Enabled = false;
                this.txtDIFF_CHRIndelMalus.Enabled = false;
                this.txtDIFF_CHRMismatchMalus.Enabled = false;
                this.txtDIFF_CHRMatchGain.Enabled = false;
                this.txtDIFF_CHRContinuityGain.Enabled = false;
            }
        }
        /// <summary>
        /// Shows the load button and the path label. The file itself is read only by
        /// btnApriori_Click.
        /// </summary>
        private void radioAprioriYes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAprioriYes.Checked == true)
            {
                btnApriori.Visible = true;
                lblApriori.Visible = true;
            }
        }

        /// <summary>
        /// Hides the button and label without clearing listApriori; btnOK_Click clears it.
        /// </summary>
        private void radioAprioriNo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAprioriNo.Checked)
            {
                btnApriori.Visible = false;
                lblApriori.Visible = false;
            }
        }
        /// <summary>
        /// Enabling the box makes btnOK_Click validate it as a number before storing fMaxThickness.
        /// </summary>
        private void radioShowCircularDiagram_Yes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioShowCircularDiagram_Yes.Checked == true)
            {
                this.txtArcThickness.Enabled = true;
            }
        }

        private void radioShowCircularDiagram_No_CheckedChanged(object sender, EventArgs e)
        {
            if (radioShowCircularDiagram_No.Checked == true)
            {
                this.txtArcThickness.Enabled = false;
            }
        }

        /// <summary>
        /// Subscribing here means the visibility handler starts copying fields into the controls
        /// only after the form has loaded.
        /// </summary>
        private void FormmRNAseqOptions_Load(object sender, EventArgs e)
        {
            this.VisibleChanged += FormmRNAseqOptions_VisibleChanged;

            // Adjust the Buttons OK and Cancel position
            this.Width = btnOK.Right + 30;
            // The gap between outer and client height is the title bar plus borders. Adding it
            // makes the client area end 10 pixels below btnOK. With the designer's unscaled
            // values, btnOK.Bottom is 576 + 29 = 605, so the client height becomes 615, and the
            // outer width is btnOK.Right (894 + 71 = 965) plus 30.
            int height = this.Height - this.ClientSize.Height;
            this.Height = btnOK.Bottom + height + 10;

            // Adjust the Form position
            this.CenterToScreen();
        }

        /// <summary>
        /// Runs on every show and every hide, so afterwards the controls always mirror the fields.
        /// Setting each radio's Checked fires its handler, which brings the text boxes and the
        /// dataset check boxes into line with the stored flags. The check boxes are filled first,
        /// and the radio handlers may then disable them.
        /// </summary>
        private void FormmRNAseqOptions_VisibleChanged(object sender, EventArgs e)
        {

            // **************************************************************************************
            // ---> GROUP 7
            this.chkSAME_CHR_UNK_EXON.Checked = isSAME_CHR_UNK_EXON;
            this.chkSAME_CHR_SAME_GENE.Checked = isSAME_CHR_SAME_GENE;
            this.chkSAME_CHR_DIFF_GENES.Checked = isSAME_CHR_DIFF_GENES;
            this.chkDIFF_CHR_UNK_EXON.Checked = isDIFF_CHR_UNK_EXON;
            this.chkDIFF_CHR_DIFF_GENES.Checked = isDIFF_CHR_DIFF_GENES;
            this.chkHALF_MAPPED.Checked = isHALF_MAPPED;

            // **************************************************************************************
            // ---> GROUP 9
            this.groupBox9.Enabled = true;
            this.radioMQualityYes.Checked = isMQualityFilter;
            this.radioMQualityNo.Checked = !isMQualityFilter;
            this.txtMQualityThreshold.Text = MQuality_ThresholdFilter.ToString(CultureInfo.InvariantCulture);

            // **************************************************************************************
            // ---> GROUP 1
            this.groupBox1.Enabled = true;
            this.radioNyes.Checked = isNFilter;
            this.radioNno.Checked = !isNFilter;
            this.txtNTthreshold.Text = N_ThresholdFilter.ToString(CultureInfo.InvariantCulture);

            // **************************************************************************************
            // ---> GROUP 2
            this.groupBox2.Enabled = true;
            this.radioHitsYes.Checked = isThresholdFilter;
            this.radioHitsNo.Checked = !isThresholdFilter;
            this.txtHitsThreshold.Text = Counts_ThresholdFilter.ToString(CultureInfo.InvariantCulture);

            // **************************************************************************************
            // ---> GROUP 3
            this.groupBox3.Enabled = true;
            this.radioHomologyYes.Checked = isHomologyFilter;
            this.radioHomologyNo.Checked = !isHomologyFilter;
            // Formatted to two decimals, so the stored value is rounded on display, and the next
            // OK reads the rounded text. For example, 0.123 appears as 0.12 and is stored as 0.12.
            this.txtHomologyThreshold.Text = HomologyFilterThreshold.ToString("0.00", CultureInfo.InvariantCulture);
            this.txtHomologyIndelMalus.Text = iHomologyIndelMalus.ToString(CultureInfo.InvariantCulture);
            this.txtHomologyMismatchMalus.Text = iHomologyMismatchMalus.ToString(CultureInfo.InvariantCulture);
            this.txtHomologyMatchGain.Text = iHomologyMatchBonus.ToString(CultureInfo.InvariantCulture);
            this.txtHomologyContinuityGain.Text = iHomologyStretchBonus.ToString(CultureInfo.InvariantCulture);

            // **************************************************************************************
            // ---> GROUP 4
            this.groupBox4.Enabled = true;
            this.radioSAME_CHR_Yes.Checked = isHALF_MAPPED_SAME_CHR_AlignmentFilter;
            this.radioSAME_CHR_No.Checked = !isHALF_MAPPED_SAME_CHR_AlignmentFilter;
            this.txtSAME_CHR_filter.Text = dHALF_MAPPED_SAME_CHR_AlignmentFilter.ToString("0.00", CultureInfo.InvariantCulture);
            this.txtSAME_CHRIndelMalus.Text = iHALF_MAPPED_SAME_CHR_IndelMalus.ToString(CultureInfo.InvariantCulture);
            this.txtSAME_CHRMismatchMalus.Text = iHALF_MAPPED_SAME_CHR_MismatchMalus.ToString(CultureInfo.InvariantCulture);
            this.txtSAME_CHRMatchGain.Text = iHALF_MAPPED_SAME_CHR_MatchBonus.ToString(CultureInfo.InvariantCulture);
            this.txtSAME_CHRContinuityGain.Text = iHALF_MAPPED_SAME_CHR_StretchBonus.ToString(CultureInfo.InvariantCulture);
            // No format string here, so 0.8 is shown as "0.8", unlike the "0.00" used for the
            // alignment thresholds.
            this.txtSAME_CHR_SplitAlignFilter.Text = dHALF_MAPPED_SAME_CHR_SplitFilter.ToString(CultureInfo.InvariantCulture);
            this.txtSAME_CHR_SplitAlignCount.Text = iHALF_MAPPED_SAME_CHR_SplitCount.ToString(CultureInfo.InvariantCulture);

            // **************************************************************************************
            // ---> GROUP 5
            this.groupBox5.Enabled = true;
            this.radioDIFF_CHR_Yes.Checked = isHALF_MAPPED_DIFF_CHR_AlignmentFilter;
            this.radioDIFF_CHR_No.Checked = !isHALF_MAPPED_DIFF_CHR_AlignmentFilter;
            this.txtDIFF_CHR_filter.Text = dHALF_MAPPED_DIFF_CHR_AlignmentFilter.ToString("0.00", CultureInfo.InvariantCulture);
            this.txtDIFF_CHRIndelMalus.Text = iHALF_MAPPED_DIFF_CHR_IndelMalus.ToString(CultureInfo.InvariantCulture);
            this.txtDIFF_CHRMismatchMalus.Text = iHALF_MAPPED_DIFF_CHR_MismatchMalus.ToString(CultureInfo.InvariantCulture);
            this.txtDIFF_CHRMatchGain.Text = iHALF_MAPPED_DIFF_CHR_MatchBonus.ToString(CultureInfo.InvariantCulture);
            this.txtDIFF_CHRContinuityGain.Text = iHALF_MAPPED_DIFF_CHR_StretchBonus.ToString(CultureInfo.InvariantCulture);
            this.txtDIFF_CHR_SplitAlignFilter.Text = dHALF_MAPPED_DIFF_CHR_SplitFilter.ToString(CultureInfo.InvariantCulture);
            this.txtDIFF_CHR_SplitAlignCount.Text = iHALF_MAPPED_DIFF_CHR_SplitCount.ToString(CultureInfo.InvariantCulture);

            // **************************************************************************************
            // ---> GROUP 10
            this.groupBox10.Enabled = true;
            this.radioReadQualityYes.Checked = isRQFilter;
            this.radioReadQualityNo.Checked = !isRQFilter;
            // The alternative-alignment radios are refreshed here as well, although they sit in
            // their own group box.
            this.radioAlternativeAlignmentsYes.Checked = isAlternativeAlignmentsActive;
            this.radioAlternativeAlignmentsNo.Checked = !isAlternativeAlignmentsActive;
            this.txtRQthresholdBases.Text = RQualityBases.ToString(CultureInfo.InvariantCulture);
            this.txtRQthresholdQuality.Text = RQuality_ThresholdFilter.ToString(CultureInfo.InvariantCulture);

            // **************************************************************************************
            // ---> GROUP 8
            this.radioAprioriYes.Checked = isA_PRIORI;
            this.radioAprioriNo.Checked = !isA_PRIORI;
            this.radioCigarYES.Checked = isCigarFilter;
            this.radioCigarNO.Checked = !isCigarFilter;
            this.radioHLAYes.Checked = isHLAFilter;
            this.radioHLANo.Checked = !isHLAFilter;

            // Only the button is hidden and the label text set here. lblApriori's visibility is
            // left to the a-priori radio handlers fired just above.
            if (isA_PRIORI)
            {
                btnApriori.Visible = true;
                lblApriori.Text = sAprioriPath;
            }
            else
            {
                btnApriori.Visible = false;
                lblApriori.Text = "";
            }

            // **************************************************************************************
            // ---> GROUP 12
            this.radioJPMYes.Checked = isJPMactive;
            this.radioJPMNo.Checked = !isJPMactive;
            // Shows 0 after the module has been switched off and confirmed, because btnOK_Click
            // resets the depth in that case.
            this.txtJPMdepth.Text = JPMdepth.ToString(CultureInfo.InvariantCulture);

            // **************************************************************************************
            // ---> GROUP 6
            this.groupBox6.Enabled = true;
            this.radioShowCircularDiagram_Yes.Checked = isShowCircularDiagram;
            this.radioShowCircularDiagram_No.Checked = !isShowCircularDiagram;
            // The format "0" shows no decimals, so 8 appears as 8. A typed 2.6 is shown as 3 on
            // the next opening and stored as 3 by the next OK.
            txtArcThickness.Text = fMaxThickness.ToString("0", CultureInfo.InvariantCulture);

            // **************************************************************************************
            // ---> GROUP 12
            radioMemorySparingYes.Checked = isMemorySparing;
            radioMemorySparingNo.Checked = !isMemorySparing;
        }

        /// <summary>
        /// Cancelling the file dialog changes nothing. sAprioriPath is set before the file is
        /// opened, so if StreamReader cannot open it, the exception leaves the new path stored
        /// while listApriori and lblApriori keep the earlier file.
        /// </summary>
        private void btnApriori_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sAprioriPath = openFileDialog1.FileName;

                string[] line;

                // Every line, blank ones included, is split on tabs and appended. The rows of an
                // earlier file are dropped first.
                using (StreamReader sr = new StreamReader(sAprioriPath))
                {
                    lblApriori.Text = sAprioriPath;
                    listApriori.Clear();

                    while (!sr.EndOfStream)
                    {
                        // A line "a\tb\tc" gives three fields, and a line without tabs gives a
                        // one-element array.
                        line = sr.ReadLine().Split('\t');
                        listApriori.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// Enables both read-quality boxes, so btnOK_Click validates and then stores the base count
        /// and the Phred threshold.
        /// </summary>
        private void radioReadQualityYes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioReadQualityYes.Checked == true)
            {
                this.txtRQthresholdBases.Enabled = true;
                this.txtRQthresholdQuality.Enabled = true;
                ActivateFiltersOnDatasets(true);
            }
        }

        private void radioReadQualityNo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioReadQualityNo.Checked == true)
            {
                this.txtRQthresholdBases.Enabled = false;
                this.txtRQthresholdQuality.Enabled = false;
                ActivateFiltersOnDatasets(false);
            }
        }

        /// <summary>
        /// radioJPMNo has no handler. Checking it unchecks this button, which fires this handler,
        /// and the else branch disables the depth box.
        /// </summary>
        private void radioJPMYes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioJPMYes.Checked == true)
            {
                this.txtJPMdepth.Enabled = true;
            }
            else this.txtJPMdepth.Enabled = false;
        }

        /// <summary>
        /// These two handlers leave isHLAFilter alone: btnOK_Click stores the pair's choice, so a
        /// switch that is cancelled changes nothing.
        /// </summary>
        private void radioHLAYes_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioHLANo_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
