/*
 * Empty EventArgs subclass for IC card events; it carries no data.
 */
using System;

namespace DrasaRia.Common
{
    /// <summary>
    /// IC卡定义的参数类
    /// </summary>
    public class CommonICEventArgs : EventArgs
    {
        public CommonICEventArgs() { }
    }
}
