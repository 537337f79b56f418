/*
 * Lets the user pick the CAN repeater direction, writes it into the shared device configuration
 * and sends that configuration over the current serial port. The shared setting and the main
 * window text change only after the write succeeds.
 */
using System;
using System.Windows.Forms;

using Usb_can.entity;
using Usb_can.can_py;

namespace Usb_can
{
    /// <summary>
    /// CAN中继方向：下拉项的序号即 enum_.Repeater_tag 的值 (no, can0_can1, can1_can0, can0can1_con)，
    /// 项的文字与 Dev_manage_frm.open_con_port 显示在主窗口上的一致。
    /// </summary>
    public partial class Can_repeater_dir_frm : Form
    {
        Form1 form1_cur;
        public Can_repeater_dir_frm(Form1 form1)
        {
            InitializeComponent();
            form1_cur = form1;
            // The stored direction must be 0 to 3, matching the four list items, or this
            // assignment throws.
            cmb_repeater_dir.SelectedIndex = UtilParam.can_repeater_dir;
        }

        /// <summary>
        /// 写入设备；成功后更新 UtilParam.can_repeater_dir 与主窗口文字并关闭，失败时恢复原值并提示。
        /// </summary>
        private void btn_confirm_Click(object sender, EventArgs e)
        {
            // Kept so that a failed write can put the configuration back.
            byte dir_old = Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir;
            Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir = (byte)cmb_repeater_dir.SelectedIndex;
            // The pause flag is raised only for the duration of the write.
            UtilParam.is_pause_send = 1;
            Info res = form1_cur.writeDevByUart(UtilParam.cur_uart);
            UtilParam.is_pause_send = 0;
            if (!res.iscomplete)
            {
                Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir = dir_old;
                MessageBox.Show(res.txt_tm);
                return;
            }
            UtilParam.can_repeater_dir = (byte)cmb_repeater_dir.SelectedIndex;
            form1_cur.write_can_repeater_dir(cmb_repeater_dir.Text);
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
