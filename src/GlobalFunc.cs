/*
 * Filters and assembles candidate gene fusions from files in which every record is two consecutive
 * tab-separated lines, one per read of a pair, with column 1 a chromosome and column 2 a gene
 * name. Several filters each stream such a file, test both lines of a pair together and copy only
 * the passing pairs to a new file, so their outputs can feed one another.
 * BuildJunctionsFromHalfMapped first groups matching pairs into fusion candidates stored as binary
 * files plus a tab-separated index. It then aligns the unmapped mate of each half-mapped pair
 * against exon junction strings built from that index, and finally writes junction records and
 * per-candidate diagram data. Gene and exon lookups scan an array of per-chromosome Gene lists,
 * slots 1 to 24, and the small string and scoring helpers serve these larger steps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Globalization;
using System.Runtime.Serialization;
using FormmRNAseq;


namespace FusionAnalyser 
{
    /// <summary>
    /// Holds only static methods and nested types, so calls share no fields. What they do share is
    /// files on disk, such as the Temp bucket folders and the BridgeData folder, which one stage of
    /// BuildJunctionsFromHalfMapped writes and a later stage reads back.
    /// </summary>
    public class GlobalFunc
    {
        /// <summary>
        /// Pairs every upstream string with every downstream string and joins them after trimming
        /// both to the shorter length, keeping the end of the upstream one and the start of the
        /// downstream one. Results come out in row order, so entry i * DownstreamExons.Length + j
        /// belongs to upstream i and downstream j; BuildJunctionsFromHalfMapped relies on this
        /// order to decode the best entry back into its two exons. If either array is empty, the
        /// result is an empty list.
        /// </summary>
        public static List<string> GenerateExonJunctions(string[] UpstreamExons, string[] DownstreamExons)
        {
            string StringA = "";
            int iLengthA = 0;
            string StringB = "";
            int iLengthB = 0;
            List<string> resultString = new List<string>();
            for (int i = 0; i < UpstreamExons.Length; i++)
            {
                for (int j = 0; j < DownstreamExons.Length; j++)
                {
                    StringA = UpstreamExons[i];
                    iLengthA = StringA.Length;
                    StringB = DownstreamExons[j];
                    iLengthB = StringB.Length;
                    // The sign picks which side to cut. Upstream "ACGTAC" (6) with downstream
                    // "GGA" (3) gives 3, so the upstream keeps its last 3 characters "TAC" and the
                    // pair becomes "TACGGA". With the lengths the other way round, the downstream
                    // keeps its first characters instead, and equal lengths are joined untouched.
                    int iResult = iLengthA - iLengthB;
                    if (iResult > 0)
                    { StringA = StringA.Substring(iResult); }
                    else if (iResult < 0)
                    { StringB = StringB.Substring(0, iLengthA); }
                    // Each result is twice the shorter length, so the junction point sits exactly
                    // in the middle of the string.
                    resultString.Add(StringA + StringB);


                }
            }
            return resultString;
        }

        /// <summary>
        /// Linear, case-sensitive search for an exactly equal string; BuildJunctionsFromHalfMapped
        /// calls it to keep its collected exon lists free of repeats. An empty list returns false.
        /// </summary>
        public static bool FindExonInList(List<String> ExonsList, string ExonSequence)
        {
            foreach (string seqExon in ExonsList)
            {
                if (seqExon == ExonSequence) { return true; }

            }
            return false;

        }
        /// <summary>
        /// Returns true as soon as the first element of any array equals FindString exactly,
        /// ignoring the other elements. Each array must have at least one element, and an empty
        /// list returns false.
        /// </summary>
        public static bool ScanComment(List<string[]> Comments, string FindString)
        {
            string sFindedString = "";
            foreach (string[] thisComment in Comments)
            {
                sFindedString = thisComment[0];
                if (sFindedString == FindString) { return true; }

            }
            return false;
        }

        /// <summary>
        /// Scores an alignment's middle line, given as one string, by splitting it into halves and
        /// taking the lower of the two '|' densities, so both sides of a junction must match well.
        /// For "||.|||" and iSplitCount 2, the halves "||." and "|||" score 2/3 and 3/3, and the
        /// result is 0.667. It returns 0 when a half is shorter than iSplitCount or holds fewer
        /// than iSplitCount '|' characters.
        /// </summary>
        public static double CalculateAlignmentScore(string AlignmentString, int iSplitCount)
        {
            string stringChar = "";
            int iMatches = 0;
            int iMatchesTwo = 0;
            double dScoreChild = 0;
            double dScoreMother = 0;
            double dResult = 0;
            // Integer division gives the extra character of an odd-length string to the second
            // half; length 7 splits into 3 and 4.
            int iLength = AlignmentString.Length / 2;

            // Rejects strings too short for a half to reach the required match count, before any
            // substring is taken.
            if (iLength < iSplitCount)
            {
                return 0;
            }

            // Upper-casing leaves '|' unchanged, so it does not affect the counts below.
            string sFirstString = AlignmentString.Substring(0, iLength).ToUpper();
            string sSecondString = AlignmentString.Substring(iLength, AlignmentString.Length - iLength).ToUpper();
            // Trim drops surrounding whitespace, so w is the trimmed length and padding around the
            // half does not lower its density.
            sFirstString = sFirstString.Trim();
            int w = sFirstString.Length;
            // Only the count of '|' matters, so walking backwards here gives the same total as the
            // forward loop on the second half.
            for (int i = w - 1; i >= 0; i--)
            {
                stringChar = sFirstString.Substring(i, 1);
                if (stringChar == "|") { iMatches = iMatches + 1; }
            }

            // A half with too few matches fails the whole score, whatever the other half holds.
            if (iMatches < iSplitCount)
            {
                return 0;
            }
            // Converting to double avoids integer division; 2 matches over 3 characters gives
            // 0.667 rather than 0.
            dScoreChild = Convert.ToDouble(iMatches) / Convert.ToDouble(w);

            sSecondString = sSecondString.Trim();
            int iLengtghSecond = sSecondString.Length;
            for (int i = 0; i < iLengtghSecond; i++)
            {
                stringChar = sSecondString.Substring(i, 1);
                if (stringChar == "|") { iMatchesTwo = iMatchesTwo + 1; }
            }
            if (iMatchesTwo < iSplitCount)
            {
                return 0;
            }
            dScoreMother = Convert.ToDouble(iMatchesTwo) / Convert.ToDouble(iLengtghSecond);
            // The weaker half decides, so a perfect first half cannot make up for a poor second
            // half.
            if (dScoreChild < dScoreMother) { dResult = dScoreChild; }
            else { dResult = dScoreMother; }

            return dResult;
        }


        /// <summary>
        /// Streams pairs from InputFile and writes to OutputFile only those whose two genes differ
        /// and whose gene pair is not in AprioriList. A pair is dropped when both reads have the
        /// same gene id (text before the first '_') or the same text before the first '-'. It is
        /// also dropped when any AprioriList entry names the same two genes, in either order, by
        /// full name or by id. InputFile must hold whole pairs, since two lines are read per pass,
        /// each with at least three tab-separated columns.
        /// </summary>
        public static void APFilter(string InputFile, string OutputFile, List<string[]> AprioriList)
        {
            string firstReadLine = "";
            string secondReadLine = "";
            string Gene1 = "";
            string Gene2 = "";
            string GeneId1 = "";
            string GeneId2 = "";
            string inputGene1 = "";
            string inputGene2 = "";
            string inputGeneId1 = "";
            string inputGeneId2 = "";
            bool itsOK = false;
            // OutputFile is created or overwritten, and both streams close when the block ends,
            // even on an exception.
            using (StreamReader readMatchOutput = new StreamReader(InputFile))
            using (StreamWriter writerMatchWithoutmRNA = new StreamWriter(OutputFile))
            {
                while (!readMatchOutput.EndOfStream)
                {
                    // Lets the window process pending messages between pairs so the interface
                    // keeps responding during long files.
                    Application.DoEvents();
                    firstReadLine = readMatchOutput.ReadLine();
                    secondReadLine = readMatchOutput.ReadLine();
                    // Column 2, upper-cased, is the gene name; for "ABC_2" the id taken below is
                    // "ABC". AprioriList entries are upper-cased the same way, so the tests ignore
                    // case.
                    Gene1 = firstReadLine.Split('\t')[2].ToUpper();
                    Gene2 = secondReadLine.Split('\t')[2].ToUpper();
                    GeneId1 = Gene1.Split('_')[0];
                    GeneId2 = Gene2.Split('_')[0];


                    // Pairs whose reads hit the same gene id are neither tested nor written, so
                    // they never reach OutputFile.
                    if (GeneId1 != GeneId2)
                    {

                        // A second same-gene test on the text before the first '-': "ABC-1" and
                        // "ABC-2" share "ABC" and are dropped, even though their ids differ.
                        if (Gene1.Split('-')[0] != Gene2.Split('-')[0])
                        {
                            // The first entry that matches stops the scan with itsOK true. Each
                            // non-matching entry sets itsOK false, and an empty AprioriList leaves
                            // it false, so in both cases the pair is written.
                            foreach (string[] Comparer in AprioriList)
                            {

                                inputGene1 = Comparer[0].ToUpper();
                                inputGene2 = Comparer[1].ToUpper();
                                inputGeneId1 = inputGene1.Split('_')[0];
                                inputGeneId2 = inputGene2.Split('_')[0];
                                // Four cases: full names in the same or swapped order, or ids in
                                // the same or swapped order. The single & and | evaluate every
                                // operand, which for plain string compares gives the same result
                                // as && and ||. Each entry needs at least two elements.
                                if ((inputGene1 == Gene1 & inputGene2 == Gene2) | (inputGene1 == Gene2 & inputGene2 == Gene1) | (inputGeneId1 == GeneId1 & inputGeneId2 == GeneId2) | (inputGeneId1 == GeneId2 & inputGeneId2 == GeneId1))
                                {
                                    itsOK = true;
                                    break;
                                }
                                itsOK = false;
                            }
                            // Only pairs that matched no entry are copied, first line then second,
                            // keeping the two-line layout for the next step. A matched pair resets
                            // itsOK, so the next pair starts from false.
                            if (itsOK == false)
                            {
                                writerMatchWithoutmRNA.WriteLine(firstReadLine);
                                writerMatchWithoutmRNA.WriteLine(secondReadLine);
                            }
                            else { itsOK = false; }

                        }
                    }
                }
            }


        }
        /// <summary>
        /// Builds the reverse complement of an upper-cased sequence, mapping A to T, T to A, C to
        /// G, G to C and any other character to N. Each mapped character is put in front of the
        /// result, which reverses the order: "AAcGx" becomes "NCGTT". An empty string returns an
        /// empty string.
        /// </summary>
        public static string ReverseComplement(string Sequence)
        {
            Sequence = Sequence.ToUpper();
            int iLength = Sequence.Length;
            string result = "";
            string aux = "";
            for (int i = 0; i <= iLength - 1; i++)
            {
                switch (Sequence.Substring(i, 1))
                {
                    case "A":
                        aux = "T";
                        break;
                    case "T":
                        aux = "A";
                        break;
                    case "C":
                        aux = "G";
                        break;
                    case "G":
                        aux = "C";
                        break;
                    default:
                        aux = "N";
                        break;
                }
                // Prepending each new character builds the reversed string in one pass without a
                // separate reverse step.
                result = aux + result;
            }

            return result;
        }
        /// <summary>
        /// Joins a JunctionInfo into one line of 18 tab-separated fields in a fixed order, from the
        /// read name through the two HALF_MAPPED_Read fields; readers of this line depend on that
        /// order. The alignment score always has three decimals and a '.' separator, so 0.91666 is
        /// written as "0.917" whatever the machine's culture.
        /// </summary>
        public static string FormatJunction_List(JunctionInfo JunctionInfo)
        {

            string sData = JunctionInfo.ReadName
                + "\t" + JunctionInfo.ChrStartJunction
                + "\t" + JunctionInfo.GeneStartJunction
                + "\t" + JunctionInfo.Exon1Start.ToString(CultureInfo.InvariantCulture)
                + "\t" + JunctionInfo.Exon1End
                + "\t" + JunctionInfo.ChrEndJunction
                + "\t" + JunctionInfo.GeneEndJunction
                + "\t" + JunctionInfo.Exon2Start.ToString(CultureInfo.InvariantCulture)
                + "\t" + JunctionInfo.Exon2End.ToString(CultureInfo.InvariantCulture)
                + "\t" + JunctionInfo.ExonsJunction
                + "\t" + JunctionInfo.AlignmentScore.ToString("0.000", CultureInfo.InvariantCulture)
                + "\t" + JunctionInfo.Exon1Sequence
                + "\t" + JunctionInfo.Exon2Sequence
                + "\t" + JunctionInfo.MatchType
                + "\t" + JunctionInfo.GenesStrandCorrect
                + "\t" + JunctionInfo.JunctionInFrame
                + "\t" + JunctionInfo.HALF_MAPPED_Read1
                + "\t" + JunctionInfo.HALF_MAPPED_Read2;

            return sData;

        }

        /// <summary>
        /// One exon copied out of a Gene by LoadGeneExons. ExonNumber there is the 1-based position
        /// in the gene's stored list, assigned before any reordering for strand.
        /// </summary>
        public struct Exon
        {
            public string GeneName;
            public int ExonStart;
            public int ExonEnd;
            public int ExonNumber;
            public string Sequence;
            /// <summary>
            /// Same comma-separated frame text as the matching entry in Gene.Frame.
            /// </summary>
            public string Frame;

            public Exon(string GeneName, int ExonStart, int ExonEnd, int ExonNumber, string Sequence, string Frame)
            {
                this.GeneName = GeneName;
                this.ExonStart = ExonStart;
                this.ExonEnd = ExonEnd;
                this.ExonNumber = ExonNumber;
                this.Sequence = Sequence;
                this.Frame = Frame;

            }

        }
        /// <summary>
        /// One gene of a chromosome. The four lists are parallel, so index i in ExonsStart,
        /// ExonsEnd, ExonSequence and Frame all describe the same exon, and LoadGeneExons and
        /// FindFrame index them together.
        /// </summary>
        public struct Gene
        {
            public string GeneName;
            public string GeneStrand;
            public int GeneStart;
            public int GeneEnd;
            public List<int> ExonsStart;
            public List<int> ExonsEnd;
            /// <summary>
            /// Each entry is a comma-separated text whose first field is a whole number, second
            /// field a frame type and third field a whole number. The code tests the types "Full",
            /// "5'", "3'" and "NoFrame", and FindFrame falls back to "5,NoFrame,0," when no exon
            /// matches.
            /// </summary>
            public List<string> Frame;
            public List<string> ExonSequence;

            /// <summary>
            /// The parameter order puts ExonSequence before Frame, unlike the field order, so
            /// positional calls must follow this signature.
            /// </summary>
            public Gene(string GeneName, string GeneStrand, int GeneStart, int GeneEnd, List<int> ExonsStart, List<int> ExonsEnd, List<string> ExonSequence, List<string> Frame)
            {
                this.GeneName = GeneName;
                this.GeneStrand = GeneStrand;
                this.GeneStart = GeneStart;
                this.GeneEnd = GeneEnd;
                this.ExonsStart = ExonsStart;
                this.ExonsEnd = ExonsEnd;
                this.ExonSequence = ExonSequence;
                this.Frame = Frame;
            }
        }

        /// <summary>
        /// Returns all exons of the named gene on the named chromosome in the gene's strand order.
        /// Chromosome names match case-insensitively: CHR1 to CHR22 map to Chrs slots 1 to 22, CHRX
        /// to 23 and CHRY to 24, and slot 0 is never read. An unknown chromosome or gene yields an
        /// empty list.
        /// </summary>
        private static List<Exon> LoadGeneExons(string Chromosome, string thisGene, List<Gene>[] Chrs)
        {
            List<Exon> listGeneExons = new List<Exon>();
            thisGene = thisGene.ToUpper();
            int i = 0;
            string GeneStrand = "";
            Exon Exon = new Exon();

            // Every case differs only in the Chrs slot it scans. The same layout repeats in
            // FindFrame, so a change to the chromosome mapping must be made in both.
            switch (Chromosome.ToUpper())
            {
                case "CHR1":
                    {

                        foreach (Gene row in Chrs[1])
                        {
                            // Gene names compare case-insensitively, and the scan does not stop at
                            // the first hit. Each matching row appends its exons, so a name listed
                            // twice on a chromosome gives both rows' exons in one list.
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                // The strand of the last matching row decides the ordering applied
                                // after the switch.
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    // ExonNumber restarts at 1 for each matching row and follows
                                    // the stored list order, before any reversal.
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR2":
                    {

                        foreach (Gene row in Chrs[2])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR3":
                    {

                        foreach (Gene row in Chrs[3])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR4":
                    {

                        foreach (Gene row in Chrs[4])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR5":
                    {

                        foreach (Gene row in Chrs[5])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR6":
                    {

                        foreach (Gene row in Chrs[6])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR7":
                    {

                        foreach (Gene row in Chrs[7])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR8":
                    {

                        foreach (Gene row in Chrs[8])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR9":
                    {

                        foreach (Gene row in Chrs[9])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR10":
                    {

                        foreach (Gene row in Chrs[10])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR11":
                    {

                        foreach (Gene row in Chrs[11])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR12":
                    {

                        foreach (Gene row in Chrs[12])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR13":
                    {

                        foreach (Gene row in Chrs[13])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR14":
                    {

                        foreach (Gene row in Chrs[14])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR15":
                    {

                        foreach (Gene row in Chrs[15])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR16":
                    {

                        foreach (Gene row in Chrs[16])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR17":
                    {

                        foreach (Gene row in Chrs[17])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR18":
                    {

                        foreach (Gene row in Chrs[18])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR19":
                    {

                        foreach (Gene row in Chrs[19])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR20":
                    {

                        foreach (Gene row in Chrs[20])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR21":
                    {

                        foreach (Gene row in Chrs[21])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHR22":
                    {

                        foreach (Gene row in Chrs[22])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHRX":
                    {

                        foreach (Gene row in Chrs[23])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                case "CHRY":
                    {

                        foreach (Gene row in Chrs[24])
                        {
                            if (row.GeneName.ToUpper() == thisGene)
                            {
                                GeneStrand = row.GeneStrand;
                                for (i = 0; i < row.ExonsStart.Count; i++)
                                {
                                    Exon = new Exon(row.GeneName, row.ExonsStart[i], row.ExonsEnd[i], i + 1, row.ExonSequence[i], row.Frame[i]);
                                    listGeneExons.Add(Exon);
                                }

                            }
                        }
                        break;
                    }
                // Unrecognised chromosome names fall through with an empty list and an empty
                // strand, which then takes the reversing branch and returns another empty list.
                default:
                    {

                        break;
                    }
            }

            // Only "+" keeps the stored order; "-" or any other strand text reverses it. For a
            // minus-strand gene stored as exons 1, 2, 3, the caller receives 3, 2, 1, and index 0
            // is the exon with the highest ExonNumber.
            if (GeneStrand == "+")
            {
                return listGeneExons;
            }
            else
            {
                List<Exon> listExonsReverseOrder = new List<Exon>();
                for (int index = listGeneExons.Count - 1; index >= 0; index--)
                {
                    listExonsReverseOrder.Add(listGeneExons[index]);
                }
                return listExonsReverseOrder;
            }

        }


        /// <summary>
        /// Keeps only fusion groups that at least ThresholdFilter pairs support. Pairs are first
        /// split into 351 temporary bucket files by the first letters of their two gene names, so
        /// the grouping pass, which compares every pair with every other, works on one bucket at a
        /// time. Within a bucket, pairs are grouped when their chromosome pair, gene-id pair and
        /// orientation flags agree in either order. Whole groups of sufficient size are written to
        /// DestinationFile, and the Temp folder is deleted at the end.
        /// </summary>
        public static void ThresholdFilter(string UnfilteredSource, string DestinationFile, int ThresholdFilter)
        {
            string firstReadLine = "";
            string secondReadLine = "";
            string[] firstReadLineParse;
            string[] secondReadLineParse;
            string firstReadChromosome = "";
            string secondReadChromosome = "";
            string firstReadGene = "";
            string secondReadGene = "";
            bool isFirstGeneInFrontOfFirstRead = false;
            bool isFirstGeneInFrontOfSecondRead = false;
            string ChrLetter = "";
            string thisChrLetter = "";
            string thirdReadLine = "";
            string fourthReadLine = "";
            string[] thirdReadLineParse;
            string[] fourthReadLineParse;
            string thirdReadChromosome = "";
            string fourthReadChromosome = "";
            string thirdReadGene = "";
            string fourthReadGene = "";
            bool isFirstGeneInFrontOfThirdRead = false;
            bool isFirstGeneInFrontOfFourthRead = false;

            List<string> InputData = new List<string>();
            List<string> OutputData = new List<string>();
            // 351 is the number of unordered letter pairs, repeats included, from A to Z: 26 * 27
            // / 2, one bucket each.
            int iArrayLength = 351;
            // Temp sits next to DestinationFile. BuildJunctionsFromHalfMapped creates and deletes
            // a folder of the same name next to its MATCH file, so the two must not run at once on
            // files in one folder.
            string root = Directory.GetParent(DestinationFile).FullName;
            string TempPath = Path.Combine(root, @"Temp");

            Directory.CreateDirectory(TempPath);
            bool breakLoop = false;
            using (StreamWriter writerFilteredOutput = new StreamWriter(DestinationFile))
            {

                StreamWriter[] SWriterArray = new StreamWriter[iArrayLength];
                // 65 and 90 are the character codes of 'A' and 'Z', so the loops below run over
                // the capital letters.
                char LetterOne = Convert.ToChar(65);
                char LetterTwo = Convert.ToChar(65);
                string SWriterPathFilter = "";
                int positionArray = 0;
                // Files are created in row order AA..AZ, BB..BZ and so on. Because j starts at i,
                // only pairs whose first letter is not after the second exist, and the index
                // formula below relies on this order.
                for (int i = 65; i <= 90; i++)
                {
                    for (int j = i; j <= 90; j++)
                    {
                        LetterOne = Convert.ToChar(i);
                        LetterTwo = Convert.ToChar(j);
                        SWriterPathFilter = Path.Combine(TempPath, LetterOne.ToString() + LetterTwo.ToString());
                        SWriterArray[positionArray] = new StreamWriter(SWriterPathFilter);
                        positionArray = positionArray + 1;
                    }
                }
                using (StreamReader readUnfilteredInput = new StreamReader(UnfilteredSource))
                {
                    while (!readUnfilteredInput.EndOfStream)
                    {
                        firstReadLine = readUnfilteredInput.ReadLine();
                        secondReadLine = readUnfilteredInput.ReadLine();

                        firstReadLineParse = firstReadLine.Split('\t');
                        secondReadLineParse = secondReadLine.Split('\t');

                        firstReadGene = firstReadLineParse[2];
                        secondReadGene = secondReadLineParse[2];
                        // Only the first letter of each gene name, upper-cased, picks the bucket,
                        // so genes in one bucket share these letters but nothing more.
                        ChrLetter = firstReadGene.Substring(0, 1).ToUpper();
                        thisChrLetter = secondReadGene.Substring(0, 1).ToUpper();
                        // Tries each letter pair with i not after j and accepts either read order,
                        // so a pair whose genes start with C and A goes to bucket AC. A first
                        // character outside A to Z matches no bucket, so that pair is written
                        // nowhere and never reaches DestinationFile.
                        for (int i = 65; i <= 90; i++)
                        {
                            for (int j = i; j <= 90; j++)
                            {
                                if ((ChrLetter == Convert.ToChar(i).ToString() & thisChrLetter == Convert.ToChar(j).ToString()) | (ChrLetter == Convert.ToChar(j).ToString() && thisChrLetter == Convert.ToChar(i).ToString()))
                                {
                                    int ArrayPos = 0;
                                    // Adds the sizes of all earlier rows (26 for row A, 25 for row
                                    // B and so on), then the offset within the row. For i = 'B'
                                    // and j = 'D', one pass adds 26 and the offset adds 2, giving
                                    // 28, which is BD in the creation order above.
                                    for (int k = 0; k < i - 65; k++)
                                    {
                                        ArrayPos = ArrayPos + 26 - k;

                                    }
                                    ArrayPos = ArrayPos + j - i;
                                    SWriterArray[ArrayPos].WriteLine(firstReadLine);
                                    SWriterArray[ArrayPos].WriteLine(secondReadLine);
                                    // break leaves only the j loop, so the flag carries the exit
                                    // out to the i loop and is then reset for the next pair.
                                    breakLoop = true;
                                    break;
                                }

                            }
                            if (breakLoop == true)
                            {
                                breakLoop = false;
                                break;
                            }

                        }
                    }
                    // Disposing flushes and closes every bucket file before the second pass opens
                    // them for reading.
                    for (int i = 0; i < iArrayLength; i++)
                    { SWriterArray[i].Dispose(); }
                }


                string bucketLine1 = "";
                string bucketLine2 = "";
                // Visits buckets in the same order they were created, rebuilding each path from
                // its two letters.
                for (int i = 65; i <= 90; i++)
                {
                    for (int j = i; j <= 90; j++)
                    {
                        LetterOne = Convert.ToChar(i);
                        LetterTwo = Convert.ToChar(j);
                        SWriterPathFilter = Path.Combine(TempPath, LetterOne.ToString() + LetterTwo.ToString());
                        using (StreamReader readFillteredInput = new StreamReader(SWriterPathFilter))
                        {
                            // Each bucket is loaded whole into InputData, so memory use is bounded
                            // by the largest bucket rather than by the whole input.
                            InputData.Clear();
                            while (!readFillteredInput.EndOfStream)
                            {
                                bucketLine1 = readFillteredInput.ReadLine();
                                bucketLine2 = readFillteredInput.ReadLine();
                                // Drops pairs with an empty line; reading stops when the bucket
                                // ends.
                                if (bucketLine1 != "" && bucketLine2 != "")
                                {
                                    InputData.Add(bucketLine1);
                                    InputData.Add(bucketLine2);
                                }
                            }

                            // The body removes the pair at index and steps index back by 2, so
                            // each pass starts again at 0 with the next ungrouped pair as
                            // reference, until InputData is empty.
                            for (int index = 0; index < InputData.Count; index = index + 2)
                            {
                                Application.DoEvents();
                                firstReadLine = InputData[index];
                                secondReadLine = InputData[index + 1];

                                firstReadLineParse = firstReadLine.Split('\t');
                                secondReadLineParse = secondReadLine.Split('\t');
                                firstReadChromosome = firstReadLineParse[1];
                                secondReadChromosome = secondReadLineParse[1];
                                // Genes compare by id, the text before the first '_', so "ABC_1"
                                // and "ABC_2" count as the same gene for grouping.
                                firstReadGene = firstReadLineParse[2].Split('_')[0];
                                secondReadGene = secondReadLineParse[2].Split('_')[0];

                                // True when column 5 equals column 8 of the same line; this flag,
                                // not the raw columns, must agree between grouped pairs.
                                if (firstReadLineParse[5] == firstReadLineParse[8])
                                { isFirstGeneInFrontOfFirstRead = true; }
                                else { isFirstGeneInFrontOfFirstRead = false; }

                                if (secondReadLineParse[5] == secondReadLineParse[8])
                                { isFirstGeneInFrontOfSecondRead = true; }
                                else { isFirstGeneInFrontOfSecondRead = false; }

                                // The reference pair always starts its own group and leaves
                                // InputData, so it is not compared with itself below.
                                OutputData.Add(firstReadLine);
                                OutputData.Add(secondReadLine);
                                InputData.Remove(firstReadLine);
                                InputData.Remove(secondReadLine);
                                index = index - 2;

                                // Compares the reference with every remaining pair. Matches move
                                // into OutputData, and child steps back by 2 so the pair that
                                // slides into the freed place is not skipped.
                                for (int child = 0; child < InputData.Count; child = child + 2)
                                {
                                    thirdReadLine = InputData[child];
                                    thirdReadLineParse = thirdReadLine.Split('\t');
                                    fourthReadLine = InputData[child + 1];
                                    fourthReadLineParse = fourthReadLine.Split('\t');

                                    thirdReadChromosome = thirdReadLineParse[1];
                                    fourthReadChromosome = fourthReadLineParse[1];
                                    thirdReadGene = thirdReadLineParse[2].Split('_')[0];
                                    fourthReadGene = fourthReadLineParse[2].Split('_')[0];

                                    if (thirdReadLineParse[5] == thirdReadLineParse[8])
                                    { isFirstGeneInFrontOfThirdRead = true; }
                                    else { isFirstGeneInFrontOfThirdRead = false; }

                                    if (fourthReadLineParse[5] == fourthReadLineParse[8])
                                    { isFirstGeneInFrontOfFourthRead = true; }
                                    else { isFirstGeneInFrontOfFourthRead = false; }

                                    // Chromosome pairs must agree in the same or swapped read
                                    // order.
                                    if ((firstReadChromosome == thirdReadChromosome && secondReadChromosome == fourthReadChromosome) ||
                                        (firstReadChromosome == fourthReadChromosome && secondReadChromosome == thirdReadChromosome))
                                    {
                                        if ((firstReadGene == thirdReadGene && secondReadGene == fourthReadGene) ||
                                            (firstReadGene == fourthReadGene && secondReadGene == thirdReadGene))
                                        {
                                            // Orientation flags must agree in the same or swapped
                                            // pairing. This test accepts either pairing
                                            // independently of which one the chromosome and gene
                                            // tests used.
                                            if ((isFirstGeneInFrontOfFirstRead == isFirstGeneInFrontOfThirdRead && isFirstGeneInFrontOfSecondRead == isFirstGeneInFrontOfFourthRead) ||
                                                (isFirstGeneInFrontOfFirstRead == isFirstGeneInFrontOfFourthRead && isFirstGeneInFrontOfSecondRead == isFirstGeneInFrontOfThirdRead))
                                            {
                                                OutputData.Add(thirdReadLine);
                                                OutputData.Add(fourthReadLine);
                                                InputData.Remove(thirdReadLine);
                                                InputData.Remove(fourthReadLine);
                                                child = child - 2;
                                            }
                                        }
                                    }
                                }

                                // OutputData holds two lines per pair, so Count / 2 is the group
                                // size. With ThresholdFilter 3, a group of 2 pairs is dropped and
                                // a group of 3 is written whole.
                                if (OutputData.Count / 2 >= ThresholdFilter)
                                {
                                    foreach (string outputLine in OutputData)
                                    {
                                        writerFilteredOutput.WriteLine(outputLine);
                                    }
                                }
                                // Cleared after each group so the next reference starts a fresh
                                // group.
                                OutputData.Clear();
                            }
                        }
                    }
                }
            }
            // Cleanup failures are ignored, so the method finishes even if the folder cannot be
            // removed.
            try { Directory.Delete(TempPath, true); }
            catch { }

        }

        /// <summary>
        /// Keeps a pair only when each read has fewer than BasesThreshold bases whose quality, read
        /// from column 10, is below ThresholdFilter. Both reads must pass, so one poor read drops
        /// the whole pair.
        /// </summary>
        public static void RQFilter(string ExonsFile, string OutputFile, int ThresholdFilter, int BasesThreshold)
        {
            string firstReadLine = "";
            string secondReadLine = "";
            string firstReadQuality = "";
            string secondReadQuality = "";
            int iFirstBelowFilter = 0;
            int iSecondBelowFilter = 0;
            using (StreamReader readExons = new StreamReader(ExonsFile))
            using (StreamWriter writerOutput = new StreamWriter(OutputFile))
            {
                while (!readExons.EndOfStream)
                {
                    Application.DoEvents();
                    firstReadLine = readExons.ReadLine();
                    secondReadLine = readExons.ReadLine();
                    firstReadQuality = firstReadLine.Split('\t')[10];
                    secondReadQuality = secondReadLine.Split('\t')[10];
                    iFirstBelowFilter = CountHowManyNucleotidesBelowFilter(firstReadQuality, ThresholdFilter);
                    iSecondBelowFilter = CountHowManyNucleotidesBelowFilter(secondReadQuality, ThresholdFilter);
                    // Strict less-than: with BasesThreshold 1 only reads with no low-quality base
                    // pass, and 0 drops every pair.
                    if (iFirstBelowFilter < BasesThreshold && iSecondBelowFilter < BasesThreshold)
                    {
                        writerOutput.WriteLine(firstReadLine);
                        writerOutput.WriteLine(secondReadLine);
                    }
                }
            }
        }

        /// <summary>
        /// Counts the characters of ReadQuality whose character code minus 33 is below
        /// RQ_Threshold. For "II#5" with threshold 20, the values are 40, 40, 2 and 20, so only '#'
        /// counts and the result is 1. An empty string gives 0.
        /// </summary>
        private static int CountHowManyNucleotidesBelowFilter(string ReadQuality, int RQ_Threshold)
        {
            int iCount = 0;
            char thisChar;
            int iQuality = 0;
            int iLength = ReadQuality.Length;
            for (int i = 0; i < iLength; i++)
            {
                // Each one-character substring is converted to its char, whose code is then used
                // as a number.
                thisChar = Convert.ToChar(ReadQuality.Substring(i, 1));
                iQuality = Convert.ToInt32(thisChar) - 33;
                if (iQuality < RQ_Threshold) { iCount++; }
            }
            return iCount;
        }

        /// <summary>
        /// Keeps a pair only when each read's column 6 holds fewer than thisNFilter 'N' or 'n'
        /// characters. With thisNFilter 1 only sequences without any N pass, and 0 drops every
        /// pair.
        /// </summary>
        public static void NFilter(string ExonsFile, string OutputFile, int thisNFilter)
        {
            string firstSequence = "";
            string secondSequence = "";
            string firstReadLine = "";
            string secondReadLine = "";
            int iFirstNCount = 0;
            int iSecondNCount = 0;
            using (StreamReader readExons = new StreamReader(ExonsFile))
            using (StreamWriter writerOutput = new StreamWriter(OutputFile))
            {
                while (!readExons.EndOfStream)
                {
                    Application.DoEvents();
                    iFirstNCount = 0;
                    iSecondNCount = 0;
                    firstReadLine = readExons.ReadLine();
                    secondReadLine = readExons.ReadLine();
                    // Column 6 is the sequence scanned for N.
                    firstSequence = firstReadLine.Split('\t')[6];
                    secondSequence = secondReadLine.Split('\t')[6];
                    for (int i = 0; i < firstSequence.Length; i++)
                    {
                        // Upper-casing each character lets 'n' count the same as 'N'.
                        if (firstSequence.Substring(i, 1).ToUpper() == "N") { iFirstNCount++; }
                    }
                    for (int i = 0; i < secondSequence.Length; i++)
                    {
                        if (secondSequence.Substring(i, 1).ToUpper() == "N") { iSecondNCount++; }
                    }
                    if (iFirstNCount < thisNFilter && iSecondNCount < thisNFilter)
                    {
                        writerOutput.WriteLine(firstReadLine);
                        writerOutput.WriteLine(secondReadLine);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a pair only when both reads have a column 9 value of at least thisMQFilter. Column
        /// 9 must parse as a whole number, or Convert.ToInt32 throws. Unlike most of the other
        /// filters, it does not call Application.DoEvents between pairs.
        /// </summary>
        public static void MQFilter(string ExonsFile, string OutputFile, int thisMQFilter)
        {
            string firstReadLine = "";
            string secondReadLine = "";
            int iFirstQuality = 0;
            int iSecondQuality = 0;
            using (StreamReader readExons = new StreamReader(ExonsFile))
            using (StreamWriter writerOutput = new StreamWriter(OutputFile))
            {
                while (!readExons.EndOfStream)
                {
                    firstReadLine = readExons.ReadLine();
                    secondReadLine = readExons.ReadLine();
                    iFirstQuality = Convert.ToInt32(firstReadLine.Split('\t')[9]);
                    iSecondQuality = Convert.ToInt32(secondReadLine.Split('\t')[9]);
                    if (iFirstQuality >= thisMQFilter && iSecondQuality >= thisMQFilter)
                    {
                        writerOutput.WriteLine(firstReadLine);
                        writerOutput.WriteLine(secondReadLine);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a pair when the higher of the two column 9 values reaches thisMQFilter, so one
        /// well-scored read carries the pair. Values 0 and 37 with threshold 20 pass here, while
        /// MQFilter would drop them.
        /// </summary>
        public static void MQHalfMappedFilter(string ExonsFile, string OutputFile, int thisMQFilter)
        {
            string firstReadLine = "";
            string secondReadLine = "";
            int iFirstQuality = 0;
            int iSecondQuality = 0;
            using (StreamReader readExons = new StreamReader(ExonsFile))
            using (StreamWriter writerOutput = new StreamWriter(OutputFile))
            {
                while (!readExons.EndOfStream)
                {
                    Application.DoEvents();
                    firstReadLine = readExons.ReadLine();
                    secondReadLine = readExons.ReadLine();
                    iFirstQuality = Convert.ToInt32(firstReadLine.Split('\t')[9]);
                    iSecondQuality = Convert.ToInt32(secondReadLine.Split('\t')[9]);
                    // iFirstQuality is overwritten with the maximum of the two, so only that
                    // maximum is tested.
                    if (iSecondQuality > iFirstQuality) { iFirstQuality = iSecondQuality; }
                    if (iFirstQuality >= thisMQFilter)
                    {
                        writerOutput.WriteLine(firstReadLine);
                        writerOutput.WriteLine(secondReadLine);
                    }
                }
            }
        }

        /// <summary>
        /// Drops pairs whose two column 7 sequences align too well. Both sequences are cut to the
        /// same prefix length, the shorter length capped at 800 characters, and aligned with fixed
        /// scoring values. Only pairs whose relative score is below HomologyThreshold are written.
        /// </summary>
        public static void HomologyFilter(string InputFile, string OutputFile, double HomologyThreshold)
        {
            string firstExons = "";
            string secondExons = "";
            string firstReadLine = "";
            string secondReadLine = "";
            double dScore = 0;
            int iLength = 0;
            using (StreamReader readInput = new StreamReader(InputFile))
            using (StreamWriter writerOutput = new StreamWriter(OutputFile))
            {
                while (!readInput.EndOfStream)
                {
                    Application.DoEvents();
                    firstReadLine = readInput.ReadLine();
                    secondReadLine = readInput.ReadLine();
                    firstExons = firstReadLine.Split('\t')[7];
                    secondExons = secondReadLine.Split('\t')[7];
                    // Equal lengths are needed before aligning. For lengths 950 and 1200 the
                    // shorter is 950, and the cap then brings both to their first 800 characters.
                    if (firstExons.Length <= secondExons.Length) { iLength = firstExons.Length; }
                    else { iLength = secondExons.Length; }
                    if (iLength > 800) { iLength = 800; }
                    firstExons = firstExons.Substring(0, iLength);
                    secondExons = secondExons.Substring(0, iLength);
                    // The four fixed numbers follow the argument order used in
                    // BuildJunctionsFromHalfMapped, where the variables passed in these places are
                    // named indel, mismatch, match and stretch.
                    Alignment thisAlignment = new Alignment(ref firstExons, ref secondExons, -1, -2, 1, 1);
                    dScore = thisAlignment.CalculateAlignmentRelativeScore();
                    // Strict less-than: a score equal to HomologyThreshold drops the pair.
                    if (dScore < HomologyThreshold)
                    {
                        writerOutput.WriteLine(firstReadLine);
                        writerOutput.WriteLine(secondReadLine);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the frame text stored for the exon of GeneName whose sequence equals
        /// ExonSequence, ignoring case; the chromosome mapping is the same as in LoadGeneExons.
        /// When the gene is found but no exon sequence matches, it returns "5,NoFrame,0,". Callers
        /// split that on ',' into a start of 5, the type NoFrame and an offset of 0.
        /// </summary>
        private static string FindFrame(string Chromosome, string GeneName, string ExonSequence, List<Gene>[] Chrs)
        {
            Gene thisGene = new Gene();
            GeneName = GeneName.ToUpper();
            switch (Chromosome.ToUpper())
            {
                case "CHR1":
                    {
                        foreach (Gene row in Chrs[1])
                        {
                            // There is no break, so when several rows share the name the last one
                            // is kept.
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }

                        break;
                    }
                case "CHR2":
                    {
                        foreach (Gene row in Chrs[2])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR3":
                    {
                        foreach (Gene row in Chrs[3])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR4":
                    {
                        foreach (Gene row in Chrs[4])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR5":
                    {
                        foreach (Gene row in Chrs[5])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR6":
                    {
                        foreach (Gene row in Chrs[6])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR7":
                    {
                        foreach (Gene row in Chrs[7])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR8":
                    {
                        foreach (Gene row in Chrs[8])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR9":
                    {
                        foreach (Gene row in Chrs[9])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR10":
                    {
                        foreach (Gene row in Chrs[10])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR11":
                    {
                        foreach (Gene row in Chrs[11])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR12":
                    {
                        foreach (Gene row in Chrs[12])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR13":
                    {
                        foreach (Gene row in Chrs[13])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR14":
                    {
                        foreach (Gene row in Chrs[14])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR15":
                    {
                        foreach (Gene row in Chrs[15])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR16":
                    {
                        foreach (Gene row in Chrs[16])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR17":
                    {
                        foreach (Gene row in Chrs[17])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR18":
                    {
                        foreach (Gene row in Chrs[18])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR19":
                    {
                        foreach (Gene row in Chrs[19])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR20":
                    {
                        foreach (Gene row in Chrs[20])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR21":
                    {
                        foreach (Gene row in Chrs[21])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHR22":
                    {
                        foreach (Gene row in Chrs[22])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHRX":
                    {
                        foreach (Gene row in Chrs[23])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
                case "CHRY":
                    {
                        foreach (Gene row in Chrs[24])
                        {
                            if (row.GeneName.ToUpper() == GeneName)
                            {
                                thisGene = row;
                            }
                        }


                        break;
                    }
            }


            // The first exon whose sequence matches wins, and the Frame entry at the same index is
            // returned.
            for (int i = 0; i < thisGene.ExonSequence.Count; i++)
            {
                if ((thisGene.ExonSequence[i]).ToUpper() == ExonSequence.ToUpper())
                { return thisGene.Frame[i]; }
            }
            return "5,NoFrame,0,";
        }




        /// <summary>
        /// Writes one junction record: a tab-separated header line with read name, both
        /// chromosomes, both genes, the junction sequence and the match type. Elements 1, 2 and 3
        /// of AlignmentJunction follow, each on its own line, and element 0 is not written. The
        /// record ends with a newline; the caller adds a further newline between records.
        /// </summary>
        private static void WriteJunction_Data(StreamWriter writerJunction_Data, JunctionInfo listJunctionInfo)
        {
            string JunctionData = listJunctionInfo.ReadName + "\t" + listJunctionInfo.ChrStartJunction + "\t" + listJunctionInfo.GeneStartJunction
                        + "\t" + listJunctionInfo.ChrEndJunction + "\t" + listJunctionInfo.GeneEndJunction + "\t" + listJunctionInfo.ExonsJunction
                        + "\t" + listJunctionInfo.MatchType + Environment.NewLine + listJunctionInfo.AlignmentJunction[1] + Environment.NewLine
                        + listJunctionInfo.AlignmentJunction[2] + Environment.NewLine + listJunctionInfo.AlignmentJunction[3] + Environment.NewLine;
            writerJunction_Data.Write(JunctionData);
        }



        /// <summary>
        /// Runs in stages that share the BridgeData folder. First it groups MATCH pairs into fusion
        /// candidates, saves each as a binary FusionData file and lists them in BridgeReference
        /// with trimmed junction exons. Then it aligns the unmapped mate of each HALF_MAPPED pair
        /// against each candidate's exon junctions and adds winning pairs to that candidate's file.
        /// Finally it turns every candidate into junction records in Path_Data and diagram files
        /// under OutputFolder. Chrs must be laid out as LoadGeneExons expects.
        /// </summary>
        public static void BuildJunctionsFromHalfMapped(string Path_FilteredData, string Path_List, string Path_Data, string HALF_MAPPED, string MATCH,
        double HALF_MAPPED_AlignmentFilter, int iHALF_MAPPED_IndelMalus, int iHALF_MAPPED_MismatchMalus, int iHALF_MAPPED_MatchBonus, int iHALF_MAPPED_StretchBonus,
        double dHALF_MAPPED_SplitFilter, int iHALF_MAPPED_SplitCount, bool isJPMactive, int JPMdepth, string OutputFolder, List<Gene>[] Chrs)
        {
            // Reused for every bridge and junction record in the final loop, each time replaced by
            // a new JunctionInfo.
            JunctionInfo thisJunctionInfo = new JunctionInfo();
            // BridgeData lives under Path_FilteredData and holds one file per candidate plus the
            // BridgeReference index; the folder is kept after the method returns.
            string sSerializationPath = Path.Combine(Path_FilteredData, "BridgeData");
            Directory.CreateDirectory(sSerializationPath);
            string sBridgeReferencePath = Path.Combine(sSerializationPath, "BridgeReference");

            string sLineRead1 = "";
            string sLineRead2 = "";
            string[] splittedLineRead1;
            string[] splittedLineRead2;
            string ReadName = "";
            string sRead1Chr = "";
            string sMatchedChr = "";
            string sMatchedGene = "";
            string sMatchedReadStrand = "";
            string sMatchedGeneStrand = "";
            string sUnmatchedSeq = "";
            bool isMatchedFirst = false;
            string sExonSequence1 = "";
            string sExonSequence2 = "";
            string sJunctionChr1 = "";
            string sJunctionChr2 = "";
            string sJunctionGene1 = "";
            string sJunctionGene2 = "";
            bool isPlusMatchGene = false;
            int iFirstReadStart = 0;
            int iFirstReadEnd = 0;
            int iSecondReadStart = 0;
            int iSecondReadEnd = 0;
            // Bridge records carry no alignment, so they all share this array of four empty
            // strings.
            string[] emptyAlignment = new string[] { "", "", "", "" };
            // Set for each reference pair to the length of its column 6 sequence. Every exon is
            // trimmed to this length, so the junction strings are sized to a read sequence.
            int iImportFilter = 0;

            // Opened in append mode, so records are added after anything already in Path_Data. The
            // finally block disposes it on every exit path.
            StreamWriter JunctionsWriter = new StreamWriter(Path_Data, true);
            try
            {
                List<string> bucketLines = new List<string>();
                // Temp sits next to MATCH and is deleted once the first stage is done.
                string root = Directory.GetParent(MATCH).FullName;
                string TempPath = Path.Combine(root, @"Temp");
                Directory.CreateDirectory(TempPath);
                // Same 351 letter-pair buckets and index formula as ThresholdFilter, here filled
                // from MATCH so that candidate grouping compares pairs within one bucket only.
                StreamWriter[] SWriterArray = new StreamWriter[351];
                char LetterOne = Convert.ToChar(65);
                char LetterTwo = Convert.ToChar(65);
                string SWriterPathFilter = "";
                int positionArray = 0;
                for (int i = 65; i <= 90; i++)
                {
                    for (int j = i; j <= 90; j++)
                    {
                        LetterOne = Convert.ToChar(i);
                        LetterTwo = Convert.ToChar(j);
                        SWriterPathFilter = Path.Combine(TempPath, LetterOne.ToString() + LetterTwo.ToString());
                        SWriterArray[positionArray] = new StreamWriter(SWriterPathFilter);
                        positionArray = positionArray + 1;
                    }
                }
                bool breakLoop = false;
                using (StreamReader readSortedMatch = new StreamReader(MATCH))
                {
                    while (!readSortedMatch.EndOfStream)
                    {
                        string thisLineRead1 = readSortedMatch.ReadLine();
                        string thisLineRead2 = readSortedMatch.ReadLine();
                        string sFirstReadSort = thisLineRead1.Split('\t')[2];
                        string sSecondReadSort = thisLineRead2.Split('\t')[2];
                        // A first character outside A to Z matches no bucket, so such pairs take
                        // no part in candidate building.
                        string ChrLetter = sFirstReadSort.Substring(0, 1).ToUpper();
                        string thisChrLetter = sSecondReadSort.Substring(0, 1).ToUpper();
                        for (int i = 65; i <= 90; i++)
                        {
                            for (int j = i; j <= 90; j++)
                            {
                                if ((ChrLetter == Convert.ToChar(i).ToString() & thisChrLetter == Convert.ToChar(j).ToString()) | (ChrLetter == Convert.ToChar(j).ToString() && thisChrLetter == Convert.ToChar(i).ToString()))
                                {
                                    int ArrayPos = 0;
                                    for (int k = 0; k < i - 65; k++)
                                    {
                                        ArrayPos = ArrayPos + 26 - k;

                                    }
                                    ArrayPos = ArrayPos + j - i;
                                    SWriterArray[ArrayPos].WriteLine(thisLineRead1);
                                    SWriterArray[ArrayPos].WriteLine(thisLineRead2);
                                    breakLoop = true;
                                    break;
                                }

                            }
                            if (breakLoop == true)
                            {
                                breakLoop = false;
                                break;
                            }

                        }
                    }
                }
                // Every writer is closed, flushing its content, before the buckets are read back.
                positionArray = 0;
                for (int i = 65; i <= 90; i++)
                {
                    for (int j = i; j <= 90; j++)
                    {
                        SWriterArray[positionArray].Dispose();
                        positionArray = positionArray + 1;
                    }
                }
                // BridgeReference is opened for append, so lines from an earlier run into the same
                // folder stay and are read back with the new ones in the second stage.
                using (StreamWriter thisWriter = new StreamWriter(sBridgeReferencePath, true))
                {

                    for (int i = 65; i <= 90; i++)
                    {
                        for (int j = i; j <= 90; j++)
                        {
                            LetterOne = Convert.ToChar(i);
                            LetterTwo = Convert.ToChar(j);
                            SWriterPathFilter = Path.Combine(TempPath, LetterOne.ToString() + LetterTwo.ToString());

                            // The whole bucket is loaded into bucketLines, which is cleared once
                            // the bucket is done.
                            using (StreamReader reader = new StreamReader(SWriterPathFilter))
                            {
                                while (!reader.EndOfStream)
                                {
                                    Application.DoEvents();
                                    bucketLines.Add(reader.ReadLine());
                                }
                            }

                            // index stays at 0: it is stepped back by 2 below, and each reference
                            // pair is removed either by the overlap test or by the child loop,
                            // where it always matches itself. The loop ends when the bucket is
                            // empty.
                            for (int index = 0; index < bucketLines.Count; index = index + 2)
                            {
                                Application.DoEvents();
                                List<string> upstreamCollected = new List<string>();
                                List<string> downstreamCollected = new List<string>();
                                List<string> bridgeReads = new List<string>();
                                List<string> junctionReads = new List<string>();
                                List<double> alignmentScores = new List<double>();
                                List<string[]> junctionAlignments = new List<string[]>();
                                List<string> exonsUpstream = new List<String>();
                                // ExonsUpstream and ExonsDownstream start with one empty slot so
                                // that slot 0 can be assigned below. If no collected exon matches
                                // a gene exon, slot 0 stays empty.
                                exonsUpstream.Add("");
                                List<string> exonsDownstream = new List<String>();
                                exonsDownstream.Add("");
                                // A fresh FusionData is built for every reference pair, with lists
                                // made in this iteration, so no candidate shares lists with
                                // another.
                                FusionData MatchReference = new FusionData("", "", "", "", exonsUpstream, exonsDownstream, "", "", "", "", false, false, bridgeReads, junctionReads,
                                    alignmentScores, junctionAlignments);

                                string sMatchReferenceLineRead1 = bucketLines[index];
                                string sMatchReferenceLineRead2 = bucketLines[index + 1];
                                // Undoes the step of the for loop so the next pass reads index 0
                                // again.
                                index = index - 2;
                                string[] referenceFirstReadParse = sMatchReferenceLineRead1.Split('\t');
                                string[] referenceSecondReadParse = sMatchReferenceLineRead2.Split('\t');
                                // Column 6 of the reference's first read gives the trim length for
                                // this candidate's exons.
                                iImportFilter = referenceFirstReadParse[6].Length;
                                string sMatchReference_GeneChr1 = referenceFirstReadParse[1];
                                string sMatchReference_GeneChr2 = referenceSecondReadParse[1];
                                string sMatchReference_Gene1 = referenceFirstReadParse[2];
                                string sMatchReference_Gene2 = referenceSecondReadParse[2];
                                string sMatchReference_MatchOrder1 = referenceFirstReadParse[8];
                                string sMatchReference_MatchOrder2 = referenceSecondReadParse[8];
                                string sMatchReference_GeneOrder1 = referenceFirstReadParse[5];
                                string sMatchReference_GeneOrder2 = referenceSecondReadParse[5];
                                bool _Match1 = false;
                                bool _Match2 = false;
                                // Each _Match flag is true when column 8 equals column 5 on that
                                // read. The two flags together select which branch below decides
                                // the junction direction.
                                if (sMatchReference_MatchOrder1 == sMatchReference_GeneOrder1)
                                { _Match1 = true; }
                                else { _Match1 = false; }

                                if (sMatchReference_MatchOrder2 == sMatchReference_GeneOrder2)
                                { _Match2 = true; }
                                else { _Match2 = false; }

                                // Exon lists come back in strand order from LoadGeneExons, which
                                // the index comparisons below depend on.
                                List<Exon> exonMatch_1 = LoadGeneExons(sMatchReference_GeneChr1, sMatchReference_Gene1, Chrs);
                                List<Exon> exonMatch_2 = LoadGeneExons(sMatchReference_GeneChr2, sMatchReference_Gene2, Chrs);
                                // The reference is checked for overlapping genes only when both
                                // flags agree and both genes sit on one chromosome.
                                if (_Match1 == _Match2)
                                {
                                    if (sMatchReference_GeneChr1 == sMatchReference_GeneChr2)
                                    {
                                        // Each span runs from the first exon's start to the last
                                        // exon's end in strand order. Math.Min and Math.Max put
                                        // the two ends in numeric order whatever the strand.
                                        int iFirstExonStart = Math.Min((exonMatch_1[0]).ExonStart, (exonMatch_1[exonMatch_1.Count - 1]).ExonEnd);
                                        int iFirstExonEnd = Math.Max((exonMatch_1[0]).ExonStart, (exonMatch_1[exonMatch_1.Count - 1]).ExonEnd);
                                        int iSecondExonStart = Math.Min((exonMatch_2[0]).ExonStart, (exonMatch_2[exonMatch_2.Count - 1]).ExonEnd);
                                        int iSecondExonEnd = Math.Max((exonMatch_2[0]).ExonStart, (exonMatch_2[exonMatch_2.Count - 1]).ExonEnd);

                                        // The inequalities are strict. With gene 1 spanning 1000
                                        // to 5000, gene 2 from 4000 to 9000 has its start inside
                                        // and is dropped, while gene 2 starting exactly at 5000 is
                                        // kept.
                                        if ((iSecondExonStart > iFirstExonStart & iSecondExonStart < iFirstExonEnd) |
                                    (iSecondExonEnd > iFirstExonStart & iSecondExonEnd < iFirstExonEnd))
                                        {
                                            // Only the reference pair is removed. continue skips
                                            // building a candidate, and the next pair becomes the
                                            // reference with index still 0.
                                            bucketLines.Remove(sMatchReferenceLineRead1);
                                            bucketLines.Remove(sMatchReferenceLineRead2);
                                            continue;
                                        }
                                    }
                                }

                                MatchReference.Chromosome1 = sMatchReference_GeneChr1;
                                MatchReference.Chromosome2 = sMatchReference_GeneChr2;
                                MatchReference.Gene1 = sMatchReference_Gene1;
                                MatchReference.Gene2 = sMatchReference_Gene2;
                                MatchReference.isGene1First = _Match1;
                                MatchReference.isGene2First = _Match2;

                                // Gathers every pair in the bucket that describes the same fusion
                                // and moves it into BridgeReads. child steps back by 2 after a
                                // removal, so the next pair, now in the same place, is still
                                // examined.
                                for (int child = 0; child < bucketLines.Count; child = child + 2)
                                {
                                    Application.DoEvents();
                                    string sMatchReferenceLineRead3 = bucketLines[child];
                                    string sMatchReferenceLineRead4 = bucketLines[child + 1];

                                    string[] sMatchReferenceLineParse3 = sMatchReferenceLineRead3.Split('\t');
                                    string[] sMatchReferenceLineParse4 = sMatchReferenceLineRead4.Split('\t');

                                    string sChildChr1 = sMatchReferenceLineParse3[1];
                                    string sChildChr2 = sMatchReferenceLineParse4[1];
                                    string sChildGene1 = sMatchReferenceLineParse3[2];
                                    string sChildGene2 = sMatchReferenceLineParse4[2];
                                    string sMatchReferenceExons1 = sMatchReferenceLineParse3[7];
                                    string sMatchReferenceExons2 = sMatchReferenceLineParse4[7];
                                    string sChildMatchOrder1 = sMatchReferenceLineParse3[8];
                                    string sChildMatchOrder2 = sMatchReferenceLineParse4[8];
                                    string sChildGeneOrder1 = sMatchReferenceLineParse3[5];
                                    string sChildGeneOrder2 = sMatchReferenceLineParse4[5];

                                    bool isUpstreamRight = false;
                                    bool isDowntreamRight = false;

                                    // Same orientation as the reference: genes, chromosomes,
                                    // column 8 and column 5 are equal read for read, so the first
                                    // read's column 7 exon belongs to gene 1.
                                    if (sChildGene1 == sMatchReference_Gene1 && sChildGene2 == sMatchReference_Gene2 &&
                                        sChildChr1 == sMatchReference_GeneChr1 && sChildChr2 == sMatchReference_GeneChr2 &&
                                        sChildMatchOrder1 == sMatchReference_MatchOrder1 && sChildMatchOrder2 == sMatchReference_MatchOrder2 &&
                                        sChildGeneOrder1 == sMatchReference_GeneOrder1 && sChildGeneOrder2 == sMatchReference_GeneOrder2)
                                    {
                                        // Distinct exon sequences are kept in first-seen order;
                                        // repeats are not added twice.
                                        isUpstreamRight = FindExonInList(upstreamCollected, sMatchReferenceExons1);
                                        if (isUpstreamRight == false) { upstreamCollected.Add(sMatchReferenceExons1); }

                                        isDowntreamRight = FindExonInList(downstreamCollected, sMatchReferenceExons2);
                                        if (isDowntreamRight == false) { downstreamCollected.Add(sMatchReferenceExons2); }
                                        MatchReference.BridgeReads.Add(sMatchReferenceLineRead3);
                                        MatchReference.BridgeReads.Add(sMatchReferenceLineRead4);
                                        bucketLines.Remove(sMatchReferenceLineRead3);
                                        bucketLines.Remove(sMatchReferenceLineRead4);
                                        child = child - 2;

                                    }
                                    // Mirrored orientation: the reads appear in the opposite
                                    // order, so the exon columns are swapped before collecting,
                                    // keeping gene 1 exons in upstreamCollected.
                                    if (sChildGene1 == sMatchReference_Gene2 && sChildGene2 == sMatchReference_Gene1 &&
                                        sChildChr1 == sMatchReference_GeneChr2 && sChildChr2 == sMatchReference_GeneChr1 &&
                                        sChildMatchOrder1 == sMatchReference_MatchOrder2 && sChildMatchOrder2 == sMatchReference_MatchOrder1 &&
                                        sChildGeneOrder1 == sMatchReference_GeneOrder2 && sChildGeneOrder2 == sMatchReference_GeneOrder1)
                                    {
                                        isUpstreamRight = FindExonInList(upstreamCollected, sMatchReferenceExons2);
                                        if (isUpstreamRight == false) { upstreamCollected.Add(sMatchReferenceExons2); }

                                        isDowntreamRight = FindExonInList(downstreamCollected, sMatchReferenceExons1);
                                        if (isDowntreamRight == false) { downstreamCollected.Add(sMatchReferenceExons1); }
                                        MatchReference.BridgeReads.Add(sMatchReferenceLineRead3);
                                        MatchReference.BridgeReads.Add(sMatchReferenceLineRead4);
                                        bucketLines.Remove(sMatchReferenceLineRead3);
                                        bucketLines.Remove(sMatchReferenceLineRead4);
                                        child = child - 2;
                                    }

                                }

                                // Indexes of the junction exons in exonMatch_1 and exonMatch_2.
                                // They stay 0 when no collected exon matches, and the JPM
                                // neighbours below are then taken around index 0.
                                int Junction1 = 0;
                                int Junction2 = 0;
                                // Gene 1 is upstream here: slot 0 of ExonsUpstream gets gene 1's
                                // junction exon, and slot 0 of ExonsDownstream gets gene 2's.
                                if (_Match1 == true & _Match2 == false)
                                {
                                    MatchReference.AlternativeExonUpstream = "";
                                    MatchReference.AlternativeExonDownstream = "";
                                    // The outer loop keeps going after the inner break, so the
                                    // last write wins and slot 0 ends as the collected gene 1 exon
                                    // with the highest index. With gene 1 exons e0 to e5 and e1
                                    // and e3 collected, slot 0 is e3 and Junction1 is 3.
                                    for (int iCont = 0; iCont < exonMatch_1.Count; iCont++)
                                    {
                                        for (int iCont1 = 0; iCont1 < upstreamCollected.Count; iCont1++)
                                        {
                                            if (upstreamCollected[iCont1] == exonMatch_1[iCont].Sequence)
                                            {
                                                MatchReference.ExonsUpstream[0] = exonMatch_1[iCont].Sequence;
                                                Junction1 = iCont;
                                                break;
                                            }
                                        }
                                    }
                                    // Walking gene 2 backwards makes the last write the collected
                                    // exon with the lowest index, the earliest collected exon of
                                    // the downstream gene.
                                    for (int iCont = (exonMatch_2.Count - 1); iCont >= 0; iCont--)
                                    {
                                        for (int iCont1 = 0; iCont1 < downstreamCollected.Count; iCont1++)
                                        {
                                            if (downstreamCollected[iCont1] == exonMatch_2[iCont].Sequence)
                                            {
                                                MatchReference.ExonsDownstream[0] = exonMatch_2[iCont].Sequence;
                                                Junction2 = iCont;
                                                break;
                                            }
                                        }
                                    }
                                    // Adds neighbouring exons as extra junction options. First
                                    // come the exon before the upstream junction and the one after
                                    // the downstream junction, then up to JPMdepth exons after
                                    // Junction1 and before Junction2. With 10 gene 1 exons,
                                    // Junction1 4 and JPMdepth 2, upstream becomes e4, e3, e5, e6.
                                    // With 6 gene 2 exons and Junction2 1, downstream becomes f1,
                                    // f2, f0, since index -1 stops the loop.
                                    if (isJPMactive == true)
                                    {
                                        if (Junction1 > 0) { MatchReference.ExonsUpstream.Add(exonMatch_1[Junction1 - 1].Sequence); }
                                        if (Junction2 < exonMatch_2.Count - 1) { MatchReference.ExonsDownstream.Add(exonMatch_2[Junction2 + 1].Sequence); }


                                        for (int iCont = 1; iCont <= JPMdepth; iCont++)
                                        {
                                            if (exonMatch_1.Count <= Junction1 + iCont) { break; }
                                            MatchReference.ExonsUpstream.Add(exonMatch_1[Junction1 + iCont].Sequence);
                                        }
                                        for (int iCont = 1; iCont <= JPMdepth; iCont++)
                                        {
                                            if (Junction2 - iCont < 0) { break; }
                                            MatchReference.ExonsDownstream.Add(exonMatch_2[Junction2 - iCont].Sequence);
                                        }
                                    }
                                }

                                // Mirror of the branch above with gene 2 upstream. Gene 2's
                                // highest-index collected exon fills ExonsUpstream[0], gene 1's
                                // lowest-index one fills ExonsDownstream[0], and neighbours are
                                // added the same way with the genes exchanged. upstreamCollected
                                // holds gene 1 exons, which here feed the downstream side.
                                if (_Match1 == false)
                                {
                                    if (_Match2 == true)
                                    {
                                        MatchReference.AlternativeExonUpstream = "";
                                        MatchReference.AlternativeExonDownstream = "";
                                        for (int iCont = (exonMatch_1.Count - 1); iCont >= 0; iCont--)
                                        {
                                            for (int iCont1 = 0; iCont1 < upstreamCollected.Count; iCont1++)
                                            {
                                                if (upstreamCollected[iCont1] == exonMatch_1[iCont].Sequence)
                                                {
                                                    MatchReference.ExonsDownstream[0] = exonMatch_1[iCont].Sequence;
                                                    Junction1 = iCont;
                                                    break;
                                                }

                                            }

                                        }
                                        for (int iCont = 0; iCont < exonMatch_2.Count; iCont++)
                                        {
                                            for (int iCont1 = 0; iCont1 < downstreamCollected.Count; iCont1++)
                                            {

                                                if (downstreamCollected[iCont1] == exonMatch_2[iCont].Sequence)
                                                {
                                                    MatchReference.ExonsUpstream[0] = exonMatch_2[iCont].Sequence;
                                                    Junction2 = iCont;
                                                    break;
                                                }
                                            }
                                        }
                                        if (isJPMactive == true)
                                        {
                                            if (Junction1 < exonMatch_1.Count - 1) { MatchReference.ExonsDownstream.Add(exonMatch_1[Junction1 + 1].Sequence); }
                                            if (Junction2 > 0) { MatchReference.ExonsUpstream.Add(exonMatch_2[Junction2 - 1].Sequence); }

                                            for (int iCont = 1; iCont <= JPMdepth; iCont++)
                                            {
                                                if (Junction1 - iCont < 0) { break; }
                                                MatchReference.ExonsDownstream.Add(exonMatch_1[Junction1 - iCont].Sequence);
                                            }
                                            for (int iCont = 1; iCont <= JPMdepth; iCont++)
                                            {
                                                if (exonMatch_2.Count <= Junction2 + iCont) { break; }
                                                MatchReference.ExonsUpstream.Add(exonMatch_2[Junction2 + iCont].Sequence);
                                            }
                                        }
                                    }
                                }

                                // When both flags agree, the direction is open. Gene 1 upstream of
                                // gene 2 goes into slot 0, and the reverse assignment, gene 2's
                                // highest-index collected exon upstream of gene 1's lowest-index
                                // one, goes into the Alternative fields. No JPM neighbours are
                                // added in this case.
                                if (_Match1 == _Match2)
                                {
                                    for (int iCont = 0; iCont < exonMatch_1.Count; iCont++)
                                    {
                                        for (int iCont1 = 0; iCont1 < upstreamCollected.Count; iCont1++)
                                        {
                                            if (upstreamCollected[iCont1] == exonMatch_1[iCont].Sequence)
                                            {
                                                MatchReference.ExonsUpstream[0] = upstreamCollected[iCont1];
                                                break;

                                            }


                                        }


                                    }


                                    for (int iCont = (exonMatch_2.Count - 1); iCont >= 0; iCont--)
                                    {
                                        for (int iCont1 = 0; iCont1 < downstreamCollected.Count; iCont1++)
                                        {

                                            if (downstreamCollected[iCont1] == exonMatch_2[iCont].Sequence)
                                            {
                                                MatchReference.ExonsDownstream[0] = downstreamCollected[iCont1];
                                                break;
                                            }
                                        }
                                    }
                                    // Gene 1's lowest-index collected exon becomes the downstream
                                    // exon of the reverse assignment.
                                    for (int iCont = (exonMatch_1.Count - 1); iCont >= 0; iCont--)
                                    {
                                        for (int iCont1 = 0; iCont1 < upstreamCollected.Count; iCont1++)
                                        {

                                            if (upstreamCollected[iCont1] == exonMatch_1[iCont].Sequence)
                                            {
                                                MatchReference.AlternativeExonDownstream = upstreamCollected[iCont1];
                                                break;
                                            }

                                        }

                                    }
                                    // Gene 2's highest-index collected exon becomes the upstream
                                    // exon of the reverse assignment; the forward loop's last
                                    // write wins.
                                    for (int iCont = 0; iCont < exonMatch_2.Count; iCont++)
                                    {
                                        for (int iCont1 = 0; iCont1 < downstreamCollected.Count; iCont1++)
                                        {

                                            if (downstreamCollected[iCont1] == exonMatch_2[iCont].Sequence)
                                            {
                                                MatchReference.AlternativeExonUpstream = downstreamCollected[iCont1];
                                                break;
                                            }
                                        }
                                    }
                                }


                                // The collected lists are per candidate and are emptied before the
                                // file is written.
                                upstreamCollected.Clear();
                                downstreamCollected.Clear();
                                // Finds the first unused number. If files A#B#1 and A#B#2 already
                                // exist, this candidate is saved as A#B#3, so repeated gene pairs
                                // or earlier runs never overwrite a file.
                                int iResult = 1;
                                string sFileNameShort = MatchReference.Gene1 + "#" + MatchReference.Gene2;
                                string sFileName = Path.Combine(sSerializationPath, sFileNameShort + "#" + iResult.ToString(CultureInfo.InvariantCulture));
                                while (File.Exists(sFileName))
                                {

                                    iResult++;
                                    sFileName = Path.Combine(sSerializationPath, sFileNameShort + "#" + iResult.ToString(CultureInfo.InvariantCulture));
                                }
                                // The short name, without the folder, goes into column 6 of
                                // BridgeReference and is joined back to sSerializationPath in the
                                // second stage.
                                sFileNameShort = sFileNameShort + "#" + iResult.ToString(CultureInfo.InvariantCulture);

                                // The file holds full exon sequences and all bridge reads; only
                                // the BridgeReference line uses the trimmed copies built below.
                                IFormatter formatter = new BinaryFormatter();
                                using (Stream stream = new FileStream(sFileName, FileMode.Create))
                                {
                                    formatter.Serialize(stream, MatchReference);

                                }
                                formatter = null;
                                int iSplitLength = 0;
                                List<string> UpstreamExonsSplit = new List<string>();
                                List<string> DownstreamExonsSplit = new List<string>();
                                string _UpstreamAlt = "";
                                string _DownstreamAlt = "";
                                // Keeps the last iImportFilter characters of each upstream exon,
                                // the end that meets the junction. With iImportFilter 50, an exon
                                // of 120 characters keeps characters 70 to 119, and a shorter exon
                                // stays whole.
                                for (int iCont = 0; iCont < MatchReference.ExonsUpstream.Count; iCont++)
                                {
                                    if (MatchReference.ExonsUpstream[iCont].Length > iImportFilter)
                                    {
                                        UpstreamExonsSplit.Add(MatchReference.ExonsUpstream[iCont].Substring(MatchReference.ExonsUpstream[iCont].Length - iImportFilter, iImportFilter));
                                    }
                                    else
                                    {
                                        UpstreamExonsSplit.Add(MatchReference.ExonsUpstream[iCont]);
                                    }
                                }
                                // Builds one trimmed downstream entry per ExonsDownstream entry,
                                // in the same order, so an index into the split list is also an
                                // index into ExonsDownstream.
                                for (int iCont = 0; iCont < MatchReference.ExonsDownstream.Count; iCont++)
                                {
                                    string sFrameChr = "";
                                    string sFrameGene = "";
                                    // The frame lookup uses gene 2 when isGene1First is true and
                                    // gene 1 otherwise.
                                    if (MatchReference.isGene1First == true)
                                    { sFrameChr = MatchReference.Chromosome2; sFrameGene = MatchReference.Gene2; }
                                    else
                                    { sFrameChr = MatchReference.Chromosome1; sFrameGene = MatchReference.Gene1; }


                                    string sFrame = FindFrame(sFrameChr, sFrameGene, MatchReference.ExonsDownstream[iCont], Chrs);
                                    string[] sFrameArray = sFrame.Split(',');
                                    string sExon = "";
                                    // For a "3'" frame, the number of characters given in field 2
                                    // is cut from the front of the exon before trimming, so a
                                    // frame "0,3',2" drops the first 2 characters.
                                    if (sFrameArray[1] == "3'")
                                    {
                                        int iNumberOfLetters = Convert.ToInt32(sFrameArray[2]);
                                        sExon = MatchReference.ExonsDownstream[iCont].Substring(iNumberOfLetters);

                                    }
                                    else
                                    {
                                        sExon = MatchReference.ExonsDownstream[iCont];

                                    }

                                    // Keeps the first iImportFilter characters, the end that
                                    // follows the junction; shorter exons stay whole.
                                    if (sExon.Length >= iImportFilter)
                                    {
                                        DownstreamExonsSplit.Add(sExon.Substring(0, iImportFilter));
                                    }
                                    else
                                    {
                                        DownstreamExonsSplit.Add(sExon);
                                    }



                                }

                                // Trims the reverse-assignment exons the same way, to the shorter
                                // of their two lengths capped at iImportFilter. Lengths 80 and 30
                                // with iImportFilter 50 give 30: the last 30 characters of the
                                // upstream and the first 30 of the downstream.
                                if (MatchReference.AlternativeExonUpstream != "")
                                {
                                    if (MatchReference.AlternativeExonUpstream.Length > MatchReference.AlternativeExonDownstream.Length)
                                    {
                                        iSplitLength = MatchReference.AlternativeExonDownstream.Length;
                                    }
                                    else
                                    {
                                        iSplitLength = MatchReference.AlternativeExonUpstream.Length;
                                    }
                                    if (iSplitLength > iImportFilter)
                                    {
                                        iSplitLength = iImportFilter;
                                    }


                                    _UpstreamAlt = (MatchReference.AlternativeExonUpstream).Substring(MatchReference.AlternativeExonUpstream.Length - iSplitLength, iSplitLength);
                                    _DownstreamAlt = (MatchReference.AlternativeExonDownstream).Substring(0, iSplitLength);
                                }
                                StringBuilder listToSerializationData = new StringBuilder();
                                // Empty alternatives, including one cut to a zero split length,
                                // are written as the text NULL, which the second stage tests to
                                // skip the alternative.
                                if (_UpstreamAlt == "")
                                {
                                    _UpstreamAlt = "NULL";
                                    _DownstreamAlt = "NULL";
                                }

                                string sUpstreamExonsJoined = "";
                                string sDownstreamExonsJoined = "";
                                // Exons are joined with '/' in list order. Empty entries keep
                                // their place, so splitting on '/' later gives back the same count
                                // and order.
                                for (int iCont = 0; iCont < UpstreamExonsSplit.Count; iCont++)
                                {
                                    if (iCont == 0) { sUpstreamExonsJoined = UpstreamExonsSplit[iCont]; }
                                    else
                                    {
                                        sUpstreamExonsJoined = sUpstreamExonsJoined + "/" + UpstreamExonsSplit[iCont];
                                    }

                                }
                                for (int iCont = 0; iCont < DownstreamExonsSplit.Count; iCont++)
                                {
                                    if (iCont == 0) { sDownstreamExonsJoined = DownstreamExonsSplit[iCont]; }
                                    else
                                    {
                                        sDownstreamExonsJoined = sDownstreamExonsJoined + "/" + DownstreamExonsSplit[iCont];
                                    }
                                }
                                // Eleven tab-separated columns: both chromosomes, both genes, the
                                // two flags as True or False, the file short name, the joined
                                // upstream and downstream exons and the two alternatives. The
                                // second stage reads columns 0 to 10 by these positions.
                                listToSerializationData.Append(MatchReference.Chromosome1 + "\t" + MatchReference.Chromosome2 + "\t" + MatchReference.Gene1 + "\t" + MatchReference.Gene2 +
                                    "\t" + MatchReference.isGene1First.ToString() + "\t" + MatchReference.isGene2First.ToString()
                                     + "\t" + sFileNameShort + "\t" + sUpstreamExonsJoined + "\t" + sDownstreamExonsJoined + "\t" + _UpstreamAlt + "\t" + _DownstreamAlt);

                                thisWriter.WriteLine(listToSerializationData.ToString());
                                listToSerializationData.Clear();
                                // Cleared only after serialization, so the saved file keeps the
                                // bridge reads.
                                MatchReference.BridgeReads.Clear();
                            }
                            // Empties the list before the next bucket is read into it.
                            bucketLines.Clear();



                        }
                    }
                }
                try { Directory.Delete(TempPath, true); }
                catch { }

                // Index of all candidates, one split line each, only read by the parallel loop
                // below apart from serving as its lock object.
                List<string[]> listSerializationReport = new List<string[]>();

                using (StreamReader readerBridgeReference = new StreamReader(sBridgeReferencePath))
                {
                    while (!readerBridgeReference.EndOfStream)
                    {
                        string sReferenceLine = readerBridgeReference.ReadLine();
                        // Skips blank lines so every entry has the full column layout.
                        if (sReferenceLine != "")
                        { listSerializationReport.Add(sReferenceLine.Split('\t')); }
                    }
                }

                // Second stage: each HALF_MAPPED pair has one mapped read and one read whose
                // column 1 is "*".
                using (StreamReader readerHalfMapped = new StreamReader(HALF_MAPPED))
                {
                    while (!readerHalfMapped.EndOfStream)
                    {
                        Application.DoEvents();

                        sLineRead1 = readerHalfMapped.ReadLine();
                        sLineRead2 = readerHalfMapped.ReadLine();
                        splittedLineRead1 = sLineRead1.Split('\t');
                        splittedLineRead2 = sLineRead2.Split('\t');
                        sRead1Chr = splittedLineRead1[1];
                        // Whichever read has "*" in column 1 supplies the sequence to place; the
                        // other read supplies chromosome, gene, column 8 and column 5.
                        if (sRead1Chr == "*")
                        {
                            sUnmatchedSeq = splittedLineRead1[6];
                            sMatchedChr = splittedLineRead2[1];
                            sMatchedGene = splittedLineRead2[2];
                            sMatchedReadStrand = splittedLineRead2[8];
                            sMatchedGeneStrand = splittedLineRead2[5];
                        }
                        else
                        {
                            sUnmatchedSeq = splittedLineRead2[6];
                            sMatchedChr = splittedLineRead1[1];
                            sMatchedGene = splittedLineRead1[2];
                            sMatchedReadStrand = splittedLineRead1[8];
                            sMatchedGeneStrand = splittedLineRead1[5];
                        }

                        // Same flag test as the _Match flags in the first stage, so it can be
                        // compared with columns 4 and 5 of BridgeReference.
                        if (sMatchedReadStrand == sMatchedGeneStrand)
                        {
                            isMatchedFirst = true;
                        }
                        else { isMatchedFirst = false; }
                        // isPlusMatchGene is declared outside the loop, so a strand text other
                        // than "+" or "-" leaves it as the previous pair set it.
                        if (sMatchedGeneStrand == "+")
                        {
                            isPlusMatchGene = true;
                        }
                        if (sMatchedGeneStrand == "-")
                        {
                            isPlusMatchGene = false;
                        }

                        // On a "+" gene the unmapped sequence is turned into its reverse
                        // complement before aligning; on "-" it is used as read.
                        if (isPlusMatchGene == true)
                        {
                            sUnmatchedSeq = ReverseComplement(sUnmatchedSeq);
                        }

                        // The lambda only reads the per-pair variables above, which stay fixed
                        // because Parallel.For returns only after all its iterations. Each
                        // iteration makes its own lists and alignments.
                        Parallel.For(0, listSerializationReport.Count, (int iCiclo, ParallelLoopState loopState) =>
                        {
                            // && binds tighter than ||, so this is two grouped tests. Either the
                            // mapped read matches the candidate's gene 1 with chromosome 1 and
                            // flag column 4, or it matches gene 2 with chromosome 2 and flag
                            // column 5.
                            if (listSerializationReport[iCiclo][2] == sMatchedGene && listSerializationReport[iCiclo][0] == sMatchedChr &&
                                Convert.ToBoolean(listSerializationReport[iCiclo][4]) == isMatchedFirst ||
                                listSerializationReport[iCiclo][3] == sMatchedGene && listSerializationReport[iCiclo][1] == sMatchedChr &&
                                Convert.ToBoolean(listSerializationReport[iCiclo][5]) == isMatchedFirst)
                            {
                                string[] upstreamExons = listSerializationReport[iCiclo][7].Split('/');
                                string[] downstreamExons = listSerializationReport[iCiclo][8].Split('/');
                                // All upstream-by-downstream combinations, in the row order that
                                // the index decoding below relies on.
                                List<string> exonJunctions = GenerateExonJunctions(upstreamExons, downstreamExons);
                                string sAltUpstream = "";
                                string sAltDownstream = "";
                                string sAltJunction = "";
                                if (listSerializationReport[iCiclo][9] != "NULL")
                                {
                                    sAltUpstream = listSerializationReport[iCiclo][9];
                                    sAltDownstream = listSerializationReport[iCiclo][10];
                                    // Lower case marks the upstream part of the alternative
                                    // junction; the mark is lost when the string is upper-cased
                                    // for aligning.
                                    sAltJunction = sAltUpstream.ToLower() + sAltDownstream.ToUpper();
                                }

                                int iMaxReadScoreIndex = 0;
                                double dMaxReadScore = 0;
                                string sAltJunctionUpper = "";
                                double dAltScore = 0;
                                double dSplitScore = 0;
                                string sUnmatchedUpper = sUnmatchedSeq.ToUpper();
                                string[] bestAlignment = new string[] { "", "", "" };
                                string sAlignmentMiddle = "";

                                // Aligns every junction against the upper-cased unmapped sequence
                                // and keeps the best relative score. A score must be strictly
                                // greater than the best so far, so ties keep the earliest
                                // junction. If every score is 0, the index stays 0 with an empty
                                // bestAlignment.
                                for (int iCont1 = 0; iCont1 < exonJunctions.Count; iCont1++)
                                {
                                    string sJunctionUpper = exonJunctions[iCont1].ToUpper();
                                    Alignment thisAlignment = new Alignment(ref sJunctionUpper, ref sUnmatchedUpper, iHALF_MAPPED_IndelMalus,
                                        iHALF_MAPPED_MismatchMalus, iHALF_MAPPED_MatchBonus, iHALF_MAPPED_StretchBonus);
                                    // Element 2 of the result is the middle line, passed to the
                                    // score here and later to CalculateAlignmentScore.
                                    string[] thisAlignmentResult = thisAlignment.GetAlignment();
                                    sAlignmentMiddle = thisAlignmentResult[2];
                                    double dThisScore = thisAlignment.CalculateAlignmentRelativeScore(sAlignmentMiddle);

                                    if (dThisScore > dMaxReadScore)
                                    {
                                        iMaxReadScoreIndex = iCont1;
                                        dMaxReadScore = dThisScore;
                                        bestAlignment = thisAlignmentResult;
                                    }
                                }
                                bool isAlternativeJunction = false;
                                // The alternative wins only when it scores strictly higher than
                                // the best normal junction.
                                if (sAltJunction != "")
                                {
                                    sAltJunctionUpper = sAltJunction.ToUpper();
                                    Alignment thisAlignmentA = new Alignment(ref sAltJunctionUpper, ref sUnmatchedUpper, iHALF_MAPPED_IndelMalus, iHALF_MAPPED_MismatchMalus, iHALF_MAPPED_MatchBonus, iHALF_MAPPED_StretchBonus);
                                    dAltScore = thisAlignmentA.CalculateAlignmentRelativeScore();

                                    if (dAltScore > dMaxReadScore)
                                    {
                                        isAlternativeJunction = true;
                                        dMaxReadScore = dAltScore;
                                        bestAlignment = thisAlignmentA.GetAlignment();
                                    }
                                }

                                // Only scores at or above HALF_MAPPED_AlignmentFilter go on to the
                                // split test and the file update.
                                if (dMaxReadScore >= HALF_MAPPED_AlignmentFilter)
                                {
                                    // Both halves of the middle alignment line must reach
                                    // dHALF_MAPPED_SplitFilter match density, each with at least
                                    // iHALF_MAPPED_SplitCount matches.
                                    dSplitScore = CalculateAlignmentScore(bestAlignment[2], iHALF_MAPPED_SplitCount);
                                    // return ends only this iteration of the lambda; other
                                    // candidates are still tried.
                                    if (dSplitScore < dHALF_MAPPED_SplitFilter) { return; }

                                    FusionData FusionData_temp = new FusionData();
                                    IFormatter formatter2 = new BinaryFormatter();
                                    // BindChanger lets type names saved under another assembly
                                    // name resolve to types in this one.
                                    formatter2.Binder = new BindChanger();
                                    // Column 6 holds the short file name written in the first
                                    // stage.
                                    string FusionDataSerialized = Path.Combine(sSerializationPath, listSerializationReport[iCiclo][6]);

                                    using (Stream stream = new FileStream(FusionDataSerialized,
                                        FileMode.Open, FileAccess.Read, FileShare.Read))
                                    {
                                        // The candidate is read outside the lock with
                                        // FileShare.Read, so several iterations can load files at
                                        // once.
                                        FusionData_temp = (FusionData)formatter2.Deserialize(stream);
                                    }
                                    // The first alternative hit swaps the two genes and
                                    // chromosomes, swaps slot 0 with the Alternative* sequences,
                                    // and sets both flags true; a candidate that an earlier hit
                                    // swapped keeps its order. Slot 0 then holds the junction
                                    // exons.
                                    if (isAlternativeJunction == true)
                                    {
                                        if (FusionData_temp.Gene1 == listSerializationReport[iCiclo][2])
                                        {
                                            string auxialiaryString = FusionData_temp.Chromosome1;
                                            FusionData_temp.Chromosome1 = FusionData_temp.Chromosome2;
                                            FusionData_temp.Chromosome2 = auxialiaryString;
                                            auxialiaryString = FusionData_temp.Gene1;
                                            FusionData_temp.Gene1 = FusionData_temp.Gene2;
                                            FusionData_temp.Gene2 = auxialiaryString;
                                            auxialiaryString = FusionData_temp.ExonsUpstream[0];
                                            FusionData_temp.ExonsUpstream[0] = FusionData_temp.AlternativeExonUpstream;
                                            FusionData_temp.AlternativeExonUpstream = auxialiaryString;
                                            auxialiaryString = FusionData_temp.ExonsDownstream[0];
                                            FusionData_temp.ExonsDownstream[0] = FusionData_temp.AlternativeExonDownstream;
                                            FusionData_temp.AlternativeExonDownstream = auxialiaryString;
                                            FusionData_temp.isGene1First = true;
                                            FusionData_temp.isGene2First = true;
                                        }
                                        FusionData_temp.UpstreamJunctionExon = FusionData_temp.ExonsUpstream[0];
                                        FusionData_temp.DownstreamJunctionExon = FusionData_temp.ExonsDownstream[0];
                                    }
                                    else
                                    {
                                        // Decodes the row-order index of GenerateExonJunctions:
                                        // with 3 downstream exons, index 7 is upstream 2 and
                                        // downstream 1. The split lists were built one per
                                        // ExonsUpstream and ExonsDownstream entry in order, so the
                                        // indices apply to the full exon lists too.
                                        int JunctionIndex1 = iMaxReadScoreIndex / downstreamExons.Length;
                                        int JunctionIndex2 = iMaxReadScoreIndex % downstreamExons.Length;
                                        FusionData_temp.UpstreamJunctionExon = FusionData_temp.ExonsUpstream[JunctionIndex1];
                                        FusionData_temp.DownstreamJunctionExon = FusionData_temp.ExonsDownstream[JunctionIndex2];
                                    }

                                    // One score and one alignment are added per pair of read
                                    // lines, which keeps index i of the scores in line with reads
                                    // 2i and 2i+1.
                                    FusionData_temp.JunctionReads.Add(sLineRead1);
                                    FusionData_temp.JunctionReads.Add(sLineRead2);
                                    FusionData_temp.AlignmentScores.Add(dMaxReadScore);
                                    FusionData_temp.JunctionAlignments.Add(bestAlignment);

                                    // IsStopped is checked before writing, under one lock with
                                    // the write and Stop, so that after one iteration has called
                                    // Stop the remaining iterations skip their write.
                                    lock (listSerializationReport)
                                    {
                                        if (!loopState.IsStopped)
                                        {
                                            IFormatter formatter3 = new BinaryFormatter();
                                            using (Stream stream = new FileStream(FusionDataSerialized, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                                            {
                                                formatter3.Serialize(stream, FusionData_temp);
                                            }
                                            // Stop also prevents further iterations from starting,
                                            // so a half-mapped pair is added to at most one
                                            // candidate. When several qualify, which one gets it
                                            // is not fixed, since Parallel.For runs iterations in
                                            // no set order.
                                            loopState.Stop();
                                        }
                                    }
                                }
                            }
                        });
                    }

                    // Diagram files go to RESULTS/DiagramInfoData under OutputFolder, which is
                    // created if missing.
                    string sDirectoryResults = Path.Combine(OutputFolder, "RESULTS");
                    string sDirectoryDiagramData = Path.Combine(sDirectoryResults, "DiagramInfoData");
                    Directory.CreateDirectory(sDirectoryDiagramData);

                    string sBridgeGene = "";
                    string sGenesStrandCorrect = "";
                    List<string> junctionInfoDataForDiagram = new List<string>();
                    // Final stage: each candidate in BridgeReference is loaded again, now
                    // including any junction reads added above, and turned into records.
                    for (int iCont = 0; iCont < listSerializationReport.Count; iCont++)
                    {
                        IFormatter formatter2A = new BinaryFormatter();
                        formatter2A.Binder = new BindChanger();
                        string sNameSerialization = Path.Combine(sSerializationPath, listSerializationReport[iCont][6]);
                        FusionData thisFusionData = new FusionData();
                        using (Stream stream = new FileStream(sNameSerialization,
                           FileMode.Open))
                        {
                            thisFusionData = (FusionData)formatter2A.Deserialize(stream);
                        }
                        string sJunctionSequence = "";
                        // GeneStrand_Yes when exactly one of the two flags is true; GeneStrand_No
                        // when both are true or both are false.
                        if ((thisFusionData.isGene1First == true && thisFusionData.isGene2First == false) ||
                            (thisFusionData.isGene2First == true && thisFusionData.isGene1First == false))
                        { sGenesStrandCorrect = "GeneStrand_Yes"; }
                        else
                        {
                            sGenesStrandCorrect = "GeneStrand_No";
                        }

                        // isGene1First decides which gene is treated as upstream: gene 1 when
                        // true, otherwise gene 2, and the chromosomes follow.
                        if (thisFusionData.isGene1First == true)
                        {
                            sJunctionChr1 = thisFusionData.Chromosome1;
                            sJunctionChr2 = thisFusionData.Chromosome2;
                            sJunctionGene1 = thisFusionData.Gene1;
                            sJunctionGene2 = thisFusionData.Gene2;
                        }
                        else
                        {
                            sJunctionChr1 = thisFusionData.Chromosome2;
                            sJunctionChr2 = thisFusionData.Chromosome1;
                            sJunctionGene1 = thisFusionData.Gene2;
                            sJunctionGene2 = thisFusionData.Gene1;
                        }
                        // A lower-case upstream exon followed by an upper-case downstream exon
                        // shows the junction point by case. Without junction reads the sequence is
                        // the text Unknown.
                        if (thisFusionData.JunctionReads.Count > 0)
                        {
                            sJunctionSequence = thisFusionData.UpstreamJunctionExon.ToLower() + thisFusionData.DownstreamJunctionExon.ToUpper();
                        }
                        else
                        {
                            sJunctionSequence = "Unknown";
                        }

                        // Stepping by 2 with the bound Count - 1 reads whole pairs only.
                        for (int iCont1 = 0; iCont1 < thisFusionData.BridgeReads.Count - 1; iCont1 = iCont1 + 2)
                        {
                            string[] bridgeRead1 = thisFusionData.BridgeReads[iCont1].Split('\t');
                            string[] bridgeRead2 = thisFusionData.BridgeReads[iCont1 + 1].Split('\t');
                            ReadName = bridgeRead1[0];
                            sBridgeGene = bridgeRead1[2];
                            // Whichever bridge read sits on the upstream gene supplies the first
                            // coordinates and exon, so the record is ordered upstream first
                            // regardless of line order.
                            if (sBridgeGene == sJunctionGene1)
                            {
                                iFirstReadStart = Convert.ToInt32(bridgeRead1[3]);
                                iFirstReadEnd = Convert.ToInt32(bridgeRead1[4]);
                                iSecondReadStart = Convert.ToInt32(bridgeRead2[3]);
                                iSecondReadEnd = Convert.ToInt32(bridgeRead2[4]);
                                sExonSequence1 = bridgeRead1[7];
                                sExonSequence2 = bridgeRead2[7];
                            }
                            else
                            {
                                iFirstReadStart = Convert.ToInt32(bridgeRead2[3]);
                                iFirstReadEnd = Convert.ToInt32(bridgeRead2[4]);
                                iSecondReadStart = Convert.ToInt32(bridgeRead1[3]);
                                iSecondReadEnd = Convert.ToInt32(bridgeRead1[4]);
                                sExonSequence1 = bridgeRead2[7];
                                sExonSequence2 = bridgeRead1[7];
                            }
                            // Bridge records get score 1, match type Bridge, the shared empty
                            // alignment and frame Unknown.
                            thisJunctionInfo =
                                new JunctionInfo(ReadName, sJunctionSequence, sJunctionChr1, sJunctionChr2, sJunctionGene1,
                                sJunctionGene2, iFirstReadStart, iFirstReadEnd, iSecondReadStart, iSecondReadEnd,
                                sExonSequence1, sExonSequence2, thisFusionData.BridgeReads[iCont1], thisFusionData.BridgeReads[iCont1 + 1], emptyAlignment, 1, "Bridge", sGenesStrandCorrect, "Unknown");
                            junctionInfoDataForDiagram.Add(FormatJunction_List(thisJunctionInfo));
                        }

                        // Stays empty if the upstream frame type is none of those tested below.
                        string sJunctionInFrame = "";
                        // Frames are looked up for the upstream exon in the upstream gene and for
                        // the downstream exon in the downstream gene, each by case-insensitive
                        // exact sequence.
                        string sFrameUpstream = FindFrame(sJunctionChr1, sJunctionGene1, thisFusionData.UpstreamJunctionExon, Chrs);
                        string sFrameDownstream = FindFrame(sJunctionChr2, sJunctionGene2, thisFusionData.DownstreamJunctionExon, Chrs);
                        string[] sFrameUpstreamArray = sFrameUpstream.Split(',');
                        string[] sFrameDownstreamArray = sFrameDownstream.Split(',');

                        // Fields 0 and 2 must parse as whole numbers; field 2 is used only for a
                        // "3'" upstream frame.
                        int iUpstreamFrameStart = Convert.ToInt32(sFrameUpstreamArray[0]);
                        string sUpstreamFrameType = sFrameUpstreamArray[1];
                        int iUpstreamFrameOffset = Convert.ToInt32(sFrameUpstreamArray[2]);
                        int iDownstreamFrameStart = Convert.ToInt32(sFrameDownstreamArray[0]);
                        string sDownstreamFrameType = sFrameDownstreamArray[1];

                        // A missing frame on either side, an upstream "5'" exon or a downstream
                        // "3'" exon always gives JunctionInFrame_No.
                        if (sUpstreamFrameType == "NoFrame" ||
                            sUpstreamFrameType == "5'" ||
                            sDownstreamFrameType == "NoFrame" ||
                            sDownstreamFrameType == "3'")
                        { sJunctionInFrame = "JunctionInFrame_No"; }
                        // Otherwise the phase decides.
                        else if (sUpstreamFrameType == "Full")
                        {
                            // Adds the exon length to the upstream frame start and compares the
                            // remainder with the downstream start. Start 1 and length 101 give 102
                            // % 3 = 0, which against a downstream start of 0 gives
                            // JunctionInFrame_Yes. C# % keeps the sign, so a negative difference
                            // such as -1 counts as not zero.
                            int iLengths = (iUpstreamFrameStart + thisFusionData.UpstreamJunctionExon.Length) % 3;
                            int iFrameDifference = (iLengths - iDownstreamFrameStart) % 3;

                            if (iFrameDifference == 0)
                            { sJunctionInFrame = "JunctionInFrame_Yes"; }
                            else
                            { sJunctionInFrame = "JunctionInFrame_No"; }
                        }
                        else if (sUpstreamFrameType == "3'")
                        {
                            // As above after subtracting field 2: start 2, length 50 and offset 4
                            // give 48 % 3 = 0.
                            int iLengths = (iUpstreamFrameStart + thisFusionData.UpstreamJunctionExon.Length - iUpstreamFrameOffset) % 3;
                            int iFrameDifference = (iLengths - iDownstreamFrameStart) % 3;

                            if (iFrameDifference == 0)
                            { sJunctionInFrame = "JunctionInFrame_Yes"; }
                            else
                            { sJunctionInFrame = "JunctionInFrame_No"; }
                        }

                        // Reads 2i and 2i+1 pair with score and alignment i, as stored in the
                        // second stage.
                        for (int iCont1 = 0; iCont1 < thisFusionData.JunctionReads.Count - 1; iCont1 = iCont1 + 2)
                        {
                            string[] junctionRead1 = thisFusionData.JunctionReads[iCont1].Split('\t');
                            string[] junctionRead2 = thisFusionData.JunctionReads[iCont1 + 1].Split('\t');
                            ReadName = junctionRead1[0];
                            int iJunctionRead1Start = Convert.ToInt32(junctionRead1[3]);
                            int iJunctionRead1End = Convert.ToInt32(junctionRead1[4]);
                            int iJunctionRead2Start = Convert.ToInt32(junctionRead2[3]);
                            int iJunctionRead2End = Convert.ToInt32(junctionRead2[4]);
                            string sUpstreamJunctionExon = thisFusionData.UpstreamJunctionExon;
                            string sDownstreamJunctionExon = thisFusionData.DownstreamJunctionExon;
                            // Junction records carry the candidate's junction exons rather than
                            // each read's own column 7.
                            thisJunctionInfo =
                                new JunctionInfo(ReadName, sJunctionSequence, sJunctionChr1, sJunctionChr2, sJunctionGene1,
                                sJunctionGene2, iJunctionRead1Start, iJunctionRead1End, iJunctionRead2Start, iJunctionRead2End,
                                sUpstreamJunctionExon, sDownstreamJunctionExon, thisFusionData.JunctionReads[iCont1], thisFusionData.JunctionReads[iCont1 + 1],
                                thisFusionData.JunctionAlignments[iCont1 / 2], thisFusionData.AlignmentScores[iCont1 / 2], "Junction", sGenesStrandCorrect, sJunctionInFrame);
                            junctionInfoDataForDiagram.Add(FormatJunction_List(thisJunctionInfo));
                            // Only junction records go to Path_Data; bridge records appear only in
                            // the diagram data.
                            WriteJunction_Data(JunctionsWriter, thisJunctionInfo);
                            // Adds a blank line between records. After the last pair of the last
                            // candidate none is written, so the file does not end with an empty
                            // line.
                            if (iCont < listSerializationReport.Count - 1)
                            { JunctionsWriter.Write(Environment.NewLine); }
                            else if (iCont1 + 2 < thisFusionData.JunctionReads.Count - 1)
                            { JunctionsWriter.Write(Environment.NewLine); }

                        }

                        // The exon and coordinate values here are whatever the bridge loop last
                        // set: the last bridge pair of this candidate, or of an earlier one if
                        // this candidate had none.
                        CircularDiagramInfo thisCircularDiagramInfo =
                            new CircularDiagramInfo(sJunctionChr1, sJunctionChr2, sJunctionGene1, sJunctionGene2,
                            sExonSequence1, sExonSequence2, iFirstReadStart, iFirstReadEnd, iSecondReadStart, iSecondReadEnd, junctionInfoDataForDiagram.Count, junctionInfoDataForDiagram);

                        // Same numbering as the BridgeData files: the first free Gene1#Gene2#n
                        // name, with the upstream gene first.
                        string name = sJunctionGene1 + "#" + sJunctionGene2;
                        int incrementer = 1;
                        string nameToSave = Path.Combine(sDirectoryDiagramData, name + "#" + incrementer.ToString(CultureInfo.InvariantCulture));
                        while (File.Exists(nameToSave))
                        {

                            incrementer++;
                            nameToSave = Path.Combine(sDirectoryDiagramData, name + "#" + incrementer.ToString(CultureInfo.InvariantCulture));
                        }

                        IFormatter formatter3B = new BinaryFormatter();
                        using (Stream stream = new FileStream(nameToSave, FileMode.Create))
                        {
                            formatter3B.Serialize(stream, thisCircularDiagramInfo);
                        }
                        formatter3B = null;
                        // Cleared so each diagram file holds only its own candidate's records.
                        junctionInfoDataForDiagram.Clear();
                    }
                }
            }
            finally
            {
                // Disposing flushes Path_Data even when an exception leaves the method early.
                if (JunctionsWriter != null)
                    JunctionsWriter.Dispose();
            }


        }

        /// <summary>
        /// Resolves type names while deserializing FusionData files. A name that loads as given
        /// keeps the assembly from the stream. Otherwise the part before the first '.' is replaced
        /// by the entry assembly's name and the type is looked up in the executing assembly, so
        /// data saved under another assembly name still loads.
        /// </summary>
        public class BindChanger : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type resultType = null;
                string CurAssemblyName = Assembly.GetExecutingAssembly().FullName;

                // Type.GetType with no assembly part searches the calling assembly and mscorlib;
                // null means the name is not found there.
                Type thisType = Type.GetType(typeName);
                if (thisType == null)
                {
                    string thisAssemblyName = Assembly.GetEntryAssembly().GetName().Name;
                    int iPos = typeName.IndexOf('.');
                    // For an entry assembly named Fusion, "Old.FusionData" becomes
                    // "Fusion.FusionData"; a name that starts with '.' is left as it is.
                    if (iPos != 0) { typeName = thisAssemblyName + typeName.Substring(iPos); }

                    // The rewritten name is qualified with the executing assembly's full name.
                    resultType = Type.GetType(string.Format("{0}, {1}", typeName, CurAssemblyName));
                }
                else
                {

                    // Names that already resolve keep the assembly name recorded in the stream.
                    resultType = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
                }


                return resultType;

            }
        }

    }
}
