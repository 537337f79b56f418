using Usb_can.can_py;

namespace Usb_can.entity.group
{
    //组发功能
    public class Group_Send_Data
    {
        /// <summary>
        /// One row of the group send table.
        /// </summary>
        public int chl = 0;
        public string id_hex;
        public int id;
        public int tx_ff = 0;
        public int tx_ft = 0;
        public int can_type = 0;
        public string data_hex;
        public int brs;
        /// <summary>
        /// 次数值为-1时为无限发  为0时是单次发
        /// </summary>
        public int send_qty = 0;
        /// <summary>
        /// 发送类型
        /// </summary>
        public int send_type = 0;
        /// <summary>
        /// 延时时间
        /// </summary>
        public int delay_time = 0;
        /// <summary>
        /// 发送完成后置1
        /// </summary>
        public byte send_ok_flag = 0;
        /// <summary>
        /// 长度
        /// </summary>
        public byte dlc;//报文长度
        /// <summary>
        /// 发送时使用
        /// </summary>
        public byte[] frame = new byte[UtilParam.CAN_QUEUE_FRAM_LEN_MAX];//存储报文信息
    }
}
