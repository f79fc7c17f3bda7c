using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    #region 客户中心返回的数据结构(CustReturnData)
    /// <summary>
    /// 客户中心返回的数据结构(CustReturnData)
    /// </summary>
    public class CustReturnData
    {
        /// <summary>
        ///信息提示
        /// </summary>
        public string msg { get; set; }

        /// <summary> 
        /// 返回代码 失败=0 成功=1
        /// </summary> 
        public string code { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public string data { get; set; }

        /// <summary>
        /// 错误代码
        /// </summary>
        public string errorCode { get; set; }

        ///<summary>
        ///其它
        /// </summary>
        public string extMap { get; set; }
    }
    #endregion

    #region 大客户中心充值机押金预充值单据模型(CustRSA)
    ///<summary>
    /// 大客户中心充值机押金预充值单据模型(CustRSA)
    /// </summary>
    public class CustRSA
    {
        ///<summary>
        ///充值赠送台账编号
        /// </summary>
        public string rechargeledgerId { get; set; }

        ///<summary>
        ///赠送金额
        /// </summary>
        public decimal freeAmt { get; set; }

        ///<summary>
        ///充值金额
        /// </summary>
        public decimal rechargeAmt { get; set; }
    }
    #endregion

    #region 大客户中心密码模型(CustPassRSA)
    ///<summary>
    /// 大客户中心修改密码模型(CustPassRSA)
    /// </summary>
    public class CustPassRSA
    {
        ///<summary>
        ///原密码
        /// </summary>
        public string originalPass { get; set; }

        ///<summary>
        ///新密码
        /// </summary>
        public string newPassword { get; set; }

    }
    #endregion

    #region 大客户中心密码模型(CustPassJosn)
    ///<summary>
    /// 大客户中心修改密码模型(CustPassJosn)
    /// </summary>
    public class CustPassJosn
    {
        ///<summary>
        ///签名
        /// </summary>
        public string sign { get; set; }

        ///<summary>
        ///custId
        /// </summary>
        public string custId { get; set; }

    }
    #endregion

    #region 大客户中心扣除预付卡支付模型(ShoppingCardRSA)
    /// <summary>
    /// 大客户中心扣除预付卡支付模型(ShoppingCardRSA)
    /// </summary>
    public class ShoppingCardRSA
    {
        ///<summary>
        ///custCardId  预付卡id payAmt支付金额
        /// </summary>
        public List<CardsPay> cardsPayRSA { get; set; }
    }

    /// <summary>
    /// 会员卡和金额
    /// </summary>
    public class CardsPay
    {
        ///<summary>
        ///会员卡id
        /// </summary>
        public string custCardId { get; set; }
        ///<summary>
        ///支付金额
        /// </summary>
        public decimal payAmt { get; set; }

    }
    #endregion

    #region 大客户中心修改模型(resetPwdNew)
    ///<summary>
    /// 大客户中心修改模型(resetPwdNew)
    /// </summary>
    public class resetPwdNew
    {
        ///<summary>
        ///id
        /// </summary>
        public string id { get; set; }

        ///<summary>
        ///isEmptyPaswsword
        /// </summary>
        public string isEmptyPaswsword { get; set; }

    }
    #endregion
}
