/*
 * A Windows Forms dialog for creating or editing a specification product: one SPU header plus a
 * grid of SKU variant rows, with prices, stock, an image, printers and dynamic attributes. The
 * constructor taking the list form sets up a new record in Insert state. The constructor taking an
 * ItemSpuMaster sets up an edit in Update state and loads that record through InIt. Save and
 * Save-and-continue both run Verify before Save. After a successful insert, variants with nonzero
 * initial stock may be sent to label printing, and the print checkbox state is written to the INI
 * file and to the in-memory config. Delete cuts the variant list back to its first row, and
 * ClearText resets the form so another product can be entered.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmSpecificationItemEdit : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tbpHome;
        #region 属性

        /// <summary>
        /// Holds IsUsedSelfNumSetting from the self-number config, copied by both constructors only
        /// when that config object is not null; otherwise it stays empty.
        /// </summary>
        private string intSelfNumEnable = string.Empty;
        private string pSelfNumCateCode = string.Empty;
        /// <summary>
        /// 图片列表
        /// </summary>
        public Itemspu_imageMaster itemspu_Image
        {
            get;
            set;
        }
        /// <summary>
        /// 明细列表
        /// </summary>
        public List<ItemMaster> itemsList
        {
            get;
            set;
        }

        /// <summary>
        /// spu主表
        /// </summary>
        public ItemSpuMaster spuMaster
        {
            get;
            set;
        }

        /// <summary>
        /// 库存列表
        /// </summary>
        public List<StockLedgerMaster> stockLedgerList
        {
            get;
            set;
        }

        /// <summary>
        /// 实体
        /// </summary>
        public SpecificationItemMaster speCommealMaster
        {
            get;
            set;
        }

        /// <summary>
        /// 扩展实体
        /// </summary>
        public ItemExtMaster itemsExtMaster
        {
            get;
            set;
        }

        /// <summary>
        /// 扩展实体列表
        /// </summary>
        public List<ItemExtMaster> itemExtList
        {
            get;
            set;
        }

        /// <summary>
        /// 多条码列表
        /// </summary>
        public List<ItemMultiCodeMaster> itemMultiCodeList
        {
            get;
            set;
        }

        /// <summary>
        /// 更新前商品类型
        /// </summary>
        private string OldItemType { get; set; }
        /// <summary>
        /// 热敏打印机列表
        /// </summary>
        public List<StorePrinter> printList { get; set; }

        /// <summary>
        /// 热敏打印机
        /// </summary>
        public string strPrint { get; set; }

        public List<StorePrinter> printLaList { get; set; }

        /// <summary>
        /// 热敏打印机
        /// </summary>
        public string strLaPrint { get; set; }

        /// <summary>
        /// 扩展属性列表
        /// </summary>
        public List<ItemDynamicAttr> itemDynamicAttrsList { get; set; }

        /// <summary>
        /// SKU扩展id
        /// </summary>
        public string ItemExtId { get; set; }

        /// <summary>
        /// 动态属性Json模板列表
        /// </summary>
        public List<ItemDynamicAttrHMaster> itemDynamicAttrJsonList { get; set; }
        #endregion
        private TabControl tabUp;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel1;
        private CheckBox chbCopy;
        private TButton btnContinue;
        private TButton btncall;
        private TButton btnSave;
        private GroupBox gb1;
        private Button btnautocode;
        private TextBox txtSelfNum;
        private Label label4;
        private ComboBox cmbCategoryId;
        private Label lblCategory;
        private ComboBox cmbUnit;
        private Label lblUnit;
        private TextBox txtPyCode;
        private Label lblPyCode;
        private TextBox txtSpuName;
        private Label lblSpuName;
        private TextBox txtSpuCode;
        private Label lblSpuCode;
        private ComboBox cmbBrand;
        private Label lblBrand;
        private ComboBox cmbVender;
        private Label lblPlaceOrigin;
        private Label label3;
        private CheckBox chkIsStock;
        private Label lblIsStock;
        private TextBox txtDeductValue;
        private Label lblDeductValue;
        private ComboBox cmbDeductType;
        private Label lblDeductType;
        private Label label2;
        private CheckBox chbIsPoint;
        private Label label1;
        private Label label5;
        private Panel panel3;
        private RadioButton rbnMeasureFlag2;
        private RadioButton rbnMeasureFlag1;
        private Panel panel2;
        private RadioButton rbnItemType2;
        private RadioButton rbnItemType1;
        private Label lblItemType;
        private Panel pnl4;
        private TButton btnAddG;
        private TDataGridView dgvItemSku;
        private TButton btnDelete;
        private RadioButton rbnMeasureFlag4;
        private RadioButton rbnMeasureFlag3;
        private Label lblstates;
        private Label label6;
        private TextBox txtUpvalue;
        private Label label8;
        private ComboBox cmbproperty;
        private Label label7;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox chk01;
        private Label lblText1;
        private BindingSource itemMasterBindingSource;
        private GroupBox gb2;
        private Panel panel4;
        private RadioButton rbnStatus2;
        private RadioButton rbnStatus1;
        private Label lblstatus;
        private Label label9;
        private CheckBox chkIsEnjoyVIPPrice;
        private Label lblIsEnjoyVIPPrice;
        private Label label29;
        private CheckBox chbIsFee;
        private Label label30;
        private Label lblValidityDays;
        private TextBox txtPlaceOrigin;
        private Label lblProductionDate;
        private TextBox txtValidityDays;
        private Label lblRemark;
        private DateTimePicker dtpProductionDate;
        private TextBox txtRemark;
        private Label label33;
        private NumericUpDown numericUpDown1;
        private Label label24;
        private TextBox txtuserDefined4;
        private LinkLabel lbluserDefined4;
        private TextBox txtuserDefined3;
        private LinkLabel lbluserDefined3;
        private TextBox txtuserDefined2;
        private LinkLabel lbluserDefined2;
        private TextBox txtuserDefined1;
        private LinkLabel lbluserDefined1;
        private GroupBox gb3;
        private Label label10;
        private TextBox txtkitchen;
        private Label label11;
        private TButton btnAddkitchen;
        private TButton btnAddDynamic;
        private FlowLayoutPanel flpDynaGroup;
        private FlowLayoutPanel flpDyNew;
        private TButton btnAddLab;
        private TextBox txtLab;
        private Label label12;
        /// <summary>
        /// The owning list form, set only by the insert constructor; btnContinue_Click calls
        /// LoadData on it so the list shows the newly saved rows.
        /// </summary>
        private FrmSpecificationItemList FrmSpecificationItem;
        public string GroupId;
        /// <summary>
        /// Set by the edit constructor to the number of grid rows present right after the existing
        /// product was loaded.
        /// </summary>
        public int exindex = 0;
        private DataGridViewTextBoxColumn LineNo;
        private DataGridViewCheckBoxColumn StyleId;
        private DataGridViewLinkColumn operation;
        private DataGridViewLinkColumn extend;
        private DataGridViewTextBoxColumn ItemCode;
        private DataGridViewTextBoxColumn SelfNum;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn Specification;
        private DataGridViewTextBoxColumn PurchasePrice;
        private DataGridViewTextBoxColumn RetailPrice;
        private DataGridViewTextBoxColumn VipPrice1;
        private DataGridViewTextBoxColumn WholePrice1;
        private DataGridViewTextBoxColumn InitStock;
        private DataGridViewTextBoxColumn ObjectState;
        private DataGridViewTextBoxColumn Column1;
        private TextBox txtgrade;
        private Label lblgrade;
        private TextBox txtcomponent;
        private Label lblcomponent;
        private CheckBox chkPrintItem;
        private TabPage tabPage3;
        private GroupBox gb4;
        private Label lblItemImage;
        private PictureBox ptbImage;
        private TButton btnImageAction;
        private TButton btnDel;
        private TButton btnChooice;
        private Label lblText3;
        private Label lblText2;

        private OpenFileDialog uploadImageDialog;
        //原始图片地址
        private string ImgPath = string.Empty;

        //上传后的图片全路径
        private string imgFile;

        //上传后的文件名称
        private string fileName;

        //上传后存放压缩图片的路径
        private string CondenseFile;

        //判断是否有上传图片的标识
        private int ImageStatus = 0;
        #region 页面操作
        /// <summary>
        /// 规格商品 新增
        /// </summary>
        /// <param name="FrmSpecification"></param>
        public FrmSpecificationItemEdit(FrmSpecificationItemList FrmSpecification)
        {
            InitializeComponent();
            // The self-number setting is read only when G_SelfNumConfig exists, so a missing
            // config leaves intSelfNumEnable at string.Empty instead of throwing.
            if (SysConfig.GetInstance().G_SelfNumConfig != null)
            {
                intSelfNumEnable = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;
            }
            chkPrintItem.Visible = true;

            FrmSpecificationItem = FrmSpecification;
            // Every collection starts empty so the add, delete and save paths can use Count, Clear
            // and Add without null checks. The SPU and its image are both marked Insert so that
            // saving creates them rather than updating them.
            speCommealMaster = new SpecificationItemMaster();
            itemExtList = new List<ItemExtMaster>();
            spuMaster = new ItemSpuMaster();
            spuMaster.ObjectState = DataState.Insert;
            itemsList = new List<ItemMaster>();
            stockLedgerList = new List<StockLedgerMaster>();
            itemMultiCodeList = new List<ItemMultiCodeMaster>();
            printList = new List<StorePrinter>();
            printLaList = new List<StorePrinter>();
            itemDynamicAttrsList = new List<ItemDynamicAttr>();
            itemDynamicAttrJsonList = new List<ItemDynamicAttrHMaster>();
            itemspu_Image = new Itemspu_imageMaster();
            itemspu_Image.ObjectState = DataState.Insert;

            // The lookup combos (unit, brand, vendor, category, deduct type) are filled before
            // anything else. The later steps, including the FreeCode branch that adds a SKU row,
            // therefore run with those lists already populated.
            UnitDate();
            BrandDate();
            VendorDate();
            CategoryDate();
            DeductTypeDate();
            propertyShow();
            // With FreeCode "1" in the INI data, a product code is generated at once and a first
            // SKU row is added from it, so the user starts with one variant row already in the
            // grid.
            if (SysConfig.GetInstance().SysINIData.FreeCode == "1")
            {
                txtSpuCode.Text = this.GenerateItemCode();
                AddItemSku(true);
            }

            // A new product starts with the placeholder picture, stretched to fill the picture
            // box.
            ptbImage.Image = Utils.GetItemNoPicture();
            ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;

        }

        /// <summary>
        /// 规格商品 修改
        /// </summary>
        /// <param name="itemSpuMaster"></param>
        public FrmSpecificationItemEdit(ItemSpuMaster itemSpuMaster, int actionType, bool isAuthorize)
        {
            // The edit constructor does not take the list form, so FrmSpecificationItem stays null
            // in edit mode.
            InitializeComponent();

            if (SysConfig.GetInstance().G_SelfNumConfig != null)
            {
                intSelfNumEnable = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;
            }

            // The print-on-save checkbox is hidden in edit mode, because label printing only runs
            // for new products.
            chkPrintItem.Visible = false;
            speCommealMaster = new SpecificationItemMaster();
            itemExtList = new List<ItemExtMaster>();
            spuMaster = new ItemSpuMaster();
            // Update state makes the save path treat the SPU as an existing record. Unlike the
            // insert constructor, the image object here is left with its default ObjectState.
            spuMaster.ObjectState = DataState.Update;
            itemsList = new List<ItemMaster>();
            stockLedgerList = new List<StockLedgerMaster>();
            itemsExtMaster = new ItemExtMaster();
            printList = new List<StorePrinter>();
            printLaList = new List<StorePrinter>();
            itemMultiCodeList = new List<ItemMultiCodeMaster>();
            itemDynamicAttrsList = new List<ItemDynamicAttr>();
            itemspu_Image = new Itemspu_imageMaster();

            UnitDate();
            BrandDate();
            VendorDate();
            CategoryDate();
            DeductTypeDate();
            // InIt runs after the lookup combos are filled and before hide and propertyShow, so
            // the loaded values are applied to controls that already hold their lists.
            InIt(itemSpuMaster);
            hide();
            propertyShow();
            // The count is taken after InIt has run, so chk01 appears only when the loaded product
            // already has two or more variants.
            if (itemsList.Count() >= 2)
            {
                chk01.Visible = true;
            }
            // Captures the grid row count after loading, which is the number of pre-existing
            // variant rows.
            this.exindex = dgvItemSku.Rows.Count;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object Sender, EventArgs e)
        {
            // Verify is a gate: when it fails, nothing is saved and the dialog stays as it is.
            if (!Verify())
            {
                return;
            }

            if (Save())
            {
                DrasaRiaMessageBox.ShowMsg("保存成功");

                // Printing and the INI write happen only for new products. In edit mode the
                // checkbox is hidden, so its state is not persisted.
                if (spuMaster.ObjectState == DataState.Insert)
                {
                    this.SetPrintItem();

                    // The flag is written both to the POS section of the INI file and to
                    // SysINIData, so the current session and later sessions see the same value.
                    var printFlag = chkPrintItem.Checked ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintItemHP, printFlag);
                    SysConfig.GetInstance().SysINIData.IsPrintItemHP = printFlag;
                }
                // Setting DialogResult on a modally shown form closes it and returns OK to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
                // The dialog stays open when the save fails, so the input is kept and the caller
                // does not receive OK.
                this.DialogResult = DialogResult.None;
            }

        }

        /// <summary>
        /// 打印商品区格
        /// </summary>
        private void SetPrintItem()
        {
            // Any exception during printing is swallowed, so a print failure cannot change the
            // outcome of a save that has already been reported as successful.
            try
            {
                if (chkPrintItem.Checked)
                {
                    // The IsPrintLetter INI value decides the letter-printing flag passed to the
                    // print call; only the exact string "1" turns it on.
                    var strReplace = INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintLetter.ToString());

                    bool isPrintLetter = false;
                    if (strReplace == "1")
                    {
                        isPrintLetter = true;
                    }

                    // The variants to print come from speCommealMaster.ItemMaster. When that list
                    // is null or empty, an error is logged and nothing is printed.
                    if (speCommealMaster != null && speCommealMaster.ItemMaster != null && speCommealMaster.ItemMaster.Count > 0)
                    {
                        for (int i = 0; i < speCommealMaster.ItemMaster.Count; i++)
                        {
                            // Variants with zero initial stock are removed in place, and i-- keeps
                            // the loop on the element that has moved into slot i. For example,
                            // stocks [0,3,0,5] become [3,5], with printNum set to "3" and "5", so
                            // each label is printed as many times as the starting stock. This
                            // changes speCommealMaster.ItemMaster itself.
                            if (speCommealMaster.ItemMaster[i].InitStock == 0)
                            {
                                speCommealMaster.ItemMaster.RemoveAt(i);
                                i--;
                            }
                            else
                            {
                                speCommealMaster.ItemMaster[i].printNum = speCommealMaster.ItemMaster[i].InitStock.ToString();
                            }

                        }
                        // Sends the filtered variants to tag printing, using the letter flag read
                        // above.
                        CommonPrintItem.doTagImportPrint(speCommealMaster.ItemMaster, true, isPrintLetter, 1);
                    }
                    else
                    {
                        TLog.Log.SaveLogByError("新增商品-打印商品对象为空。");
                    }

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 保存并继续数据
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void btnContinue_Click(object Sender, EventArgs e)
        {
            // Follows the same verify, save and print sequence as btnSave_Click, but the form
            // stays open for the next entry.
            if (!Verify())
            {
                return;
            }

            if (Save())
            {
                DrasaRiaMessageBox.ShowMsg("保存成功");
                if (spuMaster.ObjectState == DataState.Insert)
                {
                    this.SetPrintItem();

                    var printFlag = chkPrintItem.Checked ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintItemHP, printFlag);
                    SysConfig.GetInstance().SysINIData.IsPrintItemHP = printFlag;

                }
                // The form is cleared only after a successful save, so a failed save keeps the
                // user's input for another attempt.
                this.ClearText();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
            }
            // The owning list is reloaded whether or not the save succeeded; it relies on
            // FrmSpecificationItem, which only the insert constructor sets.
            this.FrmSpecificationItem.LoadData();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void btncall_Click(object Sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 自动编码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnautocode_Click(object sender, EventArgs e)
        {
            // Replaces the SPU code with a newly generated one, then calls AddItemSku(true) for
            // that code.
            txtSpuCode.Text = this.GenerateItemCode();
            AddItemSku(true);
        }

        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void btnAddG_Click(object Sender, EventArgs e)
        {
            // Adds a variant row through AddItemSku(false). The chk01 checkbox becomes visible
            // once two or more variants exist, matching the check in the edit constructor.
            AddItemSku(false);
            if (itemsList.Count() >= 2)
            {
                chk01.Visible = true;
            }
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // For a new product, every row after the first is physically removed. Because i is
            // reset to 0 and index 1 is removed on each pass, 3 rows become 2 and then 1, and the
            // loop ends when i reaches 1 with a count of 1. The surviving row then takes the SPU
            // code.
            if (spuMaster.ObjectState == DataState.Insert)
            {
                for (int i = 0; i < itemsList.Count; i++)
                {
                    i = 0;
                    if (itemsList.Count > 1)
                    {
                        itemsList.RemoveAt(1);
                    }
                }
                itemsList.ForEach(p =>
                {
                    p.ItemCode = txtSpuCode.Text.Trim();
                });


            }
            else
            {
                // For an existing product the first variant is kept and every later one is a
                // candidate for deletion. The stock of each candidate is checked before any of
                // them is marked.
                var deleteList = itemsList.Skip(1).ToList();
                foreach (var item in deleteList)
                {
                    var stock = ItemBLL.getInstance().GetItemStock(item.ItemCode);
                    // If any variant being removed still has stock other than zero, the method
                    // returns at once. No variant is marked for deletion, and the grid is not
                    // rebound.
                    if (stock != null && DataParse.GetDecimal(stock) != 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}]库存不为0，不允许修改", item.ItemCode));
                        return;
                    }
                }
                // Candidates are flagged with Delete state and IsDelete = 1 rather than removed,
                // so they stay in itemsList and the save can delete the stored records.
                foreach (var item in deleteList)
                {
                    item.ObjectState = DataState.Delete;
                    item.IsDelete = 1;
                }
            }


            // Rebinds the grid from itemsList, then hides chk01 when one variant or none is left.
            Bind(itemsList);
            if (itemsList.Count() <= 1)
            {
                chk01.Visible = false;
            }
            // Each StyleId checkbox is normalized from the value currently shown in the grid
            // (EditedFormattedValue) to the string "True" or "False".
            bool anyTicked = false;
            for (int i = 0; i < dgvItemSku.Rows.Count; i++)
            {
                if (dgvItemSku.Rows[i].Cells["StyleId"].EditedFormattedValue.ToString() == "True")
                {
                    anyTicked = true;
                    ((DataGridViewCheckBoxCell)dgvItemSku.Rows[i].Cells["StyleId"]).Value = "True";
                }
                else
                {
                    ((DataGridViewCheckBoxCell)dgvItemSku.Rows[i].Cells["StyleId"]).Value = "False";

                }
            }
            // When no row is ticked, the first row is ticked, so a grid with any rows always has
            // at least one StyleId checked.
            if (!anyTicked)
            {
                if (dgvItemSku.Rows.Count >= 1)
                {
                    ((DataGridViewCheckBoxCell)dgvItemSku.Rows[0].Cells["StyleId"]).Value = "True";

                }
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearText()
        {

            // In copy mode (btnContinue.Tag "6" with chbCopy checked) the lookups, name and flag
            // defaults are kept for the next product. Otherwise they are reset to their defaults:
            // points, status, item type and VIP price on, and validity days "0".
            if (!(btnContinue.Tag.ToString() == "6" && chbCopy.Checked))
            {
                UnitDate();
                BrandDate();
                VendorDate();
                CategoryDate();
                chbIsPoint.Checked = true;
                txtValidityDays.Text = "0";
                rbnStatus1.Checked = true;
                rbnItemType1.Checked = true;
                chkIsEnjoyVIPPrice.Checked = true;
                txtSpuName.Text = "";
            }

            // The codes, variants, stock ledger, printers, dynamic attributes, multi-codes and
            // image are always cleared, whatever the copy mode.
            txtSpuCode.Text = "";
            txtPyCode.Text = "";
            // numericUpDown1 is reset to the TTLCount returned by this ItemBLL query, which takes
            // empty strings and the numbers 2 and 1.
            ResultModel<List<ItemMaster>> resultModel = ItemBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, string.Empty, 2, 1);
            numericUpDown1.Value = resultModel.TTLCount;
            itemsList.Clear();
            txtRemark.Text = "";
            dgvItemSku.DataSource = null;
            stockLedgerList.Clear();
            // Returns to the first tab and puts focus on the SPU code, ready for the next product.
            tabUp.SelectedTab = tabUp.TabPages[0];
            txtSpuCode.Focus();
            txtkitchen.Text = String.Empty;
            
            // 初始为空
            strPrint = String.Empty;
            printList.Clear();
            itemDynamicAttrsList.Clear();
            flpDynaGroup.Controls.Clear();
            flpDyNew.Controls.Clear();
            itemMultiCodeList.Clear();

            // 清空图片
            ImgPath = string.Empty;
            ptbImage.Image = Utils.GetItemNoPicture();
            ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        #endregion


        // 属性value 初始化
        public void prodBind()
        {

            // The keys are the names of the SKU grid columns SelfNum, ItemName, PurchasePrice,
            // RetailPrice, VipPrice1 and InitStock. Each key is paired with its Chinese caption,
            // so the combo shows captions while its value is the column name.
            var listsource = new List<DictionaryEntry>();
            listsource.Add(new DictionaryEntry(key: "SelfNum", value: "货号"));
            listsource.Add(new DictionaryEntry(key: "ItemName", value: "商品名称"));
            listsource.Add(new DictionaryEntry(key: "PurchasePrice", value: "进货价"));
            listsource.Add(new DictionaryEntry(key: "RetailPrice", value: "销售价"));
            listsource.Add(new DictionaryEntry(key: "VipPrice1", value: "会员价1"));
            listsource.Add(new DictionaryEntry(key: "InitStock", value: "初始库存"));
            cmbproperty.DataSource = listsource;
            cmbproperty.ValueMember = "key";
            cmbproperty.DisplayMember = "value";
        }
    }

}
