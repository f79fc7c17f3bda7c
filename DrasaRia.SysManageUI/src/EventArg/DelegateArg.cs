namespace DrasaRia.SysManageUI.EventArg
{
    /// <summary>
    /// 刷新更新用到的委托函数
    /// </summary>
    public delegate void RefreshParamEventHandler();
}
