using System.Windows.Forms;
using Usb_can.can_py;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>
    /// The dialogs the channel settings open: 滤波设置 (Can_filter_frm), 计算器 (CalForm) and 启动 of
    /// 全部 (Can_set_all_frm), each through its own confirm path.
    /// </summary>
    public class ChannelDialogTests
    {
        [Fact]
        public void Filter_dialog_refuses_a_non_hex_id_and_keeps_the_filters()
        {
            Form1 f = Ui.Main;
            Ui.Reset();
            Ui.Run(() =>
            {
                CAN_filter flt = Form1.dEV_S.dEV_CFG_UNION.para.can0.filter[1];
                uint old = flt.id;
                using (Can_filter_frm d = new Can_filter_frm(0))
                {
                    d.Show();
                    Ui.Field<DataGridView>(d, "dgv_filter").Rows[1].Cells[3].Value = "12G";
                    Ui.Click(d, "btn_confirm_Click");
                    Assert.Equal(new[] { "数据输入违法！" }, Ui.Messages);
                    Assert.True(d.Visible);
                    Assert.Equal(old, flt.id);
                }
            });
        }

        [Fact]
        public void Calculator_reports_a_rate_no_timing_reaches()
        {
            Form1 f = Ui.Main;
            Ui.Reset();
            Ui.Run(() =>
            {
                using (CalForm d = new CalForm(0))
                {
                    d.Show();
                    Ui.Field<TextBox>(d, "txt_arb_baud").Text = "7";
                    Ui.Click(d, "btn_cal_Click");
                    Assert.Equal(new[] { "7kbps无法精确得到，请更换波特率！" }, Ui.Messages);
                    Assert.DoesNotContain("kbps", Ui.Field<TextBox>(d, "txt_result").Text);
                }
            });
        }
    }
}
