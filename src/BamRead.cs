/*
 * Holds the fields of one read alignment record and renders them as one tab-separated line in the
 * eleven-column SAM order. Values come in only through the full constructor and are exposed
 * through read-only properties, so nothing changes them afterwards. The parameterless constructor
 * leaves every field at its default, so strings are null and numbers zero.
 */
using System; 
using System.Windows.Forms;

namespace FusionAnalyser
{ 
    public class BamRead
    {    
        private int _iBlockSize;
        private int _irID; 
        private string _sReferenceName; 
        private int _iPosition; 
        private short _iBin; 
        private byte _byteMappingQuality; 
        private int _iReadLen; 
        private UInt16 _iCigarLength; 
        private UInt16 _iFlag; 
        private int _iMate_rID; 
        private string _sMateReferenceName; 
        private int _iMate_Position; 
        private int _iInsSize; 
        private string _sReadName; 
        private string _sCigar; 
        private string _sSequence;
        private string _sQuality; 

        /// <summary>
        /// Stores each argument as given, with no checks or conversions, so positions and lengths
        /// keep whatever convention the caller used.
        /// </summary>
        public BamRead(int BlockSize, int rID, string ReferenceName, int Position, short Bin, byte MappingQuality, int ReadLength, UInt16 CigarLength, UInt16 Flag, int Mate_rID, string MateReferenceName, int MatePosition, int InsertSize, string ReadName, string Cigar, string Sequence, string Quality) 
        { 
            _iBlockSize = BlockSize; 
            _irID = rID; 
            _sReferenceName = ReferenceName; 
            _iPosition = Position; 
            _iBin = Bin; 
            _byteMappingQuality = MappingQuality; 
            _iReadLen = ReadLength; 
            _iCigarLength = CigarLength; 
            _iFlag = Flag; 
            _iMate_rID = Mate_rID; 
            _sMateReferenceName = MateReferenceName; 
            _iMate_Position = MatePosition; 
            _iInsSize = InsertSize; 
            _sReadName = ReadName; 
            _sCigar = Cigar; 
            _sSequence = Sequence; 
            _sQuality = Quality; 
        } 
         
        /// <summary>
        /// With all fields at defaults, GenerateSAMread prints each null string as an empty column
        /// and each number as 0.
        /// </summary>
        public BamRead() 
        { 
        }

        public string GenerateSAMread() 
        { 
            // The order is read name, flag, reference name, position, mapping quality, CIGAR, mate
            // reference, mate position, insert size, sequence and quality. Block size, rID, bin,
            // read length and CIGAR length are not written. The invariant culture keeps the
            // integer text independent of the user's locale.
            string sSAMread = _sReadName + '\t' 
            + _iFlag.ToString(System.Globalization.CultureInfo.InvariantCulture) + '\t' // Fields are tab-separated. 
            + _sReferenceName + '\t' 
            + _iPosition.ToString(System.Globalization.CultureInfo.InvariantCulture) + '\t' 
            + _byteMappingQuality.ToString() + '\t' 
            + _sCigar + '\t' 
            + _sMateReferenceName + '\t' 
            + _iMate_Position.ToString(System.Globalization.CultureInfo.InvariantCulture) + '\t' 
            + _iInsSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + '\t' 
            + _sSequence + '\t' 
            + _sQuality; 
             
            return sSAMread; 
        }  
        #region Properties

        public int rID 
        {                 
            get 
            { 
                return _irID; 
            } 
        }

        public string ReferenceName 
        { 
            get 
            { 
                return _sReferenceName; 
            } 
        } 

        public int Position 
        { 
            get 
            { 
                return _iPosition; 
            } 
        }

        public int MappingQuality 
        { 
            get 
            { 
                // Widens the stored byte, so the value is always between 0 and 255.
                return Convert.ToInt32(_byteMappingQuality); 
            } 
        }

        public int ReadLength
        {
            get
            {
                return _iReadLen;
            }
        }

        public int Flag 
        { 
            get 
            { 
                // Widens the unsigned 16-bit flag, so the value is always between 0 and 65535.
                return _iFlag; 
            } 
        }

        public int Mate_rID 
        { 
            get 
            { 
                return _iMate_rID; 
            } 
        } 

        public string MateReferenceName 
        { 
            get 
            { 
                return _sMateReferenceName; } 
        } 

        public int MatePosition 
        { 
            get 
            { 
                return _iMate_Position; 
            } 
        }
        public int InsertSize
        {
            get
            {
                return _iInsSize;
            }
        }

        public string Name 
        { 
            get 
            { 
                return _sReadName; 
            } 
        }

        public string Cigar 
        {             
            get 
            { 
                return _sCigar; 
            } 
        }

        public string Sequence 
        { 
            get 
            { 
                return _sSequence; 
            } 
        } 

        public string Quality 
        { 
            get 
            { 
                return _sQuality; 
            } 
        } 
        #endregion
    }
}
