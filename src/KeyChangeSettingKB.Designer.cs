namespace DeviceManage
{
    partial class KeyChangeSettingKB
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.btnFocus = new System.Windows.Forms.Button();
            this.comboBoxFuncEx = new CSharpWin.ComboBoxEx();
            this.comboBoxExEx = new CSharpWin.ComboBoxEx();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(89)))), ((int)(((byte)(101)))));
            this.label6.Location = new System.Drawing.Point(156, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(219, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "请按下键盘上的某个键";
            this.label6.Visible = false;
            // 
            // btnFocus
            // 
            this.btnFocus.Location = new System.Drawing.Point(55, 109);
            this.btnFocus.Name = "btnFocus";
            this.btnFocus.Size = new System.Drawing.Size(1, 1);
            this.btnFocus.TabIndex = 11;
            this.btnFocus.Text = "btnFocus";
            this.btnFocus.UseVisualStyleBackColor = true;
            // 
            // comboBoxFuncEx
            // 
            this.comboBoxFuncEx.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.comboBoxFuncEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.comboBoxFuncEx.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.comboBoxFuncEx.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.comboBoxFuncEx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFuncEx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxFuncEx.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxFuncEx.ForeColor = System.Drawing.Color.White;
            this.comboBoxFuncEx.FormattingEnabled = true;
            this.comboBoxFuncEx.Items.AddRange(new object[] {
            "键位默认",
            "重定义键位",
            "鼠标功能",
            "热键",
            "多媒体功能",
            "宏命令",
            "禁用"});
            this.comboBoxFuncEx.Location = new System.Drawing.Point(32, 97);
            this.comboBoxFuncEx.Name = "comboBoxFuncEx";
            this.comboBoxFuncEx.Size = new System.Drawing.Size(113, 25);
            this.comboBoxFuncEx.TabIndex = 63;
            this.comboBoxFuncEx.SelectedIndexChanged += new System.EventHandler(this.comboBoxFuncEx_SelectedIndexChanged);
            this.comboBoxFuncEx.DropDownClosed += new System.EventHandler(this.comboBoxFuncEx_DropDownClosed);
            // 
            // comboBoxExEx
            // 
            this.comboBoxExEx.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.comboBoxExEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.comboBoxExEx.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.comboBoxExEx.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.comboBoxExEx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExEx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxExEx.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxExEx.ForeColor = System.Drawing.Color.White;
            this.comboBoxExEx.FormattingEnabled = true;
            this.comboBoxExEx.Location = new System.Drawing.Point(159, 97);
            this.comboBoxExEx.Name = "comboBoxExEx";
            this.comboBoxExEx.Size = new System.Drawing.Size(216, 25);
            this.comboBoxExEx.TabIndex = 64;
            this.comboBoxExEx.DropDownClosed += new System.EventHandler(this.comboBoxFuncEx_DropDownClosed);
            this.comboBoxExEx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxExEx_KeyDown);
            // 
            // KeyChangeSetting2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 320);
            this.Controls.Add(this.comboBoxFuncEx);
            this.Controls.Add(this.comboBoxExEx);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnFocus);
            this.Name = "KeyChangeSetting2";
            this.Text = "按键设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KeyChangeSetting2_FormClosing);
            this.Controls.SetChildIndex(this.btnFocus, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.comboBoxExEx, 0);
            this.Controls.SetChildIndex(this.comboBoxFuncEx, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnFocus;
        private CSharpWin.ComboBoxEx comboBoxFuncEx;
        private CSharpWin.ComboBoxEx comboBoxExEx;
    }
}
