/*
 * Runs the app's message loop on a new FormmRNAseqFiltering window until that window closes.
 */
using System;
using System.Windows.Forms;

namespace FusionAnalyser
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormmRNAseqFiltering());
        }
    }
}
