/*
 * Makes a clickable, button-like user control: a picture box stretched over the control shows a
 * frame image, and a transparent label docked inside it shows the text. Entering either child
 * swaps in the hover frame and hover text color, and leaving restores the first frame and the
 * stored normal color. Clicks on either child raise CommonButtonClick. Property setters write
 * straight through to the label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace DeviceManage
{
    public class CommonButton : UserControl
    {
        public delegate void CButtonClick(object sender, EventArgs e);

        /// <summary>
        /// Raised with the clicked child control as sender, not this control.
        /// </summary>
        public event CButtonClick CommonButtonClick;

        private string buttonText;
        private float textSize;
        private Color normalColor;

        private System.ComponentModel.IContainer components = null;
        private PictureBox bigFrame;
        private Label normalLabel;

        public string ButtonText
        {
            get {return buttonText;}
            set
            {
                buttonText = value;
                normalLabel.Text = buttonText;
            }
        }

        public float TextSize
        {
            get { return textSize; }
            set
            {
                textSize = value;
                // Only the family is kept, so the new font uses the default style and point units.
                normalLabel.Font 
                    = new Font(normalLabel.Font.FontFamily,
                               textSize);
            }
        }

        public Color TextNormalColor
        {
            get { return normalColor; }
            set 
            { 
                normalColor = value;
                normalLabel.ForeColor = normalColor;
            }
        }

        public CommonButton()
        {
            InitializeComponent();
            // These set only the backing fields; the label keeps its designer font and color until
            // the properties are assigned.
            buttonText = "";
            textSize = 14;
            normalColor = AppData.LABEL_NORMAL_COLOR;
        }
        private void label1_MouseEnter(object sender, EventArgs e)
        {
            // Moving from the frame onto the label fires the frame's MouseLeave, so the label
            // re-applies the hover look.
            bigFrame_MouseEnter(null, null);
        }
        private void label1_MouseLeave(object sender, EventArgs e)
        {
            bigFrame_MouseLeave(null, null);
        }
        private void bigFrame_MouseEnter(object sender, EventArgs e)
        {
            bigFrame.Image = global::DeviceManage.Properties.Resources.大框2;
            normalLabel.ForeColor = AppData.LABEL_ENTER_COLOR;
        }
        private void bigFrame_MouseLeave(object sender, EventArgs e)
        {
            bigFrame.Image = global::DeviceManage.Properties.Resources.大框1;
            normalLabel.ForeColor = normalColor;
        }

        private void CommonButton_Load(object sender, EventArgs e)
        {
            // Re-applies the text at load time.
            normalLabel.Text = ButtonText;
        }

        private void bigFrame_Click(object sender, EventArgs e)
        {
            if (CommonButtonClick != null)
            {
                CommonButtonClick(sender, e);
            }
        }

        private void CommonButton_Resize(object sender, EventArgs e)
        {
            normalLabel.Size = this.Size;
            bigFrame.Size = this.Size;
        }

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
            this.bigFrame = new PictureBox();
            this.normalLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.bigFrame)).BeginInit();
            this.bigFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // bigFrame
            // 
            this.bigFrame.Controls.Add(this.normalLabel);
            this.bigFrame.Dock = DockStyle.Fill;
            this.bigFrame.Image = global::DeviceManage.Properties.Resources.大框1;
            this.bigFrame.Location = new Point(0, 0);
            this.bigFrame.Margin = new Padding(4, 4, 4, 4);
            this.bigFrame.Name = "bigFrame";
            this.bigFrame.Size = new Size(217, 45);
            this.bigFrame.SizeMode = PictureBoxSizeMode.StretchImage;
            this.bigFrame.TabIndex = 54;
            this.bigFrame.TabStop = false;
            this.bigFrame.Click += new EventHandler(this.bigFrame_Click);
            this.bigFrame.MouseEnter += new EventHandler(this.bigFrame_MouseEnter);
            this.bigFrame.MouseLeave += new EventHandler(this.bigFrame_MouseLeave);
            // 
            // normalLabel
            // 
            this.normalLabel.BackColor = Color.Transparent;
            this.normalLabel.Dock = DockStyle.Fill;
            this.normalLabel.Font = new Font("DefaultFontFamily", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.normalLabel.ForeColor = Color.FromArgb(86, 89, 101);
            this.normalLabel.Location = new Point(0, 0);
            this.normalLabel.Margin = new Padding(4, 0, 4, 0);
            this.normalLabel.Name = "normalLabel";
            this.normalLabel.Size = new Size(217, 45);
            this.normalLabel.TabIndex = 54;
            this.normalLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.normalLabel.Click += new EventHandler(this.bigFrame_Click);
            this.normalLabel.MouseEnter += new EventHandler(this.label1_MouseEnter);
            this.normalLabel.MouseLeave += new EventHandler(this.label1_MouseLeave);
            // 
            // CommonButton
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.bigFrame);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "CommonButton";
            this.Size = new Size(217, 45);
            this.Load += new EventHandler(this.CommonButton_Load);
            this.Resize += new EventHandler(this.CommonButton_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.bigFrame)).EndInit();
            this.bigFrame.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
