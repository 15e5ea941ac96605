/*
 * Holds one fusion candidate as plain public fields, so any code that builds or reads a candidate
 * uses them directly. The [Serializable] attribute lets BinaryFormatter write every field, nested
 * lists included, and read them back into a new instance. Nothing here checks the values: any
 * field may be null.
 */
using System;
using System.Collections.Generic;

namespace FormmRNAseq
{
    /// <summary>
    /// One fusion candidate: its two genes, the exons that may meet at the junction, and the
    /// bridge and junction reads that support it. GlobalFunc.BuildJunctionsFromHalfMapped writes it
    /// with BinaryFormatter and reads it back.
    /// </summary>
    [Serializable]
    public class FusionData
    {
        public string Chromosome1;
        public string Chromosome2;
        public string Gene1;
        public string Gene2;
        public List<string> ExonsUpstream;
        public List<string> ExonsDownstream;
        public string AlternativeExonUpstream;
        public string AlternativeExonDownstream;
        public string UpstreamJunctionExon;
        public string DownstreamJunctionExon;
        /// <summary>
        /// These are two separate flags, and nothing here stops both from being true or both from
        /// being false.
        /// </summary>
        public bool isGene1First;
        public bool isGene2First;
        public List<string> BridgeReads;
        public List<string> JunctionReads;
        public List<double> AlignmentScores;
        public List<string[]> JunctionAlignments;

        /// <summary>
        /// Leaves every reference field null and both flags false, so callers that use it must fill
        /// the fields themselves.
        /// </summary>
        public FusionData()
        {
        }

        /// <summary>
        /// Stores each argument in the field of the same name. The lists are kept by reference, so
        /// later changes the caller makes to them show up here.
        /// </summary>
        public FusionData(string Chromosome1, string Chromosome2, string Gene1, string Gene2, List<string> ExonsUpstream, List<string> ExonsDownstream,
            string AlternativeExonUpstream, string AlternativeExonDownstream, string UpstreamJunctionExon, string DownstreamJunctionExon,
            bool isGene1First, bool isGene2First, List<string> BridgeReads, List<string> JunctionReads, List<double> AlignmentScores, List<string[]> JunctionAlignments)
        {
            // The parameters hide the fields, so this. is needed; without it each line would
            // assign a parameter to itself.
            this.Chromosome1 = Chromosome1;
            this.Chromosome2 = Chromosome2;
            this.Gene1 = Gene1;
            this.Gene2 = Gene2;
            this.ExonsUpstream = ExonsUpstream;
            this.ExonsDownstream = ExonsDownstream;
            this.AlternativeExonUpstream = AlternativeExonUpstream;
            this.AlternativeExonDownstream = AlternativeExonDownstream;
            this.UpstreamJunctionExon = UpstreamJunctionExon;
            this.DownstreamJunctionExon = DownstreamJunctionExon;
            this.isGene1First = isGene1First;
            this.isGene2First = isGene2First;
            this.BridgeReads = BridgeReads;
            this.JunctionReads = JunctionReads;
            this.AlignmentScores = AlignmentScores;
            this.JunctionAlignments = JunctionAlignments;
        }
    }
}
