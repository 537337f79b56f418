namespace Usb_can
{
    partial class Dev_manage_frm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dev_manage_frm));
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_can_model = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_index = new System.Windows.Forms.ComboBox();
            this.btn_open_dev = new System.Windows.Forms.Button();
            this.btn_close_ser = new System.Windows.Forms.Button();
            this.btn_scan_set = new System.Windows.Forms.Button();
            this.txt_focus = new System.Windows.Forms.TextBox();
            this.p_con_dev = new System.Windows.Forms.Panel();
            this.p_can3_set = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_set_can3_stop = new System.Windows.Forms.Button();
            this.btn_can3_set = new System.Windows.Forms.Button();
            this.btn_set_can3_start = new System.Windows.Forms.Button();
            this.p_can2_set = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_set_can2_stop = new System.Windows.Forms.Button();
            this.btn_can2_set = new System.Windows.Forms.Button();
            this.btn_set_can2_start = new System.Windows.Forms.Button();
            this.p_can1_set = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_set_can1_stop = new System.Windows.Forms.Button();
            this.btn_can1_set = new System.Windows.Forms.Button();
            this.btn_set_can1_start = new System.Windows.Forms.Button();
            this.p_can0_set = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_set_can0_stop = new System.Windows.Forms.Button();
            this.btn_can0_set = new System.Windows.Forms.Button();
            this.btn_set_can0_start = new System.Windows.Forms.Button();
            this.btn_set_canall_stop = new System.Windows.Forms.Button();
            this.btn_set_canall_start = new System.Windows.Forms.Button();
            this.btn_get_sysinfo = new System.Windows.Forms.Button();
            this.btn_reset = new System.Windows.Forms.Button();
            this.btn_default = new System.Windows.Forms.Button();
            this.lb_model = new System.Windows.Forms.Label();
            this.lb_status = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_close_noinfo = new System.Windows.Forms.Button();
            this.p_con_dev.SuspendLayout();
            this.p_can3_set.SuspendLayout();
            this.p_can2_set.SuspendLayout();
            this.p_can1_set.SuspendLayout();
            this.p_can0_set.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "CAN卡型号";
            // 
            // cmb_can_model
            // 
            this.cmb_can_model.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmb_can_model.FormattingEnabled = true;
            this.cmb_can_model.Location = new System.Drawing.Point(93, 21);
            this.cmb_can_model.Name = "cmb_can_model";
            this.cmb_can_model.Size = new System.Drawing.Size(161, 25);
            this.cmb_can_model.TabIndex = 1;
            this.cmb_can_model.SelectedIndexChanged += new System.EventHandler(this.cmb_can_model_SelectedIndexChanged);
            this.cmb_can_model.Click += new System.EventHandler(this.cmb_can_model_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "索引";
            // 
            // cmb_index
            // 
            this.cmb_index.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmb_index.FormattingEnabled = true;
            this.cmb_index.Location = new System.Drawing.Point(291, 21);
            this.cmb_index.Name = "cmb_index";
            this.cmb_index.Size = new System.Drawing.Size(61, 25);
            this.cmb_index.TabIndex = 1;
            this.cmb_index.SelectedIndexChanged += new System.EventHandler(this.cmb_index_SelectedIndexChanged);
            this.cmb_index.Click += new System.EventHandler(this.cmb_index_Click);
            // 
            // btn_open_dev
            // 
            this.btn_open_dev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_open_dev.Location = new System.Drawing.Point(390, 20);
            this.btn_open_dev.Name = "btn_open_dev";
            this.btn_open_dev.Size = new System.Drawing.Size(75, 25);
            this.btn_open_dev.TabIndex = 2;
            this.btn_open_dev.Text = "打开设备";
            this.btn_open_dev.UseVisualStyleBackColor = true;
            this.btn_open_dev.Click += new System.EventHandler(this.btn_open_dev_Click);
            // 
            // btn_close_ser
            // 
            this.btn_close_ser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close_ser.Enabled = false;
            this.btn_close_ser.Location = new System.Drawing.Point(379, 4);
            this.btn_close_ser.Name = "btn_close_ser";
            this.btn_close_ser.Size = new System.Drawing.Size(75, 28);
            this.btn_close_ser.TabIndex = 2;
            this.btn_close_ser.Text = "关闭设备";
            this.btn_close_ser.UseVisualStyleBackColor = true;
            this.btn_close_ser.Click += new System.EventHandler(this.btn_close_ser_Click);
            // 
            // btn_scan_set
            // 
            this.btn_scan_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_scan_set.Location = new System.Drawing.Point(491, 20);
            this.btn_scan_set.Name = "btn_scan_set";
            this.btn_scan_set.Size = new System.Drawing.Size(75, 25);
            this.btn_scan_set.TabIndex = 2;
            this.btn_scan_set.Text = "扫描设备";
            this.btn_scan_set.UseVisualStyleBackColor = true;
            this.btn_scan_set.Click += new System.EventHandler(this.btn_scan_set_Click);
            // 
            // txt_focus
            // 
            this.txt_focus.Location = new System.Drawing.Point(834, 40);
            this.txt_focus.Name = "txt_focus";
            this.txt_focus.Size = new System.Drawing.Size(38, 23);
            this.txt_focus.TabIndex = 3;
            this.txt_focus.Visible = false;
            // 
            // p_con_dev
            // 
            this.p_con_dev.Controls.Add(this.p_can3_set);
            this.p_con_dev.Controls.Add(this.p_can2_set);
            this.p_con_dev.Controls.Add(this.p_can1_set);
            this.p_con_dev.Controls.Add(this.p_can0_set);
            this.p_con_dev.Controls.Add(this.btn_set_canall_stop);
            this.p_con_dev.Controls.Add(this.btn_set_canall_start);
            this.p_con_dev.Controls.Add(this.btn_get_sysinfo);
            this.p_con_dev.Controls.Add(this.btn_reset);
            this.p_con_dev.Controls.Add(this.btn_default);
            this.p_con_dev.Controls.Add(this.btn_close_ser);
            this.p_con_dev.Controls.Add(this.lb_model);
            this.p_con_dev.Location = new System.Drawing.Point(12, 71);
            this.p_con_dev.Name = "p_con_dev";
            this.p_con_dev.Size = new System.Drawing.Size(751, 248);
            this.p_con_dev.TabIndex = 4;
            this.p_con_dev.Visible = false;
            // 
            // p_can3_set
            // 
            this.p_can3_set.Controls.Add(this.label6);
            this.p_can3_set.Controls.Add(this.btn_set_can3_stop);
            this.p_can3_set.Controls.Add(this.btn_can3_set);
            this.p_can3_set.Controls.Add(this.btn_set_can3_start);
            this.p_can3_set.Location = new System.Drawing.Point(41, 192);
            this.p_can3_set.Name = "p_can3_set";
            this.p_can3_set.Size = new System.Drawing.Size(437, 41);
            this.p_can3_set.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(35, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 17);
            this.label6.TabIndex = 6;
            this.label6.Text = "CAN3";
            // 
            // btn_set_can3_stop
            // 
            this.btn_set_can3_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can3_stop.Enabled = false;
            this.btn_set_can3_stop.Location = new System.Drawing.Point(236, 5);
            this.btn_set_can3_stop.Name = "btn_set_can3_stop";
            this.btn_set_can3_stop.Size = new System.Drawing.Size(63, 28);
            this.btn_set_can3_stop.TabIndex = 4;
            this.btn_set_can3_stop.Text = "停止";
            this.btn_set_can3_stop.UseVisualStyleBackColor = true;
            this.btn_set_can3_stop.Click += new System.EventHandler(this.btn_set_can3_stop_Click);
            // 
            // btn_can3_set
            // 
            this.btn_can3_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_can3_set.Location = new System.Drawing.Point(339, 5);
            this.btn_can3_set.Name = "btn_can3_set";
            this.btn_can3_set.Size = new System.Drawing.Size(74, 28);
            this.btn_can3_set.TabIndex = 5;
            this.btn_can3_set.Text = "配置";
            this.btn_can3_set.UseVisualStyleBackColor = true;
            this.btn_can3_set.Visible = false;
            this.btn_can3_set.Click += new System.EventHandler(this.btn_set_can3_start_Click);
            // 
            // btn_set_can3_start
            // 
            this.btn_set_can3_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can3_start.Location = new System.Drawing.Point(138, 5);
            this.btn_set_can3_start.Name = "btn_set_can3_start";
            this.btn_set_can3_start.Size = new System.Drawing.Size(63, 28);
            this.btn_set_can3_start.TabIndex = 5;
            this.btn_set_can3_start.Text = "启动";
            this.btn_set_can3_start.UseVisualStyleBackColor = true;
            this.btn_set_can3_start.Click += new System.EventHandler(this.btn_set_can3_start_Click);
            // 
            // p_can2_set
            // 
            this.p_can2_set.Controls.Add(this.label5);
            this.p_can2_set.Controls.Add(this.btn_set_can2_stop);
            this.p_can2_set.Controls.Add(this.btn_can2_set);
            this.p_can2_set.Controls.Add(this.btn_set_can2_start);
            this.p_can2_set.Location = new System.Drawing.Point(41, 143);
            this.p_can2_set.Name = "p_can2_set";
            this.p_can2_set.Size = new System.Drawing.Size(437, 41);
            this.p_can2_set.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "CAN2";
            // 
            // btn_set_can2_stop
            // 
            this.btn_set_can2_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can2_stop.Enabled = false;
            this.btn_set_can2_stop.Location = new System.Drawing.Point(236, 5);
            this.btn_set_can2_stop.Name = "btn_set_can2_stop";
            this.btn_set_can2_stop.Size = new System.Drawing.Size(63, 28);
            this.btn_set_can2_stop.TabIndex = 4;
            this.btn_set_can2_stop.Text = "停止";
            this.btn_set_can2_stop.UseVisualStyleBackColor = true;
            this.btn_set_can2_stop.Click += new System.EventHandler(this.btn_set_can2_stop_Click);
            // 
            // btn_can2_set
            // 
            this.btn_can2_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_can2_set.Location = new System.Drawing.Point(339, 5);
            this.btn_can2_set.Name = "btn_can2_set";
            this.btn_can2_set.Size = new System.Drawing.Size(74, 28);
            this.btn_can2_set.TabIndex = 5;
            this.btn_can2_set.Text = "配置";
            this.btn_can2_set.UseVisualStyleBackColor = true;
            this.btn_can2_set.Visible = false;
            this.btn_can2_set.Click += new System.EventHandler(this.btn_set_can2_start_Click);
            // 
            // btn_set_can2_start
            // 
            this.btn_set_can2_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can2_start.Location = new System.Drawing.Point(138, 5);
            this.btn_set_can2_start.Name = "btn_set_can2_start";
            this.btn_set_can2_start.Size = new System.Drawing.Size(63, 28);
            this.btn_set_can2_start.TabIndex = 5;
            this.btn_set_can2_start.Text = "启动";
            this.btn_set_can2_start.UseVisualStyleBackColor = true;
            this.btn_set_can2_start.Click += new System.EventHandler(this.btn_set_can2_start_Click);
            // 
            // p_can1_set
            // 
            this.p_can1_set.Controls.Add(this.label4);
            this.p_can1_set.Controls.Add(this.btn_set_can1_stop);
            this.p_can1_set.Controls.Add(this.btn_can1_set);
            this.p_can1_set.Controls.Add(this.btn_set_can1_start);
            this.p_can1_set.Location = new System.Drawing.Point(41, 94);
            this.p_can1_set.Name = "p_can1_set";
            this.p_can1_set.Size = new System.Drawing.Size(437, 41);
            this.p_can1_set.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "CAN1";
            // 
            // btn_set_can1_stop
            // 
            this.btn_set_can1_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can1_stop.Enabled = false;
            this.btn_set_can1_stop.Location = new System.Drawing.Point(236, 5);
            this.btn_set_can1_stop.Name = "btn_set_can1_stop";
            this.btn_set_can1_stop.Size = new System.Drawing.Size(63, 28);
            this.btn_set_can1_stop.TabIndex = 4;
            this.btn_set_can1_stop.Text = "停止";
            this.btn_set_can1_stop.UseVisualStyleBackColor = true;
            this.btn_set_can1_stop.Click += new System.EventHandler(this.btn_set_can1_stop_Click);
            // 
            // btn_can1_set
            // 
            this.btn_can1_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_can1_set.Location = new System.Drawing.Point(339, 5);
            this.btn_can1_set.Name = "btn_can1_set";
            this.btn_can1_set.Size = new System.Drawing.Size(74, 28);
            this.btn_can1_set.TabIndex = 5;
            this.btn_can1_set.Text = "配置";
            this.btn_can1_set.UseVisualStyleBackColor = true;
            this.btn_can1_set.Visible = false;
            this.btn_can1_set.Click += new System.EventHandler(this.btn_can1_set_Click);
            // 
            // btn_set_can1_start
            // 
            this.btn_set_can1_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can1_start.Location = new System.Drawing.Point(138, 5);
            this.btn_set_can1_start.Name = "btn_set_can1_start";
            this.btn_set_can1_start.Size = new System.Drawing.Size(63, 28);
            this.btn_set_can1_start.TabIndex = 5;
            this.btn_set_can1_start.Text = "启动";
            this.btn_set_can1_start.UseVisualStyleBackColor = true;
            this.btn_set_can1_start.Click += new System.EventHandler(this.btn_set_can1_Click);
            // 
            // p_can0_set
            // 
            this.p_can0_set.Controls.Add(this.label3);
            this.p_can0_set.Controls.Add(this.btn_set_can0_stop);
            this.p_can0_set.Controls.Add(this.btn_can0_set);
            this.p_can0_set.Controls.Add(this.btn_set_can0_start);
            this.p_can0_set.Location = new System.Drawing.Point(41, 47);
            this.p_can0_set.Name = "p_can0_set";
            this.p_can0_set.Size = new System.Drawing.Size(437, 39);
            this.p_can0_set.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "CAN0";
            // 
            // btn_set_can0_stop
            // 
            this.btn_set_can0_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can0_stop.Enabled = false;
            this.btn_set_can0_stop.Location = new System.Drawing.Point(236, 6);
            this.btn_set_can0_stop.Name = "btn_set_can0_stop";
            this.btn_set_can0_stop.Size = new System.Drawing.Size(63, 28);
            this.btn_set_can0_stop.TabIndex = 4;
            this.btn_set_can0_stop.Text = "停止";
            this.btn_set_can0_stop.UseVisualStyleBackColor = true;
            this.btn_set_can0_stop.Click += new System.EventHandler(this.btn_set_can0_stop_Click);
            // 
            // btn_can0_set
            // 
            this.btn_can0_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_can0_set.Location = new System.Drawing.Point(338, 6);
            this.btn_can0_set.Name = "btn_can0_set";
            this.btn_can0_set.Size = new System.Drawing.Size(74, 28);
            this.btn_can0_set.TabIndex = 5;
            this.btn_can0_set.Text = "配置";
            this.btn_can0_set.UseVisualStyleBackColor = true;
            this.btn_can0_set.Visible = false;
            this.btn_can0_set.Click += new System.EventHandler(this.btn_can0_set_Click);
            // 
            // btn_set_can0_start
            // 
            this.btn_set_can0_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_can0_start.Location = new System.Drawing.Point(138, 6);
            this.btn_set_can0_start.Name = "btn_set_can0_start";
            this.btn_set_can0_start.Size = new System.Drawing.Size(63, 28);
            this.btn_set_can0_start.TabIndex = 5;
            this.btn_set_can0_start.Text = "启动";
            this.btn_set_can0_start.UseVisualStyleBackColor = true;
            this.btn_set_can0_start.Click += new System.EventHandler(this.btn_set_can0_Click);
            // 
            // btn_set_canall_stop
            // 
            this.btn_set_canall_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_canall_stop.Enabled = false;
            this.btn_set_canall_stop.Location = new System.Drawing.Point(277, 4);
            this.btn_set_canall_stop.Name = "btn_set_canall_stop";
            this.btn_set_canall_stop.Size = new System.Drawing.Size(63, 28);
            this.btn_set_canall_stop.TabIndex = 1;
            this.btn_set_canall_stop.Text = "停止";
            this.btn_set_canall_stop.UseVisualStyleBackColor = true;
            this.btn_set_canall_stop.Click += new System.EventHandler(this.btn_set_canall_stop_Click);
            // 
            // btn_set_canall_start
            // 
            this.btn_set_canall_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set_canall_start.Location = new System.Drawing.Point(179, 3);
            this.btn_set_canall_start.Name = "btn_set_canall_start";
            this.btn_set_canall_start.Size = new System.Drawing.Size(63, 28);
            this.btn_set_canall_start.TabIndex = 1;
            this.btn_set_canall_start.Text = "启动";
            this.btn_set_canall_start.UseVisualStyleBackColor = true;
            this.btn_set_canall_start.Click += new System.EventHandler(this.btn_set_canall_Click);
            // 
            // btn_get_sysinfo
            // 
            this.btn_get_sysinfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_get_sysinfo.Location = new System.Drawing.Point(479, 4);
            this.btn_get_sysinfo.Name = "btn_get_sysinfo";
            this.btn_get_sysinfo.Size = new System.Drawing.Size(75, 28);
            this.btn_get_sysinfo.TabIndex = 2;
            this.btn_get_sysinfo.Text = "设备信息";
            this.btn_get_sysinfo.UseVisualStyleBackColor = true;
            this.btn_get_sysinfo.Click += new System.EventHandler(this.btn_get_sysinfo_Click);
            // 
            // btn_reset
            // 
            this.btn_reset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_reset.Location = new System.Drawing.Point(660, 4);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(75, 28);
            this.btn_reset.TabIndex = 2;
            this.btn_reset.Text = "复位";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Visible = false;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // btn_default
            // 
            this.btn_default.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_default.Location = new System.Drawing.Point(570, 4);
            this.btn_default.Name = "btn_default";
            this.btn_default.Size = new System.Drawing.Size(75, 28);
            this.btn_default.TabIndex = 2;
            this.btn_default.Text = "恢复出厂";
            this.btn_default.UseVisualStyleBackColor = true;
            this.btn_default.Visible = false;
            this.btn_default.Click += new System.EventHandler(this.btn_default_Click);
            // 
            // lb_model
            // 
            this.lb_model.Location = new System.Drawing.Point(14, 10);
            this.lb_model.Name = "lb_model";
            this.lb_model.Size = new System.Drawing.Size(167, 17);
            this.lb_model.TabIndex = 0;
            this.lb_model.Text = "设备型号";
            // 
            // lb_status
            // 
            this.lb_status.Location = new System.Drawing.Point(10, 322);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(677, 17);
            this.lb_status.TabIndex = 5;
            this.lb_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.Location = new System.Drawing.Point(-1, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(897, 10);
            this.panel1.TabIndex = 28;
            // 
            // btn_close_noinfo
            // 
            this.btn_close_noinfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close_noinfo.Enabled = false;
            this.btn_close_noinfo.Location = new System.Drawing.Point(390, 67);
            this.btn_close_noinfo.Name = "btn_close_noinfo";
            this.btn_close_noinfo.Size = new System.Drawing.Size(75, 28);
            this.btn_close_noinfo.TabIndex = 2;
            this.btn_close_noinfo.Text = "关闭设备";
            this.btn_close_noinfo.UseVisualStyleBackColor = true;
            this.btn_close_noinfo.Visible = false;
            this.btn_close_noinfo.Click += new System.EventHandler(this.btn_close_noinfo_Click);
            // 
            // Dev_manage_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(686, 343);
            this.Controls.Add(this.btn_close_noinfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.p_con_dev);
            this.Controls.Add(this.txt_focus);
            this.Controls.Add(this.btn_scan_set);
            this.Controls.Add(this.btn_open_dev);
            this.Controls.Add(this.cmb_index);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_can_model);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dev_manage_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dev_manage_frm_FormClosing);
            this.Load += new System.EventHandler(this.Dev_manage_frm_Load);
            this.p_con_dev.ResumeLayout(false);
            this.p_can3_set.ResumeLayout(false);
            this.p_can3_set.PerformLayout();
            this.p_can2_set.ResumeLayout(false);
            this.p_can2_set.PerformLayout();
            this.p_can1_set.ResumeLayout(false);
            this.p_can1_set.PerformLayout();
            this.p_can0_set.ResumeLayout(false);
            this.p_can0_set.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_can_model;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_index;
        private System.Windows.Forms.Button btn_open_dev;
        private System.Windows.Forms.Button btn_close_ser;
        private System.Windows.Forms.Button btn_scan_set;
        private System.Windows.Forms.TextBox txt_focus;
        private System.Windows.Forms.Panel p_con_dev;
        private System.Windows.Forms.Label lb_model;
        private System.Windows.Forms.Button btn_set_canall_stop;
        private System.Windows.Forms.Button btn_set_canall_start;
        private System.Windows.Forms.Button btn_get_sysinfo;
        private System.Windows.Forms.Label lb_status;
        private System.Windows.Forms.Panel p_can1_set;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_set_can1_stop;
        private System.Windows.Forms.Button btn_set_can1_start;
        private System.Windows.Forms.Panel p_can0_set;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_set_can0_stop;
        private System.Windows.Forms.Button btn_set_can0_start;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.Button btn_default;
        private System.Windows.Forms.Button btn_can0_set;
        private System.Windows.Forms.Button btn_can1_set;
        private System.Windows.Forms.Button btn_close_noinfo;
        private System.Windows.Forms.Panel p_can3_set;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_set_can3_stop;
        private System.Windows.Forms.Button btn_can3_set;
        private System.Windows.Forms.Button btn_set_can3_start;
        private System.Windows.Forms.Panel p_can2_set;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_set_can2_stop;
        private System.Windows.Forms.Button btn_can2_set;
        private System.Windows.Forms.Button btn_set_can2_start;
    }
}
