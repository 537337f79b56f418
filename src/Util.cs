/*
 * Static helpers for a WinForms CAN tool. They produce timestamp strings in one of two formats
 * chosen by UtilParam.time_format, and filter KeyPress events so text boxes accept only certain
 * characters. They also set single bits, decode four big-endian bytes, split strings into
 * fixed-length chunks, busy-wait for a delay and compute a CAN bit rate. The only shared state
 * they read is UtilParam.time_format, and none of them needs another to be called first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Usb_can.can_py;

namespace Usb_can {
    class Util
    {

        public static string getTime()
        {
            if (UtilParam.time_format == 0)
            {
                // Format 0 gives local wall-clock time with milliseconds, separated by slashes,
                // spaces and colons.
                return System.DateTime.Now.AddHours(0).ToString("yyyy/MM/dd HH:mm:ss.fff");
            }

            bool isMilliseconds = false;
            // Any non-zero format returns Unix seconds since 1970 UTC. isMilliseconds is fixed at
            // false, so the seconds branch is always taken, and Convert.ToInt64 rounds the
            // fractional seconds to the nearest whole number instead of truncating them.
            System.TimeSpan times = System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            Int64 curTimeMi = isMilliseconds ? Convert.ToInt64(times.TotalMilliseconds) : Convert.ToInt64(times.TotalSeconds); //相差秒数  
            return curTimeMi + "";

          
        }


        public static long getTime_ms()
        {
            // Ticks count 100 ns units, so dividing by 10000 gives milliseconds since year 1 in
            // local time. These values suit elapsed-time differences, not comparison with the
            // Unix-epoch values above.
            return DateTime.Now.Ticks / 10000;
        }

        public static String getTimeFile()
        {
            if (UtilParam.time_format == 0)
            {
                // Same split as getTime, but with no slashes or colons, so the local-time result
                // can be used inside a file name.
                return System.DateTime.Now.AddHours(0).ToString("yyyyMMdd HHmmssfff");//秒
            }
            else
            {
                bool isMilliseconds = false;
                System.TimeSpan times = System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
                Int64 curTimeMi = isMilliseconds ? Convert.ToInt64(times.TotalMilliseconds) : Convert.ToInt64(times.TotalSeconds); //相差秒数  
                return curTimeMi + "";
            }
        }

        public static long DateTimeToTimestamp(DateTime datetime)
        {
            DateTime dt_1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // SpecifyKind only relabels the value as UTC without converting it, so a local time's
            // clock reading is treated as UTC. The cast below truncates any fractional
            // milliseconds.
            DateTime dtNow = DateTime.SpecifyKind(datetime, DateTimeKind.Utc);
            TimeSpan toNow = dtNow.Subtract(dt_1970);
            return (long)toNow.TotalMilliseconds;
        }

        public static void Uint32_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the keystroke. Only digits and backspace (char 8)
            // reach the text box.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8) 
                {
                    //若输入非数字且非退格键
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// 仅能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void int32_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, backspace and '-' pass. Every other character is dropped.
            if ((e.KeyChar < '0' || e.KeyChar > '9') & (e.KeyChar != 8) & e.KeyChar != '-')
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// 判断textbox是否输入正确的十六进制数（允许空字符串）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void textBox_hex_t_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Starts by allowing only hex digits, then re-enables backspace, space, 'x' and 'X',
            // so input such as "0x1F 2A" can be typed.
            e.Handled = !(((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')));
            //退格键
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            //空格，x
            if (e.KeyChar == ' ')
            {
                e.Handled = false;
            }
            if (e.KeyChar == 'x')
            {
                e.Handled = false;
            }
            if (e.KeyChar == 'X')
            {
                e.Handled = false;
            }

        }

        /// <summary>
        /// 判断string是否为十六进制数
        /// </summary>
        /// <param name="hexString"></param>
        public static bool IsHexString(string hexString)
        {
            // The anchored pattern needs at least one hex digit and nothing else. So "" and "0x1F"
            // both return false, and a null argument makes Regex.IsMatch throw.
            string val = "^[0-9A-Fa-f]+$";
            if(Regex.IsMatch(hexString, val))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 设置数据的某一位
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="index">要设置的位（从1开始）</param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static byte set_bit(byte data, int index, bool flag)
        {
            if (index > 8||index<1)
                throw new System.ArgumentOutOfRangeException();
            // Maps the 1-based index to bit index-1. For example, index 1 gives 1, index 2 gives
            // 2<<0 = 2 and index 8 gives 2<<6 = 128.
            int temp = index < 2 ? index : 2 << index - 2;
            return flag ? (byte)(data | temp) : (byte)(data & (~temp));
        }
        /// <summary>
        /// 判断textbox是否输入正确的十六进制数（不允许空）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void textBox_hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as textBox_hex_t_KeyPress except that space is not re-enabled.
            e.Handled = !(((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')));
            //退格键
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            //x

            if (e.KeyChar == 'x')
            {
                e.Handled = false;
            }
            if (e.KeyChar == 'X')
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// 将四个字节转int
        /// </summary>
        /// <param name="src"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static int bytesToInt2(byte[] src, int offset = 0)
        {
            int value;
            // Reads four bytes starting at offset as big-endian, so {0x12,0x34,0x56,0x78} gives
            // 0x12345678. A first byte of 0x80 or more gives a negative int, and offset+3 must be
            // inside the array or indexing throws.
            value = ((src[offset] & 0xFF) << 24
                    | (src[offset + 1] & 0xFF) << 16
                    | (src[offset + 2] & 0xFF) << 8
                    | (src[offset + 3] & 0xFF));
            return value;
        }
        /// <summary>
        /// 将一个整数转化为32位的二进制存放在整数数组
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static int[] erjinzhi(double d)
        {
            // Remainders are stored lowest bit first and the array is reversed at the end, so
            // itg[31] is the least significant bit. For example, d = 6 yields 0,1,1 and finishes
            // with the last three elements 1,1,0.
            int[] itg = new int[32];  // 余数
            int j = 0;                // itg的下标

            // A d of zero or below skips the loop and returns all zeros. A value needing more than
            // 32 bits runs j past the array and throws.
            while (d > 0)
            {
                itg[j] = (int)d % 2;   // 计算余数 
                d = d / 2;            // 计算商
                d = Math.Floor(d);    // 取结果的整数部分
                j++;
            }
            Array.Reverse(itg);
            return itg;
        }
        /// <summary>
        /// 设置第index位为bitValue的值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="index">从0开始</param>
        /// <param name="bitValue"></param>
        /// <returns></returns>
        public static long SetBitValueU(long value, ushort index, bool bitValue)
        {
            if (index > 31)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            else
            {
                int num = 1 << index;
                // On the set path, num is cast to uint before the OR, so index 31 sets only
                // 0x80000000 instead of sign-extending into the upper 32 bits.
                return bitValue ? (long)((ulong)value | (uint)num) : value & ~num;
            }
        }
        /// <summary>
        /// 将字符串每separatorCharNum长度分割成一段
        /// </summary>
        /// <param name="str"></param>
        /// <param name="separatorCharNum"></param>
        /// <returns></returns>
        public static string[] SplitByLen(string str, int separatorCharNum)
        {
            // A null, empty or short string comes back as a one-element array holding the input
            // itself. A separatorCharNum of 0 with a non-empty string makes count infinite, and
            // Convert.ToInt32 throws.
            if (string.IsNullOrEmpty(str) || str.Length <= separatorCharNum)
                return new string[] { str };
            string currStr = str;
            List<string> listStr = new List<string>();
            // Example: "abcdefg" split by 3 gives count 3 and the chunks "abc", "def" and "g".
            int count = Convert.ToInt32(Math.Ceiling(str.Length / (separatorCharNum * 1.00)));
            for (int i = 1; i <= count; i++)
            {
                string spStr = currStr.Substring(0, currStr.Length > separatorCharNum ? separatorCharNum : currStr.Length);
                listStr.Add(spStr);
                if (currStr.Length > separatorCharNum)
                {
                    currStr = currStr.Substring(separatorCharNum, currStr.Length - separatorCharNum);
                }
            }
            return listStr.ToArray();
        }
        /// <summary>
        /// 将四个字节转uint
        /// </summary>
        /// <param name="src"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static uint bytesTouInt2(byte[] src, int offset = 0)
        {
            uint value;
            value = (uint)((src[offset] & 0xFF) << 24
                    | (src[offset + 1] & 0xFF) << 16
                    | (src[offset + 2] & 0xFF) << 8
                    | (src[offset + 3] & 0xFF));
            return value;
        }
        /// <param name="time">延时的时间（单位：ms）</param>
        public static double delayMs(double time)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // Busy-waits on the Stopwatch instead of sleeping, so the thread spins for the whole
            // delay.
            while (sw.Elapsed.TotalMilliseconds < time) { }
            sw.Stop();
            // Returns the measured elapsed time, which is at least the requested time.
            return sw.Elapsed.TotalMilliseconds;

        }

        public static double get_baud(int brp,int sjw_i,int tseg1_i,int tseg2_i)
        {
            try
            {
                // Divides a 60 MHz clock by the prescaler and by the sum of the time-quantum
                // counts. Because the arithmetic is in double, a zero divisor gives infinity or
                // NaN rather than reaching the catch.
                double baudrate = 60000000d / brp / (sjw_i + tseg1_i + tseg2_i);
                // Converts to Mbit/s with one decimal. For example, brp 6, sjw 1, tseg1 7, tseg2 2
                // gives 60000000/6/10 = 1000000, which becomes 1.0.
                baudrate = Math.Round(baudrate / 1000000, 1);
                return baudrate;
            }
            catch(Exception e)
            {
                return 0;
            }
        }

        
    }
}
