namespace Usb_can
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btn_dev_manage = new System.Windows.Forms.Button();
            this.dgv_data_info = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_show_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_send_data = new System.Windows.Forms.Button();
            this.btn_save_real_time = new System.Windows.Forms.Button();
            this.btn_save_data = new System.Windows.Forms.Button();
            this.btn_clear = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.txt_test_temp = new System.Windows.Forms.TextBox();
            this.txt_id_filter = new System.Windows.Forms.TextBox();
            this.txt_dlc_filter = new System.Windows.Forms.TextBox();
            this.txt_data_search = new System.Windows.Forms.TextBox();
            this.cmb_tx_ff_filter = new System.Windows.Forms.ComboBox();
            this.cmb_tx_ft_filter = new System.Windows.Forms.ComboBox();
            this.cmb_can_type_filter = new System.Windows.Forms.ComboBox();
            this.cmb_direct_filter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_status = new System.Windows.Forms.Label();
            this.p_control = new System.Windows.Forms.Panel();
            this.p_sel_show_t = new System.Windows.Forms.Panel();
            this.lb_can_repeater_dir = new System.Windows.Forms.Label();
            this.can3_status = new System.Windows.Forms.Label();
            this.can1_status = new System.Windows.Forms.Label();
            this.can2_status = new System.Windows.Forms.Label();
            this.can0_status = new System.Windows.Forms.Label();
            this.cb_pause_show = new System.Windows.Forms.CheckBox();
            this.cb_combine_id = new System.Windows.Forms.CheckBox();
            this.cb_group_send = new System.Windows.Forms.CheckBox();
            this.cb_rtime_save_file = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txt_status_buf = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_status_param = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.data_cnt_auto_scroll = new System.Windows.Forms.CheckBox();
            this.cmb_chl_filter = new System.Windows.Forms.ComboBox();
            this.gb_can3_info = new System.Windows.Forms.GroupBox();
            this.txt_rx_speed_can3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_tx_speed_can3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gb_can2_info = new System.Windows.Forms.GroupBox();
            this.txt_rx_speed_can2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_tx_speed_can2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.gb_can1_info = new System.Windows.Forms.GroupBox();
            this.txt_rx_speed_can1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_tx_speed_can1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gb_can0_info = new System.Windows.Forms.GroupBox();
            this.txt_rx_speed_can0 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_tx_speed_can0 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_test = new System.Windows.Forms.Button();
            this.btn_show_status_all = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.固件升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_upg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_show_set = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_baud_test = new System.Windows.Forms.ToolStripMenuItem();
            this.tsl_l_conn = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_lang_sim_cn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_lang_en = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_help = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_about = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_url_website = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_use_manaul = new System.Windows.Forms.ToolStripMenuItem();
            this.tt_tmit = new System.Windows.Forms.ToolTip(this.components);
            this.lb_office_status = new System.Windows.Forms.Label();
            this.lb_tm_status = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_data_info)).BeginInit();
            this.p_control.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gb_can3_info.SuspendLayout();
            this.gb_can2_info.SuspendLayout();
            this.gb_can1_info.SuspendLayout();
            this.gb_can0_info.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_dev_manage
            // 
            this.btn_dev_manage.BackColor = System.Drawing.Color.AliceBlue;
            this.btn_dev_manage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_dev_manage.Location = new System.Drawing.Point(37, 52);
            this.btn_dev_manage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_dev_manage.Name = "btn_dev_manage";
            this.btn_dev_manage.Size = new System.Drawing.Size(80, 28);
            this.btn_dev_manage.TabIndex = 0;
            this.btn_dev_manage.Text = "设备管理";
            this.btn_dev_manage.UseVisualStyleBackColor = false;
            this.btn_dev_manage.Click += new System.EventHandler(this.btn_dev_manage_Click);
            // 
            // dgv_data_info
            // 
            this.dgv_data_info.AllowUserToAddRows = false;
            this.dgv_data_info.AllowUserToDeleteRows = false;
            this.dgv_data_info.AllowUserToResizeColumns = false;
            this.dgv_data_info.AllowUserToResizeRows = false;
            this.dgv_data_info.BackgroundColor = System.Drawing.Color.White;
            this.dgv_data_info.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv_data_info.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_data_info.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.dgv_show_data});
            this.dgv_data_info.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgv_data_info.Location = new System.Drawing.Point(14, 267);
            this.dgv_data_info.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv_data_info.Name = "dgv_data_info";
            this.dgv_data_info.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_data_info.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_data_info.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Azure;
            this.dgv_data_info.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_data_info.RowTemplate.Height = 20;
            this.dgv_data_info.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_data_info.Size = new System.Drawing.Size(1260, 340);
            this.dgv_data_info.TabIndex = 1;
            this.dgv_data_info.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_data_info_CellDoubleClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "序号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Width = 103;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "time_s";
            this.Column1.HeaderText = "时间标识";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 160;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "chl";
            this.Column2.HeaderText = "源通道";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 70;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "z_id";
            this.Column3.HeaderText = "帧ID";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "z_type";
            this.Column4.HeaderText = "帧类型";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 67;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "z_stype";
            this.Column5.HeaderText = "帧格式";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 67;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "can_type";
            this.Column6.HeaderText = "CAN类型";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 82;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "direction";
            this.Column7.HeaderText = "方向";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 55;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "len";
            this.Column8.HeaderText = "长度";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 55;
            // 
            // dgv_show_data
            // 
            this.dgv_show_data.DataPropertyName = "data_str";
            this.dgv_show_data.HeaderText = "数据";
            this.dgv_show_data.Name = "dgv_show_data";
            this.dgv_show_data.ReadOnly = true;
            this.dgv_show_data.Width = 1476;
            // 
            // btn_send_data
            // 
            this.btn_send_data.BackColor = System.Drawing.Color.AliceBlue;
            this.btn_send_data.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_send_data.Location = new System.Drawing.Point(158, 52);
            this.btn_send_data.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_send_data.Name = "btn_send_data";
            this.btn_send_data.Size = new System.Drawing.Size(80, 28);
            this.btn_send_data.TabIndex = 0;
            this.btn_send_data.Text = "发送数据";
            this.btn_send_data.UseVisualStyleBackColor = false;
            this.btn_send_data.Click += new System.EventHandler(this.btn_send_data_Click);
            // 
            // btn_save_real_time
            // 
            this.btn_save_real_time.BackColor = System.Drawing.Color.AliceBlue;
            this.btn_save_real_time.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save_real_time.Location = new System.Drawing.Point(1192, 76);
            this.btn_save_real_time.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_save_real_time.Name = "btn_save_real_time";
            this.btn_save_real_time.Size = new System.Drawing.Size(24, 28);
            this.btn_save_real_time.TabIndex = 0;
            this.btn_save_real_time.Text = "实时保存";
            this.btn_save_real_time.UseVisualStyleBackColor = false;
            this.btn_save_real_time.Visible = false;
            this.btn_save_real_time.Click += new System.EventHandler(this.btn_save_real_time_Click);
            // 
            // btn_save_data
            // 
            this.btn_save_data.BackColor = System.Drawing.Color.AliceBlue;
            this.btn_save_data.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save_data.Location = new System.Drawing.Point(320, 14);
            this.btn_save_data.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_save_data.Name = "btn_save_data";
            this.btn_save_data.Size = new System.Drawing.Size(64, 28);
            this.btn_save_data.TabIndex = 0;
            this.btn_save_data.Text = "保存";
            this.btn_save_data.UseVisualStyleBackColor = false;
            this.btn_save_data.Click += new System.EventHandler(this.btn_save_data_Click);
            // 
            // btn_clear
            // 
            this.btn_clear.BackColor = System.Drawing.Color.AliceBlue;
            this.btn_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_clear.Location = new System.Drawing.Point(496, 14);
            this.btn_clear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(64, 28);
            this.btn_clear.TabIndex = 0;
            this.btn_clear.Text = "清空";
            this.btn_clear.UseVisualStyleBackColor = false;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.AliceBlue;
            this.button6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button6.Location = new System.Drawing.Point(1192, 14);
            this.button6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(41, 28);
            this.button6.TabIndex = 0;
            this.button6.Text = "暂停";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // txt_test_temp
            // 
            this.txt_test_temp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_test_temp.Location = new System.Drawing.Point(429, 0);
            this.txt_test_temp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_test_temp.Multiline = true;
            this.txt_test_temp.Name = "txt_test_temp";
            this.txt_test_temp.Size = new System.Drawing.Size(843, 25);
            this.txt_test_temp.TabIndex = 2;
            this.txt_test_temp.Visible = false;
            // 
            // txt_id_filter
            // 
            this.txt_id_filter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_id_filter.Location = new System.Drawing.Point(336, 202);
            this.txt_id_filter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_id_filter.Multiline = true;
            this.txt_id_filter.Name = "txt_id_filter";
            this.txt_id_filter.Size = new System.Drawing.Size(99, 25);
            this.txt_id_filter.TabIndex = 2;
            this.txt_id_filter.TextChanged += new System.EventHandler(this.txt_id_filter_TextChanged);
            // 
            // txt_dlc_filter
            // 
            this.txt_dlc_filter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_dlc_filter.Location = new System.Drawing.Point(705, 202);
            this.txt_dlc_filter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_dlc_filter.Multiline = true;
            this.txt_dlc_filter.Name = "txt_dlc_filter";
            this.txt_dlc_filter.Size = new System.Drawing.Size(58, 25);
            this.txt_dlc_filter.TabIndex = 2;
            this.txt_dlc_filter.TextChanged += new System.EventHandler(this.txt_dlc_filter_TextChanged);
            this.txt_dlc_filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_dlc_filter_KeyPress);
            // 
            // txt_data_search
            // 
            this.txt_data_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_data_search.Location = new System.Drawing.Point(774, 240);
            this.txt_data_search.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_data_search.Multiline = true;
            this.txt_data_search.Name = "txt_data_search";
            this.txt_data_search.Size = new System.Drawing.Size(478, 25);
            this.txt_data_search.TabIndex = 2;
            this.txt_data_search.TextChanged += new System.EventHandler(this.txt_data_search_TextChanged);
            // 
            // cmb_tx_ff_filter
            // 
            this.cmb_tx_ff_filter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmb_tx_ff_filter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_tx_ff_filter.FormattingEnabled = true;
            this.cmb_tx_ff_filter.Items.AddRange(new object[] {
            "全部",
            "标准帧",
            "扩展帧"});
            this.cmb_tx_ff_filter.Location = new System.Drawing.Point(502, 202);
            this.cmb_tx_ff_filter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_tx_ff_filter.Name = "cmb_tx_ff_filter";
            this.cmb_tx_ff_filter.Size = new System.Drawing.Size(69, 25);
            this.cmb_tx_ff_filter.TabIndex = 3;
            this.cmb_tx_ff_filter.Text = "全部";
            this.cmb_tx_ff_filter.SelectedIndexChanged += new System.EventHandler(this.cmb_tx_ff_filter_SelectedIndexChanged);
            this.cmb_tx_ff_filter.Click += new System.EventHandler(this.cmb_tx_ff_filter_Click);
            // 
            // cmb_tx_ft_filter
            // 
            this.cmb_tx_ft_filter.FormattingEnabled = true;
            this.cmb_tx_ft_filter.Items.AddRange(new object[] {
            "全部",
            "数据帧",
            "远程帧"});
            this.cmb_tx_ft_filter.Location = new System.Drawing.Point(434, 202);
            this.cmb_tx_ft_filter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_tx_ft_filter.Name = "cmb_tx_ft_filter";
            this.cmb_tx_ft_filter.Size = new System.Drawing.Size(69, 25);
            this.cmb_tx_ft_filter.TabIndex = 3;
            this.cmb_tx_ft_filter.Text = "全部";
            this.cmb_tx_ft_filter.SelectedIndexChanged += new System.EventHandler(this.cmb_tx_ft_filter_SelectedIndexChanged);
            this.cmb_tx_ft_filter.Click += new System.EventHandler(this.cmb_tx_ft_filter_Click);
            // 
            // cmb_can_type_filter
            // 
            this.cmb_can_type_filter.FormattingEnabled = true;
            this.cmb_can_type_filter.Items.AddRange(new object[] {
            "全部",
            "CAN",
            "CANFD",
            "CANFD(加速)"});
            this.cmb_can_type_filter.Location = new System.Drawing.Point(568, 202);
            this.cmb_can_type_filter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_can_type_filter.Name = "cmb_can_type_filter";
            this.cmb_can_type_filter.Size = new System.Drawing.Size(85, 25);
            this.cmb_can_type_filter.TabIndex = 3;
            this.cmb_can_type_filter.Text = "全部";
            this.cmb_can_type_filter.SelectedIndexChanged += new System.EventHandler(this.cmb_can_type_filter_SelectedIndexChanged);
            this.cmb_can_type_filter.Click += new System.EventHandler(this.cmb_can_type_filter_Click);
            // 
            // cmb_direct_filter
            // 
            this.cmb_direct_filter.FormattingEnabled = true;
            this.cmb_direct_filter.Items.AddRange(new object[] {
            "全部",
            "Tx",
            "Rx"});
            this.cmb_direct_filter.Location = new System.Drawing.Point(652, 202);
            this.cmb_direct_filter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_direct_filter.Name = "cmb_direct_filter";
            this.cmb_direct_filter.Size = new System.Drawing.Size(54, 25);
            this.cmb_direct_filter.TabIndex = 3;
            this.cmb_direct_filter.Text = "全部";
            this.cmb_direct_filter.SelectedIndexChanged += new System.EventHandler(this.cmb_direct_filter_SelectedIndexChanged);
            this.cmb_direct_filter.Click += new System.EventHandler(this.cmb_direct_filter_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 209);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "列表过滤";
            // 
            // lb_status
            // 
            this.lb_status.AutoSize = true;
            this.lb_status.Location = new System.Drawing.Point(12, 626);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(43, 17);
            this.lb_status.TabIndex = 5;
            this.lb_status.Text = "label2";
            // 
            // p_control
            // 
            this.p_control.BackColor = System.Drawing.SystemColors.Control;
            this.p_control.Controls.Add(this.cmb_direct_filter);
            this.p_control.Controls.Add(this.p_sel_show_t);
            this.p_control.Controls.Add(this.lb_can_repeater_dir);
            this.p_control.Controls.Add(this.can3_status);
            this.p_control.Controls.Add(this.can1_status);
            this.p_control.Controls.Add(this.cmb_can_type_filter);
            this.p_control.Controls.Add(this.can2_status);
            this.p_control.Controls.Add(this.can0_status);
            this.p_control.Controls.Add(this.cb_pause_show);
            this.p_control.Controls.Add(this.cb_combine_id);
            this.p_control.Controls.Add(this.cb_group_send);
            this.p_control.Controls.Add(this.label1);
            this.p_control.Controls.Add(this.txt_dlc_filter);
            this.p_control.Controls.Add(this.cb_rtime_save_file);
            this.p_control.Controls.Add(this.groupBox3);
            this.p_control.Controls.Add(this.data_cnt_auto_scroll);
            this.p_control.Controls.Add(this.txt_id_filter);
            this.p_control.Controls.Add(this.cmb_tx_ff_filter);
            this.p_control.Controls.Add(this.cmb_chl_filter);
            this.p_control.Controls.Add(this.cmb_tx_ft_filter);
            this.p_control.Controls.Add(this.gb_can3_info);
            this.p_control.Controls.Add(this.gb_can2_info);
            this.p_control.Controls.Add(this.gb_can1_info);
            this.p_control.Controls.Add(this.gb_can0_info);
            this.p_control.Controls.Add(this.btn_test);
            this.p_control.Controls.Add(this.btn_save_real_time);
            this.p_control.Controls.Add(this.btn_show_status_all);
            this.p_control.Controls.Add(this.btn_clear);
            this.p_control.Controls.Add(this.btn_save_data);
            this.p_control.Controls.Add(this.button6);
            this.p_control.Location = new System.Drawing.Point(13, 38);
            this.p_control.Name = "p_control";
            this.p_control.Size = new System.Drawing.Size(1260, 266);
            this.p_control.TabIndex = 6;
            // 
            // p_sel_show_t
            // 
            this.p_sel_show_t.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_sel_show_t.Location = new System.Drawing.Point(1075, 86);
            this.p_sel_show_t.Name = "p_sel_show_t";
            this.p_sel_show_t.Size = new System.Drawing.Size(99, 24);
            this.p_sel_show_t.TabIndex = 14;
            this.p_sel_show_t.Click += new System.EventHandler(this.p_sel_show_t_Click);
            // 
            // lb_can_repeater_dir
            // 
            this.lb_can_repeater_dir.AutoSize = true;
            this.lb_can_repeater_dir.BackColor = System.Drawing.Color.Aqua;
            this.lb_can_repeater_dir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_can_repeater_dir.ForeColor = System.Drawing.Color.Red;
            this.lb_can_repeater_dir.Location = new System.Drawing.Point(1048, 117);
            this.lb_can_repeater_dir.Name = "lb_can_repeater_dir";
            this.lb_can_repeater_dir.Size = new System.Drawing.Size(56, 17);
            this.lb_can_repeater_dir.TabIndex = 13;
            this.lb_can_repeater_dir.Text = "中继功能";
            this.lb_can_repeater_dir.Click += new System.EventHandler(this.lb_can_repeater_dir_Click);
            // 
            // can3_status
            // 
            this.can3_status.AutoSize = true;
            this.can3_status.Location = new System.Drawing.Point(1048, 35);
            this.can3_status.Name = "can3_status";
            this.can3_status.Size = new System.Drawing.Size(43, 17);
            this.can3_status.TabIndex = 9;
            this.can3_status.Text = "label2";
            // 
            // can1_status
            // 
            this.can1_status.AutoSize = true;
            this.can1_status.Location = new System.Drawing.Point(1048, 14);
            this.can1_status.Name = "can1_status";
            this.can1_status.Size = new System.Drawing.Size(43, 17);
            this.can1_status.TabIndex = 9;
            this.can1_status.Text = "label2";
            // 
            // can2_status
            // 
            this.can2_status.AutoSize = true;
            this.can2_status.Location = new System.Drawing.Point(877, 35);
            this.can2_status.Name = "can2_status";
            this.can2_status.Size = new System.Drawing.Size(43, 17);
            this.can2_status.TabIndex = 10;
            this.can2_status.Text = "label2";
            // 
            // can0_status
            // 
            this.can0_status.AutoSize = true;
            this.can0_status.Location = new System.Drawing.Point(876, 14);
            this.can0_status.Name = "can0_status";
            this.can0_status.Size = new System.Drawing.Size(43, 17);
            this.can0_status.TabIndex = 10;
            this.can0_status.Text = "label2";
            // 
            // cb_pause_show
            // 
            this.cb_pause_show.AutoSize = true;
            this.cb_pause_show.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_pause_show.Location = new System.Drawing.Point(576, 18);
            this.cb_pause_show.Name = "cb_pause_show";
            this.cb_pause_show.Size = new System.Drawing.Size(51, 21);
            this.cb_pause_show.TabIndex = 12;
            this.cb_pause_show.Text = "暂停";
            this.cb_pause_show.UseVisualStyleBackColor = true;
            this.cb_pause_show.CheckedChanged += new System.EventHandler(this.cb_pause_show_CheckedChanged);
            // 
            // cb_combine_id
            // 
            this.cb_combine_id.AutoSize = true;
            this.cb_combine_id.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_combine_id.Location = new System.Drawing.Point(634, 18);
            this.cb_combine_id.Name = "cb_combine_id";
            this.cb_combine_id.Size = new System.Drawing.Size(88, 21);
            this.cb_combine_id.TabIndex = 11;
            this.cb_combine_id.Text = "合并相同ID";
            this.cb_combine_id.UseVisualStyleBackColor = true;
            this.cb_combine_id.CheckedChanged += new System.EventHandler(this.cb_combine_id_CheckedChanged);
            // 
            // cb_group_send
            // 
            this.cb_group_send.AutoSize = true;
            this.cb_group_send.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_group_send.Location = new System.Drawing.Point(231, 17);
            this.cb_group_send.Name = "cb_group_send";
            this.cb_group_send.Size = new System.Drawing.Size(63, 21);
            this.cb_group_send.TabIndex = 10;
            this.cb_group_send.Text = "组发送";
            this.cb_group_send.UseVisualStyleBackColor = true;
            this.cb_group_send.CheckedChanged += new System.EventHandler(this.cb_group_send_CheckedChanged);
            this.cb_group_send.Click += new System.EventHandler(this.cb_group_send_Click);
            // 
            // cb_rtime_save_file
            // 
            this.cb_rtime_save_file.AutoSize = true;
            this.cb_rtime_save_file.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_rtime_save_file.Location = new System.Drawing.Point(392, 17);
            this.cb_rtime_save_file.Name = "cb_rtime_save_file";
            this.cb_rtime_save_file.Size = new System.Drawing.Size(75, 21);
            this.cb_rtime_save_file.TabIndex = 8;
            this.cb_rtime_save_file.Text = "实时保存";
            this.cb_rtime_save_file.UseVisualStyleBackColor = true;
            this.cb_rtime_save_file.CheckedChanged += new System.EventHandler(this.cb_rtime_save_file_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txt_status_buf);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txt_status_param);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(1179, 52);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(52, 20);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "状态";
            this.groupBox3.Visible = false;
            // 
            // txt_status_buf
            // 
            this.txt_status_buf.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_status_buf.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_status_buf.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_status_buf.Location = new System.Drawing.Point(179, 30);
            this.txt_status_buf.Name = "txt_status_buf";
            this.txt_status_buf.ReadOnly = true;
            this.txt_status_buf.Size = new System.Drawing.Size(49, 14);
            this.txt_status_buf.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(106, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "缓冲区状态：";
            // 
            // txt_status_param
            // 
            this.txt_status_param.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_status_param.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_status_param.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_status_param.Location = new System.Drawing.Point(66, 29);
            this.txt_status_param.Name = "txt_status_param";
            this.txt_status_param.ReadOnly = true;
            this.txt_status_param.Size = new System.Drawing.Size(35, 14);
            this.txt_status_param.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "总线状态：";
            // 
            // data_cnt_auto_scroll
            // 
            this.data_cnt_auto_scroll.AutoSize = true;
            this.data_cnt_auto_scroll.Checked = true;
            this.data_cnt_auto_scroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.data_cnt_auto_scroll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.data_cnt_auto_scroll.Location = new System.Drawing.Point(1179, 174);
            this.data_cnt_auto_scroll.Name = "data_cnt_auto_scroll";
            this.data_cnt_auto_scroll.Size = new System.Drawing.Size(51, 21);
            this.data_cnt_auto_scroll.TabIndex = 6;
            this.data_cnt_auto_scroll.Text = "滚动";
            this.data_cnt_auto_scroll.UseVisualStyleBackColor = true;
            this.data_cnt_auto_scroll.CheckedChanged += new System.EventHandler(this.data_cnt_auto_scroll_CheckedChanged);
            // 
            // cmb_chl_filter
            // 
            this.cmb_chl_filter.FormattingEnabled = true;
            this.cmb_chl_filter.Items.AddRange(new object[] {
            "全部",
            "CAN0",
            "CAN1",
            "CAN2",
            "CAN3"});
            this.cmb_chl_filter.Location = new System.Drawing.Point(269, 202);
            this.cmb_chl_filter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmb_chl_filter.Name = "cmb_chl_filter";
            this.cmb_chl_filter.Size = new System.Drawing.Size(70, 25);
            this.cmb_chl_filter.TabIndex = 3;
            this.cmb_chl_filter.Text = "全部";
            this.cmb_chl_filter.SelectedIndexChanged += new System.EventHandler(this.cmb_chl_filter_SelectedIndexChanged);
            this.cmb_chl_filter.Click += new System.EventHandler(this.cmb_chl_filter_Click);
            // 
            // gb_can3_info
            // 
            this.gb_can3_info.Controls.Add(this.txt_rx_speed_can3);
            this.gb_can3_info.Controls.Add(this.label10);
            this.gb_can3_info.Controls.Add(this.txt_tx_speed_can3);
            this.gb_can3_info.Controls.Add(this.label11);
            this.gb_can3_info.Location = new System.Drawing.Point(489, 127);
            this.gb_can3_info.Name = "gb_can3_info";
            this.gb_can3_info.Size = new System.Drawing.Size(454, 59);
            this.gb_can3_info.TabIndex = 0;
            this.gb_can3_info.TabStop = false;
            this.gb_can3_info.Text = "CAN3信息";
            // 
            // txt_rx_speed_can3
            // 
            this.txt_rx_speed_can3.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_rx_speed_can3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_rx_speed_can3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_rx_speed_can3.Location = new System.Drawing.Point(339, 29);
            this.txt_rx_speed_can3.Name = "txt_rx_speed_can3";
            this.txt_rx_speed_can3.ReadOnly = true;
            this.txt_rx_speed_can3.Size = new System.Drawing.Size(72, 21);
            this.txt_rx_speed_can3.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(233, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "接收速率（帧/秒）";
            // 
            // txt_tx_speed_can3
            // 
            this.txt_tx_speed_can3.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_tx_speed_can3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_tx_speed_can3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_tx_speed_can3.Location = new System.Drawing.Point(140, 29);
            this.txt_tx_speed_can3.Name = "txt_tx_speed_can3";
            this.txt_tx_speed_can3.ReadOnly = true;
            this.txt_tx_speed_can3.Size = new System.Drawing.Size(70, 21);
            this.txt_tx_speed_can3.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(34, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 17);
            this.label11.TabIndex = 0;
            this.label11.Text = "发送速率（帧/秒）";
            // 
            // gb_can2_info
            // 
            this.gb_can2_info.Controls.Add(this.txt_rx_speed_can2);
            this.gb_can2_info.Controls.Add(this.label8);
            this.gb_can2_info.Controls.Add(this.txt_tx_speed_can2);
            this.gb_can2_info.Controls.Add(this.label9);
            this.gb_can2_info.Location = new System.Drawing.Point(23, 127);
            this.gb_can2_info.Name = "gb_can2_info";
            this.gb_can2_info.Size = new System.Drawing.Size(460, 59);
            this.gb_can2_info.TabIndex = 0;
            this.gb_can2_info.TabStop = false;
            this.gb_can2_info.Text = "CAN2信息";
            // 
            // txt_rx_speed_can2
            // 
            this.txt_rx_speed_can2.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_rx_speed_can2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_rx_speed_can2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_rx_speed_can2.Location = new System.Drawing.Point(339, 29);
            this.txt_rx_speed_can2.Name = "txt_rx_speed_can2";
            this.txt_rx_speed_can2.ReadOnly = true;
            this.txt_rx_speed_can2.Size = new System.Drawing.Size(72, 21);
            this.txt_rx_speed_can2.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(233, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "接收速率（帧/秒）";
            // 
            // txt_tx_speed_can2
            // 
            this.txt_tx_speed_can2.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_tx_speed_can2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_tx_speed_can2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_tx_speed_can2.Location = new System.Drawing.Point(140, 29);
            this.txt_tx_speed_can2.Name = "txt_tx_speed_can2";
            this.txt_tx_speed_can2.ReadOnly = true;
            this.txt_tx_speed_can2.Size = new System.Drawing.Size(70, 21);
            this.txt_tx_speed_can2.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(34, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 17);
            this.label9.TabIndex = 0;
            this.label9.Text = "发送速率（帧/秒）";
            // 
            // gb_can1_info
            // 
            this.gb_can1_info.Controls.Add(this.txt_rx_speed_can1);
            this.gb_can1_info.Controls.Add(this.label4);
            this.gb_can1_info.Controls.Add(this.txt_tx_speed_can1);
            this.gb_can1_info.Controls.Add(this.label5);
            this.gb_can1_info.Location = new System.Drawing.Point(490, 52);
            this.gb_can1_info.Name = "gb_can1_info";
            this.gb_can1_info.Size = new System.Drawing.Size(454, 59);
            this.gb_can1_info.TabIndex = 0;
            this.gb_can1_info.TabStop = false;
            this.gb_can1_info.Text = "CAN1信息";
            // 
            // txt_rx_speed_can1
            // 
            this.txt_rx_speed_can1.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_rx_speed_can1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_rx_speed_can1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_rx_speed_can1.Location = new System.Drawing.Point(339, 29);
            this.txt_rx_speed_can1.Name = "txt_rx_speed_can1";
            this.txt_rx_speed_can1.ReadOnly = true;
            this.txt_rx_speed_can1.Size = new System.Drawing.Size(72, 21);
            this.txt_rx_speed_can1.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(233, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "接收速率（帧/秒）";
            // 
            // txt_tx_speed_can1
            // 
            this.txt_tx_speed_can1.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_tx_speed_can1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_tx_speed_can1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_tx_speed_can1.Location = new System.Drawing.Point(140, 29);
            this.txt_tx_speed_can1.Name = "txt_tx_speed_can1";
            this.txt_tx_speed_can1.ReadOnly = true;
            this.txt_tx_speed_can1.Size = new System.Drawing.Size(70, 21);
            this.txt_tx_speed_can1.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "发送速率（帧/秒）";
            // 
            // gb_can0_info
            // 
            this.gb_can0_info.Controls.Add(this.txt_rx_speed_can0);
            this.gb_can0_info.Controls.Add(this.label3);
            this.gb_can0_info.Controls.Add(this.txt_tx_speed_can0);
            this.gb_can0_info.Controls.Add(this.label2);
            this.gb_can0_info.Location = new System.Drawing.Point(24, 52);
            this.gb_can0_info.Name = "gb_can0_info";
            this.gb_can0_info.Size = new System.Drawing.Size(460, 59);
            this.gb_can0_info.TabIndex = 0;
            this.gb_can0_info.TabStop = false;
            this.gb_can0_info.Text = "CAN0信息";
            // 
            // txt_rx_speed_can0
            // 
            this.txt_rx_speed_can0.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_rx_speed_can0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_rx_speed_can0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_rx_speed_can0.Location = new System.Drawing.Point(339, 29);
            this.txt_rx_speed_can0.Name = "txt_rx_speed_can0";
            this.txt_rx_speed_can0.ReadOnly = true;
            this.txt_rx_speed_can0.Size = new System.Drawing.Size(72, 21);
            this.txt_rx_speed_can0.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(233, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "接收速率（帧/秒）";
            // 
            // txt_tx_speed_can0
            // 
            this.txt_tx_speed_can0.BackColor = System.Drawing.SystemColors.Menu;
            this.txt_tx_speed_can0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_tx_speed_can0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_tx_speed_can0.Location = new System.Drawing.Point(140, 29);
            this.txt_tx_speed_can0.Name = "txt_tx_speed_can0";
            this.txt_tx_speed_can0.ReadOnly = true;
            this.txt_tx_speed_can0.Size = new System.Drawing.Size(70, 21);
            this.txt_tx_speed_can0.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "发送速率（帧/秒）";
            // 
            // btn_test
            // 
            this.btn_test.BackColor = System.Drawing.Color.AliceBlue;
            this.btn_test.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_test.Location = new System.Drawing.Point(1011, 85);
            this.btn_test.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_test.Name = "btn_test";
            this.btn_test.Size = new System.Drawing.Size(58, 28);
            this.btn_test.TabIndex = 0;
            this.btn_test.Text = "Debug";
            this.btn_test.UseVisualStyleBackColor = false;
            this.btn_test.Visible = false;
            this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // btn_show_status_all
            // 
            this.btn_show_status_all.BackColor = System.Drawing.Color.AliceBlue;
            this.btn_show_status_all.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_show_status_all.Location = new System.Drawing.Point(748, 15);
            this.btn_show_status_all.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_show_status_all.Name = "btn_show_status_all";
            this.btn_show_status_all.Size = new System.Drawing.Size(105, 28);
            this.btn_show_status_all.TabIndex = 0;
            this.btn_show_status_all.Text = "总线错误统计";
            this.btn_show_status_all.UseVisualStyleBackColor = false;
            this.btn_show_status_all.Click += new System.EventHandler(this.btn_show_status_all_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.固件升级ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.关于ToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.tsm_help});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1284, 28);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 固件升级ToolStripMenuItem
            // 
            this.固件升级ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_upg});
            this.固件升级ToolStripMenuItem.Name = "固件升级ToolStripMenuItem";
            this.固件升级ToolStripMenuItem.Size = new System.Drawing.Size(49, 24);
            this.固件升级ToolStripMenuItem.Text = "设备";
            // 
            // tsm_upg
            // 
            this.tsm_upg.Name = "tsm_upg";
            this.tsm_upg.Size = new System.Drawing.Size(134, 24);
            this.tsm_upg.Text = "固件升级";
            this.tsm_upg.Click += new System.EventHandler(this.tsm_upg_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_show_set});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(49, 24);
            this.toolStripMenuItem1.Text = "显示";
            // 
            // tsm_show_set
            // 
            this.tsm_show_set.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsm_show_set.Name = "tsm_show_set";
            this.tsm_show_set.Size = new System.Drawing.Size(106, 24);
            this.tsm_show_set.Text = "设置";
            this.tsm_show_set.Click += new System.EventHandler(this.tsm_show_set_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_baud_test,
            this.tsl_l_conn});
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(49, 24);
            this.关于ToolStripMenuItem.Text = "工具";
            // 
            // tsm_baud_test
            // 
            this.tsm_baud_test.Name = "tsm_baud_test";
            this.tsm_baud_test.Size = new System.Drawing.Size(153, 24);
            this.tsm_baud_test.Text = "波特率探测";
            this.tsm_baud_test.Click += new System.EventHandler(this.tsm_baud_test_Click);
            // 
            // tsl_l_conn
            // 
            this.tsl_l_conn.Name = "tsl_l_conn";
            this.tsl_l_conn.Size = new System.Drawing.Size(153, 24);
            this.tsl_l_conn.Text = "✔掉线重连";
            this.tsl_l_conn.Click += new System.EventHandler(this.tsl_l_conn_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_lang_sim_cn,
            this.tsm_lang_en});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(88, 24);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // tsm_lang_sim_cn
            // 
            this.tsm_lang_sim_cn.Name = "tsm_lang_sim_cn";
            this.tsm_lang_sim_cn.Size = new System.Drawing.Size(294, 24);
            this.tsm_lang_sim_cn.Text = "✔ 简体中文(Chinese-Simplified)";
            this.tsm_lang_sim_cn.Click += new System.EventHandler(this.tsm_lang_sim_cn_Click);
            // 
            // tsm_lang_en
            // 
            this.tsm_lang_en.Enabled = false;
            this.tsm_lang_en.Name = "tsm_lang_en";
            this.tsm_lang_en.Size = new System.Drawing.Size(294, 24);
            this.tsm_lang_en.Text = "     English";
            this.tsm_lang_en.Click += new System.EventHandler(this.tsm_lang_en_Click);
            // 
            // tsm_help
            // 
            this.tsm_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_about,
            this.tsm_url_website,
            this.tsm_use_manaul});
            this.tsm_help.Name = "tsm_help";
            this.tsm_help.Size = new System.Drawing.Size(49, 24);
            this.tsm_help.Text = "帮助";
            // 
            // tsm_about
            // 
            this.tsm_about.Name = "tsm_about";
            this.tsm_about.Size = new System.Drawing.Size(134, 24);
            this.tsm_about.Text = "关于";
            this.tsm_about.Click += new System.EventHandler(this.tsm_about_Click);
            // 
            // tsm_url_website
            // 
            this.tsm_url_website.Name = "tsm_url_website";
            this.tsm_url_website.Size = new System.Drawing.Size(134, 24);
            this.tsm_url_website.Text = "官网";
            this.tsm_url_website.Click += new System.EventHandler(this.tsm_url_website_Click);
            // 
            // tsm_use_manaul
            // 
            this.tsm_use_manaul.Name = "tsm_use_manaul";
            this.tsm_use_manaul.Size = new System.Drawing.Size(134, 24);
            this.tsm_use_manaul.Text = "使用手册";
            this.tsm_use_manaul.Click += new System.EventHandler(this.tsm_use_manaul_Click);
            // 
            // lb_office_status
            // 
            this.lb_office_status.AutoSize = true;
            this.lb_office_status.Location = new System.Drawing.Point(595, 625);
            this.lb_office_status.Name = "lb_office_status";
            this.lb_office_status.Size = new System.Drawing.Size(43, 17);
            this.lb_office_status.TabIndex = 5;
            this.lb_office_status.Text = "label2";
            // 
            // lb_tm_status
            // 
            this.lb_tm_status.AutoSize = true;
            this.lb_tm_status.Location = new System.Drawing.Point(169, 626);
            this.lb_tm_status.Name = "lb_tm_status";
            this.lb_tm_status.Size = new System.Drawing.Size(0, 17);
            this.lb_tm_status.TabIndex = 5;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1284, 655);
            this.Controls.Add(this.lb_office_status);
            this.Controls.Add(this.lb_tm_status);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.txt_data_search);
            this.Controls.Add(this.txt_test_temp);
            this.Controls.Add(this.dgv_data_info);
            this.Controls.Add(this.btn_send_data);
            this.Controls.Add(this.btn_dev_manage);
            this.Controls.Add(this.p_control);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZALDETEC-USB-CANFD-Tool";
            this.MinimumSizeChanged += new System.EventHandler(this.Form1_MinimumSizeChanged);
            this.Deactivate += new System.EventHandler(this.Form1_Deactivate_1);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResizeBegin += new System.EventHandler(this.Form1_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_data_info)).EndInit();
            this.p_control.ResumeLayout(false);
            this.p_control.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gb_can3_info.ResumeLayout(false);
            this.gb_can3_info.PerformLayout();
            this.gb_can2_info.ResumeLayout(false);
            this.gb_can2_info.PerformLayout();
            this.gb_can1_info.ResumeLayout(false);
            this.gb_can1_info.PerformLayout();
            this.gb_can0_info.ResumeLayout(false);
            this.gb_can0_info.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_dev_manage;
        private System.Windows.Forms.DataGridView dgv_data_info;
        private System.Windows.Forms.Button btn_send_data;
        private System.Windows.Forms.Button btn_save_real_time;
        private System.Windows.Forms.Button btn_save_data;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox txt_test_temp;
        private System.Windows.Forms.TextBox txt_id_filter;
        private System.Windows.Forms.TextBox txt_dlc_filter;
        private System.Windows.Forms.TextBox txt_data_search;
        private System.Windows.Forms.ComboBox cmb_tx_ff_filter;
        private System.Windows.Forms.ComboBox cmb_tx_ft_filter;
        private System.Windows.Forms.ComboBox cmb_can_type_filter;
        private System.Windows.Forms.ComboBox cmb_direct_filter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_status;
        private System.Windows.Forms.Panel p_control;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 固件升级ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_help;
        private System.Windows.Forms.ToolStripMenuItem tsm_upg;
        private System.Windows.Forms.ToolStripMenuItem tsm_baud_test;
        private System.Windows.Forms.ToolStripMenuItem tsm_lang_sim_cn;
        private System.Windows.Forms.ToolStripMenuItem tsm_lang_en;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsm_show_set;
        private System.Windows.Forms.GroupBox gb_can1_info;
        private System.Windows.Forms.TextBox txt_rx_speed_can1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_tx_speed_can1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gb_can0_info;
        private System.Windows.Forms.TextBox txt_rx_speed_can0;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_tx_speed_can0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox data_cnt_auto_scroll;
        private System.Windows.Forms.Button btn_test;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txt_status_param;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_status_buf;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cb_rtime_save_file;
        private System.Windows.Forms.ToolTip tt_tmit;
        private System.Windows.Forms.ComboBox cmb_chl_filter;
        private System.Windows.Forms.CheckBox cb_group_send;
        private System.Windows.Forms.CheckBox cb_combine_id;
        private System.Windows.Forms.CheckBox cb_pause_show;
        private System.Windows.Forms.Label can1_status;
        private System.Windows.Forms.Label can0_status;
        private System.Windows.Forms.Button btn_show_status_all;
        private System.Windows.Forms.Label lb_can_repeater_dir;
        private System.Windows.Forms.Label lb_office_status;
        private System.Windows.Forms.ToolStripMenuItem tsl_l_conn;
        private System.Windows.Forms.Panel p_sel_show_t;
        private System.Windows.Forms.ToolStripMenuItem tsm_about;
        private System.Windows.Forms.ToolStripMenuItem tsm_url_website;
        private System.Windows.Forms.ToolStripMenuItem tsm_use_manaul;
        private System.Windows.Forms.Label lb_tm_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_show_data;
        private System.Windows.Forms.GroupBox gb_can3_info;
        private System.Windows.Forms.TextBox txt_rx_speed_can3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_tx_speed_can3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gb_can2_info;
        private System.Windows.Forms.TextBox txt_rx_speed_can2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_tx_speed_can2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label can3_status;
        private System.Windows.Forms.Label can2_status;
    }
}
