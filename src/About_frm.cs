using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class About_frm : Form
    {
        public About_frm()
        {
            InitializeComponent();
        }
    }
}
