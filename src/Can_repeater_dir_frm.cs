using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class Can_repeater_dir_frm : Form
    {
        public Can_repeater_dir_frm(Form1 form1)
        {
            InitializeComponent();
        }
    }
}
