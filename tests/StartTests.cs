/*
 * Opens the main window and checks its title and that each chromosome list exists; the assembly
 * attribute makes xUnit run the test classes one at a time.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FusionAnalyser.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsChromosomeLists()
        {
            using (FormmRNAseqFiltering main = new FormmRNAseqFiltering())
            {
                main.Show();
                Assert.Equal("mRNAseq filtering tool", main.Text);
                Assert.All(main.Chrs, list => Assert.NotNull(list));
            }
        }
    }
}
