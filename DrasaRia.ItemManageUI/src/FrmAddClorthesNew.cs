/*
 * A dialog for entering a new clothing item: a style code and name, prices, vendor, brand,
 * category and unit, plus optional color and size variants shown in a grid. The constructor fills
 * the combo data and applies defaults from the INI-backed SysConfig. The color and size pickers
 * replace the selected spec lists and code strings, then call produceColorSize. The Add and OK
 * buttons both run Verify on the form first and then Save inside a modal FrmWaiting. Save writes
 * to the cloud and then locally when the store is a cloud version, and otherwise writes only
 * locally. After a successful save the print-tag setting is persisted; Add then clears the form
 * for the next item and OK closes it.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmAddClorthesNew : BaseForm
    {
        #region 属性

        /// <summary>
        /// Group id returned by the size picker, and handed back to FrmChooseColorSize whenever
        /// either the color or the size picker opens.
        /// </summary>
        public string SizeGroupId;
        public string ColorGroupId;
        /// <summary>
        /// Currently selected color specs, with no two entries sharing a SpecsCode; a new list of
        /// the same items is passed to the picker as its preselection.
        /// </summary>
        public List<SpecsMaster> ListColor;
        public List<SpecsMaster> ListSize;
        public List<ItemColorSizeMaster> listItemColorSize { get; set; }
        public List<ItemMaster> listColorSize { get; set; }
        public ItemColorSizeMaster ItemColorSizeMaster { get; set; }
        /// <summary>
        /// 顯示的公共屬性
        /// </summary>
        public SpuCommealMaster SpuCommealMaster { get; set; }
        /// <summary>
        /// Created by the constructor with ObjectState set to CreateClothing.
        /// </summary>
        public ItemSpuMaster SpuMaster { get; set; }
        public ItemMaster ItemMaster { get; set; }
        public List<ItemMaster> listSKUitem { get; set; }
        public StockLedgerMaster StockLedgerMaster { get; set; }
        public List<StockLedgerMaster> listStock { get; set; }
        public ItemlsMaster itemlsMaster { get; set; }
        public List<ItemlsMaster> list { get; set; }
        public ItemSpuAddOrEditDto itemSpuAddOrEditDto { get; set; }
        public YunItemSpuMaster YunItemSpuMaster { get; set; }
        public List<ItemExtMaster> listitemExtMaster { get; set; }

        /// <summary>
        /// A fresh id is generated at the start of every Save, so two saves from the same open form
        /// never reuse one.
        /// </summary>
        private string ItemId = string.Empty;

        /// <summary>
        /// Comma-separated spec codes built by prepending, so they end up in reverse selection
        /// order with a trailing comma: selecting A then B gives "A," and then "B,A,".
        /// </summary>
        public string ColorCodeList;
        public string SizeCodeList;
        public bool Existence;
        private string intSelfNumEnable = string.Empty;
        private string pSelfNumCateCode = string.Empty;
        private string isOpenItemCode = string.Empty;

        /// <summary>
        /// 供应商集合
        /// </summary>
        List<VendorMaster> listOnit = new List<VendorMaster>();
        /// <summary>
        /// 新供应商集合
        /// </summary>
        List<VendorMaster> listNew = new List<VendorMaster>();
        /// <summary>
        /// 品牌集合
        /// </summary>
        List<BrandsMaster> listOldBrands = new List<BrandsMaster>();
        /// <summary>
        /// 新品牌集合
        /// </summary>
        List<BrandsMaster> listNewBrands = new List<BrandsMaster>();
        /// <summary>
        /// 类别集合
        /// </summary>
        List<CategoryMaster> listOldCategory = new List<CategoryMaster>();
        /// <summary>
        /// 新类别集合
        /// </summary>
        List<CategoryMaster> listNewCategory = new List<CategoryMaster>();

        /// <summary>
        /// defaultVendor and defaultCategory receive the selected item's Id during Verify, while
        /// the names ending in 1 hold the display names placed in the combos by the constructor.
        /// </summary>
        public string defaultVendor = string.Empty;
        public string defaultBrand = string.Empty;
        public string defaultVendor1 = string.Empty;
        public string defaultBrand1 = string.Empty;
        public string defaultCategory = string.Empty;
        public string defaultCategory1 = string.Empty;

        public bool isStritem;

        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlFun;
        private System.Windows.Forms.TextBox txtSpuCode;
        private DrasaRia.TControl.TButton tButton4;
        private System.Windows.Forms.Label label15;
        private DrasaRia.TControl.TButton lblSpuCode;
        private DrasaRia.TControl.UCButton btnAuto;
        private System.Windows.Forms.TextBox txtSizeGroup;
        private DrasaRia.TControl.TButton tButton31;
        private DrasaRia.TControl.TButton tButton32;
        private DrasaRia.TControl.TButton tButton33;
        private DrasaRia.TControl.TButton tButton34;
        private System.Windows.Forms.TextBox textBox8;
        private DrasaRia.TControl.TButton tButton27;
        private DrasaRia.TControl.TButton tButton28;
        private DrasaRia.TControl.TButton tButton29;
        private DrasaRia.TControl.TButton tButton30;
        private DrasaRia.TControl.TButton tButton19;
        private DrasaRia.TControl.TButton tButton20;
        private DrasaRia.TControl.TButton tButton21;
        private DrasaRia.TControl.TButton tButton22;
        private DrasaRia.TControl.TButton tButton23;
        private DrasaRia.TControl.TButton tButton24;
        private DrasaRia.TControl.TButton tButton25;
        private DrasaRia.TControl.TButton tButton26;
        private System.Windows.Forms.TextBox txtVip;
        private DrasaRia.TControl.TButton tButton11;
        private DrasaRia.TControl.TButton tButton12;
        private DrasaRia.TControl.TButton tButton13;
        private DrasaRia.TControl.TButton tButton14;
        private System.Windows.Forms.TextBox txtPurchasePrice;
        private DrasaRia.TControl.TButton tButton15;
        private DrasaRia.TControl.TButton tButton16;
        private DrasaRia.TControl.TButton tButton17;
        private DrasaRia.TControl.TButton tButton18;
        private DrasaRia.TControl.TButton tButton7;
        private DrasaRia.TControl.TButton tButton8;
        private DrasaRia.TControl.TButton tButton9;
        private DrasaRia.TControl.TButton tButton10;
        private System.Windows.Forms.TextBox txtPyCode;
        private DrasaRia.TControl.TButton tButton5;
        private DrasaRia.TControl.TButton tButton6;
        private System.Windows.Forms.TextBox txtSpuName;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.TButton tButton2;
        private System.Windows.Forms.TextBox txtSelfNum;
        private DrasaRia.TControl.TButton tButton35;
        /// <summary>
        /// Grid of variant rows; Verify requires at least one row when chbIsColorSize is checked,
        /// and Save ends any pending cell edit on it first.
        /// </summary>
        private DrasaRia.TControl.TDataGridView dgvItemSku;
        private System.Windows.Forms.ComboBox cmbCategoryId;
        private System.Windows.Forms.ComboBox cmbUnitId;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.TextBox txtRetailPrice;
        private System.Windows.Forms.ComboBox cmbBrandId;
        private System.Windows.Forms.ComboBox cmbVender;
        /// <summary>
        /// Decides whether GetClothingItemCode is called with true or false; the constructor sets
        /// it from the OpenColor setting.
        /// </summary>
        private System.Windows.Forms.CheckBox chbIsColorSize;
        private DrasaRia.TControl.UCButton btnOpperSize;
        private DrasaRia.TControl.UCButton btnChoiceColor;
        private System.Windows.Forms.TextBox txtColorGroup;
        private System.Windows.Forms.ComboBox cmbColorSizePlan;
        private System.Windows.Forms.Panel pnl01;
        private DrasaRia.TControl.UCButton btnOK;
        private DrasaRia.TControl.UCButton btnClose;
        private DrasaRia.TControl.UCButton btnAdd;
        private System.Windows.Forms.RadioButton rbttype2;
        private System.Windows.Forms.RadioButton rbttype;
        private System.Windows.Forms.BindingSource itemMasterBindingSource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox ptbCateAdd;
        private System.Windows.Forms.PictureBox ptbVenderAdd;
        private System.Windows.Forms.PictureBox ptbbBrandAdd;
        private System.Windows.Forms.PictureBox ptbUnitAdd;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox chkFreeCode;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chbColor;
        private System.Windows.Forms.CheckBox chbCopy;
        /// <summary>
        /// Its state is written to the IsPrintItemFZ setting after each successful save and read
        /// back from that setting by the constructor.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrintItem;
        private System.Windows.Forms.CheckBox chkCopyItemName;
        private System.Windows.Forms.CheckBox cbAutoItemCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chb;
        private System.Windows.Forms.DataGridViewTextBoxColumn colorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn InitStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn VipPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.TextBox txtplusMaterial;
        private System.Windows.Forms.TextBox txtcomponent;
        private DrasaRia.TControl.TButton tButton36;
        private DrasaRia.TControl.TButton tButton37;
        private DrasaRia.TControl.TButton tButton38;
        private DrasaRia.TControl.TButton tButton3;
        private System.Windows.Forms.CheckBox chkDeductType;
        private System.Windows.Forms.Panel pnlDeductType;
        private System.Windows.Forms.Label lblDeductType;
        private System.Windows.Forms.RadioButton rbtN;
        private System.Windows.Forms.RadioButton rbt2;
        private System.Windows.Forms.RadioButton rbtR;
        private System.Windows.Forms.RadioButton rbtM;
        private System.Windows.Forms.RadioButton rbt0;
        private System.Windows.Forms.RadioButton rbt1;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.Label lblM;
        private System.Windows.Forms.TextBox txtDeductValue2;
        private System.Windows.Forms.TextBox txtDeductValueR;
        private System.Windows.Forms.TextBox txtDeductValueM;
        private System.Windows.Forms.Label lbl2;
        #endregion

        /// <summary>
        /// Builds every list and entity up front, so later handlers can add to them without null
        /// checks, then loads the combo sources and applies the configured defaults.
        /// </summary>
        public FrmAddClorthesNew()
        {
            // Must run first, because every line below touches controls it creates.
            InitializeComponent();

            this.pnlTitle.BackColor = this.GetColor();
            this.lblTitle.ForeColor = System.Drawing.Color.White;

            listItemColorSize = new List<ItemColorSizeMaster>();
            listColorSize = new List<ItemMaster>();
            ListColor = new List<SpecsMaster>();
            ListSize = new List<SpecsMaster>();
            SpuMaster = new ItemSpuMaster();
            this.ItemMaster = new ItemMaster();
            listSKUitem = new List<ItemMaster>();
            StockLedgerMaster = new StockLedgerMaster();
            listStock = new List<StockLedgerMaster>();
            this.itemlsMaster = new ItemlsMaster();
            YunItemSpuMaster = new YunItemSpuMaster();
            listitemExtMaster = new List<ItemExtMaster>();
            list = new List<ItemlsMaster>();

            SpuMaster.ObjectState = DataState.CreateClothing;
            // The combo sources are loaded before the default vendor and category names are
            // assigned to the combo text further down.
            ColorSizePlanDate();
            UnitDate();
            BrandDate();
            VendorDate();
            CategoryDate();

            // With FreeCode set to "1", a code is generated at once. This runs before OpenColor is
            // applied below, so the flag passed to GetClothingItemCode comes from the checkbox
            // state set by InitializeComponent.
            if (SysConfig.GetInstance().SysINIData.FreeCode == "1")
            {
                chkFreeCode.Checked = true;
                txtSpuCode.Text = this.chbIsColorSize.Checked ? GetClothingItemCode(true) : GetClothingItemCode(false);
                txtSpuName.Focus();
            }
            else
            {
                chkFreeCode.Checked = false;
            }
            // When a code is already filled in, the code box leaves the tab order and focus moves
            // to the name, so the user starts typing the name.
            if (!string.IsNullOrEmpty(txtSpuCode.Text.Trim()))
            {
                txtSpuCode.TabStop = false;
                txtSpuName.Focus();
            }
            else
            {
                txtSpuCode.Focus();
            }

            // Only a value equal to "false", ignoring case, turns color/size mode off; any other
            // value, including an empty one, turns it on.
            this.chbIsColorSize.Checked = SysConfig.GetInstance().SysINIData.OpenColor.ToString().ToLower() == "false" ? false : true;
            this.chbColor.Checked = SysConfig.GetInstance().SysINIData.OpenColor.ToString().ToLower() == "false" ? false : true;


            var objList = VendorBLL.getInstance().GetResultMoudle("00000", 2, 1);
            // The chained assignment sets the combo text and defaultVendor1 to the first vendor
            // name returned, or to empty when the result or its data is null or empty.
            this.cmbVender.Text = this.defaultVendor1 = objList != null && objList.Data != null && objList.Data.Count > 0 ? objList.Data[0].VendorName : string.Empty;

            var result = CategoryBLL.getInstance().GetDefaultCategory();
            // Same pattern for category: the first default category name, or empty when none is
            // returned.
            this.cmbCategoryId.Text = this.defaultCategory1 = result != null && result.Count > 0 ? result[0].CateName : string.Empty;

            // Only the exact value "0" unchecks these options; any other value checks them.
            chkCopyItemName.Checked = SysConfig.GetInstance().SysINIData.IsCopyItemName == "0" ? false : true;
            chbCopy.Checked = SysConfig.GetInstance().SysINIData.IsCopyItem == "0" ? false : true;

            #region 打印吊牌价
            // Here the test is reversed: only the exact value "1" checks the box, and any other
            // value leaves it unchecked.
            if (SysConfig.GetInstance().SysINIData.IsPrintItemFZ == "1")
            {
                chkPrintItem.Checked = true;
            }
            else
            {
                chkPrintItem.Checked = false;
            }
            #endregion
        }

        #region 添加按钮
        /// <summary>
        /// Saves the item and keeps the form open for the next one; on success it clears the inputs
        /// instead of closing.
        /// </summary>
        private void btnAdd_BtnClick(object sender, EventArgs e)
        {
            // Verify runs on the form before the waiting dialog opens, because it shows messages
            // and Yes/No confirmations and moves focus to controls.
            if (!Verify())
            {
                return;
            }
            bool isSuccess = false;
            // isSuccess is captured by the callback and read only after ShowDialog has returned.
            FrmWaiting frmAdd = new FrmWaiting((objYun, args) =>
             {
                 isSuccess = Save();

             }, 60, "正在新增商品信息，请稍后...", false, true);
            frmAdd.StartPosition = FormStartPosition.CenterScreen;
            frmAdd.ShowDialog(this);
            // Any message left by the waiting dialog is shown first, whether or not the save then
            // counts as a success.
            if (!string.IsNullOrEmpty(frmAdd.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmAdd.Message);
            }
            if (isSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("保存成功", 1);
                #region 保存打印吊牌价设置
                // After SetPrintItem, the checkbox value is written both to the "POS" section of
                // the INI file and to the in-memory config, so the current session and the next
                // form both see it.
                SetPrintItem();
                string printItem = chkPrintItem.Checked ? "1" : "0";
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.IsPrintItemFZ, printItem);
                SysConfig.GetInstance().SysINIData.IsPrintItemFZ = printItem;

                #endregion

                // Resets the inputs so another item can be entered without reopening the form.
                ClearText();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
            }
        }
        #endregion

        #region 保存并退出按钮
        /// <summary>
        /// Follows the same steps as the Add button, with different FrmWaiting arguments, and
        /// closes the form after a successful save instead of clearing it.
        /// </summary>
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            if (!Verify())
            {
                return;
            }
            bool isSuccess = false;
            FrmWaiting frmAdd = new FrmWaiting((objYun, args) =>
             {
                 isSuccess = Save();

             }, 220, "正在新增商品信息，请稍后...", true, true);
            frmAdd.StartPosition = FormStartPosition.CenterScreen;
            frmAdd.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmAdd.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmAdd.Message);

            }
            if (isSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("保存成功", 1);

                #region 保存打印吊牌价设置
                SetPrintItem();
                string printItem = chkPrintItem.Checked ? "1" : "0";
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.IsPrintItemFZ, printItem);
                SysConfig.GetInstance().SysINIData.IsPrintItemFZ = printItem;

                #endregion

                this.Close();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
            }

        }
        #endregion

        #region 关闭按钮
        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void btnClose_BtnClick(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 自动编码按钮
        private void btnAuto_BtnClick(object sender, EventArgs e)
        {
            // Replaces the code with a newly generated one, using the current color/size mode, and
            // then calls produceColorSize, as both pickers do after a change.
            txtSpuCode.Text = this.chbIsColorSize.Checked ? GetClothingItemCode(true) : GetClothingItemCode(false);
            produceColorSize();
        }
        #endregion

        #region 选择颜色
        private void btnChoiceColor_BtnClick(object sender, EventArgs e)
        {
            // A code is required before colors can be chosen; the size picker has the same guard.
            if (string.IsNullOrEmpty(txtSpuCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请先输入商品条码");
                return;
            }
            string txtColoeGroup = string.Empty;
            // A new list holding the same items, so adding or removing entries in the picker
            // leaves ListColor itself unchanged until the user accepts.
            List<SpecsMaster> lisSpecsMaster = new List<SpecsMaster>(ListColor.ToArray());

            FrmChooseColorSize frm = new FrmChooseColorSize("CL", SizeGroupId, lisSpecsMaster);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
            // Cancelling leaves the current colors, codes and group untouched.
            if (frm.DialogResult == DialogResult.OK)
            {
                // A non-empty selection replaces ListColor, ColorCodeList and ColorGroupId
                // entirely; any entries repeating a SpecsCode are skipped.
                if (frm.listSelectedSpecs != null && frm.listSelectedSpecs.Count > 0)
                {
                    ListColor.Clear();
                    ColorCodeList = string.Empty;
                    ColorGroupId = frm.GroupId;
                    foreach (var item in frm.listSelectedSpecs)
                    {
                        if (ListColor.Find(p => p.SpecsCode == item.SpecsCode) == null)
                        {
                            ListColor.Add(item);
                            // Names are prepended in the same way as the codes: picking Red then
                            // Blue shows "Blue,Red,".
                            txtColoeGroup = item.SpecsName + "," + txtColoeGroup;
                            // 颜色代码
                            ColorCodeList = item.SpecsCode + "," + ColorCodeList;
                        }
                    }
                    txtColorGroup.Text = txtColoeGroup;

                    produceColorSize();
                }
                else
                {
                    // An accepted empty selection blanks the text box and calls produceColorSize,
                    // but leaves ListColor, ColorCodeList and ColorGroupId as they were.
                    txtColorGroup.Text = txtColoeGroup;

                    produceColorSize();
                }
            }
        }
        #endregion

        #region 选择尺码
        private void btnOpperSize_BtnClick(object sender, EventArgs e)
        {
            string txtSizeGroup = string.Empty;
            if (string.IsNullOrEmpty(txtSpuCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请先输入商品条码");
                return;
            }
            List<SpecsMaster> lisSpecsMaster = new List<SpecsMaster>(ListSize.ToArray());
            // Same picker as for colors, opened with "SZ" instead of "CL".
            FrmChooseColorSize frm = new FrmChooseColorSize("SZ", SizeGroupId, lisSpecsMaster);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                if (frm.listSelectedSpecs != null && frm.listSelectedSpecs.Count > 0)
                {
                    // A non-empty selection replaces ListSize, SizeCodeList and SizeGroupId,
                    // skipping repeated SpecsCodes and building the reversed comma list described
                    // for colors.
                    SizeCodeList = string.Empty;
                    ListSize.Clear();
                    SizeGroupId = frm.GroupId;
                    foreach (var item in frm.listSelectedSpecs)
                    {
                        if (ListSize.Find(p => p.SpecsCode == item.SpecsCode) == null)
                        {
                            ListSize.Add(item);
                            txtSizeGroup = item.SpecsName + "," + txtSizeGroup;
                            // 尺码代码
                            SizeCodeList = item.SpecsCode + "," + SizeCodeList;
                        }
                    }
                    this.txtSizeGroup.Text = txtSizeGroup;

                    produceColorSize();
                }
                else
                {
                    // An accepted empty selection clears only the text box; ListSize, SizeCodeList
                    // and SizeGroupId keep their previous values.
                    this.txtSizeGroup.Text = string.Empty;

                    produceColorSize();
                }
            }
        }

        #endregion

        #region 验证
        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {

            // Checks run in a fixed order. The first failure shows its message, focuses the
            // offending box where one applies, and returns false, so the user sees one problem at
            // a time.
            if (string.IsNullOrEmpty(txtSpuCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品款号不允许为空");
                this.txtSpuCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtSpuName.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品名称不允许为空");
                this.txtSpuName.Focus();
                return false;
            }
            // Measured after trimming: a 51-character name is rejected, while a 50-character name
            // padded with spaces passes.
            if (!string.IsNullOrEmpty(txtSpuName.Text.Trim()) && txtSpuName.Text.Trim().Length > 50)
            {
                DrasaRiaMessageBox.ShowMsg("商品名称长度不允许超过50位");
                this.txtSpuName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("参考进价不能为空");
                this.txtPurchasePrice.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtVip.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("会员价不能为空");
                this.txtVip.Focus();
                return false;
            }
            // One scratch variable serves every parse. A value such as "-1" parses, but the sign
            // check still rejects it.
            decimal price = 0.00M;
            if (!decimal.TryParse(txtPurchasePrice.Text.Trim(), out price) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("参考进价格式错误");
                this.txtPurchasePrice.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtRetailPrice.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("销售价不能为空");
                this.txtRetailPrice.Focus();
                return false;
            }
            if (!decimal.TryParse(txtRetailPrice.Text.Trim(), out price) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售价格式错误");
                this.txtRetailPrice.Focus();
                return false;
            }
            if (!decimal.TryParse(txtVip.Text.Trim(), out price) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("会员价格式错误");
                this.txtVip.Focus();
                return false;
            }

            // A purchase price above the retail price is allowed only if the user confirms it; for
            // example, 80 against 60 asks first.
            if (DataParse.GetDecimal(txtPurchasePrice.Text.Trim()) > DataParse.GetDecimal(txtRetailPrice.Text.Trim())
                && DrasaRiaMessageBox.ShowConfirmMsg("参考进价大于销售价是否确认", "确认") != DialogResult.Yes)
            {
                this.txtPurchasePrice.Focus();
                return false;
            }
            // A retail price of 0 is also allowed, but only after confirmation.
            if (DataParse.GetDecimal(txtRetailPrice.Text.Trim()) == 0
                && DrasaRiaMessageBox.ShowConfirmMsg("销售价为0是否继续确认", "确认") != DialogResult.Yes)
            {
                this.txtRetailPrice.Focus();
                return false;
            }

            // In color/size mode at least one variant row must exist; without that mode the grid
            // is not checked.
            if (chbIsColorSize.Checked && this.dgvItemSku.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择尺码或颜色");
                return false;
            }

            // Initial stock is optional, but when it is given it must be a non-negative decimal.
            if (!string.IsNullOrEmpty(txtQty.Text.Trim()))
            {
                if (!decimal.TryParse(txtQty.Text.Trim(), out price) || price < 0)
                {
                    DrasaRiaMessageBox.ShowMsg("初始库存数量格式错误");
                    return false;
                }
            }

            ResultModel<List<ItemSpuMaster>> result = ItemSpuBLL.GetInstance().GetResultMoudle(txtSpuCode.Text.Trim(), string.Empty, string.Empty, 10, 1);
            List<ItemSpuMaster> listSpu = result != null && result.Data.Count > 0 ? result.Data : null;
            // Only an exact match on the trimmed SpuCode among the returned rows blocks the save;
            // other rows returned by the lookup are ignored.
            if (listSpu != null && listSpu.FindAll(p => p.SpuCode == txtSpuCode.Text.Trim()).Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品款号已存在");
                this.txtSpuCode.Focus();
                return false;
            }

            ResultModel<List<ItemSpuMaster>> nameResult = ItemSpuBLL.GetInstance().GetResultMoudle(txtSpuName.Text.Trim(), string.Empty, string.Empty, 10, 1);
            List<ItemSpuMaster> nameSpuList = nameResult != null && nameResult.Data.Count > 0 ? nameResult.Data : null;
            // A duplicate name is only a warning: the user may confirm it and continue.
            if (nameSpuList != null && nameSpuList.FindAll(p => p.SpuName == txtSpuName.Text.Trim()).Count > 0)
            {
                if (DialogResult.Yes != DrasaRiaMessageBox.ShowConfirmMsg("商品名称相同是否继续保存", "确认"))
                {
                    this.txtSpuName.Focus();
                    return false;
                }
            }

            // A store with a ParentId cannot add items while offline; a store without one skips
            // this check.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId)
                && !SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，请联系管理员", "编辑商品");
                return false;
            }


            // The vendor must be an item actually selected in the combo. If no item is selected,
            // the cast yields null, the id becomes empty, and the save is refused.
            VendorMaster vendorMaster = this.cmbVender.Items.Count <= 0 ? null : (VendorMaster)this.cmbVender.SelectedItem;
            this.defaultVendor = vendorMaster != null ? vendorMaster.Id : string.Empty;
            if (defaultVendor == ""
                || string.IsNullOrEmpty(defaultVendor)
                || this.cmbVender.Items.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择供应商(确认输入的供应商是否存在)", "供应商");
                return false;
            }

            // The category follows the same rule as the vendor: without a selected CategoryMaster
            // the id is empty and the save is refused.
            CategoryMaster categoryMaster = this.cmbCategoryId.Items.Count <= 0 ? null : (CategoryMaster)this.cmbCategoryId.SelectedItem;
            this.defaultCategory = categoryMaster != null ? categoryMaster.Id : string.Empty;
            if (defaultCategory == ""
                || string.IsNullOrEmpty(defaultCategory)
                || this.cmbCategoryId.Items.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择类别(确认输入的类别是否存在)", "类别");
                return false;
            }
            return true;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Commits any cell still being edited, so values typed into the grid are part of what
            // gets saved.
            this.dgvItemSku.EndEdit();
            ItemId = Utils.GuidToStringID();

            // In cloud mode the cloud write comes first, and LocalSave runs only if it succeeds.
            // The overall result then follows the cloud outcome, whatever LocalSave returns.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                var cludResult = CloudSave();
                if (cludResult)
                {
                    var localResult = LocalSave();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Without cloud mode, the result is simply that of the local save.
                var localResult = LocalSave();
                if (localResult)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

    }
}
