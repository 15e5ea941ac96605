using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace FusionAnalyser.Tests
{
    /// <summary>
    /// Writes a small project folder and exon database in the layout the main window reads, and
    /// runs Analyze on them through the main window. Every junction read carries one mismatch,
    /// which gives it a score of 0.950. The candidates:
    /// GENEA-GENEB on chr1: three bridge pairs and two half-mapped pairs across the junction of
    /// exon 2 and exon 2, in frame (GENEA's exons start at phase 1); one more pair has a mapping
    /// quality of 10, which the MQ filter drops.
    /// GENEB-GENEA: three bridge pairs, its reciprocal.
    /// GENED-GENEC across chr3 and chr2: three bridge pairs whose mates are both not "first", so
    /// the strand is not correct, and two half-mapped pairs across the junction.
    /// </summary>
    public static class AnalysisData
    {
        public const int ReadLength = 40;
        static readonly string[] Categories = { "SAME_CHR_UNKNOWN_EXON", "SAME_CHR_SAME_GENE", "SAME_CHR_DIFF_GENES", "HALF_MAPPED", "DIFF_CHR_DIFF_GENES", "DIFF_CHR_UNKNOWN_EXON" };

        // gene -> chromosome, first exon start, frame of its exons
        public static readonly Dictionary<string, Tuple<string, int, string>> Genes = new Dictionary<string, Tuple<string, int, string>>
        {
            { "GENEA", Tuple.Create("chr1", 1000, "1,Full,0,") }, { "GENEB", Tuple.Create("chr1", 10000, "0,Full,0,") },
            { "GENEC", Tuple.Create("chr2", 5000, "0,Full,0,") }, { "GENED", Tuple.Create("chr3", 8000, "0,Full,0,") },
        };

        /// <summary>The 50-base sequence of exon 1, 2 or 3 of a gene, the same on every call.</summary>
        public static string Exon(string gene, int number)
        {
            Random random = new Random(gene[4] * 7 + number);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 50; i++) { sb.Append("ACGT"[random.Next(4)]); }
            return sb.ToString();
        }

        public static int ExonStart(string gene, int number)
        {
            return Genes[gene].Item2 + (number - 1) * 1000;
        }

        /// <summary>One 12-column read line of a pair file, on exon 2 of a plus-strand gene.</summary>
        public static string Read(string name, string gene, string readStrand, int mappingQuality)
        {
            int start = ExonStart(gene, 2);
            string sequence = Exon(gene, 2).Substring(0, ReadLength);
            return string.Join("\t", name, Genes[gene].Item1, gene, start.ToString(), (start + 49).ToString(), "+", sequence,
                Exon(gene, 2), readStrand, mappingQuality.ToString(), new string('I', ReadLength), ReadLength + "M") + Environment.NewLine;
        }

        /// <summary>A bridge pair; a mate is "first" when its read strand is "+", its gene's strand.</summary>
        public static string BridgePair(string name, string gene1, string strand1, string gene2, string strand2, int mappingQuality)
        {
            return Read(name + "/1", gene1, strand1, mappingQuality) + Read(name + "/2", gene2, strand2, mappingQuality);
        }

        /// <summary>
        /// The read-length cut of the junction of exon 2 and exon 2: the end of the upstream exon
        /// and the start of the downstream one.
        /// </summary>
        public static string Junction(string upstream, string downstream)
        {
            return Exon(upstream, 2).Substring(50 - ReadLength) + Exon(downstream, 2).Substring(0, ReadLength);
        }

        /// <summary>
        /// A half-mapped pair: the unmapped mate carries the reverse complement of the junction's
        /// read from offset on, with its base 30 changed.
        /// </summary>
        public static string HalfMappedPair(string name, string mappedGene, string mappedStrand, string junction, int offset)
        {
            char[] read = junction.Substring(offset, ReadLength).ToCharArray();
            read[30] = read[30] == 'A' ? 'C' : 'A';
            return string.Join("\t", name + "/1", "*", "*", "0", "0", "*", GlobalFunc.ReverseComplement(new string(read)), "*", "*", "0", new string('I', ReadLength), "*")
                + Environment.NewLine + Read(name + "/2", mappedGene, mappedStrand, 60);
        }

        /// <summary>Writes the exon database: three plus-strand exons a gene.</summary>
        public static string WriteExonDatabase(string folder)
        {
            string path = Path.Combine(folder, "exons.txt");
            StringBuilder sb = new StringBuilder();
            foreach (string gene in Genes.Keys)
            {
                for (int n = 1; n <= 3; n++)
                {
                    int start = ExonStart(gene, n);
                    sb.Append(string.Join("\t", Genes[gene].Item1, start.ToString(), (start + 49).ToString(), "+", gene, Exon(gene, n), Genes[gene].Item3) + "\n");
                }
            }
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        /// <summary>Writes the project folder with the three category files that the default options open.</summary>
        public static string WriteProject(string folder)
        {
            string project = Path.Combine(folder, "project");
            foreach (string category in Categories) { Directory.CreateDirectory(Path.Combine(project, category)); }
            StringBuilder same = new StringBuilder(), diff = new StringBuilder(), half = new StringBuilder();
            for (int i = 1; i <= 3; i++) { same.Append(BridgePair("AB" + i, "GENEA", "+", "GENEB", "-", 60)); }
            same.Append(BridgePair("LOWMQ", "GENEA", "+", "GENEB", "-", 10));
            for (int i = 1; i <= 3; i++) { same.Append(BridgePair("BA" + i, "GENEB", "+", "GENEA", "-", 60)); }
            for (int i = 1; i <= 3; i++) { diff.Append(BridgePair("CD" + i, "GENEC", "-", "GENED", "-", 60)); }
            half.Append(HalfMappedPair("HAB1", "GENEA", "+", Junction("GENEA", "GENEB"), 20));
            half.Append(HalfMappedPair("HAB2", "GENEA", "+", Junction("GENEA", "GENEB"), 15));
            half.Append(HalfMappedPair("HCD1", "GENEC", "-", Junction("GENEC", "GENED"), 20));
            half.Append(HalfMappedPair("HCD2", "GENEC", "-", Junction("GENEC", "GENED"), 25));
            File.WriteAllText(Path.Combine(project, "SAME_CHR_DIFF_GENES", "SAME_CHR_DIFF_GENES_EXONSdata"), same.ToString());
            File.WriteAllText(Path.Combine(project, "DIFF_CHR_DIFF_GENES", "DIFF_CHR_DIFF_GENES_EXONSdata"), diff.ToString());
            File.WriteAllText(Path.Combine(project, "HALF_MAPPED", "HALF_MAPPED_EXONSdata"), half.ToString());
            return project;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "fusion-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Sets the inputs as the Select buttons would (their dialogs can't be driven here), then
        /// presses Analyze. The main window is left open for the caller to read or dispose.
        /// </summary>
        public static FormmRNAseqFiltering RunAnalysis(string project, string exonDatabase, string output)
        {
            FormmRNAseqFiltering main = new FormmRNAseqFiltering();
            main.Show();
            foreach (string category in Categories)
            {
                SetField(main, category + "_EXONSdata", Path.Combine(project, category, category + "_EXONSdata"));
                SetField(main, category + "_EXONSdata_path", Path.Combine(project, category));
            }
            main.sExonDBPath = exonDatabase;
            SetField(main, "sOutputFolder", output);
            main.frm_mRNAseqOptions.Counts_ThresholdFilter = 3;
            main.frm_mRNAseqOptions.isShowCircularDiagram = false;
            ((System.Windows.Forms.Button)GetField(main, "button1")).PerformClick();
            return main;
        }

        public static string RunAnalysis()
        {
            string folder = NewFolder();
            string output = Path.Combine(folder, "output");
            Directory.CreateDirectory(output);
            using (RunAnalysis(WriteProject(folder), WriteExonDatabase(folder), output)) { }
            return output;
        }

        public static object GetField(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }
    }
}
