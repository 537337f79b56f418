/*
 * Tests the firmware upgrade dialog opened from the main window's menu. A handler registered with
 * Ui.OnDialog sets the file box, clicks upgrade, reads the status label and then closes the
 * dialog. One test checks the success status, the CRC line awaited from the adapter and the port
 * being open again. The other checks the refusal when no file is chosen, and a failure at block 0.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>设备 > 固件升级 against the stand-in.</summary>
    public class UpgradeTests
    {
        /// <summary>Runs the upgrade from the menu with the file; returns the status line.</summary>
        private static string Upgrade(Adapter a, string file)
        {
            string status = null;
            Ui.OnDialog<Upg_frm>(d =>
            {
                Ui.Field<TextBox>(d, "txt_file").Text = file;
                Ui.Click(d, "btn_upg_Click");
                status = Ui.Field<Label>(d, "lb_status").Text;
                // 关闭时重新打开设备，须有应答
                a.Send("mute off");
                d.Close();
            });
            // status is only set if an Upg_frm opened and the handler ran; otherwise null is
            // returned.
            Ui.Click(Ui.Main, "tsm_upg_Click");
            return status;
        }

        private static string Bin(int size)
        {
            byte[] b = new byte[size];
            // Fixed seed 9 gives the same bytes each run, so the file and its CRC repeat.
            new System.Random(9).NextBytes(b);
            string path = Path.Combine(Path.GetTempPath(), "upg_" + System.Diagnostics.Process.GetCurrentProcess().Id + ".bin");
            File.WriteAllBytes(path, b);
            return path;
        }

        [Fact]
        public void A_file_goes_in_blocks_with_its_crc_and_the_adapter_reopens()
        {
            AdapterTests.Opened((a, dm) =>
            {
                string file = Bin(1300);
                // The 1300 bytes are padded with zeros to 1536, the size the expected line names,
                // and the CRC covers the padded image.
                byte[] image = new byte[1536];
                File.ReadAllBytes(file).CopyTo(image, 0);
                byte[] crc = CRC.CRC16(image);
                Assert.Equal("升级完成", Upgrade(a, file));
                // crc[0] is the low byte: {0x34,0x12} gives "1234".
                Assert.True(a.WaitLine("fw image 1536 bytes crc16=" + (crc[0] | crc[1] << 8).ToString("X4"), 3000));
                Assert.True(Form1.serial_.IsOpen);
                Assert.Equal("状态：设备正常通讯中...", Ui.Field<Label>(dm, "lb_status").Text);
            });
        }

        [Fact]
        public void No_file_is_refused_and_an_unacked_block_stops_the_upgrade()
        {
            // Clears earlier messages and unused handlers, so Contains sees only this test's box.
            Ui.Reset();
            Ui.Run(() =>
            {
                using (Upg_frm d = new Upg_frm(Ui.Main))
                {
                    Ui.Click(d, "btn_upg_Click");
                }
            });
            Assert.Contains("请先选择固件文件!", Ui.Messages);
            AdapterTests.Opened((a, dm) =>
            {
                a.Send("mute on");
                Assert.Equal("升级失败(第0块)", Upgrade(a, Bin(1300)));
            });
        }
    }
}
