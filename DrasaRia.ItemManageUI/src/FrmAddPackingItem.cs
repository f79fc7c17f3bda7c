/*
 * Runs a borderless dialog that creates one new packaging item for a parent product, or a set-meal
 * item when the type is "G". The constructor assigns a fresh item ID and empty default entities,
 * and the Shown handler applies skin images and loads the unit list. OK or F2 first runs Verify.
 * Verify checks the inputs, asks about unusual prices and loads the system vendor, brand and
 * category that the save methods read. Save then posts the item to the cloud when the store's
 * cloud data mode is on, and writes it locally through ItemCommealBLL. Barcodes and self numbers
 * can be generated from configured prefix, length, start and step rules, and Enter in the barcode
 * box can fill name, unit and price from the cloud barcode library.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 新增大包装商品界面
    /// </summary>
    public partial class FrmAddPackingItem : BaseForm
    {
        /// <summary>
        /// 选择包装商品
        /// </summary>
        public bool isStritem = false;
        /// <summary> 是否存在 </summary>
        public bool Existence = false;

        #region 属性
        /// <summary>
        /// 商品信息实体
        /// </summary>
        public ItemMaster ItemMaster { get; set; }
        /// <summary>
        /// 供应商实体(默认)
        /// </summary>
        public VendorMaster vendorMaster { get; set; }
        /// <summary>
        /// 品牌实体(默认)
        /// </summary>
        public BrandsMaster brandsMaster { get; set; }
        /// <summary>
        /// 类别实体(默认)
        /// </summary>
        public CategoryMaster categoryMaster { get; set; }
        /// <summary>
        /// 套餐组合(大包装)实体
        /// </summary>
        public ItemCommealCommMaster Item_ItemCommealMaster { get; set; }
        /// <summary>
        /// Cloud-side item record, rebuilt from the form fields on every CloudSave call before it
        /// is wrapped in Itemes.
        /// </summary>
        public ItemlsMaster itemlsMaster { get; set; }
        /// <summary>
        /// Request wrapper that CloudSave fills with itemlsMaster and its operation flags before
        /// passing it to HttpPostBLL.addOrEditItem.
        /// </summary>
        public Itemes Itemes { get; set; }
        /// <summary>
        /// 返回商品列表
        /// </summary>
        public List<ItemMaster> ReturnItemList { get; set; }

        #endregion

        /// <summary>
        /// Identifier shared by the local ItemMaster and the cloud itemlsMaster, so both saves
        /// describe the same item; it is set once in the constructor and stays the same across
        /// repeated save attempts.
        /// </summary>
        private string ItemId = string.Empty;
        /// <summary>
        /// 新增包装商品
        /// </summary>
        public FrmAddPackingItem(string strItemName, string strType)
        {
            // Controls must exist before the labels below are changed, so InitializeComponent has
            // to run first.
            InitializeComponent();
            // The parent product's name fills the right side of the "name = qty × parent" line
            // shown in packaging mode.
            lblItemNameb.Text = strItemName;
            ReturnItemList = new List<ItemMaster>();
            // A new ID is made per dialog instance; Save refuses to run if this is null or empty.
            ItemId = Utils.GuidToStringID();

            // These start as empty instances so code that reads them before Verify has replaced
            // them still has an object; Verify later swaps in the system vendor, brand and
            // category.
            Item_ItemCommealMaster = new ItemCommealCommMaster();
            vendorMaster = new VendorMaster();
            brandsMaster = new BrandsMaster();
            categoryMaster = new CategoryMaster();
            itemlsMaster = new ItemlsMaster();
            Itemes = new Itemes();

            // A type of "G", compared without regard to case, switches the dialog to set-meal
            // wording; any other value keeps the packaging-item texts from the designer.
            if (string.Compare(strType, "G", true) == 0)
            {
                lblTitle.Text = "新增套餐商品";
                lblText3.Text = "2.每个套餐商品可以添加多个子套餐";
                label2.Text = "3.数量,例如:营养套餐=1个面包+2个鸡蛋";
                // In set-meal mode the line reads "name × qty", so the "=" becomes "×" and the
                // trailing "×" label and parent item name are hidden.
                label3.Text = "×";
                label4.Visible = false;
                lblItemNameb.Visible = false;
            }
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        private void tbpHome_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The border is drawn on the table panel's graphics using the form's client
                // rectangle; this matches because tbpHome fills the form from its origin. Any
                // exception is swallowed so painting can never throw.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //左边  
                        ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //上边  
                        ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //右边  
                        ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//底边 
            }
            catch (Exception)
            {
            }
        }

        private void btnAuto_Click(object sender, EventArgs e)
        {
            // Overwrites whatever barcode is typed; GenerateItemCode may return an empty string
            // when a rule cannot produce a code, which clears the box.
            txtItemCode.Text = GenerateItemCode();
        }
        private void btnSelfNum_Click(object sender, EventArgs e)
        {
            // GenerateItemSelfNum returns an empty string outside the standalone store version, so
            // the box is then cleared.
            txtSelfNum.Text = GenerateItemSelfNum();
        }
        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            // Guards against a form whose ID was never assigned; the message is shown and nothing
            // is written.
            if (ItemId == null || string.IsNullOrEmpty(ItemId))
            {
                DrasaRiaMessageBox.ShowMsg("商品ID为空");
                return false;
            }
            //云订货模式二需要新增到云端
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                // In cloud data mode the cloud must accept the item first; when it refuses,
                // nothing is written locally and the save fails.
                if (!CloudSave())
                {
                    return false;
                }
                // Once the cloud save has succeeded, the method returns true and writes the local
                // copy with the same ItemId.
                LocalSave();
                return true;
            }
            else
            {
                // Without cloud data mode, the local save alone decides the result.
                if (!LocalSave())
                {
                    return false;
                }
                else
                    return true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Verify must run before Save, because LocalSave and CloudSave read vendorMaster,
            // brandsMaster and categoryMaster.Id, which Verify loads and checks.
            if (!Verify())
            {
                return;
            }
            bool isSuccess = false;

            // Save runs inside the FrmWaiting dialog; its result reaches this method only through
            // the captured isSuccess variable, which stays false if the delegate does not
            // complete.
            FrmWaiting form = new FrmWaiting(new EventHandler<EventArgs>(
                delegate(object objYun, EventArgs args)
                {
                    isSuccess = Save();
                }), 20, "正在提交商品信息，请稍后...", true, true);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog(this);

            // A non-empty Message from the waiting form is shown first, and the success or failure
            // message follows.
            if (!string.IsNullOrEmpty(form.Message))
            {
                DrasaRiaMessageBox.ShowMsg(form.Message);
            }
            if (isSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("保存成功", 1);
                // Records a true value under the POS section's COMP_SHOW key in the INI file, only
                // after a successful save.
                INIFile.GetInstance().IniWriteValue("POS", INIType.COMP_SHOW, true.ToString());
                // Setting DialogResult on a modal form closes it and tells the caller to read
                // ItemMaster or ReturnItemList.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmAddPackingItem_Shown(object sender, EventArgs e)
        {
            // The focus goes to the barcode box, which is the first field and the one whose Enter
            // key can trigger the cloud lookup.
            txtItemCode.Focus();
            InImage();
            // Units load only once the form is shown; until then cmbUnitId is empty and the save
            // methods fall back to an empty unit ID.
            UnitDate();
        }

        /// <summary>
        /// 获取排序
        /// </summary>
        /// <returns></returns>
        public int Sequence()
        {
            // The sort number is the TTLCount reported by an unfiltered item query, taken again on
            // each call. LocalSave and CloudSave each call it once.
            return ItemBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, string.Empty, 2, 1).TTLCount;
        }

        /// <summary>
        /// 图片加载
        /// </summary>
        public void InImage()
        {
            string img = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                img = Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                img = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            }
            else
            {
                img = Utils.GetFilePath("icon/salespic/btn_zhekou.png");
            }
            // The title takes white text on the colour returned by GetColor, and the skin-specific
            // path computed above is replaced by the confirm bar image path on the next line.
            this.lblTitle.ForeColor = Color.White;
            this.panel3.BackColor = GetColor();
            this.lblTitle.BackColor = GetColor();
            img = Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            // Each background image is applied only when GetFilePath returns a non-empty path;
            // otherwise the designer's flat look stays.
            if (!string.IsNullOrEmpty(img))
            {
                this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel2.BackgroundImage = Image.FromFile(img);
            }
            img = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(img))
            {
                this.btnOK.ForeColor = Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch; //image
                this.btnOK.BackgroundImage = Image.FromFile(img);

            }
            img = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(img))
            {
                this.btnClose.FlatAppearance.BorderSize = 0;
                this.btnClose.BackgroundImageLayout = ImageLayout.Stretch; //image
                this.btnClose.BackgroundImage = Image.FromFile(img);
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        public bool Verify()
        {
            // Checks run in a fixed order and stop at the first failure, moving focus to the
            // offending field so the user can correct it at once.
            if (string.IsNullOrEmpty(txtItemCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品条码不允许为空");
                txtItemCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtItemName.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品名称不允许为空");
                txtItemName.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(txtItemName.Text.Trim()))
            {
                // The designer already caps the name box at 50 characters; this check repeats the
                // limit on the trimmed text.
                if (txtItemName.Text.Trim().Length > 50)
                {
                    DrasaRiaMessageBox.ShowMsg("商品名称长度不允许超过50位");
                    txtItemName.Focus();
                    return false;
                }
            }

            if (string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("参考进价不能为空");
                txtPurchasePrice.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtVip.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("会员价不能为空");
                txtVip.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtWholePrice1.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("批发价不能为空");
                txtWholePrice1.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtQty.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("数量不能为空");
                txtQty.Focus();
                return false;
            }
            decimal vo = 0.00M;
            // The parsed value in vo is discarded; TryParse only proves the text is a decimal, and
            // later checks re-read the text through DataParse.GetDecimal.
            if (!decimal.TryParse(txtPurchasePrice.Text.Trim(), out vo))
            {
                DrasaRiaMessageBox.ShowMsg("参考进价格式错误");
                txtPurchasePrice.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtRetailPrice.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("销售价不能为空");
                txtRetailPrice.Focus();
                return false;
            }
            if (!decimal.TryParse(txtRetailPrice.Text.Trim(), out vo))
            {
                DrasaRiaMessageBox.ShowMsg("销售价格式错误");
                txtRetailPrice.Focus();
                return false;
            }

            if (!decimal.TryParse(txtVip.Text.Trim(), out vo))
            {
                DrasaRiaMessageBox.ShowMsg("会员价格式错误");
                txtVip.Focus();
                return false;
            }

            if (!decimal.TryParse(txtWholePrice1.Text.Trim(), out vo))
            {
                DrasaRiaMessageBox.ShowMsg("批发价格式错误");
                txtWholePrice1.Focus();
                return false;
            }
            if (!decimal.TryParse(txtQty.Text.Trim(), out vo))
            {
                DrasaRiaMessageBox.ShowMsg("数量格式错误");
                txtQty.Focus();
                return false;
            }
            // Negative prices are not rejected outright; the user is asked once for all four
            // prices, and anything but Yes cancels.
            if (DataParse.GetDecimal(txtPurchasePrice.Text.Trim()) < 0 || DataParse.GetDecimal(txtRetailPrice.Text.Trim()) < 0 || DataParse.GetDecimal(txtVip.Text.Trim()) < 0 || DataParse.GetDecimal(txtWholePrice1.Text.Trim()) < 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("参考进价、销售价、会员价和批发价其中一种价格为负数是否确认") != DialogResult.Yes)
                {
                    return false;
                }
            }

            // Example: purchase 12 and retail 10 triggers this confirmation; declining moves the
            // focus back to the purchase price.
            if (DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim()) > DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()))
            {
                DialogResult res = DrasaRiaMessageBox.ShowConfirmMsg("参考进价大于销售价是否确认");
                if (res != DialogResult.Yes)
                {
                    this.txtPurchasePrice.Focus();
                    return false;
                }
            }
            // A zero retail price also needs explicit confirmation, which matters because the
            // margin label is left unchanged when retail is zero.
            if (DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()) == 0)
            {
                DialogResult res = DrasaRiaMessageBox.ShowConfirmMsg("销售价为0是否继续确认");
                if (res != DialogResult.Yes)
                {
                    this.txtRetailPrice.Focus();
                    return false;
                }
            }
            // Any record returned for the trimmed barcode counts as a clash and blocks the save,
            // with no chance to continue.
            var rm = ItemBLL.getInstance().GetResultMoudleS(txtItemCode.Text.Trim(), 1000, 1);
            if (rm != null && rm.Data.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品条码已存在");
                txtItemCode.Focus();
                return false;
            }
            // Only items whose name equals the trimmed input exactly are kept from the query
            // result. A duplicate name only asks for confirmation, unlike a duplicate barcode.
            var resultlist = ItemBLL.getInstance().GetResultMoudle(txtItemName.Text.Trim(), string.Empty, string.Empty, 1000, 1).Data.FindAll(p => p.ItemName == this.txtItemName.Text.Trim());
            if (resultlist != null && resultlist.Count > 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("商品名称相同是否继续保存") != DialogResult.Yes)
                {
                    this.txtItemName.Focus();
                    return false;
                }
            }
            // The system defaults are loaded here, after all user checks pass, and they overwrite
            // the empty instances from the constructor; the save methods copy their Id values.
            vendorMaster = VendorBLL.getInstance().GetSystemVendor();
            brandsMaster = BrandsBLL.getInstance().GetSysVendor();
            categoryMaster = CategoryBLL.getInstance().GetSysCategory();
            // An entity that is missing or has no Id stops the save, because the item would
            // otherwise be written without a vendor, brand or category reference.
            if (vendorMaster == null || string.IsNullOrEmpty(vendorMaster.Id))
            {
                DrasaRiaMessageBox.ShowMsg("默认供应商数据存在问题", "供应商");
                return false;
            }
            if (brandsMaster == null || string.IsNullOrEmpty(brandsMaster.Id))
            {
                DrasaRiaMessageBox.ShowMsg("默认品牌数据存在问题", "品牌");
                return false;
            }
            if (categoryMaster == null || string.IsNullOrEmpty(categoryMaster.Id))
            {
                DrasaRiaMessageBox.ShowMsg("默认类别数据存在问题", "类别");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 本地保存
        /// </summary>
        public bool LocalSave()
        {
            try
            {
                // A new ItemMaster is built on every call, so the public ItemMaster property
                // always reflects the last save attempt.
                ItemMaster = new ItemMaster();
                ItemMaster.Id = ItemId;
                ItemMaster.ItemCode = txtItemCode.Text.Trim();
                ItemMaster.ItemName = txtItemName.Text.Trim();
                ItemMaster.IsUpload = 0;
                ItemMaster.StoreId = StoreId;
                ItemMaster.CreatedBy = StaffId;
                ItemMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                ItemMaster.InitStock = 0;
                // Prices go through DataParse.GetDecimal with 3 as the second argument, while
                // CloudSave passes the configured PriceNumber instead.
                ItemMaster.PurchasePrice = DataParse.GetDecimal(txtPurchasePrice.Text.Trim(), 3);
                ItemMaster.RetailPrice = DataParse.GetDecimal(txtRetailPrice.Text.Trim(), 3);
                // The minimum price is set equal to the retail price.
                ItemMaster.MinPrice = DataParse.GetDecimal(txtRetailPrice.Text.Trim(), 3);
                ItemMaster.FullName = txtItemName.Text.Trim();
                // With no unit selected, or units not yet loaded, the unit ID becomes an empty
                // string.
                ItemMaster.UnitId = (cmbUnitId.SelectedValue != null ? cmbUnitId.SelectedValue.ToString() : string.Empty);
                ItemMaster.UnitName = (cmbUnitId.Text != null ? cmbUnitId.Text.ToString() : string.Empty);
                ItemMaster.IsDiscount = "N"; // 折扣商品
                ItemMaster.IsPoint = "N"; //  参与积分
                ItemMaster.PointValue = 0; // 得积分值
                ItemMaster.VipPrice1 = DataParse.GetDecimal(txtVip.Text.Trim(), 3);
                ItemMaster.CategoryId = categoryMaster.Id;
                ItemMaster.PYCode = Utils.GetFirstPinyin(txtItemName.Text.Trim());
                ItemMaster.BrandId = brandsMaster.Id;
                ItemMaster.PackFactor = 0;
                ItemMaster.WholePrice1 = DataParse.GetDecimal(txtWholePrice1.Text.Trim(), 3);
                ItemMaster.Status = "0";
                ItemMaster.VendorId = vendorMaster.Id;
                ItemMaster.IsStock = 1;
                ItemMaster.IsFree = "0";
                // Calls Sequence, which runs a count query against the item data each time.
                ItemMaster.SortNo = Sequence();
                ItemMaster.PlaceOrigin = string.Empty;
                ItemMaster.ValidityDays = 0;
                ItemMaster.UnPrice = "0";
                ItemMaster.UnQuantity = "0";
                ItemMaster.MeasureFlag = "P";
                ItemMaster.DeductType = "N";
                ItemMaster.IsMultiPackage = 0;
                ItemMaster.IsEnjoyVIPPrice = "0";
                ItemMaster.IsLabelPrint = "0";
                ItemMaster.IsOnlineSale = "0";
                ItemMaster.IsFree = "1";
                ItemMaster.ProductionDate = string.Empty;//生产日期
                ItemMaster.Specification = string.Empty;//规格
                ItemMaster.ImageName = string.Empty;
                ItemMaster.ImagePath = string.Empty;
                ItemMaster.SelfNum = txtSelfNum.Text.Trim();
                ItemMaster.ItemType = "N";//商品类型
                // The quantity from the "=" or "×" line is stored as SalesQty, which is the number
                // of parent units or sub-items per set.
                ItemMaster.SalesQty = DataParse.GetDecimal(txtQty.Text.Trim());//每套数量

                // Marks the entity as new so SavePackageItem treats it as an insert.
                ItemMaster.ObjectState = DataState.Added;

                // Callers read ReturnItemList after the dialog closes; each successful click adds
                // one entry.
                ReturnItemList.Add(ItemMaster);//返回添加的商品

                Item_ItemCommealMaster.ItemManage = ItemMaster;

                // The item travels inside Item_ItemCommealMaster, a public property the caller may
                // have filled before this call; only its ItemManage member is set here.
                var ItemCommealRet = ItemCommealBLL.GetInstance().SavePackageItem(Item_ItemCommealMaster);

                // The ItemChange flag is raised only on success, and the success is logged with
                // the staff name and barcode.
                if (ItemCommealRet.IsSuccess == true)
                {
                    SysConfig.GetInstance().ItemChange = true;
                    Log.SaveLogByBusiness(string.Format("本地商品资料:新增商品成功，操作人员：{0},商品条码：{1}",
                        this.StaffName, this.txtItemCode.Text));
                    return true;
                }
                else
                {
                    Log.SaveLogByError(string.Format("本地商品资料:新增商品失败，操作人员：{0},商品条码：{1}",
                        this.StaffName, this.txtItemCode.Text));
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception during building or saving is logged with its full text and
                // reported as a failed save, not rethrown.
                Log.SaveLogByError(string.Format("本地商品资料:新增商品失败，操作人员：{0},商品条码：{1},错误信息：{2}",
                        this.StaffName, this.txtItemCode.Text, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 云端保存
        /// </summary>
        public bool CloudSave()
        {
            try
            {
                // Mirrors LocalSave's field mapping using the cloud record's lower-case field
                // names and the same ItemId, so both stores describe one item.
                itemlsMaster = new ItemlsMaster();
                itemlsMaster.id = ItemId;
                itemlsMaster.itemCode = txtItemCode.Text.Trim();
                itemlsMaster.itemName = txtItemName.Text.Trim();
                itemlsMaster.isUpload = 0;
                itemlsMaster.storeId = StoreId;
                itemlsMaster.createdBy = StaffId;
                itemlsMaster.createdTime = SysConfig.CurrentDateTimeString;
                // Prices use the configured PriceNumber as the second argument of
                // DataParse.GetDecimal, instead of the 3 used locally.
                itemlsMaster.purchasePrice = DataParse.GetDecimal(txtPurchasePrice.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                itemlsMaster.retailPrice = DataParse.GetDecimal(txtRetailPrice.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                itemlsMaster.minPrice = DataParse.GetDecimal(txtRetailPrice.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                itemlsMaster.fullName = txtItemName.Text.Trim();
                itemlsMaster.unitId = (cmbUnitId.SelectedValue != null ? cmbUnitId.SelectedValue.ToString() : string.Empty);
                itemlsMaster.unitName = cmbUnitId.Text;
                itemlsMaster.isDiscount = "N"; // 折扣商品
                itemlsMaster.isPoint = "N"; //  参与积分
                itemlsMaster.vipPrice1 = DataParse.GetDecimal(txtVip.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                itemlsMaster.wholePrice1 = DataParse.GetDecimal(txtWholePrice1.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                itemlsMaster.categoryId = categoryMaster.Id;
                itemlsMaster.pycode = Utils.GetFirstPinyin(txtItemName.Text.Trim());
                itemlsMaster.brandId = brandsMaster.Id;
                itemlsMaster.packFactor = 0;
                itemlsMaster.status = "0";
                itemlsMaster.vendorId = vendorMaster.Id;
                itemlsMaster.isStock = 1;
                itemlsMaster.sortNo = Sequence();
                itemlsMaster.isOnlineSale = "0";
                itemlsMaster.productionDate = string.Empty;
                itemlsMaster.placeOrigin = string.Empty;
                itemlsMaster.validityDays = 0;
                itemlsMaster.unPrice = "0";
                itemlsMaster.unQuantity = "0";
                itemlsMaster.measureFlag = "P";
                itemlsMaster.itemType = "N";
                itemlsMaster.deductType = "N";
                itemlsMaster.isMultiPackage = 0;
                itemlsMaster.isLabelPrint = "0";
                itemlsMaster.isEnjoyVIPPrice = "0";
                itemlsMaster.isFree = "0";
                itemlsMaster.specification = string.Empty;
                itemlsMaster.selfNum = txtSelfNum.Text.Trim();

                // The wrapper flags this as an add operation with initial stock, and the two lists
                // are sent as null, so no other packaging or group items go with it.
                Itemes.item = itemlsMaster;
                Itemes.isAddOpt = true;
                Itemes.isRetailYunEditOpt = true;
                Itemes.isInitStock = true;
                Itemes.otherpackItemList = null;
                Itemes.groupItemList = null;

                // The call's Data is read directly, so a null result from addOrEditItem is handled
                // below, not here.
                ReturnGoods returnGoods = HttpPostBLL.addOrEditItem(this.Itemes).Data;
                // Success means a returned code of "0"; a null response or null code counts as
                // failure.
                if (returnGoods != null && returnGoods.code != null &&
                    string.Compare(returnGoods.code, "0", true) == 0)
                {
                    SysConfig.GetInstance().ItemChange = true;
                    Log.SaveLogByBusiness(string.Format("云端商品资料:编辑信息成功，操作人员：{0},商品条码：{1}",
                    this.StaffName, this.txtItemCode.Text));
                    return true;
                }
                else
                {
                    // The server message is logged when present; otherwise the error description
                    // is empty.
                    var ErrMsg = returnGoods != null && returnGoods.msg != null ? returnGoods.msg : string.Empty;
                    Log.SaveLogByError(string.Format("云端商品资料:编辑信息失败，操作人员：{0},商品条码：{1},错误描述:{2}",
                    this.StaffName, this.txtItemCode.Text, ErrMsg));
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("云端商品资料:编辑信息失败，操作人员：{0},商品条码：{1},错误信息：{2}",
                        this.StaffName, this.txtItemCode.Text, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///  单位下拉框
        /// </summary>
        public void UnitDate()
        {
            // The full unit list is bound as the data source. The value and display members are
            // set afterwards, so SelectedValue yields the unit's ID and the box shows UnitName.
            var rm = UnitsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            cmbUnitId.DataSource = rm.Data;
            cmbUnitId.ValueMember = "ID";
            cmbUnitId.DisplayMember = "UnitName";
        }
        /// <summary>
        /// 商品编码生成规则
        /// </summary>
        public string GenerateItemCode()
        {
            // Three paths: standalone store version, cloud data mode, or neither. The first two
            // use a configured rule only when IsUsedSetting is "1"; all others fall back to a
            // timestamp code.
            string strCode = string.Empty;//编码
            // Store system code and user ID are required here; without them the method skips to
            // the timestamp branch even in standalone or cloud mode.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.COMMON)//判断是不是单机
            {
                string IsUsedSetting = "";
                if (SysConfig.GetInstance().G_ItemCodeConfig != null)
                {
                    IsUsedSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
                }
                // A missing G_ItemCodeConfig leaves IsUsedSetting empty, which selects the
                // timestamp fallback.
                if (IsUsedSetting == "1")
                {
                    strCode = GetLocalCodeNoWeight();//获取本地商品编码规则
                }
                else
                {
                    var dtmNow = DateTime.Now;
                    dtmNow = dtmNow.AddYears(10);
                    // The fallback is the current time ten years ahead, formatted as two-digit
                    // year, month, day, hour, minute, second and tenths of a second, giving a
                    // 13-digit numeric code.
                    strCode = dtmNow.ToString("yyMMddHHmmssf");//原来的方式，防止重复
                }
            }
            else if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                && SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                // Cloud data mode fetches the next code from the server through GetYunCodeNoWeight
                // when the rule is on.
                string IsUsedSetting = "";
                if (SysConfig.GetInstance().G_ItemCodeConfig != null)
                {
                    IsUsedSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
                }
                if (IsUsedSetting == "1")
                {
                    strCode = GetYunCodeNoWeight();//获取云商品编码规则
                }
                else
                {
                    var dtmNow = DateTime.Now;
                    dtmNow = dtmNow.AddYears(10);
                    strCode = dtmNow.ToString("yyMMddHHmmssf");//原来的方式，防止重复
                }
            }
            else
            {
                // Neither standalone nor cloud mode, or no system code or user ID: the timestamp
                // fallback is always used.
                var dtmNow = DateTime.Now;
                dtmNow = dtmNow.AddYears(10);
                strCode = dtmNow.ToString("yyMMddHHmmssf");//原来的方式，防止重复
            }
            return strCode;
        }
        /// <summary>
        /// 获取云商品编码规则
        /// </summary>
        /// <returns></returns>
        private string GetYunCodeNoWeight()
        {
            // 新商品时cateId是空,编辑商品时cateId不是空
            string val = categoryMaster.CateName;
            // The category ID is sent only when the category has a name; a category with no name
            // sends an empty ID.
            string cateId = "";
            if (!string.IsNullOrEmpty(val))
            {
                cateId = categoryMaster.Id;
            }

            ResultModel<ResultComDataBinDing> rm = new ResultModel<ResultComDataBinDing>();
            // The request runs under a waiting dialog; rm keeps its empty default when the
            // delegate does not finish.
            FrmWaiting form = new FrmWaiting(new EventHandler<EventArgs>
                (delegate (object obj, EventArgs args)
                {
                    rm = ItemCommealBLL.GetInstance().GetYunCodeNoWeight(StoreId, cateId);
                }), 300, "正在生成商品条码,请稍后...", false, true);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog(this);

            // A message from the waiting form is logged and shown, and the method returns an empty
            // code.
            if (!string.IsNullOrEmpty(form.Message))
            {
                Log.SaveLogByBusiness(form.Message);
                DrasaRiaMessageBox.ShowMsg(form.Message, "提示");
                return "";
            }

            // A failed result also yields an empty code after a message, so callers get "" on
            // every failure path.
            if (!rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("生成商品条码失败");
                return "";
            }
            // The response's data field is parsed as JSON and its itemCode property is returned as
            // text.
            var pf = Newtonsoft.Json.Linq.JObject.Parse(rm.Data.data)["itemCode"];
            return pf.ToString();
        }

        /// <summary>
        /// 获取本地商品编码规则
        /// </summary>
        /// <returns></returns>
        private string GetLocalCodeNoWeight()
        {
            // All rule settings are read as strings from G_ItemCodeConfig; this method is reached
            // only after GenerateItemCode has checked that the config exists and is switched on.
            string IsUsedSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting; // 开启启动配置
            string ItemCodeLength = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeLength; // 码取位数
            string ItemCodeStep = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStep; //  码递增步长
            string ItemCodeStartNum = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStartNum; // 码起始数字
            string ItemCodePrefix = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix; // 前缀方式
            string ItemCodePrefixVal = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefixVal; // 前缀值

            string strCode = "";
            string maxCode = "";

            // Prefix mode "self" uses a fixed configured prefix; "cate" uses the first two
            // characters of the category code; any other mode returns an empty string.
            if (ItemCodePrefix == "self")
            {
                int codeLength = DataParse.GetInt(ItemCodeLength);
                int preCodeLength = ItemCodePrefixVal.Length;
                // The numeric part's width is the configured total length minus the prefix length.
                // This must not be negative, because PadLeft rejects a negative width.
                int suffixLength = codeLength - preCodeLength;

                maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, ItemCodeLength, ItemCodePrefixVal);

                // Example: length "8", prefix "20", start "1": no existing code gives "1" padded
                // to six digits, so the result is "20000001".
                if (maxCode == "" || maxCode == null)
                {
                    strCode = ItemCodeStartNum;
                    strCode = strCode.PadLeft(suffixLength, '0');
                    strCode = ItemCodePrefixVal + strCode;//生成的条码    
                    return strCode;
                }

                long tmpv = 0; ;
                // With an empty prefix the whole maximum code is treated as the number, and the
                // step is added to it directly.
                if (ItemCodePrefixVal == "")
                {
                    tmpv = DataParse.GetInt64(maxCode) + DataParse.GetInt64(ItemCodeStep);
                    strCode = tmpv.ToString().PadLeft(suffixLength, '0');
                    strCode = ItemCodePrefixVal + strCode;
                }
                else
                {
                    // Example: max code "20000015", prefix "20", start "1", step "1": suffix 15 is
                    // at least 1, so 16 padded to six digits gives "20000016". A suffix below the
                    // start number restarts at the start number.
                    if (DataParse.GetInt64(maxCode.Substring(ItemCodePrefixVal.Length)) >= DataParse.GetInt64(ItemCodeStartNum))
                    {
                        tmpv = DataParse.GetInt64(maxCode.Substring(ItemCodePrefixVal.Length)) + DataParse.GetInt64(ItemCodeStep);
                        strCode = tmpv.ToString().PadLeft(suffixLength, '0');
                        strCode = ItemCodePrefixVal + strCode;
                    }
                    else
                    {
                        strCode = ItemCodeStartNum;
                        strCode = strCode.PadLeft(suffixLength, '0');
                        strCode = ItemCodePrefixVal + strCode;
                    }
                }
                return strCode;
            }
            else if (ItemCodePrefix == "cate")
            {
                // categoryMaster is whatever was last assigned: the empty instance from the
                // constructor, or the system category loaded by an earlier Verify.
                string cateId = categoryMaster.Id;
                string prefCateCode = "";
                if (!string.IsNullOrEmpty(cateId))
                {
                    prefCateCode = CategoryBLL.getInstance().GetLocalCateCode(cateId);
                }
                // Only the first two characters of the category code form the prefix, so
                // categories sharing those characters share one numbering sequence.
                if (prefCateCode.Length > 2)
                {
                    prefCateCode = prefCateCode.Substring(0, 2);
                }
                // An empty category ID or an unknown category leaves the prefix empty, which shows
                // a message and returns an empty code.
                if (string.IsNullOrEmpty(prefCateCode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }

                // The highest existing code with this category prefix and configured length is
                // looked up before the suffix width is computed.
                maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, ItemCodeLength, prefCateCode);

                int codeLength = DataParse.GetInt(ItemCodeLength);
                int preCodeLength = prefCateCode.Length;
                int suffixLength = codeLength - preCodeLength;

                if (maxCode == "" || maxCode == null)
                {
                    strCode = ItemCodeStartNum;
                    strCode = strCode.PadLeft(suffixLength, '0');
                    strCode = prefCateCode + strCode;//生成的条码    
                    return strCode;
                }

                long max = 0;
                // Suffixes at or above the start number advance by the step; lower ones restart at
                // the start number, padded to the suffix width.
                if (DataParse.GetInt64(maxCode.Substring(prefCateCode.Length)) >= DataParse.GetInt64(ItemCodeStartNum))
                {
                    max = DataParse.GetInt64(maxCode.Substring(prefCateCode.Length));
                    Int64 con = DataParse.GetInt64(ItemCodeStartNum);
                    if (max >= con)
                    {
                        max = max + DataParse.GetInt64(ItemCodeStep);
                        strCode = max.ToString().PadLeft(suffixLength, '0');
                    }
                    else
                    {
                        strCode = con.ToString().PadLeft(suffixLength, '0');
                    }
                    strCode = prefCateCode + strCode;//生成的条码
                }
                else
                {
                    strCode = ItemCodeStartNum;
                    strCode = strCode.PadLeft(suffixLength, '0');
                    strCode = prefCateCode + strCode;//生成的条码
                }
                return strCode;
            }

            // Reached only for an unrecognised prefix mode, where strCode is still empty.
            return strCode;
        }

        /// <summary>
        /// 商品编码生成规则
        /// </summary>
        public string GenerateItemSelfNum()
        {
            string strCode = string.Empty;//编码
            // Self numbers are produced only when a store system code and user ID are present and
            // the store runs the standalone version; every other case returns an empty string
            // without a message.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                // Unlike GenerateItemCode, there is no timestamp fallback and no cloud branch
                // here.
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.COMMON)//判断是不是单机
                {
                    string IsUsedSetting = "";
                    if (SysConfig.GetInstance().G_SelfNumConfig != null)
                    {
                        IsUsedSetting = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;
                    }
                    if (IsUsedSetting == "1")
                    {
                        strCode = GetLocalSelfNumNoWeight();//获取本地商品编码规则
                    }
                    else
                    {
                        // When the rule is not switched on the user is told where to enable it,
                        // and the box is cleared.
                        DrasaRiaMessageBox.ShowMsg("未设定自定义货号规则,请前往参数设置-开启'货号自定义设置'");
                        return "";
                    }
                }
            }
            // An empty string here also covers rule settings that produced nothing, for example an
            // unknown prefix mode.
            return strCode;
        }
        /// <summary>
        /// 获取本地商品自定义货号规则
        /// </summary>
        /// <returns></returns>
        private string GetLocalSelfNumNoWeight()
        {
            // Follows the same rule as GetLocalCodeNoWeight, but reads G_SelfNumConfig and queries
            // the highest existing self number instead of barcode.
            string IsUsedSetting = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting; // 开启启动配置
            string SelfNumLength = SysConfig.GetInstance().G_SelfNumConfig.SelfNumLength; // 码取位数
            string SelfNumStep = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStep; //  码递增步长
            string SelfNumStartNum = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStartNum; // 码起始数字
            string SelfNumPrefix = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix; // 前缀方式
            string SelfNumPrefixVal = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefixVal; // 前缀值

            string strSelfNum = "";
            string maxSelfNum = "";

            // With mode "self", an existing maximum whose suffix is at least the start number
            // advances by the step; otherwise numbering starts at the start number padded to the
            // remaining width.
            if (SelfNumPrefix == "self")
            {
                int codeLength = DataParse.GetInt(SelfNumLength);
                int preSelfNumLength = SelfNumPrefixVal.Length;
                int suffixLength = codeLength - preSelfNumLength;

                maxSelfNum = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(StoreId, SelfNumLength, SelfNumPrefixVal);

                if (maxSelfNum == "" || maxSelfNum == null)
                {
                    strSelfNum = SelfNumStartNum;
                    strSelfNum = strSelfNum.PadLeft(suffixLength, '0');
                    strSelfNum = SelfNumPrefixVal + strSelfNum;//生成的条码    
                    return strSelfNum;
                }

                long tmpv = 0; ;
                if (SelfNumPrefixVal == "")
                {
                    tmpv = DataParse.GetInt64(maxSelfNum) + DataParse.GetInt64(SelfNumStep);
                    strSelfNum = tmpv.ToString().PadLeft(suffixLength, '0');
                    strSelfNum = SelfNumPrefixVal + strSelfNum;
                }
                else
                {
                    if (DataParse.GetInt64(maxSelfNum.Substring(SelfNumPrefixVal.Length)) >= DataParse.GetInt64(SelfNumStartNum))
                    {
                        tmpv = DataParse.GetInt64(maxSelfNum.Substring(SelfNumPrefixVal.Length)) + DataParse.GetInt64(SelfNumStep);
                        strSelfNum = tmpv.ToString().PadLeft(suffixLength, '0');
                        strSelfNum = SelfNumPrefixVal + strSelfNum;
                    }
                    else
                    {
                        strSelfNum = SelfNumStartNum;
                        strSelfNum = strSelfNum.PadLeft(suffixLength, '0');
                        strSelfNum = SelfNumPrefixVal + strSelfNum;
                    }
                }
                return strSelfNum;
            }
            else if (SelfNumPrefix == "cate")
            {
                // Mode "cate" takes its prefix from the first two characters of the category code,
                // as the barcode rule does, and fails with a message when no code is found.
                string cateId = categoryMaster.Id;
                string prefCateCode = "";
                if (!string.IsNullOrEmpty(cateId))
                {
                    prefCateCode = CategoryBLL.getInstance().GetLocalCateCode(cateId);
                }
                if (prefCateCode.Length > 2)
                {
                    prefCateCode = prefCateCode.Substring(0, 2);
                }
                if (string.IsNullOrEmpty(prefCateCode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }

                maxSelfNum = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(StoreId, SelfNumLength, prefCateCode);

                int codeLength = DataParse.GetInt(SelfNumLength);
                int preSelfNumLength = prefCateCode.Length;
                int suffixLength = codeLength - preSelfNumLength;

                if (maxSelfNum == "" || maxSelfNum == null)
                {
                    strSelfNum = SelfNumStartNum;
                    strSelfNum = strSelfNum.PadLeft(suffixLength, '0');
                    strSelfNum = prefCateCode + strSelfNum;//生成的条码    
                    return strSelfNum;
                }

                long max = 0;
                if (DataParse.GetInt64(maxSelfNum.Substring(prefCateCode.Length)) >= DataParse.GetInt64(SelfNumStartNum))
                {
                    max = DataParse.GetInt64(maxSelfNum.Substring(prefCateCode.Length));
                    Int64 con = DataParse.GetInt64(SelfNumStartNum);
                    if (max >= con)
                    {
                        max = max + DataParse.GetInt64(SelfNumStep);
                        strSelfNum = max.ToString().PadLeft(suffixLength, '0');
                    }
                    else
                    {
                        strSelfNum = con.ToString().PadLeft(suffixLength, '0');
                    }
                    strSelfNum = prefCateCode + strSelfNum;//生成的条码
                }
                else
                {
                    strSelfNum = SelfNumStartNum;
                    strSelfNum = strSelfNum.PadLeft(suffixLength, '0');
                    strSelfNum = prefCateCode + strSelfNum;//生成的条码
                }
                return strSelfNum;
            }

            // An unrecognised prefix mode returns an empty self number.
            return strSelfNum;
        }
        public void find()
        {
            // Looks the typed barcode up in the cloud barcode library; StoreSysCodeIsNull is
            // passed through unchanged.
            var result = HttpPostBLL.GetAPIBarCode(txtItemCode.Text.Trim(), SysConfig.GetInstance().StoreSysCodeIsNull);
            var Data = result.Data;
            if (Data != null)
            {
                if (Data.data != null)
                {
                    // Only a result with a non-null data object fills the fields; a barcode that
                    // is not found leaves them as typed.
                    this.txtItemName.Text = Data.data.ItemName;
                    // With a drop-down list, setting Text selects the unit whose display text
                    // matches; an unknown unit name selects nothing.
                    this.cmbUnitId.Text = (Data.data.UnitName != null ? Data.data.UnitName : string.Empty);
                    // Setting the retail price fires txtRetailPrice_TextChanged, which also copies
                    // it into the member and wholesale prices and updates the margin.
                    this.txtRetailPrice.Text = Data.data.retailPrice;
                    // Records that the fields were filled from the cloud library; this class sets
                    // it but never reads it.
                    isStritem = true;
                }
            }
        }
        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            // The lookup runs only on Enter with a non-empty barcode, a network connection and the
            // cloud library box checked; otherwise it returns silently.
            if (e.KeyCode == Keys.Enter)
            {
                if (string.IsNullOrEmpty(txtItemCode.Text.Trim()))
                {
                    return;
                }
                if (!SysConfig.IsNetworkOnline)
                {
                    return;
                }
                if (chb.Checked == true)
                {
                    FrmWaiting form = new FrmWaiting(new EventHandler<EventArgs>(
                    delegate (object objYun, EventArgs args)
                    {
                        find();
                    }), 60, "正在查询云库商品，请稍后...", true, true);
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog(this);

                    if (!string.IsNullOrEmpty(form.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(form.Message);
                    }
                    // Existence is a public field that this class never changes, so the focus
                    // moves to the name box unless a caller has set it to true.
                    if (Existence == false)
                    {
                        txtItemName.Focus();
                    }
                }
            }
        }
        private void txtRetailPrice_TextChanged(object sender, EventArgs e)
        {
            // Every retail edit overwrites the member and wholesale prices, so those two must be
            // edited after the retail price.
            this.txtVip.Text = this.txtRetailPrice.Text;
            this.txtWholePrice1.Text = this.txtRetailPrice.Text;

            // The margin is recomputed only for a positive retail price and a non-empty purchase
            // price; otherwise the label keeps its previous value.
            if (!string.IsNullOrEmpty(this.txtRetailPrice.Text.Trim()) && DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()) > 0 && !string.IsNullOrEmpty(this.txtPurchasePrice.Text.Trim()))
            {
                // Margin is (retail minus purchase) divided by retail. Example: retail 10,
                // purchase 8 gives 0.2, rounded to three places, times 100 is 20, shown with the
                // "N" format plus "%" as "20.00%".
                decimal rate = (DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()) - DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim())) / DataParse.GetDecimal(this.txtRetailPrice.Text.Trim());
                rate = DataParse.GetDecimal((Math.Round(rate, 3) * 100), 3);
                this.lblRateValue.Text = rate.ToString("N") + "%";
            }
        }

        private void txtPurchasePrice_TextChanged(object sender, EventArgs e)
        {
            // Same margin formula and guard as the retail handler, without copying prices into the
            // other fields.
            if (!string.IsNullOrEmpty(this.txtRetailPrice.Text.Trim()) && DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()) > 0 && !string.IsNullOrEmpty(this.txtPurchasePrice.Text.Trim()))
            {
                decimal rate = (DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()) - DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim())) / DataParse.GetDecimal(this.txtRetailPrice.Text.Trim());
                rate = DataParse.GetDecimal((Math.Round(rate, 3) * 100), 3);
                this.lblRateValue.Text = rate.ToString("N") + "%";
            }
        }

        private void FrmAddPackingItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves the focus to the next tab stop, wrapping around at the end and including
            // controls nested inside panels.
            if (e.KeyChar == (char)Keys.Enter)
            {
                //切换焦点
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// 键盘按下事件
        /// </summary>
        private void FrmAddPackingItem_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 and Esc run the same handlers as the save and cancel buttons, matching their
            // captions.
            if (e.KeyCode == Keys.F2)
            {
                this.btnOK.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.btnClose.PerformClick();
            }
        }

        private void txtItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            //"0"-"9"  
            //"A"-"Z"  
            //"a"-"z"  
            //"@"-"{"   
            //"-"   
            //8(退格)   
            //3(复制)   
            //22(粘贴)   
            if ((e.KeyChar >= (char)48 && e.KeyChar <= (char)57)     // 0~9   
                || (e.KeyChar >= (char)65 && e.KeyChar <= (char)90)  // A~Z   
                   || (e.KeyChar >= (char)97 && e.KeyChar <= (char)122) // a~z   
                   || (e.KeyChar == (char)8)  //退格   
                   || (e.KeyChar == (char)45)  //减   
                   || (e.KeyChar >= (char)64 && e.KeyChar <= (char)123)  //@~{   
                   || (e.KeyChar == (char)3)  //复制   
                   || (e.KeyChar == (char)22))  //粘贴   
            {
                // Accepted keys are digits, '-', every character from '@' through '{' (which
                // covers both letter ranges), backspace, and the Ctrl+C and Ctrl+V control codes.
                e.Handled = false;
            }
            else
            {
                // Any other character is marked handled and never reaches the barcode box.
                e.Handled = true;
            }
        }
    }
}
