/*
 * Adds and edits a clothing product (SPU) together with its colour/size variants (SKUs). Both
 * constructors call InitForm first; the edit constructor then copies the given SPU into the
 * controls and loads its existing SKUs into a working list. Save reads every control into
 * SpuMaster and an ItemMaster template, deep-copies the template once per SKU, and adds one
 * extension row per SKU and, for new items, opening-stock ledger rows. It hands the result to
 * SpuCommealBLL as one aggregate. The save button runs Verify, then Save, then for new items
 * prints tags from the aggregate Save just built, so printing has to come after a successful Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Common;
using DrasaRia.SysManageUI;
using Newtonsoft.Json;
using System.Data;
using System.Linq.Expressions;
using System.Drawing;
using DrasaRia.TLog;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmItemclothesEdit : BaseForm
    {
        #region 属性
        /// <summary>
        /// SPU header that Save fills from the controls; the edit constructor replaces the fresh
        /// instance from InitForm with the caller's object, so Save writes into that object.
        /// </summary>
        public ItemSpuMaster SpuMaster { get; set; }
        /// <summary>
        /// Template for the SKU rows: Save fills it with the SPU-wide values, then either saves it
        /// as the single SKU or JSON-copies it once per colour/size entry.
        /// </summary>
        public ItemMaster ItemMaster { get; set; }
        public SpuCommealMaster SpuCommealMaster { get; set; }
        public StockLedgerMaster StockLedgerMaster { get; set; }
        public ItemColorSizeMaster ItemColorSizeMaster { get; set; }
        /// <summary>
        /// Save reads listColorSize as the variant source when it takes the new-item path; the edit
        /// constructor and Save use listNewColorSize for existing products.
        /// </summary>
        public List<ItemColorSizeMaster> listItemColorSize { get; set; }
        /// <summary>
        /// Variant rows read by Save's new-item branch; each entry supplies code, colour, size,
        /// prices, SelfNum and InitStock for one generated SKU.
        /// </summary>
        public List<ItemMaster> listColorSize { get; set; }
        /// <summary>
        /// Working copy of the variants for an existing product, seeded from listOldColorSize;
        /// entries carry their own ObjectState, which Save copies onto each SKU.
        /// </summary>
        public List<ItemMaster> listNewColorSize { get; set; }
        /// <summary>
        /// Variants as loaded from ItemBLL when the edit form opened; never null after the edit
        /// constructor because a null result is replaced by an empty list.
        /// </summary>
        public List<ItemMaster> listOldColorSize { get; set; }
        /// <summary>
        /// SKU rows Save builds and passes on as SpuCommealMaster.ItemMaster; Save and SaveStock
        /// only append to these output lists, and InitForm creates them.
        /// </summary>
        public List<ItemMaster> listSKUitem { get; set; }
        /// <summary>
        /// Opening-stock ledger rows appended by SaveStock, passed on as
        /// SpuCommealMaster.StockLedgerMaster.
        /// </summary>
        public List<StockLedgerMaster> listStock { get; set; }
        /// <summary>
        /// One extension row per SKU, sharing the SKU's Id, passed on as
        /// SpuCommealMaster.itemExtMaster.
        /// </summary>
        public List<ItemExtMaster> listitemExtMaster { get; set; }
        /// <summary>
        /// Colour specs to show as already chosen; the edit constructor fills this from the SPU's
        /// parallel code and name lists.
        /// </summary>
        public List<SpecsMaster> ListColor;
        public List<SpecsMaster> ListSize;
        /// <summary>
        /// Colour group and code list currently chosen; Save uses them when non-empty and otherwise
        /// falls back to the old* copies below.
        /// </summary>
        public string ColorGroupId;
        public string SizeGroupId;
        /// <summary>
        /// The edit constructor does not set these two public fields, so unless other code assigns
        /// them, Save writes the old code lists back unchanged.
        /// </summary>
        public string ColorCodeList;
        public string SizeCodeList;
        /// <summary>
        /// Snapshots of the SPU's colour/size settings taken in the edit constructor; they stay
        /// null for a new product.
        /// </summary>
        private string oldColorGroupId;
        private string oldSizeGroupId;
        private string oldColorCodeList;
        private string oldSizeCodeList;
        private string oldColorNameList;
        private string oldSizeNameList;
        private decimal oldPurchasePrice;
        private string OldItemType;
        private int priceStatu;
        /// <summary>
        /// Taken from G_SelfNumConfig.IsUsedSelfNumSetting in InitForm; stays empty when that
        /// config is null.
        /// </summary>
        private string intSelfNumEnable = string.Empty;
        private string pSelfNumCateCode = string.Empty;
        /// <summary>
        /// List form that opened this editor, stored by InitForm.
        /// </summary>
        private FrmItemclothesList frmItemclothesList;
        #endregion

        /// <summary>
        /// 新增服装商品
        /// </summary>
        public FrmItemclothesEdit(FrmItemclothesList frmList)
        {
            // InitForm must run before any control is touched, because it calls
            // InitializeComponent.
            InitForm(frmList);
            // Marks the SPU as an addition; Save's new-item branch is chosen only when ObjectState
            // equals DataState.New, and btnSave_Click prints tags only when it equals KAdd.
            SpuMaster.ObjectState = DataState.KAdd;
            // Free-code box starts ticked only when the INI FreeCode value is exactly "1".
            chkFreeCode.Checked = SysConfig.GetInstance().SysINIData.FreeCode == "1";
            // Colour mode is on unless OpenColor reads "false" in any letter case, so an empty or
            // unexpected value also turns it on.
            chbColor.Checked = SysConfig.GetInstance().SysINIData.OpenColor.ToString().ToLower() != "false";
            // A new product starts with colour/size SKUs turned on whenever colour mode is on.
            chbIsColorSize.Checked = chbColor.Checked;
            ClearText();
        }

        /// <summary>
        /// 编辑服装商品
        /// </summary>
        public FrmItemclothesEdit(FrmItemclothesList frmList, ItemSpuMaster spuMaster)
        {
            // Same setup as the add constructor; the new SpuMaster created there is replaced on
            // the next line by the caller's object.
            InitForm(frmList);
            SpuMaster = spuMaster;
            SpuMaster.ObjectState = DataState.Modify;
            // An existing product cannot reprint tags, continue adding, or change its code,
            // because the code is the key used to reload its SKUs.
            chkPrintItem.Visible = false;
            btnContinue.Visible = false;
            txtSpuCode.Enabled = false;
            btnautocode.Enabled = false;
            txtSpuName.Text = spuMaster.SpuName;
            txtPyCode.Text = spuMaster.PyCode;
            txtSelfNum.Text = spuMaster.SelfNum;
            cmbUnit.SelectedValue = spuMaster.UnitId ?? string.Empty;
            cmbCategory.SelectedValue = spuMaster.CategoryId ?? string.Empty;
            cmbBrand.SelectedValue = spuMaster.BrandId ?? string.Empty;
            cmbPlaceOrigin.SelectedValue = spuMaster.VendorId ?? string.Empty;
            txtPlaceOrigin.Text = spuMaster.PlaceOrigin;
            txtPurchasePrice.Text = spuMaster.PurchasePrice.ToString();
            txtRetailPrice.Text = spuMaster.RetailPrice.ToString();
            txtMinPrice.Text = spuMaster.MinPrice.ToString();
            txtVipPrice1.Text = spuMaster.VipPrice1.ToString();
            txtVipPrice2.Text = spuMaster.VipPrice2.ToString();
            txtVipPrice3.Text = spuMaster.VipPrice3.ToString();
            txtVipPrice4.Text = spuMaster.VipPrice4.ToString();
            txtVipPrice5.Text = spuMaster.VipPrice5.ToString();
            txtWholePrice1.Text = spuMaster.WholePrice1.ToString();
            txtWholePrice2.Text = spuMaster.WholePrice2.ToString();
            txtWholePrice3.Text = spuMaster.WholePrice3.ToString();
            txtWholePrice4.Text = spuMaster.WholePrice4.ToString();
            txtWholePrice5.Text = spuMaster.WholePrice5.ToString();
            // Any ItemType other than "S" (case-insensitive), including null, selects type 1; Save
            // maps type 1 back to "N" and type 2 to "S", so a null type is saved as "N".
            rbnItemType1.Checked = string.Compare(spuMaster.ItemType, "S", true) != 0;
            rbnItemType2.Checked = !rbnItemType1.Checked;
            // A non-zero IsStock ticks the stock box; Save writes 1 only when type 1 is selected
            // and this box is ticked.
            chkIsStock.Checked = spuMaster.IsStock != 0;
            txtMinStock.Text = spuMaster.MinStock.ToString();
            txtMaxStock.Text = spuMaster.MaxStock.ToString();
            // Points count as on only for "Y" in any case; the point value is shown only then, so
            // Save stores 0 points when the box is off.
            clbIsPoint.Checked = string.Compare(spuMaster.IsPoint, "Y", true) == 0;
            txtPointValue.Text = clbIsPoint.Checked ? spuMaster.PointValue.ToString() : string.Empty;
            // A null deduct type selects "N"; Save calls ToString on SelectedValue, so a combo
            // with no selection makes Save throw and return false.
            cmbDeductType.SelectedValue = spuMaster.DeductType ?? "N";
            // The deduct value goes through DataParse.GetDecimal with the argument 3, the same
            // call Save uses to read it back.
            txtDeductValue.Text = DataParse.GetDecimal(spuMaster.DeductValue.ToString(), 3).ToString();
            txtSpecification.Text = spuMaster.Specification;
            // An empty validity string is shown as "0" so Save's DataParse.GetInt gets a number.
            txtValidityDays.Text = string.IsNullOrEmpty(spuMaster.ValidityDays) ? "0" : spuMaster.ValidityDays;
            // The date picker's check box stands for "has a production date"; Save stores null
            // when it is cleared.
            dtpProductionDate.Checked = !string.IsNullOrEmpty(spuMaster.ProductionDate);
            if (dtpProductionDate.Checked)
            {
                dtpProductionDate.Text = spuMaster.ProductionDate;
            }
            // SortNo is clamped to plus or minus 99999999 before it reaches the spinner; for
            // example 150000000 is shown as 99999999 and saved as 99999999 on the next Save.
            numericUpDown1.Value = Math.Min(Math.Max(spuMaster.SortNo, -99999999), 99999999);
            txtRemark.Text = spuMaster.Remark;
            // Any Status other than "1" checks rbnStatus1, which Save writes back as "0"; for
            // example a null status is saved as "0".
            rbnStatus1.Checked = string.Compare(spuMaster.Status, "1", true) != 0;
            rbnStatus2.Checked = !rbnStatus1.Checked;
            chkIsEnjoyVIPPrice.Checked = string.Compare(spuMaster.IsEnjoyVIPPrice, "1", true) == 0;
            chbIsOnlineSale.Checked = string.Compare(spuMaster.IsOnlineSale, "1", true) == 0;
            chbIsFee.Checked = string.Compare(spuMaster.IsFree, "1", true) == 0;
            txtcomponent.Text = spuMaster.component;
            txtgrade.Text = spuMaster.grade;
            txtplusMaterial.Text = spuMaster.plusMaterial;
            chkisAlterItemPrice.Checked = string.Compare(spuMaster.isAlterItemPrice, "1", true) == 0;
            // The colour/size plan is set only for products saved with IsColorSize "Y"; a null
            // plan selects "SCS".
            chbIsColorSize.Checked = string.Compare(spuMaster.IsColorSize, "Y", true) == 0;
            if (chbIsColorSize.Checked)
            {
                cmbColorSizePlan.SelectedValue = spuMaster.ColorSizePlan ?? "SCS";
            }
            txtSpuCode.Text = spuMaster.SpuCode;
            // Chained assignments fill the text box and the old* snapshot at once, so Save can
            // fall back to these values when no new group or code list was chosen.
            txtColorGroup.Text = oldColorNameList = spuMaster.ColorNameList;
            txtSizeGroup.Text = oldSizeNameList = spuMaster.SizeNameList;
            oldColorGroupId = ColorGroupId = spuMaster.ColorGroupId;
            oldSizeGroupId = SizeGroupId = spuMaster.SizeGroupId;
            oldColorCodeList = spuMaster.ColorCodeList;
            oldSizeCodeList = spuMaster.SizeCodeList;
            // These two snapshots are only assigned in the shown code.
            oldPurchasePrice = spuMaster.PurchasePrice;
            OldItemType = spuMaster.ItemType;
            // Loads this SPU's existing SKUs by its code; a null result becomes an empty list so
            // later loops need no null check.
            listOldColorSize = ItemBLL.getInstance().GetItemSpu(spuMaster.SpuCode) ?? new List<ItemMaster>();
            // A new list holding the same ItemMaster objects: adding or removing rows leaves
            // listOldColorSize intact, but editing a row changes it in both lists.
            listNewColorSize = new List<ItemMaster>(listOldColorSize);
            // 已有的颜色、尺码作为选择框的默认选中项：款式记下的编码与名称列表（"B,A,"）一一对应
            string[] colorCodes = (spuMaster.ColorCodeList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Codes and names are paired by position, stopping at the shorter list; for codes
            // "01,02,03," and names "Red,Blue," only 01/Red and 02/Blue are added, and the
            // trailing comma yields no empty entry.
            string[] colorNames = (spuMaster.ColorNameList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < colorCodes.Length && i < colorNames.Length; i++)
            {
                ListColor.Add(new SpecsMaster { SpecsCode = colorCodes[i], SpecsName = colorNames[i] });
            }
            // Same position pairing for sizes as for colours above.
            string[] sizeCodes = (spuMaster.SizeCodeList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] sizeNames = (spuMaster.SizeNameList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < sizeCodes.Length && i < sizeNames.Length; i++)
            {
                ListSize.Add(new SpecsMaster { SpecsCode = sizeCodes[i], SpecsName = sizeNames[i] });
            }
            // Hands the working SKU list to Bind once the selections and snapshots above are in
            // place.
            Bind(listNewColorSize);
        }

        /// <summary>
        /// Shared setup for both constructors: builds the controls, stores the parent list and
        /// allocates every collection, so later code can add to them without null checks.
        /// </summary>
        private void InitForm(FrmItemclothesList frmList)
        {
            // Must come first: every control used below and in the constructors is created here.
            InitializeComponent();
            this.pnlTitle.BackColor = this.GetColor();
            frmItemclothesList = frmList;
            // Without a self-number config, intSelfNumEnable keeps its empty default.
            if (SysConfig.GetInstance().G_SelfNumConfig != null)
            {
                intSelfNumEnable = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;
            }
            // Fresh instances for the add path; the edit constructor then replaces SpuMaster with
            // the one passed in.
            SpuMaster = new ItemSpuMaster();
            ItemMaster = new ItemMaster();
            SpuCommealMaster = new SpuCommealMaster();
            listItemColorSize = new List<ItemColorSizeMaster>();
            listColorSize = new List<ItemMaster>();
            listNewColorSize = new List<ItemMaster>();
            listOldColorSize = new List<ItemMaster>();
            listSKUitem = new List<ItemMaster>();
            listStock = new List<StockLedgerMaster>();
            listitemExtMaster = new List<ItemExtMaster>();
            ListColor = new List<SpecsMaster>();
            ListSize = new List<SpecsMaster>();
            // These loaders run before the edit constructor assigns SelectedValue on the combo
            // boxes.
            UnitDate();
            BrandDate();
            VendorDate();
            CategoryDate();
            DeductTypeDate();
            ColorSizePlanDate();
            SetDisplayCloumn();
        }

        /// <summary>
        /// Runs Verify, then Save; on success it closes with DialogResult.OK, and on failure it
        /// shows a message and keeps the form open so nothing typed is lost.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation happens before Save; Save itself checks little and turns parse errors
            // into a false result.
            if (!Verify())
                return;
            if (Save())
            {
                DrasaRiaMessageBox.ShowMsg("保存成功");
                // Tag printing uses the SpuCommealMaster that Save just built, so it has to follow
                // a successful Save.
                if (SpuMaster.ObjectState == DataState.KAdd)
                {
                    SetPrintItem();
                    string isPrintItemFZ = chkPrintItem.Checked ? "1" : "0";
                    // The print choice is written both to the INI file (section "POS") and to the
                    // in-memory config, so the next form and the running session agree.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintItemFZ, isPrintItemFZ);
                    SysConfig.GetInstance().SysINIData.IsPrintItemFZ = isPrintItemFZ;
                }
                // Setting DialogResult before Close tells the caller the save succeeded.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
            }
        }

        /// <summary>
        /// 根据设置不同条码保存规则，生成条码
        /// </summary>
        public string GetClothingItemCode(bool IsColorSize)
        {
            // Local code generation is used only when all of these hold: a store system code
            // exists, an API user is logged in, this is the main store, and the item-code config
            // exists with IsUsedSetting "1".
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.MainStore
                && SysConfig.GetInstance().G_ItemCodeConfig != null && SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting == "1")
            {
                return this.GetLocalClothing();
            }
            // Fallback code is a time prefix plus 4 random digits: in colour/size mode the prefix
            // is the two-digit hundredths of a second, otherwise day, hour, second and
            // milliseconds.
            string id1 = IsColorSize ? DateTime.Now.ToString("ff") : DateTime.Now.ToString("ddHHssfff");
            long tick = DateTime.Now.Ticks;
            // The seed ORs the low 32 bits of the tick count with the high bits, so two Random
            // instances made in the same millisecond can still differ.
            Random ran = new Random((int)(tick & 0xffffffffL) | (int)(tick >> 32));
            // Next(1000, 9999) returns 1000 to 9998; for example prefix "37" and draw 4821 give
            // "374821", and prefix "051409123" gives a 13-character code.
            return id1 + ran.Next(1000, 9999).ToString();
        }

        /// <summary>
        /// Copies the form into SpuMaster and the ItemMaster template, builds the SKU, extension
        /// and stock lists for either the new or the existing product, and saves them through
        /// SpuCommealBLL; any exception is logged and returns false.
        /// </summary>
        public bool Save()
        {
            try
            {
                // Commits a grid cell still in edit mode so its value is not lost when the SKU
                // lists are read below.
                this.dgvItemSku.EndEdit();

                // A fresh aggregate on each call; SetPrintItem later reads the instance built
                // here.
                this.SpuCommealMaster = new SpuCommealMaster();

                // Empty quantity and stock texts stay empty strings here; DataParse.GetDecimal
                // converts them when they are assigned below.
                string InitStock = (!string.IsNullOrEmpty(this.txtQty.Text.Trim()) ? this.txtQty.Text.Trim() : string.Empty);

                string MaxStock = (!string.IsNullOrEmpty(this.txtMaxStock.Text.Trim()) ? this.txtMaxStock.Text.Trim() : string.Empty);

                string MinStock = (!string.IsNullOrEmpty(this.txtMinStock.Text.Trim()) ? this.txtMinStock.Text.Trim() : string.Empty);

                string SpuName = this.txtSpuName.Text.Trim();

                string ItemCode = this.txtSpuCode.Text.Trim();

                // Empty price boxes become 0; any other text goes through DataParse.GetDecimal
                // with the argument 3.
                decimal PurchasePrice = (!string.IsNullOrEmpty(this.txtPurchasePrice.Text.Trim()) ? DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim(), 3) : 0m);

                decimal RetailPrice = (!string.IsNullOrEmpty(this.txtRetailPrice.Text.Trim()) ? DataParse.GetDecimal(this.txtRetailPrice.Text.Trim(), 3) : 0m);

                string UnitId = ((this.cmbUnit.SelectedValue != null) ? this.cmbUnit.SelectedValue.ToString() : string.Empty);

                string UnitName = ((this.cmbUnit.SelectedValue != null) ? this.cmbUnit.Text : string.Empty);

                string IsPoint = (this.clbIsPoint.Checked ? "Y" : "N");

                string PointValue = this.txtPointValue.Text.Trim();

                // Convert.ToInt32 accepts only integer text; a value such as "1.5" throws, and the
                // catch below makes Save return false.
                int intPoint = (this.clbIsPoint.Checked && !string.IsNullOrEmpty(PointValue)) ? Convert.ToInt32(PointValue) : 0;

                string VipPriceText1 = this.txtVipPrice1.Text.Trim();

                string VipPriceText2 = this.txtVipPrice2.Text.Trim();

                string VipPriceText3 = this.txtVipPrice3.Text.Trim();

                string VipPriceText4 = this.txtVipPrice4.Text.Trim();

                string VipPriceText5 = this.txtVipPrice5.Text.Trim();

                decimal VipPrice_1 = string.IsNullOrEmpty(VipPriceText1) ? 0m : DataParse.GetDecimal(VipPriceText1, 3);

                decimal VipPrice_2 = string.IsNullOrEmpty(VipPriceText2) ? 0m : DataParse.GetDecimal(VipPriceText2, 3);

                decimal VipPrice_3 = string.IsNullOrEmpty(VipPriceText3) ? 0m : DataParse.GetDecimal(VipPriceText3, 3);

                decimal VipPrice_4 = string.IsNullOrEmpty(VipPriceText4) ? 0m : DataParse.GetDecimal(VipPriceText4, 3);

                decimal VipPrice_5 = string.IsNullOrEmpty(VipPriceText5) ? 0m : DataParse.GetDecimal(VipPriceText5, 3);

                string CategoryId = (this.cmbCategory.SelectedValue != null) ? this.cmbCategory.SelectedValue.ToString() : null;

                string PyCode = this.txtPyCode.Text.Trim();

                // With no pinyin code typed, one is derived from the product name by
                // Utils.GetFirstSpell.
                string ActPyCode = !string.IsNullOrEmpty(PyCode) ? PyCode : Utils.GetFirstSpell(SpuName);

                string BrandId = (this.cmbBrand.SelectedValue != null) ? this.cmbBrand.SelectedValue.ToString() : null;

                string PlaceOrigin = this.txtPlaceOrigin.Text.Trim();

                string ProductionDate = this.dtpProductionDate.Checked ? this.dtpProductionDate.Value.Date.ToString("yyyy-MM-dd") : null;

                // Read as an integer, held as decimal, and stored as a string on the SPU and as a
                // number on the SKUs.
                decimal ValidityDays = DataParse.GetInt(this.txtValidityDays.Text.Trim());

                string Specification = this.txtSpecification.Text.Trim();

                // Inverse of the mapping in the edit constructor: rbnStatus1 becomes "0",
                // rbnStatus2 becomes "1".
                string Status = (this.rbnStatus1.Checked ? "0" : "1");

                string VendorId = (this.cmbPlaceOrigin.SelectedValue != null) ? this.cmbPlaceOrigin.SelectedValue.ToString() : null;

                string ItemType = (this.rbnItemType1.Checked ? "N" : "S");

                // Stock is tracked only for type "N" products with the stock box ticked; type "S"
                // products always get 0.
                int IsStock = (this.rbnItemType1.Checked && this.chkIsStock.Checked) ? 1 : 0;

                string MeasureFlag = "P";

                // Throws when no deduct type is selected; the catch below turns that into a false
                // result.
                string DeductType = this.cmbDeductType.SelectedValue.ToString();

                decimal DeductValue = DataParse.GetDecimal(this.txtDeductValue.Text.Trim(), 3);

                string Remark = this.txtRemark.Text.Trim();

                string WholePriceText1 = this.txtWholePrice1.Text.Trim();

                string WholePriceText2 = this.txtWholePrice2.Text.Trim();

                string WholePriceText3 = this.txtWholePrice3.Text.Trim();

                string WholePriceText4 = this.txtWholePrice4.Text.Trim();

                string WholePriceText5 = this.txtWholePrice5.Text.Trim();

                // WholePrice1 is parsed without the precision argument; prices 2 to 5 use 3 and
                // are never null, since an empty box gives 0.0.
                decimal WholePrice1 = DataParse.GetDecimal(WholePriceText1);

                decimal? WholePrice2 = (!string.IsNullOrEmpty(WholePriceText2) ? new decimal?(DataParse.GetDecimal(WholePriceText2, 3)) : new decimal?(0.0m));

                decimal? WholePrice3 = (!string.IsNullOrEmpty(WholePriceText3) ? new decimal?(DataParse.GetDecimal(WholePriceText3, 3)) : new decimal?(0.0m));

                decimal? WholePrice4 = (!string.IsNullOrEmpty(WholePriceText4) ? new decimal?(DataParse.GetDecimal(WholePriceText4, 3)) : new decimal?(0.0m));

                decimal? WholePrice5 = (!string.IsNullOrEmpty(WholePriceText5) ? new decimal?(DataParse.GetDecimal(WholePriceText5, 3)) : new decimal?(0.0m));

                string IsColorSize = chbIsColorSize.Checked ? "Y" : "N";

                // Throws when colour/size mode is on but no plan is selected.
                string ColorSizePlan = chbIsColorSize.Checked ? cmbColorSizePlan.SelectedValue.ToString() : string.Empty;

                string ColorName = this.txtColorGroup.Text.Trim();

                string SizeName = this.txtSizeGroup.Text.Trim();

                string IsEnjoyVIPPrice = this.chkIsEnjoyVIPPrice.Checked ? "1" : "0";

                string IsOnlineSale = this.chbIsOnlineSale.Checked ? "1" : "0";

                string IsFree = this.chbIsFee.Checked ? "1" : "0";//免费商品

                string SelfNum = this.txtSelfNum.Text;

                decimal MinPrice = DataParse.GetDecimal(this.txtMinPrice.Text.Trim());

                string component = this.txtcomponent.Text.Trim();

                string grade = this.txtgrade.Text.Trim();

                string plusMaterial = this.txtplusMaterial.Text.Trim();

                string isAlterItemPrice = this.chkisAlterItemPrice.Checked ? "1" : "0";

                this.SpuMaster.InitStock = DataParse.GetDecimal(InitStock);

                this.SpuMaster.MinStock = DataParse.GetDecimal(MinStock);

                this.SpuMaster.MaxStock = DataParse.GetDecimal(MaxStock);

                this.SpuMaster.SpuName = SpuName;

                this.SpuMaster.SpuCode = ItemCode;

                this.SpuMaster.PurchasePrice = PurchasePrice;

                this.SpuMaster.RetailPrice = RetailPrice;

                this.SpuMaster.UnitId = UnitId;

                this.SpuMaster.IsPoint = IsPoint;

                this.SpuMaster.PointValue = intPoint;

                this.SpuMaster.VipPrice1 = VipPrice_1;

                this.SpuMaster.CategoryId = CategoryId;

                this.SpuMaster.PyCode = ActPyCode;

                this.SpuMaster.BrandId = BrandId;

                this.SpuMaster.PackFactor = 0m;

                this.SpuMaster.PlaceOrigin = PlaceOrigin;

                this.SpuMaster.Specification = Specification;

                this.SpuMaster.Status = Status;

                this.SpuMaster.VendorId = VendorId;

                this.SpuMaster.ItemType = ItemType;

                this.SpuMaster.IsStock = IsStock;

                this.SpuMaster.MeasureFlag = MeasureFlag;

                this.SpuMaster.DeductType = DeductType;

                this.SpuMaster.DeductValue = DeductValue;

                this.SpuMaster.Remark = Remark;

                this.SpuMaster.WholePrice1 = WholePrice1;

                this.SpuMaster.IsColorSize = IsColorSize;

                this.SpuMaster.ColorSizePlan = ColorSizePlan;

                this.SpuMaster.VipPrice2 = VipPrice_2;

                this.SpuMaster.VipPrice3 = VipPrice_3;

                this.SpuMaster.VipPrice4 = VipPrice_4;

                this.SpuMaster.VipPrice5 = VipPrice_5;

                this.SpuMaster.WholePrice2 = WholePrice2;

                this.SpuMaster.WholePrice3 = WholePrice3;

                this.SpuMaster.WholePrice4 = WholePrice4;

                this.SpuMaster.WholePrice5 = WholePrice5;

                this.SpuMaster.IsEnjoyVIPPrice = IsEnjoyVIPPrice;

                // The current selection wins when it is non-empty; otherwise the values loaded by
                // the edit constructor are kept (null for a new product).
                this.SpuMaster.ColorCodeList = (!string.IsNullOrEmpty(this.ColorCodeList) ? this.ColorCodeList : this.oldColorCodeList);

                this.SpuMaster.ColorGroupId = (!string.IsNullOrEmpty(this.ColorGroupId) ? this.ColorGroupId : this.oldColorGroupId);

                this.SpuMaster.ColorNameList = ColorName;

                this.SpuMaster.SizeGroupId = (!string.IsNullOrEmpty(this.SizeGroupId) ? this.SizeGroupId : this.oldSizeGroupId);

                this.SpuMaster.SizeCodeList = (!string.IsNullOrEmpty(this.SizeCodeList) ? this.SizeCodeList : this.oldSizeCodeList);

                this.SpuMaster.SizeNameList = SizeName;

                this.SpuMaster.IsOnlineSale = IsOnlineSale;

                this.SpuMaster.IsFree = IsFree;

                this.SpuMaster.ValidityDays = ValidityDays.ToString();

                this.SpuMaster.SelfNum = SelfNum;

                this.SpuMaster.ProductionDate = ProductionDate;

                this.SpuMaster.MinPrice = MinPrice;

                this.SpuMaster.component = component;

                this.SpuMaster.grade = grade;

                this.SpuMaster.plusMaterial = plusMaterial;

                this.SpuMaster.isAlterItemPrice = isAlterItemPrice;

                // From here the SKU template gets the same SPU-wide values; per-SKU fields such as
                // Id, code, colour and size are set later in each branch.
                this.ItemMaster.SpuCode = ItemCode;

                this.ItemMaster.ItemName = SpuName;

                this.ItemMaster.PurchasePrice = PurchasePrice;

                this.ItemMaster.RetailPrice = RetailPrice;

                this.ItemMaster.MinPrice = RetailPrice;

                this.ItemMaster.FullName = "";

                this.ItemMaster.UnitId = UnitId;

                this.ItemMaster.UnitName = UnitName;

                this.ItemMaster.IsPoint = IsPoint;

                this.ItemMaster.PointValue = intPoint;

                this.ItemMaster.VipPrice1 = VipPrice_1;

                this.ItemMaster.CategoryId = CategoryId;

                this.ItemMaster.PYCode = ActPyCode;

                this.ItemMaster.BrandId = BrandId;

                this.ItemMaster.PackFactor = 0m;

                this.ItemMaster.PlaceOrigin = PlaceOrigin;

                this.ItemMaster.ProductionDate = ProductionDate;

                this.ItemMaster.ValidityDays = ValidityDays;

                this.ItemMaster.Specification = Specification;

                this.ItemMaster.Status = Status;

                this.ItemMaster.VendorId = VendorId;

                this.ItemMaster.ItemType = ItemType;

                this.ItemMaster.IsStock = IsStock;

                this.ItemMaster.MeasureFlag = MeasureFlag;

                this.ItemMaster.DeductType = DeductType;

                this.ItemMaster.DeductValue = DeductValue;

                this.ItemMaster.Remark = Remark;

                this.ItemMaster.IsMultiPackage = 0;

                this.ItemMaster.SortNo = DataParse.GetInt(this.numericUpDown1.Value);

                this.ItemMaster.InitStock = ((string.Compare(IsColorSize, "N", true) == 0 && !string.IsNullOrEmpty(InitStock) && this.chkIsStock.Checked) ? DataParse.GetDecimal(InitStock) : 0m);

                this.ItemMaster.UnPrice = "0";

                this.ItemMaster.UnQuantity = "0";

                this.ItemMaster.IsLabelPrint = "0";

                this.ItemMaster.IsEnjoyVIPPrice = IsEnjoyVIPPrice;

                this.ItemMaster.WholePrice1 = WholePrice1;

                this.ItemMaster.VipPrice2 = VipPrice_2;

                this.ItemMaster.VipPrice3 = VipPrice_3;

                this.ItemMaster.VipPrice4 = VipPrice_4;

                this.ItemMaster.VipPrice5 = VipPrice_5;

                this.ItemMaster.WholePrice2 = WholePrice2;

                this.ItemMaster.WholePrice3 = WholePrice3;

                this.ItemMaster.WholePrice4 = WholePrice4;

                this.ItemMaster.WholePrice5 = WholePrice5;

                this.ItemMaster.ProductionDate = ProductionDate;

                this.ItemMaster.InitStock = DataParse.GetDecimal(InitStock);

                this.ItemMaster.MinStock = DataParse.GetDecimal(MinStock);

                this.ItemMaster.MaxStock = DataParse.GetDecimal(MaxStock);

                this.ItemMaster.IsOnlineSale = IsOnlineSale;

                this.ItemMaster.IsFree = IsFree;

                this.ItemMaster.Define4 = "0";

                this.ItemMaster.ValidityDays = ValidityDays;

                this.ItemMaster.SelfNum = SelfNum;

                this.ItemMaster.ProductionDate = ProductionDate;

                this.ItemMaster.MinPrice = MinPrice;

                // Only SPUs whose state is DataState.New get a new Id and creation fields; every
                // other state, including the add constructor's KAdd, takes the update branch
                // below.
                if (this.SpuMaster.ObjectState == DataState.New)
                {
                    this.SpuMaster.Id = Utils.GuidToStringID();
                    this.SpuMaster.IsUpload = 0;
                    this.SpuMaster.StoreId = base.StoreId;
                    this.SpuMaster.CreatedBy = base.StaffId;
                    this.SpuMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    this.SpuMaster.component = txtcomponent.Text.Trim();
                    this.SpuMaster.grade = txtgrade.Text.Trim();
                    this.SpuMaster.plusMaterial = txtplusMaterial.Text.Trim();
                    this.ItemMaster.StoreId = base.StoreId;
                    this.ItemMaster.CreatedBy = base.StaffId;
                    this.ItemMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    this.ItemMaster.SpuId = this.SpuMaster.Id;
                    // In colour/size mode one SKU is created for each entry of listColorSize;
                    // otherwise the template itself becomes the single SKU.
                    if (string.Compare(IsColorSize, "Y", true) == 0)
                    {
                        foreach (ItemMaster item in this.listColorSize)
                        {
                            ItemMaster skuItem = new ItemMaster();
                            // The JSON round trip gives every SKU its own copy of the template, so
                            // per-SKU changes below do not leak into the other SKUs.
                            skuItem = JsonConvert.DeserializeObject<ItemMaster>(JsonConvert.SerializeObject(this.ItemMaster));
                            skuItem.Id = Utils.GuidToStringID();
                            skuItem.ItemCode = item.ItemCode;
                            skuItem.Color = item.Color;
                            skuItem.Size = item.Size;
                            skuItem.Define1 = item.Define1;
                            skuItem.Define2 = item.Define2;
                            skuItem.RetailPrice = item.RetailPrice;
                            skuItem.VipPrice1 = item.VipPrice1;
                            // The item's own non-null SelfNum wins; a null one falls back to the
                            // form's value. Examples: item "A1", form "X" gives "A1"; item null,
                            // form "X" gives "X"; item null, form "" gives null.
                            string selfNum = (item.SelfNum != null && SelfNum != null && !string.IsNullOrEmpty(SelfNum)) ? item.SelfNum : (SelfNum != null && !string.IsNullOrEmpty(SelfNum)) && (item.SelfNum == null) ? SelfNum : item.SelfNum;
                            skuItem.SelfNum = selfNum;
                            // Uses the SKU's own quantity when positive, else the form quantity
                            // when positive, else 0; for example SKU 0 with form "5" gives 5, and
                            // SKU 3 gives 3.
                            skuItem.InitStock = (item.InitStock > 0 ? item.InitStock : ((DataParse.GetDecimal(this.txtQty.Text.Trim()) > 0m && item.InitStock <= 0m) ? DataParse.GetDecimal(this.txtQty.Text.Trim()) : 0m));
                            // An opening-stock ledger row is added only for stocked SKUs with a
                            // positive quantity, and after Id and ItemCode are set, because
                            // SaveStock copies them.
                            if (this.chkIsStock.Checked && DataParse.GetDecimal(skuItem.InitStock) > 0m)
                            {
                                this.SaveStock(skuItem);
                            }
                            this.listSKUitem.Add(skuItem);
                            // Extension rows reuse the SKU Id, linking one-to-one with the SKU.
                            ItemExtMaster itemExtMaster = new ItemExtMaster();
                            itemExtMaster.Id = skuItem.Id;
                            itemExtMaster.StoreId = this.SpuMaster.StoreId;
                            itemExtMaster.component = component;
                            itemExtMaster.grade = grade;
                            itemExtMaster.plusMaterial = plusMaterial;
                            itemExtMaster.userDefined1 = "";
                            itemExtMaster.userDefined2 = "";
                            itemExtMaster.userDefined3 = "";
                            itemExtMaster.userDefined4 = "";
                            itemExtMaster.userDefined5 = "";
                            itemExtMaster.IsUpload = 0;
                            this.listitemExtMaster.Add(itemExtMaster);
                        }
                    }
                    else
                    {
                        // A single SKU takes the SPU code as its item code.
                        this.ItemMaster.Id = Utils.GuidToStringID();
                        this.ItemMaster.ItemCode = ItemCode;
                        // Opening stock for the single SKU comes from the form quantity.
                        if (this.chkIsStock.Checked && DataParse.GetDecimal(this.txtQty.Text.Trim()) > 0m)
                        {
                            this.SaveStock(this.ItemMaster);
                        }
                        this.listSKUitem.Add(this.ItemMaster);
                        ItemExtMaster itemExtMaster = new ItemExtMaster
                        {
                            Id = this.ItemMaster.Id,
                            StoreId = this.SpuMaster.StoreId,
                            component = component,
                            grade = grade,
                            plusMaterial = plusMaterial,
                            userDefined1 = "",
                            userDefined2 = "",
                            userDefined3 = "",
                            userDefined4 = "",
                            userDefined5 = "",
                            IsUpload = 0
                        };
                        this.listitemExtMaster.Add(itemExtMaster);
                    }
                }
                else
                {

                   // Update path: only LastUpdate fields are set; the SPU keeps its existing Id
                   // and creation data.
                   this.SpuMaster.LastUpdateBy = base.StaffCode;

                   this.SpuMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;

                   this.SpuMaster.IsUpload = 0;

                    this.SpuMaster.StoreId = base.StoreId;

                    this.ItemMaster.StoreId = base.StoreId;

                    this.ItemMaster.LastUpdateBy = base.StaffId;

                    this.ItemMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;

                    this.ItemMaster.SpuId = this.SpuMaster.Id;
                    
                    // Each working row becomes a SKU; rows marked New get a new Id, and all other
                    // rows keep their stored Id and state so SpuCommealBLL can tell inserts from
                    // updates.
                    if (string.Compare(IsColorSize, "Y", true) == 0)
                    {
                        foreach (ItemMaster item in this.listNewColorSize)
                        {
                            ItemMaster skuItem = new ItemMaster();
                            skuItem = JsonConvert.DeserializeObject<ItemMaster>(JsonConvert.SerializeObject(this.ItemMaster));
                            skuItem.Id = ((item.ObjectState == DataState.New) ? Utils.GuidToStringID() : item.Id);
                            skuItem.ObjectState = item.ObjectState;
                            skuItem.ItemCode = item.ItemCode;
                            skuItem.Color = item.Color;
                            skuItem.Size = item.Size;
                            // Unless per-SKU prices are allowed, every SKU is reset to the form's
                            // retail and VIP1 prices; for example form 99 with SKU 120 saves 99
                            // when the box is clear and 120 when it is ticked.
                            skuItem.RetailPrice = !chkisAlterItemPrice.Checked ? RetailPrice : item.RetailPrice;
                            skuItem.VipPrice1 = !chkisAlterItemPrice.Checked ? VipPrice_1 : item.VipPrice1;
                            // Here only an empty-string item SelfNum takes the form's value; any
                            // other item value, including null, is kept. Example: item "" with
                            // form "X" gives "X"; item null with form "X" gives null.
                            string selfNum = ((item.SelfNum != "") && SelfNum != null && !string.IsNullOrEmpty(SelfNum)) ? item.SelfNum : (SelfNum != null && !string.IsNullOrEmpty(SelfNum)) && (item.SelfNum == "") ? SelfNum : item.SelfNum;
                            skuItem.SelfNum = selfNum;
                            // The update path creates no opening-stock ledger rows; the quantity
                            // is only carried on the SKU.
                            skuItem.InitStock = item.InitStock;
                            this.listSKUitem.Add(skuItem);
                            ItemExtMaster itemExtMaster = new ItemExtMaster();
                            itemExtMaster.Id = skuItem.Id;
                            itemExtMaster.StoreId = this.SpuMaster.StoreId;
                            itemExtMaster.component = component;
                            itemExtMaster.grade = grade;
                            itemExtMaster.plusMaterial = plusMaterial;
                            itemExtMaster.userDefined1 = "";
                            itemExtMaster.userDefined2 = "";
                            itemExtMaster.userDefined3 = "";
                            itemExtMaster.userDefined4 = "";
                            itemExtMaster.userDefined5 = "";
                            itemExtMaster.IsUpload = 0;
                            this.listitemExtMaster.Add(itemExtMaster);
                        }
                    }
                    else
                    {
                        // Reuses the Id of the first stored SKU for this code, so the single SKU
                        // is matched to its existing row; with no stored SKU a new Id is
                        // generated.
                        List<ItemMaster> itemSpu = ItemBLL.getInstance().GetItemSpu(this.SpuMaster.SpuCode);
                        string itemId = (itemSpu != null && itemSpu.Count > 0) ? itemSpu[0].Id : Utils.GuidToStringID();
                        this.ItemMaster.Id = itemId;
                        this.ItemMaster.ItemCode = ItemCode;
                        this.listSKUitem.Add(this.ItemMaster);
                        ItemExtMaster itemExtMaster = new ItemExtMaster
                        {
                            Id = this.ItemMaster.Id,
                            StoreId = this.SpuMaster.StoreId,
                            component = component,
                            grade = grade,
                            plusMaterial = plusMaterial,
                            userDefined1 = "",
                            userDefined2 = "",
                            userDefined3 = "",
                            userDefined4 = "",
                            userDefined5 = "",
                            IsUpload = 0
                        };
                        this.listitemExtMaster.Add(itemExtMaster);
                    }
                }
                // The aggregate holds the SPU, its SKUs, ledger rows and extension rows;
                // SpuCommealBLL.Save receives it as one unit.
                this.SpuCommealMaster.SpuMaster = this.SpuMaster;
                this.SpuCommealMaster.ItemMaster = this.listSKUitem;
                this.SpuCommealMaster.StockLedgerMaster = this.listStock;
                this.SpuCommealMaster.itemExtMaster = this.listitemExtMaster;
                // SortNo reaches the SPU only here, just before the aggregate is saved.
                this.SpuCommealMaster.SpuMaster.SortNo = DataParse.GetInt(this.numericUpDown1.Value);
                // Follow-up steps run only after a successful save: the change flag, the change
                // log, MianPushItem and the business log.
                if (SpuCommealBLL.GetInstance().Save(this.SpuCommealMaster).IsSuccess)
                {
                    // Sets the item-change flag in the shared config.
                    SysConfig.GetInstance().ItemChange = true;
                    this.Log(this.listSKUitem, this.listNewColorSize);
                    this.MianPushItem();
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品资料:编辑信息成功，操作人员：{0},商品条码：{1}", base.StaffName, this.txtSpuCode.Text));
                    return true;
                }
                DrasaRia.TLog.Log.SaveLogByError(string.Format("商品资料:编辑信息失败，操作人员：{0},商品条码：{1}", base.StaffName, this.txtSpuCode.Text));
                return false;
            }
            catch (Exception ex)
            {
                // Any exception, including parse failures above, is logged with the staff name and
                // reported as a plain failure.
                DrasaRia.TLog.Log.SaveLogByError(string.Format("商品资料:编辑商品失败,操作人员：{0},信息失败，错误：{1}", base.StaffName, ex));
                return false;
            }
        }


        /// <summary>
        /// Prints price tags for the SKUs Save just built, when the print box is ticked; it reads
        /// SpuCommealMaster, so it is useful only after Save.
        /// </summary>
        private void SetPrintItem()
        {
            // Exceptions are swallowed, so a print failure still lets the already-saved form
            // close.
            try
            {
                if (chkPrintItem.Checked)
                {
                    // INI value "1" for PRINT_SETTING selects centred printing; any other value,
                    // including a missing one, does not.
                    string pritsetting = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.PRINT_SETTING.ToString());
                    bool isCenter = false;
                    if (pritsetting == "1")
                    {
                        isCenter = true;
                    }
                    if (this.SpuCommealMaster != null && this.SpuCommealMaster.ItemMaster != null && this.SpuCommealMaster.ItemMaster.Count > 0)
                    {
                        for (int i = 0; i < this.SpuCommealMaster.ItemMaster.Count; i++)
                        {
                            // Tag count per SKU: its InitStock when non-zero, else the form
                            // quantity text when not empty, else "0"; for example InitStock 0 with
                            // quantity "3" prints 3, and InitStock 2 prints 2.
                            this.SpuCommealMaster.ItemMaster[i].printNum = "0";
                            if (SpuCommealMaster.ItemMaster[i].InitStock == 0)
                            {
                                string qtyText = this.txtQty.Text.Trim();
                                if (!string.IsNullOrEmpty(qtyText))
                                {
                                    this.SpuCommealMaster.ItemMaster[i].printNum = qtyText.ToString();
                                }
                            }
                            else
                            {
                                this.SpuCommealMaster.ItemMaster[i].printNum = SpuCommealMaster.ItemMaster[i].InitStock.ToString();
                            }
                        }
                        // SKUs whose printNum, read by DataParse.GetDecimal, is not above 0 are
                        // left out of printing.
                        var ItemSkuList = this.SpuCommealMaster.ItemMaster.FindAll(p => DataParse.GetDecimal(p.printNum, 2) > 0);
                        if (ItemSkuList != null && ItemSkuList.Count > 0)
                        {
                            CommonPrintItem.doTagImportPrint(ItemSkuList, true, isCenter, 1);//--商品打印之后是否预览设置
                        }
                    }
                    else
                    {
                        DrasaRia.TLog.Log.SaveLogByError("新增商品-打印商品对象为空。");
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 保存库存记录
        /// </summary>
        public void SaveStock(ItemMaster itemMaster)
        {
            // Each call makes a new ledger object; the StockLedgerMaster property keeps only the
            // latest, and every row is kept in listStock.
            StockLedgerMaster = new StockLedgerMaster();
            StockLedgerMaster.Id = Utils.GuidToStringID();
            StockLedgerMaster.StoreId = base.StoreId;
            StockLedgerMaster.TransDate = Utils.CurrentDateToString;
            StockLedgerMaster.TransTime = Utils.CurrentDateTimeToString;
            //新开门店单据处理,是否期初
            //      I 期初 A 盘盈 B 报损 C 调拨 D 采购入库 E 采购退货 F 实物盘点
            //      G 商品领用 H 销售出 实际是客户进货 K 销售退 实际是客户退货
            //      L 供应商入库M 供应商出货 N 积分消费 O 积分消费退回 P 拆包装
            //      Q 组合包装 R 组装件件组装组成出货 S 商品加工 T 领用退回 
            //      U 客户入库退的调整 V 供应商报损
            StockLedgerMaster.TransType = "I";
            //基础数量
            StockLedgerMaster.Qty = DataParse.GetDecimal(itemMaster.InitStock);
            //是否上传
            StockLedgerMaster.IsUpload = 0;
            // Id and ItemCode must already be set on the SKU, which is why Save assigns them
            // before calling here.
            StockLedgerMaster.ItemId = itemMaster.Id;
            StockLedgerMaster.ItemCode = itemMaster.ItemCode;
            StockLedgerMaster.CreatedBy = base.StaffId;
            StockLedgerMaster.CreatedTime = SysConfig.CurrentDateTimeString;
            //设置属性避免此页面调用库存刷新时报错
            StockLedgerMaster.BrandName = itemMaster.BrandName;
            // Display name gets "(colour-size)"; for example "Tee" with Red and M gives
            // "Tee(Red-M)", and a SKU without colour or size gives "Tee(-)" because String.Format
            // writes null as empty.
            string sizeInfo = String.Format("({0}-{1})", itemMaster.Color, itemMaster.Size);
            StockLedgerMaster.ItemName = itemMaster.ItemName + sizeInfo;
            StockLedgerMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            StockLedgerMaster.UnitName = itemMaster.UnitName;
            StockLedgerMaster.CateName = itemMaster.CateName;
            StockLedgerMaster.ItemSalesPrice = itemMaster.RetailPrice;
            StockLedgerMaster.ItemCostPrice = itemMaster.PurchasePrice;

            // Rows gathered here reach SpuCommealBLL through SpuCommealMaster.StockLedgerMaster in
            // Save.
            listStock.Add(StockLedgerMaster);
        }
    }
}
