/*
 * Lets the user search store items page by page and hand one or more of them back to the caller as
 * ItemMaster objects. On load it fills the category box and runs the first search; each search
 * asks StockBLL for one page, turns the returned JSON records into StockQueryItemJson rows and
 * binds them to the grid. Rows ticked in the check box column are collected in
 * StockQueryItemJsonList, keyed by item code, and survive paging because each page change ticks
 * the rows again. Confirming turns the collected rows into ItemMaster objects in ReturnItemList,
 * asking for a flavor only when exactly one item is selected, and sets DialogResult to OK. When
 * acType is "2" the multi-select controls are hidden and both confirm paths return early.
 */
using DrasaRia.API;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;

namespace DrasaRia.CustManageUI
{
    public partial class FrmYunSelectItem : BaseForm
    {
        /// <summary>
        /// Keyboard form passed in by the caller; the cancel path hides it before closing, and only
        /// when it is not null.
        /// </summary>
        public FrmKeyboard frmKeyborad { get; set; }
        /// <summary>
        /// Filled only by the 'r' key shortcut in dgv_KeyPress, which looks the item up locally by
        /// code instead of converting the grid row.
        /// </summary>
        public ItemMaster ReturnItem { get; set; }
        /// <summary>
        /// Rows the user has ticked on any page, kept unique by itemCode; this list, not the
        /// current grid page, drives what btnSelect_Click returns.
        /// </summary>
        public List<StockQueryItemJson> StockQueryItemJsonList { get; set; }
        /// <summary>
        /// Result list for the caller, filled by btnSelect_Click or dgv_DoubleClick just before
        /// DialogResult is set to OK.
        /// </summary>
        public List<ItemMaster> ReturnItemList { get; set; }           
        /// <summary>
        /// Rows of the page now shown; it is bound directly as the grid's DataSource, so a grid row
        /// index is also an index into this list.
        /// </summary>
        public List<StockQueryItemJson> lstItem { get; set; }
        public CustMaster SelectCustomer { get; set; }
        /// <summary>
        /// Mode flag from the caller; the value "2" turns off the check box column, the select
        /// button and both selection handlers.
        /// </summary>
        private string acType { get; set; }
        /// <summary>
        /// The lists are created here so the check box handlers and btnSelect_Click can add to them
        /// without null checks. PageSize 13 replaces the 20 set in the designer and must be set
        /// before the first SearchData, which reads it for the request and for row numbering.
        /// </summary>
        public FrmYunSelectItem(FrmKeyboard keyborad, CustMaster SelectCustomers, string actype)
        {
            InitializeComponent();
            acType = actype;
            this.frmKeyborad = keyborad;
            this.SelectCustomer = SelectCustomers;
            this.txtKeyword.SetWatermark("条码/名称/货号/拼音码");
            this.dgv.AutoGenerateColumns = false;
            StockQueryItemJsonList = new List<StockQueryItemJson>();
            ReturnItemList = new List<ItemMaster>();
            pagerControl1.PageSize = 13;//每页显示13行数据
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitForm()
        {
            //1.颜色配置初始化
            panel2.BackColor = Color.White;
            // The colors set in code replace the designer colors; this runs from the Shown
            // handler, after the first search has already filled the grid.
            picSKUbg.BackColor = Color.White;
            txtKeyword.ForeColor = Color.Black;
            palBs.BackColor = Color.White;
            btnClose.BackColor = GetColor();
            lblTitle.BackColor = GetColor();
            lblTitle.ForeColor = Color.White;     
            lblLine3.BackColor = ColorTranslator.FromHtml("#cecaca");
            // The starting path is always replaced by one of the three branches below, so the skin
            // setting alone chooses the search box background.
            string bgpath = Utils.GetFilePath("icon/SalesPic/btn_close.png");
            // Skin 2 and skin 3 each select their own image set; any other skin value falls
            // through to the default images.
            if (SysConfig.GetInstance().Skin == 2)
            {
                bgpath = Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                bgpath = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            }
            else
            {
                bgpath = Utils.GetFilePath("icon/salespic/btn_zhekou.png");
            }
            // Image.FromFile is only attempted when Utils.GetFilePath returned a non-empty path;
            // the same guard is used for each image below.
            if (!string.IsNullOrEmpty(bgpath))
            {
                picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
                picSKUbg.BackgroundImage = System.Drawing.Image.FromFile(bgpath);
            }

            //商品页脚按钮
            if (SysConfig.GetInstance().Skin == 2)
            {
                bgpath = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                bgpath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            }
            else
            {
                bgpath = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }
            // The search, cancel and select buttons share one background image, so their flat
            // border, color and transparency are set the same way for a uniform look.
            if (!string.IsNullOrEmpty(bgpath))
            {
                btnSearch.FlatAppearance.BorderSize = 0;
                btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                btnSearch.BackColor = Color.Transparent;
                btnSearch.ForeColor = Color.White;
                btnSearch.BackgroundImage = System.Drawing.Image.FromFile(bgpath);
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackColor = Color.Transparent;
                btnCancel.ForeColor = Color.White;
                btnCancel.BackgroundImage = System.Drawing.Image.FromFile(bgpath);
                btnSelect.FlatAppearance.BorderSize = 0;
                btnSelect.BackgroundImageLayout = ImageLayout.Stretch;
                btnSelect.BackColor = Color.Transparent;
                btnSelect.ForeColor = Color.White;
                btnSelect.BackgroundImage = System.Drawing.Image.FromFile(bgpath);

            }
            //键盘
            if (SysConfig.GetInstance().Skin == 2)
            {
                bgpath = Utils.GetFilePath("icon/SalesPic/jp_lv_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                bgpath = Utils.GetFilePath("icon/SalesPic/jp_blue.png");
            }
            else
            {
                bgpath = Utils.GetFilePath("icon/SalesPic/jp_lv.png");
            }

            if (!string.IsNullOrEmpty(bgpath))
            {
                btnKeyboard.BackColor = Color.Transparent;
                btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                btnKeyboard.BackgroundImage = System.Drawing.Image.FromFile(bgpath);

            }

            // The category panel image is the same for every skin.
            bgpath = Utils.GetFilePath("icon/SalesPic/all_searchMin.png");
            if (!string.IsNullOrEmpty(bgpath))
            {
                palCate.BackColor = Color.Transparent;
                palCate.BackgroundImageLayout = ImageLayout.Stretch;
                palCate.BackgroundImage = System.Drawing.Image.FromFile(bgpath);
            }
            // One shared style gives every column header black text; EnableHeadersVisualStyles
            // must stay false or the system theme would override it.
            DataGridViewCellStyle HeaderCellStyle = new DataGridViewCellStyle();
            HeaderCellStyle.ForeColor = System.Drawing.Color.Black;

            foreach (var item in dgv.Columns)
            {
                ((DataGridViewColumn)item).HeaderCell.Style = HeaderCellStyle;
            }

            dgv.EnableHeadersVisualStyles = false;

            // Even rows and odd rows get two slightly different background colors.
            dgv.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgv.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");

            // In mode "2" the cancel button moves to 527,5, the spot the hidden select button
            // uses, so no gap is left in the toolbar; the else branch restores the designer
            // layout.
            if (acType=="2")
            {
                btnSelect.Visible =false;
                btnCancel.Location = new Point(527,5);
                lblText.Visible=false;
                chbChose.Visible=false;
                dgv.Columns["dgvCheckBox"].Visible=false;
            }
            else
            {
                btnSelect.Visible = true;
                btnCancel.Location = new Point(613, 5);
                lblText.Visible = true;
                chbChose.Visible = true;
                dgv.Columns["dgvCheckBox"].Visible = true;
            }
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            // Routes the close through btnCancel_Click so the keyboard form is hidden as well.
            btnCancel.PerformClick();
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The keyboard form belongs to the caller, so it is hidden here, not disposed.
            if (frmKeyborad != null)
                frmKeyborad.Hide();
            Close();
        }

        /// <summary>
        /// 查询商品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
           // 默认查询第一页
            pagerControl1.PageIndex = 1;
            // Resetting to page 1 first makes a new keyword or category start from its first page
            // instead of the page last shown.
            SearchData();
        }

        /// <summary>
        /// Handler for FrmKeyboard events; it only gives focus back to the keyword box.
        /// </summary>
        private void Keyboard_Click(object sender, FrmKeyboard.KeyboardEventHandlearsales e)
        {
            txtKeyword.Focus();
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        private void SearchData()
        {
            // The keyword is trimmed, so a box holding only spaces sends an empty keyword.
            string strKeyword = txtKeyword.Text.Trim();
            int totalCount = 0;
            string categoryId = "";
            // The "全部分类" entry added by CategoryDate has an empty Id, so choosing it sends the
            // same empty categoryId as leaving the box blank.
            if (!string.IsNullOrEmpty(comboCategory.Text))
            {
                categoryId = comboCategory.SelectedValue.ToString();//分类ID
            }
            ResultModel<DrasaRia.API.ResultComData> resultComData = null;
            // The server call runs inside FrmWaiting while the modal wait dialog is open;
            // resultComData is captured by the delegate and only read after ShowDialog returns.
            FrmWaiting waitingfrm = new FrmWaiting(delegate
            {
                resultComData = DrasaRia.StockManage.BLL.StockBLL.GetInstance().GetSvPosItems(StoreId, strKeyword, pagerControl1.PageSize, pagerControl1.PageIndex, categoryId);
            }, 30, "正在查询商品信息,请稍后...", false, true);
            waitingfrm.StartPosition = FormStartPosition.CenterScreen;
            waitingfrm.ShowDialog(this);
            // A non-empty Message from the wait form is shown to the user and the search stops,
            // leaving the previous page in the grid.
            if (!string.IsNullOrEmpty(waitingfrm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(waitingfrm.Message);
                return;
            }
            if (!resultComData.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("查询商品信息失败", "提示");
                return;
            }
            if (resultComData != null && resultComData.IsSuccess)
            {
                // Only a response whose Data.code is "0" counts as a result; any other code
                // empties the grid and leaves the pager as it was.
                if (resultComData.Data != null && resultComData.Data.code.Equals("0"))
                {
                    // records holds the page as a JSON string, which JsonFile deserializes into
                    // the row list.
                    string jsonStr = resultComData.Data.records;
                    totalCount = resultComData.Data.total;
                    JsonFile<List<StockQueryItemJson>> jFile = new JsonFile<List<StockQueryItemJson>>();
                    lstItem = jFile.GetInstanceByStr(jsonStr).ToList();
                    int seq = 1;
                    // Numbers continue across pages: with PageSize 13 and PageIndex 3, seq starts
                    // at 13 * 2 + 1 = 27, so that page shows 27 to 39.
                    if (pagerControl1.PageIndex > 1)
                        seq = (pagerControl1.PageSize * (pagerControl1.PageIndex - 1)) + 1; // 当前页序号
                    lstItem.ForEach(p => p.lineNo = seq++);
                    dgv.RowTemplate.Height = 38;
                    // Clearing and refreshing before rebinding makes the grid drop its old rows;
                    // binding lstItem directly also replaces the designer binding to bsData.
                    dgv.DataSource = null;
                    dgv.Refresh();
                    dgv.DataSource = lstItem;
                    // The pager is redrawn from the server's total count, not from the number of
                    // rows on this page.
                    this.pagerControl1.DrawControl(totalCount);
                }
                else
                {
                    dgv.DataSource = null;
                    dgv.Refresh();
                }
            }
            else
            {
                dgv.DataSource = null;
                dgv.Refresh();
            }
        }
        /// <summary>
        /// 商品查询分页事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            // After the new page is loaded, rows whose item code is already in
            // StockQueryItemJsonList are ticked again, so selections made on other pages stay
            // visible when the user comes back.
            SearchData();
            for (int i = 0; i < this.dgv.RowCount; i++)
            {
                // The huohao column is bound to ItemCode, so this reads the row's item code, the
                // same key used for the selection list.
                string SelectItemCode = this.dgv.Rows[i].Cells["huohao"].Value.ToString();
                var itemList = StockQueryItemJsonList.FindAll(p => p.itemCode == SelectItemCode);
                if ((itemList != null) && (itemList.Count>0))
                {
                    this.dgv.Rows[i].Cells["dgvCheckBox"].Value = true;
                }
            }
        }
        /// <summary>
        /// 选中商品 双击回车行选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // Mode "2" only allows browsing, so double-clicking does nothing.
            if (acType=="2")
            {
                return;
            }
            if ((dgv.CurrentCell != null) && (dgv.CurrentCell.RowIndex > -1))
            {
                int RowIndex = dgv.CurrentCell.RowIndex;
                // lstItem is the grid's data source, so the current row index maps straight to its
                // JSON row.
                var jsonItem = lstItem[RowIndex];
                //查询item
                ItemMaster item = GetItem(jsonItem);
                // An item whose dynamicAttr is empty or the empty JSON array "[]" is returned as
                // it is; any other value opens the flavor dialog first.
                if (item.dynamicAttr == "[]" || String.IsNullOrEmpty(item.dynamicAttr))
                {
                    this.ReturnItemList.Add(item);
                }
                else
                {
                    //款式字段有内容时弹出口味选择
                    String frmText = "选择口味";
                    var yunItemMaster = GetSalesDetailMaster(item);
                    // The dialog is given a one-unit sales line built by GetSalesDetailMaster and
                    // is limited to the "flavor" attribute group.
                    using (FrmDiscountDetail frm = new FrmDiscountDetail(frmText, yunItemMaster.RetailPrice, yunItemMaster.SalesPrice, yunItemMaster.SalesAmt, yunItemMaster.SalesQty, false,
                       yunItemMaster, null, false, new string[] { "flavor" }))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowInTaskbar = false;
                        frm.ShowDialog();
                        // Chosen attributes are copied only on OK, but the item is added either
                        // way, so cancelling the dialog still returns it without a flavor.
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            item.ReturnDynamicAttrList = frm.ReturnDynamicAttrList;
                        }
                        this.ReturnItemList.Add(item);
                    }
                }
                // Setting DialogResult on the modal form closes it and hands ReturnItemList to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }           
        }

