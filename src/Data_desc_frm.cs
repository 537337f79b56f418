/*
 * Shows each byte of a space-separated hex string as one row, with its index and its hex, decimal
 * and 8-bit binary forms.
 */
using System;
using System.Windows.Forms;

namespace Usb_can
{
    /// <summary>
    /// 数据详情：表格中一帧的数据（"01 02 ... "），每个字节一行，列出序号、十六进制、十进制与二进制。
    /// 空行得到空列表。
    /// </summary>
    public partial class Data_desc_frm : Form
    {
        public Data_desc_frm(String hex_str)
        {
            InitializeComponent();
            String[] bytes = hex_str.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < bytes.Length; i++)
            {
                // Example: "0A" becomes 10, and padded to eight digits its binary form is
                // 00001010.
                byte b = Convert.ToByte(bytes[i], 16);
                lv_data.Items.Add(new ListViewItem(new String[] { "" + i, bytes[i], "" + b, Convert.ToString(b, 2).PadLeft(8, '0') }));
            }
        }
    }
}
