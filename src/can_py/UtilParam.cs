/*
 * Process-wide settings and state for the CAN tool: wire-protocol constants (frame markers,
 * lengths, buffer sizes), firmware-update sizes, allowed data lengths and baud lists, UI defaults,
 * and mutable counters and flags for sending, receiving, heartbeat and bus status. Every member is
 * static or const, so all code reading or writing them shares one copy. Some fields are volatile
 * so that a write made on one thread is seen by reads on another. FILTER_NUM and CFG_NUM set the
 * sizes that the CAN.cs serializers rely on, and FILTER_NUM, a mutable static, must not change
 * once CAN objects exist.
 */
using System;
using System.IO.Ports;
using Usb_can.entity;
using System.Windows.Forms;

namespace Usb_can.can_py
{
    /// <summary>
    /// Has no instance members; it only groups statics and constants.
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
        /// <summary>
        /// The frame and error counters are uint, so they wrap to 0 after 4294967295.
        /// </summary>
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
        /// <summary>
        /// 40960 is 40 × 1024.
        /// </summary>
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
        /// FRAME_DATA_NUM_20 below is this 480 minus 4, which gives 476 bytes.
        /// </summary>
        public const int NORMAL_BSP_DATA_NUM_CONFIRM_20 = 480;
        //--------------文件升级参数-----------------
        public const int HEAD_BYTE_SIZE_20 = 14; //文件头字节长度14byte
        public const int NORMALBSP_BYTE_CONFIRM_20 = 2; //非识别字节长度2byte
        /// <summary>
        /// 14 + 2 = 16 bytes; NORMALBSP_FRAME_CONFIRM_SUM_20 then rounds 16 / 240 up, giving 0 + 1
        /// = 1 frame.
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

