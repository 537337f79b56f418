/*
 * Uploads a chosen firmware file to the device block by block over the serial link that Form1
 * opens, waiting for an answer after each block before sending the next. Form1 does all port work;
 * this form builds the frames and tracks progress. After the last answered block it asks the
 * device to reset and increments Form1.upg_flag. A missing answer stops the upload at that block.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Usb_can.can_py;

namespace Usb_can
{
    public partial class Upg_frm : Form
    {
        Form1 form_cur;
        /// <summary>
        /// 关闭时 Form1.upg_close 恢复自动重连并重新打开设备
        /// </summary>
        public Upg_frm(Form1 form1)
        {
            InitializeComponent();
            form_cur = form1;
            // Subscribing here makes Form1.upg_close run however the form is closed, including by
            // the title-bar button.
            this.FormClosed += form1.upg_close;
        }

        private void btn_select_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "固件文件(*.bin)|*.bin";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txt_file.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// 升级：文件按512字节分块，像配置写入一样发送（命令0x03），每块等待应答，最后复位设备
        /// </summary>
        private void btn_upg_Click(object sender, EventArgs e)
        {
            if (txt_file.Text.Trim().Equals(""))
            {
                MessageBox.Show("请先选择固件文件!");
                return;
            }
            byte[] file = File.ReadAllBytes(txt_file.Text);
            // Rounds up: a 1300-byte file gives (1300+511)/512 = 3 blocks, the last holding 276
            // bytes followed by zeros; an empty file gives 0 blocks and goes straight to the
            // completion branch.
            int blocks = (file.Length + 511) / 512;
            pb_upg.Maximum = blocks;
            pb_upg.Value = 0;
            form_cur.con_ser(UtilParam.cur_uart);
            int i;
            for (i = 0; i < blocks; i++)
            {
                // 49 3B 03 n_hi n_lo 20 00 | 512 字节（末块补0）| 10个0 | CRC16 | 45 2E
                byte[] frame = new byte[UtilParam.CFG_DATA_WRITE_LEN];
                byte[] head = { UtilParam.CFG_H1, UtilParam.CFG_H2, 0x03, (byte)(i >> 8), (byte)i, 0x20, 0x00 };
                head.CopyTo(frame, 0);
                Array.Copy(file, i * 512, frame, 7, Math.Min(512, file.Length - i * 512));
                byte[] crc_src = new byte[529];
                // The CRC covers bytes 0 to 528, which are the 7 header bytes, 512 data bytes and
                // the 10-byte zero gap; its two bytes go at 529 and 530.
                Array.Copy(frame, crc_src, 529);
                CRC.CRC16(crc_src).CopyTo(frame, 529);
                frame[531] = UtilParam.CFG_E1;
                frame[532] = UtilParam.CFG_E2;
                // Cleared before sending so an earlier answer cannot satisfy this block's wait;
                // the loop below relies on it being set elsewhere when a reply arrives.
                UtilParam.cfg_recv_data_flag = 0;
                form_cur.send_data(frame, frame.Length);
                // 与 writeDevByUart 相同，每块最多等待600次
                for (int t = 0; t < 600 && UtilParam.cfg_recv_data_flag == 0; t++)
                {
                    Util.delayMs(1);
                }
                if (UtilParam.cfg_recv_data_flag == 0)
                {
                    break;
                }
                pb_upg.Value = i + 1;
                pb_upg.Refresh();
            }
            // Reaching blocks means every block was answered; otherwise i is the 0-based block
            // that got no answer.
            if (i == blocks)
            {
                form_cur.reset_c(0);
                form_cur.upg_flag++;
                lb_status.Text = "升级完成";
                lb_status.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                lb_status.Text = "升级失败(第" + i + "块)";
                lb_status.ForeColor = System.Drawing.Color.Red;
            }
            form_cur.close_serial();
            form_cur.close_usb_recv_t();
        }
    }
}
