using System;
using System.Net;
using System.Text;
using DeviceManage;

namespace ToolBusiness
{
    /// <summary>
    /// 网络工具
    /// </summary>
    public static partial class TechNet
    {
        /// <summary>
        /// 异步提交到服务器（主机取配置项 serverUrl，保留 url 的路径）：json 不为空时提交 JSON，否则以表单提交 post。
        /// 完成后 completed 在发起调用的线程（界面线程）上执行，应答在其参数的 Result 中。
        /// </summary>
        public static void UploadDataAsync(string url, string json, string post, UploadDataCompletedEventHandler completed)
        {
            bool isJson = !string.IsNullOrEmpty(json);
            WebClient client = new WebClient();
            client.Headers[HttpRequestHeader.ContentType] = isJson ? "application/json" : "application/x-www-form-urlencoded";
            client.UploadDataCompleted += (s, e) =>
            {
                client.Dispose();
                if (completed != null) completed(s, e);
            };
            client.UploadDataAsync(new Uri(CommonUtil.ServerAddress(url)), "POST", Encoding.UTF8.GetBytes(isJson ? json : (post ?? "")));
        }
    }
}
