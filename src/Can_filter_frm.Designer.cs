namespace Usb_can
{
    partial class Can_filter_frm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Can_filter_frm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgv_filter = new System.Windows.Forms.DataGridView();
            this.col_en = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_filter)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.Location = new System.Drawing.Point(-2, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(445, 10);
            this.panel1.TabIndex = 27;
            // 
            // dgv_filter
            // 
            this.dgv_filter.AllowUserToAddRows = false;
            this.dgv_filter.AllowUserToDeleteRows = false;
            this.dgv_filter.AllowUserToResizeColumns = false;
            this.dgv_filter.AllowUserToResizeRows = false;
            this.dgv_filter.BackgroundColor = System.Drawing.Color.White;
            this.dgv_filter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_filter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_en,
            this.col_type,
            this.col_mask,
            this.col_id});
            this.dgv_filter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_filter.Location = new System.Drawing.Point(27, 26);
            this.dgv_filter.Name = "dgv_filter";
            this.dgv_filter.RowHeadersVisible = false;
            this.dgv_filter.RowTemplate.Height = 25;
            this.dgv_filter.Size = new System.Drawing.Size(386, 140);
            this.dgv_filter.TabIndex = 1;
            // 
            // col_en
            // 
            this.col_en.HeaderText = "启用";
            this.col_en.Name = "col_en";
            this.col_en.Width = 50;
            // 
            // col_type
            // 
            this.col_type.HeaderText = "帧类型";
            this.col_type.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧"});
            this.col_type.Name = "col_type";
            this.col_type.Width = 90;
            // 
            // col_mask
            // 
            this.col_mask.HeaderText = "掩码(HEX)";
            this.col_mask.MaxInputLength = 8;
            this.col_mask.Name = "col_mask";
            this.col_mask.Width = 120;
            // 
            // col_id
            // 
            this.col_id.HeaderText = "ID(HEX)";
            this.col_id.MaxInputLength = 8;
            this.col_id.Name = "col_id";
            this.col_id.Width = 120;
            // 
            // btn_confirm
            // 
            this.btn_confirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_confirm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_confirm.Location = new System.Drawing.Point(120, 185);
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
            this.btn_cancel.Location = new System.Drawing.Point(246, 185);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Can_filter_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(440, 230);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.dgv_filter);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Can_filter_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "滤波设置";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_filter)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgv_filter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_en;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_mask;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id;
        private System.Windows.Forms.Button btn_confirm;
        private System.Windows.Forms.Button btn_cancel;
    }
}
