/*
 * Static debug tallies: one text field and two long byte counts, starting empty or zero.
 */
using System;
using System.Security.Cryptography;

namespace Usb_can.debug
{
    class Debug_util
    {
        public static String jump_pack = "";
        public static long rev_len = 0;
        public static long rev_rel_len = 0;
    }
}
