/*
 * Aligns two sequences with a dynamic-programming score matrix. The first row and column of the
 * matrix are zero, so leading overhangs cost nothing. The end point is the best cell on the last
 * row or column, so trailing overhangs cost nothing either. The constructor does all the work: it
 * fills m_MyMatrix, records each cell's predecessor, traces the best path back and stores it in
 * m_FinalMatrix. The other public methods only read those arrays and the uppercased sequences,
 * walking m_FinalMatrix from index 1 and advancing through the sequences one base per X, Y or D
 * step.
 */
using System; 
using System.Text;
using System.Windows.Forms;

public class Alignment
{
    /// <summary>
    /// One cell of the score matrix or one step of the traced path. PreX and PreY point to the cell
    /// this one was reached from, and X and Y are the cell's own indexes into sequence one and
    /// sequence two.
    /// </summary>
    public struct AlignmentMatrix
    {
        public int Value;
        public int PreX;
        public int PreY;
        public int X;
        public int Y;
        /// <summary>
        /// "X" consumes a base of sequence one only, leaving a gap in sequence two. "Y" consumes a
        /// base of sequence two only. "D" consumes one base of each, whether they match or not.
        /// </summary>
        public string AlignmentType;
    }

    /// <summary>
    /// Indexed [position in sequence one, position in sequence two]. Each dimension is one larger
    /// than its sequence, so index 0 stands for the empty prefix.
    /// </summary>
    AlignmentMatrix[,] m_MyMatrix;
    /// <summary>
    /// Replaced in the constructor by an array of path length plus one. Index 0 keeps its default
    /// values and the path runs from index 1 to the end.
    /// </summary>
    AlignmentMatrix[] m_FinalMatrix = new AlignmentMatrix[2];

    string m_sSequenceOne;
    string m_sSequenceTwo;

    int m_iIndelMalus;
    int m_iMismatchMalus;
    int m_iMatchBonus;
    int m_iStretchBonus;
    double m_iAbsoluteScore;

