/*
 * These tests drive the main window end to end. Frames are either pushed in through the adapter
 * object with a.Send or sent from the 发送数据 form, and the results are read back from the data grid
 * as trimmed string rows through Grid. Inject waits for a total grid row count. SendForm opens and
 * fills the send form but leaves pressing 发送 to the caller. Each test runs inside
 * AdapterTests.Opened, where it starts channels itself with AdapterTests.Start, or inside
 * AdapterTests.Running. Most tests clear the grid first, so row numbers and counts cover only
 * their own frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>The main window's grid, its list filters and 发送数据, with the stand-in.</summary>
    public class MainWindowTests
    {
        /// <summary>Every filled row: 序号|channel|id|type|format|CAN type|direction|length|data.</summary>
        private static List<string[]> Grid()
        {
            // A row counts as filled when cell 7 is non-empty, so blank grid rows are skipped.
            // Cell 1, the time, is left out, so returned index 1 is cell 2 and index 8 is cell 9.
            // Concatenating with "" turns a null Value into an empty string before Trim.
            return Ui.Field<DataGridView>(Ui.Main, "dgv_data_info").Rows.Cast<DataGridViewRow>()
                .Where(r => !string.IsNullOrEmpty("" + r.Cells[7].Value))
                .Select(r => new[] { 0, 2, 3, 4, 5, 6, 7, 8, 9 }.Select(i => ("" + r.Cells[i].Value).Trim()).ToArray()).ToList();
        }

        /// <summary>
        /// rows is the total the whole grid must reach within 5000 ms, not the number of frames
        /// passed. Callers therefore clear first or add the rows already present.
        /// </summary>
        private static void Inject(Adapter a, int rows, params string[] frames)
        {
            foreach (string f in frames) a.Send(f);
            Assert.True(Ui.WaitUntil(() => Grid().Count >= rows, 5000));
            Ui.Pump(100);
        }

        /// <summary>Opens 发送数据 from the main window and fills its fields; 发送 is left to the test.</summary>
        internal static Send_data_frm SendForm(int chl, int can_type, int ff, string dlc, string id, string data, string cnt, string period)
        {
            // The form is read from the main window's send_Data_Frm field after the click, not
            // created here.
            Ui.Click(Ui.Main, "btn_send_data_Click");
            Send_data_frm s = Ui.Main.send_Data_Frm;
            Ui.Field<ComboBox>(s, "txt_chl").SelectedIndex = chl;
            // can_type and ff are list indices: other tests pass can_type 1 and get CANFD rows,
            // and ff 1 for the extended id 1ABCDE.
            Ui.Field<ComboBox>(s, "cmb_can_type").SelectedIndex = can_type;
            Ui.Field<ComboBox>(s, "cmb_tx_ff").SelectedIndex = ff;
            Ui.Field<ComboBox>(s, "cmb_dlc").Text = dlc;
            Ui.Field<TextBox>(s, "txt_send_id").Text = id;
            Ui.Field<TextBox>(s, "txt_send_data").Text = data;
            Ui.Field<TextBox>(s, "txt_send_cnt").Text = cnt;
            Ui.Field<TextBox>(s, "txt_int_tm").Text = period;
            // Both increments are cleared, so a caller gets fixed id and data unless it ticks them
            // afterwards, as the 64-byte test does.
            Ui.Field<CheckBox>(s, "cb_id_increment").Checked = false;
            Ui.Field<CheckBox>(s, "cb_data_increment").Checked = false;
            return s;
        }

        [Fact]
        public void Frames_received_on_each_channel_show_decoded_keep_the_newest_in_view_and_clear()
        {
            AdapterTests.Opened((a, dm) =>
            {
                // All four channels are started, since the injected frames arrive on CAN0 to CAN3.
                for (int can = 0; can < 4; can++) AdapterTests.Start(dm, can, 12);
                Ui.Pump(300);
                // Clearing first makes 序号 start at 0, so the four rows awaited are exactly the
                // four injected frames.
                Ui.Click(Ui.Main, "btn_clear_Click");
                // The expected rows show the decoding. A 3-digit id prints as 0x0123 and the
                // 6-digit one as 0x001ABCDE with 扩展帧. RTR gives 远程帧 with length 0 and empty data.
                // FD BRS gives CANFD加速, and nine data bytes give length 9.
                Inject(a, 4, "CAN0 123 01 02", "CAN1 1ABCDE FD 11", "CAN2 7FF RTR", "CAN3 10 FD BRS 00 01 02 03 04 05 06 07 08");
                Assert.Equal(new[]
                {
                    "0|CAN0|0x0123|数据帧|标准帧|CAN|Rx|2|01 02",
                    "1|CAN1|0x001ABCDE|数据帧|扩展帧|CANFD|Rx|1|11",
                    "2|CAN2|0x07FF|远程帧|标准帧|CAN|Rx|0|",
                    "3|CAN3|0x0010|数据帧|标准帧|CANFD加速|Rx|9|00 01 02 03 04 05 06 07 08",
                }, Grid().Select(r => string.Join("|", r)));
                // The time shown is on the 24-hour clock.
                Assert.StartsWith(DateTime.Now.ToString("yyyy/MM/dd HH:"), "" + Ui.Field<DataGridView>(Ui.Main, "dgv_data_info").Rows[0].Cells[1].Value);

                // 滚动: the newest rows stay in view.
                Inject(a, 24, Enumerable.Range(0, 20).Select(i => "CAN0 " + i.ToString("X") + " 00").ToArray());
                // Worked number: with 24 rows, the first row in view is index 24 - 14 = 10. This
                // means rows 10 to 23, the newest, are the ones shown.
                Assert.Equal(24 - 14, Ui.Field<DataGridView>(Ui.Main, "dgv_data_info").FirstDisplayedScrollingRowIndex);

                Ui.Click(Ui.Main, "btn_clear_Click");
                // After clearing, no filled row is left, and the next frame is numbered "0" again.
                Assert.Empty(Grid());
                Inject(a, 1, "CAN1 5 AA");
                Assert.Equal("0", Grid()[0][0]);
            }, model: 5);
        }

        [Fact]
        public void Each_list_filter_leaves_only_matching_rows_combine_keeps_one_row_and_pause_drops()
        {
            AdapterTests.Running(a =>
            {
                Form1 f = Ui.Main;
                string[] frames = { "CAN0 123 01 02", "CAN1 456 RTR", "CAN0 1ABCDE 03", "CAN1 124 FD 05 06 07", "CAN0 125 FD BRS 08" };
                // Each call clears the grid, sends id 777 once on CAN0 and injects the five
                // frames. Unfiltered that is 7 rows: the Tx of 777, its Rx on another channel, and
                // the five injected frames.
                Func<int, List<string[]>> show = n =>
                {
                    Ui.Click(f, "btn_clear_Click");
                    Send_data_frm s = SendForm(0, 0, 0, "2", "777", "0A 0B", "1", "0");
                    Ui.Click(s, "btn_send_Click");
                    foreach (string fr in frames) a.Send(fr);
                    // The result is not checked here: the caller compares the returned rows
                    // against its own expected count.
                    Ui.WaitUntil(() => Grid().Count >= n, 3000);
                    Ui.Pump(300);
                    s.Close();
                    return Grid();
                };
                List<string[]> all = show(7);
                Assert.Equal(7, all.Count);
                // Each case holds an action that sets one filter, an action that puts it back to
                // showing everything, and the matching test on unfiltered rows. For example, id
                // filter "12" matches 0x0123, 0x0124 and 0x0125, so n is 3.
                var cases = new List<Tuple<Action, Action, Func<string[], bool>>>
                {
                    Tuple.Create<Action, Action, Func<string[], bool>>(() => Ui.Field<ComboBox>(f, "cmb_chl_filter").SelectedIndex = 2, () => Ui.Field<ComboBox>(f, "cmb_chl_filter").SelectedIndex = 0, r => r[1] == "CAN1"),
                    Tuple.Create<Action, Action, Func<string[], bool>>(() => Ui.Field<TextBox>(f, "txt_id_filter").Text = "12", () => Ui.Field<TextBox>(f, "txt_id_filter").Text = "", r => r[2].Contains("12")),
                    Tuple.Create<Action, Action, Func<string[], bool>>(() => Ui.Field<ComboBox>(f, "cmb_tx_ft_filter").SelectedIndex = 2, () => Ui.Field<ComboBox>(f, "cmb_tx_ft_filter").SelectedIndex = 0, r => r[3] == "远程帧"),
                    Tuple.Create<Action, Action, Func<string[], bool>>(() => Ui.Field<ComboBox>(f, "cmb_tx_ff_filter").SelectedIndex = 2, () => Ui.Field<ComboBox>(f, "cmb_tx_ff_filter").SelectedIndex = 0, r => r[4] == "扩展帧"),
                    Tuple.Create<Action, Action, Func<string[], bool>>(() => Ui.Field<ComboBox>(f, "cmb_can_type_filter").SelectedIndex = 3, () => Ui.Field<ComboBox>(f, "cmb_can_type_filter").SelectedIndex = 0, r => r[5] == "CANFD加速"),
                    Tuple.Create<Action, Action, Func<string[], bool>>(() => Ui.Field<ComboBox>(f, "cmb_direct_filter").SelectedIndex = 1, () => Ui.Field<ComboBox>(f, "cmb_direct_filter").SelectedIndex = 0, r => r[6] == "Tx"),
                    Tuple.Create<Action, Action, Func<string[], bool>>(() => Ui.Field<TextBox>(f, "txt_dlc_filter").Text = "3", () => Ui.Field<TextBox>(f, "txt_dlc_filter").Text = "", r => r[7] == "3"),
                    Tuple.Create<Action, Action, Func<string[], bool>>(() => Ui.Field<TextBox>(f, "txt_data_search").Text = "0A", () => Ui.Field<TextBox>(f, "txt_data_search").Text = "", r => r[8].Contains("0A")),
                };
                foreach (var c in cases)
                {
                    c.Item1();
                    // n is counted on the unfiltered rows, so show waits for exactly as many rows
                    // as the filter should let through.
                    int n = all.Count(c.Item3);
                    List<string[]> rows = show(n);
                    // The filter is reset right after the grid is read, so the next case runs with
                    // only its own filter set.
                    c.Item2();
                    // Every filter must match at least one row, or an empty grid would pass the
                    // comparison.
                    Assert.True(n > 0);
                    // Rx of the sent frame may come before or after the injected ones: compare as sets.
                    Assert.Equal(all.Where(c.Item3).Select(r => string.Join("|", r.Skip(1))).OrderBy(r => r), rows.Select(r => string.Join("|", r.Skip(1))).OrderBy(r => r));
                }

                // 合并相同ID: one row per id and direction.
                Ui.Field<CheckBox>(f, "cb_combine_id").Checked = true;
                // Four frames give two combined rows, 321 on CAN0 and 322 on CAN1. The CAN0 row
                // keeps the data of the last frame, 03.
                Ui.Click(f, "btn_clear_Click");
                Inject(a, 2, "CAN0 321 01", "CAN0 321 02", "CAN0 321 03", "CAN1 322 04");
                // Unticking before reading shows that the already combined rows stay as they are.
                Ui.Field<CheckBox>(f, "cb_combine_id").Checked = false;
                Assert.Equal(new[] { "CAN0|0x0321|Rx|03", "CAN1|0x0322|Rx|04" }, Grid().Select(r => r[1] + "|" + r[2] + "|" + r[6] + "|" + r[8]));

                // 暂停: frames received while ticked never reach the grid.
                Ui.Field<CheckBox>(f, "cb_pause_show").Checked = true;
                Ui.Click(f, "btn_clear_Click");
                a.Send("CAN0 300 01");
                // Waiting for the adapter's CAN0>host line proves the frame was sent, so the empty
                // grid below comes from the pause and not from a late frame.
                Assert.True(a.WaitLine("CAN0>host 300", 2000));
                Ui.Pump(400);
                Ui.Field<CheckBox>(f, "cb_pause_show").Checked = false;
                // Still empty after unticking: frames received while paused are dropped, not held
                // back and shown later.
                Assert.Empty(Grid());
            });
        }

        [Fact]
        public void Send_data_counts_increments_id_and_data_on_64_byte_CAN_FD_frames_and_arrive_on_CAN1()
        {
            AdapterTests.Running(a =>
            {
                // CAN0, CANFD, standard format, dlc 64, id 100, data 00 01, 3 sends, period 10.
                Send_data_frm s = SendForm(0, 1, 0, "64", "100", "00 01", "3", "10");
                Ui.Field<CheckBox>(s, "cb_id_increment").Checked = true;
                Ui.Field<CheckBox>(s, "cb_data_increment").Checked = true;
                Ui.Click(s, "btn_send_Click");
                // Six rows means three Tx rows plus the three frames received back.
                Assert.True(Ui.WaitUntil(() => Grid().Count >= 6, 5000));
                Ui.Pump(300);
                s.Close();
                // The two typed bytes are padded with 62 zero bytes to reach 64.
                string zeros = string.Concat(Enumerable.Repeat(" 00", 62));
                // Each send adds 1 to the id and to the first data byte: 0x0100 with 00, then
                // 0x0101 with 01, then 0x0102 with 02.
                string[] sent = { "0x0100|00 01" + zeros, "0x0101|01 01" + zeros, "0x0102|02 01" + zeros };
                List<string[]> rows = Grid();
                Assert.Equal(6, rows.Count);
                Assert.Equal(sent, rows.Where(r => r[6] == "Tx").Select(r => r[2] + "|" + r[8]));
                // The copies received must be on CAN1, as CANFD with length 64, carrying the same
                // id and data in the same order.
                Assert.Equal(sent, rows.Where(r => r[6] == "Rx" && r[1] == "CAN1" && r[5] == "CANFD" && r[7] == "64").Select(r => r[2] + "|" + r[8]));
            });
        }

        [Fact]
        public void Send_data_minus_one_sends_until_stop()
        {
            AdapterTests.Running(a =>
            {
                // A count of -1 with a 20 ms period keeps sending until 停止.
                Send_data_frm s = SendForm(0, 0, 0, "1", "55", "01", "-1", "20");
                Ui.Click(s, "btn_send_Click");
                Assert.True(Ui.WaitUntil(() => Grid().Count(r => r[6] == "Tx") >= 5, 5000));
                Ui.Click(s, "btn_stop_Click");
                Ui.Pump(300);
                // After the stop and a short settle, the count must not grow over the next 500 ms.
                int n = Grid().Count;
                Ui.Pump(500);
                s.Close();
                Assert.Equal(n, Grid().Count);
            });
        }

        [Fact]
        public void Send_data_refuses_a_channel_not_started_and_data_not_hex_and_takes_an_empty_period_as_0()
        {
            AdapterTests.Opened((a, dm) =>
            {
                // The test runs inside Opened without starting CAN0, so the first send is refused
                // with CAN0未启动！.
                Send_data_frm s = SendForm(0, 0, 0, "1", "55", "01", "1", "0");
                Ui.Click(s, "btn_send_Click");
                Assert.Equal("CAN0未启动！", Ui.Messages.Last());
                AdapterTests.Start(dm, 0, 12);
                Ui.Field<TextBox>(s, "txt_send_data").Text = "0G";
                Ui.Click(s, "btn_send_Click");
                // "0G" is not hex, so it is refused, and is_run stays 0, meaning nothing started.
                Assert.Equal("数据输入违法！", Ui.Messages.Last());
                Assert.Equal(0, s.is_run);
                // After a send, an empty ID starts nothing: the frame built before is not sent again.
                Ui.Field<TextBox>(s, "txt_send_data").Text = "01";
                Ui.Click(s, "btn_send_Click");
                Assert.True(a.WaitLine("host>CAN0", 3000));
                // The first valid send must finish and bring is_run back to 0 before the empty-ID
                // case is tried.
                Ui.WaitUntil(() => s.is_run == 0, 3000);
                Ui.Field<TextBox>(s, "txt_send_id").Text = "";
                Ui.Click(s, "btn_send_Click");
                Assert.Equal("ID ERR", Ui.Messages.Last());
                Ui.Pump(500);
                // Only one host>CAN0 line exists, so the refused send did not repeat the earlier
                // frame.
                Assert.Single(a.Lines, l => l.StartsWith("host>CAN0"));
                Assert.Equal(0, s.is_run);
                Ui.Field<TextBox>(s, "txt_send_id").Text = "55";
                Ui.Field<TextBox>(s, "txt_int_tm").Text = "";
                Ui.Click(s, "btn_send_Click");
                // With the period left empty, a second frame still goes out.
                Assert.True(Ui.WaitUntil(() => a.Lines.Count(l => l.StartsWith("host>CAN0")) == 2, 3000));
                s.Close();
            });
        }

        [Fact]
        public void Extended_frames_on_CAN0_are_paced_by_CAN0_not_by_CAN1_bus_off()
        {
            AdapterTests.Running(a =>
            {
                // CAN1 is given a state line before the send and set back with zeros afterwards.
                // The two extended Tx rows on CAN0 must still appear within 3000 ms.
                a.Send("state CAN1 3 0 0");
                Ui.Pump(200);
                Send_data_frm s = SendForm(0, 0, 1, "1", "1ABCDE", "01", "2", "0");
                Ui.Click(s, "btn_send_Click");
                Assert.True(Ui.WaitUntil(() => Grid().Count(r => r[6] == "Tx") == 2, 3000));
                a.Send("state CAN1 0 0 0");
                s.Close();
            });
        }

        [Fact]
        public void Debug_button_shows_lines_logged_from_another_thread()
        {
            Ui.Run(() =>
            {
                Debug_Frm d = Ui.Main.debug_Frm;
                // The line is logged from a separate thread that is joined before the button is
                // pressed. The text must then show in txt_debug once the window is up.
                System.Threading.Thread t = new System.Threading.Thread(() => d.show_debug_datac("from the receive side", 1));
                t.Start();
                t.Join();
                Ui.Click(Ui.Main, "btn_test_Click");
                TextBox log = Ui.Field<TextBox>(d, "txt_debug");
                Assert.True(Ui.WaitUntil(() => log.Text.Contains("from the receive side"), 2000));
                // Closing only hides it, so the Debug button shows it again.
                d.Close();
                Assert.False(d.IsDisposed);
            });
        }
    }
}
