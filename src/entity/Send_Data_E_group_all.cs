/*
 * Static defaults for group sending, shaped like Send_Data_E_all but with ID "01" and cycle 1000
 * instead of 1; the send count "-1", DLC 8 and data 01 to 08 are the same.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using Usb_can.entity;
using Usb_can.entity.group;
using Usb_can.lang;

namespace Usb_can.entity
{
    public class Send_Data_E_group_all
    {
        public static int chl = 0;
        public static int type = 0;
        public static int stype = 0;
        public static int can_type = 0;
        public static string id_hex = "01";
        public static string data_hex = "01 02 03 04 05 06 07 08";
        public static string send_qty = "-1";
        public static int cycle = 1000;
        public static bool id_increment = false;
        public static bool data_increment = false;
        public static int brs = 0;
        public static int send_type = 0;
        public static int send_dlc = 8;
    }
}