    /// <summary>
    /// Every score is added to a cell value, so IndelMalus and MismatchMalus only lower a score
    /// when passed as negative numbers.
    /// </summary>
    public Alignment(ref string SequenceOne, ref string SequenceTwo, int IndelMalus, int MismatchMalus, int MatchBonus, int StretchBonus)
    {
        // Uppercasing makes the base comparisons below case-insensitive.
        m_sSequenceOne = SequenceOne.ToUpper();
        m_sSequenceTwo = SequenceTwo.ToUpper();
        m_iIndelMalus = IndelMalus;
        m_iMismatchMalus = MismatchMalus;
        m_iMatchBonus = MatchBonus;
        m_iStretchBonus = StretchBonus;

        int iLengthOne = SequenceOne.Length;
        int iLengthTwo = SequenceTwo.Length;
        
        m_MyMatrix = new AlignmentMatrix[iLengthOne + 1, iLengthTwo + 1];

        int i = 0;
        int j = 0;

        // In column 0 each cell points to the previous i, so a traceback that reaches this edge
        // walks down to [0,0] as X steps, one per skipped base of sequence one.
        for (i = 0; i <= iLengthOne; i++)
        {
            m_MyMatrix[i, 0].Value = 0;
            m_MyMatrix[i, 0].PreX = i - 1;
            m_MyMatrix[i, 0].PreY = 0;
            m_MyMatrix[i, 0].X = i;
            m_MyMatrix[i, 0].Y = 0;
            m_MyMatrix[i, 0].AlignmentType = "X";
        }

        // Row 0 likewise points back along j with Y steps. This loop runs after the first one, so
        // [0,0] ends with type "Y".
        for (j = 0; j <= iLengthTwo;j ++)
        {
            m_MyMatrix[0, j].Value = 0;
            m_MyMatrix[0, j].PreX = 0;
            m_MyMatrix[0, j].PreY = j - 1;
            m_MyMatrix[0, j].X = 0;
            m_MyMatrix[0, j].Y = j;
            m_MyMatrix[0, j].AlignmentType = "Y";
        }
        
        // A PreX of -1 marks the origin and ends both traceback walks below.
        m_MyMatrix[0, 0].PreX = -1;
        m_MyMatrix[0, 0].PreY = -1;
        m_MyMatrix[0, 0].X = 0;
        m_MyMatrix[0, 0].Y = 0;
               
        // We can realize the dynamic algorithm
        int iDiagonal = 0;
        int iDisplacementOne = 0;
        int iDisplacementTwo = 0;
        int iScore = 0;
        string strAlignmentType = "";
        int iFinalScore = 0;

        // Fills the matrix column by column, so the left, upper and diagonal neighbours of each
        // cell are already filled when it is reached.
        for (j = 1; j <= iLengthTwo; j++)
        {
            for (i = 1; i <= iLengthOne; i++)
            {
                // No cell is floored at zero, so values inside the matrix can go negative.
                iDisplacementOne = m_MyMatrix[i - 1, j].Value + IndelMalus;
                iDisplacementTwo = m_MyMatrix[i, j - 1].Value + IndelMalus;
                
                // We acknowledge the nucleotides base
                if (m_sSequenceOne.Substring(i - 1, 1) == m_sSequenceTwo.Substring(j - 1, 1))
                {
                    iScore = MatchBonus;

                    // A match that extends a diagonal step also earns StretchBonus. Example with
                    // MatchBonus 2, MismatchMalus -1, IndelMalus -2 and StretchBonus 1, aligning
                    // "AC" with "AC": [1,1] gets 0+2=2 as D, and [2,2] gets 2+2+1=5 because [1,1]
                    // is D.
                    if (m_MyMatrix[i - 1, j - 1].AlignmentType == "D")
                    {
                        iScore = iScore + StretchBonus;
                    }
                }
                else
                {
                    iScore = MismatchMalus;
                }

                // We calculate the diagonal value
                iDiagonal = m_MyMatrix[i - 1, j - 1].Value + iScore;

                // We acknowledge the maximal value
                // DisplacementOne -> X
                if (iDisplacementOne >= iDisplacementTwo)
                {
                    // When the two gap moves tie, X wins. A diagonal that ties the best gap move
                    // then wins over it, so the order of preference is D, then X, then Y.
                    strAlignmentType = "X";
                    iFinalScore = iDisplacementOne;
                }
                // DisplacementTwo -> Y
                else
                {
                    strAlignmentType = "Y";
                    iFinalScore = iDisplacementTwo;
                }
                // Diagonal -> D
                if (iDiagonal >= iFinalScore)
                {
                    strAlignmentType = "D";
                    iFinalScore = iDiagonal;
                }
                // We keep the informations
                m_MyMatrix[i, j].Value = iFinalScore;
                m_MyMatrix[i, j].AlignmentType = strAlignmentType;
                // The predecessor stored here is what the traceback follows, and it matches the
                // chosen type, so each path step moves back by exactly the bases that its type
                // consumes.
                switch (strAlignmentType)
                {
                    case "X":
                        {
                            m_MyMatrix[i, j].PreX = i - 1;
                            m_MyMatrix[i, j].PreY = j;
                            break;
                        }
                    case "Y":
                        {
                            m_MyMatrix[i, j].PreX = i;
                            m_MyMatrix[i, j].PreY = j - 1;
                            break;
                        }
                    case "D":
                        {
                            m_MyMatrix[i, j].PreX = i - 1;
                            m_MyMatrix[i, j].PreY = j - 1;
                            break;
                        }
                }
                m_MyMatrix[i, j].X = i;
                m_MyMatrix[i, j].Y = j;
            }
        }
        // Then we search the last line and the last column for the best end point
        int iMaxScore = m_MyMatrix[iLengthOne, iLengthTwo].Value;
        int iScoreFinal = 0;
        // The end point starts at the last cell. The two scans below may move it elsewhere on the
        // last i or last j.
        int iEndAlignmentX = iLengthOne;
        int iEndAlignmentY = iLengthTwo;
        // Bottom line
        for (i = iLengthOne; i >= 0; i--)
        {
            // The scan runs from the highest i down and uses >=, so among equal scores the
            // smallest i wins and leaves the rest of sequence one as a free trailing overhang.
            iScoreFinal = m_MyMatrix[i, iLengthTwo].Value;
            if (iScoreFinal >= iMaxScore)
            {
                iMaxScore = iScoreFinal;
                iEndAlignmentX = i;
                iEndAlignmentY = iLengthTwo;
                PlotMatrix(m_MyMatrix);
            }
        }
        // Right column
        for (j = iLengthTwo; j >= 0; j --)
        {
            // The strict > keeps the earlier choice on a tie, so this scan only moves the end
            // point for a higher score.
            iScoreFinal = m_MyMatrix[iLengthOne, j].Value;
            if (iScoreFinal > iMaxScore)
            {
                iMaxScore = iScoreFinal;
                iEndAlignmentX = iLengthOne;
                iEndAlignmentY = j;
            }
        }
        m_iAbsoluteScore = iMaxScore;
        int iColumnTemp = 0;
        int iLineTemp = 0;
        int iColumnFinal = 0;
        int iLineFinal = 0;
        int iLengthFinal = 0;
        
        // Begining of the alignment
        iColumnTemp = iEndAlignmentX;
        iLineTemp = iEndAlignmentY;
        iLengthFinal = 0;
        // This first pass only counts the steps from the end point back to the origin, so the path
        // array can be sized. The origin itself is not counted. For "AC" against "AC" the walk
        // visits [2,2] and [1,1], giving length 2 and an array of 3.
        while (m_MyMatrix[iColumnTemp, iLineTemp].PreX != -1)
        {
            iLengthFinal = iLengthFinal + 1;
            iColumnFinal = iColumnTemp;
            iLineFinal = iLineTemp;
            iColumnTemp = m_MyMatrix[iColumnFinal, iLineFinal].PreX;
            iLineTemp = m_MyMatrix[iColumnFinal, iLineFinal].PreY;
        }
        // We have now the right table size
        m_FinalMatrix = new AlignmentMatrix[iLengthFinal + 1];

        // The second pass repeats the walk and writes steps from the last index down to 1, so the
        // stored path reads from start to end.
        iColumnTemp = iEndAlignmentX;
        iLineTemp = iEndAlignmentY;

        // We notice on the matrix the route
        for (i = iLengthFinal; i > 0; i--)
        {
            m_FinalMatrix[i].Value = m_MyMatrix[iColumnTemp, iLineTemp].Value;
            m_FinalMatrix[i].X = m_MyMatrix[iColumnTemp, iLineTemp].X;
            m_FinalMatrix[i].Y = m_MyMatrix[iColumnTemp, iLineTemp].Y;
            m_FinalMatrix[i].AlignmentType = m_MyMatrix[iColumnTemp, iLineTemp].AlignmentType;

            iColumnFinal = m_MyMatrix[iColumnTemp, iLineTemp].PreX;
            iLineFinal = m_MyMatrix[iColumnTemp, iLineTemp].PreY;

            m_FinalMatrix[i].PreX = iColumnFinal;
            m_FinalMatrix[i].PreY = iLineFinal;
            iColumnTemp = iColumnFinal;
            iLineTemp = iLineFinal;
        }
    }

