using DrasaRia.Common;
using System;
using System.Collections.Generic;


namespace DrasaRia.SysManage.Entity
{

    /// <summary>
    /// 值加赠规则（存于ZJClass表的ClassParam字段中）
    /// </summary>
    [Serializable]
    public   class ZJClassParam
    {
        /// <summary>
        ///   备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 单笔条件
        /// </summary>
        public List<ZJParam> zJParam { get; set; }
    }

    /// <summary>
    /// 值加赠单笔条件
    /// </summary>
    [Serializable]
    public   class ZJParam
    {
        /// <summary>
        /// 满额
        /// </summary>
        public decimal? wholeAmt { get; set; }

        /// <summary>
        /// 赠和充
        /// </summary>
        public decimal? addAmt { get; set; }
    }


    /// <summary>
    /// Aggregate of per-area store settings; each member is a separate settings object or flag, and
    /// any sub-object left unset stays null, so readers must check before dereferencing.
    /// </summary>
    public class CommonParamMaster
    {
        #region 客户卡相关参数

        /// <summary>
        /// 客户的积分相关配置
        /// </summary>
        public CustPointMaster custPointConfig { get; set; }

        /// <summary>
        /// 客户的特殊参数配置
        /// </summary>
        public AdvanceSetting AdvanceSettings { get; set; }

        #endregion

        #region 前台销售管控相关参数

        /// <summary>
        /// 客户的管控参数配置
        /// </summary>
        public CustomerSetting CustomerSetting { get; set; }

        #endregion

        #region 单据，商品、客户自编码相关参数

        /// <summary>
        /// 客户的自编码设置
        /// </summary>
        public CustCodeSelfNumMaster custCodeSelfNumConfig { get; set; }

        #endregion

        #region 打印设置

        /// <summary>
        /// 打印设置
        /// </summary>
        public PrinterSettingMaster printerConfig { get; set; }

        #endregion

        #region 硬件设备设置

        /// <summary>
        /// 硬件设备配置
        /// </summary>
        public HardwareSettingMaster hardwareConfig { get; set; }

        #endregion

        #region 界面设置

        /// <summary>
        /// 界面设置
        /// </summary>
        public UISettingMaster uiConfig { get; set; }

        #endregion

        #region 支付设置

        /// <summary>
        /// 支付设置
        /// </summary>
        public PaySettingMaster payConfig { get; set; }

        #endregion

        #region 标签设置

        /// <summary>
        ///标签设置
        /// </summary>
        public LabelSettingMaster labelConfig { get; set; }

        #endregion

        #region 模块设置

        /// <summary>
        /// 模块设置
        /// </summary>
        public LinkagesParam LinkagesConfig { get; set; }

        #endregion

        #region 流控配置项
        /// <summary>
        /// 流控配置项
        /// </summary>
        public StockflowSetting StockflowSetting { get; set; }
        #endregion

        #region 新增参数

        /// <summary>
        /// 基础参数
        /// </summary>
        public BaseParamMaster baseParamConfig { get; set; }

        /// <summary>
        /// 商品编码选项
        /// </summary>
        public ItemCodeMaster itemCodeConfig { get; set; }

        /// <summary>
        /// 自编码设置
        /// </summary>
        public SelfNumMaster selfNumConfig { get; set; }

        /// <summary>
        /// 广告屏设置
        /// </summary>
        public ScreenAdsTunOffMaster screenAdsTunOffConfig { get; set; }

        /// <summary>
        /// 流控规则
        /// </summary>
        public StockflowMaster stockflowConfig { get; set; }
        /// <summary>
        /// 发票
        /// </summary>
        public InvoiceMaster InvoiceConfig { get; set; }
        #endregion

        /// <summary>
        /// 挂单接单是否需要打印小票
        /// </summary>
        public bool NeedHandover { get; set; }

        /// <summary>
        /// 客户面板开关(前台销售)
        /// </summary>
        public bool ShowCustPanel { get; set; }

        /// <summary>
        /// 交接班时是否支持打印小票
        /// </summary>
        public bool HOIsNeedPrint { get; set; }

        /// <summary>
        /// 日常开支
        /// </summary>
        public bool OpenPettyCash { get; set; }
        /// <summary>
        /// 金额限制
        /// </summary>
        public string payCardRatio { get; set; }

        #region 基础参数相关

        /// <summary>
        /// 储值客户押金单号
        /// </summary>
        public string custForegift { get; set; }

        /// <summary>
        /// 积分客户是否开启充值
        /// </summary>
        public string CustOpenSalesCash { get; set; }

        /// <summary>
        /// 自编码下的商品折扣
        /// </summary>
        public string bkDefaultPrice { get; set; }

        /// <summary>
        /// 单品第一件折扣率
        /// </summary>
        public string doRPriceRate { get; set; }

        /// <summary>
        /// 开启采购订单批发促销显示采购单位
        /// </summary>
        public string openPurStsUnit { get; set; }

        #endregion

        #region 流控相关参数

        /// <summary>
        /// 校验会员储值余额
        /// </summary>
        public string custCheckPay { get; set; }

        /// <summary>
        /// 校验店外扣点积分余额
        /// </summary>
        public string custChkOpenIdPay { get; set; }

        /// <summary>
        /// 校验安百匹分发积分余额
        /// </summary>
        public string custChkABXFJPay { get; set; }

        /// <summary>
        /// 开启采购订单限制类型
        /// </summary>
        public string openStockPurVendor { get; set; }
        #endregion
        
        /// <summary>
        /// Kept as a string like the other flag and rate values here; callers parse it themselves,
        /// so an empty or non-numeric value has to be handled at the point of use.
        /// </summary>
        public string CustRecRate { get; set; }

        /// <summary>
        /// 允许异地打开客户
        /// </summary>
        public bool bYFKCust { get; set; } = false;

        /// <summary>
        /// Holds its list as a single string rather than a collection, so the item format is
        /// whatever the writer and the reader agree on.
        /// </summary>
        public string yJItems { get; set; }

        /// <summary>
        /// Stored the same way as yJItems: one string that callers split and parse.
        /// </summary>
        public string dBItems { get; set; }



        #region 短信发送

        /// <summary>
        ///  是否启用短信发送
        /// </summary>
        public string baseDBOnOff { get; set; }

        /// <summary>
        ///  交易单号是否用于短信发送
        /// </summary>
        public string baseShareNo { get; set; }


        /// <summary>
        /// 仅用于发送外卖单取餐号
        /// </summary>
        public string baseSendDownMealNo { get; set; }


        /// <summary>
        /// 用于短信发送和发送外卖单取餐号
        /// </summary>
        public string baseShareNoParam { get; set; }


        /// <summary>
        /// 是否需要进行取餐号检验 0:否 1:是
        /// </summary>
        public string baseMealNoCheckRule { get; set; }

        #endregion

        #region 低频参数更新 增加判断用于同步发送

        /// <summary>
        /// 【门店参数】是否修改过系统业态
        /// </summary>
        public bool iSRepOrder { get; set; } = false;

        #endregion
    }
}
