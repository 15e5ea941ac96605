/*
 * Each test writes pairs of mate lines to a file, runs one GlobalFunc filter from that file to
 * another and compares the names of the kept pairs. Mate fills the columns a case leaves out, and
 * Kept reads the output back and requires whole pairs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace FusionAnalyser.Tests
{
    public class FilterTests
    {
        delegate void Filter(string input, string output);

        /// <summary>One 12-column mate line; the columns a case does not name keep plain values.</summary>
        static string Mate(string name, string gene = "GENEA", string chr = "chr1", string readStrand = "+", int quality = 60,
            string sequence = "ACGTACGTAC", string qualities = "IIIIIIIIII", string exon = "ACGTACGTAC")
        {
            // Columns in order: name, chromosome, gene, two coordinates, strand, sequence, exon,
            // read strand, quality, base qualities and CIGAR.
            return string.Join("\t", name, chr, gene, "100", "149", "+", sequence, exon, readStrand, quality.ToString(), qualities, "10M");
        }

        /// <summary>Runs a filter on the given pairs, two lines each, and returns the names of the pairs it kept.</summary>
        static string[] Kept(Filter filter, params string[] lines)
        {
            string folder = AnalysisData.NewFolder();
            string input = Path.Combine(folder, "pairs"), output = Path.Combine(folder, "kept");
            File.WriteAllLines(input, lines);
            filter(input, output);
            string[] kept = File.ReadAllLines(output);
            // An odd count would mean a filter split a pair.
            Assert.Equal(0, kept.Length % 2);
            // Even-indexed lines start the pairs, so their first column gives one name per kept
            // pair.
            return kept.Where((line, i) => i % 2 == 0).Select(line => line.Split('\t')[0]).ToArray();
        }

        [Fact]
        public void MappingQualityNeedsBothMatesOrForHalfMappedTheBetterOne()
        {
            string[] pairs = { Mate("both"), Mate("both"), Mate("one", quality: 10), Mate("one", quality: 30), Mate("none", quality: 29), Mate("none", quality: 0) };
            // At a threshold of 30, one fails MQFilter by its mate at 10 but passes
            // MQHalfMappedFilter by its mate at exactly 30; none fails both with 29 and 0.
            Assert.Equal(new[] { "both" }, Kept((i, o) => GlobalFunc.MQFilter(i, o, 30), pairs));
            Assert.Equal(new[] { "both", "one" }, Kept((i, o) => GlobalFunc.MQHalfMappedFilter(i, o, 30), pairs));
        }

        [Fact]
        public void NFilterDropsAPairWithAsManyNsAsTheThresholdInEitherMate()
        {
            // The count is per mate and ignores case: oneN holds two Ns in all but one per mate
            // and stays, while twoN drops for the N and n in one mate.
            Assert.Equal(new[] { "oneN" }, Kept((i, o) => GlobalFunc.NFilter(i, o, 2),
                Mate("oneN", sequence: "ACGTNCGTAC"), Mate("oneN", sequence: "ACGTACGTnC"),
                Mate("twoN", sequence: "ACGTACGTAC"), Mate("twoN", sequence: "NCGTACGTAn")));
        }

        /// <summary>
        /// Two low bases in one mate reach the count of 2 and drop twoLow, one low base leaves
        /// oneLow in, and bases at exactly 25 do not count.
        /// </summary>
        [Fact]
        public void ReadQualityCountsPhredPlus33BasesBelowTheThreshold()
        {
            // '9' is quality 24 and ':' is 25, with a threshold of 25
            Assert.Equal(new[] { "oneLow", "atThreshold" }, Kept((i, o) => GlobalFunc.RQFilter(i, o, 25, 2),
                Mate("oneLow", qualities: "9IIIIIIIII"), Mate("oneLow"),
                Mate("twoLow", qualities: "II9IIIIII9"), Mate("twoLow"),
                Mate("atThreshold"), Mate("atThreshold", qualities: "::::::::::")));
        }

        /// <summary>
        /// The first three pairs form one group and reach 3; the two otherFlag pairs make a group
        /// of two and otherChr stands alone, so those three drop.
        /// </summary>
        [Fact]
        public void ThresholdFilterKeepsGroupsWithEnoughPairs()
        {
            // a group shares chromosomes, gene ids (before '_') and "first" flags, in either mate order
            Assert.Equal(new[] { "g1", "g1swapped", "g1id" }, Kept((i, o) => GlobalFunc.ThresholdFilter(i, o, 3),
                Mate("g1"), Mate("g1", "GENEB", readStrand: "-"),
                Mate("g1swapped", "GENEB", readStrand: "-"), Mate("g1swapped"),
                Mate("g1id", "GENEA_2"), Mate("g1id", "GENEB_7", readStrand: "-"),
                Mate("otherFlag"), Mate("otherFlag", "GENEB"),
                Mate("otherFlag2"), Mate("otherFlag2", "GENEB"),
                Mate("otherChr", chr: "chr2"), Mate("otherChr", "GENEB", readStrand: "-")));
        }

        [Fact]
        public void APrioriFilterDropsListedAndSameGenePairs()
        {
            // Matching ignores case, since GeneA matches GENEA, and mate order, since reversed
            // drops; byId drops through the ids before '_', and sameId and sameName drop as one
            // gene although not listed.
            List<string[]> listed = new List<string[]> { new[] { "GeneA", "GENEB" }, new[] { "GENEC_1", "GENED_9" } };
            Assert.Equal(new[] { "other" }, Kept((i, o) => GlobalFunc.APFilter(i, o, listed),
                Mate("listed"), Mate("listed", "GENEB"),
                Mate("reversed", "GENEB"), Mate("reversed"),
                Mate("byId", "GENED_2"), Mate("byId", "GENEC_5"),
                Mate("other", "GENEE"), Mate("other", "GENEB"),
                Mate("sameId", "GENEE_1"), Mate("sameId", "GENEE_2"),
                Mate("sameName", "GENEF-1"), Mate("sameName", "GENEF-2")));
        }

        [Fact]
        public void HomologyFilterDropsPairsWhoseExonsAlignAboveTheThreshold()
        {
            // The second exon of same repeats the first 45 bases of the first one's exon and ends
            // in GG.
            string exon = AnalysisData.Exon("GENEA", 1);
            Assert.Equal(new[] { "different" }, Kept((i, o) => GlobalFunc.HomologyFilter(i, o, 0.8),
                Mate("same", exon: exon), Mate("same", "GENEB", exon: exon.Substring(0, 45) + "GG"),
                Mate("different", exon: exon), Mate("different", "GENEB", exon: AnalysisData.Exon("GENEB", 1))));
        }
    }
}