    /// <summary>
    /// Renders the matrix as tab-separated text, one line per position in sequence two and one
    /// column per position in sequence one. D cells show their score followed by "D", and all other
    /// cells show the bare score.
    /// </summary>
    private string PlotMatrix(AlignmentMatrix[,] Matrix)
    {
        int Xs = Matrix.GetLength(0);
        int Ys = Matrix.GetLength(1);

        StringBuilder MyStr = new StringBuilder();

        for (int y = 0; y < Ys; y++)
        {
            for (int x = 0; x < Xs; x++)
            {
                if (Matrix[x, y].AlignmentType == "D")
                {
                    MyStr.Append(Matrix[x, y].Value.ToString() + Matrix[x, y].AlignmentType);
                    MyStr.Append('\t');
                }
                else
                {
                    MyStr.Append(Matrix[x, y].Value.ToString());
                    MyStr.Append('\t');
                }
            }
            MyStr.AppendLine();
        }
        
        string strResult = MyStr.ToString();
        return strResult;
    }

    public string[] GetAlignment()
    {
        // Elements 1 to 3 receive three display rows: sequence one with "_" at gaps, a marker row,
        // and sequence two with "_" at gaps. The marker row has "|" for a match, "*" for a
        // mismatch and a space at gaps. Element 0 is not set.
        string[] strArray = new string[4];
        // i holds the length of sequence one and is used only to pad the marker row at the end.
        int i = m_sSequenceOne.Length;
        
        int iLengthOne = 0;
        int iLengthTwo = 0;
        
        int j = 0;
        int iMatrixLength = 0;

        iMatrixLength = m_FinalMatrix.Length - 1;
        // We read the right number of columns
        for(j = 1;j <= iMatrixLength;j ++)
        {
            if (m_FinalMatrix[j].AlignmentType == "X")
            {
                iLengthOne = iLengthOne + 1;
                strArray[1] = strArray[1] + m_sSequenceOne.Substring(iLengthOne - 1, 1);
                strArray[2] = strArray[2] + " ";
                strArray[3] = strArray[3] + "_";
            }
            if (m_FinalMatrix[j].AlignmentType == "Y")
            {
                iLengthTwo = iLengthTwo + 1;
                strArray[1] = strArray[1] + "_";
                strArray[2] = strArray[2] + " ";
                strArray[3] = strArray[3] + m_sSequenceTwo.Substring(iLengthTwo - 1, 1);
            }
            if (m_FinalMatrix[j].AlignmentType == "D")
            {
                iLengthOne = iLengthOne + 1;
                iLengthTwo = iLengthTwo + 1;
                strArray[1] = strArray[1] + m_sSequenceOne.Substring(iLengthOne - 1, 1);
                strArray[3] = strArray[3] + m_sSequenceTwo.Substring(iLengthTwo - 1, 1);
                if (m_sSequenceOne.Substring(iLengthOne - 1, 1) == m_sSequenceTwo.Substring(iLengthTwo - 1, 1))
                {
                    strArray[2] = strArray[2] + "|";
                }
                else
                {
                    strArray[2] = strArray[2] + "*";
                }
            }
        }
        // We pad the match line with spaces
        for (j = iMatrixLength + 1; j <= i; j++)
        {
            // Extends the marker row with spaces from the path length up to the length of sequence
            // one. A 3-step path with a 5-base sequence one gets 2 more spaces, and a path at
            // least as long gets none.
            strArray[2] = strArray[2] + " ";    
        }
        return strArray;
    }
    
