/*
 * Builds a small gene table and three bridge pairs for one candidate, feeds hand-made half-mapped
 * reads to BuildJunctionsFromHalfMapped in a new folder, and reads back the junction lines of the
 * diagram file it writes. The tests check which reads become junction reads with and without
 * isJPMactive, the in-frame flag that follows from the exon frames, and how a candidate whose
 * reads lie on its other junction is turned.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace FusionAnalyser.Tests
{
    public class JunctionTests
    {
        /// <summary>The genes of the analysis data on their chromosomes, GENEA's and GENEB's exons with the given frames.</summary>
        static List<GlobalFunc.Gene>[] Chromosomes(string frameOfGeneA, string frameOfGeneB)
        {
            // Indexed by the number after chr, so chr1 goes to chrs[1]; every slot gets a list,
            // empty or not.
            List<GlobalFunc.Gene>[] chrs = new List<GlobalFunc.Gene>[26];
            for (int i = 0; i < chrs.Length; i++) { chrs[i] = new List<GlobalFunc.Gene>(); }
            foreach (string gene in AnalysisData.Genes.Keys)
            {
                List<int> starts = new List<int>(), ends = new List<int>();
                List<string> sequences = new List<string>(), frames = new List<string>();
                for (int n = 1; n <= 3; n++)
                {
                    starts.Add(AnalysisData.ExonStart(gene, n));
                    // Each exon covers 50 positions from its start, and the gene spans from the
                    // first start to the third end.
                    ends.Add(AnalysisData.ExonStart(gene, n) + 49);
                    sequences.Add(AnalysisData.Exon(gene, n));
                    // Only GENEA and GENEB take the frames under test; every other gene gets
                    // 0,Full,0,.
                    frames.Add(gene == "GENEA" ? frameOfGeneA : gene == "GENEB" ? frameOfGeneB : "0,Full,0,");
                }
                chrs[int.Parse(AnalysisData.Genes[gene].Item1.Substring(3))].Add(new GlobalFunc.Gene(gene, "+", starts[0], ends[2], starts, ends, sequences, frames));
            }
            return chrs;
        }

        /// <summary>
        /// Builds the candidate of three bridge pairs of the given genes and strands from the given
        /// half-mapped pairs, and returns the junction lines of the named diagram file.
        /// </summary>
        static string[][] JunctionReads(string gene1, string strand1, string gene2, string strand2, string halfMapped, List<GlobalFunc.Gene>[] chrs, bool isJPMactive, string diagram)
        {
            string folder = AnalysisData.NewFolder();
            string match = Path.Combine(folder, "match"), half = Path.Combine(folder, "half");
            // Three identical bridge pairs, P1 to P3, each with quality 60, make the candidate.
            File.WriteAllText(match, string.Concat(Enumerable.Range(1, 3).Select(i => AnalysisData.BridgePair("P" + i, gene1, strand1, gene2, strand2, 60))));
            File.WriteAllText(half, halfMapped);
            GlobalFunc.BuildJunctionsFromHalfMapped(folder, Path.Combine(folder, "list"), Path.Combine(folder, "data"), half, match,
                0.9, -2, -2, 1, 1, 0.8, 5, isJPMactive, 3, folder, chrs);
            // Column 13 tells junction lines from bridge lines.
            return AnalysisTests.ReadDiagram(Path.Combine(folder, "RESULTS", "DiagramInfoData", diagram)).ReadsData
                .Select(line => line.Split('\t')).Where(fields => fields[13] == "Junction").ToArray();
        }

        /// <summary>The junction lines of the GENEA-GENEB candidate.</summary>
        static string[][] JunctionReads(string halfMapped, string frameOfGeneA, bool isJPMactive, string frameOfGeneB = "0,Full,0,")
        {
            // GENEA on + with GENEB on - gives the diagram name GENEA#GENEB#1.
            return JunctionReads("GENEA", "+", "GENEB", "-", halfMapped, Chromosomes(frameOfGeneA, frameOfGeneB), isJPMactive, "GENEA#GENEB#1");
        }

        [Fact]
        public void OnlyReadsReachingTheFilterJoinAndJpmAddsNeighbouringExons()
        {
            char[] nearMiss = AnalysisData.Junction("GENEA", "GENEB").ToCharArray();
            // Each flip writes a base unlike the one there: C for an A, A for anything else.
            nearMiss[30] = nearMiss[30] == 'A' ? 'C' : 'A';
            nearMiss[40] = nearMiss[40] == 'A' ? 'C' : 'A';
            // three mismatches: 34 of 40 counted, 0.85, under the 0.9 filter
            string half = AnalysisData.HalfMappedPair("HAB", "GENEA", "+", AnalysisData.Junction("GENEA", "GENEB"), 20)
                + AnalysisData.HalfMappedPair("LOW", "GENEA", "+", new string(nearMiss), 20)
                + AnalysisData.HalfMappedPair("HA1", "GENEA", "+", AnalysisData.Exon("GENEA", 1).Substring(10) + AnalysisData.Exon("GENEB", 2), 20);

            // HA1 joins the end of GENEA's first exon to GENEB's second one instead of GENEA's
            // second, so it is found only with isJPMactive; LOW is left out either way.
            string[][] withJpm = JunctionReads(half, "0,Full,0,", true);
            Assert.Equal(new[] { "HAB/1", "HA1/1" }, withJpm.Select(fields => fields[0]));
            Assert.Equal(new[] { "0.950", "0.950" }, withJpm.Select(fields => fields[10]));
            Assert.Equal(new[] { "HAB/1" }, JunctionReads(half, "0,Full,0,", false).Select(fields => fields[0]));
        }

        [Fact]
        public void AJunctionIsInFrameWhenTheUpstreamPhaseMeetsTheDownstreamOne()
        {
            // A single exact junction read, so [0][15] is its in-frame flag.
            string half = AnalysisData.HalfMappedPair("HAB", "GENEA", "+", AnalysisData.Junction("GENEA", "GENEB"), 20);
            // a 50-base exon from phase 1 ends at phase 0, where GENEB's exon starts; from phase 0 it does not
            Assert.Equal("JunctionInFrame_Yes", JunctionReads(half, "1,Full,0,", true)[0][15]);
            Assert.Equal("JunctionInFrame_No", JunctionReads(half, "0,Full,0,", true)[0][15]);
            // a downstream exon that starts untranslated is never in frame
            Assert.Equal("JunctionInFrame_No", JunctionReads(half, "1,Full,0,", true, "0,3',0,")[0][15]);
        }

        [Fact]
        public void ReadsOnTheAlternativeJunctionTurnTheCandidateOnceAndSetItsJunction()
        {
            // neither mate of the bridge pairs is "first", so GENED-GENEC is the alternative junction
            string alternative = AnalysisData.Junction("GENED", "GENEC");
            string half = AnalysisData.HalfMappedPair("HDC1", "GENEC", "-", alternative, 25) + AnalysisData.HalfMappedPair("HDC2", "GENEC", "-", alternative, 30);
            // The bridge pairs name GENEC first, yet the file is GENED#GENEC#1 and both reads list
            // GENED first, so the second read does not turn the candidate back.
            string[][] reads = JunctionReads("GENEC", "-", "GENED", "-", half, Chromosomes("0,Full,0,", "0,Full,0,"), false, "GENED#GENEC#1");
            Assert.Equal(new[] { "HDC1/1", "HDC2/1" }, reads.Select(fields => fields[0]));
            string junction = AnalysisData.Exon("GENED", 2).ToLower() + AnalysisData.Exon("GENEC", 2);
            // Fields 1, 2, 5 and 6 are the chromosomes and genes, and field 9 the junction with
            // the upstream exon in lower case.
            Assert.All(reads, fields => Assert.Equal(new[] { "chr3", "GENED", "chr2", "GENEC", junction },
                new[] { fields[1], fields[2], fields[5], fields[6], fields[9] }));
        }
    }
}
