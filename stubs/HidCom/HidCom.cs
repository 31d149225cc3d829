// Stand-in for HID_COM.HidCom, the program's HID transport to its mice, PC fans and keyboards.
// The drivers use it as a byte pipe of whole AA LEN HCHK CMD ... XOR 55 frames; here the pipe
// ends in a simulated device (SimDevice) instead of a USB HID handle. Which simulated devices
// are plugged in is read from the environment variable DM_HID_DEVICES (see SimDevice).
using System.Collections.Generic;

namespace HID_COM
{
    public class HidCom
    {
        private SimDevice _device;

        /// <summary>
        /// True while a device is open and still plugged in; polled by the drivers to notice
        /// unplugging.
        /// </summary>
        public bool deviceOpened
        {
            get
            {
                SimDevice device = _device;
                return device != null && device.IsPlugged;
            }
        }

        /// <summary>
        /// Opens the plugged device with this VID/PID and hands back its serial number.
        /// </summary>
        public bool OpenDevice(ushort vid, ushort pid, ref string sn)
        {
            CloseDevice();
            SimDevice device = SimDevice.Find(vid, pid);
            if (device == null)
            {
                return false;
            }
            device.Open();
            _device = device;
            sn = device.SerialNumber;
            return true;
        }

        /// <summary>
        /// Non-blocking: copies what the device has sent so far and returns the count, 0 when
        /// nothing is waiting, -1 when no device is open.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            SimDevice device = _device;
            if (device == null || !device.IsPlugged)
            {
                return -1;
            }
            return device.Read(buffer, offset, count);
        }

        /// <summary>
        /// Sends bytes to the device; returns the count written, -1 when no device is open.
        /// </summary>
        public int Write(byte[] buffer, int offset, int count)
        {
            SimDevice device = _device;
            if (device == null || !device.IsPlugged)
            {
                return -1;
            }
            device.Write(buffer, offset, count);
            return count;
        }

        public void CloseDevice()
        {
            SimDevice device = _device;
            _device = null;
            if (device != null)
            {
                device.Close();
            }
        }

        /// <summary>
        /// Adds the device path of every plugged device, in the lower-case Windows form
        /// \\?\hid#vid_xxxx&amp;pid_xxxx#...
        /// </summary>
        public static void GetHidDeviceList(ref List<string> list)
        {
            if (list == null)
            {
                list = new List<string>();
            }
            foreach (SimDevice device in SimDevice.Plugged())
            {
                list.Add(device.DevicePath);
            }
        }
    }
}
