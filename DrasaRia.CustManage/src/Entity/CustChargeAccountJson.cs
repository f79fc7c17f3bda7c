using System;
using System.Drawing;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// Marked serializable. Every field then takes part in formatter serialization, including the
    /// Image held in actImage.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 挂账记录实体
    /// </summary>
    public class CustChargeAccountJson
    {
        public string id { get; set; }
        /// <summary>
        /// 门店id
        /// <summary> 
        public string storeId { get; set; }
        /// <summary>
        /// 门店名称
        /// <summary> 
        public string storeName { get; set; }
        /// <summary> 
        /// 挂账记录Id
        /// </summary> 
        public string custchargeledgerId { get; set; }
        /// <summary> 
        /// 顾客Id
        /// </summary> 
        public string custId { get; set; }
        /// <summary> 
        /// 顾客编码
        /// </summary> 
        public string custCode { get; set; }
        /// <summary> 
        /// 顾客名称
        /// </summary> 
        public string custName { get; set; }
        /// <summary> 
        /// 顾客手机
        /// </summary> 
        public string custMobile { get; set; }
        /// <summary> 
        /// 单据类型
        /// </summary> 
        public string transType { get; set; }
        /// <summary> 
        /// 单据类型名称 A是充值，I是次卡购卡，B挂账,P预付卡售卡,F套餐购卡
        /// </summary> 
        public string transName { get; set; }
        /// <summary> 
        /// 单据ID
        /// </summary> 
        public string transId { get; set; }
        /// <summary> 
        /// 单据编号
        /// </summary> 
        public string transNo { get; set; }
        /// <summary> 
        /// 交易日期
        /// </summary> 
        public string transDate { get; set; }
        /// <summary> 
        /// 总数量
        /// </summary> 
        public string ttlQty { get; set; }
        /// <summary> 
        /// 总金额
        /// </summary> 
        public string ttlAmt { get; set; }
        /// <summary> 
        /// 挂账状态
        /// </summary> 
        public string transStatus { get; set; }
        /// <summary> 
        /// 挂账状态名称
        /// </summary> 
        public string transStatusName
        {
            get
            {
                string s = "";
                // Null or empty status counts as unpaid, the same as "0". Codes beyond 5 give an
                // empty label.
                if (string.IsNullOrEmpty(this.transStatus) || this.transStatus.Equals("0"))
                {
                    s = "未还款";
                }
                else if (this.transStatus.Equals("1"))
                {
                    s = "已还款";
                }
                else if (this.transStatus.Equals("2"))
                {
                    s = "已作废";
                }
                else if (this.transStatus.Equals("3"))
                {
                    s = "部分还款";
                }
                else if (this.transStatus.Equals("4"))
                {
                    s = "部分退款";
                }
                else if (this.transStatus.Equals("5"))
                {
                    s = "已退款";
                }
                return s;
            }
        }
        /// <summary>
        /// 操作名称
        /// <summary> 
        public string operateName
        {
            get
            {
                // A fixed label for the grid's action column. It is the same for every row,
                // whatever transStatus holds.
                return "标记已收";
            }
        }
        /// <summary>
        /// 挂账清账日期
        /// <summary> 
        public string payDate { get; set; }
        /// <summary> 
        /// 是否删除
        /// </summary> 
        public string isDelete { get; set; }
        /// <summary>
        /// 挂账记录是否上传
        public string isUpload { get; set; }
        /// <summary> 
        /// 创建时间
        /// </summary> 
        public string createdTime { get; set; }
        /// <summary> 
        /// 创建人
        /// </summary> 
        public string createdBy { get; set; }
        /// <summary> 
        /// 最后修改时间
        /// </summary> 
        public string lastUpdateTime { get; set; }
        /// <summary> 
        /// 最后修改人
        /// </summary> 
        public string lastUpdateBy { get; set; }
        /// <summary>
        /// Pos机器 Id
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 操作按钮图标
        /// </summary>
        public Image actImage { get; set; }
        /// <summary>
        /// Row selection state in the grid, kept together with actImage for the action column.
        /// </summary>
        public bool check { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeSysCode { get; set; }
        /// <summary>
        /// 挂账金额
        /// </summary>
        public Decimal? transAmt { get; set; }
        /// <summary> 
        /// 付款方式ID
        /// </summary> 
        public string payId { get; set; }
        /// <summary> 
        /// 付款方式编号
        /// </summary> 
        public string payCode { get; set; }
        /// <summary> 
        /// 付款方式名称
        /// </summary> 
        public string payName { get; set; }
        /// <summary> 
        /// 付款方式交易号
        /// </summary> 
        public string payTransNo { get; set; }
        /// <summary>
        /// 还款单号
        /// </summary>
        public string repayNo { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 交班对象Id
        /// </summary>
        public string handoverId { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string sysUpdateTime { get; set; }
        /// <summary>
        /// 已支付金额
        public string alreadyPayAmt { get; set; }
        /// <summary>
        /// 还款金额
        /// </summary>
        public string repayAmt
        {
            get
            {
                // The outstanding amount is ttlAmt minus alreadyPayAmt, formatted N2 in the
                // current culture. Example: 120.5 total with 20 paid gives "100.50". If
                // alreadyPayAmt does not parse, it counts as nothing paid. If ttlAmt does not
                // parse, the raw text (null included) is returned unformatted. A payment above the
                // total gives a negative figure.
                decimal _ttlAmt = 0;
                if (decimal.TryParse(ttlAmt, out _ttlAmt))
                {
                    decimal _alreadyPayAmt = 0;
                    if (decimal.TryParse(alreadyPayAmt, out _alreadyPayAmt))
                    {
                        return (_ttlAmt - _alreadyPayAmt).ToString("N2");
                    }
                    else
                    {
                        return _ttlAmt.ToString("N2");
                    }
                }
                else
                {
                    return ttlAmt;
                }
            }
        }
        /// <summary>
        /// 本次还款金额
        /// <summary>
        public string ThisTimeRepayAmt { get; set; }
        /// <summary>
        /// 是否为退款订单
        /// </summary>
        public string isReturn { get; set; }

        /// <summary>
        /// 已优惠金额
        /// </summary>
        public string alreadyDiscount { get; set; }

        /// <summary>
        /// A plain backing field with no derivation. The display text is whatever the caller last
        /// assigned.
        /// </summary>
        string _DisplaydiscountAmt;
        /// <summary>
        /// 挂账界面显示优惠金额
        /// </summary>
        public string DisplaydiscountAmt {
            get { return _DisplaydiscountAmt; }
            set { _DisplaydiscountAmt = value; }
        }

        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal? discountAmt { get; set; }

        public decimal? tkAmt { get; set; }

        public string orderType { get; set; }
    }
}
