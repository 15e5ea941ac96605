using System;
using System.Collections.Generic;

namespace FormmRNAseq
{
    /// <summary>
    /// One fusion candidate as the results viewer draws it: the upstream gene first, an exon and
    /// read position of each side, the coverage and one GlobalFunc.FormatJunction_List line per
    /// supporting read. Stored with BinaryFormatter under RESULTS/DiagramInfoData.
    /// </summary>
    [Serializable]
    public class CircularDiagramInfo
    {
        public string Chromosome1;
        public string Chromosome2;
        public string Gene1;
        public string Gene2;
        public string Exon1;
        public string Exon2;
        public int Exon1Start;
        public int Exon1End;
        public int Exon2Start;
        public int Exon2End;
        public int Coverage;
        public List<string> ReadsData;

        public CircularDiagramInfo()
        {
        }

        public CircularDiagramInfo(string Chromosome1, string Chromosome2, string Gene1, string Gene2, string Exon1, string Exon2,
            int Exon1Start, int Exon1End, int Exon2Start, int Exon2End, int Coverage, List<string> ReadsData)
        {
            this.Chromosome1 = Chromosome1;
            this.Chromosome2 = Chromosome2;
            this.Gene1 = Gene1;
            this.Gene2 = Gene2;
            this.Exon1 = Exon1;
            this.Exon2 = Exon2;
            this.Exon1Start = Exon1Start;
            this.Exon1End = Exon1End;
            this.Exon2Start = Exon2Start;
            this.Exon2End = Exon2End;
            this.Coverage = Coverage;
            this.ReadsData = ReadsData;
        }
    }
}
