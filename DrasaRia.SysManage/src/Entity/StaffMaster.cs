/*
 * Holds one staff member with login and card details, commission and discount limits, one bool per
 * permission, and a few display members. StaffType and DisabledString turn stored codes into the
 * Chinese text shown for them, computed on each read. Every permission bool starts false, so a new
 * instance has none set until they are assigned.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 员工表 POS_Staff（含员工权限）
    /// </summary>
    public class StaffMaster
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string StaffCode { get; set; }
        public string StaffName { get; set; }
        public string Password { get; set; }
        public string StaffTypeNo { get; set; }
        public string qxPass { get; set; }
        public string shoppeId { get; set; }
        public string userMacIp { get; set; }
        public string planNo { get; set; }
        public string CommonCommission { get; set; }
        public string CashierCommission { get; set; }
        public decimal SalesDeductRate { get; set; }
        /// <summary>
        /// MinDiscount and MinDiscountValue are decimals with no range enforced here, and both are
        /// 0 by default.
        /// </summary>
        public decimal MinDiscount { get; set; }
        public decimal MinDiscountValue { get; set; }
        /// <summary>
        /// Disabled and IsSys are int flags; only Disabled feeds a derived member.
        /// </summary>
        public int Disabled { get; set; }
        public int IsSys { get; set; }
        /// <summary>
        /// IsMangePerm is an int and MangePerm is a bool. Nothing here keeps them in step, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public int IsMangePerm { get; set; }
        public bool MangePerm { get; set; }
        public int openIcPass { get; set; }
        public string icPass { get; set; }
        public string TelNo { get; set; }
        public string StoreCode { get; set; }
        /// <summary>
        /// 员工类型名称: S 导购员, C 收银员, A 管理员, W 配送员
        /// </summary>
        public string StaffType
        {
            get
            {
                // Codes match exactly, so "s" or any unknown code comes back unchanged, and a null
                // StaffTypeNo gives null.
                switch (StaffTypeNo)
                {
                    case "S": return "导购员";
                    case "C": return "收银员";
                    case "A": return "管理员";
                    case "W": return "配送员";
                    default: return StaffTypeNo;
                }
            }
        }
        /// <summary>
        /// Only 1 reads as 停用; 0, 2 or any other value reads as 启用.
        /// </summary>
        public string DisabledString { get { return Disabled == 1 ? "停用" : "启用"; } }
        public string CreatedBy { get; set; }
        /// <summary>
        /// ManageList is null until assigned, unlike the pre-built maps in LabelSettingMaster.
        /// </summary>
        public List<string> ManageList { get; set; }
        /// <summary>
        /// The permission flags run from here to WmTovoid, and each is false until set.
        /// </summary>
        public bool AbridgedQuantity { get; set; }
        public bool AddCustomer { get; set; }
        public bool AddItem { get; set; }
        public bool AllOrders { get; set; }
        public bool BadDebt { get; set; }
        public bool BlindHandOver { get; set; }
        public bool BulkCancel { get; set; }
        public bool CreateSales { get; set; }
        public bool CustPointBlanking { get; set; }
        public bool CustTimesBuy { get; set; }
        public bool CustTimesTR { get; set; }
        public bool CutQuantity { get; set; }
        public bool DataClear { get; set; }
        public bool DeleteBills { get; set; }
        public bool EditCustomer { get; set; }
        public bool EditItems { get; set; }
        public bool ExchangePrice { get; set; }
        public bool ForbidCustRecharge { get; set; }
        public bool HandOverDayEnd { get; set; }
        public bool IsChargeTrans { get; set; }
        public bool IsHiddenCustPoint { get; set; }
        public bool IsKeyboardPreCard { get; set; }
        public bool IsPaymentTermAdd { get; set; }
        public bool IsPromotion { get; set; }
        public bool IsRefund { get; set; }
        public bool IsUpdateCustPwd { get; set; }
        public bool IsUpdateCustCode { get; set; }
        public bool IsUpdateSalesTest { get; set; }
        public bool ItemManage { get; set; }
        public bool MainGive { get; set; }
        public bool NegativeRecharge { get; set; }
        public bool NoCardQueryCust { get; set; }
        public bool NoTicketReturn { get; set; }
        public bool NotShowVender { get; set; }
        public bool OnlyAccurateSelectCust { get; set; }
        public bool OpenBox { get; set; }
        public bool OrderGoods { get; set; }
        public bool PayEnforce { get; set; }
        public bool PreCardReSet { get; set; }
        public bool PriceAdjustment { get; set; }
        public bool ProhibitBills { get; set; }
        public bool ProhibitCustGrade { get; set; }
        public bool ProhibitFreeAmt { get; set; }
        public bool PurchaseGoods { get; set; }
        public bool Recharge { get; set; }
        public bool ReprintTicket { get; set; }
        public bool RightOfCollectingSilver { get; set; }
        public bool SingleChangePrice { get; set; }
        public bool SingleDiscount { get; set; }
        public bool SingleLsChangePriceAi { get; set; }
        public bool StockQuery { get; set; }
        public bool StockTake { get; set; }
        public bool SysManage { get; set; }
        public bool TakeBackBills { get; set; }
        public bool TicketReturn { get; set; }
        public bool TimesEffective { get; set; }
        public bool TotalDiscount { get; set; }
        public bool TransferCargo { get; set; }
        public bool UpdateGZFee { get; set; }
        public bool UpdateReturnAmt { get; set; }
        public bool VoidTicket { get; set; }
        public bool WholesType { get; set; }
        public bool WmTovoid { get; set; }
        /// <summary>
        /// LineNo, ShortcutName, Checkd and CheckImage are not tied to any stored code or
        /// permission above. CheckImage holds a System.Drawing Image, which is disposable, so
        /// whoever creates it must release it.
        /// </summary>
        public int LineNo { get; set; }
        public string ShortcutName { get; set; }
        public bool Checkd { get; set; }
        public Image CheckImage { get; set; }
    }
}
