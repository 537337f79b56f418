using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class Baud_test_frm : Form
    {
        public Baud_test_frm(Form1 form1)
        {
            InitializeComponent();
        }
    }
}
