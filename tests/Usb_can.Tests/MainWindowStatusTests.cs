/*
 * Checks what the main window shows from the adapter's periodic heartbeat: bus states and error
 * counters in the status window, per-channel frame rates, and the offline report and reconnection.
 * Also checks that the help menu entries pass their addresses to the system browser. Errors and
 * Rates each run for a two-channel and a four-channel model, so both heartbeat layouts are read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Usb_can.can_py;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>The main window's status from the adapter's heartbeat: errors, rates, offline; the help menu.</summary>
    public class MainWindowStatusTests
    {
        [Fact]
        public void Bus_error_statistics_show_the_counters_and_an_error_row_of_a_channel_in_error()
        {
            // 2 channels (17-byte heartbeat) and 4 channels (31-byte heartbeat, CAN2/CAN3 fields).
            Errors(0, "CAN1 2 错误被动");
            Errors(5, "CAN2 1 总线警告", "CAN3 3 总线关闭");
        }

        /// <summary>Each case "CAN<n> <bus state> <error row type>": the channel started, the stand-in in that state.</summary>
        private static void Errors(int model, params string[] cases)
        {
            AdapterTests.Opened((a, dm) =>
            {
                foreach (string c in cases)
                {
                    // c[3] is the channel digit, so "CAN2 ..." gives channel 2.
                    AdapterTests.Start(dm, c[3] - '0', 12);
                    // For "CAN2 1 总线警告" this sends "state CAN2 1 7 122": channel and bus state, tx
                    // count 7, and rx count 12 followed by the channel digit, so each channel's
                    // counts differ.
                    a.Send("state " + c.Substring(0, 6) + " 7 12" + c[3]);
                }
                Ui.Click(Ui.Main, "btn_show_status_all_Click");
                Status_All_Frm s = Ui.Field<Status_All_Frm>(Ui.Main, "status_All_Frm");
                try
                {
                    DataGridView rows = Ui.Field<DataGridView>(s, "dgv_autoup_err_cnt");
                    foreach (string c in cases)
                    {
                        // For that case the expected row is "CAN2|总线警告|7|122": channel, error row
                        // type, tx count, rx count.
                        string row = c.Substring(0, 4) + "|" + c.Substring(7) + "|7|12" + c[3];
                        // The row shows up only after a heartbeat, so it is awaited; on failure
                        // the message names the missing row.
                        Assert.True(Ui.WaitUntil(() => rows.Rows.Cast<DataGridViewRow>().Any(r => string.Join("|", Enumerable.Range(1, 4).Select(i => r.Cells[i].Value)) == row), 3000), row);
                        Assert.Equal("7", Ui.Field<TextBox>(s, "txt_can" + c[3] + "_err_tx_cnt").Text);
                        Assert.Equal("12" + c[3], Ui.Field<TextBox>(s, "txt_can" + c[3] + "_err_rx_cnt").Text);
                    }
                }
                finally
                {
                    s.Close();
                    // The bus status globals are cleared so the next test does not start with this
                    // one's error states.
                    UtilParam.status_bus = UtilParam.can2_3_status_bus = 0;
                }
            }, model);
        }

        [Fact]
        public void Rates_show_the_frames_per_second_of_each_channel()
        {
            // CAN0..CAN3 of a 2-channel and a 4-channel model: tx0 rx0 tx1 rx1 tx2 rx2 tx3 rx3.
            Rates(0, "2 1 1 2");
            // On model 5, CAN2 receives 3 frames and CAN3 receives 4, and no sending is shown.
            Rates(5, "0 0 0 0 0 3 0 4");
        }

        /// <summary>CAN0 and CAN1 (CAN2 and CAN3 on model 5) started, relay both ways; CANc receives c + 1 frames.</summary>
        private static void Rates(int model, string want)
        {
            AdapterTests.Opened((a, dm) =>
            {
                // What CAN0 receives CAN1 sends, and the other way round.
                Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir = 3;
                int first = model == 5 ? 2 : 0;
                for (int c = first; c < first + 2; c++)
                {
                    AdapterTests.Start(dm, c, 12);
                }
                for (int c = first; c < first + 2; c++)
                {
                    // i runs from 0 to c, so CANc receives c + 1 frames.
                    for (int i = 0; i <= c; i++) a.Send("CAN" + c + " 10" + c + " 01");
                }
                // The box names alternate tx and rx by channel: i = 5 reads txt_rx_speed_can2.
                Func<string> rates = () => string.Join(" ", Enumerable.Range(0, want.Split(' ').Length).Select(i => Ui.Field<TextBox>(Ui.Main, (i % 2 == 0 ? "txt_tx_speed_can" : "txt_rx_speed_can") + i / 2).Text));
                Assert.True(Ui.WaitUntil(() => rates() == want, 3000), rates());
            }, model);
        }

        [Fact]
        public void Offline_adapter_is_reported_and_reconnected_when_back_while_掉线重连_is_on()
        {
            Adapter back = null;
            try
            {
                AdapterTests.Running(a =>
                {
                    Label offline = Ui.Field<Label>(Ui.Main, "lb_office_status");
                    // The first click turns 掉线重连 off, as the missing check mark shows.
                    Ui.Click(Ui.Main, "tsl_l_conn_Click");
                    Assert.Equal("掉线重连", Ui.Field<ToolStripMenuItem>(Ui.Main, "tsl_l_conn").Text);
                    a.Dispose();
                    // Turned off: past the 3 s without heartbeat, nothing is reported.
                    Assert.True(Ui.WaitUntil(() => UtilParam.usb_heart_counter > 16, 8000));
                    Assert.Equal("", offline.Text);
                    Ui.Click(Ui.Main, "tsl_l_conn_Click");
                    Assert.Equal("✔掉线重连", Ui.Field<ToolStripMenuItem>(Ui.Main, "tsl_l_conn").Text);
                    // Turning the option back on makes the offline text appear while the adapter
                    // is still gone.
                    Assert.True(Ui.WaitUntil(() => offline.Text.StartsWith("USB设备离线"), 3000));
                    // A new adapter on the same port, which the program reconnects to by itself.
                    back = Adapter.Plug(port: a.Port);
                    // Reconnected: the program writes its settings again, so both channels run.
                    Assert.True(Ui.WaitUntil(() => back.Lines.Any(l => l.StartsWith("start CAN1")), 10000));
                    back.Send("CAN1 321 05");
                    // Rows() gives channel, id, frame type, CAN, direction, length and data,
                    // joined by |.
                    Assert.True(Ui.WaitUntil(() => AdapterTests.Rows().Contains("CAN1|0x0321|标准帧|CAN|Rx|1|05"), 3000));
                    Assert.Equal("", offline.Text);
                });
            }
            finally
            {
                // The second adapter is created inside the callback, so it is disposed here even
                // when an assertion fails.
                back?.Dispose();
            }
        }

        [Fact]
        public void Help_website_and_manual_hand_their_address_to_the_browser()
        {
            // A browser of the test's own first on PATH: it runs the stand-in browser (stubs/xdg-open)
            // and keeps what that prints.
            string dir = Path.Combine(Path.GetTempPath(), "usb_can_browser_" + Process.GetCurrentProcess().Id);
            // The script path is found relative to the program's assembly location.
            string stub = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "../../../../../stubs/xdg-open"));
            Directory.CreateDirectory(dir);
            // The wrapper appends whatever the script prints to the file "opened", one line per
            // launch.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\n\"" + stub + "\" \"$@\" >> \"" + dir + "/opened\"\n");
            // The wrapper needs the execute bit to run.
            Process.Start("chmod", "+x " + dir + "/xdg-open").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Put first on PATH so this xdg-open is found before any other; the test relies on the
            // browser being started through xdg-open looked up on PATH.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            Ui.Reset();
            try
            {
                Ui.Run(() =>
                {
                    Func<string[]> opened = () => File.Exists(dir + "/opened") ? File.ReadAllLines(dir + "/opened") : new string[0];
                    Ui.Click(Ui.Main, "tsm_url_website_Click");
                    Assert.True(Ui.WaitUntil(() => opened().Length == 1, 5000));
                    Ui.Click(Ui.Main, "tsm_use_manaul_Click");
                    Assert.True(Ui.WaitUntil(() => opened().Length == 2, 5000));
                    // Each line is xdg-open followed by the address that was handed over.
                    Assert.Equal(new[] { "xdg-open https://www.vendor-site.example/", "xdg-open http://203.0.113.10/download/user/ZALDETEC/UCANFD/MANUAL" }, opened());
                    // No message box was shown, so neither launch reported an error.
                    Assert.Empty(Ui.Messages);
                });
            }
            finally
            {
                // PATH is restored and the temporary directory removed, even when the test fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }
    }
}
