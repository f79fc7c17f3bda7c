/*
 * Handles the stock-in form's item grid sorting, saving the current items as a cloud draft order,
 * loading the vendor picker and reading counts from three handheld inventory scanner models.
 * VendorBind fills the vendor and scanner lists, and the scanner choice decides which read routine
 * btnInventory_Click runs. For the AB-890, ReceiveUSBAB890 opens the HID device and sends an
 * upload command. hid_DataReceived then rebuilds each record and feeds its code and count to
 * SelectBindItem. A worker thread shows progress until the received count equals the device's
 * announced total, while a 5-second timer ends the session when data stalls. These steps share the
 * Counts, Countss and QCount counters, the Threadloop flag, dialogsult and the sb buffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.Report;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using DrasaRia.SysManage;

namespace DrasaRia.GoodTraffic
{
    public partial class FrmDoStockFlowMgr : BaseForm
    {
        #region 商品列表技术流水点击事件
        /// <summary>
        /// Sorts the non-deleted items by the clicked column and rebinds the grid. All four
        /// sortable columns share the single SortOrder_ toggle, which flips on every click. So
        /// clicking PurchasePrice and then RetailPrice sorts descending and then ascending, not
        /// descending twice. Any other column leaves BindList empty, and the grid is left as it
        /// was.
        /// </summary>
        private void dgvItem_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Stays empty for columns the switch does not handle, which the count check at the end
            // uses to skip rebinding.
            List<ItemCommealMaster> BindList = new List<ItemCommealMaster>();
            int colindex = e.ColumnIndex;
            string colName = this.dgvItem.Columns[colindex].Name.ToString();
            switch (colName)
            {
                case "PurchasePrice":
                    {
                        if (SortOrder_ == 0)
                        {
                            SortOrder_ = 1;
                            // Items in state Del are kept out of the displayed list only;
                            // ItemCommealList keeps them and its own order, because FindAll and
                            // OrderBy build new lists.
                            BindList = ItemCommealList.FindAll(p => p.ObjectState != DataState.Del).OrderByDescending(p => p.PurchasePrice).ToList();
                        }
                        else
                        {
                            SortOrder_ = 0;
                            BindList = ItemCommealList.FindAll(p => p.ObjectState != DataState.Del).OrderBy(p => p.PurchasePrice).ToList();
                        }
                        break;
                    }
                case "RetailPrice":
                    {
                        if (SortOrder_ == 0)
                        {
                            SortOrder_ = 1;
                            BindList = ItemCommealList.FindAll(p => p.ObjectState != DataState.Del).OrderByDescending(p => p.RetailPrice).ToList();
                        }
                        else
                        {
                            SortOrder_ = 0;
                            BindList = ItemCommealList.FindAll(p => p.ObjectState != DataState.Del).OrderBy(p => p.RetailPrice).ToList();
                        }
                        break;
                    }
                // The switch compares column names case-sensitively, so this branch needs a column
                // named exactly "qty".
                case "qty":
                    {
                        if (SortOrder_ == 0)
                        {
                            SortOrder_ = 1;
                            BindList = ItemCommealList.FindAll(p => p.ObjectState != DataState.Del).OrderByDescending(p => p.Qty).ToList();
                        }
                        else
                        {
                            SortOrder_ = 0;
                            BindList = ItemCommealList.FindAll(p => p.ObjectState != DataState.Del).OrderBy(p => p.Qty).ToList();
                        }
                        break;
                    }
                case "ItemCode":
                    {
                        if (SortOrder_ == 0)
                        {
                            SortOrder_ = 1;
                            BindList = ItemCommealList.FindAll(p => p.ObjectState != DataState.Del).OrderByDescending(p => p.ItemCode).ToList();
                        }
                        else
                        {
                            SortOrder_ = 0;
                            BindList = ItemCommealList.FindAll(p => p.ObjectState != DataState.Del).OrderBy(p => p.ItemCode).ToList();
                        }
                        break;
                    }

            }
            // If every item is in state Del, BindList is empty and the grid keeps showing its
            // previous rows. Setting DataSource to null first makes the grid drop the old binding
            // before the new list is attached.
            if (BindList != null && BindList.Count > 0)
            {
                this.dgvItem.DataSource = null;
                this.dgvItem.Refresh();
                this.dgvItem.DataSource = BindList;
            }
        }
        #endregion 

        #region 已有几个单
        /// <summary>
        /// Builds a draft stock-in order from every entry in ItemCommealList and posts it through
        /// GoodsTrafficBLL.APIdoStockFlowMgr while a waiting dialog is shown. The header is marked
        /// optType "C", orderType "CIn" and transStatus "-1". Code "0" shows a success text and
        /// resets the form through empty(). Code "1" is logged together with the message and data,
        /// and any other result shows a generic failure.
        /// </summary>
        private void btnCloubOrder_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The check uses the grid's row count, not ItemCommealList.
                if (this.dgvItem.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无数据信息", "保存草稿");
                    return;
                }
                DialogResult reslut = DrasaRiaMessageBox.ShowConfirmMsg("是否确认保存草稿至云端", "确认");
                if (reslut != DialogResult.Yes)
                    return;
                // The vendor id and name are read once before the loop because every detail line
                // copies them. GetSelectCmbId gives an empty string when no vendor is selected.
                vendor = GetSelectCmbId();
                vendorName = this.comboBox1.Text.Trim();
                remark = this.textBox1.Text.Trim();
                List<stockFlowDetails> liststockFlow = new List<stockFlowDetails>();
                var batchStockInfos = new List<batchStockInfoList>();
                // Each click generates a fresh stockFlowId and stockflowoptlogId on the shared
                // doStockFlowMgrMaster object.
                doStockFlowMgrMaster.stockFlowId = Utils.GuidToStringID();

                doStockFlowMgrMaster.stockflowoptlogId = Utils.GuidToStringID();
                //进货单新增
                doStockFlowMgrMaster.optType = "C";
                doStockFlowMgrMaster.orderType = "CIn";
                doStockFlowMgrMaster.transStatus = "-1";
                // The total quantity comes from the label text, rounded with the price decimal
                // setting PriceNumber, not summed from the lines.
                doStockFlowMgrMaster.ttlQty = DataParse.GetDecimal(lblNumbr.Text, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber).ToString();
                doStockFlowMgrMaster.inStoreId = this.StoreId;
                doStockFlowMgrMaster.transHPriceType = "purchasePrice";
                doStockFlowMgrMaster.prepayAmt = "0";//预付金额默认为0
                doStockFlowMgrMaster.remark = remark;
                doStockFlowMgrMaster.expressCompany = string.Empty;
                // Unlike the grid sort, this loop also sends entries whose ObjectState is Del.
                foreach (var item in ItemCommealList)
                {
                    stockFlowDetails lg = new stockFlowDetails();
                    lg.itemCode = item.ItemCode;
                    lg.itemName = item.ItemName;
                    lg.transQty = item.ItemQty.ToString();
                    lg.freeQty = item.FreeQty.ToString();
                    lg.salesPrice = item.RetailPrice.ToString();//用orgsalesprice获取不到
                    lg.orgSalesPrice = item.OrgSalesPrice.ToString();
                    // Purchase price and line total are rounded to PriceNumber decimal places
                    // before being turned into strings. The retail and original sales prices are
                    // sent unrounded.
                    lg.transPrice = DataParse.GetDecimal(item.PurchasePrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber).ToString();
                    lg.unitName = item.UnitName == null ? string.Empty : item.UnitName;
                    lg.totalAmt = DataParse.GetDecimal(item.TotalAmt, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber).ToString();
                    lg.vendorName = vendorName; //供应商名字
                    lg.vendorId = vendor;   //供应商ID
                    lg.sortNo = item.sortNo;
                    lg.remark = item.remark;
                    lg.orgVipPrice1 = item.orgVipPrice1;
                    // purStsQty and purStsUnitName are only filled when isopenPurStsUnit is set;
                    // otherwise they keep the detail object's defaults.
                    if (isopenPurStsUnit)
                    {
                        lg.purStsQty = item.purStsQty;
                        lg.purStsUnitName = item.purStsUnitName;
                    }
                    // With isVipPriceP off, both member price fields are sent as null. With it on,
                    // both take item.vipPrice.
                    if (!isVipPriceP)
                    {
                        lg.vipPrice = null;       //会员价(商品维度取)
                        lg.vipPrice1 = null;      //会员价(数据迁移用)(商品维度取)  
                    }
                    else
                    {
                        lg.vipPrice = item.vipPrice;       //会员价(商品维度取)
                        lg.vipPrice1 = item.vipPrice;      //会员价(数据迁移用)(商品维度取)
                    }
                    // retailPriceRate is set only when isDoRPriceRate is on and itemSource parses
                    // to a value above zero at 3 decimals. For example, "1.2" is copied, while "0"
                    // or "" leaves the field unset.
                    if (isDoRPriceRate && item.itemSource != null && DataParse.GetDecimal(item.itemSource, 3) > 0)
                        lg.retailPriceRate = item.itemSource;
                    liststockFlow.Add(lg);

                    // Batch rules apply only when isBach is on and the item's isBatchCtl equals
                    // "1", compared without regard to case.
                    if (isBach && string.Compare(item.isBatchCtl, "1", true) == 0)
                    {
                        var batchNo = item.batchNo;
                        var productionDate = item.ProductionDate;
                        // When validityDays has no value, ToString yields an empty string, which
                        // the check below rejects.
                        var validityDays = item.validityDays.ToString();//--这里validityDays为int类型.如果为空,则提示此项必填
                        // Any missing batch field aborts the whole save before the request,
                        // re-enabling btnOK. By then the header fields above have already been
                        // overwritten on doStockFlowMgrMaster.
                        if (batchNo == null || string.IsNullOrEmpty(batchNo))
                        {
                            this.btnOK.Enabled = true;
                            DrasaRiaMessageBox.ShowMsg(string.Format("商品:[{0}]开启批次管理,必须输入批次号", item.ItemCode));
                            return;
                        }
                        if (productionDate == null || string.IsNullOrEmpty(productionDate))
                        {
                            this.btnOK.Enabled = true;
                            DrasaRiaMessageBox.ShowMsg(string.Format("商品:[{0}]开启批次管理,必须输入生产日期", item.ItemCode));
                            return;
                        }
                        // A negative number of validity days is rejected the same way as an empty
                        // one; zero is accepted.
                        if (validityDays == null || string.IsNullOrEmpty(validityDays) || DataParse.GetDecimal(validityDays) < 0)
                        {
                            this.btnOK.Enabled = true;
                            DrasaRiaMessageBox.ShowMsg(string.Format("商品:[{0}]开启批次管理,必须输入有效天数", item.ItemCode));
                            return;
                        }
                        // One batch record is added per batch-controlled item, each with its own
                        // new id and the store's system code.
                        batchStockInfoList bs = new batchStockInfoList();
                        bs.id = Utils.GuidToStringID();
                        bs.itemId = item.ItemId;
                        bs.itemCode = item.ItemCode;
                        bs.itemName = item.ItemName;
                        bs.storeId = this.StoreId;
                        bs.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                        bs.productionDate = item.ProductionDate;
                        bs.validityDays = item.validityDays.ToString();
                        bs.transQty = item.ItemQty.ToString();
                        bs.freeQty = item.FreeQty.ToString();
                        bs.batchNo = item.batchNo;
                        // This repeats the assignment above with a fallback of "0" when
                        // validityDays has no value, which the earlier check already rules out.
                        bs.validityDays = item.validityDays != null ? item.validityDays.ToString() : "0";
                        batchStockInfos.Add(bs);
                    }
                }
                doStockFlowMgrMaster.stockFlowDetails = liststockFlow;
                // The order amount sums the line totals parsed at 3 decimals. For example, lines
                // of "12.50" and "3.25" give "15.75".
                doStockFlowMgrMaster.ttlAmt = doStockFlowMgrMaster.stockFlowDetails.Sum(p => DataParse.GetDecimal(p.totalAmt, 3)).ToString();   //下单金额
                doStockFlowMgrMaster.batchStockInfoList = batchStockInfos;

                API.ReturnGoods APIResult = new ReturnGoods();
                // The delegate writes APIResult from inside FrmWaiting with a limit of 60, and the
                // result is only read after ShowDialog returns.
                FrmWaiting frmWaiting = new FrmWaiting(delegate
                {
                    APIResult = GoodsTrafficBLL.APIdoStockFlowMgr(doStockFlowMgrMaster).Data; ;
                }, 60, "正在提交进货单草稿，请稍后...");
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // A message from the waiting form is shown and btnOK is re-enabled, but the result
                // checks below still run and, with no result, end in the generic failure branch.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                    this.btnOK.Enabled = true;
                }

                // A non-empty msg from the server replaces the default success text.
                if (APIResult != null && APIResult.code != null && string.Compare(APIResult.code, "0", true) == 0)
                {
                    if (APIResult.msg != "")
                    {
                        DrasaRiaMessageBox.ShowMsg(APIResult.msg);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("进货单草稿保存成功");
                    }
                    empty();

                }
                else if (APIResult != null && APIResult.code != null && string.Compare(APIResult.code, "1", true) == 0)
                {
                    // The server's data field is appended after "-->" so that both the log and the
                    // message show it.
                    string msg = APIResult.msg ?? "";
                    msg = msg + string.Format("-->{0}", APIResult.data);
                    Log.SaveLogByError(string.Format("进货单草稿失败,错误：{0}", msg));
                    DrasaRiaMessageBox.ShowMsg("进货单草稿保存失败,错误描述:" + msg);

                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("进货单草稿保存失败");
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised while building or sending land here; btnOK is not re-enabled
                // on this path.
                DrasaRiaMessageBox.ShowMsg("进货单草稿保存失败\r\n" + ex.Message);
            }
        }
        #endregion
        #region 绑定供应商
        /// <summary>
        /// 绑定供应商
        /// </summary>
        public void VendorBind()
        {
            //--查询供应商
            ResultModel<List<VendorMaster>> resultVendor = VendorBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            // lstVendor is a deep copy made through a JSON round-trip. Renaming the listOnit items
            // below therefore changes only the picker entries, while GetSelectVendorMaster returns
            // vendors with their real names. The query asks for page 1 with a page size of 10000.
            lstVendor = JsonConvert.DeserializeObject<List<VendorMaster>>(JsonConvert.SerializeObject(resultVendor.Data));
            listOnit = resultVendor.Data;
            foreach (var item in listOnit)
            {
                // When NotShowVender is set, every vendor except code "00000" is displayed by its
                // code instead of its name.
                if (SysConfig.GetInstance().G_LoginStaff.NotShowVender && !item.VendorCode.Equals("00000"))
                {
                    item.VendorName = item.VendorCode;
                }
                this.comboBox1.Items.Add(item);
            }
            this.comboBox1.ValueMember = "ID";
            this.comboBox1.DisplayMember = "VendorName";
            // The keys of these scanner choices are the values tested in
            // comInventory_SelectedValueChanged and btnInventory_Click.
            List<DictionaryEntry> listcom = new List<DictionaryEntry>();
            listcom.Add(new DictionaryEntry("8800", "8800盘点机"));
            listcom.Add(new DictionaryEntry("9800", "9800盘点机"));
            listcom.Add(new DictionaryEntry("AB-890", "AB-890盘点机"));
            comInventory.DataSource = listcom;
            comInventory.ValueMember = "key";
            comInventory.DisplayMember = "value";
            comInventory.SelectedIndex = 0;
            // These default step texts match the 8800 and 9800 order, which fits the selected
            // first entry.
            label8.Text = "该盘点机操作步骤:1.盘点操作中点击数据上传";
            label9.Text = "                                 2.点击读取盘点机数据按钮";
        }
        /// <summary>
        /// 搜索供应商
        /// </summary>
        private void comboBox1_TextUpdate(object sender, EventArgs e)
        {
            // Filters the picker as the user types, using listNew and the full listOnit.
            VendorComm.VendorFind(comboBox1, listNew, listOnit);
            this.Cursor = Cursors.Default;
        }
        #endregion
        #region 供应商选项
        /// <summary>
        /// 获取供应商选中项的id
        /// </summary>
        /// <returns></returns>
        private string GetSelectCmbId()
        {
            try
            {
                // Also stores the id in defaultVendor. The method returns an empty string when
                // nothing is selected, and null only when the cast throws.
                VendorMaster entity = (VendorMaster)this.comboBox1.SelectedItem;
                defaultVendor = entity == null ? string.Empty : entity.Id;
                return defaultVendor;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// 获取供应商选中项的值
        /// </summary>
        /// <returns></returns>
        private VendorMaster GetSelectVendorMaster()
        {
            try
            {
                // With no selection, a blank new VendorMaster is returned rather than null. With a
                // selection, the method returns the matching lstVendor copy, or null when
                // lstVendor is empty or has no such id.
                VendorMaster vendor = new VendorMaster();
                VendorMaster entity = (VendorMaster)this.comboBox1.SelectedItem;
                if (entity != null)
                    vendor = lstVendor != null && lstVendor.Count > 0 ? lstVendor.Find(p => p.Id == entity.Id) : null;
                return vendor;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion
        #region 读取盘点机商品
        /// <summary>
        /// Opens the item-creation dialog for the trade type: FrmAddClorthesNew for Clothing, and
        /// FrmAddItem for Retail, Multis and Fresh. Other types do nothing. After the dialog
        /// closes, the global ItemChange flag is cleared.
        /// </summary>
        private void ShowItemAdd(TradeTypeEnum tradeType)
        {
            switch (tradeType)
            {
                case TradeTypeEnum.Clothing:
                    {
                        using (FrmAddClorthesNew frm = new FrmAddClorthesNew())         //进货新增
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                            if (SysConfig.GetInstance().ItemChange)
                            {
                                SysConfig.GetInstance().ItemChange = false;
                            }
                        }
                        break;
                    }
                case TradeTypeEnum.Retail:               //进货编辑//--F4从商品资料定位到进货单新增商品信息
                    {
                        using (FrmAddItem frm = new FrmAddItem())
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                            if (SysConfig.GetInstance().ItemChange)
                            {
                                SysConfig.GetInstance().ItemChange = false;
                            }
                        }
                        break;
                    }
                case TradeTypeEnum.Multis:
                case TradeTypeEnum.Fresh:      //开单界面
                    {
                        using (FrmAddItem frm = new FrmAddItem())
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                            if (SysConfig.GetInstance().ItemChange)
                            {
                                SysConfig.GetInstance().ItemChange = false;
                            }
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Updates the step labels for the chosen scanner; the AB-890 needs the read button pressed
        /// before the device upload. Connection setup happens only while IsOpenConn is 0.
        /// </summary>
        private void comInventory_SelectedValueChanged(object sender, EventArgs e)
        {
            var type = this.comInventory.SelectedValue.ToString();
            if (type == "8800" || type == "9800")
            {
                label8.Text = "该盘点机操作步骤:1.盘点操作中点击数据上传";
                label9.Text = "                                 2.点击读取盘点机数据按钮";
            }
            else if (type == "AB-890")
            {
                label8.Text = "该盘点机操作步骤:1.点击读取盘点机数据按钮";
                label9.Text = "                                 2.盘点操作中点击数据上传";
            }
            // The 9800 needs IsOpenInventory set to "1" in the INI data. An already open
            // serialPort1 is closed before ConnectionTake reconnects, and connection errors are
            // logged instead of shown.
            if (IsOpenConn == 0 && type == "9800")
            {
                try
                {
                    if (SysConfig.GetInstance().SysINIData.IsOpenInventory == "1")
                    {
                        if (serialPort1 != null && serialPort1.IsOpen)
                        {
                            CloseConnTake();
                        }
                        ConnectionTake();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请先配置盘点机通过测试！", "温馨提示");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Log.SaveLogByError("盘点机链接出错：" + ex);
                    return;
                }
            }
            else if (IsOpenConn == 0 && type == "8800")
            {
                // The 8800 types its data as keystrokes in the form "code,count" followed by
                // Enter, so the keyboard layout is switched and focus moves to txtCode.
                DrasaRiaMessageBox.ShowMsg("目前暂时只支持商品条码逗号盘点数量回车格式(6922711079073,10)\r\n并把电脑输入法设置成美式键盘");
                InputLanguageCollection ilc = InputLanguage.InstalledInputLanguages;
                InputLanguage un = InputLanguage.FromCulture(CultureInfo.GetCultureInfo("en-US"));
                // Only the first installed layout whose LayoutName matches exactly is chosen; if
                // none matches, the input language stays unchanged.
                foreach (InputLanguage kk in ilc)
                {
                    if (kk.LayoutName == "美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = kk;
                        break;
                    }
                }
                txtCode.Focus();
                return;
            }
        }
        private void btnInventory_Click(object sender, EventArgs e)
        {
            // sb is replaced before each read so that it holds only the "code,count," lines of
            // this read.
            sb = new System.Text.StringBuilder();
            var type = this.comInventory.SelectedValue.ToString();
            if (type == "8800")
            {
                GetReadData();
            }
            else if (type == "AB-890")
            {
                ReceiveUSBAB890();
            }
            else if (type == "9800")
            {
                GetReadData9800();
            }
        }

        /// <summary>
        /// Starts an AB-890 session: it opens the HID device, sends the upload command, resets the
        /// counters, starts the progress thread and arms the stall timer. An OpenDevice result of
        /// -1 means the connection failed. dialogsult takes the result of the success message box;
        /// hid_DataReceived ignores all data while it is No.
        /// </summary>
        public void ReceiveUSBAB890()
        {
            if (hid.Opened)
                hid.CloseDevice(hidPtr);
            hidPtr = hid.OpenDevice(HIDConstant.VENDOR_ID, HIDConstant.PRODUCT_ID);
            if (hidPtr == (IntPtr)(-1))
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                return;
            }
            DrasaRiaMessageBox.ShowMsg("连接成功！");
            dialogsult = DrasaRiaMessageBox.dialogesult;
            // pluDic is cleared so that entries from an earlier session do not remain.
            if (pluDic != null)
            {
                pluDic.Clear();
            }
            isGet = true;
            // The output report is REPORTLIST_PACK_SIZE + 2 bytes long with report ID 4. Only the
            // first byte carries the command and the rest stay zero.
            byte[] outbuffer = new byte[HIDConstant.REPORTLIST_PACK_SIZE + 2];
            report outreport = new report(0x04, outbuffer);
            outbuffer[0] = HIDConstant.CUSTOM_CMD_DN_TOUPLOAD;
            outreport.reportID = 0x4;
            outreport.reportBuff = outbuffer;
            hid.Write(outreport);//给盘点机发送命令，表示上传数据
            //进度条方法
            Counts = 0;
            Countss = 0;
            QCount = 0;
            Threadloop = true;
            ThreadStart childref = new ThreadStart(CallToChildThread);
            childThread = new Thread(childref);
            childThread.Start();

            // SynchronizingObject makes Elapsed run on the form's UI thread, so the handler can
            // show message boxes and close the device directly.
            timer = new System.Timers.Timer();
            timer.Interval = 5000;//5秒后没上传数据将断开连接
            timer.SynchronizingObject = this;
            timer.Elapsed += timerElapsed;
            timer.Enabled = true;
            timer.Start();
        }

        /// <summary>
        /// Runs every 5 seconds. If records have arrived but Counts has not grown since the last
        /// tick and has not reached Countss while the progress thread is alive, the session is torn
        /// down. For example, with Counts at 40 on two ticks in a row and Countss at 100, it
        /// disconnects. Otherwise QCount takes the current Counts. If no record has arrived by a
        /// tick while the thread is alive, it reports that no data was received.
        /// </summary>
        private void timerElapsed(object sender, EventArgs e)
        {
            if (Counts > 0)
            {
                if (Counts <= QCount && Counts != Countss && childThread.IsAlive)
                {
                    if (frmWaitings == null || frmWaitings.IsDisposed)
                    {
                        childThread.Abort();
                    }
                    else
                    {
                        frmWaitings.BeginInvoke(new Action(frmWaitings.Close));
                        childThread.Abort();
                    }
                    // Teardown resets the counters, closes the device and sets dialogsult to No so
                    // that late reports are ignored.
                    QCount = 0;
                    Counts = 0;
                    hid.CloseDevice(hidPtr);
                    dialogsult = DialogResult.No;
                    DrasaRiaMessageBox.ShowMsg("连接断开！请尽快检查环境！");
                    timer.Stop();
                    return;
                }
                else
                {
                    QCount = Counts;
                    return;
                }
            }
            else
            {
                if (childThread.IsAlive)
                {
                    if (frmWaitings == null || frmWaitings.IsDisposed)
                    {
                        childThread.Abort();
                    }
                    else
                    {
                        frmWaitings.BeginInvoke(new Action(frmWaitings.Close));
                        childThread.Abort();
                    }
                    QCount = 0;
                    Counts = 0;
                    hid.CloseDevice(hidPtr);
                    dialogsult = DialogResult.No;
                    DrasaRiaMessageBox.ShowMsg("未接收到上传数据！");
                    timer.Stop();
                    return;
                }
            }
        }

        /// <summary>
        /// Handles AB-890 reports. A report with ID 3 whose first byte is 0xD0 announces the total:
        /// bytes 1 and 2 form a big-endian count, so 0x01 and 0x2C give 300. A report with ID 1
        /// carries record bytes: 0x09 starts a new buffer, 13 ends the record, 0x00 is skipped and
        /// every other byte is collected.
        /// </summary>
        private void hid_DataReceived(object senders, report e)
        {
            if (dialogsult == DialogResult.No)
            {
                return;
            }
            if (e.reportID == 0x03)//数据发送完毕返回的应答
            {
                if (e.reportBuff[0] == 0xD0)
                {
                    int a = 0;
                    a = e.reportBuff[1] << 8;
                    a |= e.reportBuff[2] & 0xff;//数据个数
                    Countss = a;
                    return;
                }
            }
            else if (e.reportID == 0x01)
            {
                for (int i = 0; i < e.reportBuff.Length; i++)
                {
                    if (e.reportBuff[i] == 13)
                    {
                        // A finished record is decoded as GBK and must split into exactly 8
                        // comma-separated fields. In order, these are type, PLU, scan code, batch,
                        // count, serial number, scan time and scan number. Records of any other
                        // length are dropped but still acknowledged.
                        string kk = System.Text.Encoding.GetEncoding("GBK").GetString(rxBuffer.ToArray());
                        string[] strs = kk.Split(',');
                        if (strs.Length == 8)
                        {
                            Check rr = new Check()
                            {
                                DataType = Check.toDataType(strs[0]),
                                ScanCode = strs[2],
                                PluNo = strs[1],
                                BatchNo = strs[3],
                            };
                            // A type that maps to -1 leaves the loop without sending the
                            // acknowledgement and without resetting rxBuffer.
                            if (rr.DataType == -1)
                                break;
                            if (strs[4] != "")
                            {
                                // An empty count field leaves CheckNum at its default.
                                rr.CheckNum = Convert.ToInt32(strs[4]);
                            }
                            rr.SerialNo = strs[5];
                            rr.ScanNo = strs[7];
                            rr.ScanTime = strs[6];
                            rr.GetTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            rxBuffer.Clear();
                            // With rxBuffer null, the next record must start with the 0x09 marker,
                            // which allocates a fresh buffer.
                            rxBuffer = null;
                            // Only records with a scan code or a PLU are counted. The scan code is
                            // preferred, and the code and count go to SelectBindItem and to the sb
                            // text.
                            if (!(string.IsNullOrWhiteSpace(rr.ScanCode) && string.IsNullOrWhiteSpace(rr.PluNo)))
                            {
                                Counts++;
                                string scanCode = rr.ScanCode != "" ? rr.ScanCode : rr.PluNo;
                                SelectBindItem(scanCode, rr.CheckNum.ToString());
                                sb.AppendLine(scanCode + "," + rr.CheckNum.ToString() + ",");
                            }
                        }
                        // An acknowledgement report with ID 4 is sent after each completed record,
                        // except one whose type maps to -1.
                        byte[] outbuffer = new byte[HIDConstant.REPORTLIST_PACK_SIZE + 2];
                        report outreport = new report(0x04, outbuffer);
                        Array.Clear(outbuffer, 0, outbuffer.Length);
                        outbuffer[0] = HIDConstant.CUSTOM_CMD_DN_DATAACK;
                        outreport.reportID = 0x4;
                        outreport.reportBuff = outbuffer;
                        hid.Write(outreport);
                        return;
                    }
                    else if (e.reportBuff[i] == 0X09)
                    {
                        rxBuffer = new List<byte>();
                    }
                    else if (e.reportBuff[i] != 0X00)
                    {
                        rxBuffer.Add(e.reportBuff[i]);
                    }
                }
            }

        }
        //声明进度条线程
        public void CallToChildThread()
        {
            // Runs on the worker thread started by ReceiveUSBAB890. The waiting dialog's delegate
            // spins until Counts is above zero and equals Countss, with a limit of 5400. The timer
            // may instead close this dialog through BeginInvoke and abort the thread. Once the
            // dialog returns, ReturnMsg is marshalled to the form's thread when called from
            // another thread.
            frmWaitings = new FrmWaiting(delegate
            {
                while (Threadloop)
                {
                    if (Counts > 0 && Counts == Countss)
                    {
                        Threadloop = false;
                    }
                }
            }, 5400, "正在传输数据......");
            frmWaitings.StartPosition = FormStartPosition.CenterScreen;
            frmWaitings.AllowEnabled = false;
            frmWaitings.ShowDialog(this);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(ReturnMsg));
            }
            else
            {
                ReturnMsg();
            }
        }
        #endregion
    }
}
