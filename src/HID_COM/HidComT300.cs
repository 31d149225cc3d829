/*
 * Talks to the TKM300 keyboard over HID by request and reply. Each public setter packs its
 * arguments into a parameter array, Set sends it through Query and reads success from the first
 * reply byte, and GetVersion reads the reply bytes directly. Query holds _ioLock for the whole
 * exchange: it drains leftover input, writes one frame built by BuildFrame, then gathers input
 * until TakeFrame finds the frame whose command code is the request's code with bit 7 set. Data
 * too large for one frame goes through WriteChunks, which sends one Set per 200-byte slice in
 * offset order and stops at the first failure.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;

namespace HID_COM
{
    /// <summary>
    /// TKM300 键盘的 HID 协议：每个调用组一帧 AA LEN HCHK CMD 参数 XOR 55（与鼠标、机箱风扇相同），
    /// 经 HidCom 写出并等键盘的应答帧（命令码 | 0x80）。设置类命令的应答第一个字节 1 表示成功。
    /// </summary>
    public class HidComT300 : HidCom
    {
        /// <summary>
        /// 命令码表
        /// </summary>
        public enum Cmd : byte
        {
            TestCommu = 0x00,
            /// <summary>应答：版本号 × 100，低字节在前</summary>
            GetVersion = 0x01,
            /// <summary>0-3：125/250/500/1000 Hz（竞技模式回报率列表的下标）</summary>
            SetReturnRate = 0x10,
            /// <summary>0-3</summary>
            SetRepeatSpeed = 0x12,
            /// <summary>0 六键无冲，1 全键无冲</summary>
            SetNoRushMode = 0x14,
            /// <summary>位 0 Alt+Tab，位 1 Alt+F4，位 2 Shift+Tab</summary>
            SetCombineKeyDisable = 0x16,
            /// <summary>0/1</summary>
            SetLockWin = 0x18,
            /// <summary>0 灭，1 单色常亮，其余为 ArroundLedModeEnumT300</summary>
            SetArLedMode = 0x20,
            /// <summary>R G B</summary>
            SetArLedColor = 0x22,
            /// <summary>0 灭，6 自定义，7 默认，其余为 KeycapLedModeEnumT300</summary>
            SetKeycapLedMode = 0x24,
            /// <summary>偏移（低字节在前）+ 数据：自定义键帽颜色表，每个键位 3 字节 R G B</summary>
            WriteCustomKeyLed = 0x26,
            /// <summary>键位 + 功能类型（KeyFunctionT300）+ 值</summary>
            SetKeyFunc = 0x30,
            /// <summary>宏号 + 偏移 + 数据：宏内容写入宏号的缓冲区</summary>
            WriteMacroData = 0x32,
            /// <summary>键位 + 宏号 + 名称长度 + 名称 + 内容长度（低字节在前）：生效并把键设为这个宏</summary>
            SetMacro = 0x34,
        }

        /// <summary>
        /// Milliseconds Query waits for the matching reply before it gives up with null.
        /// </summary>
        public const int ReplyTimeout = 500;
        public const int KeyLocationCount = 109;
        /// <summary>
        /// 109 keys × 3 colour bytes = 327 bytes, the largest array SetAllCustomKeyLed accepts; it
        /// goes out in two frames, of 200 and 127 data bytes.
        /// </summary>
        public const int CustomKeyLedSize = KeyLocationCount * 3;
        public const int MacroCount = 10;
        public const int MacroNameMax = 20;
        /// <summary>
        /// SetMacro checks these limits before anything is sent; a 372-byte macro body is written
        /// in two chunks, of 200 and 172 bytes.
        /// </summary>
        public const int MacroContentMax = 372;
        /// <summary>
        /// 分段写入时每帧的数据字节数（一帧参数最多 239 字节）
        /// </summary>
        private const int Chunk = 200;

        /// <summary>
        /// Serializes Query so two threads cannot interleave frames or take each other's replies
        /// from the shared input.
        /// </summary>
        private readonly object _ioLock = new object();

        public HidComT300()
        {
        }

        public bool IsDeviceOpened()
        {
            return deviceOpened;
        }

        /// <summary>
        /// 固件版本，如 1.05；读不到时为 0
        /// </summary>
        public float GetVersion()
        {
            byte[] reply = Query(Cmd.GetVersion);
            // Example: reply bytes 0x69 0x00 give 105 / 100 = 1.05; a missing or one-byte reply
            // gives 0.
            return reply != null && reply.Length >= 2 ? (reply[0] | (reply[1] << 8)) / 100f : 0;
        }

        public bool SetReturnRate(byte rate)
        {
            return Set(Cmd.SetReturnRate, rate);
        }

        public bool SetRepeatSpeed(byte speed)
        {
            return Set(Cmd.SetRepeatSpeed, speed);
        }

        public bool SetNoRushMode(byte mode)
        {
            return Set(Cmd.SetNoRushMode, mode);
        }

        public bool SetCombineKeyDisable(byte mask)
        {
            return Set(Cmd.SetCombineKeyDisable, mask);
        }

        public bool SetLockWin(byte lockWin)
        {
            return Set(Cmd.SetLockWin, lockWin);
        }

        public bool SetArLedMode(byte mode)
        {
            return Set(Cmd.SetArLedMode, mode);
        }

        public bool SetArLedColor(Color color)
        {
            return Set(Cmd.SetArLedColor, color.R, color.G, color.B);
        }

        public bool SetKeycapLedMode(byte mode)
        {
            return Set(Cmd.SetKeycapLedMode, mode);
        }

        /// <summary>
        /// 自定义键帽颜色：下标为键位 × 3 的 R G B，最多 CustomKeyLedSize 字节，分段写入
        /// </summary>
        public bool SetAllCustomKeyLed(byte[] data)
        {
            // Null, empty and oversized arrays are rejected before anything is sent to the device.
            if (data == null || data.Length == 0 || data.Length > CustomKeyLedSize)
                return false;
            return WriteChunks(Cmd.WriteCustomKeyLed, null, data);
        }

        public bool SetKeyDefaultFunc(KeyLocationT300 key)
        {
            return SetKeyFunc(key, KeyFunctionT300.Default, 0);
        }

        public bool SetKeyToRekey(KeyLocationT300 key, KeyLocationT300 target)
        {
            return SetKeyFunc(key, KeyFunctionT300.KeyFunc, (byte)target);
        }

        public bool SetKeyToMousekey(KeyLocationT300 key, MouseFuncT300 func)
        {
            return SetKeyFunc(key, KeyFunctionT300.MouseFunc, (byte)func);
        }

        public bool SetKeyToHotkey(KeyLocationT300 key, HotkeyFuncT300 func)
        {
            return SetKeyFunc(key, KeyFunctionT300.HotkeyFunc, (byte)func);
        }

        public bool SetKeyToMediakey(KeyLocationT300 key, MediaFuncT300 func)
        {
            return SetKeyFunc(key, KeyFunctionT300.MediaFunc, (byte)func);
        }

        public bool SetKeyToSystemFunc(KeyLocationT300 key, SystemFuncT300 func)
        {
            return SetKeyFunc(key, KeyFunctionT300.SystemFunc, (byte)func);
        }

        public bool SetKeyDisable(KeyLocationT300 key)
        {
            return SetKeyFunc(key, KeyFunctionT300.Disable, 0);
        }

        /// <summary>
        /// 宏写入宏号 number（0-9）并把键设为这个宏；名称最多 20 字节，内容（4 字节一条）最多 372 字节
        /// </summary>
        public bool SetMacro(KeyLocationT300 key, int number, byte[] name, byte[] content)
        {
            if (number < 0 || number >= MacroCount || name == null || name.Length > MacroNameMax
                || content == null || content.Length == 0 || content.Length > MacroContentMax)
                return false;
            // The macro body goes first, in chunks prefixed with the macro number; the SetMacro
            // frame after it carries only the key, name and total length. A failed chunk therefore
            // returns false before the key is changed.
            if (!WriteChunks(Cmd.WriteMacroData, (byte)number, content))
                return false;
            List<byte> para = new List<byte> { (byte)key, (byte)number, (byte)name.Length };
            para.AddRange(name);
            para.Add((byte)content.Length);
            // The length is sent low byte first: 372 = 0x0174 becomes 0x74 0x01.
            para.Add((byte)(content.Length >> 8));
            return Set(Cmd.SetMacro, para.ToArray());
        }

        private bool SetKeyFunc(KeyLocationT300 key, KeyFunctionT300 func, byte value)
        {
            // Every key-function setter ends here with three parameter bytes: key position,
            // function type and value (0 for Default and Disable).
            return Set(Cmd.SetKeyFunc, (byte)key, (byte)func, value);
        }

        /// <summary>
        /// 数据按 Chunk 分段写出，每段参数为 [前缀] 偏移低 偏移高 数据
        /// </summary>
        private bool WriteChunks(Cmd cmd, byte? prefix, byte[] data)
        {
            // Example with 327 LED bytes: the first pass sends offset 0x00 0x00 and bytes 0-199,
            // the second sends offset 0xC8 0x00 (200) and bytes 200-326. With a prefix, a frame
            // carries at most 203 parameter bytes.
            for (int offset = 0; offset < data.Length; offset += Chunk)
            {
                List<byte> para = new List<byte>();
                if (prefix.HasValue)
                    para.Add(prefix.Value);
                para.Add((byte)offset);
                para.Add((byte)(offset >> 8));
                for (int i = offset; i < data.Length && i < offset + Chunk; i++)
                    para.Add(data[i]);
                if (!Set(cmd, para.ToArray()))
                    return false;
            }
            return true;
        }

        private bool Set(Cmd cmd, params byte[] para)
        {
            byte[] reply = Query(cmd, para);
            // Success only when a reply arrived and its first parameter byte is 1; a timeout or
            // any other status gives false.
            return reply != null && reply.Length >= 1 && reply[0] == 1;
        }

        /// <summary>
        /// 发一帧并等它的应答，返回应答的参数；没打开、写不出或超时时为 null
        /// </summary>
        private byte[] Query(Cmd cmd, params byte[] para)
        {
            lock (_ioLock)
            {
                if (!deviceOpened)
                    return null;
                // The same buffer serves both the drain loop and the reply reads.
                byte[] buffer = new byte[256];
                // 丢掉之前超时留下的应答
                while (Read(buffer, 0, buffer.Length) > 0)
                {
                }
                byte[] frame = BuildFrame((byte)cmd, para);
                // A short write counts as failure, and nothing is read back.
                if (Write(frame, 0, frame.Length) != frame.Length)
                    return null;
                // Reply bytes may arrive split across reads, so they accumulate here and TakeFrame
                // is asked again after each read.
                List<byte> received = new List<byte>();
                Stopwatch clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < ReplyTimeout)
                {
                    int count = Read(buffer, 0, buffer.Length);
                    // A negative read count ends the query as a failure; zero means nothing has
                    // arrived yet.
                    if (count < 0)
                        return null;
                    for (int i = 0; i < count; i++)
                        received.Add(buffer[i]);
                    // The reply command code is the request code with bit 7 set; for example,
                    // SetReturnRate 0x10 is answered by 0x90.
                    byte[] reply = TakeFrame(received, (byte)((byte)cmd | 0x80));
                    if (reply != null)
                        return reply;
                    // Sleeps only when the read returned nothing, so a burst of input is consumed
                    // without delay.
                    if (count == 0)
                        Thread.Sleep(1);
                }
                return null;
            }
        }

        private static byte[] BuildFrame(byte cmd, byte[] para)
        {
            // LEN counts the command byte plus the parameters; the frame adds AA, LEN, HCHK, XOR
            // and 55 around them.
            int len = para.Length + 1;
            byte[] frame = new byte[len + 5];
            frame[0] = 0xAA;
            frame[1] = (byte)len;
            // Example for SetReturnRate with rate 3: LEN is 2 and HCHK 0xAC, and the XOR of AA 02
            // AC 10 03 is 0x17, giving AA 02 AC 10 03 17 55.
            frame[2] = (byte)(0xAA + len);
            frame[3] = cmd;
            para.CopyTo(frame, 4);
            byte xor = 0;
            // The XOR covers every byte before the XOR slot, header included.
            for (int i = 0; i < frame.Length - 2; i++)
                xor ^= frame[i];
            frame[frame.Length - 2] = xor;
            frame[frame.Length - 1] = 0x55;
            return frame;
        }

        /// <summary>
        /// 从收到的字节里取出完整的帧：命令码是 reply 的那一帧返回参数，其它帧和坏字节丢掉
        /// </summary>
        private static byte[] TakeFrame(List<byte> received, byte reply)
        {
            while (true)
            {
                // Resyncs on the next 0xAA; if there is none, every byte is junk and all are
                // dropped.
                int start = received.IndexOf(0xAA);
                if (start < 0)
                {
                    received.Clear();
                    return null;
                }
                received.RemoveRange(0, start);
                // The header is incomplete, so the bytes are kept until more input arrives.
                if (received.Count < 3)
                    return null;
                int len = received[1];
                // A LEN outside 1-240, or a header check that is not 0xAA + LEN, means this 0xAA
                // was no frame start. Only that byte is dropped and the search goes on.
                if (len < 1 || len > 240 || (byte)(0xAA + len) != received[2])
                {
                    received.RemoveAt(0);
                    continue;
                }
                int total = len + 5;
                // The frame has not fully arrived yet; its bytes stay for the next call.
                if (received.Count < total)
                    return null;
                byte xor = 0;
                for (int i = 0; i < total - 2; i++)
                    xor ^= received[i];
                // A bad XOR or a missing 0x55 tail drops only the leading byte, since a real frame
                // may start inside the rejected bytes.
                if (xor != received[total - 2] || received[total - 1] != 0x55)
                {
                    received.RemoveAt(0);
                    continue;
                }
                byte cmd = received[3];
                byte[] para = received.GetRange(4, len - 1).ToArray();
                // A valid frame is consumed whether or not it matches, so replies to other
                // commands are skipped here.
                received.RemoveRange(0, total);
                if (cmd == reply)
                    return para;
            }
        }
    }
}
