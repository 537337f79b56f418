using System;
using System.Linq;
using System.Windows.Forms;
using Usb_can.can_py;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>工具 > 波特率探测 against the stand-in's bus.</summary>
    public class BaudTestTests
    {
        /// <summary>Runs detection on CAN0; returns the rows (rate, status) and the result line.</summary>
        private static string[][] Detect(out string result)
        {
            string[][] rows = null;
            string res = null;
            Ui.OnDialog<Baud_test_frm>(d =>
            {
                Ui.Click(d, "btn_start_Click");
                // The Start button being enabled again is taken as the end of a run, with the wait
                // bounded at 30000 ms.
                Ui.WaitUntil(() => Ui.Field<Button>(d, "btn_start").Enabled, 30000);
                rows = Ui.Field<DataGridView>(d, "dgv_baud").Rows.Cast<DataGridViewRow>()
                    .Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToArray();
                res = Ui.Field<Label>(d, "lb_result").Text;
                d.Close();
            });
            Ui.Click(Ui.Main, "tsm_baud_test_Click");
            // An out parameter cannot be used inside a lambda, so the handler fills res and it is
            // copied here.
            result = res;
            return rows;
        }

        [Fact]
        public void Detection_finds_the_bus_rate_and_marks_a_silent_adapter()
        {
            int[] rates = UtilParam.arb_int;
            AdapterTests.Opened((a, dm) =>
            {
                try
                {
                    string result;
                    string[][] rows = Detect(out result);
                    Assert.Equal(rates.Length, rows.Length);
                    // Only the 250kbps row should succeed, matching the bus rate.
                    Assert.All(rows, r => Assert.Equal(r[0] == "250kbps" ? "成功" : "失败", r[1]));
                    Assert.Equal("探测到波特率：250kbps", result);

                    // 不应答时每个速率等约1 s：只试两个
                    a.Send("mute on");
                    // arb_int is static and shared, so finally restores it for later tests.
                    UtilParam.arb_int = new int[] { 250, 500 };
                    rows = Detect(out result);
                    Assert.Equal(2, rows.Length);
                    Assert.All(rows, r => Assert.Equal("无应答", r[1]));
                    Assert.Equal("未探测到波特率", result);
                }
                finally
                {
                    UtilParam.arb_int = rates;
                }
            }, bus: "250,250");
        }
    }
}
