/*
 * Holds constants for the device-data page: server paths, request bodies and prompt text. The
 * bodies are composite format strings for string.Format, so literal JSON braces are doubled. For
 * example, Keyboard_Select filled with abc and 123 yields {"open_id":"abc","sn":"123"}.
 */
namespace DeviceManage
{
    /// <summary>
    /// 设备数据页的服务器地址、请求格式和提示文字。请求体为 JSON；{0} 总是 open_id
    /// </summary>
    public static class MResource
    {
        /// <summary>
        /// The literal word null as a string, distinct from a null reference.
        /// </summary>
        public const string Null = "null";

        // 服务器地址：主机由 serverUrl 决定，只取路径
        public const string Keyboard_SaveKeyCount = "/api_new/website/api.php/v3_1/device/saveKeyCount";
        public const string Keyboard_GetKBFromSN = "/api_new/website/api.php/v3_1/device/getDeviceBySN";
        public const string Keyboard_ModifyKBName = "/api_new/website/api.php/v3_1/device/modifyDeviceName";
        public const string Device_GetList = "/api_new/website/api.php/v3_1/device/getDeviceList";

        /// <summary>
        /// 上传按键次数：open_id、设备类型、名称、序列号、按键次数（Base64）
        /// </summary>
        public const string Keyboard_KeyCountForSaving = "{{\"open_id\":\"{0}\",\"device_type\":\"{1}\",\"name\":\"{2}\",\"sn\":\"{3}\",\"key_count\":\"{4}\"}}";
        /// <summary>
        /// 按序列号或设备号取设备数据：open_id、序列号或设备号
        /// </summary>
        public const string Keyboard_Select = "{{\"open_id\":\"{0}\",\"sn\":\"{1}\"}}";
        /// <summary>
        /// 改设备名称：open_id、序列号或设备号、新名称
        /// </summary>
        public const string Keyboard_UpdateKBName = "{{\"open_id\":\"{0}\",\"sn\":\"{1}\",\"name\":\"{2}\"}}";
        /// <summary>
        /// 列出账号的设备：open_id、设备类别（下面的 *_Class）
        /// </summary>
        public const string Device_ListFormat = "{{\"open_id\":\"{0}\",{1}}}";

        // 设备类别：列设备时的筛选条件
        public const string Mouse_Class = "\"device_type\":\"1\"";
        /// <summary>
        /// A class fragment is spliced raw into Device_ListFormat's {1}, so it carries its own
        /// quotes and the comma between pairs. Filling the format with an open id of abc and this
        /// fragment gives {"open_id":"abc","device_type":"2","model":"TKM600"}.
        /// </summary>
        public const string Keyboard_KB600Class = "\"device_type\":\"2\",\"model\":\"TKM600\"";

        /// <summary>
        /// The failure prompts end with a colon and the usage prompts end with a space, so text
        /// placed after them follows on directly.
        /// </summary>
        public const string Keyboard_GetKBFromSNNumberFailedTips = "获取设备数据失败：";
        public const string Keyboard_ModifyKBNameFailedTips = "修改设备名称失败：";
        public const string Keyboard_ModifyManage = "切换键盘";
        public const string Mouse_ModifyManage = "切换鼠标";
        public const string Mouse_ModifyKBName = "修改设备名称";
        public const string MouseDevice_OverTips = "已超出寿命 ";
        public const string MouseDevice_NOTOverTips = "已使用 ";
    }
}
