namespace DeviceManage
{
    partial class MouseTypeSelect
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new DeviceManage.PanelEx();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelEx2 = new DeviceManage.PanelEx();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panelEx3 = new DeviceManage.PanelEx();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelEx4 = new DeviceManage.PanelEx();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panelEx5 = new DeviceManage.PanelEx();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelEx6 = new DeviceManage.PanelEx();
            this.label13 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.panelEx6.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DeviceManage.Properties.Resources.close1;
            this.pictureBox2.Location = new System.Drawing.Point(466, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(28, 28);
            this.pictureBox2.TabIndex = 55;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBox2.MouseEnter += new System.EventHandler(this.pictureBox2_MouseEnter);
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.BorderColor = System.Drawing.Color.White;
            this.panelEx1.Controls.Add(this.pictureBox5);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Location = new System.Drawing.Point(30, 63);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Radius = 10;
            this.panelEx1.RectColor = System.Drawing.Color.Transparent;
            this.panelEx1.Size = new System.Drawing.Size(448, 39);
            this.panelEx1.TabIndex = 56;
            this.panelEx1.Visible = false;
            this.panelEx1.Click += new System.EventHandler(this.panelEx_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::DeviceManage.Properties.Resources.mouse_icon;
            this.pictureBox5.Location = new System.Drawing.Point(134, 4);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(23, 30);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 0;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.panelEx_Click);
            this.pictureBox5.MouseEnter += new System.EventHandler(this.panelEx_MouseEnter);
            this.pictureBox5.MouseLeave += new System.EventHandler(this.panelEx_MouseLeave);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(3, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(442, 37);
            this.label8.TabIndex = 1;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label8.Click += new System.EventHandler(this.panelEx_Click);
            this.label8.MouseEnter += new System.EventHandler(this.panelEx_MouseEnter);
            this.label8.MouseLeave += new System.EventHandler(this.panelEx_MouseLeave);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            this.panelEx2.BorderColor = System.Drawing.Color.White;
            this.panelEx2.Controls.Add(this.pictureBox6);
            this.panelEx2.Controls.Add(this.label11);
            this.panelEx2.Location = new System.Drawing.Point(30, 118);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Radius = 10;
            this.panelEx2.RectColor = System.Drawing.Color.Transparent;
            this.panelEx2.Size = new System.Drawing.Size(448, 39);
            this.panelEx2.TabIndex = 57;
            this.panelEx2.Visible = false;
            this.panelEx2.Click += new System.EventHandler(this.label15_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::DeviceManage.Properties.Resources.mouse_icon;
            this.pictureBox6.Location = new System.Drawing.Point(134, 4);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(23, 30);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 0;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.label15_Click);
            this.pictureBox6.MouseEnter += new System.EventHandler(this.label15_MouseEnter);
            this.pictureBox6.MouseLeave += new System.EventHandler(this.label15_MouseLeave);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(3, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(442, 37);
            this.label11.TabIndex = 1;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Click += new System.EventHandler(this.label15_Click);
            this.label11.MouseEnter += new System.EventHandler(this.label15_MouseEnter);
            this.label11.MouseLeave += new System.EventHandler(this.label15_MouseLeave);
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.Transparent;
            this.panelEx3.BorderColor = System.Drawing.Color.White;
            this.panelEx3.Controls.Add(this.pictureBox7);
            this.panelEx3.Controls.Add(this.label7);
            this.panelEx3.Location = new System.Drawing.Point(30, 228);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Radius = 10;
            this.panelEx3.RectColor = System.Drawing.Color.Transparent;
            this.panelEx3.Size = new System.Drawing.Size(448, 39);
            this.panelEx3.TabIndex = 59;
            this.panelEx3.Visible = false;
            this.panelEx3.Click += new System.EventHandler(this.label16_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::DeviceManage.Properties.Resources.mouse_icon;
            this.pictureBox7.Location = new System.Drawing.Point(134, 4);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(23, 30);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 0;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Click += new System.EventHandler(this.label16_Click);
            this.pictureBox7.MouseEnter += new System.EventHandler(this.label16_MouseEnter);
            this.pictureBox7.MouseLeave += new System.EventHandler(this.label16_MouseLeave);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(3, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(442, 37);
            this.label7.TabIndex = 1;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label7.Click += new System.EventHandler(this.label16_Click);
            this.label7.MouseEnter += new System.EventHandler(this.label16_MouseEnter);
            this.label7.MouseLeave += new System.EventHandler(this.label16_MouseLeave);
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.Transparent;
            this.panelEx4.BorderColor = System.Drawing.Color.White;
            this.panelEx4.Controls.Add(this.pictureBox8);
            this.panelEx4.Controls.Add(this.label6);
            this.panelEx4.Location = new System.Drawing.Point(30, 173);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Radius = 10;
            this.panelEx4.RectColor = System.Drawing.Color.Transparent;
            this.panelEx4.Size = new System.Drawing.Size(448, 39);
            this.panelEx4.TabIndex = 58;
            this.panelEx4.Visible = false;
            this.panelEx4.Click += new System.EventHandler(this.label17_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::DeviceManage.Properties.Resources.mouse_icon;
            this.pictureBox8.Location = new System.Drawing.Point(134, 4);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(23, 30);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox8.TabIndex = 0;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.label17_Click);
            this.pictureBox8.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            this.pictureBox8.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(3, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(442, 37);
            this.label6.TabIndex = 1;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label6.Click += new System.EventHandler(this.label17_Click);
            this.label6.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            this.label6.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.Transparent;
            this.panelEx5.BorderColor = System.Drawing.Color.White;
            this.panelEx5.Controls.Add(this.pictureBox9);
            this.panelEx5.Controls.Add(this.label5);
            this.panelEx5.Location = new System.Drawing.Point(30, 283);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Radius = 10;
            this.panelEx5.RectColor = System.Drawing.Color.Transparent;
            this.panelEx5.Size = new System.Drawing.Size(448, 39);
            this.panelEx5.TabIndex = 60;
            this.panelEx5.Visible = false;
            this.panelEx5.Click += new System.EventHandler(this.label18_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::DeviceManage.Properties.Resources.mouse_icon;
            this.pictureBox9.Location = new System.Drawing.Point(134, 4);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(23, 30);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 0;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Click += new System.EventHandler(this.label18_Click);
            this.pictureBox9.MouseEnter += new System.EventHandler(this.label18_MouseEnter);
            this.pictureBox9.MouseLeave += new System.EventHandler(this.label18_MouseLeave);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(3, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(442, 37);
            this.label5.TabIndex = 1;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Click += new System.EventHandler(this.label18_Click);
            this.label5.MouseEnter += new System.EventHandler(this.label18_MouseEnter);
            this.label5.MouseLeave += new System.EventHandler(this.label18_MouseLeave);
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.Transparent;
            this.panelEx6.BorderColor = System.Drawing.Color.FromArgb(248, 37, 70);
            this.panelEx6.Controls.Add(this.label13);
            this.panelEx6.Location = new System.Drawing.Point(30, 338);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Radius = 10;
            this.panelEx6.RectColor = System.Drawing.Color.FromArgb(248, 37, 70);
            this.panelEx6.Size = new System.Drawing.Size(448, 39);
            this.panelEx6.TabIndex = 61;
            this.panelEx6.Click += new System.EventHandler(this.panelEx6_Click);
            this.panelEx6.MouseEnter += new System.EventHandler(this.pictureBox3_MouseEnter);
            this.panelEx6.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(248, 37, 70);
            this.label13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(139, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(170, 21);
            this.label13.TabIndex = 0;
            this.label13.Text = "其他不满足该规则设备";
            this.label13.Click += new System.EventHandler(this.panelEx6_Click);
            this.label13.MouseEnter += new System.EventHandler(this.pictureBox3_MouseEnter);
            this.label13.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            // 
            // MouseTypeSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(506, 420);
            this.Controls.Add(this.panelEx6);
            this.Controls.Add(this.panelEx5);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pictureBox2);
            this.Name = "MouseTypeSelect";
            this.Text = "设置替代节点";
            this.Load += new System.EventHandler(this.Delete_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.panelEx4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.panelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox2;
        private PanelEx panelEx1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label8;
        private PanelEx panelEx2;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label11;
        private PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label label7;
        private PanelEx panelEx4;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label6;
        private PanelEx panelEx5;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label5;
        private PanelEx panelEx6;
        private System.Windows.Forms.Label label13;
    }
}
