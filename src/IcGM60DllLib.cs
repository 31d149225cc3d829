/*
 * Declares entry points into the native IcGM60Dll.dll for device activation and firmware update,
 * plus two command-code constants. Each static extern call goes straight to the native library,
 * which must be loadable from the process's DLL search path when first called.
 */
using System;

namespace DeviceManage
{
    class IcGM60DllLib
    {

        public const int C_MSGID_DLL = 37121;

        //擎天4800 -命令码
        public const int C_MSGID_CMD_ENTER_BLD = 1;                                                // 跳转到boot指令
        /// <summary>
        /// Derived from the boot-jump code, so it equals 2, and changing C_MSGID_CMD_ENTER_BLD
        /// shifts it too.
        /// </summary>
        public const int C_MSGID_CMD_UPDATE_BLOCK = (C_MSGID_CMD_ENTER_BLD + 1);           // 固件更新

        [System.Runtime.InteropServices.DllImport("IcGM60Dll.dll")]
        public static extern bool activatingDevice(int nDevicePos);

        /// <summary>
        /// 擎天68(A0)进入boot
        /// </summary>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("IcGM60Dll.dll")]
        public static extern bool activatingTSG350();

        /// <summary>
        /// 擎天80-80/95项目示例
        /// </summary>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("IcGM60Dll.dll")]
        public static extern bool activatingTSG351();

        /// <summary>
        /// 固件升级函数
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="pData"></param>
        /// <param name="nCodeSize"></param>
        /// <param name="bEraseExFlash">是否擦除外置flash，0（擎天98默认值）不擦除外置flash，1（其他芯片默认值）擦除外置flash</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("IcGM60Dll.dll")]
        public static extern int updateFirmware(IntPtr hWnd, UInt32 pData = 0, int nCodeSize = 0, Boolean bEraseExFlash = true);


    }
}
