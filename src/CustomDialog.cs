/*
 * Shows a modal message box with a title bar, a message and up to two buttons on a rounded,
 * bordered form. Callers pick the title, message and buttons through a ShowDialog overload, which
 * places the buttons and then returns the DialogResult set by the button or key that closed the
 * form. The close icon, Enter and Escape all end in the same OK and Cancel handlers. ShowClosePic
 * has to be set before Load, because Load is where the close icon is shown or hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceManage
{
	public class CustomDialog : CCWin.SkinMain
	{
		/// <summary>
		/// Has only a setter. The value is read once, in CustomDialog_Load, so changing it after
		/// the form has loaded does not change the icon.
		/// </summary>
		public bool ShowClosePic
		{
			set
			{
				this.allowclick_close = value;
			}
		}

		public CustomDialog()
		{
			this.allowclick_close = true;
			this.InitializeComponent();
		}

		/// <summary>
		/// Clips the form to a rounded outline built from its current outer size, so it needs to be
		/// called again after a resize.
		/// </summary>
		public void SetWindowRegion()
		{
			System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			Rectangle b = new Rectangle(0, 0, base.Width, base.Height);
			graphicsPath = this.RoundedRectangle(b, 10);
			base.Region = new Region(graphicsPath);
		}

		/// <summary>
		/// Each corner arc uses an e-by-e box, so the radius is e/2. For b = (0,0,400,320) and e =
		/// 10, the boxes sit at (0,0), (390,0), (390,310) and (0,310). CloseFigure draws the
		/// straight edges between them.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath RoundedRectangle(Rectangle b, int e)
		{
			int num = e;
			Rectangle radarroundrect = new Rectangle(b.Location, new Size(num, num));
			System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			graphicsPath.AddArc(radarroundrect, 180f, 90f);
			radarroundrect.X = b.Right - num;
			graphicsPath.AddArc(radarroundrect, 270f, 90f);
			radarroundrect.Y = b.Bottom - num;
			graphicsPath.AddArc(radarroundrect, 0f, 90f);
			radarroundrect.X = b.Left;
			graphicsPath.AddArc(radarroundrect, 90f, 90f);
			graphicsPath.CloseFigure();
			return graphicsPath;
		}

		public virtual void CustomDialog_Load(object sender, EventArgs e)
		{
			this.pic_clsoe.Visible = this.allowclick_close;
		}

		/// <summary>
		/// A null button hides both buttons. OK centres btnOK; for a form 400 wide that gives x =
		/// 200 - 71 = 129. Any other value shows both buttons, inset 36 px when the form is 500
		/// wide or less (Cancel then sits at 400 - 142 - 36 = 222) and 65 px otherwise. Each button
		/// sits 20 px above the bottom edge.
		/// </summary>
		public DialogResult ShowDialog(string title, string Message, MessageBoxButtons? button)
		{
			this.label_title.Text = title;
			this.label_msg.Text = Message;
			if (button == null)
			{
				this.btnOK.Hide();
				this.btnCancel.Hide();
			}
			else
			{
				this.btnOK.Show();
				if (button == MessageBoxButtons.OK)
				{
					this.btnCancel.Hide();
					this.btnOK.Location = new Point(base.Width / 2 - this.btnOK.Width / 2, base.Height - this.btnOK.Height - 20);
				}
				else
				{
					this.btnCancel.Show();
					if (base.Width <= 500)
					{
						this.btnOK.Location = new Point(36, base.Height - this.btnOK.Height - 20);
						this.btnCancel.Location = new Point(base.Width - this.btnCancel.Width - 36, base.Height - this.btnCancel.Height - 20);
					}
					else
					{
						this.btnOK.Location = new Point(65, base.Height - this.btnOK.Height - 20);
						this.btnCancel.Location = new Point(base.Width - this.btnCancel.Width - 65, base.Height - this.btnCancel.Height - 20);
					}
				}
			}
			// When the form is already visible, no modal loop runs, and the call returns whatever
			// DialogResult is currently set.
			if (!base.Visible)
			{
				base.ShowDialog();
			}
			return base.DialogResult;
		}

		public DialogResult ShowDialog(string title, string Message)
		{
			return this.ShowDialog(title, Message, new MessageBoxButtons?(MessageBoxButtons.OK));
		}

		/// <summary>
		/// Same layout as the three-argument overload, but it uses a custom OK caption for this one
		/// showing.
		/// </summary>
		public DialogResult ShowDialog(string title, string Message, MessageBoxButtons? button, string strOKText)
		{
			this.label_title.Text = title;
			this.label_msg.Text = Message;
			this.btnOK.ButtonText = strOKText;
			if (button == null)
			{
				this.btnOK.Hide();
				this.btnCancel.Hide();
			}
			else
			{
				this.btnOK.Show();
				if (button == MessageBoxButtons.OK)
				{
					this.btnCancel.Hide();
					this.btnOK.Location = new Point(base.Width / 2 - this.btnOK.Width / 2, base.Height - this.btnOK.Height - 20);
				}
				else
				{
					this.btnCancel.Show();
					if (base.Width <= 500)
					{
						this.btnOK.Location = new Point(36, base.Height - this.btnOK.Height - 20);
						this.btnCancel.Location = new Point(base.Width - this.btnCancel.Width - 36, base.Height - this.btnCancel.Height - 20);
					}
					else
					{
						this.btnOK.Location = new Point(65, base.Height - this.btnOK.Height - 20);
						this.btnCancel.Location = new Point(base.Width - this.btnCancel.Width - 65, base.Height - this.btnCancel.Height - 20);
					}
				}
			}
			if (!base.Visible)
			{
				base.ShowDialog();
			}
			// Runs after the modal loop ends and restores the caption that InitializeComponent
			// gives btnOK, so the custom text does not carry over to the next call.
			this.btnOK.ButtonText = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(11424);
			return base.DialogResult;
		}

		public virtual void picCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		public virtual void picOK_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		/// <summary>
		/// A left edge of 0 counts as "not yet placed". The form is then centred using only the
		/// working area's width and height.
		/// </summary>
		private void CustomfgDialog_Shown(object sender, EventArgs e)
		{
			if (base.Location.X == 0)
			{
				Rectangle workingArea = default(Rectangle);
				workingArea = Screen.GetWorkingArea(this);
				base.Location = new Point((workingArea.Width - base.Width) / 2, (workingArea.Height - base.Height) / 2);
			}
		}

		private void label_title_MouseUp(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Releases mouse capture and then sends a message to the form's own handle while the title
		/// label is pressed.
		/// </summary>
		private void label_title_MouseDown(object sender, MouseEventArgs e)
		{
			NativeMethods.ReleaseCapture();
			NativeMethods.SendMessage(base.Handle, 274, 61458, 0);
		}

		private void label_title_MouseMove(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Repaints, so the border drawn in CustomDialog_Paint is redrawn.
		/// </summary>
		private void CustomDialog_Activated(object sender, EventArgs e)
		{
			base.Invalidate();
		}

		/// <summary>
		/// Keeps the title strip 2 px in from each side and the close icon 7 px from the right. The
		/// message height is the form height minus 154, which gives 166 for a height of 320.
		/// </summary>
		private void CustomDialog_SizeChanged(object sender, EventArgs e)
		{
			this.panel_title.Size = new Size(base.Width - 4, this.panel_title.Height);
			this.pic_clsoe.Location = new Point(base.Width - this.pic_clsoe.Width - 7, this.pic_clsoe.Location.Y);
			this.label_msg.Height = base.Height - 154;
		}

		/// <summary>
		/// Goes through picCancel_Click, so closing with the icon returns Cancel.
		/// </summary>
		private void pic_close_Click(object sender, EventArgs e)
		{
			this.picCancel_Click(null, null);
		}

		private void CustomDialog_Paint(object sender, PaintEventArgs e)
		{
			System.Drawing.Graphics graphics = e.Graphics;
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// Width and height are reduced by 1 so that the right and bottom edges of the border
			// fall inside the form.
			DrawHelper.DrawRoundRectangle(graphics, new Pen(Color.FromArgb(113, 113, 115)), new Rectangle(0, 0, base.Width - 1, base.Height - 1), 6);
		}

		private void pic_clsoe_MouseEnter(object sender, EventArgs e)
		{
			this.pic_clsoe.Image = Properties.Resources.红色关闭;
		}

		private void pic_clsoe_MouseLeave(object sender, EventArgs e)
		{
			this.pic_clsoe.Image = Properties.Resources.灰色关闭;
		}

		/// <summary>
		/// Enter acts only when OK is the only visible button. Escape confirms when only OK is
		/// visible and cancels when both are visible. Every other case falls through to the base
		/// handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
			case Keys.Return:
				if (this.btnOK.Visible && !this.btnCancel.Visible)
				{
					this.picOK_Click(null, null);
					return true;
				}
				break;
			case Keys.Escape:
				if (this.btnOK.Visible && !this.btnCancel.Visible)
				{
					this.picOK_Click(null, null);
					return true;
				}
				if (this.btnOK.Visible && this.btnCancel.Visible)
				{
					this.picCancel_Click(null, null);
					return true;
				}
				break;
			}
			return base.ProcessCmdKey(ref msg, keyData);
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
			this.panel_title = new System.Windows.Forms.Panel();
			this.pic_clsoe = new System.Windows.Forms.PictureBox();
			this.label_title = new System.Windows.Forms.Label();
			this.label_msg = new System.Windows.Forms.Label();
			this.btnCancel = new DeviceManage.CommonButton();
			this.btnOK = new DeviceManage.CommonButton();
			this.panel_title.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_clsoe).BeginInit();
			base.SuspendLayout();
			this.panel_title.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.panel_title.BackColor = Color.White;
			this.panel_title.Controls.Add(this.pic_clsoe);
			this.panel_title.Controls.Add(this.label_title);
			this.panel_title.Location = new Point(2, 2);
			this.panel_title.Name = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(11328);
			this.panel_title.Size = new Size(396, 45);
			this.panel_title.TabIndex = 0;
			this.pic_clsoe.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.pic_clsoe.BackColor = Color.Transparent;
			this.pic_clsoe.Image = Properties.Resources.灰色关闭;
			this.pic_clsoe.Location = new Point(365, 7);
			this.pic_clsoe.Name = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(11348);
			this.pic_clsoe.Size = new Size(28, 28);
			this.pic_clsoe.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pic_clsoe.TabIndex = 1;
			this.pic_clsoe.TabStop = false;
			this.pic_clsoe.Click += new EventHandler(this.pic_close_Click);
			this.pic_clsoe.MouseEnter += new EventHandler(this.pic_clsoe_MouseEnter);
			this.pic_clsoe.MouseLeave += new EventHandler(this.pic_clsoe_MouseLeave);
			this.label_title.BackColor = Color.White;
			this.label_title.Dock = DockStyle.Fill;
			this.label_title.Font = new Font(al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.label_title.ForeColor = Color.FromArgb(86, 89, 101);
			this.label_title.Location = new Point(0, 0);
			this.label_title.Margin = new Padding(0, 3, 0, 3);
			this.label_title.Name = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(11366);
			this.label_title.Size = new Size(396, 45);
			this.label_title.TabIndex = 0;
			this.label_title.TextAlign = ContentAlignment.MiddleCenter;
			this.label_title.MouseDown += new MouseEventHandler(this.label_title_MouseDown);
			this.label_title.MouseMove += new MouseEventHandler(this.label_title_MouseMove);
			this.label_title.MouseUp += new MouseEventHandler(this.label_title_MouseUp);
			this.label_msg.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label_msg.Font = new Font(al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(7602), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label_msg.ForeColor = Color.FromArgb(86, 89, 101);
			this.label_msg.Location = new Point(13, 63);
			this.label_msg.Name = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(52230);
			this.label_msg.Size = new Size(375, 166);
			this.label_msg.TabIndex = 1;
			this.label_msg.TextAlign = ContentAlignment.MiddleCenter;
			this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.ButtonText = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(11394);
			this.btnCancel.Location = new Point(233, 271);
			this.btnCancel.Margin = new Padding(4);
			this.btnCancel.Name = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(11402);
			this.btnCancel.Size = new Size(142, 36);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.TextNormalColor = Color.FromArgb(86, 89, 101);
			this.btnCancel.TextSize = 14f;
			this.btnCancel.CommonButtonClick += new CommonButton.CButtonClick(this.picCancel_Click);
			this.btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnOK.ButtonText = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(11424);
			this.btnOK.Location = new Point(20, 271);
			this.btnOK.Margin = new Padding(4);
			this.btnOK.Name = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(11432);
			this.btnOK.Size = new Size(142, 36);
			this.btnOK.TabIndex = 2;
			this.btnOK.TextNormalColor = Color.FromArgb(86, 89, 101);
			this.btnOK.TextSize = 14f;
			this.btnOK.CommonButtonClick += new CommonButton.CButtonClick(this.picOK_Click);
			base.AutoScaleDimensions = new SizeF(8f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(400, 320);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.panel_title);
			base.Controls.Add(this.label_msg);
			base.Name = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(52254);
			base.RoundStyle = CCWin.RoundStyle.All;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			base.Text = al9rU6YY6RWAFAx4MyG.q4SYcPY3aNcTiXA77wf.adJXDYGN9lC(52254);
			base.TopMost = true;
			base.Activated += new EventHandler(this.CustomDialog_Activated);
			base.Load += new EventHandler(this.CustomDialog_Load);
			base.Shown += new EventHandler(this.CustomfgDialog_Shown);
			base.Paint += new PaintEventHandler(this.CustomDialog_Paint);
			base.Resize += new EventHandler(this.CustomDialog_SizeChanged);
			this.panel_title.ResumeLayout(false);
			((ISupportInitialize)this.pic_clsoe).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Defaults to true in the constructor and decides, in CustomDialog_Load, whether the close
		/// icon is visible.
		/// </summary>
		private bool allowclick_close;

		private IContainer components;

		private Panel panel_title;

		private Label label_title;

		private Label label_msg;

		private CommonButton btnCancel;

		private CommonButton btnOK;

		private PictureBox pic_clsoe;
	}
}
