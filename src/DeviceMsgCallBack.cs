using System;

namespace DeviceManage
{
    /// <summary>
    /// 键盘上报消息的回调：设置 KeyBoardMsgCallBack 的页面收到键盘消息，MDelKeyBoardMsgCallBack 取消回调
    /// </summary>
    public class TDKeyBoardDrive
    {
        public EventHandler KeyBoardMsgCallBack;

        public void MDelKeyBoardMsgCallBack()
        {
            KeyBoardMsgCallBack = null;
        }
    }

    /// <summary>
    /// 自定义图形上报消息的回调：设置 CustomGraphMsgCallBack 的页面收到消息，MDelCustomGraphMsgCallBack 取消回调
    /// </summary>
    public class TDCustomGraphDrive
    {
        public EventHandler CustomGraphMsgCallBack;

        public void MDelCustomGraphMsgCallBack()
        {
            CustomGraphMsgCallBack = null;
        }
    }

    public static partial class AppData
    {
        public static TDKeyBoardDrive Td_KeyBoard = new TDKeyBoardDrive();
        public static TDCustomGraphDrive Td_CustomGraph = new TDCustomGraphDrive();
    }
}
