using Usb_can.can_py;

namespace Usb_can.entity.group
{
    //组发功能
    public class Group_Send
    {
        /// <summary>
        /// 组发数据
        /// </summary>
        public static Group_Send_Data[] group_Send_Datas = new Group_Send_Data[UtilParam.SEND_GROUP_MAX + 1];
        /// <summary>
        /// 组发中的周期时间
        /// </summary>
        public static int cycle = 1000;
        /// <summary>
        /// 序列化整个文件的字符串
        /// </summary>
        public static string group_param_all = "";
    }
}
