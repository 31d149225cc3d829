/*
 * Declares the abstract interface to the keyboard driver library, the packed structs exchanged
 * with it and the raw SDKDLL.dll entry points a concrete subclass forwards to. Each abstract
 * method pairs with one protected static extern of the same name plus the 86 suffix and the same
 * parameters. Every struct uses Pack = 1, so its managed layout matches the library byte for byte.
 * Reordering fields or changing their types changes what the library reads. The driver must be
 * opened with a window handle before device queries mean anything.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceManage
{
    /// <summary>
    /// 键盘驱动库(SDKDLL)的接口：MKBLib86 把每个方法转给同名的 *86 入口。
    /// 按键位置(byKeyLocation)用 KeyLocationEnum 的值；返回 false 表示驱动未打开、键盘未插或参数不被接受。
    /// </summary>
    public abstract class MKBLibBase
    {
        /// <summary>
        /// 一个灯：scanCode 是按键位置(灯带为 1..36)，color 是 0x00BBGGRR
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FWLedKey
        {
            /// <summary>
            /// With Pack = 1 each entry takes 5 bytes: a one-byte location followed by a four-byte
            /// colour. In the 0x00BBGGRR form pure red is 0x000000FF and pure blue is 0x00FF0000.
            /// </summary>
            public byte scanCode;
            public uint color;
        }

        /// <summary>
        /// 灯光命令：byCmd 为模式或命令，Number 为速度或 ledKey 中有效的项数
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FWLed
        {
            public byte byCmd;
            public byte byBrightness;
            public byte Number;
            /// <summary>
            /// Marshalled as a fixed inline block of 144 five-byte entries, 720 bytes in all, so
            /// the whole FWLed is 3 + 720 = 723 bytes. Number tells how many of those entries
            /// count.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 144)]
            public FWLedKey[] ledKey;
        }

        /// <summary>
        /// 设备信息：vid/pid 对应 AppData.KBConfigTab 的一项
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DevInfo
        {
            /// <summary>
            /// MainForm.CheckKeyboard finds the keyboard's KBConfigTab entry by matching vid and
            /// pid; fwVer plays no part in that lookup.
            /// </summary>
            public ushort vid;
            public ushort pid;
            public ushort fwVer;
        }

        /// <summary>
        /// 固件升级：固件文件和它的版本号
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FWUpdateInfo
        {
            /// <summary>
            /// Marshalled as a pointer to an ANSI, null-terminated copy of the path string.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string fileName;
            public ushort fwVer;
        }

        /// <summary>
        /// 蓝牙地址(6字节)
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BTInfo
        {
            /// <summary>
            /// Held inline as exactly 6 bytes. MainForm turns them into a 12-character hex string
            /// that serves as the keyboard's serial number.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] address;
        }

        public abstract int GetDLLVersion();
        /// <summary>
        /// The handle is where the driver sends its notifications. MainForm passes its own Handle,
        /// which is why it creates that handle in the constructor before the first keyboard check.
        /// </summary>
        public abstract bool OpenUSBDriver(IntPtr hNotifyhWnd);
        public abstract void CloseUSBDriver();
        public abstract bool GetDeviceInfo(ref DevInfo pDevInfo);
        /// <summary>
        /// MainForm polls this every second to tell whether the keyboard it already knows about is
        /// still attached.
        /// </summary>
        public abstract bool IsDevicePlug();
        public abstract bool SetToDefault();
        public abstract bool WriteMemory();
        public abstract bool StartFWUpdate(FWUpdateInfo fwInfo);
        /// <summary>
        /// Returns the function kind and its parameter index for one key through the two ref
        /// arguments.
        /// </summary>
        public abstract bool GetKeyFunc(Byte byKeyLocation, ref FWBtnSetFunc func, ref Byte byIndex);
        /// <summary>
        /// 每键 4 字节 [位置, FWBtnSetFunc, 参数, 0]，576 字节的缓冲区够 144 键
        /// </summary>
        public abstract bool GetAllKeyFunc(Byte[] pDataBuffer, ref Int32 iLen);
        public abstract bool SetKeyDefault(Byte byKeyLocation);
        public abstract bool SetKeyDisable(Byte byKeyLocation);
        /// <summary>
        /// 把 byKeyLocation 的键改为发送 setKey 的键
        /// </summary>
        public abstract bool SetKeyToKeyboardKey(Byte byKeyLocation, Byte setKey);
        public abstract bool SetKeyToMouseKey(Byte KeyLocation, FWMouseFunc mouseFunc);
        public abstract bool SetKeyToMediaKey(Byte KeyLocation, FWMediaFunc mediaFunc);
        /// <summary>
        /// Macro names and contents travel as raw byte buffers with an explicit length. The Get
        /// versions receive that length through ref.
        /// </summary>
        public abstract bool SetKeyMacroName(Byte KeyLocation, Byte[] macroName, Int32 iLen);
        public abstract bool GetKeyMacroName(Byte KeyLocation, Byte[] macroName, ref Int32 iLen);
        public abstract bool SetKeyMacroContent(Byte KeyLocation, Byte[] macroContent, Int32 iLen);
        public abstract bool GetKeyMacroContent(Byte KeyLocation, Byte[] macroContent, ref Int32 iLen);
        /// <summary>
        /// Polling rate, brightness and the 6-key/N-key setting are read and written as one triple.
        /// SetKeyBoardBaseSetting needs all three, so changing one means resending the other two.
        /// </summary>
        public abstract bool GetKeyBoardBaseSetting(ref Byte byPollingRate, ref Byte byBrightness, ref Byte by6_NKey);
        public abstract bool SetEffectLighting(Byte byBrightness, FWEffect type, Byte byDuration);
        /// <summary>
        /// Set versions take an FWLed by value and Get versions fill a caller-supplied one through
        /// ref. A read-modify-write cycle can therefore reuse the same struct.
        /// </summary>
        public abstract bool SetBackgroundLighting(FWLed ledData, bool bNowEnable);
        public abstract bool GetBackgroundLighting(ref FWLed ledData);
        public abstract bool SetAroundLighting(FWLed ledData);
        public abstract bool GetAroundLighting(ref FWLed ledData, bool bGetLed);
        /// <summary>
        /// pFnData: 64 字节，每个 FN 组合键 4 字节
        /// </summary>
        public abstract bool SetFNCombineKey(Byte[] pFnData);
        public abstract bool GetFNCombineKey(Byte[] pFnData);
        public abstract bool SetKeyBoardBaseSetting(Byte byPolling, Byte byBrightness, Byte by6_NKey);
        /// <summary>
        /// dataArr 为 null 时 wSwitch 是开关值；否则 wSwitch 是 dataArr 中数据的长度(最多 544)
        /// </summary>
        public abstract bool SetFuncitonSwitch(Byte byType, UInt16 wSwitch, Byte[] dataArr = null);
        /// <summary>
        /// dataArr 为 null 时读开关值；否则 wSwitch 传入 dataArr 的长度，返回读到的长度
        /// </summary>
        public abstract bool GetFuncitonSwitch(Byte byType, ref UInt16 wSwitch, Byte[] dataArr);
        public abstract UInt16 GetDevAppVer();
        public abstract bool RemoveDeviceDriver();
        public abstract bool SetDisabledKey(Byte byDisable);
        public abstract bool GetDisabledKey(ref Byte byDisable);
        /// <summary>
        /// Fills info.address with the 6-byte address; MainForm treats a false return or a null
        /// array as having no serial number.
        /// </summary>
        public abstract bool GetBluetoothAddress(ref BTInfo info);
        public abstract bool GetBTDevName(byte[] devName, ref int iLen);
        public abstract bool SetBTDevName(byte[] devName, int iLen);

        #region 驱动库入口
        /// <summary>
        /// Raw entry points, each resolved from SDKDLL.dll on its first call. They are protected,
        /// so only subclasses reach them. Each signature must match the abstract method it backs. A
        /// bool return uses the default four-byte Win32 BOOL marshalling.
        /// </summary>
        [DllImport("SDKDLL.dll")] protected static extern int GetDLLVersion86();
        [DllImport("SDKDLL.dll")] protected static extern bool OpenUSBDriver86(IntPtr hNotifyhWnd);
        [DllImport("SDKDLL.dll")] protected static extern void CloseUSBDriver86();
        [DllImport("SDKDLL.dll")] protected static extern bool GetDeviceInfo86(ref DevInfo pDevInfo);
        [DllImport("SDKDLL.dll")] protected static extern bool IsDevicePlug86();
        [DllImport("SDKDLL.dll")] protected static extern bool SetToDefault86();
        [DllImport("SDKDLL.dll")] protected static extern bool WriteMemory86();
        [DllImport("SDKDLL.dll")] protected static extern bool StartFWUpdate86(FWUpdateInfo fwInfo);
        [DllImport("SDKDLL.dll")] protected static extern bool GetKeyFunc86(Byte byKeyLocation, ref FWBtnSetFunc func, ref Byte byIndex);
        [DllImport("SDKDLL.dll")] protected static extern bool GetAllKeyFunc86(Byte[] pDataBuffer, ref Int32 iLen);
        [DllImport("SDKDLL.dll")] protected static extern bool SetKeyDefault86(Byte byKeyLocation);
        [DllImport("SDKDLL.dll")] protected static extern bool SetKeyDisable86(Byte byKeyLocation);
        [DllImport("SDKDLL.dll")] protected static extern bool SetKeyToKeyboardKey86(Byte byKeyLocation, Byte setKey);
        [DllImport("SDKDLL.dll")] protected static extern bool SetKeyToMouseKey86(Byte KeyLocation, FWMouseFunc mouseFunc);
        [DllImport("SDKDLL.dll")] protected static extern bool SetKeyToMediaKey86(Byte KeyLocation, FWMediaFunc mediaFunc);
        [DllImport("SDKDLL.dll")] protected static extern bool SetKeyMacroName86(Byte KeyLocation, Byte[] macroName, Int32 iLen);
        [DllImport("SDKDLL.dll")] protected static extern bool GetKeyMacroName86(Byte KeyLocation, Byte[] macroName, ref Int32 iLen);
        [DllImport("SDKDLL.dll")] protected static extern bool SetKeyMacroContent86(Byte KeyLocation, Byte[] macroContent, Int32 iLen);
        [DllImport("SDKDLL.dll")] protected static extern bool GetKeyMacroContent86(Byte KeyLocation, Byte[] macroContent, ref Int32 iLen);
        [DllImport("SDKDLL.dll")] protected static extern bool GetKeyBoardBaseSetting86(ref Byte byPollingRate, ref Byte byBrightness, ref Byte by6_NKey);
        [DllImport("SDKDLL.dll")] protected static extern bool SetEffectLighting86(Byte byBrightness, FWEffect type, Byte byDuration);
        /// <summary>
        /// bool parameters here are marshalled the same way, as a four-byte BOOL, by default.
        /// </summary>
        [DllImport("SDKDLL.dll")] protected static extern bool SetBackgroundLighting86(FWLed ledData, bool bNowEnable);
        [DllImport("SDKDLL.dll")] protected static extern bool GetBackgroundLighting86(ref FWLed ledData);
        [DllImport("SDKDLL.dll")] protected static extern bool SetAroundLighting86(FWLed ledData);
        [DllImport("SDKDLL.dll")] protected static extern bool GetAroundLighting86(ref FWLed ledData, bool bGetLed);
        [DllImport("SDKDLL.dll")] protected static extern bool SetFNCombineKey86(Byte[] pFnData);
        [DllImport("SDKDLL.dll")] protected static extern bool GetFNCombineKey86(Byte[] pFnData);
        [DllImport("SDKDLL.dll")] protected static extern bool SetKeyBoardBaseSetting86(Byte byPolling, Byte byBrightness, Byte by6_NKey);
        /// <summary>
        /// dataArr can be null; that selects the plain switch-value form described on
        /// SetFuncitonSwitch.
        /// </summary>
        [DllImport("SDKDLL.dll")] protected static extern bool SetFuncitonSwitch86(Byte byType, UInt16 wSwitch, Byte[] dataArr);
        [DllImport("SDKDLL.dll")] protected static extern bool GetFuncitonSwitch86(Byte byType, ref UInt16 wSwitch, Byte[] dataArr);
        [DllImport("SDKDLL.dll")] protected static extern UInt16 GetDevAppVer86();
        [DllImport("SDKDLL.dll")] protected static extern bool RemoveDeviceDriver86();
        [DllImport("SDKDLL.dll")] protected static extern bool SetDisabledKey86(Byte byDisable);
        [DllImport("SDKDLL.dll")] protected static extern bool GetDisabledKey86(ref Byte byDisable);
        [DllImport("SDKDLL.dll")] protected static extern bool GetBluetoothAddress86(ref BTInfo info);
        [DllImport("SDKDLL.dll")] protected static extern bool GetBTDevName86(byte[] devName, ref int iLen);
        [DllImport("SDKDLL.dll")] protected static extern bool SetBTDevName86(byte[] devName, int iLen);
        #endregion
    }

    /// <summary>
    /// GetFuncitonSwitch/SetFuncitonSwitch 的功能号
    /// </summary>
    public enum FunctionSwitch
    {
        /// <summary>
        /// 每键按下次数：544 字节，位置 n 的键在第 4n..4n+3 字节(小端 uint)
        /// </summary>
        Query_Power_saving_time = 11
    }
}
