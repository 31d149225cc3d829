using System;
using System.Linq;
using System.Text;
using NetServ.Net.Json;

namespace DeviceManage
{
    /// <summary>
    /// 用户行为操作记录实体类
    /// </summary>
    public class ActionLog
    {
        /// <summary>
        /// Log lines are appended here one per call. Once the file reaches 2 KB, or an exit entry
        /// is written, its content moves to FilePathNameUpd.
        /// </summary>
        private static readonly string FilePathName = AppData.StartupPath + "\\action.txt";
        /// <summary>
        /// Holds lines waiting for upload. The flush step appends to this file, so lines left by an
        /// earlier failed upload stay in front of newer ones.
        /// </summary>
        private static readonly string FilePathNameUpd = AppData.StartupPath + "\\actionupd.txt";
        /// <summary>
        /// Event code written as the third field of each line. It is only assigned in the
        /// constructor.
        /// </summary>
        private ushort _infoType;
        /// <summary>
        /// Private, so the only instances are the static fields in the region below, each with one
        /// fixed code. Every listed code fits in a ushort (max 65535).
        /// </summary>
        private ActionLog(ushort infoType) { _infoType = infoType; }

        /// <summary>
        /// Same as FormatString(""): the line ends with an empty content field, e.g.
        /// "&lt;timestamp&gt;|&lt;memberid&gt;|19003|" for 退出.
        /// </summary>
        public string FormatString()
        {
            return FormatString("");
        }
        /// <summary>
        /// Builds one line as "timestamp|memberid|code|content". All four fields are always
        /// present. With no logged-in user the member id field is empty, e.g.
        /// "&lt;timestamp&gt;||19001|". strContent is written as given, so a "|" inside it looks
        /// like an extra field to anything that splits the line on "|".
        /// </summary>
        public string FormatString(string strContent)
        {
            string str = string.Format("{0}|{1}|{2}|{3}", CommonUtil.GetTimeStamp(), (AppData.UserObject == null ? "" : AppData.UserObject["memberid"].ToString()), this._infoType, strContent);
            return str;
        }

        /// <summary>
        /// 2KB, 上传操作日志
        /// </summary>
        /// <param name="strLog"></param>
        public static void WriteActionLog(string strLog)
        {
            // Any failure in the write, the flush or the upload setup is swallowed, so logging
            // never throws into the caller. The upload callback has its own catch, because an
            // exception on a thread pool thread would not reach this one.
            try
            {
                AsynFileHelp asyn = new AsynFileHelp(FilePathName);
                asyn.WriteLine(strLog);

                // Compared against 2, the 2KB in the summary, so each uploaded batch is about 2 KB
                // of lines unless an exit entry flushes it early.
                double length = FileHelper.GetFileSizeByKB(FilePathName);
                // The second condition flushes on the exit code, so a session's last lines go out
                // even below 2 KB. It is a text match for "19003" anywhere in the line, which also
                // covers the timestamp, member id and content fields.
                if (length >= 2 || strLog.Contains(退出._infoType.ToString()))
                {
                    // The pending text is appended to the upload file before action.txt is
                    // deleted. A failure between these steps therefore leaves lines duplicated
                    // rather than lost.
                    if (!FileHelper.IsExistFile(FilePathNameUpd)) FileHelper.CreateFile(FilePathNameUpd);
                    // Appended, not overwritten, so lines still waiting from a failed upload are
                    // kept.
                    FileHelper.AppendText(FilePathNameUpd, FileHelper.FileToString(FilePathName));
                    // The next WriteActionLog call starts a fresh action.txt.
                    FileHelper.DeleteFile(FilePathName);

                    // The upload runs off the calling thread. The state argument 0 is not read by
                    // the callback.
                    System.Threading.ThreadPool.QueueUserWorkItem(obj =>
                    {
                        try
                        {
                            // Read back as UTF-8. Nothing is sent when the file reads back empty.
                            string hostData = FileHelper.FileToString(FilePathNameUpd, Encoding.UTF8);
                            if (string.IsNullOrEmpty(hostData)) return;
                            // Form-style key=value body with fixed softType, deviceType and key
                            // values. content carries the whole pending text, newlines included.
                            string sendData = string.Format("softType=2&deviceType=3&key=pc&mac_address={0}&content={1}", AppData.MacAddress, hostData);
                            // open_id is added only when a login id is set.
                            if (!string.IsNullOrEmpty(AppData.LoginOpenID)) sendData += "&open_id=" + AppData.LoginOpenID;
                            // Deleted before the request, so lines flushed while the request is in
                            // flight land in a new upload file instead of being sent in this
                            // batch.
                            FileHelper.DeleteFile(FilePathNameUpd);
                            JsonObject retObj = CommonUtil.GetDataFromServer("https://api.vendor-service.example/api_new/website/api.php/v2_3/record/userAction", sendData);
                            // A null result, a literal "null" value or a ret_num other than "0"
                            // all count as failure.
                            if (retObj == null || retObj.ToString() == "null" || retObj["ret_num"].ToString() != "0")
                            {
                                // The sent text is written back, so the next flush retries it.
                                FileHelper.WriteText(FilePathNameUpd, hostData);
                            }
                        }
                        catch { }
                    }, 0);
                }
            }
            catch { }
        }

