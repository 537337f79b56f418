/*
 * Runs the main window of a USB CAN/CAN FD tool that talks to the device over a serial port. A
 * receive thread started by con_ser reads the bytes that are waiting. Usb_Data_process sorts them
 * into CAN frame bytes in usb_recv_q, heartbeat values in UtilParam, or configuration replies in
 * usb_temp_recv_frame. update_scroll_data then decodes the queued frames into Data_show records on
 * ringbuffer_list_show, which the UI timer drains, filters and writes into a fixed set of grid
 * rows, also refreshing rates, bus error labels and the reconnect logic. getReadDevByUart and
 * writeDevByUart exchange the device configuration in 512-byte blocks and wait on
 * UtilParam.cfg_recv_data_flag, which only the receive thread sets, so they need that thread
 * running.
 */
using Usb_can.can_py;
using Usb_can.debug;
using Usb_can.entity;
using Usb_can.entity.group;
using Usb_can.entity.status_all;
using Usb_can.tool;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Usb_can.lang;

namespace Usb_can
{
    /// <summary>
    /// USB转CANFD设备上位机主界面
    /// </summary>
    public  partial class Form1 : Form
    {
        /// <summary>
        /// One static port shared by the receive thread, the UI timer's reconnect path, the
        /// configuration read and write methods, and the send windows that call back into this
        /// form. PortName and the other settings stay on this object after close, so con_ser_c can
        /// reopen it without setting them again.
        /// </summary>
        public static SerialPort serial_ = new SerialPort();

        /// <summary>
        /// 设备信息
        /// </summary>
        public static DEV_S dEV_S = new DEV_S();
   
        /// <summary>
        /// 本地配置参数
        /// </summary>
        public static DEV_S dEV_S_local = new DEV_S();
        /// <summary>
        /// Mirrors the scroll checkbox. timer1_Tick reads it to decide whether to move the first
        /// displayed grid row after new rows arrive.
        /// </summary>
        private bool is_auto_scroll = true;
        public Dev_manage_frm dev_Manage_Frm ;//设备管理界面

        /// <summary>
        /// check_timeout reads this value. Nonzero makes it spin until the four-second limit past
        /// init_t is reached, and then it is set back to 0.
        /// </summary>
        private int send_work = 0;//等待数据回复
        /// <summary>
        /// Only button6_Click touches this buffer, clearing it.
        /// </summary>
        private RingBuffer_C ringBufferC = new RingBuffer_C(80000);
        /// <summary>
        /// USB接收队列
        /// </summary>
        public RingBuffer_C usb_recv_q = new RingBuffer_C(UtilParam.USB_RECV_Q_MAX);
        private RingBuffer_list ringBuffer_List = new RingBuffer_list(240000);
        /// <summary>
        /// Records waiting for the real-time CSV writer. update_scroll_data and Tx_list_show add to
        /// it only while UtilParam.is_rtime_use is true, and write_data_t removes from it.
        /// </summary>
        private RingBuffer_C_list ringBuffer_C_List = new RingBuffer_C_list(240000);
        /// <summary>
        /// Hand-off between the producers and the UI timer. update_scroll_data, which runs on the
        /// receive thread, and Tx_list_show both enqueue Data_show records here, and timer1_Tick
        /// dequeues them on the UI thread.
        /// </summary>
        private RingBuffer_list_show ringbuffer_list_show = new RingBuffer_list_show(240000);
        private RingBuffer_list_show ringbuffer_send_list_show = new RingBuffer_list_show(240000);
        /// <summary>
        /// 升级计数
        /// </summary>
        public  int upg_flag = 0;
        /// <summary>
        /// 发送计数
        /// </summary>
        private uint data_num_send = 0;
        /// <summary>
        /// Seconds since 1970 in local time, which check_timeout compares with the current elapsed
        /// seconds plus its four-second delay.
        /// </summary>
        private long init_t;
        /// <summary>
        /// The thread that check_timeout aborts once its wait runs out.
        /// </summary>
        private Thread check_send_timeout;
        /// <summary>
        /// 总接收计数器
        /// </summary>
        private long cnt_real_head = 0;
        /// <summary>
        /// 实时：根据波特率计数，等待接收数据超时计数器
        /// </summary>
        private long cnt_real_head_c = 0;
        private long cnt_head_1 = 0;//测试用
        private Thread usb_recv_t;
        /// <summary>
        /// Buffer for one serial read. Thread_usb_recv fills it with up to BytesToRead bytes and
        /// passes the count to Usb_Data_process.
        /// </summary>
        private byte[] usb_recv_frame = new byte[UtilParam.USB_RECV_FRAME_MAX_LEN];//读串口数据数组
        /// <summary>
        /// Holds the first part of a frame that arrived split over two reads. The CAN path and the
        /// configuration-reply path share it, and they tell their contents apart by the first byte.
        /// </summary>
        private byte[] usb_temp_recv_frame = new byte[UtilParam.USB_RECV_FRAME_MAX_LEN];//长帧最大接受数据
        /// <summary>
        /// Byte count of the last read, set by Thread_usb_recv.
        /// </summary>
        private int usb_recv_len = 0;//读取串口数据到的长度

        /// <summary>
        /// split_offset counts the held bytes in usb_temp_recv_frame, and split_flag is 1 while a
        /// partial frame is held. Both are reset whenever a frame completes or is dropped.
        /// </summary>
        private int split_offset = 0;//分割帧头尾
        private byte split_flag = 0;//分割帧头尾
        /// <summary>
        /// Counts receive-loop passes that found the port closed. The second such pass calls
        /// close_serial, and any pass with the port open resets the count to 0.
        /// </summary>
        private int serv_cnt = 0;
        /// <summary>
        /// The CSV file being written by real-time saving. btn_save_real_time_Click, clearDGV and
        /// the rollover in writeCsvRTimeData replace it, and unticking real-time saving closes it.
        /// </summary>
        private FileStream fs;
        private StreamWriter real_file_sw;
        private byte[] hear_beat_b_arr = new byte[] { };
        private List<Data_show> data_show_table_list = new List<Data_show>();

        public Send_data_frm send_Data_Frm;
        private Show_data_set_frm show_data_set_frm;
        /// <summary>
        /// 暂存接收发送数据解析显示
        /// </summary>
        private Data_show tx_data_show = new Data_show();
        private byte temp_status_bus;
        private byte temp_enable;
        private List<byte[]> listc_all = new List<byte[]>();
        private List<byte[]> temp_b_list_data_all = new List<byte[]>();
        private byte[] temp_b_arr = new byte[1048576];
        private int t_cnt = 0;
        /// <summary>
        /// Rows written to the current real-time CSV. A value of 0 makes the next write open a
        /// fresh file, and more than 1100000 makes it roll over to a new one.
        /// </summary>
        private int sava_row = 0;
        private string real_file_url = "";
        /// <summary>
        /// Suffix added after the timestamp in real-time CSV names, so files created within the
        /// same timestamp get different names. clearDGV resets it to 0.
        /// </summary>
        private int cnt_file_save_create = 0;
        private List<Data_show> save_data_s_list = new List<Data_show>();
        private int err_write = 0;
        /// <summary>
        /// Aborted by button6_Click, which catches the error raised when it was never started.
        /// </summary>
        private Thread threadss;
        /// <summary>
        /// Write position in b_return_all while getReadDevByUart gathers the blocks, reset to 0 at
        /// the start of each read.
        /// </summary>
        int return_all_idx = 0;
        /// <summary>
        /// 设备管理界面是否提前初始化
        /// </summary>
        private bool is_show_dev_m_first = true;
        private int count_index = 0;
        /// <summary>
        /// The records shown in the grid, in row order, so list index n is grid row n. timer1_Tick
        /// uses it for same-ID merging and for repainting once the grid is full.
        /// </summary>
        private List<Data_show> data_show_row_list = new List<Data_show>();
        /// <summary>
        /// How many pre-created grid rows have been filled. Once it reaches UtilParam.dgv_show_num,
        /// new records scroll the list instead of filling rows.
        /// </summary>
        private int data_show_row_qty = 0;
        /// <summary>
        /// Real-time CSV writer thread running write_data_t. It is restarted for each new save
        /// folder and aborted when saving stops.
        /// </summary>
        private Thread write_t;
        /// <summary>
        /// 组发送界面
        /// </summary>
        public Send_group_Frm send_Group_Frm;
        #region 定时器参数

        /// <summary>
        /// 总线状态界面
        /// </summary>
        private Status_All_Frm status_All_Frm;

        /// <summary>
        /// re_cnt_show counts records appended as new rows, and last_id_show holds its value at the
        /// last auto-scroll. The timer scrolls only when the two differ, that is, only after new
        /// rows.
        /// </summary>
        uint last_id_show = 0;
        uint re_cnt_show = 0;
        /// <summary>
        /// Sequence number given to each displayed new row, separate from UtilParam.can_num_total.
        /// clearDGV sets it back to 0.
        /// </summary>
        ulong can_total_num = 0;
        /// <summary>
        /// Counts timer ticks up to SHOU_TIME, at which the periodic block repaints rows, refreshes
        /// status and checks the connection.
        /// </summary>
        int tim_ms = 0;
        byte show_flag = 0;
        /// <summary>
        /// Set when the oldest record is dropped from a full grid, so the next periodic block
        /// rewrites every row from data_show_row_list.
        /// </summary>
        byte show_all_update_flag = 0;
        /// <summary>
        /// Ticks between periodic refreshes. For example, a full-refresh time of 1000 ms with a 100
        /// ms tick gives 10, and the integer division drops any remainder.
        /// </summary>
        int SHOU_TIME = UtilParam.dgv_show_full_time / UtilParam.TIMER_OUT;
        #endregion

        #region //状态
        /// <summary>
        /// Per-channel blink counters while that channel reports a bus error. Even values show the
        /// error text and odd values blank it, so the message flashes at each periodic refresh.
        /// </summary>
        byte can0_sta = 0;
        byte can1_sta = 0;
        byte can2_sta = 0;
        byte can3_sta = 0;
        byte usb_sta = 0;
        #endregion
        /// <summary>
        /// usb心跳超时
        /// </summary>
        int USB_HEART_TIME_MAX = 1000 / UtilParam.dgv_show_full_time * 3;
        /// <summary>
        /// resize_by reads this value and clearDGV resets it to 0.
        /// </summary>
        int max_data_len = 0;
        /// <summary>
        /// Blink counter for the offline message. Even values blank the label, and it wraps to 0
        /// when it reaches 10000000.
        /// </summary>
        int usb_is_show = 0;
        /// <summary>
        /// Created with the form, so show_debug_datac can be called from the receive thread or the
        /// timer before the debug window has ever been shown.
        /// </summary>
        public Debug_Frm debug_Frm = new Debug_Frm();
        /// <summary>
        /// Reads the settings text file into UtilParam, Send_Data_E_all, Send_Data_E_group_all,
        /// Group_Send and the checkboxes. Any parse error ends the reading early and leaves the
        /// remaining values at their defaults. It runs before Form1_Load, so values such as
        /// dgv_show_num are already set when the grid rows are created.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);//ResizeRedraw：调整控件大小时重绘控件 AllPaintingInWmPaint：禁止擦出背景. OptimizedDoubleBuffer：先在缓冲区绘制，再显示，减少闪烁
            this.UpdateStyles();
            // DoubleBuffered is not public on DataGridView, so reflection is used to switch it on
            // for the grid and reduce flicker while rows are rewritten on every tick.
            Type t = dgv_data_info.GetType();
            PropertyInfo pi = t.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgv_data_info, true, null);// 设置双缓冲

            dgv_data_info.RowHeadersVisible = false;
            lb_status.Text = "";
            // Chinese is the default. A lang_user line in the settings file overrides it below.
            UtilParam.lang_user = "0";
            //加载配置参数
            String default_set_url = "C:\\dalvavik\\can_set_usbby4.txt";
            // The settings files live in a fixed folder on drive C, which is created on first run
            // so both the reader here and the writer in Form1_FormClosing can open files in it.
            if (!Directory.Exists("C:\\dalvavik"))
            {
                Directory.CreateDirectory("C:\\dalvavik");
            }
            // An empty file is created when none exists, so the StreamReader below opens without
            // throwing. An empty file then leaves set_line empty and no settings are applied.
            if (!System.IO.File.Exists(default_set_url))
            {
                FileStream fs = new FileStream(default_set_url, FileMode.Create, FileAccess.Write);//创建写入文件  
                StreamWriter sw = new StreamWriter(fs);
                fs.Flush();
                fs.Close();
            }
            String set_line = "";
            Dictionary<String, String> dic_out = new Dictionary<string, string>();
            StreamReader sr = null;
            try
            {

                sr = new StreamReader(default_set_url, Encoding.UTF8);
                string line;
                // Each line is split at its first colon into key and value, so a value may contain
                // further colons, such as a folder path with a drive letter. A line with no colon
                // makes Substring throw, and so does a repeated key in Add; both end the loop
                // through the empty catch and skip the remaining settings.
                while ((line = sr.ReadLine()) != null)
                {
                    set_line = line.ToString();
                    set_line.Substring(0, set_line.IndexOf(":"));
                    dic_out.Add(set_line.Substring(0, set_line.IndexOf(":")), set_line.Substring(set_line.IndexOf(":") + 1, set_line.Length - set_line.IndexOf(":") - 1));
                }
                sr.Close();
                // set_line holds the last line read, so an empty file applies none of the
                // stored settings.
                if (!set_line.Equals(""))
                {
                    String export_folder_url;//存储上一次的位置
                    // TryGetValue gives null for a key that is absent, so each setting below is
                    // checked for null, or is assumed present, before use.
                    dic_out.TryGetValue("export_folder_url", out export_folder_url);
                    String lang_user;
                    dic_out.TryGetValue("lang_user", out lang_user);
                    String file_url;
                    dic_out.TryGetValue("real_time_addr", out file_url);
                    String show_id_f;
                    dic_out.TryGetValue("show_id_f", out show_id_f);
                    UtilParam.export_folder_url = export_folder_url;
                    UtilParam.lang_user = lang_user;
                    // An absent folder becomes the empty string, which writeCsvRTimeData treats as
                    // having no real-time folder.
                    if (file_url == null)
                    {
                        UtilParam.real_time_addr = "";
                    }
                    else
                    {
                        UtilParam.real_time_addr = file_url;
                    }
                    // Int32.Parse throws on text that is not a number, which ends the loading
                    // through the catch below.
                    if (show_id_f != null)
                    {
                        ShowDgvSet.show_id_f = Int32.Parse(show_id_f);
                    }

                    String Send_Data_E_all_chl;
                    dic_out.TryGetValue("chl", out Send_Data_E_all_chl);
                    String Send_Data_E_all_type;
                    dic_out.TryGetValue("type", out Send_Data_E_all_type);
                    String Send_Data_E_all_stype;
                    dic_out.TryGetValue("stype", out Send_Data_E_all_stype);
                    String Send_Data_E_all_can_type;
                    dic_out.TryGetValue("can_type", out Send_Data_E_all_can_type);
                    String Send_Data_E_all_id_hex;
                    dic_out.TryGetValue("id_hex", out Send_Data_E_all_id_hex);
                    String Send_Data_E_all_data_hex;
                    dic_out.TryGetValue("data_hex", out Send_Data_E_all_data_hex);
                    String Send_Data_E_all_send_qty;
                    dic_out.TryGetValue("send_qty", out Send_Data_E_all_send_qty);
                    String Send_Data_E_all_cycle;
                    dic_out.TryGetValue("cycle", out Send_Data_E_all_cycle);
                    String Send_Data_E_all_id_increment;
                    dic_out.TryGetValue("id_increment", out Send_Data_E_all_id_increment);
                    String Send_Data_E_all_data_increment;
                    dic_out.TryGetValue("data_increment", out Send_Data_E_all_data_increment);
                    String Send_Data_E_all_brs;
                    dic_out.TryGetValue("brs", out Send_Data_E_all_brs);
                    String Send_Data_E_all_send_type;
                    dic_out.TryGetValue("send_type", out Send_Data_E_all_send_type);
                    String Send_Data_E_all_send_dlc;
                    dic_out.TryGetValue("send_dlc", out Send_Data_E_all_send_dlc);


                    String Send_Data_E_group_all_chl;
                    dic_out.TryGetValue("group_chl", out Send_Data_E_group_all_chl);
                    String Send_Data_E_group_all_type;
                    dic_out.TryGetValue("group_type", out Send_Data_E_group_all_type);
                    String Send_Data_E_group_all_stype;
                    dic_out.TryGetValue("group_stype", out Send_Data_E_group_all_stype);
                    String Send_Data_E_group_all_can_type;
                    dic_out.TryGetValue("group_can_type", out Send_Data_E_group_all_can_type);
                    String Send_Data_E_group_all_id_hex;
                    dic_out.TryGetValue("group_id_hex", out Send_Data_E_group_all_id_hex);
                    String Send_Data_E_group_all_data_hex;
                    dic_out.TryGetValue("group_data_hex", out Send_Data_E_group_all_data_hex);
                    String Send_Data_E_group_all_send_qty;
                    dic_out.TryGetValue("group_send_qty", out Send_Data_E_group_all_send_qty);
                    String Send_Data_E_group_all_cycle;
                    dic_out.TryGetValue("group_cycle", out Send_Data_E_group_all_cycle);
                    String Send_Data_E_group_all_brs;
                    dic_out.TryGetValue("group_brs", out Send_Data_E_group_all_brs);
                    String Send_Data_E_group_all_send_type;
                    dic_out.TryGetValue("group_send_type", out Send_Data_E_group_all_send_type);
                    String Send_Data_E_group_all_send_dlc;
                    dic_out.TryGetValue("group_send_dlc", out Send_Data_E_group_all_send_dlc);

                    String Group_Send_Data_str;
                    dic_out.TryGetValue("group_param_all", out Group_Send_Data_str);

                    String Dgv_show_num;
                    dic_out.TryGetValue("dgv_show_num", out Dgv_show_num);

                    String COMBINE_ID_IS;
                    dic_out.TryGetValue("COMBINE_ID_IS", out COMBINE_ID_IS);

                    String is_lcon_use;
                    dic_out.TryGetValue("is_lcon_use", out is_lcon_use);
                    // Reconnect-on-drop starts switched on. Only a non-empty stored value can turn
                    // it off, and the menu text shows a check mark when it is 1.
                    UtilParam.is_lcon_use = 1;
                    if (is_lcon_use != null)
                    {
                        if (!is_lcon_use.Equals(""))
                        {
                            UtilParam.is_lcon_use = (byte)Convert.ToInt16(is_lcon_use);
                            if (UtilParam.is_lcon_use == 1)
                            {
                                tsl_l_conn.Text = "✔掉线重连";
                            }
                            else
                            {
                                tsl_l_conn.Text = "掉线重连";
                            }
                        }

                    }

                    // Compared with "True" exactly as bool.ToString writes it in
                    // Form1_FormClosing. Setting Checked here also raises
                    // cb_combine_id_CheckedChanged, which sets the same flag again.
                    if (COMBINE_ID_IS != null)
                    {
                        if (COMBINE_ID_IS.Equals("True"))
                        {
                            UtilParam.COMBINE_ID_IS = true;
                            cb_combine_id.Checked = true;
                        }
                        else
                        {
                            UtilParam.COMBINE_ID_IS = false;
                            cb_combine_id.Checked = false;
                        }
                    }
                    // The grid row count must be known before Form1_Load calls
                    // add_dgv_default_row, and the constructor runs first.
                    if (Dgv_show_num != null)
                    {
                        UtilParam.dgv_show_num = Convert.ToInt32(Dgv_show_num);
                    }


                    // The presence of the chl key stands for the whole single-send block. Every
                    // other key of the block is parsed without a null check, so a missing one
                    // throws and ends the loading.
                    if (Send_Data_E_all_chl != null)
                    {
                        Send_Data_E_all.chl = Int32.Parse(Send_Data_E_all_chl);
                        Send_Data_E_all.type = Int32.Parse(Send_Data_E_all_type);
                        Send_Data_E_all.stype = Int32.Parse(Send_Data_E_all_stype);
                        Send_Data_E_all.can_type = Int32.Parse(Send_Data_E_all_can_type);
                        Send_Data_E_all.id_hex = Send_Data_E_all_id_hex;
                        Send_Data_E_all.data_hex = Send_Data_E_all_data_hex;
                        Send_Data_E_all.send_qty = Send_Data_E_all_send_qty;
                        Send_Data_E_all.cycle = Int32.Parse(Send_Data_E_all_cycle);
                        // The increment flags are stored through bool.ToString, so only the exact
                        // text "True" turns them on.
                        Send_Data_E_all.id_increment = Send_Data_E_all_id_increment.Equals("True") ? true : false;
                        Send_Data_E_all.data_increment = Send_Data_E_all_data_increment.Equals("True") ? true : false;
                        Send_Data_E_all.brs = Int32.Parse(Send_Data_E_all_brs);
                        Send_Data_E_all.send_type = Int32.Parse(Send_Data_E_all_send_type);
                        Send_Data_E_all.send_dlc = Int32.Parse(Send_Data_E_all_send_dlc);
                    }


                    if (Send_Data_E_group_all_chl != null)
                    {
                        Send_Data_E_group_all.chl = Int32.Parse(Send_Data_E_group_all_chl);
                        Send_Data_E_group_all.type = Int32.Parse(Send_Data_E_group_all_type);
                        Send_Data_E_group_all.stype = Int32.Parse(Send_Data_E_group_all_stype);
                        Send_Data_E_group_all.can_type = Int32.Parse(Send_Data_E_group_all_can_type);
                        Send_Data_E_group_all.id_hex = Send_Data_E_group_all_id_hex;
                        Send_Data_E_group_all.data_hex = Send_Data_E_group_all_data_hex;
                        Send_Data_E_group_all.send_qty = Send_Data_E_group_all_send_qty;
                        Send_Data_E_group_all.cycle = Int32.Parse(Send_Data_E_group_all_cycle);
                        Send_Data_E_group_all.brs = Int32.Parse(Send_Data_E_group_all_brs);
                        Send_Data_E_group_all.send_type = Int32.Parse(Send_Data_E_group_all_send_type);
                        Send_Data_E_group_all.send_dlc = Int32.Parse(Send_Data_E_group_all_send_dlc);
                    }
                    // Group entries are stored as comma-separated fields, each entry ended by '-'.
                    // For example "5,0x100,0,0,11 22,2,0,0,-7,0x101,0,0,33,1,0,0,-" splits into
                    // three parts whose last part is empty, so the loop stops one short of Length
                    // and fills slots 0 and 1.
                    if (Group_Send_Data_str != null)
                    {
                        String[] split = Group_Send_Data_str.Split('-');
                        Group_Send_Data group_Send_Data;
                        for (int i = 0; i < split.Length - 1; i++)
                        {
                            // The fields are delay_time, id_hex, tx_ft, tx_ff, data_hex, dlc,
                            // can_type and brs, in the order Form1_FormClosing writes them. The
                            // trailing comma adds a ninth, empty field that is ignored.
                            String[] split_t = split[i].Split(',');
                            group_Send_Data = new Group_Send_Data();
                            Group_Send.group_Send_Datas[i] = group_Send_Data;
                            Group_Send.group_Send_Datas[i].delay_time = Convert.ToInt32(split_t[0]);
                            Group_Send.group_Send_Datas[i].id_hex = split_t[1];
                            Group_Send.group_Send_Datas[i].tx_ft = Convert.ToInt16(split_t[2]);
                            Group_Send.group_Send_Datas[i].tx_ff = Convert.ToInt16(split_t[3]);
                            Group_Send.group_Send_Datas[i].data_hex = split_t[4];
                            Group_Send.group_Send_Datas[i].dlc = (byte)Convert.ToInt16(split_t[5]);
                            Group_Send.group_Send_Datas[i].can_type = Convert.ToInt16(split_t[6]);
                            Group_Send.group_Send_Datas[i].brs = Convert.ToInt16(split_t[7]);
                        }
                    }

                }
                // The language handlers are called directly with null arguments, since they only
                // set menu texts and shared strings. Any other lang_user value leaves the menus as
                // the designer set them.
                if (UtilParam.lang_user.Equals("0"))
                {
                    tsm_lang_sim_cn_Click(null, null);
                }
                else if (UtilParam.lang_user.Equals("1"))
                {
                    tsm_lang_en_Click(null, null);
                }

            }
            catch (Exception e)
            {
            }
            finally
            {
                // Also closed when a line throws, so saving on close can write the file again.
                if (sr != null) sr.Close();
            }

