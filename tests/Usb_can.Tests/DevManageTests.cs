/*
 * Exercises the device manager form (Dev_manage_frm) through its click handlers: scan, open,
 * device info, per-channel start and stop, reset, factory default and close. Most tests run inside
 * AdapterTests.Opened, which supplies an adapter and a manager with the port open. Results are
 * checked against the adapter's logged lines and settings dump, the message boxes captured in
 * Ui.Messages, button enable states, and UtilParam globals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Usb_can.can_py;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>设备管理: the device manager's jobs against the adapter stand-in.</summary>
    public class DevManageTests
    {
        private static string[] Items(Dev_manage_frm dm, string combo)
        {
            // The combo's DataSource is a string list; the cast fails if the form binds some other
            // type.
            return ((IList<string>)Ui.Field<ComboBox>(dm, combo).DataSource).ToArray();
        }

        [Fact]
        public void Scan_lists_each_model_present_with_its_indexes()
        {
            // Four adapters of models 3, 0, 0 and 5. Each model gives one entry, and the two model
            // 0 units share the 双通道 entry with indexes 0 and 1.
            using (Adapter.Plug(model: 3, serial: "S1"))
            using (Adapter.Plug(model: 0, serial: "S2"))
            using (Adapter.Plug(model: 0, serial: "S3"))
            using (Adapter.Plug(model: 5, serial: "S4"))
            {
                Ui.Run(() =>
                {
                    Dev_manage_frm dm = Ui.Main.dev_Manage_Frm;
                    Ui.Click(dm, "btn_scan_set_Click");
                    Assert.Equal(new[] { "USB-CANFD 双通道", "USB-CAN 单通道", "USB-CANFD 四通道" }, Items(dm, "cmb_can_model"));
                    Assert.Equal(new[] { "0", "1" }, Items(dm, "cmb_index"));
                    // Entry 2 is model 5, which has one unit, so its only index is 0.
                    Ui.Field<ComboBox>(dm, "cmb_can_model").SelectedIndex = 2;
                    Assert.Equal(new[] { "0" }, Items(dm, "cmb_index"));
                    Assert.Equal(4, UtilParam.can_qty);
                });
            }
        }

        [Fact]
        public void Open_with_no_adapter_plugged_in_says_so()
        {
            // With no adapter plugged in, the scan finds nothing and the open is refused.
            Ui.Reset();
            Ui.Run(() =>
            {
                Dev_manage_frm dm = Ui.Main.dev_Manage_Frm;
                Ui.Click(dm, "btn_scan_set_Click");
                Ui.Click(dm, "btn_open_dev_Click");
                Assert.Equal(new[] { "未连接设备或设备未识别!" }, Ui.Messages);
                Assert.False(Form1.serial_.IsOpen);
            });
        }

        [Fact]
        public void Opening_again_an_adapter_that_does_not_answer_says_the_read_failed()
        {
            AdapterTests.Opened((a, dm) =>
            {
                a.Send("mute on");
                // The port opens, but the muted adapter gives no device info, so open_con_port
                // returns 0.
                Assert.Equal(0, dm.open_con_port(a.Port, 0));
                Assert.Equal("设备已连接，但读取信息失败!", Ui.Field<Label>(dm, "lb_status").Text);
                // Unmuted again so later steps can still talk to the adapter.
                a.Send("mute off");
            });
        }

        [Fact]
        public void Device_info_shows_model_serial_firmware_and_boot()
        {
            AdapterTests.Opened((a, dm) =>
            {
                // The information text is the last message box shown.
                Ui.Click(dm, "btn_get_sysinfo_Click");
                string info = Ui.Messages.Last();
                Assert.Contains("CAN-1", info);
                Assert.Contains("序列号：30303041", info);
                Assert.Contains("固件：V2.1", info);
                Assert.Contains("BOOT：B1.0", info);
            }, model: 3);
        }

        [Fact]
        public void Config_of_CAN2_and_CAN3_starts_that_channel_and_stop_stops_it()
        {
            AdapterTests.Opened((a, dm) =>
            {
                // The CAN2 and CAN3 config buttons are used on model 5, the four-channel adapter.
                foreach (string button in new[] { "btn_can2_set", "btn_can3_set" })
                {
                    Ui.OnDialog<Can_set_frm>(d => Ui.Click(d, "btn_confirm_Click"));
                    // Button.OnClick is protected, so it is called by reflection; it raises Click
                    // with the form's handlers as a real click does.
                    Ui.Call(Ui.Field<Button>(dm, button), "OnClick", EventArgs.Empty);
                }
                DEV s = a.Settings();
                // Only the two configured channels are enabled in the adapter's settings.
                Assert.Equal(new byte[] { 0, 0, 1, 1 }, new[] { s.can0, s.can1, s.can2, s.can3 }.Select(c => c.enable_flag_no));
                Ui.Click(dm, "btn_set_can2_stop_Click");
                Assert.True(a.WaitLine("stop CAN2", 2000));
                Assert.Equal(0, a.Settings().can2.enable_flag_no);
                Assert.True(Ui.Field<Button>(dm, "btn_set_can2_start").Enabled);
                // Stopping CAN2 leaves CAN3 running.
                Assert.Equal(1, UtilParam.is_firing_can3);
            }, model: 5);
        }

        [Fact]
        public void Stop_all_is_offered_once_every_channel_is_started_through_its_modal_dialog_and_stops_them()
        {
            AdapterTests.Opened((a, dm) =>
            {
                // Shown as from the main window's menu, so its dialogs run modal over it.
                Ui.Click(Ui.Main, "btn_dev_manage_Click");
                try
                {
                    foreach (string button in new[] { "btn_set_can0_start", "btn_set_can1_start" })
                    {
                        Ui.OnDialog<Can_set_frm>(d => Ui.Click(d, "btn_confirm_Click"));
                        Ui.Call(Ui.Field<Button>(dm, button), "OnClick", EventArgs.Empty);
                    }
                    // Once both channels of the two-channel model run, stop-all is offered and
                    // start-all is not.
                    Assert.True(Ui.Field<Button>(dm, "btn_set_canall_stop").Enabled);
                    Assert.False(Ui.Field<Button>(dm, "btn_set_canall_start").Enabled);
                    Ui.Call(Ui.Field<Button>(dm, "btn_set_canall_stop"), "OnClick", EventArgs.Empty);
                    Assert.True(a.WaitLine("stop CAN1", 2000));
                    Assert.True(a.WaitLine("stop CAN0", 2000));
                }
                finally
                {
                    dm.Hide();
                }
            });
        }

        [Fact]
        public void Reset_resets_the_adapter_and_shows_the_result()
        {
            AdapterTests.Opened((a, dm) =>
            {
                Ui.Click(dm, "btn_reset_Click");
                Assert.Equal("复位完成", Ui.Messages.Last());
                Assert.True(a.WaitLine("reset all", 2000));
            });
        }

        [Fact]
        public void Factory_default_writes_stopped_channels_and_relay_off()
        {
            AdapterTests.Opened((a, dm) =>
            {
                // The relay direction is set to 1 and written by starting CAN0, so the factory
                // default has a nonzero value to clear.
                Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir = 1;
                AdapterTests.Start(dm, 0, 12);
                Assert.Equal(1, a.Settings().can_repeater_dir);
                Ui.Click(dm, "btn_default_Click");
                Assert.Equal("已生效到设备", Ui.Messages.Last());
                DEV s = a.Settings();
                Assert.Equal(0, s.can_repeater_dir);
                // A new CAN with a new CAN_BAUD holds the factory values; CAN0 must match it byte
                // for byte.
                CAN factory = new CAN();
                factory.baud = new CAN_BAUD();
                Assert.Equal(factory.Serialize(), s.can0.Serialize());
                // After the default, CAN0 counts as stopped both on the buttons and in UtilParam.
                Assert.True(Ui.Field<Button>(dm, "btn_set_can0_start").Enabled);
                Assert.False(Ui.Field<Button>(dm, "btn_set_can0_stop").Enabled);
                Assert.Equal(0, UtilParam.is_firing_can0);
                Assert.Equal(0, UtilParam.can_repeater_dir);
            });
        }

        [Fact]
        public void Close_closes_the_port_and_clears_the_title()
        {
            AdapterTests.Opened((a, dm) =>
            {
                Ui.Click(dm, "btn_close_ser_Click");
                Assert.False(Form1.serial_.IsOpen);
                // The title no longer carries the opened adapter's model name.
                Assert.DoesNotContain("CANFD-2", Ui.Main.Text);
                Assert.True(Ui.Field<Button>(dm, "btn_open_dev").Enabled);
                Assert.Equal("", UtilParam.cur_uart);
            });
        }
    }
}
