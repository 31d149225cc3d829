/*
 * Builds a text input from a borderless TextBox laid over a PictureBox that draws the frame image.
 * Its properties write straight through to the two child controls. The inner box's KeyPress and
 * TextChanged events are raised again as TextBoxKeyPress and TextBoxChanged, so hosts subscribe
 * here instead of to the private child. Resizing stretches only the picture box; the text box
 * keeps its designer position and size.
 */
using System;
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 自定义红框输入框
    /// </summary>
    public partial class CommonRedTextBox : UserControl
    {
        /// <summary>
        /// Set to 12 before InitializeComponent and updated by the TextFontSize setter; the getter
        /// does not read it but reports the inner box's live font size.
        /// </summary>
        public float _textFontSize;
        private System.Drawing.Color _rectBackColor;
        private bool _setSelectedColor;
        private string _waterText;
        private HorizontalAlignment _textAlignment;

        public CommonRedTextBox()
        {
            _textFontSize = 12;
            _waterText = "";
            InitializeComponent();
        }


        #region 事件

        public event TBKeyPress TextBoxKeyPress;
        public event TBTextChanged TextBoxChanged;
        public delegate void TBKeyPress(object sender, KeyPressEventArgs e);
        public delegate void TBTextChanged(object sender, EventArgs e);

        #endregion


        #region 对外属性

        /// <summary>
        /// 文本框文字
        /// </summary>
        public new string Text
        {
            get
            {
                // Text hides the base property with new, so code holding this control as a Control
                // or UserControl reads the base Text, not the inner box's.
                return this.textBox1.Text;
            }
            set
            {
                this.textBox1.Text = value;
            }
        }
        /// <summary>
        /// 获取设置 文本框文字大小
        /// </summary>
        public float TextFontSize
        {
            get
            {
                return this.textBox1.Font.Size;
            }
            set
            {
                _textFontSize = value;
                // The two-argument Font constructor keeps only the family, so the style resets to
                // Regular and the size is in points; setting 14 on a bold font gives a regular 14
                // pt font.
                this.textBox1.Font = new System.Drawing.Font(this.textBox1.Font.FontFamily,
                    _textFontSize);
            }
        }
        /// <summary>
        /// 获取设置 文本框背景色
        /// </summary>
        public System.Drawing.Color RectBackColor
        {
            get
            {
                // Returns the stored field, Color.Empty until first set, not the picture box's
                // current colour (Transparent from the designer).
                return _rectBackColor;
            }
            set
            {
                _rectBackColor = value;
                this.pictureBox1.BackColor = _rectBackColor;
            }
        }
        /// <summary>
        /// 设置文本框为选中色
        /// </summary>
        public bool SetSelectedColor
        {
            get
            {
                return _setSelectedColor;
            }
            set
            {
                _setSelectedColor = value;
                // Each branch sets the frame image and the inner box's back and fore colours
                // together; until the first assignment the designer's colours stay in place.
                if (_setSelectedColor)
                {
                    this.pictureBox1.Image = DeviceManage.Properties.Resources.红色输入框;
                    this.textBox1.BackColor = System.Drawing.Color.FromArgb(46, 25, 32);
                    this.textBox1.ForeColor = AppData.LABEL_ENTER_COLOR;
                }
                else
                {
                    this.pictureBox1.Image = DeviceManage.Properties.Resources.白色输入框P;
                    this.textBox1.BackColor = System.Drawing.Color.FromArgb(24, 25, 29);
                    this.textBox1.ForeColor = System.Drawing.Color.FromArgb(86, 89, 101);
                }
            }
        }
        /// <summary>
        /// 水印效果
        /// </summary>
        public string WaterText
        {
            get
            {
                return _waterText;
            }
            set
            {
                _waterText = value;
                // Null and empty both take the clearing call, while the getter still returns
                // exactly what was assigned.
                if (string.IsNullOrEmpty(_waterText))
                {
                    DSAPI.Win7特性.清除TextBox控件水印文本(this.textBox1);
                }
                else
                {
                    DSAPI.Win7特性.设置TextBox控件水印文本(this.textBox1, _waterText);
                }
            }
        }
        /// <summary>
        /// 文本框对其方式
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get
            {
                return _textAlignment;
            }
            set
            {
                _textAlignment = value;
                this.textBox1.TextAlign = _textAlignment;
            }
        }

        #endregion


        #region 私有方法

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (TextBoxKeyPress != null)
            {
                // The sender passed on is the inner TextBox, not this control.
                this.TextBoxKeyPress(sender, e);
            }
        }

        private void CommonRedTextBox_Resize(object sender, EventArgs e)
        {
            // Keeps the frame image, stretched by its SizeMode, covering the whole control.
            this.pictureBox1.Width = this.Width;
            this.pictureBox1.Height = this.Height;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.TextBoxChanged != null)
            {
                this.TextBoxChanged(sender, e);
            }
        }

        #endregion


    }
}
