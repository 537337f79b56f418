using System;
using System.IO.Ports;
using Usb_can.domain;
using Usb_can.entity;
using System.Windows.Forms;

namespace Usb_can.can_py
{
    /// <summary>
    /// Global run flags, counters and protocol constants shared across the tool.
    /// </summary>
    class UtilParam
    {
        public static bool isTerminate = false;
        public static bool isTerminate_auto_send = false;
        /// <summary>
        /// 组发模块，CANFD 发送超时时间
        /// add 2023.9.18
        /// </summary>
        public static int can_fd_send_timeout_value = 500;
        /// <summary>
        /// 组发模块，CAN发送超时时间
        /// add 2023.9.18
        /// </summary>
        public static int can_send_timeout_value = 300;
        public static int can_baud_status = 0;
        public static bool IniParameter_OK = false;
        public static bool is_rev_file = false;
        public static bool is_rev_ok = false;
        public static bool is_close_window = false;
        public static bool is_start_send = false;
        public static bool is_send_ok_25 = false;
        public static uint can_send = 0;
        public static uint canfd_send = 0;
        public static uint can_rev = 0;
        public static uint canfd_rev = 0;
        public static uint can_rev_rel = 0;
        public static uint canfd_rev_rel = 0;
        public static uint can_err = 0;
        public static uint canfd_err = 0;
        public static bool is_jump_pack = false;
        public static bool is_open_cur = false;
        public static bool is_receive = false;

        public static bool is_no_file = false;
        public static bool is_auto_send = false;
        public static uint id_ind = 0;
        public static uint data_ind = 0;
        public static uint canfd_send_threading = 0;
        public static uint canfd_send_threading_auto = 0;
        public static uint USB_bandwidth = 40960;
        public static bool is_20_file = false;
        public static long rel_rev_len = 0;
        public static long rev_len = 0;
        public static long time_s_1 = 0;
        public static long time_s_2 = 0;
        public static long rel_rev_time_total = 0;

        //序列化开关 false关 true开
        public static bool log_switch = true;

        public static int TIME_OUT_VAL = 100;
        /// <summary>
        /// CAN配置参数大小
        /// </summary>
        public const int CFG_NUM = 156;
        /// <summary>
        /// 计算配置校验和时的起始地址
        /// </summary>
        public const int PARAM_ADDR = 12;
        /// <summary>
        /// 将要计算的字节数
        /// </summary>
        public const int TOTAL_NUM_FOR_CRC = CFG_NUM - PARAM_ADDR;
        /// <summary>
        /// 滤波报文的组数
        /// </summary>
        public static int FILTER_NUM = 4;
        /// <summary>
        /// 滤波报文的组数的值为 1时为扩展帧,0为标准帧
        /// </summary>
        public const uint FILTER_TYPE = 0x40000000;
        /// <summary>
        /// 标序帧优先级4  中等优
        /// </summary>
        public const int LEVEL4 = 4;
        /// <summary>
        /// 标序帧优先级7  非常低
        /// </summary>
        public const int LEVEL7 = 7;
        /// <summary>
        /// 私有XD128配置参数大小
        /// </summary>
        public const int CFG_NUM_PRIVEATE = 12;
        /// <summary>
        /// 波特率配置参数地址
        /// </summary>
        public static int FRAME_TYPE_ADDR = 0;
        /// <summary>
        /// 波特率配置参数在ID1ID2
        /// </summary>
        public static int FRAME_BAUD_ADDR_ID1 = 1;
        /// <summary>
        /// 波特率配置参数在ID1ID2
        /// </summary>
        public static int FRAME_BAUD_ADDR_ID2 = 5;
        /// <summary>
        /// Can上的波特率配置参数地址
        /// </summary>
        public static int FRAME_BAUD_ADDR_DATA = 6; 
        /// <summary>
        /// modbus上的波特率配置参数地址
        /// </summary>
        public static int FRAME_BAUD_ADDR_MODBUS = 7; 
        /// <summary>
        /// modbus上的从机地址
        /// </summary>
        public static int FRAME_DZ_ADDR_MODBUS = 4; 
        /// <summary>
        /// 私有协议波特率的配置
        /// </summary>
        public static int BUND_KN = 600;
        /// <summary>
        /// 私有协议波特率的校验和
        /// </summary>
        public static int CRC_FOR_BUND_KN = 11;
        /// <summary>
        /// 最大传输64k  = 65536 = 66000-464
        /// </summary>
        public static int ALL_PACK_SIZE = 66000;
        /// <summary>
        /// 一包数据=512
        /// </summary>
        public static int PRIVATE_PACK_DATA_SIZE = 512;
        /// <summary>
        /// 私有升级中一包数据大小
        /// </summary>
        public static int PRIVATE_PACK_DATA_NUM = 464;
        /// <summary>
        /// 一包数据头=48
        /// </summary>
        public static int HDR_NUM = 48;
        /// <summary>
        /// 一包数据校验大小const int = 2
        /// </summary>
        public static int CRC_SIZE = 2;
        /// <summary>
        /// 带有Id的一包数据大小
        /// </summary>
        public static int PACK_SIZE_ID = 8;
        /// <summary>
        /// 有ID分析报文5s发送一包数据
        /// </summary>
        public static int PERIOD_ANALYSIS_ID_S = 5000;
        /// <summary>
        /// 无ID分析报文4s发送一包数据
        /// </summary>
        public static int PERIOD_ANALYSIS_NO_ID_S = 4000;

