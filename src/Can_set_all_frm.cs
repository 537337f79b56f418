/*
 * Starts every channel of one device model with a single protocol, standard and pair of baud
 * rates. The constructor fills the baud lists and fixes the protocol from the model table. On
 * confirm, each channel's enable flag, type bits and baud byte are set in the shared
 * configuration, and the whole configuration is written to the port. Only after a successful write
 * are the per-channel baud settings passed to Form1, the firing flags raised and the device
 * manager's status refreshed.
 */
using System;
using System.Windows.Forms;

using Usb_can.entity;
using Usb_can.can_py;
using Usb_can.tool;

namespace Usb_can
{
    public partial class Can_set_all_frm : Form
    {
        Dev_manage_frm dev_manage_frm_all;
        Form1 form_cur;
        private String port_name_all = "";
        private int index_model_all = 0;
        /// <summary>
        /// 全部启动：型号index_model的每个通道按同一协议、标准、仲裁域和数据域波特率启动，经port_name写入设备。
        /// 波特率列表与Can_set_frm相同（UtilParam.arb_int、data_int）。
        /// </summary>
        public Can_set_all_frm(int can_m, Dev_manage_frm dev_manage_frm, Form1 form, String port_name, int index_model)
        {
            InitializeComponent();
            dev_manage_frm_all = dev_manage_frm;
            form_cur = form;
            port_name_all = port_name;
            index_model_all = index_model;
            cmb_arb_baud.DataSource = Array.ConvertAll(UtilParam.arb_int, v => v + "kbps");
            cmb_data_baud.DataSource = Array.ConvertAll(UtilParam.data_int, v => v + "kbps");
            // Defaults are 500 kbps arbitration and 1000 kbps data, looked up by value so that the
            // list order may change.
            cmb_arb_baud.SelectedIndex = Array.IndexOf(UtilParam.arb_int, 500);
            cmb_data_baud.SelectedIndex = Array.IndexOf(UtilParam.data_int, 1000);
            cmb_canfd_criterion.SelectedIndex = 0;
            //不同设备类型设置数据框内容，非CANFD型号锁定标准和数据域
            cmb_agree_on.SelectedIndex = Usb_info.usb_model_c.canfd_arr[index_model] == 1 ? 1 : 0;
            cmb_canfd_criterion.Enabled = cmb_agree_on.SelectedIndex == 1;
            cmb_data_baud.Enabled = cmb_agree_on.SelectedIndex == 1;
        }
        //取消命令
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //确认命令
        private void btn_confirm_Click(object sender, EventArgs e)
        {
            DEV para = Form1.dEV_S.dEV_CFG_UNION.para;
            CAN[] cans = new CAN[] { para.can0, para.can1, para.can2, para.can3 };
            // Channel count of the model; it must not exceed the four channels gathered above.
            int qty = Usb_info.usb_model_c.can_arr[index_model_all];
            byte[] enable_old = new byte[qty];
            for (int i = 0; i < qty; i++)
            {
                enable_old[i] = cans[i].enable_flag_no;
                cans[i].enable_flag_no = 1;
                // 与Can_set_frm相同的位：协议bit7，标准bit4；滤波bit3保持该通道原设置
                cans[i].cantype_filter = Util.set_bit(cans[i].cantype_filter, 8, cmb_agree_on.SelectedIndex == 1);
                cans[i].cantype_filter = Util.set_bit(cans[i].cantype_filter, 5, cmb_canfd_criterion.SelectedIndex == 1);
                // 仲裁域索引在高4位，数据域索引在低4位；按列表波特率启动，清自定义波特率
                cans[i].baud.arbit_data = (byte)((cmb_arb_baud.SelectedIndex << 4) | (cmb_data_baud.SelectedIndex & 0x0F));
                cans[i].baud.self_flag = Util.set_bit(cans[i].baud.self_flag, 1, false);
            }
            // Sending is paused only while the configuration is written.
            UtilParam.is_pause_send = 1;
            Info dEV_R = form_cur.writeDevByUart(port_name_all);
            UtilParam.is_pause_send = 0;
            // 失败时恢复各通道原来的启用标志，窗口保留以便重试
            if (!dEV_R.iscomplete)
            {
                for (int i = 0; i < qty; i++)
                {
                    cans[i].enable_flag_no = enable_old[i];
                }
                MessageBox.Show(dEV_R.txt_tm + ",请重试!");
                return;
            }
            for (int i = 0; i < qty; i++)
            {
                // Passes the kbps values rather than the list indices, plus whether bit 3 of that
                // channel's type byte is set.
                form_cur.giveBaudSet(UtilParam.arb_int[cmb_arb_baud.SelectedIndex], UtilParam.data_int[cmb_data_baud.SelectedIndex], i, (cans[i].cantype_filter & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
            }
            UtilParam.is_firing_can0 = 1;
            // A qty of 1 raises only CAN0 and 2 adds CAN1. Any larger count raises CAN2 and CAN3
            // together, so qty 3 also sets CAN3.
            if (qty > 1)
            {
                UtilParam.is_firing_can1 = 1;
            }
            if (qty > 2)
            {
                UtilParam.is_firing_can2 = 1;
                UtilParam.is_firing_can3 = 1;
            }
            dev_manage_frm_all.changeStatus_all();
            this.Close();
        }
    }
}
