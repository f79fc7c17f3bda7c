/*
 * Runs checkout for the Android-style cashier screen and the work around it. GoCheck_Click
 * validates the cart and lets ShopDBItem add, remove or price packing lines according to
 * BaseDBOnOff and pyfsType. It then hands a cloned copy of the lines to FrmAndroidPay and, after a
 * confirmed payment, finishes the sale and starts ticket and cloud printing on a background
 * thread. ShopDBItem, ClearShopDBItem and ShopAddDBItem share the cart list of
 * ucAndroidSalesRowList1 and the fields curItem and dbAmt, and ShopDBItem has to run before the
 * clone so the pay form sees the changed lines and fee. YunPrintItems maps the finished sale into
 * a cloud-print request by JSON round-tripping, and the remaining handlers log a member in or out
 * with a masked code, reset the screen after a sale and page forward through the sales rows by
 * line number.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 安卓端收银-组装
    /// </summary>
    public partial class FrmAndroidMsMain : BaseForm
    {
        /// <summary>
        /// 结账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoCheck_Click(object sender, EventArgs e)
        {
            // An empty cart (total quantity zero or less) stops checkout before any dialog opens
            // or any packing line changes.
            if (ucAndroidSalesRowList1.TTLSalesQty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品!");
                return;
            }
            decimal shopttlAmt;
            decimal roundAmt;
            // When this option is on, the type chosen in the dialog is stored in pyfsType, which
            // ShopDBItem reads to pick its packing branch; cancelling the dialog ends checkout
            // with the cart unchanged.
            if (SysConfig.GetInstance().SysINIData.IsPYType)//判断是否打开了配药类型
            {
                FrmAndroidPSType ft = new FrmAndroidPSType();
                ft.StartPosition = FormStartPosition.CenterParent;
                ft.ShowDialog();
                if (ft.DialogResult == DialogResult.OK)
                {
                    pyfsType = ft.ReturnType;
                }
                else
                {
                    return;
                }
            }
            // Packing lines and the packing fee are settled here, before validation and cloning; a
            // false result comes only from the packing picker being cancelled, and it ends
            // checkout.
            if (!ShopDBItem())
            {
                return;
            }
            SysConfig.GetInstance().homeReprint = false;
            // Every line is checked with VerifyAmt, and the first failing line ends checkout
            // before the pay form opens.
            foreach (SalesDetailMaster salesDetail in ucAndroidSalesRowList1.SalesItemList)
            {
                if (!CommonSales.VerifyAmt(false, null, salesDetail))
                {
                    return;
                }
            }
            // The pay form is handed the result of DeepClone rather than the live SalesItemList
            // shown on screen.
            List<SalesDetailMaster> salesDetails = DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(ucAndroidSalesRowList1.SalesItemList);

            shopttlAmt = ucAndroidSalesRowList1.ShopTTLSalesAmt;
            roundAmt = ucAndroidSalesRowList1.RoundAmt;
            //原价总金额
            shopttlAmt = CommonSales.GetShopSalesAmt(salesDetails, out roundAmt);
            // In mode "2" packing is charged as money instead of as lines: dbAmt, summed by
            // ShopDBItem, is added to the total passed to the pay form. Example: a shop total of
            // 30 and a packing fee of 4 gives 34.
            if (dbAmt > 0 && SysConfig.GetInstance().BaseDBOnOff == "2")
            {
                shopttlAmt += dbAmt;
            }
            // The FrmAndroidMain constructor overload is chosen when this form's runtime type is
            // FrmAndroidMain, otherwise the base form is passed; both get the same lines, total,
            // customer, rounding and pyfsType.
            using (FrmAndroidPay frmPay = this is FrmAndroidMain ? new FrmAndroidPay(salesDetails, shopttlAmt, SelectedCustomer, roundAmt, (FrmAndroidMain)this, pyfsType) : new FrmAndroidPay(salesDetails, shopttlAmt, SelectedCustomer, roundAmt, this, pyfsType))
            {
                // Unless IsOpenUpScreenMain is "1", the pay form is shown modally and maximised
                // here; with "1" it is handed to ScreenShowFrm for display instead.
                if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain != "1")
                {
                    frmPay.StartPosition = FormStartPosition.WindowsDefaultBounds;
                    frmPay.WindowState = FormWindowState.Maximized;
                    frmPay.ShowDialog();
                }
                else
                {
                    frmPay.WindowState = FormWindowState.Maximized;
                    UpMonitorsResolution.ScreenShowFrm(frmPay, true);
                }
                // Only an OK result completes the sale; any other result clears the packing amount
                // through ClearDBAmt.
                if (frmPay.DialogResult == DialogResult.OK)
                {
                    // After payment the order is: voice prompt from the pay results, demagnetizer,
                    // order posting with the sales header, then PayOk. Printing follows only when
                    // IsNeedPrint is 1.
                    CommonSales.PlayVoice(frmPay.lstSalesPayReturn);
                    CommonSales.OpenDemagnetizing();
                    CommonEtStore.PostAcceptorder(frmPay.SalesH);
                    PayOk();
                    if (SysConfig.GetInstance().SysINIData.IsNeedPrint == 1)
                    {
                        // ReturnSalesId and CurrentSalesCommmon are copied from the pay form
                        // before the print thread starts, because PrintSalesTicket and
                        // doYunPrintItems read these fields instead of taking arguments.
                        if (frmPay.SalesH != null)
                        {
                            this.ReturnSalesId = frmPay.SalesH.Id;
                        }
                        if (frmPay.CurrentSalesCommmon != null)
                        {
                            this.CurrentSalesCommmon = frmPay.CurrentSalesCommmon;
                        }
                        // With IsOpenPayPrintXP on, printing waits for the success screen: OK
                        // starts the print thread, any other result skips printing, and in both
                        // cases the method returns here.
                        if (SysConfig.GetInstance().SysINIData.IsOpenPayPrintXP)
                        {
                            //开启打印小票界面
                            using (FrmAndroidPaySuccess frmPaySuccess = new FrmAndroidPaySuccess(this.CurrentSalesCommmon))
                            {
                                frmPaySuccess.StartPosition = FormStartPosition.WindowsDefaultBounds;
                                frmPaySuccess.WindowState = FormWindowState.Maximized;
                                frmPaySuccess.ShowDialog();
                                if (frmPaySuccess.DialogResult == DialogResult.OK)
                                {
                                    //调线程打印小票、云打印
                                    new Thread(new ThreadStart(
                                    () =>
                                    {
                                        // Both prints run on a background thread, so the UI gets
                                        // control back at once and the thread does not keep the
                                        // process alive on exit; the ticket print runs first, then
                                        // the cloud print.
                                        this.PrintSalesTicket();//打印小票
                                        this.doYunPrintItems();
                                    }))
                                    { IsBackground = true }.Start();
                                }
                                return;
                            }
                        }
                        //调线程打印小票、云打印
                        new Thread(new ThreadStart(
                           () =>
                           {
                               // Same background print as above, used when the success screen is
                               // turned off.
                               this.PrintSalesTicket();//打印小票
                               this.doYunPrintItems();
                           }))
                        { IsBackground = true }.Start();
                        return;//都打印了 就不重复执行了  后续还有执行云打印
                    }

                }
                else
                {
                    // Payment not confirmed: the packing amount is cleared through ClearDBAmt.
                    ClearDBAmt();
                }
            }
        }

        /// <summary>
        /// 打印小票
        /// </summary>
        private void PrintSalesTicket()
        {
            //打印
            //没有单号或没有要打印的小票机 就不执行打印
            if (!String.IsNullOrEmpty(ReturnSalesId) && !String.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.SalePrinter))
            {
                // The print form is created with the sales id and disposed at once without being
                // shown; nothing is created unless both the sales id and the SalePrinter setting
                // are non-empty.
                using (FrmCommonPrint frmSalesPrint = new FrmCommonPrint(this.ReturnSalesId))
                {
                }
            }
        }

        /// <summary>
        /// 调云打印新接口
        /// </summary>
        public void doYunPrintItems()
        {
            // Cloud printing runs only when IsYunPrintNew is set, and it prints the sale that
            // GoCheck_Click stored in CurrentSalesCommmon.
            if (SysConfig.GetInstance().SysINIData.IsYunPrintNew)
            {
                YunPrintItems(CurrentSalesCommmon);
            }
        }

        /// <summary>
        /// Builds one cloud-print request from a finished sale and sends it through
        /// YunPrintAPI.doYunPrint; a null sale sends nothing.
        /// </summary>
        public void YunPrintItems(SalesCommonMaster commonMaster)
        {
            try
            {
                if (commonMaster != null)
                {
                    YunPrintItemMaster APIPrint = new YunPrintItemMaster();
                    YunPrintSalesh objSalesH = new YunPrintSalesh();
                    List<YunPrintSalesdetail> lstSalesD = new List<YunPrintSalesdetail>();
                    List<YunPrintNew> lstPicNew = new List<YunPrintNew>();
                    // Header and detail objects are converted by serializing to JSON and
                    // deserializing into the print types, so values carry over by matching
                    // property names (Json.NET matches them regardless of case) and unmatched
                    // properties keep their defaults.
                    objSalesH = JsonConvert.DeserializeObject<YunPrintSalesh>(JsonConvert.SerializeObject(commonMaster.objSalesH));
                    // The box fee is sent as zero and the channel is fixed to "pos" for the header
                    // and, below, for every line.
                    objSalesH.boxFee = 0;
                    objSalesH.orderChannel = "pos";
                    foreach (SalesDetailMaster objd in commonMaster.lstSalesDetail)
                    {
                        YunPrintSalesdetail detailMaster = new YunPrintSalesdetail();
                        detailMaster = JsonConvert.DeserializeObject<YunPrintSalesdetail>(JsonConvert.SerializeObject(objd));
                        detailMaster.boxFee = 0;
                        // Each line repeats the cashier, customer grade, customer name, channel
                        // and POS id from the header, so every detail carries them on its own.
                        detailMaster.cashierCode = objSalesH.cashierCode;
                        detailMaster.cashierName = objSalesH.cashierName;
                        detailMaster.custGradeId = objSalesH.custGradeId;
                        detailMaster.custGradeName = objSalesH.custGradeName;
                        detailMaster.custName = objSalesH.custName;
                        detailMaster.orderChannel = objSalesH.orderChannel;
                        detailMaster.posId = objSalesH.posid;
                        lstSalesD.Add(detailMaster);
                    }
                    APIPrint.posSalesdetailList = lstSalesD;
                    APIPrint.posSalesh = objSalesH;
                    ReturnGoods item = YunPrintAPI.doYunPrint(JsonConvert.SerializeObject(APIPrint)).Data;
                    // Success is a non-null response whose code equals "0", ignoring case; only
                    // then is the sale marked as printed through UpdatePrintStatu by its sales
                    // number. Any other response leaves the sale unmarked.
                    if (item != null && item.code != null && string.Compare(item.code, "0", true) == 0)
                    {
                        SalesCommonBLL.GetInstance().UpdatePrintStatu(objSalesH.salesNo);
                        //已推送  修改推送状态
                    }
                }
            }
            catch (Exception exx)
            {
                // Any failure while mapping, sending or marking is logged with the order number
                // instead of being raised, so the print thread ends quietly.
                Log.SaveLogByAPI(string.Format("云打印推送商品信息失败：{0},订单号：{1}", exx.ToString(), commonMaster.objSalesH.SalesNo));
            }
        }

        /// <summary>
        /// 烘焙点选 增加打包商品
        /// </summary>
        /// <returns></returns>
        private bool ShopDBItem()
        {
            // Returns true to let checkout continue and false to stop it, and false comes only
            // when the packing picker is cancelled. Any exception is logged and still returns
            // true.
            try
            {
                // dbAmt starts at zero on every call, so a fee from an earlier checkout attempt is
                // not added twice.
                dbAmt = 0;
                // Mode "1" handles packing as a cart line, mode "2" charges a fee per item without
                // adding lines, and any other value leaves the cart alone.
                if (SysConfig.GetInstance().BaseDBOnOff == "1")
                {
                    // pyfsType "1" adds a packing line; any other value removes every line whose
                    // code is a configured packing code.
                    if (pyfsType == "1")
                    {
                        if (ucAndroidSalesRowList1.SalesItemList != null && ucAndroidSalesRowList1.SalesItemList.Count > 0 && !string.IsNullOrEmpty(SysConfig.GetInstance().DBItem))
                        {
                            // A comma-separated DBItem lists several packing codes, so the user
                            // picks one of them; a single code is added without asking.
                            if (SysConfig.GetInstance().DBItem.Contains(","))
                            {
                                List<ItemMaster> items = new List<ItemMaster>();
                                var strDbItems = SysConfig.GetInstance().DBItem.Split(',');
                                // Each code is looked up in SpulstItems and kept once, in list
                                // order, and codes that are not found are skipped. Example: DBItem
                                // "A,B,A" with A and B known offers [A, B].
                                for (var i = 0; i < strDbItems.Length; i++)
                                {
                                    var dbitem = strDbItems[i];
                                    if (SpulstItems != null && SpulstItems.Count > 0)
                                    {
                                        List<ItemMaster> lstitem = SpulstItems.Where(p => p.ItemCode == dbitem).ToList();
                                        if (lstitem != null && lstitem.Count > 0)
                                        {
                                            ItemMaster item = lstitem[0];
                                            if (items != null && items.Count > 0)
                                            {
                                                List<ItemMaster> getitems = items.Where(p => p.ItemCode == item.ItemCode).ToList();
                                                if (getitems == null || getitems.Count <= 0)
                                                {
                                                    items.Add(item);
                                                }
                                            }
                                            else
                                            {
                                                items.Add(item);
                                            }
                                        }
                                    }
                                }
                                // The picked item replaces any existing packing line of that code,
                                // and then one new line is added. Cancelling clears the packing
                                // amount and returns false, which ends GoCheck_Click.
                                FrmDaBaoItem frm = new FrmDaBaoItem(items);
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.TopMost = true;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    curItem = frm.curItem;
                                    ClearShopDBItem(curItem.ItemCode);
                                    ShopAddDBItem(curItem);
                                }
                                else
                                {
                                    ClearDBAmt();
                                    return false;
                                }
                            }
                            else
                            {
                                // Old lines of the single packing code are cleared first, so
                                // repeated checkouts leave at most one such line; a new line is
                                // added only if the code exists in SpulstItems.
                                ClearShopDBItem(SysConfig.GetInstance().DBItem);
                                if (SpulstItems != null && SpulstItems.Count > 0)
                                {
                                    List<ItemMaster> lstitem = SpulstItems.Where(p => p.ItemCode == SysConfig.GetInstance().DBItem).ToList();
                                    if (lstitem != null && lstitem.Count > 0)
                                    {
                                        ItemMaster item = lstitem[0];
                                        curItem = item;
                                        ShopAddDBItem(curItem);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ucAndroidSalesRowList1.SalesItemList != null && ucAndroidSalesRowList1.SalesItemList.Count > 0 && !string.IsNullOrEmpty(SysConfig.GetInstance().DBItem))
                        {
                            if (SysConfig.GetInstance().DBItem.Contains(","))
                            {
                                var strDbItems = SysConfig.GetInstance().DBItem.Split(',');
                                for (var i = 0; i < strDbItems.Length; i++)
                                {
                                    var dbitem = strDbItems[i];
                                    // Both branches below remove every matching line; the count
                                    // test only separates one match from several.
                                    List<SalesDetailMaster> details = this.ucAndroidSalesRowList1.SalesItemList.Where(p => p.ItemCode == dbitem).ToList();
                                    if (details != null && details.Count == 1)
                                    {
                                        this.ucAndroidSalesRowList1.SalesItemList.Remove(details[0]);
                                    }
                                    else if (details != null && details.Count > 1)
                                    {
                                        for (var j = 0; j < details.Count; j++)
                                        {
                                            this.ucAndroidSalesRowList1.SalesItemList.Remove(details[j]);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Same removal for the single configured code.
                                List<SalesDetailMaster> details = this.ucAndroidSalesRowList1.SalesItemList.Where(p => p.ItemCode == SysConfig.GetInstance().DBItem).ToList();
                                if (details != null && details.Count == 1)
                                {
                                    this.ucAndroidSalesRowList1.SalesItemList.Remove(details[0]);
                                }
                                else if (details != null && details.Count > 1)
                                {
                                    for (var j = 0; j < details.Count; j++)
                                    {
                                        this.ucAndroidSalesRowList1.SalesItemList.Remove(details[j]);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (SysConfig.GetInstance().BaseDBOnOff == "2")
                {
                    //订单总额 1通过门店总额算出来
                    if (pyfsType == "1")
                    {
                        // Needs a non-empty cart and item master list; otherwise dbAmt stays zero
                        // and checkout continues.
                        if (this.ucAndroidSalesRowList1 != null && this.ucAndroidSalesRowList1.SalesItemList != null && this.ucAndroidSalesRowList1.SalesItemList.Count > 0 && SpulstItems != null && SpulstItems.Count > 0)
                        {
                            List<string> reitems = new List<string>();
                            foreach (SalesDetailMaster detail in this.ucAndroidSalesRowList1.SalesItemList)
                            {
                                // Lines marked IsFree "2", such as the packing lines from
                                // ShopAddDBItem, are never charged a fee themselves.
                                if (detail.IsFree == "2")
                                {
                                    continue;
                                }
                                // This compares whole codes, so only a code already charged is
                                // treated as already charged.
                                var exit = reitems.Where(p => p == detail.ItemCode).ToList();
                                // The quantity is summed over all lines of the same code, so an
                                // item split over several lines is charged as a whole, and the
                                // packing rule comes from the first matching item master's
                                // packingFree.
                                if (exit == null || exit.Count <= 0)
                                {
                                    //获取数量
                                    decimal qty = this.ucAndroidSalesRowList1.SalesItemList.Where(p => p.ItemCode == detail.ItemCode).Sum(p => p.SalesQty);
                                    //获取打包资料
                                    List<ItemMaster> getpackingItemMaster = SpulstItems.Where(p => p.ItemCode == detail.ItemCode).ToList();
                                    if (getpackingItemMaster != null && getpackingItemMaster.Count > 0)
                                    {
                                        string packingFress = getpackingItemMaster[0].packingFree;
                                        // packingFree must contain a comma. Parts 0 to 2 are each
                                        // read as the text after their first colon: the limit, the
                                        // strategy, and the price with any "}" removed. Example:
                                        // "a:3,b:fix,c:2}" gives lowerLimit 3, strategy "fix" and
                                        // dbmoney 2.
                                        if (!string.IsNullOrEmpty(packingFress) && packingFress.Contains(","))
                                        {
                                            var packings = packingFress.Split(',');
                                            if (packings.Length > 0)
                                            {
                                                var maxqty = string.Empty;
                                                var ista = string.Empty;
                                                var amt = string.Empty;
                                                decimal lowerLimit = 0;
                                                var packingStra = string.Empty;
                                                decimal dbmoney = 0;
                                                if (!string.IsNullOrEmpty(packings[0]))
                                                {
                                                    maxqty = packings[0];
                                                }
                                                if (!string.IsNullOrEmpty(packings[1]))
                                                {
                                                    ista = packings[1];
                                                }
                                                if (!string.IsNullOrEmpty(packings[2]))
                                                {
                                                    amt = packings[2];
                                                }
                                                if (!string.IsNullOrEmpty(maxqty) && maxqty.Contains(":"))
                                                {
                                                    lowerLimit = maxqty.Split(':')[1].GetDecimal();
                                                }
                                                if (!string.IsNullOrEmpty(ista) && ista.Contains(":"))
                                                {
                                                    packingStra = ista.Split(':')[1];
                                                }
                                                if (!string.IsNullOrEmpty(amt) && amt.Contains(":"))
                                                {
                                                    amt = amt.Replace("}", "");
                                                    dbmoney = amt.Split(':')[1].GetDecimal();
                                                }
                                                // Only the "fix" strategy with a positive limit and
                                                // a positive price charges anything.
                                                if (packingStra == "fix" && lowerLimit > 0 && dbmoney > 0)
                                                {
                                                    // The fee is one price per started group of
                                                    // lowerLimit units. With limit 3 and price 2: qty 2
                                                    // gives 2, qty 6 gives 6/3*2 = 4, and qty 7 gives
                                                    // ceiling(7/3)*2 = 6.
                                                    if (qty <= lowerLimit)
                                                    {
                                                        var mny = dbmoney;
                                                        dbAmt += mny;
                                                        if (mny > 0)
                                                        {
                                                            // The fee text is written into Define3 of the first
                                                            // line with that code, and the code is recorded in
                                                            // reitems so later lines of the same code are not
                                                            // charged again.
                                                            detail.Define3 = "打包金额:" + mny + "元";
                                                            reitems.Add(detail.ItemCode);
                                                        }
                                                    }
                                                    else if (qty % lowerLimit == 0)
                                                    {
                                                        var mny = qty / lowerLimit * dbmoney;
                                                        dbAmt += mny;
                                                        if (mny > 0)
                                                        {
                                                            detail.Define3 = "打包金额:" + mny + "元";
                                                            reitems.Add(detail.ItemCode);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        var mny = Math.Ceiling(qty / lowerLimit) * dbmoney;
                                                        dbAmt += mny;
                                                        if (mny > 0)
                                                        {
                                                            detail.Define3 = "打包金额:" + mny + "元";
                                                            reitems.Add(detail.ItemCode);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("烘焙点选自助收银加入打包商品:" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// 清走原来的打包item
        /// </summary>
        /// <param name="itemcode"></param>
        private void ClearShopDBItem(string itemcode)
        {
            // Walks the cart and removes lines whose code matches; i is stepped back after each
            // removal so the line that moves into the freed index is checked too.
            for (var i = 0; i < ucAndroidSalesRowList1.SalesItemList.Count; i++)
            {
                if (ucAndroidSalesRowList1.SalesItemList[i].ItemCode == itemcode)
                {
                    ucAndroidSalesRowList1.SalesItemList.Remove(lstSalesDetail[i]);
                    i--;
                }
            }
        }

        /// <summary>
        /// 加载打包item
        /// </summary>
        /// <param name="objItem"></param>
        private void ShopAddDBItem(ItemMaster objItem)
        {
            TransferParam param = new TransferParam();
            GetParam(objItem, param, null);
            // Builds the line from curItem with the settings filled in by GetParam; both callers
            // set curItem to the argument first, so it is the same item.
            var item = CommonSales.GetDataBaseByDetail(curItem, param);
            // A packing line is one unit, and its selling, original and shop prices all equal the
            // item's SalesPrice.
            item.SalesQty = 1;
            item.SellingPrice = item.SalesPrice;
            item.OrgSalesPrice = item.SalesPrice;
            item.ShopSalesPrice = item.SalesPrice;
            // The new line is numbered after the current ones, e.g. four lines give LineNo 5;
            // btnPageDown_Click depends on LineNo for paging.
            if (ucAndroidSalesRowList1 != null && ucAndroidSalesRowList1.SalesItemList != null && ucAndroidSalesRowList1.SalesItemList.Count > 0)
            {
                item.LineNo = ucAndroidSalesRowList1.SalesItemList.Count + 1;
            }
            else
            {
                item.LineNo = 1;
            }
            item.ItemCreatedTime = curItem.CreatedTime;
            item.ItemInitStock = curItem.InitStock;
            // IsFree "2" marks the line as packing, and the mode "2" fee loop skips such lines.
            item.IsFree = "2";
            item.Define3 = "打包商品";
            ucAndroidSalesRowList1.SalesItemList.Add(item);
        }

        #region 事件
        /// <summary>
        /// 会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustLogin_Click(object sender, EventArgs e)
        {
            // With no customer selected, the one held in SysConfig is taken up before asking
            // whether to log out.
            if (SelectedCustomer == null)
            {
                if (lblCustCode.Text != null || lblCustCode.Text != "")
                {
                    SelectedCustomer = SysConfig.GetInstance().CurCustMaster;
                }
            }
            if (SelectedCustomer != null)
            {
                // Answering No keeps the current member and ends here. Yes clears the member in
                // the form and in SysConfig, recomputes promotions and hides the labels, then goes
                // on to the login dialog.
                if (DrasaRiaMessageBox.ShowConfirmMsg("您是否取消当前会员[" + SelectedCustomer.custCode + "]", "取消会员") == DialogResult.No)
                {
                    return;
                }
                else
                {
                    SelectedCustomer = null;
                    SysConfig.GetInstance().CurCustMaster = null;
                    lblCustCode.Visible = false;
                    lblCustCode.Text = string.Empty;
                    RefreshProm(true);
                    lblCustCode.Visible = false;
                    lblCustPhone.Visible = false;
                }
            }
            // On OK the login dialog's choice (possibly null) is stored both locally and in
            // SysConfig and promotions are recomputed. Cancelling hides the code label and loads
            // the default not-logged-in picture if its file path is found.
            using (ReturnCust frm = new ReturnCust("会员登录"))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    SelectedCustomer = frm.SelectedCustomer; //赋值当前选中顾客
                    if (SelectedCustomer != null)
                    {
                        lblCustCode.Visible = true;
                        SetCustInfo(SelectedCustomer);
                    }
                    else
                    {
                        lblCustCode.Text = string.Empty;
                        lblCustCode.Visible = false;
                    }
                    SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                    RefreshProm(true);//重新计算活动
                    if (frm.SelectedCustomer != null)
                    {
                        // Only an actual selection is logged, with the operator code and the
                        // member code.
                        Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.",
                                                StaffCode,
                                                frm.SelectedCustomer.custCode));
                    }
                }
                else
                {
                    lblCustCode.Text = string.Empty;
                    lblCustCode.Visible = false;
                    //没有取到会员照片路径 给默认显示
                    string path = Utils.GetFilePath(@"icon/salespic/cust_nologin.png");
                    if (!string.IsNullOrEmpty(path))
                    {
                        picCustLogin.BackgroundImageLayout = ImageLayout.Stretch; //可拉伸显示图片
                        picCustLogin.BackgroundImage = System.Drawing.Image.FromFile(path);
                    }
                }
            }
        }

        /// <summary>
        /// Masks the member code for display. An 11-character code keeps its first three and last
        /// four: "13812345678" becomes "138****5678". Other codes of three or more characters keep
        /// the first character, then "**", then everything from index 3: "ABCDEF" becomes "A**DEF"
        /// and "ABC" becomes "A**". Shorter codes are shown as they are.
        /// </summary>
        private void SetCustInfo(CustMaster objCust)
        {
            string custcode = objCust.custCode;
            if (!string.IsNullOrEmpty(custcode) && custcode.Length == 11)
            {
                custcode = custcode.Substring(0, 3) + "****" + custcode.Substring(7, 4);
            }
            else if (!string.IsNullOrEmpty(custcode) && custcode.Length >= 3)
            {
                string cu = custcode.Substring(0, 1) + "**";
                if (custcode.Length >= 4)
                {
                    cu += custcode.Substring(3, custcode.Length - 3);
                }
                custcode = cu;
            }
            lblCustCode.Text = "会员: " + custcode;
        }

        /// <summary>
        /// 销售完成后刷新界面
        /// </summary>
        /// <param name="isClear">是否清除会员/推荐人</param>
        private void SalesCompleteByClear(Boolean isClear)
        {
            // Resets the cart to an empty list and drops the current row. The customer is cleared
            // only when isClear is true, and the row controls are removed before the totals are
            // rebound.
            this.ucAndroidSalesRowList1.CurrentUCAndroidSales = null;
            this.ucAndroidSalesRowList1.SalesItemList = new List<SalesDetailMaster>();
            if (isClear)
            {
                this.SelectedCustomer = null;
            }

            this.ucAndroidSalesRowList1.Controls.Clear();
            this.CurrentUCAndroidSalesRow = null;
            BindTTLSales();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            // Both page buttons are disabled while the page is rebuilt and re-enabled at the end,
            // whichever branch runs.
            this.btnPageUp.Enabled = false;
            this.btnPageDown.Enabled = false;
            if (ucAndroidSalesRowList1 != null)
            {
                List<SalesDetailMaster> items = ucAndroidSalesRowList1.SalesItemList;

                int nPageSize = GetPageSize();

                // Paging happens only when a row is selected, and the next page starts after the
                // LineNo of the last row control on screen, not after the selected row.
                if (CurrentUCAndroidSalesRow != null)
                {
                    int nLineNo = CurrentUCAndroidSalesRow.salesItem.LineNo;
                    UCAndroidSalesRow ucrow = (UCAndroidSalesRow)ucAndroidSalesRowList1.Controls[ucAndroidSalesRowList1.Controls.Count - 1];
                    if (ucrow != null)
                    {
                        nLineNo = ucrow.salesItem.LineNo;
                    }
                    int ActualNum = items.Count;

                    //nPageSize < ActualNum 说明有翻页才执行
                    if (nPageSize < ActualNum && nLineNo != ActualNum)
                    {
                        if (nLineNo < ActualNum && nLineNo + nPageSize < ActualNum)
                        {
                            this.ucAndroidSalesRowList1.Controls.Clear();
                            List<SalesDetailMaster> lstItem = items.FindAll(p => { return p.LineNo > nLineNo && p.LineNo <= nLineNo + nPageSize; });
                            if (lstItem != null)
                            {
                                foreach (SalesDetailMaster item in lstItem.OrderBy(p => p.LineNo))
                                {
                                    AddUCSalesRow(item, false, true);
                                }
                            }
                        }
                        else if (nLineNo < ActualNum && nLineNo + nPageSize >= ActualNum)
                        {
                            this.ucAndroidSalesRowList1.Controls.Clear();
                            List<SalesDetailMaster> lstItem = items.FindAll(p => { return p.LineNo > nLineNo; });
                            if (lstItem != null)
                            {
                                foreach (SalesDetailMaster item in lstItem.OrderBy(p => p.LineNo))
                                {
                                    AddUCSalesRow(item, false, true);
                                }
                            }
                        }
                    }
                }
            }

            this.btnPageUp.Enabled = true;
            this.btnPageDown.Enabled = true;
        }
        #endregion
    }
}
