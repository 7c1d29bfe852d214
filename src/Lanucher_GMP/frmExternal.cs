using System;
using System.Windows.Forms;

namespace Lanucher_GMP
{
    public partial class frmExternal : Form
    {
        public frmExternal()
        {
            InitializeComponent();
        }

        public frmExternal(string name, string ip, string port) : this()
        {
            tbName.Text = name;
            tbIP.Text = ip;
            tbPort.Text = port;
        }
    }
}
