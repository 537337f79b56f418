/*
 * Turns typed arbitration and data rates and sample points into exact 60 MHz bit timings and one
 * result string. The click handler checks all four boxes and calls get_timing for each phase. Only
 * if both phases succeed does it build the text from baud_text and reg_text, show it and copy it
 * to the clipboard. The baud probe dialog also calls get_timing.
 */
using System;
using System.Windows.Forms;
using Usb_can.lang;

namespace Usb_can
{
    public partial class CalForm : Form
    {
        /// <summary>
        /// 自定义波特率计算器：结果文本与Can_set_frm.getCustBaud写入txt_baud_c_val的格式相同，并复制到剪贴板，
        /// 供Can_set_frm的粘贴、确认使用。提示文字随语言菜单（Lang_Param_Common）。
        /// </summary>
        public CalForm(int can)
        {
            InitializeComponent();
            lb_tm.Text = Lang_Param_Common.cal_tm_01;
            txt_result.Text = Lang_Param_Common.cal_tm_02;
        }

        //计算
        private void btn_cal_Click(object sender, EventArgs e)
        {
            int arb, arb_sample, data, data_sample;
            // Sample points are limited to 1 to 99. Rates are not range-checked here, but
            // get_timing returns null for rates of zero or below.
            if (!int.TryParse(txt_arb_baud.Text, out arb) || !int.TryParse(txt_arb_sample.Text, out arb_sample)
                || !int.TryParse(txt_data_baud.Text, out data) || !int.TryParse(txt_data_sample.Text, out data_sample)
                || arb_sample < 1 || arb_sample > 99 || data_sample < 1 || data_sample > 99)
            {
                MessageBox.Show("数据输入违法！");
                return;
            }
            int[] t_arb = get_timing(arb, arb_sample);
            int[] t_data = get_timing(data, data_sample);
            // 不能精确得到的波特率不取近似值
            if (t_arb == null || t_data == null)
            {
                MessageBox.Show((t_arb == null ? arb : data) + "kbps无法精确得到，请更换波特率！");
                return;
            }
            // With the default 1000 and 5000 kbps at 75%, the timings {3,1,14,5} and {1,1,8,3}
            // give "1000kbps(75%),5000kbps(75%),(60," followed by both register texts and ")".
            string str = baud_text(t_arb) + baud_text(t_data) + "(60," + reg_text(t_arb) + "," + reg_text(t_data) + ")";
            txt_result.Text = str;
            Clipboard.SetText(str);
        }

        /// <summary>
        /// "1000kbps(75%),"：速率与采样点，算法与取整同getCustBaud
        /// </summary>
        private static string baud_text(int[] t)
        {
            // For {3,1,14,5}: 60e6 / 3 / 20 is 1 Mbps, shown as 1000, and (1+14)/20 is 75%.
            double val = Math.Round((60000000.0 / t[0] / (t[1] + t[2] + t[3]) / 1000000) * 1000, 1);
            double sample = Math.Round(Math.Round(((t[1] + t[2]) * 1.0) / (t[1] + t[2] + t[3]) * 100, 2), 0);
            return val + "kbps(" + sample + "%),";
        }

        /// <summary>
        /// 四组两位十六进制，同getCustBaud：BRP低8位；BRP第8、9位在bit0-1，SJW的bit0-5倒序在bit7-2；TSEG1；TSEG2
        /// </summary>
        private static string reg_text(int[] t)
        {
            int brp_sjw = t[0] >> 8;
            // For SJW 1 only bit 7 is set, giving 0x80. So {3,1,14,5} yields the bytes 0x03, 0x80,
            // 0x0E, 0x05.
            for (int i = 0; i < 6; i++)
            {
                if ((t[1] & (1 << i)) != 0)
                {
                    brp_sjw |= 0x80 >> i;
                }
            }
            return FormatConvert.ByteToHexStr(new byte[] { (byte)t[0], (byte)brp_sjw, (byte)t[2], (byte)t[3] }, 4);
        }

        /// <summary>
        /// 60MHz时钟下求位时序 {BRP, SJW, TSEG1, TSEG2}（段长为个数，不减1），无法精确得到kbps时返回null。
        /// 速率 = 60000000 / BRP / (SJW + TSEG1 + TSEG2)，采样点 = (SJW + TSEG1) / 总数。
        /// SJW取1，即同步段，使该公式与控制器实际位时间一致；每位8到25个时间份额（ISO 11898-1），
        /// BRP 1到1023（文本中BRP占10位）。优先采样点正好相等者，否则取最接近者；同等时取BRP小者（分辨率高）。
        /// </summary>
        public static int[] get_timing(int kbps, int sample_percent)
        {
            int[] best = null;
            double best_diff = double.MaxValue;
            // The kbps > 0 test keeps bit_clk from being zero, which would make the modulo below
            // throw.
            for (int brp = 1; kbps > 0 && brp <= 1023; brp++)
            {
                long bit_clk = kbps * 1000L * brp;
                if (60000000L % bit_clk != 0)
                {
                    continue;
                }
                int total = (int)(60000000L / bit_clk);
                // For 500 kbps, BRP 1 to 4 give 120, 60, 40 and 30 quanta and are skipped. BRP 5
                // gives 24 quanta.
                if (total < 8 || total > 25)
                {
                    continue;
                }
                // SJW+TSEG1取最接近的整数，且TSEG1、TSEG2至少1个
                int sync_tseg1 = Math.Min(Math.Max((int)Math.Round(total * sample_percent / 100.0), 2), total - 1);
                double diff = Math.Abs(sync_tseg1 * 100.0 / total - sample_percent);
                // Once an exact match sets best_diff to 0, no later BRP can replace it.
                if (diff < best_diff)
                {
                    best_diff = diff;
                    best = new int[] { brp, 1, sync_tseg1 - 1, total - sync_tseg1 };
                }
            }
            return best;
        }
    }
}