        #region 端口编码定制
        /// <summary>
        /// 数据统计 10101
        /// </summary>
        public static readonly ActionLog 数据统计 = new ActionLog(10101);
        /// <summary>
        /// 训练记录 10201
        /// </summary>
        public static readonly ActionLog 训练记录 = new ActionLog(10201);
        /// <summary>
        /// 装备数据 10301
        /// </summary>
        public static readonly ActionLog 装备数据 = new ActionLog(10301);

        /// <summary>
        /// Aim界面 12001
        /// </summary>
        public static readonly ActionLog 悬浮窗数据 = new ActionLog(12001);
        /// <summary>
        /// Aim界面 12002
        /// </summary>
        public static readonly ActionLog 悬浮窗数据修改 = new ActionLog(12002);
        /// <summary>
        /// Aim界面-打开直播页 12101 隐藏
        /// </summary>
        public static readonly ActionLog 打开直播页 = new ActionLog(12101);
        /// <summary>
        /// Aim界面-开始游戏 12102 隐藏
        /// </summary>
        public static readonly ActionLog 开始游戏 = new ActionLog(12102);
        /// <summary>
        /// Aim界面-竞技模式-详情 12103 隐藏
        /// </summary>
        public static readonly ActionLog 竞技模式_详情 = new ActionLog(12103);
        /// <summary>
        /// Aim界面-竞技模式-保存编辑 12104 隐藏
        /// </summary>
        public static readonly ActionLog 竞技模式_保存编辑 = new ActionLog(12104);
        /// <summary>
        /// Aim界面-竞技模式-应用设置 12105 隐藏
        /// </summary>
        public static readonly ActionLog 竞技模式_应用设置 = new ActionLog(12105);
        /// <summary>
        /// Aim界面-竞技模式-添加游戏 12106 隐藏
        /// </summary>
        public static readonly ActionLog 竞技模式_添加游戏 = new ActionLog(12106);
        /// <summary>
        /// Aim界面-训练模式 开始训练 12107 隐藏
        /// </summary>
        public static readonly ActionLog 开始训练 = new ActionLog(12107);

        /// <summary>
        /// 宏界面 13001
        /// </summary>
        public static readonly ActionLog 宏仓库 = new ActionLog(13001);
        /// <summary>
        /// 宏界面-查看详情 13101 隐藏
        /// </summary>
        public static readonly ActionLog 查看详情 = new ActionLog(13101);
        /// <summary>
        /// 宏界面-本地宏 13201 
        /// </summary>
        public static readonly ActionLog 本地宏 = new ActionLog(13201);
        /// <summary>
        /// 宏界面-本地宏应用 13202
        /// </summary>
        public static readonly ActionLog 本地宏应用 = new ActionLog(13202);
        /// <summary>
        /// 宏界面-宏录制保存 13302
        /// </summary>
        public static readonly ActionLog 宏录制保存 = new ActionLog(13302);

