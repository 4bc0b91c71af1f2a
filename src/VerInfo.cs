/*
 * Shows resource-defined labels and a picture; its button closes with OK.
 */
using System.Windows.Forms;

namespace priroza
{
    public partial class VerInfo : Form
    {
        public VerInfo()
        {
            InitializeComponent();
        }
    }
}
