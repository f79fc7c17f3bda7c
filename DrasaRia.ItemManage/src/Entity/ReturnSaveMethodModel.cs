using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;


namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 退货计算型入库最后保存调用方法
    /// </summary>
    public class ReturnSaveMethodModel
    {
        /// <summary>
        /// 返回退货单号，提供退货数据
        /// </summary>
        public string strSalesNo { get; set; }
        /// <summary>
        /// 当做是一个销售单主表
        /// </summary>
        public SalesHMaster objReturnSalesH { get; set; }

        /// <summary>
        /// ext的处理 ,FullNo
        /// </summary>
        public SalesHExtMaster ObjReturnSalesHext { get; set; }

        /// <summary>
        /// 当做是一个销售单明细表
        /// </summary>
        public List<SalesDetailMaster> lstDetail { get; set; }
        /// <summary>
        /// 积分转金额的处理
        /// </summary>
        public string strChangePayCode { get; set; }

        /// <summary>
        /// 是否插入库存,不是计算，是真实的处理，如果积分转金额处理就是不进行库存的处理，更新内存，再要
        /// </summary>
        public bool boolInsertStock { get; set; }

        /// <summary>
        /// 交接班ID：这里传递一个交接班ID可以更加高效，特别是小程序退货的时候
        /// </summary>
        public string strHandoverId { get; set; }
        #region 退货金额
        /// <summary>
        /// 是否需要进行分摊退回金额
        /// </summary>
        public bool isFenTanReturnAmt { get; set; }
        /// <summary>
        /// 上一次退货金额
        /// </summary>
        public decimal lastReturnAmt { get; set; }
        /// <summary>
        /// 退货金额
        /// </summary>
        public decimal returnAmt { get; set; }
        /// <summary>
        /// 退货支付方式
        /// </summary>
        public string returnPayTypeName { get; set; }
        #endregion

        #region 重构新增
        /// <summary>
        /// 当前支付方式
        /// </summary>
        public PaymentMaster curPayment { get; set; }
        /// <summary>
        /// 是否进行会员挂账
        /// </summary>
        public bool boolCustCharge { get; set; }
        /// <summary>
        /// 要增加退的积分
        /// </summary>
        public PointLedgerMaster objPoint { get; set; }
        /// <summary>
        /// 是否退回积分
        /// </summary>
        public bool isReturnPoint { get; set; }
        /// <summary>
        /// 营业员独立提成
        /// </summary>
        public StaffMaster staffMaster { get; set; }

        /// <summary>
        /// 营业员提成和提成比例
        /// </summary>
        public List<SalesManBonusMaster> objSalesManBonus { get; set; }
        /// <summary>
        /// 是否退回抵用券
        /// </summary>
        public bool isReturnDeduct { get; set; }
        /// <summary>
        /// 计算型退货计记账退货
        /// </summary>
        public bool isJiZhang { get; set; } = false;
        /// <summary>
        /// 是一级老POS退货的时候
        /// </summary>
        public bool isPrimaryR { get; set; }
        /// <summary>
        /// 配送单号
        /// </summary>
        public string strPcbatchNo { get; set; }

        /// <summary>
        /// Defaults to true, unlike the other flags in this class, which default to false; a caller
        /// that leaves it unset gets true.
        /// </summary>
        public bool profitStatus { get; set; } = true;
        /// <summary>
        /// 待退货更新的积分推送
        /// </summary>
        public decimal beforeTTLPoint { get; set; }
        /// <summary>
        /// 支付通道的标记(用于政务通退货的时候,判断日志处理)
        /// </summary>
        public string strPayChannel { get; set; }
        /// <summary>
        /// 判断如果是全退，就完全退回积分等所和基础信息，如果部分退，又是积分换领的，就要处理好积分信息
        /// </summary>
        public bool isReturnAll { get; set; }

        /// <summary>
        /// 退货退积分
        /// </summary>
        public bool isSalesAllNoPointPC { get; set; }
        /// <summary>
        /// 退货类型,计算型退货，PC退货
        /// </summary>
        public TradeTypeEnum tradeType { get; set; }

        /// <summary>
        /// 支付地址的支付交易号，用于支付通道的退款处理使用,作为条件传入，以便进行支付平台处理
        /// </summary>
        public string strPayTransId { get; set; }

        /// <summary>
        /// 是否是无序的小票单号
        /// </summary>
        public bool isDisorderSalesNo { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string strPayType { get; set; }

        /// <summary>
        /// 退货存储档案根据组合数量进行汇总关联现
        /// </summary>
        public bool groupSalesCost { get; set; }
        ///<summary>
        ///储值
        ///</summary>
        public bool isSv { get; set; }
        /// <summary>
        /// 优惠劵支付金额
        /// </summary>
        public decimal? yhjPayAmt { get; set; }

        /// <summary>
        /// 判断是否是优惠券支付
        /// </summary>
        public bool isYHHPay { get; set; }

        /// <summary>
        /// 是否返还部位储值余额一卡通独立划扣
        /// </summary>
        public bool isBHDBAmt { get; set; }

        /// <summary>
        /// 积分现金抵用金额
        /// </summary>
        public decimal? pointCashInAmt { get; set; }

        /// <summary>
        /// 退出支付信息，做为合并后的支付信息传回到hander中处理
        /// </summary>
        public List<SalesPayMaster> LstSalesPay { get; set; }
        /// <summary>
        /// 是深圳特殊处理还原流水退货
        /// </summary>
        public bool isSzRestoreReturn { get; set; }
        #endregion
    }
}
