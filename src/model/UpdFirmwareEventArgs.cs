using System;

namespace DeviceManage.model
{
    /// <summary>
    /// 升级结果类
    /// </summary>
    [Serializable]
    public class UpdFirmwareEventArgs
    {
        /// <summary> 升级是否完成 </summary>
        private bool _isOver;
        /// <summary> 升级是否出错 </summary>
        private bool _isError;
        /// <summary> 进度文字 </summary>
        private string _message;
        /// <summary> 进度比例 </summary>
        private int _progress;
        /// <summary> 已经花费的时间 </summary>
        private int _usedSeconds;
        /// <summary> 预计完成整个升级的时间(仅限OTA有效) </summary>
        private int _totalSeconds;
        /// <summary> 升级是否完成 </summary>
        public bool IsOver
        {
            // IsOver and IsError are independent flags. A run can end with IsOver true and IsError
            // true at the same time, so check both.
            get
            {
                return _isOver;
            }
            set
            {
                _isOver = value;
            }
        }
        /// <summary> 升级是否出错 </summary>
        public bool IsError
        {
            get
            {
                return _isError;
            }
            set
            {
                _isError = value;
            }
        }
        /// <summary> 进度文字 </summary>
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
        /// <summary> 进度比例 </summary>
        public int Progress
        {
            // No range is enforced here, so the producer must keep the value within whatever scale
            // the UI expects.
            get
            {
                return _progress;
            }
            set
            {
                _progress = value;
            }
        }
        /// <summary> 已经花费的时间 </summary>
        public int UsedSeconds
        {
            // This is elapsed time, which the caller updates on each report.
            get
            {
                return _usedSeconds;
            }
            set
            {
                _usedSeconds = value;
            }
        }
        /// <summary> 预计完成整个升级的时间(仅限OTA有效) </summary>
        public int TotalSeconds
        {
            // This is an estimate that is only valid for OTA upgrades. For other upgrade paths it
            // stays 0 unless set.
            get
            {
                return _totalSeconds;
            }
            set
            {
                _totalSeconds = value;
            }
        }
    }
}
