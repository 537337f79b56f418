/*
 * Checks the byte layout of the DEV device settings: the Serialize and Desserialize round trip,
 * the 232-byte size, and the hex text form used to store the settings. NewDev puts distinct
 * nonzero values at several nesting levels, so a field that is dropped or shifted shows up as a
 * byte mismatch.
 */
using System;
using Usb_can;
using Usb_can.can_py;
using Xunit;

namespace Usb_can.Tests
{
    public class DevConfigTests
    {
        private static DEV NewDev()
        {
            DEV dev = new DEV();
            // The nested CAN and CAN_BAUD objects are created here before any of their fields is
            // set.
            dev.can0 = new CAN(); dev.can1 = new CAN(); dev.can2 = new CAN(); dev.can3 = new CAN();
            dev.can0.baud = new CAN_BAUD(); dev.can1.baud = new CAN_BAUD(); dev.can2.baud = new CAN_BAUD(); dev.can3.baud = new CAN_BAUD();
            dev.soft_ver = new byte[] { (byte)'V', (byte)'2', (byte)'.', (byte)'1' };
            dev.serial_num.cpu_id = new uint[] { 0x12345678, 0x9ABCDEF0, 7 };
            dev.can_repeater_dir = 3;
            dev.can1.cantype_filter = 0x98;
            dev.can1.enable_flag_no = 1;
            dev.can1.baud.arbit_BRP = 300;
            dev.can1.baud.data_TSEG1 = 7;
            // The top bits are set so that the value lies above the int range, which tests
            // unsigned handling.
            dev.can3.filter[2].en_frametype_maskid = 0xC00007FF;
            dev.can3.filter[2].id = 0x123;
            return dev;
        }

        [Fact]
        public void Dev_round_trip_keeps_every_field()
        {
            byte[] bytes = NewDev().Serialize();
            DEV back = new DEV().Desserialize(bytes);

            // 232 bytes is the fixed size of a serialized DEV.
            Assert.Equal(232, bytes.Length);
            // Serializing the read-back copy must give the same bytes, so every field survives,
            // not only the three checked next.
            Assert.Equal(bytes, back.Serialize());
            Assert.Equal(0x9ABCDEF0u, back.serial_num.cpu_id[1]);
            Assert.Equal(300, back.can1.baud.arbit_BRP);
            Assert.Equal(0xC00007FFu, back.can3.filter[2].en_frametype_maskid);
        }

        [Fact]
        public void Dc_file_text_reads_back_as_Form1_Load_reads_it()
        {
            // Form1_FormClosing writes ByteToHexStr of the settings; Form1_Load cuts the text
            // into two-character groups and converts each with StrToHexByte.
            byte[] b = NewDev().Serialize();
            string text = FormatConvert.ByteToHexStr(b, b.Length);
            // Two hex digits per byte, with no separators.
            Assert.Equal(b.Length * 2, text.Length);
            string[] groups = Util.SplitByLen(text, 2);
            byte[] back = new byte[b.Length];
            for (int i = 0; i < b.Length; i++)
            {
                back[i] = FormatConvert.StrToHexByte(groups[i])[0];
            }
            Assert.Equal(b, back);
            // Can_set_frm packs a register as the low byte of intToBytes, two digits a group.
            Assert.Equal("2C01", FormatConvert.ByteToHexStr(FormatConvert.intToBytes(300), 2));
            // The Trim variant puts a space between bytes and prints only the count given, so the
            // trailing 0 is left out.
            Assert.Equal("49 3B", FormatConvert.ByteToHexStrTrim(new byte[] { 0x49, 0x3B, 0 }, 2));
        }
    }
}
