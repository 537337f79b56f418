/*
 * Static defaults for the single-send form: ID "100", data bytes 01 to 08, DLC 8, cycle 1, and
 * send count "-1" kept as a string, the value that Group_Send_Data's note calls endless sending.
 */
using Usb_can.entity;
using System.Windows.Forms;

namespace Usb_can.entity
{
    public class Send_Data_E_all
    {
        public static int chl = 0;
        public static int type = 0;
        public static int stype = 0;
        public static int can_type = 0;
        public static string id_hex = "100";
        public static string data_hex = "01 02 03 04 05 06 07 08";
        public static string send_qty = "-1";
        public static int cycle = 1;
        public static bool id_increment = false;
        public static bool data_increment = false;
        public static int brs = 0;
        public static int send_type = 0;
        public static int send_dlc = 8;
    }
}
