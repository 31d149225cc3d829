namespace DeviceManage
{
    /// <summary>
    /// 会员中心的子页面：个人信息
    /// </summary>
    public class MyMessage : FormBase
    {
    }

    /// <summary>
    /// 会员中心的子页面：信息修改
    /// </summary>
    public class UpdatePersonProfile : FormBase
    {
    }

    /// <summary>
    /// 会员中心的子页面：密码修改
    /// </summary>
    public class UpdatePassword : FormBase
    {
    }
}
