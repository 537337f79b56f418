/*
 * Drives the channel settings form (Can_set_frm) and the dialogs it opens (filter, calculator,
 * start-all) through their click handlers, against an adapter opened by AdapterTests.Opened, then
 * checks the lines that adapter logs. A dialog handler is registered with Ui.OnDialog before the
 * click that opens the dialog, so the handler runs while the dialog is up. Confirm paths write
 * Form1.dEV_S and the UtilParam flags, and the tests read those shared globals directly
 * afterwards.
 */
using System;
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
        public void A_filter_set_on_CAN0_reaches_the_adapter_and_drops_other_ids()
        {
            AdapterTests.Opened((a, dm) =>
            {
                Can_set_frm s = new Can_set_frm(0, dm, Ui.Main, "");
                // The filter box is ticked before confirming, so the confirm writes the settings
                // with filtering on; the adapter then logs filter=1.
                Ui.Field<CheckBox>(s, "cb_filter").Checked = true;
                // Registered before the filter button is clicked; registering it after the click
                // would miss the dialog.
                Ui.OnDialog<Can_filter_frm>(d =>
                {
                    // The row is enabled, standard frame, mask 7FF, id 123. With all 11 id bits
                    // compared, 0x124 differs from 0x123 and is dropped.
                    Ui.Field<DataGridView>(d, "dgv_filter").Rows[0].SetValues(true, "标准帧", "7FF", "123");
                    Ui.Click(d, "btn_confirm_Click");
                });
                Ui.Click(s, "btn_filter_set_Click");
                Ui.Click(s, "btn_confirm_Click");
                // Frames are sent only after filter=1 is logged, so the filter is already in force
                // when they arrive.
                Assert.True(a.WaitLine("filter=1", 5000));
                a.Send("CAN0 124 01");
                a.Send("CAN0 123 02");
                // Checking for the 124 line only after the later frame 123 has reached the host
                // relies on the adapter taking lines in the order sent.
                Assert.True(a.WaitLine("CAN0>host 123", 5000));
                Assert.Contains("filtered CAN0 124", a.Lines);
            });
        }

        [Fact]
        public void Calculator_text_pasted_into_the_channel_settings_starts_it_at_those_rates()
        {
            AdapterTests.Opened((a, dm) =>
            {
                Can_set_frm s = new Can_set_frm(0, dm, Ui.Main, "");
                Ui.OnDialog<CalForm>(c =>
                {
                    // Arbitration rate 500 kbps, data rate 2000 kbps, and data sample point 80%;
                    // the arbitration sample point is left at the form's own value.
                    Ui.Field<TextBox>(c, "txt_arb_baud").Text = "500";
                    Ui.Field<TextBox>(c, "txt_data_baud").Text = "2000";
                    Ui.Field<TextBox>(c, "txt_data_sample").Text = "80";
                    Ui.Click(c, "btn_cal_Click");
                    // Closing the calculator lets btn_cal_Click on the settings form return; the
                    // paste button then takes the calculated text.
                    c.Close();
                });
                Ui.Click(s, "btn_cal_Click");
                Ui.Field<CheckBox>(s, "can_self_flag_cust").Checked = true;
                // Assigning Checked raises no Click event, so the handler is called separately to
                // apply its effect on the form.
                Ui.Click(s, "can_self_flag_cust_Click");
                Ui.Click(s, "btn_can_paste_Click");
                // The 75% arbitration sample point was not entered here, so it comes from the
                // calculator form's default.
                Assert.Equal("500kbps(75%),2000kbps(80%),(60,05801106,02800B03)", Ui.Field<TextBox>(s, "txt_baud_c_val").Text);
                Ui.Click(s, "btn_confirm_Click");
                // The stand-in's rates are 60 MHz / BRP / (SJW + TSEG1 + TSEG2) of the registers written.
                Assert.True(a.WaitLine("start CAN0 arb=500 data=2000", 5000));
            });
        }

        [Fact]
        public void Start_all_starts_both_channels_and_after_a_failed_write_puts_the_flags_back()
        {
            AdapterTests.Opened((a, dm) =>
            {
                // Shown non-modally so its controls can be driven and its disposal on success can
                // be checked.
                Can_set_all_frm d = new Can_set_all_frm(0, dm, Ui.Main, a.Port, 0);
                d.Show();
                // Index 10 is the rate the adapter later reports as arb=250.
                Ui.Field<ComboBox>(d, "cmb_arb_baud").SelectedIndex = 10;
                // Settings() (a dump) returns once the stand-in has taken the line before it.
                a.Send("mute on");
                a.Settings();
                Ui.Click(d, "btn_confirm_Click");
                Assert.Equal(new[] { "超时,请重试!" }, Ui.Messages);
                // After the failed write, CAN1's enable flag in the shared settings is back at 0,
                // so no channel is left marked as started.
                Assert.Equal(0, Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no);
                a.Send("mute off");
                a.Settings();
                Ui.Click(d, "btn_confirm_Click");
                // A confirm that succeeds closes and disposes the dialog.
                Assert.True(d.IsDisposed);
                Assert.True(a.WaitLine("start CAN0 arb=250", 5000) && a.WaitLine("start CAN1 arb=250", 5000));
                Assert.Equal(1, UtilParam.is_firing_can1);
                // With both channels started, the device manager's start-all button is disabled.
                Assert.False(Ui.Field<Button>(dm, "btn_set_canall_start").Enabled);
            });
        }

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
                    // G is not a hex digit, so the confirm must reject the whole table.
                    Ui.Field<DataGridView>(d, "dgv_filter").Rows[1].Cells[3].Value = "12G";
                    Ui.Click(d, "btn_confirm_Click");
                    Assert.Equal(new[] { "数据输入违法！" }, Ui.Messages);
                    // The dialog stays open for correction.
                    Assert.True(d.Visible);
                    // The rejected input leaves the stored filter id unchanged.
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
                    // No bit timing gives exactly 7 kbps, so the calculator reports this and
                    // writes no rate into the result box.
                    Ui.Field<TextBox>(d, "txt_arb_baud").Text = "7";
                    Ui.Click(d, "btn_cal_Click");
                    Assert.Equal(new[] { "7kbps无法精确得到，请更换波特率！" }, Ui.Messages);
                    Assert.DoesNotContain("kbps", Ui.Field<TextBox>(d, "txt_result").Text);
                }
            });
        }
    }
}
