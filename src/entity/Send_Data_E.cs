using Usb_can.can_py;

namespace Usb_can.entity
{
    //一些数据的结构体
    public class Send_Data_E
    {
        /// <summary>
        /// 第几路
        /// </summary>
        public int chl = 0;
        /// <summary>
        /// id的十六进制
        /// </summary>
        public string id_hex;
        /// <summary>
        /// id的十进制
        /// </summary>
        public int id;
        /// <summary>
        /// Frame format flags, held as ints.
        /// </summary>
        public int tx_ff = 0;
        public int tx_ft = 0;
        /// <summary>
        /// CAN类型
        /// </summary>
        public int can_type = 0;
        /// <summary>
        /// 报文数据
        /// </summary>
        public string data_hex;
        /// <summary>
        /// 发送次数
        /// </summary>
        public int send_qty = -1;
        /// <summary>
        /// 周期
        /// </summary>
        public int cycle = 0;
        /// <summary>
        /// 类型
        /// </summary>
        public int send_type = 0;
        /// <summary>
        /// ID是否递增
        /// </summary>
        public bool id_increment;
        /// <summary>
        /// Whether the data bytes increment between sends.
        /// </summary>
        public bool data_increment;
        /// <summary>
        /// The CAN FD bit-rate switch flag.
        /// </summary>
        public int brs;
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