        //--------------USB串口与协议-----------------
        /// <summary>
        /// 配置帧头尾
        /// </summary>
        public const byte CFG_H1 = 0x49;
        public const byte CFG_H2 = 0x3B;
        public const byte CFG_E1 = 0x45;
        public const byte CFG_E2 = 0x2E;
        /// <summary>
        /// 波特率探测命令
        /// </summary>
        public const byte CFG_BAUD = 0x02;
        /// <summary>
        /// 一块配置数据长度 7+512+10+2+2
        /// </summary>
        public const int CFG_DATA_WRITE_LEN = 533;
        /// <summary>
        /// CAN帧头尾
        /// </summary>
        public const byte CAN_QUEUE_FRAM_H1 = 0x5A;
        /// <summary>
        /// Pairs with CAN_QUEUE_FRAM_H1; by the length notes below, a frame is 1 header byte + 1
        /// length byte + flag + 4 ID bytes + trailer = 8 bytes, and 64 data bytes bring it to the
        /// 72 of CAN_QUEUE_FRAM_LEN_MAX, which also sizes the frame arrays of the send entities.
        /// </summary>
        public const byte CAN_QUEUE_FRAM_E1 = 0xA5;
        /// <summary>
        /// 最短帧：帧头、长度、标志、4字节ID、帧尾
        /// </summary>
        public const int CAN_QUEUE_FRAM_LEN_MIN = 8;
        /// <summary>
        /// 长度字节之后：标志、4字节ID、帧尾
        /// </summary>
        public const int CAN_QUEUE_FRAM_BRS_ID_E1_LEN = 6;
        /// <summary>
        /// 最长帧：64字节数据+8
        /// </summary>
        public const int CAN_QUEUE_FRAM_LEN_MAX = 72;
        /// <summary>
        /// 心跳帧长度（单通道、双通道）
        /// </summary>
        public const int HEART_FRAME_LEN = 17;
        /// <summary>
        /// 心跳帧长度（四通道）
        /// </summary>
        public const int HEART_FRAME2_LEN = 31;
        /// <summary>
        /// 远程帧标志位
        /// </summary>
        public const byte CAN_FT_REMOTE = 0x02;
        /// <summary>
        /// 扩展帧标志位
        /// </summary>
        public const byte CAN_FF_EXTENDED = 0x04;
        /// <summary>
        /// USB CDC 批量包大小
        /// </summary>
        public const int USB_CDC_DATA_PACKET_SIZE = 64;
        public static int USB_BAUD = 115200;
        /// <summary>
        /// 1048576 is 2^20; USB_RECV_FRAME_MAX_LEN also sizes cfg_recv_data, and USB_RECV_Q_MAX is
        /// four times as large at 4194304.
        /// </summary>
        public static int USB_RECV_BUFF_MAX_LEN = 1048576;
        public static int USB_WRITE_BUFF_MAX_LEN = 1048576;
        public const int USB_RECV_FRAME_MAX_LEN = 1048576;
        public const int USB_RECV_Q_MAX = 4194304;
        /// <summary>
        /// 组发送最大条数
        /// </summary>
        public const int SEND_GROUP_MAX = 64;
        /// <summary>
        /// 界面定时器周期ms
        /// </summary>
        public const int TIMER_OUT = 30;
        /// <summary>
        /// 慢刷新周期ms
        /// </summary>
        public const int dgv_show_full_time = 200;
        /// <summary>
        /// Entry i equals 1 &lt;&lt; i, a mask for bit i; for example, bit_get[3] is 0x08.
        /// </summary>
        public static byte[] bit_get = new byte[] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
        /// <summary>
        /// Indexing with a nibble value gives its hex digit; for example, index 11 gives 'B'.
        /// </summary>
        public static string str_table = "0123456789ABCDEF";
        /// <summary>
        /// CAN、CANFD可选数据长度
        /// </summary>
        public static int[] can_lit = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
        /// <summary>
        /// Indexed by the CAN FD DLC code: codes 0 to 8 mean that many bytes, and codes 9 to 15 map
        /// to 12, 16, 20, 24, 32, 48 and 64, so canfd_lit[13] is 32.
        /// </summary>
        public static int[] canfd_lit = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64 };
        /// <summary>
        /// 仲裁域波特率kbps
        /// </summary>
        public static int[] arb_int = new int[] { 5, 10, 20, 25, 40, 50, 80, 100, 125, 200, 250, 400, 500, 800, 1000 };
        /// <summary>
        /// 数据域波特率kbps
        /// </summary>
        public static int[] data_int = new int[] { 1000, 2000, 3000, 4000, 5000 };

        //--------------界面与设置-----------------
        public static string title_info = "USB-CANFD-Tool";
        public static string ver = "V1.0";
        public static string title_con_info = "";
        /// <summary>
        /// 0:年月日时间 其他:秒时间戳
        /// </summary>
        public static int time_format = 0;
        public static string lang_user = "0";
        public static string export_folder_url = "";
        public static string real_time_addr = "";
        public static bool is_rtime_use = false;
        /// <summary>
        /// 列表显示行数
        /// </summary>
        public static int dgv_show_num = 100;
        public static int show_row_size = 14;
        public static int show_win_size_w = 1300;
        public static int show_win_size_h = 694;
        public static bool COMBINE_ID_IS = false;
        public static bool PAUSE_SHOW_IS = false;
        /// <summary>
        /// 掉线重连 1开 0关
        /// </summary>
        public static byte is_lcon_use = 1;
        public static byte is_lcon_use_old = 1;

        //--------------设备状态-----------------
        public static string cur_uart = "";
        public static bool is_con_serial = false;
        public static bool is_con_zc_serial = false;
        public static byte status_uart = 0;
        /// <summary>
        /// Defaults to two channels; Usb_Model_C.can_arr lists 1, 2 or 4 channels depending on the
        /// model.
        /// </summary>
        public static byte can_qty = 2;
        public static byte is_canfd = 1;
        public static byte can_repeater_dir = 0;
        /// <summary>
        /// One flag per channel, CAN0 to CAN3, matching DEV.can0 to can3.
        /// </summary>
        public static byte is_firing_can0 = 0;
        public static byte is_firing_can1 = 0;
        public static byte is_firing_can2 = 0;
        public static byte is_firing_can3 = 0;
        public static byte enable_flag_can0_old = 0;
        public static byte enable_flag_can1_old = 0;
        public static byte enable_flag_can2_old = 0;
        public static byte enable_flag_can3_old = 0;
        /// <summary>
        /// volatile makes each read see the latest write, but ++ on this field is still a separate
        /// read and write, not an atomic step.
        /// </summary>
        public static volatile int usb_heart_counter = 0;
        public static byte usb_off_flag = 0;
        public static int rev_err_cnt = 0;
        public static int con_rev_cnt = 0;

        //--------------配置应答-----------------
        public static byte[] cfg_recv_data = new byte[USB_RECV_FRAME_MAX_LEN];
        /// <summary>
        /// These volatile fields are re-read from memory each time they are accessed, so a loop
        /// waiting on them sees another thread's update.
        /// </summary>
        public static volatile int cfg_recv_data_len = 0;
        public static volatile byte cfg_recv_data_flag = 0;
        public static volatile byte can_baud_dect_flag = 0;
        public static volatile byte can_baud_dect_recv_flag = 0;

        //--------------心跳-----------------
        public static volatile byte heart_recv_flag = 0;
        public static int can0_send_rate = 0;
        public static int can0_recv_rate = 0;
        public static int can1_send_rate = 0;
        public static int can1_recv_rate = 0;
        public static int can2_send_rate = 0;
        public static int can2_recv_rate = 0;
        public static int can3_send_rate = 0;
        public static int can3_recv_rate = 0;
        /// <summary>
        /// CAN0状态bit2-3 CAN1状态bit0-1
        /// </summary>
        public static byte status_bus = 0;
        /// <summary>
        /// Companion to status_bus, which by its note covers only CAN0 and CAN1.
        /// </summary>
        public static byte can2_3_status_bus = 0;
        /// <summary>
        /// CAN0发送缓冲bit0-2 CAN1发送缓冲bit3-5
        /// </summary>
        public static byte buf_status = 0;
        /// <summary>
        /// By the buf_status note, each channel takes 3 bits, so 0x1A gives CAN0 = 0x1A &amp; 7 = 2
        /// and CAN1 = (0x1A &gt;&gt; 3) &amp; 7 = 3.
        /// </summary>
        public static byte can2_3_buf_status = 0;
        /// <summary>
        /// The error counts are bytes, so each holds 0 to 255.
        /// </summary>
        public static byte can0_send_err_num = 0;
        public static byte can0_recv_err_num = 0;
        public static byte can1_send_err_num = 0;
        public static byte can1_recv_err_num = 0;
        public static byte can2_send_err_num = 0;
        public static byte can2_recv_err_num = 0;
        public static byte can3_send_err_num = 0;
        public static byte can3_recv_err_num = 0;
        public static byte can0_bus_status = 0;
        public static byte can1_bus_status = 0;
        public static byte can2_bus_status = 0;
        public static byte can3_bus_status = 0;
        public static byte can_status_show_en = 0;

        //--------------发送-----------------
        public static ulong can_num_total = 0;
        public static ulong can_send_total = 0;
        public static byte send_start = 0;
        public static byte send_group_start = 0;
        public static byte send_group_enable_flag = 0;
        public static int send_group_ele_qty = 0;
        public static byte enable_flag_send_prio = 0;
        public static byte is_pause_send = 0;
        public static byte is_continue_send = 0;
        public static UInt64 SEND_CNT = 0;
        public static UInt64 SEND_CNT_TOTAL = 0;
        public static UInt64 SEND_CNT_SHOW = 0;
        public static bool id_is_auto_increment = false;
        public static bool data_is_auto_increment = false;
        /// <summary>
        /// A uint spans the 29-bit extended CAN ID range; data_increment is 64 bits, the width of
        /// eight data bytes.
        /// </summary>
        public static uint can_id_increment = 0;
        public static ulong data_increment = 0;
        /// <summary>
        /// Both default to 8, the largest entry in can_lit.
        /// </summary>
        public static int send_dlc_old = 8;
        public static int send_dlc_group_old = 8;
    }
}
