/*
 * Builds a Font whose size moves back and forth between a minimum and a maximum, one step per call
 * to GetCurrentFont, reversing direction at each bound. Callers set the bounds, the step and a
 * direction, then call GetCurrentFont repeatedly. The font comes from a font file when one is set
 * and exists on disk, and that loaded collection is kept until the file name changes. Otherwise it
 * comes from the named family. Setting the direction to 0 stops the movement and restores the
 * normal size.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.IO;
using System.Drawing.Text;

namespace DeviceManage
{
    public class GradualFont
    {
        /// <summary>
        /// Family name used whenever no usable font file is set or loading the file throws.
        /// </summary>
        private string _fontName = "微软雅黑";
        
        private string _fontFileName;

        // 已加载的私有字体集合及其对应的字体文件
        private PrivateFontCollection _pvtFontCollection;
        /// <summary>
        /// File path the cached collection was loaded from, compared with the current file name to
        /// detect a change.
        /// </summary>
        private string _pvtFontFile;

        // 正常显示的字体大小
        private float _fontNormalSize = 14f;

        // 当前字体大小
        private float _fontCurrentSize = 14f;


        // 最小字体大小
        private float _fontMinSize = 14f;

        // 最大字体大小
        private float _fontMaxSize = 16f;

        // 字体尺寸调整步长
        private float _fontStep = 1f;

        // 以1为基数，按此步长增大或缩小
        // 以-1为基数，按-此步长增大或缩小
        private short _fontSizeGradualDire;


        public string FontFileName
        {
            get { return _fontFileName; }
            set { _fontFileName = value; }
        }

        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }

        public float FontNormalSize
        {
            get { return _fontNormalSize; }
            // Setting the normal size also resets the current size, so stepping restarts from the
            // new value.
            set
            {
                _fontNormalSize = value;
                _fontCurrentSize = _fontNormalSize;
            }
        }

        public float FontMaxSize
        {
            get { return _fontMaxSize; }
            set { _fontMaxSize = value; }
        }

        public float FontMinSize
        {
            get { return _fontMinSize; }
            set { _fontMinSize = value; }
        }

        public float FontStep
        {
            get { return _fontStep; }
            set { _fontStep = value; }
        }


        /// <summary>
        /// 0：不调整；1：增大；-1：缩小
        /// </summary>
        public short FontSizeGradualDire
        {
            get { return _fontSizeGradualDire; }
            set
            {
                // Zero stops stepping and snaps the current size back to the normal size.
                if (value == 0)
                {
                    _fontSizeGradualDire = value;
                    _fontCurrentSize = _fontNormalSize;
                }
                else if (_fontSizeGradualDire == 0)
                {
                    // A nonzero direction is taken only while stepping is stopped, so a running
                    // cycle is not redirected; GetCurrentFont flips the direction itself at the
                    // bounds.
                    _fontSizeGradualDire = value;
                }
            }
        }

        /// <summary>
        /// Advances the size before building the font; with min 14, max 16, step 1, direction 1 and
        /// current 14, successive calls give 15, 16 (flips to -1), 15, 14 (flips to 1), 15.
        /// </summary>
        public Font GetCurrentFont()
        {
            Font fontCurrent;
            string path = Application.StartupPath;

            if (_fontSizeGradualDire > 0)
            {
                // Rounding to one decimal keeps fractional steps from accumulating float error.
                _fontCurrentSize = (float)Math.Round((_fontCurrentSize + _fontStep), 1);

                if (_fontCurrentSize >= _fontMaxSize)
                {
                    _fontCurrentSize = _fontMaxSize;
                    _fontSizeGradualDire = -1;
                }
            }
            else if (_fontSizeGradualDire < 0)
            {
                _fontCurrentSize = (float)Math.Round((_fontCurrentSize - _fontStep), 1);

                if (_fontCurrentSize <= _fontMinSize)
                {
                    _fontCurrentSize = _fontMinSize;
                    _fontSizeGradualDire = 1;
                }
            }
            try
            {

                if (!string.IsNullOrEmpty(_fontFileName) && File.Exists(_fontFileName))
                {
                    if (_pvtFontCollection == null || _pvtFontFile != _fontFileName)
                    {
                        PrivateFontCollection pvtFontCollection = new PrivateFontCollection();
                        pvtFontCollection.AddFontFile(_fontFileName);
                        _pvtFontCollection = pvtFontCollection;
                        _pvtFontFile = _fontFileName;
                    }

                    // The collection is loaded once per font file and its first family is used.
                    fontCurrent = new Font(_pvtFontCollection.Families[0], _fontCurrentSize);
                }
                else
                {
                    fontCurrent = new Font(_fontName, _fontCurrentSize);

                }
            }
            catch
            {
                // Any exception from loading the file or creating the font falls back to the named
                // family at the same size.
                fontCurrent = new Font(_fontName, _fontCurrentSize);
            }

            return fontCurrent;
        }
    }
}
