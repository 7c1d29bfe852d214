using System;
using System.Windows.Forms;

namespace Lanucher_GMP
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lVersion.Text = "Wersja " + Application.ProductVersion;
        }
    }
}
