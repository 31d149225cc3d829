/*
 * Two plain data holders for key-light steps: KeyLedSentence stores an operation code, a time,
 * start and end brightness and an optional colour, while KeyLedOpSentence stores a time, an
 * optional colour and a single brightness.
 */
using System.Drawing;

namespace DeviceManage
{
    /// <summary>
    /// 键灯操作语句
    /// 2015-01-13
    /// </summary>
    public class KeyLedSentence
    {
        public byte operation;
        public int time;
        public byte startBrightness;
        public byte endBrightness;
        public Color? color;

        /// <summary>
        /// Brightness values default to 0 and the colour defaults to null, so a call can pass only
        /// the operation and time.
        /// </summary>
        public KeyLedSentence(byte op, int time, byte sBri = 0, byte eBri = 0, Color? clr = null)
        {
            this.operation = op;
            this.time = time;
            this.startBrightness = sBri;
            this.endBrightness = eBri;
            this.color = clr;
        }
    }

    /// <summary>
    /// 键灯操作语句 - 有操作语句
    /// 2015-01-13
    /// </summary>
    public class KeyLedOpSentence
    {
        public int time;
        public Color? color;
        public byte brightness;
    }
}
