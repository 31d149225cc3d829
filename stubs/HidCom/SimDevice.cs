// Part of the stand-in for HID_COM.HidCom: the base of every simulated HID device behind it.
// A device model is one subclass: it registers its models in the static constructor below and
// answers the frames written to it (OnFrame) from a state it keeps; the base class does the
// framing both ways, the plugged-in setting and a one-second clock (OnSecond) for pushed data.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace HID_COM
{
    public abstract class SimDevice
    {
        /// <summary>
        /// Names the plugged devices, separated by commas or spaces (for example "TSG660,TSG301").
        /// Unset: every model registered as plugged by default. Empty or "none": nothing plugged.
        /// It is read on every poll, so changing it unplugs or plugs devices while running.
        /// </summary>
        public const string DevicesVariable = "DM_HID_DEVICES";

        private sealed class Model
        {
            public string Name;
            public ushort Vid;
            public ushort Pid;
            public bool ByDefault;
            public Func<SimDevice> Create;
            public SimDevice Instance;
        }

        private static readonly List<Model> Models = new List<Model>();
        private static readonly object CatalogueLock = new object();

        static SimDevice()
        {
            // Each device class adds its models here.
            SimMouse.AddModels();
            SimPcFan.AddModels();
            SimTkm300.AddModels();
        }

        /// <summary>
        /// Registers a model; its device object is made once, on first use, and keeps its state for
        /// the life of the process, like the settings a real device keeps in flash.
        /// </summary>
        protected static void AddModel(string name, ushort vid, ushort pid, bool byDefault, Func<SimDevice> create)
        {
            Models.Add(new Model { Name = name, Vid = vid, Pid = pid, ByDefault = byDefault, Create = create });
        }

        private static bool Selected(Model model)
        {
            string setting = Environment.GetEnvironmentVariable(DevicesVariable);
            if (setting == null)
            {
                return model.ByDefault;
            }
            return setting.Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(n => string.Equals(n, model.Name, StringComparison.OrdinalIgnoreCase));
        }

        public static List<SimDevice> Plugged()
        {
            lock (CatalogueLock)
            {
                List<SimDevice> plugged = new List<SimDevice>();
                foreach (Model model in Models.Where(Selected))
                {
                    if (model.Instance == null)
                    {
                        model.Instance = model.Create();
                        model.Instance._model = model;
                    }
                    plugged.Add(model.Instance);
                }
                return plugged;
            }
        }

        public static SimDevice Find(ushort vid, ushort pid)
        {
            return Plugged().FirstOrDefault(d => d.Vid == vid && d.Pid == pid);
        }

        private Model _model;
        private bool _wasPlugged = true;
        private readonly object _lock = new object();
        private readonly List<byte> _received = new List<byte>();
        private readonly Queue<byte> _sending = new Queue<byte>();
        private readonly Stopwatch _clock = new Stopwatch();
        private long _secondsDone;
        private int _openCount;

        public string Name { get { return _model.Name; } }
        public ushort Vid { get { return _model.Vid; } }
        public ushort Pid { get { return _model.Pid; } }
        public string SerialNumber { get { return string.Format("{0:X4}{1:X4}0001", Vid, Pid); } }

        public string DevicePath
        {
            get { return string.Format(@"\\?\hid#vid_{0:x4}&pid_{1:x4}#7&{2}&0&0000#{{4d1e55b2-f16f-11cf-88cb-001111000030}}", Vid, Pid, SerialNumber.ToLowerInvariant()); }
        }

        /// <summary>
        /// Whether the setting still names this device. Pulling it out drops what was in transit
        /// and lets the model forget its volatile state (OnUnplugged).
        /// </summary>
        public bool IsPlugged
        {
            get
            {
                bool plugged = Selected(_model);
                lock (_lock)
                {
                    if (_wasPlugged && !plugged)
                    {
                        _received.Clear();
                        _sending.Clear();
                        _openCount = 0;
                        _clock.Reset();
                        OnUnplugged();
                    }
                    _wasPlugged = plugged;
                }
                return plugged;
            }
        }

        internal void Open()
        {
            lock (_lock)
            {
                _openCount++;
                if (!_clock.IsRunning)
                {
                    _clock.Restart();
                    _secondsDone = 0;
                }
            }
        }

        internal void Close()
        {
            lock (_lock)
            {
                if (_openCount > 0)
                {
                    _openCount--;
                }
                if (_openCount == 0)
                {
                    _received.Clear();
                    _sending.Clear();
                    _clock.Reset();
                }
            }
        }

        /// <summary>
        /// Bytes from the host: every whole frame among them is handed to OnFrame. A byte that
        /// cannot start a valid frame is dropped and the search goes on from the next one.
        /// </summary>
        internal void Write(byte[] buffer, int offset, int count)
        {
            lock (_lock)
            {
                for (int i = 0; i < count; i++)
                {
                    _received.Add(buffer[offset + i]);
                }
                while (true)
                {
                    int start = _received.IndexOf(0xAA);
                    if (start < 0)
                    {
                        _received.Clear();
                        return;
                    }
                    _received.RemoveRange(0, start);
                    if (_received.Count < 3)
                    {
                        return;
                    }
                    int len = _received[1];
                    if (len < 1 || len > 240 || (byte)(0xAA + len) != _received[2])
                    {
                        _received.RemoveAt(0);
                        continue;
                    }
                    int total = len + 5;
                    if (_received.Count < total)
                    {
                        return;
                    }
                    byte xor = 0;
                    for (int i = 0; i < total - 2; i++)
                    {
                        xor ^= _received[i];
                    }
                    if (xor != _received[total - 2] || _received[total - 1] != 0x55)
                    {
                        _received.RemoveAt(0);
                        continue;
                    }
                    byte command = _received[3];
                    byte[] para = _received.GetRange(4, len - 1).ToArray();
                    _received.RemoveRange(0, total);
                    OnFrame(command, para);
                }
            }
        }

        /// <summary>
        /// Bytes to the host, after running the clock up to now (at most 5 missed seconds).
        /// </summary>
        internal int Read(byte[] buffer, int offset, int count)
        {
            lock (_lock)
            {
                long due = _clock.ElapsedMilliseconds / 1000;
                _secondsDone = Math.Max(_secondsDone, due - 5);
                while (_secondsDone < due)
                {
                    _secondsDone++;
                    OnSecond();
                }
                int n = Math.Min(count, _sending.Count);
                for (int i = 0; i < n; i++)
                {
                    buffer[offset + i] = _sending.Dequeue();
                }
                return n;
            }
        }

        /// <summary>
        /// Queues the frame AA LEN HCHK CMD para XOR 55 for the host.
        /// </summary>
        protected void Send(byte command, params byte[] para)
        {
            int len = para.Length + 1;
            List<byte> frame = new List<byte> { 0xAA, (byte)len, (byte)(0xAA + len), command };
            frame.AddRange(para);
            byte xor = 0;
            foreach (byte b in frame)
            {
                xor ^= b;
            }
            frame.Add(xor);
            frame.Add(0x55);
            foreach (byte b in frame)
            {
                _sending.Enqueue(b);
            }
        }

        /// <summary>
        /// One frame from the host, already checked.
        /// </summary>
        protected abstract void OnFrame(byte command, byte[] para);

        /// <summary>
        /// Called once for each second the device is open (caught up when the host reads).
        /// </summary>
        protected virtual void OnSecond()
        {
        }

        protected virtual void OnUnplugged()
        {
        }

        private const int AppBase = 0x08004000;
        private const int AppSizeMax = 0x1C000;
        private readonly byte[] _firmware = new byte[AppSizeMax];
        protected bool _iapActive;
        private int _iapNext;

        /// <summary>What the last firmware update wrote, from the application base on.</summary>
        public byte[] Firmware { get { return _firmware; } }

        // Firmware update: begin at the application base, then 128-byte blocks at consecutive
        // addresses (a repeat of the last block is acknowledged again), then end at the address
        // after the last block.
        protected void IapBegin(byte reply, byte[] p)
        {
            bool valid = p.Length == 4 && U32(p, 0) == AppBase;
            if (valid)
            {
                _iapActive = true;
                _iapNext = AppBase;
            }
            Send(reply, (byte)(valid ? 1 : 0));
        }

        protected void IapData(byte reply, byte[] p)
        {
            if (p.Length < 4)
            {
                return;
            }
            int addr = (int)U32(p, 0);
            int length = p.Length - 4;
            bool valid = _iapActive && length == 128 && addr >= AppBase && addr + length <= AppBase + AppSizeMax
                && (addr == _iapNext || addr == _iapNext - length);
            if (valid)
            {
                Array.Copy(p, 4, _firmware, addr - AppBase, length);
                _iapNext = addr + length;
            }
            Send(reply, p[0], p[1], p[2], p[3], (byte)(valid ? 1 : 0));
        }

        protected void IapEnd(byte reply, byte[] p)
        {
            bool valid = _iapActive && p.Length == 4 && U32(p, 0) == _iapNext;
            if (valid)
            {
                _iapActive = false;
            }
            Send(reply, (byte)(valid ? 1 : 0));
        }

        protected static ushort U16(byte[] data, int index)
        {
            return (ushort)(data[index] | (data[index + 1] << 8));
        }

        protected static uint U32(byte[] data, int index)
        {
            return (uint)(data[index] | (data[index + 1] << 8) | (data[index + 2] << 16) | (data[index + 3] << 24));
        }

        protected static byte[] LE(ulong value, int size)
        {
            byte[] bytes = new byte[size];
            for (int i = 0; i < size; i++)
            {
                bytes[i] = (byte)(value >> (8 * i));
            }
            return bytes;
        }
    }
}
