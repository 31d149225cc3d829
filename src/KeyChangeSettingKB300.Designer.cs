namespace DeviceManage
{
    partial class KeyChangeSettingKB300
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private CSharpWin.ComboBoxEx comboBoxEx1;
        private CSharpWin.ComboBoxEx comboBoxEx2;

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
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.comboBoxEx1 = new CSharpWin.ComboBoxEx();
            this.comboBoxEx2 = new CSharpWin.ComboBoxEx();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(86, 89, 101);
            this.label1.Location = new System.Drawing.Point(156, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "可直接按下键盘上的按键进行选择";
            this.label1.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(55, 109);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(1, 1);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.ArrowColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.comboBoxEx1.BackColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.comboBoxEx1.BaseColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.comboBoxEx1.BorderColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxEx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx1.ForeColor = System.Drawing.Color.White;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.Items.AddRange(new object[] {
            "默认",
            "按键功能",
            "鼠标功能",
            "浏览器功能",
            "多媒体功能",
            "系统功能",
            "宏指令功能",
            "禁用键"});
            this.comboBoxEx1.Location = new System.Drawing.Point(32, 97);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(113, 25);
            this.comboBoxEx1.TabIndex = 63;
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            this.comboBoxEx1.DropDownClosed += new System.EventHandler(this.comboBoxEx1_DropDownClosed);
            // 
            // comboBoxEx2
            // 
            this.comboBoxEx2.ArrowColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.comboBoxEx2.BackColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.comboBoxEx2.BaseColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.comboBoxEx2.BorderColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.comboBoxEx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxEx2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx2.ForeColor = System.Drawing.Color.White;
            this.comboBoxEx2.FormattingEnabled = true;
            this.comboBoxEx2.Location = new System.Drawing.Point(159, 97);
            this.comboBoxEx2.Name = "comboBoxEx2";
            this.comboBoxEx2.Size = new System.Drawing.Size(216, 25);
            this.comboBoxEx2.TabIndex = 64;
            this.comboBoxEx2.DropDownClosed += new System.EventHandler(this.comboBoxEx1_DropDownClosed);
            this.comboBoxEx2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxEx2_KeyDown);
            // 
            // KeyChangeSettingKB300
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 320);
            this.Controls.Add(this.comboBoxEx1);
            this.Controls.Add(this.comboBoxEx2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Name = "KeyChangeSettingKB300";
            this.Text = "按键设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KeyChangeSettingKB300_FormClosing);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.comboBoxEx2, 0);
            this.Controls.SetChildIndex(this.comboBoxEx1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
