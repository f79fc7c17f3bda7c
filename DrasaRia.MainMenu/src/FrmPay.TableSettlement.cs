/*
 * Turns a table order into a saved sale and reports the outcome in a ResultModel whose Data.msg
 * holds any message. In practice mode it only flags the shared sale as practice, logs, prints and
 * returns. Otherwise it checks the paid amount and builds a sales header from form fields, the
 * selected customer and the pre-sale header. It takes detail lines from ShareALLDisAmt, overlays
 * prices and discounts from the matching pre-sale lines, stamps the payment rows, adds or merges a
 * change row, works out points and passes CurrentSalesCommmon to SaveSalesNo. After a successful
 * save it marks the pre-sale settled, resets the table record and uploads table data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DrasaRia.API;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {
        /// <summary>
        /// 消息盒子餐饮结算
        /// </summary>
        /// <param name="tableSalesPay"></param>
        /// <param name="tableSalesH"></param>
        public ResultModel<TableReturnData> XxMainLocalSalesPay(TableSalesPay tableSalesPay, TableSalesHMaster tableSalesH)
        {
            // result.IsSuccess is set only after SaveSalesNo succeeds. Every other return,
            // practice mode included, leaves it at its default, with result.Data.msg holding a
            // message or, for some validation exits, nothing.
            ResultModel<TableReturnData> result = new ResultModel<TableReturnData>();
            result.Data = new TableReturnData();
            try
            {
                //点菜明细;
                List<TableSalesDetailMaster> sslist = tableSalesH.posPreSalesdetailList;
                // Practice mode writes nothing to the sales tables in this method. It flags the
                // shared sale object, logs, prints and returns.
                if (this.POSPractice)//练习销售
                {
                    SetSalesData();
                    CurrentSalesCommmon.isPOSPractice = true;
                    if (SalesMode)
                    {
                        Log.SaveLogByBusiness(StaffName + "练习销售单成功！");
                        result.Data.msg = "练习模式销售成功";
                    }
                    else
                    {
                        Log.SaveLogByBusiness(StaffName + "练习退款单成功！");
                        result.Data.msg = "练习模式退款成功";
                        // Practice refunds are marked with sales type "R" before printing, so the
                        // printed slip is laid out as a refund.
                        CurrentSalesCommmon.objSalesH.SalesType = "R";
                    }
                    CommonBasePrint.PrintSalesByModel(CurrentSalesCommmon, SalesStatus, AllowPrint, SelectedCustomer);
                    return result;
                }
                else
                {
                    CurrentSalesCommmon.isPOSPractice = false;

                    //如果是销售金额小于应收金额，则会导致无法出货，不允许销售完成
                    decimal NALYAmt = 0.00m;
                    // The paid-amount check applies only to sales; refunds skip it. Example: paid
                    // 80.00 against 100.00 due returns the message "已支付金额[80.00]小于应收金额[100.00]."
                    // and saves nothing.
                    if (SalesMode)
                    {
                        if (Math.Abs(AlreadyPayAmt) < TTLFactPayAmt)
                        {
                            result.Data.msg = string.Format("已支付金额[{0}]小于应收金额[{1}].", Math.Abs(AlreadyPayAmt).ToString("N2"), TTLFactPayAmt.ToString("N2"));
                            return result;
                        }
                    }
                    // When change is owed, the change handling is switched to cash and any
                    // recharge model is dropped before the change rows are built further down.
                    if (ChangeAmt > 0)
                    {
                        TransferOfChange = ChangeEnum.CashPayment;
                        RechargeModel = null;
                    }
                    ItemManage.Entity.SalesHMaster objSalesHMaster = new ItemManage.Entity.SalesHMaster();
                    objSalesHMaster.StoreCode = StoreId;
                    objSalesHMaster.StoreId = StoreId;
                    objSalesHMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    // The change amount is kept in MainXxChangeAmt as well as on the header.
                    MainXxChangeAmt = GetChangeAmt();
                    objSalesHMaster.ChangeAmt = MainXxChangeAmt;
                    objSalesHMaster.CreatedBy = StaffId;
                    objSalesHMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    string tmpremark = txtRemark.Text.Trim();
                    if (!string.IsNullOrEmpty(tmpremark))
                    {
                        // Drops everything from the last ';' onward. For example "a;b;" becomes
                        // "a;b". A remark whose only ';' is the first character (index 0) is kept
                        // unchanged.
                        if (tmpremark.Contains(";"))
                        {
                            var index = tmpremark.LastIndexOf(';');
                            if (index > 0)
                            {
                                tmpremark = tmpremark.Substring(0, index);
                            }
                        }
                    }
                    // Remarks over 200 characters are cut to their first 198.
                    if (!string.IsNullOrEmpty(tmpremark) && tmpremark.Length > 200)
                    {
                        tmpremark = tmpremark.Substring(0, 198);
                    }
                    objSalesHMaster.Remark = tmpremark;
                    objSalesHMaster.HandoverId = SysConfig.GetInstance().HandoverHId;

                    string txtMealnosss = txtMealNo.Text.Trim();
                    if (!string.IsNullOrEmpty(txtMealnosss))
                    {
                        objSalesHMaster.mealNo = txtMealnosss;
                    }
                    if (SelectedCustomer != null)
                    {
                        objSalesHMaster.BirthDay = SelectedCustomer.birthDay;
                        objSalesHMaster.CustGradeId = SelectedCustomer.gradeId;
                        if (!string.IsNullOrEmpty(SelectedCustomer.WxCustCode))
                        {
                            objSalesHMaster.CustGradeCode = string.Format("wx:{0}", SelectedCustomer.WxCustCode);
                        }
                        objSalesHMaster.CustGradeName = SelectedCustomer.gradeName;
                        objSalesHMaster.CustName = SelectedCustomer.custName;
                        objSalesHMaster.CustPhone = SelectedCustomer.custMobile;
                        objSalesHMaster.CustId = SelectedCustomer.id;
                        objSalesHMaster.CustCode = SelectedCustomer.custCode;
                        objSalesHMaster.CustAddr = SelectedCustomer.addr;
                        objSalesHMaster.superCustId = SelectedCustomer.superCustId;
                        objSalesHMaster.superCustCardNo = SelectedCustomer.superCustCardNo;

                    }

                    objSalesHMaster.POSId = POSId;
                    objSalesHMaster.SalesDate = Utils.CurrentDateToString;
                    // Total quantity is rounded to QtyNumber decimals by formatting and reparsing.
                    // Example: with QtyNumber 2, a sum of 3.456 becomes "3.46" and then 3.46.
                    var ttlAmt = lstSalesDetail.Sum(p => p.SalesQty);
                    decimal qty = decimal.Parse(ttlAmt.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                    objSalesHMaster.SalesQty = decimal.Round(qty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    objSalesHMaster.DiscountAmt = 0.00m;
                    //整单优惠金额 * 比例
                    objSalesHMaster.SingleTTLDiscAmt = SingleDiscountAmt;

                    // Whole-order discount is the total discount minus the single-item part.
                    // Example: ALLDiscountValue 30 and SingleDiscountAmt 10 give 20.
                    objSalesHMaster.FullOrderTTLDiscAmt = ALLDiscountValue - SingleDiscountAmt;

                    objSalesHMaster.FullMarkdownAmt = FullMarkdownAmt;
                    objSalesHMaster.TTLDiscAmt = TTLDiscAmt;
                    //是否乱码
                    var issOrder = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";
                    // With table suspension on and a table sales number present, the table number
                    // is used as the sales number. Otherwise the pre-sale's sales type is prefixed
                    // to the next number from GetMaxSalesNo for this POS.
                    if (SysConfig.GetInstance().IsTableSuspend && !string.IsNullOrEmpty(objSalesHMaster.tableSalesNo))
                    {
                        objSalesHMaster.SalesNo = tableSalesH.tableNo;
                    }
                    else
                    {
                        objSalesHMaster.SalesNo = tableSalesH.salesType + SalesHBLL.GetInstance().GetMaxSalesNo(POSId, issOrder);
                    }
                    string serialNum = string.Empty;
                    // The serial number is the table serial when table suspension applies.
                    // Otherwise it is the yyMMdd date, then the POS id, then the last four
                    // characters of the sales number. Example: POS "01" and sales number
                    // "S00012345" give the date digits + "01" + "2345". Sales numbers shorter than
                    // 8 characters leave it empty.
                    if (SysConfig.GetInstance().IsTableSuspend && !string.IsNullOrEmpty(objSalesHMaster.tableSerialNum))
                    {
                        serialNum = objSalesHMaster.tableSerialNum;
                    }
                    else if (objSalesHMaster.SalesNo.Length >= 8)
                    {
                        serialNum = DateTime.Now.ToString("yyMMdd") + objSalesHMaster.POSId + objSalesHMaster.SalesNo.Substring(objSalesHMaster.SalesNo.Length - 4, 4);
                    }
                    // The header reuses the pre-sale id, so details and payments saved below point
                    // at the same id as the table order. ReturnSalesId and _returnSalesNo expose
                    // the id and serial number to the caller.
                    objSalesHMaster.Id = tableSalesH.id;
                    objSalesHMaster.SalesmanId1 = tableSalesH.salesmanId1;
                    objSalesHMaster.SalesmanCode1 = tableSalesH.salesmanCode1;
                    objSalesHMaster.SalesmanName1 = tableSalesH.salesmanName1;
                    objSalesHMaster.SalesDeductRate = tableSalesH.salesDeductRate ?? 0;
                    objSalesHMaster.SerialNum = serialNum;
                    this._returnSalesNo = serialNum;
                    ReturnSalesId = objSalesHMaster.Id;
                    objSalesHMaster.SalesTime = Utils.CurrentDateTimeToString;
                    objSalesHMaster.CashierId = StaffId;
                    objSalesHMaster.CashierName = StaffName;
                    objSalesHMaster.CashierCode = StaffCode;
                    objSalesHMaster.POSType = "M";
                    // The table DTO receives the sales and serial numbers before any validation,
                    // so they are already set even when a later check returns early.
                    TableParam.apiStoreTable.preSaleshDto.salesNo = objSalesHMaster.SalesNo;
                    TableParam.apiStoreTable.preSaleshDto.serialNum = objSalesHMaster.SerialNum;
                    //先校验是否可以销售
                    //校验是否能销售
                    List<ItemManage.Entity.SalesDetailMaster> detailList = ShareALLDisAmt(objSalesHMaster);
                    if (detailList == null || detailList.Count == 0)
                    {
                        return result;
                    }
                    //再次检验总金额和子单金额是否不一致
                    if (!CommonSales.VerifyAmt(true, objSalesHMaster, null))
                    {
                        return result;
                    }

                    // If the pre-sale had no salesman and the config treats the cashier as
                    // salesman, the cashier fills that role and their deduct rate is read from the
                    // staff record.
                    if (string.IsNullOrEmpty(objSalesHMaster.SalesmanId1))
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                        {
                            objSalesHMaster.SalesmanId1 = objSalesHMaster.CashierId;
                            objSalesHMaster.SalesmanCode1 = objSalesHMaster.CashierCode;
                            objSalesHMaster.SalesmanName1 = objSalesHMaster.CashierName;
                            StaffMaster staff = StaffBLL.GetInstance().GetModel(objSalesHMaster.SalesmanId1);
                            objSalesHMaster.SalesDeductRate = staff.SalesDeductRate;
                        }
                    }

                    foreach (var p in detailList)
                    {
                        // A matching pre-sale line is optional. With no match, the shop price
                        // fields keep the values from ShareALLDisAmt, and the discount fields are
                        // zeroed further down.
                        TableSalesDetailMaster ts = sslist.Find(k => k.id == p.id);
                        if (ts != null)
                        {
                            p.ShopSalesPrice = DataParse.GetDecimal(ts.shopSalesPrice);
                            p.SingleDiscPrice = DataParse.GetDecimal(ts.singleDiscPrice);
                            p.SingleDiscAmt = DataParse.GetDecimal(ts.singleDiscAmt);
                            p.cateCode = ts.categoryCode;
                            p.CategoryCode = ts.categoryCode;
                        }
                        p.SalesPrice = p.SellingPrice;
                        p.StoreId = objSalesHMaster.StoreId;
                        p.StoreCode = objSalesHMaster.StoreCode;
                        p.CreatedBy = objSalesHMaster.CreatedBy;
                        p.CreatedTime = objSalesHMaster.CreatedTime;
                        p.SalesDate = objSalesHMaster.SalesDate;
                        p.SalesNo = objSalesHMaster.SalesNo;
                        p.SalesId = objSalesHMaster.Id;

                        // These per-line totals are computed before the discount fields are reset
                        // below, so they use the ShareALLDisAmt values with the pre-sale
                        // overrides. Free goods carry no single discount, and their full retail
                        // value counts as whole-order discount. Example: DiscountByOne 0.5 and qty
                        // 3 contribute 1.50, plus DiscountAmount, rounded SingleDiscAmt and
                        // VIPDiscAmt times qty.
                        p.SingleTTLDiscAmt = p.FreeGoods ? 0.00M : Math.Round(p.DiscountByOne * p.SalesQty, 2) + p.DiscountAmount + Math.Round(p.SingleDiscAmt, 2) + Math.Round(p.VIPDiscAmt * p.SalesQty, 2);
                        p.FullOrderTTLDiscAmt = p.FreeGoods ? Math.Round(p.RetailPrice * p.SalesQty, 2) : p.DzDiscountAmt + p.GroupDiscountAmt + p.TdDiscountAmt + p.HgDiscountAmt + p.FullMarkdownAmt + p.TTLDiscAmt;

                        // Each line must pass the amount check and the subtotal check. The first
                        // failure stops the settlement, and only a failed subtotal check leaves a
                        // message.
                        if (!CommonSales.VerifyAmt(false, null, p))
                        {
                            return result;
                        }
                        if (!CommonSales.VerifySubtotal(p))
                        {
                            string msg = string.Format("当前商品[{0}]因售价为零,不允许销售！可能存在非正常修改商品价格,或者员工权限等原因，请检查！",
                                   p.ItemName);
                            Log.SaveLogByBusiness(msg);
                            result.Data.msg = msg;
                            return result;
                        }
                        tmpremark = string.Empty;
                        // Appends an audit note naming the cashier code and the single-item or
                        // whole-order price-change discount to Define4, only when that amount is
                        // positive.
                        p.Define4 += (p.SingleDiscAmt > 0) ? string.Format("收银员{0},单品优惠金额:{1}", StaffCode, p.SingleDiscAmt) : "";
                        p.Define4 += (p.TTLDiscAmt > 0) ? string.Format(" 收银员{0},整单改价优惠金额:{1}", StaffCode, p.TTLDiscAmt) : "";
                        // The line note gets the same trailing ';' trim as the header remark, then
                        // is capped at 49 characters when longer than 50. Example: "辣;少盐;" becomes
                        // "辣;少盐".
                        tmpremark = p.Define3;
                        if (!string.IsNullOrEmpty(tmpremark))
                        {
                            if (tmpremark.Contains(";"))
                            {
                                var index = tmpremark.LastIndexOf(';');
                                if (index > 0)
                                {
                                    p.Define3 = tmpremark.Substring(0, index);
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(p.Define3) && p.Define3.Length > 50)
                        {
                            p.Define3 = p.Define3.Substring(0, 49);
                        }
                        // With no salesperson on the line, the header salesman is used, or the
                        // cashier when the header has none. This happens only when the
                        // cashier-as-salesman option is on.
                        if (string.IsNullOrEmpty(p.SalespersonId))
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman)
                            {
                                p.SalespersonId = string.IsNullOrEmpty(objSalesHMaster.SalesmanId1) ? objSalesHMaster.CashierId : objSalesHMaster.SalesmanId1; ;
                                p.SalespersonCode = string.IsNullOrEmpty(objSalesHMaster.SalesmanCode1) ? objSalesHMaster.CashierCode : objSalesHMaster.SalesmanCode1;
                                p.SalespersonName = string.IsNullOrEmpty(objSalesHMaster.SalesmanName1) ? objSalesHMaster.CashierName : objSalesHMaster.SalesmanName1;
                                p.SalesDeductRate = objSalesHMaster.SalesDeductRate;
                            }

                        }
                        else
                        {
                            // A line that already has a salesperson but a zero deduct rate takes
                            // the rate from that staff record, if one is found.
                            if (p.SalesDeductRate == 0)
                            {
                                var staff = StaffBLL.GetInstance().GetModel(p.SalespersonId);
                                if (staff != null)
                                {
                                    p.SalesDeductRate = staff.SalesDeductRate;
                                }
                            }

                        }
                        // The discount fields are reset from the matched pre-sale line, or to zero
                        // without one. The Dz, Group, Td and Hg amounts are cleared, but their
                        // earlier sum stays inside FullOrderTTLDiscAmt.
                        p.SingleDiscPrice = ts != null ? DataParse.GetDecimal(ts.singleDiscPrice) : 0.00m;
                        p.SingleDiscAmt = ts != null ? DataParse.GetDecimal(ts.singleDiscAmt) : 0.00m;
                        p.DiscountAmt = ts != null ? DataParse.GetDecimal(ts.discountAmt) : 0.00m;
                        p.DiscountAmount = ts != null ? DataParse.GetDecimal(ts.discountAmount) : 0.00m;

                        p.VIPDiscAmt = ts != null ? DataParse.GetDecimal(ts.vIPDiscAmt) : 0.00m;

                        p.DzDiscountAmt = 0.00m;
                        p.GroupDiscountAmt = 0.00m;
                        p.TdDiscountAmt = 0.00m;
                        p.HgDiscountAmt = 0.00m;
                        p.TTLDiscAmt = ts != null ? DataParse.GetDecimal(ts.tTLDiscAmt) : 0.00m;
                        // Line amount is the selling price times quantity. Shop price and shop
                        // amount are aligned to it.
                        p.SalesAmt = p.SalesPrice * p.SalesQty;
                        p.ShopPrice = p.SalesPrice;
                        p.ShopAmt = p.SalesAmt;
                        p.ShopSalesPrice = p.SalesPrice;
                        // In divided sales the salesperson picker's placeholder text "选择>" is not
                        // stored as a name.
                        if (cashType == CashType.DivideSales)
                        {
                            if (p.SalespersonName == "选择>")
                            {
                                p.SalespersonName = string.Empty;
                            }
                        }
                    }



                    // The header sales amount is the sum over lines of SalesAmt plus AdditionAmt
                    // plus DicItemAmt.
                    var detailSalesAmt = detailList.Sum(p => p.SalesAmt + p.AdditionAmt + p.DicItemAmt);
                    objSalesHMaster.SalesType = tableSalesH.salesType;
                    objSalesHMaster.SalesAmt = detailSalesAmt;
                    objSalesHMaster.PayAmt = GetPayAmt();
                    //二次检验,针对非常大的单,超过2位以后可能存储double的时候大于90的情况
                    if (objSalesHMaster.SalesAmt != detailSalesAmt)
                    {
                        Log.SaveLogByBusiness("销售主单金额和销售明细金额不相等,不允许销售!估计是第三方插件或者人为篡改数据,导致销售金额异常,请尽快检查!");
                        result.Data.msg = "第三方插件或者人为篡改数据,导致销售金额异常,请检查后再试!!";
                        return result;
                    }
                    List<PointLedgerMaster> lstPoints = null;
                    ItemManage.Entity.PointLedgerMaster mainPoint = null;
                    // Points are computed only for sales types "S" and "W" with a customer marked
                    // for points. Customer points must be enabled, and the sale must be retail or
                    // a wholesale where wholesale points are allowed. An exception while computing
                    // points is logged and clears mainPoint, and the sale continues.
                    if (objSalesHMaster.SalesType == "S" || objSalesHMaster.SalesType == "W")
                    {
                        if (SelectedCustomer != null)//选择了会员
                        {
                            if (SelectedCustomer.isPoint == 1 && SysConfig.GetInstance().G_CustPointConfig != null && SysConfig.GetInstance().G_CustPointConfig.OpenCustPoint && ((SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesales && SysConfig.GetInstance().G_CustPointConfig.bCustAllowWholesPoint) || SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Retailsales))//可计算积分
                            {
                                try
                                {
                                    mainPoint = GetPointLedgers(objSalesHMaster, detailList, ref lstPoints);
                                }
                                catch (Exception ex)
                                {
                                    TLog.Log.SaveLogByBusiness(ex.Message);
                                    mainPoint = null;
                                }
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(objSalesHMaster.CustId))
                    {
                        // CustId is filled only from SelectedCustomer, so a non-empty CustId means
                        // a customer object is available for the opening point balance.
                        objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                    }
                    var QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
                    // Each line carries the configured quantity precision on to SaveSalesNo.
                    detailList.ForEach(p =>
                    {
                        p.QtyNumber = QtyNumber;
                    });

                    bool insertStock = true;
                    // When the store has a ParentId, insertStock is false, and this is passed to
                    // SaveSalesNo.
                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                    {
                        insertStock = false;
                    }

                    // Each payment row is tied to this header's id, number, store and cashier. In
                    // refund mode the amounts are negated, so a 50.00 payment is stored as -50.00.
                    // A null list is replaced by an empty one so the change logic can count and
                    // add rows.
                    if (lstSalesPay != null)
                    {
                        lstSalesPay.ForEach(p =>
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
                            if (!SalesMode)
                            {
                                p.PayAmt = -p.PayAmt;
                            }
                        });
                    }
                    else
                    {
                        lstSalesPay = new List<ItemManage.Entity.SalesPayMaster>();
                    }

                    //处理选择的找零处理方式，只有当选择了转存或者多现金支付，才会产生一条找零科目
                    if (ChangeAmt > 0)
                    {
                        // A change row has ChangeFlag 1, a negative amount and the ChangePayCode
                        // payment. Example: change 15 paid as cash gives -15. With WantIgnore and
                        // 5 transferred, _returnChangeAmt is 10 and the row is -10.
                        if (TransferOfChange == ChangeEnum.CashPayment || TransferOfChange == ChangeEnum.WantIgnore)
                        {
                            _returnChangeAmt = ChangeAmt;
                            if (TransferOfChange == ChangeEnum.WantIgnore)
                            {
                                _returnChangeAmt = ChangeAmt - TransforChangeAmt;
                            }
                            ItemManage.Entity.SalesPayMaster pay = new SalesPayMaster();
                            pay.Id = Utils.GuidToStringID();
                            pay.ChangeFlag = 1;
                            pay.SalesId = objSalesHMaster.Id;
                            pay.SalesNo = objSalesHMaster.SalesNo;
                            pay.PayCode = ChangePayCode;
                            PaymentMaster paym = null;
                            if (lstPayment != null)
                            {
                                paym = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, ChangePayCode, true) == 0);
                                if (paym != null)
                                {
                                    pay.PayId = paym.Id;
                                    pay.PayName = paym.PayName;
                                    pay.AllowBonus = paym.AllowBonus;
                                }
                            }

                            pay.POSId = POSId;
                            pay.StoreId = StoreId;
                            pay.StoreCode = StoreId;
                            pay.PayDate = Utils.CurrentDateToString;
                            pay.PayAmt = -ChangeAmt;
                            if (TransferOfChange == ChangeEnum.WantIgnore)
                            {
                                pay.PayAmt = -_returnChangeAmt;
                            }
                            pay.CreatedBy = objSalesHMaster.CreatedBy;
                            pay.CreatedTime = objSalesHMaster.CreatedTime;
                            // The change row is numbered after every existing payment row.
                            pay.LineNo = lstSalesPay.Count + 1;
                            pay.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                            pay.Remark = "";
                            // If the change payment code is not found in lstPayment, the row
                            // allows points by default.
                            pay.AllowPoint = paym == null ? 1 : paym.AllowPoint;
                            lstSalesPay.Add(pay);
                        }
                        // For transferred change, the transferred amount is taken off the first
                        // non-change row that allows change and uses ChangePayCode, or failing
                        // that the YDJPayCode row. Example: a 100 row with 5 transferred becomes
                        // 95 with the remark "零钱转存5元;".
                        if (TransferOfChange == ChangeEnum.WantIgnore || TransferOfChange == ChangeEnum.WantSave)
                        {
                            ItemManage.Entity.SalesPayMaster DJPay = lstSalesPay.Find(p => p.ChangeFlag == 0 && p.IsAllowChange && string.Compare(p.PayCode, ChangePayCode, true) == 0);

                            ItemManage.Entity.SalesPayMaster YDJPay = lstSalesPay.Find(p => p.ChangeFlag == 0 && p.IsAllowChange && string.Compare(p.PayCode, SysConfig.YDJPayCode, true) == 0);

                            ItemManage.Entity.SalesPayMaster changePay = null;
                            if (DJPay != null)
                            {
                                changePay = DJPay;
                            }
                            else if (YDJPay != null)
                            {
                                changePay = YDJPay;
                            }
                            if (changePay != null)
                            {
                                string tmpReturnAmt = "";
                                tmpReturnAmt = TransforChangeAmt.ToString();
                                changePay.PayAmt = changePay.PayAmt - TransforChangeAmt;
                                changePay.Remark = "零钱转存" + tmpReturnAmt + "元;";

                                // When the reduced row is the YDJ payment and advance orders
                                // exist, the first advance order's value is kept equal to the new
                                // row amount.
                                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0 && string.Compare(changePay.PayCode, SysConfig.YDJPayCode, true) == 0)
                                {
                                    CommonSales.AdvanceOrder[0].Value = changePay.PayAmt;
                                }
                            }
                        }
                    }

                    decimal storedValuePayAmt = 0.00m;
                    string adPayTransId = "";
                    List<CustCardPay> lstcard = null;

                    List<ItemManage.Entity.SalesPayMaster> lstPay = null;
                    decimal countPayAmt = 0.00m;
                    ItemManage.Entity.SalesPayMaster pays = null;
                    if (SelectedCustomer != null)
                    {
                        objSalesHMaster.CustBalance = SelectedCustomer.ttlUseRecharge;
                    }
                    else
                    {
                        objSalesHMaster.CustBalance = 0;
                    }
                    // With card payments, a deep copy of the payment rows is edited so lstSalesPay
                    // stays as it was. The AD row takes the stored-value amount or is dropped when
                    // that amount is not positive. Each card adds a GWK-coded row numbered after
                    // the rows present and carrying the AD row's cashier, sale and handover
                    // fields.
                    if (lstcard != null && lstcard.Count > 0)
                    {
                        lstPay = ObjClone<List<ItemManage.Entity.SalesPayMaster>>.DeepClone(lstSalesPay);
                        var adPay = lstPay.Find(p => p.PayCode.Equals(SysConfig.ADPayCode));
                        if (storedValuePayAmt > 0)
                        {
                            adPay.PayAmt = storedValuePayAmt;
                            adPay.Remark = "储值卡支付" + storedValuePayAmt.ToString("N2") + "元";
                        }
                        else
                        {
                            lstPay.Remove(adPay);
                        }
                        var payment = orgLstPayment.Find(p => p.PayCode.Equals(SysConfig.GWKPayCode));
                        lstcard.ForEach(gwk =>
                        {
                            string tmpRemark = string.Format("购物卡{0}支付", gwk.CardName) + gwk.PayAmt.ToString("N2") + "元";
                            var item = AddSalesPay(adPayTransId, "", tmpRemark, "", gwk.PayAmt, payment);
                            if (lstPay != null && lstPay.Count >= 1)
                            {
                                item.LineNo = lstPay.Count + 1;
                            }
                            else
                            {
                                item.LineNo = 1;
                            }
                            item.CashierCode = adPay.CashierCode;
                            item.CashierId = adPay.CashierId;
                            item.CashierName = adPay.CashierName;
                            item.PayTransId = adPay.PayTransId;
                            item.SalesId = adPay.SalesId;
                            item.SalesNo = adPay.SalesNo;
                            item.HandoverId = adPay.HandoverId;
                            lstPay.Add(item);
                        });
                    }
                    else
                    {
                        // Without card payments, lstPay is the same list as lstSalesPay. Rows
                        // removed or changed through CurrentSalesCommmon.lstSalesPay below
                        // therefore also change the form's lstSalesPay.
                        lstPay = lstSalesPay;
                    }


                    // GWK rows receive the selected customer's remaining card balance, so a GWK
                    // row is expected to come with a selected customer.
                    foreach (var item in lstPay)
                    {
                        if (item.PayCode == "GWK")
                        {
                            item.ttlscRemainAmt = SelectedCustomer.ttlscRemainAmt;
                        }
                    }
                    if (lstPay != null && lstPay.Count > 0)
                    {
                        // The first GWK row's balance is recorded in the header's Define1 as the
                        // total card balance.
                        var gwkList = lstPay.Where(p => p.PayCode == "GWK").ToList();
                        if (gwkList != null && gwkList.Count > 0)
                        {
                            decimal ttlAmtgwkList = DataParse.GetDecimal(gwkList[0].ttlscRemainAmt);
                            if (objSalesHMaster != null)
                            {
                                objSalesHMaster.Define1 = "购物卡总余额" + ttlAmtgwkList + "元";
                            }
                        }
                    }
                    // CurrentSalesCommmon is the object SaveSalesNo persists. From here on,
                    // header, details and payments are changed through it.
                    CurrentSalesCommmon.objSalesH = objSalesHMaster;
                    CurrentSalesCommmon.lstSalesDetail = detailList;
                    CurrentSalesCommmon.lstSalesPay = lstPay;

                    // When pays is set, the point ledger is kept only if mainPoint and ledger rows
                    // exist and bCustPointPayNotPoint is on; otherwise the header point value is
                    // zeroed. When pays is null, the computed ledger, possibly null, is attached
                    // as is.
                    if (pays != null)
                    {
                        if (mainPoint != null && lstPoints != null && lstPoints.Count > 0 && SysConfig.GetInstance().G_CustPointConfig.bCustPointPayNotPoint)
                        {
                            CurrentSalesCommmon.pointLedger = lstPoints;
                        }
                        else
                        {
                            CurrentSalesCommmon.objSalesH.TTLPointValue = 0;
                        }
                    }
                    else
                    {
                        CurrentSalesCommmon.pointLedger = lstPoints;
                    }

                    if (CurrentSalesCommmon.pointLedger != null && CurrentSalesCommmon.pointLedger.Count > 0)
                    {
                        CurrentSalesCommmon.pointLedger[0].beforePointValue = NALYAmt;
                    }
                    CurrentSalesCommmon.GroupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1";
                    CurrentSalesCommmon.lstSalesDetail.ForEach(p =>
                    {
                        p.SalesType = objSalesHMaster.SalesType;
                        // Electronic-scale barcode lines priced above retail, with a nonzero
                        // original amount, no single discount and the full barcode quantity, fall
                        // back to retail price when the measure flag is "Z" or "S".
                        if (p.SalesPrice > p.RetailPrice &&
                            p.ElecBarItem && p.OrgSalesAmt != 0 && p.SingleDiscPrice == 0 && p.SalesQty == p.ElecBarQty)
                        {
                            if (p.MeasureFlag.Equals("Z") || p.MeasureFlag.Equals("S"))
                            {
                                p.SalesPrice = p.RetailPrice;
                            }
                        }
                        // For item code "999999999", cost equals the sales price unless
                        // IsNoCodeProfit is on. When it is on, cost is the price less the
                        // configured rate percent, applied only for rates 1 to 100. Example: price
                        // 20 and rate 25 give cost 15.
                        if (p.ItemCode.Equals("999999999"))
                        {
                            if (!SysConfig.GetInstance().G_BaseParamConfig.IsNoCodeProfit)
                            {
                                p.CostPrice = p.SalesPrice;
                            }
                            else
                            {
                                var gg = SysConfig.GetInstance().G_BaseParamConfig.BaseNoCodeProfitRate;
                                if (gg >= 1 && gg <= 100)
                                {
                                    p.CostPrice = DataParse.GetDecimal(p.SalesPrice * (100 - gg) / 100);
                                }
                            }
                        }
                    });

                    // When cash change was returned, the "RB" change row is folded into the "RB"
                    // cash row and removed. The cash row and the header PayAmt both drop by the
                    // change. Example: cash 100 with change -15 leaves cash 85, and the remark
                    // reads "现金支付100，找零-15".
                    if (_returnChangeAmt > 0)
                    {
                        var tmpsp = CurrentSalesCommmon.lstSalesPay.Find(p => p.PayCode.Equals("RB") && p.ChangeFlag == 1);
                        if (tmpsp != null)
                        {
                            var tmps = CurrentSalesCommmon.lstSalesPay.Find(p => p.PayCode.Equals("RB") && p.ChangeFlag == 0);
                            if (tmps != null)
                            {

                                string remark = string.Format("现金支付{0}，找零{1}", tmps.PayAmt, tmpsp.PayAmt);
                                // If the transfer step reduced this cash row, adding
                                // TransforChangeAmt back makes the remark show the amount
                                // tendered. Example: 100 tendered with 5 transferred and -10
                                // change gives "现金支付100,零钱转存5,找零-10".
                                if (TransforChangeAmt > 0)
                                {
                                    remark = string.Format("现金支付{0},零钱转存{1},找零{2}", tmps.PayAmt + TransforChangeAmt, TransforChangeAmt, tmpsp.PayAmt);
                                }
                                tmps.Remark = remark;
                                Log.SaveLogByBusiness(remark);
                                tmps.PayAmt -= Math.Abs(tmpsp.PayAmt);
                                objSalesHMaster.PayAmt -= Math.Abs(tmpsp.PayAmt);
                                CurrentSalesCommmon.lstSalesPay.Remove(tmpsp);
                            }
                        }
                    }

                    CurrentSalesCommmon.TradeType = SysConfig.GetInstance().TradeType;

                    #region 是否启用后台改价分摊金额到微波炉项目不需要统计进去
                    // With custom pricing, any positive header gap of retail minus sales, single
                    // discount, whole-order discount and rounding is added to the single-item
                    // discount. Example: 120 - 100 - 5 - 10 - 0 = 5, so single discount goes from
                    // 5 to 10.
                    if (SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom)
                    {
                        decimal tmpsingle = CurrentSalesCommmon.objSalesH.SingleTTLDiscAmt;
                        decimal fullorder = CurrentSalesCommmon.objSalesH.FullOrderTTLDiscAmt;
                        decimal round = CurrentSalesCommmon.objSalesH.RoundAmt;
                        decimal Retail = CurrentSalesCommmon.objSalesH.RetailAmt;
                        decimal salesAmt = CurrentSalesCommmon.objSalesH.SalesAmt;
                        decimal ampost = Retail - salesAmt - tmpsingle - fullorder - round;
                        if (ampost > 0)
                        {
                            //折让都加在表头上的单品优惠金额里面
                            CurrentSalesCommmon.objSalesH.SingleTTLDiscAmt = CurrentSalesCommmon.objSalesH.SingleTTLDiscAmt + ampost;
                        }
                        // Each line first restores PrimalRetailPrice when it is nonzero. The
                        // line's single-item discount then absorbs the remaining gap, and unlike
                        // the header this can be negative. Example: retail 12 × 2 - 20 - 1 - 1 - 0
                        // adds 2, giving 3.
                        detailList.ForEach(p =>
                        {
                            p.RetailPrice = p.PrimalRetailPrice == 0 ? p.RetailPrice : p.PrimalRetailPrice;
                            p.SingleTTLDiscAmt += p.RetailPrice * p.SalesQty - p.SalesAmt - p.SingleTTLDiscAmt - p.FullOrderTTLDiscAmt - p.RoundAmt;
                        });
                    }
                    #endregion

                    CurrentSalesCommmon.IsBaseBounsNegGp = SysConfig.GetInstance().G_BaseParamConfig.IsBaseBounsNegGp;
                    // Coupon pushing is turned on only when the store has a system code and the
                    // coupon list has entries.
                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.GetInstance().pCouponHList != null && SysConfig.GetInstance().pCouponHList.Count > 0)
                    {
                        CurrentSalesCommmon.IsPushCoupons = true;
                        CurrentSalesCommmon.pCouponHList = SysConfig.GetInstance().pCouponHList;
                    }
                    CurrentSalesCommmon.lstPayment = orgLstPayment;


                    // A time-limited card applies when the customer has a nonzero limitTimesNum
                    // and no "AD" payment is present. The remark then gets the card number and the
                    // count after this visit (ttlTimesNum - 1), and the count is handled after
                    // saving.
                    var adSalesPay = CurrentSalesCommmon.lstSalesPay.Find(p => p.PayCode.Equals("AD"));
                    bool isTime = false;
                    if (SelectedCustomer != null)
                    {
                        if (SelectedCustomer.limitTimesNum != null && SelectedCustomer.limitTimesNum != 0 && adSalesPay == null)
                        {
                            isTime = true;
                            CurrentSalesCommmon.objSalesH.Remark += string.Format(",卡号:{0}剩余次数:{1}", SelectedCustomer.custCode, SelectedCustomer.ttlTimesNum - 1);
                        }
                    }
                    // Saves header, details, payments and points in one call. insertStock is false
                    // for stores with a ParentId, and countPayAmt is passed as 0.00.
                    ResultModel<string> isSuccess = SalesCommonBLL.GetInstance().SaveSalesNo(CurrentSalesCommmon, insertStock, SysConfig.GetInstance().StoreSysCodeIsNull, countPayAmt);

                    if (isSuccess.IsSuccess)
                    {
                        if (isTime)
                        {
                            // The time-count update runs on a background thread after a successful
                            // save. Its outcome does not change the returned result.
                            new Thread(() =>
                            {
                                CustomerBLL.GetInstance().HandleTtlTimes(StoreId, SelectedCustomer.id, SelectedCustomer.custCode, "0");
                            }) { IsBackground = true }.Start();
                        }

                        result.IsSuccess = isSuccess.IsSuccess;
                        string connstr;
                        Utils.GetDefaultSalesConnect(out connstr);
                        //解决原来因为网络断了导致反复刷新页面导致的销售问题
                        if (PreSalesHBLL.GetInstance().UpdateSalesStatus(tableSalesH.id, "1"))//成功后更新状态,余下的可以继续销售指定的小票
                        {
                            //更新桌台的销售单号和浏览单号
                            int hasId = 0;
                            string id = "";
                            string catId = "";
                            // Unless CheckAfterClearTable is "1", a fresh pre-sale record with a
                            // new id and zero totals is inserted for the table. tsh is the same
                            // object as tableSalesH, so the caller's header now carries that new
                            // id and the zeroed totals.
                            if (SysConfig.GetInstance().SysINIData.CheckAfterClearTable != "1")
                            {
                                //收银端重结一般是小票断电或者程序崩溃导致往桌台生成一个结账中的销售记录;
                                // 说明下这桌的数据是数据不是最新的，所以op和ap上需要重新查询数据才行;这是应该把状态改为0,让op或者ap再调取接口
                                TableSalesHMaster tsh = tableSalesH;
                                tsh.id = Utils.GuidToStringID();
                                tsh.retailAmt = 0;
                                tsh.salesAmt = 0;
                                tsh.salesQty = 0;
                                tsh.payAmt = 0;
                                ItemManage.Entity.PreSalesHMaster pmm = PreSalesHBLL.GetInstance().ConvertDataToTabel(tsh);
                                List<DBSQLCommand> preSalesStateLsts = new List<DBSQLCommand>();
                                string preSalesConnstr;
                                Utils.GetDefaultSalesConnect(out preSalesConnstr);
                                preSalesStateLsts.Add(PreSalesHBLL.GetInstance().Add(pmm));
                                if (SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(preSalesStateLsts))
                                {
                                    // hasId, id and catId record the new pre-sale only when its
                                    // insert commits. Otherwise the table is updated with 0 and
                                    // empty ids.
                                    hasId = 1;
                                    id = tsh.id;
                                    catId = tsh.posId;
                                }
                            }
                            List<DBSQLCommand> comlst = new List<DBSQLCommand>();
                            // The table state and the table's linked sales ids are updated
                            // together in one transaction, and the "pos_store_table" data is then
                            // uploaded.
                            DBSQLCommand dbSQLCommand = StoreTabelBLL.GetInstance().UpdateTabelStates(TableParam.TableId, hasId, 0, "", 0, id, catId);
                            comlst.Add(dbSQLCommand);

                            DBSQLCommand tmpSql = TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(TableParam.TableId, hasId, id, 0);
                            comlst.Add(tmpSql);
                            SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comlst);
                            List<string> lst = new List<string>
                                {
                                    "pos_store_table"
                                };
                            DataSwap.GetInstance().UploadCustData(lst);
                        }
                        return result;
                    }
                    else
                    {
                        // A failed save sets IsError, so the form's error state reflects the
                        // failure alongside the "销售失败" message.
                        IsError = true;
                        result.Data.msg = "销售失败";
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the settlement is logged to the online-pay log, sets IsError
                // and returns its message prefixed with "写入销售单失败".
                IsError = true;
                Log.SaveLogOnlinePay("写入销售单失败:" + ex.Message);
                result.Data.msg = "写入销售单失败" + ex.Message;
                return result;
            }
        }
    }
}
