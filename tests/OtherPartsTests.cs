/*
 * Checks the SAM line built from a BamRead and the path list shown by the input window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace FusionAnalyser.Tests
{
    public class OtherPartsTests
    {
        [Fact]
        public void SamReadHasTheElevenFieldsInOrder()
        {
            // Only the name, 99, chr1, 1500, 37, 10M, =, 1700, 250, sequence and qualities reach
            // the line; 120, 3, 4680, 10, 1 and 3 do not.
            BamRead read = new BamRead(120, 3, "chr1", 1500, 4680, 37, 10, 1, 99, 3, "=", 1700, 250, "read1", "10M", "ACGTACGTAC", "IIIIIIIIII");
            Assert.Equal("read1\t99\tchr1\t1500\t37\t10M\t=\t1700\t250\tACGTACGTAC\tIIIIIIIIII", read.GenerateSAMread());
        }

        [Fact]
        public void ShowInputListsOnePathALine()
        {
            using (FormShowInput form = new FormShowInput(new List<string> { "/data/a.sam", "/data/b.sam" }))
            {
                form.Show();
                TextBox paths = (TextBox)AnalysisData.GetField(form, "txtPaths");
                // Every path, the last one included, ends in a newline.
                Assert.Equal("/data/a.sam" + Environment.NewLine + "/data/b.sam" + Environment.NewLine, paths.Text);
            }
        }
    }
}
