using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class Show_data_set_frm : Form
    {
        public Show_data_set_frm(Form1 form1)
        {
            InitializeComponent();
        }

        public void set_init_param()
        {
        }
    }
}