            // The status labels carry placeholder text from the designer, and it is cleared so
            // nothing shows until a bus error or an offline state is reported.
            can0_status.Text = "";
            can1_status.Text = "";
            can2_status.Text = "";
            can3_status.Text = "";
            lb_can_repeater_dir.Text = "";
            lb_office_status.Text = "";
        }
        /// <summary>
        /// 窗体大小自适应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void resize_by(object sender, EventArgs e)
        {
            // The window is not allowed below the size stored in UtilParam.show_win_size_h and
            // show_win_size_w. Each control grows by however much the window exceeds that minimum,
            // and it never shrinks below its base size.
            if (UtilParam.show_win_size_h > this.Size.Height)
            {
                this.Size = new Size(this.Size.Width, UtilParam.show_win_size_h);
            }
            if (UtilParam.show_win_size_w > this.Size.Width)
            {
                this.Size = new Size(UtilParam.show_win_size_w, this.Size.Height);
            }

            // For example, a window 100 pixels taller than the minimum gives a grid height of 455.
            // A window at or below the minimum keeps 355.
            int msghigh = 355 + (this.Size.Height - UtilParam.show_win_size_h);
            if (msghigh < 355)
            {
                msghigh = 355;
            }

            int msgwide = 1260 + (this.Size.Width - UtilParam.show_win_size_w);
            if (msgwide < 1260)
            {
                msgwide = 1260;
            }
            int controlwide = 476 + (msgwide - UtilParam.show_win_size_w);
            if (controlwide < 476)
            {
                controlwide = 476;
            }
            else
            {
                controlwide = max_data_len * 20;
            }
            int msgc_w = 476 + (msgwide - UtilParam.show_win_size_w);
            if (msgc_w < 476)
            {
                msgc_w = 476;
            }

            // The visible row estimate assumes 25 pixels per row, so a height of 355 gives 14
            // rows. timer1_Tick uses this value to keep the newest rows in view.
            UtilParam.show_row_size = msghigh / 25;
            dgv_data_info.Size = new Size(msgwide, msghigh);
            p_control.Size = new Size(msgwide, 266);
            txt_data_search.Size = new Size(msgc_w, txt_data_search.Height);
            // The status labels are kept 60 pixels above the bottom edge, with the offline label
            // near the middle.
            lb_office_status.Location = new System.Drawing.Point(this.Width / 2 - 40, this.Height - 60);
            lb_status.Location = new System.Drawing.Point(10, this.Height - 60);
        }
        /// <summary>
        /// Builds the nested configuration objects that Serialize and Desserialize need, loads the
        /// stored local configuration, sets up the grid rows and starts the UI timer. The timer is
        /// started last because its handler writes into grid rows by index.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (dev_Manage_Frm == null)
            {
                // Created here even if the user never opens it, because other methods such as
                // tsm_upg_Click and set_lcon_use_old call into it.
                dev_Manage_Frm = new Dev_manage_frm(this);
            }
            /*----------------------------------------------------------*/
            dEV_S.dEV_CFG_UNION = new Usb_can.can_py.DEV_CFG_UNION();
            dEV_S.dEV_CFG_UNION.para = new DEV();
            dEV_S.dEV_CFG_UNION.para.can0 = new CAN();
            dEV_S.dEV_CFG_UNION.para.can1 = new CAN();
            dEV_S.dEV_CFG_UNION.para.can2 = new CAN();
            dEV_S.dEV_CFG_UNION.para.can3 = new CAN();
            dEV_S.dEV_CFG_UNION.para.serial_num = new Serial_num();
            dEV_S.dEV_CFG_UNION.para.can0.baud = new CAN_BAUD();
            dEV_S.dEV_CFG_UNION.para.can1.baud = new CAN_BAUD();
            dEV_S.dEV_CFG_UNION.para.can2.baud = new CAN_BAUD();
            dEV_S.dEV_CFG_UNION.para.can3.baud = new CAN_BAUD();
            dgv_data_info.ClearSelection();
            /*----------------------------------------------------------*/
            dEV_S_local.dEV_CFG_UNION = new Usb_can.can_py.DEV_CFG_UNION();
            dEV_S_local.dEV_CFG_UNION.para = new DEV();
            dEV_S_local.dEV_CFG_UNION.para.can0 = new CAN();
            dEV_S_local.dEV_CFG_UNION.para.can1 = new CAN();
            dEV_S_local.dEV_CFG_UNION.para.can2 = new CAN();
            dEV_S_local.dEV_CFG_UNION.para.can3 = new CAN();
            dEV_S_local.dEV_CFG_UNION.para.serial_num = new Serial_num();
            dEV_S_local.dEV_CFG_UNION.para.can0.baud = new CAN_BAUD();
            dEV_S_local.dEV_CFG_UNION.para.can1.baud = new CAN_BAUD();
            dEV_S_local.dEV_CFG_UNION.para.can2.baud = new CAN_BAUD();
            dEV_S_local.dEV_CFG_UNION.para.can3.baud = new CAN_BAUD();
            try
            {
                string readPath = "C:\\dalvavik\\can_set_usbby4.dc";
                String readStr = "";
                if (System.IO.File.Exists(readPath))
                {
                    StreamReader sr = new StreamReader(readPath, Encoding.UTF8);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        readStr += line.ToString();
                    }
                    sr.Close();
                    // The freshly built default configuration is serialized only to learn the
                    // expected byte count for the length check below.
                    byte[] b = dEV_S_local.dEV_CFG_UNION.para.Serialize();
                    // The .dc file stores each config byte as two hex characters, so an N-byte
                    // config needs exactly 2N characters. Lines are joined before the check, so
                    // the newline WriteLine adds on close does not change the length. A file of
                    // another length is skipped and the defaults stay.
                    if (b.Length == readStr.Length / 2)
                    {
                        byte[] b_temp_c = new byte[b.Length];
                        // The joined hex text is cut into two-character pieces, and each piece is
                        // converted to one byte, so "1A" becomes 0x1A.
                        String[] res_str_arr_t = Util.SplitByLen(readStr, 2);
                        for (int i = 0; i < b.Length; i++)
                        {
                            b_temp_c[i] = FormatConvert.StrToHexByte(res_str_arr_t[i])[0];
                        }
                        // Desserialize returns a new DEV, which replaces the default one in the
                        // local configuration.
                        dEV_S_local.dEV_CFG_UNION.para = dEV_S_local.dEV_CFG_UNION.para.Desserialize(b_temp_c);
                    }
                }
            }
            catch (Exception er)
            {
                // Any error while reading or decoding the file only shows this message, and the
                // defaults stay in place.
                MessageBox.Show("errbyLoading");
            }
            finally
            {

            }


            show_title();
            // The grid rows must exist before the first tick, because the timer and clearDGV index
            // them directly.
            add_dgv_default_row();
            System.Threading.Thread.Sleep(1);

            // A WinForms timer, so timer1_Tick runs on the UI thread and can touch controls
            // directly. The local variable is not kept in a field, and the timer is not stopped
            // anywhere in this file.
            System.Windows.Forms.Timer t1 = new System.Windows.Forms.Timer();
            t1.Tick += new System.EventHandler(timer1_Tick);
            t1.Enabled = true;
            t1.Interval = UtilParam.TIMER_OUT;
            t1.Start();
        }
        public void show_title()
        {
            this.Text = UtilParam.title_info + "    " + UtilParam.ver + "    " + UtilParam.title_con_info;
        }
        /// <summary>
        /// 默认列表显示
        /// </summary>
        public void add_dgv_default_row()
        {
            // Adds a fixed number of empty rows. The timer then overwrites cells in these rows and
            // never adds or removes any, so the row count stays at UtilParam.dgv_show_num until
            // rebuild_dgv_rows runs.
            for (int i = 0; i < UtilParam.dgv_show_num; i++)
            {
                dgv_data_info.Rows.Add();
            }
        }
        /// <summary>
        /// 连接设备
        /// </summary>
        /// <param name="back_str"></param>
        public void con_ser(String back_str)
        {
            
            // Opens the shared port with the given name and starts a fresh receive thread. If Open
            // throws, the connection flags are left unchanged, no thread is started, and the empty
            // catch hides the error.
            try
            {
                serial_.PortName = back_str;
                serial_.BaudRate = UtilParam.USB_BAUD;
                serial_.DataBits = 8;
                serial_.StopBits = System.IO.Ports.StopBits.One;
                serial_.Parity = System.IO.Ports.Parity.None;
                // With a 5 ms read timeout, a Read with nothing waiting throws quickly instead of
                // blocking. Thread_usb_recv only reads the count it was told is waiting.
                serial_.ReadTimeout = 5;
                serial_.WriteTimeout = 100;
                serial_.ReadBufferSize = UtilParam.USB_RECV_BUFF_MAX_LEN;
                serial_.WriteBufferSize = UtilParam.USB_WRITE_BUFF_MAX_LEN;
                // Models with one channel get a much larger write buffer than the shared default.
                if (UtilParam.can_qty == 1)
                {
                    serial_.WriteBufferSize = 7200000;//单通道最大写缓冲
                }
               
                serial_.Open();
                UtilParam.is_con_serial = true;
                UtilParam.is_con_zc_serial = true;
                // Any receive thread left from an earlier connection is aborted, and the loop
                // waits until it is no longer alive, so only one thread ever reads the port.
                while (usb_recv_t != null)
                {
                    if (usb_recv_t.IsAlive)
                    {
                        usb_recv_t.Abort();
                    }
                    else
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(1);
                }
               
                // The new thread is not a background thread and its loop never ends, so the
                // process keeps running until it is killed in Form1_FormClosing.
                usb_recv_t = new Thread(Thread_usb_recv);
                usb_recv_t.Start();
                lb_office_status.Text = "";
            }
            catch (Exception e1)
            {
                //串口连接异常
            }
        }
        public void close_usb_recv_t()
        {
            // Aborts the receive thread if it is running. A thread that was never started is left
            // alone.
            if (usb_recv_t != null)
            {
                if (usb_recv_t.IsAlive)
                {
                    usb_recv_t.Abort();
                }
            }
        }
        public void con_ser_c(String back_str)
        {
            // Reconnect path used by timer1_Tick. It closes the port if it is open, reopens it
            // with the settings already on serial_, and writes the current configuration back with
            // writeDevByUart. Called from the timer, this runs on the UI thread, so the window
            // waits while each block waits for its reply.
            try
            {
                if (serial_.IsOpen)
                {
                    close_serial();
                }
                serial_.Open();
                if (!serial_.IsOpen)
                {
                    return;
                }
                // writeDevByUart waits for replies that the receive thread decodes, so a reply
                // arrives only if that thread is still running.
                Info backinfo = writeDevByUart(back_str);
                if (!backinfo.iscomplete)
                {
                    return;
                }
                lb_office_status.Text = "";
            }
            catch (Exception e1)
            {
                //串口打开异常
            }
        }
        /// <summary>
        /// 清空串口数据
        /// </summary>
        public void clearSerialData()
        {
            // Discards at most 1024 waiting bytes. With the 5 ms read timeout, an empty input
            // buffer makes Read throw, and the catch ends the call.
            try
            {
                if (serial_ == null)
                {
                    return;
                }
                if (serial_.IsOpen)
                {
                    byte[] arr = new byte[1024];
                    int ret_len = serial_.Read(arr, 0, 1024);
                }
            }
            catch (Exception e1)
            {
                //串口打开异常
            }
        }
        public void close_serial()
        {
            try
            {
                // The second flag is cleared before Close and the first after it, so a Close that
                // throws leaves is_con_serial set.
                UtilParam.is_con_zc_serial = false;
                serial_.Close();
                UtilParam.is_con_serial = false;
            }
            catch (Exception e1)
            {
                //串口异常
            }
        }

        /// <summary>
        /// 接收帧有数据处理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private byte Usb_Data_process(byte[] data, int len)
        {
            // Sorts one chunk by its first byte. A chunk that starts with the CAN queue marker and
            // ends with its end marker goes straight into usb_recv_q with heartbeats taken out,
            // and one without the end marker is held. A later chunk that starts otherwise either
            // completes a held CAN piece or goes to ONE_CH_CFG_Data_Process. The return value is
            // always 0.
            int k_temp = 0;
            int i_t = 0;
            // A held config reply (CFG_H1 first) is continued by ONE_CH_CFG_Data_Process even when
            // the next piece happens to start with CAN_QUEUE_FRAM_H1.
            if (data[0] == UtilParam.CAN_QUEUE_FRAM_H1 && !(split_flag == 1 && usb_temp_recv_frame[0] == UtilParam.CFG_H1))
            {
                if (data[len - 1] == UtilParam.CAN_QUEUE_FRAM_E1)
                {
                    // The free space must be strictly larger than the chunk, so the queue is never
                    // filled completely. A chunk that does not fit is dropped, and a message box
                    // is shown from the receive thread.
                    if (usb_recv_q.get_queue_left_size() > len)
                    {
                        // Bytes are written at the tail through a local index, and _nTail is
                        // updated once after the whole chunk is copied.
                        k_temp = usb_recv_q._nTail;
                        for (i_t = 0; i_t < len; i_t++)
                        {
                            // A heartbeat is only tested for where a full heartbeat (of the
                            // model's length) still fits before the end of the chunk. Bytes
                            // closer to the end than that are always copied as CAN data.
                            if ((len >= i_t + UtilParam.HEART_FRAME_LEN))
                            {

                                // Two heartbeat layouts exist. Models other than four channels
                                // mark it with 0xff in the second byte and report two channels.
                                // The four-channel model uses 0xfe and the longer
                                // HEART_FRAME2_LEN, with rates, status, buffer state and error
                                // counts for all four channels.
                                if (UtilParam.can_qty != 4)
                                {
                                    if (data[i_t] == UtilParam.CAN_QUEUE_FRAM_H1 &&
                                    data[i_t + 1] == 0xff &&
                                    data[i_t + UtilParam.HEART_FRAME_LEN - 1] == UtilParam.CAN_QUEUE_FRAM_E1)
                                    {   //心跳
                                        // Each rate is a two-byte big-endian count, so bytes 0x01
                                        // and 0x2C give 300.
                                        UtilParam.can0_send_rate = (data[i_t + 2] << 8) + data[i_t + 3];
                                        UtilParam.can0_recv_rate = (data[i_t + 4] << 8) + data[i_t + 5];
                                        UtilParam.can1_send_rate = (data[i_t + 6] << 8) + data[i_t + 7];
                                        UtilParam.can1_recv_rate = (data[i_t + 8] << 8) + data[i_t + 9];
                                        UtilParam.status_bus = data[i_t + 10];
                                        UtilParam.buf_status = data[i_t + 11];
                                        UtilParam.can0_send_err_num = data[i_t + 12];
                                        UtilParam.can0_recv_err_num = data[i_t + 13];
                                        UtilParam.can1_send_err_num = data[i_t + 14];
                                        UtilParam.can1_recv_err_num = data[i_t + 15];
                                        // The index is moved to the heartbeat's last byte, and the
                                        // loop's own increment then steps past it, so none of its
                                        // bytes are copied into the queue.
                                        i_t += UtilParam.HEART_FRAME_LEN - 1;
                                        UtilParam.heart_recv_flag = 1;
                                    }
                                    else
                                    {
                                        usb_recv_q._buffer[k_temp] = data[i_t];
                                        k_temp = (k_temp + 1) % (usb_recv_q._nSize);
                                    }
                                }
                                else
                                {
                                    // The outer check only guaranteed HEART_FRAME_LEN bytes, so
                                    // room for the longer four-channel heartbeat is checked again
                                    // before its last byte is read.
                                    if (len >= i_t + UtilParam.HEART_FRAME2_LEN &&
                                    data[i_t] == UtilParam.CAN_QUEUE_FRAM_H1 &&
                                    data[i_t + 1] == 0xfe &&
                                    data[i_t + UtilParam.HEART_FRAME2_LEN - 1] == UtilParam.CAN_QUEUE_FRAM_E1)
                                    {   //心跳
                                        UtilParam.can0_send_rate = (data[i_t + 2] << 8) + data[i_t + 3];
                                        UtilParam.can0_recv_rate = (data[i_t + 4] << 8) + data[i_t + 5];
                                        UtilParam.can1_send_rate = (data[i_t + 6] << 8) + data[i_t + 7];
                                        UtilParam.can1_recv_rate = (data[i_t + 8] << 8) + data[i_t + 9];
                                        UtilParam.can2_send_rate = (data[i_t + 10] << 8) + data[i_t + 11];
                                        UtilParam.can2_recv_rate = (data[i_t + 12] << 8) + data[i_t + 13];
                                        UtilParam.can3_send_rate = (data[i_t + 14] << 8) + data[i_t + 15];
                                        UtilParam.can3_recv_rate = (data[i_t + 16] << 8) + data[i_t + 17];
                                        UtilParam.status_bus = data[i_t + 18];//1-0
                                        UtilParam.can2_3_status_bus = data[i_t + 19];//3-2
                                        UtilParam.buf_status = data[i_t + 20];
                                        UtilParam.can2_3_buf_status = data[i_t + 21];
                                        UtilParam.can0_send_err_num = data[i_t + 22];
                                        UtilParam.can0_recv_err_num = data[i_t + 23];
                                        UtilParam.can1_send_err_num = data[i_t + 24];
                                        UtilParam.can1_recv_err_num = data[i_t + 25];
                                        UtilParam.can2_send_err_num = data[i_t + 26];
                                        UtilParam.can2_recv_err_num = data[i_t + 27];
                                        UtilParam.can3_send_err_num = data[i_t + 28];
                                        UtilParam.can3_recv_err_num = data[i_t + 29];

                                        i_t += UtilParam.HEART_FRAME2_LEN - 1;
                                        UtilParam.heart_recv_flag = 1;
                                    }
                                    else
                                    {
                                        usb_recv_q._buffer[k_temp] = data[i_t];
                                        k_temp = (k_temp + 1) % (usb_recv_q._nSize);
                                    }
                                }
                            }
                            else
                            {
                                usb_recv_q._buffer[k_temp] = data[i_t];
                                k_temp = (k_temp + 1) % (usb_recv_q._nSize);
                            }
                        }
                        usb_recv_q._nTail = k_temp;
                    }
                    else
                    {
                        MessageBox.Show("Usb_Data_process0:no space");
                    }
                    // A complete chunk also drops any partial piece held from before.
                    split_flag = 0;
                    split_offset = 0;
                    return 0;
                }
                else
                {
                    // The chunk is held as the start of a frame whose end comes in the next read.
                    // A new held start replaces any earlier one.
                    split_flag = 1;
                    for (i_t = 0; i_t < len; i_t++)
                    {
                        usb_temp_recv_frame[i_t] = data[i_t];
                    }
                    split_offset = i_t;
                    return 0;
                }
            }
            else
            {
                // A held piece of a config reply (CFG_H1 first) is finished by ONE_CH_CFG_Data_Process.
                if (split_flag == 1 && usb_temp_recv_frame[0] == UtilParam.CAN_QUEUE_FRAM_H1)
                {
                    // Only one continuation is joined. If the next chunk does not end with the end
                    // marker, the flag is already cleared, so both pieces are dropped.
                    split_flag = 0;
                    if (data[len - 1] == UtilParam.CAN_QUEUE_FRAM_E1)
                    {
                        // The held bytes and the new chunk are queued together, without the
                        // heartbeat check that a single chunk gets.
                        if (usb_recv_q.get_queue_left_size() > len + split_offset)
                        {
                            k_temp = usb_recv_q._nTail;
                            for (i_t = 0; i_t < split_offset; i_t++)
                            {
                                usb_recv_q._buffer[k_temp] = usb_temp_recv_frame[i_t];
                                k_temp = (k_temp + 1) % (usb_recv_q._nSize);
                            }
                            for (i_t = 0; i_t < len; i_t++)
                            {
                                usb_recv_q._buffer[k_temp] = data[i_t];
                                k_temp = (k_temp + 1) % (usb_recv_q._nSize);
                            }
                            usb_recv_q._nTail = k_temp;
                        }
                        else
                        {
                            MessageBox.Show("Usb_Data_process1:no space");
                        }

                        return 0;
                    }
                }
                else
                {
                    // Chunks that start with neither marker and continue no CAN split are treated
                    // as config replies or their continuation. The split fields are shared with that path.
                    ONE_CH_CFG_Data_Process(data, len);
                }
            }

            return 0;
        }
        /// <summary>
        /// Rebuilds a configuration reply that starts with CFG_H1, CFG_H2 and ends with CFG_E1,
        /// CFG_E2, possibly over several reads, in usb_temp_recv_frame. A finished reply is
        /// published to UtilParam, where getReadDevByUart, writeDevByUart and the baud-detection
        /// code wait for it.
        /// </summary>
        private void ONE_CH_CFG_Data_Process(byte[] data, int len)
        {
            int k_temp = 0;
            if (data[0] == UtilParam.CFG_H1 && data[1] == UtilParam.CFG_H2)
            {
                // The start piece is always copied. If it already ends with the end pair, the code
                // falls through and publishes it whatever its length.
                for (k_temp = 0; k_temp < len; k_temp++)
                {
                    usb_temp_recv_frame[k_temp] = data[k_temp];
                }
                split_offset = len;

                if (data[len - 2] != UtilParam.CFG_E1 ||
                   data[len - 1] != UtilParam.CFG_E2)
                {
                    split_flag = 1;
                    split_offset = 0;
                    split_offset = len;
                    return;
                }
            }
            else
            {
                if (split_flag == 1)
                {
                    // Continuation pieces are appended after the bytes already held, and
                    // split_offset grows by each piece's length.
                    for (k_temp = 0; k_temp < len; k_temp++)
                    {
                        usb_temp_recv_frame[k_temp + split_offset] = data[k_temp];
                    }
                    split_offset += len;
                    if (data[len - 2] == UtilParam.CFG_E1 &&
                    data[len - 1] == UtilParam.CFG_E2)
                    {
                        // A reply that took more than one piece is kept only if its total length
                        // equals CFG_DATA_WRITE_LEN. Otherwise the reply is discarded and nothing
                        // is signalled.
                        if (split_offset != UtilParam.CFG_DATA_WRITE_LEN)
                        {
                            split_offset = 0;
                            split_flag = 0;
                            return;
                        }
                    }
                    else
                    {
                        // A middle piece: the reply is held until a piece ends with the end pair.
                        return;
                    }
                }
            }
            // The length is published before the flag, so a waiter that sees the flag can check
            // the length. getReadDevByUart rejects any length other than CFG_DATA_WRITE_LEN.
            UtilParam.cfg_recv_data_len = split_offset;
            split_offset = 0;
            split_flag = 0;
            // The third byte tells a baud-detection reply apart from a configuration block. For
            // detection, bit 0 of the fifth byte is the result.
            if (usb_temp_recv_frame[2] == UtilParam.CFG_BAUD)
            {
                UtilParam.can_baud_dect_flag = (byte)(usb_temp_recv_frame[4] & 0x01);
                UtilParam.can_baud_dect_recv_flag = 1;
            }
            else
            {
                String res_str = FormatConvert.ByteToHexStrTrim(usb_temp_recv_frame, UtilParam.cfg_recv_data_len);
                for (k_temp = 0; k_temp < UtilParam.cfg_recv_data_len; k_temp++)
                {
                    UtilParam.cfg_recv_data[k_temp] = usb_temp_recv_frame[k_temp];
                }

                // Set only after the bytes are copied into UtilParam.cfg_recv_data, so a waiter on
                // another thread reads a complete reply.
                UtilParam.cfg_recv_data_flag = 1;
            }
        }

        /// <summary>
        /// USB数据接收线程
        /// </summary>
        public void Thread_usb_recv()
        {
            // Loops forever without sleeping. Each pass reads all waiting bytes, queues or
            // publishes them, decodes up to ten queued frames, and then lets the active send
            // window push its next data, so sending and receiving share this one thread.
            while (true)
            {
                try
                {
                    if ((serial_ != null) && (serial_.IsOpen == true))
                    {
                        serv_cnt = 0;
                        usb_recv_len = serial_.BytesToRead;
                        if (usb_recv_len > 0)
                        {
                            serial_.Read(usb_recv_frame, 0, usb_recv_len);
                            Usb_Data_process(usb_recv_frame, usb_recv_len);
                            // Any received data counts as proof the device is alive. timer1_Tick
                            // raises this counter, and reaching USB_HEART_TIME_MAX treats the
                            // device as offline.
                            UtilParam.usb_heart_counter = 0;
                        }
                        update_scroll_data();
                        // reset_c sets enable_flag_send_prio for the duration of its own write,
                        // which keeps the send windows from writing to the port at the same time.
                        if (UtilParam.enable_flag_send_prio == 0)
                        {
                            if (UtilParam.send_start == 1)
                            {
                                // A send started before its window exists restarts the loop
                                // without sending.
                                if (send_Data_Frm == null)
                                {
                                    continue;
                                }
                                // Single-channel models use their own send routine. All others
                                // share usb_send_data1.
                                if (UtilParam.can_qty == 1)
                                {
                                    send_Data_Frm.usb_One_ch_send_data1();
                                }
                                else
                                {
                                    send_Data_Frm.usb_send_data1();
                                }
                            }
                            else
                            {
                                if (UtilParam.send_group_start == 1)
                                {
                                    if (send_Group_Frm == null)
                                    {
                                        continue;
                                    }
                                    send_Group_Frm.usb_send_data1();
                                }
                            }
                        }
                    }
                    else
                    {
                        // The first pass that finds the port closed only counts. The second calls
                        // close_serial, and later passes just keep counting.
                        if (serv_cnt == 1)
                        {
                            close_serial();
                        }
                        serv_cnt++;
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {

                }
            }

        }
        /// <summary>
        /// 实时数据更新
        /// </summary>
        public void update_scroll_data()
        {

            // Decodes at most ten complete frames per call. Each frame is read through a local
            // index, and _nHead moves past it only after the record is queued for display, so a
            // frame that cannot be queued is read again on the next call.
            byte data0 = 0;
            byte cnt = 10;
            int i_t = 0;
            byte retData_len = 0;
            int i_frame = 0;
            int k_temp = 0;
            int time_frame_len = 0;
            int time_frame_index = 0;
            byte is_heart_frame = 0;
            byte[] frame_arr = new byte[UtilParam.CAN_QUEUE_FRAM_LEN_MAX];
            for (i_t = 0; i_t < cnt; i_t++)
            {

                Data_show dataShow = new Data_show();
                // Usb_Data_process queues only chunks that end with the frame end marker, so once
                // a frame's start is present its whole length can be read.
                if(usb_recv_q.Count >= UtilParam.CAN_QUEUE_FRAM_LEN_MIN)
                {
                    try
                    {
                        // The head is read through a copy, so nothing is consumed until the frame
                        // is accepted.
                        k_temp = usb_recv_q._nHead;
                        data0 = usb_recv_q._buffer[k_temp];
                        k_temp = (k_temp + 1) % (usb_recv_q._nSize);
                        if (data0 != UtilParam.CAN_QUEUE_FRAM_H1)
                        {
                            // A wrong start byte means the position in the stream is lost, so
                            // every queued byte is thrown away by moving the head to the tail.
                            debug_Frm.show_debug_datac("form1>953> CAN_QUEUE_FRAM_H1 ERR", 1);
                            usb_recv_q._nHead = usb_recv_q._nTail;
                            return;
                        }

                        data0 = usb_recv_q._buffer[k_temp];
                        k_temp = (k_temp + 1) % (usb_recv_q._nSize);


                        // The low seven bits of the length byte hold the data byte count, and a
                        // fixed number of flag, ID and end bytes follows them. For example, 0x88
                        // means 8 data bytes plus CAN_QUEUE_FRAM_BRS_ID_E1_LEN.
                        retData_len = (byte)((data0 & 0x7f) + UtilParam.CAN_QUEUE_FRAM_BRS_ID_E1_LEN);
                        if (data0 == 0xff)
                        {
                            //心跳帧：8个速率字节、总线状态、缓存状态、4个错误计数和帧尾
                            retData_len = UtilParam.HEART_FRAME_LEN - 2;
                            is_heart_frame = 1;
                        }
                        for (i_frame = 0; i_frame < retData_len; i_frame++)
                        {
                            frame_arr[i_frame] = usb_recv_q._buffer[k_temp];
                            k_temp = (k_temp + 1) % (usb_recv_q._nSize);
                        }

                        // The last byte read must be the end marker. Otherwise the queue is
                        // discarded in the same way as for a bad start.
                        if (frame_arr[i_frame - 1] != UtilParam.CAN_QUEUE_FRAM_E1)
                        {
                            debug_Frm.show_debug_datac("form1>974> CAN_QUEUE_FRAM_E1 ERR", 1);
                            usb_recv_q._nHead = usb_recv_q._nTail;
                            return;
                        }
                        if (is_heart_frame == 1)
                        {
                            // Only the 0xff two-channel heartbeat form is decoded here. The head
                            // moves past it and the call ends, leaving the other frames for the
                            // next call.
                            UtilParam.can0_send_rate = (frame_arr[0] << 8) + frame_arr[1];
                            UtilParam.can0_recv_rate = (frame_arr[2] << 8) + frame_arr[3];
                            UtilParam.can1_send_rate = (frame_arr[4] << 8) + frame_arr[5];
                            UtilParam.can1_recv_rate = (frame_arr[6] << 8) + frame_arr[7];
                            UtilParam.status_bus = frame_arr[8];
                            UtilParam.buf_status = frame_arr[9];
                            UtilParam.can0_send_err_num = frame_arr[10];
                            UtilParam.can0_recv_err_num = frame_arr[11];
                            UtilParam.can1_send_err_num = frame_arr[12];
                            UtilParam.can1_recv_err_num = frame_arr[13];
                            UtilParam.heart_recv_flag = 1;
                            usb_recv_q._nHead = k_temp;
                            UtilParam.heart_recv_flag = 1;
                            debug_Frm.show_debug_datac("form1>993> update_scroll_data:heart_recv_flag", 1);
                            return;
                        }
                        else
                        {

                            // retData_len is reused from here on as the data byte count alone.
                            retData_len = (byte)(data0 & 0x7f);
                            // Bit 7 of the length byte gives channel bit 0, and bits 3 and 4 of
                            // the flag byte give channel bits 1 and 2. For example, length 0x88
                            // with flag 0x08 gives 1 + 2 = 3, shown as CAN3. Values 4 to 7 keep
                            // the CAN0 default.
                            byte can_chl = (byte)(((data0 >> 7) & 0x01) + ((frame_arr[0] >> 2) & 0x06));

                            dataShow.chl = "CAN0";
                            if (can_chl == 1)
                            {
                                dataShow.chl = "CAN1";
                            }
                            else if (can_chl == 2)
                            {
                                dataShow.chl = "CAN2";
                            }
                            else if (can_chl == 3)
                            {
                                dataShow.chl = "CAN3";
                            }
                            dataShow.z_type = "数据帧";
                            if ((frame_arr[0] & UtilParam.CAN_FT_REMOTE) == UtilParam.CAN_FT_REMOTE)
                            {
                                dataShow.z_type = "远程帧";
                            }
                            dataShow.z_stype = "标准帧";
                            dataShow.z_id = "0x";
                            // Extended frames show all four ID bytes as eight hex digits, while
                            // standard frames show only the last two bytes as four digits. Bit 7
                            // of the first ID byte is masked out because it carries the CAN FD
                            // flag tested below.
                            if ((frame_arr[0] & UtilParam.CAN_FF_EXTENDED) == UtilParam.CAN_FF_EXTENDED)
                            {
                                dataShow.z_stype = "扩展帧";
                                dataShow.z_id += UtilParam.str_table[((frame_arr[1] & 0x7f) & 0xf0) >> 4].ToString();
                                dataShow.z_id += UtilParam.str_table[(frame_arr[1] & 0x0f)].ToString();
                                dataShow.z_id += UtilParam.str_table[(frame_arr[2] & 0xf0) >> 4].ToString();
                                dataShow.z_id += UtilParam.str_table[(frame_arr[2] & 0x0f)].ToString();
                            }
                            // Bit 0 of the flag byte is the bit-rate switch. It changes the label
                            // only for CAN FD frames, so a classic frame with the bit set still
                            // shows "CAN".
                            dataShow.brs = (byte)(frame_arr[0] & 0x01);
                            dataShow.can_type = "CAN";
                            if ((frame_arr[1] & 0x80) == 0x80)
                            {
                                dataShow.can_type = "CANFD";
                                if (dataShow.brs == 1)
                                {
                                    dataShow.can_type = "CANFD加速";
                                }
                            }
                            // The numeric ID joins the four ID bytes without the CAN FD bit. For
                            // example, 0x80 0x00 0x01 0x23 gives 0x123, which is 291, and the hex
                            // text "0x0123".
                            dataShow.z_id_dec = ((uint)(frame_arr[1] & 0x7f) << 24) + ((uint)frame_arr[2] << 16) + ((uint)frame_arr[3] << 8) + (uint)frame_arr[4];
                            dataShow.z_id += UtilParam.str_table[(frame_arr[3] & 0xf0) >> 4].ToString();
                            dataShow.z_id += UtilParam.str_table[(frame_arr[3] & 0x0f)].ToString();
                            dataShow.z_id += UtilParam.str_table[(frame_arr[4] & 0xf0) >> 4].ToString();
                            dataShow.z_id += UtilParam.str_table[(frame_arr[4] & 0x0f)].ToString();

                            // Each data byte becomes two hex digits and a space, so bytes 0x12
                            // 0x34 read "12 34 " with a trailing space. The data search filter
                            // matches against this text.
                            for (i_frame = 0; i_frame < retData_len; i_frame++)
                            {
                                dataShow.data_str += UtilParam.str_table[(frame_arr[5 + i_frame] >> 4) & 0x0f].ToString();
                                dataShow.data_str += UtilParam.str_table[(frame_arr[5 + i_frame]) & 0x0f].ToString();
                                dataShow.data_str += " ";
                            }
                            dataShow.len = retData_len;
                            dataShow.time_s = Util.getTime();
                            dataShow.direction = "Rx";
                            // The running total is stored for now. timer1_Tick replaces it with
                            // its own row number for records it shows.
                            dataShow.id = UtilParam.can_num_total;
                            // EnQueue returns 0 on success. Only then is the head advanced and the
                            // total counted; if the list is full, the frame stays queued and the
                            // message box blocks this thread until it is closed.
                            if (ringbuffer_list_show.EnQueue(dataShow) == 0)
                            {
                                usb_recv_q._nHead = k_temp;
                                UtilParam.can_num_total++;
                                if (UtilParam.is_rtime_use)
                                {
                                    // The same record object is also queued for the CSV writer
                                    // while real-time saving is on.
                                    ringBuffer_C_List.Enqueue(dataShow);
                                }
                            }
                            else
                            {
                                debug_Frm.show_debug_datac("form1>1067>list_show full", 1);
                                MessageBox.Show("list_show full");
                            }
                        }
                    }
                    catch (Exception ex3)
                    {
                    }
                }
                else
                {
                    break;
                }

            }
        }
        /// <summary>
        /// Writes the baud rate and filter state into a channel's group box caption. CAN FD models
        /// show both the arbitration and data rates, and classic models show one rate. CAN1 is
        /// skipped on single-channel models and CAN2 and CAN3 unless there are more than two
        /// channels. For example, 500, 2000, channel 0 and filter on give "CAN0信息(仲裁域:500kbps
        /// 数据域:2000kbps,滤波已开启)", with the closing bracket coming from the filter part.
        /// </summary>
        public void giveBaudSet(double c_arb_baud, double c_data_baud, int can, bool filter)
        {
            if (UtilParam.is_canfd == 1)
            {
                if (can == 0)
                {
                    gb_can0_info.Text = "CAN0信息(仲裁域:" + c_arb_baud + "kbps   数据域:" + c_data_baud + "kbps";
                    if (filter)
                    {
                        gb_can0_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can0_info.Text += ",滤波未开启)";
                    }
                }
                else if ((can == 1) && (UtilParam.can_qty != 1))
                {
                    gb_can1_info.Text = "CAN1信息(仲裁域:" + c_arb_baud + "kbps   数据域:" + c_data_baud + "kbps";
                    if (filter)
                    {
                        gb_can1_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can1_info.Text += ",滤波未开启)";
                    }
                }
                else if ((can == 2) && (UtilParam.can_qty > 2))
                {
                    gb_can2_info.Text = "CAN2信息(仲裁域:" + c_arb_baud + "kbps   数据域:" + c_data_baud + "kbps";
                    if (filter)
                    {
                        gb_can2_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can2_info.Text += ",滤波未开启)";
                    }
                }
                else if ((can == 3) && (UtilParam.can_qty > 2))
                {
                    gb_can3_info.Text = "CAN3信息(仲裁域:" + c_arb_baud + "kbps   数据域:" + c_data_baud + "kbps";
                    if (filter)
                    {
                        gb_can3_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can3_info.Text += ",滤波未开启)";
                    }
                }
            }
            else
            {
                if (can == 0)
                {
                    gb_can0_info.Text = "CAN0信息(波特率:" + c_arb_baud + "kbps";
                    if (filter)
                    {
                        gb_can0_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can0_info.Text += ",滤波未开启)";
                    }
                }
                else if ((can == 1) && (UtilParam.can_qty != 1))
                {
                    gb_can1_info.Text = "CAN1信息(波特率:" + c_arb_baud + "kbps";
                    if (filter)
                    {
                        gb_can1_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can1_info.Text += ",滤波未开启)";
                    }
                }
                else if ((can == 2) && (UtilParam.can_qty > 2))
                {
                    gb_can2_info.Text = "CAN2信息(波特率:" + c_arb_baud + "kbps";
                    if (filter)
                    {
                        gb_can2_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can2_info.Text += ",滤波未开启)";
                    }
                }
                else if ((can == 3) && (UtilParam.can_qty > 2))
                {
                    gb_can3_info.Text = "CAN3信息(波特率:" + c_arb_baud + "kbps";
                    if (filter)
                    {
                        gb_can3_info.Text += ",滤波已开启)";
                    }
                    else
                    {
                        gb_can3_info.Text += ",滤波未开启)";
                    }
                }
            }
        }
        /// <summary>
        /// 设置can中继方向
        /// </summary>
        /// <param name="str"></param>
        public void write_can_repeater_dir(String str)
        {
            // The label stays clickable only while it has text, since lb_can_repeater_dir_Click
            // ignores clicks on an empty label.
            lb_can_repeater_dir.Text = str;
        }
        public void stopBaud(int can)
        {
            // Puts the channel captions back to their plain titles, with the same per-model
            // channel limits as giveBaudSet.
            if (UtilParam.is_canfd == 1)
            {
                if (can == 0)
                {
                    gb_can0_info.Text = "CAN0信息";
                }
                else if ((can == 1) && (UtilParam.can_qty != 1))
                {
                    gb_can1_info.Text = "CAN1信息";
                }
                else if ((can == 2) && (UtilParam.can_qty > 2))
                {
                    gb_can2_info.Text = "CAN2信息";
                }
                else if ((can == 3) && (UtilParam.can_qty > 2))
                {
                    gb_can3_info.Text = "CAN3信息";
                }
            }
            else
            {
                if (can == 0)
                {
                    gb_can0_info.Text = "CAN0信息";
                }
                else if ((can == 1) && (UtilParam.can_qty != 1))
                {
                    gb_can1_info.Text = "CAN1信息";
                }
                else if ((can == 2) && (UtilParam.can_qty > 2))
                {
                    gb_can2_info.Text = "CAN2信息";
                }
                else if ((can == 3) && (UtilParam.can_qty > 2))
                {
                    gb_can3_info.Text = "CAN3信息";
                }
            }
        }
        /// <summary>
        /// 发送数据处理并添加到列表
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="len"></param>
        public Data_show Tx_Init_show(byte[] frame, int len)
        {
            // Decodes a send buffer into tx_data_show and returns a separate copy. It also seeds
            // UtilParam.can_id_increment with the frame's ID and UtilParam.data_increment with its
            // first data bytes, which Tx_list_show later uses for auto-increment. The copy leaves
            // out time_s, which Tx_list_show fills in.
            Data_show temp_data_show = new Data_show();
            byte tx_len = (byte)(frame[1] & 0x7f);
            int i = 0;
            // In a send buffer, frame[1] is the length and channel-low-bit byte, frame[2] the flag
            // byte, frame[3..6] the ID and frame[7..] the data. That is one position later than
            // frame_arr in update_scroll_data, which starts after the length byte.
            byte can_chl = (byte)(((frame[1] >> 7) & 0x01) + ((frame[2] >> 2) & 0x06));
            tx_data_show.chl = "CAN0";
            if (can_chl == 1)
            {
                tx_data_show.chl = "CAN1";
            }
            else if (can_chl == 2)
            {
                tx_data_show.chl = "CAN2";
            }
            else if (can_chl == 3)
            {
                tx_data_show.chl = "CAN3";
            }
            tx_data_show.z_type = "数据帧";
            if ((frame[2] & UtilParam.CAN_FT_REMOTE) == UtilParam.CAN_FT_REMOTE)
            {
                tx_data_show.z_type = "远程帧";
            }
            tx_data_show.z_stype = "标准帧";
            tx_data_show.z_id = "0x";
            if ((frame[2] & UtilParam.CAN_FF_EXTENDED) == UtilParam.CAN_FF_EXTENDED)
            {
                tx_data_show.z_stype = "扩展帧";
                tx_data_show.z_id += UtilParam.str_table[((frame[3] & 0x7f) & 0xf0) >> 4].ToString();
                tx_data_show.z_id += UtilParam.str_table[(frame[3] & 0x0f)].ToString();
                tx_data_show.z_id += UtilParam.str_table[(frame[4] & 0xf0) >> 4].ToString();
                tx_data_show.z_id += UtilParam.str_table[(frame[4] & 0x0f)].ToString();
            }
            tx_data_show.brs = (byte)(frame[2] & 0x01);
            tx_data_show.can_type = "CAN";
            if ((frame[3] & 0x80) == 0x80)
            {
                tx_data_show.can_type = "CANFD";
                if (tx_data_show.brs == 1)
                {
                    tx_data_show.can_type = "CANFD加速";
                }

            }
            // Like the receive path, the CAN FD bit is masked out of the first ID byte.
            tx_data_show.z_id_dec = ((uint)(frame[3] & 0x7f) << 24) + ((uint)frame[4] << 16) + ((uint)frame[5] << 8) + (uint)frame[6];
            //更新id
            UtilParam.can_id_increment = tx_data_show.z_id_dec;
            tx_data_show.z_id += UtilParam.str_table[(frame[5] & 0xf0) >> 4].ToString();
            tx_data_show.z_id += UtilParam.str_table[frame[5] & 0x0f].ToString();
            tx_data_show.z_id += UtilParam.str_table[(frame[6] & 0xf0) >> 4].ToString();
            tx_data_show.z_id += UtilParam.str_table[(frame[6] & 0x0f)].ToString();
            tx_data_show.data_str = "";

            ulong temp_data = 0;
            UtilParam.data_increment = 0;
            // Up to the first eight data bytes are packed little-endian into data_increment, so
            // bytes 0x01 0x02 give 0x0201. Bytes beyond the eighth are shown but not counted.
            for (i = 0; i < tx_len; i++)
            {
                tx_data_show.data_str += UtilParam.str_table[(frame[7 + i] >> 4) & 0x0f].ToString();
                tx_data_show.data_str += UtilParam.str_table[(frame[7 + i]) & 0x0f].ToString();
                tx_data_show.data_str += " ";
                if (i < 8)
                {
                    temp_data = frame[7 + i];
                    UtilParam.data_increment += temp_data << (i * 8);
                }

            }

            tx_data_show.len = tx_len;
            tx_data_show.direction = "Tx";
            // A new object is returned because tx_data_show is overwritten by the next call, and
            // records already queued must keep their values.
            temp_data_show.id = tx_data_show.id;
            temp_data_show.chl = tx_data_show.chl;
            temp_data_show.z_id = tx_data_show.z_id;
            temp_data_show.z_type = tx_data_show.z_type;
            temp_data_show.z_stype = tx_data_show.z_stype;
            temp_data_show.can_type = tx_data_show.can_type;
            temp_data_show.direction = tx_data_show.direction;
            temp_data_show.len = tx_data_show.len;
            temp_data_show.data_str = tx_data_show.data_str;
            temp_data_show.z_id_dec = tx_data_show.z_id_dec;
            return temp_data_show;
        }
        /// <summary>
        /// Queues one sent frame for display and returns 1, or 0 when the display list is full.
        /// Group sends decode every frame afresh. Single sends reuse the record that Tx_Init_show
        /// prepared and, for repeated sends, apply the ID and data auto-increments by writing the
        /// new values into the frame buffer itself.
        /// </summary>
        public byte Tx_list_show(byte[] frame, int len)
        {
            int i = 0;
            Data_show temp_data_show = new Data_show();
            if (UtilParam.send_group_enable_flag == 1)
            {
                temp_data_show = Tx_Init_show(frame, len);
            }
            else
            {
                temp_data_show.id = tx_data_show.id;
                temp_data_show.chl = tx_data_show.chl;
                temp_data_show.z_id = tx_data_show.z_id;
                temp_data_show.z_type = tx_data_show.z_type;
                temp_data_show.z_stype = tx_data_show.z_stype;
                temp_data_show.can_type = tx_data_show.can_type;
                temp_data_show.direction = tx_data_show.direction;
                temp_data_show.len = tx_data_show.len;
                temp_data_show.data_str = tx_data_show.data_str;
                temp_data_show.z_id_dec = tx_data_show.z_id_dec;
                // With a send count of 1, the prepared record is shown unchanged and no increment
                // is applied.
                if (UtilParam.SEND_CNT_TOTAL != 1)
                {
                    if (UtilParam.data_is_auto_increment)
                    {
                        temp_data_show.data_str = "";
                        for (i = 0; i < tx_data_show.len; i++)
                        {
                            if (i < 8)
                            {
                                // The counter's low eight bytes go into the first data bytes,
                                // lowest byte first, so 0x0201 over two bytes gives 01 02. The
                                // counter then rises by one for the next frame. Data bytes past
                                // the eighth keep their values.
                                frame[7 + i] = (byte)(UtilParam.data_increment >> (i * 8));
                                temp_data_show.data_str += UtilParam.str_table[(frame[7 + i] >> 4) & 0x0f].ToString();
                                temp_data_show.data_str += UtilParam.str_table[(frame[7 + i]) & 0x0f].ToString();
                                temp_data_show.data_str += " ";
                            }
                            else
                            {
                                temp_data_show.data_str += UtilParam.str_table[(frame[7 + i] >> 4) & 0x0f].ToString();
                                temp_data_show.data_str += UtilParam.str_table[(frame[7 + i]) & 0x0f].ToString();
                                temp_data_show.data_str += " ";
                            }
                        }
                        UtilParam.data_increment++;
                    }
                    if (UtilParam.id_is_auto_increment)
                    {
                        // frame[3] keeps only its CAN FD flag in bit 7 and takes bits 24 and up
                        // of the counter.
                        frame[3] = (byte)((UtilParam.can_id_increment >> 24) | (frame[3] & 0x80));
                        frame[4] = (byte)((UtilParam.can_id_increment >> 16));
                        frame[5] = (byte)((UtilParam.can_id_increment >> 8));
                        frame[6] = (byte)(UtilParam.can_id_increment);
                        temp_data_show.z_id_dec = UtilParam.can_id_increment;
                        // The counter rises after it is written, and it wraps to 0 once past the
                        // 29-bit extended or 11-bit standard range. For example, a standard frame
                        // sent with ID 0x7ff leaves the counter at 0x800, which is reset to 0 for
                        // the next frame.
                        UtilParam.can_id_increment++;
                        temp_data_show.z_id = "0x";
                        if ((frame[2] & UtilParam.CAN_FF_EXTENDED) == UtilParam.CAN_FF_EXTENDED)
                        {
                            if (UtilParam.can_id_increment > 0x1fffffff)//29位
                            {
                                UtilParam.can_id_increment = 0;
                            }
                            temp_data_show.z_id += UtilParam.str_table[((frame[3] & 0x7f) & 0xf0) >> 4].ToString();
                            temp_data_show.z_id += UtilParam.str_table[(frame[3] & 0x0f)].ToString();
                            temp_data_show.z_id += UtilParam.str_table[(frame[4] & 0xf0) >> 4].ToString();
                            temp_data_show.z_id += UtilParam.str_table[(frame[4] & 0x0f)].ToString();
                        }
                        else
                        {
                            if (UtilParam.can_id_increment > 0x7ff) //11位
                            {
                                UtilParam.can_id_increment = 0;
                            }
                        }
                        temp_data_show.z_id += UtilParam.str_table[(frame[5] & 0xf0) >> 4].ToString();
                        temp_data_show.z_id += UtilParam.str_table[frame[5] & 0x0f].ToString();
                        temp_data_show.z_id += UtilParam.str_table[(frame[6] & 0xf0) >> 4].ToString();
                        temp_data_show.z_id += UtilParam.str_table[(frame[6] & 0x0f)].ToString();

                    }
                }
            }
            // The record takes the shared running total as its number, and both totals rise only
            // when the record was queued.
            temp_data_show.id = UtilParam.can_num_total;
            temp_data_show.time_s = Util.getTime();
            if (ringbuffer_list_show.EnQueue(temp_data_show) != 0)
            {
                MessageBox.Show("list_show full");
                return 0;
            }
            else
            {
                UtilParam.can_num_total++;
                UtilParam.can_send_total++;
                if (UtilParam.is_rtime_use)
                {
                    ringBuffer_C_List.Enqueue(temp_data_show);
                }
                return 1;
            }
        }
        public void clearBufSer()
        {
            try
            {
                // Reads and discards every byte currently waiting. Any error, such as a closed
                // port, is ignored.
                int len = serial_.BytesToRead;
                byte[] arr = new byte[len];
                serial_.Read(arr, 0, len);
            }
            catch (Exception er)
            {

            }
        }
        /// <summary>
        /// 检查发送超时处理
        /// </summary>
        public void check_timeout()
        {
            // Returns at once unless send_work is nonzero. Otherwise it spins without sleeping
            // until the seconds since 1970 pass init_t plus 4, then clears send_work and aborts
            // check_send_timeout.
            try
            {
                DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                long end_t;
                int delay_time = 4;//延时 s
                if (send_work != 0)//已发送
                {
                    do
                    {
                        end_t = (long)(DateTime.Now - startTime).TotalSeconds;
                        if (end_t > (init_t + delay_time))
                        {
                            send_work = 0;
                            if (check_send_timeout.IsAlive)
                            {
                                check_send_timeout.Abort();
                            }
                            if (check_send_timeout != null)
                            {
                                check_send_timeout.Abort();
                            }
                            break;
                        }
                    } while (true);
                }
            }
            catch (Exception er)
            {

            }
        }
        /// <summary>
        /// 数据发送
        /// </summary>
        /// <param name="send_data"></param>
        /// <param name="send_pg_cnt"></param>
        /// <returns></returns>
        public int send_data(byte[] send_data, int send_pg_cnt)
        {
            // Returns 0 after a successful write and 1 if Write throws, for example when the port
            // is closed or the 100 ms write timeout expires.
            try
            {
                serial_.Write(send_data, 0, send_pg_cnt);

            }
            catch (Exception er)
            {
                return 1;
            }

            return 0;
        }
        /// <summary>
        /// Writes one record as a CSV line to the current real-time file. It runs on the write_t
        /// thread. A null record is only counted in err_write. Nothing is written unless the
        /// checkbox is ticked and a folder is set. The writer is not flushed per line, so lines
        /// reach the disk as its buffer fills or when the file is closed.
        /// </summary>
        public void writeCsvRTimeData(Data_show datac_Show)
        {
            try
            {
                if (datac_Show == null)
                {
                    err_write++;
                    return;
                }

                if (cb_rtime_save_file.Checked == true)
                {
                    if ((UtilParam.real_time_addr.Equals("")))
                    {
                        return;
                    }
                    // With the decimal ID display setting on, the file gets the decimal ID as
                    // well, as the grid does.
                    if (ShowDgvSet.show_id_f == 1)
                    {
                        datac_Show.z_id = "" + datac_Show.z_id_dec;
                    }
                    String File_str;
                    // A fresh file is opened at the start and again after more than 1100000 rows,
                    // so each file holds about 1.1 million data lines under its header line.
                    if (sava_row == 0 || sava_row > 1100000)
                    {
                        if (real_file_sw != null)
                        {
                            real_file_sw.Close();
                        }
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        string title_show = "序号,时间标识,源通道,帧ID,帧类型,帧格式,CAN类型,方向,长度,数据";
                        // File name is the folder, a separator, "export_file", a timestamp, an
                        // underscore and the running counter, with a .csv extension.
                        real_file_url = UtilParam.real_time_addr + Path.DirectorySeparatorChar + "export_file" + Util.getTimeFile() + "_" + (cnt_file_save_create++) + ".csv";
                        fs = new FileStream(real_file_url, FileMode.Create, FileAccess.Write);//创建写入文件  
                        real_file_sw = new StreamWriter(fs);

                        real_file_sw.WriteLine(title_show);
                        sava_row = 0;
                        save_data_s_list.Clear();
                    }

                    File_str = datac_Show.id + "," +
                        datac_Show.time_s + "," +
                        datac_Show.chl + "," +
                        datac_Show.z_id + "," +
                        datac_Show.z_type + "," +
                        datac_Show.z_stype + "," +
                        datac_Show.can_type + "," +
                        datac_Show.direction + "," +
                        datac_Show.len + "," +
                        datac_Show.data_str;
                    real_file_sw.WriteLine(File_str);
                    sava_row++;


                }
            }
            catch (Exception er)
            {
                debug_Frm.show_debug_datac("writeCsvRTimeData>写入实时文件异常" + er.Message, 1);
            }
        }


        /// <summary>
        /// 设备读取
        /// </summary>
        /// <returns></returns>
        public Info getReadDevByUart()
        {
            // Reads the device configuration block by block. Each block is requested with an
            // 11-byte frame, and the reply must be exactly CFG_DATA_WRITE_LEN bytes. The 512 data
            // bytes of each reply are gathered in order and then decoded into dEV_S. Any timeout,
            // wrong length or error returns a failed Info, and the blocks read so far are not
            // applied.
            Info backinfo = new Info();
            byte[] b_source = dEV_S.dEV_CFG_UNION.para.Serialize();
            // Other channel counts derive the block count from the serialized size. For example,
            // 700 bytes round up to 2 blocks, so last_block becomes 1.
            int last_block = (int)(Math.Ceiling((double)b_source.Length / 512));
            last_block--;
            if (last_block < 0)
            {
                last_block = 0;
            }
            return_all_idx = 0;
            byte[] block_idx = new byte[4];
            byte[] block_idx_c = new byte[4];
            // Room for the four 512-byte blocks of the largest (8-channel) read.
            byte[] b_return_all = new byte[2048];
            // Known channel counts fix the number of blocks: one block for 1 or 2 channels, two
            // for 4 channels, four for 8 channels.
            if (UtilParam.can_qty == 1 || UtilParam.can_qty == 2)
            {
                last_block = 0;
            }
            if (UtilParam.can_qty == 4)
            {
                last_block = 1;
            }
            if (UtilParam.can_qty == 8)
            {
                last_block = 3;
            }

            for (int i = 0; i < last_block + 1; i++)
            {
                // The block number is written high byte first into the request, so block 1 becomes
                // 0x00 0x01.
                block_idx_c = BitConverter.GetBytes(i);
                block_idx[0] = block_idx_c[1];
                block_idx[1] = block_idx_c[0];
                block_idx[2] = 0x00;
                block_idx[3] = 0x00;
                try
                {
                    byte[] frame = {UtilParam.CFG_H1,
             UtilParam.CFG_H2,
             0x00,
             block_idx[0],//块序号
             block_idx[1],
             block_idx[2],
             block_idx[3],
             0,//obj state
             0,
             UtilParam.CFG_E1,
            
            UtilParam.CFG_E2};
                    // The reply flag and length are cleared before the request is sent, so only a
                    // reply to this request ends the wait below and passes the length check.
                    UtilParam.cfg_recv_data_flag = 0;
                    UtilParam.cfg_recv_data_len = 0;
                    // The port is opened here if closed, and the request is sent only when it is
                    // open.
                    if (!serial_.IsOpen)
                    {
                        serial_.Open();
                    }
                    if (serial_.IsOpen)
                    {
                        serial_.Write(frame, 0, 11);
                    }

                    int timeout_temp_cnt = 0;
                    do
                    {
                        if (UtilParam.cfg_recv_data_flag == 1)
                        {
                            break;
                        }
                        timeout_temp_cnt++;
                        // Waits for at most 1000 polls of Util.delayMs(1), then falls through to
                        // the length check.
                        if (timeout_temp_cnt >= 1000)
                        {
                            break;
                        }
                        Util.delayMs(1);
                    } while (true);
                    // The length is still 0 after a timeout, so a missing reply and a wrong-sized
                    // reply fail in the same way.
                    if (UtilParam.cfg_recv_data_len != UtilParam.CFG_DATA_WRITE_LEN)
                    {
                        backinfo.txt_tm = "打开设备失败!";
                        backinfo.color = Color.Red;
                        backinfo.iscomplete = false;
                        return backinfo;
                    }
                    // Skips the 7 header bytes and drops the last 14, which are the 10 reserved
                    // bytes, the 2 CRC bytes and the 2 end bytes of the reply. This leaves 512
                    // bytes from a 533-byte reply.
                    byte[] temp_arr = new byte[UtilParam.cfg_recv_data_len - 11 - 10];
                    for (int i_temp = 0; i_temp < UtilParam.cfg_recv_data_len - 11 - 10; i_temp++)
                    {
                        temp_arr[i_temp] = UtilParam.cfg_recv_data[i_temp + 7];
                    }
                    for (int i2 = 0; i2 < temp_arr.Length; i2++)
                    {
                        b_return_all[return_all_idx++] = temp_arr[i2];
                    }
                }
                catch (Exception ex)
                {
                    backinfo.txt_tm = "打开设备失败!  ";
                    backinfo.color = Color.Red;
                    backinfo.iscomplete = false;
                    return backinfo;
                }
            }
            try
            {
                // After decoding, the channel settings are replaced with the local ones, so dEV_S
                // and dEV_S_local then share the same channel objects. Clearing enable_flag_no
                // below therefore clears it in both.
                dEV_S.dEV_CFG_UNION.para = dEV_S.dEV_CFG_UNION.para.Desserialize(b_return_all);
                dEV_S.dEV_CFG_UNION.para.can0.filter = new CAN_filter[UtilParam.FILTER_NUM];
                dEV_S.dEV_CFG_UNION.para.can1.filter = new CAN_filter[UtilParam.FILTER_NUM];
                dEV_S.dEV_CFG_UNION.para.can2.filter = new CAN_filter[UtilParam.FILTER_NUM];
                dEV_S.dEV_CFG_UNION.para.can3.filter = new CAN_filter[UtilParam.FILTER_NUM];
                dEV_S.dEV_CFG_UNION.para.can0 = dEV_S_local.dEV_CFG_UNION.para.can0;
                dEV_S.dEV_CFG_UNION.para.can1 = dEV_S_local.dEV_CFG_UNION.para.can1;
                dEV_S.dEV_CFG_UNION.para.can2 = dEV_S_local.dEV_CFG_UNION.para.can2;
                dEV_S.dEV_CFG_UNION.para.can3 = dEV_S_local.dEV_CFG_UNION.para.can3;
                dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
                dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
                backinfo.txt_tm = "读取完成!";
                backinfo.color = Color.Green;
                backinfo.iscomplete = true;
                return backinfo;
            }
            catch (Exception ex)
            {
                backinfo.txt_tm = "转换异常!";
                backinfo.color = Color.Red;
                backinfo.iscomplete = false;
                return backinfo;
            }

        }


        /// <summary>
        /// 设备写入
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        public Info writeDevByUart(String portName)
        {
            // Sends the serialized configuration as fixed-size blocks. After each block it waits
            // up to about 600 ms for any configuration reply. The returned Info reports a timeout
            // as soon as one block gets no reply, and success only after the last block's reply.
            Info info = new Info();
            byte[] b_source = dEV_S.dEV_CFG_UNION.para.Serialize();
            int last_block = (int)(Math.Ceiling((double)b_source.Length / 512));
            if (last_block < 0)
            {
                last_block = 0;
            }
            byte[] block_idx = new byte[4];
            byte[] block_idx_c = new byte[4];
            byte[] tx_len = FormatConvert.intToBytes(512);
            // Both length bytes in the block header are set to these fixed values, whatever
            // intToBytes returned.
            tx_len[0] = 0x20;
            tx_len[1] = 0x00;
            try
            {
                int i, i2, i3;
                byte[] crc, block_frame, crc_src;
                String temp_str;
                // The number of blocks depends on the channel count, not on the config size. 1 or
                // 2 channels send one block, 4 channels send two, and 8 channels send three
                // (last_block + 1).
                if (UtilParam.can_qty == 1 || UtilParam.can_qty == 2)
                {
                    last_block = 0;
                }
                if (UtilParam.can_qty == 4)
                {
                    last_block = 1;
                }
                if (UtilParam.can_qty == 8)
                {
                    last_block = 2;
                }
                // write_data_cnt_m is not reset between blocks, so block i carries serialized
                // bytes 512*i to 512*i+511. Once the config runs out the rest is zero. For
                // example, with 600 bytes the second block holds 88 bytes and 424 zeros.
                int write_cnt_m = 0;
                int write_data_cnt_m = 0;
                for (i = 0; i < last_block + 1; i++)
                {
                    write_cnt_m = 0;
                    block_idx_c = FormatConvert.intToBytes(i);
                    block_idx[0] = block_idx_c[1];
                    block_idx[1] = block_idx_c[0];
                    block_frame = new byte[UtilParam.CFG_DATA_WRITE_LEN];//7+512+10+2+2  =533
                    // Header: two start bytes, command 0x01, two block-number bytes and two length
                    // bytes, 7 bytes in all before the 512 data bytes.
                    block_frame[write_cnt_m++] = UtilParam.CFG_H1;
                    block_frame[write_cnt_m++] = UtilParam.CFG_H2;
                    block_frame[write_cnt_m++] = 0x01;
                    block_frame[write_cnt_m++] = block_idx[0];
                    block_frame[write_cnt_m++] = block_idx[1];
                    block_frame[write_cnt_m++] = tx_len[0];
                    block_frame[write_cnt_m++] = tx_len[1];
                    for (i2 = 0; i2 < 512; i2++)
                    {
                        if (write_data_cnt_m >= b_source.Length)
                        {
                            block_frame[write_cnt_m++] = 0x00;
                        }
                        else
                        {
                            block_frame[write_cnt_m++] = b_source[write_data_cnt_m++];
                        }

                    }
                    for (i3 = 0; i3 < 10; i3++)
                    {
                        block_frame[write_cnt_m++] = 0x00;
                    }
                    crc_src = new byte[write_cnt_m];
                    for (int j = 0; j < write_cnt_m; j++)
                    {
                        crc_src[j] = block_frame[j];
                    }

                    // The CRC covers the header, the data and the ten reserved zero bytes. Its two
                    // bytes go just before the end pair.
                    crc = CRC.CRC16(crc_src);
                    block_frame[write_cnt_m++] = crc[0];
                    block_frame[write_cnt_m++] = crc[1];
                    block_frame[write_cnt_m++] = UtilParam.CFG_E1;
                    block_frame[write_cnt_m++] = UtilParam.CFG_E2;

                    temp_str = FormatConvert.ByteToHexStrTrim(block_frame, block_frame.Length);
                    // The reply flag is cleared before each write, so only a reply that arrives
                    // after this block's write ends the wait. The reply's length is not checked
                    // here.
                    UtilParam.cfg_recv_data_flag = 0;
                    serial_.Write(block_frame, 0, block_frame.Length);

                    int timeout_temp_cnt = 0;
                    do
                    {
                        if (UtilParam.cfg_recv_data_flag == 1)
                        {
                            break;
                        }
                        timeout_temp_cnt++;
                        if (timeout_temp_cnt >= 600)
                        {
                            Console.WriteLine("timeout_cnt>>>>" + timeout_temp_cnt);
                            break;
                        }
                        Util.delayMs(1);
                    } while (true);
                    if (UtilParam.cfg_recv_data_flag == 0)
                    {
                        // Invoke runs the assignments on the UI thread. When this method is
                        // already on the UI thread, as from the timer's reconnect, the delegate
                        // runs directly.
                        this.Invoke(new Action(() =>
                        {
                            try
                            {
                                info.txt_tm = "超时";
                                info.color = Color.Red;
                                info.iscomplete = false;
                            }
                            catch (Exception ex)
                            {

                            }
                        }));

                        return info;
                    }
                    if (i == last_block)
                    {
                        this.Invoke(new Action(() =>
                        {
                            info.txt_tm = "已生效到设备";
                            info.color = Color.Green;
                            info.iscomplete = true;
                        }));
                        return info;
                    }
                }

            }
            catch (Exception ex)
            {
                this.Invoke(new Action(() =>
                {
                    info.txt_tm = "写入异常!";
                    info.color = Color.Red;
                    info.iscomplete = false;
                }));
                return info;
            }
            return info;
        }

        /// <summary>
        /// 复位
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Info reset_c(int model)
        {
            // Builds a 19-byte command: start pair, command byte 50, five flag bytes chosen by
            // model, nine zeros and the end pair. It is written without waiting for a reply, so
            // success only means the write returned.
            Info info = new Info();
            try
            {
                int i3 = 0;
                byte[] reset_frame = new byte[19];
                i3 = 0;
                reset_frame[i3++] = UtilParam.CFG_H1;
                reset_frame[i3++] = UtilParam.CFG_H2;
                reset_frame[i3++] = 50;
                // Model 0 sets all five flag bytes and model 1 all but the first, while models 2
                // to 5 set only the second to fifth byte. Any other model writes no flag bytes, so
                // the end pair lands five bytes earlier and the last five bytes of the 19 sent are
                // zero.
                if (model == 0)
                {
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x01;
                }
                else if (model == 1)
                {
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x01;
                }
                else if (model == 2)
                {
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x00;
                }
                else if (model == 3)
                {
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x00;
                }
                else if (model == 4)
                {
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x01;
                    reset_frame[i3++] = 0x00;
                }
                else if (model == 5)
                {
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x00;
                    reset_frame[i3++] = 0x01;
                }
                reset_frame[i3++] = 0x00;
                reset_frame[i3++] = 0x00;
                reset_frame[i3++] = 0x00;
                reset_frame[i3++] = 0x00;
                reset_frame[i3++] = 0x00;
                reset_frame[i3++] = 0x00;
                reset_frame[i3++] = 0x00;
                reset_frame[i3++] = 0x00;
                reset_frame[i3++] = 0x00;
                reset_frame[i3++] = UtilParam.CFG_E1;
                reset_frame[i3++] = UtilParam.CFG_E2;
                String temp_str = FormatConvert.ByteToHexStrTrim(reset_frame, reset_frame.Length);
                // The flag holds back the receive thread's send calls while this write runs, and
                // it is cleared again on both the success and error paths.
                UtilParam.enable_flag_send_prio = 1;
                serial_.Write(reset_frame, 0, reset_frame.Length);
                UtilParam.enable_flag_send_prio = 0;
                info.txt_tm = "复位完成";
                info.color = Color.Green;
                info.iscomplete = true;
                return info;
            }
            catch (Exception ex)
            {
                debug_Frm.show_debug_datac("form1>reset_c:ex" + ex.Message, 1);
                UtilParam.enable_flag_send_prio = 0;
                info.txt_tm = "复位失败";
                info.color = Color.Red;
                info.iscomplete = false;
                return info;
            }
        }

        public void upg_close(object sender, FormClosedEventArgs e)
        {
            // Restores the reconnect setting saved by tsm_upg_Click and reopens the port through
            // set_lcon_use_old.
            set_lcon_use_old();
        }

        private void tsm_upg_Click(object sender, EventArgs e)
        {
            // An empty current port name means no device has been connected yet, so the upgrade
            // window is not opened.
            if (UtilParam.cur_uart.Trim().Equals(""))
            {
                MessageBox.Show("请先进行设备连接！(点击 设备管理 进行 连接设置)");
            }
            else
            {
                try
                {

                    if (dev_Manage_Frm != null)
                    {
                        // The channel enable flags are kept in UtilParam before the port is
                        // closed. The current port name is saved and put back around
                        // btn_close_ser_m, so set_lcon_use_old can reopen the same port
                        // afterwards.
                        UtilParam.enable_flag_can0_old = dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no;
                        UtilParam.enable_flag_can1_old = dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no;
                        UtilParam.enable_flag_can2_old = dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no;
                        UtilParam.enable_flag_can3_old = dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no;
                        String cur_uart_temp = UtilParam.cur_uart;
                        dev_Manage_Frm.btn_close_ser_m(1);
                        UtilParam.cur_uart = cur_uart_temp;
                    }
                    // Reconnect is switched off during the upgrade so the timer does not reopen
                    // the port while the upgrade window uses the device. The old value is restored
                    // by set_lcon_use_old.
                    UtilParam.is_lcon_use_old = UtilParam.is_lcon_use;
                    UtilParam.is_lcon_use = 0;
                    Upg_frm upg_Frm = new Upg_frm(this);
                    upg_Frm.ShowDialog();
                }
                catch (Exception e1)
                {

                }
            }
        }

        public void set_lcon_use_old()
        {
            // Puts the saved reconnect setting back and reopens the stored port through the device
            // manager with mode 1.
            UtilParam.is_lcon_use = UtilParam.is_lcon_use_old;
            if (dev_Manage_Frm != null)
            {
                dev_Manage_Frm.open_con_port(UtilParam.cur_uart, 1);
            }
        }

        private void tsm_baud_test_Click(object sender, EventArgs e)
        {
            // Only the CAN0 and CAN1 flags are cleared. The timer's offline checks need a set
            // flag, so this quiets the reconnect logic for those channels during baud detection.
            UtilParam.is_firing_can0 = 0;
            UtilParam.is_firing_can1 = 0;
            if (UtilParam.cur_uart.Trim().Equals(""))
            {
                MessageBox.Show("请先进行设备连接！");
            }
            else
            {
                Baud_test_frm baud_Test_Frm = new Baud_test_frm(this);
                baud_Test_Frm.ShowDialog();
            }
        }
        public void open_con_port(String portname)
        {
            // Reopens only if a connection was made before, using mode 0 of the device manager's
            // open call.
            if (UtilParam.is_con_serial)
            {
                dev_Manage_Frm.open_con_port(portname, 0);
            }
        }
        private void btn_dev_manage_Click(object sender, EventArgs e)
        {
            try
            {
                if (dev_Manage_Frm == null)
                {
                    dev_Manage_Frm = new Dev_manage_frm(this);
                }
                else
                {
                    // Hiding and showing an existing window brings it to the front. The position
                    // next to the main window is set only on the first showing.
                    dev_Manage_Frm.Hide();
                }
                dev_Manage_Frm.Show();
                int x = this.Location.X;
                int y = this.Location.Y;
                if (is_show_dev_m_first)
                {
                    dev_Manage_Frm.setPosFrm(x, y);
                }
                is_show_dev_m_first = false;
            }
            catch (Exception er)
            {
                MessageBox.Show("打开失败");
            }

        }

        private void btn_send_data_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens or brings up the single-send window and closes the group window, so only
                // one send mode drives the receive thread at a time. If the connection flag is
                // unset but the port is open, the flag is set and the handler runs once more,
                // taking the first branch.
                if (UtilParam.is_con_serial)
                {
                    if ((send_Data_Frm == null) || send_Data_Frm.IsDisposed)
                    {
                        send_Data_Frm = new Send_data_frm(this);
                        send_Data_Frm.Show();
                    }
                    else
                    {
                        send_Data_Frm.Hide();
                        send_Data_Frm.Show();
                    }
                    if (send_Group_Frm != null)
                    {
                        cb_group_send.Checked = false;
                        send_Group_Frm.Close();
                    }
                    UtilParam.send_group_start = 0;
                }
                else
                {
                    if (!serial_.IsOpen)
                    {
                        MessageBox.Show("请先连接设备!");
                        return;
                    }
                    UtilParam.is_con_serial = true;
                    btn_send_data_Click(null, null);
                }
            }
            catch (Exception er)
            {

            }
        }

        private void tsm_show_set_Click(object sender, EventArgs e)
        {
            // The settings window is created once and reused. set_init_param reloads its fields
            // from the current values before each modal showing.
            if (show_data_set_frm == null)
            {
                show_data_set_frm = new Show_data_set_frm(this);
            }
            show_data_set_frm.set_init_param();
            show_data_set_frm.ShowDialog();
        }

        public void clearDGV()
        {
            // Resets counters, blanks every pre-created grid row and empties the display list. The
            // rows are indexed up to dgv_show_num, so at least that many must exist, which is why
            // rebuild_dgv_rows adds rows before calling this.
            UtilParam.can_num_total = 0;
            data_num_send = 0;
            cnt_file_save_create = 0;
            for (int i = 0; i < UtilParam.dgv_show_num; i++)
            {
                dgv_data_info.Rows[i].Cells[0].Value = "";
                dgv_data_info.Rows[i].Cells[1].Value = "";
                dgv_data_info.Rows[i].Cells[2].Value = "";
                dgv_data_info.Rows[i].Cells[3].Value = "";
                dgv_data_info.Rows[i].Cells[4].Value = "";
                dgv_data_info.Rows[i].Cells[5].Value = "";
                dgv_data_info.Rows[i].Cells[6].Value = "";
                dgv_data_info.Rows[i].Cells[7].Value = "";
                dgv_data_info.Rows[i].Cells[8].Value = "";
                dgv_data_info.Rows[i].Cells[9].Value = "";
            }
            dgv_data_info.ClearSelection();
            data_show_table_list.Clear();
            count_index = 0;
            // With real-time saving on, clearing also starts a new CSV file with a header line.
            // sava_row is set to 1 so writeCsvRTimeData does not open yet another file on its next
            // write.
            if (cb_rtime_save_file.Checked)
            {
                if (real_file_sw != null)
                {
                    real_file_sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                string title_show = "序号,时间标识,源通道,帧ID,帧类型,帧格式,CAN类型,方向,长度,数据";
                real_file_url = UtilParam.real_time_addr + Path.DirectorySeparatorChar + "export_file" + Util.getTimeFile() + "_" + (cnt_file_save_create++) + ".csv";
                fs = new FileStream(real_file_url, FileMode.Create, FileAccess.Write);//创建写入文件  
                real_file_sw = new StreamWriter(fs);

                real_file_sw.WriteLine(title_show);
                sava_row = 1;
            }
            save_data_s_list.Clear();
            cnt_real_head = 0;
            cnt_real_head_c = 0;
            UtilParam.rev_err_cnt = 0;
            data_show_row_list.Clear();
            data_show_row_qty = 0;
            cnt_head_1 = 0;
            Debug_util.rev_rel_len = 0;
            Debug_util.rev_len = 0;
            can_total_num = 0;
            UtilParam.can_send_total = 0;
            max_data_len = 0;
        }
        /// <summary>
        /// 清空按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Clears only the shown data and counters. Records still waiting in the display list
            // appear on the next tick.
            clearDGV();


        }

        /// <summary>
        /// 数据滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void data_cnt_auto_scroll_CheckedChanged(object sender, EventArgs e)
        {
            // Only sets the flag that timer1_Tick reads; the grid position is not changed here.
            if (data_cnt_auto_scroll.Checked)
            {
                is_auto_scroll = true;
            }
            else
            {
                is_auto_scroll = false;
            }
        }

        private void dgv_data_info_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The grid selects full rows, so each selected row's data column, index 9, opens
                // in its own modal decode window. An empty row passes an empty string.
                foreach (DataGridViewRow selectedRows in this.dgv_data_info.SelectedRows)
                {

                    //region[获取被选中行】
                    int rowIndex = selectedRows.Index;//
                    String hex_str = "" + dgv_data_info.Rows[rowIndex].Cells[9].Value;
                    Data_desc_frm dd_Desc_Frm = new Data_desc_frm(hex_str);
                    dd_Desc_Frm.ShowDialog();
                    //endregion
                }
            }
            catch (Exception er)
            {

            }
        }

        private void tsm_lang_sim_cn_Click(object sender, EventArgs e)
        {
            // Sets the menu check marks and the shared prompt texts. lang_user is saved in the
            // settings file on close, and the constructor calls these handlers directly to apply
            // it.
            tsm_lang_sim_cn.Text = "✔ 简体中文(Chinese-Simplified)";
            tsm_lang_en.Text = "     English";
            Lang_Param_Common.cal_tm_01 = "请输入内容";
            Lang_Param_Common.cal_tm_02 = "点击计算*";
            UtilParam.lang_user = "0";
        }

        private void tsm_lang_en_Click(object sender, EventArgs e)
        {
            // The designer disables this menu item, but the constructor can still call the handler
            // when the stored language is "1".
            tsm_lang_sim_cn.Text = "     简体中文(Chinese-Simplified)";
            tsm_lang_en.Text = "✔ English";
            Lang_Param_Common.cal_tm_01 = "Please enter content.";
            Lang_Param_Common.cal_tm_02 = "Click to calculate*";
            UtilParam.lang_user = "1";
        }
        //DataGridView导出CSV
        public void DataGridViewToCsv(DataGridView dgv)
        {
            // Exports every grid row, including still-empty pre-created rows, under a header line
            // of column titles. The file uses the system default ANSI code page from
            // GetEncoding(0).
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Execl files (*.csv)|*.csv";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
            dlg.CreatePrompt = true;
            dlg.Title = "保存为csv文件";

            if (dlg.ShowDialog() == DialogResult.OK)
            {

                Stream myStream = dlg.OpenFile();

                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    //写标题
                    for (int i = 0; i < dgv.ColumnCount; i++)
                    {
                        if (i > 0)
                        {
                            str += ",";
                        }
                        str += dgv.Columns[i].HeaderText;
                    }
                    sw.WriteLine(str);
                    //写内容
                    for (int j = 0; j < dgv.Rows.Count; j++)
                    {
                        string tempStr = "";
                        for (int k = 0; k < dgv.Columns.Count; k++)
                        {
                            if (k > 0)
                            {
                                tempStr += ",";
                            }
                            // A null cell adds nothing. A value containing a comma is quoted, and
                            // any other value is trimmed and followed by a tab, so "0x0123" is
                            // written as "0x0123" plus a tab.
                            if (dgv.Rows[j].Cells[k].Value == null)
                                tempStr = tempStr + "";
                            else if (dgv.Rows[j].Cells[k].Value.ToString().Contains(","))
                            {
                                tempStr = tempStr + "\"" + dgv.Rows[j].Cells[k].Value.ToString().Trim() + "\"";
                            }
                            else
                            {
                                tempStr = tempStr + dgv.Rows[j].Cells[k].Value.ToString().Trim() + "\t";
                            }
                        }
                        sw.WriteLine(tempStr);
                    }
                    sw.Close();
                    myStream.Close();
                    MessageBox.Show("导出表格成功！");
                }
                catch (Exception e)
                {
                    MessageBox.Show("导出表格失败！");
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
            }
            else
            {

            }
        }

        /// <summary>
        /// 保存按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_data_Click(object sender, EventArgs e)
        {
            // Exports what the grid shows now, not the full received history.
            DataGridViewToCsv(dgv_data_info);
        }
        /// <summary>
        /// 相对时延
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public double delayMs(double time)
        {
            // Busy-waits on a Stopwatch, keeping the thread busy, and returns the actual elapsed
            // milliseconds, which is at least the requested time.
            Stopwatch timewatch = new Stopwatch();
            timewatch.Start();
            while (timewatch.Elapsed.TotalMilliseconds < time)
            {

            }
            timewatch.Stop();
            return timewatch.Elapsed.TotalMilliseconds;
        }
        /// <summary>
        /// 界面定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread every TIMER_OUT ms. It first moves queued records through the
            // filters into the grid. Every SHOU_TIME ticks it also repaints a scrolled grid, shows
            // rates and bus errors from the last heartbeat, and checks whether the device has gone
            // offline. Last, it auto-scrolls when new rows were added.
            Data_show data_Show_temp;
            int shown_row_cnt = 0;
            int i_t = 0;
            byte update_flag = 0;


            // Num() is read again on every pass while i_t keeps growing, so one tick takes about
            // half of the queued records. With 10 queued, the loop stops after 5.
            for (i_t = 0; i_t < ringbuffer_list_show.Num(); i_t++)
            {
                try
                {
                    lb_office_status.Text = "";
                    data_Show_temp = ringbuffer_list_show.DeQueue();
                    // A null dequeue ends the whole tick, including the periodic status block
                    // below.
                    if (data_Show_temp == null)
                    {
                        return;
                    }
                    // While paused, records are still dequeued and then dropped, so nothing
                    // received during the pause appears later.
                    if (UtilParam.PAUSE_SHOW_IS)
                    {
                        continue;
                    }

                    // Each filter value is a combo index where 0 means all. For the channel
                    // filter, indexes 1 to 4 keep only CAN0 to CAN3.
                    if (FilterByDgv.chl_filter == 1)
                    {
                        if (!data_Show_temp.chl.Equals("CAN0"))
                        {
                            continue;
                        }
                    }
                    else if (FilterByDgv.chl_filter == 2)
                    {
                        if (!data_Show_temp.chl.Equals("CAN1"))
                        {
                            continue;
                        }
                    }
                    if (FilterByDgv.chl_filter == 3)
                    {
                        if (!data_Show_temp.chl.Equals("CAN2"))
                        {
                            continue;
                        }
                    }
                    else if (FilterByDgv.chl_filter == 4)
                    {
                        if (!data_Show_temp.chl.Equals("CAN3"))
                        {
                            continue;
                        }
                    }
                    // The ID filter is a substring match on z_id. It runs before the decimal
                    // conversion below, so it always matches the hex text such as "0x0123".
                    if (FilterByDgv.id_filter.Length != 0)
                    {
                        if (data_Show_temp.z_id.IndexOf(FilterByDgv.id_filter) == -1)
                        {
                            continue;
                        }
                    }
                    if (FilterByDgv.tx_ft_filter == 1)
                    {
                        if (!data_Show_temp.z_type.Equals("数据帧"))
                        {
                            continue;
                        }
                    }
                    else if (FilterByDgv.tx_ft_filter == 2)
                    {
                        if (!data_Show_temp.z_type.Equals("远程帧"))
                        {
                            continue;
                        }
                    }
                    if (FilterByDgv.tx_ff_filter == 1)
                    {
                        if (!data_Show_temp.z_stype.Equals("标准帧"))
                        {
                            continue;
                        }
                    }
                    else if (FilterByDgv.tx_ff_filter == 2)
                    {
                        if (!data_Show_temp.z_stype.Equals("扩展帧"))
                        {
                            continue;
                        }
                    }
                    if (FilterByDgv.can_type_filter == 1)
                    {
                        if (!data_Show_temp.can_type.Equals("CAN"))
                        {
                            continue;
                        }
                    }
                    else if (FilterByDgv.can_type_filter == 2)
                    {
                        if (!data_Show_temp.can_type.Equals("CANFD"))
                        {
                            continue;
                        }
                    }
                    else if (FilterByDgv.can_type_filter == 3)
                    {
                        if (!data_Show_temp.can_type.Equals("CANFD加速"))
                        {
                            continue;
                        }
                    }
                    if (FilterByDgv.direct_filter == 1)
                    {
                        if (!data_Show_temp.direction.Equals("Tx"))
                        {
                            continue;
                        }
                    }
                    else if (FilterByDgv.direct_filter == 2)
                    {
                        if (!data_Show_temp.direction.Equals("Rx"))
                        {
                            continue;
                        }
                    }
                    // A length filter of 0 means off, so it cannot select frames with no data
                    // bytes.
                    if (FilterByDgv.dlc_filter != 0)
                    {
                        if (data_Show_temp.len != FilterByDgv.dlc_filter)
                        {
                            continue;
                        }
                    }
                    // The search text is matched against the spaced hex text, so "34 56" matches a
                    // frame with those bytes next to each other.
                    if (FilterByDgv.data_search.Length != 0)
                    {
                        if (data_Show_temp.data_str.IndexOf(FilterByDgv.data_search) == -1)
                        {
                            continue;
                        }
                    }
                    // The decimal ID replaces the hex text only after the filters have run.
                    if (ShowDgvSet.show_id_f == 1)
                    {
                        data_Show_temp.z_id = "" + data_Show_temp.z_id_dec;
                    }

                    if (UtilParam.COMBINE_ID_IS)
                    {

                        // Merging matches on numeric ID and direction only, not on channel. The
                        // matching row is overwritten in place with the new record but keeps its
                        // old row number, and neither counter rises, so no auto-scroll follows.
                        int index = data_show_row_list.FindIndex(t => t.z_id_dec == data_Show_temp.z_id_dec && t.direction == data_Show_temp.direction);
                        if (index != -1)
                        {
                            ulong id = data_show_row_list[index].id;
                            data_show_row_list[index] = data_Show_temp;
                            data_show_row_list[index].id = id;
                            dgv_data_info.Rows[index].Cells[0].Value = data_Show_temp.id;
                            dgv_data_info.Rows[index].Cells[1].Value = data_Show_temp.time_s;
                            dgv_data_info.Rows[index].Cells[2].Value = data_Show_temp.chl;
                            dgv_data_info.Rows[index].Cells[3].Value = data_Show_temp.z_id;
                            dgv_data_info.Rows[index].Cells[4].Value = data_Show_temp.z_type;
                            dgv_data_info.Rows[index].Cells[5].Value = data_Show_temp.z_stype;
                            dgv_data_info.Rows[index].Cells[6].Value = data_Show_temp.can_type;
                            dgv_data_info.Rows[index].Cells[7].Value = data_Show_temp.direction;
                            dgv_data_info.Rows[index].Cells[8].Value = data_Show_temp.len;
                            dgv_data_info.Rows[index].Cells[9].Value = data_Show_temp.data_str;
                            continue;
                        }

                    }

                    re_cnt_show++;
                    data_Show_temp.id = can_total_num++;
                    // Until the grid is full, each new record fills the next empty row at once.
                    // After that, the oldest record is dropped from the list and the new one is
                    // appended, and the grid shows the shift only at the next periodic repaint.
                    if (data_show_row_qty < UtilParam.dgv_show_num)
                    {
                        dgv_data_info.Rows[data_show_row_qty].Cells[0].Value = data_Show_temp.id;
                        dgv_data_info.Rows[data_show_row_qty].Cells[1].Value = data_Show_temp.time_s;
                        dgv_data_info.Rows[data_show_row_qty].Cells[2].Value = data_Show_temp.chl;
                        dgv_data_info.Rows[data_show_row_qty].Cells[3].Value = data_Show_temp.z_id;
                        dgv_data_info.Rows[data_show_row_qty].Cells[4].Value = data_Show_temp.z_type;
                        dgv_data_info.Rows[data_show_row_qty].Cells[5].Value = data_Show_temp.z_stype;
                        dgv_data_info.Rows[data_show_row_qty].Cells[6].Value = data_Show_temp.can_type;
                        dgv_data_info.Rows[data_show_row_qty].Cells[7].Value = data_Show_temp.direction;
                        dgv_data_info.Rows[data_show_row_qty].Cells[8].Value = data_Show_temp.len;
                        dgv_data_info.Rows[data_show_row_qty].Cells[9].Value = data_Show_temp.data_str;
                        data_show_row_qty++;
                        update_flag = 0;
                    }
                    else
                    {
                        data_show_row_list.Remove(data_show_row_list[0]);
                        show_all_update_flag = 1;
                        update_flag = 1;
                    }
                    data_show_row_list.Add(data_Show_temp);

                }
                catch (Exception er)
                {
                    lb_tm_status.Text = "timer1_Tick" + er.Message;
                    lb_tm_status.ForeColor = Color.Red;
                    debug_Frm.show_debug_datac("timer1_Tick" + er.Message,1);
                }
                // The error text is cleared after every record, so it stays visible only until the
                // next record is processed.
                lb_tm_status.Text = "";
            }
            tim_ms++;
            if (tim_ms >= SHOU_TIME)
            {
                tim_ms = 0;
                // A full repaint copies each list entry into the row with the same index, so after
                // one record is dropped every row shows the record that was one row below it.
                if (data_show_row_list.Count >= UtilParam.dgv_show_num)
                {
                    if (show_all_update_flag == 1)
                    {
                        show_all_update_flag = 0;
                        for (i_t = 0; i_t < data_show_row_list.Count; i_t++)
                        {
                            try
                            {
                                dgv_data_info.Rows[i_t].Cells[0].Value = data_show_row_list[i_t].id;
                                dgv_data_info.Rows[i_t].Cells[1].Value = data_show_row_list[i_t].time_s;
                                dgv_data_info.Rows[i_t].Cells[2].Value = data_show_row_list[i_t].chl;
                                dgv_data_info.Rows[i_t].Cells[3].Value = data_show_row_list[i_t].z_id;
                                dgv_data_info.Rows[i_t].Cells[4].Value = data_show_row_list[i_t].z_type;
                                dgv_data_info.Rows[i_t].Cells[5].Value = data_show_row_list[i_t].z_stype;
                                dgv_data_info.Rows[i_t].Cells[6].Value = data_show_row_list[i_t].can_type;
                                dgv_data_info.Rows[i_t].Cells[7].Value = data_show_row_list[i_t].direction;
                                dgv_data_info.Rows[i_t].Cells[8].Value = data_show_row_list[i_t].len;
                                dgv_data_info.Rows[i_t].Cells[9].Value = data_show_row_list[i_t].data_str;
                            }
                            catch (Exception er)
                            {
                            }
                        }
                    }
                }

                // Rates come from the last heartbeat, decoded by Usb_Data_process or
                // update_scroll_data.
                txt_tx_speed_can0.Text = "" + UtilParam.can0_send_rate;
                txt_rx_speed_can0.Text = "" + UtilParam.can0_recv_rate;
                txt_tx_speed_can1.Text = "" + UtilParam.can1_send_rate;
                txt_rx_speed_can1.Text = "" + UtilParam.can1_recv_rate;
                txt_tx_speed_can2.Text = "" + UtilParam.can2_send_rate;
                txt_rx_speed_can2.Text = "" + UtilParam.can2_recv_rate;
                txt_tx_speed_can3.Text = "" + UtilParam.can3_send_rate;
                txt_rx_speed_can3.Text = "" + UtilParam.can3_recv_rate;

                // In status_bus, bits 2 and 3 hold the CAN0 error code and bits 0 and 1 the CAN1
                // code. can2_3_status_bus uses the same layout for CAN2 and CAN3. For example,
                // 0x06 gives CAN0 code 1 and CAN1 code 2.
                if ((UtilParam.status_bus & 0x0c) != 0)
                {
                    UtilParam.can0_bus_status = 1;
                }
                else
                {
                    UtilParam.can0_bus_status = 0;
                    can0_sta = 0;
                    can0_status.Text = "";
                }
                if (UtilParam.can0_bus_status == 1)
                {
                    // While the error lasts, the message shows on even counts and blanks on odd
                    // counts. The entry for the status window is also added only on the even
                    // refreshes.
                    if (can0_sta % 2 == 0)
                    {
                        can0_status.Text = "";
                        can0_status.Text = "CAN0总线错误（错误码:" + ((UtilParam.status_bus >> 2) & 0x03) + "）";
                        can0_status.ForeColor = Color.Red;
                        if (UtilParam.can_status_show_en == 1)
                        {
                            if (status_All_Frm != null)
                            {
                                Status_All status_All_t = new Status_All();
                                status_All_t.times = Util.getTime();
                                status_All_t.chl = "CAN0";
                                status_All_t.err_type = "" + ((UtilParam.status_bus >> 2) & 0x03);
                                status_All_t.tx_err_cnt = UtilParam.can0_send_err_num;
                                status_All_t.rx_err_cnt = UtilParam.can0_recv_err_num;
                                status_All_Frm.add_dgv_autoup_err_cnt_t(status_All_t);
                            }
                        }
                    }
                    else
                    {
                        can0_status.Text = "";
                    }
                    can0_sta++;
                }

                if ((UtilParam.can2_3_status_bus & 0x0c) != 0)
                {
                    UtilParam.can2_bus_status = 1;
                }
                else
                {
                    UtilParam.can2_bus_status = 0;
                    can2_sta = 0;
                    can2_status.Text = "";
                }
                if (UtilParam.can2_bus_status == 1)
                {
                    if (can2_sta % 2 == 0)
                    {
                        can2_status.Text = "";
                        can2_status.Text = "CAN2总线错误（错误码:" + ((UtilParam.can2_3_status_bus >> 2) & 0x03) + "）";
                        can2_status.ForeColor = Color.Red;
                        if (UtilParam.can_status_show_en == 1)
                        {
                            if (status_All_Frm != null)
                            {
                                Status_All status_All_t = new Status_All();
                                status_All_t.times = Util.getTime();
                                status_All_t.chl = "CAN2";
                                status_All_t.err_type = "" + ((UtilParam.can2_3_status_bus >> 2) & 0x03);
                                status_All_t.tx_err_cnt = UtilParam.can2_send_err_num;
                                status_All_t.rx_err_cnt = UtilParam.can2_recv_err_num;
                                status_All_Frm.add_dgv_autoup_err_cnt_t(status_All_t);
                            }
                        }
                    }
                    else
                    {
                        can2_status.Text = "";
                    }
                    can2_sta++;
                }

                if ((UtilParam.status_bus & 0x03) != 0)
                {
                    UtilParam.can1_bus_status = 1;
                }
                else
                {
                    UtilParam.can1_bus_status = 0;
                    can1_sta = 0;
                    can1_status.Text = "";
                }
                if (UtilParam.can1_bus_status == 1)
                {
                    if (can1_sta % 2 == 0)
                    {
                        can1_status.Text = "";
                        can1_status.Text = "CAN1总线错误（错误码:" + ((UtilParam.status_bus) & 0x03) + "）";
                        can1_status.ForeColor = Color.Red;
                        if (UtilParam.can_status_show_en == 1)
                        {
                            if (status_All_Frm != null)
                            {
                                Status_All status_All_t = new Status_All();
                                status_All_t.times = Util.getTime();
                                status_All_t.chl = "CAN1";
                                status_All_t.err_type = "" + ((UtilParam.status_bus) & 0x03);
                                status_All_t.tx_err_cnt = UtilParam.can1_send_err_num;
                                status_All_t.rx_err_cnt = UtilParam.can1_recv_err_num;
                                status_All_Frm.add_dgv_autoup_err_cnt_t(status_All_t);
                            }
                        }
                    }
                    else
                    {
                        can1_status.Text = "";
                    }
                    can1_sta++;
                }

                if ((UtilParam.can2_3_status_bus & 0x03) != 0)
                {
                    UtilParam.can3_bus_status = 1;
                }
                else
                {
                    UtilParam.can3_bus_status = 0;
                    can3_sta = 0;
                    can3_status.Text = "";
                }
                if (UtilParam.can3_bus_status == 1)
                {
                    if (can3_sta % 2 == 0)
                    {
                        can3_status.Text = "";
                        can3_status.Text = "CAN3总线错误（错误码:" + ((UtilParam.can2_3_status_bus) & 0x03) + "）";
                        can3_status.ForeColor = Color.Red;
                        if (UtilParam.can_status_show_en == 1)
                        {
                            if (status_All_Frm != null)
                            {
                                Status_All status_All_t = new Status_All();
                                status_All_t.times = Util.getTime();
                                status_All_t.chl = "CAN3";
                                status_All_t.err_type = "" + ((UtilParam.can2_3_status_bus) & 0x03);
                                status_All_t.tx_err_cnt = UtilParam.can3_send_err_num;
                                status_All_t.rx_err_cnt = UtilParam.can3_recv_err_num;
                                status_All_Frm.add_dgv_autoup_err_cnt_t(status_All_t);
                            }
                        }
                    }
                    else
                    {
                        can3_status.Text = "";
                    }
                    can3_sta++;
                }

                // While the status window is enabled, the error counters for all four channels are
                // sent to it on every periodic refresh.
                if (UtilParam.can_status_show_en == 1)
                {
                    if (status_All_Frm != null)
                    {
                        Status_All status_All_t = new Status_All();
                        status_All_t.can0_err_rx_cnt = UtilParam.can0_recv_err_num;
                        status_All_t.can0_err_tx_cnt = UtilParam.can0_send_err_num;
                        status_All_t.can1_err_rx_cnt = UtilParam.can1_recv_err_num;
                        status_All_t.can1_err_tx_cnt = UtilParam.can1_send_err_num;
                        status_All_t.can2_err_rx_cnt = UtilParam.can2_recv_err_num;
                        status_All_t.can2_err_tx_cnt = UtilParam.can2_send_err_num;
                        status_All_t.can3_err_rx_cnt = UtilParam.can3_recv_err_num;
                        status_All_t.can3_err_tx_cnt = UtilParam.can3_send_err_num;
                        status_All_Frm.set_status(status_All_t);

                    }

                }

                // The receive thread resets this counter whenever bytes arrive. The limit is 1000
                // divided by the full-refresh time, times 3, in integer steps. With 250 ms that
                // gives 12 refreshes, about three seconds without data.
                UtilParam.usb_heart_counter++;
                if (UtilParam.is_lcon_use == 1)
                {
                    // The device counts as offline only if some channel is marked as firing. The
                    // port is then reopened and the configuration rewritten through con_ser_c on
                    // this UI thread.
                    if ((UtilParam.usb_heart_counter >= USB_HEART_TIME_MAX) &&
                        ((UtilParam.is_firing_can0 == 1) ||
                         (UtilParam.is_firing_can1 == 1) ||
                          (UtilParam.is_firing_can2 == 1) ||
                        (UtilParam.is_firing_can3 == 1)
                        ))
                    {
                        lb_office_status.Text = "USB设备离线,代码：00";
                        lb_office_status.ForeColor = Color.Red;
                        UtilParam.usb_heart_counter = 0;
                        UtilParam.usb_off_flag = 1;
                        usb_is_show++;
                        if (usb_is_show % 2 == 0)
                        {
                            lb_office_status.Text = "";
                            if (usb_is_show == 10000000)
                            {
                                usb_is_show = 0;
                            }
                        }

                        con_ser_c(UtilParam.cur_uart);
                    }
                    try
                    {
                        // A port that is closed while a channel is marked as firing gets the same
                        // flashing message and a reconnect on every periodic refresh until it
                        // reopens.
                        if ((serial_ == null) &&
                        ((UtilParam.is_firing_can0 == 1) ||
                         (UtilParam.is_firing_can1 == 1) ||
                          (UtilParam.is_firing_can1 == 2) ||
                        (UtilParam.is_firing_can1 == 3)))
                        {
                            lb_office_status.Text = "USB设备离线,代码：01";
                            lb_office_status.ForeColor = Color.Red;
                            usb_is_show++;
                            if (usb_is_show % 2 == 0)
                            {
                                lb_office_status.Text = "";
                                if (usb_is_show == 10000000)
                                {
                                    usb_is_show = 0;
                                }
                            }
                            con_ser_c(UtilParam.cur_uart);
                        }
                        else if (!serial_.IsOpen
                        && ((UtilParam.is_firing_can0 == 1) ||
                         (UtilParam.is_firing_can1 == 1) ||
                          (UtilParam.is_firing_can2 == 1) ||
                        (UtilParam.is_firing_can3 == 1)
                        ))
                        {
                            lb_office_status.Text = "USB设备离线,代码：01";
                            lb_office_status.ForeColor = Color.Red;
                            usb_is_show++;
                            if (usb_is_show % 2 == 0)
                            {
                                lb_office_status.Text = "";
                                if (usb_is_show == 10000000)
                                {
                                    usb_is_show = 0;
                                }
                            }
                            con_ser_c(UtilParam.cur_uart);
                        }
                        else
                        {
                            if ((lb_office_status.Text.Equals("")) && (serial_.IsOpen))
                            {
                                lb_office_status.Text = "";
                            }
                        }
                    }
                    catch (Exception e2)
                    {

                    }
                }
                else
                {
                    // With reconnect off and the port closed, the tick ends here, so the
                    // auto-scroll below is skipped.
                    if (!serial_.IsOpen)
                    {
                        return;
                    }
                    lb_office_status.Text = "";
                }

            }


            // Scrolls only when new rows were appended since the last scroll. With 200 rows shown
            // and room for 14, the first displayed row becomes 186, so the newest rows sit at the
            // bottom.
            if (last_id_show != re_cnt_show)
            {
                last_id_show = re_cnt_show;
                if (is_auto_scroll == true)
                {
                    shown_row_cnt = data_show_row_list.Count;
                    if (shown_row_cnt > 0)
                    {
                        if (shown_row_cnt <= UtilParam.show_row_size)
                        {
                            dgv_data_info.FirstDisplayedScrollingRowIndex = 0;
                        }
                        else if (shown_row_cnt > UtilParam.show_row_size)
                        {
                            dgv_data_info.FirstDisplayedScrollingRowIndex = shown_row_cnt - UtilParam.show_row_size;
                        }
                        else
                        {
                            dgv_data_info.FirstDisplayedScrollingRowIndex = shown_row_cnt - 1;
                        }
                    }
                }
            }
        }

        private void btn_test_Click(object sender, EventArgs e)
        {
            // The debug window was created with the form, so showing it keeps earlier debug lines.
            debug_Frm.Show();
        }
        public void open_rev()
        {
            // Clears the status line at the bottom of the window.
            lb_status.Text = "";
        }

        public void close_rev()
        {
            try
            {
            }
            catch (Exception er)
            {

            }
        }

        /// <summary>
        /// Stops and saves the send windows, writes the settings text file and the hex
        /// configuration file, stops real-time saving, sends reset model 0 to the device, and kills
        /// the process. Because of the kill, nothing registered to run after FormClosing gets the
        /// chance to run.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (send_Data_Frm != null)
            {
                send_Data_Frm.stop_m();
                Util.delayMs(30);
                send_Data_Frm.save_t();
            }
            if (send_Group_Frm != null)
            {
                send_Group_Frm.save_t();
                Util.delayMs(30);
                send_Group_Frm.save_t();
            }
            String Group_Send_Data_temp = "";
            // Group entries are written in the format the constructor parses: eight comma-ended
            // fields, then '-'. Writing stops at the first empty slot.
            for (int i = 0; i < Group_Send.group_Send_Datas.Length; i++)
            {
                if (Group_Send.group_Send_Datas[i] == null)
                {
                    break;
                }
                Group_Send_Data_temp += Group_Send.group_Send_Datas[i].delay_time + ",";
                Group_Send_Data_temp += Group_Send.group_Send_Datas[i].id_hex + ",";
                Group_Send_Data_temp += Group_Send.group_Send_Datas[i].tx_ft + ",";
                Group_Send_Data_temp += Group_Send.group_Send_Datas[i].tx_ff + ",";
                Group_Send_Data_temp += Group_Send.group_Send_Datas[i].data_hex + ",";
                Group_Send_Data_temp += Group_Send.group_Send_Datas[i].dlc + ",";
                Group_Send_Data_temp += Group_Send.group_Send_Datas[i].can_type + ",";
                Group_Send_Data_temp += Group_Send.group_Send_Datas[i].brs + ",";
                Group_Send_Data_temp += "-";
            }
            try
            {
                // Lines are joined with '\n', and each key comes before its first colon, which is
                // how the constructor splits them when it reads the file back.
                String set_text = "export_folder_url:" + UtilParam.export_folder_url +
               "\nlang_user:" + UtilParam.lang_user+
               "\nshow_id_f:" + ShowDgvSet.show_id_f +
               "\nchl:" + Send_Data_E_all.chl +
                "\ntype:" + Send_Data_E_all.type +
                 "\nstype:" + Send_Data_E_all.stype +
                  "\ncan_type:" + Send_Data_E_all.can_type +
                  "\nid_hex:" + Send_Data_E_all.id_hex +
                  "\ndata_hex:" + Send_Data_E_all.data_hex +
                  "\nsend_qty:" + Send_Data_E_all.send_qty +
                  "\ncycle:" + Send_Data_E_all.cycle +
                  "\nid_increment:" + Send_Data_E_all.id_increment.ToString() +
                  "\ndata_increment:" + Send_Data_E_all.data_increment.ToString() +
                  "\nbrs:" + Send_Data_E_all.brs +
                  "\nsend_type:" + Send_Data_E_all.send_type +
                  "\nsend_dlc:" + Send_Data_E_all.send_dlc +



                  "\ngroup_chl:" + Send_Data_E_group_all.chl +
                "\ngroup_type:" + Send_Data_E_group_all.type +
                 "\ngroup_stype:" + Send_Data_E_group_all.stype +
                  "\ngroup_can_type:" + Send_Data_E_group_all.can_type +
                  "\ngroup_id_hex:" + Send_Data_E_group_all.id_hex +
                  "\ngroup_data_hex:" + Send_Data_E_group_all.data_hex +
                  "\ngroup_send_qty:" + Send_Data_E_group_all.send_qty +
                  "\ngroup_cycle:" + Send_Data_E_group_all.cycle +
                  "\ngroup_brs:" + Send_Data_E_group_all.brs +
                    "\ngroup_send_type:" + Send_Data_E_group_all.send_type +
                    "\ngroup_send_dlc:" + Send_Data_E_group_all.send_dlc +

                    "\ndgv_show_num:" + UtilParam.dgv_show_num +

                    "\nCOMBINE_ID_IS:" + UtilParam.COMBINE_ID_IS.ToString() +
                     "\nis_lcon_use:" + UtilParam.is_lcon_use +
               "\ngroup_param_all:" + Group_Send_Data_temp +
               "\nreal_time_addr:" + UtilParam.real_time_addr;
                if (!Directory.Exists("C:\\dalvavik"))
                {
                    Directory.CreateDirectory("C:\\dalvavik");
                }
                if (!System.IO.File.Exists("C:\\dalvavik\\can_set_usbby4.txt"))
                {
                    // FileMode.Create truncates an existing file, so each close replaces the whole
                    // settings file.
                    FileStream fs = new FileStream("C:\\dalvavik\\can_set_usbby4.txt", FileMode.Create, FileAccess.Write);//创建写入文件  
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write(set_text);
                    sw.Close();
                    fs.Flush();
                    fs.Close();
                }
                else
                {
                    FileStream fs = new FileStream("C:\\dalvavik\\can_set_usbby4.txt", FileMode.Create, FileAccess.Write);//创建写入文件  
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(set_text);
                    sw.Close();
                    fs.Close();
                }

            }
            catch (Exception er)
            {
            }
            finally
            {

            }
            try
            {
                // 存本地配置：连接后其通道与 dEV_S 的是同一对象，未连接时仍是启动时读入的，不被默认值覆盖
                byte[] b = dEV_S_local.dEV_CFG_UNION.para.Serialize();
                String res = FormatConvert.ByteToHexStr(b, b.Length);
                String dirPath = "C:\\dalvavik";
                if (!System.IO.File.Exists(dirPath + "\\can_set_usbby4.dc"))
                {
                    FileStream fs = new FileStream(dirPath + "\\can_set_usbby4.dc", FileMode.Create, FileAccess.Write);//创建写入文件  
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write(res);
                    fs.Flush();
                    sw.Close();
                    fs.Close();
                }
                else
                {
                    FileStream fs = new FileStream(dirPath + "\\can_set_usbby4.dc", FileMode.Create, FileAccess.Write);//创建写入文件  
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(res);
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception er)
            {
                System.Console.Write(er.Message);
            }

            // Real-time saving is stopped as unticking does, so the CSV writer is flushed and
            // closed before the process is killed.
            cb_rtime_save_file.Checked = false;
            if (serial_ != null)
            {
                // Sends reset model 0, setting all five flag bytes, before the process is killed.
                reset_c(0);
            }
            // Thread_usb_recv and write_data_t loop forever, and usb_recv_t is not a background
            // thread, so the process is killed to make it exit. FormClosed is normally never
            // reached.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reached only if FormClosing returned without killing the process.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Aborting a thread that was never started throws, and the empty catch ignores it, so
            // the buffer is cleared either way.
            try
            {
                threadss.Abort();
            }
            catch (Exception er)
            {

            }
            ringBufferC.Clear();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 实时保存按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_real_time_Click(object sender, EventArgs e)
        {
            // Called by the real-time checkbox when it is ticked. On OK it stores the folder,
            // opens a new CSV with a header, starts a background write_t thread, and sets
            // is_rtime_use last, so records are only queued once the writer exists. On cancel the
            // current file is overwritten with a single empty line and the box is unticked, which
            // runs its handler again.
            try
            {
                //路径文件夹选择
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = UtilParam.real_time_addr;
                folderBrowserDialog.Description = "请选择保存所在文件夹";
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // An empty choice unticks the box, which raises its handler to stop saving.
                    if (string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
                    {
                        cb_rtime_save_file.Checked = false;
                        MessageBox.Show(this, "文件夹路径不能为空", "提示");
                        return;
                    }
                    UtilParam.real_time_addr = folderBrowserDialog.SelectedPath;
                    string title_show = "序号,时间标识,源通道,帧ID,帧类型,帧格式,CAN类型,方向,长度,数据";
                    real_file_url = UtilParam.real_time_addr + Path.DirectorySeparatorChar + "export_file" + Util.getTimeFile() + "_" + (cnt_file_save_create++) + ".csv";
                    fs = new FileStream(real_file_url, FileMode.Create, FileAccess.Write);//创建写入文件  
                    real_file_sw = new StreamWriter(fs);

                    real_file_sw.WriteLine(title_show);
                    sava_row = 1;
                    // An earlier writer thread is aborted before a new one starts, so only one
                    // thread takes records from ringBuffer_C_List.
                    if (write_t != null)
                    {
                        write_t.Abort();
                    }
                    write_t = new Thread(write_data_t);
                    write_t.IsBackground = true;
                    write_t.Start();
                    UtilParam.is_rtime_use = true;
                }
                else
                {
                    if (real_file_sw != null)
                    {
                        real_file_sw.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    //清空当前文件
                    fs = new FileStream(real_file_url, FileMode.Create, FileAccess.Write);//创建写入文件  
                    real_file_sw = new StreamWriter(fs);
                    real_file_sw.WriteLine("");
                    real_file_sw.Close();
                    fs.Close();
                    cb_rtime_save_file.Checked = false;
                }
            }
            catch (Exception es)
            {
                cb_rtime_save_file.Checked = false;
            }
        }

        private void WriteLog(String Log)
        {
            // Opens the current real-time file separately in append mode for each call, and the
            // using block closes it.
            using (StreamWriter sw = File.AppendText(real_file_url))
            {
                sw.WriteLine(Log);
                sw.Close();
            }
        }

        /// <summary>
        /// Loops forever without sleeping and writes one queued record per pass. The thread ends
        /// only when aborted, which happens when saving stops or a new folder is chosen.
        /// </summary>
        public void write_data_t()
        {
            Data_show K;
            int lad_len = 1500;
            int lad_len_c = 0;
            while (true)
            {
                try
                {
                    if (!ringBuffer_C_List.IsEmpty())
                    {
                        writeCsvRTimeData(ringBuffer_C_List.Dequeue());

                    }
                }
                catch (Exception) { }

            }
        }

        public void cancel_gorup_send()
        {
            // Changing Checked in code raises CheckedChanged, whose handler is empty, and not
            // Click, so the group window is not hidden here.
            this.cb_group_send.Checked = false;
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 实时保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_rtime_save_file_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking opens the folder dialog through btn_save_real_time_Click. Unticking stops
            // the writer thread, stops producers from queuing through is_rtime_use, and closes the
            // file so it can be opened elsewhere.
            if (cb_rtime_save_file.Checked == true)
            {
                btn_save_real_time_Click(null, null);
            }
            else
            {
                if (write_t != null)
                {
                    write_t.Abort();
                }
                UtilParam.is_rtime_use = false;
                if (real_file_sw != null)
                {
                    real_file_sw.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        private void tsm_about_Click(object sender, EventArgs e)
        {

            // Modal, so the main window waits until the About window closes.
            About_frm about_Frm = new About_frm();
            about_Frm.ShowDialog();
        }

        private void label8_MouseEnter(object sender, EventArgs e)
        {
            // Shows the warning tooltip at the label that raised the event, so sender must be a
            // Label.
            tt_tmit.Show("实时保存将锁定当前保存文件，需查看时请取消实时保存！", (Label)sender);

        }

        private void Form1_MinimumSizeChanged(object sender, EventArgs e)
        {

        }

        private void Form1_Deactivate_1(object sender, EventArgs e)
        {

        }

        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            // The layout is recalculated only once a drag resize ends, not during it.
            resize_by(sender, e);
        }

        private void cmb_chl_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The filter indexes are static and read by timer1_Tick, so a change applies to
            // records dequeued from the next tick on, not to rows already shown.
            FilterByDgv.chl_filter = cmb_chl_filter.SelectedIndex;

        }

        private void txt_id_filter_TextChanged(object sender, EventArgs e)
        {
            // An empty text turns the ID filter off. Any other text must appear somewhere in the
            // hex ID text.
            FilterByDgv.id_filter = txt_id_filter.Text;
        }

        private void cmb_tx_ft_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterByDgv.tx_ft_filter = cmb_tx_ft_filter.SelectedIndex;
        }

        private void cmb_tx_ff_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterByDgv.tx_ff_filter = cmb_tx_ff_filter.SelectedIndex;
        }

        private void cmb_can_type_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterByDgv.can_type_filter = cmb_can_type_filter.SelectedIndex;
        }

        private void cmb_direct_filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterByDgv.direct_filter = cmb_direct_filter.SelectedIndex;
        }

        private void txt_dlc_filter_TextChanged(object sender, EventArgs e)
        {
            if (txt_dlc_filter.Text.Trim().Equals(""))
            {
                FilterByDgv.dlc_filter = 0;
            }
            else
            {
                // An empty box turns the length filter off, and so does text that is no whole
                // number (pasted).
                int.TryParse(txt_dlc_filter.Text, out FilterByDgv.dlc_filter);
            }

        }

        private void txt_dlc_filter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is left to Util.Uint32_textBox_KeyPress. Pasted text is still handled
            // by the TextChanged parse.
            Util.Uint32_textBox_KeyPress(sender, e);
        }

        private void txt_data_search_TextChanged(object sender, EventArgs e)
        {
            // An empty search turns this filter off.
            FilterByDgv.data_search = txt_data_search.Text;
        }

        private void Form1_ResizeBegin(object sender, EventArgs e)
        {

        }

        private void cb_group_send_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses Click, so it reacts only to the user, and Checked has already toggled by the time
        /// it runs. Ticking opens or brings up the group window, closes the single-send window and
        /// clears send_start, so only the group sender is driven. Unticking only hides the window.
        /// When the connection flag is unset, the box is unticked first, and the handler runs again
        /// if the port is open.
        /// </summary>
        private void cb_group_send_Click(object sender, EventArgs e)
        {
            if (UtilParam.is_con_serial)
            {
                if (cb_group_send.Checked == true)
                {
                    if (send_Group_Frm == null)
                    {
                        send_Group_Frm = new Send_group_Frm(this);

                        send_Group_Frm.Show();
                    }
                    else
                    {
                        if (send_Group_Frm.IsDisposed)
                        {
                            send_Group_Frm = new Send_group_Frm(this);
                            send_Group_Frm.Show();
                        }
                        else
                        {
                            send_Group_Frm.Hide();
                            send_Group_Frm.Show();
                        }
                    }
                    if (send_Data_Frm != null)
                    {
                        send_Data_Frm.Close();
                    }
                    UtilParam.send_start = 0;
                }
                else
                {

                    if (send_Group_Frm != null)
                    {
                        send_Group_Frm.Hide();
                    }
                }

            }
            else
            {
                cb_group_send.Checked = false;
                if (!serial_.IsOpen)
                {
                    MessageBox.Show("请先连接设备!");
                    return;
                }
                UtilParam.is_con_serial = true;
                cb_group_send_Click(null, null);
            }
        }

        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key as handled, so typing does nothing in any combo box wired to this
            // handler.
            e.Handled = true;
        }
        public void rebuild_dgv_rows()
        {

            // Rows must be rebuilt before clearDGV, since it writes to rows up to the current
            // dgv_show_num.
            dgv_data_info.Rows.Clear();
            add_dgv_default_row();
            clearDGV();
        }
        private void cb_combine_id_CheckedChanged(object sender, EventArgs e)
        {
            // timer1_Tick reads this flag for every record, so merging starts or stops with the
            // next record. Rows already shown are not merged afterwards.
            if (cb_combine_id.Checked)
            {
                UtilParam.COMBINE_ID_IS = true;
            }
            else
            {
                UtilParam.COMBINE_ID_IS = false;
            }
        }

        private void cb_pause_show_CheckedChanged(object sender, EventArgs e)
        {
            // While paused, the timer discards records instead of keeping them.
            if (cb_pause_show.Checked)
            {
                UtilParam.PAUSE_SHOW_IS = true;
            }
            else
            {
                UtilParam.PAUSE_SHOW_IS = false;
            }
        }

        private void btn_show_status_all_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens or brings up the bus status window and sets can_status_show_en, which
                // makes the timer send error entries and counters to it. It reconnects the flag
                // and runs again in the same way as btn_send_data_Click.
                if (UtilParam.is_con_serial)
                {
                    if ((status_All_Frm == null) || status_All_Frm.IsDisposed)
                    {
                        status_All_Frm = new Status_All_Frm(this);
                        status_All_Frm.Show();
                    }
                    else
                    {
                        status_All_Frm.Hide();
                        status_All_Frm.Show();
                    }
                    UtilParam.can_status_show_en = 1;
                }
                else
                {
                    if (!serial_.IsOpen)
                    {
                        MessageBox.Show("请先连接设备!");
                        return;
                    }
                    UtilParam.is_con_serial = true;
                    btn_show_status_all_Click(null, null);
                }
            }
            catch (Exception er)
            {

            }
        }

        private void lb_can_repeater_dir_Click(object sender, EventArgs e)
        {
            // An empty label means no repeater direction has been set through
            // write_can_repeater_dir, so nothing opens.
            if (!lb_can_repeater_dir.Text.Equals(""))
            {
                Can_repeater_dir_frm can_Repeater_Dir_Frm = new Can_repeater_dir_frm(this);
                can_Repeater_Dir_Frm.ShowDialog();
            }
        }

        private void cb_l_conn_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void tsl_l_conn_Click(object sender, EventArgs e)
        {
            // Toggles reconnect-on-drop and shows a check mark in the menu text when it is on. The
            // value is saved on close.
            if (UtilParam.is_lcon_use == 1)
            {
                UtilParam.is_lcon_use = 0;
                tsl_l_conn.Text = "掉线重连";
            }
            else
            {
                UtilParam.is_lcon_use = 1;
                tsl_l_conn.Text = "✔掉线重连";
            }
        }
        /// <summary>
        /// Counts clicks on the small panel. Every 30th click toggles the hidden test text box and
        /// starts the count again.
        /// </summary>
        int sel_show_click_cnt = 0;
        private void p_sel_show_t_Click(object sender, EventArgs e)
        {
            sel_show_click_cnt++;
            if (sel_show_click_cnt == 30)
            {
                txt_test_temp.Visible = !(txt_test_temp.Visible);
                sel_show_click_cnt = 0;
            }
        }

        private void tsm_url_website_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the fixed site address through open_url, and shows a message if starting
                // the browser fails.
                open_url("https://www.vendor-site.example/");
            }
            catch (Exception er)
            {
                MessageBox.Show("打开失败");
            }
        }

        private void tsm_use_manaul_Click(object sender, EventArgs e)
        {
            try
            {
                open_url("http://203.0.113.10/download/user/ZALDETEC/UCANFD/MANUAL");
            }
            catch (Exception er)
            {
                MessageBox.Show("打开失败");
            }
        }

        /// <summary>
        /// 用浏览器打开网址；Mono 在 Linux 上打不开网址（Process.Start 抛 Win32Exception），改交给 xdg-open
        /// </summary>
        private void open_url(String url)
        {
            // Process.Start with a web address opens it in the default browser where the platform
            // supports that.
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                System.Diagnostics.Process.Start("xdg-open", url);
            }
        }

        private void tsm_spe_manual_Click(object sender, EventArgs e)
        {
            // Shows the folder the program was started from, both in the debug output and in a
            // message box.
            String exeDir = Application.StartupPath;
            Debug.Print(exeDir);
            MessageBox.Show(exeDir);
        }

        private void cmb_chl_filter_Click(object sender, EventArgs e)
        {
            // Opens the drop-down list on any click, not only on the arrow.
            cmb_chl_filter.DroppedDown = true;
        }

        private void cmb_tx_ft_filter_Click(object sender, EventArgs e)
        {
            cmb_tx_ft_filter.DroppedDown = true;
        }

        private void cmb_tx_ff_filter_Click(object sender, EventArgs e)
        {
            cmb_tx_ff_filter.DroppedDown = true;
        }

        private void cmb_can_type_filter_Click(object sender, EventArgs e)
        {
            cmb_can_type_filter.DroppedDown = true;
        }

        private void cmb_direct_filter_Click(object sender, EventArgs e)
        {
            cmb_direct_filter.DroppedDown = true;
        }
    }
}
