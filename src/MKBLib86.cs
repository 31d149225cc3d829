/*
 * Implements the MKBLibBase operations (driver open and close, device info, key mapping, macros,
 * lighting, Fn combinations, function switches, Bluetooth name and address, firmware update) by
 * overriding each member with a one-line call to its counterpart ending in 86. Arguments go
 * through as given, and each counterpart's result is returned unchanged, so any call order, shared
 * state or error handling is handled by those counterparts and not by this class.
 */
using System;

namespace DeviceManage
{
    //
	// MKBLib86: MKB 函数
	//
	public class MKBLib86 : MKBLibBase
	{
		/// <summary>
		/// No value is cached, so every call runs GetDLLVersion86 again.
		/// </summary>
		public override int GetDLLVersion()
		{
			return GetDLLVersion86();
		}

        /// <summary>
        /// The window handle is handed straight on and this class keeps no copy of it, which is why
        /// CloseUSBDriver takes no handle.
        /// </summary>
        public override bool OpenUSBDriver(IntPtr hNotifyhWnd)
		{
            return OpenUSBDriver86(hNotifyhWnd);
		}

		public  override void CloseUSBDriver()
		{
			CloseUSBDriver86();
		}

        /// <summary>
        /// pDevInfo is passed by ref, so whatever GetDeviceInfo86 writes into it is what the caller
        /// sees.
        /// </summary>
        public override bool GetDeviceInfo(ref DevInfo pDevInfo)
        {
            return GetDeviceInfo86(ref pDevInfo);
        }

        public override bool IsDevicePlug()
        {
            return IsDevicePlug86();
        }

        public override bool SetToDefault()
        {
            return SetToDefault86();
        }

        public override bool WriteMemory()
        {
            return WriteMemory86();
        }

        public override bool StartFWUpdate(FWUpdateInfo fwInfo)
        {
            return StartFWUpdate86(fwInfo);
        }

        /// <summary>
        /// Both func and byIndex are passed by ref, so the caller reads both results from its own
        /// variables after the call.
        /// </summary>
        public override bool GetKeyFunc(Byte byKeyLocation, ref FWBtnSetFunc func, ref Byte byIndex)
        {
            return GetKeyFunc86(byKeyLocation, ref func, ref byIndex);
        }

        /// <summary>
        /// The caller's array reference itself is handed on, so data lands in the caller's buffer;
        /// iLen is passed by ref, carrying a value in and bringing back whatever the counterpart
        /// leaves in it.
        /// </summary>
        public override bool GetAllKeyFunc(Byte[] pDataBuffer, ref Int32 iLen)
        {
            return GetAllKeyFunc86(pDataBuffer, ref iLen);
        }
        
        public override bool SetKeyDefault(Byte byKeyLocation)
        {
            return SetKeyDefault86(byKeyLocation);
        }

        public override bool SetKeyDisable(Byte byKeyLocation)
        {
            return SetKeyDisable86(byKeyLocation);
        }

        public override bool SetKeyToKeyboardKey(Byte setKey, Byte byKeyLocation)
        {
            return SetKeyToKeyboardKey86(setKey, byKeyLocation);
        }

        public override bool SetKeyToMouseKey(Byte KeyLocation, FWMouseFunc mouseFunc)
        {
            return SetKeyToMouseKey86(KeyLocation, mouseFunc);
        }

        public override bool SetKeyToMediaKey(Byte KeyLocation, FWMediaFunc mediaFunc)
        {
            return SetKeyToMediaKey86(KeyLocation, mediaFunc);
        }

        /// <summary>
        /// No check here ties iLen to macroName.Length, so both reach SetKeyMacroName86 exactly as
        /// supplied.
        /// </summary>
        public override bool SetKeyMacroName(Byte KeyLocation, Byte[] macroName, Int32 iLen)
        {
            return SetKeyMacroName86(KeyLocation, macroName, iLen);
        }

        /// <summary>
        /// macroName is filled in place and iLen comes back through the ref parameter.
        /// </summary>
        public override bool GetKeyMacroName(Byte KeyLocation, Byte[] macroName, ref Int32 iLen)
        {
            return GetKeyMacroName86(KeyLocation, macroName, ref iLen);
        }