    // Ratio method that calculates the similarity score based upon the absolute score of the alignment
    public double CalculateAlignmentRelativeScore()
    {
        
        // Initialize
        int iLengthTwo = m_sSequenceTwo.Length;
        // A "|" counts only when another "|" is next to it. At index 0 the right neighbour is
        // checked, and elsewhere the left one. So "||" counts 2, "|*|" counts 0 and "*||*" counts
        // 1, because the first "|" of a run is skipped unless the run starts the string.
        int iMatch = 0;

        // Get the alignment of the Sequences
        string strAlignment = GetAlignment()[2];

        // Clean the string
        strAlignment = strAlignment.TrimStart(' ');
        // Trimming removes the spaces left by leading or trailing gap steps and by padding, so
        // index 0 is the first non-space column.
        strAlignment = strAlignment.TrimEnd(' ');
        // Count the number of matching characters (|)
        for (int i = 0; i < strAlignment.Length; i++)
        {
            if (strAlignment.Substring(i, 1) == "|")
            {
                // Do not check fore matching characters if sequence is of length 1
                if (strAlignment.Length < 2)
                {
                    // A one-character row is a lone "|" with no neighbour, so it counts 0.
                    iMatch = 0;
                    break;
                }
                // If there is only one match and it is located at the first or last position then do not report it as a match
                if (i == 0)
                {
                    if (strAlignment.Substring(1, 1) == "|")
                    {
                        iMatch++;
                    }
                }
                else if (strAlignment.Substring(i - 1, 1) == "|")
                {
                    iMatch++;
                }

            }
        }

        // Divide this number by the length of sequence two in order to get a number between 1 (perfect match) and 0 (no match at all).
        double dblRelativeScore = Convert.ToDouble(iMatch) / Convert.ToDouble(iLengthTwo);

        // Return the correct value
        return dblRelativeScore;
    }

    // Ratio method that calculates the similarity score based upon the actual relative alignment
    public double CalculateAlignmentRelativeScore(string AlignmentMatch)
    {
        // Initialize
        int iMatch = 0;

        // Get the alignment of the Sequences
        string strAlignment = AlignmentMatch;

        // Clean the string
        strAlignment = strAlignment.TrimStart(' ');
        strAlignment = strAlignment.TrimEnd(' ');

        // The divisor is the trimmed row length, so "*||*" gives 1/4 = 0.25. An empty or all-space
        // row gives 0.0/0.0, which is NaN.
        int iLengthTwo = strAlignment.Length;

        // Count the number of matching characters (|)
        for (int i = 0; i < strAlignment.Length; i++)
        {            
            if (strAlignment.Substring(i, 1) == "|")
            {
                // Do not check fore matching characters if sequence is of length 1
                if (strAlignment.Length < 2)
                {
                    iMatch = 0;
                    break;
                }
                // If there is only one match and it is located at the first or last position then do not report it as a match
                if (i == 0)
                {
                    if (strAlignment.Substring(1, 1) == "|")
                    {
                        iMatch++;
                    }
                }
                else if (strAlignment.Substring(i - 1, 1) == "|")
                {
                    iMatch++;
                }

            }
        }
              
        // Divide this number by the length of the cleaned alignment in order to get a number between 1 (perfect match) and 0 (no match at all).
        double dblRelativeScore = Convert.ToDouble(iMatch) / Convert.ToDouble(iLengthTwo);

        // Return the correct value
        return dblRelativeScore;
    }
    
