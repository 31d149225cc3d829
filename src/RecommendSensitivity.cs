/*
 * Shows three candidate DPI values as radio buttons and hands the chosen one back to the caller
 * through SelectedDpi. A caller can replace Recommend1–3 after construction, but only before Load
 * runs, because Load copies them into the button texts once. Confirming with a button checked
 * stores that value and closes with DialogResult.OK. With nothing checked, a message box appears
 * and the dialog stays open. Every CheckedChanged event recolors its sender, so the checked button
 * is highlighted.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DeviceManage
{
	/// <summary>
	///   选择靶向DPI
	/// </summary>
	public class RecommendSensitivity : CustomDialog
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;
		private RadioButtonEx rdbtn_Pull3;
		private RadioButtonEx rdbtn_Pull2;
		private RadioButtonEx rdbtn_Pull1;

		#endregion

		#region Constructor

		/// <summary>
		///   选择靶向DPI
		/// </summary>
		public RecommendSensitivity()
		{
			InitializeComponent();
			// These defaults match the texts set in InitializeComponent, so the buttons read
			// 1000/1100/1200 even before Load overwrites them.
			Recommend1 = 1000;
			Recommend2 = 1100;
			Recommend3 = 1200;
		}

		#endregion

		#region Public Properties

		/// <summary>
		///   推荐1
		/// </summary>
		public int Recommend1 { get; set; }

		/// <summary>
		///   推荐2
		/// </summary>
		public int Recommend2 { get; set; }

		/// <summary>
		///   推荐3
		/// </summary>
		public int Recommend3 { get; set; }

		/// <summary>
		///   选择的灵敏度
		/// </summary>
		public int SelectedDpi { get; set; }

		#endregion

		#region Private Methods

		/// <summary>
		///   选择规则灵敏度 - 加载事件
		/// </summary>
		public override void CustomDialog_Load(object sender, EventArgs e)
		{
			// The texts are copied only here; changing Recommend1–3 after the dialog has loaded
			// does not update the buttons.
			rdbtn_Pull1.Text = Recommend1.ToString();
			rdbtn_Pull2.Text = Recommend2.ToString();
			rdbtn_Pull3.Text = Recommend3.ToString();
			ControlHelper.SetTransparent(this);
			base.CustomDialog_Load(sender, e);
		}

		/// <summary>
		///   靶向确定事件
		/// </summary>
		public override void picOK_Click(object sender, EventArgs e)
		{
			// SelectedDpi gets the value of the first checked button tested, in the order 1, 2, 3.
			if (rdbtn_Pull1.Checked)
			{
				SelectedDpi = Recommend1;
				DialogResult = DialogResult.OK;
				Close();
			}
			else if (rdbtn_Pull2.Checked)
			{
				SelectedDpi = Recommend2;
				DialogResult = DialogResult.OK;
				Close();
			}
			else if (rdbtn_Pull3.Checked)
			{
				SelectedDpi = Recommend3;
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				// DialogResult is not set here, so the dialog stays open and SelectedDpi keeps its
				// previous value (0 if never assigned).
				AppData.CustomMessageBox.ShowDialog(AppData.NotSelectItem, AppData.TargetedCorrectionSetting);
			}
		}

		/// <summary>
		///   修改前景色
		/// </summary>
		private void rdbtn_CheckedChanged(object sender, EventArgs e)
		{
			// The direct cast relies on this handler being attached only to the three
			// RadioButtonEx controls wired in InitializeComponent.
			var _radioButtonEx = (RadioButtonEx) sender;
			if (_radioButtonEx.Checked)
			{
				_radioButtonEx.ForeColor = AppData.LABEL_ENTER_COLOR;
			}
			else
			{
				_radioButtonEx.ForeColor = AppData.LABEL_NORMAL_COLOR;
			}
		}

		#endregion

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			rdbtn_Pull3 = new RadioButtonEx();
			rdbtn_Pull2 = new RadioButtonEx();
			rdbtn_Pull1 = new RadioButtonEx();
			SuspendLayout();
			// 
			// rdbtn_Pull3
			// 
			rdbtn_Pull3.Anchor = AnchorStyles.None;
			rdbtn_Pull3.AutoSize = true;
			rdbtn_Pull3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
			rdbtn_Pull3.ForeColor = Color.FromArgb(86, 89, 101);
			rdbtn_Pull3.Location = new Point(350, 164);
			rdbtn_Pull3.Margin = new Padding(4);
			rdbtn_Pull3.Name = "rdbtn_Pull3";
			rdbtn_Pull3.Size = new Size(75, 28);
			rdbtn_Pull3.TabIndex = 6;
			rdbtn_Pull3.TabStop = true;
			rdbtn_Pull3.Text = "1200";
			rdbtn_Pull3.TextForeColor = Color.FromArgb(86, 89, 101);
			rdbtn_Pull3.UseVisualStyleBackColor = true;
			rdbtn_Pull3.CheckedChanged += rdbtn_CheckedChanged;
			// 
			// rdbtn_Pull2
			// 
			rdbtn_Pull2.Anchor = AnchorStyles.None;
			rdbtn_Pull2.AutoSize = true;
			rdbtn_Pull2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
			rdbtn_Pull2.ForeColor = Color.FromArgb(86, 89, 101);
			rdbtn_Pull2.Location = new Point(226, 164);
			rdbtn_Pull2.Margin = new Padding(4);
			rdbtn_Pull2.Name = "rdbtn_Pull2";
			rdbtn_Pull2.Size = new Size(75, 28);
			rdbtn_Pull2.TabIndex = 5;
			rdbtn_Pull2.TabStop = true;
			rdbtn_Pull2.Text = "1100";
			rdbtn_Pull2.TextForeColor = Color.FromArgb(86, 89, 101);
			rdbtn_Pull2.UseVisualStyleBackColor = true;
			rdbtn_Pull2.CheckedChanged += rdbtn_CheckedChanged;
			// 
			// rdbtn_Pull1
			// 
			rdbtn_Pull1.Anchor = AnchorStyles.None;
			rdbtn_Pull1.AutoSize = true;
			rdbtn_Pull1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
			rdbtn_Pull1.ForeColor = Color.FromArgb(86, 89, 101);
			rdbtn_Pull1.Location = new Point(110, 164);
			rdbtn_Pull1.Margin = new Padding(4);
			rdbtn_Pull1.Name = "rdbtn_Pull1";
			rdbtn_Pull1.Size = new Size(75, 28);
			rdbtn_Pull1.TabIndex = 4;
			rdbtn_Pull1.TabStop = true;
			rdbtn_Pull1.Text = "1000";
			rdbtn_Pull1.TextForeColor = Color.FromArgb(86, 89, 101);
			rdbtn_Pull1.UseVisualStyleBackColor = true;
			rdbtn_Pull1.CheckedChanged += rdbtn_CheckedChanged;
			// 
			// RecommendSensitivity
			// 
			AutoScaleDimensions = new SizeF(8F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(533, 400);
			Controls.Add(rdbtn_Pull3);
			Controls.Add(rdbtn_Pull2);
			Controls.Add(rdbtn_Pull1);
			Margin = new Padding(4);
			Name = "RecommendSensitivity";
			Text = "CustomDialog";
			Controls.SetChildIndex(rdbtn_Pull1, 0);
			Controls.SetChildIndex(rdbtn_Pull2, 0);
			Controls.SetChildIndex(rdbtn_Pull3, 0);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
