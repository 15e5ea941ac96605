/*
 * Carries one supporting read as public fields, which the constructor copies in unchanged,
 * argument for argument. Unlike FusionData it has no [Serializable] attribute, so BinaryFormatter
 * can't store it on its own or as a field of a type it writes. The parameterless constructor
 * leaves the strings and the array null and the numbers zero.
 */
namespace FormmRNAseq
{
    /// <summary>
    /// One read that supports a fusion, as a bridge pair or as a half-mapped read aligned across
    /// the junction. GlobalFunc.FormatJunction_List and WriteJunction_Data write it out.
    /// </summary>
    public class JunctionInfo
    {
        public string ReadName;
        public string ExonsJunction;
        public string ChrStartJunction;
        public string ChrEndJunction;
        public string GeneStartJunction;
        public string GeneEndJunction;
        /// <summary>
        /// These positions are 0 after the parameterless constructor, so a real 0 can't be told
        /// apart from an unset value.
        /// </summary>
        public int Exon1Start;
        public int Exon1End;
        public int Exon2Start;
        public int Exon2End;
        public string Exon1Sequence;
        public string Exon2Sequence;
        public string HALF_MAPPED_Read1;
        public string HALF_MAPPED_Read2;
        /// <summary>
        /// The constructor keeps the caller's array itself, not a copy, so editing that array later
        /// changes this read too.
        /// </summary>
        public string[] AlignmentJunction;
        public double AlignmentScore;
        /// <summary>
        /// These three are held as text, not bool, so any test on them has to compare strings.
        /// </summary>
        public string MatchType;
        public string GenesStrandCorrect;
        public string JunctionInFrame;

        public JunctionInfo()
        {
        }

        public JunctionInfo(string ReadName, string ExonsJunction, string ChrStartJunction, string ChrEndJunction, string GeneStartJunction, string GeneEndJunction,
            int Exon1Start, int Exon1End, int Exon2Start, int Exon2End, string Exon1Sequence, string Exon2Sequence, string HALF_MAPPED_Read1, string HALF_MAPPED_Read2,
            string[] AlignmentJunction, double AlignmentScore, string MatchType, string GenesStrandCorrect, string JunctionInFrame)
        {
            // As in FusionData, this. is needed because each parameter hides the field it fills.
            this.ReadName = ReadName;
            this.ExonsJunction = ExonsJunction;
            this.ChrStartJunction = ChrStartJunction;
            this.ChrEndJunction = ChrEndJunction;
            this.GeneStartJunction = GeneStartJunction;
            this.GeneEndJunction = GeneEndJunction;
            this.Exon1Start = Exon1Start;
            this.Exon1End = Exon1End;
            this.Exon2Start = Exon2Start;
            this.Exon2End = Exon2End;
            this.Exon1Sequence = Exon1Sequence;
            this.Exon2Sequence = Exon2Sequence;
            this.HALF_MAPPED_Read1 = HALF_MAPPED_Read1;
            this.HALF_MAPPED_Read2 = HALF_MAPPED_Read2;
            this.AlignmentJunction = AlignmentJunction;
            this.AlignmentScore = AlignmentScore;
            this.MatchType = MatchType;
            this.GenesStrandCorrect = GenesStrandCorrect;
            this.JunctionInFrame = JunctionInFrame;
        }
    }
}
