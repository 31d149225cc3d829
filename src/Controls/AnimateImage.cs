using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;

namespace DeviceManage
{
    /// <summary>
    /// 动图播放：Play 从第一帧开始按各帧的延时翻帧，Image 为当前帧（翻帧时锁住 Image），每翻一帧发 FrameChanged；Reset 停下并回到第一帧
    /// </summary>
    public class AnimateImage : IDisposable
    {
        private const int PropertyTagFrameDelay = 0x5100;

        private readonly Image _image;
        private readonly int _frameCount;
        private readonly int[] _delays;
        private readonly object _sync = new object();
        private Timer _timer;
        private int _frame;

        public event EventHandler FrameChanged;

        public AnimateImage(Image image)
        {
            _image = image;
            _frameCount = image.FrameDimensionsList.Length > 0 ? image.GetFrameCount(FrameDimension.Time) : 1;
            _delays = new int[_frameCount];
            byte[] raw = null;
            try
            {
                raw = image.GetPropertyItem(PropertyTagFrameDelay).Value;
            }
            catch (Exception)
            {
            }
            for (int i = 0; i < _frameCount; i++)
            {
                // GIF 的帧延时以 1/100 秒计，没有或为 0 时按 100 毫秒
                int delay = raw != null && raw.Length >= (i + 1) * 4 ? BitConverter.ToInt32(raw, i * 4) * 10 : 0;
                _delays[i] = delay > 0 ? delay : 100;
            }
        }

        public Image Image
        {
            get { return _image; }
        }

        public bool AnimateRunning { get; private set; }

        public void Play()
        {
            lock (_sync)
            {
                Stop();
                SelectFrame(0);
                AnimateRunning = true;
                if (_frameCount > 1)
                {
                    _timer = new Timer(OnTick, null, Timeout.Infinite, Timeout.Infinite);
                    _timer.Change(_delays[0], Timeout.Infinite);
                }
            }
            OnFrameChanged();
        }

        public void Reset()
        {
            lock (_sync)
            {
                Stop();
                SelectFrame(0);
                AnimateRunning = false;
            }
            OnFrameChanged();
        }

        public void Dispose()
        {
            lock (_sync)
            {
                Stop();
                AnimateRunning = false;
            }
        }

        private void Stop()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        private void SelectFrame(int frame)
        {
            lock (_image)
            {
                _frame = frame;
                if (_frameCount > 1)
                {
                    _image.SelectActiveFrame(FrameDimension.Time, frame);
                }
            }
        }

        private void OnTick(object state)
        {
            lock (_sync)
            {
                // 已停下（或换了新计时器）时不再翻帧
                if (_timer == null || !AnimateRunning)
                {
                    return;
                }
                int next = (_frame + 1) % _frameCount;
                SelectFrame(next);
                _timer.Change(_delays[next], Timeout.Infinite);
            }
            OnFrameChanged();
        }

        private void OnFrameChanged()
        {
            EventHandler handler = FrameChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
