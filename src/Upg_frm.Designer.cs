namespace Usb_can
{
    partial class Upg_frm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Upg_frm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_file = new System.Windows.Forms.TextBox();
            this.btn_select_file = new System.Windows.Forms.Button();
            this.btn_upg = new System.Windows.Forms.Button();
            this.pb_upg = new System.Windows.Forms.ProgressBar();
            this.lb_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.Location = new System.Drawing.Point(-2, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(446, 10);
            this.panel1.TabIndex = 0;
            // 
            // txt_file
            // 
            this.txt_file.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txt_file.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_file.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_file.Location = new System.Drawing.Point(20, 30);
            this.txt_file.Name = "txt_file";
            this.txt_file.ReadOnly = true;
            this.txt_file.Size = new System.Drawing.Size(310, 23);
            this.txt_file.TabIndex = 1;
            // 
            // btn_select_file
            // 
            this.btn_select_file.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_select_file.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_select_file.Location = new System.Drawing.Point(340, 28);
            this.btn_select_file.Name = "btn_select_file";
            this.btn_select_file.Size = new System.Drawing.Size(80, 26);
            this.btn_select_file.TabIndex = 2;
            this.btn_select_file.Text = "选择文件";
            this.btn_select_file.UseVisualStyleBackColor = true;
            this.btn_select_file.Click += new System.EventHandler(this.btn_select_file_Click);
            // 
            // btn_upg
            // 
            this.btn_upg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_upg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_upg.Location = new System.Drawing.Point(340, 70);
            this.btn_upg.Name = "btn_upg";
            this.btn_upg.Size = new System.Drawing.Size(80, 26);
            this.btn_upg.TabIndex = 4;
            this.btn_upg.Text = "升级";
            this.btn_upg.UseVisualStyleBackColor = true;
            this.btn_upg.Click += new System.EventHandler(this.btn_upg_Click);
            // 
            // pb_upg
            // 
            this.pb_upg.Location = new System.Drawing.Point(20, 72);
            this.pb_upg.Name = "pb_upg";
            this.pb_upg.Size = new System.Drawing.Size(310, 23);
            this.pb_upg.TabIndex = 3;
            // 
            // lb_status
            // 
            this.lb_status.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_status.ForeColor = System.Drawing.Color.Blue;
            this.lb_status.Location = new System.Drawing.Point(20, 110);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(400, 23);
            this.lb_status.TabIndex = 5;
            // 
            // Upg_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(440, 150);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.pb_upg);
            this.Controls.Add(this.btn_upg);
            this.Controls.Add(this.btn_select_file);
            this.Controls.Add(this.txt_file);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Upg_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "固件升级";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txt_file;
        private System.Windows.Forms.Button btn_select_file;
        private System.Windows.Forms.Button btn_upg;
        private System.Windows.Forms.ProgressBar pb_upg;
        private System.Windows.Forms.Label lb_status;
    }
}
