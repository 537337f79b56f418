using Usb_can.entity;
using Usb_can.lang;

namespace Usb_can.entity
{
    //对显示的处理
    public class ShowDgvSet
    {
        /// <summary>
        /// 记录是不是第一次发送
        /// </summary>
        public static int show_id_f = 0;
    }
}
