/*
 * A color-choosing dialog with its own title bar, close picture and rounded border, built on the
 * CCWin SkinMain form. The caller may set SelColor before showing it, and Load pushes that color
 * into the ColorPanel. OK reads the panel's color back into SelColor and closes with
 * DialogResult.OK. Cancel and the close picture close with DialogResult.Cancel and leave SelColor
 * as it was.
 */
using CCWin;
using Sano.PersonalProjects.ColorPicker.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DeviceManage
{
    public class ColorPicker : SkinMain
    {
		/// <summary>
		/// Serves as both the preset going in and the result coming out; Transparent means no
		/// preset.
		/// </summary>
		public Color SelColor { get; set; }

		public ColorPicker()
		{
			this.SelColor = Color.Transparent;
			this.InitializeComponent();
		}

		public void CustomDialog_Load(object sender, EventArgs e)
		{
			// Transparent acts as the no-preset marker, so a caller who leaves SelColor alone gets
			// the panel's own starting color.
			if (this.SelColor != Color.Transparent)
			{
				this.pickerPanel.ColorSelected(this.SelColor, true);
			}
		}

		private void CustomDialog_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Blocks until the OK or Cancel handler sets DialogResult and closes the form, then
		/// returns that result.
		/// </summary>
		public DialogResult ShowDialog(string title, string Message, MessageBoxButtons? button)
		{
			base.ShowDialog();
			return base.DialogResult;
		}

		private void lblClose_Click(object sender, EventArgs e)
		{
			// Routing through the Cancel handler makes the close picture return
			// DialogResult.Cancel, just like the Cancel button.
			this.CancleBtn_CommonButtonClick(null, null);
		}

		private void lblClose_MouseEnter(object sender, EventArgs e)
		{
			this.lblClose.Image = DeviceManage.Properties.Resources.红色关闭;
		}

		private void lblClose_MouseLeave(object sender, EventArgs e)
		{
			this.lblClose.Image = DeviceManage.Properties.Resources.灰色关闭;
		}

		private void OkBtn_CommonButtonClick(object sender, EventArgs e)
		{
			// SelColor changes only on OK, so after Cancel it still holds the preset, or
			// Transparent if none was set.
			this.SelColor = this.pickerPanel.GetColor();
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void CancleBtn_CommonButtonClick(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void title_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void title_MouseDown(object sender, MouseEventArgs e)
		{
			// Wired to the title label's MouseDown, so pressing there releases capture and then
			// sends a system message to the form's own handle.
			NativeMethods.ReleaseCapture();
			NativeMethods.SendMessage(base.Handle, 274, 61458, 0);
		}

		private void title_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void CustomDialog_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// Subtracting 1 keeps the right and bottom edges on the surface; a form 476 pixels
			// wide draws its right edge at x=475, with a corner radius of 6.
			DrawHelper.DrawRoundRectangle(graphics, new Pen(Color.FromArgb(113, 113, 115)), new Rectangle(0, 0, base.Width - 1, base.Height - 1), 6);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pickerPanel = new ColorPanel();
			this.title = new Panel();
			this.lblClose = new PictureBox();
			this.lbTitle = new Label();
			this.CancleBtn = new CommonButton();
			this.OkBtn = new CommonButton();
			this.title.SuspendLayout();
            ((ISupportInitialize)this.lblClose).BeginInit();
			base.SuspendLayout();
			this.pickerPanel.AllowDrop = true;
			this.pickerPanel.BackColor = Color.White;
			this.pickerPanel.ForeColor = SystemColors.ControlText;
			this.pickerPanel.Location = new Point(12, 52);
			this.pickerPanel.Name = "pickerPanel";
			this.pickerPanel.Size = new Size(452, 293);
			this.pickerPanel.TabIndex = 3;
			this.title.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.title.BackColor = Color.White;
			this.title.Controls.Add(this.lblClose);
			this.title.Controls.Add(this.lbTitle);
			this.title.Location = new Point(2, 2);
			this.title.Name = "title";
			this.title.Size = new Size(472, 45);
			this.title.TabIndex = 6;
			this.lblClose.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblClose.BackColor = Color.Transparent;
			this.lblClose.Image = DeviceManage.Properties.Resources.灰色关闭;
			this.lblClose.Location = new Point(441, 7);
			this.lblClose.Name = "lblClose";
			this.lblClose.Size = new Size(28, 28);
            this.lblClose.SizeMode = PictureBoxSizeMode.StretchImage;
			this.lblClose.TabIndex = 1;
			this.lblClose.TabStop = false;
			this.lblClose.Click += new EventHandler(this.lblClose_Click);
			this.lblClose.MouseEnter += new EventHandler(this.lblClose_MouseEnter);
			this.lblClose.MouseLeave += new EventHandler(this.lblClose_MouseLeave);
			this.lbTitle.BackColor = Color.White;
			this.lbTitle.Dock = DockStyle.Fill;
	        this.lbTitle.Font = new Font("微软雅黑", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lbTitle.ForeColor = Color.FromArgb(86, 89, 101);
			this.lbTitle.Location = new Point(0, 0);
			this.lbTitle.Margin = new Padding(0, 3, 0, 3);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new Size(472, 45);
			this.lbTitle.TabIndex = 0;
			this.lbTitle.Text = "颜色取色器";
			this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.lbTitle.MouseDown += new MouseEventHandler(this.title_MouseDown);
			this.lbTitle.MouseMove += new MouseEventHandler(this.title_MouseMove);
			this.lbTitle.MouseUp += new MouseEventHandler(this.title_MouseUp);
			this.CancleBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.CancleBtn.ButtonText = "取消";
			this.CancleBtn.Location = new Point(292, 347);
			this.CancleBtn.Margin = new Padding(4, 4, 4, 4);
			this.CancleBtn.Name = "CancleBtn";
			this.CancleBtn.Size = new Size(142, 36);
			this.CancleBtn.TabIndex = 4;
			this.CancleBtn.TextNormalColor = Color.FromArgb(86, 89, 101);
			this.CancleBtn.TextSize = 14f;
			this.CancleBtn.CommonButtonClick += new CommonButton.CButtonClick(this.CancleBtn_CommonButtonClick);
			this.OkBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.OkBtn.ButtonText = "确定";
			this.OkBtn.Location = new Point(47, 347);
			this.OkBtn.Margin = new Padding(4, 4, 4, 4);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new Size(142, 36);
			this.OkBtn.TabIndex = 5;
			this.OkBtn.TextNormalColor = Color.FromArgb(86, 89, 101);
			this.OkBtn.TextSize = 14f;
			this.OkBtn.CommonButtonClick += new CommonButton.CButtonClick(this.OkBtn_CommonButtonClick);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(476, 410);
			base.Controls.Add(this.title);
			base.Controls.Add(this.CancleBtn);
			base.Controls.Add(this.OkBtn);
			base.Controls.Add(this.pickerPanel);
			base.Name = "CustomDialog";
			base.RoundStyle = RoundStyle.All;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "颜色取色器";
			base.TopMost = true;
			base.Load += new EventHandler(this.CustomDialog_Load);
			base.Shown += new EventHandler(this.CustomDialog_Shown);
			base.Paint += new PaintEventHandler(this.CustomDialog_Paint);
			this.title.ResumeLayout(false);
            ((ISupportInitialize)this.lblClose).EndInit();
			base.ResumeLayout(false);
		}

        private IContainer components;

		private ColorPanel pickerPanel;
		private CommonButton OkBtn;
		private CommonButton CancleBtn;
		private Panel title;
		private PictureBox lblClose;
		private Label lbTitle;
    }
}
