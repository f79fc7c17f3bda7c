namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// DIGCF类
    /// </summary>
    public enum DIGCF
    {
        /// <summary>
        /// DIGCF_DEFAULT：仅返回与系统默认设备接口类关联的设备。
        /// </summary>
        DIGCF_DEFAULT = 0x00000001,

        /// <summary>
        /// DIGCF_PRESENT：仅返回当前存在的设备接口。设备根据需要动态地插入和移除。
        /// </summary>
        DIGCF_PRESENT = 0x00000002,

        /// <summary>
        /// DIGCF_ALLCLASSES：返回已安装的每个类的设备接口。
        /// </summary>
        DIGCF_ALLCLASSES = 0x00000004,

        /// <summary>
        /// DIGCF_profle: only return a device interface for the currently selected hardware profile, as indicated by the system.
        /// 如果未设置DIGCF_PROFILE，则返回所有配置文件中的设备接口。对于具有DIGCF_ALLCLASSES或DIGCF_DEVICEINTERFACE标志的调用，DIGCF_PROFILE标志无效。
        /// </summary>
        DIGCF_PROFILE = 0x00000008,

        /// <summary>
        ///  DIGCF_DEVICEINTERFACE：返回为设备类列出的设备接口。（覆盖其他过滤器）
        ///  使用InterfaceClassGuid参数指定设备接口类。
        ///  如果未指定DIGCF_DeviceInterface，则设备序号（返回的设备序号可以设置为NULL）将为驱动器号和设备类型的第一个接口返回信息。
        /// </summary>
        DIGCF_DEVICEINTERFACE = 0x00000010
    }
}
