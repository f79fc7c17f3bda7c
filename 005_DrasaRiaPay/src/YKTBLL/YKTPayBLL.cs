using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.BLL;
using DrasaRia.Pay.CommBLL;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using System.Collections.Generic;

namespace DrasaRia.Pay.YKTBLL
{
    /// <summary>
    /// 定制交易报文
    /// </summary>
    public class requestPayMaster
    {
        /// <summary>
        /// 机号
        /// </summary>
        public string SN
        {
            get;
            set;
        }
        /// <summary>
        /// 不可重复订单号
        /// </summary>
        public string OrderNo
        {
            get;
            set;
        }
        /// <summary>
        /// 付款金额
        /// </summary>
        public string Money
        {
            // Money is a string, and this type enforces no amount format or unit.
            get;
            set;
        }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<ItemMaster> Info
        {
            // Both a null list and an empty list are allowed by this type.
            get;
            set;
        }
        /// <summary>
        /// 签名
        /// </summary>
        public string Sign
        {
            // Sign is a plain property that nothing in this type computes or checks.
            get;
            set;
        }
    }
    /// <summary>
    /// 拼接销售商品信息
    /// </summary>
    public class ItemMaster
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string ItemCode
        {
            get;
            set;
        }
        /// <summary>
        /// 数量
        /// </summary>
        public string Qty
        {
            get;
            set;
        }
        /// <summary>
        /// 商品价格
        /// </summary>
        public string RetailPrice
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 定制消费返回报文
    /// </summary>
    public class ReturnPayMaster
    {
        /// <summary>
        /// 交易代码
        /// </summary>
        public string retCode
        {
            get;
            set;
        }
        /// <summary>
        /// 响应文本
        /// </summary>
        public string retMessage
        {
            get;
            set;
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserMaster body
        {
            // Nothing here guarantees body is set, so check it before reading user fields.
            get;
            set;
        }
    }

    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserMaster
    {
        /// <summary>
        /// 工号
        /// </summary>
        public string UserNumber
        {
            get;
            set;
        }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName
        {
            get;
            set;
        }
        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNo
        {
            get;
            set;
        }
    }
    //返回编码
    public class YKTCode
    {
        /// <summary>
        /// Codes are strings, so compare them with string equality. Only YKTPay3 has a stated
        /// meaning.
        /// </summary>
        public static readonly string YKTPay1 = "1";
        public static readonly string YKTPay0 = "0";
        public static readonly string YKTPay2 = "2";
        /// <summary>
        /// 成功，验证数据库脱机流水表记录的卡的信息
        /// </summary>
        public static readonly string YKTPay3 = "3";
    }
}