        //2.0版本升级
        public const int FRAME_DATA_NUM_CONFIRM_20 = 60;
        /// <summary>
        /// 480 - 4 = 476 bytes of frame data once the CRC is removed.
        /// </summary>
        public const int NORMAL_BSP_DATA_NUM_CONFIRM_20 = 480;
        //--------------文件升级参数-----------------
        public const int HEAD_BYTE_SIZE_20 = 14; //文件头字节长度14byte
        public const int NORMALBSP_BYTE_CONFIRM_20 = 2; //非识别字节长度2byte
        /// <summary>
        /// 14 + 2 = 16 bytes in all.
        /// </summary>
        public const int NORMALBSP_BYTE_CONFIRM_SUM_20 = HEAD_BYTE_SIZE_20 + NORMALBSP_BYTE_CONFIRM_20;
        //正常AppBSP有效数据
        public const int NORMAL_BSP_DATA_NUM_20 = 492;
        //除CRC16的帧数据长度,字节
        public const int FRAME_DATA_NUM_20 = NORMAL_BSP_DATA_NUM_CONFIRM_20 - 4;
        //Boot数据1块所需的帧数
        public const int NORMALBSP_FRAME_CONFIRM_SUM_20 = (NORMALBSP_BYTE_CONFIRM_SUM_20 / 240) + ((NORMALBSP_BYTE_CONFIRM_SUM_20 % 240) > 0 ? 1 : 0);
        //一帧有效数据块1所含的帧数
        public const int CAN_DATA_FRAM_BLOCK_1_20 = 16;
        /// <summary>
        /// 适配器数量最大为6
        /// </summary>
        public static int MAX_MODEL_USB = 6;
        /// <summary>
        /// 每个适配器的端口数量最大为8
        /// </summary>
        public static int MAX_USBMODEL_PORT = 8;
        /// <summary>
        /// 四通适配器的vid值
        /// </summary>
        public static String VID_4 = "VID_3562";
        /// <summary>
        /// 四通适配器的pid值
        /// </summary>
        public static String PID_4 = "PID_0100";
        /// <summary>
        /// 双通适配器的vid值
        /// </summary>
        public static String VID_2 = "VID_3562";

        /// <summary>
        /// 双通适配器的pid值
        /// </summary>

        public static String PID_2 = "PID_0100";
        /// <summary>
        /// 单通适配器的vid值
        /// </summary>
        public static String VID_1 = "VID_3562";

        /// <summary>
        /// 单通适配器的pid值
        /// </summary>
        public static String PID_1 = "PID_0100";
    }
}
