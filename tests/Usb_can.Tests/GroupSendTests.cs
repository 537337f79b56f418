/*
 * Drives the group send window: it builds a list of frames, each with a delay, edits the list, and
 * sends it a number of times with a cycle gap between passes. Checks are made on the main grid's
 * Tx and Rx rows and on the adapter's log. AdapterTests.Running supplies a running adapter, and
 * each frame sent on CAN0 is expected back as an Rx row on CAN1. The window keeps its list across
 * openings, so tests clear it on opening and before leaving.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>组发送: the group send window opened from Form1, against the adapter stand-in.</summary>
    public class GroupSendTests
    {
        /// <summary>Opens the window as a click on 组发送 does.</summary>
        private static Send_group_Frm Open()
        {
            // OnClick raises Click as a user click on 组发送 does, which opens send_Group_Frm.
            Ui.Call(Ui.Field<CheckBox>(Ui.Main, "cb_group_send"), "OnClick", EventArgs.Empty);
            Send_group_Frm f = Ui.Main.send_Group_Frm;
            // Clearing on opening gives every test an empty list, whatever an earlier test left.
            Ui.Click(f, "btn_clear_Click");
            return f;
        }

        private static void Edit(Send_group_Frm f, string id, string data, string delay)
        {
            Ui.Field<TextBox>(f, "txt_zid").Text = id;
            Ui.Field<TextBox>(f, "txt_data_z").Text = data;
            // The length is fixed at 1 because every data field here is one byte.
            Ui.Field<ComboBox>(f, "cmb_dlc").Text = "1";
            Ui.Field<TextBox>(f, "txt_g_c_delay").Text = delay;
        }

        private static void Send(Send_group_Frm f, string count, string cycle)
        {
            Ui.Field<TextBox>(f, "txt_send_cnt").Text = count;
            Ui.Field<TextBox>(f, "txt_int_tm").Text = cycle;
            Ui.Click(f, "btn_send_Click");
        }

        /// <summary>The main grid's filled rows of one direction: id|data and the time shown.</summary>
        private static List<Tuple<string, DateTime>> Shown(string direction)
        {
            // Column 7 is the direction, 2 the channel, 3 the id, 9 the data and 1 the time.
            // ParseExact throws on a time in any other format, which fails the test.
            return Ui.Field<DataGridView>(Ui.Main, "dgv_data_info").Rows.Cast<DataGridViewRow>()
                .Where(r => ("" + r.Cells[7].Value).Trim() == direction)
                .Select(r => Tuple.Create(r.Cells[2].Value + "|" + r.Cells[3].Value + "|" + ("" + r.Cells[9].Value).Trim(),
                    DateTime.ParseExact("" + r.Cells[1].Value, "yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture))).ToList();
        }

        [Fact]
        public void Rows_added_modified_and_deleted_are_sent_in_order_with_delays_count_and_cycle()
        {
            AdapterTests.Running(a =>
            {
                Send_group_Frm f = Open();
                DataGridView g = Ui.Field<DataGridView>(f, "dgv_group_data");
                Edit(f, "101", "11", "0");
                Ui.Click(f, "btn_add_Click");
                Edit(f, "102", "22", "0");
                Ui.Click(f, "btn_add_Click");
                Edit(f, "103", "33", "0");
                Ui.Click(f, "btn_add_Click");
                Edit(f, "104", "44", "0");
                Ui.Click(f, "btn_add_Click");
                // The delete leaves 101 to 103, so it removed 104, the last row added.
                Ui.Click(f, "btn_del_Click");
                g.ClearSelection();
                g.Rows[1].Selected = true;
                // The click handler loads the selected row into the edit boxes, as the data check
                // after it shows.
                Ui.Call(f, "dgv_group_data_CellClick", g, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal("22", Ui.Field<TextBox>(f, "txt_data_z").Text);
                Edit(f, "102", "2A", "150");
                Ui.Click(f, "btn_modify_Click");
                // In the group grid, column 2 is the id, 6 the data and 5 the delay.
                Assert.Equal(new[] { "101|11|0", "102|2A|150", "103|33|0" },
                    g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + "|" + r.Cells[6].Value + "|" + r.Cells[5].Value));

                // Two passes with a 150 ms cycle.
                Send(f, "2", "150");
                // The send button is enabled again when sending ends; 3 rows times 2 passes gives
                // 6 frames back.
                Assert.True(Ui.WaitUntil(() => Ui.Field<Button>(f, "btn_send").Enabled && Shown("Rx").Count >= 6, 10000));
                string[] pass = { "CAN0|0x0101|11", "CAN0|0x0102|2A", "CAN0|0x0103|33" };
                List<Tuple<string, DateTime>> tx = Shown("Tx");
                // Standard ids show as four hex digits, and both passes keep the list order.
                Assert.Equal(pass.Concat(pass), tx.Select(t => t.Item1));
                Assert.Equal(pass.Concat(pass).Select(r => r.Replace("CAN0", "CAN1")), Shown("Rx").Select(t => t.Item1));
                // 150 ms after 102 (its delay) and after 103 (the cycle between passes).
                Assert.True(tx[2].Item2 - tx[1].Item2 >= TimeSpan.FromMilliseconds(140), "delay " + (tx[2].Item2 - tx[1].Item2));
                Assert.True(tx[3].Item2 - tx[2].Item2 >= TimeSpan.FromMilliseconds(140), "cycle " + (tx[3].Item2 - tx[2].Item2));
                f.Close();
            });
        }

        [Fact]
        public void Entries_whose_delay_does_not_convert_are_not_kept_a_full_list_after_a_delete_sends_and_an_empty_cycle_is_0()
        {
            AdapterTests.Running(a =>
            {
                // CAN1 bus-off must not hold back extended frames on CAN0.
                a.Send("state CAN1 3 0 0");
                Send_group_Frm f = Open();
                DataGridView g = Ui.Field<DataGridView>(f, "dgv_group_data");
                // Index 1 sends extended frames, whose ids show as eight hex digits.
                Ui.Field<ComboBox>(f, "cmb_tx_ff").SelectedIndex = 1;
                // Text pasted into the delay box that is no number.
                Edit(f, "101", "11", "1a");
                Ui.Click(f, "btn_add_Click");
                // A delay that does not convert means the row is not added.
                Assert.Equal(0, g.RowCount);
                Send(f, "1", "0");
                Assert.Equal("组非空！", Ui.Messages.Last());
                Edit(f, "101", "11", "0");
                Ui.Click(f, "btn_add_Click");
                // The modify with a bad delay leaves row 101 as it was, so only 101 is sent.
                g.Rows[0].Selected = true;
                Edit(f, "102", "22", "1a");
                Ui.Click(f, "btn_modify_Click");
                // An empty cycle box is taken as 0.
                Send(f, "1", "");
                Assert.True(Ui.WaitUntil(() => Ui.Field<Button>(f, "btn_send").Enabled && Shown("Tx").Count == 1, 5000));
                Assert.Equal("CAN0|0x00000101|11", Shown("Tx")[0].Item1);

                // 64 entries, one deleted, one added: the list is full and still sends.
                Ui.Click(f, "btn_clear_Click");
                // Ids 0 to 3F, which fills the list with 64 entries.
                for (int i = 0; i < 64; i++)
                {
                    Edit(f, i.ToString("X"), "01", "0");
                    Ui.Click(f, "btn_add_Click");
                }
                g.ClearSelection();
                g.Rows[0].Selected = true;
                Ui.Click(f, "btn_del_Click");
                // The add reuses the last edit, id 3F, which brings the list back to 64 entries.
                Ui.Click(f, "btn_add_Click");
                Send(f, "1", "0");
                // The one frame sent earlier plus the 64 sent now gives 65 host>CAN0 lines.
                Assert.True(Ui.WaitUntil(() => Ui.Field<Button>(f, "btn_send").Enabled && a.Lines.Count(l => l.StartsWith("host>CAN0")) == 65, 10000));
                // CAN1 is set back to state 0 so later tests do not start with it in bus-off.
                a.Send("state CAN1 0 0 0");
                // The list is kept across windows: later tests start from an empty one.
                Ui.Click(f, "btn_clear_Click");
                f.Close();
            });
        }

        [Fact]
        public void Sending_until_stopped_stops_and_an_empty_group_is_refused()
        {
            AdapterTests.Running(a =>
            {
                Send_group_Frm f = Open();
                Edit(f, "7FF", "01", "0");
                Ui.Click(f, "btn_add_Click");
                // A count of -1 sends until stopped.
                Send(f, "-1", "0");
                Assert.True(Ui.WaitUntil(() => Shown("Tx").Count >= 20, 5000));
                Ui.Click(f, "btn_stop_Click");
                Ui.Pump(200);
                int sent = Shown("Tx").Count;
                Ui.Pump(300);
                // No more frames appear in the further 300 ms after the stop has settled.
                Assert.Equal(sent, Shown("Tx").Count);
                Assert.True(Ui.Field<Button>(f, "btn_send").Enabled);

                Ui.Click(f, "btn_clear_Click");
                Send(f, "1", "0");
                Assert.Equal("组非空！", Ui.Messages.Last());
                f.Close();
            });
        }
    }
}
