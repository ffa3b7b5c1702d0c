/*
 * Relays text messages from any class to the subscribers of one static event through a shared
 * instance.
 */
namespace Pbbuild
{
    public class MessageShow
    {
        //创建自定义委托
        public delegate void DelShowMsg(string msg);

        //创建事件
        public static event DelShowMsg EventShowMsg;

        //创建实例
        public static MessageShow MessageSend { get; } = new MessageShow();

        /// <summary>
        /// 调用触发
        /// </summary>
        /// <param name="msg"></param>
        public void ShowMsg(string msg)
        {
            // With no subscriber the message is dropped.
            if (EventShowMsg != null)
            {
                EventShowMsg(msg);
            }
        }

    }
}
