/*
 * Edits the startup settings of one CAN channel, which live in the static configuration
 * Form1.dEV_S, and sends them to the device. The constructor fills the two rate lists from the
 * UtilParam arrays and unpacks the saved bits for channel 0 or 1 into the controls. It then forces
 * the protocol from UtilParam.is_canfd. getCustBaud turns the channel's timing registers into a
 * preview text, and btn_confirm_Click parses that same text back into registers. On confirm the
 * code packs every control into bit fields and reports the rates to Form1 through giveBaudSet. It
 * then writes over the serial port given at construction while UtilParam.is_pause_send is 1, and
 * either clears the channel's enable flag or notifies Dev_manage_frm and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Usb_can.entity;
using Usb_can.can_py;

namespace Usb_can
{
    public partial class Can_set_frm : Form
    {
        /// <summary>
        /// Manager window whose changeStatus(can_m_all) is called once, after the device write in
        /// btn_confirm_Click reports completion; nothing else in this class touches it.
        /// </summary>
        Dev_manage_frm dev_manage_frm_all;
        /// <summary>
        /// Main form used for two calls: giveBaudSet, which receives the chosen rates, and
        /// writeDevByUart, which performs the write. The configuration being edited is the static
        /// Form1.dEV_S, not a member of this instance.
        /// </summary>
        Form1 form_cur;
        /// <summary>
        /// Same array object as UtilParam.arb_int, because assigning an array copies only the
        /// reference. The combo lists are built from it in order, so cmb_arb_baud.SelectedIndex
        /// indexes both the label shown and the kbps value passed to giveBaudSet.
        /// </summary>
        private int [] arb_int= UtilParam.arb_int;
        /// <summary>
        /// Same array object as UtilParam.data_int; its order defines what each cmb_data_baud index
        /// means in the saved arbit_data bits and in the giveBaudSet call.
        /// </summary>
        private int[] data_int = UtilParam.data_int;
        /// <summary>
        /// Handed unchanged to writeDevByUart when the user confirms; the dialog never opens or
        /// checks the port itself.
        /// </summary>
        private String port_name_all = "";
        /// <summary>
        /// Channel selector read by every handler. The constructor and getCustBaud act on 0 and 1
        /// only, btn_confirm_Click handles 0 to 3, and the filter dialog receives the value as it
        /// is.
        /// </summary>
        private int can_m_all = 0;    //菜单 0：can0,1：can1,2:启动
        /// <summary>
        /// Steps run in a fixed order. Controls are created, the rate lists are bound, the saved
        /// fields for the channel are applied, and the is_canfd rule runs last, so the device type
        /// overrides whatever protocol the configuration held.
        /// </summary>
        public Can_set_frm(int can_m, Dev_manage_frm dev_manage_frm,Form1 form,String port_name)
        {
            InitializeComponent();
            dev_manage_frm_all = dev_manage_frm;
            IList<string> arb_list = new List<string>();
            for (int i = 0; i < arb_int.Length; i++)
            {
                // Each label is the number followed by "kbps", for example 500 becomes "500kbps".
                // Only the position of an entry is stored in the configuration, never this text.
                arb_list.Add(arb_int[i] + "kbps");
            }
            // Binding the list as DataSource makes the combo's item order follow arb_int exactly.
            // This is why the SelectedIndex values written later in this constructor must stay
            // within the array's length.
            cmb_arb_baud.DataSource = arb_list;
            IList<string> data_list = new List<string>();
            for (int i = 0; i < data_int.Length; i++)
            {
                data_list.Add(data_int[i] + "kbps");
            }
            // Bound the same way as the arbitration list; the data index written in
            // btn_confirm_Click refers to positions in this list.
            cmb_data_baud.DataSource = data_list;
            // Stored before the channel branches because can_self_flag_cust_Click,
            // btn_filter_set_Click and btn_confirm_Click all read can_m_all rather than a
            // constructor argument.
            can_m_all = can_m;
            form_cur = form;
            port_name_all = port_name;
            // Mode 2 only retitles the window and loads no saved fields, so the controls keep
            // their designer defaults apart from the is_canfd step at the end.
            if(can_m == 2)  
            {
                this.Text = "启动";
            }
            else if (can_m == 0)
            {
                this.Text = "CAN0 设置";
                // The protocol index comes from the cantype_filter bit masked by bit_get[7]: set
                // gives 1 ("CANFD") and clear gives 0 ("CAN"). btn_confirm_Click writes this bit
                // through set_bit position 8.
                cmb_agree_on.SelectedIndex=((Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter & UtilParam.bit_get[7]) == UtilParam.bit_get[7]) ? 1:0;
                // The standard comes from the bit masked by bit_get[4]: set selects "Non-ISO" and
                // clear selects "ISO". btn_confirm_Click writes it back through set_bit position
                // 5.
                cmb_canfd_criterion.SelectedIndex = ((Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter & UtilParam.bit_get[4]) == UtilParam.bit_get[4]) ? 1:0;
                //高4位
                byte v1 = 0;
                // One arbit_data byte holds both rate choices. btn_confirm_Click puts the
                // arbitration index into positions 5 to 8 and the data index into positions 1 to
                // 4. Here the four bits masked by bit_get[4] to bit_get[7] are copied into
                // positions 1 to 4 of v1 to recover the arbitration index.
                v1 = Util.set_bit(v1, 1, (Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                v1 = Util.set_bit(v1, 2, (Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                v1 = Util.set_bit(v1, 3, (Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                v1 = Util.set_bit(v1, 4, (Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                byte[] temp = new byte[2];
                temp[0] = v1;
                // temp[1] stays zero, so in little-endian order ToUInt16 returns v1 as a plain
                // number; for example v1 = 5 gives v = 5.
                int v = BitConverter.ToUInt16(temp, 0);
                // A decoded arbitration index above 14 falls back to the first list entry and is
                // not applied as it stands.
                if (v > 14)
                {
                    v = 0;
                }
                cmb_arb_baud.SelectedIndex = v;

                // Second pass over the same byte for the data index, this time from the masks
                // bit_get[0] to bit_get[3], starting again from a cleared byte and a fresh buffer.
                v1 = 0;
                temp = new byte[2];
                //低4位
                v1 = Util.set_bit(v1, 1, (Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                v1 = Util.set_bit(v1, 2, (Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                v1 = Util.set_bit(v1, 3, (Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                v1 = Util.set_bit(v1, 4, (Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                temp[0] = v1;
                v = BitConverter.ToUInt16(temp, 0);
                // The data index is bounded by the list length, not by the fixed 14 used for the
                // arbitration list; an index equal to or past the end selects the first entry.
                if (v >= UtilParam.data_int.Length)
                {
                    v = 0;
                }
                cmb_data_baud.SelectedIndex = v;
                // Only a self_flag value of exactly 1 ticks the box; zero or any other value
                // leaves it clear.
                can_self_flag_cust.Checked=(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag == 1) ? true:false;
                // The text box follows the restored flag here because can_self_flag_cust_Click,
                // which keeps the two in step on user clicks, does not run for a change made in
                // code.
                txt_baud_c_val.Enabled = can_self_flag_cust.Checked;
                // is_default = 0 shows the saved registers without loading presets. It runs after
                // Checked is restored because an unticked box clears the text.
                getCustBaud(0,0);
                // The filter flag comes from the bit masked by bit_get[3]. Setting Checked raises
                // cb_filter_CheckedChanged when the value changes, which enables btn_filter_set to
                // match.
                cb_filter.Checked = ((Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter & UtilParam.bit_get[3]) == UtilParam.bit_get[3]) ? true:false;
            }
            else if (can_m == 1)
            {
                // Same decoding as the channel 0 branch, reading every field from para.can1
                // instead of para.can0.
                this.Text = "CAN1 设置";
                cmb_agree_on.SelectedIndex=((Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter & UtilParam.bit_get[7]) == UtilParam.bit_get[7]) ? 1:0;
                cmb_canfd_criterion.SelectedIndex = ((Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter & UtilParam.bit_get[4]) == UtilParam.bit_get[4]) ? 1:0;
                //高4位
                byte v1 = 0;
                v1 = Util.set_bit(v1, 1, (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                v1 = Util.set_bit(v1, 2, (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                v1 = Util.set_bit(v1, 3, (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                v1 = Util.set_bit(v1, 4, (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                byte[] temp = new byte[2];
                temp[0] = v1;
                int v = BitConverter.ToUInt16(temp, 0);
                // Same cap of 14 as channel 0; a larger arbitration index shows the first list
                // entry.
                if (v > 14)
                {
                    v = 0;
                }
                cmb_arb_baud.SelectedIndex = v;

                v1 = 0;
                temp = new byte[2];
                //低4位
                v1 = Util.set_bit(v1, 1, (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                v1 = Util.set_bit(v1, 2, (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                v1 = Util.set_bit(v1, 3, (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                v1 = Util.set_bit(v1, 4, (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                temp[0] = v1;
                v = BitConverter.ToUInt16(temp, 0);
                // Same length bound on the data index as channel 0.
                if (v >= UtilParam.data_int.Length)
                {
                    v = 0;
                }
                cmb_data_baud.SelectedIndex = v;
                can_self_flag_cust.Checked = (Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag == 1) ? true : false;
                txt_baud_c_val.Enabled = can_self_flag_cust.Checked;
                // Channel 1 is passed so the preview reads the para.can1 registers; is_default 0
                // leaves those registers unchanged.
                getCustBaud(1,0);
                cb_filter.Checked = ((Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter & UtilParam.bit_get[3]) == UtilParam.bit_get[3]) ? true:false;
            }
           
            //不同设备类型设置数据框内容
           if(UtilParam.is_canfd==1)
           {
               // Overrides the protocol loaded above. Changing SelectedIndex raises
               // cmb_agree_on_SelectedIndexChanged, which sets cmb_canfd_criterion.Enabled to
               // match. If the index already equals the new value, no event is raised and the
               // standard box keeps its current state.
               cmb_agree_on.SelectedIndex = 1;
           }else
           {
               // Non-FD device: the protocol is forced to "CAN", and the standard and data rate
               // boxes are locked below.
               cmb_agree_on.SelectedIndex = 0;
               cmb_canfd_criterion.Enabled = false;
               // The data rate box is only disabled, so its index is still packed into arbit_data
               // and passed to giveBaudSet on confirm.
               cmb_data_baud.Enabled = false;
           }
            // txt_focus is hidden (Visible is false) and is placed outside the 513 by 371 client
            // area; it is the last control the constructor touches.
            txt_focus.Select();
        }
        //获得自定义波特率
        //is_default: 0自定义，1默认
        public void getCustBaud(int can,int is_default)
        {
            // Builds the preview in txt_baud_c_val from the channel's timing registers in
            // Form1.dEV_S. Only can values 0 and 1 are handled, so channels 2 and 3 leave the text
            // as it was. TSEG1, TSEG2 and SJW are shown one larger than stored and BRP is shown as
            // stored; btn_confirm_Click takes the one off again when it reads the text back.
            if(can==0)
            {
                // An unticked custom box always empties the text, whatever is_default is, so the
                // preview is shown only while custom rates are on.
                if (can_self_flag_cust.Checked)
                {
                    // The constructor passes 0 and can_self_flag_cust_Click passes 1, so presets
                    // are loaded only from a user click.
                    if (is_default == 1)
                    {
                        // is_default == 1 writes preset registers straight into the shared
                        // configuration; the SJW registers keep their old values. These presets
                        // remain in Form1.dEV_S even if the dialog is then cancelled.
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_BRP = 3;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG1 = 13;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG2 = 4;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_BRP = 1;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG1 = 7;
                        Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG2 = 2;
                    }
                    // One two-byte buffer is reused for each register. temp[1] stays zero, so each
                    // ToUInt16 below reads the single register byte as an unsigned value from 0 to
                    // 255.
                    byte[] temp = new byte[2];
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG1;
                    int arb_tseg1 = BitConverter.ToUInt16(temp, 0);
                    // The stored register plus one is the count that enters both the rate sum and
                    // the hex text; a stored 13 becomes 14.
                    arb_tseg1 = arb_tseg1 + 1;
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG2;
                    int arb_tseg2 = BitConverter.ToUInt16(temp, 0);
                    arb_tseg2 = arb_tseg2 + 1;
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_SJW;
                    int arb_sjw = BitConverter.ToUInt16(temp, 0);
                    arb_sjw = arb_sjw + 1;
                    // BRP is taken as stored, with no plus one. The division below is done in
                    // double, so a BRP of 0 gives infinity rather than an exception.
                    int arb_brp = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_BRP;
                    //计算数据域
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG1;
                    // The data phase reads its registers the same way: TSEG1, TSEG2 and SJW get
                    // plus one, and BRP is used as stored.
                    int data_tseg1 = BitConverter.ToUInt16(temp, 0);
                    data_tseg1 = data_tseg1 + 1;
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG2;
                    int data_tseg2 = BitConverter.ToUInt16(temp, 0);
                    data_tseg2 = data_tseg2 + 1;
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_SJW;
                    int data_sjw = BitConverter.ToUInt16(temp, 0);
                    data_sjw = data_sjw + 1;
                    int data_brp = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_BRP;
                    // Bit rate = 60 MHz / BRP / (SJW+1 + TSEG1+1 + TSEG2+1), shown in kbps to one
                    // decimal. With the is_default == 1 presets and an SJW register of 0:
                    // 60000000 / 3 / (1 + 14 + 5) = 1000000, shown as 1000kbps.
                    double arb_kbps = 60000000.0 / arb_brp / (arb_sjw + arb_tseg1 + arb_tseg2);
                    // Dividing by 1000000 and multiplying by 1000 converts bits per second to
                    // kbps, rounded to one decimal; 1000000 becomes 1000.
                    arb_kbps = Math.Round((arb_kbps / 1000000) * 1000,1);
                    // The sample point is (SJW + TSEG1) over the whole sum, as a percentage
                    // rounded to two places and then to a whole number. With the presets and an
                    // SJW register of 0 it is 15 / 20 = 75%.
                    double arb_sp = Math.Round(((arb_sjw + arb_tseg1) * 1.0) / (arb_sjw + arb_tseg1 + arb_tseg2) * 100, 2);
                    arb_sp = Math.Round(arb_sp, 0);
                    string arb_hex = "";
                    // SJW, already plus one, is mixed into the high byte of BRP. Its masks
                    // bit_get[0] to bit_get[5] go into set_bit positions 8 down to 3, in reverse
                    // order, which leaves positions 1 and 2 for BRP's own high bits.
                    byte[] arb_sjw_b = FormatConvert.intToBytes(arb_sjw);
                    byte[] arb_b = FormatConvert.intToBytes(arb_brp);
                    // btn_confirm_Click undoes this by clearing positions 3 to 8 to recover BRP,
                    // and by reading bit_get[7] down to bit_get[2] to rebuild SJW.
                    arb_b[1] = Util.set_bit(arb_b[1], 8, (arb_sjw_b[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    arb_b[1] = Util.set_bit(arb_b[1], 7, (arb_sjw_b[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    arb_b[1] = Util.set_bit(arb_b[1], 6, (arb_sjw_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    arb_b[1] = Util.set_bit(arb_b[1], 5, (arb_sjw_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                    arb_b[1] = Util.set_bit(arb_b[1], 4, (arb_sjw_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                    arb_b[1] = Util.set_bit(arb_b[1], 3, (arb_sjw_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);

                    // The arbitration group is four two-character hex pairs: BRP low byte, BRP
                    // high byte with SJW, TSEG1 plus one, and TSEG2 plus one. PadLeft keeps each
                    // pair two characters wide, which the confirm handler depends on when it cuts
                    // the group every two characters.
                    arb_hex += FormatConvert.ByteToHexStr(arb_b, 1).PadLeft(2, '0');
                    // The modified high byte is copied into a one-byte array so it can be turned
                    // into its own hex pair after the low byte.
                    byte[] arb_hi_b = new byte[1];
                    arb_hi_b[0] = arb_b[1];
                    arb_hex += FormatConvert.ByteToHexStr(arb_hi_b, 1).PadLeft(2, '0');
                    // arb_b is reused for the TSEG values, which are the plus-one counts, not the
                    // stored registers.
                    arb_b = FormatConvert.intToBytes(arb_tseg1);
                    arb_hex += FormatConvert.ByteToHexStr(arb_b, 1).PadLeft(2, '0');
                    arb_b = FormatConvert.intToBytes(arb_tseg2);
                    arb_hex += FormatConvert.ByteToHexStr(arb_b, 1).PadLeft(2, '0');

                    // The data-phase group uses the same four-pair layout, built from the data_*
                    // registers.
                    string data_hex = "";
                    byte[] data_sjw_b = FormatConvert.intToBytes(data_sjw);
                    byte[] data_b = FormatConvert.intToBytes(data_brp);
                    data_b[1] = Util.set_bit(data_b[1], 8, (data_sjw_b[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    data_b[1] = Util.set_bit(data_b[1], 7, (data_sjw_b[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    data_b[1] = Util.set_bit(data_b[1], 6, (data_sjw_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    data_b[1] = Util.set_bit(data_b[1], 5, (data_sjw_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                    data_b[1] = Util.set_bit(data_b[1], 4, (data_sjw_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                    data_b[1] = Util.set_bit(data_b[1], 3, (data_sjw_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);

                    // The same two-character padding as the arbitration group, since confirm
                    // splits both groups the same way.
                    data_hex += FormatConvert.ByteToHexStr(data_b, 1).PadLeft(2, '0');
                    byte[] data_hi_b = new byte[1];
                    data_hi_b[0] = data_b[1];
                    data_hex += FormatConvert.ByteToHexStr(data_hi_b, 1).PadLeft(2, '0');
                    data_b = FormatConvert.intToBytes(data_tseg1);
                    data_hex += FormatConvert.ByteToHexStr(data_b, 1).PadLeft(2, '0');
                    data_b = FormatConvert.intToBytes(data_tseg2);
                    data_hex += FormatConvert.ByteToHexStr(data_b, 1).PadLeft(2, '0');

                    // Same formula as the arbitration phase. With the presets and a data SJW
                    // register of 0, the sum is 1 + 8 + 3 = 12, so 60000000 / 1 / 12 = 5000000,
                    // shown as 5000kbps with a sample point of 9 / 12 = 75%.
                    double data_kbps =60000000.0/ data_brp / (data_sjw + data_tseg1 + data_tseg2);
                    data_kbps = Math.Round((data_kbps / 1000000) * 1000, 1);
                    double data_sp = Math.Round(((data_sjw + data_tseg1) * 1.0) / (data_sjw + data_tseg1 + data_tseg2) * 100, 2);
                    data_sp = Math.Round(data_sp, 0);
                    // Readable part, for example 1000kbps(75%),5000kbps(75%), with a trailing
                    // comma that separates it from the bracketed register part.
                    string str= arb_kbps+"kbps("+arb_sp +"%)," + data_kbps + "kbps(" + data_sp+"%),";
                    // The register part starts with the field 60. btn_confirm_Click skips it: it
                    // parses field 3 (arbitration) and field 4 (data) only.
                    string str_c = "60," + arb_hex;
                    str_c = str_c + "," + data_hex;
                    // Final shape: rate(sp%),rate(sp%),(60,arbhex,datahex). With the brackets
                    // stripped, splitting on commas gives exactly five fields, which is the count
                    // btn_confirm_Click requires before it parses anything.
                    txt_baud_c_val.Text = str+"(" + str_c+")"; 
                }
                else
                {
                    // Cleared text also turns off the register decoding in btn_confirm_Click,
                    // which skips an empty preview.
                    txt_baud_c_val.Text = "";
                }
                
            }
            else if(can==1)
            {
                 // Channel 1 copy of the steps above, reading and presetting para.can1.
                 if (can_self_flag_cust.Checked)
                {
                    if (is_default == 1)
                    {
                        // Same preset values as channel 0. The SJW registers are untouched, so the
                        // preview rate depends on whatever SJW para.can1 already holds.
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_BRP = 3;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG1 = 13;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG2 = 4;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_BRP = 1;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG1 = 7;
                        Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG2 = 2;
                    }
                    // Registers are read plus one exactly as for channel 0, so both channels
                    // produce the same text layout.
                    byte[] temp = new byte[2];
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG1;
                    int arb_tseg1 = BitConverter.ToUInt16(temp, 0);
                    arb_tseg1 = arb_tseg1 + 1;
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG2;
                    int arb_tseg2 = BitConverter.ToUInt16(temp, 0);
                    arb_tseg2 = arb_tseg2 + 1;
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_SJW;
                    int arb_sjw = BitConverter.ToUInt16(temp, 0);
                    arb_sjw = arb_sjw + 1;
                    int arb_brp = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_BRP;
                    //计算数据域
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG1;
                    int data_tseg1 = BitConverter.ToUInt16(temp, 0);
                    data_tseg1 = data_tseg1 + 1;
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG2;
                    int data_tseg2 = BitConverter.ToUInt16(temp, 0);
                    data_tseg2 = data_tseg2 + 1;
                    temp[0] = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_SJW;
                    int data_sjw = BitConverter.ToUInt16(temp, 0);
                    data_sjw = data_sjw + 1;
                    int data_brp = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_BRP;
                    // Same rate and sample point formula as channel 0, with the same 60000000
                    // constant.
                    double arb_kbps = 60000000.0 / arb_brp / (arb_sjw + arb_tseg1 + arb_tseg2);
                    arb_kbps = Math.Round((arb_kbps / 1000000) * 1000,1);
                    double arb_sp = Math.Round(((arb_sjw + arb_tseg1) * 1.0) / (arb_sjw + arb_tseg1 + arb_tseg2) * 100, 2);
                    arb_sp = Math.Round(arb_sp, 0);
                    string arb_hex = "";
                    byte[] arb_sjw_b = FormatConvert.intToBytes(arb_sjw);
                    byte[] arb_b = FormatConvert.intToBytes(arb_brp);
                    arb_b[1] = Util.set_bit(arb_b[1], 8, (arb_sjw_b[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    arb_b[1] = Util.set_bit(arb_b[1], 7, (arb_sjw_b[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    arb_b[1] = Util.set_bit(arb_b[1], 6, (arb_sjw_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    arb_b[1] = Util.set_bit(arb_b[1], 5, (arb_sjw_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                    arb_b[1] = Util.set_bit(arb_b[1], 4, (arb_sjw_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                    arb_b[1] = Util.set_bit(arb_b[1], 3, (arb_sjw_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);

                    arb_hex += FormatConvert.ByteToHexStr(arb_b, 1).PadLeft(2, '0');
                    byte[] arb_hi_b = new byte[1];
                    arb_hi_b[0] = arb_b[1];
                    arb_hex += FormatConvert.ByteToHexStr(arb_hi_b, 1).PadLeft(2, '0');
                    arb_b = FormatConvert.intToBytes(arb_tseg1);
                    arb_hex += FormatConvert.ByteToHexStr(arb_b, 1).PadLeft(2, '0');
                    arb_b = FormatConvert.intToBytes(arb_tseg2);
                    arb_hex += FormatConvert.ByteToHexStr(arb_b, 1).PadLeft(2, '0');

                    string data_hex = "";
                    byte[] data_sjw_b = FormatConvert.intToBytes(data_sjw);
                    byte[] data_b = FormatConvert.intToBytes(data_brp);
                    data_b[1] = Util.set_bit(data_b[1], 8, (data_sjw_b[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    data_b[1] = Util.set_bit(data_b[1], 7, (data_sjw_b[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    data_b[1] = Util.set_bit(data_b[1], 6, (data_sjw_b[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    data_b[1] = Util.set_bit(data_b[1], 5, (data_sjw_b[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                    data_b[1] = Util.set_bit(data_b[1], 4, (data_sjw_b[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                    data_b[1] = Util.set_bit(data_b[1], 3, (data_sjw_b[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);

                    data_hex += FormatConvert.ByteToHexStr(data_b, 1).PadLeft(2, '0');
                    byte[] data_hi_b = new byte[1];
                    data_hi_b[0] = data_b[1];
                    data_hex += FormatConvert.ByteToHexStr(data_hi_b, 1).PadLeft(2, '0');
                    data_b = FormatConvert.intToBytes(data_tseg1);
                    data_hex += FormatConvert.ByteToHexStr(data_b, 1).PadLeft(2, '0');
                    data_b = FormatConvert.intToBytes(data_tseg2);
                    data_hex += FormatConvert.ByteToHexStr(data_b, 1).PadLeft(2, '0');

                    double data_kbps = 60000000.0 / data_brp / (data_sjw + data_tseg1 + data_tseg2);
                    data_kbps = Math.Round((data_kbps / 1000000) * 1000, 1);
                    double data_sp = Math.Round(((data_sjw + data_tseg1) * 1.0) / (data_sjw + data_tseg1 + data_tseg2) * 100, 2);
                    data_sp = Math.Round(data_sp, 0);
                    // Same five-field layout as channel 0, so one parser in btn_confirm_Click
                    // serves every channel.
                    string str = arb_kbps + "kbps(" + arb_sp + "%)," + data_kbps + "kbps(" + data_sp + "%),";
                    string str_c = "60," + arb_hex;
                    str_c = str_c + "," + data_hex;
                    txt_baud_c_val.Text = str + "(" + str_c + ")";
                }
                else
                {
                    txt_baud_c_val.Text = "";
                }
            }
            

        }
        /// <summary>
        /// Empty handler, also wired by the designer to the Click events of label4 and label5.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Load event does nothing; all setup is done in the constructor before the form is
        /// shown.
        /// </summary>
        private void Can_set_frm_Load(object sender, EventArgs e)
        {

        }

        private void cb_filter_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the filter settings button usable only while filtering is ticked. This runs on
            // user clicks and also when the constructor restores the saved flag.
            if (cb_filter.Checked)
            {
                btn_filter_set.Enabled = true;
            }
            else
            {
                btn_filter_set.Enabled = false;
            }
        }

        private void btn_filter_set_Click(object sender, EventArgs e)
        {
            // The filter dialog receives the channel number, including 2 or 3 in the modes this
            // dialog does not preload.
            Can_filter_frm filter_set = new Can_filter_frm(this.can_m_all);
            // Modal, so the settings dialog waits until the filter dialog closes; nothing is read
            // back from it here.
            filter_set.ShowDialog();
            // Disposed right after it closes because ShowDialog does not dispose a modal form on
            // close.
            filter_set.Dispose();
        }

        private void btn_cal_Click(object sender, EventArgs e)
        {
            // Opens the calculator modally with argument 0. Its result is not read back, so text
            // reaches txt_baud_c_val only through the paste button or getCustBaud.
            CalForm cal_frm = new CalForm(0);
            cal_frm.ShowDialog();
        }

        //粘贴
        private void btn_can_paste_Click(object sender, EventArgs e)
        {
            // Copies the clipboard into the preview so externally computed register text can be
            // applied.
            IDataObject ido = Clipboard.GetDataObject();    
            // Only text content is accepted; any other clipboard content leaves the preview as it
            // was.
            if (ido.GetDataPresent(DataFormats.Text))    
            {
                txt_baud_c_val.Text = "";
                // The text is not checked here. It is parsed only on confirm, only when the custom
                // box is ticked, and only if it splits into five fields. Setting Text in code
                // works even though the box is ReadOnly, which limits typing only.
                txt_baud_c_val.Text = (string)ido.GetData(DataFormats.Text);     
            }
        }
        //取消命令
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closes without contacting the device and without setting any is_firing flag.
            this.Close();
        }
        //确认命令
        private void btn_confirm_Click(object sender, EventArgs e)
        {
            
           
            // Copies the dialog into Form1.dEV_S for channel can_m_all (0 to 3) and writes the
            // configuration over port_name_all. The four channel branches differ only in the
            // channel field they touch and the channel number passed to giveBaudSet.
            Info dEV_R;
            // The channel is marked enabled before anything is sent. If the write does not
            // complete, the failure path near the end resets enable_flag_no to 0.
            if (can_m_all == 0)
            {
                Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 1;
                //协议
                if (cmb_agree_on.SelectedIndex == 0)
                {
                    // Each cantype_filter update reads the byte, changes one position and stores
                    // the byte back, so the other bits in it keep their values. The protocol goes
                    // to position 8, the bit the constructor reads with bit_get[7].
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    v1 = Util.set_bit(v1, 8, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    v1 = Util.set_bit(v1, 8, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = v1;
                }
                //标准
                if (cmb_canfd_criterion.SelectedIndex == 0)
                {
                    // "ISO" clears position 5 and "Non-ISO" sets it. This bit is written even when
                    // the box is disabled on a non-FD device.
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    v1 = Util.set_bit(v1, 5, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    v1 = Util.set_bit(v1, 5, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = v1;
                }
                //滤波
                if (cb_filter.Checked)
                {
                    // The filter flag goes to position 4, the bit the constructor reads with
                    // bit_get[3].
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    v1 = Util.set_bit(v1, 4, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter;
                    v1 = Util.set_bit(v1, 4, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.cantype_filter = v1;
                }
                //自定义波特率
                if (can_self_flag_cust.Checked)
                {
                    // Only position 1 of self_flag changes. The constructor ticks the box again
                    // only when the whole byte equals 1.
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag;
                    v1 = Util.set_bit(v1, 1, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag;
                    v1 = Util.set_bit(v1, 1, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.self_flag = v1;
                }

                {
                    // Only the four low bits of the arbitration index, those masked by bit_get[0]
                    // to bit_get[3], are kept, and they go into positions 5 to 8 of arbit_data.
                    // Indexes 0 to 15 survive the round trip and larger ones lose their upper
                    // bits.
                    byte[] temp = FormatConvert.intToBytes(cmb_arb_baud.SelectedIndex);    //仲裁域波特率
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 5, (temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 6, (temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 7, (temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 8, (temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);                
                }
                {
                    byte[] temp = FormatConvert.intToBytes(cmb_data_baud.SelectedIndex);   //数据域波特率
                    // The data index fills positions 1 to 4 of the same byte. The two blocks touch
                    // separate positions, so their order does not matter.
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 1, (temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 2, (temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 3, (temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_data, 4, (temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                    
                    
                }
                // The list rates are always reported first. When custom rates are ticked and the
                // text parses, a second giveBaudSet below reports the computed rates for the same
                // channel.
                form_cur.giveBaudSet(arb_int[cmb_arb_baud.SelectedIndex], data_int[cmb_data_baud.SelectedIndex], 0,cb_filter.Checked);
                //校验自定义波特率
                if (can_self_flag_cust.Checked)
                {
                    // An empty preview, left by an unticked box or by a channel getCustBaud does
                    // not fill, skips decoding, so the timing registers keep their current values.
                    if (!txt_baud_c_val.Text.Equals(""))
                    {
                        // With the brackets removed, text such as
                        // 1000kbps75%,5000kbps75%,60,arbhex,datahex splits into five fields. Any
                        // other field count skips the register update, and only the list rates
                        // have been reported.
                        string tt1 = txt_baud_c_val.Text.Replace("(", "");
                        tt1 = tt1.Replace(")", "");
                        string[] ttvs = tt1.Split(',');
                        if (ttvs.Length == 5)
                        {
                            // Field 3 is cut into two-character pairs: [0] BRP low, [1] BRP high
                            // with SJW, [2] TSEG1, [3] TSEG2, which is the layout getCustBaud
                            // writes.
                            string[] vbs = Util.SplitByLen(ttvs[3], 2);
                            byte[] aa = FormatConvert.StrToHexByte(vbs[2]);
                            byte[] bbb = new byte[4];
                            bbb[0] = aa[0];
                            // The parsed byte sits in the low byte of a zeroed buffer, so the
                            // value is 0 to 255.
                            int arb_tseg1 = BitConverter.ToUInt16(bbb, 0);
                            // The text holds TSEG1 plus one, so one is taken off to get the
                            // register; a pair of 0E (14) stores 13. A pair of 00 stays 0 instead
                            // of going negative.
                            if(arb_tseg1>0)
                            {
                                arb_tseg1 = arb_tseg1 - 1;
                            }
                            byte[] ccc = FormatConvert.intToBytes(arb_tseg1);
                            // Only the first byte of the converted value is stored in the one-byte
                            // register field.
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG1 =ccc[0];

                            // TSEG2 is decoded like TSEG1, from pair [3].
                            byte[] aa1 = FormatConvert.StrToHexByte(vbs[3]);
                            byte[] bbb1 = new byte[4];
                            bbb1[0] = aa1[0];
                            int arb_tseg2 = BitConverter.ToUInt16(bbb1, 0);
                            if (arb_tseg2 > 0)
                            {
                                arb_tseg2 = arb_tseg2 - 1;
                            }
                            byte[] ccc1 = FormatConvert.intToBytes(arb_tseg2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_TSEG2 = ccc1[0];
                            // BRP is rebuilt from pairs [0] and [1], low byte first, to match the
                            // order getCustBaud wrote them in.
                            byte[] m0 = new byte[2];
                            m0[0] = FormatConvert.StrToHexByte(vbs[0])[0];
                            m0[1] = FormatConvert.StrToHexByte(vbs[1])[0];
                            // Positions 3 to 8 of the high byte carry SJW, so they are cleared
                            // before the bytes are joined; positions 1 and 2 stay as BRP's upper
                            // bits.
                            m0[1] = Util.set_bit(m0[1], 3, false);
                            m0[1] = Util.set_bit(m0[1], 4, false);
                            m0[1] = Util.set_bit(m0[1], 5, false);
                            m0[1] = Util.set_bit(m0[1], 6, false);
                            m0[1] = Util.set_bit(m0[1], 7, false);
                            m0[1] = Util.set_bit(m0[1], 8, false);
                            // arb_brp keeps the unsigned value for the rate below; the register
                            // receives it as a short.
                            UInt16 arb_brp = BitConverter.ToUInt16(m0, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_BRP = (short)arb_brp;

                            // SJW is rebuilt from the same high byte that BRP used, before
                            // positions 3 to 8 were cleared in the copy.
                            byte[] eee = FormatConvert.StrToHexByte(vbs[1]);
                            byte m2=0;
                            // The masks bit_get[7] down to bit_get[2] go into positions 1 to 6,
                            // which reverses the packing in getCustBaud.
                            m2 = Util.set_bit(m2, 1, (eee[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                            m2 = Util.set_bit(m2, 2, (eee[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                            m2 = Util.set_bit(m2, 3, (eee[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                            m2 = Util.set_bit(m2, 4, (eee[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                            m2 = Util.set_bit(m2, 5, (eee[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                            m2 = Util.set_bit(m2, 6, (eee[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                            byte[] bbb2 = new byte[4];
                            bbb2[0] = m2;
                            // As with the TSEG fields, SJW is reduced by one to turn the shown
                            // count back into the register, and a count of 0 stays 0.
                            int arb_sjw = BitConverter.ToUInt16(bbb2, 0);
                            if (arb_sjw > 0)
                            {
                                arb_sjw = arb_sjw - 1;
                            }
                            byte[] ccc2 = FormatConvert.intToBytes(arb_sjw);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.arbit_SJW = ccc2[0];


                            // Field 4 holds the data phase in the same four-pair layout and is
                            // decoded the same way into the data_* registers.
                            string[] vbs1 = Util.SplitByLen(ttvs[4], 2);
                            byte[] aa2 = FormatConvert.StrToHexByte(vbs1[2]);
                            byte[] bbb3 = new byte[4];
                            bbb3[0] = aa2[0];
                            int data_tseg1 = BitConverter.ToUInt16(bbb3, 0);
                            if (data_tseg1 > 0)
                            {
                                data_tseg1 = data_tseg1 - 1;
                            }
                            byte[] ccc11 = FormatConvert.intToBytes(data_tseg1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG1 = ccc11[0];

                            byte[] aa12 = FormatConvert.StrToHexByte(vbs1[3]);
                            byte[] bbb12 = new byte[4];
                            bbb12[0] = aa12[0];
                            int data_tseg2 = BitConverter.ToUInt16(bbb12, 0);
                            if (data_tseg2 > 0)
                            {
                                data_tseg2 = data_tseg2 - 1;
                            }
                            byte[] ccc12 = FormatConvert.intToBytes(data_tseg2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_TSEG2 = ccc12[0];
                            // Data BRP is rebuilt and masked exactly like the arbitration BRP
                            // above.
                            byte[] m3 = new byte[2];
                            m3[0] = FormatConvert.StrToHexByte(vbs1[0])[0];
                            m3[1] = FormatConvert.StrToHexByte(vbs1[1])[0];
                            m3[1] = Util.set_bit(m3[1], 3, false);
                            m3[1] = Util.set_bit(m3[1], 4, false);
                            m3[1] = Util.set_bit(m3[1], 5, false);
                            m3[1] = Util.set_bit(m3[1], 6, false);
                            m3[1] = Util.set_bit(m3[1], 7, false);
                            m3[1] = Util.set_bit(m3[1], 8, false);
                            UInt16 data_brp = BitConverter.ToUInt16(m3, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_BRP = (short)data_brp;

                            // Data SJW is taken from the data high byte with the same reversed
                            // mask order.
                            byte[] eee22 = FormatConvert.StrToHexByte(vbs1[1]);
                            byte m21 = 0;
                            m21 = Util.set_bit(m21, 1, (eee22[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                            m21 = Util.set_bit(m21, 2, (eee22[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                            m21 = Util.set_bit(m21, 3, (eee22[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                            m21 = Util.set_bit(m21, 4, (eee22[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                            m21 = Util.set_bit(m21, 5, (eee22[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                            m21 = Util.set_bit(m21, 6, (eee22[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                            byte[] bbb23 = new byte[4];
                            bbb23[0] = m21;
                            int data_sjw = BitConverter.ToUInt16(bbb23, 0);
                            if (data_sjw > 0)
                            {
                                data_sjw = data_sjw - 1;
                            }
                            byte[] ccc23 = FormatConvert.intToBytes(data_sjw);
                            Form1.dEV_S.dEV_CFG_UNION.para.can0.baud.data_SJW = ccc23[0];

                            // These variables now hold register values, so each is raised by one
                            // again to form the sum. The rate matches what getCustBaud would show
                            // for the same registers, and a BRP of 0 gives an infinite double.
                            double arb_kbps = 60000000.0 / arb_brp / ((arb_sjw+1)+ (arb_tseg1 + 1) + (arb_tseg2+1));
                            arb_kbps = Math.Round((arb_kbps / 1000000) * 1000, 1);
                            double data_kbps = 60000000.0 / data_brp / ((data_sjw + 1) + (data_tseg1 + 1) + (data_tseg2 + 1));
                            data_kbps = Math.Round((data_kbps / 1000000) * 1000, 1);
                            // Replaces the list rates reported above with the decoded values for
                            // channel 0, using the same filter flag.
                            form_cur.giveBaudSet(arb_kbps, data_kbps, 0, cb_filter.Checked);
                        }
                    }
                }


                // Set for the channel whether or not the write below succeeds; the failure path
                // resets only enable_flag_no.
                UtilParam.is_firing_can0 = 1;

            }
            else if (can_m_all == 1)
            {
                // Channel 1 branch: the same steps as channel 0, applied to para.can1 and reported
                // as channel 1.
                Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 1;
                //协议
                if (cmb_agree_on.SelectedIndex == 0)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    v1 = Util.set_bit(v1, 8, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    v1 = Util.set_bit(v1, 8, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = v1;
                }
                //标准
                if (cmb_canfd_criterion.SelectedIndex == 0)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    v1 = Util.set_bit(v1, 5, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    v1 = Util.set_bit(v1, 5, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = v1;
                }
                //滤波
                if (cb_filter.Checked)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    v1 = Util.set_bit(v1, 4, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter;
                    v1 = Util.set_bit(v1, 4, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.cantype_filter = v1;
                }
                //自定义波特率
                if (can_self_flag_cust.Checked)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag;
                    v1 = Util.set_bit(v1, 1, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag;
                    v1 = Util.set_bit(v1, 1, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.self_flag = v1;
                }

                {
                    byte[] temp = FormatConvert.intToBytes(cmb_arb_baud.SelectedIndex);    //仲裁域波特率
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 5, (temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 6, (temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 7, (temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 8, (temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                }
                {
                    byte[] temp = FormatConvert.intToBytes(cmb_data_baud.SelectedIndex);   //数据域波特率
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 1, (temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 2, (temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 3, (temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_data, 4, (temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                    
                }
                // List rates for channel 1; the custom decode below may replace them with a second
                // call.
                form_cur.giveBaudSet(arb_int[cmb_arb_baud.SelectedIndex], data_int[cmb_data_baud.SelectedIndex], 1,cb_filter.Checked);
                //校验自定义波特率
                if (can_self_flag_cust.Checked)
                {
                    // Same decoding as channel 0, from the same preview text, into the para.can1
                    // registers.
                    if (!txt_baud_c_val.Text.Equals(""))
                    {
                        string tt1 = txt_baud_c_val.Text.Replace("(", "");
                        tt1 = tt1.Replace(")", "");
                        string[] ttvs = tt1.Split(',');
                        if (ttvs.Length == 5)
                        {
                            string[] vbs = Util.SplitByLen(ttvs[3], 2);
                            byte[] aa = FormatConvert.StrToHexByte(vbs[2]);
                            byte[] bbb = new byte[4];
                            bbb[0] = aa[0];
                            int arb_tseg1 = BitConverter.ToUInt16(bbb, 0);
                            if (arb_tseg1 > 0)
                            {
                                arb_tseg1 = arb_tseg1 - 1;
                            }
                            byte[] ccc = FormatConvert.intToBytes(arb_tseg1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG1 = ccc[0];

                            byte[] aa1 = FormatConvert.StrToHexByte(vbs[3]);
                            byte[] bbb1 = new byte[4];
                            bbb1[0] = aa1[0];
                            int arb_tseg2 = BitConverter.ToUInt16(bbb1, 0);
                            if (arb_tseg2 > 0)
                            {
                                arb_tseg2 = arb_tseg2 - 1;
                            }
                            byte[] ccc1 = FormatConvert.intToBytes(arb_tseg2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_TSEG2 = ccc1[0];
                            byte[] m0 = new byte[2];
                            m0[0] = FormatConvert.StrToHexByte(vbs[0])[0];
                            m0[1] = FormatConvert.StrToHexByte(vbs[1])[0];
                            m0[1] = Util.set_bit(m0[1], 3, false);
                            m0[1] = Util.set_bit(m0[1], 4, false);
                            m0[1] = Util.set_bit(m0[1], 5, false);
                            m0[1] = Util.set_bit(m0[1], 6, false);
                            m0[1] = Util.set_bit(m0[1], 7, false);
                            m0[1] = Util.set_bit(m0[1], 8, false);
                            UInt16 arb_brp = BitConverter.ToUInt16(m0, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_BRP = (short)arb_brp;

                            byte[] eee = FormatConvert.StrToHexByte(vbs[1]);
                            byte m2 = 0;
                            m2 = Util.set_bit(m2, 1, (eee[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                            m2 = Util.set_bit(m2, 2, (eee[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                            m2 = Util.set_bit(m2, 3, (eee[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                            m2 = Util.set_bit(m2, 4, (eee[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                            m2 = Util.set_bit(m2, 5, (eee[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                            m2 = Util.set_bit(m2, 6, (eee[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                            byte[] bbb2 = new byte[4];
                            bbb2[0] = m2;
                            int arb_sjw = BitConverter.ToUInt16(bbb2, 0);
                            if (arb_sjw > 0)
                            {
                                arb_sjw = arb_sjw - 1;
                            }
                            byte[] ccc2 = FormatConvert.intToBytes(arb_sjw);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.arbit_SJW = ccc2[0];


                            string[] vbs1 = Util.SplitByLen(ttvs[4], 2);
                            byte[] aa2 = FormatConvert.StrToHexByte(vbs1[2]);
                            byte[] bbb3 = new byte[4];
                            bbb3[0] = aa2[0];
                            int data_tseg1 = BitConverter.ToUInt16(bbb3, 0);
                            if (data_tseg1 > 0)
                            {
                                data_tseg1 = data_tseg1 - 1;
                            }
                            byte[] ccc11 = FormatConvert.intToBytes(data_tseg1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG1 = ccc11[0];

                            byte[] aa12 = FormatConvert.StrToHexByte(vbs1[3]);
                            byte[] bbb12 = new byte[4];
                            bbb12[0] = aa12[0];
                            int data_tseg2 = BitConverter.ToUInt16(bbb12, 0);
                            if (data_tseg2 > 0)
                            {
                                data_tseg2 = data_tseg2 - 1;
                            }
                            byte[] ccc12 = FormatConvert.intToBytes(data_tseg2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_TSEG2 = ccc12[0];
                            byte[] m3 = new byte[2];
                            m3[0] = FormatConvert.StrToHexByte(vbs1[0])[0];
                            m3[1] = FormatConvert.StrToHexByte(vbs1[1])[0];
                            m3[1] = Util.set_bit(m3[1], 3, false);
                            m3[1] = Util.set_bit(m3[1], 4, false);
                            m3[1] = Util.set_bit(m3[1], 5, false);
                            m3[1] = Util.set_bit(m3[1], 6, false);
                            m3[1] = Util.set_bit(m3[1], 7, false);
                            m3[1] = Util.set_bit(m3[1], 8, false);
                            UInt16 data_brp = BitConverter.ToUInt16(m3, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_BRP = (short)data_brp;

                            byte[] eee22 = FormatConvert.StrToHexByte(vbs1[1]);
                            byte m21 = 0;
                            m21 = Util.set_bit(m21, 1, (eee22[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                            m21 = Util.set_bit(m21, 2, (eee22[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                            m21 = Util.set_bit(m21, 3, (eee22[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                            m21 = Util.set_bit(m21, 4, (eee22[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                            m21 = Util.set_bit(m21, 5, (eee22[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                            m21 = Util.set_bit(m21, 6, (eee22[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                            byte[] bbb23 = new byte[4];
                            bbb23[0] = m21;
                            int data_sjw = BitConverter.ToUInt16(bbb23, 0);
                            if (data_sjw > 0)
                            {
                                data_sjw = data_sjw - 1;
                            }
                            byte[] ccc23 = FormatConvert.intToBytes(data_sjw);
                            Form1.dEV_S.dEV_CFG_UNION.para.can1.baud.data_SJW = ccc23[0];

                            double arb_kbps = 60000000.0 / arb_brp / ((arb_sjw + 1) + (arb_tseg1 + 1) + (arb_tseg2 + 1));
                            arb_kbps = Math.Round((arb_kbps / 1000000) * 1000, 1);
                            double data_kbps = 60000000.0 / data_brp / ((data_sjw + 1) + (data_tseg1 + 1) + (data_tseg2 + 1));
                            data_kbps = Math.Round((data_kbps / 1000000) * 1000, 1);
                            // Reports the decoded channel 1 rates after the list rates.
                            form_cur.giveBaudSet(arb_kbps, data_kbps, 1, cb_filter.Checked);
                        }
                    }
                }
                // Set before the write, like the channel 0 flag.
                UtilParam.is_firing_can1 = 1;
            }
            else if (can_m_all == 2)
            {
                // Channel 2 branch, the same steps on para.can2. The constructor loads no saved
                // values for this mode, so what is written comes from the designer defaults, the
                // is_canfd choice and the user's edits.
                Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 1;
                //协议
                if (cmb_agree_on.SelectedIndex == 0)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    v1 = Util.set_bit(v1, 8, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    v1 = Util.set_bit(v1, 8, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = v1;
                }
                //标准
                if (cmb_canfd_criterion.SelectedIndex == 0)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    v1 = Util.set_bit(v1, 5, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    v1 = Util.set_bit(v1, 5, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = v1;
                }
                //滤波
                if (cb_filter.Checked)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    v1 = Util.set_bit(v1, 4, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter;
                    v1 = Util.set_bit(v1, 4, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.cantype_filter = v1;
                }
                //自定义波特率
                if (can_self_flag_cust.Checked)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.self_flag;
                    v1 = Util.set_bit(v1, 1, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.self_flag = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.self_flag;
                    v1 = Util.set_bit(v1, 1, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.self_flag = v1;
                }

                {
                    byte[] temp = FormatConvert.intToBytes(cmb_arb_baud.SelectedIndex);    //仲裁域波特率
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 5, (temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 6, (temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 7, (temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 8, (temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                }
                {
                    byte[] temp = FormatConvert.intToBytes(cmb_data_baud.SelectedIndex);   //数据域波特率
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 1, (temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 2, (temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 3, (temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_data, 4, (temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                   
                }
                // List rates are reported for channel 2 with the same index lookups.
                form_cur.giveBaudSet(arb_int[cmb_arb_baud.SelectedIndex], data_int[cmb_data_baud.SelectedIndex], 2,cb_filter.Checked);
                //校验自定义波特率
                if (can_self_flag_cust.Checked)
                {
                    if (!txt_baud_c_val.Text.Equals(""))
                    {
                        string tt1 = txt_baud_c_val.Text.Replace("(", "");
                        tt1 = tt1.Replace(")", "");
                        string[] ttvs = tt1.Split(',');
                        if (ttvs.Length == 5)
                        {
                            string[] vbs = Util.SplitByLen(ttvs[3], 2);
                            byte[] aa = FormatConvert.StrToHexByte(vbs[2]);
                            byte[] bbb = new byte[4];
                            bbb[0] = aa[0];
                            int arb_tseg1 = BitConverter.ToUInt16(bbb, 0);
                            if (arb_tseg1 > 0)
                            {
                                arb_tseg1 = arb_tseg1 - 1;
                            }
                            byte[] ccc = FormatConvert.intToBytes(arb_tseg1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_TSEG1 = ccc[0];

                            byte[] aa1 = FormatConvert.StrToHexByte(vbs[3]);
                            byte[] bbb1 = new byte[4];
                            bbb1[0] = aa1[0];
                            int arb_tseg2 = BitConverter.ToUInt16(bbb1, 0);
                            if (arb_tseg2 > 0)
                            {
                                arb_tseg2 = arb_tseg2 - 1;
                            }
                            byte[] ccc1 = FormatConvert.intToBytes(arb_tseg2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_TSEG2 = ccc1[0];
                            byte[] m0 = new byte[2];
                            m0[0] = FormatConvert.StrToHexByte(vbs[0])[0];
                            m0[1] = FormatConvert.StrToHexByte(vbs[1])[0];
                            m0[1] = Util.set_bit(m0[1], 3, false);
                            m0[1] = Util.set_bit(m0[1], 4, false);
                            m0[1] = Util.set_bit(m0[1], 5, false);
                            m0[1] = Util.set_bit(m0[1], 6, false);
                            m0[1] = Util.set_bit(m0[1], 7, false);
                            m0[1] = Util.set_bit(m0[1], 8, false);
                            UInt16 arb_brp = BitConverter.ToUInt16(m0, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_BRP = (short)arb_brp;

                            byte[] eee = FormatConvert.StrToHexByte(vbs[1]);
                            byte m2 = 0;
                            m2 = Util.set_bit(m2, 1, (eee[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                            m2 = Util.set_bit(m2, 2, (eee[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                            m2 = Util.set_bit(m2, 3, (eee[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                            m2 = Util.set_bit(m2, 4, (eee[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                            m2 = Util.set_bit(m2, 5, (eee[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                            m2 = Util.set_bit(m2, 6, (eee[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                            byte[] bbb2 = new byte[4];
                            bbb2[0] = m2;
                            int arb_sjw = BitConverter.ToUInt16(bbb2, 0);
                            if (arb_sjw > 0)
                            {
                                arb_sjw = arb_sjw - 1;
                            }
                            byte[] ccc2 = FormatConvert.intToBytes(arb_sjw);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.arbit_SJW = ccc2[0];


                            string[] vbs1 = Util.SplitByLen(ttvs[4], 2);
                            byte[] aa2 = FormatConvert.StrToHexByte(vbs1[2]);
                            byte[] bbb3 = new byte[4];
                            bbb3[0] = aa2[0];
                            int data_tseg1 = BitConverter.ToUInt16(bbb3, 0);
                            if (data_tseg1 > 0)
                            {
                                data_tseg1 = data_tseg1 - 1;
                            }
                            byte[] ccc11 = FormatConvert.intToBytes(data_tseg1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_TSEG1 = ccc11[0];

                            byte[] aa12 = FormatConvert.StrToHexByte(vbs1[3]);
                            byte[] bbb12 = new byte[4];
                            bbb12[0] = aa12[0];
                            int data_tseg2 = BitConverter.ToUInt16(bbb12, 0);
                            if (data_tseg2 > 0)
                            {
                                data_tseg2 = data_tseg2 - 1;
                            }
                            byte[] ccc12 = FormatConvert.intToBytes(data_tseg2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_TSEG2 = ccc12[0];
                            byte[] m3 = new byte[2];
                            m3[0] = FormatConvert.StrToHexByte(vbs1[0])[0];
                            m3[1] = FormatConvert.StrToHexByte(vbs1[1])[0];
                            m3[1] = Util.set_bit(m3[1], 3, false);
                            m3[1] = Util.set_bit(m3[1], 4, false);
                            m3[1] = Util.set_bit(m3[1], 5, false);
                            m3[1] = Util.set_bit(m3[1], 6, false);
                            m3[1] = Util.set_bit(m3[1], 7, false);
                            m3[1] = Util.set_bit(m3[1], 8, false);
                            UInt16 data_brp = BitConverter.ToUInt16(m3, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_BRP = (short)data_brp;

                            byte[] eee22 = FormatConvert.StrToHexByte(vbs1[1]);
                            byte m21 = 0;
                            m21 = Util.set_bit(m21, 1, (eee22[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                            m21 = Util.set_bit(m21, 2, (eee22[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                            m21 = Util.set_bit(m21, 3, (eee22[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                            m21 = Util.set_bit(m21, 4, (eee22[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                            m21 = Util.set_bit(m21, 5, (eee22[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                            m21 = Util.set_bit(m21, 6, (eee22[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                            byte[] bbb23 = new byte[4];
                            bbb23[0] = m21;
                            int data_sjw = BitConverter.ToUInt16(bbb23, 0);
                            if (data_sjw > 0)
                            {
                                data_sjw = data_sjw - 1;
                            }
                            byte[] ccc23 = FormatConvert.intToBytes(data_sjw);
                            Form1.dEV_S.dEV_CFG_UNION.para.can2.baud.data_SJW = ccc23[0];

                            double arb_kbps = 60000000.0 / arb_brp / ((arb_sjw + 1) + (arb_tseg1 + 1) + (arb_tseg2 + 1));
                            arb_kbps = Math.Round((arb_kbps / 1000000) * 1000, 1);
                            double data_kbps = 60000000.0 / data_brp / ((data_sjw + 1) + (data_tseg1 + 1) + (data_tseg2 + 1));
                            data_kbps = Math.Round((data_kbps / 1000000) * 1000, 1);
                            // Decoded rates for channel 2; reached only if the preview has five
                            // fields, and getCustBaud never fills the preview for this channel.
                            form_cur.giveBaudSet(arb_kbps, data_kbps, 2, cb_filter.Checked);
                        }
                    }
                }
                // Set before the write, like the other channels.
                UtilParam.is_firing_can2 = 1;
            }
            else if (can_m_all == 3)
            {
                // Channel 3 branch, the same steps on para.can3; like channel 2, nothing was
                // preloaded by the constructor.
                Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 1;
                //协议
                if (cmb_agree_on.SelectedIndex == 0)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    v1 = Util.set_bit(v1, 8, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    v1 = Util.set_bit(v1, 8, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = v1;
                }
                //标准
                if (cmb_canfd_criterion.SelectedIndex == 0)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    v1 = Util.set_bit(v1, 5, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    v1 = Util.set_bit(v1, 5, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = v1;
                }
                //滤波
                if (cb_filter.Checked)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    v1 = Util.set_bit(v1, 4, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter;
                    v1 = Util.set_bit(v1, 4, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.cantype_filter = v1;
                }

                //自定义波特率
                if (can_self_flag_cust.Checked)
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.self_flag;
                    v1 = Util.set_bit(v1, 1, true);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.self_flag = v1;
                }
                else
                {
                    byte v1 = Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.self_flag;
                    v1 = Util.set_bit(v1, 1, false);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.self_flag = v1;
                }

                {
                    byte[] temp = FormatConvert.intToBytes(cmb_arb_baud.SelectedIndex);    //仲裁域波特率
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 5, (temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 6, (temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 7, (temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 8, (temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                }
                {
                    byte[] temp = FormatConvert.intToBytes(cmb_data_baud.SelectedIndex);   //数据域波特率
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 1, (temp[0] & UtilParam.bit_get[0]) == UtilParam.bit_get[0]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 2, (temp[0] & UtilParam.bit_get[1]) == UtilParam.bit_get[1]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 3, (temp[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data = Util.set_bit(Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_data, 4, (temp[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                    
                }
                // List rates for channel 3.
                form_cur.giveBaudSet(arb_int[cmb_arb_baud.SelectedIndex], data_int[cmb_data_baud.SelectedIndex], 3,cb_filter.Checked);
                //校验自定义波特率
                if (can_self_flag_cust.Checked)
                {
                    if (!txt_baud_c_val.Text.Equals(""))
                    {
                        string tt1 = txt_baud_c_val.Text.Replace("(", "");
                        tt1 = tt1.Replace(")", "");
                        string[] ttvs = tt1.Split(',');
                        if (ttvs.Length == 5)
                        {
                            string[] vbs = Util.SplitByLen(ttvs[3], 2);
                            byte[] aa = FormatConvert.StrToHexByte(vbs[2]);
                            byte[] bbb = new byte[4];
                            bbb[0] = aa[0];
                            int arb_tseg1 = BitConverter.ToUInt16(bbb, 0);
                            if (arb_tseg1 > 0)
                            {
                                arb_tseg1 = arb_tseg1 - 1;
                            }
                            byte[] ccc = FormatConvert.intToBytes(arb_tseg1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_TSEG1 = ccc[0];

                            byte[] aa1 = FormatConvert.StrToHexByte(vbs[3]);
                            byte[] bbb1 = new byte[4];
                            bbb1[0] = aa1[0];
                            int arb_tseg2 = BitConverter.ToUInt16(bbb1, 0);
                            if (arb_tseg2 > 0)
                            {
                                arb_tseg2 = arb_tseg2 - 1;
                            }
                            byte[] ccc1 = FormatConvert.intToBytes(arb_tseg2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_TSEG2 = ccc1[0];
                            byte[] m0 = new byte[2];
                            m0[0] = FormatConvert.StrToHexByte(vbs[0])[0];
                            m0[1] = FormatConvert.StrToHexByte(vbs[1])[0];
                            m0[1] = Util.set_bit(m0[1], 3, false);
                            m0[1] = Util.set_bit(m0[1], 4, false);
                            m0[1] = Util.set_bit(m0[1], 5, false);
                            m0[1] = Util.set_bit(m0[1], 6, false);
                            m0[1] = Util.set_bit(m0[1], 7, false);
                            m0[1] = Util.set_bit(m0[1], 8, false);
                            UInt16 arb_brp = BitConverter.ToUInt16(m0, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_BRP = (short)arb_brp;

                            byte[] eee = FormatConvert.StrToHexByte(vbs[1]);
                            byte m2 = 0;
                            m2 = Util.set_bit(m2, 1, (eee[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                            m2 = Util.set_bit(m2, 2, (eee[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                            m2 = Util.set_bit(m2, 3, (eee[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                            m2 = Util.set_bit(m2, 4, (eee[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                            m2 = Util.set_bit(m2, 5, (eee[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                            m2 = Util.set_bit(m2, 6, (eee[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                            byte[] bbb2 = new byte[4];
                            bbb2[0] = m2;
                            int arb_sjw = BitConverter.ToUInt16(bbb2, 0);
                            if (arb_sjw > 0)
                            {
                                arb_sjw = arb_sjw - 1;
                            }
                            byte[] ccc2 = FormatConvert.intToBytes(arb_sjw);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.arbit_SJW = ccc2[0];


                            string[] vbs1 = Util.SplitByLen(ttvs[4], 2);
                            byte[] aa2 = FormatConvert.StrToHexByte(vbs1[2]);
                            byte[] bbb3 = new byte[4];
                            bbb3[0] = aa2[0];
                            int data_tseg1 = BitConverter.ToUInt16(bbb3, 0);
                            if (data_tseg1 > 0)
                            {
                                data_tseg1 = data_tseg1 - 1;
                            }
                            byte[] ccc11 = FormatConvert.intToBytes(data_tseg1);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_TSEG1 = ccc11[0];

                            byte[] aa12 = FormatConvert.StrToHexByte(vbs1[3]);
                            byte[] bbb12 = new byte[4];
                            bbb12[0] = aa12[0];
                            int data_tseg2 = BitConverter.ToUInt16(bbb12, 0);
                            if (data_tseg2 > 0)
                            {
                                data_tseg2 = data_tseg2 - 1;
                            }
                            byte[] ccc12 = FormatConvert.intToBytes(data_tseg2);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_TSEG2 = ccc12[0];
                            byte[] m3 = new byte[2];
                            m3[0] = FormatConvert.StrToHexByte(vbs1[0])[0];
                            m3[1] = FormatConvert.StrToHexByte(vbs1[1])[0];
                            m3[1] = Util.set_bit(m3[1], 3, false);
                            m3[1] = Util.set_bit(m3[1], 4, false);
                            m3[1] = Util.set_bit(m3[1], 5, false);
                            m3[1] = Util.set_bit(m3[1], 6, false);
                            m3[1] = Util.set_bit(m3[1], 7, false);
                            m3[1] = Util.set_bit(m3[1], 8, false);
                            UInt16 data_brp = BitConverter.ToUInt16(m3, 0);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_BRP = (short)data_brp;

                            byte[] eee22 = FormatConvert.StrToHexByte(vbs1[1]);
                            byte m21 = 0;
                            m21 = Util.set_bit(m21, 1, (eee22[0] & UtilParam.bit_get[7]) == UtilParam.bit_get[7]);
                            m21 = Util.set_bit(m21, 2, (eee22[0] & UtilParam.bit_get[6]) == UtilParam.bit_get[6]);
                            m21 = Util.set_bit(m21, 3, (eee22[0] & UtilParam.bit_get[5]) == UtilParam.bit_get[5]);
                            m21 = Util.set_bit(m21, 4, (eee22[0] & UtilParam.bit_get[4]) == UtilParam.bit_get[4]);
                            m21 = Util.set_bit(m21, 5, (eee22[0] & UtilParam.bit_get[3]) == UtilParam.bit_get[3]);
                            m21 = Util.set_bit(m21, 6, (eee22[0] & UtilParam.bit_get[2]) == UtilParam.bit_get[2]);
                            byte[] bbb23 = new byte[4];
                            bbb23[0] = m21;
                            int data_sjw = BitConverter.ToUInt16(bbb23, 0);
                            if (data_sjw > 0)
                            {
                                data_sjw = data_sjw - 1;
                            }
                            byte[] ccc23 = FormatConvert.intToBytes(data_sjw);
                            Form1.dEV_S.dEV_CFG_UNION.para.can3.baud.data_SJW = ccc23[0];

                            double arb_kbps = 60000000.0 / arb_brp / ((arb_sjw + 1) + (arb_tseg1 + 1) + (arb_tseg2 + 1));
                            arb_kbps = Math.Round((arb_kbps / 1000000) * 1000, 1);
                            double data_kbps = 60000000.0 / data_brp / ((data_sjw + 1) + (data_tseg1 + 1) + (data_tseg2 + 1));
                            data_kbps = Math.Round((data_kbps / 1000000) * 1000, 1);
                            form_cur.giveBaudSet(arb_kbps, data_kbps, 3, cb_filter.Checked);
                        }
                    }
                }
                // Set before the write, like the other channels.
                UtilParam.is_firing_can3 = 1;
            }
           
            // is_pause_send is 1 only around the write call and is set back to 0 once
            // writeDevByUart returns.
            UtilParam.is_pause_send=1;
            // The returned Info decides the next step: iscomplete leads to closing, and otherwise
            // the message in txt_tm is shown.
            dEV_R = form_cur.writeDevByUart(port_name_all);
            UtilParam.is_pause_send=0;
            // Failed write: only the enable flag for this channel is cleared. The protocol,
            // filter, rate and register fields changed above, and the is_firing flag, keep their
            // new values, and the dialog stays open for another try.
            if (!dEV_R.iscomplete)
            {
                if (can_m_all == 0)
                {
                    Form1.dEV_S.dEV_CFG_UNION.para.can0.enable_flag_no = 0;
                }
                else if (can_m_all == 1)
                {
                    Form1.dEV_S.dEV_CFG_UNION.para.can1.enable_flag_no = 0;
                }
                else if (can_m_all == 2)
                {
                    Form1.dEV_S.dEV_CFG_UNION.para.can2.enable_flag_no = 0;
                }
                else
                {
                    // Any can_m_all other than 0, 1 or 2 falls into this branch and clears the
                    // channel 3 flag.
                    Form1.dEV_S.dEV_CFG_UNION.para.can3.enable_flag_no = 0;
                }
               // Shows the result's txt_tm text with a retry prompt appended.
               MessageBox.Show(dEV_R.txt_tm+",请重试!");
            }
            else
            {
                // The manager window is told which channel changed before this dialog closes.
                dev_manage_frm_all.changeStatus(can_m_all);
                this.Close();
            }
        }
        //协议切换时启用或禁用CANFD标准
        private void cmb_agree_on_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 ("CAN") disables the standard choice and index 1 ("CANFD") enables it. This
            // also runs when the constructor sets the protocol from is_canfd.
            if (this.cmb_agree_on.SelectedIndex == 0)
            {
                
                cmb_canfd_criterion.Enabled=false;
            }
            else
            {
             
                cmb_canfd_criterion.Enabled = true;
            }
        }

        /// <summary>
        /// Empty. CheckedChanged also fires when the constructor restores the flag, so the preview
        /// work sits in the Click handler below.
        /// </summary>
        private void can_self_flag_cust_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void can_self_flag_cust_Click(object sender, EventArgs e)
        {
            // The preview box is enabled only while custom rates are ticked, matching the
            // constructor's setup.
            if(can_self_flag_cust.Checked)
            {
                txt_baud_c_val.Enabled = true;
            }else
            {
                txt_baud_c_val.Enabled = false;
            }
            
            // Checked has already toggled when Click fires. Setting Checked in code raises
            // CheckedChanged but not Click, so presets load only on a user click, never when the
            // constructor restores the saved flag. Ticking loads the presets (is_default = 1);
            // unticking clears the text.
            getCustBaud(can_m_all,1);
        }

        private void cmb_agree_on_Click(object sender, EventArgs e)
        {
            // The boxes use the default editable style, where a click in the text area does not
            // open the list; forcing DroppedDown opens it on any click.
            cmb_agree_on.DroppedDown = true;
        }

        private void cmb_canfd_criterion_Click(object sender, EventArgs e)
        {
            // Same click-to-open behaviour for the standard box.
            cmb_canfd_criterion.DroppedDown = true;
        }

        private void cmb_arb_baud_Click(object sender, EventArgs e)
        {
            // Same click-to-open behaviour for the arbitration rate list.
            cmb_arb_baud.DroppedDown = true;
        }

        private void cmb_data_baud_Click(object sender, EventArgs e)
        {
            // Same click-to-open behaviour for the data rate list; it has no effect while the box
            // is disabled on non-FD devices.
            cmb_data_baud.DroppedDown = true;
        }
    }
}
