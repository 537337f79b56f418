using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class Data_desc_frm : Form
    {
        public Data_desc_frm(String hex_str)
        {
            InitializeComponent();
        }
    }
}
