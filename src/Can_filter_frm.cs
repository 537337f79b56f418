/*
 * Edits the acceptance filters of one CAN channel in a grid and packs them back into the device
 * configuration held by Form1.dEV_S. The constructor splits each filter word into an enable flag,
 * a frame type and a 29-bit hex mask, shown beside the hex ID. The confirm handler checks every
 * mask and ID cell before it changes any filter, so one rejected entry leaves all filters as they
 * were.
 */
using System;
using System.Windows.Forms;
using Usb_can.can_py;

namespace Usb_can
{
    public partial class Can_filter_frm : Form
    {
        /// <summary>
        /// 该通道在Form1.dEV_S中的滤波器（不是副本），确认时写入，由Can_set_frm的确认下发
        /// </summary>
        private CAN_filter[] filter_all;
        /// <summary>
        /// can：通道0-3。每行一个滤波器：启用、帧类型、掩码、ID
        /// </summary>
        public Can_filter_frm(int can)
        {
            InitializeComponent();
            DEV para = Form1.dEV_S.dEV_CFG_UNION.para;
            // can must be 0 to 3; any other value throws here.
            filter_all = new CAN[] { para.can0, para.can1, para.can2, para.can3 }[can].filter;
            this.Text = "CAN" + can + " 滤波设置";
            for (int i = 0; i < UtilParam.FILTER_NUM; i++)
            {
                uint v = filter_all[i].en_frametype_maskid;
                // Example: a word of 0x800007FF shows as enabled with mask 7FF, since only the low
                // 29 bits are kept for the mask.
                dgv_filter.Rows.Add((v & 0x80000000) != 0, (v & UtilParam.FILTER_TYPE) != 0 ? "扩展帧" : "标准帧",
                    (v & 0x1FFFFFFF).ToString("X"), filter_all[i].id.ToString("X"));
            }
        }

        //确认：先检查全部掩码和ID，再按 使能[31] 帧类型[30] 掩码[28-0] 写入
        private void btn_confirm_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so that its text is the one read below.
            dgv_filter.EndEdit();
            uint[] val = new uint[UtilParam.FILTER_NUM * 2];
            for (int i = 0; i < val.Length; i++)
            {
                // Cells are read in pairs: even i reads the mask in column 2 and odd i reads the
                // ID in column 3, so i = 5 is row 2's ID.
                string s = Convert.ToString(dgv_filter.Rows[i / 2].Cells[2 + i % 2].Value).Replace(" ", "");
                // 十六进制，且不超过29位
                if (!Util.IsHexString(s) || s.Length > 8 || (val[i] = Convert.ToUInt32(s, 16)) > 0x1FFFFFFF)
                {
                    dgv_filter.CurrentCell = dgv_filter.Rows[i / 2].Cells[2 + i % 2];
                    MessageBox.Show("数据输入违法！");
                    return;
                }
            }
            for (int i = 0; i < UtilParam.FILTER_NUM; i++)
            {
                DataGridViewRow row = dgv_filter.Rows[i];
                filter_all[i].en_frametype_maskid = (true.Equals(row.Cells[0].Value) ? 0x80000000 : 0)
                    | ("扩展帧".Equals(row.Cells[1].Value) ? UtilParam.FILTER_TYPE : 0) | val[i * 2];
                filter_all[i].id = val[i * 2 + 1];
            }
            this.Close();
        }
        //取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
