/*
 * Drives a stock-transfer form. When it is shown, it asks for a store, a price type and a remark.
 * Each scanned or searched item becomes an ItemCommealMaster row in ItemCommealList, which is
 * bound to dgvItem and totalled. On confirmation, btnOK_Click validates the rows and copies them
 * and their batch picks into doStockFlowMgrMaster. It submits that through GoodsTrafficBLL behind
 * a waiting dialog and, on result code "0", stores the price type and may print. The fields
 * vendor, vendorName, remark, index and ItemCommealList are shared by these handlers, and
 * FrmAllocating_Shown sets stockFlowId and strVeryNumber, which btnOK_Click reads later.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Report;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.StockManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManageUI;
namespace DrasaRia.GoodTraffic
{
    public partial class FrmAllocating : BaseForm
    {
        #region 自定义事件
        #region 保存事件
        /// <summary>
        /// 确定调货
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The whole save runs inside this try, so any exception from building, submitting or
            // printing ends in the catch below, which re-enables btnOK, logs the exception text
            // and shows a generic failure message.
            try
            {
                #region 验证
                //判断出货门店是否为空
                if (vendor == "-99999" || vendor == "" || String.IsNullOrEmpty(vendor))
                {
                    // Reached when vendor is null, empty or equals "-99999". The store-and-remark
                    // dialog reopens with the current name and remark prefilled, so the user can
                    // supply the missing store before anything is validated.
                    using (FrmAllocatingOther frm = new FrmAllocatingOther("请选择门店,填写备注", this.vendorName, this.remark, "dh", string.Empty))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowInTaskbar = false;
                        frm.TopMost = true;
                        frm.ShowDialog();
                        // On Yes the dialog's store, name and remark are kept and the save
                        // continues. On any other result the same values are still copied back,
                        // but the save stops here.
                        if (frm.DialogResult == DialogResult.Yes)
                        {
                            vendor = frm.ReturnValue;
                            vendorName = frm.ReturnValueName;
                            remark = frm.ReturnRemark;
                            string stDHtype = frm.stDHtype;
                        }
                        else
                        {
                            vendor = frm.ReturnValue;
                            vendorName = frm.ReturnValueName;
                            remark = frm.ReturnRemark;
                            return;
                        }
                    }

                }
                //数据校验
                if (!verify())
                {
                    // A failed verify() returns before btnOK is disabled, so the button stays
                    // usable and focus goes back to the code box for correction.
                    txtCode.Focus();
                    return;
                }
                if (DialogResult.Yes != DrasaRiaMessageBox.ShowConfirmMsg("是否确认调货", "确认"))
                    return;
                // From this point every exit path turns btnOK back on: the two validation returns
                // in the loop, the end of the result handling and the catch.
                btnOK.Enabled = false;
                #endregion

                List<stockFlowDetails> lstDetail = new List<stockFlowDetails>();
                List<batchStockInfoList> lstBatchDetail = new List<batchStockInfoList>();
                #region 获取单据编号
                // stockFlowId is generated once in FrmAllocating_Shown, so repeated submit
                // attempts from the same form reuse it, while stockflowoptlogId gets a fresh id on
                // every attempt.
                doStockFlowMgrMaster.stockFlowId = stockFlowId;
                doStockFlowMgrMaster.stockflowoptlogId = Utils.GuidToStringID();
                doStockFlowMgrMaster.optType = "C";
                doStockFlowMgrMaster.orderType = "CTrans";
                doStockFlowMgrMaster.transStatus = "1";
                // The selected store (vendor) goes into inStoreId and the form's own StoreId into
                // outStoreId.
                doStockFlowMgrMaster.inStoreId = vendor;//出货门店ID--取进入该界面时选择的门店Id号
                doStockFlowMgrMaster.remark = remark;
                doStockFlowMgrMaster.outStoreId = StoreId;
                doStockFlowMgrMaster.remark = remark;
                doStockFlowMgrMaster.transHPriceType = strTransHPriceType;
                doStockFlowMgrMaster.prepayAmt = "0";
                doStockFlowMgrMaster.remark = remark;
                doStockFlowMgrMaster.inStoreName = vendorName;
                // The creator is recorded as user id and staff name joined by a colon, for example
                // "u01:Name".
                doStockFlowMgrMaster.createdByCode = APICommonData.GetInstance().userId + ":" + SysConfig.GetInstance().G_LoginStaff.StaffName;
                #endregion


                stockFlowDetails _stockFlowDetails;
                #region listdetail   


              
                // The detail lists are local, so when a check inside this loop returns early, the
                // rows built so far are simply discarded and nothing is submitted.
                foreach (ItemCommealMaster item in ItemCommealList)
                {

                    #region 批次
                    if (isBach)
                    {
                        // This check applies only in batch mode, to a row marked batch-controlled
                        // ("1", any case) that has picked batches. The picked salesNum total must
                        // equal ItemQty: ItemQty 5 with batches of 2 and 2 sums to 4 and aborts
                        // the save.
                        if (item.lstItemBatch != null && item.lstItemBatch.Count > 0 && string.Compare(item.isBatchCtl, "1", true) == 0)
                        {
                            var salesSum = item.lstItemBatch.Sum(p => p.salesNum);
                            if (item.ItemQty != salesSum)
                            {
                                DrasaRiaMessageBox.ShowMsg($"批次商品:[{item.ItemCode}]的出货数量[{item.ItemQty}]与选择出货批次数量[{salesSum}]不相等");
                                btnOK.Enabled = true;
                                return;
                            }
                        }
                    }
                    #endregion

                    // The stock check runs only when batch mode is off, the VeryNumber setting
                    // read in FrmAllocating_Shown is "true" (any case), the item type is "N" and
                    // IsShowStkQty is set. Stock 3 against a transfer of 5 aborts the save.
                    if (!isBach && string.Compare(strVeryNumber, "true", true) == 0 && string.Compare(item.ItemType, "N", true) == 0)
                    {
                        if (IsShowStkQty)
                        {
                            if (item.Qty < item.ItemQty)
                            {
                                DrasaRiaMessageBox.ShowMsg($"商品:[{item.ItemCode}]的库存数量[{item.Qty}]小于出货数量[{item.ItemQty}]不满足出货");
                                btnOK.Enabled = true;
                                return;
                            }
                        }
                    }

                    #region 主单商品明细
                    // Each grid row becomes one detail line. Quantities and amounts are sent as
                    // strings, and null unit or vendor names become empty strings.
                    _stockFlowDetails = new stockFlowDetails();
                    _stockFlowDetails.itemCode = item.ItemCode;
                    _stockFlowDetails.itemId = item.ItemId;
                    _stockFlowDetails.transQty = item.ItemQty.ToString();
                    _stockFlowDetails.freeQty = "0";
                    _stockFlowDetails.salesPrice = item.RetailPrice.ToString();
                    _stockFlowDetails.transPrice = item.transPrice.ToString();
                    _stockFlowDetails.unitName = item.UnitName == null ? string.Empty : item.UnitName;
                    _stockFlowDetails.PurchasePrice = item.PurchasePrice;
                    _stockFlowDetails.totalAmt = item.TotalAmt.ToString();
                    _stockFlowDetails.vendorName = item.VendorName == null ? string.Empty : item.VendorName;
                    _stockFlowDetails.vipPrice = item.vipPrice;
                    _stockFlowDetails.itemName = item.ItemName;
                    _stockFlowDetails.productionDate = item.ProductionDate;
                    // LineNo comes from sortNo, which Bind numbers from 1 in list order.
                    _stockFlowDetails.LineNo = DataParse.GetInt(item.sortNo);
                    _stockFlowDetails.sortNo = item.sortNo;
                    _stockFlowDetails.selfNum = item.SelfNum;
                    _stockFlowDetails.remark = item.remark;
                    _stockFlowDetails.specification = item.Specification;

                    lstDetail.Add(_stockFlowDetails);
                    #endregion

                    #region 批次商品明细

                    // Batch lines are collected whenever the row has picked batches, without
                    // checking isBach or isBatchCtl. Each picked salesNum becomes the batch
                    // transQty, tagged with this form's store and the current store system code.
                    if (item.lstItemBatch != null && item.lstItemBatch.Count > 0)
                    {

                        //数据转换
                        foreach (var b in item.lstItemBatch)
                        {


                            batchStockInfoList _batchStock = new batchStockInfoList();
                            _batchStock.id = b.id;
                            _batchStock.itemId = b.itemId;
                            _batchStock.itemCode = b.itemCode;
                            _batchStock.itemName = b.itemName;
                            _batchStock.storeId = this.StoreId;
                            _batchStock.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                            _batchStock.productionDate = b.productionDate;
                            _batchStock.validityDays = DataParse.GetDecimal(b.validityDays).ToString();
                            _batchStock.transQty = DataParse.GetDecimal(b.salesNum).ToString();
                            _batchStock.freeQty = "0";
                            _batchStock.batchNo = b.batchNo;
                            _batchStock.curQty = DataParse.GetDecimal(b.curQty).ToString();
                            _batchStock.validityDays = DataParse.GetDecimal(b.validityDays).ToString();
                            lstBatchDetail.Add(_batchStock);
                        }

                    }
                    #endregion
                }
                #endregion


                // The header totals are plain sums over ItemCommealList, for example quantities 2
                // and 3 give "5".
                doStockFlowMgrMaster.ttlQty = ItemCommealList.Sum(p => p.ItemQty).ToString();
                doStockFlowMgrMaster.ttlAmt = ItemCommealList.Sum(p => p.TotalAmt).ToString();
                int seq = 1;
                // Detail sortNo values are renumbered 1..n in the order the lines were added.
                lstDetail.ForEach(p => p.sortNo = seq++);

                doStockFlowMgrMaster.stockFlowDetails = lstDetail;
                // When no batch lines were collected, the master carries null instead of an empty
                // list.
                doStockFlowMgrMaster.batchStockInfoList = lstBatchDetail != null && lstBatchDetail.Count > 0 ? lstBatchDetail : null;

                ReturnGoods returnGoods = new ReturnGoods();
                #region MyRegion
                // The API call runs inside FrmWaiting with the given message. The checks below
                // test returnGoods for null, because the call's Data result is assigned to it
                // directly.
                FrmWaiting _waiting = new FrmWaiting(
                        (objYun, args) =>
                        {
                            returnGoods = GoodsTrafficBLL.APIdoStockFlowMgr(doStockFlowMgrMaster).Data;
                        },
                        60,
                        "正在提交调货单据，请稍后...",
                        false,
                        true);
                _waiting.StartPosition = FormStartPosition.CenterScreen;
                _waiting.ShowDialog(this);
                // Any message left on the waiting form is shown before the result code is
                // examined.
                if (!string.IsNullOrEmpty(_waiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(_waiting.Message);
                }
                // Result code "0" (case-insensitive) is success. Only then is the price type
                // written back to the POS section of the INI file and the form's DialogResult set
                // to OK, which closes a modally shown form once this handler returns.
                if (returnGoods != null && returnGoods.code != null && string.Compare(returnGoods.code, "0", true) == 0)
                {

                    INIFile.GetInstance().IniWriteValue("POS", INIType.TransHPriceType.ToString(), strTransHPriceType);
                    DrasaRiaMessageBox.ShowMsg("调货单据保存成功");
                    DialogResult = DialogResult.OK;

                    #region 打印
                    var stockFlowCode = "";
                    var storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    string opttime = SysConfig.CurrentDateTimeString;
                    if (returnGoods.code == "0")
                    {
                        // The document number is the second dash-separated part of msg: "ok-DH01"
                        // yields "DH01" and "a-b-c" yields "b". A msg without a dash leaves the
                        // number empty for printing.
                        if (returnGoods.msg.Contains("-"))
                        {
                            stockFlowCode = returnGoods.msg.Split('-')[1];
                        }
                    }
                    ReprotCommonPrint _ReprotCommonPrint = new ReprotCommonPrint();
                    // Printing happens only when the DHPrint INI value is present and converts to
                    // true. The print-type combo text then picks the A4/dot-matrix path or the
                    // receipt path, and any other text prints nothing.
                    if (!string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.DHPrint.ToString())) && ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.DHPrint.ToString())))
                    {
                        if (comPringType.Text == "A4/针打")
                        {

                            #region 进价打印权限
                            // Purchase prices stay on the lines only when the staff's
                            // comma-separated CommonCommission list contains exactly "9000".
                            // "100,9000" keeps them, while "100" or an empty value sets every
                            // line's PurchasePrice to 0 on the submitted master before it goes to
                            // the report.
                            bool isPrint = false; // 是否有进价打印权限
                            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
                            {
                                string[] commssionlist = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');

                                foreach (var commssion in commssionlist)
                                {
                                    if (commssion == "9000")
                                    {
                                        isPrint = true;
                                        break;
                                    }
                                }

                                if (!isPrint)
                                {
                                    //调货清空进价
                                    doStockFlowMgrMaster.stockFlowDetails.ForEach(p => p.PurchasePrice = 0.00M);
                                }
                            }

                            else
                            {
                                //调货清空进价
                                doStockFlowMgrMaster.stockFlowDetails.ForEach(p => p.PurchasePrice = 0.00M);
                            }

                            #endregion

                            DataTable dt = null;
                            // model refers to the same master object, so assigning stockFlowMgrNo
                            // also changes doStockFlowMgrMaster itself.
                            DrasaRia.API.DoStockFlowMgrMaster model = doStockFlowMgrMaster;
                            model.stockFlowMgrNo = stockFlowCode;
                            var printerName = SysConfig.GetInstance().SysINIData.StylusOrA4Printer;

                            // PFPrintPaper is matched case-insensitively: "A4" and "A4Half" select
                            // those layouts, and any other value, including empty, falls through
                            // to A5.
                            if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4", true) == 0)
                            {

                                dt = _ReprotCommonPrint.PrintDHReportNew(ReportPaper.A4, printerName, model, null);
                            }
                            else if (string.Compare(SysConfig.GetInstance().SysINIData.PFPrintPaper, "A4Half", true) == 0)
                            {
                                dt = _ReprotCommonPrint.PrintDHReportNew(ReportPaper.A4Half, printerName, model, null);

                            }
                            else
                            {
                                dt = _ReprotCommonPrint.PrintDHReportNew(ReportPaper.A5, printerName, model, null);

                            }
                            // When PrintDHReportNew returns no table, the print form is not
                            // created at all.
                            if (dt != null)
                            {
                                using (FrmCommonPrint frm = new FrmCommonPrint(dt, model, "DH"))
                                {
                                }
                            }
                        }
                        else if (comPringType.Text == "小票")
                        {
                            // The receipt path first writes "0" to DHPrintPagesHalf in the POS
                            // section, then builds the receipt print form from the document
                            // number, store name, current time string and master.
                            string strPrintType = "0";
                            INIFile.GetInstance().IniWriteValue("POS", INIType.DHPrintPagesHalf.ToString(), strPrintType.ToString());
                            using (FrmCommonPrint frm = new FrmCommonPrint(stockFlowCode, storeName, opttime, doStockFlowMgrMaster))
                            {

                            }
                        }
                    }
                    #endregion
                }

                #endregion

                #region 处理返回
                else if (returnGoods != null && returnGoods.code != null && string.Compare(returnGoods.code, "1", true) == 0)
                {
                    // Result code "1" is a reported failure: the server's data text is logged.
                    // With errorCode "27000" that data text is shown, and otherwise the server msg
                    // is shown.
                    DrasaRia.TLog.Log.SaveLogByError($"调货单据失败,错误码：{returnGoods.data}");

                    if (string.Compare(returnGoods.errorCode, "27000", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("调货单据保存失败,错误描述:" + returnGoods.data);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(returnGoods.msg);
                    }

                }
                else
                {
                    // Reached for a null result, a null code or any code other than "0" or "1".
                    DrasaRiaMessageBox.ShowMsg("调货单据保存失败");
                }
                // This runs after success and failure alike, because a successful save with
                // DialogResult OK only closes the form once the handler returns.
                btnOK.Enabled = true;
                #endregion
            }
            catch (Exception e1)
            {
                // Any exception also leaves the button enabled, so the user can retry with the
                // same stockFlowId.
                btnOK.Enabled = true;
                DrasaRia.TLog.Log.SaveLogByError($"调货单据失败,错误码：{e1.ToString()}");
                DrasaRiaMessageBox.ShowMsg("调货单据保存失败");
            }

        }
        #endregion
        #region 关闭
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            txtCode.Focus();
            // When StockadjhType is "2" the form closes without offering to keep a draft.
            if (string.Compare(StockadjhType, "2", true) == 0)
            {
                Close();
            }
            else
            {

                // With rows present, answering Yes saves them as a draft through Save before
                // closing, and any other answer closes and drops them. An empty or null list
                // closes directly.
                if (ItemCommealList != null && ItemCommealList.Count > 0)
                {
                    if (DialogResult.Yes != DrasaRiaMessageBox.ShowConfirmMsg("是否保存未完成的单据草稿", "是"))
                    {
                        Close();
                    }
                    else
                    {
                        Save();
                        Close();
                    }

                }
                else
                {
                    Close();
                }
            }


        }
        #endregion
        /// <summary>
        /// 加载
        /// </summary>
        private void FrmAllocating_Shown(object sender, EventArgs e)
        {

            // The store selection dialog opens first, each time the form is shown. Price type,
            // store and remark are taken from it only on OK, so cancelling leaves them unset and
            // btnOK_Click will ask for the store again.
            using (FrmAllocatingStore frm = new FrmAllocatingStore())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                frm.TopMost = true;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frm.selectPrice) && frm.selectPrice != "")
                    {
                        cmbPrice.SelectedValue = frm.selectPrice;
                    }
                    // The store id "-99999" or an empty id is stored as an empty string, which
                    // btnOK_Click treats as no store chosen.
                    vendor = frm.selectAllocaStoreId != "-99999" && !string.IsNullOrEmpty(frm.selectAllocaStoreId) ? frm.selectAllocaStoreId : string.Empty;
                    vendorName = frm.selectAllocaStoreName;
                    remark = frm.strRemark;
                    // The price-change handler is called by hand here because this method only
                    // subscribes it at its end, after setting SelectedValue above.
                    cmbPrice_SelectedIndexChanged(null, null);
                }
            }
            // strVeryNumber feeds the stock-sufficiency check in btnOK_Click.
            strVeryNumber = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.VeryNumber.ToString());
            // Becomes "0" only when the config value is "0" (any case). Any other value, including
            // null, gives "1".
            stockflowItemCode = string.Compare(SysConfig.GetInstance().G_StockflowConfig.IsStockflowSameItemCode, "0", true) == 0 ? "0" : "1";
            // Each time the form is shown, a new document id is generated and reused by every save
            // attempt from this form.
            stockFlowId = Utils.GuidToStringID();
            txtCode.Focus();
            TextBoxTool.SetWatermark(txtCode, "条码/名称/货号/拼音码");
            cmbPrice.SelectedIndexChanged += new EventHandler(cmbPrice_SelectedIndexChanged);

        }
        /// <summary>
        /// 条码聚焦
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the code box runs the item lookup.
            if (e.KeyCode == Keys.Return)
            {
                search();
            }
        }
        #endregion
        #region  API取商品条码查询、聚焦、绑定

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        public void search()
        {
            // This branch applies when IsOpenConn is 0 and the inventory combo value is "8800".
            // Input must be exactly two comma-separated parts, for example "A,B", which go to
            // SelectBindItem. Any other shape just clears the box, and exceptions here are
            // swallowed.
            if (IsOpenConn == 0 && comInventory.SelectedValue.ToString() == "8800")
            {
                try
                {
                    InputLanguage.FromCulture(CultureInfo.GetCultureInfo("en-US"));
                    string strCode = txtCode.Text.Trim();
                    if (string.IsNullOrEmpty(strCode))
                    {
                        return;
                    }
                    string[] codes = strCode.Split(',');
                    if (codes.Length == 2)
                    {
                        SelectBindItem(codes[0], codes[1]);
                        txtCode.Text = string.Empty;
                    }
                    else
                    {
                        txtCode.Focus();
                        txtCode.Text = string.Empty;
                    }
                }
                catch { }
            }
            else
            {
                int stkshowQty = 1;

                // Resetting index to -1 makes Bind select the last visible row, which the quantity
                // edit at the end then targets.
                index = -1;
                string txt = txtCode.Text.Trim();

                ResultModel<List<ItemMaster>> model = null;

                // A match on an alternate code replaces the typed text with that item's ItemCode,
                // so the following search uses the main code.
                ItemMaster _temp = ItemBLL.getInstance().GetGoodsItemOtherCode(txt);

                if (_temp != null && !string.IsNullOrEmpty(_temp.ItemCode))
                {
                    txt = _temp.ItemCode;
                }
                // The local search is taken as an exact match only when it returns exactly one
                // item. Zero or several hits fall through to the API search below.
                model = ItemBLL.getInstance().GetItemSelectList(txt, "S", "No", null, 1000, 1, false, string.Empty);

                if (model != null && model.Data.Count == 1)//精准匹配
                {
                    List<ItemMaster> lstItem = model.Data;

                    List<string> _list = new List<string>();
                    //成功
                    if (addToListCheckBox.Checked)
                    {
                        // Add runs only when the checkbox is ticked. ChioseBind below always
                        // appends new rows to ItemCommealList regardless.
                        Add(lstItem, ItemCommealList);
                    }
                    // Stock figures are fetched only when stock display is on and the network is
                    // online, using the ids of the matched items.
                    if (IsShowStkQty && SysConfig.IsNetworkOnline && lstItem != null && lstItem.Count >= 1)
                    {
                        _list.Add(lstItem[0].Id);
                        SelectYunStock(_list, lstItem);
                    }
                    ChioseBind(lstItem);
                    txtCode.Text = "";
                }
                else
                {
                    var itemCode = txt;

                    // The fallback API search asks for page 1 with up to 100 items and passes
                    // stkshowQty 1.
                    List<ItemMaster> resultList = ItemBLL.getInstance().GetAPIItem(itemCode, "S", "NO", 100, 1, string.Empty, new int[] { stkshowQty }).Data;
                    //判断是否存在或者是否存库
                    if (resultList == null || resultList.Count <= 0)
                    {
                        // With no result, the user may add a new item. The add form is skipped
                        // only when the staff has AddItem set and GetStaffRule returns false.
                        // Either way the method returns here and skips the focus handling below.
                        if (DrasaRiaMessageBox.ShowConfirmMsg("商品[" + txt + "]未找到或该商品不是管理库存商品,是否新增该商品", "商品") == DialogResult.Yes)
                        {
                            if (SysConfig.GetInstance().G_LoginStaff.AddItem && !GetStaffRule(Authorize.SuggOrder_02, StaffCode))
                                return;
                            ShowItemAdd(SysConfig.GetInstance().TradeType);
                        }
                        return;
                    }

                    #region 判断是否精准匹配
                    //选中单个匹配商品
                    if (resultList != null && resultList.Count == 1)
                    {
                        List<string> _list = new List<string>();
                        _list.Add(resultList[0].Id);
                        if (addToListCheckBox.Checked)
                        {
                            Add(resultList, ItemCommealList);
                        }
                        if (IsShowStkQty && SysConfig.IsNetworkOnline)
                        {
                           
                            SelectYunStock(_list, resultList);
                           
                        }

                        ChioseBind(resultList);

                        txtCode.Text = "";
                    }
                    else
                    {
                        // Several matches open the search picker. Closing it without OK returns
                        // immediately, so the code text stays in the box.
                        FrmSearchItem frm = new FrmSearchItem(txt, "S", "AL", string.Empty, this);

                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult != DialogResult.OK) return;

                        List<ItemMaster> itemAdd = frm.ReturnItemList;
                        List<string> _list = new List<string>();
                        if (itemAdd != null && itemAdd.Count > 0)
                        {
                            if (addToListCheckBox.Checked)
                            {
                                Add(itemAdd, ItemCommealList);
                            }
                            if (IsShowStkQty && SysConfig.IsNetworkOnline)
                            {
                                for (int i = 0; i < itemAdd.Count; i++)
                                {
                                    _list.Add(itemAdd[i].Id);
                                }
                                SelectYunStock(_list, itemAdd);
                            }
                            ChioseBind(itemAdd);
                            txtCode.Text = "";
                        }
                    }
                    #endregion
                }
                // In continuous-scan mode focus stays in the code box for the next scan. Otherwise
                // the quantity cell of the selected row is put into edit mode.
                if (continuousSweepCheckBox.Checked)
                {
                    txtCode.Focus();
                }
                else
                {

                    if (dgvItem.Rows.Count > 0 && index >= 0)
                    {
                        // This relies on index set by Bind. If Bind did not set it, index is
                        // -1 and the edit is skipped.
                        dgvItem.CurrentCell = dgvItem.Rows[index].Cells["ItemQty"];
                        dgvItem.BeginEdit(true);
                    }

                }
            }

        }
        #endregion

        #region 绑定
        public void ChioseBind(List<ItemMaster> listItem)
        {
            for (int i = 0; listItem != null && i < listItem.Count; i++)
            {
                ItemMaster temp = listItem[i];

                ItemCommealMaster addItem = new ItemCommealMaster();

                addItem.ObjectState = DataState.Add;
                addItem.ItemCode = temp.ItemCode;
                addItem.ItemName = temp.ItemName;
                // The purchase price is rounded to the configured PriceNumber decimals.
                addItem.PurchasePrice = Math.Round(temp.PurchasePrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                addItem.RetailPrice = temp.RetailPrice;
                // ItemQty defaults from StkQty rounded to QtyNumber decimals when StkQty is
                // positive. A StkQty of 0 or less gives a quantity of 1.
                addItem.ItemQty = temp.StkQty > 0 ? DataParse.GetDecimal(temp.StkQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) : 1;
                addItem.Qty = temp.Qty;
                addItem.UnitName = temp.UnitName == null ? string.Empty : temp.UnitName;
                addItem.ItemId = temp.Id;
                addItem.VendorName = temp.VendorName;
                // A VipPrice1 of 0 is stored as an empty string rather than "0".
                addItem.vipPrice = temp.VipPrice1 == 0 ? "" : temp.VipPrice1.ToString();
                addItem.ProductionDate = temp.ProductionDate;
                addItem.SelfNum = temp.SelfNum;
                addItem.Specification = temp.Specification;
                addItem.isBatchCtl = temp.isBatchCtl.ToString();
                addItem.remark = temp.Remark;
                addItem.ItemType = temp.ItemType;
                // In batch mode a batch-controlled row gets the label "出货批次" as its batchNo, and
                // other rows get an empty one.
                addItem.batchNo = isBach && string.Compare(addItem.isBatchCtl, "1", true) == 0 ? "出货批次" : string.Empty;


                addItem.vipPrice2 = temp.VipPrice2;
                addItem.vipPrice3 = temp.VipPrice3;
                addItem.vipPrice4 = temp.VipPrice4;
                addItem.vipPrice5 = temp.VipPrice5;
                addItem.wholePrice1 = temp.WholePrice1;
                // Wholesale prices 2 to 5 are rounded to 4 decimals, while wholePrice1 is copied
                // as is.
                addItem.wholePrice2 = DataParse.GetDecimal(temp.WholePrice2, 4);
                addItem.wholePrice3 = DataParse.GetDecimal(temp.WholePrice3, 4);
                addItem.wholePrice4 = DataParse.GetDecimal(temp.WholePrice4, 4);
                addItem.wholePrice5 = DataParse.GetDecimal(temp.WholePrice5, 4);

                //配送价格转换
                addItem.transPrice = getTransPrice(strTransHPriceType, temp);
                // The line total is transPrice × ItemQty rounded to PriceNumber decimals, for
                // example 2.5 × 3 = 7.5.
                addItem.TotalAmt = DataParse.GetDecimal(addItem.transPrice * addItem.ItemQty, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                this.ItemCommealList.Add(addItem);
            }
            // Rebinding and totals run once after all rows are appended, not once per item.
            Bind();
            compute(ItemCommealList);
        }
        #endregion

        #region 绑定
        public void Bind()
        {
            try
            {
                if (this.ItemCommealList != null)
                {

                    // Every grid row template is set to height 42 before binding.
                    this.dgvItem.RowTemplate.Height = 42;
                    int seq = 1;
                    // sortNo is renumbered 1..n over the whole list, including rows in Delete
                    // state, before the filtered view is bound.
                    ItemCommealList.ForEach(p => p.sortNo = seq++);
                    // FindAll returns a new list, so the grid shows a snapshot without Delete
                    // rows, and later changes to ItemCommealList appear only after the next Bind.
                    dgvItem.DataSource = this.ItemCommealList.FindAll(p => p.ObjectState != DataState.Delete);
                    // A negative index selects the last visible row: with 3 rows it becomes 2.
                    // With no visible rows it stays -1, so the cell assignment throws and the
                    // empty catch absorbs it.
                    index = index < 0 ? this.dgvItem.Rows.Count - 1 : index;
                    this.dgvItem.CurrentCell = this.dgvItem.Rows[index].Cells[0];

                }
            }
            catch
            {

            }
        }
        #endregion

        #region 计算
        /// <summary>
        /// 计算
        /// </summary>
        public void compute(List<ItemCommealMaster> list)
        {
            try
            {
                // With a null list both labels show 0.
                decimal qty = 0, totalAmt = 0;
                if (list != null)
                {
                    qty = list.Sum(p => p.ItemQty);
                    // The amount is recomputed from transPrice × ItemQty per row, not from the
                    // rounded TotalAmt. Rows 2 × 1.5 and 1 × 4 show a quantity of 3 and an amount
                    // of 7.0.
                    totalAmt = list.Sum(p => p.transPrice * p.ItemQty);
                }
                this.lblNumbr.Text = qty.ToString();
                this.lblttlAmt.Text = totalAmt.ToString();
            }
            catch
            {

            }
        }
        #endregion

        #endregion
    }
}
