/*
 * These tests exercise the relay-direction dialog reached through the main window's
 * lb_can_repeater_dir label. With the adapter answering, choosing entry 1 changes the label to
 * 中继(CAN0到CAN1), stores can_repeater_dir 1 in the adapter's settings, and relays a CAN0 frame to
 * CAN1. With no adapter, confirming reports 写入异常! and leaves the label, UtilParam.can_repeater_dir
 * and the device config copy unchanged.
 */
using System.Windows.Forms;
using Usb_can.can_py;
using Xunit;

namespace Usb_can.Tests
{
    public class RepeaterDirTests
    {
        [Fact]
        public void Relay_CAN0_to_CAN1_set_through_the_dialog_reaches_the_adapter()
        {
            AdapterTests.Running(a =>
            {
                Label lb = Ui.Field<Label>(Ui.Main, "lb_can_repeater_dir");
                Assert.Equal("未开启中继功能", lb.Text);
                Ui.OnDialog<Can_repeater_dir_frm>(d =>
                {
                    Ui.Field<ComboBox>(d, "cmb_repeater_dir").SelectedIndex = 1;
                    Ui.Click(d, "btn_confirm_Click");
                });
                Ui.Click(Ui.Main, "lb_can_repeater_dir_Click");
                Assert.Equal("中继(CAN0到CAN1)", lb.Text);
                // The value is read back from the adapter's settings, so it checks the write and
                // not just the label.
                Assert.Equal(1, a.Settings().can_repeater_dir);
                a.Send("CAN0 123 01 02");
                Assert.True(a.WaitLine("relay CAN0>CAN1 123", 5000));
            });
        }

        [Fact]
        public void Failed_write_reports_and_keeps_the_direction()
        {
            Form1 f = Ui.Main;
            Ui.Reset();
            Ui.Run(() =>
            {
                // No adapter answering: the port is closed.
                Label lb = Ui.Field<Label>(f, "lb_can_repeater_dir");
                string text = lb.Text;
                // Both copies of the direction are saved before confirming, so the test can check
                // that a failed write touches neither.
                byte dir = UtilParam.can_repeater_dir, dev_dir = Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir;
                Can_repeater_dir_frm d = new Can_repeater_dir_frm(f);
                Ui.Field<ComboBox>(d, "cmb_repeater_dir").SelectedIndex = 3;
                Ui.Click(d, "btn_confirm_Click");
                d.Close();
                Assert.Equal(new[] { "写入异常!" }, Ui.Messages);
                Assert.Equal(text, lb.Text);
                Assert.Equal(dir, UtilParam.can_repeater_dir);
                Assert.Equal(dev_dir, Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir);
            });
        }
    }
}
