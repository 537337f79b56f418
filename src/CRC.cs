/*
 * Computes CRC-16/MODBUS bit by bit, with no lookup table. For the standard check input
 * "123456789" the value is 0x4B37, returned as {0x37, 0x4B}.
 */
namespace Usb_can
{
    /// <summary>
    /// 配置帧校验 CRC-16/MODBUS（多项式0xA001反序，初值0xFFFF）
    /// </summary>
    class CRC
    {
        /// <summary>
        /// 计算整个数组的CRC16，返回2字节，低字节在前
        /// </summary>
        public static byte[] CRC16(byte[] data)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < data.Length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    // When the low bit is set, the polynomial is folded in after the shift. An
                    // empty array skips the loop and returns {0xFF, 0xFF}.
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }
            return new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
        }
    }
}
