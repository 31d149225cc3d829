/*
 * Plays one translated lighting list for a set of keys on its own thread, raising an event for
 * each colored step and a final black event when looping ends. StartThread creates the thread that
 * runs KeyLedPlayThread. HandleOver turns true when playback finishes or cannot start, and
 * KeyLedThreadManage uses it to drop finished ops. TickCount and WaitTime let the manager delay
 * the start.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;

namespace DeviceManage
{
    public class KeyLedOp<T> : IDisposable
    {
        public List<T> KeyCodeList
        {
            get { return this._keycode; }
            set { this._keycode = value; }
        }

        /// <summary>
        /// Surround light indexes, used by the single-mode loop when KeyCodeList is empty.
        /// </summary>
        public List<Int32> ArroundIndex
        {
            get { return this._arroundindex; }
            set { this._arroundindex = value; }
        }

        public KeyLedList LedList
        {
            get { return this._ledlist; }
            set { this._ledlist = value; }
        }

        public Boolean HandleOver
        {
            get { return this._handleOver; }
            set { this._handleOver = value; }
        }

        /// <summary>
        /// Environment.TickCount value from which the multi-mode scheduler measures WaitTime; also
        /// copied into each event.
        /// </summary>
        public Int32 TickCount
        {
            get { return this._tickcount; }
            set { this._tickcount = value; }
        }

        /// <summary>
        /// Delay in ms before playback; the multi-mode scheduler compares it with elapsed ticks,
        /// the single-mode loop counts it down.
        /// </summary>
        public Int32 WaitTime
        {
            get { return this._waittime; }
            set { this._waittime = value; }
        }

        /// <summary>
        /// Null until StartThread and again after EndThread; the scheduler starts an op only while
        /// this is null.
        /// </summary>
        public Thread ThreadObject
        {
            get
            {
                return this.m_thread;
            }
        }

        #region Private Members 

        private List<T> _keycode = new List<T>();
        private List<Int32> _arroundindex = new List<int>();
        private KeyLedList _ledlist = new KeyLedList();
        private Boolean _handleOver;
        private Int32 _tickcount;
        private Int32 _waittime;
        private Boolean _disposed;

        private Thread m_thread;
        #endregion

        public KeyLedOp()
        { }

        public KeyLedOp(List<T> kl, KeyLedList ledlist)
        {
            this._keycode = kl;
            this._ledlist = ledlist;
        }

        public event MessageEventHandler KeyColorChangeSend;
        private void OnKeyColorChangeSend(Object sender, ref KeyBoardColorMessageEventArgs<T> e)
        {
            if (KeyColorChangeSend != null)
            {
                KeyColorChangeSend.Invoke(sender, ref e);
            }
        }

        public delegate void MessageEventHandler(Object sender, ref KeyBoardColorMessageEventArgs<T> e);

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
                    this._keycode.Clear();
                    // Also clears the lists of the KeyLedList, which may be shared with the
                    // caller.
                    this._ledlist.Dispose();
                }
                this._disposed = true;
            }
        }
        #endregion

        public void KeyLedPlayThread()
        {
            // Nothing to play: marked done at once, without any event, not even the final black
            // one.
            if (this._keycode == null || this._keycode.Count <= 0 ||
                this._ledlist.ledoplist == null || this._ledlist.ledoplist.Count <= 0 ||
                this._ledlist.looptimes == 0)
            {
                this._handleOver = true;
                return;
            }

            try
            {
                // One args object is reused for every event and passed by ref, so a handler that
                // replaces it changes what the rest of the loop fills in.
                KeyBoardColorMessageEventArgs<T> kcme = new KeyBoardColorMessageEventArgs<T>();
                kcme.KeyCodeList = _keycode;
                // Needs m_thread to be set, so this runs through StartThread; if it is null the
                // exception is caught below and the op is only marked done.
                kcme.ThreadId = m_thread.ManagedThreadId;
                kcme.TickCount = this._tickcount;
                // Reads looptimes from the list on each pass; a negative count never reaches zero
                // and plays until the thread is ended.
                while (this.LedList.looptimes != 0)
                {
                    foreach (KeyLedOpSentence sentence in this._ledlist.ledoplist)
                    {
                        // Colorless (dark) steps raise no event but still wait.
                        if (sentence.color != null)
                        {
                            kcme.KeyColor = sentence.color.Value;
                            kcme.Brightness = sentence.brightness;
                            OnKeyColorChangeSend(this, ref kcme);
                        }
                        Thread.Sleep(sentence.time);
                    }
                    if (this.LedList.looptimes > 0)
                    {
                        this.LedList.looptimes--;
                    }
                }
                // After the last loop one event with LastStep set turns the keys black.
                kcme.LastStep = true;
                kcme.KeyColor = Color.Black;
                kcme.Brightness = 0;
                OnKeyColorChangeSend(this, ref kcme);
            }
            catch (Exception)
            { }
            // Reached after normal completion and after a caught exception alike.
            this._handleOver = true;
        }

        #region Ground
        public void StartThread()
        {
            m_thread = new Thread(
                    new ThreadStart(this.KeyLedPlayThread));
            m_thread.Start();
        }

        /// <summary>
        /// Aborts the thread and clears the field so StartThread can create a new one; errors from
        /// the abort are ignored.
        /// </summary>
        public void EndThread()
        {
            try
            {
                if (m_thread != null)
                {
                    m_thread.Abort();
                    m_thread = null;
                }
            }
            catch
            { }
        }
        #endregion
    }
}
