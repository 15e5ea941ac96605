/*
 * Loads serialized fusion records, draws each as an arc inside a circular chromosome diagram and
 * lists the same records in a grid. Each file is deserialized into one CircularDiagramInfo and
 * turned into a RearrangementInfo carrying evidence flags. FillRearrangementDataInfo then adds
 * reciprocity, a score and three screen points to the whole list, which stays in
 * listRearrangementData. Each redraw deep-clones that list through GenerateFilteredCircularDiagram
 * into listFilteredRearrangementData, and PictureboxPaint and GenerateTable both walk it in the
 * same order, so grid rows and drawn arcs share indexes. With memory sparing on, only a few fields
 * of each read stay in memory, and full reads are reloaded from disk when a row is double-clicked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;

using System.Globalization;

namespace FusionAnalyser
{
    /// <summary>
    /// The two constructors repeat the same setup. Both call InitializeComponent first, because the
    /// context menu, the bitmaps and LoadChromosomesInfo all read designer controls.
    /// </summary>
    public class FormCircDiagram : Form
    {
        #region "Chromosome constants"

        //  this is a circular chromosomal diagram
        //  each chromosome uses its length as a position index, from 0 to its length
        //  X and Y are placed first, followed by chromosomes 1 to 22, each separated by a spacer
        private const uint Chr1  = 247249719;
        private const uint Chr2  = 242951149;
        private const uint Chr3  = 199501827;
        private const uint Chr4  = 191273063;
        private const uint Chr5  = 180857866;
        private const uint Chr6  = 170899992;
        private const uint Chr7  = 158821424;
        private const uint Chr8  = 146274826;
        private const uint Chr9  = 140273252;
        private const uint Chr10 = 135374737;
        private const uint Chr11 = 134452384;
        private const uint Chr12 = 132349534;
        private const uint Chr13 = 114142980;
        private const uint Chr14 = 106368585;
        private const uint Chr15 = 100338915;
        private const uint Chr16 = 88827254;
        private const uint Chr17 = 78774742;
        private const uint Chr18 = 76117153;
        private const uint Chr19 = 63811651;
        private const uint Chr20 = 62435964;
        private const uint Chr21 = 46944323;
        private const uint Chr22 = 49691432;
        private const uint ChrX  = 154913754;
        private const uint ChrY  = 57772954;
        /// <summary>
        /// Equals the sum of the 24 chromosome lengths above (chromosomes 1 to 22, X and Y).
        /// </summary>
        private const uint ChrTotal = 3080419480;
        /// <summary>
        /// Gap inserted after each chromosome along the circle, in the same position units as the
        /// lengths.
        /// </summary>
        private const uint Spacer = 17800000;
        /// <summary>
        /// ChrTotal plus 24 spacers: 3,080,419,480 + 24 × 17,800,000 = 3,507,619,480.
        /// CalculateAngleFromPosition divides by it, so this value is one full turn of the circle.
        /// It still fits in a uint.
        /// </summary>
        private const uint ChrSpacerTotal = 3507619480;

        /// <summary>
        /// ChrX + Spacer + ChrY (154,913,754 + 17,800,000 + 57,772,954): the coordinate where Y
        /// ends. Numbered chromosomes are offset by this value, so chromosome 1 starts exactly
        /// here.
        /// </summary>
        private const uint ChrXY = 230486708;

        /// <summary>
        /// Subtracted from every linear coordinate before it is scaled, so the whole layout turns
        /// by 9,000,000 units. That is about 0.0161 rad (0.92 degrees), in the direction of
        /// increasing angle.
        /// </summary>
        private const double RotationFactor = -9000000.0;

        /// <summary>
        /// The bitmap currently shown in pBox1. PictureboxPaint replaces it with a fresh clone on
        /// every repaint and disposes the previous one.
        /// </summary>
        private Bitmap bmpPbox;
        /// <summary>
        /// Blank background that is never drawn on. Each repaint starts from a clone of it, so arcs
        /// from earlier repaints never pile up.
        /// </summary>
        private Bitmap bmpCleanDiagram;

        /// <summary>
        /// Lengths of chromosomes 1 to 22, indexed by chromosome number. Slot 0 stays 0, so
        /// aChrArray[n] is chromosome n. LoadChromosomesInfo fills it and
        /// CalculateAngleFromPosition reads it.
        /// </summary>
        private uint[] aChrArray = new uint[22 + 1];

        #endregion

        #region "Variables to Draw the Figure"

        /// <summary>
        /// Set together by LoadChromosomesInfo from pBox1's size. DrawRearrangements uses the
        /// centre and dRay to put both ends of an arc on the circle.
        /// </summary>
        private int iBoxWidth, iBoxHeight;
        private int iXCenter, iYCenter;
        private int iXspacer;
        private Double dXspacer;
        private int iYspacer;
        private Double dYspacer;
        private int iRay;
        private Double dRay;

        #endregion

        //Chromosomes - Fusions Colors
        private Color colorSameChr = Color.Blue;
        private Color colorDiffChr = Color.Red;
        private Color colorSelected = Color.LimeGreen;

        //Frames
        private FormShowReadsData frmShowReadsData = new FormShowReadsData();
        /// <summary>
        /// Memory-sparing switch. When true, GenerateCircularDiagram trims the reads kept in
        /// memory, and the double-click handler reloads the full record from its file. The
        /// single-argument constructor leaves it true. GenerateFusionsOutput sets it on after an
        /// OutOfMemoryException, and GenerateCircularDiagram sets it off when trimming fails.
        /// </summary>
        private bool isOutOfMemory = true;

        private string sProjectFolder = "";

        /// <summary>
        /// Widest pen width in pixels. PictureboxPaint scales each arc to a fraction of it, with a
        /// floor of 1.
        /// </summary>
        private float fMaxThickness = 6;

        /// <summary>
        /// Lowest alpha an arc may be drawn with, kept within 1..255 by the track bar and the text
        /// box handler. Arcs whose score-based alpha falls below it are raised to it, so none
        /// becomes fully transparent.
        /// </summary>
        private int AlphaMinimum = 1;

        private Pen thisPen = new Pen(Color.Red, 2);
        /// <summary>
        /// Scratch array reused by DrawRearrangements for the start, control and end points. Point
        /// is a value type, so each DrawingInfo receives copies, and later calls never alter
        /// earlier results.
        /// </summary>
        private Point[] aPoints = new Point[3];
        //  one generator for every curve: generators made in quick succession repeat their values
        private Random oRandom = new Random();

        private List<FormmRNAseq.CircularDiagramInfo> listDiagramInfo = new List<FormmRNAseq.CircularDiagramInfo>();
        /// <summary>
        /// Every loaded record with its flags, score and points. Filters only ever read deep clones
        /// of it, so it changes only when data is loaded or cleared.
        /// </summary>
        private List<RearrangementInfo> listRearrangementData = new List<RearrangementInfo>();
        /// <summary>
        /// The records that passed the current filters, in drawing and listing order. Grid row N
        /// and drawn arc N both refer to element N, which the double-click, junction and highlight
        /// code rely on.
        /// </summary>
        private List<RearrangementInfo> listFilteredRearrangementData = new List<RearrangementInfo>();

        /// <summary>
        /// Cells selected after the last click. dataGridView1_CellClick uses it to recognise a
        /// click on an already selected cell.
        /// </summary>
        private List<DataGridViewCell> listSelectedCells = new List<DataGridViewCell>();

        private AboutBox1 About = new AboutBox1();
        private FormCircDiagramOptions frmCircDiagramOptions = new FormCircDiagramOptions();

        /// <summary>
        /// One record: the gene-pair data, its drawing data and the file it was deserialized from.
        /// Because this is a struct holding a DrawingInfo class reference, plain copies share one
        /// DrawingInfo object; DeepClone is what gives a copy its own.
        /// </summary>
        public struct RearrangementInfo
        {
            public FormmRNAseq.CircularDiagramInfo DiagramInfo;
            public DrawingInfo DrawingInfo;
            public String FusionDataPath;

            public RearrangementInfo(FormmRNAseq.CircularDiagramInfo DiagramInfo, DrawingInfo DrawingInfo, string FusionDataPath)
            {
                this.DiagramInfo = DiagramInfo;
                this.DrawingInfo = DrawingInfo;
                this.FusionDataPath = FusionDataPath;
            }

            /// <summary>
            /// Builds a copy with a new DrawingInfo and a new CircularDiagramInfo made from the
            /// copied fields, including a new ReadsData list. GenerateFilteredCircularDiagram can
            /// then remove reads and clear flags without touching listRearrangementData. The read
            /// strings themselves are shared, which is harmless because strings are immutable.
            /// </summary>
            public RearrangementInfo DeepClone()
            {
                FormCircDiagram.DrawingInfo thisDrawingInfo = new DrawingInfo();
                thisDrawingInfo.StartPoint = this.DrawingInfo.StartPoint;
                thisDrawingInfo.IntermediatePoint = this.DrawingInfo.IntermediatePoint;
                thisDrawingInfo.EndPoint = this.DrawingInfo.EndPoint;
                thisDrawingInfo.isGenesStrandOK = this.DrawingInfo.isGenesStrandOK;
                thisDrawingInfo.isIntrachromosomal = this.DrawingInfo.isIntrachromosomal;
                thisDrawingInfo.isJunction = this.DrawingInfo.isJunction;
                thisDrawingInfo.isJunctionInFrame = this.DrawingInfo.isJunctionInFrame;
                thisDrawingInfo.isReciprocal = this.DrawingInfo.isReciprocal;
                thisDrawingInfo.Score = this.DrawingInfo.Score;
                List<string> ReadsData = new List<string>(this.DiagramInfo.ReadsData);
                string Chromosome1 = this.DiagramInfo.Chromosome1;
                string Chromosome2 = this.DiagramInfo.Chromosome2;
                string Gene1 = this.DiagramInfo.Gene1;
                string Gene2 = this.DiagramInfo.Gene2;
                string Exon1 = this.DiagramInfo.Exon1;
                string Exon2 = this.DiagramInfo.Exon2;
                int Exon1Start = this.DiagramInfo.Exon1Start;
                int Exon1End = this.DiagramInfo.Exon1End;
                int Exon2Start = this.DiagramInfo.Exon2Start;
                int Exon2End = this.DiagramInfo.Exon2End;
                int Coverage = this.DiagramInfo.Coverage;
                FormmRNAseq.CircularDiagramInfo thisDiagramInfo = new FormmRNAseq.CircularDiagramInfo(Chromosome1, Chromosome2, Gene1, Gene2, Exon1, Exon2, Exon1Start, Exon1End, Exon2Start, Exon2End, Coverage, ReadsData);
                RearrangementInfo OutputDiagramInfo = new RearrangementInfo(thisDiagramInfo, thisDrawingInfo, this.FusionDataPath);
                return OutputDiagramInfo;
            }
        }

        /// <summary>
        /// Screen geometry and evidence of one arc. StartPoint and EndPoint lie on the circle,
        /// IntermediatePoint bends the arc, and Score drives both alpha and, in score mode, width.
        /// Being a class, it can be updated in place through a struct copy of RearrangementInfo.
        /// </summary>
        public class DrawingInfo
        {
            public Point StartPoint;
            public Point IntermediatePoint;
            public Point EndPoint;
            public double Score;
            public bool isIntrachromosomal;
            public bool isJunction;
            public bool isReciprocal;
            public bool isGenesStrandOK;
            public bool isJunctionInFrame;

            public DrawingInfo(Point StartPoint, Point IntermediatePoint, Point EndPoint, Double Score, bool isIntrachromosomal, bool isJunction, bool isReciprocal, bool isGenesStrandOK, bool isJunctionInFrame)
            {
                this.StartPoint = StartPoint;
                this.IntermediatePoint = IntermediatePoint;
                this.EndPoint = EndPoint;
                this.Score = Score;
                this.isIntrachromosomal = isIntrachromosomal;
                this.isJunction = isJunction;
                this.isReciprocal = isReciprocal;
                this.isGenesStrandOK = isGenesStrandOK;
                this.isJunctionInFrame = isJunctionInFrame;
            }

            /// <summary>
            /// Empty starting state, used by DeepClone before it copies each field across.
            /// </summary>
            public DrawingInfo()
            {
                Point Origin = new Point(0, 0);
                StartPoint = Origin;
                IntermediatePoint = Origin;
                EndPoint = Origin;
                Score = 0.0;
                isIntrachromosomal = false;
                isJunction = false;
                isReciprocal = false;
                isGenesStrandOK = false;
                isJunctionInFrame = false;
            }
        }

        /// <summary>
        /// Builds the context menu, wires the grid and filter events and prepares the bitmaps. The
        /// project folder stays empty, so Show Junctions stays disabled, and memory sparing stays
        /// on.
        /// </summary>
        public FormCircDiagram(float MaxThickness)
        {
            InitializeComponent();

            ContextMenu thisContextMenu = new ContextMenu();
            MenuItem SaveDataInformat = new MenuItem();
            MenuItem SaveImageAs = new MenuItem();
            MenuItem Copy = new MenuItem();
            MenuItem ShowJunctions = new MenuItem();

            // Order matters: thisContextMenu_Popup toggles MenuItems[1], which is Show Junctions
            // only because Copy is added first. Inserting an item ahead of it would make the popup
            // toggle the wrong entry.
            thisContextMenu.MenuItems.AddRange(new MenuItem[] { Copy, ShowJunctions });
            thisContextMenu.MenuItems.Add("-");
            thisContextMenu.MenuItems.AddRange(new MenuItem[] { SaveDataInformat, SaveImageAs });

            Copy.Text = "Copy";
            ShowJunctions.Text = "Show Junctions";
            SaveDataInformat.Text = "Save data in a tabular format";
            SaveImageAs.Text = "Save Image as";

            this.ContextMenu = thisContextMenu;

            SaveDataInformat.Click += new EventHandler(menuSaveTabular_Click);
            SaveImageAs.Click += new EventHandler(menuSaveImage_Click);
            Copy.Click += new EventHandler(menuCopy_Click);
            ShowJunctions.Click += new EventHandler(menuShowJunction_Click);

            this.Layout += new LayoutEventHandler(FormCircDiagram_Layout);

            dataGridView1.CellClick += new DataGridViewCellEventHandler(dataGridView1_CellClick);
            dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);
            dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDown);

            chkCoverage.CheckedChanged += new EventHandler(chkCoverage_CheckedChanged);
            chkScore.CheckedChanged += new EventHandler(chkScore_CheckedChanged);
            thisContextMenu.Popup += new EventHandler(thisContextMenu_Popup);
            txtAlphaMinimum.KeyPress += new KeyPressEventHandler(txtAlphaMinimum_KeyPress);

            txtCoverage.Enabled = false;
            txtScore.Enabled = false;

            // The designer image is copied into a new bitmap, and a second clone is kept untouched
            // as the background for every repaint.
            bmpPbox = new Bitmap(pBox1.Image);
            bmpCleanDiagram = (Bitmap)bmpPbox.Clone();

            fMaxThickness = MaxThickness;

            // load arrays
            LoadChromosomesInfo();
        }

        /// <summary>
        /// On Enter, parses the typed alpha, clamps it to 1..255 and routes it through the track
        /// bar handler, so the field, the text box and the drawing stay in step. Example: typing
        /// 300 sets the track bar to 255. Typing abc returns with no change and leaves the text as
        /// typed.
        /// </summary>
        private void txtAlphaMinimum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                // This local hides the field of the same name. The field is updated only by
                // trackAlphaMinimum_Scroll.
                int AlphaMinimum = 1;
                bool converted = int.TryParse(txtAlphaMinimum.Text, out AlphaMinimum);

                if (converted)
                {
                    //  arrange the values inside 1~255
                    if (AlphaMinimum < 1)
                    {
                        AlphaMinimum = 1;
                    }
                    else if (AlphaMinimum > 255)
                    {
                        AlphaMinimum = 255;
                    }
                }
                else
                {
                    return;
                }

                // Setting Value from code does not raise Scroll, so the handler is called by hand
                // to store the value and repaint.
                trackAlphaMinimum.Value = AlphaMinimum;
                trackAlphaMinimum_Scroll(sender, e);
            }
        }

        /// <summary>
        /// A right-click on a data cell makes it the current cell before the context menu opens, so
        /// Copy and Show Junctions act on the cell under the mouse. Header clicks carry index -1
        /// and are ignored.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dataGridView1.CurrentCell = dataGridView1[e.ColumnIndex, e.RowIndex];
                //  this updates the selection
                dataGridView1.Refresh();
            }
        }

        /// <summary>
        /// Collects the gene pairs of selected rows whose Evidence contains J, split by whether the
        /// two chromosome columns match. It then scans the matching junction file under the
        /// project's RESULTS folder and shows every record whose two genes match a pair in either
        /// order. It does nothing without a selection or a project folder.
        /// </summary>
        private void menuShowJunction_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count == 0)
            {
                return;
            }
            if (sProjectFolder == "")
            {
                return;
            }

            List<string> listSameChrGene1 = new List<string>(); //  at same chromosome
            List<string> listSameChrGene2 = new List<string>();
            List<string> listDiffChrGene1 = new List<string>(); //  at different chromosomes
            List<string> listDiffChrGene2 = new List<string>();
            string Evidence = "";
            string Chr1 = "";
            string Chr2 = "";
            string RESULTS = Path.Combine(sProjectFolder, "RESULTS");
            string SameChrJunctionsPath = Path.Combine(RESULTS, "HALF_MAPPED_SAME_CHR_Junctions_Data");
            string DiffChrJunctionsPath = Path.Combine(RESULTS, "HALF_MAPPED_DIFF_CHR_Junctions_Data");

            foreach (DataGridViewCell thisCell in dataGridView1.SelectedCells)
            {
                // Columns come from GenerateTable: 1 and 2 are the chromosomes, 3 and 4 the genes,
                // 7 the evidence letters. A row selected through several cells is added once per
                // cell, but the matching loop below still appends each file record at most once.
                Evidence = dataGridView1.Rows[thisCell.RowIndex].Cells[7].Value.ToString(); //  Evidence at the 8th column
                for (int i = 0; i < Evidence.Length; i++)
                {
                    if (Evidence.Substring(i, 1) == "J")
                    {
                        Chr1 = dataGridView1.Rows[thisCell.RowIndex].Cells[1].Value.ToString();
                        Chr2 = dataGridView1.Rows[thisCell.RowIndex].Cells[2].Value.ToString();
                        if (Chr1 == Chr2)
                        {
                            listSameChrGene1.Add(dataGridView1.Rows[thisCell.RowIndex].Cells[3].Value.ToString());
                            listSameChrGene2.Add(dataGridView1.Rows[thisCell.RowIndex].Cells[4].Value.ToString());
                            break;
                        }
                        else
                        {
                            listDiffChrGene1.Add(dataGridView1.Rows[thisCell.RowIndex].Cells[3].Value.ToString());
                            listDiffChrGene2.Add(dataGridView1.Rows[thisCell.RowIndex].Cells[4].Value.ToString());
                            break;
                        }
                    }
                }
            }

            // The first line of each record must have at least five tab fields, since fields 2 and
            // 4 hold the gene names compared below. If the file ends mid-record, the missing lines
            // read as null and are appended as nothing.
            string[] dataLines = new string[5]; //  each junction record spans 5 lines
            string diagramLhsGene = "";
            string diagramRhsGene = "";
            List<string> listJunctionRecords = new List<string>();

            if (listSameChrGene1.Count > 0)
            {
                using (StreamReader HALF_MAPPED_SAME_CHR_Junctions_Data = new StreamReader(SameChrJunctionsPath))
                {
                    while (!(HALF_MAPPED_SAME_CHR_Junctions_Data.EndOfStream))
                    {
                        dataLines[0] = HALF_MAPPED_SAME_CHR_Junctions_Data.ReadLine();
                        dataLines[1] = HALF_MAPPED_SAME_CHR_Junctions_Data.ReadLine();
                        dataLines[2] = HALF_MAPPED_SAME_CHR_Junctions_Data.ReadLine();
                        dataLines[3] = HALF_MAPPED_SAME_CHR_Junctions_Data.ReadLine();
                        dataLines[4] = HALF_MAPPED_SAME_CHR_Junctions_Data.ReadLine();

                        diagramLhsGene = dataLines[0].Split('\t')[2];
                        diagramRhsGene = dataLines[0].Split('\t')[4];

                        for (int i = 0; i < listSameChrGene1.Count; i++)
                        {
                            // File genes A,B match a selected pair A,B or B,A. The break stops
                            // after the first match, and a blank line separates this record from
                            // the next in the output.
                            if (diagramLhsGene == listSameChrGene1[i] && diagramRhsGene == listSameChrGene2[i] || diagramLhsGene == listSameChrGene2[i] && diagramRhsGene == listSameChrGene1[i])
                            {
                                listJunctionRecords.Add(dataLines[0]);
                                listJunctionRecords.Add(dataLines[1]);
                                listJunctionRecords.Add(dataLines[2]);
                                listJunctionRecords.Add(dataLines[3]);
                                listJunctionRecords.Add(dataLines[4]);
                                listJunctionRecords.Add("");
                                break;
                            }
                        }
                    }
                }
            }

            // Same scan against the different-chromosome file. Same-chromosome records therefore
            // come first in the output.
            if (listDiffChrGene1.Count > 0)
            {
                using (StreamReader HALF_MAPPED_DIFF_CHR_Junctions_Data = new StreamReader(DiffChrJunctionsPath))
                {
                    while (!(HALF_MAPPED_DIFF_CHR_Junctions_Data.EndOfStream))
                    {
                        dataLines[0] = HALF_MAPPED_DIFF_CHR_Junctions_Data.ReadLine();
                        dataLines[1] = HALF_MAPPED_DIFF_CHR_Junctions_Data.ReadLine();
                        dataLines[2] = HALF_MAPPED_DIFF_CHR_Junctions_Data.ReadLine();
                        dataLines[3] = HALF_MAPPED_DIFF_CHR_Junctions_Data.ReadLine();
                        dataLines[4] = HALF_MAPPED_DIFF_CHR_Junctions_Data.ReadLine();

                        diagramLhsGene = dataLines[0].Split('\t')[2];
                        diagramRhsGene = dataLines[0].Split('\t')[4];

                        for (int i = 0; i < listDiffChrGene1.Count; i++)
                        {
                            if (diagramLhsGene == listDiffChrGene1[i] && diagramRhsGene == listDiffChrGene2[i] || diagramLhsGene == listDiffChrGene2[i] && diagramRhsGene == listDiffChrGene1[i])
                            {
                                listJunctionRecords.Add(dataLines[0]);
                                listJunctionRecords.Add(dataLines[1]);
                                listJunctionRecords.Add(dataLines[2]);
                                listJunctionRecords.Add(dataLines[3]);
                                listJunctionRecords.Add(dataLines[4]);
                                listJunctionRecords.Add("");
                                break;
                            }
                        }
                    }
                }
            }

            GenerateJunctionInfo(listJunctionRecords);
        }

        /// <summary>
        /// Joins the collected lines with newlines and shows them in a new FormShowReadsData window
        /// with a monospace font, which keeps the columns of each record aligned. Each call opens a
        /// separate window, unlike the reused frmShowReadsData field. An empty list shows an empty
        /// window.
        /// </summary>
        private void GenerateJunctionInfo(List<string> listJunctions)
        {
            FormShowReadsData frmJunctionsData = new FormShowReadsData();

            Font ReadsDataFont = new Font(FontFamily.GenericMonospace, 10.0f);
            frmJunctionsData.txtReadsData.Font = ReadsDataFont;

            StringBuilder sbThisReadData = new StringBuilder(10000);

            for (int i = 0; i < listJunctions.Count; i++)
            {
                sbThisReadData.Append(listJunctions[i]);
                sbThisReadData.Append(System.Environment.NewLine);
            }

            frmJunctionsData.txtReadsData.Text = sbThisReadData.ToString();

            frmJunctionsData.Show();

            return;
        }

        /// <summary>
        /// Enables Show Junctions only when a project folder is set and at least one selected
        /// cell's row has J in its Evidence column. These are the same conditions under which
        /// menuShowJunction_Click can find records.
        /// </summary>
        private void thisContextMenu_Popup(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count == 0)
            {
                this.ContextMenu.MenuItems[1].Enabled = false;
                return;
            }
            if (sProjectFolder == "")
            {
                this.ContextMenu.MenuItems[1].Enabled = false;
                return;
            }

            List<string> listEvicences = new List<string>();

            foreach (DataGridViewCell thisCell in dataGridView1.SelectedCells)
            {
                listEvicences.Add(dataGridView1.Rows[thisCell.RowIndex].Cells[7].Value.ToString()); //  Evidence at the 8th column
            }

            foreach (string Evicence in listEvicences)
            {
                for (int i = 0; i < Evicence.Length; i++)
                {
                    if (Evicence.Substring(i, 1) == "J")
                    {
                        this.ContextMenu.MenuItems[1].Enabled = true;
                        return;
                    }
                }
            }

            this.ContextMenu.MenuItems[1].Enabled = false;
            return;
        }

        private void chkScore_CheckedChanged(object sender, EventArgs e)
        {
            txtScore.Enabled = chkScore.Checked;
        }

        private void chkCoverage_CheckedChanged(object sender, EventArgs e)
        {
            txtCoverage.Enabled = chkCoverage.Checked;
        }

        /// <summary>
        /// Copies the selected cells as grid clipboard content. The designer sets
        /// EnableWithoutHeaderText, so no header line is included.
        /// </summary>
        private void menuCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(this.dataGridView1.GetClipboardContent());
        }

        /// <summary>
        /// Shows the reads behind a row in the shared FormShowReadsData window. Each read
        /// contributes its fields 0 to 10 and field 13 as the read type, tab-separated. The row
        /// index is used directly in listFilteredRearrangementData, which relies on the grid
        /// listing that list in order.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            StringBuilder sbThisReadData = new StringBuilder(@"", 10000);
            string[] ReadLine;
            string ReadType = "";

            if (e.RowIndex < 0)
            {
                Cursor = Cursors.Default;
                return;
            }

            FormmRNAseq.CircularDiagramInfo thisDiagramInfo = new FormmRNAseq.CircularDiagramInfo();

            // In memory-sparing mode the in-memory reads were blanked by GenerateCircularDiagram,
            // so the full record is deserialized again from its own file. Otherwise the in-memory
            // copy is used.
            if (isOutOfMemory)
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Binder = new GlobalFunc.BindChanger();
                using (System.IO.Stream stream = new System.IO.FileStream(this.listFilteredRearrangementData[e.RowIndex].FusionDataPath, FileMode.Open))
                {
                    thisDiagramInfo = (FormmRNAseq.CircularDiagramInfo)bformatter.Deserialize(stream);
                }
            }
            else
            {
                thisDiagramInfo = listFilteredRearrangementData[e.RowIndex].DiagramInfo;
            }

            foreach (string thisFusion in thisDiagramInfo.ReadsData)
            {
                ReadLine = thisFusion.Split('\t');
                try
                {
                    // Reads with fewer than 14 fields get type Unknown. Only this field is
                    // guarded, so fields 0 to 10 must exist or the appends below throw.
                    ReadType = ReadLine[13];
                }
                catch
                {
                    ReadType = "Unknown";
                }

                sbThisReadData.Append(ReadLine[0]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[1]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[2]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[3]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[4]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[5]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[6]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[7]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[8]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[9]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadLine[10]);
                sbThisReadData.Append("\t");
                sbThisReadData.Append(ReadType);
                sbThisReadData.Append(System.Environment.NewLine);
            }

            frmShowReadsData.txtReadsData.Text = sbThisReadData.ToString();

            Cursor = Cursors.Default;
            frmShowReadsData.Show();
        }

        /// <summary>
        /// Gives cell selection a toggle: clicking a cell that was already selected unselects it.
        /// The first click only records the current cell. The list is then rebuilt from the grid's
        /// selection, and the diagram is repainted so the selected rows are highlighted.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (listSelectedCells.Count == 0)
            {
                listSelectedCells.Add(dataGridView1.CurrentCell);
            }
            else
            {
                foreach (DataGridViewCell thisCell in this.listSelectedCells)
                {
                    if (dataGridView1.CurrentCell == thisCell)
                    {
                        dataGridView1.CurrentCell.Selected = false;
                        break;
                    }
                }
            }

            DataGridViewSelectedCellCollection thisDataGridViewSelectedCellCollection = dataGridView1.SelectedCells;
            listSelectedCells.Clear();
            foreach (DataGridViewCell thisCell in thisDataGridViewSelectedCellCollection)
            {
                listSelectedCells.Add(thisCell);
            }

            PictureboxPaint();
        }

        /// <summary>
        /// Saves the shown bitmap, arcs and highlights included, choosing the encoder from the end
        /// of the file name. FilterIndex is 1-based, so 6 preselects TIFF. A name matching no
        /// ending, or one in another case such as .PNG, is saved as BMP.
        /// </summary>
        private void menuSaveImage_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile1 = new SaveFileDialog();
            saveFile1.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
            saveFile1.FilterIndex = 6;
            saveFile1.RestoreDirectory = true;

            if (saveFile1.ShowDialog() == DialogResult.OK)
            {
                ImageFormat ThisImageFormat = ImageFormat.Bmp;
                if (saveFile1.FileName.EndsWith("bmp"))
                {
                    ThisImageFormat = ImageFormat.Bmp;
                }
                else if (saveFile1.FileName.EndsWith("jpg"))
                {
                    ThisImageFormat = ImageFormat.Jpeg;
                }
                else if (saveFile1.FileName.EndsWith("emf"))
                {
                    ThisImageFormat = ImageFormat.Emf;
                }
                else if (saveFile1.FileName.EndsWith("gif"))
                {
                    ThisImageFormat = ImageFormat.Gif;
                }
                else if (saveFile1.FileName.EndsWith("png"))
                {
                    ThisImageFormat = ImageFormat.Png;
                }
                else if (saveFile1.FileName.EndsWith("tif"))
                {
                    ThisImageFormat = ImageFormat.Tiff;
                }

                pBox1.Image.Save(saveFile1.FileName, ThisImageFormat);
            }
        }

        /// <summary>
        /// Writes one tab-separated line per filtered record: chromosomes, genes, four exon
        /// coordinates, two exon names, coverage and score. Coordinates use the invariant culture,
        /// while coverage and score use the current culture, so the score's decimal separator
        /// follows system settings. In memory-sparing mode the exon names are empty, because
        /// GenerateCircularDiagram blanked them.
        /// </summary>
        private void menuSaveTabular_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile1 = new SaveFileDialog();
            string sLine = "";
            saveFile1.RestoreDirectory = true;

            if (saveFile1.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(saveFile1.FileName))
                {
                    foreach (RearrangementInfo un in listFilteredRearrangementData)
                    {
                        sLine = un.DiagramInfo.Chromosome1 + '\t';
                        sLine += un.DiagramInfo.Chromosome2 + '\t';
                        sLine += un.DiagramInfo.Gene1 + '\t';
                        sLine += un.DiagramInfo.Gene2 + '\t';
                        sLine += un.DiagramInfo.Exon1Start.ToString(CultureInfo.InvariantCulture) + '\t';
                        sLine += un.DiagramInfo.Exon1End.ToString(CultureInfo.InvariantCulture) + '\t';
                        sLine += un.DiagramInfo.Exon2Start.ToString(CultureInfo.InvariantCulture) + '\t';
                        sLine += un.DiagramInfo.Exon2End.ToString(CultureInfo.InvariantCulture) + '\t';
                        sLine += un.DiagramInfo.Exon1 + '\t';
                        sLine += un.DiagramInfo.Exon2 + '\t';
                        sLine += un.DiagramInfo.Coverage.ToString() + '\t';
                        sLine += un.DrawingInfo.Score;

                        sw.WriteLine(sLine);
                    }
                }
            }
        }

        /// <summary>
        /// On every layout pass, keeps the grid to the right of the picture box and stretches it to
        /// the remaining width. Its height leaves room for the filter group below. The form's
        /// non-client height is reused as the grid's top offset.
        /// </summary>
        private void FormCircDiagram_Layout(object sender, LayoutEventArgs e)
        {
            int borderW = this.Height - ClientSize.Height;
            dataGridView1.SuspendLayout();
            dataGridView1.Left = pBox1.Right + 5;
            dataGridView1.Top = borderW;
            dataGridView1.Height = pBox1.Height - grpFilter.Height - 10;
            dataGridView1.Width = ClientSize.Width - dataGridView1.Left - 10;
            dataGridView1.ResumeLayout();
        }

        /// <summary>
        /// Same setup as the single-argument constructor, plus the memory-sparing choice and a
        /// project folder. FormCircDiagram_Load uses that folder to load the project's records at
        /// once, and Show Junctions needs it to find its files.
        /// </summary>
        public FormCircDiagram(float MaxThickness, bool IsMemorySparingActive, string ProjectFolderPath)
        {
            InitializeComponent();

            ContextMenu thisContextMenu = new ContextMenu();
            MenuItem SaveDataInformat = new MenuItem();
            MenuItem SaveImageAs = new MenuItem();
            MenuItem Copy = new MenuItem();
            MenuItem ShowJunctions = new MenuItem();

            thisContextMenu.MenuItems.AddRange(new MenuItem[] { Copy, ShowJunctions });
            thisContextMenu.MenuItems.Add("-");
            thisContextMenu.MenuItems.AddRange(new MenuItem[] { SaveDataInformat, SaveImageAs });

            Copy.Text = "Copy";
            ShowJunctions.Text = "Show Junctions";
            SaveDataInformat.Text = "Save data in a tabular format";
            SaveImageAs.Text = "Save Image as";

            this.ContextMenu = thisContextMenu;

            SaveDataInformat.Click += new EventHandler(menuSaveTabular_Click);
            SaveImageAs.Click += new EventHandler(menuSaveImage_Click);
            Copy.Click += new EventHandler(menuCopy_Click);
            ShowJunctions.Click += new EventHandler(menuShowJunction_Click);

            this.Layout += new LayoutEventHandler(FormCircDiagram_Layout);

            dataGridView1.CellClick += new DataGridViewCellEventHandler(dataGridView1_CellClick);
            dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);
            dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDown);

            chkCoverage.CheckedChanged += new EventHandler(chkCoverage_CheckedChanged);
            chkScore.CheckedChanged += new EventHandler(chkScore_CheckedChanged);
            thisContextMenu.Popup += new EventHandler(thisContextMenu_Popup);
            txtAlphaMinimum.KeyPress += new KeyPressEventHandler(txtAlphaMinimum_KeyPress);

            txtCoverage.Enabled = false;
            txtScore.Enabled = false;

            bmpPbox = new Bitmap(pBox1.Image);
            bmpCleanDiagram = (Bitmap)bmpPbox.Clone();

            fMaxThickness = MaxThickness;

            isOutOfMemory = IsMemorySparingActive;

            // load arrays
            LoadChromosomesInfo();

            // Must be set before the form loads, because FormCircDiagram_Load checks this folder
            // to load RESULTS/DiagramInfoData automatically.
            sProjectFolder = ProjectFolderPath;

            Text = "mRNAseq Results Viewer - Project folder: " + ProjectFolderPath;
        }

        //  load DRAW frame's required assets
        public void LoadChromosomesInfo()
        {
            //Drawing Constants
            iBoxWidth = pBox1.Width;
            // pBox1 is AutoSize, so these values follow the background image's size. The centre
            // and radius must be recomputed if that image changes. The multipliers below are fixed
            // fractions of the box size.
            iBoxHeight = pBox1.Height;
            iXCenter = iBoxWidth / 2;
            iYCenter = iBoxHeight / 2;
            // Example: a box 1,000 pixels wide gives dRay ≈ 362.4. Convert.ToInt32 rounds it to
            // 362 for iRay, while arcs use the unrounded dRay.
            dRay = 0.3623693379790941 * Convert.ToDouble(iBoxWidth);
            iRay = Convert.ToInt32(dRay);
            dXspacer = 0.13066202090592335 * Convert.ToDouble(iBoxWidth);
            iXspacer = Convert.ToInt32(dXspacer);
            dYspacer = 0.12345679012345678 * Convert.ToDouble(iBoxHeight);
            iYspacer = Convert.ToInt32(dYspacer);

            // Chromosome numbers index the array directly. X and Y are handled by name in
            // CalculateAngleFromPosition and are not stored here.
            aChrArray[1] = Chr1;
            aChrArray[2] = Chr2;
            aChrArray[3] = Chr3;
            aChrArray[4] = Chr4;
            aChrArray[5] = Chr5;
            aChrArray[6] = Chr6;
            aChrArray[7] = Chr7;
            aChrArray[8] = Chr8;
            aChrArray[9] = Chr9;
            aChrArray[10] = Chr10;
            aChrArray[11] = Chr11;
            aChrArray[12] = Chr12;
            aChrArray[13] = Chr13;
            aChrArray[14] = Chr14;
            aChrArray[15] = Chr15;
            aChrArray[16] = Chr16;
            aChrArray[17] = Chr17;
            aChrArray[18] = Chr18;
            aChrArray[19] = Chr19;
            aChrArray[20] = Chr20;
            aChrArray[21] = Chr21;
            aChrArray[22] = Chr22;
        }

        /// <summary>
        /// Turns one deserialized record into a RearrangementInfo with evidence flags. Junction is
        /// set if any read's field 13 is Junction, correct strand if any field 14 is
        /// GeneStrand_Yes, and in-frame if any field 15 is JunctionInFrame_Yes; reads too short for
        /// a field count as Unknown. Points and score stay zero and reciprocal stays false.
        /// FillRearrangementDataInfo fills them once all records are loaded, because reciprocity
        /// needs the whole list.
        /// </summary>
        private RearrangementInfo GenerateCircularDiagram(FormmRNAseq.CircularDiagramInfo ThisDiagramInfo, String FusionPath)
        {
            string Chromosome1 = "";
            string Chromosome2 = "";
            string CurrentLine = "";
            string GeneLine = "";
            string JuncInFrame = "";
            Double Position1 = 0; //  circ chr position
            Double Position2 = 0;
            bool Intrachromosomal = false;
            bool Junction = false;
            bool Reciprocal = false;
            bool GenesStrandCorrect = false;
            bool JunctionInFrame = false;

            ParseDiagramInfo(ThisDiagramInfo, ref Chromosome1, ref Position1, ref Chromosome2, ref Position2);

            foreach (string strCurrentLine in ThisDiagramInfo.ReadsData)
            {
                try
                {
                    CurrentLine = strCurrentLine.Split('\t')[13];
                }
                catch
                {
                    CurrentLine = "Unknown";
                }

                if (CurrentLine == "Junction")
                {
                    Junction = true;
                    break;
                }
                else
                {
                    Junction = false;
                }
            }

            // Exact, case-sensitive comparison of the two names, so chr1 and Chr1 count as
            // different chromosomes.
            if (Chromosome1 == Chromosome2)
            {
                Intrachromosomal = true;
            }

            foreach (string strCurrentLine in ThisDiagramInfo.ReadsData)
            {
                try
                {
                    GeneLine = strCurrentLine.Split('\t')[14];
                }
                catch
                {
                    GeneLine = "Unknown";
                }

                if (GeneLine == "GeneStrand_Yes")
                {
                    GenesStrandCorrect = true;
                    break;
                }
                else
                {
                    GenesStrandCorrect = false;
                }
            }

            foreach (string strCurrentLine in ThisDiagramInfo.ReadsData)
            {
                try
                {
                    JuncInFrame = strCurrentLine.Split('\t')[15];
                }
                catch
                {
                    JuncInFrame = "Unknown";
                }

                if (JuncInFrame == "JunctionInFrame_Yes")
                {
                    JunctionInFrame = true;
                    break;
                }
                else
                {
                    JunctionInFrame = false;
                }
            }

            Point StartPoint = new Point();
            Point IntermediatePoint = new Point();
            Point EndPoint = new Point();
            Double Score = 0.0;
            DrawingInfo ThisDrawingInfo = new DrawingInfo(StartPoint, IntermediatePoint, EndPoint, Score, Intrachromosomal, Junction, Reciprocal, GenesStrandCorrect, JunctionInFrame);
            RearrangementInfo ThisRearrangementInfo = new RearrangementInfo(ThisDiagramInfo, ThisDrawingInfo, FusionPath);

            // Memory sparing blanks the exon names and rebuilds each read as exactly 40
            // tab-separated fields. Only fields 10, 13, 14, 15, 22 and 34 keep their text, and
            // those are the ones the threshold, evidence and condense code read later. Everything
            // else becomes an empty string, and fields past 39 are dropped.
            if (isOutOfMemory)
            {
                ThisRearrangementInfo.DiagramInfo.Exon1 = "";
                ThisRearrangementInfo.DiagramInfo.Exon2 = "";
                List<string> listNewData = new List<string>();
                StringBuilder sbThisReadData = new StringBuilder();
                try
                {
                    for (int n = 0; n < ThisRearrangementInfo.DiagramInfo.ReadsData.Count; n++)
                    {
                        sbThisReadData = new StringBuilder();
                        string[] readData = ThisRearrangementInfo.DiagramInfo.ReadsData[n].Split('\t');
                        // Indexes 0 to 39 are read unconditionally, so a read with fewer than 40
                        // fields throws and lands in the catch below. ReadsData is replaced only
                        // after every read has been rebuilt, so a failure leaves it as it was.
                        for (int i = 0; i < 40; i++)
                        {
                            switch (i)
                            {
                                case 10:
                                    break;
                                case 13:
                                    break;
                                default:
                                    if (i != 14 && i != 15 && i != 22 && i != 34)
                                    {
                                        readData[i] = "";
                                    }
                                    break;
                            }
                            sbThisReadData.Append(readData[i]);
                            if (i != 39)
                            {
                                sbThisReadData.Append('\t');
                            }
                        }
                        listNewData.Add(sbThisReadData.ToString());
                    }
                    ThisRearrangementInfo.DiagramInfo.ReadsData = listNewData;
                }
                catch
                {
                    // If any read cannot be trimmed, memory sparing is switched off for the whole
                    // form and the record is rebuilt from the original parameter. Later records
                    // and the double-click handler then use in-memory reads.
                    isOutOfMemory = false;
                    ThisRearrangementInfo = new RearrangementInfo(ThisDiagramInfo, ThisDrawingInfo, FusionPath);
                    return ThisRearrangementInfo;
                }
            }

            return ThisRearrangementInfo;
        }

        /// <summary>
        /// Multiplies the read count by the options form's ReadsGain and by each gain whose
        /// evidence flag is set; unset flags contribute 1. Example: 5 reads, ReadsGain 2 and
        /// junction gain 3 with no other evidence gives 5 × 2 × 3 = 30. Stored scores change only
        /// when this is called again: at load, when condensing, or when a junction threshold clears
        /// the flag.
        /// </summary>
        private Double CalculateScore(int ReadsCount, bool isJunctionDetected, bool isReciprocalTranslocation, bool isGenesStrandCorrect, bool isJunctionInFrame)
        {
            double dJunctionGain = 1.0;
            double dReciprocalGain = 1.0;
            double dGenesStrandGain = 1.0;
            double dInFrameGain = 1.0;

            if (isJunctionDetected)
            {
                dJunctionGain = frmCircDiagramOptions.JunctionGain;
            }
            if (isReciprocalTranslocation)
            {
                dReciprocalGain = frmCircDiagramOptions.ReciprocalGain;
            }
            if (isGenesStrandCorrect)
            {
                dGenesStrandGain = frmCircDiagramOptions.GenesStrandCorrectGain;
            }
            if (isJunctionInFrame)
            {
                dInFrameGain = frmCircDiagramOptions.InFrameGain;
            }

            double Score = ReadsCount * frmCircDiagramOptions.ReadsGain * dJunctionGain * dReciprocalGain * dGenesStrandGain * dInFrameGain;
            return Score;
        }

        /// <summary>
        /// Produces the list to show from deep clones of the loaded records. The steps run in
        /// order: chromosome type, optional condensing with score recalculation, coverage
        /// threshold, junction-threshold demotion, then the junction, reciprocal, score, strand and
        /// frame filters. Each step sees the results of earlier ones, so coverage is tested on
        /// condensed counts and the junction filter removes records the threshold demoted.
        /// </summary>
        private List<RearrangementInfo> GenerateFilteredCircularDiagram(List<RearrangementInfo> listThisDiagramInfo)
        {
            List<RearrangementInfo> listThisFilteredDiagram = new List<RearrangementInfo>();

            int iCoverage = 0;
            double dScore = 0.0;
            double dIntraThreshold = 0.0;
            double dExtraThreshold = 0.0;

            List<RearrangementInfo> listTempDiagramInfo = new List<RearrangementInfo>();

            // Cloning first means condensing, coverage updates and flag changes never reach
            // listRearrangementData, so each redraw starts again from the loaded data.
            foreach (RearrangementInfo thisRearrangementRow in listThisDiagramInfo)
            {
                listTempDiagramInfo.Add(thisRearrangementRow.DeepClone());
            }

            foreach (RearrangementInfo thisRearrangementRow in listTempDiagramInfo)
            {
                // Index 0 keeps everything, 1 keeps same-chromosome records and 2 keeps
                // different-chromosome records. Any other index, including -1 with nothing
                // selected, yields an empty list.
                if (comboBox1.SelectedIndex == 0) //  all rearrangements
                {
                    listThisFilteredDiagram.Add(thisRearrangementRow);
                }
                if (comboBox1.SelectedIndex == 1 && thisRearrangementRow.DrawingInfo.isIntrachromosomal) //  intrachromosomal
                {
                    listThisFilteredDiagram.Add(thisRearrangementRow);
                }
                if (comboBox1.SelectedIndex == 2 && !thisRearrangementRow.DrawingInfo.isIntrachromosomal) //  extrachromosomal
                {
                    listThisFilteredDiagram.Add(thisRearrangementRow);
                }
            }

            // Two reads count as identical when their fields 22 and 34 form the same pair in
            // either order. The first is kept, the rest are dropped, and Coverage becomes the
            // remaining count. Example: pairs (a,b), (b,a), (a,c) condense to (a,b) and (a,c),
            // giving coverage 2.
            if (chkCondenseIdenticalReads.Checked)
            {
                bool sucessfulLocus = true;
                foreach (RearrangementInfo thisRearrangementRow in listThisFilteredDiagram)
                {
                    List<string> listStartChr = new List<string>();
                    List<string> listEndChr = new List<string>();

                    for (int i = 0; i < thisRearrangementRow.DiagramInfo.ReadsData.Count; i++)
                    {
                        string[] ReadLine = thisRearrangementRow.DiagramInfo.ReadsData[i].Split('\t');

                        // GetUpperBound below 34 means fewer than 35 fields. One such read
                        // unchecks and disables the option and stops the loop. Records already
                        // condensed stay condensed, and the score pass below still runs. Loading
                        // or clearing data enables the checkbox again.
                        if (ReadLine.GetUpperBound(0) < 34)
                        {
                            chkCondenseIdenticalReads.Checked = false;
                            chkCondenseIdenticalReads.Enabled = false;
                            sucessfulLocus = false;
                            break;
                        }

                        listStartChr.Add(ReadLine[22]);
                        listEndChr.Add(ReadLine[34]);
                    }


                    if (!sucessfulLocus)
                    {
                        break;
                    }

                    for (int i = 0; i < listStartChr.Count; i++)
                    {
                        string strStartChr = listStartChr[i];
                        string strEndChr = listEndChr[i];

                        for (int n = i + 1; n < listStartChr.Count; n++)
                        {
                            string strStartChrRhs = listStartChr[n];
                            string strEndChrRhs = listEndChr[n];

                            // n-- after RemoveAt keeps the index on the element that slid into
                            // slot n. All three lists are cut at the same index, so their
                            // positions stay aligned.
                            if (strStartChrRhs == strStartChr && strEndChrRhs == strEndChr || strStartChrRhs == strEndChr && strEndChrRhs == strStartChr)
                            {
                                listStartChr.RemoveAt(n);
                                listEndChr.RemoveAt(n);

                                thisRearrangementRow.DiagramInfo.ReadsData.RemoveAt(n);
                                n--;
                            }
                        }

                    }

                    thisRearrangementRow.DiagramInfo.Coverage = thisRearrangementRow.DiagramInfo.ReadsData.Count;
                }


                //  this pre-calculation can only be done before the filtering loops
                for (int i = 0; i < listThisFilteredDiagram.Count; i++)
                {
                    // Scores are recomputed from the condensed read count, not from Coverage. A
                    // new RearrangementInfo is stored back because list elements are struct
                    // copies.
                    Double Score = CalculateScore(listThisFilteredDiagram[i].DiagramInfo.ReadsData.Count, listThisFilteredDiagram[i].DrawingInfo.isJunction, listThisFilteredDiagram[i].DrawingInfo.isReciprocal, listThisFilteredDiagram[i].DrawingInfo.isGenesStrandOK, listThisFilteredDiagram[i].DrawingInfo.isJunctionInFrame);
                    DrawingInfo thisDrawingInfo = new DrawingInfo(listThisFilteredDiagram[i].DrawingInfo.StartPoint, listThisFilteredDiagram[i].DrawingInfo.IntermediatePoint, listThisFilteredDiagram[i].DrawingInfo.EndPoint, Score, listThisFilteredDiagram[i].DrawingInfo.isIntrachromosomal, listThisFilteredDiagram[i].DrawingInfo.isJunction, listThisFilteredDiagram[i].DrawingInfo.isReciprocal, listThisFilteredDiagram[i].DrawingInfo.isGenesStrandOK, listThisFilteredDiagram[i].DrawingInfo.isJunctionInFrame);
                    listThisFilteredDiagram[i] = new RearrangementInfo(listThisFilteredDiagram[i].DiagramInfo, thisDrawingInfo, listThisFilteredDiagram[i].FusionDataPath);
                }
            }

            // Keeps only records whose Coverage is strictly greater than the threshold. If
            // Convert.ToInt32 cannot parse the text, a message is shown, the box is unchecked and
            // filtering runs with 0, which still drops records with zero coverage.
            if (chkCoverage.Checked)
            {
                try
                {
                    iCoverage = Convert.ToInt32(txtCoverage.Text);
                }
                catch
                {
                    MessageBox.Show("Please, select a Coverage threshold value (int32).", "Input Error: Coverage Filter disabled!");
                    chkCoverage.Checked = false;
                    iCoverage = 0;
                }

                for (int k = 0; k < listThisFilteredDiagram.Count; k++)
                {
                    if (listThisFilteredDiagram[k].DiagramInfo.Coverage <= iCoverage)
                    {
                        listThisFilteredDiagram.RemoveAt(k);
                        k--;
                    }
                }
            }

            if (chkIntrachrJunctionThreshold.Checked)
            {
                // Only digits and a decimal point are accepted, in the invariant culture, so 0.5
                // parses while 0,5 fails. A failed parse becomes 0, and a value above 1 is clamped
                // to 1; either correction is written back to the text box. Example: 1.5 becomes 1.
                bool result = Double.TryParse(txtIntrachrJunctionThreshold.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dIntraThreshold);

                if (!result)
                {
                    dIntraThreshold = 0.0;
                    txtIntrachrJunctionThreshold.Text = dIntraThreshold.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    if (dIntraThreshold < 0)
                    {
                        dIntraThreshold = 0.0;
                        txtIntrachrJunctionThreshold.Text = dIntraThreshold.ToString(CultureInfo.InvariantCulture);
                    }
                    if (dIntraThreshold > 1)
                    {
                        dIntraThreshold = 1.0;
                        txtIntrachrJunctionThreshold.Text = dIntraThreshold.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
            else
            {
                dIntraThreshold = 0.0;
            }
            if (chkExtrachrJunctionThreshold.Checked)
            {
                // Same parsing and clamping as above, for different-chromosome records.
                bool result = Double.TryParse(txtExtrachrJunctionThreshold.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dExtraThreshold);

                if (!result)
                {
                    dExtraThreshold = 0.0;
                    txtExtrachrJunctionThreshold.Text = dExtraThreshold.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    if (dExtraThreshold < 0)
                    {
                        dExtraThreshold = 0.0;
                        txtExtrachrJunctionThreshold.Text = dExtraThreshold.ToString(CultureInfo.InvariantCulture);
                    }
                    if (dExtraThreshold > 1)
                    {
                        dExtraThreshold = 1.0;
                        txtExtrachrJunctionThreshold.Text = dExtraThreshold.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
            else
            {
                dExtraThreshold = 0.0;
            }

            //  a junction is kept only if at least one junction read reaches the threshold
            for (int i = 0; i < listThisFilteredDiagram.Count; i++)
            {
                bool isDone = false;
                // Each record with junction evidence is tested against the threshold for its
                // chromosome type. It passes when any read whose field 13 is Junction has a field
                // 10 value at or above the threshold. Example: with threshold 0.3 and junction
                // reads at 0.1 and 0.4, the record passes on the second. Those two fields must
                // exist in every read checked.
                if (chkIntrachrJunctionThreshold.Checked && listThisFilteredDiagram[i].DrawingInfo.isIntrachromosomal && listThisFilteredDiagram[i].DrawingInfo.isJunction) // intra
                {
                    for (int n = 0; n < listThisFilteredDiagram[i].DiagramInfo.ReadsData.Count; n++)
                    {
                        string[] read = listThisFilteredDiagram[i].DiagramInfo.ReadsData[n].Split('\t');

                        if (read[13] == "Junction")
                        {
                            Double PercentVal = 0.0;
                            bool conversion = Double.TryParse(read[10], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out PercentVal);

                            if (conversion && PercentVal >= dIntraThreshold)
                            {
                                isDone = true;
                                break;
                            }
                        }
                    }
                    // A failed record loses isJunction and gets a score without the junction gain.
                    // DrawingInfo is a class owned by the clone made above, so the change stays
                    // inside the filtered list.
                    if (!isDone)
                    {
                        RearrangementInfo myRearrangementInfo = listThisFilteredDiagram[i];
                        myRearrangementInfo.DrawingInfo.isJunction = false;
                        myRearrangementInfo.DrawingInfo.Score = CalculateScore(myRearrangementInfo.DiagramInfo.ReadsData.Count, false, myRearrangementInfo.DrawingInfo.isReciprocal, myRearrangementInfo.DrawingInfo.isGenesStrandOK, myRearrangementInfo.DrawingInfo.isJunctionInFrame);
                        listThisFilteredDiagram[i] = myRearrangementInfo;
                    }
                }
                else if (chkExtrachrJunctionThreshold.Checked && !listThisFilteredDiagram[i].DrawingInfo.isIntrachromosomal && listThisFilteredDiagram[i].DrawingInfo.isJunction) // extra
                {
                    for (int n = 0; n < listThisFilteredDiagram[i].DiagramInfo.ReadsData.Count; n++)
                    {
                        string[] read = listThisFilteredDiagram[i].DiagramInfo.ReadsData[n].Split('\t');

                        if (read[13] == "Junction")
                        {
                            Double PercentVal = 0.0;
                            bool conversion = Double.TryParse(read[10], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out PercentVal);

                            if (conversion && PercentVal >= dExtraThreshold)
                            {
                                isDone = true;
                                break;
                            } 
                        }
                    }
                    if (!isDone)
                    {
                        RearrangementInfo myRearrangementInfo = listThisFilteredDiagram[i];
                        myRearrangementInfo.DrawingInfo.isJunction = false;
                        myRearrangementInfo.DrawingInfo.Score = CalculateScore(myRearrangementInfo.DiagramInfo.ReadsData.Count, false, myRearrangementInfo.DrawingInfo.isReciprocal, myRearrangementInfo.DrawingInfo.isGenesStrandOK, myRearrangementInfo.DrawingInfo.isJunctionInFrame);
                        listThisFilteredDiagram[i] = myRearrangementInfo;
                    }
                }
            }
                        
            // Runs after the threshold pass, so records demoted there are removed here as well.
            if (chkJunction.Checked)
            {
                //Filter based on Junction support
                for (int k = 0; k < listThisFilteredDiagram.Count; k++)
                {
                    if (listThisFilteredDiagram[k].DrawingInfo.isJunction == false)
                    {
                        listThisFilteredDiagram.RemoveAt(k);
                        k--;
                    }
                }
            }

            if (chkReciprocal.Checked)
            {
                //Filter based on Reciprocal effect
                for (int k = 0; k < listThisFilteredDiagram.Count; k++)
                {
                    if (listThisFilteredDiagram[k].DrawingInfo.isReciprocal == false)
                    {
                        listThisFilteredDiagram.RemoveAt(k);
                        k--;
                    }
                }
            }

            if (chkScore.Checked)
            {
                //Filter based on Score value
                try
                {
                    dScore = Convert.ToDouble(txtScore.Text);
                }
                catch
                {
                    MessageBox.Show("Please, select a Score threshold value (double).", "Input Error: score filter disabled!");
                    chkScore.Checked = false;
                    dScore = 0.0;
                }

                for (int k = 0; k < listThisFilteredDiagram.Count; k++)
                {
                    if (listThisFilteredDiagram[k].DrawingInfo.Score <= dScore)
                    {
                        listThisFilteredDiagram.RemoveAt(k);
                        k--;
                    }
                }
            }

            if (chkStrand.Checked)
            {
                //Filter based on genes strand
                for (int k = 0; k < listThisFilteredDiagram.Count; k++)
                {
                    if (listThisFilteredDiagram[k].DrawingInfo.isGenesStrandOK == false)
                    {
                        listThisFilteredDiagram.RemoveAt(k);
                        k--;
                    }
                }
            }

            if (chkFrame.Checked)
            {
                //Filter based on in-frame junction
                for (int k = 0; k < listThisFilteredDiagram.Count; k++)
                {
                    if (listThisFilteredDiagram[k].DrawingInfo.isJunctionInFrame == false)
                    {
                        listThisFilteredDiagram.RemoveAt(k);
                        k--;
                    }
                }
            }

            return listThisFilteredDiagram;
        }

        /// <summary>
        /// Returns both chromosome names and the midpoint of each exon's range, whichever end is
        /// larger. Example: 1,000 to 2,000 and 2,000 to 1,000 both give 1,500.
        /// FillRearrangementDataInfo turns these midpoints into the arc's end angles.
        /// </summary>
        private void ParseDiagramInfo(FormmRNAseq.CircularDiagramInfo DiagramInfo, ref String StartChromosome, ref Double StartPosition, ref String EndChromosome, ref Double EndPosition)
        {
            StartChromosome = DiagramInfo.Chromosome1;
            EndChromosome = DiagramInfo.Chromosome2;

            Double StartVal = 0.0;
            Double EndVal = 0.0;

            if (DiagramInfo.Exon1Start <= DiagramInfo.Exon1End)
            {
                StartVal = Convert.ToDouble(DiagramInfo.Exon1Start);
                EndVal = Convert.ToDouble(DiagramInfo.Exon1End);
            }
            else
            {
                StartVal = Convert.ToDouble(DiagramInfo.Exon1End);
                EndVal = Convert.ToDouble(DiagramInfo.Exon1Start);
            }

            StartPosition = StartVal + (EndVal - StartVal) / 2.0;

            if (DiagramInfo.Exon2Start <= DiagramInfo.Exon2End)
            {
                StartVal = Convert.ToDouble(DiagramInfo.Exon2Start);
                EndVal = Convert.ToDouble(DiagramInfo.Exon2End);
            }
            else
            {
                StartVal = Convert.ToDouble(DiagramInfo.Exon2End);
                EndVal = Convert.ToDouble(DiagramInfo.Exon2Start);
            }

            EndPosition = StartVal + (EndVal - StartVal) / 2.0;
        }

        /// <summary>
        /// Redraws every filtered arc onto a fresh clone of the blank diagram in two passes. First
        /// each record is drawn in its colour, with width and alpha from its share of the maximum.
        /// Then rows with a selected grid cell are drawn again on top in green. Maxima are taken
        /// over the filtered list only, so filtering changes how the remaining arcs are scaled.
        /// </summary>
        private void PictureboxPaint()
        {
            PointF[] aTPoints = new PointF[3];
            Pen thisPen;
            int iIdx = 0;
            int iMaxCoverage = 0;
            double dMaxScore = 0;
            float iWidth = 1;
            int iAlpha = 0;
            Color thisColor = new Color();

            // The shown bitmap is set aside and disposed only after pBox1 holds the new one, so
            // the picture box never refers to a disposed image.
            Bitmap bmpShown = bmpPbox;
            bmpPbox = (Bitmap)bmpCleanDiagram.Clone();
            using (Graphics g = Graphics.FromImage(bmpPbox))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;

                DataGridViewSelectedCellCollection SelectedRows = dataGridView1.SelectedCells;

                foreach (RearrangementInfo thisRearrangementInfo in listFilteredRearrangementData)
                {
                    if (thisRearrangementInfo.DiagramInfo.Coverage > iMaxCoverage)
                    {
                        iMaxCoverage = thisRearrangementInfo.DiagramInfo.Coverage;
                    }
                    if (thisRearrangementInfo.DrawingInfo.Score > dMaxScore)
                    {
                        dMaxScore = thisRearrangementInfo.DrawingInfo.Score;
                    }
                }

                foreach (RearrangementInfo thisRearrangementInfo in listFilteredRearrangementData)
                {
                    if (comboThickness.SelectedIndex == 0) //coverage based
                    {
                        // Example: coverage 3 with a maximum of 12 and fMaxThickness 6 gives 3 /
                        // 12 × 6 = 1.5 pixels. Anything below 1 is raised to 1.
                        iWidth = Convert.ToSingle(thisRearrangementInfo.DiagramInfo.Coverage) / Convert.ToSingle(iMaxCoverage) * Convert.ToSingle(fMaxThickness);
                    }
                    else //score based
                    {
                        iWidth = Convert.ToSingle(thisRearrangementInfo.DrawingInfo.Score) / Convert.ToSingle(dMaxScore) * Convert.ToSingle(fMaxThickness);
                    }
                    if (iWidth < 1)
                    {
                        iWidth = 1;
                    }

                    // Alpha always follows score, whichever thickness mode is chosen. Example:
                    // score 3 of a maximum 12 gives 63.75, which rounds to 64; with AlphaMinimum
                    // 100 the arc is drawn at 100. A score equal to the maximum reaches 255.
                    iAlpha = Convert.ToInt32(thisRearrangementInfo.DrawingInfo.Score / dMaxScore * 255);
                    if (iAlpha < AlphaMinimum)
                    {
                        iAlpha = AlphaMinimum;
                    }

                    // Blue for same-chromosome records and red for the rest, each at the computed
                    // alpha.
                    if (thisRearrangementInfo.DrawingInfo.isIntrachromosomal)
                    {
                        thisColor = Color.FromArgb(iAlpha, colorSameChr);
                    }
                    else
                    {
                        thisColor = Color.FromArgb(iAlpha, colorDiffChr);
                    }

                    thisPen = new Pen(thisColor, iWidth);

                    aTPoints[0] = thisRearrangementInfo.DrawingInfo.StartPoint;
                    aTPoints[1] = thisRearrangementInfo.DrawingInfo.IntermediatePoint;
                    aTPoints[2] = thisRearrangementInfo.DrawingInfo.EndPoint;

                    // Same-chromosome records are drawn as two straight segments meeting at the
                    // control point. Others are drawn as a cardinal spline through all three
                    // points; offset 0 with 2 segments covers the whole array.
                    if (thisRearrangementInfo.DrawingInfo.isIntrachromosomal)
                    {
                        g.DrawLine(thisPen, aTPoints[0], aTPoints[1]);
                        g.DrawLine(thisPen, aTPoints[1], aTPoints[2]);
                    }
                    else
                    {
                        g.DrawCurve(thisPen, aTPoints, 0, 2);
                    }
                    thisPen.Dispose();

                    iIdx++;
                }

                iIdx = 0;
                // iIdx is the record's position in the filtered list and is compared with each
                // selected cell's row index. A row with several selected cells is drawn once per
                // cell, with the same result.
                foreach (RearrangementInfo thisRearrangementInfo in listFilteredRearrangementData)
                {
                    foreach (DataGridViewCell thisRow in SelectedRows)
                    {
                        if (thisRow.RowIndex == iIdx)
                        {
                            if (comboThickness.SelectedIndex == 0) //coverage based
                            {
                                iWidth = Convert.ToSingle(thisRearrangementInfo.DiagramInfo.Coverage) / Convert.ToSingle(iMaxCoverage) * Convert.ToSingle(fMaxThickness);
                            }
                            else //score based
                            {
                                iWidth = Convert.ToSingle(thisRearrangementInfo.DrawingInfo.Score) / Convert.ToSingle(dMaxScore) * Convert.ToSingle(fMaxThickness);
                            }
                            if (iWidth < 1)
                            {
                                iWidth = 1;
                            }

                            thisPen = new Pen(colorSelected, iWidth);

                            aTPoints[0] = thisRearrangementInfo.DrawingInfo.StartPoint;
                            aTPoints[1] = thisRearrangementInfo.DrawingInfo.IntermediatePoint;
                            aTPoints[2] = thisRearrangementInfo.DrawingInfo.EndPoint;

                            // One pixel wider than the plain arc, so the green stroke covers the
                            // coloured one beneath it.
                            thisPen.Width += 1;

                            if (thisRearrangementInfo.DrawingInfo.isIntrachromosomal)
                            {
                                g.DrawLine(thisPen, aTPoints[0], aTPoints[1]);
                                g.DrawLine(thisPen, aTPoints[1], aTPoints[2]);
                            }
                            else
                            {
                                g.DrawCurve(thisPen, aTPoints, 0, 2);
                            }
                            thisPen.Dispose();
                        }
                    }
                    iIdx++;
                }
            }
            pBox1.Image = bmpPbox;
            bmpShown.Dispose();
            pBox1.Refresh();
        }

        /// <summary>
        /// Converts both ends to angles. An unrecognised chromosome name gives -1 for that end,
        /// which DrawRearrangements then uses like any other angle.
        /// </summary>
        private void CalculateArc(ref Double StartAngle, ref Double EndAngle, string StartChr, Double StartPosition, string EndChr, Double EndPosition)
        {
            StartAngle = CalculateAngleFromPosition(StartChr, StartPosition);
            EndAngle = CalculateAngleFromPosition(EndChr, EndPosition);
        }

        /// <summary>
        /// Puts the two ends on the circle and computes a control point that pulls the arc from the
        /// chord's midpoint toward the centre, pulling further when the ends are farther apart.
        /// Subtracting π/2 puts angle 0 at the top. Because screen y grows downward, larger angles
        /// move clockwise.
        /// </summary>
        private DrawingInfo DrawRearrangements(Double StartAngle, Double EndAngle, Double Score, bool isIntrachromosomal, bool isJunction, bool isReciprocal, bool isGenesStrandCorrect, bool isJunctionInFrame)
        {

            // Example: with centre (300, 300) and dRay 200, angle 0 gives (300 + cos(-π/2)·200,
            // 300 + sin(-π/2)·200) = (300, 100), the top of the circle.
            int iStartX = iXCenter + Convert.ToInt32(Math.Cos(StartAngle - Math.PI / 2.0) * dRay);
            int iStartY = iYCenter + Convert.ToInt32(Math.Sin(StartAngle - Math.PI / 2.0) * dRay);
            int iEndX = iXCenter + Convert.ToInt32(Math.Cos(EndAngle - Math.PI / 2.0) * dRay);
            int iEndY = iYCenter + Convert.ToInt32(Math.Sin(EndAngle - Math.PI / 2.0) * dRay);

            aPoints[0].X = iStartX;
            aPoints[0].Y = iStartY;
            aPoints[2].X = iEndX;
            aPoints[2].Y = iEndY;

            int sPx = 0;
            int sPy = 0;

            if (iStartX <= iEndX)
            {
                sPx = iStartX;
            }
            else
            {
                sPx = iEndX;
            }
            if (iStartY <= iEndY)
            {
                sPy = iStartY;
            }
            else
            {
                sPy = iEndY;
            }

            // Midpoint of the chord in integer pixels: the smaller coordinate plus half the
            // distance. XAx and YAx are its distances from the centre, and dirX and dirY point
            // back toward the centre.
            int sTx = sPx + (Math.Abs(iStartX - iEndX) / 2);
            int sTy = sPy + (Math.Abs(iStartY - iEndY) / 2);

            int XAx = Math.Abs(iXCenter - sTx);
            int YAx = Math.Abs(iYCenter - sTy);
            int dirX = 1;
            int dirY = 1;

            if (sTx <= iXCenter)
            {
                dirX = 1;
            }
            else
            {
                dirX = -1;
            }

            if (sTy <= iYCenter)
            {
                dirY = 1;
            }
            else
            {
                dirY = -1;
            }

            // Pull factor: the chord's horizontal plus vertical length divided by dRay, clamped to
            // 0.2..1. Example: with dRay 200 and ends 100 and 60 pixels apart on the two axes, 160
            // × 2 / 400 = 0.8. Short chords still bend at least a fifth of the way to the centre,
            // and at 1 the control point lands on the centre.
            Double iRAjust = (Math.Abs(iStartX - iEndX) + Math.Abs(iStartY - iEndY)) * 2 / (dRay * 2);
            if (iRAjust > 1.0)
            {
                iRAjust = 1.0;
            }
            if (iRAjust < 0.2)
            {
                iRAjust = 0.2;
            }

            Double ioRandom = oRandom.NextDouble();

            // Same-chromosome arcs always use the full factor, so they come out identical on every
            // load. Different-chromosome arcs multiply it by a new random value in [0, 1), so
            // their bend changes each time FillRearrangementDataInfo runs.
            if (isIntrachromosomal)
            {
                aPoints[1].X = sTx + Convert.ToInt32(Convert.ToDouble(XAx * dirX) * iRAjust);
                aPoints[1].Y = sTy + Convert.ToInt32(Convert.ToDouble(YAx * dirY) * iRAjust);
            }
            else
            {
                aPoints[1].X = sTx + Convert.ToInt32(Convert.ToDouble(XAx * dirX) * iRAjust * ioRandom);
                aPoints[1].Y = sTy + Convert.ToInt32(Convert.ToDouble(YAx * dirY) * iRAjust * ioRandom);
            }

            // return values
            DrawingInfo thisDrawingInfo = new DrawingInfo(aPoints[0], aPoints[1], aPoints[2], Score, isIntrachromosomal, isJunction, isReciprocal, isGenesStrandCorrect, isJunctionInFrame);
            return thisDrawingInfo;
        }

        /// <summary>
        /// Maps a chromosome and position to one coordinate along the whole circle and scales it by
        /// ChrSpacerTotal to radians. The order is X first, then Y, then 1 to 22, each followed by
        /// a spacer. Names are compared case-insensitively, and a name shorter than three
        /// characters makes Substring throw.
        /// </summary>
        private Double CalculateAngleFromPosition(String Chromosome, Double Position)
        {
            Double X = 0.0;
            int Chr = 0;

            switch (Chromosome.ToUpper())
            {
                case "CHRX":
                    X = Position;
                    break;

                // Y starts after X's length plus one spacer.
                case "CHRY":
                    X = Position + ChrX + Spacer;
                    break;

                default:
                    // only numbered chromosomes besides X and Y are placed on the diagram
                    if (Chromosome.ToUpper().Substring(0, 3) == "CHR" && int.TryParse(Chromosome.Substring(3, Chromosome.Length - 3), NumberStyles.Integer, CultureInfo.InvariantCulture, out Chr))
                    {
                        for (int i = 1; i <= (Chr - 1); i++) // add the length of every preceding chromosome with its spacer
                        {
                            X = X + Convert.ToDouble(aChrArray[i] + Spacer);
                        }
                        X = X + Position + ChrXY; // X and Y come first on the circle
                    }
                    else
                    {
                        // Names that are not CHR followed by an integer, such as chrM, end here
                        // with -1. A number above 23 reads past aChrArray and throws, while 23 is
                        // placed after chromosome 22.
                        return -1;
                    }

                    break;
            }

            // Example: chr2 at position 1,000,000 gives X = (247,249,719 + 17,800,000) + 1,000,000
            // + 230,486,708 = 496,536,427, then Theta = (496,536,427 + 9,000,000) / 3,507,619,480
            // × 2π ≈ 0.906 rad.
            Double Theta = (X - RotationFactor) / Convert.ToDouble(ChrSpacerTotal) * Math.PI * 2.0; // position converted into an angle on the [0, 2*Pi] circle

            return Theta;
        }

        /// <summary>
        /// Reads a file of line pairs and groups the pairs that join the same two genes on the same
        /// two chromosomes, in either orientation. Each group becomes one record whose ReadsData
        /// holds every pair joined by a tab and whose count is the group size. Exon coordinates and
        /// names come from the pair that starts the group (tab fields 1 to 4 and 7). Any failure,
        /// including malformed lines or an odd line count, returns an empty list.
        /// </summary>
        private List<FormmRNAseq.CircularDiagramInfo> GenerateDataForCircChrDiagramFromDB(string ExonsFile)
        {
            List<string> listTempDiagramInfo1 = new List<string>();
            List<string> listTempDiagramInfo2 = new List<string>();
            List<FormmRNAseq.CircularDiagramInfo> listOutputDiagramInfo = new List<FormmRNAseq.CircularDiagramInfo>();
            FormmRNAseq.CircularDiagramInfo myCircularDiagramInfo = new FormmRNAseq.CircularDiagramInfo();

            string firstexon_chr = "";
            string secondexon_chr = "";
            string firstexon_gene = "";
            string secondexon_gene = "";
            string compare_firstchr = "";
            string compare_secondchr = "";
            string compare_firstgene = "";
            string compare_secondgene = "";
            int firstexon_start = 0;
            int firstexon_end = 0;
            int secondexon_start = 0;
            int secondexon_end = 0;
            string first_exon = "";
            string second_exon = "";
            string GeneDiagramStart = "";
            string GeneDiagramEnd = "";
            string CompareStart = "";
            string CompareEnd = "";
            int ReadsCount = 0;

            StreamReader path = null;
            try
            {
                path = new StreamReader(ExonsFile);

                //  the file holds pairs of lines, one for each side of a fusion read
                while (!path.EndOfStream)
                {
                    Application.DoEvents();
                    GeneDiagramStart = path.ReadLine();
                    GeneDiagramEnd = path.ReadLine();
                    listTempDiagramInfo2.Add(GeneDiagramStart);
                    listTempDiagramInfo2.Add(GeneDiagramEnd);
                }

                // Each group is removed as it is gathered, and because every pair matches itself,
                // each group empties out completely. The loop ends when fewer than two lines
                // remain.
                for (int i = 0; i <= listTempDiagramInfo2.Count - 2; i += 2)
                {
                    ReadsCount = 0;
                    listTempDiagramInfo1 = new List<string>();
                    GeneDiagramStart = listTempDiagramInfo2[i];
                    GeneDiagramEnd = listTempDiagramInfo2[i + 1];

                    string[] StartFields = GeneDiagramStart.Split('\t');
                    string[] EndFields = GeneDiagramEnd.Split('\t');

                    firstexon_chr = StartFields[1];
                    secondexon_chr = EndFields[1];
                    firstexon_gene = StartFields[2];
                    secondexon_gene = EndFields[2];
                    firstexon_start = Convert.ToInt32(StartFields[3]);
                    firstexon_end = Convert.ToInt32(StartFields[4]);
                    secondexon_start = Convert.ToInt32(EndFields[3]);
                    secondexon_end = Convert.ToInt32(EndFields[4]);
                    first_exon = StartFields[7];
                    second_exon = EndFields[7];

                    //  gather every pair joining the same genes on the same chromosomes, in either orientation
                    for (int n = 0; n <= listTempDiagramInfo2.Count - 2; n += 2)
                    {
                        Application.DoEvents();
                        CompareStart = listTempDiagramInfo2[n];
                        CompareEnd = listTempDiagramInfo2[n + 1];
                        compare_firstchr = CompareStart.Split('\t')[1];
                        compare_secondchr = CompareEnd.Split('\t')[1];
                        compare_firstgene = CompareStart.Split('\t')[2];
                        compare_secondgene = CompareEnd.Split('\t')[2];

                        if (firstexon_gene == compare_firstgene && secondexon_gene == compare_secondgene && firstexon_chr == compare_firstchr && secondexon_chr == compare_secondchr || firstexon_gene == compare_secondgene && secondexon_gene == compare_firstgene && firstexon_chr == compare_secondchr && secondexon_chr == compare_firstchr)
                        {
                            listTempDiagramInfo1.Add(CompareStart + '\t' + CompareEnd);
                            ReadsCount++;
                            // Remove deletes the first equal string in the list. n -= 2 then
                            // re-tests the slot that the next pair slid into.
                            listTempDiagramInfo2.Remove(CompareStart);
                            listTempDiagramInfo2.Remove(CompareEnd);
                            n -= 2;
                            // Set to -2 so the outer increment brings it back to 0, since the list
                            // has shifted under i; the next group always starts from the first
                            // remaining pair.
                            i = -2;
                        }
                    }

                    myCircularDiagramInfo = new FormmRNAseq.CircularDiagramInfo(firstexon_chr, secondexon_chr, firstexon_gene, secondexon_gene, first_exon, second_exon, firstexon_start, firstexon_end, secondexon_start, secondexon_end, ReadsCount, listTempDiagramInfo1);
                    listOutputDiagramInfo.Add(myCircularDiagramInfo);
                }
            }
            catch
            {
                List<FormmRNAseq.CircularDiagramInfo> dummyDiagramInfo = new List<FormmRNAseq.CircularDiagramInfo>();
                return dummyDiagramInfo;
            }
            finally
            {
                if (path != null)
                {
                    path.Dispose();
                }
            }

            return listOutputDiagramInfo;
        }
        #region "Events"

        /// <summary>
        /// Adds the chosen record files to whatever is already loaded, because
        /// GenerateFusionsOutput appends without clearing, and re-enables condensing. Each
        /// exception type gets its own message.
        /// </summary>
        private void LoadDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                chkCondenseIdenticalReads.Enabled = true;
                openFileDialog1.Multiselect = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string[] FusionsPaths = openFileDialog1.FileNames;

                    GenerateFusionsOutput(FusionsPaths);
                }

                Cursor = Cursors.Default;
            }
            catch (System.OutOfMemoryException myException)
            {
                MessageBox.Show("The analysis generated an OutOfMemory exception! Try increasing the total memory of the system, to close any nonnecessary program or to use more stringent filtering criteria.", "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
            }

            catch (System.IndexOutOfRangeException myException)
            {
                MessageBox.Show("The analysis generated an IndexOutOfRangeException exception! This typically occurs when one or more of the data files are corrupted.", "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
            }

            catch (Exception myException)
            {
                if (myException.InnerException != null)
                {
                    MessageBox.Show("The analysis generated the following exception: " + myException.Message + ": " + myException.InnerException.Message, "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("The analysis generated the following exception: " + myException.Message, "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Also re-enables condensing, which GenerateFilteredCircularDiagram may have disabled.
        /// </summary>
        private void clearDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearData();
            chkCondenseIdenticalReads.Enabled = true;
        }

        /// <summary>
        /// Empties both record lists before repainting, so PictureboxPaint draws only the blank
        /// diagram, then removes all grid rows. The project folder and the memory mode are kept.
        /// </summary>
        private void ClearData()
        {
            listRearrangementData.Clear();
            listFilteredRearrangementData.Clear();
            PictureboxPaint();
            dataGridView1.RowCount = 0;
            dataGridView1.Update();
        }

        /// <summary>
        /// Lays out the grid and filter group beside the picture box, sizes the form to fit them
        /// and takes the alpha minimum from the options form. When a project folder exists, it also
        /// loads that folder's records.
        /// </summary>
        private void FormCircDiagram_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            int iXBorder = SystemInformation.FrameBorderSize.Width;
            int iYBorder = SystemInformation.FrameBorderSize.Height;
            int iTBorder = SystemInformation.CaptionHeight;

            dataGridView1.Left = pBox1.Right + 5;
            dataGridView1.Top = iTBorder + iYBorder;
            dataGridView1.Width = ClientSize.Width - dataGridView1.Left - 5;
            dataGridView1.Height = pBox1.Height - grpFilter.Height - 10;

            grpFilter.Left = dataGridView1.Left;
            grpFilter.Top = dataGridView1.Bottom + 5;

            Width = grpFilter.Right + iXBorder * 2 + 5;
            Height = grpFilter.Bottom + iTBorder + iYBorder * 2 + 5;

            // The options form's AlphaMinimum must lie within 1..255, or setting the track bar's
            // Value below throws.
            AlphaMinimum = frmCircDiagramOptions.AlphaMinimum;

            txtAlphaMinimum.Text = AlphaMinimum.ToString();
            trackAlphaMinimum.Maximum = 255;
            trackAlphaMinimum.Minimum = 1;
            trackAlphaMinimum.Value = AlphaMinimum;

            CenterToScreen();

            // These assignments raise the combo boxes' SelectedIndexChanged handlers, so the
            // still-empty lists are filtered, painted and tabulated here, which also creates the
            // grid's columns.
            comboBox1.SelectedIndex = 0;
            comboThickness.SelectedIndex = 0;

            txtIntrachrJunctionThreshold.Enabled = chkIntrachrJunctionThreshold.Checked;
            txtExtrachrJunctionThreshold.Enabled = chkExtrachrJunctionThreshold.Checked;

            dataGridView1.RowHeadersDefaultCellStyle.SelectionBackColor = Color.Blue;
            dataGridView1.DefaultCellStyle.SelectionBackColor = Color.Blue;
            dataGridView1.RowsDefaultCellStyle.SelectionBackColor = Color.Blue;
            dataGridView1.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Blue;
            dataGridView1.RowHeadersDefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView1.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView1.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView1.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.White;

            // Directory.Exists is false for the empty folder left by the single-argument
            // constructor, so only a given project loads here. A project without
            // RESULTS/DiagramInfoData makes GetFiles throw out of this handler.
            if (Directory.Exists(sProjectFolder))
            {
                string RESULTS = Path.Combine(sProjectFolder, "RESULTS");
                string DiagramInfoData = Path.Combine(RESULTS, "DiagramInfoData");
                string[] FusionsPaths = Directory.GetFiles(DiagramInfoData);
                GenerateFusionsOutput(FusionsPaths);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the grid from scratch: styles, 12 fixed columns and one row per filtered record
        /// in list order. This keeps row indexes equal to list indexes for the handlers that look
        /// records up by row. Columns are not sortable, since a sorted grid would break that
        /// equality.
        /// </summary>
        private void GenerateTable()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.Font = new Font("Verdana", 8F);

            dataGridViewCellStyle2.BackColor = Color.Beige;
            dataGridViewCellStyle2.ForeColor = Color.Brown;
            dataGridViewCellStyle2.Font = new Font("Verdana", 8F);

            dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnCount = 12;
            dataGridView1.RowCount = 0;

            dataGridView1.Columns[0].Name = "#";
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[1].Name = "Chr1";
            dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[2].Name = "Chr2";
            dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[3].Name = "Gene1";
            dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[4].Name = "Gene2";
            dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[5].Name = "Coverage";
            dataGridView1.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[6].Name = "Score";
            dataGridView1.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[7].Name = "Evidence";
            dataGridView1.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[8].Name = "Exon1 - Start";
            dataGridView1.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[9].Name = "Exon1 - End";
            dataGridView1.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[10].Name = "Exon2 - Start";
            dataGridView1.Columns[10].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[11].Name = "Exon2 - End";
            dataGridView1.Columns[11].SortMode = DataGridViewColumnSortMode.NotSortable;

            int i = 0;
            string[] Member = new string[12];
            // Evidence letters: B always, then J for junction, R for reciprocal, S for correct
            // strand and F for in-frame. Example: junction and in-frame only gives BJF. The
            // junction menu and its popup look for the J in this column.
            String Evidence = "B";
            foreach (RearrangementInfo thisRearrangementInfo in this.listFilteredRearrangementData)
            {
                i++;

                Member[0] = i.ToString(CultureInfo.InvariantCulture);

                Member[1] = thisRearrangementInfo.DiagramInfo.Chromosome1;
                Member[2] = thisRearrangementInfo.DiagramInfo.Chromosome2;
                Member[3] = thisRearrangementInfo.DiagramInfo.Gene1;
                Member[4] = thisRearrangementInfo.DiagramInfo.Gene2;
                Member[5] = thisRearrangementInfo.DiagramInfo.Coverage.ToString(CultureInfo.InvariantCulture);
                Member[6] = thisRearrangementInfo.DrawingInfo.Score.ToString(CultureInfo.InvariantCulture);
                Evidence = "B";

                if (thisRearrangementInfo.DrawingInfo.isJunction)
                {
                    Evidence += "J";
                }
                if (thisRearrangementInfo.DrawingInfo.isReciprocal)
                {
                    Evidence += "R";
                }
                if (thisRearrangementInfo.DrawingInfo.isGenesStrandOK)
                {
                    Evidence += "S";
                }
                if (thisRearrangementInfo.DrawingInfo.isJunctionInFrame)
                {
                    Evidence += "F";
                }

                Member[7] = Evidence;

                Member[8] = thisRearrangementInfo.DiagramInfo.Exon1Start.ToString(CultureInfo.InvariantCulture);
                Member[9] = thisRearrangementInfo.DiagramInfo.Exon1End.ToString(CultureInfo.InvariantCulture);
                Member[10] = thisRearrangementInfo.DiagramInfo.Exon2Start.ToString(CultureInfo.InvariantCulture);
                Member[11] = thisRearrangementInfo.DiagramInfo.Exon2End.ToString(CultureInfo.InvariantCulture);

                // Member is reused for every row. Rows.Add copies its values into the new row's
                // cells, so filling the next row does not change earlier ones.
                dataGridView1.Rows.Add((object[])Member);
            }

            //Formatting
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView1.MultiSelect = true;

            dataGridView1.AutoResizeColumns();
            dataGridView1.Dock = DockStyle.None;
            dataGridView1.AllowUserToResizeRows = true;
            dataGridView1.AllowUserToResizeColumns = true;

        }

        /// <summary>
        /// Deserializes each file into one record and appends it to listRearrangementData. It then
        /// recomputes reciprocity, scores and geometry for the whole list, filters, paints and
        /// fills the grid. On an OutOfMemoryException with sparing off, it clears the lists, turns
        /// sparing on and runs once more over the same files. A memory error with sparing already
        /// on clears the lists and reports.
        /// </summary>
        private void GenerateFusionsOutput(string[] FusionsPaths)
        {
            FormmRNAseq.CircularDiagramInfo thisCircularDiagramInfo = new FormmRNAseq.CircularDiagramInfo();
            List<string> FusionsInfo = new List<string>();

            try
            {
                foreach (string FusionPath in FusionsPaths)
                {
                    // Each deserialization replaces thisCircularDiagramInfo, so every record gets
                    // its own object.
                    GenerateDataForCircChrDiagram(ref thisCircularDiagramInfo, FusionPath);
                    listRearrangementData.Add(GenerateCircularDiagram(thisCircularDiagramInfo, FusionPath));
                }

                // Covers the whole list, including records from earlier loads, so their scores and
                // random bends are recomputed as well.
                FillRearrangementDataInfo(ref listRearrangementData);
                listFilteredRearrangementData = GenerateFilteredCircularDiagram(listRearrangementData);
                PictureboxPaint();
                GenerateTable();
                dataGridView1.Visible = true;

            }
            catch (System.OutOfMemoryException myException)
            {
                if (isOutOfMemory)
                {
                    listRearrangementData.Clear();
                    listFilteredRearrangementData.Clear();
                    FusionsInfo.Clear();
                    MessageBox.Show(myException.Message, "Unable to load data: the system is out of memory. It is still possible to load individual data (Menu->Load data).", MessageBoxButtons.OK);
                    Cursor = Cursors.Default;
                    return;
                }
                else
                {
                    // The retry runs over the same paths with sparing on. A further memory error
                    // while sparing is still on goes to the branch above.
                    isOutOfMemory = true;
                    listRearrangementData.Clear();
                    listFilteredRearrangementData.Clear();
                    FusionsInfo.Clear();
                    GenerateFusionsOutput(FusionsPaths);

                    return;
                }
            }
            catch (Exception myException)
            {
                listRearrangementData.Clear();
                listFilteredRearrangementData.Clear();
                FusionsInfo.Clear();
                if (myException.InnerException != null)
                {
                    MessageBox.Show("The analysis generated the following exception: " + myException.Message + ": " + myException.InnerException.Message, "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("The analysis generated the following exception: " + myException.Message, "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                }
                Cursor = Cursors.Default;
                return;
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// For each record, looks through the list for a partner whose gene prefixes (the text
        /// before the first underscore) are swapped. It then computes the score from Coverage and
        /// the flags, converts both exon midpoints to angles and writes back the points, score and
        /// reciprocal flag. Example: ABC_1 to XYZ_2 and XYZ_5 to ABC_9 mark each other reciprocal.
        /// A record whose two prefixes are equal matches itself. The scan grows with the square of
        /// the record count.
        /// </summary>
        private void FillRearrangementDataInfo(ref List<RearrangementInfo> RearrangementInfoList)
        {
            for (int n = 0; n < RearrangementInfoList.Count; n++)
            {
                string Chromosome1 = "";
                string Chromosome2 = "";
                Double Position1 = 0.0;
                Double Position2 = 0.0;

                string GenSta = RearrangementInfoList[n].DiagramInfo.Gene1.Split('_')[0];
                string GenEnd = RearrangementInfoList[n].DiagramInfo.Gene2.Split('_')[0];
                bool isReciprocal = false;
                foreach (RearrangementInfo thisRearrangementInfo in RearrangementInfoList)
                {
                    if (GenSta != "" && GenEnd != "")
                    {
                        if (thisRearrangementInfo.DiagramInfo.Gene1.Split('_')[0] == GenEnd)
                        {
                            if (thisRearrangementInfo.DiagramInfo.Gene2.Split('_')[0] == GenSta)
                            {
                                isReciprocal = true;

                                break;
                            }
                        }
                    }
                }

                Double iScore = CalculateScore(RearrangementInfoList[n].DiagramInfo.Coverage, RearrangementInfoList[n].DrawingInfo.isJunction, isReciprocal, RearrangementInfoList[n].DrawingInfo.isGenesStrandOK, RearrangementInfoList[n].DrawingInfo.isJunctionInFrame);

                Double StartAngle = 0.0;
                Double EndAngle = 0.0;

                ParseDiagramInfo(RearrangementInfoList[n].DiagramInfo, ref Chromosome1, ref Position1, ref Chromosome2, ref Position2);
                CalculateArc(ref StartAngle, ref EndAngle, Chromosome1, Position1, Chromosome2, Position2);

                DrawingInfo thisDrawingInfo = DrawRearrangements(StartAngle, EndAngle, iScore, RearrangementInfoList[n].DrawingInfo.isIntrachromosomal, RearrangementInfoList[n].DrawingInfo.isJunction, isReciprocal, RearrangementInfoList[n].DrawingInfo.isGenesStrandOK, RearrangementInfoList[n].DrawingInfo.isJunctionInFrame);

                // Writing through the indexer works because DrawingInfo is a class: the struct
                // copy returned by the list still points to the stored DrawingInfo object.
                RearrangementInfoList[n].DrawingInfo.StartPoint = thisDrawingInfo.StartPoint;
                RearrangementInfoList[n].DrawingInfo.EndPoint = thisDrawingInfo.EndPoint;
                RearrangementInfoList[n].DrawingInfo.IntermediatePoint = thisDrawingInfo.IntermediatePoint;
                RearrangementInfoList[n].DrawingInfo.Score = thisDrawingInfo.Score;
                RearrangementInfoList[n].DrawingInfo.isReciprocal = thisDrawingInfo.isReciprocal;
            }
        }

        /// <summary>
        /// Replaces the loaded data with the records in the chosen folder's RESULTS/DiagramInfoData
        /// and resets condensing. It also records the folder in the title and for Show Junctions.
        /// </summary>
        private void loadprojectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    Application.DoEvents();
                    // Cleared first, because GenerateFusionsOutput appends to what is already
                    // loaded.
                    ClearData();
                    chkCondenseIdenticalReads.Enabled = true;
                    chkCondenseIdenticalReads.Checked = false;
                    string BAMFolder = folderBrowserDialog1.SelectedPath;
                    string RESULTS = Path.Combine(BAMFolder, "RESULTS");
                    sProjectFolder = BAMFolder;
                    Text = "mRNAseq Results Viewer - Project folder: " + BAMFolder;
                    string DiagramInfoData = Path.Combine(RESULTS, "DiagramInfoData");
                    string[] FusionsPaths = Directory.GetFiles(DiagramInfoData);
                    GenerateFusionsOutput(FusionsPaths);

                    Cursor = Cursors.Default;
                }
            }
            catch (System.OutOfMemoryException myException)
            {
                MessageBox.Show("The analysis generated an OutOfMemory exception! Try increasing the total memory of the system, to close any nonnecessary program or to use more stringent filtering criteria.", "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                Cursor = Cursors.Default;
            }

            catch (System.IndexOutOfRangeException myException)
            {
                MessageBox.Show("The analysis generated an IndexOutOfRangeException exception! This typically occurs when one or more of the data files are corrupted.", "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                Cursor = Cursors.Default;
            }
            catch (Exception myException)
            {
                if (myException.InnerException != null)
                {
                    MessageBox.Show("The analysis generated the following exception: " + myException.Message + ": " + myException.InnerException.Message, "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("The analysis generated the following exception: " + myException.Message, "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads one file with BinaryFormatter using the BindChanger binder and stores the result
        /// through ref. It returns true on success, and any open or read failure propagates as an
        /// exception to GenerateFusionsOutput. FileMode.Open requires the file to exist.
        /// </summary>
        private bool GenerateDataForCircChrDiagram(ref FormmRNAseq.CircularDiagramInfo thisCircularDiagramInfo, string FusionPath)
        {
            BinaryFormatter bformatter = new BinaryFormatter();
            bformatter.Binder = new GlobalFunc.BindChanger();
            using (System.IO.Stream stream = new System.IO.FileStream(FusionPath, FileMode.Open))
            {
                thisCircularDiagramInfo = (FormmRNAseq.CircularDiagramInfo)bformatter.Deserialize(stream);
            }
            return true;
        }
        private void aboutMutationsFinderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About.Show();
        }

        /// <summary>
        /// A change in the chromosome filter refilters from the loaded data at once, without
        /// waiting for Redraw.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            listFilteredRearrangementData = GenerateFilteredCircularDiagram(listRearrangementData);
            PictureboxPaint();
            GenerateTable();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCircDiagramOptions.Show();
        }

        /// <summary>
        /// Applies the current filter settings by refiltering, repainting and rebuilding the grid.
        /// Errors, such as reads too short for the threshold fields, are shown in a message box,
        /// and the cursor is reset on both paths.
        /// </summary>
        private void btnDraw_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                listFilteredRearrangementData = GenerateFilteredCircularDiagram(listRearrangementData);
                PictureboxPaint();
                GenerateTable();

            }
            catch (Exception myException)
            {
                Cursor = Cursors.Default;
                if (myException.InnerException != null)
                {
                    MessageBox.Show("The analysis generated the following exception: " + myException.Message + ": " + myException.InnerException.Message, "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("The analysis generated the following exception: " + myException.Message, "Unexpected error: " + myException.Message, MessageBoxButtons.OK);
                }
                return;
            }


            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Switches arc widths between coverage and score; the record list is not refiltered.
        /// </summary>
        private void comboThickness_SelectedIndexChanged(object sender, EventArgs e)
        {
            PictureboxPaint();
            GenerateTable();
        }

        private void chkIntrachrJunctionThreshold_CheckedChanged(object sender, EventArgs e)
        {
            txtIntrachrJunctionThreshold.Enabled = chkIntrachrJunctionThreshold.Checked;
        }

        private void chkExtrachrJunctionThreshold_CheckedChanged(object sender, EventArgs e)
        {
            txtExtrachrJunctionThreshold.Enabled = chkExtrachrJunctionThreshold.Checked;
        }

        /// <summary>
        /// Single path for every alpha change: the track bar's value is copied to the field and the
        /// text box, then the arcs are repainted with the new minimum.
        /// </summary>
        private void trackAlphaMinimum_Scroll(object sender, EventArgs e)
        {
            AlphaMinimum = trackAlphaMinimum.Value;
            txtAlphaMinimum.Text = AlphaMinimum.ToString();
            PictureboxPaint();
        }
        #endregion

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Container for designer components, disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LoadDataToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem clearDataToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMutationsFinderToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ToolStripMenuItem loadprojectToolStripMenuItem;
        /// <summary>
        /// Holds the background diagram. Its AutoSize mode makes the box match the image, and
        /// LoadChromosomesInfo takes the drawing size from the box.
        /// </summary>
        private System.Windows.Forms.PictureBox pBox1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkCoverage;
        private System.Windows.Forms.CheckBox chkJunction;
        private System.Windows.Forms.CheckBox chkReciprocal;
        private System.Windows.Forms.TextBox txtCoverage;
        private System.Windows.Forms.Button btnDraw;
        private System.Windows.Forms.GroupBox grpFilter;
        private System.Windows.Forms.CheckBox chkScore;
        private System.Windows.Forms.TextBox txtScore;
        private System.Windows.Forms.CheckBox chkStrand;
        private System.Windows.Forms.CheckBox chkFrame;
        private System.Windows.Forms.ComboBox comboThickness;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtExtrachrJunctionThreshold;
        private System.Windows.Forms.TextBox txtIntrachrJunctionThreshold;
        private System.Windows.Forms.CheckBox chkExtrachrJunctionThreshold;
        private System.Windows.Forms.CheckBox chkIntrachrJunctionThreshold;
        private System.Windows.Forms.CheckBox chkCondenseIdenticalReads;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblAlpha;
        private System.Windows.Forms.TextBox txtAlphaMinimum;
        private System.Windows.Forms.TrackBar trackAlphaMinimum;

        /// <summary>
        /// Disposes the designer components when the form is disposed explicitly, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the designer controls and wires the menu, combo box, Redraw,
        /// threshold checkbox, track bar and Load handlers. The grid, coverage and score checkbox,
        /// popup and alpha text box handlers are added by the constructors after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCircDiagram));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadprojectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clearDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMutationsFinderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pBox1 = new System.Windows.Forms.PictureBox();
            this.chkCoverage = new System.Windows.Forms.CheckBox();
            this.chkJunction = new System.Windows.Forms.CheckBox();
            this.chkReciprocal = new System.Windows.Forms.CheckBox();
            this.txtCoverage = new System.Windows.Forms.TextBox();
            this.btnDraw = new System.Windows.Forms.Button();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAlpha = new System.Windows.Forms.Label();
            this.txtAlphaMinimum = new System.Windows.Forms.TextBox();
            this.trackAlphaMinimum = new System.Windows.Forms.TrackBar();
            this.chkCondenseIdenticalReads = new System.Windows.Forms.CheckBox();
            this.txtExtrachrJunctionThreshold = new System.Windows.Forms.TextBox();
            this.txtIntrachrJunctionThreshold = new System.Windows.Forms.TextBox();
            this.chkExtrachrJunctionThreshold = new System.Windows.Forms.CheckBox();
            this.chkIntrachrJunctionThreshold = new System.Windows.Forms.CheckBox();
            this.comboThickness = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFrame = new System.Windows.Forms.CheckBox();
            this.chkStrand = new System.Windows.Forms.CheckBox();
            this.chkScore = new System.Windows.Forms.CheckBox();
            this.txtScore = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox1)).BeginInit();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackAlphaMinimum)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1257, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadprojectToolStripMenuItem,
            this.LoadDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.clearDataToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadprojectToolStripMenuItem
            // 
            this.loadprojectToolStripMenuItem.Name = "loadprojectToolStripMenuItem";
            this.loadprojectToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.loadprojectToolStripMenuItem.Text = "Load &project";
            this.loadprojectToolStripMenuItem.Click += new System.EventHandler(this.loadprojectToolStripMenuItem_Click);
            // 
            // LoadDataToolStripMenuItem
            // 
            this.LoadDataToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LoadDataToolStripMenuItem.Name = "LoadDataToolStripMenuItem";
            this.LoadDataToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.LoadDataToolStripMenuItem.Text = "Load &data";
            this.LoadDataToolStripMenuItem.Click += new System.EventHandler(this.LoadDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
            // 
            // clearDataToolStripMenuItem
            // 
            this.clearDataToolStripMenuItem.Name = "clearDataToolStripMenuItem";
            this.clearDataToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.clearDataToolStripMenuItem.Text = "&Clear data";
            this.clearDataToolStripMenuItem.Click += new System.EventHandler(this.clearDataToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(48, 20);
            this.toolStripMenuItem1.Text = "Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMutationsFinderToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "&About";
            // 
            // aboutMutationsFinderToolStripMenuItem
            // 
            this.aboutMutationsFinderToolStripMenuItem.Name = "aboutMutationsFinderToolStripMenuItem";
            this.aboutMutationsFinderToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.aboutMutationsFinderToolStripMenuItem.Text = "About &MutationsFinder";
            this.aboutMutationsFinderToolStripMenuItem.Click += new System.EventHandler(this.aboutMutationsFinderToolStripMenuItem_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Location = new System.Drawing.Point(584, 35);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(651, 359);
            this.dataGridView1.TabIndex = 2;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "Show All",
            "Show Intrachromosomal translocations",
            "Show Extrachromosomal translocations"});
            this.comboBox1.Location = new System.Drawing.Point(6, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(221, 21);
            this.comboBox1.TabIndex = 3;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // pBox1
            // 
            this.pBox1.Image = global::FusionAnalyser.Properties.Resources.ChrCirc2;
            this.pBox1.Location = new System.Drawing.Point(2, 40);
            this.pBox1.Name = "pBox1";
            this.pBox1.Size = new System.Drawing.Size(574, 554);
            this.pBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pBox1.TabIndex = 0;
            this.pBox1.TabStop = false;
            // 
            // chkCoverage
            // 
            this.chkCoverage.AutoSize = true;
            this.chkCoverage.Location = new System.Drawing.Point(6, 51);
            this.chkCoverage.Name = "chkCoverage";
            this.chkCoverage.Size = new System.Drawing.Size(183, 17);
            this.chkCoverage.TabIndex = 4;
            this.chkCoverage.Text = "Show rearr. with coverage > than";
            this.chkCoverage.UseVisualStyleBackColor = true;
            // 
            // chkJunction
            // 
            this.chkJunction.AutoSize = true;
            this.chkJunction.Location = new System.Drawing.Point(6, 75);
            this.chkJunction.Name = "chkJunction";
            this.chkJunction.Size = new System.Drawing.Size(189, 17);
            this.chkJunction.TabIndex = 5;
            this.chkJunction.Text = "Show rearr. with junction evidence";
            this.chkJunction.UseVisualStyleBackColor = true;
            // 
            // chkReciprocal
            // 
            this.chkReciprocal.AutoSize = true;
            this.chkReciprocal.Location = new System.Drawing.Point(6, 99);
            this.chkReciprocal.Name = "chkReciprocal";
            this.chkReciprocal.Size = new System.Drawing.Size(261, 17);
            this.chkReciprocal.TabIndex = 6;
            this.chkReciprocal.Text = "Show rearr. with reciprocal translocation evidence";
            this.chkReciprocal.UseVisualStyleBackColor = true;
            // 
            // txtCoverage
            // 
            this.txtCoverage.Location = new System.Drawing.Point(220, 49);
            this.txtCoverage.Name = "txtCoverage";
            this.txtCoverage.Size = new System.Drawing.Size(49, 20);
            this.txtCoverage.TabIndex = 7;
            // 
            // btnDraw
            // 
            this.btnDraw.Location = new System.Drawing.Point(578, 158);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(57, 25);
            this.btnDraw.TabIndex = 8;
            this.btnDraw.Text = "&Redraw";
            this.btnDraw.UseVisualStyleBackColor = true;
            this.btnDraw.Click += new System.EventHandler(this.btnDraw_Click);
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.label3);
            this.grpFilter.Controls.Add(this.label2);
            this.grpFilter.Controls.Add(this.lblAlpha);
            this.grpFilter.Controls.Add(this.txtAlphaMinimum);
            this.grpFilter.Controls.Add(this.trackAlphaMinimum);
            this.grpFilter.Controls.Add(this.chkCondenseIdenticalReads);
            this.grpFilter.Controls.Add(this.txtExtrachrJunctionThreshold);
            this.grpFilter.Controls.Add(this.txtIntrachrJunctionThreshold);
            this.grpFilter.Controls.Add(this.chkExtrachrJunctionThreshold);
            this.grpFilter.Controls.Add(this.chkIntrachrJunctionThreshold);
            this.grpFilter.Controls.Add(this.comboThickness);
            this.grpFilter.Controls.Add(this.label1);
            this.grpFilter.Controls.Add(this.chkFrame);
            this.grpFilter.Controls.Add(this.chkStrand);
            this.grpFilter.Controls.Add(this.chkScore);
            this.grpFilter.Controls.Add(this.txtScore);
            this.grpFilter.Controls.Add(this.comboBox1);
            this.grpFilter.Controls.Add(this.btnDraw);
            this.grpFilter.Controls.Add(this.chkCoverage);
            this.grpFilter.Controls.Add(this.txtCoverage);
            this.grpFilter.Controls.Add(this.chkJunction);
            this.grpFilter.Controls.Add(this.chkReciprocal);
            this.grpFilter.Location = new System.Drawing.Point(582, 400);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(653, 194);
            this.grpFilter.TabIndex = 9;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter data";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(504, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 9);
            this.label3.TabIndex = 24;
            this.label3.Text = "255";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(322, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(9, 9);
            this.label2.TabIndex = 23;
            this.label2.Text = "1";
            // 
            // lblAlpha
            // 
            this.lblAlpha.AutoSize = true;
            this.lblAlpha.Location = new System.Drawing.Point(386, 156);
            this.lblAlpha.Name = "lblAlpha";
            this.lblAlpha.Size = new System.Drawing.Size(75, 13);
            this.lblAlpha.TabIndex = 22;
            this.lblAlpha.Text = "Alpha channel";
            // 
            // txtAlphaMinimum
            // 
            this.txtAlphaMinimum.Location = new System.Drawing.Point(525, 131);
            this.txtAlphaMinimum.Name = "txtAlphaMinimum";
            this.txtAlphaMinimum.Size = new System.Drawing.Size(29, 20);
            this.txtAlphaMinimum.TabIndex = 21;
            // 
            // trackAlphaMinimum
            // 
            this.trackAlphaMinimum.Location = new System.Drawing.Point(313, 124);
            this.trackAlphaMinimum.Name = "trackAlphaMinimum";
            this.trackAlphaMinimum.Size = new System.Drawing.Size(212, 45);
            this.trackAlphaMinimum.TabIndex = 20;
            this.trackAlphaMinimum.Scroll += new System.EventHandler(this.trackAlphaMinimum_Scroll);
            // 
            // chkCondenseIdenticalReads
            // 
            this.chkCondenseIdenticalReads.AutoSize = true;
            this.chkCondenseIdenticalReads.Location = new System.Drawing.Point(319, 99);
            this.chkCondenseIdenticalReads.Name = "chkCondenseIdenticalReads";
            this.chkCondenseIdenticalReads.Size = new System.Drawing.Size(151, 17);
            this.chkCondenseIdenticalReads.TabIndex = 19;
            this.chkCondenseIdenticalReads.Text = "Condense Identical Reads";
            this.chkCondenseIdenticalReads.UseVisualStyleBackColor = true;
            // 
            // txtExtrachrJunctionThreshold
            // 
            this.txtExtrachrJunctionThreshold.Location = new System.Drawing.Point(573, 73);
            this.txtExtrachrJunctionThreshold.Name = "txtExtrachrJunctionThreshold";
            this.txtExtrachrJunctionThreshold.Size = new System.Drawing.Size(49, 20);
            this.txtExtrachrJunctionThreshold.TabIndex = 18;
            // 
            // txtIntrachrJunctionThreshold
            // 
            this.txtIntrachrJunctionThreshold.Location = new System.Drawing.Point(573, 49);
            this.txtIntrachrJunctionThreshold.Name = "txtIntrachrJunctionThreshold";
            this.txtIntrachrJunctionThreshold.Size = new System.Drawing.Size(49, 20);
            this.txtIntrachrJunctionThreshold.TabIndex = 17;
            // 
            // chkExtrachrJunctionThreshold
            // 
            this.chkExtrachrJunctionThreshold.AutoSize = true;
            this.chkExtrachrJunctionThreshold.Location = new System.Drawing.Point(319, 75);
            this.chkExtrachrJunctionThreshold.Name = "chkExtrachrJunctionThreshold";
            this.chkExtrachrJunctionThreshold.Size = new System.Drawing.Size(251, 17);
            this.chkExtrachrJunctionThreshold.TabIndex = 16;
            this.chkExtrachrJunctionThreshold.Text = "Extrachromosomal junction annotation threshold";
            this.chkExtrachrJunctionThreshold.UseVisualStyleBackColor = true;
            this.chkExtrachrJunctionThreshold.CheckedChanged += new System.EventHandler(this.chkExtrachrJunctionThreshold_CheckedChanged);
            // 
            // chkIntrachrJunctionThreshold
            // 
            this.chkIntrachrJunctionThreshold.AutoSize = true;
            this.chkIntrachrJunctionThreshold.Location = new System.Drawing.Point(319, 52);
            this.chkIntrachrJunctionThreshold.Name = "chkIntrachrJunctionThreshold";
            this.chkIntrachrJunctionThreshold.Size = new System.Drawing.Size(248, 17);
            this.chkIntrachrJunctionThreshold.TabIndex = 15;
            this.chkIntrachrJunctionThreshold.Text = "Intrachromosomal junction annotation threshold";
            this.chkIntrachrJunctionThreshold.UseVisualStyleBackColor = true;
            this.chkIntrachrJunctionThreshold.CheckedChanged += new System.EventHandler(this.chkIntrachrJunctionThreshold_CheckedChanged);
            // 
            // comboThickness
            // 
            this.comboThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboThickness.FormattingEnabled = true;
            this.comboThickness.Items.AddRange(new object[] {
            "Coverage",
            "Score"});
            this.comboThickness.Location = new System.Drawing.Point(473, 19);
            this.comboThickness.Name = "comboThickness";
            this.comboThickness.Size = new System.Drawing.Size(121, 21);
            this.comboThickness.TabIndex = 14;
            this.comboThickness.SelectedIndexChanged += new System.EventHandler(this.comboThickness_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(316, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Plot thickness accordingly to:";
            // 
            // chkFrame
            // 
            this.chkFrame.AutoSize = true;
            this.chkFrame.Location = new System.Drawing.Point(6, 171);
            this.chkFrame.Name = "chkFrame";
            this.chkFrame.Size = new System.Drawing.Size(182, 17);
            this.chkFrame.TabIndex = 12;
            this.chkFrame.Text = "Show rearr. with in-frame junction";
            this.chkFrame.UseVisualStyleBackColor = true;
            // 
            // chkStrand
            // 
            this.chkStrand.AutoSize = true;
            this.chkStrand.Location = new System.Drawing.Point(6, 147);
            this.chkStrand.Name = "chkStrand";
            this.chkStrand.Size = new System.Drawing.Size(217, 17);
            this.chkStrand.TabIndex = 11;
            this.chkStrand.Text = "Show rearr. with correct strand evidence";
            this.chkStrand.UseVisualStyleBackColor = true;
            // 
            // chkScore
            // 
            this.chkScore.AutoSize = true;
            this.chkScore.Location = new System.Drawing.Point(6, 123);
            this.chkScore.Name = "chkScore";
            this.chkScore.Size = new System.Drawing.Size(164, 17);
            this.chkScore.TabIndex = 9;
            this.chkScore.Text = "Show rearr. with score > than";
            this.chkScore.UseVisualStyleBackColor = true;
            // 
            // txtScore
            // 
            this.txtScore.Location = new System.Drawing.Point(220, 121);
            this.txtScore.Name = "txtScore";
            this.txtScore.Size = new System.Drawing.Size(49, 20);
            this.txtScore.TabIndex = 10;
            // 
            // FormCircDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1257, 606);
            this.Controls.Add(this.grpFilter);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pBox1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormCircDiagram";
            this.Text = "mRNAseq Results Viewer";
            this.Load += new System.EventHandler(this.FormCircDiagram_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox1)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackAlphaMinimum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