        /// <summary>
        /// 系统设置界面-换肤 14001 隐藏
        /// </summary>
        public static readonly ActionLog 换肤 = new ActionLog(14001);
        /// <summary>
        /// 系统设置界面-开机自动启动 15001 隐藏
        /// </summary>
        public static readonly ActionLog 开机自动启动 = new ActionLog(15001);
        /// <summary>
        /// 系统设置界面-悬浮窗鼠标穿越 15002 隐藏
        /// </summary>
        public static readonly ActionLog 悬浮窗鼠标穿越 = new ActionLog(15002);
        /// <summary>
        /// 系统设置界面-悬浮窗透明度 15003 隐藏
        /// </summary>
        public static readonly ActionLog 悬浮窗透明度 = new ActionLog(15003);
        /// <summary>
        /// 系统设置界面-更新软件 16001 隐藏
        /// </summary>
        public static readonly ActionLog 更新软件 = new ActionLog(16001);
        /// <summary>
        /// 系统设置界面-更新固件 16002 隐藏
        /// </summary>
        public static readonly ActionLog 更新固件 = new ActionLog(16002);
        /// <summary>
        /// 系统设置界面-个人资料保存 17001 隐藏
        /// </summary>
        public static readonly ActionLog 个人资料保存 = new ActionLog(17001);
        /// <summary>
        /// 菜单-悬浮窗-显示隐藏 18001 隐藏
        /// </summary>
        public static readonly ActionLog 悬浮窗_显示隐藏 = new ActionLog(18001);
        /// <summary>
        /// 登录 19001
        /// </summary>
        public static readonly ActionLog 登录 = new ActionLog(19001);
        /// <summary>
        /// 启动 19002
        /// </summary>
        public static readonly ActionLog 启动 = new ActionLog(19002);
        /// <summary>
        /// 系统退出 19003
        /// </summary>
        public static readonly ActionLog 退出 = new ActionLog(19003);
        /// <summary>
        /// 设备连接 19004
        /// </summary>
        public static readonly ActionLog 设备连接 = new ActionLog(19004);
        /// <summary>
        /// 设备断开 19005
        /// </summary>
        public static readonly ActionLog 设备断开 = new ActionLog(19005);


        /// <summary>
        /// 鼠标界面-智能改键 20101
        /// </summary>
        public static readonly ActionLog 鼠标_智能改键 = new ActionLog(20101);
        /// <summary>
        /// 鼠标界面-改键设置 20102
        /// </summary>
        public static readonly ActionLog 鼠标_改键设置 = new ActionLog(20102);
        /// <summary>
        /// 鼠标界面-载入方案 20103
        /// </summary>
        public static readonly ActionLog 鼠标_载入方案 = new ActionLog(20103);
        /// <summary>
        /// 鼠标界面-保存方案 20104
        /// </summary>
        public static readonly ActionLog 鼠标_保存方案 = new ActionLog(20104);
        /// <summary>
        /// 鼠标界面-改键一键恢复 20105
        /// </summary>
        public static readonly ActionLog 鼠标_改键一键恢复 = new ActionLog(20105);
        /// <summary>
        /// 鼠标界面-灵敏度 20201 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_灵敏度 = new ActionLog(20201);
        /// <summary>
        /// 鼠标界面-DPI设置 20202 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_DPI设置 = new ActionLog(20202);
        /// <summary>
        /// 鼠标界面-xy轴灵敏度 20203 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_xy轴灵敏度 = new ActionLog(20203);
        /// <summary>
        /// 鼠标界面-回报率 20204 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_回报率 = new ActionLog(20204);
        /// <summary>
        /// 鼠标界面-抬起高度 20205 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_抬起高度 = new ActionLog(20205);
        /// <summary>
        /// 鼠标界面-直线修正 20206 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_直线修正 = new ActionLog(20206);
        /// <summary>
        /// 鼠标界面-滚轮垂直滚动 20207 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_滑轮垂直滚动 = new ActionLog(20207);
        /// <summary>
        /// 鼠标界面-灯光系统 20301
        /// </summary>
        public static readonly ActionLog 鼠标_灯光系统 = new ActionLog(20301);
        /// <summary>
        /// 鼠标界面-灯光开关 20302 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_灯光开关 = new ActionLog(20302);
        /// <summary>
        /// 鼠标界面-灯光强弱 20303 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_灯光强弱 = new ActionLog(20303);
        /// <summary>
        /// 鼠标界面-颜色渐变 20304 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_颜色渐变 = new ActionLog(20304);
        /// <summary>
        /// 鼠标界面-彩虹模式 20305 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_彩虹模式 = new ActionLog(20305);
        /// <summary>
        /// 鼠标界面-呼吸灯 20306 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_呼吸灯 = new ActionLog(20306);
        /// <summary>
        /// 鼠标界面-呼吸强弱 20307 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_呼吸强弱 = new ActionLog(20307);
        /// <summary>
        /// 鼠标界面-自动休眠 20308 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_自动休眠 = new ActionLog(20308);
        /// <summary>
        /// 鼠标界面-节能功能 20309 隐藏
        /// </summary>
        public static readonly ActionLog 鼠标_节能功能 = new ActionLog(20309);
        /// <summary>
        /// 鼠标界面-灯光一键恢复 20391
        /// </summary>
        public static readonly ActionLog 鼠标_灯光一键恢复 = new ActionLog(20391);

