namespace Usb_can
{
    partial class Can_set_frm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Can_set_frm));
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_agree_on = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_canfd_criterion = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_arb_baud = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_data_baud = new System.Windows.Forms.ComboBox();
            this.txt_baud_c_val = new System.Windows.Forms.TextBox();
            this.btn_cal = new System.Windows.Forms.Button();
            this.cb_filter = new System.Windows.Forms.CheckBox();
            this.btn_filter_set = new System.Windows.Forms.Button();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_can_paste = new System.Windows.Forms.Button();
            this.can_self_flag_cust = new System.Windows.Forms.CheckBox();
            this.txt_focus = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(27, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "协议";
            // 
            // cmb_agree_on
            // 
            this.cmb_agree_on.Enabled = false;
            this.cmb_agree_on.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_agree_on.FormattingEnabled = true;
            this.cmb_agree_on.Items.AddRange(new object[] {
            "CAN",
            "CANFD"});
            this.cmb_agree_on.Location = new System.Drawing.Point(146, 26);
            this.cmb_agree_on.Name = "cmb_agree_on";
            this.cmb_agree_on.Size = new System.Drawing.Size(262, 25);
            this.cmb_agree_on.TabIndex = 1;
            this.cmb_agree_on.Text = "CANFD";
            this.cmb_agree_on.SelectedIndexChanged += new System.EventHandler(this.cmb_agree_on_SelectedIndexChanged);
            this.cmb_agree_on.Click += new System.EventHandler(this.cmb_agree_on_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(27, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "CANFD标准";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // cmb_canfd_criterion
            // 
            this.cmb_canfd_criterion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_canfd_criterion.FormattingEnabled = true;
            this.cmb_canfd_criterion.Items.AddRange(new object[] {
            "ISO",
            "Non-ISO"});
            this.cmb_canfd_criterion.Location = new System.Drawing.Point(146, 55);
            this.cmb_canfd_criterion.Name = "cmb_canfd_criterion";
            this.cmb_canfd_criterion.Size = new System.Drawing.Size(262, 25);
            this.cmb_canfd_criterion.TabIndex = 1;
            this.cmb_canfd_criterion.Text = "ISO";
            this.cmb_canfd_criterion.Click += new System.EventHandler(this.cmb_canfd_criterion_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(27, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 23);
            this.label4.TabIndex = 0;
            this.label4.Text = "仲裁域波特率";
            this.label4.Click += new System.EventHandler(this.label2_Click);
            // 
            // cmb_arb_baud
            // 
            this.cmb_arb_baud.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_arb_baud.FormattingEnabled = true;
            this.cmb_arb_baud.Location = new System.Drawing.Point(146, 86);
            this.cmb_arb_baud.Name = "cmb_arb_baud";
            this.cmb_arb_baud.Size = new System.Drawing.Size(262, 25);
            this.cmb_arb_baud.TabIndex = 1;
            this.cmb_arb_baud.Text = "500kbps";
            this.cmb_arb_baud.Click += new System.EventHandler(this.cmb_arb_baud_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(27, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "数据域波特率";
            this.label5.Click += new System.EventHandler(this.label2_Click);
            // 
            // cmb_data_baud
            // 
            this.cmb_data_baud.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_data_baud.FormattingEnabled = true;
            this.cmb_data_baud.Location = new System.Drawing.Point(146, 115);
            this.cmb_data_baud.Name = "cmb_data_baud";
            this.cmb_data_baud.Size = new System.Drawing.Size(262, 25);
            this.cmb_data_baud.TabIndex = 1;
            this.cmb_data_baud.Text = "1000kbps";
            this.cmb_data_baud.Click += new System.EventHandler(this.cmb_data_baud_Click);
            // 
            // txt_baud_c_val
            // 
            this.txt_baud_c_val.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txt_baud_c_val.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_baud_c_val.Enabled = false;
            this.txt_baud_c_val.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_baud_c_val.Location = new System.Drawing.Point(29, 176);
            this.txt_baud_c_val.Multiline = true;
            this.txt_baud_c_val.Name = "txt_baud_c_val";
            this.txt_baud_c_val.ReadOnly = true;
            this.txt_baud_c_val.Size = new System.Drawing.Size(379, 62);
            this.txt_baud_c_val.TabIndex = 2;
            // 
            // btn_cal
            // 
            this.btn_cal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cal.Location = new System.Drawing.Point(414, 174);
            this.btn_cal.Name = "btn_cal";
            this.btn_cal.Size = new System.Drawing.Size(76, 26);
            this.btn_cal.TabIndex = 3;
            this.btn_cal.Text = "计算器";
            this.btn_cal.UseVisualStyleBackColor = true;
            this.btn_cal.Click += new System.EventHandler(this.btn_cal_Click);
            // 
            // cb_filter
            // 
            this.cb_filter.AutoSize = true;
            this.cb_filter.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_filter.Location = new System.Drawing.Point(172, 259);
            this.cb_filter.Name = "cb_filter";
            this.cb_filter.Size = new System.Drawing.Size(56, 24);
            this.cb_filter.TabIndex = 4;
            this.cb_filter.Text = "滤波";
            this.cb_filter.UseVisualStyleBackColor = true;
            this.cb_filter.CheckedChanged += new System.EventHandler(this.cb_filter_CheckedChanged);
            // 
            // btn_filter_set
            // 
            this.btn_filter_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_filter_set.Enabled = false;
            this.btn_filter_set.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_filter_set.Location = new System.Drawing.Point(254, 256);
            this.btn_filter_set.Name = "btn_filter_set";
            this.btn_filter_set.Size = new System.Drawing.Size(75, 30);
            this.btn_filter_set.TabIndex = 5;
            this.btn_filter_set.Text = "滤波设置";
            this.btn_filter_set.UseVisualStyleBackColor = true;
            this.btn_filter_set.Click += new System.EventHandler(this.btn_filter_set_Click);
            // 
            // btn_confirm
            // 
            this.btn_confirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_confirm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_confirm.Location = new System.Drawing.Point(157, 324);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(75, 25);
            this.btn_confirm.TabIndex = 6;
            this.btn_confirm.Text = "确认";
            this.btn_confirm.UseVisualStyleBackColor = true;
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cancel.Location = new System.Drawing.Point(283, 324);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.Location = new System.Drawing.Point(-2, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(517, 10);
            this.panel1.TabIndex = 27;
            // 
            // btn_can_paste
            // 
            this.btn_can_paste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_can_paste.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_can_paste.Location = new System.Drawing.Point(414, 206);
            this.btn_can_paste.Name = "btn_can_paste";
            this.btn_can_paste.Size = new System.Drawing.Size(76, 26);
            this.btn_can_paste.TabIndex = 3;
            this.btn_can_paste.Text = "粘贴";
            this.btn_can_paste.UseVisualStyleBackColor = true;
            this.btn_can_paste.Click += new System.EventHandler(this.btn_can_paste_Click);
            // 
            // can_self_flag_cust
            // 
            this.can_self_flag_cust.AutoSize = true;
            this.can_self_flag_cust.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.can_self_flag_cust.Location = new System.Drawing.Point(31, 152);
            this.can_self_flag_cust.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.can_self_flag_cust.Name = "can_self_flag_cust";
            this.can_self_flag_cust.Size = new System.Drawing.Size(99, 21);
            this.can_self_flag_cust.TabIndex = 28;
            this.can_self_flag_cust.Text = "自定义波特率";
            this.can_self_flag_cust.UseVisualStyleBackColor = true;
            this.can_self_flag_cust.CheckedChanged += new System.EventHandler(this.can_self_flag_cust_CheckedChanged);
            this.can_self_flag_cust.Click += new System.EventHandler(this.can_self_flag_cust_Click);
            // 
            // txt_focus
            // 
            this.txt_focus.Location = new System.Drawing.Point(645, 349);
            this.txt_focus.Name = "txt_focus";
            this.txt_focus.Size = new System.Drawing.Size(38, 21);
            this.txt_focus.TabIndex = 29;
            this.txt_focus.Visible = false;
            // 
            // Can_set_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(513, 371);
            this.Controls.Add(this.txt_focus);
            this.Controls.Add(this.can_self_flag_cust);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.btn_filter_set);
            this.Controls.Add(this.cb_filter);
            this.Controls.Add(this.btn_can_paste);
            this.Controls.Add(this.btn_cal);
            this.Controls.Add(this.txt_baud_c_val);
            this.Controls.Add(this.cmb_data_baud);
            this.Controls.Add(this.cmb_arb_baud);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_canfd_criterion);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_agree_on);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Can_set_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "启动设置";
            this.Load += new System.EventHandler(this.Can_set_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_agree_on;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_canfd_criterion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_arb_baud;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_data_baud;
        private System.Windows.Forms.TextBox txt_baud_c_val;
        private System.Windows.Forms.Button btn_cal;
        private System.Windows.Forms.CheckBox cb_filter;
        private System.Windows.Forms.Button btn_filter_set;
        private System.Windows.Forms.Button btn_confirm;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_can_paste;
        private System.Windows.Forms.CheckBox can_self_flag_cust;
        private System.Windows.Forms.TextBox txt_focus;
    }
}
