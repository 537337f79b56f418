namespace Usb_can
{
    partial class Data_desc_frm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Data_desc_frm));
            this.lv_data = new System.Windows.Forms.ListView();
            this.col_index = new System.Windows.Forms.ColumnHeader();
            this.col_hex = new System.Windows.Forms.ColumnHeader();
            this.col_dec = new System.Windows.Forms.ColumnHeader();
            this.col_bin = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lv_data
            // 
            this.lv_data.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_index,
            this.col_hex,
            this.col_dec,
            this.col_bin});
            this.lv_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_data.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_data.FullRowSelect = true;
            this.lv_data.GridLines = true;
            this.lv_data.Location = new System.Drawing.Point(0, 0);
            this.lv_data.Name = "lv_data";
            this.lv_data.Size = new System.Drawing.Size(360, 400);
            this.lv_data.TabIndex = 0;
            this.lv_data.UseCompatibleStateImageBehavior = false;
            this.lv_data.View = System.Windows.Forms.View.Details;
            // 
            // col_index
            // 
            this.col_index.Text = "序号";
            this.col_index.Width = 60;
            // 
            // col_hex
            // 
            this.col_hex.Text = "十六进制";
            this.col_hex.Width = 80;
            // 
            // col_dec
            // 
            this.col_dec.Text = "十进制";
            this.col_dec.Width = 80;
            // 
            // col_bin
            // 
            this.col_bin.Text = "二进制";
            this.col_bin.Width = 110;
            // 
            // Data_desc_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(360, 400);
            this.Controls.Add(this.lv_data);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Data_desc_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据详情";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView lv_data;
        private System.Windows.Forms.ColumnHeader col_index;
        private System.Windows.Forms.ColumnHeader col_hex;
        private System.Windows.Forms.ColumnHeader col_dec;
        private System.Windows.Forms.ColumnHeader col_bin;
    }
}
