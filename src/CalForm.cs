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
            for (int brp = 1; kbps > 0 && brp <= 1023; brp++)
            {
                long bit_clk = kbps * 1000L * brp;
                if (60000000L % bit_clk != 0)
                {
                    continue;
                }
                int total = (int)(60000000L / bit_clk);
                if (total < 8 || total > 25)
                {
                    continue;
                }
                // SJW+TSEG1取最接近的整数，且TSEG1、TSEG2至少1个
                int sync_tseg1 = Math.Min(Math.Max((int)Math.Round(total * sample_percent / 100.0), 2), total - 1);
                double diff = Math.Abs(sync_tseg1 * 100.0 / total - sample_percent);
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
