using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Usb_can.can_py;
using Usb_can.tool;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>The program with the adapter stand-in plugged in: scan, open, start, send, receive.</summary>
    public class AdapterTests
    {
        /// <summary>
        /// Plugs in the stand-in, scans and opens it through the device manager, runs body on the UI
        /// thread, then closes the port and unplugs.
        /// </summary>
        internal static void Opened(Action<Adapter, Dev_manage_frm> body, int model = 0, string bus = null)
        {
            using (Adapter a = Adapter.Plug(model: model, bus: bus))
            {
                Dev_manage_frm dm = Ui.Main.dev_Manage_Frm;
                // Each test starts from the channel settings of a fresh start (Form1_Load's), not
                // from what an earlier test stored locally (filters, custom rates).
                DEV local = Form1.dEV_S_local.dEV_CFG_UNION.para;
                local.can0 = new CAN(); local.can1 = new CAN(); local.can2 = new CAN(); local.can3 = new CAN();
                local.can0.baud = new CAN_BAUD(); local.can1.baud = new CAN_BAUD(); local.can2.baud = new CAN_BAUD(); local.can3.baud = new CAN_BAUD();
                Ui.Reset();
                Ui.Run(() =>
                {
                    try
                    {
                        Ui.Click(dm, "btn_scan_set_Click");
                        Assert.Equal(1, dm.open_con_port(a.Port, 0));
                        body(a, dm);
                    }
                    catch (Exception e)
                    {
                        // What the stand-in saw and the messages shown tell why a run failed.
                        throw new Exception(e.Message + "\n--- stand-in:\n" + string.Join("\n", a.Lines) + "\n--- messages:\n" + string.Join("\n", Ui.Messages), e);
                    }
                    finally
                    {
                        dm.btn_close_ser_m(0);
                        Ui.Main.close_usb_recv_t();
                        // Frames still on their way are shown now, not in the next test's grid.
                        Ui.Main.update_scroll_data();
                        Ui.Pump(300);
                    }
                });
            }
        }

        /// <summary>Opened, with CAN0 and CAN1 started at 500 kbps and the grid cleared.</summary>
        internal static void Running(Action<Adapter> body)
        {
            Opened((a, dm) =>
            {
                Start(dm, 0, 12);
                Start(dm, 1, 12);
                // Rows still queued from before are shown first, then cleared.
                Ui.Pump(300);
                Ui.Main.clearDGV();
                body(a);
            });
        }

        /// <summary>Starts a channel as 确认 in its settings dialog does, at arb_int[arb].</summary>
        internal static void Start(Dev_manage_frm dm, int can, int arb)
        {
            Can_set_frm d = new Can_set_frm(can, dm, Ui.Main, "");
            Ui.Field<ComboBox>(d, "cmb_arb_baud").SelectedIndex = arb;
            Ui.Click(d, "btn_confirm_Click");
        }

        /// <summary>The grid's filled rows: channel|id|format|CAN type|direction|length|data.</summary>
        internal static List<string> Rows()
        {
            return Ui.Field<DataGridView>(Ui.Main, "dgv_data_info").Rows.Cast<DataGridViewRow>()
                .Where(r => !string.IsNullOrEmpty("" + r.Cells[7].Value))
                .Select(r => string.Join("|", new[] { 2, 3, 5, 6, 7, 8, 9 }.Select(i => ("" + r.Cells[i].Value).Trim()))).ToList();
        }

        [Fact]
        public void Open_lists_the_adapter_reads_it_and_shows_model_and_firmware()
        {
            Opened((a, dm) =>
            {
                Assert.Contains("USB-CANFD 双通道", (IList<string>)Ui.Field<ComboBox>(dm, "cmb_can_model").DataSource);
                Assert.Equal(a.Port, Usb_info.usb_model_c.usb_mode_arr[0].usb_ports[0].portName);
                Assert.Contains("CANFD-2", Ui.Main.Text);
                Assert.Contains("V2.1", Ui.Main.Text);
                Assert.True(a.WaitLine("read block 0", 1000));
            });
            // Unplugged: a rescan in the same process no longer finds it.
            new Usb_info().init_model();
            Assert.Equal(0, Usb_info.usb_model_c.model_sum_arr[0]);
        }

        [Fact]
        public void Start_writes_the_chosen_rate_and_the_enable_flag_to_the_adapter()
        {
            Opened((a, dm) =>
            {
                Start(dm, 0, 10);
                Start(dm, 1, 10);
                DEV s = a.Settings();
                foreach (CAN c in new[] { s.can0, s.can1 })
                {
                    Assert.Equal(1, c.enable_flag_no);
                    Assert.Equal(250, UtilParam.arb_int[c.baud.arbit_data >> 4]);
                }
                Assert.True(a.WaitLine("start CAN1 arb=250", 1000));
            });
        }

        [Fact]
        public void Frames_sent_on_CAN0_show_as_Tx_and_come_back_as_Rx_on_CAN1()
        {
            Running(a =>
            {
                Send_data_frm s = MainWindowTests.SendForm(0, 0, 0, "3", "123", "01 02 03", "3", "0");
                Ui.Click(s, "btn_send_Click");
                Ui.WaitUntil(() => Rows().Count >= 6, 5000);
                s.Close();
                List<string> rows = Rows();
                Assert.Equal(3, rows.Count(r => r == "CAN0|0x0123|标准帧|CAN|Tx|3|01 02 03"));
                Assert.Equal(3, rows.Count(r => r == "CAN1|0x0123|标准帧|CAN|Rx|3|01 02 03"));
            });
        }

        [Fact]
        public void An_extended_CAN_FD_frame_received_shows_decoded()
        {
            Running(a =>
            {
                a.Send("CAN1 1ABCDE FD BRS 00 11 22 33 44 55 66 77 88 99 AA BB");
                Assert.True(Ui.WaitUntil(() => Rows().Count > 0, 5000));
                Assert.Equal(new[] { "CAN1|0x001ABCDE|扩展帧|CANFD加速|Rx|12|00 11 22 33 44 55 66 77 88 99 AA BB" }, Rows());
            });
        }
    }
}
