/*
 * Edits two display settings held in static fields: the combo boxes are loaded from them on demand
 * and written back only on confirm, so cancel leaves both unchanged.
 */
using System;
using System.Windows.Forms;

using Usb_can.entity;
using Usb_can.can_py;

namespace Usb_can
{
    /// <summary>
    /// 显示设置：表格保留的行数 (UtilParam.dgv_show_num) 与帧ID的显示格式 (ShowDgvSet.show_id_f)。
    /// Form1 只建一次，每次显示前调用 set_init_param，关闭时由 Form1 保存。
    /// </summary>
    public partial class Show_data_set_frm : Form
    {
        Form1 form1_cur;
        public Show_data_set_frm(Form1 form1)
        {
            InitializeComponent();
            form1_cur = form1;
        }

        /// <summary>
        /// 载入当前值；不在列表中的行数（来自设置文件）追加到列表末尾。
        /// </summary>
        public void set_init_param()
        {
            // Items are strings, so the row count is looked up as text; a stored 300, for example,
            // is not found and gets appended.
            int index = cmb_show_num.Items.IndexOf("" + UtilParam.dgv_show_num);
            if (index < 0)
            {
                index = cmb_show_num.Items.Add("" + UtilParam.dgv_show_num);
            }
            cmb_show_num.SelectedIndex = index;
            // The ID format is stored as the combo index, 0 for hexadecimal and 1 for decimal, in
            // item order.
            cmb_id_format.SelectedIndex = ShowDgvSet.show_id_f;
        }

        /// <summary>
        /// 保存设置；行数变化时重建并清空表格。
        /// </summary>
        private void btn_confirm_Click(object sender, EventArgs e)
        {
            ShowDgvSet.show_id_f = cmb_id_format.SelectedIndex;
            // Parse cannot fail here because the list is DropDownList and every item is numeric.
            int show_num = Int32.Parse(cmb_show_num.Text);
            if (show_num != UtilParam.dgv_show_num)
            {
                UtilParam.dgv_show_num = show_num;
                form1_cur.rebuild_dgv_rows();
            }
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