        /// <summary>
        /// Builds a one-unit sales line priced at retail: for a retail price of 12.5 it gives
        /// SalesPrice 12.5, SalesQty 1 and SalesAmt 12.5. A null item returns null.
        /// </summary>
        private SalesDetailMaster GetSalesDetailMaster(ItemMaster item)
        {
            if (item != null)
            {
                SalesDetailMaster salesDetail = new SalesDetailMaster
                {
                    ItemId = item.Id,
                    ItemName = item.ItemName,
                    RetailPrice = item.RetailPrice,
                    VIPPrice = item.VipPrice1,
                    SalesPrice = item.RetailPrice,
                    SalesQty = 1,
                    SalesAmt = item.RetailPrice,
                    ItemCode = item.ItemCode,
                    MeasureFlag = item.MeasureFlag,
                    IsEnjoyVIPPrice = item.IsEnjoyVIPPrice,
                    ItemType = item.ItemType,
                };
                return salesDetail;
            }
            return null;
        }

        /// <summary>
        /// Enter in the grid confirms the ticked rows through btnSelect_Click; the row under the
        /// cursor is not added unless it is ticked.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSelect.PerformClick();
            }
        }

        /// <summary>
        /// Confirms the selection; mode "2" ignores it.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (acType == "2")
            {
                return;
            }
            // With nothing ticked, the block is skipped and the form still closes with OK and an
            // empty ReturnItemList.
            if (this.StockQueryItemJsonList != null && this.StockQueryItemJsonList.Count > 0)
            {
                //多选超过一条则不弹口味选择
                if (this.StockQueryItemJsonList.Count == 1)
                {
                    for (int i = 0; i < this.StockQueryItemJsonList.Count; i++)
                    {
                        //查询item
                        var item = GetItem(StockQueryItemJsonList[i]);
                        if (item.dynamicAttr == "[]" || String.IsNullOrEmpty(item.dynamicAttr))
                        {
                            this.ReturnItemList.Add(item);
                        }
                        else
                        {
                            //款式字段有内容时弹出口味选择
                            String frmText = "选择口味";
                            var yunItemMaster = GetSalesDetailMaster(item);
                            // Same flavor dialog as in dgv_DoubleClick; the item is added after
                            // the dialog closes whether the user pressed OK or not.
                            using (FrmDiscountDetail frm = new FrmDiscountDetail(frmText, yunItemMaster.RetailPrice, yunItemMaster.SalesPrice, yunItemMaster.SalesAmt, yunItemMaster.SalesQty, false,
                                yunItemMaster, null, false, new string[] { "flavor" }))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowInTaskbar = false;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    item.ReturnDynamicAttrList = frm.ReturnDynamicAttrList;
                                }
                            }
                        this.ReturnItemList.Add(item);
                        }
                    }
                }
                else
                {                    
                    // With two or more selected items each one is converted directly and any
                    // dynamicAttr is left unresolved.
                    for (int i = 0; i < this.StockQueryItemJsonList.Count; i++)
                    {
                        this.ReturnItemList.Add(GetItem(StockQueryItemJsonList[i]));
                    }
                }              
            }
            // Closes the modal form with OK, so the caller reads ReturnItemList.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 转换为要操作的Item
        /// </summary>
        private ItemMaster GetItem(StockQueryItemJson jsonItem)
        {
            // Copies every field of a JSON row into a new ItemMaster; a null row gives null.
            if (jsonItem != null)
            {
                ItemMaster model = new ItemMaster();
                model.Id = jsonItem.id;
                model.StoreId = jsonItem.storeId;
                model.ItemCode = jsonItem.itemCode;
                model.ItemName = jsonItem.itemName;
                model.FullName = jsonItem.fullName;
                model.PYCode = jsonItem.pycode;
                model.Specification = jsonItem.specification;
                model.UnitId = jsonItem.unitId;
                model.UnitName = jsonItem.unitName;
                model.PlaceOrigin = jsonItem.placeOrigin;
                model.CategoryId = jsonItem.categoryId;
                model.BrandId = jsonItem.brandId;
                // Prices and other numeric fields go through DataParse.GetDecimal or GetInt, while
                // the other fields are copied as they are.
                model.PurchasePrice = DataParse.GetDecimal(jsonItem.purchasePrice);
                model.RetailPrice = DataParse.GetDecimal(jsonItem.retailPrice);
                model.MinPrice = DataParse.GetDecimal(jsonItem.minPrice);
                model.VipPrice1 = DataParse.GetDecimal(jsonItem.vipPrice1);
                model.VipPrice2 = DataParse.GetDecimal(jsonItem.vipPrice2);
                model.VipPrice3 = DataParse.GetDecimal(jsonItem.vipPrice3);
                model.VipPrice4 = DataParse.GetDecimal(jsonItem.vipPrice4);
                model.VipPrice5 = DataParse.GetDecimal(jsonItem.vipPrice5);
                model.IsDiscount = jsonItem.isDiscount;
                model.ItemType = jsonItem.itemType;
                model.PackFactor = DataParse.GetDecimal(jsonItem.packFactor);
                model.DeductType = jsonItem.deductType;
                model.DeductValue = DataParse.GetDecimal(jsonItem.deductValue);
                model.ValidityDays = DataParse.GetDecimal(jsonItem.validityDays);
                model.Status = jsonItem.status;
                model.IsColorSize = jsonItem.isColorSize;
                model.FirstWord = jsonItem.firstWord;
                model.Remark = jsonItem.remark;
                model.IsStock = DataParse.GetInt(jsonItem.isStock);
                model.MeasureFlag = jsonItem.measureFlag;
                model.ImageName = jsonItem.imageName;
                model.ImagePath = jsonItem.imagePath;
                model.ProductionDate = jsonItem.productionDate;
                model.IsPoint = jsonItem.isPoint;
                model.PointValue = DataParse.GetInt(jsonItem.pointValue);
                model.CreatedTime = jsonItem.createdTime;
                model.CreatedBy = jsonItem.createdBy;
                model.LastUpdateTime = jsonItem.lastUpdateTime;
                model.LastUpdateBy = jsonItem.lastUpdateBy;
                // lineNo is the row number set by SearchData for the page, not a value from the
                // server.
                model.LineNo = DataParse.GetInt(jsonItem.lineNo);                
                model.InitStock = DataParse.GetDecimal(jsonItem.initStock);
                model.MinStock = jsonItem.minStock;
                model.MaxStock = jsonItem.maxStock;
                model.Qty = jsonItem.qty;
                model.CateName = jsonItem.cateName;
                model.VendorId = jsonItem.vendorId;
                model.Define1 = jsonItem.define1;
                model.Define2 = jsonItem.define2;
                model.Define3 = jsonItem.define3;
                model.Define4 = jsonItem.define4;
                model.IsMultiPackage = DataParse.GetInt(jsonItem.isMultiPackage);
                model.IsStatus = jsonItem.isStatus;
                model.PageStatus = jsonItem.pageStatus;
                model.ItemId = jsonItem.itemId;
                model.IsMultiPackages = DataParse.GetInt(jsonItem.isMultiPackages);
                model.PrintCount = DataParse.GetInt(jsonItem.printCount);
                model.ItemImageValue = jsonItem.itemImageValue;
                model.ItemImageName = jsonItem.itemImageName;
                model.UnPrice = jsonItem.unPrice;
                model.UnQuantity = jsonItem.unQuantity;
                model.IsLabelPrint = jsonItem.isLabelPrint;
                model.BarCode = jsonItem.barCode;
                model.IsEnjoyVIPPrice = jsonItem.isEnjoyVIPPrice;
                model.OldItemCode = jsonItem.oldItemCode;
                model.ElecPLU = jsonItem.elecPLU;
                model.Price = DataParse.GetDecimal(jsonItem.price);
                model.ReimType = jsonItem.reimType;
                model.IsChain = jsonItem.isChain;
                model.WholePrice1 =  DataParse.GetDecimal(jsonItem.wholePrice1);
                model.WholePrice2 =  DataParse.GetDecimal(jsonItem.wholePrice2);
                model.WholePrice3 =  DataParse.GetDecimal(jsonItem.wholePrice3);
                model.WholePrice4 =  DataParse.GetDecimal(jsonItem.wholePrice4);
                model.WholePrice5 =  DataParse.GetDecimal(jsonItem.wholePrice5);
                model.WholePrice1Show = jsonItem.wholePrice1Show;
                model.Color = jsonItem.color;
                model.Size = jsonItem.size;
                model.OrgPrice1 = DataParse.GetDecimal(jsonItem.orgPrice1);
                model.BrandName = jsonItem.brandName;
                model.VendorName = jsonItem.vendorName;
                model.VendorCode = jsonItem.vendorCode;
                model.SpuCode = jsonItem.spuCode;
                model.SpuId = jsonItem.spuId;
                model.IsOnlineSale = jsonItem.isOnlineSale;
                model.IsFree = jsonItem.isFree;
                model.SuperviseCode = jsonItem.superviseCode;
                model.CateCode = jsonItem.cateCode;
                model.SelfNum = jsonItem.selfNum;
                model.SumSalesQty = jsonItem.sumSalesQty;
                model.component = jsonItem.component;  //配料表
                model.grade = jsonItem.grade;  //等级
                model.plusMaterial = jsonItem.plusMaterial;  //加料属性
                model.userDefined1 = jsonItem.userDefined1;  //自定义1
                model.userDefined2 = jsonItem.userDefined2;  //自定义2
                model.userDefined3 = jsonItem.userDefined3;  //自定义3
                model.userDefined4 = jsonItem.userDefined4;  //自定义4
                model.userDefined5 = jsonItem.userDefined5;  //自定义5
                model.grossWeight = DataParse.GetDecimal(jsonItem.grossWeight);
                model.returnCancel = jsonItem.returnCancel;  //退单
                model.lyRate = DataParse.GetDecimal(jsonItem.lyRate);  //费率
                model.shoppeId = jsonItem.shoppeId;  //多门店ID
                model.shoppeNo = jsonItem.shoppeNo; //多门店门店编号
                model.shoppeName = jsonItem.shoppeName; //多门店门店名称
                model.InternalCode = jsonItem.internalCode;  //内部编码
                model.isDefault = jsonItem.isDefault;
                model.PromDiscPrice = DataParse.GetDecimal(jsonItem.promDiscPrice);  //全场折扣金额
                model.StyleId = jsonItem.styleId;  //款式ID
                model.IsShow = jsonItem.isShow;
                model.SourceGoodsId = jsonItem.sourceGoodsId;  //来源ID
                model.IsInventory = jsonItem.isInventory;  //是否库存商品
                model.printNum = jsonItem.printNum;  //订单打印数量
                model.printType = jsonItem.printType;  //打印方式
                model.printId = jsonItem.printId;
                model.PriceIsZero = jsonItem.priceIsZero;
                model.ChoiceQty = DataParse.GetDecimal(jsonItem.choiceQty);
                model.refSpuId = jsonItem.refSpuId;  //原spuid
                model.refSpuId = jsonItem.refSpuId;  //原spuid
                model.serviceItemType = jsonItem.serviceItemType;
                model.printKitSeting = jsonItem.printKitSeting;
                model.printLabSeting = jsonItem.printLabSeting;
                // dynamicAttr is the field the selection paths check to decide whether the flavor
                // dialog is needed.
                model.dynamicAttr = jsonItem.dynamicAttr;  //款式json字符串
                return model;
            }
            return null;
        }



        /// <summary>
        /// Pressing 'r' in the grid returns the current row through ReturnItem, looked up locally
        /// by code with ItemBLL, and closes the form with OK.
        /// </summary>
        private void dgv_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'r')
            {
                DataGridView dgv__ = sender as DataGridView;
                if (dgv__.CurrentRow != null && (dgv.CurrentCell.RowIndex > -1))
                {
                    int RowIndex = dgv.CurrentCell.RowIndex;
                    // Reads the item code from the huohao column, which is bound to ItemCode.
                    string SelectItemCode = dgv.Rows[RowIndex].Cells["huohao"].Value.ToString();
                    //查询item
                    ReturnItem = ItemBLL.getInstance().GetModelByKeyword(SelectItemCode);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Closes without setting DialogResult and without hiding the keyboard form, unlike
        /// btnCancel_Click.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Toggles the on-screen keyboard panel, which starts hidden as set in the designer.
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            if (ucOtherAllkeyboard1.Visible)
            {
                ucOtherAllkeyboard1.Visible = false;
            }
            else
            {
                ucOtherAllkeyboard1.Visible = true;
            }
        }

        /// <summary>
        /// Enter in the keyword box runs a search from page 1 through btnSearch_Click.
        /// </summary>
        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch.PerformClick();
            }
        }

        /// <summary>
        /// The form has no border, so pressing on the title label releases the mouse capture and
        /// sends the press on to the form's window handle through SendMessage.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 161, 2, 0);
        }

        /// <summary>
        /// Draws a 1-pixel border in the same color on all four sides of the borderless form; any
        /// exception during painting is ignored.
        /// </summary>
        private void FrmYunSelectItem_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
              ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
              ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
             ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
              ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// CategoryDate must run before SearchData because the search reads the category box. The
        /// page-change handler is attached only after the first search.
        /// </summary>
        private void FrmYunSelectItem_Load(object sender, EventArgs e)
        {
            CategoryDate();
            SearchData();
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);
        }

        /// <summary>
        /// Skin images and colors, and the handlers for the on-screen keyboard, are set once the
        /// form is shown rather than in the constructor.
        /// </summary>
        private void FrmYunSelectItem_Shown(object sender, EventArgs e)
        {
            //1.初始化界面
            InitForm();
            ucOtherAllkeyboard1.SetButtonFontSize(12);
            ucOtherAllkeyboard1.keyboardOther += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            ucOtherAllkeyboard1.keyboardClear += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            ucOtherAllkeyboard1.keyboardPutaway += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
        }

        /// <summary>
        /// Column 0 is the check box column; the header row, with index -1, is ignored.
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                // The grid's DataSource is the list set by SearchData, so the row index selects
                // the matching JSON row.
                var ItemList = (List<StockQueryItemJson>)dgv.DataSource;

                // EditedFormattedValue holds the state the user just clicked, while Value is not
                // yet committed at this point in the click.
                Boolean checkedobj = Convert.ToBoolean(dgv.Rows[e.RowIndex].Cells["dgvCheckBox"].EditedFormattedValue.ToString());
                var ItemObj = ItemList[e.RowIndex];
                if (checkedobj)
                {
                    // A tick is added only once per item code, so ticking the same item again on
                    // another visit to the page adds no duplicate.
                    var ItemListMD = StockQueryItemJsonList.FindAll(p => p.itemCode == ItemObj.itemCode);
                    if ((ItemListMD != null) && (ItemListMD.Count > 0))
                    {
                        return;
                    }
                    StockQueryItemJsonList.Add(ItemObj);
                }
                else
                {
                    // An untick removes the entry with the same item code; when there is none, the
                    // handler returns before the count label is updated.
                    int i = StockQueryItemJsonList.FindIndex(p => p.itemCode == ItemObj.itemCode);
                    if (i < 0)
                    {
                        return;
                    }
                    else { StockQueryItemJsonList.RemoveAt(i); }

                }
                // The label shows the total ticked across all pages, not just this page.
                lblText.Text = string.Format("已选中{0}条", StockQueryItemJsonList.Count);
            }
        }

        /// <summary>
        /// Ticks or unticks every row of the current page only; rows on other pages keep their
        /// state in StockQueryItemJsonList.
        /// </summary>
        private void chbChose_CheckedChanged(object sender, EventArgs e)
        {
            var ItemList = (List<StockQueryItemJson>)dgv.DataSource;
            if (chbChose.Checked==true)
            {
                for (int i1 = 0; i1 < this.dgv.RowCount; i1++)
                {
                    this.dgv.Rows[i1].Cells["dgvCheckBox"].Value = true;
                    var ItemObj = ItemList[i1];
                    var ItemListMD = StockQueryItemJsonList.FindAll(p => p.itemCode == ItemObj.itemCode);
                    // The same item-code check as in dgv_CellContentClick keeps the list free of
                    // duplicates when the whole page is ticked.
                    if ((ItemListMD == null) || (ItemListMD.Count <= 0))
                    {
                        StockQueryItemJsonList.Add(ItemObj);
                    }
                }
            }
            else
            {
                for (int i2 = 0; i2 < this.dgv.RowCount; i2++)
                {
                    this.dgv.Rows[i2].Cells["dgvCheckBox"].Value = false;
                    var ItemObj = ItemList[i2];
                    int i = StockQueryItemJsonList.FindIndex(p => p.itemCode == ItemObj.itemCode);
                    if (i >= 0)
                    {
                        StockQueryItemJsonList.RemoveAt(i);
                    }
                }
            }
            lblText.Text = string.Format("已选中{0}条", StockQueryItemJsonList.Count);
        }

        /// <summary>
        /// 获取类别
        /// </summary>
        public void CategoryDate()
        {
            // Asks for up to 100000 categories on page 1 with no filters; a null result becomes an
            // empty list, so the placeholder entry below is always present.
            var cate = DrasaRia.ItemManage.BLL.CategoryBLL.getInstance().GetItemSalesResultMoudle(String.Empty, String.Empty, 100000, 1);
            if (cate == null)
            {
                cate = new List<DrasaRia.ItemManage.Entity.CategoryMaster>();
            }

            // The placeholder at index 0 has an empty Id, which SearchData then sends as an empty
            // categoryId.
            cate.Insert(0, new DrasaRia.ItemManage.Entity.CategoryMaster()
            {
                Id = String.Empty,
                CateName = "全部分类"
            });

            // DisplayMember and ValueMember are set again here because the designer values name a
            // different property.
            comboCategory.DataSource = cate;
            comboCategory.DisplayMember = "CateName";
            comboCategory.ValueMember = "Id";
        }
        /// <summary>
        /// Any keypress on the on-screen keyboard puts focus back in the keyword box.
        /// </summary>
        private void Keyboardother_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            txtKeyword.Focus();
        }

        /// <summary>
        /// The clear key empties the keyword but does not run a new search.
        /// </summary>
        private void Keyboardclear_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            txtKeyword.Text = String.Empty;
            txtKeyword.Focus();
        }

        /// <summary>
        /// The put-away key hides the on-screen keyboard panel, the same state btnKeyboard_Click
        /// toggles.
        /// </summary>
        private void Keyboardputaway_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            CloseKeyboard();
        }

        private void CloseKeyboard()
        {
            ucOtherAllkeyboard1.Visible = false;
        }
    }
}
