using System;

namespace DrasaRia.AiManage
{
    /// <summary>
    /// 事件Ai.
    /// 用于服务器AI返回传值.
    /// </summary>
    public class AiEventArgs : EventArgs
    {
        /// <summary>
        /// 初始化AiEventArgs类的新实例.
        /// </summary>
        public AiEventArgs()
        {
        }
    }
}
