/*
 * Builds the sale that the payment form is about to save: the header, the detail lines and the
 * payment lines. SetSalesData fills the header held in CurrentSalesCommmon with store, cashier,
 * customer, totals and numbering. It gets discount-shared detail lines from ShareALLDisAmt, checks
 * each line, copies header fields onto it and, for the shoes-and-clothing trade type, builds
 * salesperson bonus rows. It then stamps the payments, adds or merges a change line, computes
 * point ledgers and writes everything back into CurrentSalesCommmon. The method returns false when
 * a check fails or a step cannot continue.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia.Common;
    using DrasaRia.CustManage.BLL;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.Device;
    using DrasaRia.ItemManage.BLL;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.SysManage.BLL;
    using DrasaRia.SysManage.Entity;
    using DrasaRia.SysManageUI;
    using DrasaRia.TBLog;
    using DrasaRia.TControl;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Windows.Forms;

    public partial class FrmPay : BaseForm
    {
        /// <summary>
        /// Returns true once the header, details and payments in CurrentSalesCommmon are ready to
        /// save. Returns false when ShareALLDisAmt yields no lines, when a line or the header fails
        /// a CommonSales check, when change is negative, or when a return's ExecuteADRecharge
        /// fails. Some of these failures show a message first.
        /// </summary>
        public bool SetSalesData()
        {
            if (this.ChangeAmt > 0.0M) // 仅仅考虑单纯的找零 非转入零钱情况 自动置空
            {
                this.TransferOfChange = ChangeEnum.THEREISNOCHAIN;
                this.RechargeModel = null;
            }

            // This header object is the one held by CurrentSalesCommmon, and every field below is
            // written on it. It is assigned back to CurrentSalesCommmon before the header check.
            SalesHMaster objSalesHMaster = this.CurrentSalesCommmon.objSalesH;
            objSalesHMaster.StoreCode = this.StoreId;
            objSalesHMaster.StoreId = this.StoreId;
            objSalesHMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            objSalesHMaster.ChangeAmt = GetChangeAmt();
            objSalesHMaster.CreatedBy = this.StaffId;
            objSalesHMaster.CreatedTime = SysConfig.CurrentDateTimeString;
            objSalesHMaster.Remark = this.txtRemark.Text.Trim();
            objSalesHMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
            // A blank meal-number box does not overwrite the header; the existing mealNo is kept.
            string mealNo = this.txtMealNo.Text.Trim();
            if (!string.IsNullOrEmpty(mealNo))
            {
                objSalesHMaster.mealNo = mealNo;
            }
            if (this.SelectedCustomer != null)
            {
                objSalesHMaster.BirthDay = this.SelectedCustomer.birthDay;
                objSalesHMaster.CustGradeId = this.SelectedCustomer.gradeId;
                // CustGradeCode changes only for a customer that has a WxCustCode. For example,
                // code A1 becomes "wx:A1". Otherwise the header keeps its previous value.
                if (!string.IsNullOrEmpty(this.SelectedCustomer.WxCustCode))
                {
                    objSalesHMaster.CustGradeCode = string.Format("wx:{0}", this.SelectedCustomer.WxCustCode);
                }
                objSalesHMaster.CustGradeName = this.SelectedCustomer.gradeName;
                objSalesHMaster.CustName = this.SelectedCustomer.custName;
                objSalesHMaster.CustPhone = this.SelectedCustomer.custMobile;
                objSalesHMaster.CustId = this.SelectedCustomer.id;
                objSalesHMaster.CustCode = this.SelectedCustomer.custCode;
                objSalesHMaster.CustAddr = this.SelectedCustomer.addr;
                objSalesHMaster.superCustId = this.SelectedCustomer.superCustId;
                objSalesHMaster.superCustCardNo = this.SelectedCustomer.superCustCardNo;
            }
            objSalesHMaster.POSId = this.POSId;
            objSalesHMaster.SalesDate = Utils.CurrentDateToString;
            // Line quantities are summed, formatted with QtyNumber decimals, parsed back and
            // rounded to the same digits. For example, with QtyNumber 2 a total of 3.456 becomes
            // 3.46.
            decimal tt = this.lstSalesDetail.Sum(p => p.SalesQty);
            tt = decimal.Parse(tt.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            objSalesHMaster.SalesQty = decimal.Round(tt, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            decimal ttlnobarAmt = 0.00M;
            decimal ttlbarAmt = 0.00M;
            // Comparison is case-insensitive. For these three barcode rules, the barcoded total is
            // original amount plus single discount over barcoded lines with a non-zero original
            // amount, no discount flag and no GroupId.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 || string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0 || string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0)
            {
                ttlbarAmt = decimal.Round(this.lstSalesDetail.FindAll(p => p.ElecBarItem && p.OrgSalesAmt != 0 && (!p.IsDiscount && !p.IsVIPDiscount && !p.IsDiscountAmount) && string.IsNullOrEmpty(p.GroupId)).Sum(p => p.OrgSalesAmt + p.SingleDiscAmt), 2);
            }
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
            {
                // This rule prices every barcoded line at retail price times quantity. Under any
                // other rule the barcoded total stays 0.
                ttlbarAmt = decimal.Round(this.lstSalesDetail.FindAll(p => p.ElecBarItem).Sum(p => p.RetailPrice * p.SalesQty), 2);
            }

            // Non-barcoded lines always count at retail price times quantity. For example, 2 at
            // 3.50 plus 1 at 1.25 gives 8.25.
            ttlnobarAmt = decimal.Round(this.lstSalesDetail.FindAll(p => !p.ElecBarItem).Sum(p => p.RetailPrice * p.SalesQty), 2);
            if (BaseForm.SalesMode)
            {
                // A SalesStatus other than NORMAL or WHOLESALE leaves SalesType as it was, and
                // that value is then used as the sales number prefix.
                if (this.SalesStatus == SalesStatusEnum.NORMAL)
                    objSalesHMaster.SalesType = "S";
                else if (this.SalesStatus == SalesStatusEnum.WHOLESALE)
                    objSalesHMaster.SalesType = "W";

                objSalesHMaster.RetailAmt = Decimal.Round(ttlnobarAmt + ttlbarAmt, 2);
                // The zero fallback prices every line at retail times quantity, ignoring the
                // barcode rule.
                if (objSalesHMaster.RetailAmt == 0) // 有可能包含重量品时的零售金额为零
                {
                    objSalesHMaster.RetailAmt = Decimal.Round(this.lstSalesDetail.Sum(p => p.RetailPrice * p.SalesQty), 2);
                }

                // With custom pricing this replaces both results above, using PrimalRetailPrice
                // where it is non-zero. For example, primal 10, retail 8 and quantity 2 count as
                // 20.
                if (SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom)
                {

                    //价格自定义时的零售金额特殊处理
                    objSalesHMaster.RetailAmt = Decimal.Round(this.lstSalesDetail.Sum(p => (p.PrimalRetailPrice == 0 ?
                        p.RetailPrice :
                        p.PrimalRetailPrice) * p.SalesQty), 2);
                }
                // SalesAmt comes from the actually paid total after CommonSales.GetRoundValue, not
                // from the line totals.
                objSalesHMaster.SalesAmt = CommonSales.GetRoundValue(this.TTLFactPayAmt);
                objSalesHMaster.PayAmt = this.GetPayAmt();
            }
            else
            {
                // A return without a receipt is an R sale, as a held return is (FrmMain.SuspendSales); its
                // amounts are stored with the sign flipped, as its payments are below.
                objSalesHMaster.SalesType = "R";
                // In return mode neither the zero fallback nor the custom-price recalculation is
                // applied to RetailAmt.
                objSalesHMaster.RetailAmt = -Decimal.Round(ttlnobarAmt + ttlbarAmt, 2);
                objSalesHMaster.SalesAmt = -CommonSales.GetRoundValue(this.TTLFactPayAmt);
                objSalesHMaster.PayAmt = -this.GetPayAmt();
            }
            objSalesHMaster.DiscountAmt = 0.00M;
            objSalesHMaster.SingleTTLDiscAmt = this.SingleDiscountAmt;
            // The full-order discount is the whole discount less the single-item part. For
            // example, a total of 12 with 5 single gives 7.
            objSalesHMaster.FullOrderTTLDiscAmt = this.ALLDiscountValue - this.SingleDiscountAmt;
            objSalesHMaster.FullMarkdownAmt = this.FullMarkdownAmt;
            objSalesHMaster.TTLDiscAmt = this.TTLDiscAmt;
            // DisorderSalesNo "1" is passed to GetMaxSalesNo as the flag for non-sequential
            // numbers.
            bool bIsNoSortSales = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1" ? true : false; // 乱序销售单号
            // While tables are suspended, a sale that already carries a table sales number keeps
            // it instead of drawing a new one.
            if (SysConfig.GetInstance().IsTableSuspend && !string.IsNullOrEmpty(objSalesHMaster.tableSalesNo))
            {
                objSalesHMaster.SalesNo = objSalesHMaster.tableSalesNo;
            }
            else
            {
                // The number is prefixed with the sales type (S, W, or R in return mode).
                objSalesHMaster.SalesNo = objSalesHMaster.SalesType + SalesHBLL.GetInstance().GetMaxSalesNo(this.POSId, bIsNoSortSales);
            }

            // 主键设置
            string serialNum = string.Empty; // 生成小票号
            // A suspended table sale reuses its stored serial number.
            if (SysConfig.GetInstance().IsTableSuspend && !string.IsNullOrEmpty(objSalesHMaster.tableSerialNum))
            {
                serialNum = objSalesHMaster.tableSerialNum;
            }
            else if (objSalesHMaster.SalesNo.Length >= 8)
            {
                DateTime curtime = DateTime.Now;
                // Serial = yyMMdd of the local clock, plus POSId, plus the last four characters of
                // SalesNo. For example, POSId 01 and SalesNo ending 1234 give the six date digits
                // then "011234". A SalesNo shorter than 8 with no table serial leaves the serial
                // empty.
                serialNum = curtime.ToString("yyMMdd") + objSalesHMaster.POSId + objSalesHMaster.SalesNo.Substring(objSalesHMaster.SalesNo.Length - 4, 4);
            }
            objSalesHMaster.SerialNum = serialNum;
            // These fields expose the saved ticket's serial, id and signed sales amount to callers
            // after this method returns.
            this._returnSalesNo = serialNum;
            this.ReturnSalesId = objSalesHMaster.Id;
            this.ReturnSalesAmt = objSalesHMaster.SalesAmt;
            objSalesHMaster.SalesTime = Utils.CurrentDateTimeToString;
            objSalesHMaster.CashierId = this.StaffId;
            objSalesHMaster.CashierName = this.StaffName;
            objSalesHMaster.CashierCode = this.StaffCode;

            objSalesHMaster.POSType = "M";

            // 2.拆分商品优惠到单品上面
            List<SalesDetailMaster> lstTempSalesDetail = this.ShareALLDisAmt(objSalesHMaster);
            // No shared lines means nothing to save; the method returns false here without a
            // message.
            if (lstTempSalesDetail == null || lstTempSalesDetail.Count == 0)
            {
                return false;
            }
            if (SysConfig.GetInstance().G_CustPointConfig.CustCkDgSales == "1" && GetIsCustCkDgSales(lstTempSalesDetail))
            {
                // The deduction note is added to any typed remark after a comma rather than
                // replacing it.
                objSalesHMaster.Remark = string.IsNullOrEmpty(objSalesHMaster.Remark) ? "会员次卡抵扣销售金额" : objSalesHMaster.Remark + ",会员次卡抵扣销售金额";
            }
            // The cashier becomes first salesperson only when none was chosen and the setting
            // allows it. The deduct rate is then read from the staff record.
            if (string.IsNullOrEmpty(objSalesHMaster.SalesmanId1) && SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
            {
                objSalesHMaster.SalesmanId1 = objSalesHMaster.CashierId;
                objSalesHMaster.SalesmanCode1 = objSalesHMaster.CashierCode;
                objSalesHMaster.SalesmanName1 = objSalesHMaster.CashierName;
                StaffMaster staff = StaffBLL.GetInstance().GetModel(objSalesHMaster.SalesmanId1);
                objSalesHMaster.SalesDeductRate = staff.SalesDeductRate;
            }

            // Kept outside the loop so the customer's own salesperson is looked up once and reused
            // for later lines.
            StaffMaster customerSalesMan = null;
            foreach (SalesDetailMaster item in lstTempSalesDetail)
            {
                // Sales price and amount are taken from the selling fields. Exchange goods use
                // these same values for the shop price and amount.
                item.SalesPrice = item.SellingPrice;
                item.StoreId = objSalesHMaster.StoreId;
                item.StoreCode = objSalesHMaster.StoreCode;
                item.CreatedBy = objSalesHMaster.CreatedBy;
                item.CreatedTime = objSalesHMaster.CreatedTime;
                item.SalesDate = objSalesHMaster.SalesDate;
                item.SalesNo = objSalesHMaster.SalesNo;
                item.SalesId = objSalesHMaster.Id;
                item.SalesAmt = item.SellingAmt;
                item.ShopPrice = item.IsExchangeGoods ? item.SalesPrice : item.ShopSalesPrice;
                item.ShopAmt = item.IsExchangeGoods ? item.SalesAmt : item.ShopSalesAmt;
                // Single discount total = rounded per-unit discount times qty + DiscountAmount +
                // rounded SingleDiscAmt + rounded VIP per-unit discount times qty. For example,
                // 0.5×3 + 1 + 0.25 + 0.2×3 = 3.35. Free goods get 0.
                item.SingleTTLDiscAmt = item.FreeGoods ? 0.00M : Math.Round(item.DiscountByOne * item.SalesQty, 2) + item.DiscountAmount + Math.Round(item.SingleDiscAmt, 2) + Math.Round(item.VIPDiscAmt * item.SalesQty, 2);
                // A free line's full retail value counts as full-order discount; for example, 4.00
                // × 2 gives 8.00. Other lines sum their order-level discount parts.
                item.FullOrderTTLDiscAmt = item.FreeGoods ? Math.Round(item.RetailPrice * item.SalesQty, 2) : (item.DzDiscountAmt + item.GroupDiscountAmt + item.TdDiscountAmt + item.HgDiscountAmt + item.FullMarkdownAmt + item.TTLDiscAmt);
                // Each line is checked on its own before any header check, and the first failing
                // line aborts the whole build.
                if (!CommonSales.VerifyAmt(false, null, item))
                {
                    return false;
                }
                // A line failing the subtotal check is reported to the cashier, logged and blocks
                // the sale.
                if (!CommonSales.VerifySubtotal(item)) {
                    string info = string.Format("当前商品[{0}]因售价为零,不允许销售！可能存在非正常修改商品价格,或者员工权限等原因，请检查！", item.ItemName);
                    DrasaRiaMessageBox.ShowMsg(info);
                    DrasaRia.TLog.Log.SaveLogByBusiness(info);
                    return false;
                }
                if (item.LstBatchs != null && item.LstBatchs.Count > 0 && item.DicBatchs != null && item.DicBatchs.Count > 0)
                {
                    // The first DicBatchs entry supplies the batch: its key is the batch number
                    // and its value the stock id.
                    item.batchStockId = item.DicBatchs.First().Value;
                    item.batchStockNo = item.DicBatchs.First().Key;
                }
                //CPRM-19320 增加优惠备注
                item.Define4 += item.SingleDiscAmt > 0 ? string.Format("收银员{0},单品优惠金额:{1}", this.StaffCode, item.SingleDiscAmt) : "";
                // These notes must be appended before the discount fields are zeroed at the end of
                // the loop. A non-positive amount appends nothing.
                item.Define4 += item.TTLDiscAmt > 0 ? string.Format(" 收银员{0},整单改价优惠金额:{1}", this.StaffCode, item.TTLDiscAmt) : "";

                // A line keeps its own salesperson. Only empty lines get the first salesperson,
                // falling back to the cashier, and only under the cashier-as-salesman setting.
                if (string.IsNullOrEmpty(item.SalespersonId))
                {
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                    {
                        item.SalespersonId = string.IsNullOrEmpty(objSalesHMaster.SalesmanId1) ? objSalesHMaster.CashierId : objSalesHMaster.SalesmanId1;
                        item.SalespersonCode = string.IsNullOrEmpty(objSalesHMaster.SalesmanCode1) ? objSalesHMaster.CashierCode : objSalesHMaster.SalesmanCode1;
                        item.SalespersonName = string.IsNullOrEmpty(objSalesHMaster.SalesmanName1) ? objSalesHMaster.CashierName : objSalesHMaster.SalesmanName1;
                        item.SalesDeductRate = objSalesHMaster.SalesDeductRate;
                    }
                }

                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SHOESCLOTHING)
                {
                    // Uses the same formulas as the single and full-order totals above, so
                    // DisKeyValues matches them.
                    item.DisKeyValues.Add("SingleDiscAmt", item.FreeGoods ? 0 : Math.Round(item.DiscountByOne * item.SalesQty, 2) + item.DiscountAmount + Math.Round(item.SingleDiscAmt, 2) + Math.Round(item.VIPDiscAmt * item.SalesQty, 2));
                    item.DisKeyValues.Add("FullDiscAmt", item.FreeGoods ? Math.Round(item.RetailPrice * item.SalesQty, 2) : (item.DzDiscountAmt + item.GroupDiscountAmt + item.TdDiscountAmt + item.HgDiscountAmt + item.FullMarkdownAmt + item.TTLDiscAmt));
                    // 售货员成分设置
                    if (item.LstDetailBonus != null && item.LstDetailBonus.Count > 0)
                    {
                        // Existing workType 1 rows are dropped and at most one is added back
                        // below, so each line ends with no more than one. The remaining rows get
                        // the customer and cost, with cost amount rounded to 3 places.
                        item.LstDetailBonus.RemoveAll(b => b.workType == 1);
                        item.LstDetailBonus.ForEach(b =>
                            {
                                b.custId = SelectedCustomer != null ? SelectedCustomer.id : "";
                                b.custCode = SelectedCustomer != null ? SelectedCustomer.custCode : "";
                                b.custName = SelectedCustomer != null ? SelectedCustomer.custName : "";
                                b.costPrice = item.CostPrice;
                                b.costAmt = Math.Round(item.CostPrice * item.SalesQty, 3);
                            });
                    }
                    else if (item.LstDetailBonus == null)
                    {
                        item.LstDetailBonus = new List<SalesDetailBonusMaster>();
                    }
                    SalesDetailBonusMaster gdBonus = null;
                    // The line's salesperson is passed twice, as the bonus staff and as the
                    // handler.
                    if (!string.IsNullOrEmpty(item.SalespersonId))
                    {
                        gdBonus = CommonSales.GetSalesDetailBonus(
                            item.SalespersonId, "", "",
                            // 此处的经办员也赋值绩效员工
                            item.SalespersonId, item.SalespersonCode, item.SalespersonName, null, SelectedCustomer, item, customerSalesMan);
                    }
                    // 当建卡时选择了客户的专属销售人员时 从此时开始取客户的归属人 商品的赋值为客户归属人
                    if (customerSalesMan == null && SelectedCustomer != null && !string.IsNullOrEmpty(SelectedCustomer.salesManId))
                    {
                        // A lookup that returns null is retried on the next line, because only a
                        // non-null result is cached.
                        customerSalesMan = CommonSales.GetSalesMan(SelectedCustomer.salesManId);
                    }
                    if (customerSalesMan != null)
                    {
                        // Without a salesperson row, the customer's own salesperson gets a new
                        // row. Otherwise that person is recorded on the existing row as the
                        // customer's owner.
                        if (gdBonus == null)
                        {
                            gdBonus = CommonSales.GetSalesDetailBonus(customerSalesMan.Id, "", "", "", "", "", null, SelectedCustomer, item,customerSalesMan);
                        }
                        else
                        {
                            gdBonus.custBelongManId = customerSalesMan.Id;
                            gdBonus.custBelongManCode = customerSalesMan.StaffCode;
                            gdBonus.custBelongManName = customerSalesMan.StaffName;
                        }
                    }

                    if (gdBonus != null)
                    {
                        gdBonus.workType = 1;
                        item.LstDetailBonus.Add(gdBonus);
                    }
                }
                // The discount parts are cleared only after their totals were copied into
                // SingleTTLDiscAmt and FullOrderTTLDiscAmt. Moving this earlier would zero those
                // totals.
                item.SingleDiscPrice = 0.00M;
                item.SingleDiscAmt = 0.00M;
                item.DiscountAmt = 0.00M;
                item.DiscountAmount = 0.00M;
                item.VIPDiscAmt = 0.00M;
                item.DzDiscountAmt = 0.00M;
                item.GroupDiscountAmt = 0.00M;
                item.TdDiscountAmt = 0.00M;
                item.HgDiscountAmt = 0.00M;
                item.TTLDiscAmt = 0.00M;
            }
            // Every existing payment gets the header's ids and cashier. In return mode each amount
            // is negated, matching the header's sign.
            if (this.lstSalesPay != null)
            {
                this.lstSalesPay.ForEach(p =>
                {
                    p.CreatedBy = objSalesHMaster.CreatedBy;
                    p.CreatedTime = objSalesHMaster.CreatedTime;
                    p.SalesId = objSalesHMaster.Id;
                    p.SalesNo = objSalesHMaster.SalesNo;
                    p.StoreCode = objSalesHMaster.StoreCode;
                    p.StoreId = objSalesHMaster.StoreId;
                    p.SalesId = objSalesHMaster.Id;
                    p.CashierId = objSalesHMaster.CashierId;
                    p.CashierCode = objSalesHMaster.CashierCode;
                    p.CashierName = objSalesHMaster.CashierName;
                    if (!BaseForm.SalesMode)
                    {
                        p.PayAmt = -p.PayAmt;
                    }
                });
            }
            else
            {
                // An empty list lets the change line and later lookups run without null checks.
                this.lstSalesPay = new List<SalesPayMaster>();
            }

            if (this.ChangeAmt > 0) // 生成找零单
            {
                if (TransferOfChange == ChangeEnum.REALCHANGE || TransferOfChange == ChangeEnum.THEREISNOCHAIN)
                {
                    // The change given back is ChangeAmt, less the transferred part under
                    // REALCHANGE. For example, 7.50 minus 2.00 gives 5.50.
                    _returnChangeAmt = this.ChangeAmt;
                    if (TransferOfChange == ChangeEnum.REALCHANGE)
                    {
                        _returnChangeAmt = this.ChangeAmt - TransforChangeAmt;  //如果转入零钱 则需要按照转入部分计算
                    }
                    // The change line has ChangeFlag 1, a negative amount and the next LineNo, so
                    // it sorts after the tendered payments.
                    SalesPayMaster objSP = new SalesPayMaster();
                    objSP.Id = Utils.GuidToStringID();
                    objSP.ChangeFlag = 1;
                    objSP.SalesId = objSalesHMaster.Id;
                    objSP.SalesNo = objSalesHMaster.SalesNo;
                    objSP.PayCode = this.ChangePayCode;
                    PaymentMaster objPM = null;
                    if (lstPayment != null)
                    {
                        // The pay method is matched on ChangePayCode ignoring case. If none is
                        // found, PayId and PayName stay unset and AllowPoint defaults to 1.
                        objPM = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, this.ChangePayCode, true) == 0);
                        if (objPM != null)
                        {
                            objSP.PayId = objPM.Id;
                            objSP.PayName = objPM.PayName;
                            objSP.AllowBonus = objPM.AllowBonus;
                        }
                    }
                    objSP.POSId = this.POSId;
                    objSP.StoreId = this.StoreId;
                    objSP.StoreCode = this.StoreId;
                    objSP.PayDate = Utils.CurrentDateToString;
                    objSP.PayAmt = -this.ChangeAmt;
                    if (TransferOfChange == ChangeEnum.REALCHANGE)
                    {
                        objSP.PayAmt = -_returnChangeAmt;
                    }
                    objSP.CreatedBy = objSalesHMaster.CreatedBy;
                    objSP.CreatedTime = objSalesHMaster.CreatedTime;
                    objSP.LineNo = lstSalesPay.Count + 1;
                    objSP.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    objSP.Remark = "";
                    objSP.AllowPoint = objPM == null ? 1 : objPM.AllowPoint;
                    lstSalesPay.Add(objSP);
                }
                if (this.TransferOfChange == ChangeEnum.REALCHANGE || TransferOfChange == ChangeEnum.SPECIFYCHAIN) // 存转零钱修改支付用金额
                {
                    // The transferred change is taken off the first change-allowing tender line,
                    // preferring ChangePayCode over the YDJ code. For example, 50.00 with 2.00
                    // transferred becomes 48.00.
                    SalesPayMaster spCashChang = lstSalesPay.Find(p => p.ChangeFlag == 0 && p.IsAllowChange && string.Compare(p.PayCode, this.ChangePayCode, true) == 0);
                    SalesPayMaster spChang = lstSalesPay.Find(p => p.ChangeFlag == 0 && p.IsAllowChange && string.Compare(p.PayCode, SysConfig.YDJPayCode, true) == 0);

                    SalesPayMaster spChg = null;
                    if (spCashChang != null)
                    {
                        spChg = spCashChang;
                    }
                    else if (spChang != null)
                    {
                        spChg = spChang;
                    }
                    if (spChg != null)
                    {
                        string rechargeAmt = "";
                        rechargeAmt = TransforChangeAmt.ToString();
                        spChg.PayAmt = (spChg.PayAmt - TransforChangeAmt);
                        spChg.Remark = "零钱转存" + rechargeAmt + "元;";
                        if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0 && string.Compare(spChg.PayCode, SysConfig.YDJPayCode, true) == 0)
                        {
                            // For a YDJ tender, the first advance order's value is kept equal to
                            // the reduced payment.
                            CommonSales.AdvanceOrder[0].Value = spChg.PayAmt;
                        }

                    }
                }
            }
            else if (this.ChangeAmt < 0)
            {
                // Negative change stops the build with a message before any points or recharge
                // work.
                DrasaRiaMessageBox.ShowMsg(string.Format("找零[{0}]金额不允许小于零.", this.ChangeAmt));
                return false;
            }
            List<PointLedgerMaster> lstPointLedgerMaster = null;
            PointLedgerMaster objPointLedgerMaster = null;
            // Points are computed only for S or W sales by a point-earning customer with points
            // enabled.
            if ((objSalesHMaster.SalesType == "S" || objSalesHMaster.SalesType == "W") && this.SelectedCustomer != null && this.SelectedCustomer.isPoint == 1 && SysConfig.GetInstance().G_CustPointConfig != null && SysConfig.GetInstance().G_CustPointConfig.OpenCustPoint)
            {
                // && binds tighter than ||, so this reads: wholesale with wholesale points
                // allowed, or normal sales.
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.WHOLESALE && SysConfig.GetInstance().G_CustPointConfig.bCustAllowWholesPoint || (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.NORMAL))
                {
                    try
                    {
                        // GetPointLedgers fills the ledger list through ref. An exception is
                        // logged and the sale goes on.
                        objPointLedgerMaster = this.GetPointLedgers(objSalesHMaster, lstTempSalesDetail, ref lstPointLedgerMaster);
                    }
                    catch (Exception ex)
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness(ex.Message);
                        objPointLedgerMaster = null;
                    }
                }
            }
            else
            {
                // When no points are computed, a sale with a customer still records the customer's
                // point total before the sale.
                if (!string.IsNullOrEmpty(objSalesHMaster.CustId))
                {
                    objSalesHMaster.BeforeTTLPoint = this.SelectedCustomer.ttlPoints;
                }
            }

            int QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
            lstTempSalesDetail.ForEach(p =>
            {
                // Every line carries the configured quantity digits.
                p.QtyNumber = QtyNumber;
            });
            List<SalesPayMaster> lstPay = null;

            // 注入支付方式对应的会员卡支付金额
            if (this.SelectedCustomer != null)
            {
                // CustBalance records the customer's usable recharge balance, or 0 without a
                // customer.
                objSalesHMaster.CustBalance = this.SelectedCustomer.ttlUseRecharge;
            }
            else
            {
                objSalesHMaster.CustBalance = 0.00M;
            }
            lstPay = this.lstSalesPay;

            // 保存零钱使用数据
            if (this.TransferOfChange == ChangeEnum.REALCHANGE || TransferOfChange == ChangeEnum.SPECIFYCHAIN)
            {
                if (this.SelectedCustomer != null && this.RechargeModel != null)
                {
                    // Change-transfer info is written only when both a customer and a recharge
                    // model exist.
                    objSalesHMaster.RechargeInfo = string.Format("零钱转存:{0}  会员余额:{1}", TransforChangeAmt, this.SelectedCustomer.ttlUseRecharge);
                }
            }
            this.CurrentSalesCommmon.objSalesH = objSalesHMaster;
            // The same list object is kept in lstTempSalesDetail, so later edits through either
            // name change the saved lines.
            this.CurrentSalesCommmon.lstSalesDetail = lstTempSalesDetail;
            foreach (SalesPayMaster salesPay in lstPay)
            {
                // Payments with code GWK copy the selected customer's ttlscRemainAmt.
                if (salesPay.PayCode == "GWK")
                {
                    salesPay.ttlscRemainAmt = SelectedCustomer.ttlscRemainAmt;
                }
            }
            this.CurrentSalesCommmon.lstSalesPay = lstPay;
            this.CurrentSalesCommmon.pointLedger = lstPointLedgerMaster;
            // The header is checked only after details and payments are attached, and a failure
            // aborts the save.
            if (!CommonSales.VerifyAmt(true, this.CurrentSalesCommmon.objSalesH, null))
            {
                return false;
            }
            // A table extension header is built only when there is a table number and a store
            // table.
            if (this.HpKcParam != null && !string.IsNullOrEmpty(this.HpKcParam.TableNo) && this.HpKcParam.storeTable != null)
            {
                string sysCode = string.Empty;
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    sysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                }
                SalesHExtMaster objSalesHExtMaster = new SalesHExtMaster
                {
                    id = this.CurrentSalesCommmon.objSalesH.Id,
                    storeId = this.CurrentSalesCommmon.objSalesH.StoreId,
                    storeSysCode = sysCode,
                    printNum = 1,
                    printTime = Utils.CurrentDateTimeToString,
                    selfAddrId = "",
                    ttlTeaAmt = DataParse.GetDecimalByDigit(this.HpKcParam.storeTable.teaAmt.GetValueOrDefault() * int.Parse(this.HpKcParam.TablePeople), 2),
                    teaAmt = this.HpKcParam.storeTable.teaAmt.GetValueOrDefault(),
                    personNum = int.Parse(this.HpKcParam.TablePeople),
                    tableId = this.HpKcParam.storeTable.id,
                    tableCode = this.HpKcParam.storeTable.tableCode,
                    tableName = this.HpKcParam.storeTable.tableName,
                    areaId = this.HpKcParam.storeTable.areaId,
                    areaCode = this.HpKcParam.AreaCode,
                    areaName= this.HpKcParam.AreaName,
                    boxFee = this.HpKcParam.BoxFee,  //带入单头上
                    serviceFee=this.HpKcParam.ServiceFee,
                };

                this.CurrentSalesCommmon.ObjSalesHext = objSalesHExtMaster;
            }
            // BaseGroupCost "1" turns on group sales cost.
            this.CurrentSalesCommmon.GroupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1" ? true : false;
            // 成本取0问题,由于是限时特价的商品.但是门店没有限时成本变价的功能权限
            // 如果成本价格小于零售价格时。且限时特价商品取出来的成本价格又是零时
            this.CurrentSalesCommmon.lstSalesDetail.ForEach(p =>
            {
                if (p.SalesPrice > p.RetailPrice && p.ElecBarItem && p.OrgSalesAmt != 0 && p.SingleDiscPrice == 0 && p.SalesQty == p.ElecBarQty)
                {
                    // A barcoded line measured by Z or S, priced above retail with quantity equal
                    // to the barcode quantity, is set back to its retail price.
                    if (p.MeasureFlag.Equals("Z") || p.MeasureFlag.Equals("S"))  // 有重量商品的处理
                    {
                        p.SalesPrice = p.RetailPrice;
                    }
                }
                if (SysConfig.GetInstance().G_BaseParamConfig.IsNoCodeProfit)
                {
                    // This return leaves only the lambda, so the cost step is skipped for this
                    // line and the loop continues with the next.
                    return;
                }
                if (p.ItemCode.Equals("999999999"))
                {
                    // Lines with item code 999999999 take their sales price as cost.
                    p.CostPrice = p.SalesPrice;
                }
            });
            if (this.SelectedCustomer != null && BaseForm.SalesMode == false)
            {
                SalesPayMaster adPay = this.lstSalesPay.Find(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0);
                if (adPay != null)
                {
                    // Return amounts are negative, so the absolute value of the AD payment is
                    // recharged. A failed recharge aborts the save.
                    if (!this.ExecuteADRecharge(Math.Abs(adPay.PayAmt), this.CurrentSalesCommmon.objSalesH))
                    {
                        return false;
                    }
                }
            }
            if (_returnChangeAmt > 0)
            {
                // When change was given, the RB change line is folded into the RB tender line. The
                // tender and the header PayAmt drop by the change, the remark records both
                // amounts, and the change line is removed.
                SalesPayMaster cash = this.CurrentSalesCommmon.lstSalesPay.Find(p => p.PayCode.Equals("RB") && p.ChangeFlag == 1);//找零的现金
                if (cash != null)
                {
                    SalesPayMaster cashbal = this.CurrentSalesCommmon.lstSalesPay.Find(p => p.PayCode.Equals("RB") && p.ChangeFlag == 0);
                    if (cashbal != null)
                    {
                        string info = string.Format("现金支付{0}，找零{1}", cashbal.PayAmt, cash.PayAmt);
                        if (TransforChangeAmt > 0)
                        {
                            // With a transfer, the remark shows the tender before the transfer was
                            // deducted. For example, 48 + 2 shows as 50.
                            info = string.Format("现金支付{0},零钱转存{1},找零{2}", cashbal.PayAmt + TransforChangeAmt, TransforChangeAmt, cash.PayAmt);
                        }
                        cashbal.Remark = info;
                        DrasaRia.TLog.Log.SaveLogByBusiness(info);

                        cashbal.PayAmt -= Math.Abs(cash.PayAmt);
                        objSalesHMaster.PayAmt -= Math.Abs(cash.PayAmt);

                        this.CurrentSalesCommmon.lstSalesPay.Remove(cash);  
                    }
                }
            }
            this.CurrentSalesCommmon.TradeType = SysConfig.GetInstance().TradeType; // POS 端锁定以当前配置的行业类别为准 杜绝数据库存在多个行业类别时使用的是非当前配置的行业类别 
            if (SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom)
            {
                #region 把价格自定义功能提到最前面时的特殊数据处理
                decimal TTLSingleTTLDiscAmt = this.CurrentSalesCommmon.objSalesH.SingleTTLDiscAmt;
                decimal TTLFullOrderTTLDiscAmt = this.CurrentSalesCommmon.objSalesH.FullOrderTTLDiscAmt;
                decimal TTLRoundAmt = this.CurrentSalesCommmon.objSalesH.RoundAmt;
                decimal TTLRetailAmt = this.CurrentSalesCommmon.objSalesH.RetailAmt;
                decimal TTLSalesAmt = this.CurrentSalesCommmon.objSalesH.SalesAmt;
                // The header gap is retail − sales − single discount − full-order discount −
                // rounding. For example, 100 − 85 − 5 − 6 − 0 leaves 4, which is added to the
                // single discount. A gap of zero or less leaves the header unchanged.
                decimal TTLCacheDisAmt = TTLRetailAmt - TTLSalesAmt - TTLSingleTTLDiscAmt - TTLFullOrderTTLDiscAmt - TTLRoundAmt;
                if (TTLCacheDisAmt > 0)
                {
                    this.CurrentSalesCommmon.objSalesH.SingleTTLDiscAmt += TTLCacheDisAmt;
                }
                // 明细调整
                lstTempSalesDetail.ForEach(p =>
                {
                    // Each line gets its original retail price back where one exists, and the
                    // difference is absorbed into its single-item discount the same way, so the
                    // line balances again.
                    p.RetailPrice = p.PrimalRetailPrice == 0 ? p.RetailPrice : p.PrimalRetailPrice;
                    // A line's gap is added whatever its sign. For example, primal 12 × 2 = 24,
                    // less sales 20, single 1 and full-order 1, adds 2, giving a single discount
                    // of 3.
                    p.SingleTTLDiscAmt += p.RetailPrice * p.SalesQty - p.SalesAmt - p.SingleTTLDiscAmt - p.FullOrderTTLDiscAmt - p.RoundAmt;
                });
                #endregion
            }
            this.CurrentSalesCommmon.IsBaseBounsNegGp = SysConfig.GetInstance().G_BaseParamConfig.IsBaseBounsNegGp;
            #region 生成门店对外券单头
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.GetInstance().pCouponHList != null && SysConfig.GetInstance().pCouponHList.Count > 0)
            {
                // Coupon headers are pushed only for stores with a system code and a non-empty
                // coupon list.
                CurrentSalesCommmon.IsPushCoupons = true;
                CurrentSalesCommmon.pCouponHList = SysConfig.GetInstance().pCouponHList;
            }
            #endregion
            // Reaching here means every check passed and CurrentSalesCommmon holds the complete
            // sale.
            return true;
        }
    }
}
