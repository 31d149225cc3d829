namespace GwNOXmDU1c0XdeOPtA
{
    /// <summary>
    /// CommonUtil 的方法在部分文件里以混淆后的名字调用，这里转给 CommonUtil
    /// </summary>
    public static partial class c3VY1NToqtPQ5dE24T
    {
        public static int efXTV1ijtg(object value)
        {
            return DeviceManage.CommonUtil.ConvertToInt(value);
        }

        public static void CjoVoAEpYi()
        {
            DeviceManage.CommonUtil.SetTrainingSWData();
        }

        public static void qnQVXV1U20(string key, string value)
        {
            DeviceManage.CommonUtil.SetAppSetting(key, value);
        }

        public static string iNaVQ9jn4C(string key)
        {
            return DeviceManage.CommonUtil.GetAppSetting(key);
        }

        public static NetServ.Net.Json.JsonObject rwtTsut5U3(string url, string data)
        {
            return DeviceManage.CommonUtil.GetDataFromServer(url, data);
        }
    }
}
