/*
 * Shows a list of paths in a multiline text box when the form loads. The list is handed in through
 * the constructor.
 */
using System; 
using System.Collections.Generic; 
using System.Windows.Forms; 

namespace FusionAnalyser
{
    public partial class FormShowInput : Form
    {
        private List<string> _listsPaths = new List<string>();
        
        public FormShowInput(List<string> Paths)
        {
            InitializeComponent(); 
            _listsPaths = Paths;
        }

        private void FormShowInput_Load(object sender, EventArgs e)
        {
            // Each path is followed by a newline, including the last one. An empty list leaves the
            // box empty.
            string strData = "";
            for (int i = 0; i < _listsPaths.Count; i++)
            {
                if (strData == "")
                {
                    strData = _listsPaths[i] + Environment.NewLine;
                }
                else
                {
                    strData = strData + _listsPaths[i] + Environment.NewLine;
                }
            }
            txtPaths.Text = strData;
        }
    }
}
