/*
 * Drives the options window through its private controls: each test shows it, edits boxes and
 * radio buttons, presses OK or the other button, and checks the public values and the controls
 * after reopening. Control reads a named field by reflection, and Type and Press act on text boxes
 * and buttons through it.
 */
using System.Windows.Forms;
using Xunit;

namespace FusionAnalyser.Tests
{
    public class OptionsTests
    {
        static T Control<T>(FormmRNAseqOptions options, string name)
        {
            // The cast fails if the field holds another control type.
            return (T)AnalysisData.GetField(options, name);
        }

        static void Type(FormmRNAseqOptions options, string box, string text)
        {
            Control<TextBox>(options, box).Text = text;
        }

        static void Press(FormmRNAseqOptions options, string button)
        {
            Control<Button>(options, button).PerformClick();
        }

        [Fact]
        public void OkStoresTheEditedValuesAndCancelDiscardsThem()
        {
            using (FormmRNAseqOptions options = new FormmRNAseqOptions("FormmRNAseqFiltering"))
            {
                options.Show();
                Type(options, "txtMQualityThreshold", "40");
                Type(options, "txtHitsThreshold", "7");
                Type(options, "txtSAME_CHR_filter", "0.75");
                Control<RadioButton>(options, "radioNno").Checked = true;
                Control<RadioButton>(options, "radioMemorySparingNo").Checked = true;
                Control<CheckBox>(options, "chkSAME_CHR_SAME_GENE").Checked = true;
                Press(options, "btnOK");
                // OK leaves the window hidden, not disposed, so the same instance can be shown
                // again.
                Assert.False(options.Visible);
                // Equal on object arrays compares boxed types too, so both counts must come back
                // as int and 0.75 as double.
                Assert.Equal(new object[] { 40, 7, 0.75, false, false, true },
                    new object[] { options.MQuality_ThresholdFilter, options.Counts_ThresholdFilter, options.dHALF_MAPPED_SAME_CHR_AlignmentFilter,
                        options.isNFilter, options.isMemorySparing, options.isSAME_CHR_SAME_GENE });

                options.Show();
                Type(options, "txtMQualityThreshold", "55");
                // button2 drops the edit: the stored value stays 40 and reopening refills the box
                // with it.
                Press(options, "button2");
                Assert.Equal(40, options.MQuality_ThresholdFilter);
                options.Show();
                Assert.Equal("40", Control<TextBox>(options, "txtMQualityThreshold").Text);
            }
        }

        [Fact]
        public void CancelDiscardsAnHlaSwitch()
        {
            using (FormmRNAseqOptions options = new FormmRNAseqOptions("FormmRNAseq"))
            {
                options.Show();
                // The switch to No is dropped by button2, so isHLAFilter is still true.
                Control<RadioButton>(options, "radioHLANo").Checked = true;
                Press(options, "button2");
                Assert.True(options.isHLAFilter);
            }
        }

        [Fact]
        public void SplitBoxesReachTheirFields()
        {
            using (FormmRNAseqOptions options = new FormmRNAseqOptions("FormmRNAseqFiltering"))
            {
                options.Show();
                Type(options, "txtSAME_CHR_SplitAlignFilter", "0.6");
                Type(options, "txtSAME_CHR_SplitAlignCount", "7");
                Type(options, "txtDIFF_CHR_SplitAlignFilter", "0.7");
                Type(options, "txtDIFF_CHR_SplitAlignCount", "9");
                Press(options, "btnOK");
                // Each split box lands in its own field, the filters as double and the counts as
                // int.
                Assert.Equal(new object[] { 0.6, 7, 0.7, 9 }, new object[] { options.dHALF_MAPPED_SAME_CHR_SplitFilter, options.iHALF_MAPPED_SAME_CHR_SplitCount,
                    options.dHALF_MAPPED_DIFF_CHR_SplitFilter, options.iHALF_MAPPED_DIFF_CHR_SplitCount });
            }
        }

        [Fact]
        public void NoCircularDiagramStaysNoAcrossReopening()
        {
            using (FormmRNAseqOptions options = new FormmRNAseqOptions("FormmRNAseqFiltering"))
            {
                options.Show();
                Control<RadioButton>(options, "radioShowCircularDiagram_No").Checked = true;
                Press(options, "btnOK");
                options.Show();
                // Reopening must show No again, so that the second OK keeps isShowCircularDiagram
                // false.
                Assert.True(Control<RadioButton>(options, "radioShowCircularDiagram_No").Checked);
                Press(options, "btnOK");
                Assert.False(options.isShowCircularDiagram);
            }
        }
    }
}
