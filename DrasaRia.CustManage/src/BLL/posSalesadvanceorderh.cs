using DrasaRia.Common;
using DrasaRia.CustManage.DAL;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using System.Data.SQLite;
using DrasaRia.CustManage.Entity;
namespace DrasaRia.CustManage.BLL
{
    public class posSalesadvanceorderh
    {
        public string id { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName { get; set; }
        /// <summary>
        /// 会员Id
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// 会员号
        /// </summary>
        public string custCode { get; set; }
        /// <summary>
        /// 会员名称
        /// </summary>
        public string custName { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string custPhone { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string transDate { get; set; }
        /// <summary>
        /// 预约日期
        /// </summary>
        public string appointDate { get; set; }
        /// <summary>
        /// 预约时间
        /// </summary>
        public string startTime { get; set; }
        /// <summary>
        /// 导购员Id
        /// </summary>
        public string salesmanId { get; set; }
        /// <summary>
        /// 导购员卡号
        /// </summary>
        public string salesmanCode { get; set; }
        /// <summary>
        /// 导购员名称
        /// </summary>
        public string salesmanName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 支付时间 
        /// </summary>
        public string endTime { get; set; }
        /// <summary>
        /// 收银员ID
        /// </summary>
        public string cashierId { get; set; }
        /// <summary>
        /// 收银员卡号
        /// </summary>
        public string cashierCode { get; set; }
        /// <summary>
        /// 收银员名称
        /// </summary>
        public string cashierName { get; set; }
        /// <summary>
        /// 交接班ID
        /// </summary>
        public string handoverId { get; set; }
        /// <summary>
        /// 支付方式Id
        /// </summary>
        public string payId { get; set; }
        /// <summary>
        /// 支付方式编码
        /// </summary>
        public string payCode { get; set; }
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string payName { get; set; }
        /// <summary>
        /// 支付流水
        /// </summary>
        public string payTransId { get; set; }
        /// <summary>
        /// 支付状态 0-已下单待支付 1-已支付预约中  2-已使用
        /// </summary>
        public int payStatus { get; set; }
        /// <summary>
        /// 使用状态  0-未使用
        /// 1-已使用
        /// 2-已取消
        /// 3-未使用待退款
        /// 4-已过期
        /// </summary>
        public int useStatus { get; set; }
        /// <summary>
        /// 销售日期
        /// </summary>
        public string useDate { get; set; }
        /// <summary>
        /// 销售单号
        /// </summary>
        public string useDocno { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int isDelete { get; set; }
        ///<summary>
        /// 定义1
        ///</summary>
        public string define1 { get; set; }
        ///<summary>
        /// 定义2
        ///</summary>
        public string define2 { get; set; }
        ///<summary>
        /// 充值卡号
        ///</summary>
        public string advanceNo { get; set; }
        ///<summary>
        /// 使用单号Id
        ///</summary>
        public string useDocId { get; set; }
        ///<summary>
        /// 使用该充值卡的门店id
        ///</summary>
        public string usedStoreId { get; set; }
        /// <summary>
        /// 支付金額
        /// </summary>
        public decimal payAmt { get; set; } = 0.00M;
        /// <summary>
        /// 退款流水id
        /// </summary>
        public string returnPayTransId { get; set; }
        public posSalesadvanceorderh()
        { }

    }
}
