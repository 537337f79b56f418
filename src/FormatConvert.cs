/*
 * Converts between hex text and byte arrays for display and frame building, and splits an int into
 * little-endian bytes.
 */
using System;
using System.Text;

namespace Usb_can
{
    /// <summary>
    /// 十六进制字符串与字节数组的转换
    /// </summary>
    class FormatConvert
    {
        /// <summary>
        /// 十六进制字符串转字节数组，空格忽略，奇数长度时前补0。"1A2B"为 1A 2B
        /// </summary>
        public static byte[] StrToHexByte(string hexString)
        {
            // Spaces are dropped first, so "1A 2B" parses like "1A2B"; an odd count gets a leading
            // zero, so "ABC" becomes 0A BC.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
            {
                hexString = "0" + hexString;
            }
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                // A pair that is not hex, such as "G1", makes Convert.ToByte throw
                // FormatException.
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }

        /// <summary>
        /// 字节数组前len个字节转十六进制字符串，每字节两位，无分隔
        /// </summary>
        public static string ByteToHexStr(byte[] bytes, int len)
        {
            StringBuilder returnStr = new StringBuilder();
            // len must not exceed bytes.Length or the indexing throws; len 0 gives an empty
            // string.
            for (int i = 0; i < len; i++)
            {
                returnStr.Append(bytes[i].ToString("X2"));
            }
            return returnStr.ToString();
        }

        /// <summary>
        /// 字节数组前len个字节转十六进制字符串，字节间以空格分隔
        /// </summary>
        public static string ByteToHexStrTrim(byte[] bytes, int len)
        {
            StringBuilder returnStr = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                returnStr.Append(bytes[i].ToString("X2")).Append(' ');
            }
            // Trim removes only the space added after the last byte, so {0x1A, 0x2B} gives "1A
            // 2B".
            return returnStr.ToString().Trim();
        }

        /// <summary>
        /// int转4字节，低字节在前
        /// </summary>
        public static byte[] intToBytes(int value)
        {
            byte[] src = new byte[4];
            // Example: 0x12345678 gives 78 56 34 12; a negative value keeps its two's-complement
            // bytes, so -1 gives FF FF FF FF.
            src[0] = (byte)(value & 0xFF);
            src[1] = (byte)((value >> 8) & 0xFF);
            src[2] = (byte)((value >> 16) & 0xFF);
            src[3] = (byte)((value >> 24) & 0xFF);
            return src;
        }
    }
}
