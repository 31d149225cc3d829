namespace DeviceManage
{
    partial class MacroCloudItem
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroCloudItem));
            this.pnMain = new PanelMask();
            this.lblTDownloadCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblName2 = new System.Windows.Forms.Label();
            this.pnName = new System.Windows.Forms.Panel();
            this.lblLocalDownloadCount = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnMain.SuspendLayout();
            this.pnName.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            resources.ApplyResources(this.pnMain, "pnMain");
            this.pnMain.BorderColor = System.Drawing.Color.Transparent;
            this.pnMain.Controls.Add(this.lblTDownloadCount);
            this.pnMain.Controls.Add(this.label3);
            this.pnMain.Controls.Add(this.lblName2);
            this.pnMain.Controls.Add(this.pnName);
            this.pnMain.Image1 = null;
            this.pnMain.Image1Location = new System.Drawing.Point(0, 0);
            this.pnMain.Image2 = null;
            this.pnMain.Image2Location = new System.Drawing.Point(0, 0);
            this.pnMain.Image2Opacity = 1F;
            this.pnMain.MaskColor = System.Drawing.Color.Transparent;
            this.pnMain.MaskOpacity = 0.8F;
            this.pnMain.Name = "pnMain";
            this.pnMain.Radius = 2;
            this.pnMain.StretchBackImage = true;
            this.pnMain.Click += new System.EventHandler(this.pnMain_Click);
            this.pnMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnMain_Paint);
            this.pnMain.MouseEnter += new System.EventHandler(this.pnMain_MouseEnter);
            this.pnMain.MouseLeave += new System.EventHandler(this.pnMain_MouseLeave);
            this.pnMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnMain_MouseMove);
            // 
            // lblTDownloadCount
            // 
            resources.ApplyResources(this.lblTDownloadCount, "lblTDownloadCount");
            this.lblTDownloadCount.BackColor = System.Drawing.Color.Transparent;
            this.lblTDownloadCount.ForeColor = System.Drawing.Color.White;
            this.lblTDownloadCount.Name = "lblTDownloadCount";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // lblName2
            // 
            resources.ApplyResources(this.lblName2, "lblName2");
            this.lblName2.BackColor = System.Drawing.Color.Transparent;
            this.lblName2.ForeColor = System.Drawing.Color.White;
            this.lblName2.Name = "lblName2";
            // 
            // pnName
            // 
            resources.ApplyResources(this.pnName, "pnName");
            this.pnName.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.pnName.Controls.Add(this.lblLocalDownloadCount);
            this.pnName.Controls.Add(this.lblName);
            this.pnName.Name = "pnName";
            // 
            // lblLocalDownloadCount
            // 
            resources.ApplyResources(this.lblLocalDownloadCount, "lblLocalDownloadCount");
            this.lblLocalDownloadCount.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalDownloadCount.ForeColor = System.Drawing.Color.White;
            this.lblLocalDownloadCount.Name = "lblLocalDownloadCount";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Name = "lblName";
            // 
            // MacroCloudItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnMain);
            this.Name = "MacroCloudItem";
            this.pnMain.ResumeLayout(false);
            this.pnMain.PerformLayout();
            this.pnName.ResumeLayout(false);
            this.pnName.PerformLayout();
            this.ResumeLayout(false);
        }

        private PanelMask pnMain;
        private System.Windows.Forms.Panel pnName;
        private System.Windows.Forms.Label lblTDownloadCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.Label lblLocalDownloadCount;
        private System.Windows.Forms.Label lblName;
    }
}