        /// <summary>
        /// 键盘界面-智能改键 30101
        /// </summary>
        public static readonly ActionLog 键盘_智能改键 = new ActionLog(30101);
        /// <summary>
        /// 键盘界面-改键设置 30102
        /// </summary>
        public static readonly ActionLog 键盘_改键设置 = new ActionLog(30102);
        /// <summary>
        /// 键盘界面-载入方案 30191
        /// </summary>
        public static readonly ActionLog 键盘_改键载入方案 = new ActionLog(30191);
        /// <summary>
        /// 键盘界面-保存方案 30192
        /// </summary>
        public static readonly ActionLog 键盘_改键保存方案 = new ActionLog(30192);
        /// <summary>
        /// 键盘界面-改键一键恢复 30193
        /// </summary>
        public static readonly ActionLog 键盘_改键一键恢复 = new ActionLog(30193);
        /// <summary>
        /// 键盘界面-灯带模式 30201 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_灯带模式 = new ActionLog(30201);
        /// <summary>
        /// 键盘界面-灯带灯光效果 30202 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_灯带灯光效果 = new ActionLog(30202);
        /// <summary>
        /// 键盘界面-灯带速度调整 30203 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_灯带速度调整 = new ActionLog(30203);
        /// <summary>
        /// 键盘界面-灯带灯光亮度 30204 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_灯带灯光亮度 = new ActionLog(30204);
        /// <summary>
        /// 键盘界面-灯带颜色选择 30205 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_灯带颜色选择 = new ActionLog(30205);
        /// <summary>
        /// 键盘界面-键帽模式 30211 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_键帽模式 = new ActionLog(30211);
        /// <summary>
        /// 键盘界面-键帽灯光效果 30212
        /// </summary>
        public static readonly ActionLog 键盘_键帽灯光效果 = new ActionLog(30212);
        /// <summary>
        /// 键盘界面-键帽速度调整 30213 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_键帽速度调整 = new ActionLog(30213);
        /// <summary>
        /// 键盘界面-键帽灯光亮度 30214 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_键帽灯光亮度 = new ActionLog(30214);
        /// <summary>
        /// 键盘界面-键帽颜色深浅 30215 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_键帽颜色深浅 = new ActionLog(30215);
        /// <summary>
        /// 键盘界面-键帽颜色选择 30216 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_键帽颜色选择 = new ActionLog(30216);
        /// <summary>
        /// 键盘界面-灯光载入方案 30291
        /// </summary>
        public static readonly ActionLog 键盘_灯光载入方案 = new ActionLog(30291);
        /// <summary>
        /// 键盘界面-灯光保存方案 30292
        /// </summary>
        public static readonly ActionLog 键盘_灯光保存方案 = new ActionLog(30292);
        /// <summary>
        /// 键盘界面-灯光一键恢复 30293
        /// </summary>
        public static readonly ActionLog 键盘_灯光一键恢复 = new ActionLog(30293);
        /// <summary>
        /// 键盘界面-回报率 30301 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_回报率 = new ActionLog(30301);
        /// <summary>
        /// 键盘界面-重复速度 30302  隐藏
        /// </summary>
        public static readonly ActionLog 键盘_重复速度 = new ActionLog(30302);
        /// <summary>
        /// 键盘界面-无冲模式 30303 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_无冲模式 = new ActionLog(30303);
        /// <summary>
        /// 键盘界面-自动休眠 30304 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_自动休眠 = new ActionLog(30304);
        /// <summary>
        /// 键盘界面-键盘背光 30305 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_键盘背光 = new ActionLog(30305);
        /// <summary>
        /// 键盘界面-灯带背光 30306 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_灯带背光 = new ActionLog(30306);
        /// <summary>
        /// 键盘界面-禁用按键 30307 隐藏
        /// </summary>
        public static readonly ActionLog 键盘_禁用按键 = new ActionLog(30307);
        /// <summary>
        /// 键盘界面-功能一键恢复 30391
        /// </summary>
        public static readonly ActionLog 键盘_功能一键恢复 = new ActionLog(30391);

