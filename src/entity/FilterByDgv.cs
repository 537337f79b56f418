/*
 * Static filter settings for the message list: the integer selectors default to 0, and the ID and
 * data search strings start empty.
 */
using Usb_can.entity;

namespace Usb_can.entity
{
    class FilterByDgv
    {
        //设置部分过滤变量
        public static int chl_filter = 0;
        public static string id_filter = "";
        public static int tx_ft_filter = 0;
        public static int tx_ff_filter = 0;
        public static int can_type_filter = 0;
        public static int direct_filter = 0;
        public static int dlc_filter = 0;
        public static string data_search= "";
    }
}
