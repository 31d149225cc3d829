// Part of the stand-in for HID_COM.HidCom: a simulated TKM300 keyboard. It answers the frames of
// HidComT300 (reply code = request | 0x80) from the state it keeps, as the keyboard keeps it in
// flash: a Set stores and answers 1 (0 when refused). It keeps the
// report rate, repeat speed, rush mode, combined-key disables, Win lock, strip and keycap modes and
// colours, the custom key colours, each key's function (default, disabled, another key, a mouse,
// media, system or browser function, a macro) and ten macro slots.
using System;
using System.Collections.Generic;

namespace HID_COM
{
    public class SimTkm300 : SimDevice
    {
        private const ushort Vendor = 0x3151;
        private const ushort Product = 0x2001;
        private const ushort Version = 105;
        private const int KeyLocations = 109;
        private const int CustomLedSize = KeyLocations * 3;
        private const int Macros = 10;
        private const int MacroNameMax = 20;
        private const int MacroContentMax = 372;

        // Key function types (HidComT300's KeyFunctionT300)
        private const byte FuncDefault = 0, FuncDisable = 1, FuncKey = 2, FuncMouse = 3, FuncMedia = 4, FuncSystem = 5, FuncHotkey = 6, FuncMacro = 7;
        private static readonly byte[] MouseCodes = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x40, 0x41 };
        private const byte MediaCodeMax = 18;
        private const byte SystemCodeMax = 6;

        internal static void AddModels()
        {
            AddModel("TKM300", Vendor, Product, true, () => new SimTkm300());
        }

        private byte _returnRate;
        private byte _repeatSpeed;
        private byte _rushMode = 1;
        private byte _combineKeyDisable;
        private byte _lockWin;
        private byte _arLedMode = 1;
        private byte[] _arLedColor = { 0xF8, 0x25, 0x46 };
        private byte _keycapLedMode = 7;
        private readonly byte[] _customKeyLed = new byte[CustomLedSize];
        // key -> function type, value
        private readonly Dictionary<byte, byte[]> _keyFuncs = new Dictionary<byte, byte[]>();
        private readonly byte[][] _macroNames = new byte[Macros][];
        private readonly byte[][] _macroData = new byte[Macros][];
        private readonly int[] _macroLength = new int[Macros];

        private SimTkm300()
        {
            for (int i = 0; i < Macros; i++)
            {
                _macroData[i] = new byte[MacroContentMax];
            }
        }

        /// <summary>
        /// The keys of the board: HID usages 4-99 without 50 (no non-US # key), then Fn, Apps and the
        /// seven modifiers at 100-108.
        /// </summary>
        private static bool IsKey(byte key)
        {
            return key >= 4 && key < KeyLocations && key != 50;
        }

        protected override void OnFrame(byte command, byte[] p)
        {
            byte reply = (byte)(command | 0x80);
            switch (command)
            {
                case 0x00: Send(reply); break;
                case 0x01: Send(reply, LE(Version, 2)); break;
                case 0x10: Ack(reply, One(p) && p[0] <= 3, () => _returnRate = p[0]); break;
                case 0x12: Ack(reply, One(p) && p[0] <= 3, () => _repeatSpeed = p[0]); break;
                case 0x14: Ack(reply, One(p) && p[0] <= 1, () => _rushMode = p[0]); break;
                case 0x16: Ack(reply, One(p) && p[0] <= 7, () => _combineKeyDisable = p[0]); break;
                case 0x18: Ack(reply, One(p) && p[0] <= 1, () => _lockWin = p[0]); break;
                case 0x20: Ack(reply, One(p) && p[0] <= 6, () => _arLedMode = p[0]); break;
                case 0x22: Ack(reply, p.Length == 3, () => _arLedColor = p); break;
                case 0x24: Ack(reply, One(p) && p[0] <= 7, () => _keycapLedMode = p[0]); break;
                case 0x26: WriteBlock(reply, p, 0, _customKeyLed); break;
                case 0x30: SetKeyFunc(reply, p); break;
                case 0x32: if (p.Length >= 1 && p[0] < Macros) WriteBlock(reply, p, 1, _macroData[p[0]]); else Send(reply, 0); break;
                case 0x34: SetMacro(reply, p); break;
            }
        }

        private static bool One(byte[] p)
        {
            return p.Length == 1;
        }

        private void Ack(byte reply, bool valid, Action store)
        {
            if (valid)
            {
                store();
            }
            Send(reply, (byte)(valid ? 1 : 0));
        }

        // [prefix] offset (LE16) data -> 1/0
        private void WriteBlock(byte reply, byte[] p, int at, byte[] block)
        {
            int offset = p.Length >= at + 2 ? U16(p, at) : -1;
            int count = p.Length - at - 2;
            bool valid = offset >= 0 && count > 0 && offset + count <= block.Length;
            if (valid)
            {
                Array.Copy(p, at + 2, block, offset, count);
            }
            Send(reply, (byte)(valid ? 1 : 0));
        }

        // key, type, value -> 1/0. A macro is bound only by SetMacro.
        private void SetKeyFunc(byte reply, byte[] p)
        {
            bool valid = p.Length == 3 && IsKey(p[0]);
            if (valid)
            {
                switch (p[1])
                {
                    case FuncDefault: case FuncDisable: valid = p[2] == 0; break;
                    case FuncKey: valid = IsKey(p[2]); break;
                    case FuncMouse: valid = Array.IndexOf(MouseCodes, p[2]) >= 0; break;
                    case FuncMedia: case FuncHotkey: valid = p[2] >= 1 && p[2] <= MediaCodeMax; break;
                    case FuncSystem: valid = p[2] >= 1 && p[2] <= SystemCodeMax; break;
                    default: valid = false; break;
                }
            }
            if (valid)
            {
                if (p[1] == FuncDefault)
                {
                    _keyFuncs.Remove(p[0]);
                }
                else
                {
                    _keyFuncs[p[0]] = new[] { p[1], p[2] };
                }
            }
            Send(reply, (byte)(valid ? 1 : 0));
        }

        // key, slot, name length, name, content length (LE16) -> 1/0. The content must already be
        // in the slot's buffer and be whole 4-byte steps.
        private void SetMacro(byte reply, byte[] p)
        {
            bool valid = p.Length >= 5 && IsKey(p[0]) && p[1] < Macros && p[2] <= MacroNameMax && p.Length == 5 + p[2];
            int length = valid ? U16(p, 3 + p[2]) : 0;
            valid = valid && length > 0 && length <= MacroContentMax && length % 4 == 0;
            if (valid)
            {
                byte slot = p[1];
                _macroNames[slot] = new byte[p[2]];
                Array.Copy(p, 3, _macroNames[slot], 0, p[2]);
                _macroLength[slot] = length;
                _keyFuncs[p[0]] = new[] { FuncMacro, slot };
            }
            Send(reply, (byte)(valid ? 1 : 0));
        }
    }
}
