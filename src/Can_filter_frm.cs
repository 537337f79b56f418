using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class Can_filter_frm : Form
    {
        public Can_filter_frm(int can)
        {
            InitializeComponent();
        }
    }
}
