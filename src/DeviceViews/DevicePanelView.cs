/*
 * Bundles a parent form, a content panel, a title label, an icon picture box and three images into
 * one object so they can be passed around together. The constructor stores each argument
 * unchanged, and every property is a plain read/write pass-through. Nothing here wires events or
 * swaps images.
 */
using System.Drawing;
using System.Windows.Forms;
using DeviceManage;

namespace DeviceViews
{
	internal class DevicePanelView
	{
		/// <summary>
		/// No argument is checked for null. The controls and images are held by reference, so
		/// changes made through this object act on the caller's live controls, and disposing them
		/// stays with the caller.
		/// </summary>
		public DevicePanelView(FormBase parentForm, Panel contentPanel, Label titleLabel, PictureBox iconBox, Image normalImage, Image hoverImage, Image pressedImage)
		{
			this.ParentForm = parentForm;
			this.ContentPanel = contentPanel;
			this.TitleLabel = titleLabel;
			this.IconBox = iconBox;
			this.NormalImage = normalImage;
			this.HoverImage = hoverImage;
			this.PressedImage = pressedImage;
		}

		public FormBase ParentForm
		{
			get { return this.parentForm; }
			set { this.parentForm = value; }
		}

		public Panel ContentPanel
		{
			get { return this.contentPanel; }
			set { this.contentPanel = value; }
		}

		public Label TitleLabel
		{
			get { return this.titleLabel; }
			set { this.titleLabel = value; }
		}

		public PictureBox IconBox
		{
			get { return this.iconBox; }
			set { this.iconBox = value; }
		}

		public Image NormalImage
		{
			get { return this.normalImage; }
			set { this.normalImage = value; }
		}

		public Image HoverImage
		{
			get { return this.hoverImage; }
			set { this.hoverImage = value; }
		}

		public Image PressedImage
		{
			get { return this.pressedImage; }
			set { this.pressedImage = value; }
		}

		private FormBase parentForm;

		private Panel contentPanel;

		private Label titleLabel;

		private PictureBox iconBox;

		private Image normalImage;

		private Image hoverImage;

		private Image pressedImage;
	}
}
