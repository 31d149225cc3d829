/*
 * Turns lighting sentences (dark, fixed color, gradual brightness change) into a flat list of
 * timed color steps, and holds the loop count and playback position that the players advance.
 * Callers fill the sentence list through a constructor or AddSentence, then call
 * TranslateToOpSentence, which rebuilds ledoplist from scratch. Playback reads only ledoplist.
 * KeyLedOp and the single-mode loop of KeyLedThreadManage decrement looptimes in place, so two
 * players given the same instance share one count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace DeviceManage
{
    public class KeyLedList : IDisposable 
    {
        /// <summary>
        /// Times ledoplist is played; players decrement it only while positive, so a negative value
        /// repeats until stopped and zero plays nothing.
        /// </summary>
        public int looptimes;
        /// <summary>
        /// Index into ledoplist of the step the single-mode loop is showing.
        /// </summary>
        public int currentstep;
        /// <summary>
        /// Milliseconds the single-mode loop has spent in the current step; time beyond a step's
        /// length carries into the next step.
        /// </summary>
        public int steptimes;

        private bool _disposed;
        private List<KeyLedSentence> ledlist = new List<KeyLedSentence>();
        /// <summary>
        /// Translated steps: a hold time in ms, a brightness and an optional color, where a null
        /// color means nothing is sent for that step.
        /// </summary>
        public List<KeyLedOpSentence> ledoplist = new List<KeyLedOpSentence>();

        public KeyLedList()
        { }

        /// <summary>
        /// Stores the caller's list itself, so changes on either side, including Dispose clearing
        /// it, are seen by both.
        /// </summary>
        public KeyLedList(List<KeyLedSentence> keyledlist)
        {
            this.ledlist = keyledlist;
        }

        public KeyLedList(List<KeyLedSentence> keyledlist, int ilooptimes)
        {
            this.ledlist = keyledlist;
            this.looptimes = ilooptimes;
        }

        /// <summary>
        /// Copies the entries of both lists and the loop count; currentstep and steptimes start at
        /// 0, so the copy plays from the beginning.
        /// </summary>
        public KeyLedList(KeyLedList oriList)
        {
            this.looptimes = oriList.looptimes;
            this.ledlist.AddRange(oriList.ledlist.ToArray());
            this.ledoplist.AddRange(oriList.ledoplist.ToArray());
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this.ledlist.Clear();
                    this.ledoplist.Clear();
                }
                this._disposed = true;
            }
        }
        #endregion

        public void AddSentence(KeyLedSentence ledsentence)
        {
            this.ledlist.Add(ledsentence);
        }

        public void ClearSentence()
        {
            this.ledlist.Clear();
            this.ledoplist.Clear();
        }

        /**
         * 转换为操作语句
         **/
        public void TranslateToOpSentence(int iGradualTimes = 4)
        {
            // Sentences with time 0 or less, and operations other than the three below, add no
            // steps. iGradualTimes is the number of steps a gradual change is split into and must
            // be at least 2, since the step size divides by iGradualTimes - 1.
            this.ledoplist.Clear();
            foreach (KeyLedSentence ledsentence in this.ledlist)
            {
                if (ledsentence.time > 0)
                {
                    if (ledsentence.operation == KeyBoardColorOperation.DarkLight)
                    {
                        // A dark step has no color, so players only wait for its time.
                        KeyLedOpSentence op = new KeyLedOpSentence();
                        op.time = ledsentence.time;
                        op.color = null;
                        op.brightness = 0;
                        this.ledoplist.Add(op);
                    }
                    else if (ledsentence.operation == KeyBoardColorOperation.FixColor)
                    {
                        KeyLedOpSentence op = new KeyLedOpSentence();
                        op.time = ledsentence.time;
                        // At full brightness the color is kept as given; otherwise its alpha is
                        // scaled to the brightness.
                        if (ledsentence.startBrightness == 100)
                        {
                            op.color = ledsentence.color;
                        }
                        else
                        {
                            op.color = this.ColorBrightnessChange(ledsentence.color.Value, ledsentence.startBrightness);
                        }
                        op.brightness = ledsentence.startBrightness;
                        this.ledoplist.Add(op);
                    }
                    else if (ledsentence.operation == KeyBoardColorOperation.Gradual)
                    {
                        // Equal start and end brightness becomes one fixed step for the whole
                        // time.
                        if (ledsentence.startBrightness == ledsentence.endBrightness)
                        {
                            KeyLedOpSentence op = new KeyLedOpSentence();
                            op.time = ledsentence.time;
                            if (ledsentence.startBrightness == 100)
                            {
                                op.color = ledsentence.color;
                            }
                            else
                            {
                                op.color = this.ColorBrightnessChange(ledsentence.color.Value, ledsentence.startBrightness);
                            }
                            op.brightness = ledsentence.startBrightness;
                            this.ledoplist.Add(op);
                        }
                        else
                        {
                            // Each step gets time / iGradualTimes ms and one step also takes the
                            // remainder, so the steps add up to time; e.g. time 103 with 4 steps
                            // gives 25 each plus 3 extra ms.
                            Int32 gradualtimes = ledsentence.time / iGradualTimes;//不用于渐变的时间
                            if (ledsentence.startBrightness > ledsentence.endBrightness)
                            {
                                KeyLedOpSentence op = new KeyLedOpSentence();
                                // Fading down, the remainder goes to the first, brightest step:
                                // 28, 25, 25, 25 for time 103.
                                op.time = gradualtimes + (ledsentence.time - (gradualtimes * iGradualTimes));
                                op.brightness = ledsentence.startBrightness;
                                op.color = this.ColorBrightnessChange(ledsentence.color.Value, ledsentence.startBrightness);
                                this.ledoplist.Add(op);

                                //中间菜值
                                Int32 steptimes = (ledsentence.startBrightness - ledsentence.endBrightness) / (iGradualTimes - 1);
                                // The iGradualTimes - 2 middle steps move from the start by the
                                // integer step size; e.g. 100 to 10 in 4 steps gives size 30 and
                                // middle values 70 and 40. The last step is set to the end value
                                // exactly, so rounding loss falls into the last jump (100 to 0
                                // gives 67, 34, then 0).
                                for (Int32 i = 1; i <= (iGradualTimes - 2); i++)
                                {
                                    op = new KeyLedOpSentence();
                                    op.time = gradualtimes;
                                    op.brightness = (Byte)(ledsentence.startBrightness - (steptimes * i));
                                    op.color = this.ColorBrightnessChange(ledsentence.color.Value, op.brightness);
                                    this.ledoplist.Add(op);
                                }

                                //最终结果
                                op = new KeyLedOpSentence();
                                op.time = gradualtimes;
                                op.brightness = ledsentence.endBrightness;
                                op.color = this.ColorBrightnessChange(ledsentence.color.Value, ledsentence.endBrightness);
                                this.ledoplist.Add(op);
                            }
                            else
                            {
                                KeyLedOpSentence op = new KeyLedOpSentence();
                                op.time = gradualtimes;
                                op.brightness = ledsentence.startBrightness;
                                op.color = this.ColorBrightnessChange(ledsentence.color.Value, ledsentence.startBrightness);
                                this.ledoplist.Add(op);

                                //中间值
                                Int32 steptimes = (ledsentence.endBrightness - ledsentence.startBrightness) / (iGradualTimes - 1);
                                for (Int32 i = 1; i <= (iGradualTimes - 2); i++)
                                {
                                    op = new KeyLedOpSentence();
                                    op.time = gradualtimes;
                                    op.brightness = (Byte)(ledsentence.startBrightness + (steptimes * i));
                                    op.color = this.ColorBrightnessChange(ledsentence.color.Value, op.brightness);
                                    this.ledoplist.Add(op);
                                }

                                //最终结果
                                op = new KeyLedOpSentence();
                                // Fading up, the final step takes the remainder instead: 25, 25,
                                // 25, 28 for time 103.
                                op.time = gradualtimes + (ledsentence.time - (gradualtimes * iGradualTimes));
                                op.brightness = ledsentence.endBrightness;
                                op.color = this.ColorBrightnessChange(ledsentence.color.Value, ledsentence.endBrightness);
                                this.ledoplist.Add(op);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps brightness 0–100 to alpha 0–255 with truncation, keeping R, G and B; e.g. 50 gives
        /// alpha 127. Above 100 the alpha would exceed 255, which Color.FromArgb rejects with an
        /// exception.
        /// </summary>
        private Color ColorBrightnessChange(Color oriColor, Byte bBright)
        {
            // Zero gives opaque black rather than a transparent color.
            if (bBright == 0) return Color.Black;
            return Color.FromArgb((Int32)(((Double)bBright / 100) * 255), oriColor.R, oriColor.G, oriColor.B);
        }
    }
}
