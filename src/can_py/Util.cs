using static System.Net.Mime.MediaTypeNames;

namespace Usb_can.can_py
{
    /// <summary>
    /// 一些工具函数
    /// </summary>
    public class Util
    {
        /// <summary>
        /// 无符号int类型转为byte[4]类型的数组
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static byte[] uIntTobytes1(uint x)
        {
            // Big-endian: 0x12345678 gives 12 34 56 78.
            byte[] bytes = new byte[4];
            bytes[0] = (byte)(x >> 24);
            bytes[1] = (byte)(x >> 16);
            bytes[2] = (byte)(x >> 8);
            bytes[3] = (byte)(x >> 0);
            return bytes;
        }
        /// <summary>
        /// byte[4]类型的数组转为无符号int类型
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public static uint bytesTouInt2(byte[] bytes, int start)
        {
            // The reverse of uIntTobytes1. It needs start + 3 to be within bounds.
            return (uint)((bytes[start] << 24) | (bytes[start + 1] << 16) | (bytes[start + 2] << 8) | (bytes[start + 3] << 0));
        }
        /// <summary>
        /// 综合计算三个IDCPU所有字节的和
        /// </summary>
        /// <param name="id0"></param>
        /// <param name="id1"></param>
        /// <param name="id2"></param>
        /// <returns></returns>
        public static int calc_id_sum(uint id0, uint id1, uint id2)
        {
            // The sum of the four bytes of each id.
            return (int)((id0 & 0x000000ff) + ((id0 >> 8) & 0x000000ff) + ((id0 >> 16) & 0x000000ff) + ((id0 >> 24) & 0x000000ff) +
                (id1 & 0x000000ff) + ((id1 >> 8) & 0x000000ff) + ((id1 >> 16) & 0x000000ff) + ((id1 >> 24) & 0x000000ff) +
                (id2 & 0x000000ff) + ((id2 >> 8) & 0x000000ff) + ((id2 >> 16) & 0x000000ff) + ((id2 >> 24) & 0x000000ff));
        }
        /// <summary>
        /// 得到校验和,01升级需要
        /// </summary>
        /// <param name="data"></param>
        /// <param name="addr"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static ushort _Sum(byte[] data, int addr, int length)
        {
            //各个字节累加和，然后与0xFFFF相与,最后取反
            int i;
            ushort sum;
            byte[] arr;

            // Starts from 0xFFFF and adds each byte. The ushort wraps, and the result is inverted
            // at the end.
            sum = 0xFFFF;
            for (i = 0; i < length; i++)
            {
                // Placing the byte in arr[3], the low byte for bytesTouInt2, adds the byte itself.
                arr = new byte[4];
                arr[1] = 0;
                arr[3] = data[addr + i];
                sum += (ushort)Util.bytesTouInt2(arr, 0);
                sum &= 0xFFFF;
            }
            sum = (ushort)~sum;
            return sum;
        }
    }
}
