// Part of the stand-in for HID_COM.HidCom: a simulated TSG mouse. It answers every command the
// mouse driver sends (reply code = request | 0x80, values little-endian) from the state it keeps:
// a Set stores and acknowledges, a Get returns what was stored. While the real-time switch is on
// it pushes a 0xB2 frame each second; clicks, movement and heart rate follow a fixed pattern over
// the seconds, and the summary (0x40 -> 0xC0) is the running total of them.
using System;
using System.Collections.Generic;
using System.Text;

namespace HID_COM
{
    public class SimMouse : SimDevice
    {
        // Product ids are 0x1000 + the index of the model in this list.
        private static readonly string[] ModelNames =
        {
            "TSG600", "TSG601", "TSG300", "TSG301", "TSG302", "TSG305", "TSG305H", "TSG660",
            "TSG309", "TSG100", "TSG101", "TSG550", "TSG551", "TSG101PRO", "TSG301PLUS",
        };
        private const string DefaultModel = "TSG660";
        private const ushort Vendor = 0x3151;
        private const int KeyCount = 6;
        private const int LedFiles = 16;
        private const int LedRows = 512;
        private const int LedRecordLen = 128;

        internal static void AddModels()
        {
            for (int i = 0; i < ModelNames.Length; i++)
            {
                string name = ModelNames[i];
                AddModel(name, Vendor, (ushort)(0x1000 + i), name == DefaultModel, () => new SimMouse(name));
            }
        }

        private readonly string _modelName;
        private readonly bool _hasHeartRate;

        // Settings
        private readonly ushort[] _dpiGears = { 0, 400, 800, 1600, 3200 };
        private byte _currentGear = 2;
        private byte _dpiMode;
        private ushort _starDpi = 1200;
        private ushort _xDpi = 800, _yDpi = 800;
        private ushort _reportRate = 1000;
        private byte _liftHeight = 12;
        private byte _straightLine;
        private byte _ledMode = 1;
        private byte[] _ledColor = { 0xF8, 0x25, 0x46 };
        private ushort _ledPeriod = 3000;
        private byte _ledBrightness = 80;
        private byte _ledAutoSleep = 1;
        private byte _ledControlType;
        private byte _energySaving;
        private bool _heartSwitch;
        private bool _realTimeSwitch;

        // Flash: LED script rows, key remaps, macros, firmware image
        private readonly byte[][][] _ledFiles = new byte[LedFiles][][];
        private readonly byte[][] _remaps = new byte[KeyCount][];
        private readonly byte[][][] _macros = new byte[KeyCount][][];

        // Activity
        private int _second;
        private ulong _totalLeft = 15230, _totalRight = 4210, _totalDistance = 52000000;
        private int _maxAcceleration = 180, _heartMax, _heartSum, _heartCount;

        private SimMouse(string model)
        {
            _modelName = model;
            _hasHeartRate = model == "TSG660";
            // These models keep each gear as a position (from 1) in the program's table
            // 250, 500, 750, 1000, 1250, 1500, 1750, 2000, 2500, 3000, 3500, 4000; here 500, 1000, 2000, 3000.
            if (Array.IndexOf(new[] { "TSG301", "TSG100", "TSG101", "TSG301PLUS" }, model) >= 0)
            {
                _dpiGears = new ushort[] { 0, 2, 4, 8, 10 };
            }
            byte[] buttons = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x00 };
            for (int key = 0; key < KeyCount; key++)
            {
                _remaps[key] = new byte[] { 0, buttons[key], 0, 0 };
                _macros[key] = new byte[256][];
            }
        }

        public string Version { get { return _modelName + " V1.0.3"; } }

        public string BlueToothAddress
        {
            get { return string.Format("7C:3F:{0:X2}:{1:X2}:{2:X2}:{3:X2}", Vendor >> 8, Vendor & 0xFF, Pid >> 8, Pid & 0xFF); }
        }

        protected override void OnUnplugged()
        {
            _realTimeSwitch = false;
            _heartSwitch = false;
            _iapActive = false;
        }

