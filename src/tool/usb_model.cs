/*
 * Lookup tables for the adapter models: the arrays are parallel, so index i pairs pid_arr,
 * model_arr, can_arr and canfd_arr. All six VID entries are equal, so only the PID tells the
 * models apart; index 4, for example, is PID_0104 with 4 channels and canfd_arr 0. model_sum_arr
 * starts at zero for each model, and the six usb_mode_arr slots stay null until assigned.
 */
using System;
using Usb_can.can_py;

namespace Usb_can.tool
{
    //USB-CAN适配器枚举
    public class Usb_Model_C
    {
        /// <summary>
        /// USB-CAN适配器数量
        /// 数据给0
        /// 检测到时加1
        /// </summary>
        public int []model_sum_arr = new int[UtilParam.MAX_MODEL_USB];
        /// <summary>
        /// 存储USB一体机型配置信息
        /// </summary>
        public Usb_Mode []usb_mode_arr = new Usb_Mode[UtilParam.MAX_MODEL_USB];
        /// <summary>
        /// USB-CAN 适配器的vid值
        /// </summary>
        public String[] vid_arr = new String[] { "VID_3562", "VID_3562", "VID_3562", "VID_3562", "VID_3562", "VID_3562" };
        /// <summary>
        /// USB-CAN适配器的pid值
        /// </summary>
        public String[] pid_arr = new String[] { "PID_0100", "PID_0101", "PID_0102", "PID_0103", "PID_0104", "PID_0105" };
        /// <summary>
        /// USB-CAN的型号
        /// </summary>
        public String[] model_arr = new String[]
            { "USB-CANFD 双通道", "USB-CANFD 单通道", "USB-CAN 双通道", "USB-CAN 单通道", "USB-CAN 四通道", "USB-CANFD 四通道" };
        /// <summary>
        ///只有CAN的路数
        /// </summary>
        public int[] can_arr = new int[] { 2, 1, 2, 1, 4, 4 };
        /// <summary>
        /// CANFD的路数，C系列的不支持CANFD
        /// </summary>
        public int[] canfd_arr = new int[] { 1, 1, 0, 0, 0, 1 };
    }
    /// <summary>
    /// 一种USB-CAN适配器型号的配置
    /// </summary>
    public class Usb_Mode
    {
        public string vid;
        public string pid;
        /// <summary>
        /// Holds MAX_USBMODEL_PORT (8) slots per model.
        /// </summary>
        public Usb_model_port[] usb_ports = new Usb_model_port[UtilParam.MAX_USBMODEL_PORT];
    }
}
