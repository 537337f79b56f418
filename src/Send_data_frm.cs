/*
 * Lets the user set up one CAN or CANFD frame, packs it into a byte frame, and paces repeated
 * transmission of that frame to the device through the parent Form1. The constructor restores the
 * last settings from the static Send_Data_E_all. btn_send_Click validates the inputs, builds
 * send.frame once with send_frame_process, and sets is_run and UtilParam.send_start. The public
 * usb_One_ch_send_data1 and usb_send_data1 methods each do one pacing step per call: they batch
 * copies of send.frame into send_buff and pass the batch to form1.send_data. Progress is shared
 * through UtilParam counters and flags, and these methods end the run themselves once the
 * requested count is reached. Closing the form writes the settings back with save_t.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Usb_can.can_py;

namespace Usb_can
{
    public partial class Send_data_frm : Form
    {
        private System.Threading.Thread thread_send;
        private System.Threading.Thread threadss_tx;

        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Points at send.frame itself, not a copy, so it always matches the frame built by the
        /// latest send_frame_process.
        /// </summary>
        private byte[] send_temp = null;
        private System.Windows.Forms.GroupBox gb_t;
        private System.Windows.Forms.ComboBox cmb_tx_ft;
        private System.Windows.Forms.Label lb_type;
        private System.Windows.Forms.TextBox txt_int_tm;
        private System.Windows.Forms.TextBox txt_send_cnt;
        private System.Windows.Forms.TextBox txt_send_data;
        private System.Windows.Forms.TextBox txt_send_id;
        private System.Windows.Forms.ComboBox cmb_tx_ff;
        private System.Windows.Forms.Label lb_style;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cb_data_increment;
        private System.Windows.Forms.CheckBox cb_id_increment;
        private System.Windows.Forms.Button btn_send;
        private System.Windows.Forms.ComboBox txt_chl;//通道
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel p_t;
        private System.Windows.Forms.ComboBox cmb_can_type;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_send_type;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.ComboBox cmb_dlc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_brs;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_send_cnt_c;
        private System.Windows.Forms.Button btn_clear_cnt;
        private System.Windows.Forms.Timer timer_cnt;
        private System.Windows.Forms.Button btn_stop;

        /// <summary>
        /// The parent window, set by the constructor. Every frame display, the receive-queue check
        /// and the actual USB write go through it.
        /// </summary>
        private Form1 form1 = null;

        public int is_run = 0;//0停止，1发送中
        private int is_stop = 0;
        private int int_tm_i = 0;
        /// <summary>
        /// Holds the frame bytes built once per start; the send methods resend these same bytes on
        /// every call.
        /// </summary>
        private Usb_can.entity.Send_Data_E send = new Usb_can.entity.Send_Data_E();//发送数据实体
        /// <summary>
        /// Last observed wall-clock millisecond and the number of changes seen since the last fire;
        /// state for Is_Send_Time.
        /// </summary>
        private int last_ms = 0;
        private int ms_counter = 0;
        private int last_ms_temp = 0;
        private int ms_counter_temp = 0;
        /// <summary>
        /// Frames allowed in the current batch. It persists between calls, so a call whose branches
        /// set nothing reuses the previous value.
        /// </summary>
        private int send_num_max_per_time = 10;
        private int send_total_len=0;
        /// <summary>
        /// Batch buffer passed to form1.send_data; frames are packed back to back from index 0 on
        /// every call.
        /// </summary>
        private byte[] send_buff = new byte[7200];
        private int send_counter=0;
        private byte usb_buff_full = 0;

        private int cnt_0 = 0;
        private int cnt_1 = 0;
        private int cnt_2 = 0;
        private int cnt_3 = 0; 
        private int cnt_4 = 0;
        private int cnt_5 = 0;
        private int cnt_6 = 0;

        private int group_index = 0;
       
        private byte buf_status = 0;
        private byte one_ch_send_flag = 0;
        private byte status_all_bus = 0;


        /// <summary>
        /// The form is positioned relative to the parent's centre: f_x and f_y are the rounded-up
        /// centre point of form1, offset by this form's size. Example: parent at (100,100) sized
        /// 1000x600 gives centre (600,400).
        /// </summary>
        public Send_data_frm(Form1 form1_c)
        {
            InitializeComponent();
            this.form1 = form1_c;//父窗口传过来
            int f_x = (int)(Math.Ceiling((form1.Location.X + (form1.Width) / 2.0)));
            int f_y = (int)(Math.Ceiling(form1.Location.Y + ((form1.Height) / 2.0)));
            StartPosition = FormStartPosition.Manual;
            Location = new Point(f_x - this.Width +200, f_y - this.Height + 180);

            // With one channel, the designer's list stays but is locked to CAN0. With two or four
            // channels the list is rebuilt as CAN0..CANn-1. Any other count keeps the designer's
            // two entries.
            if(UtilParam.can_qty == 1)
            {
                txt_chl.SelectedIndex = 0;
                txt_chl.Enabled = false;
            }
            else if(UtilParam.can_qty == 2)
            {
                IList<string> lst = new List<string>();
                for (int i = 0; i < 2; i++)
                {
                    lst.Add("CAN" + i);
                }
                txt_chl.DataSource = lst;
                txt_chl.SelectedIndex = 0;
                txt_chl.Enabled = true;
            }
            else if (UtilParam.can_qty == 4)
            {
                IList<string> lst = new List<string>();
                for (int i = 0; i < 4; i++)
                {
                    lst.Add("CAN" + i);
                }
                txt_chl.DataSource = lst;
                txt_chl.SelectedIndex = 0;
                txt_chl.Enabled = true;
            }

            // A saved channel from a device with more channels is reset to 0 so SelectedIndex
            // stays in range. Example: saved chl 3 with can_qty 2 becomes 0.
            if( entity.Send_Data_E_all.chl>=UtilParam.can_qty)
            {
                entity.Send_Data_E_all.chl = 0;
            }
            
            txt_chl.SelectedIndex = entity.Send_Data_E_all.chl;
            cmb_can_type.SelectedIndex = entity.Send_Data_E_all.can_type;
            cmb_tx_ft.SelectedIndex = entity.Send_Data_E_all.type;
            cmb_tx_ff.SelectedIndex = entity.Send_Data_E_all.stype;
            txt_send_id.Text = entity.Send_Data_E_all.id_hex;
            txt_send_data.Text = entity.Send_Data_E_all.data_hex;
            txt_send_cnt.Text = entity.Send_Data_E_all.send_qty.ToString();
            txt_int_tm.Text = entity.Send_Data_E_all.cycle.ToString();
            cb_id_increment.Checked = entity.Send_Data_E_all.id_increment;
            cb_data_increment.Checked = entity.Send_Data_E_all.data_increment;
            cmb_brs.SelectedIndex = entity.Send_Data_E_all.brs;
            cmb_send_type.SelectedIndex = entity.Send_Data_E_all.send_type;

            // These calls run after the saved indices are applied, so the DLC list and the
            // BRS/frame-type enabling follow the restored protocol rather than the designer
            // defaults.
            if (UtilParam.is_canfd == 1)
            {
                cmb_can_type.Enabled = true;
            }
            else
            {
                cmb_can_type.SelectedIndex = 0;
                cmb_can_type.Enabled = false;
            }
            cmb_tx_ff_SelectedIndexChanged(null, null);
            cmb_can_type_SelectedIndexChanged(null, null);

            // The saved send_dlc is the value finally shown. It is set after
            // cmb_can_type_SelectedIndexChanged has replaced the DLC list.
            cmb_dlc.Text = "8";
            cmb_dlc.Text = "" + Usb_can.entity.Send_Data_E_all.send_dlc;
        }
        /// <summary>
        /// Returns the selected channel index, which send_frame_process also encodes into the
        /// frame.
        /// </summary>
        public int sel_can_chl_cur()
        {
            return txt_chl.SelectedIndex;
        }
        private void btn_send_Click(object sender, EventArgs e)
        {
            // is_run 0 starts a run. Any other value takes the else branch, which stops without
            // touching btn_stop.
            if (is_run == 0)
            {
                // Each channel index is checked against its own enable flag in the device
                // configuration; sending is refused unless that flag is 1.
                if (txt_chl.SelectedIndex == 0)
                {
                    if (Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no != 1)
                    {
                        MessageBox.Show("CAN0未启动！");
                        return;
                    }
                }
                if (txt_chl.SelectedIndex == 1)
                {
                    if (Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no != 1)
                    {
                        MessageBox.Show("CAN1未启动！");
                        return;
                    }
                }
                if (txt_chl.SelectedIndex == 2)
                {
                    if (Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no != 1)
                    {
                        MessageBox.Show("CAN2未启动！");
                        return;
                    }
                }
                if (txt_chl.SelectedIndex == 3)
                {
                    if (Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no != 1)
                    {
                        MessageBox.Show("CAN3未启动！");
                        return;
                    }
                }
                if (txt_send_cnt.Text.Equals(""))
                {
                    UtilParam.SEND_CNT_TOTAL = 0;
                    return;
                }
                if (txt_send_cnt.Text.Equals(""))
                {
                    UtilParam.SEND_CNT_TOTAL = 0;
                    return;
                }
                // An empty data box is filled with "0" and the click ends there, so the user must
                // press send again.
                if (txt_send_data.Text.Equals(""))
                {
                    txt_send_data.Text = "0";
                    return;
                }
                if (!Util.IsHexString(txt_send_data.Text.Replace(" ", "")))
                {
                    txt_send_data.Select();
                    MessageBox.Show("数据输入违法！");
                    return;
                }
                if (txt_send_id.Text.Equals(""))
                {
                    MessageBox.Show("ID ERR");
                    return;
                }
                // Send count rules: exactly "-1" means send without limit (SEND_CNT_TOTAL 0,
                // is_continue_send 1). Any other text containing '-' is rejected. Anything else is
                // parsed as the total, so "0" sends nothing and ends the run on the first send
                // call.
                UtilParam.is_continue_send = 0;
                UInt64 send_cnt = 0;
                if (txt_send_cnt.Text.IndexOf("-") > -1)
                {
                    if (txt_send_cnt.Text.Equals("-1"))
                    {
                        send_cnt = 0;
                        UtilParam.is_continue_send = 1;
                    }
                    else
                    {
                        txt_send_cnt.Select();
                        MessageBox.Show("数据输入错误！");
                        return;
                    }
                }
                else
                {
                    send_cnt = Convert.ToUInt64(txt_send_cnt.Text);
                }

                UtilParam.SEND_CNT_TOTAL = send_cnt;

                // A period of 0 (or an empty box) means no timer: the send methods pace by device
                // buffer level instead.
                int_tm_i = txt_int_tm.Text.Equals("") ? 0 : Convert.ToInt32(txt_int_tm.Text); //发送周期从此处获取

                if (cb_id_increment.Checked)
                {
                    UtilParam.id_is_auto_increment = true;
                }
                else
                {
                    UtilParam.id_is_auto_increment = false;
                }

                if (cb_data_increment.Checked)
                {
                    UtilParam.data_is_auto_increment = true;
                }
                else
                {
                    UtilParam.data_is_auto_increment = false;
                }

                // Increment counters start from zero on every run.
                UtilParam.data_increment = 0;
                UtilParam.can_id_increment = 0;

                UtilParam.send_group_enable_flag = 0;

                // The frame is built once here, before send_start is raised, so the send methods
                // never see a half-built frame for this run.
                send_frame_process();

                // SEND_CNT counts frames of this run only and is compared against SEND_CNT_TOTAL.
                // SEND_CNT_SHOW is the separate, user-clearable display counter.
                UtilParam.SEND_CNT = 0;
                this.is_run = 1;
                UtilParam.send_start = 1;
                set_use_status(false);

                btn_send.Enabled = false;
                btn_stop.Enabled = true;
            }
            else
            {
                // The stop path also sets is_stop, which stop_m does not.
                is_run = 0;
                is_stop = 1;
                btn_send.Text = "发送";
                btn_send.BackColor = Color.Gainsboro;
                set_use_status(true);
            }
        }
        /// <summary>
        /// true unlocks every input for editing; false locks them while a run is active. The
        /// protocol rules below are applied after the bulk enable, so they override it.
        /// </summary>
        public void set_use_status(Boolean status)
        {
                txt_chl.Enabled = status;
                cmb_can_type.Enabled = status;
                cmb_tx_ft.Enabled = status;
                cmb_tx_ff.Enabled = status;
                txt_send_id.Enabled = status;
                txt_send_data.Enabled = status;
                txt_send_cnt.Enabled = status;
                txt_int_tm.Enabled = status;
                cb_id_increment.Enabled = status;
                cmb_send_type.Enabled = status;
                cmb_brs.Enabled = status;
                txt_send_cnt_c.Enabled = status;
                cmb_dlc.Enabled = status;
                cb_data_increment.Enabled = status;

                // Without CANFD hardware, protocol and BRS are pinned to CAN and 不加速. On CANFD
                // hardware the frame-type box stays disabled here while the protocol is CANFD.
                if (UtilParam.is_canfd == 0)
                {
                    cmb_can_type.SelectedIndex = 0;
                    cmb_can_type.Enabled = false;
                    cmb_brs.SelectedIndex = 0;
                    cmb_brs.Enabled = false;
                }
                else if (cmb_can_type.SelectedIndex != 0)
                {
                    cmb_tx_ft.Enabled = false;
                }

                // Only on unlock is BRS re-enabled for CANFD. With the CAN protocol it is forced
                // to 不加速.
                if (status)
                {
                    if (cmb_can_type.SelectedIndex == 0)
                    {
                        cmb_brs.SelectedIndex = 0;
                        cmb_brs.Enabled = false;
                    }
                    else
                    {
                        cmb_brs.Enabled = true;
                    }
                }

                // A single-channel device keeps CAN0 locked even after unlocking.
                if (UtilParam.can_qty == 1)//CAN0
                {
                    txt_chl.SelectedIndex = 0;
                    txt_chl.Enabled = false;
                }
        }

        /// <summary>
        /// Builds send.frame as: header byte, channel/length byte, control byte, four ID bytes
        /// big-endian, dlc data bytes, then the trailer byte. It then shows the frame through
        /// form1.Tx_Init_show.
        /// </summary>
        public void send_frame_process()
        {
            byte cnt = 0;
            int i = 0;
            int counter;
            byte temp = 0x00;

            send.dlc = (Byte)Convert.ToInt16(cmb_dlc.Text);

            // Parses the ID text as hex, one digit at a time: shift left 4 and add the digit
            // value. Example "1A3": 0x1, then 0x1A, then 0x1A3.
            Char[] data = txt_send_id.Text.ToArray();
            send.id = 0;
            for (counter = 0; counter < data.Length; counter++)
            {
                send.id = send.id << 4;
                if ((data[counter] >= '0') && (data[counter] <= '9'))
                {
                    temp = 0x30;
                }
                else if ((data[counter] >= 'a') && (data[counter] <= 'f'))
                {
                    temp = 'a' - 10;
                }
                else if ((data[counter] >= 'A') && (data[counter] <= 'F'))
                {
                    temp = 'A' - 10;
                }

                // Subtracting the base maps a digit to its value: '0'..'9' minus 0x30, 'a'..'f'
                // minus ('a'-10), 'A'..'F' minus ('A'-10). Example: 'A' gives 10.
                send.id = (data[counter] - temp + send.id);

            }
            // Bit 31 of the ID carries the protocol: 0 for CAN, 1 for CANFD. Example: ID 0x55 with
            // CANFD becomes 0x80000055.
            send.id = (cmb_can_type.SelectedIndex << 31) + send.id;

            //先处理帧头
            send.frame[cnt++] = UtilParam.CAN_QUEUE_FRAM_H1;  //帧头广播数据帧固定值		
            // The low bit of the channel goes to bit 7 and the length to the low bits. The byte
            // cast drops higher channel bits. Example: channel 3 with dlc 8 gives 0x180+8, stored
            // as 0x88.
            send.frame[cnt++] = (Byte)((txt_chl.SelectedIndex << 7) + send.dlc);	//高位通道，低位数据长度

            // Control byte: send type in bits 6-7, channel bit 1 in bit 3, frame format in bit 2,
            // frame type in bit 1, BRS in bit 0. Example: channel 3, 正常发送, standard, data frame,
            // no BRS gives 0x08.
            send.frame[cnt++] = (Byte)((cmb_send_type.SelectedIndex << 6) + ((txt_chl.SelectedIndex >> 1) << 3) + (cmb_tx_ff.SelectedIndex << 2) + (cmb_tx_ft.SelectedIndex << 1) + cmb_brs.SelectedIndex);
            send.frame[cnt++] = (Byte)(send.id >> 24);
            send.frame[cnt++] = (Byte)(send.id >> 16);
            send.frame[cnt++] = (Byte)(send.id >> 8);
            send.frame[cnt++] = (Byte)(send.id);

            //处理数据
            data = txt_send_data.Text.Replace(" ", "").ToArray();
            // Data is taken two hex digits per byte, up to dlc bytes. Missing bytes become zeros
            // and extra digits are ignored. Example: "55 55" with dlc 8 gives data_len 2 and
            // zero_cnt 6. With an odd digit count the last digit is dropped.
            int zero_cnt = 0;
            int data_len = send.dlc;
            if (data.Length < send.dlc * 2)//数据长度小于帧长度
            {
                zero_cnt = (Byte)(send.dlc - data.Length / 2);
                data_len = data.Length / 2;
            }
            Byte data_temp;
            Byte data_two = 0;
            for (i = 0; i < data_len; i++)
            {
                if ((data[2 * i] >= '0') && (data[2 * i] <= '9'))
                {
                    temp = 0x30;
                }
                else if ((data[2 * i] >= 'a') && (data[2 * i] <= 'f'))
                {
                    temp = 'a' - 10;
                }
                else if ((data[2 * i] >= 'A') && (data[2 * i] <= 'F'))
                {
                    temp = 'A' - 10;
                }

                data_temp = (Byte)(data[2 * i] - temp);

                if ((data[2 * i + 1] >= '0') && (data[2 * i + 1] <= '9'))
                {
                    temp = 0x30;
                }
                else if ((data[2 * i + 1] >= 'a') && (data[2 * i + 1] <= 'f'))
                {
                    temp = 'a' - 10;
                }
                else if ((data[2 * i + 1] >= 'A') && (data[2 * i + 1] <= 'F'))
                {
                    temp = 'A' - 10;
                }
                data_two = (Byte)(data[2 * i + 1] - temp);

                // The first digit is the high nibble. Example: "A5" gives 10<<4 plus 5 = 0xA5.
                send.frame[cnt++] = (Byte)((data_temp << 4) + data_two);
            }
            for (i = 0; i < zero_cnt; i++)
            {
                send.frame[cnt++] = 0;
            }
            send.frame[cnt++] = UtilParam.CAN_QUEUE_FRAM_E1;  //帧尾		

            // The length passed on is dlc plus CAN_QUEUE_FRAM_LEN_MIN, the same length the send
            // methods copy per frame.
            form1.Tx_Init_show(send.frame, (Byte)(send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN));
        }

        /// <summary>
        /// Busy-waits on a Stopwatch and returns the measured time, which is at least the requested
        /// amount. The calling thread stays occupied for the whole wait.
        /// </summary>
        public double delayMs(double time)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            do
            {
            }
            while (sw.Elapsed.TotalMilliseconds < time);
            sw.Stop();
            return sw.Elapsed.TotalMilliseconds;
        }
        /// <summary>
        /// Counts changes of the wall-clock millisecond field, not elapsed time. Each call that
        /// sees a new value adds one, and the t-th change returns 1 and resets the count. Example:
        /// with t=5 and calls every 1 ms, it fires about every 5 ms; with calls every 3 ms, it
        /// fires about every 15 ms. Two calls in the same millisecond count once.
        /// </summary>
        public byte Is_Send_Time(int t)
        {
            if (System.DateTime.Now.Millisecond != last_ms)
            {
                last_ms = System.DateTime.Now.Millisecond;
                ms_counter++;
                if (ms_counter >= t)
                {
                    ms_counter = 0;
                    return 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Same as Is_Send_Time but with its own counter pair, so the two never disturb each other.
        /// </summary>
        public byte Is_Send_Time_temp(int t)
        {
            if (System.DateTime.Now.Millisecond != last_ms_temp)
            {
                last_ms_temp = System.DateTime.Now.Millisecond;
                ms_counter_temp++;
                if (ms_counter_temp >= t)
                {
                    ms_counter_temp = 0;
                    return 1;
                }
            }
            return 0;
        }

        public void usb_send_data() //发送数据
        {
        }

        /// <summary>
        /// One pacing step that uses the global UtilParam.buf_status rather than a per-channel
        /// field, and larger batch sizes than usb_send_data1.
        /// </summary>
        public void usb_One_ch_send_data1() //发送数据
        {
            // The end-of-run check comes first, so the call after the last frame clears send_start
            // and is_run and unlocks the form.
            if ((UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL) && (UtilParam.is_continue_send == 0))
            {
                UtilParam.send_start = 0;
                this.is_run = 0;
                // Invoke runs the control updates on the form's UI thread, so this method can be
                // called from another thread.
                this.Invoke(new Action(() =>
                {
                    btn_send.Enabled = true;
                    btn_stop.Enabled = false;
                    set_use_status(true);
                }));
                return;
            }
            UInt32 j;

            send_temp = send.frame;

            // With a period set, one frame goes out per Is_Send_Time fire. Is_Send_Time has
            // already reset its counter at that point, so a fire that then meets a closed
            // heartbeat or pause gate below is lost.
            if (int_tm_i > 0)
            {
                if (Is_Send_Time(int_tm_i) == 0)
                {
                    return;
                }
                send_num_max_per_time = 1;
            }
            else
            {
                // Without a period, the batch size follows the buffer level: 0-1 gives 24 frames,
                // 2 gives 10, 3-4 gives 1, 5-7 gives none. Above 7 no branch matches and the
                // previous batch size is kept.
                if (UtilParam.buf_status <= 1)
                {
                    send_num_max_per_time = 24;
                }
                else if (UtilParam.buf_status <= 2)
                {
                    send_num_max_per_time = 10;
                }
                else if (UtilParam.buf_status <= 4)
                {
                    send_num_max_per_time = 1;
                }
                else if (UtilParam.buf_status <= 7)
                {
                    send_num_max_per_time = 0;
                    return;
                }
            }

            // A batch is only built while heart_recv_flag is set, and the flag is cleared after
            // each batch. Each setting of the flag therefore allows at most one batch.
            if (UtilParam.heart_recv_flag == 0)
            {
                return;
            }
            if (UtilParam.is_pause_send == 1)//暂停发送
            {
                return;
            }

            // Every frame in the batch is the same send.frame bytes, packed back to back. Both
            // counters rise once per frame.
            send_total_len = 0;
            for (UInt32 k = 0; k < send_num_max_per_time; k++)
            {
                if ((UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL) && (UtilParam.is_continue_send == 0))
                {
                    break;
                }
                form1.Tx_list_show(send_temp, (byte)(send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN));
                for (j = 0; j < send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN; j++)
                {
                    send_buff[send_total_len + j] = send.frame[j];
                }
                send_total_len += (send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN);
                UtilParam.SEND_CNT++;
                UtilParam.SEND_CNT_SHOW++;
            }
            UtilParam.heart_recv_flag = 0;
            if (send_total_len > 0)
            {
                // When the batch ends exactly on a multiple of USB_CDC_DATA_PACKET_SIZE, four 0xFF
                // bytes are appended so the write no longer fills whole packets exactly.
                if (send_total_len % UtilParam.USB_CDC_DATA_PACKET_SIZE == 0)
                {
                    send_buff[send_total_len++] = 0xFF;
                    send_buff[send_total_len++] = 0xFF;
                    send_buff[send_total_len++] = 0xFF;
                    send_buff[send_total_len++] = 0xFF;
                }
                form1.send_data(send_buff, send_total_len);
            }
        }

        /// <summary>
        /// Per-channel pacing step: it reads the selected channel's buffer and bus fields, skips
        /// while that bus reports 2 or 3 or the receive queue is over half full, then sends a small
        /// batch.
        /// </summary>
        public void usb_send_data1() //发送数据
        {

            if ((UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL) && (UtilParam.is_continue_send == 0))
            {
                UtilParam.send_start = 0;
                this.is_run = 0;
                this.Invoke(new Action(() =>
                {
                    btn_send.Enabled = true;
                    btn_stop.Enabled = false;
                    set_use_status(true);
                }));
                return;
            }
            UInt32 j;

            send_temp = send.frame;

            // Buffer levels are packed 3 bits per channel (CAN0 in bits 0-2, CAN1 in bits 3-5;
            // CAN2 and CAN3 likewise in can2_3_buf_status). Bus states are packed 2 bits per
            // channel (CAN0 in bits 2-3, CAN1 in bits 0-1).
            buf_status = (byte)((UtilParam.buf_status) & 0x07);
            status_all_bus = (byte)((UtilParam.status_bus >> 2) & 0x03);

            // The channel bit from byte 1 plus bit 3 of the control byte (bit 2 is the frame
            // format) pick which 3-bit buffer field and which 2-bit bus field apply. 0 keeps the
            // low CAN0 fields read above.
            byte bus_sel = (byte)(((send_temp[1] >> 7) & 0x01) + ((send_temp[2] >> 2) & 0x02));
            // Example: channel 2 sets bit 3 of byte 2 and clears bit 7 of byte 1, so bus_sel is 0
            // + 2 = 2 and the low can2_3 fields are read.
            if (bus_sel == 1)
            {
                buf_status = (byte)((UtilParam.buf_status >> 3) & 0x07);
                status_all_bus = (byte)((UtilParam.status_bus) & 0x03);
            }
            else if (bus_sel == 2)
            {
                buf_status = (byte)(UtilParam.can2_3_buf_status & 0x07);
                status_all_bus = (byte)((UtilParam.can2_3_status_bus >> 2) & 0x03);
            }
            else if (bus_sel == 3)
            {
                buf_status = (byte)((UtilParam.can2_3_buf_status >> 3) & 0x07);
                status_all_bus = (byte)((UtilParam.can2_3_status_bus) & 0x03);
            }

            if (status_all_bus == 2)
            {
                return;
            }
            else if (status_all_bus == 3) //空闲
            {
                return;
            }

            if (int_tm_i > 0)
            {
                if (Is_Send_Time(int_tm_i) == 0)
                {
                    return;
                }
                send_num_max_per_time = 1;
            }
            else
            {
                // buf_status is masked to 3 bits, so one of these branches always matches: 0-1
                // gives 4 frames, 2 gives 3, 3-4 gives 1, 5-7 gives none.
                if (buf_status <= 1)
                {
                    send_num_max_per_time = 4;
                }
                else if (buf_status <= 2)
                {
                    send_num_max_per_time = 3;
                }
                else if (buf_status <= 4)
                {
                    send_num_max_per_time = 1;
                }
                else if (buf_status <= 7)
                {
                    send_num_max_per_time = 0;
                    return;
                }
            }

            if (UtilParam.heart_recv_flag == 0)
            {
                return;
            }
            if (UtilParam.is_pause_send == 1)//暂停发送
            {
                return;
            }

            // Sending waits while the parent's receive queue holds more than half of
            // USB_RECV_Q_MAX entries.
            if (form1.usb_recv_q.Count > UtilParam.USB_RECV_Q_MAX/2)
            {
                return;
            }
            send_counter = 0;
            send_total_len = 0;
            // This path has no packet-boundary padding, unlike usb_One_ch_send_data1.
            while (send_counter < send_num_max_per_time)
            {
                if ((UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL) && (UtilParam.is_continue_send == 0))
                {
                    break;
                }

                form1.Tx_list_show(send_temp, (byte)(send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN));
                for (j = 0; j < send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN; j++)
                {
                    send_buff[send_total_len + j] = send.frame[j];
                }
                send_total_len += (send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN);
                UtilParam.SEND_CNT++;

                UtilParam.SEND_CNT_SHOW++;

                send_counter++;
            }
            UtilParam.heart_recv_flag = 0;
            if (send_total_len > 0)
            {
                form1.send_data(send_buff, send_total_len);
            }

        }

        private void txt_send_cnt_TextChanged(object sender, EventArgs e)
        {
        }

        private void txt_send_cnt_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.int32_textBox_KeyPress(sender, e);
        }

        private void txt_int_tm_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.Uint32_textBox_KeyPress(sender, e);
        }

        private void txt_send_data_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txt_send_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.textBox_hex_KeyPress(sender, e);
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            form1.clearDGV();
        }

        /// <summary>
        /// Copies the inputs into the static Send_Data_E_all that the constructor restores from.
        /// Empty fields get defaults: period 0, count "-1", ID and data "00". An empty DLC returns
        /// before anything is stored and leaves send_start as it is.
        /// </summary>
        public void save_t()
        {
            string tm = txt_int_tm.Text.ToString();
            int tm_i = 0;
            if (tm.Equals(""))
            {
                tm_i = 0;

            }
            else
            {
                tm_i = Convert.ToInt32(tm);
            }
            string dlc = cmb_dlc.Text;
            if (dlc.Equals(""))
            {
                return;
            }
            string cnt = txt_send_cnt.Text.ToString();
            if (cnt.Equals(""))
            {
                cnt = "-1";

            }
            string id = txt_send_id.Text.ToString();
            if (id.Equals(""))
            {
                id = "00";

            }
            string data = txt_send_data.Text.ToString();
            if (data.Equals(""))
            {
                data = "00";
            }

            entity.Send_Data_E_all.chl = txt_chl.SelectedIndex;
            entity.Send_Data_E_all.type = cmb_tx_ft.SelectedIndex;
            entity.Send_Data_E_all.stype = cmb_tx_ff.SelectedIndex;
            entity.Send_Data_E_all.can_type = cmb_can_type.SelectedIndex;
            entity.Send_Data_E_all.id_hex = id;
            entity.Send_Data_E_all.data_hex = data;
            entity.Send_Data_E_all.send_qty = cnt;
            entity.Send_Data_E_all.cycle = tm_i;
            entity.Send_Data_E_all.id_increment = cb_id_increment.Checked;
            entity.Send_Data_E_all.data_increment = cb_data_increment.Checked;
            entity.Send_Data_E_all.brs = cmb_brs.SelectedIndex;
            entity.Send_Data_E_all.send_type = cmb_send_type.SelectedIndex;
            entity.Send_Data_E_all.send_dlc = Convert.ToInt16(dlc);
            // Clearing send_start here means saving also ends any run in progress.
            UtilParam.send_start = 0;
        }


        /// <summary>
        /// Saving on close is what lets the next instance of this form reopen with the same
        /// settings.
        /// </summary>
        private void Send_data_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            save_t();
        }

        private void Send_data_frm_ResizeEnd(object sender, EventArgs e)
        {

            #region 当窗口大小话，随着放大，发送框变长
            // Widths grow one-for-one with the form width beyond 896. Example: width 996 gives a
            // data box of 479, a group box of 950 and a panel of 1233. The panel has no lower
            // limit, unlike the other two.
            int send_data_x = 379 + (this.Size.Width - 896);
            if (send_data_x < 379)
            {
                send_data_x = 379;
            }
            txt_send_data.Width = send_data_x;

            int g_b_t_x = (850 + ((this.Size.Width - 896)));
            if (g_b_t_x < 850)
            {
                g_b_t_x = 850;
            }

            gb_t.Size = new Size(g_b_t_x, gb_t.Size.Height);

            int p_t_x = 1133 + (this.Size.Width - 896);
            p_t.Size = new Size(p_t_x, p_t.Size.Height);
            #endregion


        }



        /// <summary>
        /// Runs on the designer's 400 ms timer and mirrors the display counter.
        /// </summary>
        private void timer_cnt_Tick(object sender, EventArgs e)
        {
            txt_send_cnt_c.Text = "" + UtilParam.SEND_CNT_SHOW;
        }

        /// <summary>
        /// Only the display counter is reset. SEND_CNT, which limits the run, is untouched.
        /// </summary>
        private void btn_clear_cnt_Click(object sender, EventArgs e)
        {
            UtilParam.SEND_CNT_SHOW = 0;
            txt_send_cnt_c.Text = "" + UtilParam.SEND_CNT_SHOW;
        }

        private void lb_type_Click(object sender, EventArgs e)
        {

        }

        private void btn_stop_Click(object sender, EventArgs e)
        {

            stop_m();
        }
        /// <summary>
        /// Public stop used by the stop button. It clears send_start and is_run so the send methods
        /// stop and unlock the inputs.
        /// </summary>
        public void stop_m()
        {
            UtilParam.can_id_increment = 0;
            UtilParam.data_increment = 0;
            btn_send.Enabled = true;
            btn_stop.Enabled = false;
            UtilParam.send_start = 0;
            set_use_status(true);
            this.is_run = 0;
        }

        private void cmb_tx_ff_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        //选择CAN时把加速设置 和发送数据长度控制修改为classic can 模式，选CANFD时解放数据长度和加速
        private void cmb_can_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_can_type.SelectedIndex == 0)
            {
                cmb_brs.SelectedIndex = 0;
                cmb_brs.Enabled = false;
                // The current DLC is read before the DataSource is replaced, because replacing it
                // changes the selected item.
                UtilParam.send_dlc_old = Convert.ToInt16(cmb_dlc.Text);
                IList<string> lst = new List<string>();
                for (int i = 0; i < UtilParam.can_lit.Length; i++)
                {
                    lst.Add("" + UtilParam.can_lit[i]);
                }
                cmb_dlc.DataSource = lst;
                // CAN allows at most 8 data bytes. Example: 64 carried over from CANFD becomes 8.
                if (UtilParam.send_dlc_old > 8)
                {
                    UtilParam.send_dlc_old = 8;
                }
                cmb_dlc.Text = "" + UtilParam.send_dlc_old;
                cmb_tx_ft.Enabled = true;
            }
            else
            {
                cmb_brs.Enabled = true;
                UtilParam.send_dlc_old = Convert.ToInt16(cmb_dlc.Text);
                IList<string> lst = new List<string>();
                for (int i = 0; i < UtilParam.canfd_lit.Length; i++)
                {
                    lst.Add("" + UtilParam.canfd_lit[i]);
                }
                cmb_dlc.DataSource = lst;
                cmb_dlc.Text = "" + UtilParam.send_dlc_old;
                // CANFD forces a data frame, index 0 of the frame-type list, and locks that
                // choice.
                cmb_tx_ft.SelectedIndex = 0;
                cmb_tx_ft.Enabled = false;
            }
        }

        /// <summary>
        /// Clicking any of these combo boxes opens its list at once.
        /// </summary>
        private void cmb_dlc_Click(object sender, EventArgs e)
        {
            cmb_dlc.DroppedDown = true;
        }

        private void cmb_dlc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key as handled blocks typing, so the DLC can only be one of the listed
            // values.
            e.Handled = true;
        }

        private void cb_data_increment_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cb_id_increment_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Send_data_frm_Activated(object sender, EventArgs e)
        {

        }

        private void txt_chl_Click(object sender, EventArgs e)
        {
            txt_chl.DroppedDown = true;
        }

        private void cmb_send_type_Click(object sender, EventArgs e)
        {
            cmb_send_type.DroppedDown = true;
        }

        private void cmb_tx_ft_Click(object sender, EventArgs e)
        {
            cmb_tx_ft.DroppedDown = true;
        }

        private void cmb_tx_ff_Click(object sender, EventArgs e)
        {
            cmb_tx_ff.DroppedDown = true;
        }

        private void cmb_can_type_Click(object sender, EventArgs e)
        {
            cmb_can_type.DroppedDown = true;
        }

        private void cmb_brs_Click(object sender, EventArgs e)
        {
            cmb_brs.DroppedDown = true;
        }

        private void cmb_brs_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
