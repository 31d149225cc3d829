/*
 * Lists the macro files in AppData.MacroFilePath by name, without extension, and returns the
 * chosen name through MacroFileName. The list is filled once in Load. Confirming copies the
 * selected item and closes with DialogResult.OK. Double-clicking an item takes the same path as
 * confirming. With no selection, a message box is shown and MacroFileName keeps its previous
 * value, "" by default.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DeviceManage
{
	/// <summary>
	///   选择宏设置文件
	/// </summary>
	public class SelectMacroFile : CustomDialog
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;
		private ListBox lstbx_FileName;
		private GroupBoxEx grpbx_FileName;

		#endregion

		#region Constructor

		/// <summary>
		///   选择宏设置文件
		/// </summary>
		public SelectMacroFile()
		{
			InitializeComponent();
			// An empty name tells the caller that nothing was chosen, even if the dialog was
			// closed some other way.
			MacroFileName = "";
		}

		#endregion

		#region Public Properties

		/// <summary>
		///   宏设置文件名
		/// </summary>
		public string MacroFileName { get; set; }

		#endregion

		#region Private Methods

		/// <summary>
		///   选择宏设置加载事件
		/// </summary>
		public override void CustomDialog_Load(object sender, EventArgs e)
		{
			// Only macro files (MacroEngine.S_TAG_END) are listed, shown without extension; a null or empty result leaves
			// the list empty.
			var _array = FileHelper.GetFileNames(AppData.MacroFilePath, "*" + MacroEngine.S_TAG_END, false);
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
				// Returning without setting DialogResult keeps the dialog open so the user can
				// pick an item.
				AppData.CustomMessageBox.ShowDialog(AppData.NotSelectItem, AppData.MacroSettiong);
				return;
			}

			// The stored value is the displayed name, so it has neither the directory nor the
			// extension.
			MacroFileName = lstbx_FileName.SelectedItem.ToString();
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
				// Passing null for both arguments is harmless because picOK_Click reads neither of
				// them.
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
			lstbx_FileName.Location = new Point(4, 7);
			lstbx_FileName.Name = "lstbx_FileName";
			lstbx_FileName.Size = new Size(219, 147);
			lstbx_FileName.TabIndex = 2;
			lstbx_FileName.DoubleClick += lstbx_FileName_DoubleClick;
			// 
			// grpbx_FileName
			// 
			grpbx_FileName.BorderColor = Color.FromArgb(32, 30, 35);
			grpbx_FileName.Controls.Add(lstbx_FileName);
			grpbx_FileName.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
			grpbx_FileName.Location = new Point(69, 50);
			grpbx_FileName.Name = "grpbx_FileName";
			grpbx_FileName.Radius = 10;
			grpbx_FileName.Size = new Size(228, 159);
			grpbx_FileName.TabIndex = 7;
			grpbx_FileName.TabStop = false;
			grpbx_FileName.TitleFont = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
			// 
			// SelectMacroFile
			// 
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(360, 280);
			Controls.Add(grpbx_FileName);
			Name = "SelectMacroFile";
			Text = "CustomDialog";
			Controls.SetChildIndex(grpbx_FileName, 0);
			grpbx_FileName.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
