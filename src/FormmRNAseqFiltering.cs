/*
 * Drives an mRNA-seq filtering run from a Windows Forms window. The user picks a project folder of
 * six alignment categories, a tab-separated exon database and an output folder, and Analyze then
 * runs synchronously on the UI thread. It creates one output subfolder per category plus RESULTS,
 * loads the database into the per-chromosome gene lists in Chrs, and passes each category file
 * through a chain of optional filters set on the shared options form. ApplyFilters leaves three
 * final paths in public fields, and the junction builders read those together with Chrs, so
 * loading and filtering must come first. Progress goes to txtReport and the settings go to a
 * Report_Settings file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FusionAnalyser;

namespace FusionAnalyser
{
    public partial class FormmRNAseqFiltering : Form
    {
        //////////////////////////////////DICHIARAZIONI VARIABILI E OGGETTI//////////////////////////////////

        //VARIABILI PER SORGENTI FILTRAGGIO

        //BTN PICK DAI FILE DI OUTPUT DI QUANTIFY         
        string SAME_CHR_UNKNOWN_EXON_EXONSdata_path = "";
        /// <summary>
        /// Full path of the SAME_CHR_UNKNOWN_EXON input file, built by btnProjectFolder_Click as
        /// &lt;project&gt;/SAME_CHR_UNKNOWN_EXON/SAME_CHR_UNKNOWN_EXON_EXONSdata; the paired _path
        /// field just above holds its folder. The other five category pairs below follow the same
        /// pattern, and btnClearProject_Click resets all twelve to empty.
        /// </summary>
        string SAME_CHR_UNKNOWN_EXON_EXONSdata = "";
        string DIFF_CHR_DIFF_GENES_EXONSdata_path = "";
        string DIFF_CHR_DIFF_GENES_EXONSdata = "";
        string DIFF_CHR_UNKNOWN_EXON_EXONSdata_path = "";
        string DIFF_CHR_UNKNOWN_EXON_EXONSdata = "";
        /// <summary>
        /// For the half-mapped category the mapping-quality stage uses MQHalfMappedFilter instead
        /// of MQFilter, and its filtered result is handed to both junction builders.
        /// </summary>
        string HALF_MAPPED_EXONSdata_path = "";
        string HALF_MAPPED_EXONSdata = "";
        string SAME_CHR_DIFF_GENES_EXONSdata_path = "";
        string SAME_CHR_DIFF_GENES_EXONSdata = "";
        string SAME_CHR_SAME_GENE_EXONSdata_path = "";
        string SAME_CHR_SAME_GENE_EXONSdata = "";
        /// <summary>
        /// Final half-mapped path, written by ApplyFilters after its RQ stage and read by both
        /// BuildJunctionsFromHalfMapped calls; it equals the raw input path when every stage is off
        /// for this category.
        /// </summary>
        public string sHALF_MAPPED_EXONS_FILTERED = "";
        /// <summary>
        /// Last-stage paths for the two different-gene categories, reset at the start of
        /// ApplyFilters and set at its very end, after the threshold and homology stages; the
        /// extrachromosomal builder takes the DIFF_CHR one and the intrachromosomal builder the
        /// SAME_CHR one.
        /// </summary>
        public string sDIFF_CHR_DIFF_GENES_EXONS_H = "";
        public string sSAME_CHR_DIFF_GENES_EXONS_H = "";

        //BTN PICK SORGENTE EXON DATABASE
        string sOutputFolder = ""; //cartella di output
        /// <summary>
        /// Exon database file chosen with btnExonDB_Click. It is read only when Analyze runs
        /// LoadExons, so picking another file has no effect until the next run. After
        /// btnClearExonDB_Click it is empty, and opening the reader then throws an
        /// ArgumentException that the generic catch in button1_Click reports.
        /// </summary>
        public string sExonDBPath = "";  //file di database degli exons

        //FINESTRA OPzIONI DI FILTRAGGIO
        public FormmRNAseqOptions frm_mRNAseqOptions = new FormmRNAseqOptions("FormmRNAseqFiltering");

        //VARIABILI E STRUTTURE VERE E PROPRIE
        public List<GlobalFunc.Gene>[] Chrs = new List<GlobalFunc.Gene>[26];

        //FINESTRA ABOUT
        AboutBox1 About = new AboutBox1();

        //////////////////////////////////COSTRUTTORE DELLA FINESTRA DI ANALISI//////////////////////////////////
        public FormmRNAseqFiltering()
        {
            // Builds the controls and wires their events; Chrs still holds only null slots until
            // FormmRNAseqFiltering_Load fills them when the form is first shown.
            InitializeComponent();
        }

        //////////////////////////////////PER FARE GIRARE L'ANALISI//////////////////////////////////
        private void button1_Click(object sender, EventArgs e)
        {

            // Everything in this try runs on the UI thread without yielding, so the window takes
            // no input until the handler returns; the Refresh in ReportInTxt is what makes
            // progress lines appear during the run. Any exception skips all remaining steps,
            // including Report_Settings and the diagram, and finally always restores the cursor
            // and the buttons.
            try
            {
                //mette il cursore in stato di attesa
                this.Cursor = Cursors.WaitCursor;

                // Analyze and Options are greyed out for the run, so they cannot start a second
                // run or reopen the options from these buttons; the finally block re-enables both
                // whether the run succeeds or throws.
                button1.Enabled = false;
                buttonOption.Enabled = false;

                //CREAZIONE CARTELLA DI OUTPUT - OUTPUT FOLDER CREATION
                Directory.CreateDirectory(Path.Combine(sOutputFolder, "SAME_CHR_UNKNOWN_EXON"));
                // Directory.CreateDirectory does nothing for a folder that already exists, so
                // repeated runs into the same output folder reuse these subfolders. If
                // sOutputFolder is empty, Path.Combine returns just the subfolder name and the
                // folders are created relative to the process's current directory.
                Directory.CreateDirectory(Path.Combine(sOutputFolder, "SAME_CHR_SAME_GENE"));
                Directory.CreateDirectory(Path.Combine(sOutputFolder, "SAME_CHR_DIFF_GENES"));
                Directory.CreateDirectory(Path.Combine(sOutputFolder, "HALF_MAPPED"));
                Directory.CreateDirectory(Path.Combine(sOutputFolder, "DIFF_CHR_DIFF_GENES"));
                Directory.CreateDirectory(Path.Combine(sOutputFolder, "DIFF_CHR_UNKNOWN_EXON"));
                Directory.CreateDirectory(Path.Combine(sOutputFolder, "RESULTS"));


                // These seven paths repeat the Path.Combine calls above. The six category folders
                // become the first item of each pair passed to ApplyFilters, so every filtered
                // file is written under the output folder while its source stays in the project
                // folder.
                string SAME_CHR_UNKNOWN_EXON_OUT = Path.Combine(sOutputFolder, "SAME_CHR_UNKNOWN_EXON");
                string SAME_CHR_SAME_GENE_OUT = Path.Combine(sOutputFolder, "SAME_CHR_SAME_GENE");
                string SAME_CHR_DIFF_GENES_OUT = Path.Combine(sOutputFolder, "SAME_CHR_DIFF_GENES");
                string HALF_MAPPED_OUT = Path.Combine(sOutputFolder, "HALF_MAPPED");
                string DIFF_CHR_DIFF_GENES_OUT = Path.Combine(sOutputFolder, "DIFF_CHR_DIFF_GENES");
                string DIFF_CHR_UNKNOWN_EXON_OUT = Path.Combine(sOutputFolder, "DIFF_CHR_UNKNOWN_EXON");
                string RESULT_OUT = Path.Combine(sOutputFolder, "RESULTS");

                ReportInTxt("Folders generated successfully!");
                ReportInTxt("");

                //CARICA EXONS ORIGINALI - LOAD ORIGINAL EXONS
                ReportInTxt("Now loading Exons Database...");


                // The exon database must be loaded before the junction builders run, because they
                // receive Chrs. This call empties and refills the lists made in
                // FormmRNAseqFiltering_Load. That handler must therefore have run before this
                // point, or Chrs holds null entries.
                LoadExons(sExonDBPath);


                // Reached only if LoadExons returned without throwing; a malformed database line
                // raises an exception that jumps straight to the catch blocks.
                ReportInTxt("Exons Database successfully loaded!");
                ReportInTxt("");

                //APPLICAZIONE FILTRI
                ReportInTxt("Applying filters...");
                // The timestamp is built from separate DateTime.Now reads with no zero padding, as
                // day/month/year hour:minute second''. For example, 9 hours, 5 minutes and 7
                // seconds prints as 9:5 7''.
                ReportInTxt("FILTERING STARTED AT: " + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + " " + System.DateTime.Now.Second.ToString() + "''");
                ReportInTxt("");
                // Arguments come in folder/file pairs per category: the output subfolder receives
                // the filtered files, and the project-folder file is the input. Besides writing
                // those files, the call sets sHALF_MAPPED_EXONS_FILTERED,
                // sDIFF_CHR_DIFF_GENES_EXONS_H and sSAME_CHR_DIFF_GENES_EXONS_H, which the two
                // junction blocks below depend on.
                ApplyFilters(SAME_CHR_UNKNOWN_EXON_OUT, SAME_CHR_UNKNOWN_EXON_EXONSdata, DIFF_CHR_DIFF_GENES_OUT, DIFF_CHR_DIFF_GENES_EXONSdata, DIFF_CHR_UNKNOWN_EXON_OUT, DIFF_CHR_UNKNOWN_EXON_EXONSdata, HALF_MAPPED_OUT, HALF_MAPPED_EXONSdata, SAME_CHR_DIFF_GENES_OUT, SAME_CHR_DIFF_GENES_EXONSdata, SAME_CHR_SAME_GENE_OUT, SAME_CHR_SAME_GENE_EXONSdata);
                ReportInTxt("Filters applied!");
                ReportInTxt("FILTERING ENDED AT: " + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + " " + System.DateTime.Now.Second.ToString() + "''");
                ReportInTxt("");


                //CONTROLLO PER CREARE LE JUNCTION INTRA-CROMOSOMICHE
                if (frm_mRNAseqOptions.isHALF_MAPPED_SAME_CHR_AlignmentFilter == true)
                {
                    // The intrachromosomal builder receives the SAME_CHR_DIFF_GENES output
                    // subfolder, the filtered half-mapped file and that category's final
                    // homology-stage file. It also gets the SAME_CHR scoring options, the shared
                    // JPM settings, the output root and the loaded Chrs.
                    ReportInTxt("Now building intrachromosomal junctions...");
                    //COSTRUZIONE e STAMPA JUNCTION INTRA-CROMOSOMICHE
                    string JUNCTION_REGISTERING_OUT = Path.Combine(RESULT_OUT, "HALF_MAPPED_SAME_CHR_Junctions_Data");
                    string Junction_Counter_Out_Path = Path.Combine(RESULT_OUT, "HALF_MAPPED_SAME_CHR_Junctions_List_Complete");
                    // All arguments are positional. After the three paths come the alignment
                    // threshold, the indel and mismatch maluses, the match and stretch bonuses,
                    // the split threshold and the split count, all from the SAME_CHR option set.
                    // Then come isJPMactive and JPMdepth, which both blocks share, and finally the
                    // output root and Chrs.
                    GlobalFunc.BuildJunctionsFromHalfMapped(SAME_CHR_DIFF_GENES_OUT, Junction_Counter_Out_Path, JUNCTION_REGISTERING_OUT, sHALF_MAPPED_EXONS_FILTERED,
                        sSAME_CHR_DIFF_GENES_EXONS_H, frm_mRNAseqOptions.dHALF_MAPPED_SAME_CHR_AlignmentFilter, frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_IndelMalus,
                        frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_MismatchMalus, frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_MatchBonus, frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_StretchBonus,
                        frm_mRNAseqOptions.dHALF_MAPPED_SAME_CHR_SplitFilter, frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_SplitCount, frm_mRNAseqOptions.isJPMactive, frm_mRNAseqOptions.JPMdepth,
                        sOutputFolder, Chrs);
                    ReportInTxt("Intrachromosomal junctions generated successfully!");

                    ReportInTxt("INTRACHROMOSOMAL JUNCTIONS PROCESSING ENDED AT: " + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + " " + System.DateTime.Now.Second.ToString() + "''");
                    ReportInTxt("");
                }


                //CONTROLLO PER CREARE LE JUNCTION EXTRA-CROMOSOMICHE VERA E PROPRIA
                if (frm_mRNAseqOptions.isHALF_MAPPED_DIFF_CHR_AlignmentFilter == true)
                {
                    // Mirrors the intrachromosomal block with the DIFF_CHR_DIFF_GENES output
                    // folder, sDIFF_CHR_DIFF_GENES_EXONS_H and the DIFF_CHR option set. The two
                    // blocks are independent, so either, both or neither may run, depending on the
                    // options form.
                    ReportInTxt("Now building extrachromosomal junctions...");
                    //COSTRUZIONE e STAMPA JUNCTION EXTRA-CROMOSOMICHE
                    string JUNCTION_REGISTERING_OUT = Path.Combine(RESULT_OUT, "HALF_MAPPED_DIFF_CHR_Junctions_Data");
                    string Junction_Counter_Out_Path = Path.Combine(RESULT_OUT, "HALF_MAPPED_DIFF_CHR_Junctions_List_Complete");
                    // Same positional layout as the intrachromosomal call. Putting a SAME_CHR
                    // option in here would still compile, because the types match, so each scoring
                    // argument must keep the DIFF_CHR prefix.
                    GlobalFunc.BuildJunctionsFromHalfMapped(DIFF_CHR_DIFF_GENES_OUT, Junction_Counter_Out_Path, JUNCTION_REGISTERING_OUT, sHALF_MAPPED_EXONS_FILTERED,
                        sDIFF_CHR_DIFF_GENES_EXONS_H, frm_mRNAseqOptions.dHALF_MAPPED_DIFF_CHR_AlignmentFilter, frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_IndelMalus,
                        frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_MismatchMalus, frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_MatchBonus, frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_StretchBonus,
                        frm_mRNAseqOptions.dHALF_MAPPED_DIFF_CHR_SplitFilter, frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_SplitCount, frm_mRNAseqOptions.isJPMactive, frm_mRNAseqOptions.JPMdepth,
                        sOutputFolder, Chrs);
                    ReportInTxt("Extrachromosomal junctions generated successfully!");

                    ReportInTxt("EXTRACHROMOSOMAL JUNCTIONS PROCESSING ENDED AT: " + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + " " + System.DateTime.Now.Second.ToString() + "''");
                    ReportInTxt("");
                }

                ReportInTxt("");
                // The overall end time is logged before the report file and the diagram, so it
                // does not include them.
                ReportInTxt("PROCESS ENDED AT: " + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + " " + System.DateTime.Now.Second.ToString() + "''");
                ReportInTxt("");

                //Generazione file di report 
                ReportInTxt("Generating Report file...");
                // Runs after the filters and junction builders and reads the options form again;
                // the values cannot change mid-run, because the UI thread is busy for the whole
                // handler.
                GenerateReportFile();
                ReportInTxt("");

                //MODULO DI REPORT - REPORT MODULE
                ReportInTxt("Now generating the report module...");

                //Creazione dati per diagramma circolare
                if (frm_mRNAseqOptions.isShowCircularDiagram == true)
                {
                    // A new diagram window is made for every run that has the diagram option set,
                    // with the maximum arc thickness, the memory-sparing flag and the output
                    // folder. The field keeps only the newest window, and Show opens it without
                    // blocking, so this handler returns and finally runs.
                    frmCircDiagram = new FormCircDiagram(frm_mRNAseqOptions.fMaxThickness, frm_mRNAseqOptions.isMemorySparing, sOutputFolder);
                    frmCircDiagram.Show();
                }

            }
            catch (OutOfMemoryException exOM)
            {
                // Catch clauses go from specific to general; the compiler rejects a specific catch
                // placed after catch (Exception), so the general one must stay last.
                MessageBox.Show("The analysis generated an OutOfMemory exception! Try increasing the total memory of the system, to close any nonnecessary program or to use more stringent filtering criteria.", "Unexpected error: " + exOM.Message, MessageBoxButtons.OK);

            }
            catch (IndexOutOfRangeException exOM)
            {
                // This can come, for example, from LoadExons reading a database line with fewer
                // than seven tab-separated fields, because it indexes the split array up to
                // position 6 without checking its length.
                MessageBox.Show("The analysis generated an IndexOutOfRangeException exception! This typically occurs when one or more of the data files are corrupted.", "Unexpected error: " + exOM.Message, MessageBoxButtons.OK);

            }
            catch (Exception ex)
            {
                // For a wrapped exception both messages are shown, outer first, so the underlying
                // cause stays visible.
                if (ex.InnerException != null)
                    MessageBox.Show("The analysis generated the following exception: " + ex.Message + ": " + ex.InnerException.Message, "Unexpected error: " + ex.Message, MessageBoxButtons.OK);
                else
                    MessageBox.Show("The analysis generated the following exception: " + ex.Message, "Unexpected error: " + ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                //camvia il cursore sul tipo di normale
                this.Cursor = Cursors.Default;

                // Re-enabled in finally, so a failed run still leaves the window usable for
                // another attempt.
                button1.Enabled = true;
                buttonOption.Enabled = true;
            }
        }

        //individua le sorgenti dei file extra
        private void btnProjectFolder_Click(object sender, EventArgs e)
        {

            // folderBrowserDialog1 is also used for the output folder, so each dialog opens at
            // whichever path was picked last in either. Cancelling leaves all project paths as
            // they were.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {

                // Only the chosen folder is shown. The six category files are derived below, and
                // their existence is not checked here or elsewhere in this form.
                lblProjectFolder.Text = folderBrowserDialog1.SelectedPath;

                //SAME_CHR_UNKNOWN_EXON_OUT
                SAME_CHR_UNKNOWN_EXON_EXONSdata = Path.Combine(folderBrowserDialog1.SelectedPath, "SAME_CHR_UNKNOWN_EXON");
                // Each category file sits in a subfolder named after the category, and the file is
                // named <category>_EXONSdata; for a chosen folder P this gives
                // P/SAME_CHR_UNKNOWN_EXON/SAME_CHR_UNKNOWN_EXON_EXONSdata.
                SAME_CHR_UNKNOWN_EXON_EXONSdata = Path.Combine(SAME_CHR_UNKNOWN_EXON_EXONSdata, "SAME_CHR_UNKNOWN_EXON_EXONSdata");
                // GetDirectoryName strips the file name again, which leaves
                // P/SAME_CHR_UNKNOWN_EXON in the _path field.
                SAME_CHR_UNKNOWN_EXON_EXONSdata_path = Path.GetDirectoryName(SAME_CHR_UNKNOWN_EXON_EXONSdata);

                ReportInTxt("SAME_CHR_UNKNOWN_EXON_EXONSdata file:");
                ReportInTxt(SAME_CHR_UNKNOWN_EXON_EXONSdata);
                ReportInTxt("");

                //DIFF_CHR_UNKNOWN_EXON_OUT
                DIFF_CHR_UNKNOWN_EXON_EXONSdata = Path.Combine(folderBrowserDialog1.SelectedPath, "DIFF_CHR_UNKNOWN_EXON");
                // Same two-step build for DIFF_CHR_UNKNOWN_EXON. Every category is then logged as
                // a header line, its full path and a blank line.
                DIFF_CHR_UNKNOWN_EXON_EXONSdata = Path.Combine(DIFF_CHR_UNKNOWN_EXON_EXONSdata, "DIFF_CHR_UNKNOWN_EXON_EXONSdata");
                DIFF_CHR_UNKNOWN_EXON_EXONSdata_path = Path.GetDirectoryName(DIFF_CHR_UNKNOWN_EXON_EXONSdata);

                ReportInTxt("DIFF_CHR_UNKNOWN_EXON_EXONSdata file:");
                ReportInTxt(DIFF_CHR_UNKNOWN_EXON_EXONSdata);
                ReportInTxt("");

                //HALF_MAPPED_OUT
                HALF_MAPPED_EXONSdata = Path.Combine(folderBrowserDialog1.SelectedPath, "HALF_MAPPED");
                // This is the input that ApplyFilters sends through MQHalfMappedFilter, NFilter
                // and RQFilter when their switches are on; half-mapped data never reaches the a
                // priori, threshold or homology stages.
                HALF_MAPPED_EXONSdata = Path.Combine(HALF_MAPPED_EXONSdata, "HALF_MAPPED_EXONSdata");
                HALF_MAPPED_EXONSdata_path = Path.GetDirectoryName(HALF_MAPPED_EXONSdata);

                ReportInTxt("HALF_MAPPED_EXONSdata file:");
                ReportInTxt(HALF_MAPPED_EXONSdata);
                ReportInTxt("");

                //SAME_CHR_DIFF_GENES_OUT
                SAME_CHR_DIFF_GENES_EXONSdata = Path.Combine(folderBrowserDialog1.SelectedPath, "SAME_CHR_DIFF_GENES");
                // SAME_CHR_DIFF_GENES is one of the three categories the a priori list applies to,
                // and its final homology-stage file feeds the intrachromosomal junctions.
                SAME_CHR_DIFF_GENES_EXONSdata = Path.Combine(SAME_CHR_DIFF_GENES_EXONSdata, "SAME_CHR_DIFF_GENES_EXONSdata");
                SAME_CHR_DIFF_GENES_EXONSdata_path = Path.GetDirectoryName(SAME_CHR_DIFF_GENES_EXONSdata);

                ReportInTxt("SAME_CHR_DIFF_GENES_EXONSdata file:");
                ReportInTxt(SAME_CHR_DIFF_GENES_EXONSdata);
                ReportInTxt("");

                //DIFF_CHR_DIFF_GENES_OUT
                DIFF_CHR_DIFF_GENES_EXONSdata = Path.Combine(folderBrowserDialog1.SelectedPath, "DIFF_CHR_DIFF_GENES");
                // DIFF_CHR_DIFF_GENES goes through every stage when all switches are on, and its
                // final homology-stage file feeds the extrachromosomal junctions.
                DIFF_CHR_DIFF_GENES_EXONSdata = Path.Combine(DIFF_CHR_DIFF_GENES_EXONSdata, "DIFF_CHR_DIFF_GENES_EXONSdata");
                DIFF_CHR_DIFF_GENES_EXONSdata_path = Path.GetDirectoryName(DIFF_CHR_DIFF_GENES_EXONSdata);

                ReportInTxt("DIFF_CHR_DIFF_GENES_EXONSdata file:");
                ReportInTxt(DIFF_CHR_DIFF_GENES_EXONSdata);
                ReportInTxt("");

                //SAME_CHR_SAME_GENE_OUT
                SAME_CHR_SAME_GENE_EXONSdata = Path.Combine(folderBrowserDialog1.SelectedPath, "SAME_CHR_SAME_GENE");
                // SAME_CHR_SAME_GENE goes through the a priori, mapping-quality, N and RQ stages
                // only.
                SAME_CHR_SAME_GENE_EXONSdata = Path.Combine(SAME_CHR_SAME_GENE_EXONSdata, "SAME_CHR_SAME_GENE_EXONSdata");
                SAME_CHR_SAME_GENE_EXONSdata_path = Path.GetDirectoryName(SAME_CHR_SAME_GENE_EXONSdata);

                ReportInTxt("SAME_CHR_SAME_GENE_EXONSdata file:");
                ReportInTxt(SAME_CHR_SAME_GENE_EXONSdata);
                ReportInTxt("");

            }
        }

        private void btnExonDB_Click(object sender, EventArgs e)
        {
            // The designer sets no filter or initial directory on openFileDialog1, so any file can
            // be picked; its content is checked only when LoadExons parses it during Analyze.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                sExonDBPath = openFileDialog1.FileName;

                // lblExonDB uses AutoEllipsis, so a long path is cut short on screen, while the
                // report box and Report_Settings keep it in full.
                lblExonDB.Text = sExonDBPath;

                ReportInTxt("Exons Database:");
                ReportInTxt(sExonDBPath);

                ReportInTxt("");
            }
        }

        /// <summary>
        /// Sends every category file through up to six stages in a fixed order: a priori list,
        /// mapping quality, N bases, RQ, count threshold and homology. Each stage reads the
        /// previous stage's path. A stage that is off globally, or off for a category, passes that
        /// path through unchanged, so later stages may read untouched input. A priori applies only
        /// to the three gene-pair categories, threshold and homology only to the two different-gene
        /// ones. The *_path parameters receive the output folders from button1_Click.
        /// </summary>
        private void ApplyFilters(string SAME_CHR_UNKNOWN_EXON_EXONSdata_path, string SAME_CHR_UNKNOWN_EXON_EXONSdata, string DIFF_CHR_DIFF_GENES_EXONSdata_path, string DIFF_CHR_DIFF_GENES_EXONSdata, string DIFF_CHR_UNKNOWN_EXON_EXONSdata_path, string DIFF_CHR_UNKNOWN_EXON_EXONSdata, string HALF_MAPPED_EXONSdata_path, string HALF_MAPPED_EXONSdata, string SAME_CHR_DIFF_GENES_EXONSdata_path, string SAME_CHR_DIFF_GENES_EXONSdata, string SAME_CHR_SAME_GENE_EXONSdata_path, string SAME_CHR_SAME_GENE_EXONSdata)
        {
            // The _f, _mq, _n, _rq and _h locals hold each category's path after the a priori,
            // mapping-quality, N, RQ and threshold stages in turn. Every else branch copies the
            // previous path, so none stays empty once its stage block has run.
            string SAME_CHR_UNKNOWN_EXON_f = "";
            string DIFF_CHR_UNKNOWN_EXON_f = "";
            string HALF_MAPPED_f = "";
            string DIFF_CHR_DIFF_GENES_f = "";
            string SAME_CHR_DIFF_GENES_f = "";
            string SAME_CHR_SAME_GENE_f = "";
            string SAME_CHR_UNKNOWN_EXON_mq = "";
            string DIFF_CHR_UNKNOWN_EXON_mq = "";
            string HALF_MAPPED_mq = "";
            string DIFF_CHR_DIFF_GENES_mq = "";
            string SAME_CHR_DIFF_GENES_mq = "";
            string SAME_CHR_SAME_GENE_mq = "";
            string SAME_CHR_UNKNOWN_EXON_n = "";
            string DIFF_CHR_UNKNOWN_EXON_n = "";
            string HALF_MAPPED_n = "";
            string DIFF_CHR_DIFF_GENES_n = "";
            string SAME_CHR_DIFF_GENES_n = "";
            string SAME_CHR_SAME_GENE_n = "";
            string SAME_CHR_UNKNOWN_EXON_rq = "";
            string DIFF_CHR_UNKNOWN_EXON_rq = "";
            string HALF_MAPPED_rq = "";
            string DIFF_CHR_DIFF_GENES_h = "";
            string DIFF_CHR_DIFF_GENES_rq = "";
            string SAME_CHR_DIFF_GENES_h = "";
            string SAME_CHR_DIFF_GENES_rq = "";
            string SAME_CHR_SAME_GENE_rq = "";
            // Reset at the start of each call; these public results get their values only in the
            // homology block at the very end of the method.
            sDIFF_CHR_DIFF_GENES_EXONS_H = "";  //public
            sSAME_CHR_DIFF_GENES_EXONS_H = "";  //public

            //Applica i filtri che interessano anche gli allineamenti half-mapped
            //Apply the filters that also interest the half-mapped alignments

            //Trova la sorgente dati per i filtri seguenti
            //Find the data sources for the following filters
            if (frm_mRNAseqOptions.isA_PRIORI == true)
            {
                // The two unknown-exon categories and half-mapped are never passed to APFilter;
                // they go forward from their project-folder files unchanged.
                SAME_CHR_UNKNOWN_EXON_f = SAME_CHR_UNKNOWN_EXON_EXONSdata;
                DIFF_CHR_UNKNOWN_EXON_f = DIFF_CHR_UNKNOWN_EXON_EXONSdata;
                HALF_MAPPED_f = HALF_MAPPED_EXONSdata;

                //APPLICAZIONE FILTRO A-PRIORI - APPLICATION OF A-PRIORI FILTER
                if (frm_mRNAseqOptions.isDIFF_CHR_DIFF_GENES == true)
                {
                    // The output name records the stages: _Filter_AP here, then _MQ, _N, _RQ, _T
                    // and _H appended by later stages. The names are fixed per stage, so an
                    // MQ-stage file is named ..._Filter_AP_MQ even when the a priori step was
                    // skipped.
                    DIFF_CHR_DIFF_GENES_f = Path.Combine(DIFF_CHR_DIFF_GENES_EXONSdata_path, "DIFF_CHR_DIFF_GENES_EXONSdata_Filter_AP");
                    // APFilter reads the category file and writes to the new path, using
                    // listApriori from the options form; Report_Settings records sAprioriPath for
                    // the same option.
                    GlobalFunc.APFilter(DIFF_CHR_DIFF_GENES_EXONSdata, DIFF_CHR_DIFF_GENES_f, frm_mRNAseqOptions.listApriori);
                }
                else
                {
                    DIFF_CHR_DIFF_GENES_f = DIFF_CHR_DIFF_GENES_EXONSdata;
                }

                if (frm_mRNAseqOptions.isSAME_CHR_DIFF_GENES == true)
                {
                    SAME_CHR_DIFF_GENES_f = Path.Combine(SAME_CHR_DIFF_GENES_EXONSdata_path, "SAME_CHR_DIFF_GENES_EXONSdata_Filter_AP");
                    GlobalFunc.APFilter(SAME_CHR_DIFF_GENES_EXONSdata, SAME_CHR_DIFF_GENES_f, frm_mRNAseqOptions.listApriori);
                }
                else
                {
                    SAME_CHR_DIFF_GENES_f = SAME_CHR_DIFF_GENES_EXONSdata;
                }
                if (frm_mRNAseqOptions.isSAME_CHR_SAME_GENE == true)
                {
                    SAME_CHR_SAME_GENE_f = Path.Combine(SAME_CHR_SAME_GENE_EXONSdata_path, "SAME_CHR_SAME_GENE_EXONSdata_Filter_AP");
                    GlobalFunc.APFilter(SAME_CHR_SAME_GENE_EXONSdata, SAME_CHR_SAME_GENE_f, frm_mRNAseqOptions.listApriori);
                }
                else
                {
                    SAME_CHR_SAME_GENE_f = SAME_CHR_SAME_GENE_EXONSdata;
                }
            }
            else
            {
                // Without a priori filtering, every category starts from its project-folder file.
                SAME_CHR_UNKNOWN_EXON_f = SAME_CHR_UNKNOWN_EXON_EXONSdata;
                DIFF_CHR_UNKNOWN_EXON_f = DIFF_CHR_UNKNOWN_EXON_EXONSdata;
                HALF_MAPPED_f = HALF_MAPPED_EXONSdata;
                DIFF_CHR_DIFF_GENES_f = DIFF_CHR_DIFF_GENES_EXONSdata;
                SAME_CHR_DIFF_GENES_f = SAME_CHR_DIFF_GENES_EXONSdata;
                SAME_CHR_SAME_GENE_f = SAME_CHR_SAME_GENE_EXONSdata;
            }
            //APPLICAZIONE FILTRO SUI PUNTEGGI DI ALLINEAMENTO (MAPPING QUALITIES) - APPLICATION OF THE ALIGNMENT QUALTIY THRESHOLD FILTER
            if (frm_mRNAseqOptions.isMQualityFilter == true)
            {

                // Each category also has its own switch on the options form, and a category
                // switched off keeps its a priori path. Example: with mapping quality on but
                // isSAME_CHR_UNK_EXON off, SAME_CHR_UNKNOWN_EXON_mq equals
                // SAME_CHR_UNKNOWN_EXON_f, which is the raw project file.
                if (frm_mRNAseqOptions.isSAME_CHR_UNK_EXON == true)
                {
                    SAME_CHR_UNKNOWN_EXON_mq = Path.Combine(SAME_CHR_UNKNOWN_EXON_EXONSdata_path, "SAME_CHR_UNKNOWN_EXON_EXONSdata_Filter_AP_MQ");
                    // MQuality_ThresholdFilter is one int threshold shared by every category, and
                    // Report_Settings writes the same value.
                    GlobalFunc.MQFilter(SAME_CHR_UNKNOWN_EXON_f, SAME_CHR_UNKNOWN_EXON_mq, frm_mRNAseqOptions.MQuality_ThresholdFilter);
                }
                else
                {
                    SAME_CHR_UNKNOWN_EXON_mq = SAME_CHR_UNKNOWN_EXON_f;
                }

                if (frm_mRNAseqOptions.isDIFF_CHR_UNK_EXON == true)
                {
                    DIFF_CHR_UNKNOWN_EXON_mq = Path.Combine(DIFF_CHR_UNKNOWN_EXON_EXONSdata_path, "DIFF_CHR_UNKNOWN_EXON_EXONSdata_Filter_AP_MQ");
                    GlobalFunc.MQFilter(DIFF_CHR_UNKNOWN_EXON_f, DIFF_CHR_UNKNOWN_EXON_mq, frm_mRNAseqOptions.MQuality_ThresholdFilter);
                }
                else
                {
                    DIFF_CHR_UNKNOWN_EXON_mq = DIFF_CHR_UNKNOWN_EXON_f;
                }

                if (frm_mRNAseqOptions.isHALF_MAPPED == true)
                {
                    HALF_MAPPED_mq = Path.Combine(HALF_MAPPED_EXONSdata_path, "HALF_MAPPED_EXONSdata_Filter_AP_MQ");
                    // Half-mapped data goes through MQHalfMappedFilter rather than MQFilter; in
                    // the N and RQ stages it uses the same functions as the other categories.
                    GlobalFunc.MQHalfMappedFilter(HALF_MAPPED_f, HALF_MAPPED_mq, frm_mRNAseqOptions.MQuality_ThresholdFilter);
                }
                else
                {
                    HALF_MAPPED_mq = HALF_MAPPED_f;
                }

                if (frm_mRNAseqOptions.isDIFF_CHR_DIFF_GENES == true)
                {
                    DIFF_CHR_DIFF_GENES_mq = Path.Combine(DIFF_CHR_DIFF_GENES_EXONSdata_path, "DIFF_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ");
                    GlobalFunc.MQFilter(DIFF_CHR_DIFF_GENES_f, DIFF_CHR_DIFF_GENES_mq, frm_mRNAseqOptions.MQuality_ThresholdFilter);
                }
                else
                {
                    DIFF_CHR_DIFF_GENES_mq = DIFF_CHR_DIFF_GENES_f;
                }

                if (frm_mRNAseqOptions.isSAME_CHR_DIFF_GENES == true)
                {
                    SAME_CHR_DIFF_GENES_mq = Path.Combine(SAME_CHR_DIFF_GENES_EXONSdata_path, "SAME_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ");
                    GlobalFunc.MQFilter(SAME_CHR_DIFF_GENES_f, SAME_CHR_DIFF_GENES_mq, frm_mRNAseqOptions.MQuality_ThresholdFilter);
                }
                else
                {
                    SAME_CHR_DIFF_GENES_mq = SAME_CHR_DIFF_GENES_f;
                }

                if (frm_mRNAseqOptions.isSAME_CHR_SAME_GENE == true)
                {
                    SAME_CHR_SAME_GENE_mq = Path.Combine(SAME_CHR_SAME_GENE_EXONSdata_path, "SAME_CHR_SAME_GENE_EXONSdata_Filter_AP_MQ");
                    GlobalFunc.MQFilter(SAME_CHR_SAME_GENE_f, SAME_CHR_SAME_GENE_mq, frm_mRNAseqOptions.MQuality_ThresholdFilter);
                }
                else
                {
                    SAME_CHR_SAME_GENE_mq = SAME_CHR_SAME_GENE_f;
                }
            }
            else
            {
                // With the mapping-quality stage off, every category carries its a priori path
                // forward unchanged.
                SAME_CHR_UNKNOWN_EXON_mq = SAME_CHR_UNKNOWN_EXON_f;
                DIFF_CHR_UNKNOWN_EXON_mq = DIFF_CHR_UNKNOWN_EXON_f;
                HALF_MAPPED_mq = HALF_MAPPED_f;
                DIFF_CHR_DIFF_GENES_mq = DIFF_CHR_DIFF_GENES_f;
                SAME_CHR_DIFF_GENES_mq = SAME_CHR_DIFF_GENES_f;
                SAME_CHR_SAME_GENE_mq = SAME_CHR_SAME_GENE_f;
            }
            //////FINE MAPPING QUALITY

            //APPLICAZIONE FILTRO SUGLI ALLINEAMENTI CON BASI 'N' - APPLICATION OF 'N' BASES FILTER
            if (frm_mRNAseqOptions.isNFilter == true)
            {

                // The N-base stage follows the same per-category switches, reads the _mq paths and
                // uses the single N_ThresholdFilter for every category.
                if (frm_mRNAseqOptions.isSAME_CHR_UNK_EXON == true)
                {
                    SAME_CHR_UNKNOWN_EXON_n = Path.Combine(SAME_CHR_UNKNOWN_EXON_EXONSdata_path, "SAME_CHR_UNKNOWN_EXON_EXONSdata_Filter_AP_MQ_N");
                    GlobalFunc.NFilter(SAME_CHR_UNKNOWN_EXON_mq, SAME_CHR_UNKNOWN_EXON_n, frm_mRNAseqOptions.N_ThresholdFilter);
                }
                else
                {
                    SAME_CHR_UNKNOWN_EXON_n = SAME_CHR_UNKNOWN_EXON_mq;
                }

                if (frm_mRNAseqOptions.isDIFF_CHR_UNK_EXON == true)
                {
                    DIFF_CHR_UNKNOWN_EXON_n = Path.Combine(DIFF_CHR_UNKNOWN_EXON_EXONSdata_path, "DIFF_CHR_UNKNOWN_EXON_EXONSdata_Filter_AP_MQ_N");
                    GlobalFunc.NFilter(DIFF_CHR_UNKNOWN_EXON_mq, DIFF_CHR_UNKNOWN_EXON_n, frm_mRNAseqOptions.N_ThresholdFilter);
                }
                else
                {
                    DIFF_CHR_UNKNOWN_EXON_n = DIFF_CHR_UNKNOWN_EXON_mq;
                }

                if (frm_mRNAseqOptions.isHALF_MAPPED == true)
                {
                    HALF_MAPPED_n = Path.Combine(HALF_MAPPED_EXONSdata_path, "HALF_MAPPED_EXONSdata_Filter_AP_MQ_N");
                    GlobalFunc.NFilter(HALF_MAPPED_mq, HALF_MAPPED_n, frm_mRNAseqOptions.N_ThresholdFilter);
                }
                else
                {
                    HALF_MAPPED_n = HALF_MAPPED_mq;
                }

                if (frm_mRNAseqOptions.isDIFF_CHR_DIFF_GENES == true)
                {
                    DIFF_CHR_DIFF_GENES_n = Path.Combine(DIFF_CHR_DIFF_GENES_EXONSdata_path, "DIFF_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ_N");
                    GlobalFunc.NFilter(DIFF_CHR_DIFF_GENES_mq, DIFF_CHR_DIFF_GENES_n, frm_mRNAseqOptions.N_ThresholdFilter);
                }
                else
                {
                    DIFF_CHR_DIFF_GENES_n = DIFF_CHR_DIFF_GENES_mq;
                }

                if (frm_mRNAseqOptions.isSAME_CHR_DIFF_GENES == true)
                {
                    SAME_CHR_DIFF_GENES_n = Path.Combine(SAME_CHR_DIFF_GENES_EXONSdata_path, "SAME_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ_N");
                    GlobalFunc.NFilter(SAME_CHR_DIFF_GENES_mq, SAME_CHR_DIFF_GENES_n, frm_mRNAseqOptions.N_ThresholdFilter);
                }
                else
                {
                    SAME_CHR_DIFF_GENES_n = SAME_CHR_DIFF_GENES_mq;
                }

                if (frm_mRNAseqOptions.isSAME_CHR_SAME_GENE == true)
                {
                    SAME_CHR_SAME_GENE_n = Path.Combine(SAME_CHR_SAME_GENE_EXONSdata_path, "SAME_CHR_SAME_GENE_EXONSdata_Filter_AP_MQ_N");
                    GlobalFunc.NFilter(SAME_CHR_SAME_GENE_mq, SAME_CHR_SAME_GENE_n, frm_mRNAseqOptions.N_ThresholdFilter);
                }
                else
                {
                    SAME_CHR_SAME_GENE_n = SAME_CHR_SAME_GENE_mq;
                }
            }
            else
            {
                SAME_CHR_UNKNOWN_EXON_n = SAME_CHR_UNKNOWN_EXON_mq;
                DIFF_CHR_UNKNOWN_EXON_n = DIFF_CHR_UNKNOWN_EXON_mq;
                HALF_MAPPED_n = HALF_MAPPED_mq;
                DIFF_CHR_DIFF_GENES_n = DIFF_CHR_DIFF_GENES_mq;
                SAME_CHR_DIFF_GENES_n = SAME_CHR_DIFF_GENES_mq;
                SAME_CHR_SAME_GENE_n = SAME_CHR_SAME_GENE_mq;
            }
            //////FINE 'N' BASES

            //APPLICAZIONE DEL FILTRO SUL NUMERO DI BASI NON ALLINEABILI - APPLICATION OF THE FILTER ON THE NUMBER OF NON ALIGNABLE BASES
            if (frm_mRNAseqOptions.isRQFilter == true)
            {

                // RQFilter receives two values from the options form, RQuality_ThresholdFilter and
                // RQualityBases; Report_Settings labels the second as the maximum tolerated bases
                // per read.
                if (frm_mRNAseqOptions.isSAME_CHR_UNK_EXON == true)
                {
                    SAME_CHR_UNKNOWN_EXON_rq = Path.Combine(SAME_CHR_UNKNOWN_EXON_EXONSdata_path, "SAME_CHR_UNKNOWN_EXON_EXONSdata_Filter_AP_MQ_N_RQ");
                    GlobalFunc.RQFilter(SAME_CHR_UNKNOWN_EXON_n, SAME_CHR_UNKNOWN_EXON_rq, frm_mRNAseqOptions.RQuality_ThresholdFilter, frm_mRNAseqOptions.RQualityBases);
                }
                else
                {
                    SAME_CHR_UNKNOWN_EXON_rq = SAME_CHR_UNKNOWN_EXON_n;
                }

                if (frm_mRNAseqOptions.isDIFF_CHR_UNK_EXON == true)
                {
                    DIFF_CHR_UNKNOWN_EXON_rq = Path.Combine(DIFF_CHR_UNKNOWN_EXON_EXONSdata_path, "DIFF_CHR_UNKNOWN_EXON_EXONSdata_Filter_AP_MQ_N_RQ");
                    GlobalFunc.RQFilter(DIFF_CHR_UNKNOWN_EXON_n, DIFF_CHR_UNKNOWN_EXON_rq, frm_mRNAseqOptions.RQuality_ThresholdFilter, frm_mRNAseqOptions.RQualityBases);
                }
                else
                {
                    DIFF_CHR_UNKNOWN_EXON_rq = DIFF_CHR_UNKNOWN_EXON_n;
                }

                if (frm_mRNAseqOptions.isHALF_MAPPED == true)
                {
                    HALF_MAPPED_rq = Path.Combine(HALF_MAPPED_EXONSdata_path, "HALF_MAPPED_EXONSdata_Filter_AP_MQ_N_RQ");
                    GlobalFunc.RQFilter(HALF_MAPPED_n, HALF_MAPPED_rq, frm_mRNAseqOptions.RQuality_ThresholdFilter, frm_mRNAseqOptions.RQualityBases);
                }
                else
                {
                    HALF_MAPPED_rq = HALF_MAPPED_n;
                }

                if (frm_mRNAseqOptions.isDIFF_CHR_DIFF_GENES == true)
                {
                    DIFF_CHR_DIFF_GENES_rq = Path.Combine(DIFF_CHR_DIFF_GENES_EXONSdata_path, "DIFF_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ_N_RQ");
                    GlobalFunc.RQFilter(DIFF_CHR_DIFF_GENES_n, DIFF_CHR_DIFF_GENES_rq, frm_mRNAseqOptions.RQuality_ThresholdFilter, frm_mRNAseqOptions.RQualityBases);
                }
                else
                {
                    DIFF_CHR_DIFF_GENES_rq = DIFF_CHR_DIFF_GENES_n;
                }

                if (frm_mRNAseqOptions.isSAME_CHR_DIFF_GENES == true)
                {
                    SAME_CHR_DIFF_GENES_rq = Path.Combine(SAME_CHR_DIFF_GENES_EXONSdata_path, "SAME_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ_N_RQ");
                    GlobalFunc.RQFilter(SAME_CHR_DIFF_GENES_n, SAME_CHR_DIFF_GENES_rq, frm_mRNAseqOptions.RQuality_ThresholdFilter, frm_mRNAseqOptions.RQualityBases);
                }
                else
                {
                    SAME_CHR_DIFF_GENES_rq = SAME_CHR_DIFF_GENES_n;
                }

                if (frm_mRNAseqOptions.isSAME_CHR_SAME_GENE == true)
                {
                    SAME_CHR_SAME_GENE_rq = Path.Combine(SAME_CHR_SAME_GENE_EXONSdata_path, "SAME_CHR_SAME_GENE_EXONSdata_Filter_AP_MQ_N_RQ");
                    GlobalFunc.RQFilter(SAME_CHR_SAME_GENE_n, SAME_CHR_SAME_GENE_rq, frm_mRNAseqOptions.RQuality_ThresholdFilter, frm_mRNAseqOptions.RQualityBases);
                }
                else
                {
                    SAME_CHR_SAME_GENE_rq = SAME_CHR_SAME_GENE_n;
                }



            }
            else
            {
                SAME_CHR_UNKNOWN_EXON_rq = SAME_CHR_UNKNOWN_EXON_n;
                DIFF_CHR_UNKNOWN_EXON_rq = DIFF_CHR_UNKNOWN_EXON_n;
                HALF_MAPPED_rq = HALF_MAPPED_n;
                DIFF_CHR_DIFF_GENES_rq = DIFF_CHR_DIFF_GENES_n;
                SAME_CHR_DIFF_GENES_rq = SAME_CHR_DIFF_GENES_n;
                SAME_CHR_SAME_GENE_rq = SAME_CHR_SAME_GENE_n;
            }
            // Half-mapped data stops after the RQ stage, so this is its final path, and it is what
            // both junction builders receive. Example: with only the MQ and RQ stages on for
            // half-mapped, this is <HALF_MAPPED output
            // folder>/HALF_MAPPED_EXONSdata_Filter_AP_MQ_N_RQ, made from the MQ file because the N
            // stage passed it through.
            sHALF_MAPPED_EXONS_FILTERED = HALF_MAPPED_rq;   //public

            //APPLICAZIONE DEL FILTRO SUL NUMERO DI COUNT MINIMO - APPLICATION OF THE FILTER ON THE MINIMUM COUNTS THRESHOLD
            if (frm_mRNAseqOptions.isThresholdFilter == true)
            {
                // The count threshold stage covers only the two different-gene categories; every
                // other category ends at its RQ path.
                if (frm_mRNAseqOptions.isDIFF_CHR_DIFF_GENES == true)
                {
                    DIFF_CHR_DIFF_GENES_h = Path.Combine(DIFF_CHR_DIFF_GENES_EXONSdata_path, "DIFF_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ_N_RQ_T");
                    // Counts_ThresholdFilter is the minimum count, reported as 'Hits threshold',
                    // and the output takes the _T suffix.
                    GlobalFunc.ThresholdFilter(DIFF_CHR_DIFF_GENES_rq, DIFF_CHR_DIFF_GENES_h, frm_mRNAseqOptions.Counts_ThresholdFilter);
                }
                else
                {
                    DIFF_CHR_DIFF_GENES_h = DIFF_CHR_DIFF_GENES_rq;
                }

                if (frm_mRNAseqOptions.isSAME_CHR_DIFF_GENES == true)
                {
                    SAME_CHR_DIFF_GENES_h = Path.Combine(SAME_CHR_DIFF_GENES_EXONSdata_path, "SAME_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ_N_RQ_T");
                    GlobalFunc.ThresholdFilter(SAME_CHR_DIFF_GENES_rq, SAME_CHR_DIFF_GENES_h, frm_mRNAseqOptions.Counts_ThresholdFilter);
                }
                else
                {
                    SAME_CHR_DIFF_GENES_h = SAME_CHR_DIFF_GENES_rq;
                }

            }
            else
            {
                DIFF_CHR_DIFF_GENES_h = DIFF_CHR_DIFF_GENES_rq;
                SAME_CHR_DIFF_GENES_h = SAME_CHR_DIFF_GENES_rq;
            }

            //FILTRO IN INTERSEZIONE TRA RELAZIONI STRUTTURALI (ESONI SPECIFICI) E RELAZIONI STRUTTURALI GENERICHE - FILTER BY MAPPING RESULTS INTERSECTION AND ASSOCIATION OF GENERIC STRUCTURAL REALTIONS TO SPECIFIC ONES
            if (frm_mRNAseqOptions.isHomologyFilter == true)
            {
                // The homology stage writes straight into the public fields, so these are the
                // paths the junction builders read; with the stage off, the fields take the
                // threshold-stage paths.
                if (frm_mRNAseqOptions.isDIFF_CHR_DIFF_GENES == true)
                {
                    sDIFF_CHR_DIFF_GENES_EXONS_H = Path.Combine(DIFF_CHR_DIFF_GENES_EXONSdata_path, "DIFF_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ_N_RQ_T_H");
                    // HomologyFilterThreshold is a double, and Report_Settings writes it with
                    // invariant-culture formatting.
                    GlobalFunc.HomologyFilter(DIFF_CHR_DIFF_GENES_h, sDIFF_CHR_DIFF_GENES_EXONS_H, frm_mRNAseqOptions.HomologyFilterThreshold);
                }
                else
                {
                    sDIFF_CHR_DIFF_GENES_EXONS_H = DIFF_CHR_DIFF_GENES_h;
                }

                if (frm_mRNAseqOptions.isSAME_CHR_DIFF_GENES == true)
                {
                    sSAME_CHR_DIFF_GENES_EXONS_H = Path.Combine(SAME_CHR_DIFF_GENES_EXONSdata_path, "SAME_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ_N_RQ_T_H");
                    GlobalFunc.HomologyFilter(SAME_CHR_DIFF_GENES_h, sSAME_CHR_DIFF_GENES_EXONS_H, frm_mRNAseqOptions.HomologyFilterThreshold);
                }
                else
                {
                    sSAME_CHR_DIFF_GENES_EXONS_H = SAME_CHR_DIFF_GENES_h;
                }
            }
            else
            {
                sDIFF_CHR_DIFF_GENES_EXONS_H = DIFF_CHR_DIFF_GENES_h;
                sSAME_CHR_DIFF_GENES_EXONS_H = SAME_CHR_DIFF_GENES_h;
            }
        }

        //CARICAMENTO EXONS ORIGINALI - LOAD ORIGINAL EXONS
        private List<GlobalFunc.Exon> LoadGeneExons(string Chromosome, string thisGene)
        {
            // Collects the exons of every gene on the given chromosome whose name matches thisGene
            // ignoring case, numbers them from 1 in database order, and returns them as stored for
            // a '+' strand gene and reversed otherwise.
            List<GlobalFunc.Exon> Thisgene_Exons_List = new List<GlobalFunc.Exon>();
            // Both sides are upper-cased for the comparison, so 'abc1' matches 'ABC1'; the Exon
            // objects keep the gene name as it is stored in the database.
            thisGene = thisGene.ToUpper();
            // Stays empty if no gene matches or the chromosome has no case below. An empty strand
            // is not '+', so the empty list goes through the reversing branch and is still
            // returned empty.
            string thisGeneStrand = "";
            // Overwritten before every Add, so this first instance is never added to the list.
            GlobalFunc.Exon Ex = new GlobalFunc.Exon();

            // Chromosome names map case-insensitively to slots of Chrs: CHR1 to CHR22 go to
            // indexes 1 to 22, CHRX to 23 and CHRY to 24, the same mapping AddGeneToChromosomeList
            // uses when loading. Any other name, such as a bare '1', matches no case and yields an
            // empty list.
            switch (Chromosome.ToUpper())
            {
                case "CHR1":
                    // Every gene on the chromosome is scanned rather than stopping at the first
                    // match. Two entries with the same name on one chromosome therefore both add
                    // their exons to one list, and the strand comes from the last match.
                    foreach (GlobalFunc.Gene gn in Chrs[1])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            // ExonsStart, ExonsEnd, ExonSequence and Frame are read at the same
                            // index, so they must have equal length; LoadExons fills them
                            // together, one entry per database line.
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                // The exon number is i + 1, the position within the gene's lists;
                                // a three-exon gene gets numbers 1, 2 and 3 in database order.
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR2":
                    foreach (GlobalFunc.Gene gn in Chrs[2])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR3":
                    foreach (GlobalFunc.Gene gn in Chrs[3])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR4":
                    foreach (GlobalFunc.Gene gn in Chrs[4])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;
                // Same per-chromosome scan as the CHR1 case; only the Chrs index changes.
                case "CHR5":
                    foreach (GlobalFunc.Gene gn in Chrs[5])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR6":
                    foreach (GlobalFunc.Gene gn in Chrs[6])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR7":
                    foreach (GlobalFunc.Gene gn in Chrs[7])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR8":
                    foreach (GlobalFunc.Gene gn in Chrs[8])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR9":
                    foreach (GlobalFunc.Gene gn in Chrs[9])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;
                // Names are matched whole, so 'CHR10' lands here and never in the CHR1 case.
                case "CHR10":
                    foreach (GlobalFunc.Gene gn in Chrs[10])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR11":
                    foreach (GlobalFunc.Gene gn in Chrs[11])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR12":
                    foreach (GlobalFunc.Gene gn in Chrs[12])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR13":
                    foreach (GlobalFunc.Gene gn in Chrs[13])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;
                case "CHR14":
                    foreach (GlobalFunc.Gene gn in Chrs[14])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR15":
                    foreach (GlobalFunc.Gene gn in Chrs[15])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR16":
                    foreach (GlobalFunc.Gene gn in Chrs[16])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;
                case "CHR17":
                    foreach (GlobalFunc.Gene gn in Chrs[17])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR18":
                    foreach (GlobalFunc.Gene gn in Chrs[18])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;
                case "CHR19":
                    foreach (GlobalFunc.Gene gn in Chrs[19])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR20":
                    foreach (GlobalFunc.Gene gn in Chrs[20])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR21":
                    foreach (GlobalFunc.Gene gn in Chrs[21])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                case "CHR22":
                    foreach (GlobalFunc.Gene gn in Chrs[22])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                // CHRX uses slot 23, right after the 22 numbered chromosomes.
                case "CHRX":
                    foreach (GlobalFunc.Gene gn in Chrs[23])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;

                // CHRY uses slot 24; slots 0 and 25 are never read by this switch.
                case "CHRY":
                    foreach (GlobalFunc.Gene gn in Chrs[24])
                    {
                        if (gn.GeneName.ToUpper() == thisGene)
                        {
                            thisGeneStrand = gn.GeneStrand;
                            for (int i = 0; i < gn.ExonsStart.Count; i++)
                            {
                                Ex = new GlobalFunc.Exon(gn.GeneName, gn.ExonsStart[i], gn.ExonsEnd[i], i + 1, gn.ExonSequence[i], gn.Frame[i]);
                                Thisgene_Exons_List.Add(Ex);
                            }
                        }
                    }
                    break;
            }
            // Only a strand of exactly '+' keeps the database order; '-', an empty strand or any
            // other value takes the reversing branch.
            if (thisGeneStrand == "+")
            {
                return Thisgene_Exons_List;
            }
            else
            {
                // Reversal builds a new list and keeps each exon's number, so a '-' strand gene
                // with exons numbered 1, 2, 3 is returned as 3, 2, 1.
                List<GlobalFunc.Exon> ThisGene_Exons_List_REV = new List<GlobalFunc.Exon>();
                for (int i = Thisgene_Exons_List.Count - 1; i >= 0; i--)
                {
                    ThisGene_Exons_List_REV.Add(Thisgene_Exons_List[i]);
                }
                return ThisGene_Exons_List_REV;
            }
        }

        //AGGIORNA REPORT
        private void ReportInTxt(string Report)
        {
            // Each call puts a new-line before the text, so the box starts with an empty line, and
            // an empty report string shows as a blank gap between sections.
            txtReport.Text = txtReport.Text + System.Environment.NewLine + Report;
            // The caret is placed at the last character, which lets ScrollToCaret bring the newest
            // line into view. Text is never empty here, because a new-line was just appended, so
            // the start index is never negative.
            txtReport.Select(txtReport.Text.Length - 1, txtReport.Text.Length - 1);
            txtReport.ScrollToCaret();
            // Refresh repaints at once; without it, the long synchronous steps in button1_Click
            // would block painting, and the log would show only after the run ends.
            txtReport.Refresh();
        }

        //PROPRIETA' E VARIBILI INIZIALI DELLA FINESTRA PRINCIPALE
        private void FormmRNAseqFiltering_Load(object sender, EventArgs e)
        {
            // The window is fitted to the Analyze button, the lowest and rightmost control: with
            // button1 at x 405 and width 70, Right is 475 and Width becomes 495 before any DPI
            // scaling.
            this.Width = button1.Right + 20;
            // heightdelta is the non-client height, Height minus ClientSize.Height; adding it
            // turns button1.Bottom, a client coordinate, into an outer height. With Bottom = 339 +
            // 32 = 371, the client part comes to 381 plus that delta.
            int heightdelta = this.Height - this.ClientSize.Height;
            this.Height = button1.Bottom + heightdelta + 10;
            this.CenterToScreen();

            // The options form is built with this form's fields and only hidden here.
            // buttonOption_Click shows this same instance, so settings made there persist between
            // runs and are read directly by Analyze and GenerateReportFile.
            frm_mRNAseqOptions.Visible = false;

            //PROPRIETA' PRELIMINARI DELLA MIA STRUTTURA DI VARIABILI "LISTS" 
            for (int i = 0; i <= 25; i++)
            {
                // Each of the 26 slots gets its own empty list, so LoadExons can Clear them and
                // AddGeneToChromosomeList can Add without null checks; only slots 1 to 24 are ever
                // filled.
                List<GlobalFunc.Gene> Chr_Genes = new List<GlobalFunc.Gene>();
                Chrs[i] = Chr_Genes;
            }
        }

        //PRENDE I COMANDI PER L'OPzIONI DEL FILTRAGGIO
        private void buttonOption_Click(object sender, EventArgs e)
        {
            // Show is non-modal, so the options window can stay open beside this one; its values
            // are read only when Analyze runs.
            frm_mRNAseqOptions.Show();
        }

        //INDIVIDUA LA CARTELLA DI OUTPUT
        private void buttonOutputFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // sOutputFolder is the root for the category subfolders, RESULTS, Report_Settings
                // and the circular diagram's input. Changing it between runs sends the next run's
                // output elsewhere and leaves the earlier output in place.
                sOutputFolder = folderBrowserDialog1.SelectedPath;

                lblOutputFolder.Text = sOutputFolder;

                ReportInTxt("Output Folder:");
                ReportInTxt(sOutputFolder);
                ReportInTxt("");
            }
        }

        //CREAZIONE FILE DI REPORT
        private void GenerateReportFile()
        {
            // The report has no extension and sits directly in the output folder. The
            // StreamWriter(string) constructor replaces any existing file, so each run overwrites
            // the previous run's settings.
            string FilePath = Path.Combine(sOutputFolder, "Report_Settings");

            string Rpt_line = "";
            string Rpt_value = "";
            // IntTemp, stringTemp and Rpt_value are reused section by section; each section
            // assigns them in both branches before writing, so no value carries over from the
            // section before.
            int IntTemp = 0;
            string stringTemp = "";

            //Creazione del file di report
            using (StreamWriter Rpt_writer = new StreamWriter(FilePath))
            {
                Rpt_line = "mRNAseq analysis - complete";
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");

                //Salvataggio informazioni relative alle sorgenti dei file di input
                Rpt_line = "FILES";
                Rpt_writer.WriteLine(Rpt_line);

                Rpt_line = "Exons Database: " + sExonDBPath;
                Rpt_writer.WriteLine(Rpt_line);

                Rpt_line = "Output folder: " + sOutputFolder;
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");

                Rpt_line = "-----------------------------------------------------";
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");

                //Salvataggio informazioni relative ai filtri applicati
                //FILTRI
                Rpt_line = "FILTERS";
                Rpt_writer.WriteLine(Rpt_line);

                //MQ Filter
                if (frm_mRNAseqOptions.isMQualityFilter == true)   //M QF
                {
                    Rpt_value = "YES";
                    IntTemp = frm_mRNAseqOptions.MQuality_ThresholdFilter;
                    // Invariant culture keeps the numbers free of locale-specific formatting, so
                    // the file reads the same on every machine.
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    Rpt_value = "NO";
                    stringTemp = "None";
                }
                Rpt_line = "Mapping quality filter: " + Rpt_value;    //M QF status
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_line = "Mapping quality filter threshold: " + stringTemp;    //M QF threshold
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");

                //N Filter
                if (frm_mRNAseqOptions.isNFilter == true)   //N F
                {
                    Rpt_value = "YES";
                    IntTemp = frm_mRNAseqOptions.N_ThresholdFilter;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    Rpt_value = "NO";
                    stringTemp = "None";
                }
                Rpt_line = "N filter: " + Rpt_value;    //N F status
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_line = "N filter threshold: " + stringTemp;    //N F threshold
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");

                //RQ Filter
                int TempRQBases = frm_mRNAseqOptions.RQualityBases;
                // The RQ bases value is formatted before the branch and replaced with 'None' when
                // the filter is off, so the third RQ line follows the same on/off pattern as the
                // threshold.
                string stringTemp2 = TempRQBases.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (frm_mRNAseqOptions.isRQFilter == true)   //RQF
                {
                    Rpt_value = "YES";
                    IntTemp = frm_mRNAseqOptions.RQuality_ThresholdFilter;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    Rpt_value = "NO";
                    stringTemp = "None";
                    stringTemp2 = "None";
                }
                Rpt_line = "RQ filter: " + Rpt_value;    //RQF status
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_line = "RQ filter threshold: " + stringTemp;    //RQF threshold
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_line = "RQ max tolerated bases / read: " + stringTemp2;    //RQF tolerated bases
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");

                //Threshold Filter
                if (frm_mRNAseqOptions.isThresholdFilter == true)   //T F
                {
                    Rpt_value = "YES";
                    // Counts_ThresholdFilter is the same value ApplyFilters passes to
                    // ThresholdFilter.
                    IntTemp = frm_mRNAseqOptions.Counts_ThresholdFilter;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    Rpt_value = "NO";
                    stringTemp = "None";
                }
                Rpt_line = "Hits threshold filter: " + Rpt_value;    //T F status
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_line = "Hits threshold: " + stringTemp;    //T F threshold
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");

                //MH Filter
                if (frm_mRNAseqOptions.isHomologyFilter == true)   //MH F
                {
                    Rpt_value = "YES";
                }
                else
                {
                    Rpt_value = "NO";
                }
                Rpt_line = "Homology filter: " + Rpt_value;    //MH F status
                Rpt_writer.WriteLine(Rpt_line);
                // Rpt_value doubles as the branch flag, so the block below always matches the
                // status line just written.
                if (Rpt_value == "YES")
                {
                    Double DoubleTemp = frm_mRNAseqOptions.HomologyFilterThreshold;
                    // A double threshold such as 0.85 is written as '0.85', even where the system
                    // culture uses a decimal comma.
                    stringTemp = DoubleTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    Rpt_line = "Homology filter threshold: " + stringTemp;    //MH F threshold
                    Rpt_writer.WriteLine(Rpt_line);

                    //ARCH ALIGNMENT Options
                    //Indel malus
                    IntTemp = frm_mRNAseqOptions.iHomologyIndelMalus;
                    // The four homology scoring values come from the iHomology fields of the
                    // options form and are written as integers.
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Homology Indel Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Mismatch malus
                    IntTemp = frm_mRNAseqOptions.iHomologyMismatchMalus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Homology Mismatch Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Match Bonus
                    IntTemp = frm_mRNAseqOptions.iHomologyMatchBonus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Homology Match Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Stretch Bonus
                    IntTemp = frm_mRNAseqOptions.iHomologyStretchBonus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Homology Continuity Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                }
                else
                {
                    // When the homology filter is off, all five homology value labels are still
                    // written, each with 'None'.
                    stringTemp = "None";

                    Rpt_line = "Homology filter threshold: " + stringTemp;    //MH F threshold
                    Rpt_writer.WriteLine(Rpt_line);

                    //ARCH ALIGNMENT Options
                    //Indel malus
                    Rpt_line = "Homology Indel Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Mismatch malus
                    Rpt_line = "Homology Mismatch Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Match Bonus
                    Rpt_line = "Homology Match Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Stretch Bonus
                    Rpt_line = "Homology Continuity Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                }
                Rpt_writer.WriteLine("");

                //HALF SAME Filter
                if (frm_mRNAseqOptions.isHALF_MAPPED_SAME_CHR_AlignmentFilter == true)   //HMSC F
                {
                    Rpt_value = "YES";
                }
                else
                {
                    Rpt_value = "NO";
                }
                Rpt_line = "Single chromosome filter: " + Rpt_value;    //HMSC F status
                Rpt_writer.WriteLine(Rpt_line);
                // This section reports the SAME_CHR values passed to the intrachromosomal junction
                // builder, in the same order: threshold, four scoring values, split threshold and
                // split count.
                if (Rpt_value == "YES")
                {
                    Double DoubleTemp = frm_mRNAseqOptions.dHALF_MAPPED_SAME_CHR_AlignmentFilter;
                    stringTemp = DoubleTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Single chromosome filter threshold: " + stringTemp;    //HMSC F threshold
                    Rpt_writer.WriteLine(Rpt_line);

                    //ARCH ALIGNMENT Options
                    //Indel malus
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_IndelMalus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Single chromosome Indel Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Mismatch malus
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_MismatchMalus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Single chromosome Mismatch Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Match Bonus
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_MatchBonus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Single chromosome Match Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Stretch Bonus
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_StretchBonus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Single chromosome Continuity Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);

                    //SPLIT filter
                    DoubleTemp = frm_mRNAseqOptions.dHALF_MAPPED_SAME_CHR_SplitFilter;
                    // The split threshold is a double and gets the same invariant formatting as
                    // the alignment threshold.
                    stringTemp = DoubleTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Split threshold: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);

                    //SPLIT min value
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_SAME_CHR_SplitCount;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Split minimum value: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                }
                else
                {
                    stringTemp = "None";
                    Rpt_line = "Single chromosome filter threshold: " + stringTemp;    //HMSC F threshold
                    Rpt_writer.WriteLine(Rpt_line);

                    //ARCH ALIGNMENT Options
                    //Indel malus
                    Rpt_line = "Single chromosome Indel Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Mismatch malus
                    Rpt_line = "Single chromosome Mismatch Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Match Bonus
                    Rpt_line = "Single chromosome Match Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Stretch Bonus
                    Rpt_line = "Single chromosome Continuity Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);

                    //SPLIT filter
                    Rpt_line = "Single chromosome plit threshold: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);

                    //SPLIT min value
                    Rpt_line = "Single chromosome Split minimum value: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                }
                Rpt_writer.WriteLine("");

                //HALF DIFF Filter
                if (frm_mRNAseqOptions.isHALF_MAPPED_DIFF_CHR_AlignmentFilter == true)   //HMDC F
                {
                    Rpt_value = "YES";
                }
                else
                {
                    Rpt_value = "NO";
                }
                Rpt_line = "Diff. chromosomes filter: " + Rpt_value;    //HMDC F status
                Rpt_writer.WriteLine(Rpt_line);
                // Mirrors the single chromosome section with the DIFF_CHR values that the
                // extrachromosomal builder receives.
                if (Rpt_value == "YES")
                {
                    Double DoubleTemp = frm_mRNAseqOptions.dHALF_MAPPED_DIFF_CHR_AlignmentFilter;
                    stringTemp = DoubleTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Diff. chromosome filter threshold: " + stringTemp;    //HMDC F threshold
                    Rpt_writer.WriteLine(Rpt_line);

                    //ARCH ALIGNMENT Options
                    //Indel malus
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_IndelMalus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Diff. chromosome Indel Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Mismatch malus
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_MismatchMalus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Diff. chromosome Mismatch Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Match Bonus
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_MatchBonus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Diff. chromosome Match Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Stretch Bonus
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_StretchBonus;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Diff. chromosome Continuity Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);

                    //SPLIT filter
                    DoubleTemp = frm_mRNAseqOptions.dHALF_MAPPED_DIFF_CHR_SplitFilter;
                    stringTemp = DoubleTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Diff. chromosome Split threshold: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);

                    //SPLIT min value
                    IntTemp = frm_mRNAseqOptions.iHALF_MAPPED_DIFF_CHR_SplitCount;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Rpt_line = "Diff. chromosome Split minimum value: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                }
                else
                {
                    stringTemp = "None";
                    Rpt_line = "Diff. chromosome filter threshold: " + stringTemp;    //HMDC F threshold
                    Rpt_writer.WriteLine(Rpt_line);

                    //ARCH ALIGNMENT Options
                    //Indel malus
                    Rpt_line = "Diff. chromosome Indel Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Mismatch malus
                    Rpt_line = "Diff. chromosome Mismatch Malus: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Match Bonus
                    Rpt_line = "Diff. chromosome Match Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                    //Stretch Bonus
                    Rpt_line = "Diff. chromosome Continuity Gain: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);

                    //SPLIT filter
                    Rpt_line = "Diff. chromosome Split threshold: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);

                    //SPLIT min value
                    Rpt_line = "Diff. chromosome Split minimum value: " + stringTemp;
                    Rpt_writer.WriteLine(Rpt_line);
                }
                Rpt_writer.WriteLine("");

                //JPM module
                if (frm_mRNAseqOptions.isJPMactive == true)   //JPM module
                {
                    // The JPM settings are shared by both junction builders, so they are reported
                    // once.
                    Rpt_value = "YES";
                    IntTemp = frm_mRNAseqOptions.JPMdepth;
                    stringTemp = IntTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    Rpt_value = "NO";
                    stringTemp = "None";
                }
                Rpt_line = "Junction Prediction Module: " + Rpt_value;    //JPM module stateus
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_line = "Junction Prediction Depth: " + stringTemp;    //JPM depth
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");

                //A-priori Filter
                if (frm_mRNAseqOptions.isA_PRIORI == true)   //AP F
                {
                    // For the a priori filter the report records the list file path from
                    // sAprioriPath; the filtering itself uses listApriori.
                    Rpt_value = "YES";
                    stringTemp = frm_mRNAseqOptions.sAprioriPath;
                }
                else
                {
                    Rpt_value = "NO";
                    stringTemp = "None";
                }
                Rpt_line = "A priori filter: " + Rpt_value;    //AP F status
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_line = "A priori list file path: " + stringTemp;    //AP F path file
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");

                //FILTER ON
                Rpt_writer.WriteLine("APPLY FILTERS ON:");

                // The six per-category switches are reported after the filters; together with each
                // filter's own switch they decide which files ApplyFilters actually filters.
                if (frm_mRNAseqOptions.isSAME_CHR_UNK_EXON == true)
                {
                    Rpt_value = "YES";
                }
                else
                {
                    Rpt_value = "NO";
                }
                Rpt_writer.WriteLine("SAME_CHROMOSOME_UNKNOWN_EXON: " + Rpt_value);

                if (frm_mRNAseqOptions.isSAME_CHR_SAME_GENE == true)
                {
                    Rpt_value = "YES";
                }
                else
                {
                    Rpt_value = "NO";
                }
                Rpt_writer.WriteLine("SAME_CHROMOSOME_SAME_GENE: " + Rpt_value);

                if (frm_mRNAseqOptions.isSAME_CHR_DIFF_GENES == true)
                {
                    Rpt_value = "YES";
                }
                else
                {
                    Rpt_value = "NO";
                }
                Rpt_writer.WriteLine("SAME_CHROMOSOME_DIFFERENT_GENES: " + Rpt_value);

                if (frm_mRNAseqOptions.isDIFF_CHR_UNK_EXON == true)
                {
                    Rpt_value = "YES";
                }
                else
                {
                    Rpt_value = "NO";
                }
                Rpt_writer.WriteLine("DIFFERENT_CHROMOSOMES_UNKNOWN_EXON: " + Rpt_value);

                if (frm_mRNAseqOptions.isDIFF_CHR_DIFF_GENES == true)
                {
                    Rpt_value = "YES";
                }
                else
                {
                    Rpt_value = "NO";
                }
                Rpt_writer.WriteLine("DIFFERENT_CHROMOSOMES_DIFFERENT_GENES: " + Rpt_value);


                if (frm_mRNAseqOptions.isHALF_MAPPED == true)
                {
                    Rpt_value = "YES";
                }
                else
                {
                    Rpt_value = "NO";
                }
                Rpt_writer.WriteLine("HALF_MAPPED: " + Rpt_value);


                Rpt_writer.WriteLine("");
                Rpt_line = "-----------------------------------------------------";
                Rpt_writer.WriteLine(Rpt_line);
                Rpt_writer.WriteLine("");


                //Salvataggio informazioni relative al diagramma circolare vero e proprio
                Rpt_writer.WriteLine("CIRCULAR DIAGRAM");
                // The maximum arc thickness is written only when the diagram option is on, the
                // same case in which button1_Click passes it to FormCircDiagram.
                if (frm_mRNAseqOptions.isShowCircularDiagram == true)
                {
                    Rpt_value = "YES";
                    float FltTemp = frm_mRNAseqOptions.fMaxThickness;
                    stringTemp = FltTemp.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    Rpt_value = "NO";
                    stringTemp = "None";
                }
                Rpt_writer.WriteLine("Show circular diagram: " + Rpt_value);   //Show Circular Diagram activation
                Rpt_writer.WriteLine("Bridge arc - max thickness: " + stringTemp);   //Bridge arc - max value
                Rpt_writer.WriteLine("");

                //Salvataggio informazioni relative allo stato del feature di sparing degli allineamenti (VIDYF)
                Rpt_writer.WriteLine("MEMORY MANAGENEMENT OF VIDYF MODULE");
                // The memory-sparing flag is written as YES or NO with no further value; it is the
                // second argument button1_Click gives FormCircDiagram.
                if (frm_mRNAseqOptions.isMemorySparing == true)
                {
                    Rpt_writer.WriteLine("Memory sparing algorithm: YES");
                }
                else
                {
                    Rpt_writer.WriteLine("Memory sparing algorithm: NO");
                }
            }
        }

        /// <summary>
        /// Reads the tab-separated exon database line by line and groups consecutive lines with the
        /// same gene name into one Gene, which is added to the Chrs slot for the chromosome on the
        /// group's first line. The columns are 0 chromosome, 1 exon start, 2 exon end, 3 strand, 4
        /// gene name, 5 sequence and 6 frame. A gene's start and end come from its first exon's
        /// start and its last exon's end, so each gene's exons must be listed together and in
        /// order.
        /// </summary>
        private void LoadExons(string ExonsDBPath)
        {
            string readfile = "";
            string[] temp_array;
            string temp_chr = "";
            int temp_exon_start = 0;
            int temp_exon_end = 0;
            string temp_seq_name = "";
            string temp_exon_frame = "";
            string geneName = "";
            string last_geneName = "";
            string geneStrand = "";
            string last_geneStrand = "";
            string Chromosome = "";
            // A placeholder Gene; it is replaced before any Add, so its null lists are never
            // stored.
            GlobalFunc.Gene ThisGene = new GlobalFunc.Gene("", "", 0, 0, null, null, null, null);
            List<int> lstStartsExons = new List<int>();
            List<int> lstEndsExons = new List<int>();
            List<string> lstSeqExons = new List<string>();
            List<string> lstFrameExons = new List<string>();

            // A later Analyze loads the database again, so the genes of the earlier load go first.
            foreach (List<GlobalFunc.Gene> Chr_Genes in Chrs) { Chr_Genes.Clear(); }

            // The using block closes the reader even when parsing throws; a missing or unreadable
            // file throws here, and the run stops before any filtering.
            using (StreamReader data_file = new StreamReader(ExonsDBPath))
            {
                while (!data_file.EndOfStream)
                {
                    readfile = data_file.ReadLine();
                    // For example, the fields 'chr1', '1000', '1200', '+', 'ABC1', 'S', '0' joined
                    // by tabs give temp_array[0] = chr1 and temp_array[4] = ABC1. A line with
                    // fewer than seven fields, including a blank line, throws
                    // IndexOutOfRangeException.
                    temp_array = readfile.Split('\t');  //metodo elegante per separare un'array in più array in base ad un carattere scelto

                    temp_chr = temp_array[0];   //parse del database
                    geneName = temp_array[4];   //parse del database
                    geneStrand = temp_array[3];  //parse del database
                    // Convert.ToInt32 throws FormatException for non-numeric coordinates and
                    // OverflowException beyond the int range; both reach the generic catch in
                    // button1_Click.
                    temp_exon_start = Convert.ToInt32(temp_array[1]); //parse del database
                    temp_exon_end = Convert.ToInt32(temp_array[2]);  //parse del database
                    temp_seq_name = temp_array[5];  //parse del database
                    temp_exon_frame = temp_array[6];  //parse del database

                    // A change of gene name closes the previous group. Example: lines for ABC1,
                    // ABC1, XYZ2 add ABC1 with two exons when the XYZ2 line is read, and XYZ2's
                    // exon starts the new lists. The same name appearing again after another gene
                    // starts a separate Gene.
                    if (geneName != last_geneName)
                    {
                        // last_geneName is empty only before the first named gene, so this branch
                        // is skipped on the first line. Any earlier lines with an empty gene name
                        // were appended to the open lists and become part of the first named gene.
                        if (last_geneName != "")
                        {
                            //Definizione di un gene e inserimento nel rispettivo cromosoma
                            ThisGene = new GlobalFunc.Gene(last_geneName, last_geneStrand, lstStartsExons[0], lstEndsExons[lstEndsExons.Count - 1], lstStartsExons, lstEndsExons, lstSeqExons, lstFrameExons);
                            // Chromosome still holds the value from the first line of the group
                            // being closed; it is updated only after this Add, when the new group
                            // begins.
                            AddGeneToChromosomeList(Chromosome, ThisGene);

                            //Re-innesco la nuova struttura ma conservo il record attuale in processamento
                            ThisGene = new GlobalFunc.Gene("", "", 0, 0, null, null, null, null);
                            // Fresh lists are made instead of clearing the ones just passed to the
                            // Gene constructor, so whatever that Gene keeps from them is not
                            // changed by the next group.
                            lstStartsExons = new List<int>();
                            lstEndsExons = new List<int>();
                            lstSeqExons = new List<string>();
                            lstFrameExons = new List<string>();

                            // The current line already belongs to the new gene, so its exon opens
                            // the new lists.
                            lstStartsExons.Add(temp_exon_start);
                            lstEndsExons.Add(temp_exon_end);
                            lstSeqExons.Add(temp_seq_name);
                            lstFrameExons.Add(temp_exon_frame);
                        }
                        else   //il primo che ci passa di fila
                        {
                            lstStartsExons.Add(temp_exon_start);
                            lstEndsExons.Add(temp_exon_end);
                            lstSeqExons.Add(temp_seq_name);
                            lstFrameExons.Add(temp_exon_frame);
                        }
                        // Strand and chromosome are taken from the group's first line only; later
                        // lines of the same gene do not change them.
                        last_geneName = geneName;
                        last_geneStrand = geneStrand;
                        Chromosome = temp_chr;
                    }
                    else
                    {   //geneName == last_geneName
                        // Same gene as the previous line: the exon is appended to all four lists,
                        // which keeps them the same length.
                        lstStartsExons.Add(temp_exon_start);
                        lstEndsExons.Add(temp_exon_end);
                        lstSeqExons.Add(temp_seq_name);
                        lstFrameExons.Add(temp_exon_frame);
                    }

                }
            }


            //Aggiunge l'ultimo gene (chr)
            if (last_geneName != "")
            {
                // No later line with a different name closes the last group, so it is added here;
                // an empty file leaves last_geneName empty and adds nothing.
                ThisGene = new GlobalFunc.Gene(last_geneName, last_geneStrand, lstStartsExons[0], lstEndsExons[lstEndsExons.Count - 1], lstStartsExons, lstEndsExons, lstSeqExons, lstFrameExons);
                AddGeneToChromosomeList(Chromosome, ThisGene);
            }
        }

        //LISTA DEI GENI SU OGNI CROMOSOMA
        private void AddGeneToChromosomeList(string Chromosome, GlobalFunc.Gene ThisGene)
        {
            // Maps chromosome names to Chrs slots ignoring case: chr1 to chr22 go to 1 to 22, chrX
            // to 23 and chrY to 24. A name with no case, such as chrM or a bare number, falls
            // through, and the gene is not stored, so LoadGeneExons and the junction builders
            // never see it.
            switch (Chromosome.ToUpper())
            {
                case "CHR1":
                    Chrs[1].Add(ThisGene);
                    break;

                case "CHR2":
                    Chrs[2].Add(ThisGene);
                    break;

                case "CHR3":
                    Chrs[3].Add(ThisGene);
                    break;

                case "CHR4":
                    Chrs[4].Add(ThisGene);
                    break;

                case "CHR5":
                    Chrs[5].Add(ThisGene);
                    break;

                case "CHR6":
                    Chrs[6].Add(ThisGene);
                    break;

                case "CHR7":
                    Chrs[7].Add(ThisGene);
                    break;

                case "CHR8":
                    Chrs[8].Add(ThisGene);
                    break;

                case "CHR9":
                    Chrs[9].Add(ThisGene);
                    break;

                case "CHR10":
                    Chrs[10].Add(ThisGene);
                    break;

                case "CHR11":
                    Chrs[11].Add(ThisGene);
                    break;

                case "CHR12":
                    Chrs[12].Add(ThisGene);
                    break;

                case "CHR13":
                    Chrs[13].Add(ThisGene);
                    break;

                case "CHR14":
                    Chrs[14].Add(ThisGene);
                    break;

                case "CHR15":
                    Chrs[15].Add(ThisGene);
                    break;

                case "CHR16":
                    Chrs[16].Add(ThisGene);
                    break;

                case "CHR17":
                    Chrs[17].Add(ThisGene);
                    break;

                case "CHR18":
                    Chrs[18].Add(ThisGene);
                    break;

                case "CHR19":
                    Chrs[19].Add(ThisGene);
                    break;

                case "CHR20":
                    Chrs[20].Add(ThisGene);
                    break;

                case "CHR21":
                    Chrs[21].Add(ThisGene);
                    break;

                case "CHR22":
                    Chrs[22].Add(ThisGene);
                    break;

                case "CHRX":
                    Chrs[23].Add(ThisGene);
                    break;

                case "CHRY":
                    Chrs[24].Add(ThisGene);
                    break;
            }
        }

        //Menu Choice about
        private void aboutMutationsFinderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About window is a single instance created with this form and shown non-modally.
            About.Show();
        }

        //Starts the Results viewer
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opens the results viewer independently of any run, using the one-argument
            // constructor with only the maximum thickness from the options; the field now refers
            // to this new window.
            frmCircDiagram = new FormCircDiagram(frm_mRNAseqOptions.fMaxThickness);
            frmCircDiagram.Show();
        }

        private void btnClearProject_Click(object sender, EventArgs e)
        {
            // Clearing the project resets all six input files and their folders to empty. Analyze
            // does not check for empty paths, so a run after this passes empty input paths on to
            // the filter stages.
            SAME_CHR_UNKNOWN_EXON_EXONSdata = "";
            SAME_CHR_UNKNOWN_EXON_EXONSdata_path = "";
            DIFF_CHR_UNKNOWN_EXON_EXONSdata = "";
            DIFF_CHR_UNKNOWN_EXON_EXONSdata_path = "";
            HALF_MAPPED_EXONSdata = "";
            HALF_MAPPED_EXONSdata_path = "";
            SAME_CHR_DIFF_GENES_EXONSdata = "";
            SAME_CHR_DIFF_GENES_EXONSdata_path = "";
            DIFF_CHR_DIFF_GENES_EXONSdata = "";
            DIFF_CHR_DIFF_GENES_EXONSdata_path = "";
            SAME_CHR_SAME_GENE_EXONSdata = "";
            SAME_CHR_SAME_GENE_EXONSdata_path = "";
            lblProjectFolder.Text = "...";
            ReportInTxt("Project input removed!");
        }

        private void btnClearExonDB_Click(object sender, EventArgs e)
        {
            // With sExonDBPath empty, the next Analyze fails when LoadExons opens the file, after
            // the output subfolders have already been created.
            sExonDBPath = "";
            lblExonDB.Text = "...";
            ReportInTxt("Exon database input cleared!");
        }

        private void btnClearOutput_Click(object sender, EventArgs e)
        {
            // With sOutputFolder empty, Path.Combine yields bare subfolder names, so the next
            // Analyze writes its folders and Report_Settings relative to the current directory.
            sOutputFolder = "";
            lblOutputFolder.Text = "...";
            ReportInTxt("Output folder information cleared!");
        }
    }
}
