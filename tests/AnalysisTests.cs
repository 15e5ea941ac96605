/*
 * Runs the whole analysis on the shared test data and checks what it writes: the filtered pair
 * list, the junction records of the same- and different-chromosome candidates, the diagram files
 * read back through ReadDiagram, and the settings report. The second test points the same window
 * at a new output folder and runs it again through its button, so that the genes of chromosome 1
 * must not be loaded a second time.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using FormmRNAseq;
using Xunit;

namespace FusionAnalyser.Tests
{
    public class AnalysisTests
    {
        /// <summary>
        /// Reads one diagram file; the BindChanger binder decides which type each serialized type
        /// name resolves to.
        /// </summary>
        public static CircularDiagramInfo ReadDiagram(string path)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new GlobalFunc.BindChanger();
            using (Stream stream = File.OpenRead(path))
            {
                return (CircularDiagramInfo)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void AnalyzeFiltersReadsAndBuildsTheFusions()
        {
            string output = AnalysisData.RunAnalysis();

            string sameChr = Path.Combine(output, "SAME_CHR_DIFF_GENES", "SAME_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ");
            string[] filtered = File.ReadAllLines(sameChr);
            // Twelve lines are six pairs of two mate lines, and every pair named LOWMQ must be
            // gone.
            Assert.Equal(12, filtered.Length);
            Assert.DoesNotContain(filtered, line => line.StartsWith("LOWMQ"));
            // The file left by the later filters equals this one, so with this data those filters
            // drop nothing.
            Assert.Equal(filtered, File.ReadAllLines(sameChr + "_N_RQ_T"));

            string results = Path.Combine(output, "RESULTS");
            string[] sameJunctions = File.ReadAllLines(Path.Combine(results, "HALF_MAPPED_SAME_CHR_Junctions_Data"));
            // Only the first line of each junction record ends in the Junction tag; its first
            // column is the read name.
            string[] headers = sameJunctions.Where(line => line.EndsWith("\tJunction")).ToArray();
            Assert.Equal(new[] { "HAB1/1", "HAB2/1" }, headers.Select(header => header.Split('\t')[0]).OrderBy(name => name));
            string junction = AnalysisData.Exon("GENEA", 2).ToLower() + AnalysisData.Exon("GENEB", 2);
            // After the name come chromosome, gene, chromosome, gene and the junction sequence,
            // with the upstream exon in lower case.
            Assert.All(headers, header => Assert.Equal(new[] { "chr1", "GENEA", "chr1", "GENEB", junction }, header.Split('\t').Skip(1).Take(5)));
            string[] diffJunctions = File.ReadAllLines(Path.Combine(results, "HALF_MAPPED_DIFF_CHR_Junctions_Data"));
            Assert.Equal(2, diffJunctions.Count(line => line.Contains("\tchr3\tGENED\tchr2\tGENEC\t")));

            CircularDiagramInfo same = ReadDiagram(Path.Combine(results, "DiagramInfoData", "GENEA#GENEB#1"));
            CircularDiagramInfo reciprocal = ReadDiagram(Path.Combine(results, "DiagramInfoData", "GENEB#GENEA#1"));
            CircularDiagramInfo diff = ReadDiagram(Path.Combine(results, "DiagramInfoData", "GENED#GENEC#1"));
            Assert.Equal(new[] { "GENEA", "GENEB", "GENED", "GENEC" }, new[] { same.Gene1, same.Gene2, diff.Gene1, diff.Gene2 });
            // Coverage counts three bridge pairs plus two junction reads; the reciprocal candidate
            // has bridge pairs only.
            Assert.Equal(new[] { 3 + 2, 3, 3 + 2 }, new[] { same.Coverage, reciprocal.Coverage, diff.Coverage });
            Assert.Equal(new[] { "Bridge", "Bridge", "Bridge", "Junction", "Junction" }, same.ReadsData.Select(line => line.Split('\t')[13]));

            string report = File.ReadAllText(Path.Combine(output, "Report_Settings"));
            Assert.Contains("Hits threshold: 3", report);
        }

        [Fact]
        public void AnalyzingAgainLoadsTheExonDatabaseOnce()
        {
            string folder = AnalysisData.NewFolder();
            using (FormmRNAseqFiltering main = AnalysisData.RunAnalysis(AnalysisData.WriteProject(folder), AnalysisData.WriteExonDatabase(folder), Path.Combine(folder, "output")))
            {
                AnalysisData.SetField(main, "sOutputFolder", Path.Combine(folder, "again"));
                ((System.Windows.Forms.Button)AnalysisData.GetField(main, "button1")).PerformClick();
                // GENEA and GENEB each appear once on chromosome 1 after the second run.
                Assert.Equal(new[] { "GENEA", "GENEB" }, main.Chrs[1].Select(gene => gene.GeneName));
            }
        }
    }
}