        protected override void OnFrame(byte command, byte[] p)
        {
            byte reply = (byte)(command | 0x80);
            switch (command)
            {
                case 0x00: Send(reply); break;
                case 0x01: Send(reply, Encoding.ASCII.GetBytes(Version)); break;
                case 0x02: Ack(reply, p.Length == 2 && Array.IndexOf(new[] { 125, 250, 500, 1000 }, (int)U16(p, 0)) >= 0, () => _reportRate = U16(p, 0)); break;
                case 0x03: Send(reply, LE(_reportRate, 2)); break;
                case 0x08: Ack(reply, p.Length == 1, () => _ledMode = p[0]); break;
                case 0x09: Send(reply, _ledMode); break;
                case 0x0A: Ack(reply, p.Length == 3, () => _ledColor = p); break;
                case 0x0B: Send(reply, _ledColor); break;
                case 0x0C: Ack(reply, p.Length == 2, () => _ledPeriod = U16(p, 0)); break;
                case 0x0D: Send(reply, LE(_ledPeriod, 2)); break;
                case 0x0E: Ack(reply, p.Length == 1 && p[0] <= 1, () => _ledAutoSleep = p[0]); break;
                case 0x0F: Send(reply, _ledAutoSleep); break;
                case 0x10: Ack(reply, p.Length == 3 && IsGear(p[0]) && U16(p, 1) > 0, () => _dpiGears[p[0]] = U16(p, 1)); break;
                case 0x11: if (p.Length == 1 && IsGear(p[0])) Send(reply, p[0], (byte)_dpiGears[p[0]], (byte)(_dpiGears[p[0]] >> 8)); break;
                case 0x12: Ack(reply, p.Length == 1 && IsGear(p[0]), () => _currentGear = p[0]); break;
                case 0x13: Send(reply, _currentGear, (byte)_dpiGears[_currentGear], (byte)(_dpiGears[_currentGear] >> 8)); break;
                case 0x14: Ack(reply, p.Length == 1, () => _liftHeight = p[0]); break;
                case 0x15: Send(reply, _liftHeight); break;
                case 0x16: Ack(reply, p.Length == 1 && p[0] <= 2, () => _dpiMode = p[0]); break;
                case 0x17: Send(reply, _dpiMode); break;
                case 0x18: Ack(reply, p.Length == 2, () => _starDpi = U16(p, 0)); break;
                case 0x19: Send(reply, LE(_starDpi, 2)); break;
                case 0x1A: Ack(reply, p.Length == 4, () => { _xDpi = U16(p, 0); _yDpi = U16(p, 2); }); break;
                case 0x1B: Send(reply, (byte)_xDpi, (byte)(_xDpi >> 8), (byte)_yDpi, (byte)(_yDpi >> 8)); break;
                case 0x1C: Ack(reply, p.Length == 1, () => _straightLine = p[0]); break;
                case 0x1D: Send(reply, _straightLine); break;
                // The two switches answer with the state they are now in.
                case 0x20: if (p.Length == 1) { _heartSwitch = _hasHeartRate && p[0] == 1; Send(reply, (byte)(_heartSwitch ? 1 : 0)); } break;
                case 0x30: if (p.Length == 1) { _realTimeSwitch = p[0] == 1; Send(reply, (byte)(_realTimeSwitch ? 1 : 0)); } break;
                case 0x40: SendSummary(reply); break;
                case 0x42: Send(reply, (byte)(_heartSwitch ? 1 : 0)); break;
                case 0x60: Ack(reply, p.Length == 1 && p[0] <= 1, () => _energySaving = p[0]); break;
                case 0x61: Send(reply, _energySaving); break;
                case 0x62: Ack(reply, p.Length == 1 && p[0] <= 100, () => _ledBrightness = p[0]); break;
                case 0x63: Send(reply, _ledBrightness); break;
                case 0x64: WriteLedRow(reply, p); break;
                case 0x65: ReadLedRow(reply, p); break;
                case 0x66: Ack(reply, p.Length == 1, () => _ledControlType = p[0]); break;
                case 0x67: Send(reply, _ledControlType); break;
                case 0x68: SetRemap(reply, p); break;
                case 0x69: GetRemap(reply, p); break;
                case 0x6A: WriteMacro(reply, p); break;
                case 0x6B: ReadMacro(reply, p); break;
                case 0x70: if (Encoding.ASCII.GetString(p) == "AT+GADD\r\n") Send(reply, Encoding.ASCII.GetBytes(BlueToothAddress)); break;
                case 0x71: IapBegin(reply, p); break;
                case 0x72: IapData(reply, p); break;
                case 0x73: IapEnd(reply, p); break;
            }
        }

        private static bool IsGear(byte gear)
        {
            return gear >= 1 && gear <= 4;
        }

        private void Ack(byte reply, bool valid, Action store)
        {
            if (valid)
            {
                store();
            }
            Send(reply, (byte)(valid ? 1 : 0));
        }

        // LED script rows: file, row (LE16), 128-byte record. A row never written reads as erased
        // flash (0xFF), whose op ends a script.
        private void WriteLedRow(byte reply, byte[] p)
        {
            if (p.Length < 3)
            {
                return;
            }
            int file = p[0], row = U16(p, 1);
            bool valid = p.Length == 3 + LedRecordLen && file < LedFiles && row < LedRows;
            if (valid)
            {
                if (_ledFiles[file] == null)
                {
                    _ledFiles[file] = new byte[LedRows][];
                }
                _ledFiles[file][row] = new byte[LedRecordLen];
                Array.Copy(p, 3, _ledFiles[file][row], 0, LedRecordLen);
            }
            Send(reply, p[0], p[1], p[2], (byte)(valid ? 1 : 0));
        }

