// Part of the stand-in for HID_COM.HidCom: a simulated PC fan / case-light controller (TPC300).
// It answers every command the fan driver sends (reply code = request | 0x80, values
// little-endian) from the state it keeps: a Set stores and acknowledges with a status byte
// (1 = accepted), a Get returns what was stored. The four fans turn at a speed that follows
// their switch and duty cycle; while the data switch is on the speeds are pushed as a 0xD6 frame
// each second. The firmware blocks of the bootloader are checked and acknowledged like the
// mouse's.
using System;
using System.Collections.Generic;
using System.Text;

namespace HID_COM
{
    public class SimPcFan : SimDevice
    {
        // Product ids are 0x3000 + the index of the model in this list.
        private static readonly string[] ModelNames = { "TPC300" };
        private const ushort Vendor = 0x3151;
        private const int FanCount = 4;
        private const int GestureCount = 4;
        private const byte LedModes = 10;
        private const byte GestureFuncs = 0x12;
        /// <summary>Speed of a fan at 100 % duty cycle, in revolutions per minute.</summary>
        public const int FullSpeed = 2000;

        internal static void AddModels()
        {
            for (int i = 0; i < ModelNames.Length; i++)
            {
                string name = ModelNames[i];
                AddModel(name, Vendor, (ushort)(0x3000 + i), true, () => new SimPcFan(name));
            }
        }

        private readonly string _modelName;

        // Lighting
        private byte _ledMode = 1;
        private byte[] _ledColor = { 0xF8, 0x25, 0x46 };
        private ushort _ledPeriod = 3000;
        private byte _ledBrightness = 80;
        private readonly byte[] _gestures = new byte[GestureCount];

        // Fans
        private readonly bool[] _fanOn = { true, true, true, true };
        private readonly byte[] _duty = { 50, 50, 50, 50 };
        private ushort _frequency = 25000;
        private bool _dataSend;

        private SimPcFan(string model)
        {
            _modelName = model;
        }

        public string Version { get { return _modelName + " V1.02"; } }

        protected override void OnUnplugged()
        {
            _dataSend = false;
            _iapActive = false;
        }

        protected override void OnFrame(byte command, byte[] p)
        {
            byte reply = (byte)(command | 0x80);
            switch (command)
            {
                case 0x00: Send(reply); break;
                case 0x01: Send(reply, Encoding.ASCII.GetBytes(Version)); break;
                case 0x08: Ack(reply, p.Length == 1 && p[0] < LedModes, () => _ledMode = p[0]); break;
                case 0x09: Send(reply, _ledMode); break;
                case 0x0A: Ack(reply, p.Length == 3, () => _ledColor = p); break;
                case 0x0B: Send(reply, _ledColor); break;
                case 0x0C: Ack(reply, p.Length == 2 && U16(p, 0) > 0, () => _ledPeriod = U16(p, 0)); break;
                case 0x0D: Send(reply, LE(_ledPeriod, 2)); break;
                case 0x40: SetGesture(reply, p); break;
                case 0x41: if (p.Length == 1 && p[0] < GestureCount) Send(reply, p[0], _gestures[p[0]]); break;
                case 0x50: FanAck(reply, p, p.Length == 2 && p[1] <= 1, () => _fanOn[p[0]] = p[1] == 1); break;
                case 0x51: if (p.Length == 1 && p[0] < FanCount) Send(reply, p[0], (byte)(_fanOn[p[0]] ? 1 : 0)); break;
                case 0x52: FanAck(reply, p, p.Length == 2 && p[1] <= 100, () => _duty[p[0]] = p[1]); break;
                case 0x53: if (p.Length == 1 && p[0] < FanCount) Send(reply, p[0], _duty[p[0]]); break;
                case 0x54: Ack(reply, p.Length == 1 && p[0] <= 1, () => _dataSend = p[0] == 1); break;
                case 0x55: Send(reply, (byte)(_dataSend ? 1 : 0)); break;
                case 0x56: SendSpeeds(reply); break;
                case 0x58: Ack(reply, p.Length == 2 && U16(p, 0) > 0, () => _frequency = U16(p, 0)); break;
                case 0x59: Send(reply, LE(_frequency, 2)); break;
                case 0x62: Ack(reply, p.Length == 1 && p[0] <= 100, () => _ledBrightness = p[0]); break;
                case 0x63: Send(reply, _ledBrightness); break;
                case 0x71: IapBegin(reply, p); break;
                case 0x72: IapData(reply, p); break;
                case 0x73: IapEnd(reply, p); break;
            }
        }

        private void Ack(byte reply, bool valid, Action store)
        {
            if (valid)
            {
                store();
            }
            Send(reply, (byte)(valid ? 1 : 0));
        }

        // Fan settings answer status first, then the fan index.
        private void FanAck(byte reply, byte[] p, bool valid, Action store)
        {
            if (p.Length < 1)
            {
                return;
            }
            valid = valid && p[0] < FanCount;
            if (valid)
            {
                store();
            }
            Send(reply, (byte)(valid ? 1 : 0), p[0]);
        }

        // A gesture answers its number, then 1 when the function was taken and 0 when not.
        private void SetGesture(byte reply, byte[] p)
        {
            if (p.Length != 2)
            {
                return;
            }
            bool valid = p[0] < GestureCount && p[1] < GestureFuncs;
            if (valid)
            {
                _gestures[p[0]] = p[1];
            }
            Send(reply, p[0], (byte)(valid ? 1 : 0));
        }

        /// <summary>
        /// The speed of each fan: off gives 0, on gives the full speed scaled by its duty cycle.
        /// </summary>
        private int Speed(int fan)
        {
            return _fanOn[fan] ? FullSpeed * _duty[fan] / 100 : 0;
        }

        private void SendSpeeds(byte reply)
        {
            List<byte> data = new List<byte>();
            for (int fan = 0; fan < FanCount; fan++)
            {
                data.AddRange(LE((ulong)Speed(fan), 2));
            }
            Send(reply, data.ToArray());
        }

        protected override void OnSecond()
        {
            if (_dataSend)
            {
                SendSpeeds(0xD6);
            }
        }
    }
}
