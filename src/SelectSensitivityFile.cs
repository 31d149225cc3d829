/*
 * Lists the ".duc" files in AppData.SensitivityFilePath by name, without extension, and returns
 * the chosen one through FileName. Load fills the list once. Confirming or double-clicking a
 * selected item sets FileName and closes with DialogResult.OK. With no selection, a message box is
 * shown and the dialog stays open.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DeviceManage
{
	/// <summary>
	///   选择回报率设置文件
	/// </summary>
	public class SelectSensitivityFile : CustomDialog
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;
		private ListBox lstbx_FileName;
		private GroupBoxEx grpbx_FileName;

		#endregion

		#region Constructor

		/// <summary>
		///   选择回报率设置文件
		/// </summary>
		public SelectSensitivityFile()
		{
			InitializeComponent();
			// An empty FileName tells the caller that no file was chosen.
			FileName = "";
		}

		#endregion

		#region Public Properites

		/// <summary>
		///   回报率设置文件名
		/// </summary>
		public string FileName { get; set; }

		#endregion

		#region Private Methods

		/// <summary>
		///   选择回报率设置文件 - 加载事件
		/// </summary>
		public override void CustomDialog_Load(object sender, EventArgs e)
		{
			// A null or empty array leaves the list empty, so confirming will only show the
			// no-selection message.
			var _array = FileHelper.GetFileNames(AppData.SensitivityFilePath, "*.duc", false);
			if (_array != null)
			{
				if (_array.Length > 0)
				{
					for (var i = 0; i < _array.Length; i++)
					{
						lstbx_FileName.Items.Add(FileHelper.GetFileNameNoExtension(_array[i]));
					}
				}
			}

			base.CustomDialog_Load(sender, e);
		}

		/// <summary>
		///   确定
		/// </summary>
		public override void picOK_Click(object sender, EventArgs e)
		{
			if (lstbx_FileName.SelectedItems.Count <= 0)
			{
				// No DialogResult is set, so the dialog remains open and FileName stays unchanged.
				AppData.CustomMessageBox.ShowDialog(AppData.NotSelectItem, AppData.SensitivityFileSetting);
				return;
			}

			// The name lacks both the folder and the ".duc" extension that were stripped when the
			// list was filled.
			FileName = lstbx_FileName.SelectedItem.ToString();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		///   列表双击触发确定事件
		/// </summary>
		private void lstbx_FileName_DoubleClick(object sender, EventArgs e)
		{
			if (lstbx_FileName.SelectedItems.Count > 0)
			{
				// Both arguments are null because picOK_Click ignores them.
				picOK_Click(null, null);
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
			lstbx_FileName = new ListBox();
			grpbx_FileName = new GroupBoxEx();
			grpbx_FileName.SuspendLayout();
			SuspendLayout();
			// 
			// lstbx_FileName
			// 
			lstbx_FileName.BackColor = Color.White;
			lstbx_FileName.BorderStyle = BorderStyle.None;
			lstbx_FileName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
			lstbx_FileName.ForeColor = Color.FromArgb(86, 89, 101);
			lstbx_FileName.FormattingEnabled = true;
			lstbx_FileName.ItemHeight = 21;
			lstbx_FileName.Location = new Point(3, 2);
			lstbx_FileName.Name = "lstbx_FileName";
			lstbx_FileName.Size = new Size(201, 147);
			lstbx_FileName.TabIndex = 2;
			lstbx_FileName.DoubleClick += lstbx_FileName_DoubleClick;
			// 
			// grpbx_FileName
			// 
			grpbx_FileName.BorderColor = Color.FromArgb(32, 30, 35);
			grpbx_FileName.Controls.Add(lstbx_FileName);
			grpbx_FileName.Location = new Point(75, 54);
			grpbx_FileName.Name = "grpbx_FileName";
			grpbx_FileName.Radius = 10;
			grpbx_FileName.Size = new Size(208, 153);
			grpbx_FileName.TabIndex = 7;
			grpbx_FileName.TabStop = false;
			grpbx_FileName.TitleFont = new Font("微软雅黑", 10F);
			// 
			// SelectSensitivityFile
			// 
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(360, 280);
			Controls.Add(grpbx_FileName);
			Name = "SelectSensitivityFile";
			Text = "CustomDialog";
			Controls.SetChildIndex(grpbx_FileName, 0);
			grpbx_FileName.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
