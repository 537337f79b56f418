/*
 * Static text slots for UI strings: the ten cal_tm entries start empty, while type_1 and type_2
 * hold the Chinese labels for standard and extended frames until other text is assigned.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Usb_can.entity;
using Usb_can.can_py;

namespace Usb_can.lang
{
    class Lang_Param_Common
    {
        public static string cal_tm_01 = "";
        public static string cal_tm_02 = "";
        public static string cal_tm_03 = "";
        public static string cal_tm_04 = "";
        public static string cal_tm_05 = "";
        public static string cal_tm_06 = "";
        public static string cal_tm_07 = "";
        public static string cal_tm_08 = "";
        public static string cal_tm_09 = "";
        public static string cal_tm_10 = "";
        public static string type_1 = "标准帧";
		public static string type_2 = "扩展帧";
	}
}
