/*
 * Builds keyboard lighting effects for the preview and maps the mode controls onto them. Each
 * effect method takes the key grid from keyboardView and sorts the keys it lights into groups
 * ordered by distance. It builds one template of LED steps, gives every group its own list built
 * from that template plus a start delay that grows with distance, and queues the groups on
 * keyManage. StopAndSetKeyCapMode stops the blink timer, reads the mode combo and sliders, and
 * either starts an effect or sets the LEDs directly. StopAndSetAllCapMode does the same for the
 * surround strip boxes in picAroundArray, and the click handlers recolour the strip boxes whose
 * Tag matches ODpyUmPeb.线宽25.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static DeviceManage.MKBLibBase;
using DMCmd;
using System.Runtime.CompilerServices;

using System.Timers;
using Ultra.OpenChart;

namespace DeviceManage
{
    public partial class LEDSettingKB600 : FormBase
    {
        #region 动态效果
        /// <summary>
        /// 贪吃蛇灯效
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void KeyCapSnake(Color clr, byte bBrightness, int iTime)
        {
            // The result stays None only when the last direction tried has no neighbour, and the
            // method then queues nothing.
            KeyLocationEnum localKey = KeyLocationEnum.None;

            // The code treats the last entry of this list as the point to grow from, and it avoids
            // keys that are already in the list.
            List<KeyLocationEnum> keyList = keyManage.GetAllKeyList();
            if (null == keyList || keyList.Count <= 0)
            {
                // With nothing to grow from, the snake starts at the tilde key.
                localKey = KeyLocationEnum.Oemtilde;
            }
            else
            {
                long seed = System.DateTime.Now.Ticks;
                // The 64-bit tick count is folded into an int by OR-ing its low and high halves,
                // and Next(0, 4) picks which of the four directions to try first.
                int Rval = new Random((int)(seed & 0xffffffffL) | (int)(seed >> 32)).Next(0, 4);
                int iNotFindLocalCount = 0;

                KeyControl control = keyboardView.GetKeyControl(keyList[keyList.Count - 1]);
                // Up to four directions are tried in turn, wrapping 3 back to 0. A direction fails
                // when it has no neighbour or when the neighbour is already in keyList. The first
                // neighbour that is not in the list ends the loop. After four failures localKey
                // keeps the last candidate, which can still be a listed key.
                while (true)
                {
                    switch (Rval)
                    {
                        case 0:
                            localKey = control.UpKey;
                            break;
                        case 1:
                            localKey = control.DownKey;
                            break;
                        case 2:
                            localKey = control.PreKey;
                            break;
                        case 3:
                            localKey = control.NextKey;
                            break;
                        default:
                            break;

                    }

                    // A missing neighbour moves to the next direction without the membership scan.
                    if (KeyLocationEnum.None == localKey)
                    {
                        Rval++;
                        if (Rval >= 4)
                        {
                            Rval = 0;
                        }
                        iNotFindLocalCount++;
                        if (iNotFindLocalCount >= 4)
                        {
                            break;
                        }
                        continue;
                    }

                    // A linear search; keyList is a List, so the cost grows with its length on
                    // every step.
                    bool bFind = false;
                    for (int i = 0; i < keyList.Count; i++)
                    {
                        if (localKey == keyList[i])
                        {
                            bFind = true;
                            break;
                        }
                    }
                    if (!bFind)
                    {
                        break;
                    }

                    Rval++;
                    if (Rval >= 4)
                    {
                        Rval = 0;
                    }
                    iNotFindLocalCount++;
                    if (iNotFindLocalCount >= 4)
                    {
                        break;
                    }
                }
            }

            // This is reached when the final direction tried was a missing neighbour.
            if (KeyLocationEnum.None == localKey)
            {
                return;
            }

            // The hold step lasts iTime*800-2000, with a floor of 200. The fade fills the rest, so
            // the two steps always sum to iTime*800. For example, iTime 3 gives a hold of 400 and
            // a fade of 2000, while iTime 2 gives 200 and 1400.
            int iLastTime = 200;
            if (iTime * 800 - 2000 > 0)
            {
                iLastTime = iTime * 800 - 2000;
            }

            List<KeyLedSentence> sentenceList = new List<KeyLedSentence>();
            // The first step passes bBrightness for both brightness arguments and the second
            // passes bBrightness then 0. The pair reads as a hold followed by a fade to dark in
            // the same colour.
            KeyLedSentence keyLedSentence = new KeyLedSentence(1, iLastTime, bBrightness, bBrightness, clr);
            sentenceList.Add(keyLedSentence);
            keyLedSentence = new KeyLedSentence(2, iTime * 800 - iLastTime, bBrightness, 0, clr);
            sentenceList.Add(keyLedSentence);

            // The single-shot effects pass 1 here. KeyCapWave passes -1.
            KeyLedList keyLedList = new KeyLedList(sentenceList, 1);
            // Every effect in this file calls TranslateToOpSentence(4) on its template before the
            // template is copied or queued.
            keyLedList.TranslateToOpSentence(4);

            // Only one key is added, so each call lights exactly one snake segment.
            KeyLedOp<KeyLocationEnum> keyLedOp = new KeyLedOp<KeyLocationEnum>();
            keyLedOp.KeyCodeList.Add(localKey);
            keyLedOp.LedList = keyLedList;
            keyManage.AddLedOpSMode(keyLedOp);
        }

        /// <summary>
        /// 涟漪灯效
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void KeyCapRipple(KeyLocationEnum key, Color clr, byte bBrightness, int iTime)
        {
            if (KeyLocationEnum.None == key)
            {
                return;
            }

            // New ripples are dropped while keyManage reports more than 2000 queued LED entries.
            if (keyManage.GetKeyLedListCount() > 2000)
            {
                return;
            }

            Dictionary<KeyLocationEnum, KeyControl> keyCtlDic = keyboardView.GetKeyDictionary();

            // The indexer throws if key is absent from the dictionary, so the key must belong to
            // the current layout.
            int X = keyCtlDic[key].X;
            int Y = keyCtlDic[key].Y;

            // The number of rings is max(Y+1, columncount-Y), the larger of the two spans measured
            // from Y. For example, with columncount 20, Y=5 gives 15 rings and Y=15 gives 16.
            int iRowCount = Y + 1;
            if (AppData.KBConfigTab[AppData.CurKBIndex].columncount - Y > Y)
            {
                iRowCount = AppData.KBConfigTab[AppData.CurKBIndex].columncount - Y;
            }
            KeyLedOp<KeyLocationEnum>[] arrKeyLedOp = new KeyLedOp<KeyLocationEnum>[iRowCount];

            for (int i = 0; i < iRowCount; i++)
            {
                arrKeyLedOp[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> kvp in keyCtlDic)
            {
                if (kvp.Key == key)
                {
                    // The pressed key is ring 0, so it starts with no delay.
                    arrKeyLedOp[0].KeyCodeList.Add(key);
                    continue;
                }

                // The ring is the Chebyshev distance max(|dx|, |dy|), so rings are square. A key
                // at (4,1), measured from (2,5), has dx 2 and dy 4, so it goes to ring 4.
                int i = Math.Abs(kvp.Value.X - X);
                if (Math.Abs(kvp.Value.Y - Y) > i)
                {
                    i = Math.Abs(kvp.Value.Y - Y);
                }
                arrKeyLedOp[i].KeyCodeList.Add(kvp.Key);
            }


            List<KeyLedSentence> sentenceList = new List<KeyLedSentence>();
            // An iTime of 1 is raised to 2 for the step lengths only. iTime 1 gives a hold of 200
            // and a fade of 500, and iTime 3 gives 300 and 750. The ring delays below still use
            // the raw iTime.
            KeyLedSentence keyLedSentence = new KeyLedSentence((byte)1, 100 * (iTime == 1 ? 2 : iTime), bBrightness, bBrightness, clr);
            sentenceList.Add(keyLedSentence);
            keyLedSentence = new KeyLedSentence((byte)2, 250 * (iTime == 1 ? 2 : iTime), bBrightness, 0, clr);
            sentenceList.Add(keyLedSentence);
            KeyLedList keyLedList = new KeyLedList(sentenceList, 1);
            keyLedList.TranslateToOpSentence(4);

            for (int i = 0; i < iRowCount; i++)
            {
                // Each ring gets its own KeyLedList built from the template, so the rings do not
                // share one list object.
                KeyLedList keyLedListTmp = new KeyLedList(keyLedList);
                arrKeyLedOp[i].LedList = keyLedListTmp;
                // Ring i starts i*50*iTime after ring 0. With iTime 2, ring 3 waits 300.
                arrKeyLedOp[i].WaitTime = i * 50 * iTime;
            }

            // All rings are queued in one call, in ring order.
            keyManage.AddLedOpSModeRange(arrKeyLedOp);
        }

        /// <summary>
        /// 波浪灯效
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void KeyCapWave(Color clr, byte bBrightness, int iTime)
        {
            Dictionary<KeyLocationEnum, KeyControl> keyCtlDic = keyboardView.GetKeyDictionary();

            // There is one group per Y value, so Y must stay below columncount.
            KeyLedOp<KeyLocationEnum>[] arrKeyLedOp = new KeyLedOp<KeyLocationEnum>[AppData.KBConfigTab[AppData.CurKBIndex].columncount];

            for (int i = 0; i < arrKeyLedOp.Length; i++)
            {
                arrKeyLedOp[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> kvp in keyCtlDic)
            {
                // Keys are grouped only by Y, so every key in the same column flashes together.
                arrKeyLedOp[kvp.Value.Y].KeyCodeList.Add(kvp.Key);
            }


            List<KeyLedSentence> sentenceList = new List<KeyLedSentence>();
            KeyLedSentence keyLedSentence = new KeyLedSentence(1, 150 * iTime, bBrightness, bBrightness, clr);
            sentenceList.Add(keyLedSentence);
            keyLedSentence = new KeyLedSentence(2, 350 * iTime, bBrightness, 0, clr);
            sentenceList.Add(keyLedSentence);
            // A third step with brightness 0 and a null colour pads each group's cycle. With 20
            // columns and iTime 1, it lasts (20-10)*50 = 500.
            keyLedSentence = new KeyLedSentence((byte)0, (arrKeyLedOp.Length - 10) * 50 * iTime, (byte)0, (byte)0, null);
            sentenceList.Add(keyLedSentence);
            // This is the only template here that passes -1 instead of 1.
            KeyLedList keyLedList = new KeyLedList(sentenceList, -1);
            keyLedList.TranslateToOpSentence(4);

            for (int i = 0; i < arrKeyLedOp.Length; i++)
            {
                KeyLedList keyLedListTmp = new KeyLedList(keyLedList);
                arrKeyLedOp[i].LedList = keyLedListTmp;
                // Columns start 50*iTime apart, so the pulse sweeps across the keyboard in index
                // order.
                arrKeyLedOp[i].WaitTime = i * 50 * iTime;
            }

            keyManage.AddLedOpSModeRange(arrKeyLedOp);
        }

        /// <summary>
        /// 十字扩散灯效
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void KeyCapCross(KeyLocationEnum key, Color clr, byte bBrightness, int iTime)
        {
            if (KeyLocationEnum.None == key)
            {
                return;
            }

            Dictionary<KeyLocationEnum, KeyControl> keyCtlDic = keyboardView.GetKeyDictionary();

            int X = keyCtlDic[key].X;
            // The reference X moves one to the right for this key, so the vertical-line test below
            // compares against X+1.
            if (key == KeyLocationEnum.NumPadEnter)//小键盘回车比较特别啊
            {
                X++;
            }
            int Y = keyCtlDic[key].Y;

            // The ring count is computed as in KeyCapRipple. Each ring index here is a plain |dy|
            // or |dx| distance along one line.
            int iRowCount = Y + 1;
            if (AppData.KBConfigTab[AppData.CurKBIndex].columncount - Y > Y)
            {
                iRowCount = AppData.KBConfigTab[AppData.CurKBIndex].columncount - Y;
            }
            KeyLedOp<KeyLocationEnum>[] arrKeyLedOp = new KeyLedOp<KeyLocationEnum>[iRowCount];

            for (int i = 0; i < iRowCount; i++)
            {
                arrKeyLedOp[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> kvp in keyCtlDic)
            {
                if (kvp.Key == key)
                {
                    arrKeyLedOp[0].KeyCodeList.Add(key);
                    continue;
                }

                // A key matches when it sits at the same X or when its RowSpan covers X. A key at
                // X=3 with RowSpan 2 covers 3 and 4. Matching keys go to ring |dy|.
                if (kvp.Value.X == X || (kvp.Value.RowSpan > 1 && X >= kvp.Value.X && X <= kvp.Value.X + kvp.Value.RowSpan - 1))  //同行存在
                {
                    arrKeyLedOp[Math.Abs(kvp.Value.Y - Y)].KeyCodeList.Add(kvp.Key);
                    continue;
                }

                // This test runs only for keys that failed the X test. It uses ColumnSpan against
                // Y and places the key in ring |dx|. Keys on neither line stay dark.
                if (kvp.Value.Y == Y || (kvp.Value.ColumnSpan > 1 && Y >= kvp.Value.Y && Y <= kvp.Value.Y + kvp.Value.ColumnSpan - 1))  //同行存在
                {
                    arrKeyLedOp[Math.Abs(kvp.Value.X - X)].KeyCodeList.Add(kvp.Key);
                    continue;
                }
            }


            List<KeyLedSentence> sentenceList = new List<KeyLedSentence>();
            // Hold and fade have equal lengths of 150*iTime. iTime 2 gives 300 each.
            KeyLedSentence keyLedSentence = new KeyLedSentence(1, 150 * iTime, bBrightness, bBrightness, clr);
            sentenceList.Add(keyLedSentence);
            keyLedSentence = new KeyLedSentence(2, 150 * iTime, bBrightness, 0, clr);
            sentenceList.Add(keyLedSentence);
            KeyLedList keyLedList = new KeyLedList(sentenceList, 1);
            keyLedList.TranslateToOpSentence(4);

            for (int i = 0; i < iRowCount; i++)
            {
                KeyLedList keyLedListTmp = new KeyLedList(keyLedList);
                arrKeyLedOp[i].LedList = keyLedListTmp;
                arrKeyLedOp[i].WaitTime = i * 50 * iTime;
            }

            keyManage.AddLedOpSModeRange(arrKeyLedOp);
        }

        /// <summary>
        /// 扩散灯效
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void KeyCapDiffusion(KeyLocationEnum key, Color clr, byte bBrightness, int iTime)
        {
            if (KeyLocationEnum.None == key)
            {
                return;
            }

            Dictionary<KeyLocationEnum, KeyControl> keyCtlDic = keyboardView.GetKeyDictionary();

            int X = keyCtlDic[key].X;
            if (key == KeyLocationEnum.NumPadEnter)//小键盘回车比较特别啊
            {
                X++;
            }
            int Y = keyCtlDic[key].Y;

            int iRowCount = Y + 1;
            if (AppData.KBConfigTab[AppData.CurKBIndex].columncount - Y > Y)
            {
                iRowCount = AppData.KBConfigTab[AppData.CurKBIndex].columncount - Y;
            }
            KeyLedOp<KeyLocationEnum>[] arrKeyLedOp = new KeyLedOp<KeyLocationEnum>[iRowCount];

            for (int i = 0; i < iRowCount; i++)
            {
                arrKeyLedOp[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> kvp in keyCtlDic)
            {
                if (kvp.Key == key)
                {
                    arrKeyLedOp[0].KeyCodeList.Add(key);
                    continue;
                }

                // Only the X-line test is applied, so the pulse travels along the pressed key's X
                // line, ring by ring in |dy|. All other keys stay dark.
                if (kvp.Value.X == X || (kvp.Value.RowSpan > 1 && X >= kvp.Value.X && X <= kvp.Value.X + kvp.Value.RowSpan - 1))  //同行存在
                {
                    arrKeyLedOp[Math.Abs(kvp.Value.Y - Y)].KeyCodeList.Add(kvp.Key);
                    continue;
                }
            }


            List<KeyLedSentence> sentenceList = new List<KeyLedSentence>();
            // The timing is the same as in KeyCapCross: 150*iTime for the hold and the same for
            // the fade.
            KeyLedSentence keyLedSentence = new KeyLedSentence(1, 150 * iTime, bBrightness, bBrightness, clr);
            sentenceList.Add(keyLedSentence);
            keyLedSentence = new KeyLedSentence(2, 150 * iTime, bBrightness, 0, clr);
            sentenceList.Add(keyLedSentence);
            KeyLedList keyLedList = new KeyLedList(sentenceList, 1);
            keyLedList.TranslateToOpSentence(4);

            for (int i = 0; i < iRowCount; i++)
            {
                KeyLedList keyLedListTmp = new KeyLedList(keyLedList);
                arrKeyLedOp[i].LedList = keyLedListTmp;
                arrKeyLedOp[i].WaitTime = i * 50 * iTime;
            }

            keyManage.AddLedOpSModeRange(arrKeyLedOp);
        }

        /// <summary>
        /// 单点亮灯效
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void KeyCapReactive2(KeyLocationEnum key, Color clr, byte bBrightness, int iTime)
        {
            if (KeyLocationEnum.None == key)
            {
                return;
            }

            Dictionary<KeyLocationEnum, KeyControl> keyCtlDic = keyboardView.GetKeyDictionary();

            int X = keyCtlDic[key].X;
            if (key == KeyLocationEnum.NumPadEnter)//小键盘回车比较特别啊
            {
                X++;
            }
            int Y = keyCtlDic[key].Y;

            // The ring count is computed as in KeyCapRipple. Ring 1 also receives the neighbour
            // keys.
            int iRowCount = Y + 1; //最大行
            if (AppData.KBConfigTab[AppData.CurKBIndex].columncount - Y > Y)
            {
                iRowCount = AppData.KBConfigTab[AppData.CurKBIndex].columncount - Y;
            }
            KeyLedOp<KeyLocationEnum>[] arrKeyLedOp = new KeyLedOp<KeyLocationEnum>[iRowCount];

            for (int i = 0; i < iRowCount; i++)
            {
                arrKeyLedOp[i] = new KeyLedOp<KeyLocationEnum>();
            }

            foreach (KeyValuePair<KeyLocationEnum, KeyControl> kvp in keyCtlDic)
            {
                if (kvp.Key == key)
                {
                    arrKeyLedOp[0].KeyCodeList.Add(key);
                    continue;  //1个元素在第1行
                }

                // When NumPad3 is pressed, NumPad0 is forced into ring 1 regardless of its grid
                // distance.
                if (key == KeyLocationEnum.NumPad3 && kvp.Key == KeyLocationEnum.NumPad0)
                {
                    arrKeyLedOp[1].KeyCodeList.Add(kvp.Key);
                    continue;  //特殊处理
                }

                // The three clauses together select the eight cells around (X,Y): diagonals, left
                // and right, and above and below. This test runs before the line test, so these
                // cells always land in ring 1.
                if ((Math.Abs(kvp.Value.X - X) == 1 && Math.Abs(kvp.Value.Y - Y) == 1) || (Math.Abs(kvp.Value.X - X) == 1 && kvp.Value.Y == Y) || (Math.Abs(kvp.Value.Y - Y) == 1 && kvp.Value.X == X))
                {
                    arrKeyLedOp[1].KeyCodeList.Add(kvp.Key);
                    continue;  //周围8个元素在第2行
                }

                // Keys further out on the same X line, including those whose RowSpan covers X, go
                // to ring |dy|. Everything else stays dark.
                if (kvp.Value.X == X || (kvp.Value.RowSpan > 1 && X >= kvp.Value.X && X <= kvp.Value.X + kvp.Value.RowSpan - 1))  //同行存在
                {
                    arrKeyLedOp[Math.Abs(kvp.Value.Y - Y)].KeyCodeList.Add(kvp.Key);
                    continue;
                }
            }


            List<KeyLedSentence> sentenceList = new List<KeyLedSentence>();
            KeyLedSentence keyLedSentence = new KeyLedSentence(1, 150 * iTime, bBrightness, bBrightness, clr);
            sentenceList.Add(keyLedSentence);
            keyLedSentence = new KeyLedSentence(2, 150 * iTime, bBrightness, 0, clr);
            sentenceList.Add(keyLedSentence);
            KeyLedList keyLedList = new KeyLedList(sentenceList, 1);
            keyLedList.TranslateToOpSentence(4);

            for (int i = 0; i < iRowCount; i++)
            {
                KeyLedList keyLedListTmp = new KeyLedList(keyLedList);
                arrKeyLedOp[i].LedList = keyLedListTmp;
                arrKeyLedOp[i].WaitTime = i * 50 * iTime;
            }

            keyManage.AddLedOpSModeRange(arrKeyLedOp);
        }

        #endregion



        #region Setting
        /// <summary>
        /// 设置LED灯效
        /// </summary>
        /// <param name="fwLed">自定义灯效</param>
        /// <param name="key">按键位置</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void StopAndSetKeyCapMode(FWLed? fwLed, KeyLocationEnum key)
        {
            // The timer is stopped first so that the random and snake modes stop ticking. Only
            // those two cases restart it.
            timerBlink.Stop();

            // A speed of zero turns all LEDs off and skips the effects. Mode 全灭 passes this check
            // but reaches the same result in its own case.
            if (sldSpeed.Value <= 0 && cboKeyboardMode.SelectedIndex != (int)KeyLedModeEnum.全灭)
            {
                keyboardView.SetAllLedOff();
                return;
            }

            // The mode is the combo index cast to KeyLedModeEnum, so the combo items must stay in
            // enum order.
            KeyLedModeEnum iMode = (KeyLedModeEnum)cboKeyboardMode.SelectedIndex;
            switch (iMode)
            {
                case KeyLedModeEnum.全亮:
                    // Alpha scales with the slider: Value*255/Maximum. Value 2 of 10 gives 51.
                    keyboardView.SetAllLedOn(Color.FromArgb(sldSpeed.Value * 255 / sldSpeed.Maximum, 255, 0, 0));
                    break;

                case KeyLedModeEnum.全灭:
                    keyboardView.SetAllLedOff();
                    break;

                case KeyLedModeEnum.十字扩散:
                    // The shared arguments are brightness sldSpeed.Value*25, so 4 gives 100, and
                    // time Maximum-Value+1. The time is inverted, so Value 5 of 5 gives 1 (the
                    // shortest steps) and Value 1 gives 5.
                    KeyCapCross(key, Color.Red, (byte)(sldSpeed.Value * 25), sldStyle.Maximum - sldStyle.Value + 1);
                    break;
                case KeyLedModeEnum.单点亮:
                    KeyCapReactive(key, Color.Red, (byte)(sldSpeed.Value * 25), sldStyle.Maximum - sldStyle.Value + 1);
                    break;
                case KeyLedModeEnum.呼吸:
                    //强制改变互斥量
                    keyManage.ClearLedOpSMode();
                    // This is the only case here that clears the queued key ops before starting an
                    // effect.
                    KeyCapBreathing(Color.Red, (byte)(sldSpeed.Value * 25), sldStyle.Maximum - sldStyle.Value + 1);
                    break;
                case KeyLedModeEnum.左右扩散:
                    KeyCapDiffusion(key, Color.Red, (byte)(sldSpeed.Value * 25), sldStyle.Maximum - sldStyle.Value + 1);
                    break;
                case KeyLedModeEnum.涟漪:
                    KeyCapRipple(key, Color.Red, (byte)(sldSpeed.Value * 25), sldStyle.Maximum - sldStyle.Value + 1);
                    break;
                case KeyLedModeEnum.波浪:
                    KeyCapWave(Color.Red, (byte)(sldSpeed.Value * 25), sldStyle.Maximum - sldStyle.Value + 1);
                    break;
                case KeyLedModeEnum.左右扩散2:
                    KeyCapReactive2(key, Color.Red, (byte)(sldSpeed.Value * 25), sldStyle.Maximum - sldStyle.Value + 1);
                    break;

                case KeyLedModeEnum.随机点亮:
                    // keyLedMode is set only for the two timer-driven modes. Each tick is then
                    // handled outside this method.
                    keyLedMode = KeyLedModeEnum.随机点亮;
                    timerBlink.Interval = 1000;
                    timerBlink.Start();
                    break;
                case KeyLedModeEnum.贪吃蛇:
                    keyLedMode = KeyLedModeEnum.贪吃蛇;
                    int time = sldStyle.Maximum - sldStyle.Value + 1;
                    // The tick interval is time*100. Time 3 gives 300.
                    timerBlink.Interval = time * 100;
                    timerBlink.Start();
                    break;

                // This case is labelled with a KeyboardLightIndexEnum value cast to
                // KeyLedModeEnum, so it matches the combo index of that value.
                case (KeyLedModeEnum)KeyboardLightIndexEnum.自定义:
                    if (null == fwLed)
                    {
                        break;
                    }
                    FWLed fledcolors = fwLed.Value;
                    if (fledcolors.ledKey.Length > 0)
                    {
                        // Number, not ledKey.Length, bounds the loop, so Number must not exceed
                        // the array length.
                        for (int i = 0; i < fledcolors.Number; i++)
                        {
                            // Entries with scanCode zero or negative are empty slots and are
                            // skipped.
                            if (fledcolors.ledKey[i].scanCode <= 0)
                            {
                                continue;
                            }
                            Color clr;
                            if (fledcolors.ledKey[i].color == 0)
                            {
                                // A colour of 0 shows as transparent rather than black.
                                clr = Color.Transparent;
                            }
                            else
                            {
                                // The packed colour holds red in the low byte, green in the next
                                // byte and blue in the third. Alpha is byBrightness*255/100, so a
                                // brightness of 50 gives 127.
                                clr = Color.FromArgb((fledcolors.byBrightness * 255 / 100), ((int)(fledcolors.ledKey[i].color) & 0xFF), (((int)(fledcolors.ledKey[i].color) >> 8) & 0xFF), (((int)(fledcolors.ledKey[i].color) >> 16) & 0xFF));
                            }
                            // The scan code is used directly as a KeyLocationEnum value.
                            keyboardView.SetLedColor((KeyLocationEnum)fledcolors.ledKey[i].scanCode, clr);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置四周LED灯效
        /// </summary>
        /// <param name="keys">自定义灯效</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void StopAndSetAllCapMode(FWLedKey[] keys)
        {
            // Queued strip ops are cleared and every box is painted black before the mode is
            // applied, so each mode starts from dark.
            breatheManage.ClearLedOpSMode();

            Color clr;
            for (int i = 0; i < picAroundArray.Length; i++)
            {
                picAroundArray[i].BackColor = Color.Black;
            }

            // A speed of zero leaves the strip black for every mode except 灯带全灭, which reaches the
            // same state through its own case.
            if (cboMouseMode.SelectedIndex != (int)ArroundLedModeEnum.灯带全灭 && sldMouseSpeed.Value <= 0)
            {
                return;
            }

            ArroundLedModeEnum iMode = (ArroundLedModeEnum)cboMouseMode.SelectedIndex;
            switch (iMode)
            {
                case ArroundLedModeEnum.灯带彩虹呼吸变色:
                    AddColorBreathLedOp();
                    break;

                case ArroundLedModeEnum.灯带彩虹常亮变色:
                    AddSpectrumLedOp();
                    break;
                case ArroundLedModeEnum.灯带彩虹流动:
                    InitThreeLedMode();
                    break;

                case ArroundLedModeEnum.灯带单色呼吸:
                    AddBreathLedOp();
                    break;
                case ArroundLedModeEnum.灯带单色常亮:
                    Color pbColor;
                    if (sldMouseSpeed.Value == 0)
                    {
                        pbColor = Color.Black;
                    }
                    else
                    {
                        // The slider value indexes picAroundValue to get the alpha, combined with
                        // the RGB of aroundColor.
                        pbColor = Color.FromArgb(this.picAroundValue[sldMouseSpeed.Value], aroundColor.R, aroundColor.G, aroundColor.B);
                    }

                    for (int i = 0; i < picAroundArray.Length; i++)
                    {
                        picAroundArray[i].BackColor = pbColor;
                    }
                    break;
                case ArroundLedModeEnum.灯带单色流动:
                    AddWaveLedOp();
                    break;

                case ArroundLedModeEnum.自定义:
                    if (null == keys || 0 == keys.Length)
                    {
                        break;
                    }

                    for (int i = 0; i < keys.Length; i++)
                    {
                        // Only scan codes 1 to 36 are used. Each maps to box scanCode-1, so
                        // scanCode 1 paints picAroundArray[0].
                        if (keys[i].scanCode <= 0 || keys[i].scanCode > 36)
                        {
                            continue;
                        }
                        if (keys[i].color == 0)
                        {
                            clr = Color.Black;
                        }
                        else
                        {
                            // The byte order matches the key colours: red is low, then green, then
                            // blue. No brightness is applied, so the colour is fully opaque.
                            clr = Color.FromArgb(((int)(keys[i].color) & 0xFF), (((int)(keys[i].color) >> 8) & 0xFF), (((int)(keys[i].color) >> 16) & 0xFF));
                        }

                        picAroundArray[keys[i].scanCode - 1].BackColor = clr;
                    }
                    break;

                case ArroundLedModeEnum.灯带全灭:
                    break;

                default:
                    break;
            }
        }
        #endregion




        #region 事件
        /// <summary>
        /// 右键选择纯色的灯效设置颜色了
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ColorPicker_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (null == pb)
            {
                return;
            }

            // The selection check applies only in custom mode. Other modes pass the colour
            // straight to SetAroundLedSetting.
            if (cboMouseMode.Text == ArroundLedModeEnum.自定义.ToString())
            {
                //检测是否有允许换色的地方
                int i = 0;
                for (int j = 0; j < picAroundArray.Length; j++)
                {
                    // Only boxes whose Tag text equals ODpyUmPeb.线宽25 count as selected. They are
                    // repainted and counted in the same pass.
                    if (null != picAroundArray[j].Tag && picAroundArray[j].Tag.ToString() == ODpyUmPeb.线宽25)
                    {
                        picAroundArray[j].BackColor = pb.BackColor;
                        i++;
                    }
                }
                // With nothing selected, a translated message (strings 129 and 600) is shown and
                // the colour is not applied.
                if (i <= 0)
                {
                    AppData.CustomMessageBox.ShowDialog(ConfigNodeLib.GetConfigTranslateString(129), ConfigNodeLib.GetConfigTranslateString(600));
                    return;
                }
            }

            SetAroundLedSetting(pb.BackColor);
        }

        /// <summary>
        /// 右键选择无色的灯效设置颜色了
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ColorTransport_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (null == pb)
            {
                return;
            }

            // Unlike the picker, this handler checks the selection in every mode and paints the
            // selected boxes black.
            int i = 0;
            for (int j = 0; j < picAroundArray.Length; j++)
            {
                if (null != picAroundArray[j].Tag && picAroundArray[j].Tag.ToString() == ODpyUmPeb.线宽25)
                {
                    picAroundArray[j].BackColor = Color.Black;
                    i++;
                }
            }
            if (i <= 0)
            {
                AppData.CustomMessageBox.ShowDialog(ConfigNodeLib.GetConfigTranslateString(129), ConfigNodeLib.GetConfigTranslateString(600));
                return;
            }

            // Black is passed on as the strip colour once at least one box has been cleared.
            SetAroundLedSetting(Color.Black);
        }

        /// <summary>
        /// 左键选择色块设置颜色了
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ColorPanel_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (null == pb)
            {
                return;
            }

            if (cboMouseMode.Text == ArroundLedModeEnum.自定义.ToString())
            {
                //检测是否有允许换色的地方
                int i = 0;
                // In custom mode the selected boxes are only counted here. They are painted after
                // the dialog returns OK.
                for (int j = 0; j < picAroundArray.Length; j++)
                {
                    if (null != picAroundArray[j].Tag && picAroundArray[j].Tag.ToString() == ODpyUmPeb.线宽25)
                    {
                        i++;
                    }
                }
                if (i <= 0)
                {
                    AppData.CustomMessageBox.ShowDialog(ConfigNodeLib.GetConfigTranslateString(129), ConfigNodeLib.GetConfigTranslateString(600));
                    return;
                }
            }

            ColorPicker dlgColor = new ColorPicker();
            // The dialog starts from the box's current colour only when the box has no image.
            // Otherwise it keeps its own default selection.
            if (pb.Image == null)
            {
                dlgColor.SelColor = pb.BackColor;
            }

            if (DialogResult.OK == dlgColor.ShowDialog("", "", MessageBoxButtons.OKCancel))
            {
                // The image is cleared so that the chosen BackColor shows. The ARGB value is
                // stored as a decimal string under the box's Name in LedConfigFile.
                pb.Image = null;
                pb.BackColor = dlgColor.SelColor;
                AppData.LedConfigFile.SetTagValue(pb.Name, pb.BackColor.ToArgb().ToString());

                // The tagged boxes are repainted in any mode here, then the colour is applied.
                // Cancel leaves everything unchanged.
                for (int i = 0; i < picAroundArray.Length; i++)
                {
                    if (null != picAroundArray[i].Tag && picAroundArray[i].Tag.ToString() == ODpyUmPeb.线宽25)
                    {
                        picAroundArray[i].BackColor = pb.BackColor;
                    }
                }
                SetAroundLedSetting(pb.BackColor);
            }

        }

        #endregion
    }
}
