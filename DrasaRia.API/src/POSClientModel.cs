using DrasaRia.SysManage;
using System;

namespace DrasaRia.API
{
    /// <summary>
    /// Serializable because it is held in the serializable order and receipt models; keep new
    /// members serializable too.
    /// </summary>
    [Serializable]
    public class POSClientModel
    {
        /// <summary>
        /// 主键编码
        /// </summary>
        public string id
        {
            get; set;
        }
        /// <summary>
        /// POSID
        /// </summary>
        public string posId
        {
            get; set;
        }
        /// <summary>
        /// IP地址
        /// </summary>
        public string posIp
        {
            get; set;
        }
        /// <summary>
        /// POS名称
        /// </summary>
        public string posName
        {
            get; set;
        }
        /// <summary>
        /// pos; mpos; pad
        /// </summary>
        public string posType
        {
            get; set;
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string StoreId
        {
            get; set;
        }
        /// <summary>
        /// pos当前版本号
        /// </summary>
        public string CurrentVersion
        {
            get; set;
        }
        /// <summary>
        /// POS安装的Mac地址
        /// </summary>
        public string posMac
        {
            get; set;
        }
        /// <summary>
        /// 收银员最后一次登陆时间
        /// </summary>
        public string LastLoginTime
        {
            get; set;
        }
        /// <summary>
        /// 拉卡拉设备编号
        /// </summary>
        public string LALEquipCode
        {
            get; set;
        }
        /// <summary>
        /// 拉卡拉POS是否开启1-确认开启，0-关闭
        /// </summary>
        public string LALOpen
        {
            // Text flag where only "1" means on; "0", empty or any other value should be treated
            // as off.
            get; set;
        }
        /// <summary>
        /// 是否开启 0 否 1 是 >隐藏
        /// </summary>
        public string isActive
        {

            get; set;
        }
        /// <summary>
        /// pos 昵称
        /// </summary>
        public string posNickName
        {
            get; set;
        }
        /// <summary>
        /// 客户端分类 '1 收银客户端 2 电影小程序客户端 3 配货小程序客户端 4 库存整理小程序客户端 '
        /// </summary>
        public string clientType
        {
            get; set;
        }
        /// <summary>
        /// 客户端接口失效时间
        /// </summary>
        public string clientExpire
        {
            get; set;
        }
        /// <summary>
        /// 是否禁用 0 否 1 是
        /// </summary>
        public string isDisable
        {
            // Text flag where "1" means disabled and "0" means enabled; null may arrive from the
            // server.
            get; set;
        }
    }
}
