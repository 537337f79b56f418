using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class Upg_frm : Form
    {
        public Upg_frm(Form1 form1)
        {
            InitializeComponent();
        }
    }
}
