/*
 * Windows Forms form, built on BaseForm, that adds a new item or edits an existing one. The
 * parameterless constructor prepares add mode: empty child collections, options read from
 * SysConfig, a fresh ItemId and an ItemMaster in Create state. The constructor that takes an
 * ItemMaster prepares edit mode: it sets Update state and calls ItemReturnData, which copies the
 * item's text, prices, flags and sort number into the controls and into public fields such as
 * ItemType, isFree and the Old*Price strings. Both constructors call InitializeComponent first,
 * then UnitDate, BrandDate, VendorDate and CategoryDate, and both hide the self-number button
 * under the same SysConfig and APICommonData test. SetDisplayCloumn decides separately whether the
 * purchase price is visible, using the login staff's commission keys and the substore permissions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.StockManage;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.API;

using Newtonsoft;
using Newtonsoft.Json;
using System.Security.Cryptography;
using DrasaRia.SysManageUI;

using DrasaRia.CustManage;
using DrasaRia.SysManage;
using DataState = DrasaRia.DataState;

using DrasaRia.ResultModel;

using DrasaRia.TLog;
using System.Data.SQLite;
using TextBoxWatermark;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 添加商品
    /// </summary>
    public partial class FrmAddItem : BaseForm
    {
        #region 属性
        /// <summary>
        /// Both constructors replace this with an empty list and create a new StockLedgerMaster
        /// alongside it.
        /// </summary>
        public List<StockLedgerMaster> listStock;

        /// <summary>
        /// Working item record. Each constructor creates a new, empty instance and sets its
        /// ObjectState: Create when adding, Update when editing. In edit mode the passed item is
        /// not stored here; ItemReturnData only copies its values into controls and fields.
        /// </summary>
        public ItemMaster ItemMaster { get; set; }
        public ItemExtMaster ItemExtMaster { get; set; }
        public ItemlsMaster itemlsMaster { get; set; }
        public ItemCommealCommMaster Item_ItemCommealMaster { get; set; }

        public List<ItemCopyMaster> ItemCopyMaster { get; set; }
        public Itemes Itemes { get; set; }

        public StockLedgerMaster StockLedgerMaster { get; set; }
        public List<ItemCommealMaster> ItemCommealMaster { get; set; }
        public UpdateItemMaster updateItemMaster { get; set; }
        public List<ItemMaster> lstItems { get; set; }//套装子商品集合
        /// <summary>
        /// Neither constructor assigns this or groupItemList, so both are null until something else
        /// sets them.
        /// </summary>
        public List<otherpackItemList> otherpackItemList { get; set; }
        public List<groupItemList> groupItemList { get; set; }


        /// <summary>
        /// Only the parameterless constructor sets this. It uses SysConfig.MeasureFlagNo, parsed by
        /// DataParse.GetInt, when that value is non-empty, and 5 otherwise. The editing constructor
        /// leaves it at the int default of 0.
        /// </summary>
        public int WeightSetting ;//称重商品条码长度设置
        public int WeightScope = 5;
        public int wegth;
        public int status;
        /// <summary>
        /// ItemReturnData sets this to the loaded item's code and puts the same text into
        /// txtItemCode. In add mode it starts empty.
        /// </summary>
        public string keyWord = "";//保存全局唯一条码

        /// <summary>
        /// Id of the item being created or edited. The parameterless constructor assigns a new
        /// Utils.GuidToStringID value and the editing constructor takes the passed item's Id. If
        /// that item is null, the field stays string.Empty.
        /// </summary>
        private string ItemId = string.Empty;
        private List<VendorMaster> listOnit = new List<VendorMaster>();
        private List<VendorMaster> listNew = new List<VendorMaster>();

        private List<UnitsMaster> listOldUnit = new List<UnitsMaster>();
        private List<UnitsMaster> listNewUnit = new List<UnitsMaster>();

        private List<BrandsMaster> listOldBrands = new List<BrandsMaster>();
        private List<BrandsMaster> listNewBrands = new List<BrandsMaster>();

        private List<CategoryMaster> listOldCate = new List<CategoryMaster>();
        private List<CategoryMaster> listNewCate = new List<CategoryMaster>();
        public bool Existence;
        /// <summary>
        /// The constructors set isAddOpt and isRetailYunEditOpt as a pair: true and false when
        /// adding, false and true when editing.
        /// </summary>
        public bool isAddOpt;
        public bool isRetailYunEditOpt;
        /// <summary>
        /// Copied from the loaded item's IsMultiPackage in edit mode; it stays 0 when adding.
        /// </summary>
        public int isMultiPackage;

        public string defaultVendor = string.Empty;
        public string defaultUnit = string.Empty;
        public string defaultBrand = string.Empty;
        public string defaultUnitName = string.Empty;
        public string defaultCate = string.Empty;
        public string defaultCateName = string.Empty;

        public string defaultVendor1 = string.Empty;
        public string defaultUnit1 = string.Empty;
        public string defaultBrand1 = string.Empty;
        public string defaultCate1 = string.Empty;

        /// <summary>
        /// These string flags hold add-mode defaults until ItemReturnData overwrites each one from
        /// the loaded item. The checkboxes compare them as text against values such as "1", so they
        /// are not booleans.
        /// </summary>
        public string ItemType = "N";//default:N 普通商品;S是服务商品；G是套装商品
        public string IsDiscount = "Y";
        public string ItemStatus = "0";
        public string isFree = "1";
        public string isEnjoyVIPPrice = "1";
        public string isOnlineSale = "0";
        public string deductType = "N";
        public string isStock = "1";


        //--导入新增用
        public string ProductionDate;//生产日期
        public bool isStritem;//判断是否限制必须为原条码
        public string imageName;//导入商品图片名称
        public string imagePath;//导入商品图片地址
        /// <summary>
        /// The Old*Price strings are filled in ItemReturnData from the same values written into the
        /// price boxes, so they match the boxes' starting contents. In add mode they stay null.
        /// </summary>
        public string OldPurchasePrice;
        public string OldRetailPrice;
        public string OldVipPrice;
        public string OldWholePrice1;
        #endregion

        #region 控件
        /// <summary>
        /// Both constructors call InitializeComponent before they touch any of these controls, so
        /// no control can be used earlier in a constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.PictureBox ptbItemCode;
        private System.Windows.Forms.TextBox txtItemCode;
        private TButton btnAuto;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.PictureBox ptbItemName;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblUnitId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCategoryId;
        private System.Windows.Forms.Label lblPlaceOrigin;
        private System.Windows.Forms.Label lblBrandId;
        private System.Windows.Forms.TextBox txtRetailPrice;
        private System.Windows.Forms.PictureBox ptbRetailPrice;
        private System.Windows.Forms.Label lblRetailPrice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPurchasePrice;
        private System.Windows.Forms.PictureBox ptbPurchasePrice;
        private System.Windows.Forms.Label lblPurchasePrice;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private TButton btnClose;
        private TButton btnOK;
        private TButton btnAdd;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cmbUnitId;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox cmbVender;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.ComboBox cmbBrandId;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbttype1;
        private System.Windows.Forms.RadioButton rbttype;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.CheckBox chb;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rbttype2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkIsLablePrint;
        private System.Windows.Forms.CheckBox chbCopy;
        private TButton btnAddUnit;
        private TButton btnAddCategory;
        private System.Windows.Forms.TextBox txtWholePrice1;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtVip;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label lblVip;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picXuhao;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.TextBox txtPointValue;
        private System.Windows.Forms.Label lblPointValue;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.TextBox txtspecification;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label lblspecification;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private TButton btnAddvedor;
        private System.Windows.Forms.Label lbltxtPlaceOrigin;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtPlaceOrigin;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label lblRateValue;
        private System.Windows.Forms.Label lblLine5;
        private TButton btnMore;
        private TButton btnInfo;
        private TButton tButton1;
        private System.Windows.Forms.Label label14;
        private TButton tButton2;
        private TButton tButton3;
        private System.Windows.Forms.Label label15;
        private TButton tButton4;
        private TButton tButton5;
        private TButton tButton6;
        private TButton tButton7;
        private System.Windows.Forms.Label label16;
        private TButton tButton8;
        private TButton tButton9;
        private TButton tButton10;
        private System.Windows.Forms.Label label17;
        private TButton tButton11;
        private TButton tButton12;
        private TButton tButton13;
        private TButton tButton14;
        private TButton tButton15;
        private TButton tButton16;
        private System.Windows.Forms.Label label18;
        private TButton tButton17;
        private TButton tButton18;
        private System.Windows.Forms.Label label19;
        private TButton tButton19;
        private TButton tButton20;
        private TButton tButton21;
        private TButton tButton22;
        private TButton tButton23;
        private TButton tButton24;
        private TButton tButton25;
        private TButton tButton26;
        private TButton tButton27;
        private TButton tButton28;
        private TButton tButton29;
        private TButton tButton30;
        private TButton tButton31;
        private TButton tButton32;
        private TButton tButton33;
        private TButton tButton34;
        private TButton btnAddBrand;
        private System.Windows.Forms.ComboBox comIsPoint;
        private System.Windows.Forms.CheckBox chkUnPrice;
        private TButton tButton35;
        private TButton tButton36;
        private System.Windows.Forms.TextBox txtValidityDays;
        private TButton tButton37;
        private TButton tButton38;
        private System.Windows.Forms.CheckBox chkUnQuantity;
        private System.Windows.Forms.CheckBox chkPrintItem;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkCopyItemName;
        private System.Windows.Forms.Panel pnlMore;
        private TButton tButton41;
        private TButton tButton42;
        private TButton tButton39;
        private TButton tButton40;
        private System.Windows.Forms.CheckBox chkIsEnjoyVIPPrice;
        private TButton tButton43;
        private TButton tButton44;
        private System.Windows.Forms.CheckBox chbIsFee;
        private TButton tButton45;
        private TButton tButton46;
        private System.Windows.Forms.CheckBox chkIsStock;
        private System.Windows.Forms.RadioButton rbnItemType3;
        private System.Windows.Forms.RadioButton rbnItemType2;
        private System.Windows.Forms.RadioButton rbnItemType;
        private TDataGridView dgvItem;
        private TextBoxWatermark.WatermarkTextBox txtselectCode;
        private TButton tButton47;
        private TButton btnSet;
        private System.Windows.Forms.BindingSource itemMasterBindingSource;
        private System.Windows.Forms.DataGridViewLinkColumn operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchasePriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pYCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.TextBox txtSelfNum;
        private TButton tButton48;
        private TButton tButton49;
        private TButton btnSelfNum;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private TButton btnAddPack;
        private System.Windows.Forms.ComboBox cmbCategoryId;
        private System.Windows.Forms.Label lblIsShowPurchasePrice;
        private System.Windows.Forms.RadioButton rbttype3;
        #endregion

        /// <summary>
        /// Add-mode constructor. It fills lookups and empty collections, reads the cloud and copy
        /// options from SysConfig, and only near the end marks ItemMaster as Create and generates
        /// the ItemId.
        /// </summary>
        public FrmAddItem()
        {
            InitializeComponent();
            chkPrintItem.Visible = true; ;
            //新增取排序码
            PointDate();
            // Points start at 0 with the 分 label and the value box visible, the same layout
            // ItemReturnData uses for a Y item.
            lblPointValue.Text = "分";
            lblPointValue.Visible = true;
            txtPointValue.Visible = true;
            txtPointValue.Text = "0";

            ItemCopyMaster = new List<ItemCopyMaster>();
            lstItems = new List<ItemMaster>();
            itemlsMaster = new ItemlsMaster();
            // The cloud checkbox follows SysINIData.IsCloud here; the editing constructor instead
            // forces it off and disables it.
            chb.Checked = SysConfig.GetInstance().SysINIData.IsCloud;
            // Sequence() goes straight into the spinner. In WinForms, a NumericUpDown value
            // outside its Minimum and Maximum throws ArgumentOutOfRangeException, and nothing here
            // catches it.
            numericUpDown1.Value = Sequence();

            label9.Text = "*条码称计重商品长度必须5位并以0开头";
            WeightSetting = !string.IsNullOrEmpty(SysConfig.GetInstance().MeasureFlagNo) ? DataParse.GetInt(SysConfig.GetInstance().MeasureFlagNo) : 5;

            UnitDate();
            BrandDate();
            VendorDate();
            CategoryDate();
            StockLedgerMaster = new StockLedgerMaster();
            listStock = new List<StockLedgerMaster>();
            Itemes = new Itemes();
            Item_ItemCommealMaster = new ItemCommealCommMaster();
            ItemCommealMaster = new List<ItemCommealMaster>();
            lblTitle.ForeColor = Color.White;
            this.BackColor = Color.White;

            panel1.BackColor = Color.White;
            ptbItemName.BackColor = Color.White;
            btnClose.ForeColor = Color.Black;

            ItemMaster = new ItemMaster();
            ItemMaster.ObjectState = DataState.Create;
            ItemId = Utils.GuidToStringID();
            isAddOpt = true;
            isRetailYunEditOpt = false;
            ItemExtMaster = new ItemExtMaster();
            // DefaultSet is called only after ItemMaster, ItemExtMaster and the four lookup
            // loaders have run.
            DefaultSet();           
            // Each copy option is checked only when its INI value is exactly "1"; any other value
            // leaves it unchecked.
            chbCopy.Checked = SysConfig.GetInstance().SysINIData.IsCopyItem == "1" ? true : false;
            chkCopyItemName.Checked = SysConfig.GetInstance().SysINIData.IsCopyItemName == "1" ? true : false;       

            //不是云用户或者没有关联门店的隐藏自编码生成按钮
            if (SysConfig.GetInstance().StoreSysCodeIsNull 
                || string.IsNullOrEmpty(APICommonData.GetInstance().userId) 
                || SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.StoreOfficial)
            {
                btnSelfNum.Visible = false;
            }
        }
      

        /// <summary>
        /// Edit-mode constructor. It builds the same empty collections as the add path, loads the
        /// item into the controls, hides the copy and print options, locks quantity and the cloud
        /// option, and marks ItemMaster as Update.
        /// </summary>
        public FrmAddItem(ItemMaster item)
        {
            InitializeComponent();

            lstItems = new List<ItemMaster>();
            ItemCommealMaster = new List<ItemCommealMaster>();
            PointDate();
            chkPrintItem.Visible = false;         
            // The title and the OK button text switch to their edit wording before any data is
            // loaded.
            lblTitle.Text = "编辑商品信息";
            btnOK.Text = "保存F2";
            ItemMaster = new ItemMaster();
            itemlsMaster = new ItemlsMaster();
            ItemMaster.ObjectState = DataState.Update;
            StockLedgerMaster = new StockLedgerMaster();
            listStock = new List<StockLedgerMaster>();
            Itemes = new Itemes();
            ItemCopyMaster = new List<ItemCopyMaster>();
            Item_ItemCommealMaster = new ItemCommealCommMaster();
            label9.Text = "*条码称计重商品长度必须5位并以0开头";
            // InImage is called only in this constructor, not in the add-mode one.
            InImage();
            UnitDate();
            BrandDate();
            VendorDate();
            CategoryDate();
            lblTitle.ForeColor = Color.White;
            this.BackColor = Color.White;

            panel1.BackColor = Color.White;
            ptbItemName.BackColor = Color.White;
            btnClose.ForeColor = Color.Black;

            // This runs after the unit, brand, vendor and category loaders. It fills the combo
            // boxes through Text, then disables the self-number controls and the auto button and
            // makes the item code read-only, even when item is null.
            ItemReturnData(item);
            chbCopy.Visible = false;
            chkCopyItemName.Visible = false;


            // Quantity cannot be edited. The cloud checkbox is forced off and disabled whatever
            // SysConfig.IsCloud says.
            txtQty.Enabled = false;
            isAddOpt = false;
            isRetailYunEditOpt = true;
            chb.Checked = false;
            chb.Enabled = false;            
            pictureBox12.Visible = false;

            //不是云用户或者没有关联门店的隐藏自编码生成按钮
            if (SysConfig.GetInstance().StoreSysCodeIsNull 
                || string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                || SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.StoreOfficial)
            {
                btnSelfNum.Visible = false;
            }
        }

        //设置是否显示进价
        private void SetDisplayCloumn()
        {
            //当登陆员工的通用提成参数不为空时
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                // This branch runs only when CommonCommission is non-empty. The keys are split on
                // commas without trimming, so an entry counts only if it equals "9000" exactly.
                // Example: "8000,9000" gives ["8000","9000"] and shows the purchase price, while
                // "8000, 9000" gives " 9000" and hides it.
                string[] strEmployeeKeys = null;
                strEmployeeKeys = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                //若为系统管理员则显示进价
                if (StaffCode == "1001")
                {
                    // With StaffCode "1001", the purchase price box and both rate labels are shown
                    // whatever the commission keys hold.
                    txtPurchasePrice.Visible = true;//显示进价
                    lblRate.Visible = true;//显示进项税值
                    lblRateValue.Visible = true;//显示进项税填写框
                }
                else
                {//若不是系统管理员则隐藏进价
                    txtPurchasePrice.Visible = false;
                    lblRate.Visible = false;
                    lblRateValue.Visible = false;
                    // For other staff, all three controls are hidden first. They then all follow
                    // txtPurchasePrice, which becomes visible only when a "9000" key is present.
                    if (strEmployeeKeys != null && strEmployeeKeys.Count() > 0)
                    {
                        //查询9000  若通用提成有执行9000 则显示
                        string strAmountKey = strEmployeeKeys.FirstOrDefault(p => p.Equals("9000"));
                        txtPurchasePrice.Visible = string.IsNullOrEmpty(strAmountKey) ? false : true;//进货价
                        lblRate.Visible = txtPurchasePrice.Visible;
                        lblRateValue.Visible = txtPurchasePrice.Visible;
                    }
                }
            }
            else //当登陆员工的通用提成参数为空时
            {
                //若为系统管理员则显示进价
                if (StaffCode == "1001")
                {
                    // Same StaffCode test as above. With an empty commission list, no other staff
                    // member gets the purchase price shown by this branch.
                    txtPurchasePrice.Visible = true;//显示进价
                    lblRate.Visible = true;//显示进项税值
                    lblRateValue.Visible = true;//显示进项税填写框
                }
                else
                {//若不是系统管理员则隐藏进价
                    txtPurchasePrice.Visible = false;
                    lblRate.Visible = false;
                    lblRateValue.Visible = false;
                }
            }

            // This check runs after the staff-based decision and can only hide the purchase price,
            // never show it. lblRate and lblRateValue keep whatever the earlier branches set.
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                foreach (var item in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    // Each entry is read as "key:state". The text before the first colon is the
                    // key, and the text between the first and second colon is the state.
                    var allPerm = item.Split(':');
                    string key = allPerm[0];
                    string state = allPerm[1];
                    // The first "9000" entry whose state is not exactly "1" shows
                    // lblIsShowPurchasePrice, hides the price box and returns, so later entries
                    // are never examined. A "9000" entry with state "1" changes nothing.
                    if (key == "9000" && state != "1")
                    {
                        lblIsShowPurchasePrice.Visible = true;
                        txtPurchasePrice.Visible = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 编辑商品信息带入数据
        /// </summary>
        /// <param name="itemMa"></param>
        public void ItemReturnData(ItemMaster itemMa)
        {
            // When itemMa is null nothing is copied. The statements after this block still disable
            // the self-number controls, the auto button and item code editing.
            if (itemMa != null)
            {
                ItemId = itemMa.Id;
                keyWord = itemMa.ItemCode;
                txtItemCode.Text = keyWord;
                txtItemName.Text = itemMa.ItemName;
                txtspecification.Text = itemMa.Specification;
                // Each price is written to its text box and to the matching Old* field from the
                // same ToString call, so the two agree until the user edits the box.
                txtPurchasePrice.Text = itemMa.PurchasePrice.ToString();
                OldPurchasePrice = itemMa.PurchasePrice.ToString();
                txtRetailPrice.Text = itemMa.RetailPrice.ToString();
                OldRetailPrice = itemMa.RetailPrice.ToString();
                txtVip.Text = itemMa.VipPrice1.ToString();
                OldVipPrice = itemMa.VipPrice1.ToString();
                txtWholePrice1.Text = itemMa.WholePrice1.ToString();
                OldWholePrice1 = itemMa.WholePrice1.ToString();


                // Unit and category are set through Text, using the names carried on the item, not
                // through an id or SelectedValue.
                cmbUnitId.Text = itemMa.UnitName;
                cmbCategoryId.Text = itemMa.CateName;


                // When the login staff has NotShowVender set and the vendor code is not "00000",
                // the combo shows the vendor code; in every other case it shows the vendor name.
                if (SysConfig.GetInstance().G_LoginStaff.NotShowVender && !itemMa.VendorCode.Equals("00000"))
                {
                    cmbVender.Text = itemMa.VendorCode;
                }
                else
                {
                    cmbVender.Text = itemMa.VendorName;
                }
                cmbBrandId.Text = itemMa.BrandName;
                txtSelfNum.Text = itemMa.SelfNum;

                //积分
                if (itemMa.IsPoint != null && string.Compare(itemMa.IsPoint, "Y", true) == 0)
                {
                    comIsPoint.SelectedValue = "Y";
                    txtPointValue.Text = itemMa.PointValue.ToString();
                    lblPointValue.Text = "分";
                    lblPointValue.Visible = true;
                    txtPointValue.Visible = true;
                }
                else if (itemMa.IsPoint != null && string.Compare(itemMa.IsPoint, "S", true) == 0)
                {
                    // For "S", the stored PointValue is divided by 100 for display under the 元/分
                    // label, so a stored 250 is shown as the value 2.5.
                    comIsPoint.SelectedValue = "S";
                    txtPointValue.Text = Convert.ToString(DataParse.GetDecimal(itemMa.PointValue, 2) / 100);
                    lblPointValue.Text = "元/分";
                    lblPointValue.Visible = true;
                    txtPointValue.Visible = true;
                }
                else
                {
                    // Any IsPoint other than Y or S, null included, selects N and hides the unit
                    // label. This branch does not change txtPointValue.Visible.
                    comIsPoint.SelectedValue = "N";
                    txtPointValue.Text = itemMa.PointValue.ToString();
                    lblPointValue.Visible = false;
                }
                //保质天数
                txtValidityDays.Text = itemMa.ValidityDays.ToString();
                //不打折不叠加会员价
                chkUnPrice.Checked = itemMa.UnPrice == "1" ? true : false;
                //不允许修改数量
                chkUnQuantity.Checked = itemMa.UnQuantity == "1" ? true : false;
                //打印标签
                chkIsLablePrint.Checked = itemMa.IsLabelPrint != null && string.Compare(itemMa.IsLabelPrint, "0", true) == 0 ? false : true;

                // The label print box above is unchecked only when IsLabelPrint is "0"; null or
                // any other value checks it. MeasureFlag maps P to rbttype, S to rbttype2 and J to
                // rbttype3, and any other value, null included, checks rbttype1.
                switch (itemMa.MeasureFlag)
                {
                    case "P":
                        rbttype.Checked = true;
                        break;
                    case "S":
                        rbttype2.Checked = true;
                        break;
                    case "J":
                        rbttype3.Checked = true;
                        break;
                    default:
                        rbttype1.Checked = true;
                        break;
                }

                // From here the type and flag fields come from the item, replacing the defaults
                // declared on the fields. A null value on the item stays null in the field.
                ItemType = itemMa.ItemType; //default:N 普通商品,S是服务商品，G是套装商品,J计件商品
                IsDiscount = itemMa.IsDiscount; //是否参与折扣:Y 参与;N 不参与
                ItemStatus = itemMa.Status; //状态:0 启用;1 禁用
                isFree = itemMa.IsFree; //是否允许赠送:0 不可以;1 可以
                // Each checkbox is checked only when a case-insensitive compare with "1" matches;
                // "0", null or anything else unchecks it.
                chbIsFee.Checked = string.Compare(isFree, "1", true) == 0 ? true : false;

                isEnjoyVIPPrice = itemMa.IsEnjoyVIPPrice;
                chkIsEnjoyVIPPrice.Checked = string.Compare(isEnjoyVIPPrice, "1", true) == 0 ? true : false;

                //APP使用，0不是在线销售。1是在线销售
                isOnlineSale = itemMa.IsOnlineSale;
                //积分消耗定义类型:N不允许积分扣减；O允许优惠券额度扣减；F允许金额优惠券低扣减；C不限优惠券类型可以扣减所有
                deductType = itemMa.DeductType;
                //是否允许盘点：0不允许盘点；１允许盘点
                isStock = itemMa.IsStock.ToString();

                //是否是多包装商品
                isMultiPackage = itemMa.IsMultiPackage;

                // Types G and S force chkIsStock off and disable it. N enables it and checks it
                // only when isStock is "1". Any other type, such as J, leaves the item-type radio
                // buttons and chkIsStock as they were.
                switch (ItemType)
                {
                    case "G":
                        rbnItemType3.Checked = true;
                        chkIsStock.Checked = false;
                        chkIsStock.Enabled = false;
                        break;
                    case "S":
                        rbnItemType2.Checked = true;
                        chkIsStock.Checked = false;
                        chkIsStock.Enabled = false;
                        break;
                    case "N":
                        rbnItemType.Checked = true;
                        chkIsStock.Checked = string.Compare(isStock, "1", true) == 0 ? true : false;
                        chkIsStock.Enabled = true;
                        break;
                }

                // The sort number is cut to eight digits for display. Example: SortNo 1234567890
                // has an absolute value above 99999999, so the first eight characters of its text,
                // "12345678", are parsed and 12345678 is used. A value of 99999999 or less is used
                // as it is.
                try
                {
                    //串码商品时排序码显示不完整bug
                    int sortNo = Math.Abs(itemMa.SortNo);
                    if (sortNo > 99999999)
                    {
                        sortNo = int.Parse(itemMa.SortNo.ToString().Substring(0, 8));
                    }
                    // Any exception in this block, such as a value outside the spinner's Minimum
                    // and Maximum, is swallowed and leaves numericUpDown1 at its previous value.
                    numericUpDown1.Value = itemMa.SortNo >= 0 ? sortNo : -sortNo;
                }
                catch (Exception)
                {
                }


                // ProductionDate, imageName and imagePath are kept only in fields; the place of
                // origin goes into its text box.
                ProductionDate = itemMa.ProductionDate;
                txtPlaceOrigin.Text = itemMa.PlaceOrigin;
                imageName = itemMa.ImageName;//导入商品图片名称
                imagePath = itemMa.ImagePath;//导入商品图片地址
            }
            // These lines run on every call, including a null itemMa. They disable self-number
            // entry and the auto button and make the item code read-only, so an existing item's
            // code cannot be changed on this form.
            txtSelfNum.Enabled = false;
            btnSelfNum.Enabled = false;
            btnAuto.Enabled = false;
            //编辑状态下不允许修改货号
            txtItemCode.ReadOnly = true;
        }
    }
}