    // Method to get the number of bases in an alignment
    public int GetAlignedBasesNumber()
    {
        // Walks the path like GetAlignment and counts D steps whose two bases are equal. Unlike
        // the relative scores, every match counts here, isolated or not.
        int iLengthOne = 0;
        int iLengthTwo = 0;
        int i = 0;
        int iMatchs = 0;
        int iMatrixLength = 0;

        iMatrixLength = m_FinalMatrix.Length - 1;
        for (i = 1; i <= iMatrixLength; i++)
        {
            if (m_FinalMatrix[i].AlignmentType == "X")
            {
                iLengthOne = iLengthOne + 1;
            }
            else if (m_FinalMatrix[i].AlignmentType == "Y")
            {
                iLengthTwo = iLengthTwo + 1;
            }
            else if (m_FinalMatrix[i].AlignmentType == "D")
            {
                iLengthOne = iLengthOne + 1;
                iLengthTwo = iLengthTwo + 1;
                if (m_sSequenceOne.Substring(iLengthOne - 1, 1) == m_sSequenceTwo.Substring(iLengthTwo - 1, 1))
                {
                    iMatchs = iMatchs + 1;
                }
            }
        }
        return iMatchs;
    }

    public string[] GetAlignment(char Match, char Mismatch, char MissingBase)
    {
        // Builds the same three rows as the parameterless GetAlignment, but with caller-chosen
        // characters. MissingBase fills gaps in both sequence rows, and the marker row is not
        // padded.
        string[] strArray = new string[4];
        int iLengthOne = 0;
        int iLengthTwo = 0;
        int i = 0;
        int iMatrixLength = 0;

        iMatrixLength = m_FinalMatrix.Length - 1;
        for (i = 1; i <= iMatrixLength; i++)
        {
            if (m_FinalMatrix[i].AlignmentType == "X")
            {
                iLengthOne = iLengthOne + 1;
                strArray[1] = strArray[1] + m_sSequenceOne.Substring(iLengthOne - 1, 1);
                strArray[2] = strArray[2] + " ";
                strArray[3] = strArray[3] + MissingBase;
            }
            if (m_FinalMatrix[i].AlignmentType == "Y")
            {
                iLengthTwo = iLengthTwo + 1;
                strArray[1] = strArray[1] + MissingBase;
                strArray[2] = strArray[2] + " ";
                strArray[3] = strArray[3] + m_sSequenceTwo.Substring(iLengthTwo - 1, 1);
            }
            if (m_FinalMatrix[i].AlignmentType == "D")
            {
                iLengthOne = iLengthOne + 1;
                iLengthTwo = iLengthTwo + 1;
                strArray[1] = strArray[1] + m_sSequenceOne.Substring(iLengthOne - 1, 1);
                strArray[3] = strArray[3] + m_sSequenceTwo.Substring(iLengthTwo - 1, 1);
                if (m_sSequenceOne.Substring(iLengthOne - 1, 1) == m_sSequenceTwo.Substring(iLengthTwo - 1, 1))
                {
                    strArray[2] = strArray[2] + Match;
                }
                else
                {
                    strArray[2] = strArray[2] + Mismatch;
                }
            }
        }
        return strArray;
    }

    // Get the full alignment matrix
    public AlignmentMatrix[,] GetMatrix()
    {
        // Returns the array itself rather than a copy, so callers can see and change the stored
        // cells.
        return m_MyMatrix;
    }

    public int AlignmentLength
    {
        // Counts the path steps plus index 0, so the value is one more than the number of
        // alignment columns.
        get { return m_FinalMatrix.Length; }
    }
}
