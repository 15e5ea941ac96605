using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using FormmRNAseq;
using Xunit;

namespace FusionAnalyser.Tests
{
    public class AnalysisTests
    {
        static CircularDiagramInfo ReadDiagram(string path)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new GlobalFunc.BindChanger();
            using (Stream stream = File.OpenRead(path))
            {
                return (CircularDiagramInfo)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void AnalyzeFiltersReadsAndBuildsBothFusions()
        {
            string output = AnalysisData.RunAnalysis();

            string sameChr = Path.Combine(output, "SAME_CHR_DIFF_GENES", "SAME_CHR_DIFF_GENES_EXONSdata_Filter_AP_MQ");
            string[] filtered = File.ReadAllLines(sameChr);
            Assert.Equal(6, filtered.Length);
            Assert.DoesNotContain(filtered, line => line.StartsWith("LOWMQ"));
            Assert.Equal(6, File.ReadAllLines(sameChr + "_N_RQ_T").Length);

            string results = Path.Combine(output, "RESULTS");
            string[] sameJunctions = File.ReadAllLines(Path.Combine(results, "HALF_MAPPED_SAME_CHR_Junctions_Data"));
            string[] headers = sameJunctions.Where(line => line.Contains("\tJunction")).ToArray();
            Assert.Equal(2, headers.Length);
            Assert.All(headers, header => Assert.Equal(new[] { "chr1", "GENEA", "chr1", "GENEB" }, header.Split('\t').Skip(1).Take(4)));
            string junction = AnalysisData.Exon("GENEA", 2).ToLower() + AnalysisData.Exon("GENEB", 2);
            Assert.Equal(junction, headers[0].Split('\t')[5]);
            string[] diffJunctions = File.ReadAllLines(Path.Combine(results, "HALF_MAPPED_DIFF_CHR_Junctions_Data"));
            Assert.Equal(2, diffJunctions.Count(line => line.Contains("\tGENEC\tchr3\tGENED\t")));

            CircularDiagramInfo same = ReadDiagram(Path.Combine(results, "DiagramInfoData", "GENEA#GENEB#1"));
            CircularDiagramInfo diff = ReadDiagram(Path.Combine(results, "DiagramInfoData", "GENEC#GENED#1"));
            Assert.Equal(new[] { "GENEA", "GENEB", "GENEC", "GENED" }, new[] { same.Gene1, same.Gene2, diff.Gene1, diff.Gene2 });
            Assert.Equal(3 + 2, same.Coverage);
            Assert.Equal(3 + 2, diff.Coverage);
            Assert.Equal(2, same.ReadsData.Count(line => line.Split('\t')[13] == "Junction"));

            string report = File.ReadAllText(Path.Combine(output, "Report_Settings"));
            Assert.Contains("Hits threshold: 3", report);
        }
    }
}
