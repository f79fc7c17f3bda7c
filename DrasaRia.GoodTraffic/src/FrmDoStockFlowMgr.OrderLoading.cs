/*
 * Fills and manages the goods-receiving grid, whose rows live in ItemCommealList. Rows come from a
 * held receiving order (GetOrder), from sales lines (GetOrderExent), from the item search dialog,
 * or from a file import. Each source builds item rows, optionally fetches cloud stock when
 * IsShowStkQty is set and the system is online, then binds the grid and recomputes totals with
 * compute. On load, column visibility and editability are set from staff permission codes before
 * the vendor list is bound. The remaining handlers hold or restore orders, clear the form through
 * empty, and save print preferences to the POS section of the INI file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.SysManageUI;
using DrasaRia.StockManage;
using Newtonsoft.Json;
using DrasaRia.ItemManageUI;
using DrasaRia.API;
using DrasaRia.TData;
using TextBoxWatermark;
using DrasaRia.ItemManage.BLL;
namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 进货(验货)
    /// </summary>
    public partial class FrmDoStockFlowMgr : BaseForm
    {
        /// <summary>
        /// 获取进货挂单
        /// </summary>
        /// <param name="doStockFlow"></param>
        public void GetOrder(DoStockFlowMgrMaster doStockFlow)
        {
            try
            {
                if (doStockFlow != null && doStockFlow.stockFlowDetails != null)
                {
                    // remark, vendor and vendorName are form fields rather than locals. When
                    // doStockFlow or its details are null, the controls set at the end of the
                    // method show whatever values these fields already held.
                    remark = doStockFlow.remark;
                    // The vendor is taken only from the first detail line, so the order is treated
                    // as coming from one vendor.
                    vendor = doStockFlow != null && doStockFlow.stockFlowDetails != null && doStockFlow.stockFlowDetails.Count > 0 ? doStockFlow.stockFlowDetails[0].vendorId : null;
                    vendorName = doStockFlow != null && doStockFlow.stockFlowDetails != null && doStockFlow.stockFlowDetails.Count > 0 ? doStockFlow.stockFlowDetails[0].vendorName : null;
                    List<ItemMaster> listItem = new List<ItemMaster>();
                    List<string> lisitemId = new List<string>();
                    foreach (var objItem in doStockFlow.stockFlowDetails)
                    {
                        ItemMaster item = new ItemMaster();
                        item.ObjectState = DataState.Create;
                        // Each line's item code is looked up again through the item API, and only
                        // the first match is used. Codes that return no match are dropped from the
                        // order without any message.
                        ResultModel<List<ItemMaster>> _itemList = ItemBLL.getInstance().GetAPIItem(objItem.itemCode, "S", "No", 10, 1, string.Empty);
                        ItemMaster itemInfo = _itemList != null && _itemList.Data.Count > 0 ? _itemList.Data[0] : null;
                        if (itemInfo == null)
                        {
                            continue;
                        }
                        item.ItemCode = objItem.itemCode;
                        item.ItemName = (itemInfo != null && itemInfo.ItemName != null ? itemInfo.ItemName : null);
                        // Purchase and retail prices are rounded to 4 decimals, while quantity is
                        // rounded with the configured PriceNumber precision.
                        item.PurchasePrice = DataParse.GetDecimal(objItem.transPrice, 4);
                        item.RetailPrice = DataParse.GetDecimal(objItem.salesPrice, 4);
                        item.Qty = DataParse.GetDecimal(objItem.transQty, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                        item.StkQty = DataParse.GetDecimal(objItem.freeQty);
                        // A code that no longer resolves was skipped above, so itemInfo is set
                        // from here on.
                        item.UnitName = itemInfo.UnitName != null ? itemInfo.UnitName : string.Empty;
                        item.ItemId = itemInfo.Id;
                        item.Id = itemInfo.Id;
                        item.VipPrice = objItem.vipPrice;
                        item.VipPrice1 = DataParse.GetDecimal(objItem.vipPrice); ;
                        item.Remark = objItem.remark;
                        item.SelfNum = itemInfo.SelfNum;
                        item.Specification = itemInfo.Specification;
                        item.isBatchCtl = itemInfo.isBatchCtl;
                        item.Remark = objItem.remark;
                        item.VendorName = itemInfo.VendorName;
                        item.orgVipPrice1 = objItem.orgVipPrice1;
                        item.orgSalesPrice = objItem.orgSalesPrice;
                        // RetailPrice is assigned a second time here without the 4-decimal
                        // argument, so this later value is the one kept.
                        item.RetailPrice = DataParse.GetDecimal(objItem.salesPrice);
                        // itemSource carries the retail markup rate, which the other loaders use
                        // as a percentage over the purchase price.
                        item.itemSource = objItem.retailPriceRate;
                        if (doStockFlow.batchStockInfoList != null && doStockFlow.batchStockInfoList.Count > 0)
                        {
                            // Only the first batch record with a matching item code supplies batch
                            // number, validity days and production date.
                            List<batchStockInfoList> bList = doStockFlow.batchStockInfoList.FindAll(p => p.itemCode == objItem.itemCode);
                            if (bList != null && bList.Count > 0)
                            {
                                item.batchNo = bList[0].batchNo;
                                item.ValidityDays = DataParse.GetDecimal(bList[0].validityDays);
                                item.ProductionDate = bList[0].productionDate;
                            }
                        }
                        // The purchase-unit quantity and unit name are copied only when purchase
                        // units are turned on. Otherwise they keep the ItemMaster defaults.
                        if (isopenPurStsUnit)
                        {
                            item.purStsQty = objItem.purStsQty;
                            item.purStsUnitName = objItem.purStsUnitName;
                        }
                        listItem.Add(item);
                        lisitemId.Add(itemInfo.Id);
                    }
                    if (IsShowStkQty && SysConfig.IsNetworkOnline)
                    {
                        // The stock lookup receives the id list and the item list built in the
                        // same order, one entry per resolved line.
                        SelectYunStockExcend(lisitemId, listItem);
                    }
                    // The true flag is the one the import path also uses when loading a whole
                    // batch. The search path passes false.
                    ChioseBind(listItem, true);
                    compute(ItemCommealList);
                }
                // With vendor-locked purchasing turned on, the loaded order's vendor becomes the
                // current vendor, which later searches and imports require.
                if (isOpenStockPurVendor)
                {
                    currVendorId = vendor;
                }
                comboBox1.Text = vendorName;
                textBox1.Text = remark;
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }
        /// <summary>
        /// 获取销售单数据
        /// </summary>
        /// <param name="objSales"></param>
        public void GetOrderExent(List<SalesDetailMaster> objSales)
        {
            try
            {
                if (objSales != null && objSales.Count > 0)
                {
                    foreach (var objItem in objSales)
                    {
                        // Sales lines are merged into the existing grid rows by item code, so the
                        // same code never produces a second row.
                        ItemCommealMaster citem = ItemCommealList != null ? ItemCommealList.Find(p => p.ItemCode == objItem.ItemCode) : null;
                        if (citem != null)
                        {
                            // For an existing row, ReturnQty adds to FreeQty and SalesQty adds to
                            // ItemQty. These sums are not rounded, unlike the values set on new
                            // rows.
                            citem.FreeQty += DataParse.GetDecimal(objItem.ReturnQty);
                            citem.ItemQty += DataParse.GetDecimal(objItem.SalesQty);
                        }
                        else
                        {
                            ItemCommealMaster item = new ItemCommealMaster();
                            item.ObjectState = DataState.Create;
                            item.ItemCode = objItem.ItemCode;
                            item.ItemName = objItem.ItemName;
                            item.itemSource = objItem.itemStatus;
                            // The sales price becomes the purchase price, rounded with PriceNumber.
                            item.PurchasePrice = DataParse.GetDecimal(objItem.SalesPrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);

                            // When markup pricing is on and both the price and the rate are
                            // positive, retail = purchase × (1 + rate/100). For example, a
                            // purchase price of 10 with itemSource "20" gives 10 + 10 × 0.2 = 12.
                            // Otherwise the sales line's retail price is kept.
                            item.RetailPrice = isDoRPriceRate && item.PurchasePrice > 0 && item.itemSource != null && DataParse.GetDecimal(item.itemSource) > 0 ? item.PurchasePrice + item.PurchasePrice * (DataParse.GetDecimal(item.itemSource) / 100) : objItem.RetailPrice;
                            item.ItemQty = DataParse.GetDecimal(objItem.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            item.FreeQty = DataParse.GetDecimal(objItem.ReturnQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            // The total uses the raw SalesPrice rather than the rounded
                            // PurchasePrice. For example, 3 units at 2.5 give 7.5.
                            item.TotalAmt = item.ItemQty * objItem.SalesPrice;
                            item.UnitName = objItem.UnitName;
                            item.ItemId = objItem.ItemId;
                            item.Qty = objItem.Subtotal; ;
                            item.VendorName = objItem.VendorName;
                            item.SelfNum = objItem.SelfNum;
                            item.Specification = objItem.Specificateion;
                            item.vipPrice = objItem.VIPPrice.ToString();
                            item.OrgSalesPrice = objItem.RetailPrice;
                            item.orgVipPrice1 = objItem.VIPPrice.ToString();
                            item.isBatchCtl = objItem.BatchCtl.ToString();
                            item.purStsQty = "1";
                            item.purStsUnitName = item.purStsUnitName != null && !string.IsNullOrEmpty(item.purStsUnitName) ? item.purStsUnitName : objItem.UnitName;
                            // Batch-controlled items get a new batch number when batching is on.
                            // The number is a 13-character timestamp that goes down to tenths of a
                            // second, and the comparison with "1" ignores case.
                            item.batchNo = isBach && string.Compare(item.isBatchCtl, "1", true) == 0 ? DateTime.Now.ToString("yyMMddHHmmssf") : string.Empty;
                            ItemCommealList.Add(item);
                        }
                    }
                    if (IsShowStkQty && SysConfig.IsNetworkOnline)
                    {
                        List<string> lisitemId = new List<string>();
                        // The stock lookup covers every row in ItemCommealList, not only the rows
                        // added by this call.
                        foreach (var l in ItemCommealList)
                        {
                            lisitemId.Add(l.ItemId);
                        }
                        SelectYunStockExcend1(lisitemId, ItemCommealList);
                    }
                    Bind();
                    compute(ItemCommealList);
                }
            }
            catch { }
        }
        private void btnOption_Click(object sender, EventArgs e)
        {
            // index is reset so that the cell-focus step at the end runs only if something in this
            // handler sets a row index.
            index = -1;//自动选择数量时考虑是否应该定位最后一个
            string keyStr = txtCode.Text.Trim();
            // With vendor-locked purchasing on, the search cannot open until a vendor is chosen,
            // because the dialog filters by currVendorId.
            if (isOpenStockPurVendor)
            {
                if (currVendorId == "" || string.IsNullOrEmpty(currVendorId))
                {
                    DrasaRiaMessageBox.ShowMsg("请先选择进货供应商(注意:该用户已开启进货供应商与商品资料供应商必须一致配置)");
                    return;
                }
            }
            FrmSearchItem Item = new FrmSearchItem(keyStr, "S", "PU", currVendorId, this);
            Item.StartPosition = FormStartPosition.CenterParent;
            Item.ShowDialog();
            if (Item.DialogResult == DialogResult.OK)
            {
                List<ItemMaster> itemList = Item.ReturnItemList;
                if (itemList != null && itemList.Count > 0)
                {
                    // Rows with an empty status are discarded, as are rows with status "3" or "4",
                    // which the message below treats as stopped-purchase or retired items.
                    itemList = itemList.FindAll(p => !string.IsNullOrEmpty(p.Status) && !p.Status.Equals("3") && !p.Status.Equals("4"));
                    if (itemList != null && itemList.Count > 0)
                    {
                        // Add runs only when the merge-same-barcode option is checked. ChioseBind
                        // below runs either way.
                        if (MergeSameBarCodeCheck.Checked)
                        {
                            Add(itemList, ItemCommealList);
                        }
                        if (IsShowStkQty && SysConfig.IsNetworkOnline)
                        {
                            List<string> lisitemId = new List<string>();
                            foreach (var objItem in itemList)
                            {
                                lisitemId.Add(objItem.Id);
                            }
                            SelectYunStock(lisitemId, itemList);
                        }
                        ChioseBind(itemList, false);
                        txtCode.Text = "";
                    }
                    else
                    {
                        txtCode.Focus();
                        DrasaRiaMessageBox.ShowMsg("已停购|淘汰商品,请确保商品资料已经同步更新");
                        return;
                    }
                }
            }
            // In continuous-scan mode, focus goes back to the code box so the next scan can be
            // entered, and the quantity cell is not opened.
            if (SkipFocusCheck.Checked)
            {
                txtCode.Focus();
                return;
            }
            // Otherwise the quantity cell of the row at index goes into edit mode.
            if (dgvItem.Rows.Count > 0 && index >= 0)
            {
                dgvItem.CurrentCell = dgvItem.Rows[index].Cells["ItemQty"];
                dgvItem.BeginEdit(true);
            }
        }
        /// <summary>
        /// 导入商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Imports have the same vendor requirement as searches, and the code box is cleared
            // before the warning appears.
            if (isOpenStockPurVendor)
            {
                if (currVendorId == "" || string.IsNullOrEmpty(currVendorId))
                {
                    txtCode.Focus();
                    txtCode.Text = string.Empty;
                    DrasaRiaMessageBox.ShowMsg("请先选择进货供应商(注意:该用户已开启进货供应商与商品资料供应商必须一致配置)");
                    return;
                }
            }
            FrmGoodImport Item = new FrmGoodImport("JH", currVendorId);
            Item.StartPosition = FormStartPosition.CenterParent;
            Item.ShowDialog();
            if (Item.DialogResult == DialogResult.OK)
            {
                // Only rows that the import dialog put into validRmList are loaded.
                List<StockCheckImportRM<ItemMaster>> listitemId = Item.validRmList;
                if (listitemId != null)
                {
                    List<ItemMaster> listItem = new List<ItemMaster>();
                    for (int i = 0; i < listitemId.Count; i++)
                    {
                        StockCheckImportRM<ItemMaster> model = listitemId[i];
                        ItemMaster item = new ItemMaster();
                        item.ItemCode = model.Data.ItemCode;
                        item.ItemName = model.Data.ItemName;
                        // number becomes the quantity, giveNumber becomes the free quantity, and
                        // the item record's own Qty is kept as lyRate.
                        item.Qty = model.number;
                        item.StkQty = model.giveNumber;
                        item.lyRate = DataParse.GetDecimal(model.Data.Qty);
                        item.PurchasePrice = model.price;
                        item.UnitName = model.Data.UnitName;
                        item.Id = model.Data.Id;
                        item.itemSource = model.Data.itemSource;
                        // orgitemSource keeps the imported markup rate alongside itemSource.
                        item.orgitemSource = model.Data.itemSource;
                        // This uses the same markup rule as the sales loader. For example, a
                        // purchase price of 8 at rate 25 gives a retail price of 10.
                        item.RetailPrice = isDoRPriceRate && model.Data.itemSource != null && DataParse.GetDecimal(model.Data.itemSource) > 0 && item.PurchasePrice > 0 ? item.PurchasePrice + item.PurchasePrice * (DataParse.GetDecimal(model.Data.itemSource) / 100) : model.Data.RetailPrice;
                        item.SelfNum = model.Data.SelfNum;
                        item.Specification = model.Data.Specification;
                        item.VendorName = model.Data.VendorName;
                        item.isBatchCtl = model.Data.isBatchCtl;
                        item.VipPrice1 = model.Data.VipPrice1;
                        item.VipPrice = model.Data.VipPrice1.ToString();
                        item.orgVipPrice1 = model.Data.VipPrice1.ToString();
                        item.orgSalesPrice = model.Data.RetailPrice.ToString();
                        item.purStsQty = "1";
                        item.purStsUnitName = model.Data.purStsUnitName != null && !string.IsNullOrEmpty(model.Data.purStsUnitName) ? model.Data.purStsUnitName : item.UnitName;
                        listItem.Add(item);
                    }
                    // Unlike the search path, Add is always called for imports, whatever the merge
                    // option is set to.
                    Add(listItem, ItemCommealList);
                    ChioseBind(listItem, true);
                }
            }
            txtCode.Focus();
        }

        /// <summary>
        /// 进货单加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDoStockFlowMgr_Load(object sender, EventArgs e)
        {
            // Column visibility is set first, then the vendor list is bound, then SetColumn runs.
            SetDisplayCloumn();
            VendorBind();
            SetColumn();
        }
        //设置列表是否显示某些列
        private void SetDisplayCloumn()
        {
            //控制自动调整零售价列是否显示
            this.dgvItem.Columns["itemSource"].Visible = isDoRPriceRate ? true : false;
            // The continuous-scan setting from the INI data controls whether scanning keeps focus
            // in the code box.
            this.SkipFocusCheck.Checked = SysConfig.GetInstance().SysINIData.ConntinuousSweep == "1" ? true : false;//是否连续扫码
            bool isShowPrice = false;//是否显示单价
            bool isShowQty = false;//库存
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                // CommonCommission is a comma-separated list of permission codes. 9000 shows
                // prices and amounts, and 9001 shows stock quantity.
                string[] items = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (string item in items)
                {
                    if (item == "9000" && !isShowPrice)
                    {
                        isShowPrice = true;
                        this.dgvItem.Columns["PurchasePrice"].Visible = true;
                        this.dgvItem.Columns["totalAmt"].Visible = true;
                        this.lblttlAmt.Visible = true;
                    }
                    if (item == "9001" && !isShowQty)
                    {
                        isShowQty = true;
                        this.dgvItem.Columns["qty"].Visible = true;
                        this.dgvItem.Columns["totalAmt"].Visible = true;
                    }
                    // These hide steps run on every pass until their code is found. As a result,
                    // totalAmt ends the loop visible only when both 9000 and 9001 are present, in
                    // either order.
                    if (!isShowPrice)
                    {
                        this.dgvItem.Columns["PurchasePrice"].Visible = false;
                        this.dgvItem.Columns["totalAmt"].Visible = false;
                        this.lblttlAmt.Visible = false;
                    }
                    if (!isShowQty)
                    {
                        this.dgvItem.Columns["qty"].Visible = false;
                        this.dgvItem.Columns["totalAmt"].Visible = false;
                    }
                }
            }
            else
            {
                this.dgvItem.Columns["PurchasePrice"].Visible = false;
                this.dgvItem.Columns["qty"].Visible = false;
                this.dgvItem.Columns["totalAmt"].Visible = false;
                this.lblttlAmt.Visible = false;
            }
            //设置"进货单价","合计"是否编辑
            string[] permissionlist = GoodsTrafficBLL.GetStaffPermission(this.StoreId, this.StaffId);
            // If no permission list comes back, the ReadOnly state of the price and total columns
            // is left as it was. Code 2700 locks both columns.
            if (permissionlist != null && permissionlist.Count() > 0)
            {
                if (permissionlist.ToList().IndexOf("2700") >= 0)
                {
                    this.dgvItem.Columns["PurchasePrice"].ReadOnly = true;
                    this.dgvItem.Columns["totalAmt"].ReadOnly = true;
                }
                else
                {
                    this.dgvItem.Columns["PurchasePrice"].ReadOnly = false;
                    this.dgvItem.Columns["totalAmt"].ReadOnly = false;
                }
            }
            // IsShowStkQty controls whether the loaders above fetch cloud stock, so staff without
            // 9001 never trigger that lookup.
            IsShowStkQty = isShowQty;
            // Staff code 1001 overrides the results above and gets full visibility and editing.
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
            {
                this.dgvItem.Columns["PurchasePrice"].ReadOnly = false;
                this.dgvItem.Columns["totalAmt"].ReadOnly = false;
                this.dgvItem.Columns["PurchasePrice"].Visible = true;
                this.dgvItem.Columns["qty"].Visible = true;
                this.dgvItem.Columns["totalAmt"].Visible = true;
                this.lblttlAmt.Visible = true;
            }
            // 连锁权限
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                // For a chain that includes the main store, each entry has the form "code:flag". A
                // 9000 entry whose flag is not "1" hides the price and amount display and ends the
                // method early.
                foreach (var t in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    string[] arr = t.Split(':');
                    if (arr[0] == "9000" && arr[1] != "1")
                    {
                        this.lblttlAmt.Visible = false;
                        this.lblText1.Visible = false;
                        dgvItem.Columns["totalAmt"].Visible = false;
                        dgvItem.Columns["PurchasePrice"].Visible = false;
                        return;
                    }
                }
            }

        }

        //查询待出单据
        private void lklblAllocatingList_Click(object sender, EventArgs e)
        {
            Form frm = new SysManageUI.FrmAllocatingList("jh");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
        }
        //弹出设置框
        private void linkSetup_Click(object sender, EventArgs e)
        {
            panel8.Visible = true;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            panel8.Visible = false;
        }
        //设置打印
        private void picPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }
        /// <summary>
        /// 设置打印
        /// </summary>
        private void SetPrintShortcut()
        {
            // The toggled value is written to the INI file, and SetIsPrintPic then reads it back,
            // so isprint ends up matching what was stored.
            isprint = !isprint;
            string isprintstr = isprint ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SIsPrintBtn, isprintstr);
            SetIsPrintPic();
        }
        /// <summary>
        /// 修改打印图片
        /// </summary>
        private void SetIsPrintPic()
        {
            string imagePath;
            // A missing INI value means printing is off and the print type is 0.
            var isprint_str = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.SIsPrintBtn.ToString())) ? false : ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.SIsPrintBtn.ToString()));
            int pringtype = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.SPrintTypeValue.ToString())) ? 0 : DataParse.GetInt(INIFile.GetInstance().IniReadValue("POS", INIType.SPrintTypeValue.ToString()));
            isprint = isprint_str;
            string picstr = "";
            picstr = "uncheck_blue_wm";
            comPringType.Visible = false;
            // The print-type selector is shown only while printing is on.
            if (isprint_str)
            {
                picstr = "check_blue_wm";
                comPringType.Visible = true;
            }
            imagePath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", picstr));
            if (!string.IsNullOrEmpty(imagePath))
            {
                picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = Image.FromFile(imagePath);
            }

            // Type 0 maps to "A4/针打" and type 1 maps to "小票". Any other stored value leaves the
            // selector text unchanged.
            if (pringtype == 0)
            {
                comPringType.Text = "A4/针打";
            }
            else if (pringtype == 1)
            {
                comPringType.Text = "小票";
            }
        }
        //设置打印类型
        private void comPringType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _pringtype = comPringType.Text;
            // Text that matches neither option is stored as type 0.
            int PringTypeValue = 0;
            if (!string.IsNullOrEmpty(_pringtype))
            {
                if (_pringtype == "A4/针打")
                {
                    PringTypeValue = 0;
                }
                else if (_pringtype == "小票")
                {
                    PringTypeValue = 1;
                }
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.SPrintTypeValue, PringTypeValue.ToString());
        }

        private void btnPut_Click(object sender, EventArgs e)
        {
            // With an empty grid, the button retrieves a held order. With rows in the grid, it
            // holds the current order instead.
            if (this.dgvItem.Rows.Count <= 0)
            {
                FrmGoodsPut goodsPut = new FrmGoodsPut("StockFlow");
                goodsPut.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                goodsPut.ShowDialog();
                if (goodsPut.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    DoStockFlowMgrMaster models = goodsPut.returnStockFlow;
                    if (models != null && models.stockFlowDetails != null && models.stockFlowDetails.Count > 0)
                    {
                        GetOrder(models);
                        // The held order's expressCompany value is parsed as a date to rebuild its
                        // file name, "StockFlow" plus yyyyMMddHHmmss with a .bat extension. The
                        // file is deleted after loading, so each held order can be retrieved only
                        // once.
                        string tempDate = string.Format("{0}{1}", "StockFlow", Convert.ToDateTime(models.expressCompany).ToString("yyyyMMddHHmmss"));
                        string filePath = Common.Utils.GetGoodFilePath(tempDate);
                        string fileName = tempDate + ".bat";
                        Common.Utils.DeleteSuspendByFileName(filePath, fileName);
                    }
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认挂单", "确认", null) == DialogResult.Yes)
                {
                    // Save runs before empty, because empty clears ItemCommealList and the grid.
                    Save();
                    empty();

                }
            }
        }
        public void empty()
        {
            // Clears the rows, the totals, the remark and listOnit, and resets the vendor combo
            // box.
            this.ItemCommealList.Clear();
            this.dgvItem.DataSource = null;
            this.dgvItem.Refresh();
            this.lblNumbr.Text = "0";
            this.lblttlAmt.Text = "0";
            this.lblSalesPrice.Text = "0";
            this.textBox1.Text = string.Empty;
            this.listOnit.Clear();
            this.comboBox1.Text = string.Empty;
            // DataSource must be cleared before Items.Clear, because WinForms does not allow the
            // Items collection to be changed while a data source is bound.
            this.comboBox1.DataSource = null;
            this.comboBox1.Refresh();
            this.comboBox1.Items.Clear();
            // The vendor list is bound again so that a new order can pick a vendor.
            VendorBind();
        }
    }
}
