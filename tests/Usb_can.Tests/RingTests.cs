/*
 * These tests cover the receive path under the grid. Raw USB reads go through
 * Form1.Usb_Data_process into the usb_recv_q ring, and update_scroll_data empties that ring into
 * ringbuffer_list_show as decoded Data_show rows. Config replies split over several reads are
 * gathered into UtilParam.cfg_recv_data. The last test checks the ring classes alone: the display
 * ring's capacity, and the csv ring passing rows in order from a writer thread to a reading
 * thread.
 */
using System.Threading;
using Usb_can.can_py;
using Usb_can.entity;
using Usb_can.tool;
using Xunit;

namespace Usb_can.Tests
{
    public class RingTests
    {
        [Fact]
        public void A_frame_written_across_the_end_of_the_receive_ring_is_decoded_for_display()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Main;
                RingBuffer_C q = f.usb_recv_q;
                RingBuffer_list_show show = Ui.Field<RingBuffer_list_show>(f, "ringbuffer_list_show");
                // The display ring is drained so the count of 1 below covers only this frame.
                while (show.DeQueue() != null) { }
                // An empty ring is placed 5 slots before its end, so the 11-byte chunk wraps: 5
                // bytes fill the end and 6 continue from the start.
                q._nHead = q._nTail = q._nSize - 5;
                // CAN1, 3 data bytes, standard id 0x123, as the adapter sends it.
                byte[] chunk = { 0x5A, 0x83, 0x00, 0x00, 0x00, 0x01, 0x23, 0xAA, 0xBB, 0xCC, 0xA5 };
                Ui.Call(f, "Usb_Data_process", chunk, chunk.Length);
                // The whole chunk waits in the ring, leaving _nSize - 11 slots free.
                Assert.Equal(chunk.Length, q.Count);
                Assert.Equal(q._nSize - chunk.Length, q.get_queue_left_size());
                f.update_scroll_data();
                Assert.Equal(0, q.Count);
                Assert.Equal(1, show.Num());
                Data_show d = show.DeQueue();
                Assert.Equal("CAN1", d.chl);
                Assert.Equal("0x0123", d.z_id);
                // Each data byte is written with a trailing space, the last one included.
                Assert.Equal("AA BB CC ", d.data_str);
                Assert.Null(show.DeQueue());
                q.Clear();
            });
        }

        [Fact]
        public void A_config_reply_split_over_two_reads_or_three_is_still_taken()
        {
            Ui.Run(() =>
            {
                byte[] reply = new byte[533];
                // Only the first and last bytes are set; the rest of the 533 stay zero.
                reply[0] = 0x49; reply[1] = 0x3B; reply[2] = 0x01; reply[5] = 0x20;
                reply[531] = 0x45; reply[532] = 0x2E;
                UtilParam.cfg_recv_data_flag = 0;
                // The reply arrives as 300 bytes and then 233, and is only taken once both pieces
                // are in.
                Ui.Call(Ui.Main, "Usb_Data_process", reply, 300);
                byte[] rest = new byte[233];
                System.Array.Copy(reply, 300, rest, 0, 233);
                Ui.Call(Ui.Main, "Usb_Data_process", rest, 233);
                Assert.Equal(1, UtilParam.cfg_recv_data_flag);
                Assert.Equal(533, UtilParam.cfg_recv_data_len);

                // Three reads, the last starting with a byte that also starts CAN frames.
                reply[400] = 0x5A;
                UtilParam.cfg_recv_data_flag = 0;
                foreach (int[] piece in new[] { new[] { 0, 200 }, new[] { 200, 200 }, new[] { 400, 133 } })
                {
                    byte[] b = new byte[piece[1]];
                    System.Array.Copy(reply, piece[0], b, 0, piece[1]);
                    Ui.Call(Ui.Main, "Usb_Data_process", b, piece[1]);
                }
                Assert.Equal(1, UtilParam.cfg_recv_data_flag);
                Assert.Equal(0x5A, UtilParam.cfg_recv_data[400]);
                Assert.Equal(533, UtilParam.cfg_recv_data_len);
                // The flag is cleared so later receives are not taken as a finished reply.
                UtilParam.cfg_recv_data_flag = 0;
            });
        }

        [Fact]
        public void Display_ring_refuses_when_full_and_the_csv_ring_passes_every_row_between_threads()
        {
            RingBuffer_list_show show = new RingBuffer_list_show(3);
            Assert.Equal(0, show.EnQueue(new Data_show()));
            Assert.Equal(0, show.EnQueue(new Data_show()));
            // A ring built for 3 refuses its third item, so it holds at most 2: one slot always
            // stays empty.
            Assert.NotEqual(0, show.EnQueue(new Data_show()));
            Assert.Equal(2, show.Num());

            // The capacity of 240000 is above the 100000 rows written, so this checks order and
            // completeness rather than a full ring.
            RingBuffer_C_list csv = new RingBuffer_C_list(240000);
            Thread writer = new Thread(() =>
            {
                for (uint i = 0; i < 100000; i++) csv.Enqueue(new Data_show(i, "", ""));
            });
            writer.Start();
            ulong next = 0;
            while (next < 100000)
            {
                // The reading thread spins until rows arrive and expects ids 0 to 99999 in order,
                // with none lost or repeated.
                if (!csv.IsEmpty())
                {
                    Assert.Equal(next++, csv.Dequeue().id);
                }
            }
            writer.Join();
            Assert.True(csv.IsEmpty());
        }
    }
}
