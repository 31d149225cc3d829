/*
 * A form base holding two stacked tab pages, basic and advanced, that the user switches between by
 * clicking tab pictures or labels. Load places the advanced panel over the basic one and activates
 * basic. From then on, only the two panels' Visible flags decide which tab is current. The hover
 * handlers read the other panel's visibility, so only the inactive tab's label lights up. While
 * the form is visible, its Enabled state follows whether AppData.LoginOpenID is set. This check
 * runs on every visibility change and on DeviceChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceManage.model;

namespace DeviceManage
{
    public class FormBaseTab : FormBase
    {
		public FormBaseTab()
		{
			this.InitializeComponent();
		}

		private void FormBaseTab_Load(object sender, EventArgs e)
		{
			// The designer puts the advanced panel at y=484, below the basic one at 0,0. Moving it
			// onto the basic panel's spot makes them overlap, so only the Visible toggles show one
			// or the other.
			this.pnlTabAdvanced.Location = new System.Drawing.Point(this.pnlTabBasic.Location.X, this.pnlTabBasic.Location.Y);
			this.BasicTabActive(null, null);
		}

		private void lblBasic_MouseClick(object sender, EventArgs e)
		{
			this.BasicTabActive(null, null);
		}

		private void lblBasic_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			// A visible advanced panel means basic is inactive, so hover highlighting is skipped
			// on the active tab, which keeps its white text.
			if (this.pnlTabAdvanced.Visible)
			{
				this.lblBasic.ForeColor = AppData.LABEL_ENTER_COLOR;
			}
		}

		private void lblBasic_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
			if (this.pnlTabAdvanced.Visible)
			{
				this.lblBasic.ForeColor = AppData.LABEL_NORMAL_COLOR;
			}
		}

		/// <summary>
		/// Takes event-handler parameters so it can serve as pbTabBasic's Click handler and also be
		/// called directly with nulls.
		/// </summary>
		private void BasicTabActive(object sender, EventArgs e)
		{
			this.pbTabBasic.Image = DeviceManage.Properties.Resources.标签页;
			this.pbTabAdvanced.Image = null;
			this.lblBasic.ForeColor = Color.White;
			this.lblAdvanced.ForeColor = AppData.LABEL_NORMAL_COLOR;
			this.pnlTabBasic.Visible = true;
			this.pnlTabAdvanced.Visible = false;
		}

		private void lblAdvanced_MouseClick(object sender, EventArgs e)
		{
			this.AdvancedTabActive(null, null);
		}

		private void lblAdvanced_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			if (this.pnlTabBasic.Visible)
			{
				this.lblAdvanced.ForeColor = AppData.LABEL_ENTER_COLOR;
			}
		}

		private void lblAdvanced_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
			if (this.pnlTabBasic.Visible)
			{
				this.lblAdvanced.ForeColor = AppData.LABEL_NORMAL_COLOR;
			}
		}

		/// <summary>
		/// Mirrors BasicTabActive: the tab image, the white text and panel visibility all move to
		/// the advanced side.
		/// </summary>
		private void AdvancedTabActive(object sender, EventArgs e)
		{
			this.pbTabBasic.Image = null;
			this.pbTabAdvanced.Image = DeviceManage.Properties.Resources.标签页;
			this.lblBasic.ForeColor = AppData.LABEL_NORMAL_COLOR;
			this.lblAdvanced.ForeColor = Color.White;
			this.pnlTabBasic.Visible = false;
			this.pnlTabAdvanced.Visible = true;
		}

		/// <summary>
		/// A device change re-runs the same login check that visibility changes trigger.
		/// </summary>
		public override void DeviceChanged()
		{
			this.frm_EnabledChanged(null, null);
		}

		private void frm_EnabledChanged(object sender, EventArgs e)
		{
			// While hidden, Enabled is left untouched. When visible, a null or empty LoginOpenID
			// disables the whole form.
			if (this.Visible)
			{
				if (!string.IsNullOrEmpty(AppData.LoginOpenID))
				{
					this.Enabled = true;
					return;
				}
				this.Enabled = false;
			}
		}

		private void frm_PanelEnabledChanged(object sender, EventArgs e)
		{
		}

		private void ClearPanelEnabled(object sender, EventArgs e)
		{
		}

		public override void ResponseMessge(MessageEventArgs e)
		{
			string cmdResponse = e.CmdResponse.ToString();
		}

		private void FormBaseTab_Shown(object sender, EventArgs e)
		{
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
			this.pbTabAdvanced = new PictureBox();
			this.lblAdvanced = new Label();
			this.pbTabBasic = new PictureBox();
			this.lblBasic = new Label();
			this.pnlTabAdvanced = new Panel();
			this.pnlTabBasic = new Panel();
            ((ISupportInitialize)this.pbTabAdvanced).BeginInit();
			this.pbTabAdvanced.SuspendLayout();
            ((ISupportInitialize)this.pbTabBasic).BeginInit();
			this.pbTabBasic.SuspendLayout();
			base.SuspendLayout();
			this.pbTabAdvanced.BackColor = Color.Transparent;
			this.pbTabAdvanced.Controls.Add(this.lblAdvanced);
			this.pbTabAdvanced.Location = new Point(92, 6);
			this.pbTabAdvanced.Margin = new Padding(3, 2, 3, 2);
			this.pbTabAdvanced.Name = "pbTabAdvanced";
			this.pbTabAdvanced.Size = new Size(86, 42);
            this.pbTabAdvanced.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbTabAdvanced.TabIndex = 30;
			this.pbTabAdvanced.TabStop = false;
			this.pbTabAdvanced.Visible = true;
			this.pbTabAdvanced.Click += new EventHandler(this.AdvancedTabActive);
			this.lblAdvanced.AutoSize = true;
			this.lblAdvanced.BackColor = Color.Transparent;
			this.lblAdvanced.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblAdvanced.ForeColor = Color.FromArgb(86, 89, 101);
			this.lblAdvanced.Location = new Point(6, 2);
			this.lblAdvanced.Name = "lblAdvanced";
			this.lblAdvanced.Size = new Size(74, 21);
			this.lblAdvanced.TabIndex = 30;
			this.lblAdvanced.Text = "高级设置";
			this.lblAdvanced.Click += new EventHandler(this.lblAdvanced_MouseClick);
			this.lblAdvanced.MouseEnter += new EventHandler(this.lblAdvanced_MouseEnter);
			this.lblAdvanced.MouseLeave += new EventHandler(this.lblAdvanced_MouseLeave);
			this.pbTabBasic.BackColor = Color.Transparent;
			this.pbTabBasic.Controls.Add(this.lblBasic);
			this.pbTabBasic.Location = new Point(7, 6);
			this.pbTabBasic.Margin = new Padding(3, 2, 3, 2);
			this.pbTabBasic.Name = "pbTabBasic";
			this.pbTabBasic.Size = new Size(86, 42);
            this.pbTabBasic.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbTabBasic.TabIndex = 29;
			this.pbTabBasic.TabStop = false;
			this.pbTabBasic.Click += new EventHandler(this.BasicTabActive);
			this.lblBasic.AutoSize = true;
			this.lblBasic.BackColor = Color.Transparent;
			this.lblBasic.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblBasic.ForeColor = Color.FromArgb(86, 89, 101);
			this.lblBasic.Location = new Point(5, 2);
			this.lblBasic.Name = "lblBasic";
			this.lblBasic.Size = new Size(74, 21);
			this.lblBasic.TabIndex = 29;
			this.lblBasic.Text = "基本设置";
			this.lblBasic.Click += new EventHandler(this.lblBasic_MouseClick);
			this.lblBasic.MouseEnter += new EventHandler(this.lblBasic_MouseEnter);
			this.lblBasic.MouseLeave += new EventHandler(this.lblBasic_MouseLeave);
			this.pnlTabAdvanced.BackColor = Color.Transparent;
			this.pnlTabAdvanced.Location = new Point(0, 484);
			this.pnlTabAdvanced.Name = "pnlTabAdvanced";
			this.pnlTabAdvanced.Size = new Size(778, 478);
			this.pnlTabAdvanced.TabIndex = 1;
			this.pnlTabAdvanced.VisibleChanged += new EventHandler(this.ClearPanelEnabled);
			this.pnlTabBasic.BackColor = Color.Transparent;
			this.pnlTabBasic.Location = new Point(0, 0);
			this.pnlTabBasic.Name = "pnlTabBasic";
			this.pnlTabBasic.Size = new Size(778, 478);
			this.pnlTabBasic.TabIndex = 0;
			this.pnlTabBasic.VisibleChanged += new EventHandler(this.frm_PanelEnabledChanged);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = DeviceManage.Properties.Resources.背景_102;
			base.ClientSize = new Size(778, 1000);
			base.Controls.Add(this.pbTabAdvanced);
			base.Controls.Add(this.pbTabBasic);
			base.Controls.Add(this.pnlTabAdvanced);
			base.Controls.Add(this.pnlTabBasic);
			base.Margin = new Padding(4, 4, 4, 4);
			base.Name = "FormBaseTab";
			this.Text = "FormBaseTab";
			base.Load += new EventHandler(this.FormBaseTab_Load);
			base.Shown += new EventHandler(this.FormBaseTab_Shown);
			this.VisibleChanged += new EventHandler(this.frm_EnabledChanged);
            ((ISupportInitialize)this.pbTabAdvanced).EndInit();
			this.pbTabAdvanced.ResumeLayout(false);
			this.pbTabAdvanced.PerformLayout();
            ((ISupportInitialize)this.pbTabBasic).EndInit();
			this.pbTabBasic.ResumeLayout(false);
			this.pbTabBasic.PerformLayout();
			base.ResumeLayout(false);
		}

        private IContainer components;

		private Panel pnlTabBasic;
		private Panel pnlTabAdvanced;
		private PictureBox pbTabBasic;
		private Label lblBasic;
		private PictureBox pbTabAdvanced;
		private Label lblAdvanced;
    }
}
