/*
 * Tests the diagram viewer on the output of one analysis run shared by the whole class: its table
 * of candidates, the show and draw filters, condensing, score gains, loading an added diagram
 * file, and the reads and junction windows. Private controls and handlers are reached by
 * reflection; Rows turns the table into a dictionary keyed by gene pair, and Redraw applies one
 * filter for a single draw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace FusionAnalyser.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Static, so the analysis runs once and every test in this class reads the same folder.
        /// </summary>
        static readonly string Output = AnalysisData.RunAnalysis();
        static readonly string[] DiagramFiles = Directory.GetFiles(Path.Combine(Output, "RESULTS", "DiagramInfoData"));

        static T Get<T>(FormCircDiagram viewer, string name)
        {
            return (T)AnalysisData.GetField(viewer, name);
        }

        static object Call(object target, string method, params object[] arguments)
        {
            // Only non-public instance methods are found this way; a public one would give null
            // here.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
        }

        static FormCircDiagram Open(bool memorySparing)
        {
            FormCircDiagram viewer = new FormCircDiagram(8, memorySparing, Output);
            viewer.Show();
            return viewer;
        }

        /// <summary>The table's rows by gene pair: "GENE1-GENE2" to the row's cells.</summary>
        static Dictionary<string, string[]> Rows(FormCircDiagram viewer)
        {
            // Cells 3 and 4 hold the two genes; ToDictionary throws if two rows share a pair, so a
            // duplicate candidate fails the test.
            return Get<DataGridView>(viewer, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value.ToString()).ToArray())
                .ToDictionary(cells => cells[3] + "-" + cells[4]);
        }

        static int RowIndex(FormCircDiagram viewer, string genes)
        {
            // The key's position among Rows' keys is used as the grid row index.
            return Rows(viewer).Keys.ToList().IndexOf(genes);
        }

        static string[] Redraw(FormCircDiagram viewer, string check, string box = null, string text = null)
        {
            Get<CheckBox>(viewer, check).Checked = true;
            if (box != null) { Get<TextBox>(viewer, box).Text = text; }
            Get<Button>(viewer, "btnDraw").PerformClick();
            // Unchecking after the draw keeps the filter out of later draws, so each call tests
            // one rule against all rows.
            Get<CheckBox>(viewer, check).Checked = false;
            return Rows(viewer).Keys.OrderBy(genes => genes).ToArray();
        }

        [Fact]
        public void ViewerShowsTheCandidatesOfTheRun()
        {
            using (FormCircDiagram viewer = Open(true))
            {
                Dictionary<string, string[]> rows = Rows(viewer);
                Assert.Equal(new[] { "GENEA-GENEB", "GENEB-GENEA", "GENED-GENEC" }, rows.Keys.OrderBy(genes => genes));
                Assert.Equal(new[] { "chr1", "chr1", "GENEA", "GENEB", "5" }, rows["GENEA-GENEB"].Skip(1).Take(5));
                Assert.Equal(new[] { "chr3", "chr2", "GENED", "GENEC", "5" }, rows["GENED-GENEC"].Skip(1).Take(5));
                // Cell 7 holds the letters of each candidate: GENEB-GENEA lacks J and F, and
                // GENED-GENEC has only B and J.
                Assert.Equal(new[] { "BJRSF", "BRS", "BJ" }, new[] { rows["GENEA-GENEB"][7], rows["GENEB-GENEA"][7], rows["GENED-GENEC"][7] });
            }
        }

        [Fact]
        public void FiltersKeepTheRowsTheirRulesAllow()
        {
            using (FormCircDiagram viewer = Open(true))
            {
                ComboBox show = Get<ComboBox>(viewer, "comboBox1");
                // Index 1 keeps the two candidates within chr1, index 2 the one across chr3 and
                // chr2, and index 0 brings all three back.
                show.SelectedIndex = 1;
                Assert.Equal(new[] { "GENEA-GENEB", "GENEB-GENEA" }, Rows(viewer).Keys.OrderBy(genes => genes));
                show.SelectedIndex = 2;
                Assert.Equal(new[] { "GENED-GENEC" }, Rows(viewer).Keys);
                show.SelectedIndex = 0;

                // GENEB-GENEA falls under a coverage of 4 with its 3 reads, and under the junction
                // rule with no J; GENED-GENEC has no R.
                Assert.Equal(new[] { "GENEA-GENEB", "GENED-GENEC" }, Redraw(viewer, "chkCoverage", "txtCoverage", "4"));
                Assert.Equal(new[] { "GENEA-GENEB", "GENED-GENEC" }, Redraw(viewer, "chkJunction"));
                Assert.Equal(new[] { "GENEA-GENEB", "GENEB-GENEA" }, Redraw(viewer, "chkReciprocal"));
                // scores: 5 x 2 (J) x 2 (R) x 2 (S) x 2 (F) = 80, 3 x 2 x 2 = 12, 5 x 2 = 10
                Assert.Equal(new[] { "GENEA-GENEB", "GENEB-GENEA" }, Redraw(viewer, "chkScore", "txtScore", "11"));
                // Strand drops GENED-GENEC, which has no S, and frame then leaves GENEA-GENEB, the
                // only one with F.
                Assert.Equal(new[] { "GENEA-GENEB", "GENEB-GENEA" }, Redraw(viewer, "chkStrand"));
                Assert.Equal(new[] { "GENEA-GENEB" }, Redraw(viewer, "chkFrame"));

                // every junction read scores 0.950: a threshold above it takes J from its own kind only
                Redraw(viewer, "chkIntrachrJunctionThreshold", "txtIntrachrJunctionThreshold", "0.97");
                // GENEA-GENEB loses J and its score halves from 80 to 40, while GENED-GENEC,
                // across two chromosomes, keeps BJ.
                Assert.Equal(new[] { "BRSF", "40", "BJ" }, new[] { Rows(viewer)["GENEA-GENEB"][7], Rows(viewer)["GENEA-GENEB"][6], Rows(viewer)["GENED-GENEC"][7] });
                Redraw(viewer, "chkExtrachrJunctionThreshold", "txtExtrachrJunctionThreshold", "0.97");
                // With only the other threshold set, GENEA-GENEB gets J back and GENED-GENEC is
                // left with B.
                Assert.Equal(new[] { "BJRSF", "B" }, new[] { Rows(viewer)["GENEA-GENEB"][7], Rows(viewer)["GENED-GENEC"][7] });
                Redraw(viewer, "chkIntrachrJunctionThreshold", "txtIntrachrJunctionThreshold", "0.95");
                // A threshold equal to the 0.950 score keeps J, so reads at the threshold pass.
                Assert.Equal("BJRSF", Rows(viewer)["GENEA-GENEB"][7]);
            }
        }

        /// <summary>
        /// Runs with each memory setting, and both must give the same numbers.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CondenseIdenticalReadsCountsRepeatedReadsOnce(bool memorySparing)
        {
            using (FormCircDiagram viewer = Open(memorySparing))
            {
                // GENEA-GENEB and GENED-GENEC each keep one of three bridge pairs plus two
                // junction reads, giving 3; GENEB-GENEA keeps one bridge pair.
                Redraw(viewer, "chkCondenseIdenticalReads");
                Dictionary<string, string[]> rows = Rows(viewer);
                // the bridge pairs of a candidate carry the same two sequences; the junction reads differ
                Assert.Equal(new[] { "3", "1", "3" }, new[] { rows["GENEA-GENEB"][5], rows["GENEB-GENEA"][5], rows["GENED-GENEC"][5] });
                // 48 is 3 × 2 × 2 × 2 × 2, the condensed count under the same four letters.
                Assert.Equal("48", rows["GENEA-GENEB"][6]);
            }
        }

        [Fact]
        public void OptionsGainsWeighTheScoreOfDataLoadedAfterThem()
        {
            // This constructor starts with no run loaded, so the test loads the diagram files
            // itself; 10 is 5 × 2 for GENED-GENEC with its J.
            using (FormCircDiagram viewer = new FormCircDiagram(8))
            {
                viewer.Show();
                Call(viewer, "GenerateFusionsOutput", new object[] { DiagramFiles });
                Assert.Equal("10", Rows(viewer)["GENED-GENEC"][6]);

                Get<ToolStripMenuItem>(viewer, "optionsToolStripMenuItem").PerformClick();
                FormCircDiagramOptions options = Get<FormCircDiagramOptions>(viewer, "frmCircDiagramOptions");
                ((TextBox)AnalysisData.GetField(options, "txtReadsGain")).Text = "3";
                ((TextBox)AnalysisData.GetField(options, "txtJunctionGain")).Text = "0.5";
                ((Button)AnalysisData.GetField(options, "btnOK")).PerformClick();

                // Clearing empties the table so the files can be loaded again under the new gains.
                Get<ToolStripMenuItem>(viewer, "clearDataToolStripMenuItem").PerformClick();
                Assert.Empty(Rows(viewer));
                Call(viewer, "GenerateFusionsOutput", new object[] { DiagramFiles });
                // 7.5 = 5 × 0.5 × 3 and 36 = 3 × 2 × 2 × 3, against 10 and 12 before the gains.
                Assert.Equal(new[] { "7.5", "36" }, new[] { Rows(viewer)["GENED-GENEC"][6], Rows(viewer)["GENEB-GENEA"][6] });
            }
        }

        [Fact]
        public void AFusionOnAChromosomeWithoutANumberLoadsWithTheOthers()
        {
            FormmRNAseq.CircularDiagramInfo info = AnalysisTests.ReadDiagram(DiagramFiles.Single(file => file.EndsWith("GENED#GENEC#1")));
            // A chromosome name with no number after chr, saved under a new file name and loaded
            // with the run's files.
            info.Chromosome1 = "chrM";
            info.Gene1 = "GENEM";
            string path = Path.Combine(AnalysisData.NewFolder(), "GENEM#GENEC#1");
            using (Stream stream = File.Create(path)) { new BinaryFormatter().Serialize(stream, info); }
            using (FormCircDiagram viewer = new FormCircDiagram(8))
            {
                viewer.Show();
                Call(viewer, "GenerateFusionsOutput", new object[] { DiagramFiles.Concat(new[] { path }).ToArray() });
                Assert.Equal(new[] { "GENEA-GENEB", "GENEB-GENEA", "GENED-GENEC", "GENEM-GENEC" }, Rows(viewer).Keys.OrderBy(genes => genes));
                Assert.Equal("chrM", Rows(viewer)["GENEM-GENEC"][1]);
            }
        }

        [Fact]
        public void DoubleClickShowsTheReadsOfTheRow()
        {
            using (FormCircDiagram viewer = Open(true))
            {
                // Column 0 of the GENEA-GENEB row; the handler shows the rows' reads in
                // frmShowReadsData.
                Call(viewer, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(0, RowIndex(viewer, "GENEA-GENEB")));
                string[] lines = Get<FormShowReadsData>(viewer, "frmShowReadsData").txtReadsData.Lines.Where(line => line != "").ToArray();
                // Three bridge pairs and two junction reads: the first line is a bridge pair
                // scored 1.000, the last a junction read scored 0.950.
                Assert.Equal(5, lines.Length);
                string junction = AnalysisData.Exon("GENEA", 2).ToLower() + AnalysisData.Exon("GENEB", 2);
                Assert.Equal(new[] { "AB1/1", "chr1", "GENEA", "2000", "2049", "chr1", "GENEB", "11000", "11049", junction, "1.000", "Bridge" }, lines[0].Split('\t'));
                Assert.Equal(new[] { "0.950", "Junction" }, lines[4].Split('\t').Skip(10));
            }
        }

        [Fact]
        public void ShowJunctionsListsTheJunctionRecordsOfTheSelectedRows()
        {
            using (FormCircDiagram viewer = Open(true))
            {
                DataGridView grid = Get<DataGridView>(viewer, "dataGridView1");
                grid.ClearSelection();
                grid.Rows[RowIndex(viewer, "GENEA-GENEB")].Cells[0].Selected = true;
                grid.Rows[RowIndex(viewer, "GENED-GENEC")].Cells[0].Selected = true;
                Call(viewer, "menuShowJunction_Click", null, EventArgs.Empty);

                // The test takes the newest open reads window and disposes of it itself, since the
                // using block covers only the viewer.
                FormShowReadsData junctions = Application.OpenForms.OfType<FormShowReadsData>().Last();
                string[] headers = junctions.txtReadsData.Lines.Where(line => line.EndsWith("\tJunction")).ToArray();
                // Two junction records from each of the two selected rows.
                Assert.Equal(new[] { "HAB1/1", "HAB2/1", "HCD1/1", "HCD2/1" }, headers.Select(line => line.Split('\t')[0]).OrderBy(name => name));
                junctions.Dispose();
            }
        }

        [Fact]
        public void EnterInTheAlphaBoxMovesTheTrackBarAfterAnAnalysis()
        {
            using (FormCircDiagram viewer = Open(true))
            {
                TextBox alpha = Get<TextBox>(viewer, "txtAlphaMinimum");
                alpha.Text = "300";
                // OnKeyPress is protected, so reflection stands in for pressing Enter in the box.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(alpha, new object[] { new KeyPressEventArgs('\r') });
                // The 300 typed ends as 255 in both the bar and the box.
                Assert.Equal(255, Get<TrackBar>(viewer, "trackAlphaMinimum").Value);
                Assert.Equal("255", alpha.Text);
            }
        }
    }
}
