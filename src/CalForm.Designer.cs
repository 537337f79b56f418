namespace Usb_can
{
    partial class CalForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_tm = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_arb_baud = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_arb_sample = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_data_baud = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_data_sample = new System.Windows.Forms.TextBox();
            this.btn_cal = new System.Windows.Forms.Button();
            this.txt_result = new System.Windows.Forms.TextBox();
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
            // lb_tm
            // 
            this.lb_tm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_tm.ForeColor = System.Drawing.Color.Gray;
            this.lb_tm.Location = new System.Drawing.Point(27, 18);
            this.lb_tm.Name = "lb_tm";
            this.lb_tm.Size = new System.Drawing.Size(381, 23);
            this.lb_tm.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(27, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "仲裁域波特率(kbps)";
            // 
            // txt_arb_baud
            // 
            this.txt_arb_baud.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_arb_baud.Location = new System.Drawing.Point(160, 44);
            this.txt_arb_baud.MaxLength = 4;
            this.txt_arb_baud.Name = "txt_arb_baud";
            this.txt_arb_baud.Size = new System.Drawing.Size(80, 23);
            this.txt_arb_baud.TabIndex = 1;
            this.txt_arb_baud.Text = "1000";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(260, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "采样点(%)";
            // 
            // txt_arb_sample
            // 
            this.txt_arb_sample.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_arb_sample.Location = new System.Drawing.Point(328, 44);
            this.txt_arb_sample.MaxLength = 2;
            this.txt_arb_sample.Name = "txt_arb_sample";
            this.txt_arb_sample.Size = new System.Drawing.Size(80, 23);
            this.txt_arb_sample.TabIndex = 2;
            this.txt_arb_sample.Text = "75";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(27, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "数据域波特率(kbps)";
            // 
            // txt_data_baud
            // 
            this.txt_data_baud.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_data_baud.Location = new System.Drawing.Point(160, 75);
            this.txt_data_baud.MaxLength = 4;
            this.txt_data_baud.Name = "txt_data_baud";
            this.txt_data_baud.Size = new System.Drawing.Size(80, 23);
            this.txt_data_baud.TabIndex = 3;
            this.txt_data_baud.Text = "5000";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(260, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 23);
            this.label4.TabIndex = 0;
            this.label4.Text = "采样点(%)";
            // 
            // txt_data_sample
            // 
            this.txt_data_sample.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_data_sample.Location = new System.Drawing.Point(328, 75);
            this.txt_data_sample.MaxLength = 2;
            this.txt_data_sample.Name = "txt_data_sample";
            this.txt_data_sample.Size = new System.Drawing.Size(80, 23);
            this.txt_data_sample.TabIndex = 4;
            this.txt_data_sample.Text = "75";
            // 
            // btn_cal
            // 
            this.btn_cal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cal.Location = new System.Drawing.Point(183, 112);
            this.btn_cal.Name = "btn_cal";
            this.btn_cal.Size = new System.Drawing.Size(75, 25);
            this.btn_cal.TabIndex = 5;
            this.btn_cal.Text = "计算";
            this.btn_cal.UseVisualStyleBackColor = true;
            this.btn_cal.Click += new System.EventHandler(this.btn_cal_Click);
            // 
            // txt_result
            // 
            this.txt_result.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txt_result.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_result.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_result.Location = new System.Drawing.Point(29, 148);
            this.txt_result.Multiline = true;
            this.txt_result.Name = "txt_result";
            this.txt_result.ReadOnly = true;
            this.txt_result.Size = new System.Drawing.Size(379, 62);
            this.txt_result.TabIndex = 6;
            // 
            // CalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(440, 232);
            this.Controls.Add(this.txt_result);
            this.Controls.Add(this.btn_cal);
            this.Controls.Add(this.txt_data_sample);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_data_baud);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_arb_sample);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_arb_baud);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lb_tm);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "计算器";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lb_tm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_arb_baud;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_arb_sample;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_data_baud;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_data_sample;
        private System.Windows.Forms.Button btn_cal;
        private System.Windows.Forms.TextBox txt_result;
    }
}
