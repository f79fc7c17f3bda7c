/*
 * Holds the store's base settings as typed properties, a few seeded with defaults, plus read-only
 * members derived from the raw values. ParamType has no setter and always returns BaseSetting, the
 * kind of text ParamMaster keeps in its ParamType column. Most raw settings are strings, and the
 * derived members at the end turn them into enums and flags on every read. Nothing is cached, so a
 * change to a raw value shows up at once in its derived member. Strings, decimals, bools and
 * references that are not given a default start at null, 0 and false.
 */
using DrasaRia.Common;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 基础参数（参数类型 BaseSetting，参数Key与属性同名）
    /// </summary>
    public class BaseParamMaster
    {
        /// <summary>
        /// 参数类型
        /// </summary>
        public string ParamType
        { get { return "BaseSetting"; } }

        // Quantity and price: 2 places, as the screens take for a missing row (FrmGuideElec, frmMain), and RoundType 0 (不抹零, as FrmBasicSettingUI
        // shows it); the upgrade seeds a new store from these defaults.
        public int QtyNumber { get; set; } = 2;
        public int PriceNumber { get; set; } = 2;
        public string RoundType { get; set; } = "0";
        /// <summary>
        /// Of the plain strings, only SingleRoundType, BaseNoValueAd, BaseNoVNDiscout,
        /// BaseBounsNegGp, BaseNoCodeProfit, BaseLastSPrice and BaseIsPriceCustom feed a derived
        /// member below; the others are kept as stored.
        /// </summary>
        public string SingleRoundType { get; set; }
        public string LabelRoundtype { get; set; }
        public string CostType { get; set; }
        public string DefaultPayCode { get; set; }
        public string DefaultYdPayCode { get; set; }
        public string SelectSalesman { get; set; }
        public string SelectWorkman { get; set; }
        public string TableSuspend { get; set; }
        public string OverstepRemind { get; set; }
        public string BaseBillQty { get; set; }
        public string BaseBounsNegGp { get; set; }
        public string BaseDsDownData { get; set; }
        public string BaseGroupCost { get; set; }
        public string BaseHAShowCloumn { get; set; }
        public string BaseHiddenAmount { get; set; }
        public string BaseICPass { get; set; }
        public string BaseICReadType { get; set; }
        public string BaseIncomeType { get; set; }
        public string BaseIsChangeWeight { get; set; }
        public string BaseIsPriceCustom { get; set; }
        public string BaseKitCook { get; set; }
        public string BaseLastSPrice { get; set; }
        public string BaseNoCodeProfit { get; set; }
        public string BaseNoVNDiscout { get; set; }
        public string BaseNoValueAd { get; set; }
        public string BaseNotReturned { get; set; }
        public string BasePayKitPrint { get; set; }
        public string BasePrintSName { get; set; }
        public string BaseShoppingBag { get; set; }
        public string BaseSleRemark { get; set; }
        public string BaseTransferAmtTips { get; set; }
        public string BaseTtlRemark { get; set; }
        public string BaseXdKitPrint { get; set; }
        public string BaseYfcpwd { get; set; }
        public string BaseZJWeItem { get; set; }
        // Member code, name and phone on the receipt: 0 (正常显示), as FrmBasicSettingUI shows and saves for a missing row.
        public string CustCodePrint { get; set; } = "0";
        public string CustNamePrint { get; set; } = "0";
        public string CustVaguePrint { get; set; } = "0";
        public string CustDueDate { get; set; }
        public string CustDueDateDay { get; set; }
        public string CustOpenCard { get; set; }
        public string CustOpenCardDay { get; set; }
        public string CustRatioGrade { get; set; }
        public string CustRatioPayType { get; set; }
        public string CustRatioPayValue { get; set; }
        public string SalesTicketLogo { get; set; }
        public string SalesTicketFooterLogo { get; set; }
        /// <summary>
        /// These decimals and the bools that follow start at 0 and false when nothing sets them,
        /// unlike the defaulted members above.
        /// </summary>
        public decimal BaseCustVal { get; set; }
        public decimal BaseNoCodeProfitRate { get; set; }
        public decimal CustRatioLowSalesPayAmt { get; set; }
        public decimal CustRatioPayRange { get; set; }
        public bool BaseCashierAsSalesman { get; set; }
        public bool BaseCZCashierAsSalesman { get; set; }
        public bool BaseCustDepositBfree { get; set; }
        public bool BaseIsReturnBookkeeping { get; set; }
        public bool FreeLogin { get; set; }
        public bool HOAllowSuspend { get; set; }
        public bool IsBatchCostPrice { get; set; }
        public bool IsBatchManage { get; set; }
        public bool IsCustRatioCzAmtFirst { get; set; }
        public bool IsLowestPrice { get; set; }
        public bool IsOpenADPay { get; set; }
        public bool IsRefCustDg { get; set; }
        public bool IsTimeLimit { get; set; }
        public bool LimitItemCodeFlag { get; set; }
        // Selling without stock: allowed, as FrmBasicSettingUI shows a missing row; the upgrade seeds a new store from this default.
        public bool NeStockAllowSales { get; set; } = true;
        public bool OpenSZPay { get; set; }
        public bool SalesPriceIsLowCostPrice { get; set; }
        public bool TransferOfChange { get; set; }
        public bool isSendingStockTurnStock { get; set; }
        /// <summary>
        /// DisPriceCalcType starts at the zero member of its enum. zJClassParam is a reference and
        /// stays null until assigned, so check it before reading its members.
        /// </summary>
        public BaseDisPriceCalcType DisPriceCalcType { get; set; }
        public ZJClassParam zJClassParam { get; set; }

        // 以下由上面的参数值得出
        public SRoundType sRoundType { get { return (SRoundType)DrasaRia.TData.DataParse.GetInt(SingleRoundType); } }
        public CustPayType CustPayTypes { get { return (CustPayType)DrasaRia.TData.DataParse.GetInt(BaseNoValueAd); } }
        public BaseNoVNDisType NoVNDisType { get { return (BaseNoVNDisType)DrasaRia.TData.DataParse.GetInt(BaseNoVNDiscout); } }
        /// <summary>
        /// True for every value except Zero, including numbers that match no member of
        /// BaseNoVNDisType.
        /// </summary>
        public bool IsBaseNoVNDiscout { get { return NoVNDisType != BaseNoVNDisType.Zero; } }
        /// <summary>
        /// Accepts "1" or "true" in any case, so "TRUE" gives true. string.Compare orders null
        /// before any string, so null gives false, as do "0" and "yes".
        /// </summary>
        public bool IsBaseBounsNegGp { get { return BaseBounsNegGp == "1" || string.Compare(BaseBounsNegGp, "true", true) == 0; } }
        /// <summary>
        /// These three flags need exactly "1": "true", " 1" or null all read as false, stricter
        /// than IsBaseBounsNegGp above.
        /// </summary>
        public bool IsNoCodeProfit { get { return BaseNoCodeProfit == "1"; } }
        public bool IsLastSPrice { get { return BaseLastSPrice == "1"; } }
        public bool IsPriceCustom { get { return BaseIsPriceCustom == "1"; } }
    }
}
