/*
 * Plays KeyLedOp lighting lists in two ways. In multi mode, ops added with AddLedOp each get their
 * own playback thread, started by a 20 ms scheduler loop once their delay has passed and disposed
 * once HandleOver is set. In single mode, ops added with AddLedOpSMode never start threads; one 10
 * ms loop advances them all by elapsed time, merges the current colors per key with newer ops
 * taking precedence, and raises KeyColorChangeSend for keys and ArroundColorChangeSend for
 * surround lights after releasing the lock. All list access goes through _lock. Each Start method
 * creates its thread only when none is stored, and the matching End method clears it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;

namespace DeviceManage
{
    public class KeyLedThreadManage<T>
    {
        /// 信道管理线程
        /// <summary>
        /// 单模式符合信道灯光变化
        /// 多模式符合信道灯光变化
        /// 剩余模式信道灯光变化
        /// </summary>
        public event KeyColorChangeEventHandler KeyColorChangeSend;

        /// <summary>
        /// Receives the same dictionary every tick, cleared at the start of the next one, so a
        /// handler needing the data later must copy it.
        /// </summary>
        private void OnKeyColorChangeSend(Object sender, ref Dictionary<T, Color> e)
        {
            if (KeyColorChangeSend != null)
            {
                KeyColorChangeSend.Invoke(sender, ref e);
            }
        }

        /// 外围灯指令发送信道
        public event ArroundColorChangeEventHandler ArroundColorChangeSend;

        private void OnArroundColorChangeSend(Object sender, ref List<KeyBoardColorMessageEventArgs<T>> e)
        {
            if (ArroundColorChangeSend != null)
            {
                ArroundColorChangeSend(sender, ref e);
            }
        }

        #region Private Members 
        /// <summary>
        /// Multi-mode ops, each played on its own thread.
        /// </summary>
        private List<KeyLedOp<T>> ListLedOp = new List<KeyLedOp<T>>();
        /// <summary>
        /// Single-mode ops in the order added; later entries win when colors are merged.
        /// </summary>
        private List<KeyLedOp<T>> ListLedOpSMode = new List<KeyLedOp<T>>();
        private Thread _multithread;
        private Thread _singlethread;
        private object _lock = new object();
        private Boolean _disposed;
        /// <summary>
        /// Multi-mode ops that had a thread and were not finished at the last ClearOverLed; reset
        /// and recounted on each call.
        /// </summary>
        private Int32 _runningthreadcount;
        #endregion

        /// <summary>
        /// Counts the single-mode list.
        /// </summary>
        public Int32 GetKeyLedListCount()
        {
            lock (this._lock)
            {
                return ListLedOpSMode.Count;
            }
        }

        public Int32 GetRunningCount()
        {
            lock (this._lock)
            {
                return this._runningthreadcount;
            }
        }

        public delegate void ArroundColorChangeEventHandler(Object sender, ref List<KeyBoardColorMessageEventArgs<T>> e);
        /// <summary>
        /// 代理方法
        /// </summary>
        public delegate void KeyColorChangeEventHandler(Object sender, ref Dictionary<T, Color> e);

        /// <summary>
        /// Ends each op's thread and disposes it, which also clears its KeyLedList, then empties
        /// the list.
        /// </summary>
        public void ClearLedOp()
        {
            lock (this._lock)
            {
                if (ListLedOp != null && ListLedOp.Count > 0)
                {
                    foreach (KeyLedOp<T> op in ListLedOp)
                    {
                        op.EndThread();
                        op.Dispose();
                    }
                    ListLedOp.Clear();
                }
            }
        }

        public void ClearOverLed()
        {
            lock (this._lock)
            {
                this._runningthreadcount = 0;
                if (ListLedOp != null && ListLedOp.Count > 0)
                {
                    // Walks backwards so RemoveAt does not shift entries still to be visited.
                    Int32 index = ListLedOp.Count - 1;
                    for (Int32 i = index; i >= 0; i--)
                    {
                        // Finished ops are disposed and removed; ops not yet started are kept but
                        // not counted as running.
                        if (ListLedOp[i].HandleOver)
                        {
                            ListLedOp[i].Dispose();
                            ListLedOp.RemoveAt(i);
                        }
                        else if (ListLedOp[i].ThreadObject != null)
                        {
                            this._runningthreadcount++;
                        }
                    }
                }
            }
        }

        public void AddLedOp(KeyLedOp<T> ledop)
        {
            lock (this._lock)
            {
                ListLedOp.Add(ledop);
            }
        }

        public void AddLedOpRange(KeyLedOp<T>[] szLedOp)
        {
            lock (this._lock)
            {
                ListLedOp.AddRange(szLedOp);
            }
        }

        public void AddLedOpSMode(KeyLedOp<T> LedOp)
        {
            lock (this._lock)
            {
                ListLedOpSMode.Add(LedOp);
            }
        }

        public void AddLedOpSModeRange(KeyLedOp<T>[] szLedOp)
        {
            lock (this._lock)
            {
                ListLedOpSMode.AddRange(szLedOp);
            }
        }

        public void ClearLedOpSMode()
        {
            lock (this._lock)
            {
                if (ListLedOpSMode != null && ListLedOpSMode.Count > 0)
                {
                    foreach (KeyLedOp<T> op in ListLedOpSMode)
                    {
                        op.EndThread();
                        op.Dispose();
                    }
                    ListLedOpSMode.Clear();
                }
            }
        }

        /// <summary>
        /// Removes the entry without ending its thread or disposing it.
        /// </summary>
        public void RemoveLedOp(Int32 iIndex)
        {
            lock (this._lock)
            {
                if (iIndex >= 0 && ListLedOp.Count > iIndex)
                {
                    ListLedOp.RemoveAt(iIndex);
                }
            }
        }

        /// <summary>
        /// Null for an index out of range, which the scheduler uses as its end of list.
        /// </summary>
        public KeyLedOp<T> GetLedOp(Int32 iIndex)
        {
            lock (this._lock)
            {
                if (iIndex >= 0 && ListLedOp.Count > iIndex)
                {
                    return ListLedOp[iIndex];
                }
                return null;
            }
        }

        /// <summary>
        /// Key list of the most recently added single-mode op, or null when there is none.
        /// </summary>
        public List<T> GetLastLedOpSMode()
        {
            lock (this._lock)
            {
                if (ListLedOpSMode != null && ListLedOpSMode.Count > 0)
                {
                    return ListLedOpSMode[ListLedOpSMode.Count - 1].KeyCodeList;
                }
                return null;
            }
        }

        /// <summary>
        /// Concatenates into a new list; a key in several ops appears several times.
        /// </summary>
        public List<T> GetAllKeyList()
        {
            List<T> lresult = new List<T>();
            lock (this._lock)
            {
                if (ListLedOpSMode != null && ListLedOpSMode.Count > 0)
                {
                    for (Int32 i = 0; i < ListLedOpSMode.Count; i++)
                    {
                        lresult.AddRange(ListLedOpSMode[i].KeyCodeList.ToArray());
                    }
                }
            }
            return lresult;
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Threads are ended first; the End methods clear their list only when a thread was stored,
        /// so the Clear calls cover the other case.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    EndSingleModeThread();
                    EndMultiModeThread();
                    ClearLedOp();
                    ClearLedOpSMode();
                }
                this._disposed = true;
            }
        }
        #endregion

        #region Multi Thread
        public void StartMultiModeThread()
        {
            if (_multithread == null)
            {
                _multithread = new Thread(
                        new ThreadStart(this.KeyLedMultiThread));
                _multithread.Start();
            }
        }

        /// <summary>
        /// Besides aborting the scheduler, ends and disposes all multi-mode ops.
        /// </summary>
        public void EndMultiModeThread()
        {
            try
            {
                if (_multithread != null)
                {
                    _multithread.Abort();
                    _multithread = null;
                    ClearLedOp();
                }
            }
            catch
            { }
        }
        #endregion

        #region Single Thread
        public void StartSingleModeThread()
        {
            if (_singlethread == null)
            {
                _singlethread = new Thread(
                        new ThreadStart(this.KeyLedSingleThread));
                _singlethread.Start();
            }
        }

        /// <summary>
        /// Aborts the loop and drops all single-mode ops.
        /// </summary>
        public void EndSingleModeThread()
        {
            try
            {
                if (_singlethread != null)
                {
                    _singlethread.Abort();
                    _singlethread = null;
                    ClearLedOpSMode();
                }
            }
            catch
            { }
        }
        #endregion

        #region Threads

        /// <summary>
        /// Every 20 ms removes finished ops, then starts each op that has no thread and whose delay
        /// has passed.
        /// </summary>
        private void KeyLedMultiThread()
        {
            try
            {
                Int32 tmpsteptime = 20;//每次降频的时间
                Int32 i;
                while (true)
                {
                    ClearOverLed();
                    i = 0;
                    while (true)
                    {
                        // GetLedOp locks per call, so the list can change between indexes; a null
                        // result ends the pass.
                        KeyLedOp<T> op = GetLedOp(i);
                        // Incremented before the checks so continue moves on to the next op.
                        i++;
                        if (op == null) break;
                        if (op.WaitTime > 0)
                        {
                            // E.g. TickCount 5000 with WaitTime 300 keeps waiting until
                            // Environment.TickCount reaches 5300.
                            if ((Environment.TickCount - op.TickCount) < op.WaitTime)
                            {
                                continue;
                            }
                        }
                        if (op.ThreadObject == null)
                        {
                            op.StartThread();
                            // Zeroed so the delay is not checked again; the non-null ThreadObject
                            // already keeps the op from restarting.
                            op.WaitTime = 0;
                        }
                    }

                    Thread.Sleep(tmpsteptime);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Each pass advances every op by keyledstep ms, collects the colors to show and raises at
        /// most one key event and one surround event.
        /// </summary>
        private void KeyLedSingleThread()
        {
            try
            {
                Int32 tmpsteptime = 10;//每次降频的时间
                // Milliseconds applied this pass; 0 on the first pass, so each op first shows its
                // current step without advancing.
                Int32 keyledstep = 0;
                Int32 ticktime;
                Int32 listcount;
                List<KeyBoardColorMessageEventArgs<T>> arroundcolorlist = new List<KeyBoardColorMessageEventArgs<T>>();
                Dictionary<T, Color> cmdlist = new Dictionary<T, Color>();
                while (true)
                {
                    arroundcolorlist.Clear();
                    cmdlist.Clear();
                    ticktime = Environment.TickCount;
                    lock (this._lock)
                    {
                        // Newest op first: RemoveAt(i) leaves unvisited lower indexes in place,
                        // and newer ops get the first chance to set each key.
                        for (Int32 i = (ListLedOpSMode.Count - 1); i >= 0; i--)
                        {
                            KeyLedList op = ListLedOpSMode[i].LedList;
                            // Ops with a zero count are skipped and stay in the list; only ops
                            // that count down to zero here are removed.
                            if (op.looptimes == 0) continue;

                            // E.g. WaitTime 25 with 10 ms steps becomes 15, then 5; on the third
                            // pass 5 - 10 is not positive, so it is zeroed and the op plays in
                            // that pass.
                            if (ListLedOpSMode[i].WaitTime > 0 && (ListLedOpSMode[i].WaitTime - keyledstep) > 0)
                            {
                                ListLedOpSMode[i].WaitTime = ListLedOpSMode[i].WaitTime - keyledstep;
                                continue;
                            }
                            ListLedOpSMode[i].WaitTime = 0;

                            // ledoplist must hold at least one step, since currentstep indexes it
                            // directly.
                            op.steptimes += keyledstep;
                            // Moves past each step whose time the accumulated ms exceed, keeping
                            // the excess; e.g. steps of 28 and 25 ms with 10 ms passes stay on
                            // step 0 until steptimes is 30, then step 1 starts with 2 ms spent.
                            while (true)
                            {
                                if (op.steptimes <= op.ledoplist[op.currentstep].time)
                                {
                                    break;
                                }
                                else
                                {
                                    op.steptimes -= op.ledoplist[op.currentstep].time;
                                    op.currentstep++;
                                    // Wrapping to step 0 completes a loop; the count drops only
                                    // while positive, so negative counts keep looping.
                                    if (op.currentstep >= op.ledoplist.Count)
                                    {
                                        op.currentstep = 0;
                                        if (op.looptimes > 0)
                                        {
                                            op.looptimes--;
                                            if (op.looptimes == 0) break;
                                        }
                                    }
                                }
                            }

                            // A finished op blacks out its keys unless a newer op already set
                            // them, sends a black surround message, and is removed.
                            if (op.looptimes == 0)
                            {
                                if (ListLedOpSMode[i].KeyCodeList != null && ListLedOpSMode[i].KeyCodeList.Count > 0)
                                {
                                    foreach (T tkc in ListLedOpSMode[i].KeyCodeList)
                                    {
                                        if (!cmdlist.ContainsKey(tkc))
                                        {
                                            cmdlist.Add(tkc, Color.Black);
                                        }
                                    }
                                }
                                else if (ListLedOpSMode[i].ArroundIndex != null && ListLedOpSMode[i].ArroundIndex.Count > 0)
                                {
                                    KeyBoardColorMessageEventArgs<T> arrounddata = new KeyBoardColorMessageEventArgs<T>();
                                    arrounddata.ArroundIndexList = ListLedOpSMode[i].ArroundIndex;
                                    arrounddata.KeyColor = Color.Black;
                                    arrounddata.Brightness = 0;
                                    arroundcolorlist.Add(arrounddata);
                                }

                                ListLedOpSMode.RemoveAt(i);
                                continue;
                            }

                            // A colorless step leaves its keys to older ops.
                            if (op.ledoplist[op.currentstep].color != null)
                            {
                                // Keys take precedence; surround indexes are used only when the op
                                // has no keys.
                                if (ListLedOpSMode[i].KeyCodeList != null && ListLedOpSMode[i].KeyCodeList.Count > 0)
                                {
                                    foreach (T tkc in ListLedOpSMode[i].KeyCodeList)
                                    {
                                        // The first, newest op to reach a key sets it; an older op
                                        // may only replace an entry equal to Color.Black, such as
                                        // one written for a finished op.
                                        if (!cmdlist.ContainsKey(tkc))
                                        {
                                            cmdlist.Add(tkc, op.ledoplist[op.currentstep].color.Value);
                                        }
                                        else if (cmdlist[tkc] == Color.Black)
                                        {
                                            cmdlist[tkc] = op.ledoplist[op.currentstep].color.Value;
                                        }
                                    }
                                }
                                else if (ListLedOpSMode[i].ArroundIndex != null && ListLedOpSMode[i].ArroundIndex.Count > 0)
                                {
                                    KeyBoardColorMessageEventArgs<T> arrounddata = new KeyBoardColorMessageEventArgs<T>();
                                    arrounddata.ArroundIndexList = ListLedOpSMode[i].ArroundIndex;
                                    arrounddata.KeyColor = op.ledoplist[op.currentstep].color.Value;
                                    arrounddata.Brightness = op.ledoplist[op.currentstep].brightness;
                                    arroundcolorlist.Add(arrounddata);
                                }
                            }
                        }
                        // Read under the lock to choose how the next step is measured.
                        listcount = ListLedOpSMode.Count;
                    }

                    if (cmdlist.Count > 0)
                    {
                        OnKeyColorChangeSend(this, ref cmdlist);
                    }
                    if (arroundcolorlist.Count > 0)
                    {
                        OnArroundColorChangeSend(this, ref arroundcolorlist);
                    }

                    Thread.Sleep(tmpsteptime);
                    // With more than 10 ops the real elapsed time, work plus sleep, is used;
                    // otherwise the 10 ms sleep is assumed. E.g. 12 ops and 4 ms of work give a
                    // step near 14.
                    if (listcount > 10)
                    {
                        keyledstep = Environment.TickCount - ticktime;
                    }
                    else
                    {
                        keyledstep = tmpsteptime;
                    }
                }
            }
            catch (Exception)
            { }
        }
        #endregion
    }

}
