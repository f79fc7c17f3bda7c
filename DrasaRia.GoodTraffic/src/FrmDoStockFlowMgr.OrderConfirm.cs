/*
 * Builds, checks and submits an incoming-stock receipt from the goods lines in ItemCommealList,
 * then optionally prints it. btnOK_Click reads the vendor and remark into fields, calls verify,
 * checks each line, fills the shared doStockFlowMgrMaster with detail and batch lists, and posts
 * it through GoodsTrafficBLL inside a FrmWaiting dialog. Save writes the same master object, built
 * without the checks, to a JSON file. Add merges newly picked items into the existing lines. The
 * remaining handlers cover keyboard shortcuts, grid navigation and the merge-same-barcode setting.
 */
using System.Linq;
using DrasaRia.API;
namespace DrasaRia.GoodTraffic
{
    using DrasaRia.Common;
    using DrasaRia.ItemManage;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.Report;
    using DrasaRia.TControl;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;


    /// <summary>
    /// 进货单维护
    /// </summary>
    public partial class FrmDoStockFlowMgr : BaseForm
    {
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set to true only after the server accepts the receipt, so the catch block can tell a
            // failed save from an exception raised later while printing.
            bool isSuccess = false;
            try
            {
                // vendor and remark are fields, and verify reads vendor, so they must be assigned
                // before verify runs.
                vendor = GetSelectCmbId();
                remark = textBox1.Text.Trim();
                if (!verify())
                {
                    txtCode.Focus();
                    return;
                }
                // When the staff setting NotShowVender is on and a vendor master record is
                // selected, that record's name is used; otherwise the combo box text is used. The
                // result is later compared with each line's VendorName.
                vendorName = SysConfig.GetInstance().G_LoginStaff.NotShowVender && GetSelectVendorMaster() != null ? GetSelectVendorMaster().VendorName : comboBox1.Text.Trim();
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认进货", "确认") != DialogResult.Yes)
                    return;
                // The button stays disabled from here on; every early return below turns it back
                // on so the user can correct the input and retry.
                this.btnOK.Enabled = false;

                List<API.stockFlowDetails> sfDetail = new List<API.stockFlowDetails>();
                List<API.batchStockInfoList> batchPhaseList = new List<API.batchStockInfoList>();
                // The master object is a form field shared with Save and the print code, so these
                // assignments overwrite whatever an earlier attempt or local save left there.
                this.doStockFlowMgrMaster.stockFlowId = this.stockFlowId;
                this.doStockFlowMgrMaster.stockflowoptlogId = Utils.GuidToStringID();
                this.doStockFlowMgrMaster.optType = "C";
                this.doStockFlowMgrMaster.orderType = "CIn";
                this.doStockFlowMgrMaster.transStatus = "4";
                // ttlQty comes from the quantity label, parsed with the configured PriceNumber
                // decimal places, and not from a sum over the lines.
                this.doStockFlowMgrMaster.ttlQty = DataParse.GetDecimal(lblNumbr.Text, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber).ToString();
                this.doStockFlowMgrMaster.inStoreId = base.StoreId;
                this.doStockFlowMgrMaster.transHPriceType = "purchasePrice";
                this.doStockFlowMgrMaster.expressCompany = string.Empty;

                foreach (ItemCommealMaster itemCommealMaster in this.ItemCommealList)
                {
                    // verify has already rejected lines whose ItemQty plus FreeQty is zero or
                    // less; this loop repeats the test on the parsed values before any detail is
                    // built.
                    if(DataParse.GetDecimal(itemCommealMaster.ItemQty) + DataParse.GetDecimal(itemCommealMaster.FreeQty) <= 0m)
                    {
                        this.btnOK.Enabled = true; 
                        DrasaRiaMessageBox.ShowMsg("进货数量和赠送数量之和必须大于1");
                        return;
                    }

                    // This runs only when isOpenStockPurVendor is on. The comparison ignores case,
                    // so "abc" and "ABC" count as the same vendor. The message leaves out both
                    // vendor names when NotShowVender is set.
                    if ((this.isOpenStockPurVendor && string.Compare(vendorName, itemCommealMaster.VendorName, true) != 0))
                    {
                        var msg = SysConfig.GetInstance().G_LoginStaff.NotShowVender
                            ? $"当前商品[{itemCommealMaster.ItemCode}]供应商与进货供应商不一致(注意:该用户已开启进货供应商与商品资料供应商必须一致配置)"
                            : $"当前商品[{itemCommealMaster.ItemCode}]供应商[{itemCommealMaster.VendorName}]与进货供应商[{vendorName}]不一致(注意:该用户已开启进货供应商与商品资料供应商必须一致配置)";
                        this.btnOK.Enabled = true; 
                        DrasaRiaMessageBox.ShowMsg(msg);
                        return;
                    }
                    // The limit is exclusive: 10,000,000 passes and 10,000,001 is rejected.
                    // FreeQty is not checked here.
                    if (DataParse.GetDecimal(itemCommealMaster.ItemQty) > 10000000)
                    {
                        this.btnOK.Enabled = true;
                        DrasaRiaMessageBox.ShowMsg("进货数量不能大于1000万");
                        return;
                    }
                    // Batch fields are required only when batch handling is on for the form and
                    // the line's isBatchCtl is "1", compared without regard to case.
                    if (this.isBach && string.Compare(itemCommealMaster.isBatchCtl, "1", true) == 0)
                    {
                        string batchNo = itemCommealMaster.batchNo;
                        // A non-empty production date is parsed and rewritten as yyyy-MM-dd, so
                        // "2024/1/5" becomes "2024-01-05"; an empty date is passed through as it
                        // is and is caught by the check below.
                        string productionDate = itemCommealMaster.ProductionDate != "" && !string.IsNullOrEmpty(itemCommealMaster.ProductionDate)
                            ? DataParse.GetDateTime(itemCommealMaster.ProductionDate).ToString("yyyy-MM-dd")
                            : itemCommealMaster.ProductionDate;
                        string validityDays = itemCommealMaster.validityDays.ToString();
                        if (batchNo == "" || batchNo == null || string.IsNullOrEmpty(batchNo))
                        {
                            this.btnOK.Enabled = true;
                            DrasaRiaMessageBox.ShowMsg($"商品:[{itemCommealMaster.ItemCode}]开启批次管理,必须输入批次号");
                            return;
                        }
                        if (productionDate == "" || productionDate == null || string.IsNullOrEmpty(productionDate))
                        {
                            this.btnOK.Enabled = true;
                            DrasaRiaMessageBox.ShowMsg($"商品:[{itemCommealMaster.ItemCode}]开启批次管理,必须输入生产日期");
                            return;
                        }
                        if (string.IsNullOrEmpty(validityDays) || DataParse.GetDecimal(validityDays) < 0)
                        {
                            this.btnOK.Enabled = true;
                            DrasaRiaMessageBox.ShowMsg($"商品:[{itemCommealMaster.ItemCode}]开启批次管理,必须输入有效天数");
                            return;
                        }
                        // The search includes the current line, so a count of two or more means
                        // another line has the same item code and batch number. Two lines for item
                        // A with batch B1 are rejected; batches B1 and B2 pass.
                        List<ItemCommealMaster> sameBatchLines = this.ItemCommealList.FindAll((ItemCommealMaster p) => p.ItemCode == itemCommealMaster.ItemCode && p.batchNo == itemCommealMaster.batchNo);
                        if (sameBatchLines != null && sameBatchLines.Count >= 2)
                        {
                            this.btnOK.Enabled = true; 
                            DrasaRiaMessageBox.ShowMsg($"商品:[{itemCommealMaster.ItemCode}]批次号相同");
                            return;
                        }
                        
                        // The normalized string is parsed again with the exact pattern; only a
                        // value that round-trips as yyyy-MM-dd goes on into the batch record.
                        if (!DateTime.TryParseExact(productionDate, "yyyy-MM-dd", null,
                                System.Globalization.DateTimeStyles.None, out var dat))
                        {
                            this.btnOK.Enabled = true;
                            DrasaRiaMessageBox.ShowMsg($"商品:[{itemCommealMaster.ItemCode}]开启批次管理,生产日期格式不正确(正确格式:2024-12-27)");
                            return;
                        }

                        // Each batch record gets a fresh id and the current store's id and system
                        // code; a null validityDays is sent as "0".
                        API.batchStockInfoList item = new API.batchStockInfoList
                        {
                            id = Utils.GuidToStringID(),
                            itemId = itemCommealMaster.ItemId,
                            itemCode = itemCommealMaster.ItemCode,
                            itemName = itemCommealMaster.ItemName,
                            storeId = base.StoreId,
                            storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                            productionDate = productionDate,
                            transQty = itemCommealMaster.ItemQty.ToString(),
                            freeQty = itemCommealMaster.FreeQty.ToString(),
                            batchNo = itemCommealMaster.batchNo,
                            validityDays = itemCommealMaster.validityDays == null ? "0" : itemCommealMaster.validityDays.ToString()
                        };
                        batchPhaseList.Add(item);
                    }
                    // Every line that passes the checks produces one detail entry, whether or not
                    // it also produced a batch record.
                    API.stockFlowDetails flowDetail = new API.stockFlowDetails
                    {
                        itemCode = itemCommealMaster.ItemCode,
                        itemName = itemCommealMaster.ItemName,
                        transQty = itemCommealMaster.ItemQty.ToString(),
                        freeQty = itemCommealMaster.FreeQty.ToString()
                    };
                    // Retail and VIP prices are sent only when the matching isRetailPriceP or
                    // isVipPriceP flag is on; otherwise the fields are set to null. The original
                    // prices and the purchase price are always sent.
                    if (!isRetailPriceP)
                    {
                        flowDetail.salesPrice = null;
                    }
                    else
                    {
                        flowDetail.salesPrice = itemCommealMaster.RetailPrice.ToString();
                    }
                    if (!isVipPriceP)
                    {
                        flowDetail.vipPrice = null;
                        flowDetail.vipPrice1 = null;
                    }
                    else
                    {
                        flowDetail.vipPrice = itemCommealMaster.vipPrice;
                        flowDetail.vipPrice1 = itemCommealMaster.vipPrice;
                    }
                    flowDetail.orgVipPrice1 = itemCommealMaster.orgVipPrice1;
                    flowDetail.orgSalesPrice = itemCommealMaster.OrgSalesPrice.ToString();
                    flowDetail.transPrice = itemCommealMaster.PurchasePrice.ToString();
                    flowDetail.unitName = ((itemCommealMaster.UnitName != null) ? itemCommealMaster.UnitName : string.Empty);
                    flowDetail.totalAmt = itemCommealMaster.TotalAmt.ToString();
                    flowDetail.vendorName = vendorName;
                    flowDetail.vendorId = vendor;
                    flowDetail.sortNo = itemCommealMaster.sortNo;
                    flowDetail.remark = itemCommealMaster.remark;
                    flowDetail.specification = itemCommealMaster.Specification;
                    flowDetail.itemId = itemCommealMaster.ItemId;
                    // The rate is sent only when isDoRPriceRate is on and itemSource parses above
                    // zero at three decimals, so "0" or an empty value leaves retailPriceRate
                    // unset.
                    if (isDoRPriceRate && itemCommealMaster.itemSource != null && DataParse.GetDecimal(itemCommealMaster.itemSource, 3) > 0)
                        flowDetail.retailPriceRate = itemCommealMaster.itemSource;
                    if (itemCommealMaster.ProductionDate != "" && !string.IsNullOrEmpty(itemCommealMaster.ProductionDate))
                    {
                        flowDetail.productionDate = DataParse.GetDateTime(itemCommealMaster.ProductionDate).ToString("yyyy-MM-dd");
                    }
                    // The purchase statistic quantity and unit are copied only when
                    // isopenPurStsUnit is on.
                    if (this.isopenPurStsUnit)
                    {
                        flowDetail.purStsQty = itemCommealMaster.purStsQty;
                        flowDetail.purStsUnitName = itemCommealMaster.purStsUnitName;
                    }
                    if (itemCommealMaster.validityDays != null)
                    {
                        flowDetail.validityDays = itemCommealMaster.validityDays;
                    }

                    sfDetail.Add(flowDetail);
                }

                this.doStockFlowMgrMaster.stockFlowDetails = sfDetail;
                // The total is the sum of the detail totalAmt strings parsed at three decimals, so
                // lines of "10.5" and "2.25" give "12.75".
                this.doStockFlowMgrMaster.ttlAmt = sfDetail.Sum(p => DataParse.GetDecimal(p.totalAmt, 3)).ToString();
                this.doStockFlowMgrMaster.batchStockInfoList = batchPhaseList;
                // Store is null when the token response has no data. In that case, or when
                // isNewSettle is "1", no payment dialog is shown, prepayAmt is "0" and the remark
                // comes from the text box.
                API.PosStore Store = APICommonData.GetInstance().tokenReturn?.data != null ? APICommonData.GetInstance().tokenReturn.data.POS_Store : null;
                if (Store != null && string.Compare(Store.isNewSettle, "1", true) != 0)
                {
                    FrmGoodsPay frmGoodsPay = new FrmGoodsPay(true);
                    frmGoodsPay.StartPosition = FormStartPosition.CenterParent;
                    frmGoodsPay.ShowDialog();
                    // Cancelling the payment dialog aborts before anything is sent. On OK, the
                    // entered amount and the dialog's remark replace the master's prepayAmt and
                    // remark.
                    if (frmGoodsPay.DialogResult == DialogResult.OK)
                    {
                        this.doStockFlowMgrMaster.prepayAmt = frmGoodsPay.PayMonery.ToString();
                        this.doStockFlowMgrMaster.remark = frmGoodsPay.Remark.ToString();
                    }
                    else
                    {
                        this.btnOK.Enabled = true;
                        return;
                    }
                }
                else
                {
                    this.doStockFlowMgrMaster.prepayAmt = "0";
                    this.doStockFlowMgrMaster.remark = textBox1.Text.Trim();
                }
                API.ReturnGoods insertReturn = new API.ReturnGoods();
                // The delegate runs the upload while the waiting dialog is shown and stores the
                // reply in insertReturn through the closure. The dialog's Message carries any
                // error text it collected.
                FrmWaiting frmWaiting = new FrmWaiting(delegate(object objYun, EventArgs args)
                {
                    insertReturn =GoodsTrafficBLL.APIdoStockFlowMgr(doStockFlowMgrMaster).Data;
                }, 60, "正在提交进货单据，请稍后...", false, true);
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // After an error message the method does not return. It goes on to the result
                // checks below and shows their message as well.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                    this.btnOK.Enabled = true;
                }
                // The dialog's public timer is disposed and cleared before the dialog itself; the
                // second waiting dialog below is torn down in the same order.
                frmWaiting._Timer.Dispose();
                frmWaiting._Timer = null;
                frmWaiting.Dispose();
                frmWaiting = null;
                // A code of "0" (any case) means saved, "1" means a failure reported by the
                // server, and anything else, including a missing reply or code, shows the generic
                // failure message.
                if (insertReturn != null && insertReturn.code != null && string.Compare(insertReturn.code, "0", true) == 0)
                {
                    isSuccess = true;
                    if (insertReturn.msg != "")
                    {
                        DrasaRiaMessageBox.ShowMsg(insertReturn.msg);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("进货单据保存成功");
                    }
                    // Setting DialogResult on a form shown modally closes it once this handler
                    // returns, so printing happens before the form goes away.
                    base.DialogResult = DialogResult.OK;

                    string stockflowNo = "";
                    string storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    string billingTime = SysConfig.CurrentDateTimeString;
                    // The receipt number is read from the server message as the text after its
                    // first '-'. A message of "ok-123" gives "123"; a message without '-' leaves
                    // the number empty.
                    if (insertReturn.code == "0" && insertReturn.msg.Contains("-"))
                    {
                        stockflowNo = insertReturn.msg.Split(new char[]{'-'})[1];
                    }

                    // Printing happens only when the POS IS_FlowPrint entry in the INI file is
                    // present and converts to true.
                    if (!string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.IS_FlowPrint.ToString())) && ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.IS_FlowPrint.ToString())))
                    {
                        API.ReturnGoods getPrintNum = new API.ReturnGoods();
                        frmWaiting = new FrmWaiting(delegate(object objYun, EventArgs args)
                        {
                            getPrintNum = GoodsTrafficBLL.GetPrintNum(doStockFlowMgrMaster.stockFlowId,
                                SysConfig.GetInstance().G_StoreInfo.Id).Data;
                        }, 60, "正在获取打印次数，请稍后...", false, true);
                        frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                        frmWaiting.ShowDialog(this);
                        frmWaiting._Timer.Dispose();
                        frmWaiting._Timer = null;
                        frmWaiting.Dispose();
                        frmWaiting = null;
                        // The print count is stored on the master only when the query returns code
                        // "0" with data; otherwise printNum keeps its old value.
                        if (getPrintNum != null && getPrintNum.code != null && getPrintNum.code.Equals("0") && getPrintNum.data != null)
                        {
                            doStockFlowMgrMaster.printNum = getPrintNum.data ?? "";
                        }
                        // The print style is chosen by comparing the combo box text with the two
                        // literal captions; any other text prints nothing.
                        if (comPringType.Text == "A4/针打")
                        {
                            //打印进货单
                            ReprotCommonPrint rcp = new ReprotCommonPrint();
                            bool isAuthorityCommission = false;
                            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
                            {
                                // The staff's CommonCommission is a comma-separated list. Purchase
                                // prices stay on the printout only if one entry is exactly "9000";
                                // "100,9000" keeps them and "100,90001" does not.
                                string[] ss = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                                foreach (string s in ss)
                                {
                                    if (s == "9000")
                                    {
                                        isAuthorityCommission = true;
                                        break;
                                    }
                                }
                                if (!isAuthorityCommission)
                                {
                                    //将价格设置为0
                                    doStockFlowMgrMaster.stockFlowDetails.ForEach(p => p.transPrice = "0.00");
                                }
                            }
                            else
                            {
                                //将价格设置为0
                                doStockFlowMgrMaster.stockFlowDetails.ForEach(p => p.transPrice = "0.00");
                            }
                            DataTable dtReporInfor = null;
                            // am refers to the same object as the field, so assigning
                            // stockFlowMgrNo also changes doStockFlowMgrMaster.
                            API.DoStockFlowMgrMaster am = this.doStockFlowMgrMaster;
                            am.stockFlowMgrNo = stockflowNo;
                            string printerOrA4 = SysConfig.GetInstance().SysINIData.StylusOrA4Printer;
                            // The PFPrintPaper setting is compared without regard to case: "A4"
                            // selects A4, "A4Half" selects half A4, and any other value falls back
                            // to A5.
                            if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4", true) == 0)
                            {
                                dtReporInfor = rcp.PrintJHReportNew(ReportPaper.A4, printerOrA4, am);
                            }
                            else if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4Half", true) == 0)
                            {
                                dtReporInfor = rcp.PrintJHReportNew(ReportPaper.A4HALF, printerOrA4, am);
                            }
                            else
                            {
                                dtReporInfor = rcp.PrintJHReportNew(ReportPaper.A5, printerOrA4, am);
                            }
                            if (dtReporInfor != null)
                            {
                                // The print form is only constructed and disposed; the using block
                                // has no body. It runs only when the report builder returned a
                                // table.
                                using (new FrmCommonPrint(dtReporInfor, am)) {}
                            }
                        }
                        else if (comPringType.Text == "小票")
                        {
                            // The receipt form is given the parsed receipt number, store name and
                            // current time along with the master.
                            using (new FrmCommonPrint(stockflowNo, storeName, billingTime, doStockFlowMgrMaster))
                            {
                            }
                        }
                    }
                }
                else if (insertReturn != null && insertReturn.code != null && string.Compare(insertReturn.code, "1", true) == 0)
                {
                    // The server's data field is logged before either message is shown. Error code
                    // "27000" shows that data; other codes show the server's msg.
                    Log.SaveLogByError($"进货单失败,错误：{insertReturn.data}");
                    if (string.Compare(insertReturn.errorCode, "27000", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("进货单据保存失败,错误描述:" + insertReturn.data);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(insertReturn.msg);
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("进货单据保存失败");
                }
                // Reached on success and on every failure that did not return early, so the button
                // is usable again either way.
                this.btnOK.Enabled = true;
            }
            catch (Exception eee)
            {
                // The full exception is logged, and the button is turned back on even if the
                // failure happened halfway through building the request.
                this.btnOK.Enabled = true;
                Log.SaveLogByError($"进货单失败,错误：{eee}");
                // The message shows only if the exception came before a successful save; failures
                // during printing, after the receipt was saved, are only logged.
                if (!isSuccess) { DrasaRiaMessageBox.ShowMsg("进货单据保存失败"); }
            }
        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        public bool verify()
        {

            // Returns false at the first problem it finds, after showing its message. The order
            // is: an empty grid, then the first line whose ItemQty plus FreeQty is zero or less,
            // then a missing vendor.
            if (this.dgvItem.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择进货商品");
                return false;
            }
            else
            {
                // Only the first offending line is reported; fixing it and resubmitting can show
                // the next one.
                var item = this.ItemCommealList.FirstOrDefault(p => (p.ItemQty + p.FreeQty) <= 0m);
                if (item != null)
                {
                    DrasaRiaMessageBox.ShowMsg($"[{item.ItemName}]进货数量和赠送数量总和不能小于等于0.");
                    return false;
                }
            }

            // vendor must be assigned by the caller beforehand; btnOK_Click sets it from
            // GetSelectCmbId just before calling verify.
            if (vendor == null || string.IsNullOrEmpty(vendor))
            {
                DrasaRiaMessageBox.ShowMsg("请选择供应商");
                return false;
            }
            return true;
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released before the message goes to the form's own handle; the pair
            // runs on each mouse-down on the title panel.
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(base.Handle, 0xA1, 2, 0);
        }
        /// <summary>
        /// 合并相同条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is written as "1" or "0" to the POS section of the INI file. It
            // is also copied into SysINIData.SameBarCodeMerge so the current session uses it
            // without rereading the file.
            string CheckedValue = this.MergeSameBarCodeCheck.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PURCHASE_ORDER.ToString(), CheckedValue);
            SysConfig.GetInstance().SysINIData.SameBarCodeMerge = CheckedValue;
            this.txtCode.Focus();
        }

        private void FrmDoStockFlowMgr_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key is tested separately. Escape goes through the close picture box handler, F1
            // submits, F2 returns to the code box, F3 and F8 click the option and import buttons.
            if (e.KeyCode == Keys.Escape)
            {
                this.pictureBox3_Click(null, e);
            }
            if (e.KeyCode == Keys.F1)
            {
                this.btnOK.PerformClick();
            }
            if (e.KeyCode == Keys.F2)
            {
                this.txtCode.Focus();
            }
            if (e.KeyCode == Keys.F3)
            {
                this.btnOption.PerformClick();
            }
            if (e.KeyCode == Keys.F8)
            {
                this.btnImport.PerformClick();
            }
            if (e.KeyCode == Keys.F9)
            {
                // F9 toggles SkipFocusCheck; the early return stops the uncheck from being
                // followed by the check below.
                if (this.SkipFocusCheck.Checked)
                {
                    this.SkipFocusCheck.Checked = false;
                    return;
                }
                this.SkipFocusCheck.Checked = true;
            }
        }

        private void dgvItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the lowercase 'r' character triggers this; other key presses are ignored.
                if (e.KeyChar == 'r')
                {
                    DataGridView dgv = sender as DataGridView;
                    int crIndex = dgv.CurrentRow.Index;
                    int ccIndex = dgv.CurrentCell.ColumnIndex;
                    int dgvRows = dgvItem.Rows.Count;
                    bool isAutoLine = this.SkipFocusCheck.Checked;
                    // From column 7 on any row except the last, with SkipFocusCheck off, editing
                    // moves to the next row's ItemQty cell; in a 5-row grid, row 2 moves to row 3.
                    // Otherwise focus goes back to the code box.
                    if (ccIndex > 0 && ccIndex == 7 && crIndex >= 0 && crIndex + 1 < dgvRows && !isAutoLine)
                    {
                        dgvItem.CurrentCell = dgvItem.Rows[crIndex + 1].Cells["ItemQty"];
                        dgvItem.BeginEdit(true);
                    }
                    else
                        this.txtCode.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handling this event keeps the grid from showing its default error dialog; the handler
        /// itself only resets the form's ImeMode.
        /// </summary>
        private void dgvItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        }

        /// <summary>
        /// 存至本地，防止出现掉电，系统异常，网络关闭，或者其他原因，造成单据数据丢失的情况
        /// </summary>
        public void Save()
        {
            // A single timestamp is taken so the expressCompany value and the file name below
            // agree.
            DateTime today = DateTime.Now;

            // With no lines there is nothing to keep, so no file is written.
            if (ItemCommealList == null || ItemCommealList.Count <= 0)
            {
                return;
            }
            vendor = GetSelectCmbId();
            // The vendor name is taken from the combo box only when a vendor id was found;
            // otherwise both the id and the name stay null.
            if (vendor != null) { vendorName = comboBox1.Text.Trim(); } else { vendorName = null; }
            remark = this.textBox1.Text.Trim();

            List<API.stockFlowDetails> flowDetails = new List<API.stockFlowDetails>();
            List<API.batchStockInfoList> batchInfos = new List<API.batchStockInfoList>();

            this.doStockFlowMgrMaster.optType = "C";
            this.doStockFlowMgrMaster.orderType = "CIn";
            this.doStockFlowMgrMaster.transStatus = "4";
            // Convert.ToDecimal throws when the label text is not a number, which ends the save
            // without writing a file.
            this.doStockFlowMgrMaster.ttlQty = Convert.ToDecimal(this.lblNumbr.Text).ToString();
            // The price type comes from the isOpenTranHPriceType INI entry and defaults to
            // "purchasePrice" when it is missing or empty.
            var transHPriceType = INIFile.GetInstance().IniReadValue("POS", INIType.isOpenTranHPriceType.ToString());
            if (string.IsNullOrEmpty(transHPriceType)) transHPriceType = "purchasePrice";
            this.doStockFlowMgrMaster.transHPriceType = transHPriceType;
            this.doStockFlowMgrMaster.expressCompany = today.ToString();
            this.doStockFlowMgrMaster.remark = this.remark;
            // No line is checked here, and retail, VIP and rate values are copied whatever the
            // price flags are, so the file holds the grid as it stands.
            foreach (ItemCommealMaster itemCommealMaster in this.ItemCommealList)
            {
                API.stockFlowDetails item = new API.stockFlowDetails();
                API.batchStockInfoList batchInfo = new API.batchStockInfoList();
                item.sortNo = itemCommealMaster.sortNo;
                item.itemCode = itemCommealMaster.ItemCode;
                item.itemName = itemCommealMaster.ItemName;
                item.transQty = itemCommealMaster.ItemQty.ToString();
                item.freeQty = itemCommealMaster.FreeQty.ToString();
                item.salesPrice = itemCommealMaster.RetailPrice.ToString();
                item.transPrice = itemCommealMaster.PurchasePrice.ToString();
                item.unitName = itemCommealMaster.UnitName != null ? itemCommealMaster.UnitName : string.Empty;
                item.totalAmt = itemCommealMaster.TotalAmt.ToString();
                item.vendorName = vendorName;
                item.vendorId = vendor;
                item.qty = itemCommealMaster.Qty.ToString();
                item.remark = itemCommealMaster.remark;
                item.selfNum = itemCommealMaster.SelfNum;
                item.vipPrice = itemCommealMaster.vipPrice;
                item.vipPrice1 = itemCommealMaster.vipPrice;
                item.orgSalesPrice = itemCommealMaster.OrgSalesPrice.ToString();
                item.orgVipPrice1 = itemCommealMaster.orgVipPrice1;
                item.retailPriceRate = itemCommealMaster.itemSource;
                if (this.isopenPurStsUnit)
                {
                    item.purStsQty = itemCommealMaster.purStsQty;
                    // An empty statistic unit name falls back to the line's UnitName.
                    item.purStsUnitName = ((itemCommealMaster.purStsUnitName != null && !string.IsNullOrEmpty(itemCommealMaster.purStsUnitName)) ? itemCommealMaster.purStsUnitName : itemCommealMaster.UnitName);
                }
                flowDetails.Add(item);
                // Batch records are kept only for lines whose isBatchCtl is "1" while batch
                // handling is on, and they carry the raw production date without normalizing it.
                if (this.isBach && string.Compare(itemCommealMaster.isBatchCtl, "1", true) == 0)
                {
                    batchInfo.itemCode = itemCommealMaster.ItemCode;
                    batchInfo.itemName = itemCommealMaster.ItemName;
                    batchInfo.batchNo = itemCommealMaster.batchNo;
                    batchInfo.productionDate = itemCommealMaster.ProductionDate;
                    batchInfo.validityDays = itemCommealMaster.validityDays.ToString();
                    batchInfos.Add(batchInfo);
                }
            }
            // Here totalAmt is parsed without a decimal-places argument, unlike the three places
            // used on submit.
            this.doStockFlowMgrMaster.ttlAmt = (from p in flowDetails
                                                select DataParse.GetDecimal(p.totalAmt)).Sum().ToString();
            this.doStockFlowMgrMaster.stockFlowDetails = flowDetails;
            this.doStockFlowMgrMaster.batchStockInfoList = batchInfos;
            // The file name is "StockFlow" followed by the timestamp down to the second, so two
            // saves within the same second use the same path.
            string filePath = Utils.GetGoodFilePath(string.Format("{0}{1}", "StockFlow", today.ToString("yyyyMMddHHmmss")));
            new JsonFile<API.DoStockFlowMgrMaster>().Save2Exists(this.doStockFlowMgrMaster, filePath);
        }

        /// <summary>
        /// 批量添加商品
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="ItemCommealList"></param>
        public void Add(List<ItemMaster> listItem, List<ItemCommealMaster> ItemCommealList)
        {
            // The outer loop walks listItem backwards, so RemoveAt(i) only shifts entries that
            // have already been visited. On return, listItem holds only the codes not found among
            // the existing lines.
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                ItemMaster item = listItem[i];
                for (int j = 0; j < ItemCommealList.Count; j++)
                {
                    ItemCommealMaster itemCommeal = ItemCommealList[j];
                    // With stockflowItemCode "0", a repeated code, compared without regard to
                    // case, is reported and dropped. With any other value, the existing line's
                    // quantity is raised by one instead.
                    if (string.Compare(stockflowItemCode, "0", true) == 0)
                    {

                        if (string.Compare(item.ItemCode, itemCommeal.ItemCode, true) != 0)
                        {
                            continue;
                        }
                        // One message is shown for each duplicate, and index is left at the
                        // position of the last match found.
                        DrasaRiaMessageBox.ShowMsg($"商品条码[{itemCommeal.ItemCode}],已存在进货列表中");
                        index = ItemCommealList.IndexOf(itemCommeal);
                        listItem.RemoveAt(i);
                        break;
                    }
                    else
                    {
                        if (string.Compare(item.ItemCode, itemCommeal.ItemCode, true) != 0)
                        {
                            continue;
                        }
                        index = ItemCommealList.IndexOf(itemCommeal);
                        // The lookup reads the parameter list, but the update goes through the
                        // field at the same index j. TotalAmt is recomputed from the new quantity:
                        // quantity 2 at price 3.5 becomes 3 and 10.5.
                        this.ItemCommealList[j].ItemQty = this.ItemCommealList[j].ItemQty + 1.0m;
                        this.ItemCommealList[j].TotalAmt = this.ItemCommealList[j].ItemQty * this.ItemCommealList[j].PurchasePrice;
                        listItem.RemoveAt(i);
                        break;
                    }
                }
            }
        }
    }
}
