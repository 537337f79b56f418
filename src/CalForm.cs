using System;
using System.Windows.Forms;

namespace Usb_can
{
    public partial class CalForm : Form
    {
        public CalForm(int can)
        {
            InitializeComponent();
        }
    }
}
