/*
 * Connects to a USB CAN adapter chosen by detected model and unit index, and starts or stops its
 * CAN channels. The model and unit lists come from Usb_info.usb_model_c. Opening a unit passes its
 * port name to form1_all, reads the device configuration into the shared Form1.dEV_S, and shows
 * one channel panel per channel of the model. Stop handlers clear a channel's enable flag in
 * Form1.dEV_S, mirror it into Form1.dEV_S_local, stop sender windows on that channel, and write
 * the configuration back with writeDevByUart; start buttons open configuration dialogs that
 * receive this form. Each start/stop button pair records a channel's state, and the public
 * changeStatus methods let other code update the pairs. Closing the window only hides it, so the
 * connection state stays between showings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using Usb_can.tool;
using Usb_can.entity;
using System.Drawing.Imaging;
using Usb_can.can_py;

namespace Usb_can
{
    public partial class Dev_manage_frm : Form
    {
        /// <summary>
        /// The main window. Every serial, device read/write and sender-window call here goes
        /// through it. The constructor replaces this initial instance with the window passed in.
        /// </summary>
        private Form1 form1_all = new Form1();

        public Dev_manage_frm(Form1 form1)
        {
            // Designer setup must run first, because the code below fills cmb_can_model and
            // cmb_index.
            InitializeComponent();
            form1_all = form1;
            // init_model fills the static Usb_info.usb_model_c tables that every later lookup here
            // reads: model_arr, model_sum_arr, can_arr, canfd_arr and usb_mode_arr.
            Usb_can.tool.Usb_info uinfo = new Usb_can.tool.Usb_info();
            uinfo.init_model();
            IList<string> infoRow = new List<string>();
            // Only models with at least one detected unit (model_sum_arr[i] > 0) are listed. With
            // no adapters attached the list is empty and the index list is left unfilled.
            for (int i = 0; i < Usb_info.usb_model_c.model_sum_arr.Length; i++)
            {
                if (Usb_info.usb_model_c.model_sum_arr[i] > 0)
                {
                    infoRow.Add(Usb_info.usb_model_c.model_arr[i]);
                }
            }
            cmb_can_model.DataSource = infoRow;
            if (infoRow.Count > 0)
            {
                // The handler is called directly so that can_qty, is_canfd and the unit index list
                // match the first listed model before the user picks anything.
                cmb_can_model_SelectedIndexChanged(null, null);
            }
            // Selection goes to the hidden txt_focus box, so that no visible button or list keeps
            // focus.
            txt_focus.Select();
            txt_focus.Focus();

            Console.Write(Usb_info.usb_model_c);
        }

        public void setPosFrm(int x, int y)
        {
            // Places the window at a fixed offset from the given point. For example, x = 100 and y
            // = 50 put it at (280, 196).
            Location = new Point(x + 180, y + 146);
        }
        /// <summary>
        /// Marks one channel (0 to 3) as started: its start button is disabled, its stop button
        /// enabled, and the status text names it. Any other number skips this part and only
        /// refreshes the all-channel buttons below.
        /// </summary>
        public void changeStatus(int can)
        {
            if (can == 0)
            {
                btn_set_can0_start.Enabled = false; btn_set_can0_stop.Enabled = true;//更换启停状态
                lb_status.Text = "通道0,已启动.";
                lb_status.ForeColor = Color.Blue;
            }
            else if (can == 1)
            {
                btn_set_can1_start.Enabled = false; btn_set_can1_stop.Enabled = true;
                lb_status.Text = "通道1,已启动.";
                lb_status.ForeColor = Color.Blue;
            }else if (can == 2)
          {
            btn_set_can2_start.Enabled = false; btn_set_can2_stop.Enabled = true;            lb_status.Text = "通道2,已启动.";
                lb_status.ForeColor = Color.Blue;
            }
            else if (can == 3)
            {
                btn_set_can3_start.Enabled = false; btn_set_can3_stop.Enabled = true;
                lb_status.Text = "通道3,已启动.";
                lb_status.ForeColor = Color.Blue;
            }
            //更换启停状态；按通道的启用标志判断（Mono 在模态对话框期间把本窗口控件的 Enabled 读为 false）
            DEV para = Form1.dEV_S.dEV_CFG_UNION.para;
            // The all-channel pair shows "started" only when every channel the model has is
            // enabled. For example, with can_qty 2, can0 enabled and can1 not, start-all stays
            // enabled. A can_qty other than 1, 2 or 4 leaves the pair unchanged.
            if (UtilParam.can_qty == 1)
            {
                if (para.can0.enable_flag_no == 1)
                {
                    btn_set_canall_start.Enabled = false; btn_set_canall_stop.Enabled = true;
                }
                else
                {
                    btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;
                }
            }
            else if (UtilParam.can_qty == 2)
            {
                if (para.can0.enable_flag_no == 1 && para.can1.enable_flag_no == 1)
                {
                    btn_set_canall_start.Enabled = false; btn_set_canall_stop.Enabled = true;
                }
                else
                {
                    btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;
                }
            }else if (UtilParam.can_qty == 4)
        {
                if (para.can0.enable_flag_no == 1 && para.can1.enable_flag_no == 1 && para.can2.enable_flag_no == 1 && para.can3.enable_flag_no == 1)
                {
                    btn_set_canall_start.Enabled = false; btn_set_canall_stop.Enabled = true;
                }
                else
                {
                    btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Marks all four channels as started, whatever the model's channel count. Each status
        /// assignment replaces the previous one, so the label ends on the all-started text.
        /// </summary>
        public void changeStatus_all()
        {
            btn_set_can0_start.Enabled = false; btn_set_can0_stop.Enabled = true;//更换启停状态
            lb_status.Text = "通道0,已启动.";
            lb_status.ForeColor = Color.Blue;

            btn_set_can1_start.Enabled = false; btn_set_can1_stop.Enabled = true;
            lb_status.Text = "通道1,已启动.";
            lb_status.ForeColor = Color.Blue;

            btn_set_can2_start.Enabled = false; btn_set_can2_stop.Enabled = true;
            lb_status.Text = "通道2,已启动.";
            lb_status.ForeColor = Color.Blue;

            btn_set_can3_start.Enabled = false; btn_set_can3_stop.Enabled = true;
            lb_status.Text = "通道3,已启动.";
            lb_status.ForeColor = Color.Blue;
            lb_status.Text = "通道已全部启动.";
            //更换启停状态：上面刚把四个通道都设为已启动
            btn_set_canall_start.Enabled = false; btn_set_canall_stop.Enabled = true;
            
        }
        private void cmb_index_SelectedIndexChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Runs when the model selection changes, and is also called directly after each rescan.
        /// </summary>
        private void cmb_can_model_SelectedIndexChanged(object sender, EventArgs e)
        {
            String model_str = cmb_can_model.Text;
            // An empty text means the list has no entries, so nothing is looked up.
            if (model_str.Equals(""))
            {
                return;
            }
            // The selected text is matched against model_arr to get index_model. If two entries
            // match, the last one wins. If none match, index_model keeps its previous value.
            for (int i = 0; i < Usb_info.usb_model_c.model_sum_arr.Length; i++)
            {
                if (model_str.Equals(Usb_info.usb_model_c.model_arr[i]))
                {
                    index_model = i;
                }
            }
            // Sets the global channel count and CAN FD flag for the selected model. changeStatus,
            // open_con_port and the default and stop paths all branch on can_qty.
            UtilParam.can_qty = (byte)Usb_info.usb_model_c.can_arr[index_model];
            UtilParam.is_canfd = (byte)Usb_info.usb_model_c.canfd_arr[index_model];
            IList<string> infoRow = new List<string>();
            // The index list holds one entry per detected unit of this model. For example, 3 units
            // give "0", "1", "2", and the selected position is later used as the unit's slot in
            // usb_ports.
            for (int i = 0; i < Usb_info.usb_model_c.model_sum_arr[index_model]; i++)
            {
                infoRow.Add(i + "");
            }
            cmb_index.DataSource = infoRow;
        }

        /// <summary>
        /// Position of the selected model in the usb_model_c arrays. It is used when opening and
        /// closing a unit and is passed to the all-channel dialog.
        /// </summary>
        private int index_model = 0;
        /// <summary>
        /// Port of the last open attempt. It is passed to every device write and to the channel
        /// dialogs. It stays empty until a unit has been opened, which is why the default and reset
        /// buttons check it.
        /// </summary>
        private string port_name_all = "";
        private long last_time_operate = 0;
        private void btn_open_dev_Click(object sender, EventArgs e)
        {

            try
            {
                // Both lists must have a selection, because the port is found as
                // usb_mode_arr[index_model].usb_ports[selected index].
                if (cmb_can_model.SelectedIndex == -1 || cmb_index.SelectedIndex == -1)
                {
                    MessageBox.Show("未连接设备或设备未识别!");
                    return;
                }
                // The port name comes from the unit slot chosen in cmb_index.
                string strPortName = Usb_info.usb_model_c.usb_mode_arr[index_model].usb_ports[cmb_index.SelectedIndex].portName;
                // The channel panel and the no-info close button are hidden while the open
                // attempts run. open_con_port shows whichever one fits the result.
                p_con_dev.Visible = false;
                btn_close_noinfo.Visible = false;
                byte ret = 0;
                // open_con_port is tried for i = 0 through 20, so at most 21 times, with
                // Util.delayMs(100) between tries. It stops early as soon as one try returns 1.
                for (int i = 0; ; i++)
                {
                    // The second argument is always 0 here.
                    ret = open_con_port(strPortName,0);
                    if (ret == 1)
                    {
                        break;
                    }
                    if (i >= 20)
                    {
                        break;
                    }
                    
                    Util.delayMs(100);
                }
                
            }
            catch (Exception)
            {
            }
           
        }

        /// <summary>
        /// Opens the port, reads the device configuration and, on success, switches the form to its
        /// connected state. Returns 1 on success and 0 on failure, which is what the retry loop in
        /// btn_open_dev_Click checks.
        /// </summary>
        public byte open_con_port(String portName,int again)
        {
            lb_status.Text = "打开设备中..";
            lb_status.ForeColor = Color.Blue;

            // The port name is stored both here and in UtilParam.cur_uart before the connection is
            // made, so later writes use this port even if the read fails.
            port_name_all = portName;
            UtilParam.cur_uart = portName;
            // The order is connect, clear the receive buffer, then start receiving. This keeps
            // stale bytes out of the read that getReadDevByUart does right after.
            form1_all.con_ser(portName);
            form1_all.clearBufSer();
            form1_all.open_rev();

            Util.delayMs(1);
            Info res = form1_all.getReadDevByUart();
            if (!res.iscomplete)
            {
                // One particular failure text is taken to mean the port opened but the device
                // information could not be read. In that case open and scan are disabled and only
                // btn_close_noinfo is offered, because the port must be closed before trying
                // again. Any other failure clears cur_uart and shows the returned text. Both cases
                // return 0, so the caller keeps retrying.
                if (res.txt_tm.Equals("打开设备失败!"))
                {
                    p_con_dev.Visible = false;
                    btn_scan_set.Enabled = false;
                    btn_open_dev.Enabled = false;
                    btn_close_noinfo.Visible = true;
                    btn_close_noinfo.Enabled = true;
                    lb_status.Text = "设备已连接，但读取信息失败!";
                    lb_status.ForeColor = Color.Red;
                }
                else
                {
                    UtilParam.cur_uart = "";
                    p_con_dev.Visible = false;
                    lb_status.Text = res.txt_tm;
                    lb_status.ForeColor = Color.Red;
                }
                return 0;
            }
            btn_close_noinfo.Visible = false;
            btn_close_noinfo.Enabled = false;
            // The form switches to its connected state only if the serial port reports open after
            // the read. Otherwise a message box is shown and 0 is returned.
            if (Form1.serial_.IsOpen)
            {
                btn_open_dev.Enabled = false;
                btn_close_ser.Enabled = true;
                btn_scan_set.Enabled = false;
                cmb_can_model.Enabled = false;
                cmb_index.Enabled = false;
                p_con_dev.Visible = true;
                lb_model.Text = cmb_can_model.Text + "  设备" + cmb_index.Text;
                lb_status.Text = "状态：设备正常通讯中...";
                lb_status.ForeColor = Color.Blue;

                bool enable = true;

                // getReadDevByUart has already taken every channel from the local settings, with
                // its enable flag cleared; channels 0 and 1 are cleared here once more, so the
                // checks below show all channels as stopped.
                Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                if (Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no == 1)//启动状态按钮切换
                {
                    btn_set_can0_start.Enabled = false; btn_set_can0_stop.Enabled = true;
                }
                else
                {
                    btn_set_can0_start.Enabled = true; btn_set_can0_stop.Enabled = false;
                }

                if (Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no == 1)
                {
                    btn_set_can1_start.Enabled = false; btn_set_can1_stop.Enabled = true;
                }
                else
                {
                    btn_set_can1_start.Enabled = true; btn_set_can1_stop.Enabled = false;
                }

                if (Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no == 1)
                {
                    btn_set_can2_start.Enabled = false; btn_set_can2_stop.Enabled = true;
                }
                else
                {
                    btn_set_can2_start.Enabled = true; btn_set_can2_stop.Enabled = false;
                }

                if (Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no == 1)
                {
                    btn_set_can3_start.Enabled = false; btn_set_can3_stop.Enabled = true;
                }
                else
                {
                    btn_set_can3_start.Enabled = true; btn_set_can3_stop.Enabled = false;
                }
                // For one- or two-channel models the all-channel pair is set from the CAN0 and
                // CAN1 start buttons: if both can be started, start-all is offered; otherwise
                // stop-all is offered.
                if (UtilParam.can_qty == 2||UtilParam.can_qty==1)
                {
                    if (btn_set_can0_start.Enabled && btn_set_can1_start.Enabled)
                    {
                        btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;
                    }
                    else if (!btn_set_can0_start.Enabled || !btn_set_can1_start.Enabled)
                    {
                        btn_set_canall_start.Enabled = false; btn_set_canall_stop.Enabled = true;
                    }
                }else if (UtilParam.can_qty == 4)
        {
                    // The else-if condition below is the negation of this one, so one of the two
                    // branches always applies for a four-channel model.
                    if (btn_set_can0_start.Enabled && btn_set_can1_start.Enabled && btn_set_can2_start.Enabled && btn_set_can3_start.Enabled)
                    {
                        btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;
                    }
                    else if (!(btn_set_can0_start.Enabled && btn_set_can1_start.Enabled && btn_set_can2_start.Enabled) || !btn_set_can3_start.Enabled)
                    {
                        btn_set_canall_start.Enabled = false; btn_set_canall_stop.Enabled = true;
                    }
                }
                // Channel panels are shown by channel count: 1 shows CAN0, 2 shows CAN0 and CAN1,
                // 4 shows all four. Any other count leaves the panels as they were.
                if (Usb_info.usb_model_c.can_arr[index_model] == 1)
                {
                    p_can0_set.Visible = true; p_can1_set.Visible = false; p_can2_set.Visible = false; p_can3_set.Visible = false;

                }
                else if (Usb_info.usb_model_c.can_arr[index_model] == 2)
            {
                    p_can0_set.Visible = true; p_can1_set.Visible = true; p_can2_set.Visible = false; p_can3_set.Visible = false;
                }else if (Usb_info.usb_model_c.can_arr[index_model] == 4)
        {
                    p_can0_set.Visible = true; p_can1_set.Visible = true; p_can2_set.Visible = true; p_can3_set.Visible = true;
                }
                txt_focus.Select();
                txt_focus.Focus();
                // status_uart is reset to 0 once the connection is in place.
                UtilParam.status_uart = 0;
                // The firmware text is the ASCII soft_ver followed by the hex of serial_num.date
                // in brackets. NUL padding from the fixed-size byte fields is removed after the
                // join.
                String hard_and_soft_ver = System.Text.Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.soft_ver) + "(" + FormatConvert.ByteToHexStr(Form1.dEV_S.dEV_CFG_UNION.para.serial_num.date, Form1.dEV_S.dEV_CFG_UNION.para.serial_num.date.Length) + ")";
                hard_and_soft_ver = hard_and_soft_ver.Replace("\0", "");
                string model= System.Text.Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.model).Replace("\0", "");
                string model_hex = FormatConvert.ByteToHexStrTrim(Form1.dEV_S.dEV_CFG_UNION.para.model, Form1.dEV_S.dEV_CFG_UNION.para.model.Length);
                // The model and firmware text go into the global title string. show_title then
                // shows it on the main window.
                UtilParam.title_con_info = "设备信息(型号：ZALDETEC-"+model+"   固件版本："+ hard_and_soft_ver+")";
                form1_all.show_title();
                // Baud displays 0 and 1 are stopped when a unit is opened.
                form1_all.stopBaud(0);form1_all.stopBaud(1);
                // The repeater label is cleared for one- and four-channel models and filled only
                // for other channel counts.
                if ( UtilParam.can_qty == 1|| UtilParam.can_qty == 4)
                {
                    form1_all.write_can_repeater_dir("");
                }
                else
                {
                    // Only the low two bits of can_repeater_dir are used, and each of their four
                    // values sets UtilParam.can_repeater_dir and a label. For example, 0x06 & 0x03
                    // = 0x02 selects the CAN1-to-CAN0 label.
                    if ((Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir & 0x03) == 0x00)
                    {
                        UtilParam.can_repeater_dir = 0x00;
                        form1_all.write_can_repeater_dir("未开启中继功能");

                    }
                    else if ((Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir & 0x03) == 0x01)
                    {
                        UtilParam.can_repeater_dir = 0x01;
                        form1_all.write_can_repeater_dir("中继(CAN0到CAN1)");
                    }
                    else if ((Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir & 0x03) == 0x02)
                    {
                        UtilParam.can_repeater_dir = 0x02;
                        form1_all.write_can_repeater_dir("中继(CAN1到CAN0)");
                    }
                    else if ((Form1.dEV_S.dEV_CFG_UNION.para.can_repeater_dir & 0x03) == 0x03)
                    {
                        UtilParam.can_repeater_dir = 0x03;
                        form1_all.write_can_repeater_dir("CAN0和CAN1互转；");
                    }
                }
            }
            else
            {
                MessageBox.Show("打开失败!");
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Rescans the adapters and rebuilds the model and index lists the same way the constructor
        /// does, then reports the rescan in the status line.
        /// </summary>
        private void btn_scan_set_Click(object sender, EventArgs e)
        {
            Usb_can.tool.Usb_info uinfo = new Usb_can.tool.Usb_info();
            uinfo.init_model();
            IList<string> infoRow = new List<string>();
            for (int i = 0; i < Usb_info.usb_model_c.model_sum_arr.Length; i++)
            {
                if (Usb_info.usb_model_c.model_sum_arr[i] > 0)
                {
                    infoRow.Add(Usb_info.usb_model_c.model_arr[i]);
                }
            }
            cmb_can_model.DataSource = infoRow;
            if (infoRow.Count > 0)
            {
                cmb_can_model_SelectedIndexChanged(null, null);
            }
            txt_focus.Select();
            txt_focus.Focus();
            lb_status.Text = "已重新扫描设备！";
            lb_status.ForeColor = Color.Blue;
        }

        private void btn_close_ser_Click(object sender, EventArgs e)
        {
            btn_close_ser_m(0);
        }
        /// <summary>
        /// Closes the open unit and returns the form to its disconnected state. The argument is not
        /// read.
        /// </summary>
        public void btn_close_ser_m(int again)
        {
            byte isfiring0 = 0;
            byte isfiring1 = 0;
            byte isfiring2 = 0;
            byte isfiring3 = 0;
            try
            {
                // The port lookup runs first. If the current selection no longer maps to a port,
                // the method goes straight to the catch and nothing is closed.
                String strPortName = Usb_info.usb_model_c.usb_mode_arr[index_model].usb_ports[cmb_index.SelectedIndex].portName;
                // The per-channel firing flags are saved and cleared before the port is closed. If
                // the port still reports open afterwards, the else branch restores them, so a
                // failed close leaves the firing state as it was.
                isfiring0 = UtilParam.is_firing_can0;
                isfiring1 = UtilParam.is_firing_can1;
                isfiring2 = UtilParam.is_firing_can2;
                isfiring3 = UtilParam.is_firing_can3;

                UtilParam.is_firing_can0 = 0;
                UtilParam.is_firing_can1 = 0;
                UtilParam.is_firing_can2 = 0;
                UtilParam.is_firing_can3 = 0;
                // reset_c(0) runs before the buffered serial data is cleared and the port and
                // receiver are closed.
                form1_all.reset_c(0);
                form1_all.clearSerialData();
                form1_all.close_serial();
                form1_all.close_rev();
                if (!Form1.serial_.IsOpen)
                {
                    // All enable flags are cleared and copied to the local configuration, so the
                    // next open starts with every channel stopped.
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
                    Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
                    btn_open_dev.Enabled = true;
                    btn_close_ser.Enabled = false;
                    btn_scan_set.Enabled = true;
                    cmb_can_model.Enabled = true;
                    cmb_index.Enabled = true;
                    p_con_dev.Visible = false;
                    p_can0_set.Visible = false;
                    p_can1_set.Visible = false;
                    p_can2_set.Visible = false;
                    p_can3_set.Visible = false;
                    lb_status.Text = "";
                    txt_focus.Select();
                    txt_focus.Focus();
                    UtilParam.cur_uart = "";
                    UtilParam.title_con_info = "";
                    form1_all.show_title();
                    form1_all.write_can_repeater_dir("");
                    // All four baud displays are stopped, and any open sender windows are stopped,
                    // because nothing can be sent once the port is closed.
                    form1_all.stopBaud(0);form1_all.stopBaud(1);form1_all.stopBaud(2);form1_all.stopBaud(3);
                    if (form1_all.send_Data_Frm != null)
                    {
                        form1_all.send_Data_Frm.stop_m();
                    }
                    if (form1_all.send_Group_Frm != null)
                    {
                        form1_all.send_Group_Frm.stop_m();
                    }
                }
                else
                {
                    UtilParam.is_firing_can0 = isfiring0;
                    UtilParam.is_firing_can1 = isfiring1;
                    UtilParam.is_firing_can2 = isfiring2;
                    UtilParam.is_firing_can3 = isfiring3;
                }
                // close_usb_recv_t runs whether or not the port closed.
                form1_all.close_usb_recv_t();
            }
            catch(Exception ex)
            {
                    // Exceptions go to the debug window with the method name as a prefix.
                    form1_all.debug_Frm.show_debug_datac("btn_close_ser_m>ex"+ex.Message, 1);
                
            }
        }

        /// <summary>
        /// Public way for other code to close the connection through the same path as the close
        /// button.
        /// </summary>
        public void close_con_com()
        {
            btn_close_ser_Click(null,null);
        }

        /// <summary>
        /// Closing is cancelled and the window only hides. The same instance keeps the open
        /// connection and the button states for the next time it is shown.
        /// </summary>
        private void Dev_manage_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            txt_focus.Select();
            this.Hide();
            e.Cancel = true;
        }

        public void operate_sleep()
        {
        }
        /// <summary>
        /// Opens the all-channel configuration dialog modally, with this form, the main window, the
        /// current port and the model position.
        /// </summary>
        private void btn_set_canall_Click(object sender, EventArgs e)
        {
            Can_set_all_frm frm = new Can_set_all_frm(0,this, form1_all, port_name_all, index_model);
            frm.ShowDialog();
        }

        /// <summary>
        /// The CAN0 start button opens the same configuration dialog as the CAN0 configure button.
        /// </summary>
        private void btn_set_can0_Click(object sender, EventArgs e)
        {
            btn_can0_set_Click(null,null);
        }

        /// <summary>
        /// The CAN1 start button opens the same configuration dialog as the CAN1 configure button.
        /// </summary>
        private void btn_set_can1_Click(object sender, EventArgs e)
        {
            btn_can1_set_Click(null, null);
        }

        private void btn_default_Click(object sender, EventArgs e)
        {
            // An empty port name means no unit has been opened in this session, so there is
            // nothing to write to.
            if (port_name_all.Equals(""))
            {
                return;
            }
            // 出厂设置：各通道参数同 Form1_Load 新建的一样并全部停止，中继关闭，经全部停止的路径写入设备
            DEV para = Form1.dEV_S.dEV_CFG_UNION.para;
            para.can0 = new CAN(); para.can0.baud = new CAN_BAUD();
            para.can1 = new CAN(); para.can1.baud = new CAN_BAUD();
            para.can2 = new CAN(); para.can2.baud = new CAN_BAUD();
            para.can3 = new CAN(); para.can3.baud = new CAN_BAUD();
            para.can_repeater_dir = 0;
            // The defaults are written to the device through the stop-all path. Success is read
            // afterwards from the stop-all button: that path leaves it disabled only when the
            // write completed.
            btn_set_canall_stop_Click(null, null);
            // 全部停止失败时已显示原因，并重新启用了停止按钮
            if (!btn_set_canall_stop.Enabled)
            {
                UtilParam.can_repeater_dir = 0;
                // The repeater label is updated only for two-channel models, matching how
                // open_con_port fills it.
                if (UtilParam.can_qty == 2)
                {
                    form1_all.write_can_repeater_dir("未开启中继功能");
                }
                MessageBox.Show("已生效到设备");
            }
        }

        /// <summary>
        /// Sends reset_c(0) to the device and shows the text it returns, whether or not it
        /// succeeded. Nothing is sent if no unit has been opened.
        /// </summary>
        private void btn_reset_Click(object sender, EventArgs e)
        {
            if (port_name_all.Equals(""))
            {
                return;
            }
            Info res = form1_all.reset_c(0);
            MessageBox.Show(res.txt_tm);
        }
        /// <summary>
        /// Stops every channel: all enable flags are cleared, all sender windows are stopped, and
        /// the configuration is written with reset_c(1) before it. btn_default_Click relies on the
        /// stop-all button being disabled only after a successful write.
        /// </summary>
        public void btn_set_canall_stop_Click(object sender, EventArgs e)
        {        
            operate_sleep();
            // The stop-all button is disabled before the write so it cannot be clicked again while
            // the write runs. It is re-enabled only if the write fails.
            btn_set_canall_stop.Enabled = false;
            Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
            Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
            Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
            Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            if (form1_all.send_Data_Frm != null)
            {
                form1_all.send_Data_Frm.stop_m();
            }
            if (form1_all.send_Group_Frm != null)
            {
                form1_all.send_Group_Frm.stop_m();
            }
            form1_all.reset_c(1);
            Info res = form1_all.writeDevByUart(port_name_all);
            if (!res.iscomplete)
            {
                btn_set_canall_stop.Enabled = true;
                MessageBox.Show(res.txt_tm);
            }
            else
            {
                // After a successful write every channel shows start, all four baud displays stop,
                // and all firing flags are cleared.
                btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;//更换启停状态
                btn_set_can0_start.Enabled = true; btn_set_can0_stop.Enabled = false;
                btn_set_can1_start.Enabled = true; btn_set_can1_stop.Enabled = false;
                btn_set_can2_start.Enabled = true; btn_set_can2_stop.Enabled = false;
                btn_set_can3_start.Enabled = true; btn_set_can3_stop.Enabled = false;
                lb_status.Text = "通道已停止.";
                lb_status.ForeColor = Color.Blue;
                txt_focus.Select();
                form1_all.stopBaud(0);form1_all.stopBaud(1);form1_all.stopBaud(2);form1_all.stopBaud(3);
                UtilParam.is_firing_can0 = 0;
                UtilParam.is_firing_can1 = 0;
                UtilParam.is_firing_can2 = 0;
                UtilParam.is_firing_can3 = 0;
            }
        }

        /// <summary>
        /// Stops CAN0. The reset_c argument here is 2; the other channels use 3, 4 and 5, that is
        /// channel number plus 2.
        /// </summary>
        private void btn_set_can0_stop_Click(object sender, EventArgs e)
        {
            // The stop button is set to the inverse of the start button. For a running channel
            // (start off) this leaves stop enabled during the write.
            btn_set_can0_stop.Enabled = !btn_set_can0_start.Enabled;
            Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            operate_sleep();
            if (form1_all.send_Data_Frm != null)
            {
                // Sender windows are stopped only when their currently selected channel is the one
                // being stopped. Windows sending on other channels keep running.
                if (form1_all.send_Data_Frm.sel_can_chl_cur() == 0)
                {
                    form1_all.send_Data_Frm.stop_m();
                }
            }
            if (form1_all.send_Group_Frm != null)
            {
                if (form1_all.send_Group_Frm.sel_can_chl_cur() == 0)
                {
                    form1_all.send_Group_Frm.stop_m();
                }
            }
            // is_pause_send is 1 only while the reset and the configuration write run, and is set
            // back to 0 whatever the result.
            UtilParam.is_pause_send = 1;
            form1_all.reset_c(2);
            Info res = form1_all.writeDevByUart(port_name_all);
            UtilParam.is_pause_send = 0;
            if (!res.iscomplete)
            {
                btn_set_can0_stop.Enabled = !btn_set_can0_start.Enabled;
                MessageBox.Show(res.txt_tm);
            }
            else
            {
                // On success the start button is toggled and stop follows as its inverse. From the
                // running state (start off, stop on) this gives start on and stop off. The
                // all-channel pair then offers start, since at least one channel is stopped.
                btn_set_can0_start.Enabled = !btn_set_can0_start.Enabled;
                btn_set_can0_stop.Enabled = !btn_set_can0_start.Enabled;
                btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;
                lb_status.Text = "通道0,已停止.";
                lb_status.ForeColor = Color.Blue;
                form1_all.stopBaud(0);
                UtilParam.is_firing_can0 = 0;
                txt_focus.Select();
            }
        }

        /// <summary>
        /// Stops CAN1 the same way as CAN0, with reset_c(3). The stop-all button is disabled during
        /// the write and is re-enabled only if the write fails.
        /// </summary>
        private void btn_set_can1_stop_Click(object sender, EventArgs e)
        {
            operate_sleep();
            btn_set_canall_stop.Enabled = false;
            Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            if (form1_all.send_Data_Frm != null)
            {
                if(form1_all.send_Data_Frm.sel_can_chl_cur()==1)
                {
                    form1_all.send_Data_Frm.stop_m();
                }
            }
            if (form1_all.send_Group_Frm != null)
            {
                if (form1_all.send_Group_Frm.sel_can_chl_cur() == 1)
                {
                    form1_all.send_Group_Frm.stop_m();
                }
            }
            UtilParam.is_pause_send = 1;
            form1_all.reset_c(3);
            Info res = form1_all.writeDevByUart(port_name_all);
            UtilParam.is_pause_send = 0;
            if (!res.iscomplete)
            {
                btn_set_canall_stop.Enabled = true;
                MessageBox.Show(res.txt_tm);
            }
            else
            {
                // On success the CAN1 start button is toggled, stop follows as its inverse, and
                // the all-channel pair switches to offering start.
                btn_set_can1_start.Enabled = !btn_set_can1_start.Enabled;
                btn_set_can1_stop.Enabled = !btn_set_can1_start.Enabled;
                btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;
                lb_status.Text = "通道1,已停止.";
                lb_status.ForeColor = Color.Blue;
                txt_focus.Select();
                UtilParam.is_firing_can1 = 0;
                form1_all.stopBaud(1);
            }
        
        }

        /// <summary>
        /// Opens the configuration dialog for channel 0 modally. The dialog receives this form, the
        /// main window and the current port.
        /// </summary>
        private void btn_can0_set_Click(object sender, EventArgs e)
        {
            Can_set_frm frm = new Can_set_frm(0,this, form1_all, port_name_all);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same dialog as for channel 0, opened for channel 1.
        /// </summary>
        private void btn_can1_set_Click(object sender, EventArgs e)
        {
            Can_set_frm frm = new Can_set_frm(1,this, form1_all, port_name_all);
            frm.ShowDialog();
        }

        private void btn_get_sysinfo_Click(object sender, EventArgs e)
        {
            // Builds the serial number from cpu_id: element 0 in hex padded to 8 digits, followed
            // by the hex sum of all elements. For example, elements 0x1A and 0x05 give "0000001A"
            // followed by "1F", that is "0000001A1F".
            String cpu_id_str = "";
            cpu_id_str = cpu_id_str ?? "";
            uint cs = 0;
            for (int i = 0; i < Form1.dEV_S.dEV_CFG_UNION.para.serial_num.cpu_id.Length; i++)
            {
                cs += Form1.dEV_S.dEV_CFG_UNION.para.serial_num.cpu_id[i];
                if (i == 0)
                {
                    cpu_id_str += Form1.dEV_S.dEV_CFG_UNION.para.serial_num.cpu_id[i].ToString("X2").PadLeft(8, '0');
                }

            }
            cpu_id_str += cs.ToString("X2");
            // The boot, firmware and model texts are decoded as ASCII from the fixed-size byte
            // fields, with NUL padding removed.
            String boot_ver = System.Text.Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.boot_ver).Replace("\0", "");
            String hard_and_soft_ver = System.Text.Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.soft_ver) + "(" + FormatConvert.ByteToHexStr(Form1.dEV_S.dEV_CFG_UNION.para.serial_num.date, Form1.dEV_S.dEV_CFG_UNION.para.serial_num.date.Length) + ")";
            hard_and_soft_ver = hard_and_soft_ver.Replace("\0", "");
            string model = System.Text.Encoding.ASCII.GetString(Form1.dEV_S.dEV_CFG_UNION.para.model).Replace("\0", "");
            String model_text = "设备型号：ZALDETEC-" + model + "\n序列号：" + cpu_id_str + "\n固件：" + hard_and_soft_ver + " \nBOOT：" + boot_ver;
            MessageBox.Show(model_text,"信息");
        }

        /// <summary>
        /// Writes the current configuration to the device with update_flag set to 0x55. The write
        /// result is not shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Form1.dEV_S.dEV_CFG_UNION.para.update_flag = 0x55;
            form1_all.writeDevByUart(port_name_all);
        }

        /// <summary>
        /// Closes the serial port, then writes the configuration and shows either the returned
        /// failure text or a success message.
        /// </summary>
        private void btn_vc_Click(object sender, EventArgs e)
        {
            
            form1_all.close_serial();
            Info res = form1_all.writeDevByUart(port_name_all);
            if (!res.iscomplete)
            {
                MessageBox.Show(res.txt_tm);
            }
            else
            {
                MessageBox.Show("配置已生效!");
                txt_focus.Select();
            }
        }

        /// <summary>
        /// Closes a unit whose port opened but whose information could not be read. Once the port
        /// reports closed, the form returns to its disconnected state and all channel enable flags
        /// are cleared in both configurations.
        /// </summary>
        private void btn_close_noinfo_Click(object sender, EventArgs e)
        {
            try
            {
                
                form1_all.clearSerialData();
                form1_all.close_serial();
                form1_all.close_rev();
                // The UI is reset only when serial_ exists and reports closed; otherwise the form
                // is left as it was.
                if(Form1.serial_!=null)
                {
                    if (!Form1.serial_.IsOpen)
                    {
                        btn_open_dev.Enabled = true;
                        btn_close_ser.Enabled = false;
                        btn_scan_set.Enabled = true;
                        btn_close_noinfo.Visible = false;
                        cmb_can_model.Enabled = true;
                        cmb_index.Enabled = true;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                        Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
                        Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
                        Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
                        p_con_dev.Visible = false;
                        p_can0_set.Visible = false;
                        p_can1_set.Visible = false;
                        p_can2_set.Visible = false;
                        p_can3_set.Visible = false;
                        lb_status.Text = "";
                        txt_focus.Select();
                        txt_focus.Focus();
                        UtilParam.cur_uart = "";
                    }
                }
                
            }
            catch(Exception ex)
            {
                // Exceptions go to the debug window, prefixed with the handler name.
                form1_all.debug_Frm.show_debug_datac("dev_manage btn_close_noinfo_Click" + ex.Message, 1);
            }

        }

        /// <summary>
        /// Any click on the model list opens its drop-down, not only a click on the arrow.
        /// </summary>
        private void cmb_can_model_Click(object sender, EventArgs e)
        {
            cmb_can_model.DroppedDown = true;
        }

        /// <summary>
        /// Any click on the unit index list opens its drop-down.
        /// </summary>
        private void cmb_index_Click(object sender, EventArgs e)
        {
            cmb_index.DroppedDown = true;
        }

        private void Dev_manage_frm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the configuration dialog for channel 2. The CAN2 start button and the hidden CAN2
        /// configure button both use this handler.
        /// </summary>
        private void btn_set_can2_start_Click(object sender, EventArgs e)
        {
            Can_set_frm frm = new Can_set_frm(2, this, form1_all, port_name_all);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the configuration dialog for channel 3. The CAN3 start button and the hidden CAN3
        /// configure button both use this handler.
        /// </summary>
        private void btn_set_can3_start_Click(object sender, EventArgs e)
        {
            Can_set_frm frm = new Can_set_frm(3, this, form1_all, port_name_all);
            frm.ShowDialog();
        }

        /// <summary>
        /// Stops CAN2 with reset_c(4). Sender windows are stopped only if they are on channel 2,
        /// and is_pause_send is set only around the write.
        /// </summary>
        private void btn_set_can2_stop_Click(object sender, EventArgs e)
        {
            operate_sleep();
            btn_set_canall_stop.Enabled = false;
            Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            if (form1_all.send_Data_Frm != null)
            {
                if (form1_all.send_Data_Frm.sel_can_chl_cur() == 2)
                {
                    form1_all.send_Data_Frm.stop_m();
                }
            }
            if (form1_all.send_Group_Frm != null)
            {
                if (form1_all.send_Group_Frm.sel_can_chl_cur() == 2)
                {
                    form1_all.send_Group_Frm.stop_m();
                }
            }
            UtilParam.is_pause_send = 1;
            form1_all.reset_c(4);
            Info res = form1_all.writeDevByUart(port_name_all);
            UtilParam.is_pause_send = 0;
            if (!res.iscomplete)
            {
                btn_set_can2_stop.Enabled = true;
                MessageBox.Show(res.txt_tm);
            }
            else
            {
                // On success the CAN2 start button is toggled, stop follows as its inverse, the
                // all-channel pair offers start, and the firing flag and baud display for channel
                // 2 are cleared.
                btn_set_can2_start.Enabled = !btn_set_can2_start.Enabled;
                btn_set_can2_stop.Enabled = !btn_set_can2_start.Enabled;
                btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;
                lb_status.Text = "通道2,已停止.";
                lb_status.ForeColor = Color.Blue;
                txt_focus.Select();
                UtilParam.is_firing_can2 = 0;
                form1_all.stopBaud(2);
            }

        }

        /// <summary>
        /// Stops CAN3 with reset_c(5), following the same order as the other single-channel stops:
        /// clear the flag, mirror it to the local configuration, stop matching senders, then reset
        /// and write.
        /// </summary>
        private void btn_set_can3_stop_Click(object sender, EventArgs e)
        {
            operate_sleep();
            btn_set_canall_stop.Enabled = false;
            Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
            Form1.dEV_S_local.dEV_CFG_UNION.para = Form1.dEV_S.dEV_CFG_UNION.para;
            if (form1_all.send_Data_Frm != null)
            {
                if (form1_all.send_Data_Frm.sel_can_chl_cur() == 3)
                {
                    form1_all.send_Data_Frm.stop_m();
                }
            }
            if (form1_all.send_Group_Frm != null)
            {
                if (form1_all.send_Group_Frm.sel_can_chl_cur() == 3)
                {
                    form1_all.send_Group_Frm.stop_m();
                }
            }
            UtilParam.is_pause_send = 1;
            form1_all.reset_c(5);
            Info res = form1_all.writeDevByUart(port_name_all);
            UtilParam.is_pause_send = 0;
            if (!res.iscomplete)
            {
                btn_set_can3_stop.Enabled = true;
                MessageBox.Show(res.txt_tm);
            }
            else
            {
                // On success the CAN3 start button is toggled, stop follows as its inverse, the
                // all-channel pair offers start, and the firing flag and baud display for channel
                // 3 are cleared.
                btn_set_can3_start.Enabled = !btn_set_can3_start.Enabled;
                btn_set_can3_stop.Enabled = !btn_set_can3_start.Enabled;
                btn_set_canall_start.Enabled = true; btn_set_canall_stop.Enabled = false;
                lb_status.Text = "通道3,已停止.";
                lb_status.ForeColor = Color.Blue;
                txt_focus.Select();
                UtilParam.is_firing_can3 = 0;
                form1_all.stopBaud(3);
            }

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Reads the device information again through the main window. The returned Info is not
            // checked here.
            Info res = form1_all.getReadDevByUart();
        }
    }
}
