using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class Can_set_all_frm : Form
    {
        public Can_set_all_frm(int can_m, Dev_manage_frm dev_manage_frm, Form1 form, String port_name, int index_model)
        {
            InitializeComponent();
        }
    }
}
