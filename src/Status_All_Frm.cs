/*
 * A fixed dialog that shows CAN error counters for four channels and a growing log of bus error
 * events. Callers pass a Status_All snapshot to set_status to refresh the eight TX/RX counter
 * boxes. They pass one to add_dgv_autoup_err_cnt_t to append a log row, which turns numeric error
 * codes into text labels, optionally scrolls to the new row, and empties the grid once it grows
 * past a user-entered row limit. Closing the form sets the shared UtilParam.can_status_show_en
 * flag back to 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Usb_can.entity.status_all;
using Usb_can.can_py;

namespace Usb_can
{
    public class Status_All_Frm : Form
    {
        private Form1 cur_form1;
        private Panel p_err_cnt;
        private TextBox err_cnt_max_h;
        private Label lb_scroll_max;
        private CheckBox err_cnt_auto_scroll;
        private DataGridView dgv_autoup_err_cnt;
        private Button btn_clear_dgv_auto_up_err_cnt;
        private GroupBox gb_error_cnt_can1;
        private TextBox txt_can1_err_rx_cnt;
        private Label label28;
        private TextBox txt_can1_err_tx_cnt;
        private Label label29;
        private GroupBox gb_error_cnt_can0;
        private TextBox txt_can0_err_rx_cnt;
        private Label label27;
        private TextBox txt_can0_err_tx_cnt;
        private Label label26;
        private Panel panel1;
        private DataGridViewTextBoxColumn dgv_err_cnt_time;
        private DataGridViewTextBoxColumn dgv_err_cnt_chnl;
        private DataGridViewTextBoxColumn dgv_err_cnt_error_type;
        private DataGridViewTextBoxColumn dgv_err_cnt_tx_error;
        private DataGridViewTextBoxColumn dgv_err_cnt_recv_error;
        private GroupBox gb_error_cnt_can2;
        private TextBox txt_can2_err_rx_cnt;
        private Label label1;
        private TextBox txt_can2_err_tx_cnt;
        private Label label2;
        private GroupBox gb_error_cnt_can3;
        private TextBox txt_can3_err_rx_cnt;
        private Label label3;
        private TextBox txt_can3_err_tx_cnt;
        private Label label4;
        private IContainer components = null;

        public Status_All_Frm(Form1 form1)
        {
            InitializeComponent();
            cur_form1 = form1;
        }

        /// <summary>
        /// Overwrites all eight counter boxes from one snapshot; each number is turned into text by
        /// concatenating it with an empty string.
        /// </summary>
        public void set_status(Usb_can.entity.status_all.Status_All status_All)
        {
            txt_can0_err_tx_cnt.Text = status_All.can0_err_tx_cnt + "";
            txt_can0_err_rx_cnt.Text = status_All.can0_err_rx_cnt + "";
            txt_can1_err_tx_cnt.Text = status_All.can1_err_tx_cnt + "";
            txt_can1_err_rx_cnt.Text = status_All.can1_err_rx_cnt + "";
            txt_can2_err_tx_cnt.Text = status_All.can2_err_tx_cnt + "";
            txt_can2_err_rx_cnt.Text = status_All.can2_err_rx_cnt + "";
            txt_can3_err_tx_cnt.Text = status_All.can3_err_tx_cnt + "";
            txt_can3_err_rx_cnt.Text = status_All.can3_err_rx_cnt + "";

        }
        /// <summary>
        /// Changes err_type on the caller's object in place: codes "1" to "4" become labels, and
        /// any other value is shown as it came. A null err_type throws here, because Equals is
        /// called on it.
        /// </summary>
        public void add_dgv_autoup_err_cnt_t(Usb_can.entity.status_all.Status_All status_All)
        {
            if (status_All.err_type.Equals("1"))
            {
                status_All.err_type = "总线警告";
            }
            else if (status_All.err_type.Equals("2"))
            {
                status_All.err_type = "错误被动";
            }
            else if (status_All.err_type.Equals("3"))
            {
                status_All.err_type = "总线关闭";
            }
            else if (status_All.err_type.Equals("4"))
            {
                status_All.err_type = "错误主动";
            }
            // Rows.Add returns the new row's index, and cells 0 to 4 follow the column order set
            // in InitializeComponent.
            int rowindex = dgv_autoup_err_cnt.Rows.Add(); // 添加一行
            dgv_autoup_err_cnt.Rows[rowindex].Cells[0].Value = status_All.times;                 // 第零列，时间
            dgv_autoup_err_cnt.Rows[rowindex].Cells[1].Value = status_All.chl;                        // 第一列，通道
            dgv_autoup_err_cnt.Rows[rowindex].Cells[2].Value = status_All.err_type;                  // 第二列，错误类型
            dgv_autoup_err_cnt.Rows[rowindex].Cells[3].Value = status_All.tx_err_cnt + "";     // 第三列，发送错误计数器
            dgv_autoup_err_cnt.Rows[rowindex].Cells[4].Value = status_All.rx_err_cnt + "";     // 第四列，接收错误计数器
            // 自动滚动
            if (err_cnt_auto_scroll.Checked)
            {
                // Clearing the selection first leaves only the new row highlighted before the grid
                // scrolls to it.
                dgv_autoup_err_cnt.ClearSelection();
                dgv_autoup_err_cnt.Rows[rowindex].Selected = true;
                dgv_autoup_err_cnt.FirstDisplayedScrollingRowIndex = rowindex;
            }
            // The row limit comes from the text box; an empty or non-numeric entry falls back to
            // 10000, and MaxLength 5 keeps typed values at most 99999. Example: with a limit of 3,
            // adding a fourth row makes RowCount 4 > 3, so the whole grid is cleared, including
            // the row just added.
            string max_h = err_cnt_max_h.Text;
            if (max_h.Equals(""))
            {
                max_h = "10000";
            }
            int gundongshangxian;// 滚动上限
            if (!int.TryParse(max_h, out gundongshangxian))
            {
                gundongshangxian = 10000;
            }
            if (dgv_autoup_err_cnt.RowCount > gundongshangxian)
            {
                dgv_autoup_err_cnt.Rows.Clear();
            }
        }

        /// <summary>
        /// Runs on every close and puts the shared flag back to 0.
        /// </summary>
        private void Status_All_Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            UtilParam.can_status_show_en = 0;
        }

        /// <summary>
        /// Paints a 1-based row number in the row header, right-aligned in a box 4 pixels narrower
        /// than the header. Row index 0 shows "1". Numbers are computed at each paint, so they
        /// restart at 1 after a clear.
        /// </summary>
        private void dgv_autoup_err_cnt_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, this.dgv_autoup_err_cnt.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), this.dgv_autoup_err_cnt.RowHeadersDefaultCellStyle.Font, rectangle,
                this.dgv_autoup_err_cnt.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Empties only the log grid; the counter boxes keep their last values.
        /// </summary>
        private void btn_clear_dgv_auto_up_err_cnt_Click(object sender, EventArgs e)
        {
            this.dgv_autoup_err_cnt.Rows.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and hooks up the RowPostPaint, Click and FormClosing
        /// handlers. Layout stays suspended until all properties are set. panel1 sits at y=-27 with
        /// height 37, so only a 10-pixel strip shows at the top.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Status_All_Frm));
            this.p_err_cnt = new Panel();
            this.err_cnt_max_h = new TextBox();
            this.lb_scroll_max = new Label();
            this.err_cnt_auto_scroll = new CheckBox();
            this.dgv_autoup_err_cnt = new DataGridView();
            this.dgv_err_cnt_time = new DataGridViewTextBoxColumn();
            this.dgv_err_cnt_chnl = new DataGridViewTextBoxColumn();
            this.dgv_err_cnt_error_type = new DataGridViewTextBoxColumn();
            this.dgv_err_cnt_tx_error = new DataGridViewTextBoxColumn();
            this.dgv_err_cnt_recv_error = new DataGridViewTextBoxColumn();
            this.btn_clear_dgv_auto_up_err_cnt = new Button();
            this.gb_error_cnt_can1 = new GroupBox();
            this.txt_can1_err_rx_cnt = new TextBox();
            this.label28 = new Label();
            this.txt_can1_err_tx_cnt = new TextBox();
            this.label29 = new Label();
            this.gb_error_cnt_can0 = new GroupBox();
            this.txt_can0_err_rx_cnt = new TextBox();
            this.label27 = new Label();
            this.txt_can0_err_tx_cnt = new TextBox();
            this.label26 = new Label();
            this.panel1 = new Panel();
            this.gb_error_cnt_can2 = new GroupBox();
            this.txt_can2_err_rx_cnt = new TextBox();
            this.label1 = new Label();
            this.txt_can2_err_tx_cnt = new TextBox();
            this.label2 = new Label();
            this.gb_error_cnt_can3 = new GroupBox();
            this.txt_can3_err_rx_cnt = new TextBox();
            this.label3 = new Label();
            this.txt_can3_err_tx_cnt = new TextBox();
            this.label4 = new Label();
            this.p_err_cnt.SuspendLayout();
            ((ISupportInitialize)(this.dgv_autoup_err_cnt)).BeginInit();
            this.gb_error_cnt_can1.SuspendLayout();
            this.gb_error_cnt_can0.SuspendLayout();
            this.gb_error_cnt_can2.SuspendLayout();
            this.gb_error_cnt_can3.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_err_cnt
            // 
            this.p_err_cnt.Controls.Add(this.err_cnt_max_h);
            this.p_err_cnt.Controls.Add(this.lb_scroll_max);
            this.p_err_cnt.Controls.Add(this.err_cnt_auto_scroll);
            this.p_err_cnt.Controls.Add(this.dgv_autoup_err_cnt);
            this.p_err_cnt.Controls.Add(this.btn_clear_dgv_auto_up_err_cnt);
            this.p_err_cnt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.p_err_cnt.Location = new Point(12, 157);
            this.p_err_cnt.Name = "p_err_cnt";
            this.p_err_cnt.Size = new Size(684, 293);
            this.p_err_cnt.TabIndex = 8;
            // 
            // err_cnt_max_h
            // 
            this.err_cnt_max_h.BorderStyle = BorderStyle.FixedSingle;
            this.err_cnt_max_h.Location = new Point(582, 19);
            this.err_cnt_max_h.MaxLength = 5;
            this.err_cnt_max_h.Name = "err_cnt_max_h";
            this.err_cnt_max_h.Size = new Size(88, 23);
            this.err_cnt_max_h.TabIndex = 6;
            this.err_cnt_max_h.Text = "10000";
            // 
            // lb_scroll_max
            // 
            this.lb_scroll_max.Location = new Point(494, 21);
            this.lb_scroll_max.Name = "lb_scroll_max";
            this.lb_scroll_max.Size = new Size(89, 17);
            this.lb_scroll_max.TabIndex = 7;
            this.lb_scroll_max.Text = "滚动上限：";
            this.lb_scroll_max.TextAlign = ContentAlignment.MiddleRight;
            // 
            // err_cnt_auto_scroll
            // 
            this.err_cnt_auto_scroll.AutoSize = true;
            this.err_cnt_auto_scroll.Checked = true;
            this.err_cnt_auto_scroll.CheckState = CheckState.Checked;
            this.err_cnt_auto_scroll.Location = new Point(423, 22);
            this.err_cnt_auto_scroll.Name = "err_cnt_auto_scroll";
            this.err_cnt_auto_scroll.Size = new Size(75, 21);
            this.err_cnt_auto_scroll.TabIndex = 5;
            this.err_cnt_auto_scroll.Text = "自动滚动";
            this.err_cnt_auto_scroll.UseVisualStyleBackColor = true;
            // 
            // dgv_autoup_err_cnt
            // 
            this.dgv_autoup_err_cnt.AllowUserToAddRows = false;
            this.dgv_autoup_err_cnt.BackgroundColor = SystemColors.ButtonHighlight;
            this.dgv_autoup_err_cnt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_autoup_err_cnt.Columns.AddRange(new DataGridViewColumn[] {
            this.dgv_err_cnt_time,
            this.dgv_err_cnt_chnl,
            this.dgv_err_cnt_error_type,
            this.dgv_err_cnt_tx_error,
            this.dgv_err_cnt_recv_error});
            this.dgv_autoup_err_cnt.Location = new Point(3, 48);
            this.dgv_autoup_err_cnt.Name = "dgv_autoup_err_cnt";
            this.dgv_autoup_err_cnt.RowTemplate.Height = 23;
            this.dgv_autoup_err_cnt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_autoup_err_cnt.Size = new Size(669, 235);
            this.dgv_autoup_err_cnt.TabIndex = 4;
            this.dgv_autoup_err_cnt.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_autoup_err_cnt_RowPostPaint);
            // 
            // dgv_err_cnt_time
            // 
            this.dgv_err_cnt_time.HeaderText = "时间";
            this.dgv_err_cnt_time.Name = "dgv_err_cnt_time";
            this.dgv_err_cnt_time.Width = 160;
            // 
            // dgv_err_cnt_chnl
            // 
            this.dgv_err_cnt_chnl.HeaderText = "通道";
            this.dgv_err_cnt_chnl.Name = "dgv_err_cnt_chnl";
            this.dgv_err_cnt_chnl.Width = 65;
            // 
            // dgv_err_cnt_error_type
            // 
            this.dgv_err_cnt_error_type.HeaderText = "错误类型";
            this.dgv_err_cnt_error_type.Name = "dgv_err_cnt_error_type";
            this.dgv_err_cnt_error_type.Width = 140;
            // 
            // dgv_err_cnt_tx_error
            // 
            this.dgv_err_cnt_tx_error.HeaderText = "发送错误计数器";
            this.dgv_err_cnt_tx_error.Name = "dgv_err_cnt_tx_error";
            this.dgv_err_cnt_tx_error.Width = 120;
            // 
            // dgv_err_cnt_recv_error
            // 
            this.dgv_err_cnt_recv_error.HeaderText = "接收错误计数器";
            this.dgv_err_cnt_recv_error.Name = "dgv_err_cnt_recv_error";
            this.dgv_err_cnt_recv_error.Width = 120;
            // 
            // btn_clear_dgv_auto_up_err_cnt
            // 
            this.btn_clear_dgv_auto_up_err_cnt.BackColor = Color.AliceBlue;
            this.btn_clear_dgv_auto_up_err_cnt.Cursor = Cursors.Hand;
            this.btn_clear_dgv_auto_up_err_cnt.Location = new Point(336, 15);
            this.btn_clear_dgv_auto_up_err_cnt.Margin = new Padding(3, 1, 3, 1);
            this.btn_clear_dgv_auto_up_err_cnt.Name = "btn_clear_dgv_auto_up_err_cnt";
            this.btn_clear_dgv_auto_up_err_cnt.Size = new Size(70, 28);
            this.btn_clear_dgv_auto_up_err_cnt.TabIndex = 3;
            this.btn_clear_dgv_auto_up_err_cnt.Text = "清空";
            this.btn_clear_dgv_auto_up_err_cnt.UseVisualStyleBackColor = false;
            this.btn_clear_dgv_auto_up_err_cnt.Click += new EventHandler(this.btn_clear_dgv_auto_up_err_cnt_Click);
            // 
            // gb_error_cnt_can1
            // 
            this.gb_error_cnt_can1.Controls.Add(this.txt_can1_err_rx_cnt);
            this.gb_error_cnt_can1.Controls.Add(this.label28);
            this.gb_error_cnt_can1.Controls.Add(this.txt_can1_err_tx_cnt);
            this.gb_error_cnt_can1.Controls.Add(this.label29);
            this.gb_error_cnt_can1.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.gb_error_cnt_can1.Location = new Point(345, 21);
            this.gb_error_cnt_can1.Margin = new Padding(3, 1, 3, 1);
            this.gb_error_cnt_can1.Name = "gb_error_cnt_can1";
            this.gb_error_cnt_can1.Padding = new Padding(3, 1, 3, 1);
            this.gb_error_cnt_can1.Size = new Size(351, 55);
            this.gb_error_cnt_can1.TabIndex = 9;
            this.gb_error_cnt_can1.TabStop = false;
            this.gb_error_cnt_can1.Text = "CAN1 错误计数器";
            // 
            // txt_can1_err_rx_cnt
            // 
            this.txt_can1_err_rx_cnt.BorderStyle = BorderStyle.None;
            this.txt_can1_err_rx_cnt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_can1_err_rx_cnt.Location = new Point(154, 27);
            this.txt_can1_err_rx_cnt.Margin = new Padding(3, 1, 3, 1);
            this.txt_can1_err_rx_cnt.Name = "txt_can1_err_rx_cnt";
            this.txt_can1_err_rx_cnt.Size = new Size(39, 16);
            this.txt_can1_err_rx_cnt.TabIndex = 1;
            this.txt_can1_err_rx_cnt.Text = "0";
            this.txt_can1_err_rx_cnt.TextAlign = HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new Point(128, 27);
            this.label28.Name = "label28";
            this.label28.Size = new Size(27, 17);
            this.label28.TabIndex = 0;
            this.label28.Text = "RX:";
            // 
            // txt_can1_err_tx_cnt
            // 
            this.txt_can1_err_tx_cnt.BorderStyle = BorderStyle.None;
            this.txt_can1_err_tx_cnt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_can1_err_tx_cnt.Location = new Point(75, 27);
            this.txt_can1_err_tx_cnt.Margin = new Padding(3, 1, 3, 1);
            this.txt_can1_err_tx_cnt.Name = "txt_can1_err_tx_cnt";
            this.txt_can1_err_tx_cnt.Size = new Size(39, 16);
            this.txt_can1_err_tx_cnt.TabIndex = 1;
            this.txt_can1_err_tx_cnt.Text = "0";
            this.txt_can1_err_tx_cnt.TextAlign = HorizontalAlignment.Center;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label29.Location = new Point(50, 27);
            this.label29.Name = "label29";
            this.label29.Size = new Size(26, 17);
            this.label29.TabIndex = 0;
            this.label29.Text = "TX:";
            // 
            // gb_error_cnt_can0
            // 
            this.gb_error_cnt_can0.Controls.Add(this.txt_can0_err_rx_cnt);
            this.gb_error_cnt_can0.Controls.Add(this.label27);
            this.gb_error_cnt_can0.Controls.Add(this.txt_can0_err_tx_cnt);
            this.gb_error_cnt_can0.Controls.Add(this.label26);
            this.gb_error_cnt_can0.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.gb_error_cnt_can0.Location = new Point(9, 19);
            this.gb_error_cnt_can0.Margin = new Padding(3, 1, 3, 1);
            this.gb_error_cnt_can0.Name = "gb_error_cnt_can0";
            this.gb_error_cnt_can0.Padding = new Padding(3, 1, 3, 1);
            this.gb_error_cnt_can0.Size = new Size(330, 55);
            this.gb_error_cnt_can0.TabIndex = 10;
            this.gb_error_cnt_can0.TabStop = false;
            this.gb_error_cnt_can0.Text = "CAN0 错误计数器";
            // 
            // txt_can0_err_rx_cnt
            // 
            this.txt_can0_err_rx_cnt.BorderStyle = BorderStyle.None;
            this.txt_can0_err_rx_cnt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_can0_err_rx_cnt.Location = new Point(153, 27);
            this.txt_can0_err_rx_cnt.Margin = new Padding(3, 1, 3, 1);
            this.txt_can0_err_rx_cnt.Name = "txt_can0_err_rx_cnt";
            this.txt_can0_err_rx_cnt.Size = new Size(39, 16);
            this.txt_can0_err_rx_cnt.TabIndex = 1;
            this.txt_can0_err_rx_cnt.Text = "0";
            this.txt_can0_err_rx_cnt.TextAlign = HorizontalAlignment.Center;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new Point(127, 27);
            this.label27.Name = "label27";
            this.label27.Size = new Size(27, 17);
            this.label27.TabIndex = 0;
            this.label27.Text = "RX:";
            // 
            // txt_can0_err_tx_cnt
            // 
            this.txt_can0_err_tx_cnt.BorderStyle = BorderStyle.None;
            this.txt_can0_err_tx_cnt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_can0_err_tx_cnt.Location = new Point(83, 26);
            this.txt_can0_err_tx_cnt.Margin = new Padding(3, 1, 3, 1);
            this.txt_can0_err_tx_cnt.Name = "txt_can0_err_tx_cnt";
            this.txt_can0_err_tx_cnt.Size = new Size(39, 16);
            this.txt_can0_err_tx_cnt.TabIndex = 1;
            this.txt_can0_err_tx_cnt.Text = "0";
            this.txt_can0_err_tx_cnt.TextAlign = HorizontalAlignment.Center;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new Point(49, 27);
            this.label26.Name = "label26";
            this.label26.Size = new Size(26, 17);
            this.label26.TabIndex = 0;
            this.label26.Text = "TX:";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.LightSkyBlue;
            this.panel1.Location = new Point(0, -27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(897, 37);
            this.panel1.TabIndex = 29;
            // 
            // gb_error_cnt_can2
            // 
            this.gb_error_cnt_can2.Controls.Add(this.txt_can2_err_rx_cnt);
            this.gb_error_cnt_can2.Controls.Add(this.label1);
            this.gb_error_cnt_can2.Controls.Add(this.txt_can2_err_tx_cnt);
            this.gb_error_cnt_can2.Controls.Add(this.label2);
            this.gb_error_cnt_can2.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.gb_error_cnt_can2.Location = new Point(10, 90);
            this.gb_error_cnt_can2.Margin = new Padding(3, 1, 3, 1);
            this.gb_error_cnt_can2.Name = "gb_error_cnt_can2";
            this.gb_error_cnt_can2.Padding = new Padding(3, 1, 3, 1);
            this.gb_error_cnt_can2.Size = new Size(330, 55);
            this.gb_error_cnt_can2.TabIndex = 10;
            this.gb_error_cnt_can2.TabStop = false;
            this.gb_error_cnt_can2.Text = "CAN2 错误计数器";
            // 
            // txt_can2_err_rx_cnt
            // 
            this.txt_can2_err_rx_cnt.BorderStyle = BorderStyle.None;
            this.txt_can2_err_rx_cnt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_can2_err_rx_cnt.Location = new Point(153, 27);
            this.txt_can2_err_rx_cnt.Margin = new Padding(3, 1, 3, 1);
            this.txt_can2_err_rx_cnt.Name = "txt_can2_err_rx_cnt";
            this.txt_can2_err_rx_cnt.Size = new Size(39, 16);
            this.txt_can2_err_rx_cnt.TabIndex = 1;
            this.txt_can2_err_rx_cnt.Text = "0";
            this.txt_can2_err_rx_cnt.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(127, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(27, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "RX:";
            // 
            // txt_can2_err_tx_cnt
            // 
            this.txt_can2_err_tx_cnt.BorderStyle = BorderStyle.None;
            this.txt_can2_err_tx_cnt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_can2_err_tx_cnt.Location = new Point(83, 26);
            this.txt_can2_err_tx_cnt.Margin = new Padding(3, 1, 3, 1);
            this.txt_can2_err_tx_cnt.Name = "txt_can2_err_tx_cnt";
            this.txt_can2_err_tx_cnt.Size = new Size(39, 16);
            this.txt_can2_err_tx_cnt.TabIndex = 1;
            this.txt_can2_err_tx_cnt.Text = "0";
            this.txt_can2_err_tx_cnt.TextAlign = HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(49, 27);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "TX:";
            // 
            // gb_error_cnt_can3
            // 
            this.gb_error_cnt_can3.Controls.Add(this.txt_can3_err_rx_cnt);
            this.gb_error_cnt_can3.Controls.Add(this.label3);
            this.gb_error_cnt_can3.Controls.Add(this.txt_can3_err_tx_cnt);
            this.gb_error_cnt_can3.Controls.Add(this.label4);
            this.gb_error_cnt_can3.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.gb_error_cnt_can3.Location = new Point(346, 92);
            this.gb_error_cnt_can3.Margin = new Padding(3, 1, 3, 1);
            this.gb_error_cnt_can3.Name = "gb_error_cnt_can3";
            this.gb_error_cnt_can3.Padding = new Padding(3, 1, 3, 1);
            this.gb_error_cnt_can3.Size = new Size(351, 55);
            this.gb_error_cnt_can3.TabIndex = 9;
            this.gb_error_cnt_can3.TabStop = false;
            this.gb_error_cnt_can3.Text = "CAN3 错误计数器";
            // 
            // txt_can3_err_rx_cnt
            // 
            this.txt_can3_err_rx_cnt.BorderStyle = BorderStyle.None;
            this.txt_can3_err_rx_cnt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_can3_err_rx_cnt.Location = new Point(154, 27);
            this.txt_can3_err_rx_cnt.Margin = new Padding(3, 1, 3, 1);
            this.txt_can3_err_rx_cnt.Name = "txt_can3_err_rx_cnt";
            this.txt_can3_err_rx_cnt.Size = new Size(39, 16);
            this.txt_can3_err_rx_cnt.TabIndex = 1;
            this.txt_can3_err_rx_cnt.Text = "0";
            this.txt_can3_err_rx_cnt.TextAlign = HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(128, 27);
            this.label3.Name = "label3";
            this.label3.Size = new Size(27, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "RX:";
            // 
            // txt_can3_err_tx_cnt
            // 
            this.txt_can3_err_tx_cnt.BorderStyle = BorderStyle.None;
            this.txt_can3_err_tx_cnt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_can3_err_tx_cnt.Location = new Point(75, 27);
            this.txt_can3_err_tx_cnt.Margin = new Padding(3, 1, 3, 1);
            this.txt_can3_err_tx_cnt.Name = "txt_can3_err_tx_cnt";
            this.txt_can3_err_tx_cnt.Size = new Size(39, 16);
            this.txt_can3_err_tx_cnt.TabIndex = 1;
            this.txt_can3_err_tx_cnt.Text = "0";
            this.txt_can3_err_tx_cnt.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(50, 27);
            this.label4.Name = "label4";
            this.label4.Size = new Size(26, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "TX:";
            // 
            // Status_All_Frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(709, 461);
            this.Controls.Add(this.gb_error_cnt_can3);
            this.Controls.Add(this.gb_error_cnt_can2);
            this.Controls.Add(this.gb_error_cnt_can1);
            this.Controls.Add(this.gb_error_cnt_can0);
            this.Controls.Add(this.p_err_cnt);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Status_All_Frm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " 总线错误统计";
            this.FormClosing += new FormClosingEventHandler(this.Status_All_Frm_FormClosing);
            this.p_err_cnt.ResumeLayout(false);
            this.p_err_cnt.PerformLayout();
            ((ISupportInitialize)(this.dgv_autoup_err_cnt)).EndInit();
            this.gb_error_cnt_can1.ResumeLayout(false);
            this.gb_error_cnt_can1.PerformLayout();
            this.gb_error_cnt_can0.ResumeLayout(false);
            this.gb_error_cnt_can0.PerformLayout();
            this.gb_error_cnt_can2.ResumeLayout(false);
            this.gb_error_cnt_can2.PerformLayout();
            this.gb_error_cnt_can3.ResumeLayout(false);
            this.gb_error_cnt_can3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
