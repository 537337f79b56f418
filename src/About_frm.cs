/*
 * Shows a fixed-size dialog whose two labels take the program title and version from UtilParam
 * when it is built; the button only closes it.
 */
using System;
using System.Windows.Forms;

using Usb_can.can_py;

namespace Usb_can
{
    /// <summary>
    /// 关于：显示程序名称与版本。
    /// </summary>
    public partial class About_frm : Form
    {
        public About_frm()
        {
            InitializeComponent();
            lb_title.Text = UtilParam.title_info;
            lb_ver.Text = "版本：" + UtilParam.ver;
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
