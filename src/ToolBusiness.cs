using System.Net.NetworkInformation;

namespace ToolBusiness
{
    /// <summary>
    /// 网络工具
    /// </summary>
    public static partial class TechNet
    {
        /// <summary>
        /// 是否有可用的网络连接
        /// </summary>
        public static bool IsConnected
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }
    }
}
