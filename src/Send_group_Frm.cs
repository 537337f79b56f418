/*
 * Group-send window that keeps an ordered list of CAN/CANFD frame entries in the shared
 * Group_Send.group_Send_Datas array and shows them row for row in the grid. The editor panel adds,
 * changes, deletes and clears entries, and each grid row index always equals its entry's array
 * index; the first null slot marks the end of the list. Pressing send checks that the chosen
 * channel is enabled, encodes every entry into a device frame with send_frame_process, sets the
 * shared UtilParam counters and flags, and locks the editor. Each call to the public
 * usb_send_data1 performs one sending step: it sends a batch sized from the device buffer status,
 * waits out per-entry delays and the group cycle through Is_Send_Time, counts finished passes in
 * UtilParam.SEND_CNT, and unlocks the form once the requested count is reached. Settings are saved
 * to entity.Send_Data_E_group_all on closing and restored by the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Usb_can.entity.group;
using Usb_can.can_py;

namespace Usb_can
{
    public partial class Send_group_Frm : Form
    {
        /// <summary>
        /// Owner form, used to show sent frames, push bytes to the device, read its receive queue
        /// and cancel group sending when this window closes.
        /// </summary>
        private Form1 form1_cur = null;
        /// <summary>
        /// 1 while a group send is running, 0 otherwise; btn_send_Click only starts a new run when
        /// this is 0.
        /// </summary>
        public int is_run = 0;
        public int send_qty = 0;
        /// <summary>
        /// Millisecond value seen on the previous Is_Send_Time call; a call that sees a different
        /// value counts as one tick.
        /// </summary>
        private int last_ms = 0;
        /// <summary>
        /// Ticks counted by Is_Send_Time toward the current wait. The group cycle wait and the
        /// per-entry delay waits share this one counter.
        /// </summary>
        private int ms_counter = 0;
        /// <summary>
        /// Upper limit on how many frames the current usb_send_data1 call puts into one USB write.
        /// It is recomputed on each call from the buffer status and the entry delays.
        /// </summary>
        private int send_num_max_per_time = 10;
        /// <summary>
        /// Number of bytes placed in send_buff during the current call.
        /// </summary>
        private int send_total_len = 0;

        /// <summary>
        /// Index of the next entry in Group_Send.group_Send_Datas to send. It returns to 0 at the
        /// end of each pass and in stop_m.
        /// </summary>
        private int group_index = 0;
        /// <summary>
        /// Staging buffer that takes a whole batch of encoded frames, so each batch goes to the
        /// device in a single send_data call.
        /// </summary>
        private byte[] send_buff = new byte[7200];
        private byte[] send_temp;
        /// <summary>
        /// Three-bit buffer status of the channel the current entry uses, cut out of the packed
        /// UtilParam status words.
        /// </summary>
        private byte buf_status = 0;
        /// <summary>
        /// Two-bit bus status of the current entry's channel; values 2 and 3 make usb_send_data1
        /// skip the call.
        /// </summary>
        private byte status_all_bus = 0;

         
        /// <summary>
        /// Rebuilds the grid from the stored entries, fills the channel list to fit the device, and
        /// restores the last saved editor and send settings.
        /// </summary>
        public Send_group_Frm(Form1 form1)
        {
            InitializeComponent();
            form1_cur = form1;
            // Entries are stored contiguously, so the first null ends the list.
            for (int i = 0; i < Group_Send.group_Send_Datas.Length; i++)
            {
                if (Group_Send.group_Send_Datas[i] == null)
                {
                    break;
                }

                // Rows are added in array order, which keeps row index equal to entry index for
                // the edit, delete and click handlers.
                int index = this.dgv_group_data.Rows.Add();

                string type = "数据帧";
                if (Group_Send.group_Send_Datas[i].tx_ft == 1)
                {
                    type = "远程帧";
                }
                this.dgv_group_data.Rows[index].Cells[0].Value = type;
                //添加帧格式
                string ff = "标准帧";
                if (Group_Send.group_Send_Datas[i].tx_ff == 1)
                {
                    ff = "扩展帧";
                }
                this.dgv_group_data.Rows[index].Cells[1].Value = ff;
                //添加帧ID
                this.dgv_group_data.Rows[index].Cells[2].Value = Group_Send.group_Send_Datas[i].id_hex;
                //长度
                this.dgv_group_data.Rows[index].Cells[3].Value = Group_Send.group_Send_Datas[i].dlc;
                // The protocol column joins can_type and brs: 0 gives CAN, 1 gives CANFD, and 1
                // with brs 1 gives CANFD加速. With can_type 0 the brs value is not shown.
                string temp_canfd = "CAN";
                if (Group_Send.group_Send_Datas[i].can_type == 1)
                {
                    temp_canfd = "CANFD";
                    if (Group_Send.group_Send_Datas[i].brs == 1)
                    {
                        temp_canfd = "CANFD加速";
                    }

                }

                this.dgv_group_data.Rows[index].Cells[4].Value = temp_canfd;
                this.dgv_group_data.Rows[index].Cells[5].Value = Group_Send.group_Send_Datas[i].delay_time;
                this.dgv_group_data.Rows[index].Cells[6].Value = Group_Send.group_Send_Datas[i].data_hex;
                // Scrolls to and selects the last row, so after loading the newest entry is
                // visible and highlighted.
                dgv_group_data.FirstDisplayedScrollingRowIndex = dgv_group_data.Rows.Count - 1;
                dgv_group_data.ClearSelection();
                //把新添加的数据自动选中
                dgv_group_data.Rows[index].Selected = true;
            }

            // A single-channel device keeps the designer list and locks the choice to CAN0. Two-
            // and four-channel devices get a generated list CAN0..CAN1 or CAN0..CAN3. Any other
            // count leaves the designer list unchanged.
            if (UtilParam.can_qty == 1)
            {
                txt_chl.SelectedIndex = 0;
                txt_chl.Enabled = false;
            }
            else if (UtilParam.can_qty == 2)
            {
                IList<String> comList = new List<String>();
                for (uint i = 0; i < 2; i++)
                {
                    comList.Add("CAN" + i);
                }
                txt_chl.DataSource = comList;
                txt_chl.SelectedIndex = 0;
                txt_chl.Enabled = true;
            }
            else if (UtilParam.can_qty == 4)
            {
                IList<String> comList = new List<String>();
                for (uint i = 0; i < 4; i++)
                {
                    comList.Add("CAN" + i);
                }
                txt_chl.DataSource = comList;
                txt_chl.SelectedIndex = 0;
                txt_chl.Enabled = true;
            }

            // A saved channel that the connected device does not have, such as 2 on a two-channel
            // device, falls back to channel 0 so the SelectedIndex assignment below stays in
            // range.
            if (entity.Send_Data_E_group_all.chl >= UtilParam.can_qty)
            {
                entity.Send_Data_E_group_all.chl = 0;
            }

            txt_chl.SelectedIndex = entity.Send_Data_E_group_all.chl;
            cmb_can_type.SelectedIndex = entity.Send_Data_E_group_all.can_type; //can类型下拉框索引          
            cmb_tx_ft.SelectedIndex = entity.Send_Data_E_group_all.type;         //类型下拉框索引
            cmb_tx_ff.SelectedIndex = entity.Send_Data_E_group_all.stype;        //格式下拉框索引
            txt_zid.Text = entity.Send_Data_E_group_all.id_hex;
            txt_data_z.Text = entity.Send_Data_E_group_all.data_hex;
            txt_send_cnt.Text = entity.Send_Data_E_group_all.send_qty.ToString();     //发送次数
            txt_int_tm.Text = entity.Send_Data_E_group_all.cycle.ToString();           //时间间隔
            cmb_brs.SelectedIndex = entity.Send_Data_E_group_all.brs;            //加速下拉框索引
            cmb_send_type.SelectedIndex = entity.Send_Data_E_group_all.send_type;   //发送方式下拉框索引
            // Without CANFD support the protocol is forced to CAN and locked, whatever was saved.
            if (UtilParam.is_canfd == 1)
            {
                cmb_can_type.Enabled = true;
            }
            else
            {
                cmb_can_type.SelectedIndex = 0;
                cmb_can_type.Enabled = false;
            }


            // Called directly so the length list, the brs lock and the frame-type lock match the
            // restored protocol even if no SelectedIndexChanged event fired above.
            cmb_can_type_SelectedIndexChanged(null, null);

        }
        /// <summary>
        /// Marks the run as stopped and resets the two buttons. Invoke runs the button changes on
        /// the form's UI thread, so this can be called from another thread.
        /// </summary>
        public void set_stop()
        {

            is_run = 0;
            this.Invoke(new Action(() =>
            {
                btn_send.Enabled = true;
                btn_stop.Enabled = false;
            }));
        }
        /// <summary>
        /// Index of the selected channel, 0 to 3.
        /// </summary>
        public int sel_can_chl_cur()
        {
            return txt_chl.SelectedIndex;
        }
        /// <summary>
        /// Encodes one entry into its device frame inside send.frame and returns the same object.
        /// Layout: header byte H1; byte 1 = channel bit 0 in bit 7 plus dlc; byte 2 = send type in
        /// bits 6-7, channel bit 1 in bit 3, tx_ff in bit 2, tx_ft in bit 1, brs in bit 0; four ID
        /// bytes, most significant first; dlc data bytes; end byte E1. Channel and send type are
        /// taken from this form's current selection, not from the entry.
        /// </summary>
        public Group_Send_Data send_frame_process(Group_Send_Data send)
        {
            byte i = 0;
            int j = 0;
            byte temp = 0;
            //报文ID处理
            char[] hex_chars = send.id_hex.ToArray();
            send.id = 0;
            // Hex text is folded four bits per character. For "1A3": 0x1, then 0x1*16+0xA = 0x1A,
            // then 0x1A*16+0x3 = 0x1A3.
            for (int z = 0; z < hex_chars.Length; ++z)
            {
                send.id <<= 4;
                if (hex_chars[z] >= '0' && hex_chars[z] <= '9')
                {
                    temp = (byte)'0';
                }
                else if (hex_chars[z] >= 'a' && hex_chars[z] <= 'f')
                {
                    temp = 'a' - 10;
                }
                else if (hex_chars[z] >= 'A' && hex_chars[z] <= 'F')
                {
                    temp = 'A' - 10;
                }
                send.id = (byte)(hex_chars[z] - temp) + send.id;
            }

            // Bit 31 of the ID word carries the protocol (can_type 1 = CANFD), and the frame ID
            // sits in the lower bits.
            send.id = (send.can_type << 31) + send.id;
            send.frame[i++] = UtilParam.CAN_QUEUE_FRAM_H1;
            // Example: channel 3 has bit 0 set, giving 0x80, and with dlc 8 this byte is 0x88. dlc
            // has to stay below 128 so it does not run into the channel bit.
            send.frame[i++] = (byte)((txt_chl.SelectedIndex << 7) + send.dlc);
            // Example: channel 3 (bit 1 set, giving 0x08), send type index 2 (giving 0x80),
            // extended format (0x04), data frame and no brs make 0x8C.
            send.frame[i++] = (byte)((cmb_send_type.SelectedIndex << 6) + ((txt_chl.SelectedIndex >> 1) << 3) + (send.tx_ff << 2) + (send.tx_ft << 1) + send.brs);
            send.frame[i++] = (byte)(((uint)send.id) >> 24 & 0xFF);
            send.frame[i++] = (byte)(((uint)send.id) >> 16 & 0xFF);
            send.frame[i++] = (byte)(((uint)send.id) >> 8 & 0xFF);
            send.frame[i++] = (byte)(((uint)send.id) >> 0 & 0xFF);

            //数据处理
            hex_chars = (send.data_hex.Replace(" ", "")).ToArray();
            // Data text shorter than dlc bytes is padded with zero bytes. For "01 02 03" with dlc
            // 8 there are 6 hex characters, so 3 bytes are parsed and 5 zeros are added. Text
            // longer than dlc bytes is cut off after dlc bytes, and an odd final character is
            // dropped by the division by 2.
            int zero_cnt = 0;
            int data_len = send.dlc;
            if (hex_chars.Length < send.dlc * 2)
            {
                zero_cnt = (byte)(send.dlc - (hex_chars.Length / 2));
                data_len = hex_chars.Length / 2;
            }
            for (j = 0; j < data_len; ++j)
            {
                if ((hex_chars[2 * j] >= '0') && (hex_chars[2 * j] <= '9'))
                {
                    temp = (byte)'0';
                }
                else if (hex_chars[2 * j] >= 'a' && hex_chars[2 * j] <= 'f')
                {
                    temp = 'a' - 10;
                }
                else if (hex_chars[2 * j] >= 'A' && hex_chars[2 * j] <= 'F')
                {
                    temp = 'A' - 10;
                }
                byte htemp = (byte)(hex_chars[2 * j] - temp);
                if ((hex_chars[2 * j + 1] >= '0') && (hex_chars[2 * j + 1] <= '9'))
                {
                    temp = (byte)'0';
                }
                else if (hex_chars[2 * j + 1] >= 'a' && hex_chars[2 * j + 1] <= 'f')
                {
                    temp = 'a' - 10;
                }
                else if (hex_chars[2 * j + 1] >= 'A' && hex_chars[2 * j + 1] <= 'F')
                {
                    temp = 'A' - 10;
                }

                byte ltemp = (byte)(hex_chars[2 * j + 1] - temp);
                // Each pair of characters makes one byte, high nibble first; "A5" becomes 0xA5.
                send.frame[i++] = (byte)((htemp << 4) + ltemp);
            }
            for (j = 0; j < zero_cnt; ++j)
            {
                send.frame[i++] = 0;
            }
            // The end byte lands at index 7 + dlc, so a frame always has dlc plus eight bytes.
            // usb_send_data1 copies dlc + CAN_QUEUE_FRAM_LEN_MIN bytes of it.
            send.frame[i++] = UtilParam.CAN_QUEUE_FRAM_E1;
            //-- END --报文处理

            return send;
        }

        /// <summary>
        /// Runs after FormClosing has saved the settings. It tells the owner form to cancel group
        /// sending and clears the shared start flag.
        /// </summary>
        private void Send_group_Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            form1_cur.cancel_gorup_send();
            UtilParam.send_group_start = 0;
        }

        /// <summary>
        /// Appends the editor's values as a new entry at the slot equal to the current row count,
        /// then adds the matching grid row.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                int count = this.dgv_group_data.RowCount;
                // At most SEND_GROUP_MAX entries are accepted. btn_clear sizes the array with one
                // extra slot, so a null always follows the last entry.
                if (count > UtilParam.SEND_GROUP_MAX - 1)
                {
                    MessageBox.Show("超过了最大数量!");
                    return;
                }
                // An empty data box is set to "0" and nothing is added. The user has to press add
                // again.
                if (txt_data_z.Text.Equals(""))
                {
                    txt_data_z.Text = "" + 0;
                    return;
                }
                // Spaces are removed first, so "01 02 03" is checked as "010203".
                if (!Util.IsHexString(txt_data_z.Text.Replace(" ", "")))
                {
                    txt_data_z.Select();
                    MessageBox.Show("数据输入违法！");
                    return;
                }

                Group_Send.group_Send_Datas[count] = new Group_Send_Data();
                if (txt_g_c_delay.Text.Equals(""))
                {
                    Group_Send.group_Send_Datas[count].delay_time = 0;
                }
                else
                {
                    Group_Send.group_Send_Datas[count].delay_time = Convert.ToInt32(txt_g_c_delay.Text);
                }
                if (txt_zid.Text.Equals(""))
                {
                    Group_Send.group_Send_Datas[count].id_hex = "00";
                }
                else
                {
                    Group_Send.group_Send_Datas[count].id_hex = txt_zid.Text;
                }
                Group_Send.group_Send_Datas[count].tx_ft = cmb_tx_ft.SelectedIndex;
                Group_Send.group_Send_Datas[count].tx_ff = cmb_tx_ff.SelectedIndex;
                Group_Send.group_Send_Datas[count].data_hex = txt_data_z.Text;
                // The length comes from the combo text; cmb_dlc_KeyPress blocks typing, so it
                // normally holds a value from the current list.
                Group_Send.group_Send_Datas[count].dlc = (byte)Convert.ToUInt16(cmb_dlc.Text);
                Group_Send.group_Send_Datas[count].can_type = cmb_can_type.SelectedIndex;
                Group_Send.group_Send_Datas[count].brs = cmb_brs.SelectedIndex;
                //添加进去列表----------
                int index = this.dgv_group_data.Rows.Add();
                string type = "数据帧";
                if (Group_Send.group_Send_Datas[count].tx_ft == 1)
                {
                    type = "远程帧";
                }
                this.dgv_group_data.Rows[index].Cells[0].Value = type;

                string ff = "标准帧";
                if (Group_Send.group_Send_Datas[count].tx_ff == 1)
                {
                    ff = "扩展帧";
                }
                this.dgv_group_data.Rows[index].Cells[1].Value = ff;
                this.dgv_group_data.Rows[index].Cells[2].Value = Group_Send.group_Send_Datas[count].id_hex;
                this.dgv_group_data.Rows[index].Cells[3].Value = Group_Send.group_Send_Datas[count].dlc;
                string temp_canfd = "CAN";
                if (Group_Send.group_Send_Datas[count].can_type == 1)
                {
                    temp_canfd = "CANFD";
                    if (Group_Send.group_Send_Datas[count].brs == 1)
                    {
                        temp_canfd = "CANFD加速";
                    }
                }
                this.dgv_group_data.Rows[index].Cells[4].Value = temp_canfd;
                this.dgv_group_data.Rows[index].Cells[5].Value = Group_Send.group_Send_Datas[count].delay_time;
                this.dgv_group_data.Rows[index].Cells[6].Value = Group_Send.group_Send_Datas[count].data_hex;
                dgv_group_data.FirstDisplayedScrollingRowIndex = dgv_group_data.Rows.Count - 1;

                // Only the new row stays selected, so a later modify or delete acts on it.
                dgv_group_data.ClearSelection();
                //把新添加的数据自动选中
                dgv_group_data.Rows[index].Selected = true;




            }
            catch (Exception)
            {
                // Conversion errors, such as a non-numeric delay or length, land here and only
                // write to the console; the half-built entry (it has no grid row) is dropped.
                Console.WriteLine("添加失败!");
                // The array slot at the row count is nulled, which removes the entry whose grid
                // row was never added and keeps array and grid aligned.
                Group_Send.group_Send_Datas[this.dgv_group_data.RowCount] = null;

            }
        }

        private void txt_g_c_delay_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.Uint32_textBox_KeyPress(sender, e);
        }

        private void txt_g_c_delay_KeyUp(object sender, KeyEventArgs e)
        {
            // The field never stays empty after a key is released; it is reset to "0".
            if (txt_g_c_delay.Text.Equals(""))
            {
                txt_g_c_delay.Text = "" + 0;
            }

        }

        private void txt_zid_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.textBox_hex_KeyPress(sender, e);
        }

        /// <summary>
        /// Rebuilds the length list for the chosen protocol and carries the current length across
        /// the rebuild. CAN (index 0) forces brs off and locks it, uses can_lit, clamps the carried
        /// length to 8 and unlocks the frame type. CANFD unlocks brs, uses canfd_lit, and forces
        /// and locks the frame type to data frame.
        /// </summary>
        private void cmb_can_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_can_type.SelectedIndex == 0)
            {
                cmb_brs.SelectedIndex = 0;
                cmb_brs.Enabled = false;
                // The length is read before DataSource is replaced, because assigning the new list
                // changes cmb_dlc.Text.
                UtilParam.send_dlc_group_old = Convert.ToInt16(cmb_dlc.Text);
                IList<String> comList = new List<String>();
                for (int i = 0; i < UtilParam.can_lit.Length; i++)
                {
                    comList.Add("" + UtilParam.can_lit[i]);
                }
                cmb_dlc.DataSource = comList;
                // Example: switching to CAN with a remembered length of 20 shows 8; a remembered 5
                // stays 5.
                if (UtilParam.send_dlc_group_old > 8)
                {
                    UtilParam.send_dlc_group_old = 8;
                }
                cmb_dlc.Text = "" + UtilParam.send_dlc_group_old;
                cmb_tx_ft.Enabled = true;
            }
            else
            {
                cmb_brs.Enabled = true;
                UtilParam.send_dlc_group_old = Convert.ToInt16(cmb_dlc.Text);
                IList<String> comList = new List<String>();
                for (int i = 0; i < UtilParam.canfd_lit.Length; i++)
                {
                    comList.Add("" + UtilParam.canfd_lit[i]);
                }
                cmb_dlc.DataSource = comList;
                cmb_dlc.Text = "" + UtilParam.send_dlc_group_old;

                cmb_tx_ft.SelectedIndex = 0;
                cmb_tx_ft.Enabled = false;
            }
        }

        /// <summary>
        /// Marks every typed character as handled, so the length can only be chosen from the list.
        /// </summary>
        private void cmb_dlc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txt_data_z_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            // A new array of SEND_GROUP_MAX + 1 slots, all null, replaces the shared one. The
            // extra slot keeps a null after a full list for the loops that stop at null.
            Group_Send.group_Send_Datas = new Group_Send_Data[UtilParam.SEND_GROUP_MAX + 1];
            dgv_group_data.Rows.Clear();
        }

        /// <summary>
        /// For each selected row, removes the row and shifts every later entry down one slot, then
        /// nulls the last slot. This keeps grid rows and entries at the same indices.
        /// </summary>
        private void btn_del_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgv_group_data.SelectedRows)
            {
                int index = row.Index;
                dgv_group_data.Rows.Remove(row);
                //删除相应的成员
                for (int i = index; i < Group_Send.group_Send_Datas.Length - 1; i++)
                {
                    Group_Send.group_Send_Datas[i] = Group_Send.group_Send_Datas[i + 1];
                }
                Group_Send.group_Send_Datas[Group_Send.group_Send_Datas.Length - 1] = null;


            }
        }

        /// <summary>
        /// Overwrites the entry of every selected row with the editor's values and rewrites that
        /// row's cells. The data checks match btn_add_Click.
        /// </summary>
        private void btn_modify_Click(object sender, EventArgs e)
        {

            if (txt_data_z.Text.Equals(""))
            {
                txt_data_z.Text = "" + 0;
                return;
            }
            if (!Util.IsHexString(txt_data_z.Text.Replace(" ", "")))
            {
                txt_data_z.Select();
                MessageBox.Show("数据输入违法！");
                return;
            }

            try
            {
                // Converted once before any entry is replaced, so text that does not convert
                // leaves every entry as it was.
                Convert.ToInt32(txt_g_c_delay.Text.Equals("") ? "0" : txt_g_c_delay.Text);
                Convert.ToUInt16(cmb_dlc.Text);
                foreach (DataGridViewRow row in dgv_group_data.SelectedRows)
                {
                    int index = row.Index;
                    // The entry is replaced with a new object rather than edited in place. Its
                    // frame is built again by send_frame_process when sending starts.
                    Group_Send.group_Send_Datas[index] = new Group_Send_Data();
                    if (txt_g_c_delay.Text.Equals(""))
                    {
                        Group_Send.group_Send_Datas[index].delay_time = 0;
                    }
                    else
                    {
                        Group_Send.group_Send_Datas[index].delay_time = Convert.ToInt32(txt_g_c_delay.Text);
                    }
                    if (txt_zid.Text.Equals(""))
                    {
                        Group_Send.group_Send_Datas[index].id_hex = "00";
                    }
                    else
                    {
                        Group_Send.group_Send_Datas[index].id_hex = txt_zid.Text;
                    }
                    Group_Send.group_Send_Datas[index].tx_ft = cmb_tx_ft.SelectedIndex;
                    Group_Send.group_Send_Datas[index].tx_ff = cmb_tx_ff.SelectedIndex;
                    Group_Send.group_Send_Datas[index].data_hex = txt_data_z.Text;
                    Group_Send.group_Send_Datas[index].dlc = (byte)Convert.ToUInt16(cmb_dlc.Text);
                    Group_Send.group_Send_Datas[index].can_type = cmb_can_type.SelectedIndex;
                    Group_Send.group_Send_Datas[index].brs = cmb_brs.SelectedIndex;
                    string type = "数据帧";
                    if (Group_Send.group_Send_Datas[index].tx_ft == 1)
                    {
                        type = "远程帧";
                    }
                    this.dgv_group_data.Rows[index].Cells[0].Value = type;

                    string ff = "标准帧";
                    if (Group_Send.group_Send_Datas[index].tx_ff == 1)
                    {
                        ff = "扩展帧";
                    }
                    this.dgv_group_data.Rows[index].Cells[1].Value = ff;
                    this.dgv_group_data.Rows[index].Cells[2].Value = Group_Send.group_Send_Datas[index].id_hex;
                    this.dgv_group_data.Rows[index].Cells[3].Value = Group_Send.group_Send_Datas[index].dlc;
                    string temp_canfd = "CAN";
                    if (Group_Send.group_Send_Datas[index].can_type == 1)
                    {
                        temp_canfd = "CANFD";
                        if (Group_Send.group_Send_Datas[index].brs == 1)
                        {
                            temp_canfd = "CANFD加速";
                        }
                    }
                    this.dgv_group_data.Rows[index].Cells[4].Value = temp_canfd;
                    this.dgv_group_data.Rows[index].Cells[5].Value = Group_Send.group_Send_Datas[index].delay_time;
                    this.dgv_group_data.Rows[index].Cells[6].Value = Group_Send.group_Send_Datas[index].data_hex;
                    dgv_group_data.FirstDisplayedScrollingRowIndex = dgv_group_data.Rows.Count - 1;
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Copies the selected row's entry into the editor. Length is set before protocol, because
        /// the protocol change handler reads cmb_dlc.Text to carry the length across the list
        /// rebuild. brs is set after protocol, because that handler forces brs to 0 when the
        /// protocol is CAN. Exceptions are swallowed, which can leave the editor partly filled.
        /// </summary>
        private void dgv_group_data_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //表格行选中变为文本格式
                foreach (DataGridViewRow row in dgv_group_data.SelectedRows)
                {
                    int index = row.Index;
                    cmb_tx_ff.SelectedIndex = Group_Send.group_Send_Datas[index].tx_ff;
                    cmb_tx_ft.SelectedIndex = Group_Send.group_Send_Datas[index].tx_ft;
                    txt_zid.Text = Group_Send.group_Send_Datas[index].id_hex;
                    txt_data_z.Text = Group_Send.group_Send_Datas[index].data_hex;
                    txt_g_c_delay.Text = "" + Group_Send.group_Send_Datas[index].delay_time;
                    cmb_dlc.Text = "" + Group_Send.group_Send_Datas[index].dlc;
                    cmb_can_type.SelectedIndex = Group_Send.group_Send_Datas[index].can_type;
                    cmb_brs.SelectedIndex = Group_Send.group_Send_Datas[index].brs;

                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Returns 1 once t ticks have been counted, then starts counting again; t = 0 returns 1 at
        /// once. A tick is a call that sees a DateTime.Now.Millisecond value different from the
        /// previous call. t ticks therefore equal t milliseconds only when calls come at least once
        /// per millisecond; with fewer calls the wait is longer.
        /// </summary>
        public byte Is_Send_Time(int t)
        {
            if (t == 0)
            {
                return 1;
            }
            if (DateTime.Now.Millisecond != last_ms)
            {
                last_ms = DateTime.Now.Millisecond;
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
        /// One sending step. It stops the run when the pass count is reached. At the end of the
        /// list it starts a new pass, immediately or after the group cycle. Otherwise it sizes a
        /// batch from the current channel's buffer and bus status, waits out the delay of the
        /// previous entry, and sends the batch in one USB write when the device heartbeat, the
        /// receive queue and the pause flag allow.
        /// </summary>
        public void usb_send_data1()
        {

            // SEND_CNT counts finished passes and SEND_CNT_TOTAL holds the requested number. In
            // continuous mode (is_continue_send 1) this check never stops the run.
            if (UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL && UtilParam.is_continue_send == 0)
            {
                UtilParam.send_group_start = 0;
                if (UtilParam.send_group_enable_flag == 1)
                {
                    is_run = 0;
                    this.Invoke(new Action(() =>
                    {
                        btn_send.Enabled = true;
                        btn_stop.Enabled = false;
                        set_use_status(true);
                    }));
                }
                return;
            }
            uint send_num = 0;

            Group_Send_Data send = new Group_Send_Data();
            if (UtilParam.send_group_enable_flag == 1)
            {
                // A null slot means the previous call finished the last entry of the pass.
                send = Group_Send.group_Send_Datas[group_index];
                if (send == null)
                {
                    // With cycle 0 the next pass starts at once. Otherwise this call returns early
                    // until Is_Send_Time has counted cycle ticks, and only then is the pass
                    // counted and the index reset.
                    if (Group_Send.cycle == 0)
                    {
                        group_index = 0;
                        UtilParam.SEND_CNT++;
                    }
                    else
                    {
                        if (Is_Send_Time(Group_Send.cycle) == 0)
                        {
                            send_num_max_per_time = 0;
                        }
                        else
                        {
                            group_index = 0;
                            UtilParam.SEND_CNT++;
                        }
                    }

                    return;
                }

                // Defaults are channel 0's fields: bits 0-2 of buf_status and bits 2-3 of
                // status_bus. Channel 1 uses bits 3-5 and bits 0-1 of the same words. Channels 2
                // and 3 use the can2_3 words in the same pattern.
                buf_status = (byte)((UtilParam.buf_status) & 0x7);
                status_all_bus = (byte)((UtilParam.status_bus >> 2) & 0x03);
                send_temp = send.frame;
                // which_bus is read from bit 7 of header byte 1 and bit 3 of header byte 2 (bit 2
                // is the frame format) as written by send_frame_process. Its value, 0 to 3, picks
                // which packed status fields apply below.
                byte which_bus = (byte)((send_temp[1] >> 7 & 0x01) + (send_temp[2] >> 2 & 0x02));
                if (which_bus == 1)
                {
                    buf_status = (byte)((UtilParam.buf_status >> 3) & 0x7);
                    status_all_bus = (byte)(UtilParam.status_bus & 3);
                }
                else if (which_bus == 2)
                {
                    buf_status = (byte)((UtilParam.can2_3_buf_status) & 0x7);
                    status_all_bus = (byte)((UtilParam.can2_3_status_bus >> 2) & 3);
                }
                else if (which_bus == 3)
                {
                    buf_status = (byte)((UtilParam.can2_3_buf_status >> 3) & 0x7);
                    status_all_bus = (byte)((UtilParam.can2_3_status_bus) & 3);
                }

                if (status_all_bus == 2 || status_all_bus == 3)
                    return;



                // A lower buffer status allows a larger batch. A single-channel device takes 24,
                // 10 or 1 frames for status 0-1, 2 or 3-4. A multi-channel device takes 4, 3 or 1.
                // Status 5-7 sends nothing this call.
                if (UtilParam.can_qty == 1)
                {
                    if (buf_status <= 1)
                    {
                        send_num_max_per_time = 24;
                    }
                    else if (buf_status <= 2)
                    {
                        send_num_max_per_time = 10;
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
                else
                {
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
                #region
                // Shrinks the batch so it ends at the first entry with a non-zero delay, or before
                // the list end. Example: delays 0, 0, 50, 0 from group_index 0 with a cap of 24
                // give a batch of 3. The next call then waits 50 ticks on entry 2's delay before
                // sending entry 3.
                int can_num = 0;
                for (uint check_num = 0; check_num < send_num_max_per_time; check_num++)
                {
                    if (Group_Send.group_Send_Datas[group_index + check_num] == null)
                    {
                        break;
                    }
                    if (Group_Send.group_Send_Datas[group_index + check_num].delay_time != 0)
                    {
                        can_num++;
                        break;
                    }

                    if (Group_Send.group_Send_Datas[group_index + check_num].delay_time == 0)
                        can_num++;
                }
                send_num_max_per_time = (byte)can_num;
                // The entry just before group_index is the last one sent. Its delay has to pass
                // before the next batch goes out, and a zero delay needs no wait.
                if (group_index > 0)
                {
                    int delay_time = Group_Send.group_Send_Datas[group_index - 1].delay_time;
                    if (delay_time != 0)
                    {
                        if (Is_Send_Time(delay_time) == 0)
                        {
                            return;
                        }
                    }
                }
                #endregion
            }
            #region
            // Nothing is sent until the device heartbeat flag is set. The flag is cleared after
            // each batch, so each batch needs a new heartbeat.
            if (UtilParam.heart_recv_flag == 0)
            {
                return;
            }

            // Sending waits while the owner's USB receive queue is over half of USB_RECV_Q_MAX.
            if (form1_cur.usb_recv_q.Count > UtilParam.USB_RECV_Q_MAX / 2)
            {
                return;
            }
            if (UtilParam.is_pause_send == 1)
            {
                return;
            }
            send_total_len = 0;

            for (send_num = 0; send_num < send_num_max_per_time; send_num++)
            {
                // If the pass count is reached in the middle of a batch, the call returns before
                // the heartbeat flag is cleared and nothing is sent.
                if (UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL && UtilParam.is_continue_send == 0)
                {
                    return;
                }
                // Each frame is shown in the owner's transmit list and appended to send_buff right
                // after the frame before it.
                form1_cur.Tx_list_show(Group_Send.group_Send_Datas[group_index + send_num].frame, (byte)(Group_Send.group_Send_Datas[group_index + send_num].dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN));
                for (uint i = 0; i < (Group_Send.group_Send_Datas[group_index + send_num].dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN); i++)
                {
                    send_buff[send_total_len + i] = Group_Send.group_Send_Datas[group_index + send_num].frame[i];
                }
                send_total_len += (Group_Send.group_Send_Datas[group_index + send_num].dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN);
            }
            #endregion
            UtilParam.heart_recv_flag = 0;
            if (send_total_len > 0)
            {
                if (UtilParam.can_qty == 1)
                {
                    // On a single-channel device, a batch whose length is an exact multiple of
                    // USB_CDC_DATA_PACKET_SIZE gets four 0xFF bytes appended before it is sent.
                    if ((send_total_len % UtilParam.USB_CDC_DATA_PACKET_SIZE == 0))
                    {
                        send_buff[send_total_len++] = 0xff;
                        send_buff[send_total_len++] = 0xff;
                        send_buff[send_total_len++] = 0xff;
                        send_buff[send_total_len++] = 0xff;
                    }
                }
                form1_cur.send_data(send_buff, send_total_len);
                // The index moves past the whole batch, so the next call starts at the first
                // unsent entry or at the null that ends the pass.
                group_index = group_index + send_num_max_per_time;
            }


        }
        /// <summary>
        /// Simpler one-frame-per-call form of usb_send_data1. It reads only the channel 0 or
        /// channel 1 buffer status from bit 7 of byte 1, has no bus status, receive queue or pause
        /// checks, and adds no 0xFF padding. It handles the end of list and the cycle in the same
        /// way.
        /// </summary>
        public void usb_send_data1_old()
        {

            if (UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL && UtilParam.is_continue_send == 0)
            {
                UtilParam.send_group_start = 0;
                if (UtilParam.send_group_enable_flag == 1)
                {
                    is_run = 0;
                    this.Invoke(new Action(() =>
                    {
                        btn_send.Enabled = true;
                        btn_stop.Enabled = false;
                        set_use_status(true);
                    }));
                }
                return;
            }
            uint send_num = 0;

            Group_Send_Data send = new Group_Send_Data();
            if (UtilParam.send_group_enable_flag == 1)
            {
                send = Group_Send.group_Send_Datas[group_index];
                if (send == null)
                {
                    if (Group_Send.cycle == 0)
                    {
                        group_index = 0;
                        UtilParam.SEND_CNT++;
                    }
                    else
                    {
                        if (Is_Send_Time(Group_Send.cycle) == 0)
                        {
                            send_num_max_per_time = 0;
                        }
                        else
                        {
                            group_index = 0;
                            UtilParam.SEND_CNT++;
                        }
                    }

                    return;
                }

                buf_status = (byte)((UtilParam.buf_status) & 0x7);
                if ((send.frame[1] & 0x80) == 0x80)
                {
                    buf_status = (byte)((UtilParam.buf_status >> 3) & 0x7);
                }

                // Status 0-4 allows one frame and 5-7 none. When a delay has just passed, the
                // batch is set back to 1 below.
                if (buf_status <= 4)
                {
                    send_num_max_per_time = 1;
                }
                else if (buf_status <= 7)
                {
                    send_num_max_per_time = 0;
                    return;
                }

                if (group_index > 0)
                {
                    int delay_time = Group_Send.group_Send_Datas[group_index - 1].delay_time;
                    if (delay_time != 0)
                    {
                        if (Is_Send_Time(delay_time) == 0)
                        {
                            return;
                        }
                        else
                        {
                            send_num_max_per_time = 1;
                        }

                    }
                }
            }


            #region
            if (UtilParam.heart_recv_flag == 0)
            {
                return;
            }
            send_total_len = 0;

            for (send_num = 0; send_num < send_num_max_per_time; send_num++)
            {
                if (UtilParam.SEND_CNT >= UtilParam.SEND_CNT_TOTAL && UtilParam.is_continue_send == 0)
                {
                    break;
                }
                form1_cur.Tx_list_show(send.frame, (byte)(send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN));
                for (uint i = 0; i < (send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN); i++)
                {
                    send_buff[send_total_len + i] = send.frame[i];
                }
                send_total_len += (send.dlc + UtilParam.CAN_QUEUE_FRAM_LEN_MIN);
            }
            #endregion
            UtilParam.heart_recv_flag = 0;
            if (send_total_len > 0)
            {
                form1_cur.send_data(send_buff, send_total_len);
                group_index++;
            }


        }




        /// <summary>
        /// Starts a run. It refuses a channel that is not enabled in the owner's device
        /// configuration. It then reads the pass count and cycle, encodes every entry, and sets the
        /// shared flags that make usb_send_data1 send.
        /// </summary>
        private void btn_send_Click(object sender, EventArgs e)
        {
            if (is_run == 0)
            {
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



                // An empty count sets SEND_CNT_TOTAL to 0 and returns without starting anything.
                if (txt_send_cnt.Text.Equals(""))
                {
                    UtilParam.SEND_CNT_TOTAL = 0;
                }
                else
                {
                    UtilParam.is_continue_send = 0;
                    ulong num;
                    // "-1" means continuous sending: the total becomes 0 and is_continue_send
                    // becomes 1. Any other text containing '-' is rejected.
                    if (txt_send_cnt.Text.IndexOf("-") > -1)
                    {
                        if (txt_send_cnt.Text.Equals("-1"))
                        {
                            num = 0;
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
                        num = Convert.ToUInt64(txt_send_cnt.Text);
                    }

                    UtilParam.SEND_CNT_TOTAL = num;

                    // The group cycle is the wait between passes, in Is_Send_Time ticks; an empty
                    // box means no wait.
                    Group_Send.cycle = txt_int_tm.Text.Equals("") ? 0 : Convert.ToInt32(txt_int_tm.Text);//发送周期


                    int CMD_Send_count = 0;
                    // Frames are encoded once here, with the channel and send type selected at
                    // this moment. The editor is locked during the run, so the frames match what
                    // is shown.
                    for (int i = 0; i < Group_Send.group_Send_Datas.Length; i++)
                    {
                        if (Group_Send.group_Send_Datas[i] == null)
                        {
                            break;
                        }
                        Group_Send.group_Send_Datas[i] = send_frame_process(Group_Send.group_Send_Datas[i]);
                        CMD_Send_count++;
                    }

                    UtilParam.send_group_ele_qty = CMD_Send_count;
                    if (UtilParam.send_group_ele_qty == 0)
                    {
                        MessageBox.Show("组非空！");

                    }
                    else
                    {
                        // The run starts with the pass counter at zero. group_index is not reset
                        // here; it is 0 after stop_m and after a pass completes.
                        is_run = 1;
                        UtilParam.send_group_start = 1;
                        UtilParam.SEND_CNT = 0;
                        UtilParam.send_group_enable_flag = 1;
                        set_use_status(false);
                        btn_send.Enabled = false;
                        btn_stop.Enabled = true;
                        UtilParam.con_rev_cnt = 0;

                    }
                }
            }

        }

        /// <summary>
        /// Enables (true) or disables (false) the editor panel and the send settings. Even when
        /// enabling, it keeps the device's limits: without CANFD support the protocol and brs are
        /// forced to CAN and off, brs is only usable for CANFD, and a single-channel device keeps
        /// channel 0 locked.
        /// </summary>
        public void set_use_status(Boolean status)
        {
            p_opera.Enabled = status;
            txt_int_tm.Enabled = status;
            txt_send_cnt.Enabled = status;
            txt_chl.Enabled = status;
            cmb_send_type.Enabled = status;
            if (UtilParam.is_canfd == 0)
            {
                cmb_can_type.SelectedIndex = 0;
                cmb_can_type.Enabled = false;
                cmb_brs.SelectedIndex = 0;
                cmb_brs.Enabled = false;
            }
            if (cmb_can_type.SelectedIndex == 0)
            {
                cmb_brs.SelectedIndex = 0;
                cmb_brs.Enabled = false;
            }
            else
            {
                cmb_brs.Enabled = true;
            }
            if (UtilParam.can_qty == 1)
            {
                txt_chl.SelectedIndex = 0;
                txt_chl.Enabled = false;
            }


        }

        /// <summary>
        /// Stores the editor and send settings in entity.Send_Data_E_group_all, which the
        /// constructor reads back. Empty fields get defaults: period 0, count "-1", which means
        /// continuous, ID "00" and data "00". An empty length saves nothing at all.
        /// </summary>
        public void save_t()
        {
            string temp = txt_int_tm.Text.ToString();
            int t = 0;
            if (temp.Equals(""))
            {
                t = 0;
            }
            else
            {
                t = Convert.ToInt32(temp);
            }
            string send_dlc = cmb_dlc.Text;
            if (send_dlc.Equals(""))
            {
                return;
            }


            string txt_qty = txt_send_cnt.Text.ToString();
            if (txt_qty.Equals(""))
            {
                txt_qty = "-1";
            }

            string id_hex = txt_zid.Text.ToString();
            if (id_hex.Equals(""))
            {
                id_hex = "00";
            }

            string txt_data = txt_data_z.Text.ToString();
            if (txt_data.Equals(""))
            {
                txt_data = "00";
            }


            entity.Send_Data_E_group_all.chl = txt_chl.SelectedIndex;
            entity.Send_Data_E_group_all.type = cmb_tx_ft.SelectedIndex;
            entity.Send_Data_E_group_all.stype = cmb_tx_ff.SelectedIndex;
            entity.Send_Data_E_group_all.can_type = cmb_can_type.SelectedIndex;
            entity.Send_Data_E_group_all.id_hex = id_hex;
            entity.Send_Data_E_group_all.data_hex = txt_data;
            entity.Send_Data_E_group_all.send_qty = txt_qty;
            entity.Send_Data_E_group_all.cycle = t;
            entity.Send_Data_E_group_all.brs = cmb_brs.SelectedIndex;
            entity.Send_Data_E_group_all.send_type = cmb_send_type.SelectedIndex;
            entity.Send_Data_E_group_all.send_dlc = Convert.ToInt16(send_dlc);


        }

        /// <summary>
        /// Saves settings before the form closes; FormClosed then cancels sending in the owner.
        /// </summary>
        private void Send_group_Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            save_t();
        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            stop_m();

        }

        private void txt_send_cnt_KeyPress(object sender, KeyPressEventArgs e)
        {
            Util.int32_textBox_KeyPress(sender, e);
        }

        private void cmb_tx_ft_Click(object sender, EventArgs e)
        {
            cmb_tx_ft.DroppedDown = true;
        }

        private void cmb_tx_ff_Click(object sender, EventArgs e)
        {
            cmb_tx_ff.DroppedDown = true;
        }

        private void cmb_dlc_Click(object sender, EventArgs e)
        {
            cmb_dlc.DroppedDown = true;
        }

        private void cmb_can_type_Click(object sender, EventArgs e)
        {
            cmb_can_type.DroppedDown = true;
        }

        private void cmb_brs_Click(object sender, EventArgs e)
        {
            cmb_brs.DroppedDown = true;
        }

        private void txt_chl_Click(object sender, EventArgs e)
        {
            txt_chl.DroppedDown = true;
        }

        private void cmb_send_type_Click(object sender, EventArgs e)
        {
            cmb_send_type.DroppedDown = true;
        }

        private void cmb_can_type_QueryAccessibilityHelp(object sender, QueryAccessibilityHelpEventArgs e)
        {

        }
        /// <summary>
        /// Stops the run from the UI thread and resets the next entry to 0, so the next run starts
        /// from the top of the list. It also clears the shared start flag and unlocks the editor.
        /// </summary>
        public void stop_m()
        {
            is_run = 0;
            UtilParam.send_group_start = 0;
            group_index = 0;
            set_use_status(true);
            btn_send.Enabled = true;
            btn_stop.Enabled = false;
        }
    }
}
