/*
 * Feeds raw frames straight into Form1's receive decoding and checks how the data grid shows them,
 * both after the display settings dialog and in the per-byte detail dialog. Receive calls
 * Usb_Data_process and then update_scroll_data; the grid is filled on a timer, so rows are awaited
 * with Ui.WaitUntil.
 */
using System.Windows.Forms;
using Usb_can.can_py;
using Xunit;

namespace Usb_can.Tests
{
    public class DisplayDialogTests
    {
        /// <summary>A frame from the adapter through Form1's receive decoding; timer1_Tick shows it.</summary>
        static void Receive(Form1 f, byte[] frame)
        {
            // In the frames used here, byte 1 is the data length, bytes 3 to 6 are the id high
            // byte first, data starts at byte 7, and the end byte follows. For example, 00 00 01
            // 23 gives id 0x123.
            Ui.Call(f, "Usb_Data_process", frame, frame.Length);
            Ui.Call(f, "update_scroll_data");
        }

        /// <summary>显示 > 设置, choosing the row count and id format, then 确认.</summary>
        static void SetDisplay(Form1 f, string rows, int id_format)
        {
            Ui.OnDialog<Show_data_set_frm>(d =>
            {
                // SelectedItem is a string, so it must equal one of the combo's items.
                Ui.Field<ComboBox>(d, "cmb_show_num").SelectedItem = rows;
                Ui.Field<ComboBox>(d, "cmb_id_format").SelectedIndex = id_format;
                Ui.Click(d, "btn_confirm_Click");
            });
            Ui.Click(f, "tsm_show_set_Click");
        }

        [Fact]
        public void Display_set_changes_row_count_and_id_text()
        {
            Form1 f = Ui.Main;
            Ui.Run(() =>
            {
                DataGridView dgv = Ui.Field<DataGridView>(f, "dgv_data_info");
                // The starting row count is kept so the grid can be set back to it at the end.
                string rows0 = "" + UtilParam.dgv_show_num;
                // Format index 1 shows ids in decimal: 0x123 is 291.
                SetDisplay(f, "50", 1);
                Assert.Equal(50, dgv.Rows.Count);
                Receive(f, new byte[] { 0x5A, 0x02, 0x00, 0x00, 0x00, 0x01, 0x23, 0x11, 0x22, 0xA5 });
                Assert.True(Ui.WaitUntil(() => "291".Equals(dgv.Rows[0].Cells[3].Value), 2000));
                // The same row count keeps the grid; hex applies to the next frame.
                SetDisplay(f, "50", 0);
                Receive(f, new byte[] { 0x5A, 0x02, 0x00, 0x00, 0x00, 0x01, 0x23, 0x11, 0x22, 0xA5 });
                // Hex shows the id as four digits, and the row added before keeps the text it got
                // when it was added.
                Assert.True(Ui.WaitUntil(() => "0x0123".Equals(dgv.Rows[1].Cells[3].Value), 2000));
                Assert.Equal("291", dgv.Rows[0].Cells[3].Value);
                SetDisplay(f, rows0, 0);
                Assert.Equal(UtilParam.dgv_show_num, dgv.Rows.Count);
                // Returning to the old row count rebuilds the grid, so row 0 is empty again.
                Assert.Equal("", dgv.Rows[0].Cells[3].Value);
            });
        }

        [Fact]
        public void Double_click_lists_each_byte_of_the_row()
        {
            Form1 f = Ui.Main;
            Ui.Run(() =>
            {
                DataGridView dgv = Ui.Field<DataGridView>(f, "dgv_data_info");
                ListView lv = null;
                System.Action<int> double_click = row =>
                {
                    // Reset to null, so a dialog that never opens fails the check instead of
                    // leaving the previous list in place.
                    lv = null;
                    dgv.ClearSelection();
                    dgv.Rows[row].Selected = true;
                    // The ListView is taken before Close, so its items can be read once the dialog
                    // has returned.
                    Ui.OnDialog<Data_desc_frm>(d => { lv = Ui.Field<ListView>(d, "lv_data"); d.Close(); });
                    Ui.Call(f, "dgv_data_info_CellDoubleClick", dgv, new DataGridViewCellEventArgs(0, row));
                };
                // An empty row (as left at start or by 清空) gives an empty list.
                double_click(dgv.Rows.Count - 1);
                Assert.Empty(lv.Items);
                Ui.Click(f, "btn_clear_Click");
                // A CAN FD frame with 64 bytes 03 07 .. FF.
                byte[] frame = new byte[72];
                // Length 64 in byte 1, and the end byte at 71, which is 7 + 64.
                frame[0] = 0x5A; frame[1] = 64; frame[3] = 0x80; frame[6] = 0x23; frame[71] = 0xA5;
                // Data byte i is i*4 + 3: 3, 7, and so on up to 63*4 + 3 = 255.
                for (int i = 0; i < 64; i++) frame[7 + i] = (byte)(i * 4 + 3);
                Receive(f, frame);
                // Cell 8 shows the data length.
                Assert.True(Ui.WaitUntil(() => "64".Equals("" + dgv.Rows[0].Cells[8].Value), 2000));
                double_click(0);
                Assert.Equal(64, lv.Items.Count);
                System.Func<int, string> line = i => lv.Items[i].Text + " " + lv.Items[i].SubItems[1].Text + " " + lv.Items[i].SubItems[2].Text + " " + lv.Items[i].SubItems[3].Text;
                // Each line is index, hex, decimal and binary: byte 0 is 3, which gives 03, 3 and
                // 00000011.
                Assert.Equal("0 03 3 00000011", line(0));
                Assert.Equal("63 FF 255 11111111", line(63));
            });
        }
    }
}