        private void ReadLedRow(byte reply, byte[] p)
        {
            if (p.Length != 3)
            {
                return;
            }
            int file = p[0], row = U16(p, 1);
            bool valid = file < LedFiles && row < LedRows;
            byte[] record = valid && _ledFiles[file] != null ? _ledFiles[file][row] : null;
            List<byte> data = new List<byte> { (byte)(valid ? 1 : 0), p[0], p[1], p[2] };
            data.AddRange(record ?? Erased(LedRecordLen));
            Send(reply, data.ToArray());
        }

        // Key remap: key, type, usage, modifiers, 0 -> result, key; read back as
        // result, key, type, usage, modifiers, 0.
        private void SetRemap(byte reply, byte[] p)
        {
            if (p.Length < 1)
            {
                return;
            }
            bool valid = p.Length == 5 && p[0] < KeyCount && p[1] < 3;
            if (valid)
            {
                _remaps[p[0]] = new byte[] { p[1], p[2], p[3], 0 };
            }
            Send(reply, (byte)(valid ? 1 : 0), p[0]);
        }

        private void GetRemap(byte reply, byte[] p)
        {
            if (p.Length != 1)
            {
                return;
            }
            bool valid = p[0] < KeyCount;
            byte[] remap = valid ? _remaps[p[0]] : new byte[4];
            Send(reply, (byte)(valid ? 1 : 0), p[0], remap[0], remap[1], remap[2], remap[3]);
        }

        // Macro records: key, record (LE16), op, 3 data bytes -> result, key, record; read back
        // with the record appended. A record never written reads as erased flash (op 0xFF).
        private void WriteMacro(byte reply, byte[] p)
        {
            if (p.Length < 3)
            {
                return;
            }
            int key = p[0], record = U16(p, 1);
            bool valid = p.Length == 7 && key < KeyCount && record < 256;
            if (valid)
            {
                _macros[key][record] = new byte[] { p[3], p[4], p[5], p[6] };
            }
            Send(reply, (byte)(valid ? 1 : 0), p[0], p[1], p[2]);
        }

        private void ReadMacro(byte reply, byte[] p)
        {
            if (p.Length != 3)
            {
                return;
            }
            int key = p[0], record = U16(p, 1);
            bool valid = key < KeyCount && record < 256;
            byte[] data = (valid ? _macros[key][record] : null) ?? Erased(4);
            Send(reply, (byte)(valid ? 1 : 0), p[0], p[1], p[2], data[0], data[1], data[2], data[3]);
        }

        private static byte[] Erased(int length)
        {
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                data[i] = 0xFF;
            }
            return data;
        }


        // Activity of one second: a fixed pattern over the seconds counted since the first one.
        protected override void OnSecond()
        {
            _second++;
            int left = 2 + _second % 5;
            int right = _second % 3;
            int distance = 800 + 40 * (_second % 10);
            int acceleration = 100 + 7 * (_second % 13);
            int heart = _heartSwitch ? 68 + _second % 12 : 0;
            int moves = 20 + _second % 7;

            _totalLeft += (ulong)left;
            _totalRight += (ulong)right;
            _totalDistance += (ulong)distance;
            _maxAcceleration = Math.Max(_maxAcceleration, acceleration);
            if (heart > 0)
            {
                _heartMax = Math.Max(_heartMax, heart);
                _heartSum += heart;
                _heartCount++;
            }
            if (_realTimeSwitch)
            {
                List<byte> data = new List<byte> { (byte)_second };
                data.AddRange(LE((ulong)left, 2));
                data.AddRange(LE((ulong)right, 2));
                data.AddRange(LE((ulong)distance, 4));
                data.AddRange(LE((ulong)acceleration, 2));
                data.Add((byte)heart);
                data.Add((byte)moves);
                Send(0xB2, data.ToArray());
            }
        }

        private void SendSummary(byte reply)
        {
            List<byte> data = new List<byte>();
            data.AddRange(LE(_totalLeft, 4));
            data.AddRange(LE(_totalRight, 4));
            data.AddRange(LE(_totalDistance, 8));
            data.AddRange(LE((ulong)_maxAcceleration, 2));
            data.Add((byte)_heartMax);
            data.Add((byte)(_heartCount == 0 ? 0 : _heartSum / _heartCount));
            Send(reply, data.ToArray());
        }
    }
}
