/*
 * Partial of the payment form that handles salesperson assignment, copying of sales lines, receipt
 * overlays, the cash drawer and stored-value recharges for a return made without a receipt.
 * SelectManIsnull and SelectManLiveServer apply one salesperson policy from the base parameters:
 * keep an existing choice, then try the selected customer's usual salesperson, then the cashier,
 * then prompt. They differ in where the result goes: the sales header, the LstSalesMan list, or a
 * table's pre-sales DTO. ExecuteADRecharge checks the member and the login, runs the recharge
 * behind a modal waiting form, and on success builds receipt data with GetPrintData. The methods
 * share form state: CurrentSalesCommmon.objSalesH, SelectedCustomer, CurrentPayment, TableParam
 * and the payRemark field.
 */
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.Pay;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TData;
using System.Timers;
using DrasaRia.CommonTool;
using DrasaRia.CustManageUI;
using DrasaRia.API;
using DrasaRia.Sockets;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {
        #region  构造函数
        /// <summary>
        /// 导购员
        /// </summary>
        private List<StaffMaster> LstSalesMan { get; set; }

        /// <summary>
        /// 根据传入Sales  返回 SalesDetail 备用
        /// </summary>
        /// <param name="lsSalesDetail">储值卡传的SD</param>
        /// <param name="salesDetail">赠送的SD</param>
        /// <param name="actype">old</param>
        /// <returns></returns>
        SalesDetailMaster SetCustCkDgSales(SalesDetailMaster lsSalesDetail, SalesDetailMaster salesDetail, string actype)
        {
            // Both arguments must be non-null for anything to be copied. If either is null, the
            // first argument comes back unchanged, even when it is null itself. The copy writes
            // into lsSalesDetail in place, so the caller's object is changed and is also the
            // return value.
            if (salesDetail != null && lsSalesDetail != null)
            {

                // Identity, store and sale-number fields come first, so the target line belongs to
                // the same sale as the source before any prices or amounts are carried over.
                lsSalesDetail.StoreId = salesDetail.StoreId;
                lsSalesDetail.StoreCode = salesDetail.StoreCode;
                lsSalesDetail.SalesId = salesDetail.SalesId;
                lsSalesDetail.SalesNo = salesDetail.SalesNo;
                lsSalesDetail.SalesDate = salesDetail.SalesDate;
                lsSalesDetail.SalesTime = salesDetail.SalesTime;
                lsSalesDetail.ItemId = salesDetail.ItemId;
                lsSalesDetail.ItemCode = salesDetail.ItemCode;
                lsSalesDetail.ItemName = salesDetail.ItemName;
                lsSalesDetail.RetailPrice = salesDetail.RetailPrice;
                lsSalesDetail.OrgRetailPrice = salesDetail.OrgRetailPrice;
                lsSalesDetail.SalesPrice = salesDetail.SalesPrice;
                lsSalesDetail.ElecBarQty = salesDetail.ElecBarQty;
                lsSalesDetail.VIPPrice = salesDetail.VIPPrice;
                lsSalesDetail.VIPPrice2 = salesDetail.VIPPrice2;
                lsSalesDetail.VIPPrice3 = salesDetail.VIPPrice3;
                lsSalesDetail.VIPPrice4 = salesDetail.VIPPrice4;
                lsSalesDetail.VIPPrice5 = salesDetail.VIPPrice5;
                lsSalesDetail.WholePrice1 = salesDetail.WholePrice1;
                lsSalesDetail.WholePrice2 = salesDetail.WholePrice2;
                lsSalesDetail.WholePrice3 = salesDetail.WholePrice3;
                lsSalesDetail.WholePrice4 = salesDetail.WholePrice4;
                lsSalesDetail.WholePrice5 = salesDetail.WholePrice5;
                lsSalesDetail.SingleDiscPrice = salesDetail.SingleDiscPrice;
                lsSalesDetail.SingleDiscById = salesDetail.SingleDiscById;
                lsSalesDetail.SingleDiscByCode = salesDetail.SingleDiscByCode;
                lsSalesDetail.SingleDiscByName = salesDetail.SingleDiscByName;
                lsSalesDetail.DiscuntType = salesDetail.DiscuntType;
                lsSalesDetail.DeductType = salesDetail.DeductType;
                lsSalesDetail.DeductValue = salesDetail.DeductValue;
                lsSalesDetail.SalespersonId = salesDetail.SalespersonId;
                lsSalesDetail.SalespersonCode = salesDetail.SalespersonCode;
                lsSalesDetail.SalespersonName = salesDetail.SalespersonName;
                lsSalesDetail.MinPrice = salesDetail.MinPrice;
                lsSalesDetail.Specificateion = salesDetail.Specificateion;
                lsSalesDetail.UnitName = salesDetail.UnitName;
                lsSalesDetail.IsStock = salesDetail.IsStock;
                lsSalesDetail.IsUpload = salesDetail.IsUpload;
                lsSalesDetail.IsDelete = salesDetail.IsDelete;
                lsSalesDetail.CreatedTime = salesDetail.CreatedTime;
                lsSalesDetail.CreatedBy = salesDetail.CreatedBy;
                lsSalesDetail.SellingPrice = salesDetail.SellingPrice;
                lsSalesDetail.FixedFullOrgPrice = salesDetail.FixedFullOrgPrice;
                lsSalesDetail.ShopPrice = salesDetail.ShopPrice;
                lsSalesDetail.ShopSalesPrice = salesDetail.ShopSalesPrice;
                lsSalesDetail.AlreadyTTLReturnQty = salesDetail.AlreadyTTLReturnQty;
                lsSalesDetail.ReturnSalesItemId = salesDetail.ReturnSalesItemId;
                lsSalesDetail.ReturnSalesId = salesDetail.ReturnSalesId;
                lsSalesDetail.ReturnSalesNo = salesDetail.ReturnSalesNo;
                lsSalesDetail.ReturnQty = salesDetail.ReturnQty;
                // Reference-typed members such as SalesPromList are assigned, not cloned, so both
                // lines end up pointing at the same list objects. DynamicAttrList, LstGroups,
                // LstCombo and LstComboSales below behave the same way.
                lsSalesDetail.SalesPromList = salesDetail.SalesPromList;
                lsSalesDetail.DiscountByOne = salesDetail.DiscountByOne;
                lsSalesDetail.ItemType = salesDetail.ItemType;
                lsSalesDetail.IsPoint = salesDetail.IsPoint;
                lsSalesDetail.PointValue = salesDetail.PointValue;

                lsSalesDetail.IsDiscount = salesDetail.IsDiscount;
                lsSalesDetail.IsVIPDiscount = salesDetail.IsVIPDiscount;
                lsSalesDetail.CostPrice = salesDetail.CostPrice;
                lsSalesDetail.MeasureFlag = salesDetail.MeasureFlag;
                lsSalesDetail.OrgSalesPrice = salesDetail.OrgSalesPrice;
                lsSalesDetail.ElecBarItem = salesDetail.ElecBarItem;
                lsSalesDetail.BrandId = salesDetail.BrandId;
                lsSalesDetail.CategoryId = salesDetail.CategoryId;
                lsSalesDetail.IsSys = salesDetail.IsSys;
                lsSalesDetail.ObjectState = salesDetail.ObjectState;
                // FullMarkdownAmt is set to 0 whatever actype is, so a full-order markdown never
                // carries over to the copy, not even in "old" mode.
                lsSalesDetail.FullMarkdownAmt = 0;
                lsSalesDetail.IncludeFullPrice = salesDetail.IncludeFullPrice;
                // TTLVIPDiscAmt is also always zeroed. VIPDiscAmt, further down, is copied as it
                // is.
                lsSalesDetail.TTLVIPDiscAmt = 0;
                lsSalesDetail.PicPath = salesDetail.PicPath;
                lsSalesDetail.IsSyn = salesDetail.IsSyn;
                lsSalesDetail.UnPrice = salesDetail.UnPrice;
                lsSalesDetail.UnQuantity = salesDetail.UnQuantity;
                lsSalesDetail.SalesType = salesDetail.SalesType;
                lsSalesDetail.IsLabelPrint = salesDetail.IsLabelPrint;
                lsSalesDetail.IsEnjoyVIPPrice = salesDetail.IsEnjoyVIPPrice;
                lsSalesDetail.Subtotal = salesDetail.Subtotal;
                lsSalesDetail.PlaceOrigin = salesDetail.PlaceOrigin;
                lsSalesDetail.StoreName = salesDetail.StoreName;
                lsSalesDetail.PYCode = salesDetail.PYCode;
                lsSalesDetail.HandoverId = salesDetail.HandoverId;
                lsSalesDetail.CategoryName = salesDetail.CategoryName;
                lsSalesDetail.CategoryCode = salesDetail.CategoryCode;
                lsSalesDetail.BrandName = salesDetail.BrandName;
                lsSalesDetail.VendorName = salesDetail.VendorName;
                lsSalesDetail.VendorId = salesDetail.VendorId;
                lsSalesDetail.RoundAmt = salesDetail.RoundAmt;
                lsSalesDetail.Define1 = salesDetail.Define1;
                lsSalesDetail.Define2 = salesDetail.Define2;
                lsSalesDetail.IsFree = salesDetail.IsFree;
                lsSalesDetail.Define3 = salesDetail.Define3;
                lsSalesDetail.Define4 = salesDetail.Define4;
                lsSalesDetail.Define5 = salesDetail.Define5;
                lsSalesDetail.grossWeight = salesDetail.grossWeight;
                lsSalesDetail.IsLinkElecIsRGW = salesDetail.IsLinkElecIsRGW;
                lsSalesDetail.SingleRoundType = salesDetail.SingleRoundType;
                lsSalesDetail.RoundType = salesDetail.RoundType;
                lsSalesDetail.AdvanceId = salesDetail.AdvanceId;
                lsSalesDetail.AdvanceAmt = salesDetail.AdvanceAmt;
                lsSalesDetail.SelfNum = salesDetail.SelfNum;
                lsSalesDetail.ElecBar = salesDetail.ElecBar;
                lsSalesDetail.IsPromDz = salesDetail.IsPromDz;
                lsSalesDetail.storeSysCode = salesDetail.storeSysCode;
                lsSalesDetail.allReturnQty = salesDetail.allReturnQty;

                lsSalesDetail.GroupDiscountAmt = salesDetail.GroupDiscountAmt;

                lsSalesDetail.IsPromGroup = salesDetail.IsPromGroup;
                lsSalesDetail.IsPromTd = salesDetail.IsPromTd;
                lsSalesDetail.IsPromHg = salesDetail.IsPromHg;


                //促销商品
                lsSalesDetail.PromCode = salesDetail.PromCode;
                lsSalesDetail.GroupId = salesDetail.GroupId;
                lsSalesDetail.PromType = salesDetail.PromType;

                //返点参数
                lsSalesDetail.shoppeId = salesDetail.shoppeId;
                lsSalesDetail.shoppeNo = salesDetail.shoppeNo;
                lsSalesDetail.shoppeName = salesDetail.shoppeName;
                lsSalesDetail.lyRate = salesDetail.lyRate;
                lsSalesDetail.IsJoinPoint = salesDetail.IsJoinPoint;
                lsSalesDetail.PrintRemark1 = salesDetail.PrintRemark1;
                //原商品名称 打印时使用
                lsSalesDetail.OrgItemName = salesDetail.OrgItemName;
                //销售提成比例
                lsSalesDetail.SalesDeductRate = salesDetail.SalesDeductRate;

                lsSalesDetail.QtyNumber = salesDetail.QtyNumber;
                lsSalesDetail.DynamicAttrList = salesDetail.DynamicAttrList;
                lsSalesDetail.SpuId = salesDetail.SpuId;
                lsSalesDetail.SpuName = salesDetail.SpuName;
                lsSalesDetail.IsUseUnPrice = salesDetail.IsUseUnPrice;

                lsSalesDetail.PrintKitSeting = salesDetail.PrintKitSeting;

                lsSalesDetail.PrintLabSeting = salesDetail.PrintLabSeting;

                lsSalesDetail.SpecialLimit = salesDetail.SpecialLimit;


                lsSalesDetail.SourceGoodsId = salesDetail.SourceGoodsId;
                lsSalesDetail.IsInventory = salesDetail.IsInventory;
                lsSalesDetail.CustCode = salesDetail.CustCode;
                lsSalesDetail.CustName = salesDetail.CustName;
                lsSalesDetail.CustPhone = salesDetail.CustPhone;
                lsSalesDetail.spuCode = salesDetail.spuCode;//货号


                lsSalesDetail.LstGroups = salesDetail.LstGroups;
                lsSalesDetail.LineNo = salesDetail.LineNo;
                lsSalesDetail.LstCombo = salesDetail.LstCombo;
                lsSalesDetail.LstComboSales = salesDetail.LstComboSales;
                lsSalesDetail.LinkTip = salesDetail.LinkTip;
                lsSalesDetail.OperateImage = salesDetail.OperateImage;
                lsSalesDetail.IsExchangeGoods = salesDetail.IsExchangeGoods;
                lsSalesDetail.OriginalSetQty = salesDetail.OriginalSetQty;
                lsSalesDetail.CheckFlag = salesDetail.CheckFlag;


                //无单退货
                lsSalesDetail.mPid = salesDetail.mPid;
                lsSalesDetail.relatedType = salesDetail.relatedType;
                lsSalesDetail.parentSpuId = salesDetail.parentSpuId;
                lsSalesDetail.parentSpuName = salesDetail.parentSpuName;
                lsSalesDetail.comboGroupId = salesDetail.comboGroupId;
                lsSalesDetail.comboGroupName = salesDetail.comboGroupName;
                lsSalesDetail.itemStatus = salesDetail.itemStatus;
                lsSalesDetail.returnReason = salesDetail.returnReason;
                lsSalesDetail.serviceItemType = salesDetail.serviceItemType;
                lsSalesDetail.CashierName = salesDetail.CashierName;
                lsSalesDetail.barCode = salesDetail.barCode;
                lsSalesDetail.IsRedemption = salesDetail.IsRedemption;
                lsSalesDetail.SpecialReforms = salesDetail.SpecialReforms;
                lsSalesDetail.cateCode = salesDetail.cateCode;
                lsSalesDetail.VirtualTare = salesDetail.VirtualTare;

                lsSalesDetail.isCustCkDgSales = salesDetail.isCustCkDgSales;
                lsSalesDetail.IsTimesDK = salesDetail.IsTimesDK;
                lsSalesDetail.VIPDiscAmt = salesDetail.VIPDiscAmt;
                lsSalesDetail.AllowChangeQtyAmt = salesDetail.AllowChangeQtyAmt;

                // DiscountAmount is copied in both modes. Its flag IsDiscountAmount, below, is
                // copied only in "old" mode and is otherwise set to false.
                lsSalesDetail.DiscountAmount = salesDetail.DiscountAmount;

                // The comparison is exact and case-sensitive. Any other value, including null or
                // "OLD", takes the reset branch. Example: with actype "new", a source line with
                // SellingAmt 20 and DiscountAmt 2 gives a copy with both at 0 but the same
                // SalesPrice.
                if (actype == "old")
                {
                    // In "old" mode the accumulated amounts and discounts travel with the line:
                    // rounding, single and full-order totals, shop and selling amounts, and the Td
                    // and Hg discounts.
                    lsSalesDetail.TmpRoundAmt = salesDetail.TmpRoundAmt;
                    lsSalesDetail.SingleTTLDiscAmt = salesDetail.SingleTTLDiscAmt;
                    lsSalesDetail.FullOrderTTLDiscAmt = salesDetail.FullOrderTTLDiscAmt;
                    lsSalesDetail.ShopAmt = salesDetail.ShopAmt;
                    lsSalesDetail.SellingAmt = salesDetail.SellingAmt;
                    lsSalesDetail.OrgSalesAmt = salesDetail.OrgSalesAmt;
                    lsSalesDetail.SingleDiscAmt = salesDetail.SingleDiscAmt;
                    lsSalesDetail.DiscountAmt = salesDetail.DiscountAmt;
                    lsSalesDetail.TTLDiscAmt = salesDetail.TTLDiscAmt;
                    lsSalesDetail.ElecBarOrgSalesAmt = salesDetail.ElecBarOrgSalesAmt;
                    lsSalesDetail.TdDiscountAmt = salesDetail.TdDiscountAmt;
                    lsSalesDetail.HgDiscountAmt = salesDetail.HgDiscountAmt;
                    lsSalesDetail.IsDiscountAmount = salesDetail.IsDiscountAmount;
                }
                else
                {
                    // In every other mode each of these amounts is zeroed and IsDiscountAmount is
                    // cleared. The copy keeps prices, item data and promotion identifiers but no
                    // totals.
                    lsSalesDetail.TmpRoundAmt = 0;
                    lsSalesDetail.SingleTTLDiscAmt = 0;
                    lsSalesDetail.FullOrderTTLDiscAmt = 0;
                    lsSalesDetail.ShopAmt = 0;
                    lsSalesDetail.SellingAmt = 0;
                    lsSalesDetail.OrgSalesAmt = 0;
                    lsSalesDetail.SingleDiscAmt = 0;
                    lsSalesDetail.DiscountAmt = 0;
                    lsSalesDetail.TTLDiscAmt = 0;
                    lsSalesDetail.ElecBarOrgSalesAmt = 0;
                    lsSalesDetail.TdDiscountAmt = 0;
                    lsSalesDetail.HgDiscountAmt = 0;
                    lsSalesDetail.IsDiscountAmount = false;
                }


            }
            // The same reference that came in as lsSalesDetail is returned. No new object is
            // created here.
            return lsSalesDetail;
        }

        /// <summary>
        /// 熊猫小票前
        /// </summary>
        void StrOverlay()
        {
            // Same call as StrOverlayOpen except for the selector "3" in place of "9". Both pass
            // null as the first argument and act on the current sales header objSalesH.
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "3", CurrentSalesCommmon.objSalesH);
        }

        /// <summary>
        /// 熊猫小票后
        /// </summary>
        void StrOverlayOpen()
        {
            // Selector "9" variant of the overlay call on the current header.
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "9", CurrentSalesCommmon.objSalesH);
        }

        #endregion

        #region 方法
        /// <summary>
        /// 打开钱箱
        /// </summary>
        private void OpenBox()
        {
            // No drawer command is issued here directly. The work is left entirely to
            // CommonFormSet.UpdateQxNum.
            CommonFormSet.UpdateQxNum();
        }

        #endregion


        /// <summary>
        /// Makes sure the sale has a salesperson when the configuration asks for one. It returns
        /// false only when SelectSalesman is "2" and, after defaults and the prompt, none is set.
        /// Under Local_Processing the choice lives in LstSalesMan; otherwise it is written to the
        /// header's Salesman*1 fields.
        /// </summary>
        public bool SelectManIsnull()
        {
            // Any trade type other than Local_Processing records the salesperson on
            // CurrentSalesCommmon.objSalesH.
            if (SysConfig.GetInstance().TradeType != Common.TradeTypeEnum.Local_Processing)
            {
                // Defaults are applied only when the header has no SalesmanId1. A salesperson
                // chosen earlier is never overwritten here.
                if (string.IsNullOrEmpty(CurrentSalesCommmon.objSalesH.SalesmanId1))
                {
                    // When IsRefCustDg is set, the customer's salesManId is tried first and its
                    // staff record is passed to GetSalesMan. If there is no customer, no id, or
                    // the lookup returns null, the code falls back to the cashier, but only if
                    // BaseCashierAsSalesman is on.
                    if (SysConfig.GetInstance().G_BaseParamConfig.IsRefCustDg)
                    {
                        //查询常用导购员
                        if (SelectedCustomer != null && !string.IsNullOrEmpty(SelectedCustomer.salesManId))
                        {

                            StaffMaster staff = CommonSales.GetSalesMan(SelectedCustomer.salesManId);
                            if (staff != null)
                            {
                                GetSalesMan(staff.StaffCode, staff.Id, staff.StaffName, staff.SalesDeductRate);
                            }
                            else
                            {
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                                {

                                    // The cashier fallback copies the logged-in StaffId, StaffCode
                                    // and StaffName, and takes the deduct rate from CurrentStaff.
                                    // CurrentStaff must therefore be non-null whenever
                                    // BaseCashierAsSalesman is on.
                                    CurrentSalesCommmon.objSalesH.SalesmanId1 = StaffId;
                                    CurrentSalesCommmon.objSalesH.SalesmanCode1 = StaffCode;
                                    CurrentSalesCommmon.objSalesH.SalesmanName1 = StaffName;
                                    CurrentSalesCommmon.objSalesH.SalesDeductRate = CurrentStaff.SalesDeductRate;

                                }

                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                            {

                                CurrentSalesCommmon.objSalesH.SalesmanId1 = StaffId;
                                CurrentSalesCommmon.objSalesH.SalesmanCode1 = StaffCode;
                                CurrentSalesCommmon.objSalesH.SalesmanName1 = StaffName;
                                CurrentSalesCommmon.objSalesH.SalesDeductRate = CurrentStaff.SalesDeductRate;
                            }
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                        {

                            CurrentSalesCommmon.objSalesH.SalesmanId1 = StaffId;
                            CurrentSalesCommmon.objSalesH.SalesmanCode1 = StaffCode;
                            CurrentSalesCommmon.objSalesH.SalesmanName1 = StaffName;
                            CurrentSalesCommmon.objSalesH.SalesDeductRate = CurrentStaff.SalesDeductRate;
                        }
                    }
                }
                // SelectSalesman is compared through ToString, so the check works for any
                // underlying type that renders as "1" or "2". Both values run a second pass. If
                // the first pass left no salesperson, the customer's usual one is tried again, and
                // otherwise ShowSalesMan is opened.
                if (SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.ToString().Equals("1") || SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.ToString().Equals("2"))
                {
                    if (string.IsNullOrEmpty(CurrentSalesCommmon.objSalesH.SalesmanId1))
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.IsRefCustDg)
                        {
                            //查询常用导购员
                            if (SelectedCustomer != null && !string.IsNullOrEmpty(SelectedCustomer.salesManId))
                            {
                                StaffMaster staff = CommonSales.GetSalesMan(SelectedCustomer.salesManId);
                                if (staff != null)
                                {
                                    GetSalesMan(staff.StaffCode, staff.Id, staff.StaffName, staff.SalesDeductRate);
                                }
                                else
                                {
                                    // The customer's salesManId did not resolve to staff, so the
                                    // user is asked to pick a salesperson.
                                    ShowSalesMan();
                                }
                            }
                            else
                            {
                                ShowSalesMan();
                            }
                        }
                        else
                        {
                            ShowSalesMan();
                        }
                    }
                    // Only "2" makes the choice mandatory. Example: with SelectSalesman "1",
                    // BaseCashierAsSalesman off and no customer, ShowSalesMan opens; if the user
                    // picks nobody, the method still returns true. With "2" the same case shows
                    // the message and returns false.
                    if (SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.ToString().Equals("2") && string.IsNullOrEmpty(CurrentSalesCommmon.objSalesH.SalesmanId1))
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择导购员！");
                        return false;
                    }
                }
            }
            else
            {
                // In local processing the test is for null only. Any non-null LstSalesMan, even an
                // empty list, skips both the defaults and the prompt.
                if (LstSalesMan == null)
                {

                    if (SysConfig.GetInstance().G_BaseParamConfig.IsRefCustDg)
                    {
                        //查询常用导购员
                        if (SelectedCustomer != null && !string.IsNullOrEmpty(SelectedCustomer.salesManId))
                        {
                            // A resolved customer salesperson is stored as a one-element list
                            // rather than through GetSalesMan.
                            StaffMaster staff = CommonSales.GetSalesMan(SelectedCustomer.salesManId);
                            if (staff != null)
                            {
                                var list = new List<StaffMaster>();
                                list.Add(staff);
                                LstSalesMan = list;
                            }
                            else
                            {
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                                {
                                    // The cashier fallback here passes StaffCode to the same
                                    // lookup used with the customer's salesManId. If that returns
                                    // null, LstSalesMan stays null and the prompt pass below
                                    // decides.
                                    staff = CommonSales.GetSalesMan(StaffCode);
                                    if (staff != null)
                                    {
                                        var list = new List<StaffMaster>();
                                        list.Add(staff);
                                        LstSalesMan = list;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                            {
                                var staff = CommonSales.GetSalesMan(StaffCode);
                                if (staff != null)
                                {
                                    var list = new List<StaffMaster>();
                                    list.Add(staff);
                                    LstSalesMan = list;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                        {
                            var staff = CommonSales.GetSalesMan(StaffCode);
                            if (staff != null)
                            {
                                var list = new List<StaffMaster>();
                                list.Add(staff);
                                LstSalesMan = list;
                            }
                        }
                    }
                }
                // This is the same second pass as for the header, with LstSalesMan == null
                // standing for no salesperson chosen.
                if (SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.ToString().Equals("1") || SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.ToString().Equals("2"))
                {
                    if (LstSalesMan == null)
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.IsRefCustDg)
                        {
                            //查询常用导购员
                            if (SelectedCustomer != null && !string.IsNullOrEmpty(SelectedCustomer.salesManId))
                            {
                                StaffMaster staff = CommonSales.GetSalesMan(SelectedCustomer.salesManId);
                                if (staff != null)
                                {
                                    var list = new List<StaffMaster>();
                                    list.Add(staff);
                                    LstSalesMan = list;
                                }
                                else
                                {
                                    // The customer's salesperson could not be found, so the
                                    // selection dialog is shown.
                                    ShowSalesMan();
                                }
                            }
                            else
                            {
                                ShowSalesMan();
                            }
                        }
                        else
                        {
                            ShowSalesMan();
                        }
                    }
                    // This is the mandatory check for mode "2". The list must have been set by a
                    // default or by ShowSalesMan.
                    if (SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.ToString().Equals("2") && LstSalesMan == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择导购员！");
                        return false;
                    }
                }
            }
            // Reached when a salesperson was found, chosen, or not required.
            return true;
        }

        /// <summary>
        /// Applies the same salesperson policy to a table's pre-sales DTO instead of the sales
        /// header. There is no trade-type branch. Defaults are written straight to salesmanCode1,
        /// salesmanId1, salesmanName1 and salesDeductRate, or through GetServerSalesMan. If
        /// TableParam, apiStoreTable or preSaleshDto is null, nothing is filled and the method
        /// returns true even in mode "2".
        /// </summary>
        public bool SelectManLiveServer()
        {
            { //联营默认同款导购员
                // The whole null chain is part of the condition, so a missing table or DTO skips
                // the defaults entirely. An existing salesmanId1 is left as it is.
                if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null && string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.salesmanId1))
                {
                    // The resolution order is the same as for the header: the customer's usual
                    // salesperson through GetServerSalesMan, then the cashier if
                    // BaseCashierAsSalesman is on.
                    if (SysConfig.GetInstance().G_BaseParamConfig.IsRefCustDg)
                    {
                        //查询常用导购员
                        if (SelectedCustomer != null && !string.IsNullOrEmpty(SelectedCustomer.salesManId))
                        {

                            StaffMaster staff = CommonSales.GetSalesMan(SelectedCustomer.salesManId);
                            if (staff != null)
                            {
                                GetServerSalesMan(staff.StaffCode, staff.Id, staff.StaffName, staff.SalesDeductRate);
                            }
                            else
                            {
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                                {
                                    // The cashier's code, id, name and CurrentStaff's deduct rate
                                    // are written onto the DTO. CurrentStaff must be non-null
                                    // here.
                                    TableParam.apiStoreTable.preSaleshDto.salesmanCode1 = StaffCode;
                                    TableParam.apiStoreTable.preSaleshDto.salesmanId1 = StaffId;
                                    TableParam.apiStoreTable.preSaleshDto.salesmanName1 = StaffName;
                                    TableParam.apiStoreTable.preSaleshDto.salesDeductRate = CurrentStaff.SalesDeductRate;

                                }
                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                            {
                                TableParam.apiStoreTable.preSaleshDto.salesmanCode1 = StaffCode;
                                TableParam.apiStoreTable.preSaleshDto.salesmanId1 = StaffId;
                                TableParam.apiStoreTable.preSaleshDto.salesmanName1 = StaffName;
                                TableParam.apiStoreTable.preSaleshDto.salesDeductRate = CurrentStaff.SalesDeductRate;

                            }
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                        {
                            TableParam.apiStoreTable.preSaleshDto.salesmanCode1 = StaffCode;
                            TableParam.apiStoreTable.preSaleshDto.salesmanId1 = StaffId;
                            TableParam.apiStoreTable.preSaleshDto.salesmanName1 = StaffName;
                            TableParam.apiStoreTable.preSaleshDto.salesDeductRate = CurrentStaff.SalesDeductRate;
                        }
                    }
                }
                // A second pass runs for SelectSalesman "1" or "2" when the DTO still has no
                // salesmanId1. It retries the customer's salesperson and otherwise opens
                // ShowSalesMan.
                if (SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.ToString().Equals("1") || SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.ToString().Equals("2"))
                {
                    if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null && string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.salesmanId1))
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.IsRefCustDg)
                        {
                            //查询常用导购员
                            if (SelectedCustomer != null && !string.IsNullOrEmpty(SelectedCustomer.salesManId))
                            {
                                StaffMaster staff = CommonSales.GetSalesMan(SelectedCustomer.salesManId);
                                if (staff != null)
                                {
                                    GetServerSalesMan(staff.StaffCode, staff.Id, staff.StaffName, staff.SalesDeductRate);
                                }
                                else
                                {
                                    ShowSalesMan();
                                }
                            }
                            else
                            {
                                ShowSalesMan();
                            }
                        }
                        else
                        {
                            ShowSalesMan();
                        }
                    }
                    // The mandatory check repeats the null chain. A missing DTO therefore never
                    // triggers the "请选择导购员" message.
                    if (SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman.ToString().Equals("2") && TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null && string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.salesmanId1))
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择导购员！");
                        return false;
                    }
                }
            }
            // Returns true in every case except the mandatory branch above.
            return true;
        }
        /// <summary>
        /// 执行预存
        /// </summary>
        /// <param name="payValue"></param>
        /// <param name="sales"></param>
        /// <returns></returns>
        private bool ExecuteADRecharge(decimal payValue, SalesHMaster sales)
        {
            // This value starts as the member's ttlUseRecharge. It is then passed as the out
            // argument of PosCustAddRecharge inside the waiting-form delegate, and after the call
            // it holds whatever that method set. On the failure paths it is copied back into
            // SelectedCustomer.ttlRecharge.
            decimal currentRecharge;

            // Any exception in the block ends in the catch below, which logs an error and returns
            // false. A null SelectedCustomer or a null status, for example, ends there.
            try
            {
                // A member whose status is "N" cannot be recharged. The check happens before any
                // network work.
                if (SelectedCustomer.status.Equals("N"))
                {
                    DrasaRiaMessageBox.ShowMsg("会员被禁用，无法充值！");
                    return false;
                }

                currentRecharge = SelectedCustomer.ttlUseRecharge;
                #region 调用充值方法
                CustRechargeLedgerMaster tmpMoadel = new CustRechargeLedgerMaster();
                // handoverId is taken from SysConfig's HandoverHId here and checked again at the
                // success step in case it is empty.
                tmpMoadel.handoverId = SysConfig.GetInstance().HandoverHId;
                ResultModel<CustResultJosnToData> rm = null;

                // payRemark is a form field. It is built here, then replaced or extended on
                // failure, and used in the logs and messages that follow.
                payRemark = string.Format("会员卡号：{0}无单退货充值{1}  ", SelectedCustomer.custCode, payValue.ToString());
                // The header Id plus the suffix "AD" is passed as the guid argument of
                // PosCustAddRecharge.
                string guid = CurrentSalesCommmon.objSalesH.Id + "AD";

                tmpMoadel.remark = payRemark;
                tmpMoadel.cashierId = StaffId;
                tmpMoadel.cashierCode = StaffCode;
                tmpMoadel.cashierName = StaffName;
                tmpMoadel.salesId = sales.Id;
                // The cashier is recorded as both cashier and salesman on the ledger entry.
                tmpMoadel.salesmanId = StaffId;
                tmpMoadel.salesmanName = StaffName;
                tmpMoadel.createdBy = StaffId;
                // createdTime is the local time formatted with the current culture's default
                // string.
                tmpMoadel.createdTime = DateTime.Now.ToString();
                tmpMoadel.posId = sales.POSId;
                // Network state is checked first, then login. Either failure returns false before
                // the waiting form appears.
                if (!GetNetStateIsOk(false))
                    return false;

                string loginErrMsg = "";
                // VerifyLogin fills loginErrMsg by reference. When it leaves the message empty,
                // the generic "网络异常" text is shown instead.
                if (!VerifyLogin(ref loginErrMsg))
                {
                    if (!string.IsNullOrEmpty(loginErrMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(loginErrMsg);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("网络异常");
                    }
                    return false;
                }

                // The delegate runs under FrmWaiting. rm, currentRecharge and payRemark are
                // captured by the closure, so their values are visible after ShowDialog returns.
                FrmWaiting fw = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    // The call receives the member, the amount, the out balance, the guid, the
                    // POS, payment and sale ids, the ledger entry, the store and the payment name.
                    rm = DrasaRia.CustManage.BLL.CustomerBLL.GetInstance().PosCustAddRecharge(SelectedCustomer, payValue, 0, out currentRecharge, guid, POSId, CurrentPayment.Id, CurrentSalesCommmon.objSalesH.Id, tmpMoadel, StoreId, CurrentPayment.PayName);
                    if (!rm.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            // An error containing "返回错误" triggers HttpPostBLL.GetTokenByUser and
                            // replaces payRemark with a network-failure text. Any other error has
                            // its reason appended to payRemark.
                            if (rm.ErrorMessage.Contains("返回错误"))
                            {
                                HttpPostBLL.GetTokenByUser();
                                payRemark = "网络异常导致无单退货充值失败";
                            }
                            else
                            {
                                payRemark = payRemark + "失败，原因：" + rm.ErrorMessage;
                            }
                        }
                        TLog.Log.SaveLogByBusiness(payRemark);

                    }
                }, 30, "无单退货充值正在飞速执行中,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                // Modal call: execution stops here until the waiting form closes.
                fw.ShowDialog(this);
                // A non-empty Message from the waiting form is treated as failure before rm is
                // looked at.
                var msg = fw.Message ?? "";
                // Both timers are disposed and nulled, then the form itself, and a full collection
                // with finalizers follows.
                fw._Timer.Dispose();
                fw._Timer = null;
                fw.timer1.Dispose();
                fw.timer1 = null;
                fw.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // Failure reported by the waiting form: the member's balance is set to
                // currentRecharge, the failure is logged and the user is told.
                if (!string.IsNullOrEmpty(msg))
                {
                    SelectedCustomer.ttlRecharge = currentRecharge;
                    TLog.Log.SaveLogByBusiness(payRemark + msg);
                    DrasaRiaMessageBox.ShowMsg("无单退货充值失败！.", "提示");
                    return false;
                }

                // Failure reported by the call. If payRemark contains the phrase about the cloud
                // password or network, a retry hint is added to the message.
                if (!rm.IsSuccess)
                {
                    SelectedCustomer.ttlRecharge = currentRecharge;
                    if (!string.IsNullOrEmpty(payRemark) && payRemark.Contains("云端修改过商户密码或者网络异常"))
                    {
                        DrasaRiaMessageBox.ShowMsg(payRemark + "-\r\n，请重试或者重启软件后再试！");
                        return false;
                    }
                    DrasaRiaMessageBox.ShowMsg(payRemark);
                    return false;
                }

                // A successful call still counts as a recharge only when rm.Data.code is "0". Any
                // other code goes to the failure branch with rm.Data.msg.
                if (rm.Data.code.Equals("0"))
                {

                    TLog.Log.SaveLogByBusiness(payRemark + rm.Data.msg);

                    // rechargeNo comes from the server response. GetPrintData later needs it to
                    // have at least three '-'-separated parts.
                    tmpMoadel.rechargeNo = rm.Data.data.rechargeNo;
                    // preBalanceAmt records currentRecharge as returned through the out parameter
                    // of PosCustAddRecharge.
                    tmpMoadel.preBalanceAmt = currentRecharge;
                    if (tmpMoadel.handoverId == "" || tmpMoadel.handoverId == null)
                    {
                        tmpMoadel.handoverId = SysConfig.GetInstance().HandoverHId;
                    }
                    // The header's CustBalance takes the member's ttlRecharge as it stands after
                    // the call.
                    CurrentSalesCommmon.objSalesH.CustBalance = SelectedCustomer.ttlRecharge;
                    var custPrintData = GetPrintData(tmpMoadel);
                    // printTickerNum is set to "1" on the print data.
                    custPrintData.printTickerNum = "1";

                    // The using block is empty. FrmCommonPrint is constructed with the print data
                    // and disposed at once, and is not shown here.
                    using (FrmCommonPrint fc = new FrmCommonPrint(custPrintData, false))
                    {
                    }

                    return true;
                }
                else
                {
                    // Non-zero code: the member's ttlRecharge is set to currentRecharge, and the
                    // server message is logged and shown.
                    SelectedCustomer.ttlRecharge = currentRecharge;
                    TLog.Log.SaveLogByBusiness(payRemark + rm.Data.msg);
                    DrasaRiaMessageBox.ShowMsg("无单退货充值失败！.\r\n" + rm.Data.msg, "提示");
                    return false;
                }
                #endregion
            }
            catch
            {
                // The exception itself is not logged, only this fixed text.
                TLog.Log.SaveLogByError("无单退货储值卡充值错误！");
                return false;
            }
        }

        /// <summary>
        /// Builds the recharge receipt data from the ledger entry, SelectedCustomer and
        /// CurrentPayment. Both SelectedCustomer and CurrentPayment must be non-null.
        /// </summary>
        CustPrintData GetPrintData(CustRechargeLedgerMaster model)
        {
            // The card balance, item-times count and local coupon count are always 0 on this
            // receipt. Only the member-wide totals come from SelectedCustomer.
            var totalAge = 0.00m;
            int cardTimes = 0;
            int couponCountLocal = 0;
            // The receipt shows only the third '-'-separated segment of rechargeNo. Example:
            // "A-B-C-D" gives "C". Fewer than three segments throws IndexOutOfRangeException, and
            // inside ExecuteADRecharge that ends as a logged error and false after a successful
            // recharge.
            var payNo = model.rechargeNo.Split('-')[2].ToString();
            // freePoint is converted with DataParse.GetDecimal and couponCount with
            // DataParse.GetInt. The remaining fields are copied directly.
            CustPrintData report = new CustPrintData
            {
                id = model.custId,
                storeId = model.storeId,
                posId = model.posId,
                rechargeNo = payNo,
                custName = SelectedCustomer.custName,
                custCode = SelectedCustomer.custCode,
                rechargeAmt = model.rechargeAmt,
                ttlRecharge = SelectedCustomer.ttlRecharge,
                preBalanceAmt = model.preBalanceAmt,
                freeAmt = model.freeAmt,
                freePoint = DataParse.GetDecimal(model.freePoint),
                PayName = CurrentPayment.PayName,
                cardBalanceAmt = totalAge,
                cardRemainAmt = SelectedCustomer.ttlscRemainAmt,
                itemtimesCount = cardTimes,
                itemtimesAllCount = SelectedCustomer.cardCount,
                couponCount = couponCountLocal,
                couponAllCount = DataParse.GetInt(SelectedCustomer.couponCount),
                Remark = model.remark

            };
            // A new CustPrintData is returned each time, with no shared state.
            return report;
        }

        /// <summary>
        /// Click handler for the tip's close picture. It only calls SetIsCloseCustAdPayTips.
        /// </summary>
        void picCloseCustPayTip_Click(object sender, EventArgs e)
        {
            SetIsCloseCustAdPayTips();
        }
    }
}
