/*
 * Three headset models, numbered 0, 1 and 2 in declaration order.
 */
namespace DeviceManage
{
    public enum HeadPhoneModel
    {
        THS600,
        THS300,
        THS301
    }
}
