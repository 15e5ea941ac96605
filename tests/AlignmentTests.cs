/*
 * Checks Alignment and GlobalFunc's scoring, reverse complement and exon junction helpers against
 * small hand-worked sequences.
 */
using System.Linq;
using Xunit;

namespace FusionAnalyser.Tests
{
    public class AlignmentTests
    {
        static Alignment Align(string one, string two)
        {
            // Alignment takes both sequences by ref, so the helper passes its own copies and the
            // test strings stay as written.
            return new Alignment(ref one, ref two, -2, -2, 1, 1);
        }

        [Fact]
        public void GetAlignmentGivesSequenceOneMatchLineAndSequenceTwo()
        {
            // Skip(1) drops the first element, leaving sequence one, the match line and sequence
            // two, where _ marks a gap.
            Assert.Equal(new[] { "AACGT", " ||||", "_ACGT" }, Align("AACGT", "ACGT").GetAlignment().Skip(1));
            Assert.Equal(new[] { "ACGTT", "||*||", "ACCTT" }, Align("ACGTT", "ACCTT").GetAlignment().Skip(1));
            // sequence two's overhang past the end point is not shown
            Assert.Equal(new[] { "ACGT", "||||", "ACGT" }, Align("ACGT", "ACGTTT").GetAlignment().Skip(1));
            // letter case does not matter
            Assert.Equal(new[] { "AACGT", " ||||", "_ACGT" }, Align("aacgt", "ACGT").GetAlignment().Skip(1));
        }

        [Fact]
        public void RelativeScoresCountMatchesAfterAMatch()
        {
            // a match right after a mismatch does not count: 3 of 5
            Assert.Equal(0.6, Align("ACGTT", "ACCTT").CalculateAlignmentRelativeScore(), 3);
            // without a line the ratio is over sequence two; with one, over the trimmed line
            Alignment overhang = Align("ACGT", "ACGTTT");
            // Four matches over the six letters of sequence two give 0.667, while the trimmed line
            // |||| from index 2 gives 4 of 4.
            Assert.Equal(4.0 / 6, overhang.CalculateAlignmentRelativeScore(), 3);
            Assert.Equal(1.0, overhang.CalculateAlignmentRelativeScore(overhang.GetAlignment()[2]), 3);
            Assert.Equal(0.6, overhang.CalculateAlignmentRelativeScore("  ||*||  "), 3);
            Assert.Equal(0.0, overhang.CalculateAlignmentRelativeScore("|"), 3);
        }

        [Fact]
        public void SplitScoreIsTheLowerHalfAndZeroForAHalfUnderTheCount()
        {
            string line = "  ||||*|||| " + "|**|**||||  ";
            // The line splits into two 12-character halves. Trimmed, the second has 6 bars in 10
            // characters and scores 0.6, below the first half's 8 in 9.
            Assert.Equal(6.0 / 10, GlobalFunc.CalculateAlignmentScore(line, 5), 3);
            Assert.Equal(0.0, GlobalFunc.CalculateAlignmentScore(line, 7));
            Assert.Equal(0.0, GlobalFunc.CalculateAlignmentScore("||||||||", 5));
        }

        [Fact]
        public void ReverseComplementTurnsOtherLettersIntoN()
        {
            // AcgTx reversed is xTgcA; complementing each letter, with x becoming N, gives NACGT.
            Assert.Equal("NACGT", GlobalFunc.ReverseComplement("AcgTx"));
        }

        [Fact]
        public void ExonJunctionsCutTheLongerPartUpstreamMajor()
        {
            // The longer side is cut to the shorter's length, keeping the end of the upstream exon
            // and the start of the downstream one: 10 letters against 6 keeps CCCCGG.
            Assert.Equal(new[] { "CCCCGG" + "GGGGGG", "CGG" + "CCC", "TT" + "GG", "TT" + "CC" },
                GlobalFunc.GenerateExonJunctions(new[] { "AAAACCCCGG", "TT" }, new[] { "GGGGGG", "CCC" }));
        }
    }
}
