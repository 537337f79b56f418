/*
 * Probes one CAN channel for its bus rate by trying each candidate rate in turn. The click handler
 * disables itself and passes the channel index to a background thread. That thread gets timings
 * from CalForm.get_timing, sends a configuration frame through the owning Form1, and polls
 * UtilParam's shared flags for a reply. It marshals each result to the grid with Invoke and
 * re-enables the button only after the whole list is done.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Usb_can.entity;
using Usb_can.can_py;

namespace Usb_can
{
    public partial class Baud_test_frm : Form
    {
        Form1 form_cur;
        public Baud_test_frm(Form1 form1)
        {
            InitializeComponent();
            form_cur = form1;
            for (int i = 0; i < UtilParam.can_qty; i++)
            {
                cmb_chl.Items.Add("CAN" + i);
            }
            cmb_chl.SelectedIndex = 0;
        }

        /// <summary>
        /// 开始探测：探测在后台线程进行，接收线程置 can_baud_dect_recv_flag，表格在界面线程更新
        /// </summary>
        private void btn_start_Click(object sender, EventArgs e)
        {
            btn_start.Enabled = false;
            dgv_baud.Rows.Clear();
            lb_result.Text = "探测中...";
            // Read on the UI thread and captured by value, so the worker thread never touches the
            // combo box.
            int chl = cmb_chl.SelectedIndex;
            Thread t = new Thread(() => baud_dect(chl));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 逐个尝试 UtilParam.arb_int 的波特率（60MHz，采样点75%），每个结果加一行
        /// </summary>
        private void baud_dect(int chl)
        {
            try
            {
                String found = "";
                foreach (int baud in UtilParam.arb_int)
                {
                    int[] tm = CalForm.get_timing(baud, 75);
                    // A rate with no exact timing at 60 MHz gets no frame and no grid row.
                    if (tm == null)
                    {
                        continue;
                    }
                    // 49 3B CFG_BAUD chl brp_hi brp_lo tseg1 tseg2 sjw 45 2E
                    byte[] frame = { UtilParam.CFG_H1, UtilParam.CFG_H2, UtilParam.CFG_BAUD, (byte)chl, (byte)(tm[0] >> 8), (byte)tm[0], (byte)tm[2], (byte)tm[3], (byte)tm[1], UtilParam.CFG_E1, UtilParam.CFG_E2 };
                    // Cleared before each send, so a reply left over from the previous rate is not
                    // counted as this rate's answer.
                    UtilParam.can_baud_dect_recv_flag = 0;
                    form_cur.send_data(frame, frame.Length);
                    // 与 getReadDevByUart 相同，最多等待约 1 s
                    for (int i = 0; i < 1000 && UtilParam.can_baud_dect_recv_flag == 0; i++)
                    {
                        Util.delayMs(1);
                    }
                    Baud_Show b = new Baud_Show();
                    b.baud = baud + "kbps";
                    // Success needs both a reply and a set detection flag. A reply without the
                    // detection flag shows as failure, and no reply shows as no answer.
                    b.status_i = (UtilParam.can_baud_dect_recv_flag == 1 && UtilParam.can_baud_dect_flag == 1) ? 1 : 0;
                    b.status = UtilParam.can_baud_dect_recv_flag == 0 ? "无应答" : (b.status_i == 1 ? "成功" : "失败");
                    b.brp = tm[0] + "";
                    b.sjw = tm[1] + "";
                    b.tseg1 = tm[2] + "";
                    b.tseg2 = tm[3] + "";
                    // Keeps only the first successful rate, in list order.
                    if (b.status_i == 1 && found.Equals(""))
                    {
                        found = b.baud;
                    }
                    // Invoke blocks the worker until the row is added, so rows keep probe order.
                    this.Invoke(new Action(() => dgv_baud.Rows.Add(b.baud, b.status, b.brp, b.tseg1, b.tseg2, b.sjw)));
                }
                this.Invoke(new Action(() =>
                {
                    lb_result.Text = found.Equals("") ? "未探测到波特率" : "探测到波特率：" + found;
                    btn_start.Enabled = true;
                }));
            }
            catch (Exception ex)
            {
                //窗口已关闭
            }
        }
    }
}
