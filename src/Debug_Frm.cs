/*
 * Collects timestamped debug lines from any thread into one shared StringBuilder and copies the
 * whole buffer into a read-only text box on the UI thread. Closing only hides the form, so the
 * buffer and its text survive until the next Show.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Usb_can
{
    /// <summary>
    /// 调试信息窗口，任意线程都可以写入
    /// </summary>
    public partial class Debug_Frm : Form
    {
        private StringBuilder debug_log = new StringBuilder();

        public Debug_Frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加一行带时间的调试信息
        /// </summary>
        public void show_debug_datac(String str, int type)
        {
            lock (debug_log)
            {
                debug_log.Append(Util.getTime() + "  " + str + "\r\n");
            }
            // BeginInvoke throws before the window handle exists, so early lines are only
            // buffered; Load then shows the whole buffer.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(show_log));
            }
        }

        private void show_log()
        {
            lock (debug_log)
            {
                txt_debug.Text = debug_log.ToString();
            }
            txt_debug.SelectionStart = txt_debug.TextLength;
            txt_debug.ScrollToCaret();
        }

        private void Debug_Frm_Load(object sender, EventArgs e)
        {
            show_log();
        }

        //关闭时只隐藏，下次再显示
        private void Debug_Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }
    }
}