        public override bool SetKeyMacroContent(Byte KeyLocation, Byte[] macroContent, Int32 iLen)
        {
            return SetKeyMacroContent86(KeyLocation, macroContent, iLen);
        }

        public override bool GetKeyMacroContent(Byte KeyLocation, Byte[] macroContent, ref Int32 iLen)
        {
            return GetKeyMacroContent86(KeyLocation, macroContent, ref iLen);
        }

        /// <summary>
        /// All three settings are returned through ref parameters, not through the bool result.
        /// </summary>
        public override bool GetKeyBoardBaseSetting(ref Byte byPollingRate, ref Byte byBrightness, ref Byte by6_NKey)
        {
            return GetKeyBoardBaseSetting86(ref byPollingRate, ref byBrightness, ref by6_NKey);
        }

        public override bool SetEffectLighting(Byte byBrightness, FWEffect type, Byte byDuration)
        {
            return SetEffectLighting86(byBrightness, type, byDuration);
        }

        public override bool SetBackgroundLighting(FWLed ledData, bool bNowEnable)
        {
            return SetBackgroundLighting86(ledData, bNowEnable);
        }

        public override bool GetBackgroundLighting(ref FWLed ledData)
        {
            return GetBackgroundLighting86(ref ledData);
        }

        public override bool SetAroundLighting(FWLed ledData)
        {
            return SetAroundLighting86(ledData);
        }

        /// <summary>
        /// bGetLed is forwarded untouched alongside the ref ledData.
        /// </summary>
        public override bool GetAroundLighting(ref FWLed ledData, bool bGetLed)
        {
            return GetAroundLighting86(ref ledData, bGetLed);
        }

        public override bool SetFNCombineKey(Byte[] pFnData)
        {
            return SetFNCombineKey86(pFnData);
        }

        /// <summary>
        /// pFnData is the caller's own array, so the counterpart fills it directly.
        /// </summary>
        public override bool GetFNCombineKey(Byte[] pFnData)
        {
            return GetFNCombineKey86(pFnData);
        }

        public override bool SetKeyBoardBaseSetting(Byte byPolling, Byte byBrightness, Byte by6_NKey)
        {
            return SetKeyBoardBaseSetting86(byPolling, byBrightness, by6_NKey);
        }

        public override bool SetFuncitonSwitch(Byte byType, UInt16 wSwitch, Byte[] dataArr)
        {
            return SetFuncitonSwitch86(byType, wSwitch, dataArr);
        }

        /// <summary>
        /// The spelling Funciton matches the base member being overridden; wSwitch comes back by
        /// ref and dataArr is filled in place.
        /// </summary>
        public override bool GetFuncitonSwitch(Byte byType, ref UInt16 wSwitch, Byte[] dataArr)
        {
            return GetFuncitonSwitch86(byType, ref wSwitch, dataArr);
        }

        /// <summary>
        /// The UInt16 from GetDevAppVer86 is returned as is, with no conversion.
        /// </summary>
        public override UInt16 GetDevAppVer()
        {
            return GetDevAppVer86();
        }

        public override bool RemoveDeviceDriver()
        {
            return RemoveDeviceDriver86();
        }

        public override bool SetDisabledKey(Byte byDisable)
        {
            return SetDisabledKey86(byDisable);
        }

        public override bool GetDisabledKey(ref Byte byDisable)
        {
            return GetDisabledKey86(ref byDisable);
        }

        public override bool GetBluetoothAddress(ref BTInfo info)
        {
            return GetBluetoothAddress86(ref info);
        }

        /// <summary>
        /// devName is filled in place and iLen is passed by ref to and from GetBTDevName86.
        /// </summary>
        public override bool GetBTDevName(byte[] devName, ref int iLen)
        {
            return GetBTDevName86(devName, ref iLen);
        }

        public override bool SetBTDevName(byte[] devName, int iLen)
        {
            return SetBTDevName86(devName, iLen);
        }
	}
}
