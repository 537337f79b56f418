namespace Usb_can
{
    partial class Baud_test_frm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Baud_test_frm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_chl = new System.Windows.Forms.ComboBox();
            this.btn_start = new System.Windows.Forms.Button();
            this.dgv_baud = new System.Windows.Forms.DataGridView();
            this.col_baud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_brp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tseg1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tseg2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_sjw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lb_result = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_baud)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.Location = new System.Drawing.Point(-2, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(466, 10);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "通道";
            // 
            // cmb_chl
            // 
            this.cmb_chl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_chl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_chl.FormattingEnabled = true;
            this.cmb_chl.Location = new System.Drawing.Point(66, 21);
            this.cmb_chl.Name = "cmb_chl";
            this.cmb_chl.Size = new System.Drawing.Size(120, 25);
            this.cmb_chl.TabIndex = 2;
            // 
            // btn_start
            // 
            this.btn_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_start.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_start.Location = new System.Drawing.Point(204, 20);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(80, 26);
            this.btn_start.TabIndex = 3;
            this.btn_start.Text = "开始探测";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // dgv_baud
            // 
            this.dgv_baud.AllowUserToAddRows = false;
            this.dgv_baud.AllowUserToDeleteRows = false;
            this.dgv_baud.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv_baud.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_baud.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_baud,
            this.col_status,
            this.col_brp,
            this.col_tseg1,
            this.col_tseg2,
            this.col_sjw});
            this.dgv_baud.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_baud.Location = new System.Drawing.Point(20, 58);
            this.dgv_baud.Name = "dgv_baud";
            this.dgv_baud.ReadOnly = true;
            this.dgv_baud.RowHeadersVisible = false;
            this.dgv_baud.RowTemplate.Height = 23;
            this.dgv_baud.Size = new System.Drawing.Size(420, 260);
            this.dgv_baud.TabIndex = 4;
            // 
            // col_baud
            // 
            this.col_baud.HeaderText = "波特率";
            this.col_baud.Name = "col_baud";
            this.col_baud.Width = 80;
            // 
            // col_status
            // 
            this.col_status.HeaderText = "状态";
            this.col_status.Name = "col_status";
            this.col_status.Width = 80;
            // 
            // col_brp
            // 
            this.col_brp.HeaderText = "BRP";
            this.col_brp.Name = "col_brp";
            this.col_brp.Width = 64;
            // 
            // col_tseg1
            // 
            this.col_tseg1.HeaderText = "TSEG1";
            this.col_tseg1.Name = "col_tseg1";
            this.col_tseg1.Width = 64;
            // 
            // col_tseg2
            // 
            this.col_tseg2.HeaderText = "TSEG2";
            this.col_tseg2.Name = "col_tseg2";
            this.col_tseg2.Width = 64;
            // 
            // col_sjw
            // 
            this.col_sjw.HeaderText = "SJW";
            this.col_sjw.Name = "col_sjw";
            this.col_sjw.Width = 64;
            // 
            // lb_result
            // 
            this.lb_result.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_result.ForeColor = System.Drawing.Color.Blue;
            this.lb_result.Location = new System.Drawing.Point(20, 326);
            this.lb_result.Name = "lb_result";
            this.lb_result.Size = new System.Drawing.Size(420, 23);
            this.lb_result.TabIndex = 5;
            // 
            // Baud_test_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.Controls.Add(this.lb_result);
            this.Controls.Add(this.dgv_baud);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.cmb_chl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Baud_test_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "波特率探测";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_baud)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_chl;
        private System.Windows.Forms.Button btn_start;
        private System.Windows.Forms.DataGridView dgv_baud;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_baud;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_brp;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tseg1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tseg2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_sjw;
        private System.Windows.Forms.Label lb_result;
    }
}
