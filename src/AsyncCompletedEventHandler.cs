/*
 * Event callback signature taking the sender and standard async-completion arguments.
 */
namespace DeviceManage
{
    public delegate void AsyncCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
