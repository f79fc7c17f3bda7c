/*
 * Shows the item-library records in a grid and copies the rows the user ticks into the store's
 * item master in one batch save. When the form is first shown it caches every existing item (for
 * barcode duplicate checks), binds the library list to the grid, and fills the unit and category
 * pickers. On confirm, Verify checks the optional override prices, then each ticked row becomes an
 * ItemMaster with the chosen unit, category, brand and pricing mode. Any image is written to disk
 * as a file, and on SQLite it is also kept as an image record. The grid's CellValidating handler
 * enforces barcode length and price rules while rows are edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmImportItem : BaseForm
    {
        /// <summary>
        /// 库商品主表：不包括图片
        /// </summary>
        public ItemDBMaster ItemDBMaster { get; set; }

        /// <summary>
        /// Library rows the user ticked in the latest confirm; cleared and refilled on every click
        /// of the confirm button.
        /// </summary>
        public List<ItemDBMaster> ReturnItemList { get; set; }

        /// <summary>
        /// 商品主表：不包括图片
        /// </summary>
        public ItemMaster ItemMaster { get; set; }

        /// <summary>
        /// 商品主表数据对象集合
        /// </summary>
        public List<ItemMaster> listItemMaseter { get; set; }

        /// <summary>
        /// Every existing item, loaded in FrmImportItem_Shown; IsExist searches it, so it must be
        /// filled before the first save.
        /// </summary>
        public List<ItemMaster> listItem { get; set; }

        /// <summary>
        /// 商品图片数据对象
        /// </summary>
        public ItemimageMaster ItemimageMaster { get; set; }

        /// <summary>
        /// 商品图片数据对象集合
        /// </summary>
        public List<ItemimageMaster> listItemImage { get; set; }

        public BrandsMaster BrandsMaster { get; set; }

        /// <summary>
        /// Supplies the library rows that Loads binds to the grid.
        /// </summary>
        private readonly ItemdbBLL ItemdbBLL = new ItemdbBLL();

        public int IntItemCode;
        public string strItemCode;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmImportItem()
        {
            InitializeComponent();
            ItemDBMaster = new ItemDBMaster();
            ReturnItemList = new List<ItemDBMaster>();
            listItemImage = new List<ItemimageMaster>();
            listItem = new List<ItemMaster>();
            BrandsMaster = new BrandsMaster();
            // Replaces the empty instance with the system vendor; its Id becomes the BrandId of
            // every imported item.
            BrandsMaster = BrandsBLL.getInstance().GetSysVendor();
        }
        public void Loads()
        {
            // The grid's rows map one-to-one, in order, onto this list; btnaffirm_Click and
            // dgvItem_CellValidating both index the list by row number.
            this.dgvItem.DataSource = ItemdbBLL.GetItemDBLists();
        }
        private void btnaffirm_Click(object sender, EventArgs e)
        {
            if (!Verify())
            {
                return;
            }
            // Recreated on each click, so a failed save or an earlier attempt never leaves items
            // in the batch.
            this.listItemMaseter = new List<ItemMaster>();
            this.ReturnItemList.Clear();
            this.listItemImage.Clear();
            // An empty picker yields an empty UnitId or CategoryId rather than a null.
            string UnitId = this.cmbUnitId.SelectedValue != null ? this.cmbUnitId.SelectedValue.ToString() : string.Empty;
            string CateoryId = this.cmbType.SelectedValue != null ? this.cmbType.SelectedValue.ToString() : string.Empty;
            string strBrandId = BrandsMaster.Id;
            // This local hides the listItem property inside this method; IsExist still reads the
            // property, which holds existing items, not library rows.
            List<ItemDBMaster> listItem = this.dgvItem.DataSource as List<ItemDBMaster>;
            // Row i is taken to be element i of the bound list, so the ticked row and the copied
            // record line up only while that order holds.
            for (int i = 0; i < dgvItem.RowCount; i++)
            {
                bool ischeck = Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvItem.Rows[i].Cells["dgvCheckBox"]).Value);
                if (ischeck)
                {
                    this.ReturnItemList.Add(listItem[i]);
                }
            }
            if (ReturnItemList.Count > 0)
            {
                foreach (var item in ReturnItemList)
                {
                    ItemMaster = new ItemMaster();//声明商品对象
                    ItemimageMaster = new ItemimageMaster();
                    ItemMaster.ItemCode = item.ItemCode;
                    // True only when the barcode is non-empty and not already an existing item;
                    // otherwise IsExist has shown a message and the row is skipped.
                    bool isexist = IsExist(ItemMaster.ItemCode);
                    if (isexist)
                    {
                        // Catches two ticked rows with the same barcode: the first is queued, and
                        // each later one only produces a message.
                        if (this.listItemMaseter.FindAll(p => p.ItemCode == item.ItemCode).Count > 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("重复的商品条码[" + item.ItemCode + "]");
                        }
                        else
                        {
                            ItemMaster.Id = Utils.GuidToStringID();
                            ItemMaster.ItemName = item.ItemName;
                            ItemMaster.IsUpload = 0;
                            ItemMaster.StoreId = this.StoreId;
                            ItemMaster.CreatedBy = this.StaffId;
                            ItemMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                            ItemMaster.InitStock = 0;
                            // A non-empty textbox overrides every ticked row's price; for example,
                            // a box value of 5 replaces a row price of 3.2, while an empty box
                            // keeps 3.2.
                            ItemMaster.PurchasePrice = !string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()) ? DataParse.GetDecimal(txtPurchasePrice.Text.Trim()) : DataParse.GetDecimal(item.PurchasePrice);
                            ItemMaster.RetailPrice = !string.IsNullOrEmpty(txtRetailPrice.Text.Trim()) ? DataParse.GetDecimal(txtRetailPrice.Text.Trim()) : DataParse.GetDecimal(item.RetailPrice);
                            ItemMaster.FullName = item.ItemName;
                            ItemMaster.UnitId = UnitId;
                            ItemMaster.IsDiscount = "Y";
                            ItemMaster.IsPoint = "N";
                            // Copies the retail price after any override has been applied, so both
                            // fields match.
                            ItemMaster.VipPrice1 = ItemMaster.RetailPrice;
                            ItemMaster.PYCode = item.PYCode;
                            ItemMaster.PackFactor = 0;
                            ItemMaster.PlaceOrigin = null;
                            ItemMaster.Status = "0";
                            ItemMaster.ItemType = "N";
                            ItemMaster.IsStock = 1;
                            ItemMaster.BrandId = strBrandId;
                            // The second pricing-mode radio button, labelled for weighted pricing,
                            // gives "Z"; the default button gives "P".
                            if (rbtType1.Checked)
                            {
                                ItemMaster.MeasureFlag = "Z";
                            }
                            else
                            {
                                ItemMaster.MeasureFlag = "P";
                            }
                            ItemMaster.CategoryId = CateoryId;
                            ItemMaster.DeductType = "N";
                            ItemMaster.IsMultiPackage = 0;
                            //图片
                            string ImageName = item.ImageName != null ? ItemMaster.Id + item.ImageName.Substring(item.ImageName.IndexOf(".")) : string.Empty;
                            ItemMaster.ImageName = ImageName;
                            if (item.ImageName != null)
                            {
                                string strItemImagePath = Utils.GetItemImagePath() + "\\" + ImageName;
                                // Writes the picture into the item image folder; a decode or write
                                // failure is only logged, so the item is still saved.
                                this.CopyImage(item.ItemImageValue, strItemImagePath, ImageName);
                            }

                            // Only SQLite builds get a separate image record with the bytes; other
                            // databases rely on the file copy alone.
                            if (SQLHelper.DBType == DBSQLType.SQLite && item.ImageName != null && item.ItemImageValue != null)
                            {
                                ItemimageMaster.Id = Utils.GuidToStringID();
                                ItemimageMaster.ImageName = ImageName;
                                ItemMaster.ImageName = ImageName;
                                ItemimageMaster.ItemId = ItemMaster.Id;
                                ItemimageMaster.CreatedBy = this.StaffId;
                                ItemimageMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                                ItemimageMaster.StoreId = this.StoreId;
                                ItemimageMaster.ItemImageValue = item.ItemImageValue != null ? item.ItemImageValue : null;
                                ItemimageMaster.ImageSortNo = 1;
                                listItemImage.Add(ItemimageMaster);
                            }
                            this.listItemMaseter.Add(ItemMaster);
                        }
                    }
                }
                // Nothing is saved if every ticked row was rejected; in that case no summary
                // message appears.
                if (this.listItemMaseter.Count > 0)
                {
                    // All queued items and image records go to SaveItem in one call.
                    bool dbSave = ItemBLL.getInstance().SaveItem(this.listItemMaseter, this.listItemImage);
                    if (dbSave)
                    {
                        // Marks the item data as changed so other parts of the program reading
                        // this flag can reload.
                        SysConfig.GetInstance().ItemChange = true;
                        DrasaRiaMessageBox.ShowMsg("保存成功");
                        // Setting DialogResult closes the form when it was opened as a dialog, so
                        // the caller can read ReturnItemList.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("保存失败");
                    }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品");
                return;
            }

        }


        /// <summary>
        /// Copies the header checkbox state to every row's tick cell; any ticks set by hand are
        /// overwritten.
        /// </summary>
        private void chbChoose_Click(object sender, EventArgs e)
        {
            if (chbChoose.Checked)
            {
                for (int i = 0; i < dgvItem.RowCount; i++)
                {
                    this.dgvItem.Rows[i].Cells["dgvCheckBox"].Value = true;
                }
            }

            else
            {
                for (int i = 0; i < dgvItem.RowCount; i++)
                {
                    this.dgvItem.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }
        }

        /// <summary>
        /// Despite its name, returns true when the barcode may be used: it is non-empty and has no
        /// match in the existing items. A match or an empty code shows a message and returns false.
        /// </summary>
        public bool IsExist(string ItemCode)
        {
            if (string.IsNullOrEmpty(ItemCode))
            {
                DrasaRiaMessageBox.ShowMsg("商品条码不允许为空");
                return false;
            }
            if (listItem.FindAll(p => p.ItemCode == ItemCode).Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品条码[" + ItemCode + "]已存在");
                return false;
            }
            return true;
        }

        public void UnitDate()
        {
            // Asks for up to 10000 units on page 1 so that one request fills the picker.
            ResultModel<List<UnitsMaster>> result = UnitsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            cmbUnitId.DataSource = result.Data;
            // btnaffirm_Click reads SelectedValue from this "ID" member as the item's UnitId.
            cmbUnitId.ValueMember = "ID";
            cmbUnitId.DisplayMember = "UnitName";
        }

        public void CategoryDate()
        {
            // Loads up to 100000 categories on page 1; each "ID" value becomes the item's
            // CategoryId on save.
            ResultModel<List<CategoryMaster>> result = CategoryBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, 100000, 1);
            cmbType.DataSource = result.Data;
            cmbType.ValueMember = "ID";
            cmbType.DisplayMember = "CateName";
        }


        /// <summary>
        /// Decodes the byte array as an image and saves it in JPEG format, whatever extension the
        /// target name carries.
        /// </summary>
        public void CopyImage(byte[] streamByte, string ImagePath, string ItemImageName)
        {
            try
            {
                System.IO.Stream fileStream = new System.IO.MemoryStream(streamByte);
                System.Drawing.Image image = System.Drawing.Image.FromStream(fileStream);
                image.Save(ImagePath, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, including a null byte array, for which
                // the MemoryStream constructor throws.
                Log.SaveLogByError(string.Format("图片下载失败,操作人员：{0},图片名称{1}，错误：{2}", this.StaffName, ItemImageName, ex.ToString()));
            }
        }
        private void FrmImportItem_Shown(object sender, EventArgs e)
        {
            lblText1.Text = "1.表格中的商品条码、进货价、销售价可以逐个手动修改其值.";
            lblText2.Text = "2.当导入商品时,系统将自动过滤掉商品条码存在相同的商品信息.";
            lblText3.Text = "3.当文本框中进货价和销售价不为空时,表格中所选中商品的进货价和销售价将以文本框中输入的值为准.";
            // Loads up to 1000000 existing items in one page for IsExist's duplicate check; this
            // must run before the user can confirm.
            ResultModel<List<ItemMaster>> result = ItemBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, string.Empty, 1000000, 1);
            this.listItem = result.Data;
            Loads();
            // Weighing POS setups start in weighted pricing mode, which also switches the grid to
            // the 3-to-6 character barcode rule.
            if (SysConfig.GetInstance().G_POSCategory == POSCategory.Weight)
            {
                rbtType1.Checked = true;
            }
            UnitDate();
            CategoryDate();

        }


        /// <summary>
        /// Checks only the two override textboxes; an empty box passes, since each row's own price
        /// is then used.
        /// </summary>
        public bool Verify()
        {
            decimal dec = 0.00M;
            //验证进货价

            if (!string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                // Rejects text that isn't a decimal and any negative value; zero is accepted.
                if (!decimal.TryParse(txtPurchasePrice.Text.Trim(), out dec) || dec < 0)
                {
                    DrasaRiaMessageBox.ShowMsg("进货价格式错误");
                    txtPurchasePrice.Focus();
                    return false;
                }
            }


            //验证销售价
            if (!string.IsNullOrEmpty(txtRetailPrice.Text.Trim()))
            {
                if (!decimal.TryParse(txtRetailPrice.Text.Trim(), out dec) || dec < 0)
                {
                    DrasaRiaMessageBox.ShowMsg("销售价格式错误");
                    txtRetailPrice.Focus();
                    return false;
                }
            }


            #region 验证是否更高价格

            // Compares the two override values; when purchase exceeds retail the user must
            // confirm, otherwise focus returns to the purchase box and the save is stopped.
            decimal purprice = DataParse.GetDecimal(txtPurchasePrice.Text.Trim());
            decimal retprice = DataParse.GetDecimal(txtRetailPrice.Text.Trim());
            if (purprice > retprice)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("进货价大于销售价是否确认", "确认") != DialogResult.Yes)
                {
                    txtPurchasePrice.Focus();
                    return false;
                }
            }
            #endregion

            return true;
        }
        /// <summary>
        /// Runs as a grid cell loses focus; setting e.Cancel keeps the user in the cell until the
        /// value passes.
        /// </summary>
        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Switches the input language to the installed layout with this exact name, if
                // present, before any checking.
                foreach (InputLanguage iL in InputLanguage.InstalledInputLanguages)
                {
                    if (iL.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = iL;
                        break;
                    }
                }

                // Header cells, with index -1, are skipped.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    List<ItemDBMaster> listItemTemMaser = this.dgvItem.DataSource as List<ItemDBMaster>;

                    // Relies on grid row order matching the bound list, as btnaffirm_Click does.
                    ItemDBMaster currentItem = listItemTemMaser[e.RowIndex];
                    DataGridView dg = (DataGridView)sender;
                    // Clears any earlier error text on the row before this cell's checks run.
                    dg.Rows[e.RowIndex].ErrorText = "";
                    if (string.Compare(dg.Columns[e.ColumnIndex].Name, "ItemCode", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("请输入商品条码"), "商品条码");
                            e.Cancel = true;
                            return;
                        }
                        // Weighted items need 3 to 6 characters, so "1234567" or "12" is rejected;
                        // normal items allow up to 13 characters, so a 14-character code is
                        // rejected.
                        if (rbtType1.Checked)
                        {
                            if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString())
                                && (e.FormattedValue.ToString().Length > 6 || e.FormattedValue.ToString().Length < 3))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("计重商品条码长度大于3位小于等于6位"), "商品条码");
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString())
                                && e.FormattedValue.ToString().Length > 13)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("普通商品条码长度小于等于13位"), "商品条码");
                                e.Cancel = true;
                                return;
                            }
                        }

                    }
                    // Grid purchase prices are checked only when the override box is empty, since
                    // a filled box replaces them on save anyway.
                    if(string.IsNullOrEmpty(txtPurchasePrice.Text.ToString()))
                    {
                        if (string.Compare(dg.Columns[e.ColumnIndex].Name, "PurchasePrice", true) == 0)
                        {
                            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("进货价不允许为空."), "进货价");
                                e.Cancel = true;
                                return;
                            }
                            if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                string PurchasePrice = e.FormattedValue.ToString();
                                decimal dipurchase = 0.00M;
                                // A non-numeric entry such as "abc" is rejected; a negative value
                                // like "-1" is rejected next, while zero passes.
                                if (!decimal.TryParse(e.FormattedValue.ToString(), out dipurchase))
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价是无效价格.", PurchasePrice), "进货价");
                                    e.Cancel = true;
                                    return;
                                }
                                if (dipurchase < 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价必须大于0.", PurchasePrice), "进货价");
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                    // Same rules for the retail column, skipped when the retail override box holds
                    // text.
                    if (string.IsNullOrEmpty(txtRetailPrice.Text.ToString()))
                    {
                        if (string.Compare(dg.Columns[e.ColumnIndex].Name, "RetailPrice", true) == 0)
                        {
                            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("销售价不允许为空."), "销售价");
                                e.Cancel = true;
                                return;
                            }
                            if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                string PurchasePrice = e.FormattedValue.ToString();
                                decimal dipurchase = 0.00M;
                                if (!decimal.TryParse(e.FormattedValue.ToString(), out dipurchase))
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价是无效价格.", PurchasePrice), "销售价");
                                    e.Cancel = true;
                                    return;
                                }
                                if (dipurchase < 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价必须大于0.", PurchasePrice), "销售价");
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Closes without saving; ReturnItemList keeps whatever the last confirm left in it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            this.Close();
        }
    }
}
