/*
 * Edits one sales line in a discount dialog. The constructors copy quantity, current price,
 * totals, salesperson and remark from a TransferParam into the boxes and private fields. An
 * on-screen keypad types into whichever of txtQty or txtXianjia textFocu selects, while
 * GetQtyJurisdiction and GetXianjiaJurisdiction decide whether those values may change. Any
 * authority those checks find is cached in DicAuthority and in the qtyJurisdiction and
 * priceJurisdiction flags. TextChanged and Enter handlers are detached around programmatic edits
 * and focus moves so setup and keypad input do not fire them. Load wires the keypad and builds the
 * specification, flavor and addition panels; closing disposes the dynamically built control
 * arrays.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.Entity;
using FrmHelper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmAutoDiscountDetailMore : BaseForm
    {
        #region 控件
        /// <summary>
        /// Designer-created controls. The keypad buttons btnNum0 to btnNum9 and btnNumDot get their
        /// Click handler in FrmDiscountDetail_Load, and each button's Tag must hold the character
        /// it types.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox ptbRemark;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblCostPrice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtXianjia;
        private System.Windows.Forms.PictureBox ptbXianjia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.PictureBox ptbQty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblXiaoji;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox ptbDaogou;
        private TextBoxWatermark.WatermarkTextBox txtStaffName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNumDot;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Button btnNum4;
        private System.Windows.Forms.Button btnNum7;
        private System.Windows.Forms.Button btnNum5;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.Button btnNum0;
        private System.Windows.Forms.Button btnNum1;
        private System.Windows.Forms.Button btnNum2;
        private System.Windows.Forms.Button btnNum8;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnNum6;
        private System.Windows.Forms.Button btnNum9;
        private System.Windows.Forms.Button btnNum3;
        private System.Windows.Forms.TextBox txtRemark;
        private DrasaRia.TControl.TButton btnSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel PanelCenter;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.FlowLayoutPanel flpItemDynamicAttr;
        private DrasaRia.TControl.TButton btnPageDown;
        private DrasaRia.TControl.TButton btnPageUp;
        public DrasaRia.MainMenu.UCSpecificationsRowList ucSpecificationsRowList1;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private DrasaRia.TControl.UCButton BtnDynamicAttr;
        private DrasaRia.TControl.UControlBase BtnGroupBase;
        private DrasaRia.TControl.UCButton BtnAddition;
        private System.Windows.Forms.FlowLayoutPanel FlpAddition;
        private System.Windows.Forms.Label lblAdditionAmt;
        private System.Windows.Forms.Label lblSyncPirce;
        private System.Windows.Forms.PictureBox picSyncPrice;
        private DrasaRia.TControl.TButton BtnRemark;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblLine4;
        private System.Windows.Forms.Label lblLine5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel10;
        private DrasaRia.TControl.UCButton ucButton3;
        private DrasaRia.TControl.UCButton ucButton2;
        private DrasaRia.TControl.UCButton ucButton1;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TButton tButton29;
        private System.Windows.Forms.Label lblVipPrice;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblGuiGeName;
        private System.Windows.Forms.Panel palSpecifications;
        private DrasaRia.TControl.TButton tButton3;
        private DrasaRia.TControl.UCButton ucButton4;
        private System.Windows.Forms.Panel panel13;
        private DrasaRia.TControl.TButton btnClosed;
        private DrasaRia.TControl.UCImgButton ucImgBtnJian;
        private DrasaRia.TControl.UCImgButton ucImgBtnJia;
        #endregion

        #region 变量
        /// <summary>
        /// 当前规格SPU
        /// </summary>
        public UCSpecificationsRowList ucSpecificationsRowList
        {
            // Reads and writes the designer field directly. Assigning a new control only swaps the
            // reference; it does not add that control to any container on the form.
            get { return ucSpecificationsRowList1; }
            set { ucSpecificationsRowList1 = value; }
        }
        /// <summary>
        /// 选中的规格行控件
        /// </summary>
        public UCSpecificationsRow CurrentUCSpecificationsRow
        {
            // Not set by either constructor, so it stays null until other code assigns a row.
            get;
            set;
        }

        

        /// <summary>
        /// Selects the keypad target: 0 sends digits to txtQty and 1 to txtXianjia. With any other
        /// value ClickDigit_Click appends nothing.
        /// </summary>
        private int textFocu;
        /// <summary>
        /// Set from Params.SinglePrice, which is also what lblCostPrice shows.
        /// </summary>
        private decimal price;
        /// <summary>
        /// Set from Params.SalesPrice, the value first shown in txtXianjia.
        /// </summary>
        private decimal newprice;
        /// <summary>
        /// Absolute value of Params.SalesQty, so a negative incoming quantity is held and shown as
        /// positive.
        /// </summary>
        private decimal qty;
        /// <summary>
        /// Cached permission flags. They start from the first DicAuthority entry's StaffMaster, or
        /// false if there is none. The checks set them true once granted, so later calls return
        /// without querying again.
        /// </summary>
        private bool qtyJurisdiction;
        private bool priceJurisdiction;

        /// <summary>
        /// Price at construction, taken from Params.SalesPrice before any edit.
        /// </summary>
        private decimal oldSalesPrice;
        private decimal newSalesPrice;

        /// <summary>
        /// Set to 1 whenever GetXianjiaJurisdiction grants price permission, including for staff
        /// code "1001".
        /// </summary>
        private int acType;

        /// <summary>
        /// Set true only by the two-argument constructor; the one-argument constructor leaves both
        /// false.
        /// </summary>
        private bool isFirstSpecification;
        private bool isFirstAddition;
        private int nTTLPage;
        private bool handSyncFlag;
        /// <summary>
        /// Paging state: 12 items per page, with the page index starting at 1.
        /// </summary>
        private int nPageSize = 12;
        private int nPageIndex = 1;


        /// <summary>
        /// Copied from Params.UpdateType. True gives txtQty the first focus; false gives it to
        /// txtXianjia.
        /// </summary>
        Boolean updateType = true;
        /// <summary>
        /// 导购提成折扣率（百分比）保存值类型：decimal?(10,2)
        /// </summary>
        private decimal SaffSalesDeductRate { get; set; }
        /// <summary>
        /// 营业员编码
        /// </summary>
        private string SalesmanCode = "";
        /// <summary>
        /// 权限缓存
        /// </summary>
        public List<DictionaryEntry> DicAuthority { get; set; }

        /// <summary>
        /// 传参类
        /// </summary>
        public TransferParam Params { get; set; }

        /// <summary>
        /// Item and addition-group lists exchanged with the caller; the constructors shown leave
        /// them unset.
        /// </summary>
        public List<ItemMaster> LstItem { get; set; }
        public List<ItemAdditionGroupMaster> LstAdditionGroup { get; set; }

        /// <summary>
        /// 加料数据
        /// </summary>
        public List<ItemAdditionMaster> LstAddition { get; set; }
        /// <summary>
        /// Addition groups for the caller to read after the dialog closes.
        /// </summary>
        public List<ItemAdditionGroupMaster> ReturnLstAdditionGroup { get; set; }

        /// <summary>
        /// 加料数据
        /// </summary>
        public List<ItemAdditionMaster> ReturnLstAddition { get; set; }
        /// <summary>
        /// Filled from param.LstAddition only by the two-argument constructor.
        /// </summary>
        public List<ItemAdditionMaster> TransLstAddition { get; set; }

        /// <summary>
        /// Sales detail record exposed for the caller; no constructor fills it.
        /// </summary>
        public SalesDetailMaster SalesItem { get; set; }

        /// <summary>
        /// Exposed for the caller to set; no constructor fills it.
        /// </summary>
        public decimal LowestPrice { get; set; }


        #region 商品规格
        //商品规格属性关系
        private List<ItemDynamicAttrHMaster> itemDynamicAttrList { get; set; }
        /// <summary>
        /// 是否存在所选商品
        /// </summary>
        private bool IsUpdate { get; set; }
        /// <summary>
        /// 已经修改过的商品
        /// </summary>
        public List<ItemDynamicAttrHMaster> strDynamicAttrEdit { get; set; }
        /// <summary>
        /// 当前选中的商品
        /// </summary>
        public ItemMaster CurItem { get; set; }
        /// <summary>
        /// 是否有风味
        /// </summary>
        public bool FlavourAddtionFlag { get; set; }

        /// <summary>
        /// spuID
        /// </summary>
        private string spuId = "";

        /// <summary>
        /// Control arrays built at run time for attribute groups in add mode. ClearControl disposes
        /// each non-null one when the dialog is closed.
        /// </summary>
        private Label[] attrGroupNameAdd { get; set; }
        private TableLayoutPanel[] tlpAdd { get; set; }
        private Button[] attrGroupValueAdd { get; set; }


        /// <summary>
        /// Edit-mode counterparts of the add-mode arrays, disposed the same way by ClearControl.
        /// </summary>
        private Label[] attrGroupNameEdit { get; set; }
        private TableLayoutPanel[] tlpEdit { get; set; }
        private Button[] attrGroupValueEdit { get; set; }

        /// <summary>
        /// Style, item code and item id for the current item, all starting as empty strings.
        /// </summary>
        private string styleId = "";
        private string curItemCode = "";
        private string curItemId = "";

        /// <summary>
        /// Group labels and layout panels for the additions section, disposed by ClearControl.
        /// </summary>
        private Label[] attrGroupNameJL { get; set; }
        private TableLayoutPanel[] tlpJL { get; set; }

        /// <summary>
        /// Single layout panel held outside the arrays, so ClearControl does not dispose it.
        /// </summary>
        private TableLayoutPanel tlpGG { get; set; }

        /// <summary>
        /// 当前加料行
        /// </summary>
        private UCAdditionItem[] ucAdditionItemJL { get; set; }

        string strDynamicAttr = "";
        /// <summary>
        /// Defaults of 1 and 0.00 are overwritten by both constructors with the incoming quantity
        /// and sales price.
        /// </summary>
        decimal tmpQty = 1;
        decimal tmpXianjia = 0.00M;
        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// Builds the dialog for a sales line from the transfer parameters alone. IsUpdate stays
        /// false, so both permission checks take their new-line branches.
        /// </summary>
        public FrmAutoDiscountDetailMore(TransferParam param)
        {
            InitializeComponent();


            Params = param;
            // The line total comes from the caller and is shown rounded in lblXiaoji; it is not
            // recalculated here.
            TTLAmount = Params.TTLAmount;

            label12.Visible = false;

            updateType = Params.UpdateType;
            spuId = param.SpuId;

            // For a MeasureFlag of "Z" the quantity box is disabled, so the quantity can only be
            // read.
            if (Params.MeasureFlag.Equals("Z"))
            {
                txtQty.Enabled = false;
            }

            // Any IsEnjoyVIPPrice value other than "1", including null, disables the price box and
            // shows the not-discountable message in label2.
            if (Params.IsEnjoyVIPPrice != "1")
            {
                this.label2.Visible = true;
                this.label2.Text = "商品不可打折";
                this.txtXianjia.Enabled = false;
            }
            else
            {
                this.label2.Visible = false;
            }
            // SalesMode false shows a dash in label11; true hides label11 altogether.
            if (!SalesMode)
            {
                this.label11.Text = "—";
            }
            else
            {
                this.label11.Visible = false;
            }
            // Decimal.Round uses banker's rounding: 12.345 becomes 12.34, while 12.355 becomes
            // 12.36.
            lblXiaoji.Text = Decimal.Round(TTLAmount, 2).ToString();
            lblTitle.Text = Params.Title;
            lblGuiGeName.Text = Params.Title;
            TTLAmount = TTLAmount;
            lblCostPrice.Text = Params.SinglePrice.ToString();
            lblVipPrice.Text = param.VipPrice.ToString();



            // The TextChanged handlers are detached while the starting values are written, so
            // filling the boxes does not run them. They are reattached before the user can type.
            this.txtQty.TextChanged -= new System.EventHandler(this.txtQty_TextChanged);
            this.txtXianjia.TextChanged -= new System.EventHandler(this.txtXianjia_TextChanged);
            txtQty.Text = Math.Abs(Params.SalesQty).ToString();
            txtXianjia.Text = Params.SalesPrice.ToString();
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtXianjia.TextChanged += new System.EventHandler(this.txtXianjia_TextChanged);
            // The same values also go into the fields. tmpQty and tmpXianjia keep copies of the
            // starting quantity and price.
            this.price = Params.SinglePrice;
            this.newprice = Params.SalesPrice;
            this.qty = Math.Abs(Params.SalesQty);
            tmpQty = qty;
            tmpXianjia = newprice;


            panel1.BackColor = Color.White;

            // The watermark prompts the user to click to pick a sales guide. A salesperson name,
            // when one is passed, replaces the empty box below.
            TextBoxTool.SetWatermark(txtStaffName, "点击选中导购员");


            if (!string.IsNullOrEmpty((Params.SalespersonName)))
            {
                this.txtStaffName.Text = Params.SalespersonName;
            }

            if (!string.IsNullOrEmpty((Params.Define3)))
            {
                txtRemark.Text = Params.Define3;
            }

            // The first DictionaryEntry's Value must be a StaffMaster. Its AbridgedQuantity and
            // SingleChangePrice seed the quantity and price permission flags.
            DicAuthority = param.DicAuthority;
            if (DicAuthority != null && DicAuthority.Count > 0)
            {
                StaffMaster result = DicAuthority.First().Value as StaffMaster;
                qtyJurisdiction = result.AbridgedQuantity;
                priceJurisdiction = result.SingleChangePrice;
                
            }
            else
            {
                // With no authority passed in, an empty list replaces null, so the checks fall
                // into their query-on-demand branch.
                DicAuthority = new List<DictionaryEntry>();
            }



            // The Enter handlers are detached while the first focus is set, so the starting focus
            // does not fire them. They are reattached afterwards for user-driven focus changes.
            this.txtQty.Enter -= new System.EventHandler(this.txtQty_Enter);
            this.txtXianjia.Enter -= new System.EventHandler(this.txtXianjia_Enter);
            //数量输入时，判断权限
            if (updateType == true)
            {
                this.ActiveControl = txtQty;
            }
            else
            {
                this.ActiveControl = txtXianjia;
            }
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtXianjia.Enter += new System.EventHandler(this.txtXianjia_Enter);

            // Kept as the price before editing, separate from newprice.
            oldSalesPrice = Params.SalesPrice;
        }

        /// <summary>
        /// Builds the dialog with an edit flag. It differs from the other constructor in five ways.
        /// MeasureFlag "J" also locks the quantity box. IsUpdate takes isEdit, which sends both
        /// permission checks down their edit branches. SalesmanCode is filled along with the name.
        /// The first-load flags start true. The incoming addition list is kept in TransLstAddition.
        /// </summary>
        public FrmAutoDiscountDetailMore(TransferParam param, bool isEdit)
        {
            InitializeComponent();

            label12.Visible = false;


            updateType = param.UpdateType;


            Params = param;
            TTLAmount = param.TTLAmount;
            spuId = param.SpuId;
            // When true, the permission checks require the cached authority to belong to the
            // current StaffCode, and then query again.
            IsUpdate = isEdit;

            isFirstSpecification = true;
            isFirstAddition = true;


            // "Z" and "J" both disable txtQty; any other flag leaves it editable.
            if (param.MeasureFlag.Equals("Z") || param.MeasureFlag.Equals("J"))
            {
                txtQty.Enabled = false;
            }

            if (param.IsEnjoyVIPPrice != "1")
            {
                this.label2.Visible = true;
                this.label2.Text = "商品不可打折";
                this.txtXianjia.Enabled = false;
            }
            else
            {
                this.label2.Visible = false;
            }
            if (!SalesMode)
            {
                this.label11.Text = "—";
            }
            else
            {
                this.label11.Visible = false;
            }
            lblXiaoji.Text = Decimal.Round(TTLAmount, 2).ToString();
            lblTitle.Text = param.Title;
            lblGuiGeName.Text = param.Title;
            // lblGuiGeName gets the same title text as lblTitle.
            lblGuiGeName.Text = param.Title;
            TTLAmount = TTLAmount;
            lblCostPrice.Text = param.SinglePrice.ToString();
            lblVipPrice.Text = param.VipPrice.ToString();



            this.txtQty.TextChanged -= new System.EventHandler(this.txtQty_TextChanged);
            this.txtXianjia.TextChanged -= new System.EventHandler(this.txtXianjia_TextChanged);
            txtQty.Text = Math.Abs(param.SalesQty).ToString();
            txtXianjia.Text = param.SalesPrice.ToString();
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtXianjia.TextChanged += new System.EventHandler(this.txtXianjia_TextChanged);
            this.price = param.SinglePrice;
            this.newprice = param.SalesPrice;
            this.qty = Math.Abs(param.SalesQty);
            tmpQty = qty;
            tmpXianjia = newprice;


            panel1.BackColor = Color.White;

            TextBoxTool.SetWatermark(txtStaffName, "点击选中导购员");


            if (!string.IsNullOrEmpty((param.SalespersonName)))
            {
                this.txtStaffName.Text = param.SalespersonName;
                // The code is copied only when a salesperson name is present; otherwise
                // SalesmanCode keeps its empty default.
                SalesmanCode = param.SalespersonCode; ;
            }

            if (!string.IsNullOrEmpty(param.Define3))
            {
                txtRemark.Text = param.Define3;
            }

            // Unlike the first constructor, DicAuthority is left null when the parameter is null.
            // The permission checks test for null before counting.
            DicAuthority = param.DicAuthority;
            if (DicAuthority != null && DicAuthority.Count > 0)
            {
                StaffMaster result = DicAuthority.First().Value as StaffMaster;
                qtyJurisdiction = result.AbridgedQuantity;
                priceJurisdiction = result.SingleChangePrice;
            }

            //数量输入时，判断权限
            this.txtQty.Enter -= new System.EventHandler(this.txtQty_Enter);
            this.txtXianjia.Enter -= new System.EventHandler(this.txtXianjia_Enter);
            // True focuses the quantity box first, false the price box. The Enter handlers are
            // detached while this happens.
            if (updateType == true)
            {
                this.ActiveControl = txtQty;
            }
            else
            {
                this.ActiveControl = txtXianjia;
            }
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtXianjia.Enter += new System.EventHandler(this.txtXianjia_Enter);

            oldSalesPrice = param.SalesPrice;


            // The caller's addition list is kept here for the addition panel built during Load.
            TransLstAddition = param.LstAddition;
        }
        #endregion

        #region 换色值
        /// <summary>
        /// 换色值
        /// </summary>
        private void ChangeThemeByMs()
        {
            // Reads the configured color string through CommonSales and applies the resulting
            // color only to btnClose.
            Color color = CommonSales.GetCurrentColor(SysConfig.GetInstance().ColorStr);
            btnClose.BackColor = color;
        }

       
        #endregion

        #region 权限判断
        /// <summary>
        /// 数量权限判断
        /// </summary>
        /// <returns>false-没有权限；true-有权限</returns>
        private bool GetQtyJurisdiction()
        {
            // Staff code "1001" is granted quantity changes at once, with no authority lookup and
            // no flag change.
            if (StaffCode == "1001")
            {
                return true;
            }

            // Once qtyJurisdiction is true, every later call skips to the final return true.
            if (!qtyJurisdiction)
            {

                // New-line path. It uses the cached authority when there is one, and otherwise
                // asks CommonSales.GetAuthority for a "Qty" grant for the current StaffCode.
                if (!IsUpdate)
                {
                    if (DicAuthority == null || DicAuthority.Count <= 0)
                    {
                        // A non-empty result is cached into DicAuthority and the flag. The price
                        // check then finds this cache and reads SingleChangePrice from it instead
                        // of querying.
                        List<DictionaryEntry> auth = CommonSales.GetAuthority(StaffCode, "Qty", false, "");
                        if (auth == null || auth.Count == 0)
                        {
                            // On denial, focus moves to the price box when price edits are
                            // allowed, and otherwise to txtStaffName. label12 shows the
                            // no-quantity-permission message either way.
                            if (priceJurisdiction == true)
                            {
                                this.txtXianjia.Focus();

                                this.label12.Visible = true;
                                this.label12.Text = "没有修改数量权限";
                            }
                            else
                            {
                                this.ActiveControl = txtStaffName;
                                this.txtStaffName.Focus();

                                this.label12.Visible = true;
                                this.label12.Text = "没有修改数量权限";
                            }
                            return false;
                        }
                        else
                        {
                            // Caching the grant makes the next call return true at the top,
                            // without another lookup.
                            DicAuthority = auth;
                            qtyJurisdiction = true;
                            this.label12.Visible = false;
                            return true;
                        }
                    }
                    else
                    {
                        // The cached authority decides by the first entry's AbridgedQuantity;
                        // false denies, true grants and sets the flag.
                        StaffMaster authorizedStaff = DicAuthority.First().Value as StaffMaster;
                        if (authorizedStaff.AbridgedQuantity == false)
                        {
                            if (priceJurisdiction == true)
                            {
                                this.txtXianjia.Focus();

                                this.label12.Visible = true;
                                this.label12.Text = "没有修改数量权限";
                            }
                            else
                            {
                                this.ActiveControl = txtStaffName;
                                this.txtStaffName.Focus();

                                this.label12.Visible = true;
                                this.label12.Text = "没有修改数量权限";
                            }
                            return false;
                        }
                        else
                        {
                            qtyJurisdiction = true;
                            this.label12.Visible = false;
                            return true;
                        }
                    }
                }
                else
                {

                    //需要判断是否是原来折扣单引导购
                    StaffMaster authorizedStaff = (DicAuthority != null && DicAuthority.Count > 0) ? DicAuthority.First().Value as StaffMaster : null;
                    // Edit path. A missing cache, or a cached staff whose StaffCode differs from
                    // the current StaffCode, denies at once, before any lookup.
                    if (authorizedStaff == null || StaffCode != authorizedStaff.StaffCode)
                    {
                        if (priceJurisdiction == true)
                        {
                            this.txtXianjia.Focus();

                            this.label12.Visible = true;
                            this.label12.Text = "没有修改数量权限";
                        }
                        else
                        {
                            this.ActiveControl = txtStaffName;
                            this.txtStaffName.Focus();

                            this.label12.Visible = true;
                            this.label12.Text = "没有修改数量权限";
                        }
                        return false;
                    }

                    // The lookup result replaces DicAuthority even when it is null or empty, so a
                    // failed query clears the earlier cache.
                    DicAuthority = CommonSales.GetAuthority(StaffCode, "Qty", false, "");
                    if (DicAuthority == null || DicAuthority.Count <= 0)
                    {
                        if (priceJurisdiction == true)
                        {
                            this.txtXianjia.Focus();

                            this.label12.Visible = true;
                            this.label12.Text = "没有修改数量权限";
                        }
                        else
                        {
                            this.ActiveControl = txtStaffName;
                            this.txtStaffName.Focus();

                            this.label12.Visible = true;
                            this.label12.Text = "没有修改数量权限";
                        }
                        return false;
                    }
                    else
                    {
                        qtyJurisdiction = true;
                        this.label12.Visible = false;
                        return true;
                    }
                }
            }

            // Reached only when qtyJurisdiction was already true on entry.
            return true;
        }

        /// <summary>
        /// 现价权限判断
        /// </summary>
        private void GetXianjiaJurisdiction()
        {
            // Staff code "1001" gets price permission directly: the flag is set, acType becomes 1
            // and label2 is hidden.
            if (StaffCode == "1001")
            {
                priceJurisdiction = true;
                acType = 1;
                this.label2.Visible = false;
                return;
            }


            // Runs only for a discountable item (IsEnjoyVIPPrice "1") without price permission
            // yet; otherwise the method changes nothing. It reports through priceJurisdiction,
            // acType and label2 rather than a return value.
            if (Params.IsEnjoyVIPPrice == "1" && !priceJurisdiction)
            {
                // New-line path, the same shape as the quantity check but asking GetAuthority for
                // "Price" and reading SingleChangePrice.
                if (!IsUpdate)
                {
                    if (DicAuthority == null || DicAuthority.Count <= 0)
                    {
                        List<DictionaryEntry> auth = CommonSales.GetAuthority(StaffCode, "Price", false, "");
                        if (auth == null || auth.Count <= 0)
                        {
                            // On denial, focus goes to txtQty when quantity edits are allowed, and
                            // otherwise to txtStaffName. label2 then shows the
                            // no-unit-price-permission message.
                            if (qtyJurisdiction)
                            {
                                this.ActiveControl = txtQty;
                                this.txtQty.Focus();

                                this.label2.Visible = true;
                                this.label2.Text = "没有修改单价权限";
                            }
                            else
                            {
                                if (priceJurisdiction == true)
                                {
                                    this.txtXianjia.Focus();
                                    this.label2.Visible = false;
                                }
                                else
                                {
                                    this.ActiveControl = txtStaffName;
                                    this.txtStaffName.Focus();

                                    this.label2.Visible = true;
                                    this.label2.Text = "没有修改单价权限";
                                }
                            }
                        }
                        else
                        {
                            // A successful lookup replaces DicAuthority, so both checks read this
                            // grant from then on.
                            DicAuthority = auth;
                            priceJurisdiction = true;
                            acType = 1;
                            this.label2.Visible = false;
                        }
                    }
                    else
                    {
                        // The first cached StaffMaster decides by SingleChangePrice; true sets the
                        // flag and acType without a new query.
                        StaffMaster result = DicAuthority.First().Value as StaffMaster;
                        if (result.SingleChangePrice == false)
                        {
                            if (qtyJurisdiction)
                            {
                                this.ActiveControl = txtQty;
                                this.txtQty.Focus();

                                this.label2.Visible = true;
                                this.label2.Text = "没有修改单价权限";
                            }
                            else
                            {
                                if (priceJurisdiction == true)
                                {
                                    this.txtXianjia.Focus();
                                    this.label2.Visible = false;
                                }
                                else
                                {
                                    this.ActiveControl = txtStaffName;
                                    this.txtStaffName.Focus();

                                    this.label2.Visible = true;
                                    this.label2.Text = "没有修改单价权限";
                                }
                            }
                        }
                        else
                        {
                            priceJurisdiction = true;
                            acType = 1;
                            this.label2.Visible = false;
                        }
                    }
                }
                else
                {
                    //需要判断是否是原来折扣单引导购
                    StaffMaster result = (DicAuthority != null && DicAuthority.Count > 0) ? DicAuthority.First().Value as StaffMaster : null;
                    // Edit path: the cached staff must match the current StaffCode before a
                    // "Price" lookup is made.
                    if (result == null || StaffCode != result.StaffCode)
                    {
                        if (qtyJurisdiction)
                        {
                            this.ActiveControl = txtQty;
                            this.txtQty.Focus();

                            this.label2.Visible = true;
                            this.label2.Text = "没有修改单价权限";
                        }
                        else
                        {
                            if (priceJurisdiction == true)
                            {
                                this.txtXianjia.Focus();
                                this.label2.Visible = false;
                            }
                            else
                            {
                                this.ActiveControl = txtStaffName;
                                this.txtStaffName.Focus();

                                this.label2.Visible = true;
                                this.label2.Text = "没有修改单价权限";
                            }
                        }
                    }
                    else
                    {
                        // Unlike the quantity check, a failed lookup here leaves DicAuthority
                        // unchanged; only a non-empty result replaces it.
                        List<DictionaryEntry> auth = CommonSales.GetAuthority(StaffCode, "Price", false, "");
                        if (auth == null || auth.Count <= 0)
                        {
                            if (qtyJurisdiction)
                            {
                                this.ActiveControl = txtQty;
                                this.txtQty.Focus();

                                this.label2.Visible = true;
                                this.label2.Text = "没有修改单价权限";
                            }
                            else
                            {
                                if (priceJurisdiction == true)
                                {
                                    this.txtXianjia.Focus();
                                    this.label2.Visible = false;
                                }
                                else
                                {
                                    this.ActiveControl = txtStaffName;
                                    this.txtStaffName.Focus();

                                    this.label2.Visible = true;
                                    this.label2.Text = "没有修改单价权限";
                                }
                            }
                        }
                        else
                        {
                            DicAuthority = auth;
                            priceJurisdiction = true;
                            acType = 1;
                            this.label2.Visible = false;
                        }
                    }
                }

            }
        }
        #endregion



        #region 属性
        /// <summary>
        /// 总消费金额
        /// </summary>
        public decimal TTLAmount { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        public decimal ReturnQty { get; set; }

        /// <summary>
        /// 商品现价
        /// </summary>
        public decimal ReturnPrice { get; set; }

        /// <summary>
        /// 是否修改价格
        /// </summary>
        public bool ReturnUpdatePrice { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string ReturnReMark { get; set; }

        /// <summary>
        /// 选中的商品
        /// </summary>
        public ItemMaster ReturnItemSelect { get; set; }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 0-9及小数点
        /// </summary>
        private void ClickDigit_Click(object sender, EventArgs e)
        {

            // Each keypad button's Click handler lands here. The button's Tag supplies the
            // character to append.
            Button digit = (Button)sender;

            if (digit != null)
            {
                string DataText = "";
                // DataText starts as the text of the box chosen by textFocu. It stays empty when
                // textFocu is neither 0 nor 1.
                if (textFocu == 0)
                {
                    DataText = txtQty.Text;
                }
                else if (textFocu == 1)
                {
                    DataText = txtXianjia.Text;
                }

                // A selection in either box is cut out before the key is added. TextChanged is
                // detached meanwhile, so the removal alone does not fire it.
                if (!string.IsNullOrEmpty(txtQty.SelectedText.Trim()) || !(string.IsNullOrEmpty(txtXianjia.SelectedText.Trim())))
                {
                    this.txtQty.TextChanged -= new System.EventHandler(this.txtQty_TextChanged);
                    this.txtXianjia.TextChanged -= new System.EventHandler(this.txtXianjia_TextChanged);

                    if (textFocu == 0)
                    {
                        if (!string.IsNullOrEmpty(txtQty.SelectedText.Trim()))
                        {
                            // Replace removes every occurrence of the trimmed selected string from
                            // the text. With "11" and "1" selected, the box becomes empty.
                            txtQty.Text = DataText.Replace(txtQty.SelectedText.Trim(), "");
                        }
                        DataText = txtQty.Text;
                    }
                    else if (textFocu == 1)
                    {
                        if (!string.IsNullOrEmpty(txtXianjia.SelectedText.Trim()))
                        {
                            txtXianjia.Text = DataText.Replace(txtXianjia.SelectedText.Trim(), "");
                        }
                        DataText = txtXianjia.Text;
                    }

                    this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
                    this.txtXianjia.TextChanged += new System.EventHandler(this.txtXianjia_TextChanged);
                }

                // Text of 8 characters still accepts one more key, so input stops at 9 characters.
                if (DataText.Length > 8)
                {
                    return;
                }

                // A button without a Tag is ignored.
                if (digit.Tag == null)
                {
                    return;
                }


                string keyValue = digit.Tag.ToString();


                // A second decimal point is refused.
                if (DataText.Contains(".") && keyValue == ".")
                {
                    return;
                }
                // At most three digits may follow the point. "1.23" accepts a fourth key and
                // becomes "1.234"; after that, with three decimals, further keys are ignored.
                if (DataText.Contains("."))
                {
                    string decimalPart = DataText.Substring(DataText.LastIndexOf('.') + 1);
                    if (decimalPart != null && decimalPart.Length >= 3)
                    {
                        return;
                    }
                }

                // Appending fires the reattached TextChanged handler. The Enter handler is
                // detached around Focus so that moving focus from the keypad does not run it.
                if (textFocu == 0)
                {
                    txtQty.Text = DataText + keyValue;
                    this.txtQty.Enter -= new System.EventHandler(this.txtQty_Enter);
                    txtQty.Focus();
                    this.txtQty.SelectAll();
                    this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
                }
                else if (textFocu == 1)
                {
                    txtXianjia.Text = DataText + keyValue;

                    this.txtXianjia.Enter -= new System.EventHandler(this.txtXianjia_Enter);
                    txtXianjia.Focus();
                    this.txtXianjia.SelectAll();
                    this.txtXianjia.Enter += new System.EventHandler(this.txtXianjia_Enter);
                }

                // SelectAll followed by Select(length, 0) leaves the caret at the end with nothing
                // selected, so the next key appends instead of cutting the text.
                if (!string.IsNullOrEmpty(txtQty.SelectedText) || !(string.IsNullOrEmpty(txtXianjia.SelectedText)))
                {
                    if (textFocu == 0)
                    {
                        this.txtQty.Select(this.txtQty.SelectedText.Length, 0);

                        return;
                    }
                    else if (textFocu == 1)
                    {
                        this.txtXianjia.Select(this.txtXianjia.SelectedText.Length, 0);

                        return;
                    }
                }

            }
        }

        /// <summary>
        /// ReleaseCapture, then WM_NCLBUTTONDOWN with HTCAPTION, makes Windows treat the press as a
        /// title-bar press, so dragging the panel moves the window.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            //当用户左键按下时则产生拖动行为
            this.Cursor = Cursors.Hand;
            //重新捕获鼠标的行为移动窗口
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);


        }

        private void FrmDiscount_Paint(object sender, PaintEventArgs e)
        {

            try
            {



                // Draws a one-pixel solid border in #bbbbbb on all four sides of the client area.
                // Any exception during painting is caught and ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception we)
            {

            }



        }

        private void FrmDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form directly. Enter runs btnOK's click, so keyboard confirmation
            // takes the same path as clicking OK.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                btnOK.PerformClick();
                return;
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The dynamic control arrays are disposed before the form closes. The dialog result is
            // then set to Cancel.
            ClearControl();

            DisposeMemory();
            this.Close();
            this.DialogResult = DialogResult.Cancel;              //返回值Cancel
        }


        /// <summary>
        /// 清除控件数组
        /// </summary>
        private void ClearControl()
        {
            // Each array is disposed only when it has been built; any array still null is skipped.
            if (attrGroupNameAdd != null)
            {
                DisposeControl(attrGroupNameAdd);
            }
            if (tlpAdd != null)
            {
                DisposeControl(tlpAdd);
            }
            if (attrGroupValueAdd != null)
            {
                DisposeControl(attrGroupValueAdd);
            }


            if (attrGroupNameEdit != null)
            {
                DisposeControl(attrGroupNameEdit);
            }
            if (tlpEdit != null)
            {
                DisposeControl(tlpEdit);
            }
            if (attrGroupValueEdit != null)
            {
                DisposeControl(attrGroupValueEdit);
            }


            if (attrGroupNameJL != null)
            {
                DisposeControl(attrGroupNameJL);
            }

            if (tlpJL != null)
            {
                DisposeControl(tlpJL);
            }

            if (ucAdditionItemJL != null)
            {
                DisposeControl(ucAdditionItemJL);
            }
        }

        /// <summary>
        /// 释放控件及内存
        /// </summary>
        /// <param name="lstCt"></param>
        private void DisposeControl(Control[] lstCt)
        {
            // Walks the array from last to first, disposing each control and clearing its slot.
            // Arrays are reference types, so the caller's array ends up holding nulls.
            if (lstCt != null && lstCt.Count() > 0)
            {
                for (int i = lstCt.Count() - 1; i >= 0; i--)
                {
                    lstCt[i].Dispose();
                    lstCt[i] = null;
                }
                lstCt = null;
            }
        }

        /// <summary>
        /// Same drag technique as the panel: a press on the title label moves the window.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            //重新捕鼠标更换位置
            ReleaseCapture();
            //移动操作表单的Caption位置
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }
        #endregion


        #region 按钮事件
        private void FrmDiscountDetail_Load(object sender, EventArgs e)
        {
            // The digit buttons are wired here, once per Load, so ClickDigit_Click runs once per
            // press.
            btnNum0.Click += new EventHandler(ClickDigit_Click);
            btnNum1.Click += new EventHandler(ClickDigit_Click);
            btnNum2.Click += new EventHandler(ClickDigit_Click);
            btnNum3.Click += new EventHandler(ClickDigit_Click);
            btnNum4.Click += new EventHandler(ClickDigit_Click);
            btnNum5.Click += new EventHandler(ClickDigit_Click);
            btnNum6.Click += new EventHandler(ClickDigit_Click);
            btnNum7.Click += new EventHandler(ClickDigit_Click);
            btnNum8.Click += new EventHandler(ClickDigit_Click);
            btnNum9.Click += new EventHandler(ClickDigit_Click);
            btnNumDot.Click += new EventHandler(ClickDigit_Click);

            //加载规格配置  属性
            GetSpecificationsDataNew();

            // The specification data loads first. In edit mode with strDynamicAttrEdit set, the
            // edit-mode flavor loader runs and FlavourAddtionFlag is set true; in every other case
            // LoadFlavor runs.
            if (IsUpdate)
            {
                if (strDynamicAttrEdit != null)
                {
                    FlavourAddtionFlag = true;
                    LoadFlavorEdit();
                }
                else
                {
                    LoadFlavor();
                }
            }
            else
            {
                LoadFlavor();
            }

            // A non-empty strDynamicAttr at this point also sets FlavourAddtionFlag. The addition
            // data loads last, after the specification and flavor panels.
            if (!string.IsNullOrEmpty(strDynamicAttr))
            {
                FlavourAddtionFlag = true;
            }

            //加载加料属性  
            GetAdditionData();
        }
        #endregion
    }
}