        /// <summary>
        /// 主机界面-灯光开关 40101 隐藏
        /// </summary>
        public static readonly ActionLog 主机_灯光开关 = new ActionLog(40101);
        /// <summary>
        /// 主机界面-灯光强弱 40102 隐藏
        /// </summary>
        public static readonly ActionLog 主机_灯光强弱 = new ActionLog(40102);
        /// <summary>
        /// 主机界面-灯光模式 40103 隐藏
        /// </summary>
        public static readonly ActionLog 主机_灯光模式 = new ActionLog(40103);
        /// <summary>
        /// 主机界面-呼吸强度 40104 隐藏
        /// </summary>
        public static readonly ActionLog 主机_呼吸强度 = new ActionLog(40104);
        /// <summary>
        /// 主机界面-灯光颜色 40105 隐藏
        /// </summary>
        public static readonly ActionLog 主机_灯光颜色 = new ActionLog(40105);
        /// <summary>
        /// 主机界面-风扇转速 40201 隐藏
        /// </summary>
        public static readonly ActionLog 主机_风扇转速 = new ActionLog(40201);
        /// <summary>
        /// 主机界面-风扇自动 40202 隐藏
        /// </summary>
        public static readonly ActionLog 主机_风扇自动 = new ActionLog(40202);
        /// <summary>
        /// 主机界面-手势向上 40301 隐藏
        /// </summary>
        public static readonly ActionLog 主机_手势向上 = new ActionLog(40301);
        /// <summary>
        /// 主机界面-手势向下 40302 隐藏
        /// </summary>
        public static readonly ActionLog 主机_手势向下 = new ActionLog(40302);
        /// <summary>
        /// 主机界面-手势向左 40303 隐藏
        /// </summary>
        public static readonly ActionLog 主机_手势向左 = new ActionLog(40303);
        /// <summary>
        /// 主机界面-手势向右 40304 隐藏
        /// </summary>
        public static readonly ActionLog 主机_手势向右 = new ActionLog(40304);
        /// <summary>
        /// 主机界面-手势顺时针一圈 40305 隐藏
        /// </summary>
        public static readonly ActionLog 主机_手势顺时针一圈 = new ActionLog(40305);
        /// <summary>
        /// 主机界面-手势逆时针一圈 40306 隐藏
        /// </summary>
        public static readonly ActionLog 主机_手势逆时针一圈 = new ActionLog(40306);
        #endregion
    }
}
