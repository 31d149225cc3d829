/*
 * Declares P/Invoke entry points into SnxHidLib.dll. They locate a HID device by vendor and
 * product ID, configure it, and load programming data from a file or byte buffer. Other entry
 * points start the process and poll its position, completion and error code. The class holds no
 * managed state; the calls that take no arguments act on whatever earlier calls set inside the
 * native library. Strings use the default ANSI marshalling and bool values the default four-byte
 * BOOL form.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SnxHid
{
    internal class SnxIspNative
    {
        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_GetDevNum")]
        public static extern Int32 GetDevNum(UInt16 vendor_id, UInt16 product_id);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_SetDevNum")]
        public static extern bool SetDevNum(UInt32 device_number);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_SetDevIndex")]
        public static extern void SetDevIndex(Int32 device_index);

        /// <summary>
        /// The native side writes the name into device_name, a buffer the caller sizes by its
        /// capacity (ANSI marshalling).
        /// </summary>
        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_GetDevName")]
        public static extern bool GetDevName(Int32 device_index, StringBuilder device_name);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_GetISPProcessPos")]
        public static extern int GetIspProcessPos();

        /// <summary>
        /// The managed string is copied to a null-terminated ANSI string for this call only;
        /// characters outside the current code page may not survive the conversion.
        /// </summary>
        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_SetPassword")]
        public static extern bool SetPassword(String password);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_SetChipName")]
        public static extern bool SetChipName(String chip_name);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_SetVendorID")]
        public static extern bool SetVendorId(UInt16 vendor_id);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_SetProductID")]
        public static extern bool SetProductId(UInt16 product_id);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_LoadSN8FileData")]
        public static extern bool LoadSn8FileData(String file_fullname);

        /// <summary>
        /// Callers pass the first element of a byte array by ref; the native side receives its
        /// address and uses buffer_size bytes from it, so the array must hold at least that many.
        /// </summary>
        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_LoadBuffer")]
        public static extern bool LoadBuffer(ref byte buffer, UInt32 buffer_size);

        /// <summary>
        /// Returns a 16-bit code rather than bool; its values are defined by the native library.
        /// </summary>
        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_StartISP")]
        public static extern UInt16 StartIsp();

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_GetLastErrorCode")]
        public static extern UInt16 GetLastErrorCode();

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_IsWorkFinished")]
        public static extern bool IsWorkFinished();

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_SetXtalEnable")]
        public static extern void SetXtalEnable(bool bEnable);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_GetSN8CheckSum")]
        public static extern UInt16 GetSn8CheckSum();

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_OpenISPDevice")]
        public static extern bool OpenIspDevice(UInt16 vendor_id, UInt16 product_id);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_WriteData")]
        public static extern bool WriteData(ref byte buffer, UInt32 number_of_bytes_to_write);

        /// <summary>
        /// Same pattern as WriteData: the native side fills number_of_bytes_to_read bytes starting
        /// at the referenced element.
        /// </summary>
        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_ReadData")]
        public static extern bool ReadData(ref byte buffer, UInt32 number_of_bytes_to_read);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_GetChipSeries")]
        public static extern int GetChipSeries(String full_file_name);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_LoadHexFileData")]
        public static extern bool LoadHexFileData(String chip_name);

        [DllImport("SnxHidLib.dll", EntryPoint = "SnxISP_SetCodeSecurity")]
        public static extern bool SetCodeSecurity(int iFileFormat);
    }
}
