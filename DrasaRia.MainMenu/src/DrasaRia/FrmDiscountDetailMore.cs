/*
 * A borderless WinForms dialog edits one sale line and hands the results back through the Return
 * properties with DialogResult OK. A line here means its quantity, unit price, variant, flavour
 * attributes, add-ons, salesperson and remark. The constructor copies a TransferParam into fields
 * through AddItem or EditItem. Load then builds the paged variant list, the flavour buttons and
 * the add-on panel, and computes the first subtotal. Text-box handlers run the quantity and price
 * permission checks, which share DicAuthority and two permission flags, and recompute the subtotal
 * through CalcAdditionData. The OK handler validates everything, may push a new catalogue price,
 * and then fills the return values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;

using FrmHelper;
using DrasaRia.MainMenu;
using DrasaRia.MainMenu.Properties;
using TextBoxWatermark;
using DrasaRia.Common;

namespace DrasaRia
{
    /// <summary>
    /// 销售改数量/改价
    /// </summary>
    public class FrmDiscountDetailMore : BaseForm
    {
        #region ===全局变量===

        /// <summary>
        /// 当前输入框：0数量，1现价
        /// </summary>
        private int textFocu;

        /// <summary>
        /// 零售价
        /// </summary>
        private decimal price;

        /// <summary>
        /// 现价
        /// </summary>
        private decimal newprice;

        /// <summary>
        /// 数量
        /// </summary>
        private decimal qty;

        /// <summary>
        /// 修改数量权限
        /// </summary>
        private bool qtyJurisdiction;

        /// <summary>
        /// 修改价格权限
        /// </summary>
        private bool priceJurisdiction;

        /// <summary>
        /// 原销售价
        /// </summary>
        private decimal oldSalesPrice;

        /// <summary>
        /// 新销售价
        /// </summary>
        private decimal newSalesPrice;

        /// <summary>
        /// 授权类型
        /// </summary>
        private int acType;

        /// <summary>
        /// 是否首次加载规格
        /// </summary>
        private bool isFirstSpecification;

        /// <summary>
        /// 是否首次加载加料
        /// </summary>
        private bool isFirstAddition;

        /// <summary>
        /// 销售规格明细
        /// </summary>
        public UCSpecificationsRowList ucSpecificationsRowList
        {
            // Both accessors go straight to the designer field. btnOK_Click reads CurrentSalesItem
            // through this property, so it sees the same list that the selection handler
            // highlights.
            get { return this.ucSpecificationsRowList1; }
            set { this.ucSpecificationsRowList1 = value; }
        }

        /// <summary>
        /// 销售规格明细
        /// </summary>
        public UCSpecificationsRow CurrentUCSpecificationsRow { get; set; }

        /// <summary>
        /// 员工提成扣点
        /// </summary>
        private Decimal SaffSalesDeductRate { get; set; }

        /// <summary>
        /// 获取获取权限
        /// </summary>
        public List<DictionaryEntry> DicAuthority { get; set; }

        /// <summary>
        /// 参数对封装类
        /// </summary>
        public TransferParam Params { get; set; }

        /// <summary>
        /// 当前商品规格
        /// </summary>
        public List<ItemMaster> LstItem { get; set; }

        /// <summary>
        /// 加料组
        /// </summary>
        public List<ItemAdditionGroupMaster> LstAdditionGroup { get; set; }

        /// <summary>
        /// 加料
        /// </summary>
        public List<ItemAdditionMaster> LstAddition { get; set; }

        /// <summary>
        /// 选择的加料商品
        /// </summary>
        public List<ItemAdditionGroupMaster> ReturnLstAdditionGroup { get; set; }

        /// <summary>
        /// 选择的加料商品
        /// </summary>
        public List<ItemAdditionMaster> ReturnLstAddition { get; set; }

        /// <summary>
        /// 选择的加料商品
        /// </summary>
        public List<ItemAdditionMaster> TransLstAddition { get; set; }

        #region 动态属性

        /// <summary>
        /// ItemDynamicAttrList
        /// </summary>
        private List<ItemDynamicAttrHMaster> itemDynamicAttrList { get; set; }

        /// <summary>
        /// 是否是修改
        /// </summary>
        private bool IsUpdate { get; set; }

        /// <summary>
        /// 编辑状态下的动态附加选项值
        /// </summary>
        public List<ItemDynamicAttrHMaster> strDynamicAttrEdit { get; set; }

        /// <summary>
        /// 口味加料选择标准
        /// </summary>
        public bool FlavourAddtionFlag { get; set; }

        /// <summary>
        /// attrGroupNameAdd
        /// </summary>
        Label[] attrGroupNameAdd { get; set; }

        /// <summary>
        /// tlpAdd
        /// </summary>
        TableLayoutPanel[] tlpAdd { get; set; }

        /// <summary>
        /// attrGroupValueAdd
        /// </summary>
        Button[] attrGroupValueAdd { get; set; }

        /// <summary>
        /// attrGroupNameAdd
        /// </summary>
        Label[] attrGroupNameEdit { get; set; }

        /// <summary>
        /// tlpAdd
        /// </summary>
        TableLayoutPanel[] tlpEdit { get; set; }

        /// <summary>
        /// attrGroupValueAdd
        /// </summary>
        Button[] attrGroupValueEdit { get; set; }

        /// <summary>
        /// attrGroupNameJL
        /// </summary>
        Label[] attrGroupNameJL { get; set; }

        /// <summary>
        /// tlpJL
        /// </summary>
        TableLayoutPanel[] tlpJL { get; set; }

        /// <summary>
        /// ucAdditionItemJL
        /// </summary>
        UCAdditionItem[] ucAdditionItemJL { get; set; }

        #endregion

        #region 是修改传递过来的值

        /// <summary>
        /// 改价传递的销售单明细
        /// </summary>
        public SalesDetailMaster SalesItem { get; set; }

        /// <summary>
        /// 最低限价
        /// </summary>
        public decimal LowestPrice { get; set; }

        #endregion

        /// <summary>
        /// 是否是数量
        /// </summary>
        private bool updateType = true;

        /// <summary>
        /// Set by the salesperson picker or, on edit, from the line. The OK check looks staff up by
        /// this code.
        /// </summary>
        private string SalesmanCode = "";       //导购员编码

        /// <summary>
        /// 商品Id
        /// </summary>
        private string spuId = "";

        /// <summary>
        /// 款式资料Id
        /// </summary>
        private string styleId = "";

        /// <summary>
        /// 当前规格商品编码
        /// </summary>
        private string curItemCode = "";
        /// <summary>
        /// 当前规格商品ID
        /// </summary>
        private string curItemId = "";

        /// <summary>
        /// 附加选项值
        /// </summary>
        private string strDynamicAttr = "";

        /// <summary>
        /// 数量、价格临时保存的变量
        /// </summary>
        private decimal tmpQty = 1, tmpXianjia = 0.00m;

        /// <summary>
        /// 返回数量
        /// </summary>
        public decimal ReturnQty { get; set; }
        /// <summary>
        /// Set only in btnOK_Click, to the parsed price text rounded to two places. The
        /// lowest-price check compares this rounded value, not the raw text.
        /// </summary>
        public decimal ReturnPrice { get; set; }
        /// <summary>
        /// True only when the catalogue price update reported success.
        /// </summary>
        public bool ReturnUpdatePrice { get; set; }
        /// <summary>
        /// Set in btnOK_Click from the trimmed remark box, which typing or the remark picker fills.
        /// </summary>
        public string ReturnReMark { get; set; }

        /// <summary>
        /// The variant row chosen in the list, returned with its SPU id and attributes.
        /// </summary>
        public ItemMaster ReturnItemSelect { get; set; }

        /// <summary>
        /// Copied from the parameters on open and shown, rounded, as the first subtotal. Once Load
        /// recomputes lblXiaoji from the boxes, this value is not read again.
        /// </summary>
        public decimal TTLAmount { get; set; }

        //商品规格列表展示分页
        private int nPageSize = 5; //每页显示个数
        /// <summary>
        /// Starts at 1 and only the page buttons change it. BindLeftMenu receives the page as a
        /// parameter of the same name, and Load always binds page 1.
        /// </summary>
        private int nPageIndex = 1; //当前页
        /// <summary>
        /// Computed in GetSpecificationsData from the variant count. It stays 0 when no variant
        /// list was built, so page down never moves.
        /// </summary>
        private int nTTLPage = 0;

        /// <summary>
        /// 同步手工改单价至商品信息的标识
        /// </summary>
        private bool handSyncFlag = false;

        #endregion 全局变量

        #region ===构造函数===

        /// <summary>
        /// 销售改数量/改价
        /// </summary>
        /// <param name="param">参数对封装类</param>
        /// <param name="isEdit">true表示编辑，false表示新增</param>
        public FrmDiscountDetailMore(TransferParam param, bool isEdit)
        {
            // The controls must exist before either initializer runs, because both write straight
            // into the text boxes and labels.
            InitializeComponent();
            // Edit differs from add in these ways: time items also lock quantity, the line's
            // salesperson code is kept, and the first variant selection keeps the line's price.
            // The cart's add-ons are also restored.
            if (isEdit)
            {
                EditItem(param);
            }
            else
            {
                AddItem(param);
            }
        }

        #endregion 构造函数

        #region ===事件============================================

        /// <summary>
        /// 新增时初始化
        /// </summary>
        private void AddItem(TransferParam param)
        {
            // An exception part-way through is caught and ignored, so the dialog still opens with
            // whichever fields were set before it.
            try
            {
                // Params stays referenced for the dialog's life. Load, the permission checks and
                // OK all read it, and OK writes the salesperson fields back into this same object.
                Params = param;
                TTLAmount = Params.TTLAmount;
                // label12 carries the quantity-permission refusal text. It starts hidden, and
                // GetQtyJurisdiction shows or hides it.
                label12.Visible = false;
                // True gives the quantity box the starting focus, and false gives it to the price
                // box.
                updateType = Params.UpdateType;
                // The SPU id filters the cached variants in GetSpecificationsData and is stamped
                // onto the returned variant in btnOK_Click.
                spuId = param.SpuId;
                //是称重商品
                if (Params.MeasureFlag.Equals("Z"))
                {
                    // On add, only the "Z" flag locks the quantity box. EditItem also locks it for
                    // "J".
                    txtQty.Enabled = false;
                }
                //不允许打折
                if (Params.IsEnjoyVIPPrice != "1")
                {
                    // label2 is the price-side message line. GetXianjiaJurisdiction later reuses
                    // it for the price-permission refusal text.
                    label2.Visible = true;
                    label2.Text = "商品不可打折";
                    txtXianjia.Enabled = false;
                }
                //这个优惠后金额等于零售价表示是真正的价格，使用其他非储值卡支付时不允许打折
                else if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.OtherNotDis)
                {
                    // Reached only for items whose IsEnjoyVIPPrice is "1", when the NoVNDisType
                    // setting is OtherNotDis. The price box is then locked as in the branch above.
                    label2.Visible = true;
                    label2.Text = "非储值卡支付不可打折";
                    txtXianjia.Enabled = false;
                }
                else
                {
                    // Both checks passed, so the price box stays enabled and no message shows.
                    label2.Visible = false;
                }
                //非门店版本，隐私保护中屏蔽金额
                if (!SalesMode)
                {
                    // label11 sits beside the subtotal. With SalesMode false it shows a dash,
                    // otherwise it is hidden.
                    label11.Text = "—";
                }
                else
                {
                    label11.Visible = false;
                }
                // Load overwrites this once a variant row is selected and CalcAdditionData runs,
                // so this figure shows only before binding.
                lblXiaoji.Text = Decimal.Round(TTLAmount, 2).ToString();

                // The selection handler later replaces the title with the selected variant's item
                // name.
                lblTitle.Text = Params.Title;   //商品规格
                TTLAmount = TTLAmount;    //小计
                // Replaced by the selected row's price label whenever a variant is highlighted.
                lblCostPrice.Text = Params.SinglePrice.ToString();
                // Handlers are detached while the initial values are written, so loading does not
                // run permission checks or recompute the subtotal.
                txtQty.TextChanged -= txtQty_TextChanged;
                txtXianjia.TextChanged -= txtXianjia_TextChanged;
                // The absolute value is shown, so a SalesQty of −3 opens as 3. btnOK_Click
                // compares the entered quantity with the same absolute value to decide whether
                // quantity permission is needed.
                txtQty.Text = Math.Abs(Params.SalesQty).ToString();    //数量
                txtXianjia.Text = Params.SalesPrice.ToString();     //现价
                // Reattached only after both boxes hold their starting text, so neither handler
                // sees a half-written state.
                txtQty.TextChanged += txtQty_TextChanged;
                txtXianjia.TextChanged += txtXianjia_TextChanged;

                // price is the retail base for the discount floor in btnOK_Click. Selecting
                // another variant changes the shown price but never this field.
                price = Params.SinglePrice;       //零售价（成本价）
                // newprice only seeds tmpXianjia, the fallback the price handler uses for text
                // that does not parse.
                newprice = Params.SalesPrice;     //现价
                // The price TextChanged handler multiplies by qty, and txtQty_TextChanged keeps it
                // in step with the quantity box.
                qty = Math.Abs(Params.SalesQty);//数量
                // Both temporary values start equal to the loaded values, so an unparsable first
                // edit falls back to the starting quantity and price.
                tmpQty = qty;
                tmpXianjia = newprice;

                panel1.BackColor = Color.White;
                // The watermark shows while the box is empty and invites a click, which opens the
                // salesperson picker.
                TextBoxTool.SetWatermark(txtStaffName, "点击选中导购员");
                // On add, only the name is shown and SalesmanCode stays empty. Unless the picker
                // is used, btnOK_Click therefore clears the salesperson fields in Params.
                if (!String.IsNullOrEmpty(Params.SalespersonName))
                {
                    txtStaffName.Text = Params.SalespersonName;
                }

                // Define3 carries the line's existing remark into the remark box.
                if (!String.IsNullOrEmpty(Params.Define3))
                {
                    txtRemark.Text = Params.Define3;
                }

                DicAuthority = param.DicAuthority;
                // Permissions come from the first authority entry. An empty or null list is
                // replaced with an empty one, so later code can add to it.
                if (DicAuthority != null && DicAuthority.Count > 0)
                {
                    // The first entry's AbridgedQuantity and SingleChangePrice flags seed the two
                    // permission flags. A staff already granted these passes both checks without a
                    // prompt.
                    StaffMaster model = DicAuthority.First().Value as StaffMaster;
                    qtyJurisdiction = model.AbridgedQuantity;
                    priceJurisdiction = model.SingleChangePrice;
                }
                else
                {
                    DicAuthority = new List<DictionaryEntry>();
                }

                //焦点获取
                txtQty.Enter -= txtQty_Enter;
                // Enter is detached while the start-up focus is set, so opening the dialog does
                // not trigger permission prompts.
                txtXianjia.Enter -= txtXianjia_Enter;
                if (updateType)
                {
                    ActiveControl = txtQty;
                }
                else
                {
                    ActiveControl = txtXianjia;
                }
                txtQty.Enter += txtQty_Enter;
                txtXianjia.Enter += txtXianjia_Enter;
                // oldSalesPrice is the baseline for OK's price checks. The variant selection
                // handler replaces it with the price it writes into the box.
                oldSalesPrice = Params.SalesPrice;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 编辑时初始化
        /// </summary>
        private void EditItem(TransferParam param)
        {
            // As in AddItem, a failure part-way is caught, and the dialog opens with whatever was
            // set.
            try
            {
                label12.Visible = false;
                updateType = param.UpdateType;
                Params = param;
                TTLAmount = param.TTLAmount;

                spuId = param.SpuId;
                // IsUpdate switches the permission checks to require the same staff as the first
                // authority entry.
                IsUpdate = true;
                // These two flags are set only on edit. A new line therefore takes the variant's
                // retail price at the first selection and scales required add-ons at once.
                isFirstSpecification = true;
                isFirstAddition = true;
                //是称重商品,时间商品
                if (param.MeasureFlag.Equals("Z") || param.MeasureFlag.Equals("J"))
                {
                    // Either "Z" or "J" locks the quantity box here. OK then sees the loaded
                    // quantity and skips the quantity permission check.
                    txtQty.Enabled = false;
                }
                //不允许打折
                if (param.IsEnjoyVIPPrice != "1")
                {
                    label2.Visible = true;
                    label2.Text = "商品不可打折";
                    txtXianjia.Enabled = false;
                }
                //这个优惠后金额等于零售价表示是真正的价格，使用其他非储值卡支付时不允许打折
                else if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.OtherNotDis)
                {
                    label2.Visible = true;
                    label2.Text = "非储值卡支付不可打折";
                    txtXianjia.Enabled = false;
                }
                else
                {
                    label2.Visible = false;
                }
                //非门店版本，隐私保护中屏蔽金额
                if (!SalesMode)
                {
                    label11.Text = "—";
                }
                else
                {
                    label11.Visible = false;
                }
                // The same provisional subtotal as on add. Load's first variant selection
                // recomputes it.
                lblXiaoji.Text = Decimal.Round(TTLAmount, 2).ToString();

                lblTitle.Text = param.Title;   //商品规格
                TTLAmount = TTLAmount;    //小计
                lblCostPrice.Text = param.SinglePrice.ToString();
                txtQty.TextChanged -= txtQty_TextChanged;
                txtXianjia.TextChanged -= txtXianjia_TextChanged;
                // Shown as an absolute value, matching the absolute value btnOK_Click compares
                // against.
                txtQty.Text = Math.Abs(param.SalesQty).ToString();    //数量
                txtXianjia.Text = param.SalesPrice.ToString();     //现价
                txtQty.TextChanged += txtQty_TextChanged;
                txtXianjia.TextChanged += txtXianjia_TextChanged;

                price = param.SinglePrice;       //零售价（成本价）
                newprice = param.SalesPrice;     //现价
                qty = Math.Abs(param.SalesQty);//数量
                tmpQty = qty;
                tmpXianjia = newprice;

                panel1.BackColor = Color.White;
                TextBoxTool.SetWatermark(txtStaffName, "点击选中导购员");
                if (!String.IsNullOrEmpty(param.SalespersonName))
                {
                    txtStaffName.Text = param.SalespersonName;
                    // The code is needed because the OK check looks up the salesperson by code and
                    // compares names.
                    SalesmanCode = param.SalespersonCode;
                }

                if (!String.IsNullOrEmpty(param.Define3))
                {
                    txtRemark.Text = param.Define3;//备注
                }

                // Unlike add, an empty list is left as passed in.
                DicAuthority = param.DicAuthority;
                // With no entry, both permission flags stay false, so the first box the cashier
                // enters starts a permission check.
                if (DicAuthority != null && DicAuthority.Count > 0)
                {
                    StaffMaster model = DicAuthority.First().Value as StaffMaster;
                    qtyJurisdiction = model.AbridgedQuantity;
                    priceJurisdiction = model.SingleChangePrice;
                }

                //焦点获取
                txtQty.Enter -= txtQty_Enter;
                txtXianjia.Enter -= txtXianjia_Enter;
                if (updateType)
                {
                    ActiveControl = txtQty;
                }
                else
                {
                    ActiveControl = txtXianjia;
                }
                txtQty.Enter += txtQty_Enter;
                txtXianjia.Enter += txtXianjia_Enter;
                // Captured after the boxes are filled. Because isFirstSpecification keeps the
                // line's price, the first variant selection writes this same price back.
                oldSalesPrice = param.SalesPrice;
                //已选加料
                TransLstAddition = param.LstAddition;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据配置更换主体颜色
        /// </summary>
        private void ChangeThemeByMs()
        {
            // The title bar and the close picture take the configured theme colour. Shown calls
            // this before the keypad styling.
            Color c = CommonSales.GetCurrentColor(SysConfig.GetInstance().ColorStr);
            lblTitle.BackColor = c;
            btnClose.BackColor = c;
        }

        /// <summary>
        /// 获取修改数量权限
        /// </summary>
        /// <returns>True表示有权限，False表示无权限</returns>
        private bool GetQtyJurisdiction()
        {
            // Staff code "1001" skips every quantity permission check.
            if (base.StaffCode == "1001")
            {
                return true;
            }
            else
            {
                // A granted permission is stored in qtyJurisdiction, so later calls return at once
                // without prompting.
                if (!qtyJurisdiction)
                {
                    // IsUpdate picks the rule set. On add, an authority list is trusted or
                    // fetched. On edit, the cashier must also match the first entry.
                    if (!IsUpdate)//如果是新增
                    {
                        // With no entry yet, CommonSales.GetAuthority is asked for "Qty"
                        // permission for the current staff.
                        if (DicAuthority == null || DicAuthority.Count <= 0)
                        {
                            List<DictionaryEntry> result = CommonSales.GetAuthority(base.StaffCode, "Qty", false);
                            if (result == null || result.Count == 0)
                            {
                                // On refusal, focus goes to the price box if price can be changed,
                                // otherwise to the salesperson box.
                                if (priceJurisdiction)
                                {
                                    // If price can still be changed, focus moves to the price box
                                    // so the cashier can carry on there.
                                    txtXianjia.Focus();
                                    label12.Visible = true;
                                    label12.Text = "没有修改数量权限";
                                }
                                else
                                {
                                    ActiveControl = txtStaffName;
                                    txtStaffName.Focus();
                                    label12.Visible = true;
                                    label12.Text = "没有修改数量权限";
                                }
                                // A false return lets callers stop: btnOK_Click returns, and
                                // txtQty_TextChanged falls back to tmpQty for the subtotal.
                                return false;
                            }
                            else
                            {
                                // The returned list replaces DicAuthority, so the later price
                                // check and btnOK_Click read the same staff as the first entry.
                                DicAuthority = result;
                                qtyJurisdiction = true;
                                label12.Visible = false;
                                return true;
                            }
                        }
                        else
                        {
                            // A caller-supplied list is used as is. Its first staff's
                            // AbridgedQuantity decides, and nothing is fetched.
                            StaffMaster model = DicAuthority.First().Value as StaffMaster;
                            if (!model.AbridgedQuantity)
                            {
                                if (priceJurisdiction)
                                {
                                    txtXianjia.Focus();
                                    label12.Visible = true;
                                    label12.Text = "没有修改数量权限";
                                }
                                else
                                {
                                    ActiveControl = txtStaffName;
                                    txtStaffName.Focus();
                                    label12.Visible = true;
                                    label12.Text = "没有修改数量权限";
                                }
                                return false;
                            }
                            else
                            {
                                // Storing the grant means the next keystroke returns true at the
                                // top, without reading the list again.
                                qtyJurisdiction = true;
                                label12.Visible = false;
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // On edit, the permission holds only for the same staff as the first
                        // authority entry, and it is then fetched again for that staff.
                        StaffMaster model = DicAuthority.First().Value as StaffMaster;
                        if (base.StaffCode != model.StaffCode)
                        {
                            if (priceJurisdiction)
                            {
                                txtXianjia.Focus();
                                label12.Visible = true;
                                label12.Text = "没有修改数量权限";
                            }
                            else
                            {
                                ActiveControl = txtStaffName;
                                txtStaffName.Focus();
                                label12.Visible = true;
                                label12.Text = "没有修改数量权限";
                            }
                            return false;
                        }
                        else
                        {
                            // The same fetch as on add, but only after the staff match above.
                            List<DictionaryEntry> result = CommonSales.GetAuthority(base.StaffCode, "Qty", false);
                            if (result == null || result.Count <= 0)
                            {
                                if (priceJurisdiction)
                                {
                                    txtXianjia.Focus();
                                    label12.Visible = true;
                                    label12.Text = "没有修改数量权限";
                                }
                                else
                                {
                                    ActiveControl = txtStaffName;
                                    txtStaffName.Focus();
                                    label12.Visible = true;
                                    label12.Text = "没有修改数量权限";
                                }
                                return false;
                            }
                            else
                            {
                                DicAuthority = result;
                                qtyJurisdiction = true;
                                label12.Visible = false;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // Reached whenever a grant is already held, whether from the initializer's
                    // seed or from an earlier call.
                    return true;
                }
            }
        }

        /// <summary>
        /// 获取修改现价权限
        /// </summary>
        private void GetXianjiaJurisdiction()
        {
            // The same staff code passes here too. acType is set to 1 as in every other granting
            // branch.
            if (base.StaffCode == "1001")
            {
                priceJurisdiction = true;
                acType = 1;
                label2.Visible = false;
            }
            else
            {
                // Price permission is checked only for items that allow discounts, and only until
                // it is granted.
                if (Params.IsEnjoyVIPPrice == "1" && !priceJurisdiction)
                {
                    if (!IsUpdate)//如果是新增
                    {
                        if (DicAuthority == null || DicAuthority.Count <= 0)
                        {
                            // Unlike the quantity fetch, this call passes only the staff code and
                            // "Price".
                            List<DictionaryEntry> result = CommonSales.GetAuthority(base.StaffCode, "Price");
                            if (result == null || result.Count <= 0)
                            {
                                // When quantity may still be edited, focus moves to the quantity
                                // box and label2 shows the refusal.
                                if (qtyJurisdiction)
                                {
                                    ActiveControl = txtQty;
                                    txtQty.Focus();
                                    label2.Visible = true;
                                    label2.Text = "没有修改单价权限";
                                }
                                else
                                {
                                    if (priceJurisdiction)
                                    {
                                        txtXianjia.Focus();
                                        label2.Visible = false;
                                    }
                                    else
                                    {
                                        ActiveControl = txtStaffName;
                                        txtStaffName.Focus();
                                        label2.Visible = true;
                                        label2.Text = "没有修改单价权限";
                                    }
                                }
                            }
                            else
                            {
                                // The returned list replaces DicAuthority, so btnOK_Click reads
                                // this list's first staff for the discount limits.
                                DicAuthority = result;
                                priceJurisdiction = true;
                                acType = 1;
                                label2.Visible = false;
                            }
                        }
                        else
                        {
                            // A caller-supplied list decides by its first staff's
                            // SingleChangePrice, without fetching.
                            StaffMaster model = DicAuthority.First().Value as StaffMaster;
                            if (!model.SingleChangePrice)
                            {
                                if (qtyJurisdiction)
                                {
                                    ActiveControl = txtQty;
                                    txtQty.Focus();
                                    label2.Visible = true;
                                    label2.Text = "没有修改单价权限";
                                }
                                else
                                {
                                    if (priceJurisdiction)
                                    {
                                        txtXianjia.Focus();
                                        label2.Visible = false;
                                    }
                                    else
                                    {
                                        ActiveControl = txtStaffName;
                                        txtStaffName.Focus();
                                        label2.Visible = true;
                                        label2.Text = "没有修改单价权限";
                                    }
                                }
                            }
                            else
                            {
                                // Granted from the existing list. DicAuthority is kept, so its
                                // first staff's limits apply at OK.
                                priceJurisdiction = true;
                                acType = 1;
                                label2.Visible = false;
                            }
                        }
                    }
                    else //如果是修改
                    {
                        // On edit, a different staff from the first authority entry is refused
                        // without fetching.
                        StaffMaster model = DicAuthority.First().Value as StaffMaster;
                        if (base.StaffCode != model.StaffCode)
                        {
                            if (qtyJurisdiction)
                            {
                                ActiveControl = txtQty;
                                txtQty.Focus();
                                label2.Visible = true;
                                label2.Text = "没有修改单价权限";
                            }
                            else
                            {
                                if (priceJurisdiction)
                                {
                                    txtXianjia.Focus();
                                    label2.Visible = false;
                                }
                                else
                                {
                                    ActiveControl = txtStaffName;
                                    txtStaffName.Focus();
                                    label2.Visible = true;
                                    label2.Text = "没有修改单价权限";
                                }
                            }
                        }
                        else
                        {
                            // Fetched only when the cashier matches the first entry's staff.
                            List<DictionaryEntry> result = CommonSales.GetAuthority(base.StaffCode, "Price");
                            if (result == null || result.Count <= 0)
                            {
                                if (qtyJurisdiction)
                                {
                                    ActiveControl = txtQty;
                                    txtQty.Focus();
                                    label2.Visible = true;
                                    label2.Text = "没有修改单价权限";
                                }
                                else
                                {
                                    if (priceJurisdiction)
                                    {
                                        txtXianjia.Focus();
                                        label2.Visible = false;
                                    }
                                    else
                                    {
                                        ActiveControl = txtStaffName;
                                        txtStaffName.Focus();
                                        label2.Visible = true;
                                        label2.Text = "没有修改单价权限";
                                    }
                                }
                            }
                            else
                            {
                                DicAuthority = result;
                                priceJurisdiction = true;
                                acType = 1;
                                label2.Visible = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 数字键
        /// </summary>
        private void ClickDigit_Click(object sender, EventArgs e)
        {
            // Errors in the keypad handler are caught and ignored, leaving the box as it stood at
            // the failure.
            try
            {
                // Load wires every keypad button to this handler, so the cast holds for each of
                // them.
                Button btn = (Button)sender;
                if (btn != null)
                {
                    // strNum is filled from the box that textFocu names, which the Validating and
                    // Enter handlers keep set to 0 or 1.
                    string strNum = string.Empty;

                    //获取当前输入文本框中的信息
                    if (textFocu == 0)//表示数量
                    {
                        strNum = txtQty.Text;
                    }
                    else if (textFocu == 1)//现价
                    {
                        strNum = txtXianjia.Text;
                    }

                    //表示已经选中的字符
                    if ((!String.IsNullOrEmpty(txtQty.SelectedText.Trim())) || (!String.IsNullOrEmpty(txtXianjia.SelectedText.Trim())))
                    {
                        // Handlers are detached while the selected part is removed, so the
                        // intermediate text does not run permission checks or subtotal updates.
                        txtQty.TextChanged -= txtQty_TextChanged;
                        txtXianjia.TextChanged -= txtXianjia_TextChanged;
                        if (textFocu == 0)//表示数量
                        {
                            if (!String.IsNullOrEmpty(txtQty.SelectedText.Trim()))
                            {
                                // String.Replace removes every occurrence of the trimmed
                                // selection. For example, "1212" with "12" selected becomes empty,
                                // and the new key is then appended.
                                txtQty.Text = strNum.Replace(txtQty.SelectedText.Trim(), "");
                            }
                            // strNum is read again, so the length and decimal checks below see the
                            // text after the removal.
                            strNum = txtQty.Text;
                        }
                        else if (textFocu == 1)//现价
                        {
                            if (!String.IsNullOrEmpty(txtXianjia.SelectedText.Trim()))
                            {
                                txtXianjia.Text = strNum.Replace(txtXianjia.SelectedText.Trim(), "");
                            }
                            strNum = txtXianjia.Text;
                        }
                        txtQty.TextChanged += txtQty_TextChanged;
                        txtXianjia.TextChanged += txtXianjia_TextChanged;
                    }

                    //数字长度不大于8位
                    if (strNum.Length > 8)
                    {
                        // Eight characters is the limit, the same as the boxes' MaxLength.
                        return;
                    }

                    //数字键
                    if (btn.Tag == null)
                    {
                        // A button without a Tag adds nothing. In InitializeComponent, every
                        // keypad button carries its digit or "." as its Tag.
                        return;
                    }
                    // The Tag, not the button text, is appended, so the dot button works although
                    // it shows an image and has no text.
                    string strKeys = btn.Tag.ToString();

                    //不允许出现多个小数点
                    if (strNum.Contains(".") && strKeys == ".")
                    {
                        // A second dot is ignored, so "1.2" plus "." stays "1.2".
                        return;
                    }

                    //小数点后不允许超过2位
                    if (strNum.Contains("."))
                    {
                        // This is the part after the last dot. For "12.34" it is "34", which still
                        // allows one more key.
                        string strNumSubstring = strNum.Substring(strNum.LastIndexOf('.') + 1);
                        // Once three digits follow the dot, no further key is appended.
                        if (strNumSubstring != null && strNumSubstring.Length >= 3)
                        {
                            return;
                        }
                    }

                    if (textFocu == 0)
                    {
                        // Setting Text raises TextChanged, so the permission check and the
                        // subtotal update run for every keypad press.
                        txtQty.Text = strNum + strKeys;
                        // Enter is detached so that refocusing the box does not run the permission
                        // check again.
                        txtQty.Enter -= txtQty_Enter;
                        txtQty.Focus();
                        txtQty.SelectAll();
                        txtQty.Enter += txtQty_Enter;
                    }
                    else if (textFocu == 1)
                    {
                        txtXianjia.Text = strNum + strKeys;
                        txtXianjia.Enter -= txtXianjia_Enter;
                        txtXianjia.Focus();
                        txtXianjia.SelectAll();
                        txtXianjia.Enter += txtXianjia_Enter;
                    }

                    if ((!String.IsNullOrEmpty(txtQty.SelectedText)) || (!String.IsNullOrEmpty(txtXianjia.SelectedText)))
                    {
                        if (textFocu == 0)//表示数量
                        {
                            // After SelectAll, the selection is the whole text, so this puts the
                            // caret at the end. The next key then appends instead of replacing
                            // everything.
                            txtQty.Select(txtQty.SelectedText.Length, 0);
                        }
                        else if (textFocu == 1)//现价
                        {
                            txtXianjia.Select(txtXianjia.SelectedText.Length, 0);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// panel1
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
            // Releasing mouse capture and sending the caption button-down message makes Windows
            // start a window drag, so the borderless form follows the mouse from the keypad panel.
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(this.Handle, 161, 2, 0);//WM_NCLBUTTONDOWN, HTCAPTION
        }

        /// <summary>
        ///FrmDiscount_Paint
        /// </summary>
        private void FrmDiscount_Paint(object sender, PaintEventArgs e)
        {
            // The form has no system border, so each paint draws a 1-pixel grey line along all
            // four sides of the client area.
            try
            {
                //窗体边框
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
        /// FrmDiscount_KeyDown
        /// </summary>
        private void FrmDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form directly. Enter runs the OK handler through PerformClick,
            // which takes exactly the path of a button click.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                btnOK.PerformClick();
            }
        }

        /// <summary>
        /// btnClose_Click
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //关闭并释放内存
            ClearControl();
            // DisposeMemory runs after ClearControl, once the dynamic controls are disposed and
            // their array slots are null.
            DisposeMemory();
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 加料届面关闭显式释放动态加载的控件
        /// </summary>
        private void ClearControl()
        {
            try
            {
                // Each array is checked for null because its panel may never have been built.
                // Examples are the flavour arrays when no attribute JSON exists, or the add-on
                // arrays for a temporary item.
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
            catch { }
        }

        /// <summary>
        /// 释放控件
        /// </summary>
        /// <param name="lstCt"></param>
        private void DisposeControl(Control[] lstCt)
        {
            // An empty array is left alone. Otherwise slots are disposed from last to first.
            if (lstCt != null && lstCt.Count() > 0)
            {
                // Slots are nulled so the arrays stop referring to disposed controls.
                for (int i = lstCt.Count() - 1; i >= 0; i--)
                {
                    lstCt[i].Dispose();
                    lstCt[i] = null;
                }
                lstCt = null;
            }
        }

        /// <summary>
        /// lblTitle
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // The title label gives the same drag behaviour as the keypad panel.
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(this.Handle, 161, 2, 0);//WM_NCLBUTTONDOWN, HTCAPTION
        }

        /// <summary>
        /// FrmDiscountDetail_Load
        /// </summary>
        private void FrmDiscountDetail_Load(object sender, EventArgs e)
        {
            // The eleven keypad buttons, 0 to 9 and the dot, share ClickDigit_Click, which reads
            // each button's Tag.
            btnNum0.Click += ClickDigit_Click;
            btnNum1.Click += ClickDigit_Click;
            btnNum2.Click += ClickDigit_Click;
            btnNum3.Click += ClickDigit_Click;
            btnNum4.Click += ClickDigit_Click;
            btnNum5.Click += ClickDigit_Click;
            btnNum6.Click += ClickDigit_Click;
            btnNum7.Click += ClickDigit_Click;
            btnNum8.Click += ClickDigit_Click;
            btnNum9.Click += ClickDigit_Click;
            btnNumDot.Click += ClickDigit_Click;
            // Order matters here. Loading the variants sets the attribute data that the flavour
            // step reads, and binding the list fires the selection handler. Add-ons must be loaded
            // before CalcAdditionData.
            GetSpecificationsData();

            //口味绑定
            if (IsUpdate)//修改带使用已选数据
            {
                // Temporary items on edit skip the flavour panel entirely.
                if (Params.ItemType != ItemsType.Temp)
                {
                    if (strDynamicAttrEdit != null)
                    {
                        FlavourAddtionFlag = true;//商品已选口味不为空时添加标识
                        // LoadFlavorEdit draws the line's saved attribute list with its checked
                        // values, instead of parsing the variant's JSON.
                        LoadFlavorEdit();
                    }
                    else
                    {
                        //使用加载的口味数据,当临时商品不用附加选项信息，但entity在调用时有字段会变，所暂时用于Params.ItemType判断
                        LoadFlavor();
                    }
                }
            }
            else
            {
                //使用加载的口味数据,当临时商品不用附加选项信息，但entity在调用时有字段会变，所暂时用于Params.ItemType判断
                LoadFlavor();
            }
            // Only GetSpecificationsData sets strDynamicAttr. Any non-empty attribute JSON shows
            // the tab switch, even one that holds no groups.
            if (!String.IsNullOrEmpty(strDynamicAttr))
            {
                FlavourAddtionFlag = true;//商品已选口味不为空时添加标识
            }

            //绑定加料信息
            if (Params.ItemType != ItemsType.Temp)
            {
                // Temporary items have no add-on panel. Their amount comes from Params.LstAddition
                // in CalcAdditionData.
                GetAdditionData();
            }
            // This runs for every item type, so the add-on amount and subtotal are correct before
            // the dialog appears.
            CalcAdditionData();
            // The flavour/add-on tab switch is shown only when attributes exist or an add-on group
            // list was loaded.
            this.BtnGroupBase.Visible = FlavourAddtionFlag;
        }

        /// <summary>
        /// 加载商品规格
        /// </summary>
        private void GetSpecificationsData()
        {
            try
            {
                // The global SPU cache is used whenever it holds any items. Otherwise the variants
                // come from ItemBLL.GetItemList.
                if (SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
                {
                    // The cached list is filtered by SPU id, ignoring case. Writing LineNo changes
                    // the shared cached objects.
                    LstItem = SysConfig.GetInstance().G_SpulstItems.FindAll(p => String.Compare(p.SpuId, spuId, true) == 0).ToList();
                    // LineNo is numbered from 1 in cache order. The sort below may replace it with
                    // SortNo.
                    if (LstItem != null && LstItem.Count > 0)
                    {
                        for (int i = 0; i < LstItem.Count; i++)
                        {
                            LstItem[i].LineNo = i + 1;//添加之前对象没有行号属性
                        }
                    }
                }
                else
                {
                    LstItem = ItemBLL.getInstance().GetItemList(spuId);
                }
                if (LstItem != null)
                {
                    // PriceIsZero gives every variant the line's SinglePrice as RetailPrice, so
                    // selecting any row writes that same price into the box.
                    if (Params.PriceIsZero)
                    {
                        // The list is cloned before the price is overwritten, so the shared cache
                        // keeps its real retail prices.
                        LstItem = Clone<List<ItemMaster>>.GetObject(LstItem);
                        LstItem.ForEach(p => { p.RetailPrice = Params.SinglePrice; });
                    }

                    // On edit, the variant matching the line's ItemId is flagged isDefault "1",
                    // and every other variant is cleared.
                    if (IsUpdate)
                    {
                        for (int i = 0; i < LstItem.Count; i++)
                        {
                            if (LstItem[i].Id == Params.ItemId)
                            {
                                LstItem[i].isDefault = "1";
                            }
                            else
                            {
                                LstItem[i].isDefault = "";
                            }
                        }
                    }
                    // When the first item has a sort number, it decides the order. Line numbers
                    // are then renumbered from 1 for paging.
                    if (LstItem[0].SortNo != 0)
                    {
                        LstItem.ForEach(p => { p.LineNo = p.SortNo; });//转换为SortNo排序
                    }
                    // Ties in LineNo are broken by ItemCode. For example, two rows with SortNo 1
                    // are ordered by their codes.
                    LstItem = LstItem.OrderBy(p => p.LineNo).ThenBy(p => p.ItemCode).ToList();//根据排序号排序
                    for (int i = 0; i < LstItem.Count; i++)
                    {
                        LstItem[i].LineNo = i + 1;
                    }

                    if (LstItem.Count > 0)
                    {
                        if (IsUpdate)
                        {
                            // On edit, the line's saved attribute list takes priority. The first
                            // variant's JSON is used only when no saved list exists.
                            strDynamicAttrEdit = Params.DynamicAttrList;
                            if (strDynamicAttrEdit == null)
                            {
                                strDynamicAttr = LstItem[0].dynamicAttr;
                            }
                        }
                        else
                        {
                            // The first variant in sorted order supplies the attribute JSON that
                            // LoadFlavor parses.
                            strDynamicAttr = LstItem[0].dynamicAttr;
                        }
                    }

                    // For example, 11 variants with 5 per page give 3 pages.
                    nTTLPage = (int)(Math.Ceiling(LstItem.Count * 1.0 / nPageSize));
                    // Binding page 1 also selects a row, which writes the variant's price and
                    // recomputes the subtotal.
                    BindLeftMenu(1);//数据绑定到左侧商品规格
                }
                else
                {
                    // When no variants exist and the line carries this fixed item code, that item
                    // is loaded with the sale price in all three price fields. Its own id and code
                    // stand in as the SPU, so it lists alone. The page count stays 0.
                    if (Params != null && !String.IsNullOrEmpty(Params.ItemId) && !String.IsNullOrEmpty(Params.ItemCode) && Params.ItemCode.Equals("999999999"))
                    {
                        ItemMaster model = ItemBLL.getInstance().GetModelByKeyword("999999999");
                        if (model != null)
                        {
                            // The sale price fills RetailPrice, VipPrice1 and WholePrice1, so
                            // whichever of these fields is read from this item gives the line's
                            // price.
                            model.RetailPrice = Params.SalesPrice;
                            model.VipPrice1 = Params.SalesPrice;
                            model.WholePrice1 = Params.SalesPrice;
                            model.SpuId = model.Id;
                            model.SpuCode = model.ItemCode;
                            if (LstItem == null)
                            {
                                LstItem = new List<ItemMaster>() { model };
                            }
                            BindLeftMenu(1);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 显示可切换商品规格列表
        /// </summary>
        private void BindLeftMenu(int nPageIndex)
        {
            // Nothing is drawn when no variant list exists.
            if (LstItem == null) return;
            // A page holds the items whose LineNo falls in its range. For example, page 2 holds
            // LineNo 6 to 10. Line numbers run from 1 without gaps.
            List<ItemMaster> LstItemPage = LstItem.FindAll(p => p.LineNo >= (nPageIndex - 1) * nPageSize + 1 && p.LineNo <= nPageIndex * nPageSize);
            //清空
            ucSpecificationsRowList1.Controls.Clear();

            // The page's rows go to the list control together with the line's ItemId.
            ucSpecificationsRowList1.AddSalesItem(LstItemPage, Params.ItemId);
            // Called directly so that the title, price and subtotal follow the row highlighted
            // after binding.
            ucSpecificationsRowList1_Selected(null, null);
        }

        /// <summary>
        /// 获取加料数据
        /// </summary>
        private void GetAdditionData()
        {
            try
            {
                if (SysConfig.GetInstance().ItemLstAdditionGroup != null && SysConfig.GetInstance().ItemLstAdditionGroup.Count > 0)
                {
                    // Groups and add-ons come from the cache filtered by SPU id, ignoring case, or
                    // from the database when the cache is empty.
                    LstAdditionGroup = SysConfig.GetInstance().ItemLstAdditionGroup.FindAll(p => String.Compare(p.refSpuId, Params.SpuId, true) == 0).ToList();
                }
                else
                {
                    LstAdditionGroup = ItemBLL.getInstance().GetLstAdditionGroup(Params.SpuId);
                }
                if (LstAdditionGroup != null && LstAdditionGroup.Count > 0)
                {
                    // Groups are shown in lineNo order, and ChoiceAdditionData walks them in the
                    // same order.
                    LstAdditionGroup = LstAdditionGroup.OrderBy(p => p.lineNo).ToList();
                }

                if (SysConfig.GetInstance().ItemLstAddition != null && SysConfig.GetInstance().ItemLstAddition.Count > 0)
                {
                    LstAddition = SysConfig.GetInstance().ItemLstAddition.FindAll(p => String.Compare(p.refSpuId, Params.SpuId, true) == 0).ToList();
                }
                else
                {
                    LstAddition = ItemBLL.getInstance().GetLstAddition(Params.SpuId);
                }

                //清空
                FlpAddition.Location = new Point(5, 96);
                // Earlier controls are removed before rebuilding, so a second call does not
                // duplicate the groups.
                FlpAddition.Controls.Clear();
                FlpAddition.Font = new Font("宋体", 12);
                CommonFormSet.SetScrollBar(FlpAddition.Handle, 0, 0);
                if (LstAdditionGroup != null)
                {
                    // A non-null group list, even an empty one, makes the tab switch visible.
                    FlavourAddtionFlag = true; //商品已选口味不为空时添加标识
                    // Each group gets one label and one table. ucAdditionItemJL is created anew
                    // for each group below.
                    int attrCountJL = LstAdditionGroup.Count;
                    attrGroupNameJL = new Label[attrCountJL];
                    tlpJL = new TableLayoutPanel[attrCountJL];
                    ucAdditionItemJL = null;
                    for (int b = 0; b < LstAdditionGroup.Count; b++)
                    {
                        //加料组名称
                        string sl = string.Empty;
                        // sl stays empty when the group has no add-ons, so that group's label then
                        // ends in "()".
                        if (LstAddition != null && LstAddition.Count > 0)
                        {
                            //已选择加料
                            List<ItemAdditionMaster> choiceAdditions = LstAddition.FindAll(p => p.groupId.Equals(LstAdditionGroup[b].id));
                            if (choiceAdditions != null && choiceAdditions.Count > 0)
                            {
                                // For example, 4 add-ons with selectMode "2" label the group
                                // "(4选2)".
                                sl = choiceAdditions.Count + "选" + LstAdditionGroup[b].selectMode;
                            }
                        }
                        attrGroupNameJL[b] = new Label();
                        attrGroupNameJL[b].Name = LstAdditionGroup[b].id;
                        // A fixed group shows its count-and-mode text, and any other group shows
                        // "(可多选)".
                        attrGroupNameJL[b].Text = LstAdditionGroup[b].groupName + (LstAdditionGroup[b].IsSingleChoice ? "(" + sl + ")" : "(可多选)");
                        attrGroupNameJL[b].Tag = LstAdditionGroup[b].id;
                        attrGroupNameJL[b].Font = new Font("宋体", 10);
                        attrGroupNameJL[b].Width = 200;
                        attrGroupNameJL[b].Margin = new Padding(7, 0, 0, 0);
                        FlpAddition.Controls.Add(attrGroupNameJL[b]);

                        // Each group table is 310 pixels wide with three columns, matching the
                        // three-per-row height rule below.
                        tlpJL[b] = new TableLayoutPanel();
                        tlpJL[b].Width = 310;
                        tlpJL[b].ColumnCount = 3;
                        tlpJL[b].Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                        tlpJL[b].Margin = new Padding(1, 0, 0, 0);
                        // The same group filter as above, run again to fill this group's table.
                        List<ItemAdditionMaster> additions = LstAddition.FindAll(p => p.groupId.Equals(LstAdditionGroup[b].id));
                        if (additions != null && additions.Count > 0)
                        {
                            // Three per row, 95 pixels per row. For example, 7 add-ons give 3 rows
                            // and 285 pixels.
                            decimal result = Math.Ceiling((decimal)additions.Count / 3);
                            tlpJL[b].RowCount = (int)result;
                            tlpJL[b].Height = tlpJL[b].RowCount * 95;
                        }

                        if (additions != null && additions.Count > 0)
                        {
                            int attrCount = additions.Count;
                            ucAdditionItemJL = new UCAdditionItem[attrCount];
                            for (int i = 0; i < additions.Count; i++)
                            {
                                // addition is a row of LstAddition itself. The group name and
                                // flags set below therefore stay on the shared rows that
                                // ChoiceAdditionData and AdditionSelected read.
                                var addition = additions[i];
                                addition.groupName = LstAdditionGroup[b].groupName;
                                ucAdditionItemJL[i] = new UCAdditionItem();
                                ucAdditionItemJL[i].Name = addition.id;
                                // When cart add-ons exist, each listed add-on is matched to a cart
                                // entry by id.
                                if (TransLstAddition != null && TransLstAddition.Count > 0)
                                {
                                    // Cart values are copied onto the listed add-on, and the cart
                                    // entry is then removed, so each one is applied once.
                                    var trAddItem = TransLstAddition.Find(t => t.id.Equals(addition.id));
                                    if (trAddItem != null)
                                    {
                                        //重新赋值，在列表里发生变化的数据就无法赋值到= Params.LstAddition里面
                                        BackAddition(addition, trAddItem);
                                        // The control is drawn with the cart's copied values and
                                        // in its selected style.
                                        ucAdditionItemJL[i].SetDataSource(addition);
                                        ucAdditionItemJL[i].ShowControlStyle(true);
                                        TransLstAddition.Remove(trAddItem);
                                    }
                                    else
                                    {
                                        // An add-on not in the cart is shown unchosen, takes its
                                        // group's IsSingleChoice and selectMode, and has BtnQty
                                        // tips turned off.
                                        addition.IsChoice = false;//单选默认不选择
                                        addition.IsSingleChoice = LstAdditionGroup[b].IsSingleChoice;//非必选
                                        addition.selectMode = LstAdditionGroup[b].selectMode;//非必选
                                        ucAdditionItemJL[i].BtnQty.IsShowTips = false;
                                        ucAdditionItemJL[i].SetDataSource(addition);
                                    }
                                }
                                else
                                {
                                    addition.IsChoice = false;//单选默认不选择
                                    addition.IsSingleChoice = LstAdditionGroup[b].IsSingleChoice;//非必选
                                    addition.selectMode = LstAdditionGroup[b].selectMode;//非必选
                                    ucAdditionItemJL[i].BtnQty.IsShowTips = false;
                                    ucAdditionItemJL[i].SetDataSource(addition);
                                }
                                // Detaching first keeps a single subscription per control.
                                ucAdditionItemJL[i].Selected -= AdditionSelected;
                                ucAdditionItemJL[i].Selected += AdditionSelected;
                                ucAdditionItemJL[i].RefreshQty -= RefreshQty;
                                ucAdditionItemJL[i].RefreshQty += RefreshQty;
                                tlpJL[b].Controls.Add(ucAdditionItemJL[i]);
                            }
                        }
                        // The table is added after its controls, so the panel shows each group's
                        // label followed by its add-on table.
                        FlpAddition.Controls.Add(tlpJL[b]);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 计算加料金额
        /// </summary>
        /// <returns></returns>
        private decimal CalcAdditionData()
        {
            // Rebuilds ReturnLstAddition from the current choices without messages, so the amount
            // below always reflects what is ticked now.
            ChoiceAdditionData(false);

            // The label starts hidden and empty, so it disappears whenever nothing is chosen.
            lblAdditionAmt.Text = "";
            lblAdditionAmt.Visible = false;
            decimal AddPrice = 0.00m;
            //加料金额值
            if (ReturnLstAddition != null && ReturnLstAddition.Count > 0)
            {
                lblAdditionAmt.Visible = true;
                // The add-on amount is per unit of the line, and the subtotal multiplies it by the
                // quantity.
                AddPrice = ReturnLstAddition.Sum(p => p.price * p.SalesQty);
                // For example, chosen add-ons of 3 × 1 and 2 × 2 show 加料金额:7.
                lblAdditionAmt.Text = string.Format("加料金额:{0}", AddPrice);
            }
            else if (Params.ItemType == ItemsType.Temp)
            {
                // Temporary items have no add-on panel, so the cart list passed in Params supplies
                // the amount.
                if (Params.LstAddition != null && Params.LstAddition.Count > 0)
                {
                    lblAdditionAmt.Visible = true;
                    AddPrice = Params.LstAddition.Sum(p => p.price * p.SalesQty);
                    lblAdditionAmt.Text = string.Format("加料金额:{0}", AddPrice);
                }
            }
            //小计
            decimal qty = DataParse.GetDecimal(txtQty.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            // Both values come from the boxes' current text, not from qty or tmpXianjia.
            decimal newP = DataParse.GetDecimal(txtXianjia.Text.Trim());
            // For example, quantity 2 and price 10 with one add-on of 3 × 1 give 2 × (10 + 3) =
            // 26.
            lblXiaoji.Text = Decimal.Round(qty * (newP + AddPrice), 2).ToString();
            // The amount is returned so the TextChanged handlers can rebuild the subtotal with
            // their own resolved quantity or price.
            return AddPrice;
        }

        /// <summary>
        /// 触发显示加料金额
        /// </summary>
        private void RefreshQty(object sender, EventArgs e)
        {
            // GetAdditionData subscribes this to every add-on control's RefreshQty event. It
            // recomputes the add-on amount and the subtotal.
            CalcAdditionData();
        }

        /// <summary>
        /// AdditionSelected
        /// </summary>
        private void AdditionSelected(object sender, SelectUcAdditionEventArgs e)
        {
            // Activate makes this dialog the active window again after the click on the add-on
            // control.
            Activate();
            try
            {
                // Events that carry no add-on row are ignored.
                if (e.AdditionItem != null && e.AdditionItem.ItemAddition != null)
                {
                    ItemAdditionMaster addition = e.AdditionItem.ItemAddition;
                    if (addition.IsSingleChoice)
                    {
                        // All rows of the clicked row's group are read from LstAddition, so
                        // IsChoice reflects every earlier pick.
                        List<ItemAdditionMaster> additions = LstAddition.FindAll(p => p.groupId.Equals(addition.groupId));
                        if (additions != null && additions.Count > 0)
                        {
                            int selectMode = DataParse.GetInt(addition.selectMode);
                            // A fixed group refuses a new pick once selectMode rows are chosen.
                            // For example, with selectMode 2 a third pick shows the tip.
                            if (additions.Where(p => p.IsChoice).ToList().Count >= selectMode)
                            {
                                // The tip is anchored to the clicked control. Nothing is changed
                                // and the amount is not recomputed.
                                FrmAnchorTips.ShowTips(sender as UCAdditionItem, "'" + addition.groupName + "'组商品已选满!", AnchorTipsLocation.RIGHT, Color.FromArgb(237, 122, 37), null, null, 20, 1000);
                                return;
                            }
                        }
                        // Below the limit, the pick sets the row's quantity and marks it chosen.
                        ChoiceAddition(addition, e);
                    }
                    else
                    {
                        // In other groups a click only selects. Quantity changes arrive through
                        // RefreshQty.
                        if (!addition.IsChoice)
                        {
                            ChoiceAddition(addition, e);
                        }
                    }
                    // Reached after an accepted pick, or after a click on an already chosen row
                    // outside fixed groups. It refreshes the amount and the subtotal.
                    CalcAdditionData();
                }
            }
            catch { }
        }
        #endregion

        #region ===方法============================================

        /// <summary>
        /// 选择加料
        /// </summary>
        /// <param name="addition"></param>
        /// <param name="e"></param>
        private void ChoiceAddition(ItemAdditionMaster addition, SelectUcAdditionEventArgs e)
        {
            //选择后默认为1（存在最低购买数量设置）
            addition.SalesQty = addition.mustSelNum <= 1 ? 1 : addition.mustSelNum;
            // For example, mustSelNum 0 or 1 gives 1, and 3 gives 3.
            addition.IsChoice = true;
            // Quantity tips on the control are turned on once the row is chosen.
            e.AdditionItem.BtnQty.IsShowTips = true;
            e.AdditionItem.SetDataSource(addition);
            e.AdditionItem.ShowControlStyle(true);
            // The LstAddition row with the same id receives every field of the clicked row, so
            // ChoiceAdditionData sees the choice.
            var trAddItem = LstAddition.Find(t => t.id.Equals(addition.id));
            //重新赋值，在列表里发生变化的数据就无法赋值到 = Params.LstAddition里面
            BackAddition(trAddItem, addition);
        }

        /// <summary>
        /// 回写加料
        /// </summary>
        /// <param name="oldItem"></param>
        /// <param name="newItem"></param>
        private void BackAddition(ItemAdditionMaster oldItem, ItemAdditionMaster newItem)
        {
            // Every field is copied onto the existing object, so lists that hold it see the new
            // values.
            oldItem.id = newItem.id;//加料商品ID
            oldItem.storeId = newItem.storeId;
            oldItem.groupId = newItem.groupId;
            oldItem.groupName = newItem.groupName;
            oldItem.refSpuId = newItem.refSpuId;
            oldItem.additionName = newItem.additionName;
            oldItem.price = newItem.price;
            oldItem.lineNo = newItem.lineNo;
            oldItem.isDelete = newItem.isDelete;
            oldItem.createdBy = newItem.createdBy;
            oldItem.createdTime = newItem.createdTime;
            oldItem.sysUpdateTime = newItem.sysUpdateTime;
            oldItem.batchDelNo = newItem.batchDelNo;
            oldItem.chargeType = newItem.chargeType;
            oldItem.isMustSel = newItem.isMustSel;
            oldItem.mustSelNum = newItem.mustSelNum;
            oldItem.SalesQty = newItem.SalesQty;
            // IsChoice and SalesQty are the two fields ChoiceAdditionData filters on. Copying them
            // is what makes a pick count.
            oldItem.IsChoice = newItem.IsChoice;
            oldItem.IsSingleChoice = newItem.IsSingleChoice;
            oldItem.SalesQty = newItem.SalesQty;
        }

        /// <summary>
        /// 加载主体界面外观
        /// </summary>
        private void SetFrmDiscountDetailUI()
        {
            // Both page buttons get the same stretched image, no border and black text.
            btnPageUp.BackgroundImageLayout = ImageLayout.Stretch;
            btnPageUp.FlatAppearance.BorderSize = 0;
            btnPageUp.BackgroundImage = ResourceMain.main_sx;
            btnPageUp.ForeColor = Color.Black;

            btnPageDown.BackgroundImageLayout = ImageLayout.Stretch;
            btnPageDown.FlatAppearance.BorderSize = 0;
            btnPageDown.BackgroundImage = ResourceMain.main_sx;
            btnPageDown.ForeColor = Color.Black;
            // The divider labels share one light grey.
            Color c = Color.FromArgb(206, 202, 202);
            this.lblLine2.BackColor = c;
            this.label14.BackColor = c;
            this.label15.BackColor = c;
            this.label16.BackColor = c;
            this.label17.BackColor = c;
            this.label18.BackColor = c;
        }

        /// <summary>
        /// 打开选择导购员窗体
        /// </summary>
        private void txtSearch_Click(object sender, EventArgs e)
        {
            // A click on the salesperson name box opens the picker, the same as the select button.
            SetCsmShortcut();
        }

        /// <summary>
        /// 设置导购员快捷方式
        /// </summary>
        private void SetCsmShortcut()
        {
            // The using block disposes the picker after its values are read.
            using (FrmSelectSalesman frm = new FrmSelectSalesman())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // Cancelling the picker leaves the current salesperson untouched.
                if (frm.DialogResult == DialogResult.OK)
                {
                    txtStaffName.Tag = frm.ReturnStaffId;
                    txtStaffName.Text = frm.ReturnStaffName;
                    // Of the four values taken from the picker, only the code and the name box are
                    // read again in btnOK_Click.
                    SalesmanCode = frm.ReturnStaffCode;
                    // btnOK_Click takes the deduct rate from the staff record it looks up, not
                    // from this field.
                    SaffSalesDeductRate = frm.ReturnSalesDeductRate;
                }
            }
        }

        /// <summary>
        /// 清除输入数值
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The Enter handlers are detached while focus returns to the box, so clearing does not
            // start a permission check.
            txtQty.Enter -= txtQty_Enter;
            txtXianjia.Enter -= txtXianjia_Enter;
            if (textFocu == 0)
            {
                // The empty text raises TextChanged. With permission, the quantity handler
                // resolves empty to 0, so the subtotal shows 0.
                txtQty.Text = string.Empty;
                txtQty.Focus();
                txtQty.SelectAll();
            }
            else if (textFocu == 1)
            {
                // With price permission, the price handler also resolves empty to 0, giving a zero
                // subtotal.
                txtXianjia.Text = string.Empty;
                txtXianjia.Focus();
                txtXianjia.SelectAll();
            }
            txtQty.Enter += txtQty_Enter;
            txtXianjia.Enter += txtXianjia_Enter;
        }

        /// <summary>
        /// 确认改价
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any exception during OK is logged with the form name, and the dialog stays open
            // without a result.
            try
            {

                #region === 1.验证 ===
                decimal quantity = 0;
                // The text is trimmed, so surrounding spaces affect neither the parse nor the
                // decimal check below.
                string strQty = txtQty.Text.Trim();
                // The accepted range is above 0 up to 100000. Text that does not parse, such as
                // an empty box, is refused like a quantity of 0.
                if (Decimal.TryParse(strQty, out quantity))
                {
                    if (quantity <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的数量,不允许少于等于0.", "数量");
                        txtQty.Focus();
                        return;
                    }
                    else if (quantity > 100000)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的数量,数量不允许超过10万.", "数量");
                        txtQty.Focus();
                        return;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的数量,不允许少于等于0.", "数量");
                    txtQty.Focus();
                    return;
                }
                // For example, a line opened at 3 and confirmed at 3 needs no quantity permission.
                // Confirming 4 runs GetQtyJurisdiction, and a refusal stops OK.
                if (quantity != Math.Abs(Params.SalesQty) && !GetQtyJurisdiction())
                {
                    return;
                }

                // A fractional quantity is rejected unless the item is variable-weight or the INI
                // setting allows decimals. Only the fraction digits matter after rounding to two
                // places.
                if (!SysConfig.GetInstance().SysINIData.IsNoWeightModifyDecQty && Params.FlagType != MeasureFlagType.VariableWeight && strQty.Contains("."))
                {
                    // Splitting on the dot gives two parts when the text holds exactly one dot.
                    // Any other count skips the fraction check.
                    string[] qtys = strQty.Split('.');
                    if (qtys.Length == 2)
                    {
                        // For example, "3.00" gives 0.00 and passes, "3.5" gives 0.5 and is
                        // rejected, and "3.004" rounds to 0.00 and passes.
                        decimal fraction = decimal.Round(decimal.Parse("0." + qtys[1]), 2);
                        if (fraction > 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("非称重商品,数量不允许小数.", "数量");
                            txtQty.Focus();
                            txtQty.SelectAll();
                            return;
                        }
                    }
                }

                // Price keeps the parsed box value, which is reused for the cost check, the
                // returned price and any catalogue update.
                decimal Price = 0;
                //MinDiscount:最低折扣率 (优先级高于MinDiscountValue)
                //MinDiscountValue:优惠最低价
                if (Decimal.TryParse(txtXianjia.Text.Trim(), out Price))
                {
                    // newsalePrice is compared with oldSalesPrice, the price last written by
                    // AddItem, EditItem or the variant selection.
                    decimal newsalePrice = DataParse.GetDecimal(txtXianjia.Text.Trim());
                    // Approval is asked for when the price changes without price permission.
                    // Otherwise edited lines rely on the authority list that came with the parameters.
                    if (!this.IsUpdate || (this.oldSalesPrice != newsalePrice && !priceJurisdiction))
                    {
                        if (this.oldSalesPrice != newsalePrice)
                        {
                            if (!priceJurisdiction)
                            {
                                // A null approver leaves the dialog open with focus on the price,
                                // and no result is set.
                                StaffMaster staff = GetApproveStaffByRule(Authorize.Rule_21, base.StaffCode);
                                // When an approver is found, it becomes the only authority entry,
                                // and its limits apply below.
                                if (staff != null)
                                {
                                    List<DictionaryEntry> AuthList = new List<DictionaryEntry>();
                                    AuthList.Add(new DictionaryEntry() { Key = "Price", Value = staff });
                                    DicAuthority = AuthList;
                                    priceJurisdiction = true;
                                }
                                else
                                {
                                    txtXianjia.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                if (DicAuthority == null || DicAuthority.Count == 0)
                                {
                                    // With permission but no entry, the logged-in staff becomes
                                    // the entry, so the cashier's own limits apply.
                                    DicAuthority.Add(new DictionaryEntry() { Key = "Price", Value = SysConfig.GetInstance().G_LoginStaff });
                                }
                            }
                        }
                        else
                        {
                            // When the price is unchanged on add, an entry is still ensured, so
                            // the First call below has one to read.
                            if (DicAuthority == null || DicAuthority.Count == 0)
                            {
                                DicAuthority.Add(new DictionaryEntry() { Key = "Price", Value = SysConfig.GetInstance().G_LoginStaff });
                            }
                        }
                    }
                    // The first entry's StaffMaster supplies the discount limits. On an edited
                    // line with price permission nothing above adds an entry, so the list passed
                    // in by the caller must already hold one.
                    var firstAuthority = DicAuthority.First();
                    StaffMaster staffMaster = firstAuthority.Value as StaffMaster;
                    // MinDiscount acts as a percentage. A value of 100 gives a cut of 0, so any
                    // price below retail reaches the floor. A value of 0 allows a cut of the whole
                    // retail price, unless MinDiscountValue is smaller.
                    decimal Discount = staffMaster.MinDiscount;
                    decimal MinDiscountValue = staffMaster.MinDiscountValue;
                    // MinDiscountValueRule is the largest cut allowed below the retail price,
                    // taken from the percentage in MinDiscount. For example, price 50 and
                    // MinDiscount 80 give 50 × 20 / 100 = 10, so the lowest accepted price is 40.
                    decimal MinDiscountValueRule = price * (100.00m - Discount) / 100;

                    // Range and discount checks run only when the price differs from
                    // oldSalesPrice. Picking a variant resets that baseline, so a variant's own
                    // price passes without checks.
                    if (this.oldSalesPrice != newsalePrice)
                    {
                        if (DataParse.GetDecimal(txtXianjia.Text.Trim()) < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入正确的金额,金额不允许小于0.", "金额");
                            txtXianjia.Focus();
                            return;
                        }
                        else if (DataParse.GetDecimal(txtXianjia.Text.Trim()) > 100000000)
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入正确的金额,金额不允许超过1亿.", "金额");
                            txtXianjia.Focus();
                            return;
                        }
                        else
                        {
                            // When MinDiscountValue is set, the smaller of the two cuts is used,
                            // so the stricter limit wins. For example, with a rule of 10 and
                            // MinDiscountValue 6, limitGap is −4 and 6 is kept, which raises the floor
                            // from 40 to 44.
                            if (MinDiscountValue > 0)
                            {
                                decimal limitGap = MinDiscountValue - MinDiscountValueRule;
                                decimal data = 0.00M;
                                if (limitGap < 0)
                                {
                                    data = MinDiscountValue;
                                }
                                else
                                {
                                    data = MinDiscountValueRule;
                                }
                                MinDiscountValueRule = data;
                            }

                            // The floor applies only once price permission is held, and never to
                            // staff code "1001". An unrelated approver is refused outright. The
                            // cashier's own limit can be raised by asking for another approver.
                            if ((this.price - DataParse.GetDecimal(this.txtXianjia.Text.Trim()) > MinDiscountValueRule) && priceJurisdiction && (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001")))
                            {
                                if (base.StaffCode != staffMaster.StaffCode)
                                {
                                    string msg = "折后金额不允许低于[{0}]金额.";
                                    // valueRule is the lowest accepted price, retail minus the
                                    // allowed cut. With price 50 and a cut of 10, the message
                                    // shows [40.00].
                                    decimal valueRule = (price - MinDiscountValueRule);
                                    DrasaRiaMessageBox.ShowMsg(String.Format(msg, valueRule.ToString("N2")), "金额");
                                    txtXianjia.Focus();
                                    return;
                                }
                                else
                                {
                                    string msg = "折后金额不允许低于[{0}]元,是否授权.";
                                    decimal valueRule = (price - MinDiscountValueRule);
                                    // Answering No keeps the dialog open, with focus on the price.
                                    if (DrasaRiaMessageBox.ShowConfirmMsg(String.Format(msg, valueRule.ToString("N2")), "金额") == DialogResult.No)
                                    {
                                        txtXianjia.Focus();
                                        return;
                                    }
                                    else
                                    {
                                        // Approval under the same rule is requested again, and the
                                        // approver found replaces DicAuthority.
                                        StaffMaster staff = GetApproveStaffByRule(Authorize.Rule_21, base.StaffCode);
                                        if (staff != null)
                                        {
                                            List<DictionaryEntry> AuthList = new List<DictionaryEntry>();
                                            AuthList.Add(new DictionaryEntry() { Key = "Price", Value = staff });
                                            DicAuthority = AuthList;
                                            // Re-entering the handler re-runs every check with the
                                            // approver as the first authority entry, so the
                                            // approver's own MinDiscount and MinDiscountValue
                                            // decide. The return stops this run from finishing a
                                            // second time.
                                            btnOK.PerformClick();
                                            return;
                                        }
                                        else
                                        {
                                            txtXianjia.Focus();
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Text that does not parse as a decimal, including an empty box, is refused
                    // before any permission or discount logic runs.
                    DrasaRiaMessageBox.ShowMsg("请输入正确的金额.", "金额");
                    txtXianjia.Focus();
                    return;
                }
                #endregion

                #region 不允许最卖低于原价
                //需要输入数量，如果不输入则不处理
                if (SysConfig.GetInstance().G_BaseParamConfig != null && SysConfig.GetInstance().G_BaseParamConfig.SalesPriceIsLowCostPrice)
                {
                    // Price holds the parsed price text, and with this setting on it is compared
                    // against the cost price.
                    if (Price < this.Params.CostPrice)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前销售金额不允许低于成本价！\r\n" + "请到：其他-参数设置-设置！");
                        txtXianjia.Focus();
                        return;
                    }
                }
                #endregion

                // The quantity passes through DataParse.GetDecimal with the configured QtyNumber,
                // the same setting the subtotal uses.
                ReturnQty = DataParse.GetDecimal(quantity, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                // Decimal.Round uses banker's rounding by default. For example, 12.345 becomes
                // 12.34 and 12.355 becomes 12.36.
                ReturnPrice = Decimal.Round(Price, 2);
                // The trimmed name box text is compared with the staff record's name below,
                // ignoring case.
                string salespersonName = txtStaffName.Text.Trim();
                StaffMaster itemSaleStaff = null;

                // A chosen salesperson must still exist and its name must match the text box,
                // ignoring case. If the box was typed over after picking, the dialog stays open.
                if (!String.IsNullOrEmpty(this.SalesmanCode))
                {
                    itemSaleStaff = DrasaRia.SysManage.BLL.StaffBLL.GetInstance().GetModelByStaffCode(this.SalesmanCode);
                    if (itemSaleStaff == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("导购员无效，请重新输入！");
                        txtStaffName.Focus();
                        return;
                    }
                    if (string.Compare(itemSaleStaff.StaffName, salespersonName, true) != 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("导购员无效，请重新输入！");
                        txtStaffName.Focus();
                        return;
                    }
                }

                // The caller's Params object is written here, before the lowest-price check below.
                // A return from that check still leaves these salesperson fields changed.
                if (itemSaleStaff != null)
                {
                    // The staff record that was looked up, not the picker's values, fills Params,
                    // including its SalesDeductRate.
                    Params.SalespersonCode = itemSaleStaff.StaffCode;
                    Params.SalespersonName = itemSaleStaff.StaffName;
                    Params.SalespersonId = itemSaleStaff.Id;
                    Params.SalesDeductRate = Convert.ToDecimal(itemSaleStaff.SalesDeductRate);
                }
                else
                {
                    // With no code, the line's salesperson is cleared, even when a name shows in
                    // the box.
                    Params.SalespersonCode = string.Empty;
                    Params.SalespersonName = string.Empty;
                    Params.SalespersonId = string.Empty;
                    Params.SalesDeductRate = 0;
                }

                //不允许低于最低限价
                if (SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice && SalesItem != null)
                {
                    // A lowest price of 0 or less means there is no limit, and staff code "1001"
                    // is exempt.
                    if (SalesItem.lowestPrice > 0 && ReturnPrice < SalesItem.lowestPrice && !SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                    {
                        // Unlike the other refusals, this one does not move focus.
                        DrasaRiaMessageBox.ShowMsg("不允许低于最低销价,\r\n请前往云后台更改参数设置'最低售价限制'");
                        return;
                    }
                }

                // res stays false unless the sync below succeeds, so ReturnUpdatePrice is false
                // whenever the sync icon is off.
                bool res = false;
                // handSyncFlag is toggled only by the sync icon. The log entry is written before
                // any update is tried, whatever the outcome.
                if (handSyncFlag)
                {
                    // The log records the line's sale price before editing and the typed price
                    // text.
                    string Log = string.Format("改数量/改价:用户{0}修改商品{1}价格，原零售价：{2}->修改为：{3}", base.StaffCode, Params.ItemName, Params.SalesPrice, txtXianjia.Text.Trim());
                    TLog.Log.SaveLogByBusiness(Log);
                    string result = "失败";
                    // In stand-alone mode only local tables change. Here res becomes true when the
                    // item update returns a non-negative count and, for styleId "1", the SPU update too.
                    if (SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        // curItemCode is the highlighted variant's code, so the variant on screen
                        // is the one updated.
                        if (ItemBLL.getInstance().ChangeItemPrice(curItemCode, Price) >= 0)
                        {
                            // When styleId is "1", the SPU price is updated as well. Any other
                            // value updates the item only.
                            if (styleId != "1" || ItemBLL.getInstance().ChangeSpuItemPrice(Params.SpuId, Price) >= 0)
                            {
                                result = "成功";
                                TLog.Log.SaveLogByBusiness("改数量/改价:" + Log + "单机版更新本地商品价格!");
                                res = true;
                            }
                        }
                    }
                    else
                    {
                        // On this path, result becomes "成功" only after both the remote and the
                        // local updates succeed.
                        SaveItemByCloud(Price, ref result);
                    }
                    if (result.Equals("成功"))
                    {
                        // ItemChange marks the shared configuration as holding changed item data.
                        SysConfig.GetInstance().ItemChange = true;//商品发生变化
                        res = true;
                    }
                }
                // This tells the caller whether the catalogue price was actually changed, not
                // merely whether it was requested.
                ReturnUpdatePrice = res;
                ReturnReMark = txtRemark.Text.Trim();
                // The row object from the variant list is returned and modified in place.
                // Temporary items return the attributes they were passed, not the ones built in
                // this dialog.
                if (ucSpecificationsRowList.CurrentSalesItem != null)
                {
                    ReturnItemSelect = ucSpecificationsRowList.CurrentSalesItem;
                    ReturnItemSelect.SpuId = spuId;//选中的规格，同一Id
                    ReturnItemSelect.ReturnDynamicAttrList = itemDynamicAttrList;
                    if (Params.ItemType == ItemsType.Temp)
                    {
                        ReturnItemSelect.ReturnDynamicAttrList = Params.DynamicAttrList;
                    }
                }
                else
                {
                    // With no highlighted row, a bare ItemMaster carrying the line's ItemId and
                    // its passed attributes is returned.
                    ReturnItemSelect = new ItemMaster() { Id = Params.ItemId, ReturnDynamicAttrList = Params.DynamicAttrList };//无规格商品返回本行商品
                }
                //确定数据不为空时候才执行
                if (ChoiceAdditionData(true))
                {
                    // This runs with messages on. A fixed or required group left short shows a
                    // message and keeps the dialog open.
                    if (Params.ItemType == ItemsType.Temp)
                    {
                        // Temporary items hand back the cart lists they were given.
                        ReturnLstAddition = Params.LstAddition;
                        ReturnLstAdditionGroup = Params.LstAdditionGroup;
                    }
                    //关闭并释放内存
                    ClearControl();
                    // When the dialog is shown with ShowDialog, setting DialogResult closes it
                    // once the cleanup above has run.
                    DisposeMemory();
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("FrmDiscountDetailMore:" + ex.Message);
            }
        }

        /// <summary>
        /// 同步商品价格至云端
        /// </summary>
        private void SaveItemByCloud(decimal retailPrice, ref string strMes)
        {
            // Errors are caught and ignored, and strMes keeps what it held, which btnOK_Click sets
            // to "失败".
            try
            {
                if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    // With no network, nothing is sent and strMes stays unchanged, so the price is
                    // not reported as updated.
                    if (!BaseForm.GetNetStateIsOk(false))
                    {
                        string strMessage = "网络环境不可用，修改商品价格资料将不能上传至云端！";
                        DrasaRiaMessageBox.ShowMsg(strMessage);
                        TLog.Log.SaveLogByBusiness(strMessage);
                        return;
                    }

                    // The table has one row and two columns: the variant's id, and its new price
                    // under the field name chosen below.
                    DataTable dtItem = new DataTable();
                    DataColumn dc = new DataColumn() { DataType = typeof(string), ColumnName = "itemId" };
                    dtItem.Columns.Add(dc);
                    //云后台要求传递零售价格到接口（根据租户配置，取对应售价类型的字段传递）
                    string priceType = "retailPrice";
                    // Batch mode sends the price under the wholesale field name instead of the
                    // retail one.
                    if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Batch)
                        priceType = "wholePrice1";

                    dc = new DataColumn() { DataType = typeof(decimal), ColumnName = priceType };
                    dtItem.Columns.Add(dc);
                    DataRow dr = dtItem.NewRow();
                    // curItemId is the highlighted variant's id, set by the selection handler.
                    dr["itemId"] = curItemId;
                    dr[priceType] = retailPrice;
                    dtItem.Rows.Add(dr);
                    // AcceptChanges marks the row Unchanged before the table is serialised.
                    dtItem.AcceptChanges();

                    TransData transData = new TransData();
                    transData.updateData = dtItem;
                    JsonFile<TransData> jsonTransData = new JsonFile<TransData>();
                    // The table travels inside TransData's updateData and is turned into JSON by
                    // JsonFile.
                    string strData = jsonTransData.GetJsonString(transData);

                    if (!String.IsNullOrEmpty(strData))
                    {
                        ResultModel<API.ReturnUpdateItemsInfo> resultModel = null;
                        // The request runs inside the waiting dialog, and resultModel is set from
                        // there.
                        FrmWaiting frm = new FrmWaiting((object sender, EventArgs args) =>
                        {
                            resultModel = API.HttpPostBLL.UpdateItemsInfo(strData);
                        }, 33, "正在更新商品价格,请稍后......");
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        // ShowDialog blocks, so the code below runs only after the waiting dialog
                        // closes.
                        frm.ShowDialog();

                        string currPrice = Params.SalesPrice.ToString();
                        // The log names the item by code and name, and gives the line's sale price
                        // as the old value.
                        string log = String.Format("当前用户{0},同步商品价格至云端,商品{1}原始零售价:{2}-->修改后价格{3}", base.StaffCode, Params.ItemCode + "(" + Params.ItemName + ")", currPrice, retailPrice);
                        string result = "";
                        // A message from the waiting dialog counts as failure, and resultModel is
                        // not read.
                        if (!String.IsNullOrEmpty(frm.Message))
                        {
                            TLog.Log.SaveLogByBusiness("改数量/改价:" + log + " 失败，原因是：" + frm.Message);
                            DrasaRiaMessageBox.ShowMsg(frm.Message);
                            return;
                        }
                        // A failed result shows the composed log text. The server's error message
                        // is logged only when present.
                        if (!resultModel.IsSuccess)
                        {
                            result = "更新商品价格失败";
                            if (!String.IsNullOrEmpty(resultModel.ErrorMessage))
                            {
                                result = resultModel.ErrorMessage;
                                TLog.Log.SaveLogByBusiness("改数量/改价:" + log + " 失败，原因是：" + result);
                            }
                            DrasaRiaMessageBox.ShowMsg(log);
                        }
                        else
                        {
                            // result holds the server's msg, when present, for the failure logs
                            // below.
                            result = (resultModel.Data != null && !String.IsNullOrEmpty(resultModel.Data.msg)) ? resultModel.Data.msg : "";
                            if (resultModel.Data != null)
                            {
                                // Only code "0" counts as success. Local tables are then updated
                                // as in stand-alone mode.
                                if (resultModel.Data.code.Equals("0"))//更新成功
                                {
                                    // After a remote success, the local tables get the same price
                                    // through the same calls as stand-alone mode.
                                    if (ItemBLL.getInstance().ChangeItemPrice(curItemCode, retailPrice) >= 0)
                                    {
                                        if (styleId != "1" || ItemBLL.getInstance().ChangeSpuItemPrice(Params.SpuId, retailPrice) >= 0)
                                        {
                                            // This is the only path that reports "成功" back to
                                            // btnOK_Click.
                                            strMes = "成功";
                                            DrasaRiaMessageBox.ShowMsg("更新商品价格成功");
                                            TLog.Log.SaveLogByBusiness("改数量/改价:" + log + " 成功 ");
                                        }
                                    }
                                }
                                else
                                {
                                    // A code other than "0" is shown as a failure and logged with
                                    // the server message.
                                    DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                                    TLog.Log.SaveLogByBusiness("改数量/改价:" + log + " 失败 " + result);
                                }
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                                TLog.Log.SaveLogByBusiness("改数量/改价:" + log + " 失败 " + result);
                            }
                        }
                    }
                }
                return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断选择加料数据
        /// </summary>
        /// <returns></returns>
        private bool ChoiceAdditionData(bool showDialog)
        {
            #region 选择加料数据
            // With no add-on groups or no add-ons, the method returns true and leaves
            // ReturnLstAddition as it was.
            if (LstAdditionGroup != null && LstAdditionGroup.Count > 0 && LstAddition != null && LstAddition.Count > 0)
            {
                // Only rows that are both chosen and have a quantity above 0 count as selected.
                List<ItemAdditionMaster> choiceAdditions = LstAddition.FindAll(p => p.IsChoice && p.SalesQty > 0);
                if (choiceAdditions == null || choiceAdditions.Count == 0)
                {
                    #region 加料为空清空原有数据
                    // Only ReturnLstAddition is emptied here. ReturnLstAdditionGroup keeps
                    // whatever it last held.
                    if (ReturnLstAddition != null)
                    {
                        ReturnLstAddition.Clear();
                    }
                    // When nothing is chosen, the previous return list is emptied rather than
                    // replaced, so the caller sees no add-ons.
                    return true;
                    #endregion
                }

                #region 同组从购物车获取数量需要一致数据
                // Groups are walked in the lineNo order set in GetAdditionData, and the first
                // group that fails returns false.
                foreach (var group in LstAdditionGroup)
                {
                    #region 必选加料且固定式
                    if (group.IsSingleChoice)
                    {
                        // In amount-only mode (showDialog false), fixed groups are not validated,
                        // so typing never pops up a message.
                        if (!showDialog) continue;
                        var groupAdditions = LstAddition.FindAll(p => p.groupId.Equals(group.id));
                        if (groupAdditions != null && groupAdditions.Count > 0)
                        {
                            var choiceAddition = groupAdditions.FindAll(p => p.IsChoice && p.SalesQty > 0);
                            // selectMode is stored as text and converted for the comparison.
                            int selectMode = DataParse.GetInt(group.selectMode);
                            // A fixed group needs at least selectMode chosen rows. For example,
                            // selectMode "2" with one choice fails.
                            if (choiceAddition == null || choiceAddition.Count == 0 || choiceAddition.Count < selectMode)
                            {
                                DrasaRiaMessageBox.ShowMsg("固定可选加料组【" + group.groupName + "】还存在商品未选择!");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Outside fixed groups, only rows flagged IsMustChoice are required, and
                        // only when messages are enabled.
                        var mustChoiceAdditions = LstAddition.FindAll(p => p.groupId.Equals(group.id) && p.IsMustChoice);
                        if (mustChoiceAdditions != null && mustChoiceAdditions.Count > 0)
                        {
                            // A single chosen required row is enough for the group to pass.
                            var choiceAddition = mustChoiceAdditions.FindAll(p => p.IsChoice && p.SalesQty > 0);
                            if (choiceAddition == null || choiceAddition.Count == 0)
                            {
                                // With messages off, an unmet required group is skipped, and the
                                // return lists below are still built.
                                if (showDialog)
                                {
                                    DrasaRiaMessageBox.ShowMsg("必须加料组【" + group.groupName + "】还存在必选商品未选择!");
                                    return false;
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                #region 购物车传入的加料数量可能异常，需要自动调整
                //如果购物车传入添加工组里面没有值，就添加回去，如果已经存在，就直接新增加料商品
                List<string> groups = choiceAdditions.GroupBy(g => g.groupId).Select(g => g.Key.ToString()).ToList();
                // Both return lists are rebuilt on every call, with groups in LstAdditionGroup
                // order and add-ons ordered by lineNo within each group.
                ReturnLstAddition = new List<ItemAdditionMaster>();
                ReturnLstAdditionGroup = new List<ItemAdditionGroupMaster>();

                LstAdditionGroup.ForEach(g =>
                {
                    // A group is kept only if at least one chosen row belongs to it. For example,
                    // with picks only in group B, group A is left out.
                    if (!String.IsNullOrEmpty(groups.Find(gs => gs.Equals(g.id))))
                    {
                        //有效的加料组
                        ReturnLstAdditionGroup.Add(g);
                    }
                });
                ReturnLstAdditionGroup.ForEach(g =>
                {
                    List<ItemAdditionMaster> googCa = choiceAdditions.FindAll(a => a.groupId.Equals(g.id)).ToList();
                    if (googCa != null && googCa.Count > 0)
                    {
                        googCa = googCa.OrderBy(a => a.lineNo).ToList();
                        // Deep clones are returned, so scaling SalesQty below never changes the
                        // rows shown in the add-on panel.
                        ReturnLstAddition.AddRange(CommonClone.ObjClone<List<ItemAdditionMaster>>.DeepClone(googCa));
                    }
                });

                if (ReturnLstAddition != null && ReturnLstAddition.Count > 0)
                {
                    ReturnLstAddition.ForEach(p =>
                    {
                        // On the first call after an edit opens, the cart's quantities are kept.
                        // After that, a required add-on scales with the line quantity.
                        if (p.IsChoice && p.IsMustChoice && !isFirstAddition)
                        {
                            // For example, mustSelNum 2 with a line quantity of 3 gives an add-on
                            // quantity of 6.
                            p.SalesQty = p.mustSelNum * DataParse.GetDecimal(txtQty.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        }
                    });
                    // Cleared on the first pass that reaches here, including the amount-only pass
                    // made while loading.
                    isFirstAddition = false;
                    return true;
                }
                return true;
                #endregion
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 清除上位数字
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Acts as backspace for the keypad, removing the last character of the box that
            // textFocu names.
            string strNum = "";

            if (textFocu == 0)//表示数量
            {
                strNum = txtQty.Text;
            }
            else if (textFocu == 1)//现价
            {
                strNum = txtXianjia.Text;
            }

            if (!string.IsNullOrEmpty(strNum))
            {
                if (textFocu == 0)
                {
                    // For example, "12.5" becomes "12.", and the change runs the box's TextChanged
                    // handler.
                    txtQty.Text = strNum.Substring(0, strNum.Length - 1);
                }
                else if (textFocu == 1)
                {
                    txtXianjia.Text = strNum.Substring(0, strNum.Length - 1);
                }

                if (textFocu == 0)
                {
                    txtQty.Focus();
                }
                else if (textFocu == 1)
                {
                    txtXianjia.Focus();
                }
            }
            else
            {
                // An empty box just gets its focus back.
                if (textFocu == 0)
                {
                    txtQty.Focus();
                }
                else if (textFocu == 1)
                {
                    txtXianjia.Focus();
                }
            }
        }

        /// <summary>
        /// 输入验证,指示数量文本框在输入值时选定
        /// </summary>
        private void txtQty_Validating(object sender, CancelEventArgs e)
        {
            // The keypad buttons take focus, which raises Validating on the box being left. That
            // is how textFocu remembers which box the keypad should write to.
            textFocu = 0;
        }

        /// <summary>
        /// 输入验证,指示数量文本框在输入值时选定
        /// </summary>
        private void txtXianjia_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the price box sets 1, mirroring the quantity box.
            textFocu = 1;
        }

        /// <summary>
        /// 输入值替换文本框改变事件
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal newQty = 0.00m;
                // Without quantity permission, the subtotal is computed from the last accepted
                // quantity, while the text box keeps what was typed.
                if (GetQtyJurisdiction())
                {
                    decimal result;
                    if (Decimal.TryParse(txtQty.Text.Trim(), out result))
                    {
                        // A parsed value passes through DataParse.GetDecimal with the configured
                        // QtyNumber before use.
                        newQty = DataParse.GetDecimal(result, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    }//string为空遇到的问题，所以需要手动重置为0
                    else if (string.IsNullOrEmpty(txtQty.Text.Trim()))
                    {
                        // An empty box gives 0, so the subtotal shows 0 until a digit is typed.
                        newQty = 0;
                    }
                    else
                    {
                        // Text that does not parse, such as a lone ".", falls back to tmpQty.
                        newQty = DataParse.GetDecimal(tmpQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    }
                }
                else
                {
                    newQty = DataParse.GetDecimal(tmpQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                }
                // CalcAdditionData also writes the subtotal. The line below overwrites it with the
                // quantity just resolved here.
                decimal AddPrice = CalcAdditionData();
                //小计
                lblXiaoji.Text = Decimal.Round((newQty) * (DataParse.GetDecimal(txtXianjia.Text.Trim()) + AddPrice), 2).ToString();
                // qty is updated last, so the price handler multiplies by the quantity resolved
                // here.
                qty = newQty;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 输入值替换文本框改变事件
        /// </summary>
        private void txtXianjia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal newXianjia = 0.00m;
                // The price permission check runs on every change. Once the permission is granted,
                // it does nothing.
                GetXianjiaJurisdiction();
                if (priceJurisdiction)
                {
                    decimal result;
                    if (Decimal.TryParse(txtXianjia.Text.Trim(), out result))
                    {
                        newXianjia = DataParse.GetDecimal(result);
                    }//string为空遇到的问题，所以需要手动重置为0
                    else if (string.IsNullOrEmpty(txtXianjia.Text.Trim()))
                    {
                        // With permission, empty text resolves to 0, so the subtotal shows 0.
                        newXianjia = 0;
                    }
                    else
                    {
                        // Unparsable text, such as a lone ".", keeps the last resolved price.
                        newXianjia = tmpXianjia;
                    }
                }
                else
                {
                    // Without price permission, the typed text is still used for the subtotal.
                    newXianjia = DataParse.GetDecimal(txtXianjia.Text.Trim());
                }
                decimal AddPrice = CalcAdditionData();
                //小计
                lblXiaoji.Text = Decimal.Round((qty) * (newXianjia + AddPrice), 2).ToString();
                // Keeps the last resolved price as the fallback for unparsable text.
                tmpXianjia = newXianjia;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 指示数量文本框在输入值时被选定
        /// </summary>
        private void txtQty_Enter(object sender, EventArgs e)
        {
            // textFocu is set before the check, so the keypad targets this box even when
            // permission is refused.
            textFocu = 0;
            GetQtyJurisdiction();
        }

        /// <summary>
        /// 指示数量文本框在输入值时被选定
        /// </summary>
        private void txtXianjia_Enter(object sender, EventArgs e)
        {
            textFocu = 1;
            // The price check runs each time the box is entered, until permission is granted.
            GetXianjiaJurisdiction();
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        private void FrmDiscountDetail_Shown(object sender, EventArgs e)
        {
            // Theme and keypad styling are applied on Shown, after Load has built the panels.
            ChangeThemeByMs();
            SetFrmDiscountDetailUI();
            // The salesperson and remark inputs are enabled only when a store system code exists.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                // The picker button and the remark box are enabled together with the name box.
                txtStaffName.Enabled = true;
                btnSearch.Enabled = true;
                txtRemark.Enabled = true;
            }
            // The flavour panel is the first tab shown.
            FlpControlStyle(true);

            // This setting locks the price box after any load-time enabling.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                txtXianjia.Enabled = false;
            }
        }

        /// <summary>
        /// 输入验证文本框 
        /// </summary>
        private void txtXianjia_KeyPress(object sender, KeyPressEventArgs e)
        {
            //"." 检查
            string xianjiaText = txtXianjia.Text;
            // KeyPress fires before the key changes the text, so the TryParse at the end stores
            // the value as it was before this key. KeyChar 8 is backspace, which is never blocked
            // by the length or decimal rules.
            if (string.IsNullOrEmpty(xianjiaText) && e.KeyChar == '.')
            {
                // A leading dot is refused.
                e.Handled = true;
            }
            else if (!string.IsNullOrEmpty(xianjiaText) && e.KeyChar == '.' && xianjiaText.Contains("."))
            {
                // A second dot is refused.
                e.Handled = true;
            }
            //长度超过
            else if (!string.IsNullOrEmpty(xianjiaText) && xianjiaText.Length > 8 && e.KeyChar != 8)
            {
                // Keys other than backspace are refused once the text exceeds eight characters.
                // Typing is also capped by the box's MaxLength of 8.
                e.Handled = true;
            }
            //小数点超过2位
            else if ((xianjiaText.Contains(".")) && e.KeyChar != 8)
            {
                string strNumSubstring = xianjiaText.Substring(xianjiaText.LastIndexOf('.') + 1);
                // With two digits after the dot, one more key is accepted. Three digits block
                // every key but backspace. For example, "12.34" accepts one more digit and
                // "12.345" accepts none.
                if (strNumSubstring != null && strNumSubstring.Length > 2)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Other non-digit keys are refused unless they are backspace or a dot.
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            // TryParse sets the out value to 0 on failure, so an empty or "." text leaves
            // tmpXianjia at 0.
            decimal.TryParse(txtXianjia.Text, out tmpXianjia);
        }

        /// <summary>
        /// 输入验证文本框
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            //"." 检查
            string qtyText = txtQty.Text;
            // The quantity box uses the same leading-dot and second-dot rules as the price box.
            if (string.IsNullOrEmpty(qtyText) && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else if (!string.IsNullOrEmpty(qtyText) && e.KeyChar == '.' && qtyText.Contains("."))
            {
                e.Handled = true;
            }
            //长度超过8
            else if (!string.IsNullOrEmpty(qtyText) && qtyText.Length >= 8 && e.KeyChar != 8)
            {
                // The quantity box blocks once eight characters are already typed, one character
                // sooner than the price box's test.
                e.Handled = true;
            }
            //小数点超过2位
            else if ((qtyText.Contains(".")) && e.KeyChar != 8)
            {
                string strNumSubstring = qtyText.Substring(qtyText.LastIndexOf('.') + 1);
                if (strNumSubstring != null && strNumSubstring.Length > 2)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Non-digit keys other than backspace and dot are refused.
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            // TryParse sets the out value to 0 on failure, so an empty box leaves tmpQty at 0.
            decimal.TryParse(txtQty.Text.Trim(), out tmpQty);
        }

        /// <summary>
        /// 设置导购员快捷方式
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The select button opens the same picker as a click on the name box.
            SetCsmShortcut();
        }
        #endregion

        #region 获取焦点事件

        /// <summary>
        /// 加载分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSpecificationsRowList1_Selected(object sender, SelectSpecificationsEventArgs e)
        {
            try
            {
                // This is the highlight colour. Any row painted with it is reset to white before
                // the current row is painted.
                Color bdClr = Color.FromArgb(149, 195, 133);
                foreach (object item in this.ucSpecificationsRowList1.Controls)
                {
                    if (item is UCSpecificationsRow && (item as UCSpecificationsRow).BackColor == bdClr)
                    {
                        (item as UCSpecificationsRow).BackColor = Color.White;
                    }
                }
                // With no current row, nothing changes.
                if (this.ucSpecificationsRowList1.CurrentUCSales != null)
                {
                    CurrentUCSpecificationsRow = this.ucSpecificationsRowList1.CurrentUCSales;
                    this.ucSpecificationsRowList1.CurrentUCSales.BackColor = bdClr;
                    if (this.CurrentUCSpecificationsRow.salesItem != null)
                    {
                        // The variant's RetailPrice becomes the new price, unless the
                        // first-selection rule below keeps the line's price.
                        decimal salesPrice = this.CurrentUCSpecificationsRow.salesItem.RetailPrice;
                        // styleId, curItemCode and curItemId feed the catalogue price sync in
                        // btnOK_Click and SaveItemByCloud.
                        styleId = this.CurrentUCSpecificationsRow.salesItem.StyleId;
                        curItemCode = this.CurrentUCSpecificationsRow.salesItem.ItemCode;
                        curItemId = this.CurrentUCSpecificationsRow.salesItem.Id;
                        // On edit, the first selection keeps the line's current price instead of
                        // the variant's retail price.
                        if (isFirstSpecification)
                        {
                            if (Params.SalesPrice != salesPrice)
                            {
                                salesPrice = Params.SalesPrice;
                            }
                            isFirstSpecification = false;
                        }
                        // The title shows the selected variant's item name.
                        lblTitle.Text = CurrentUCSpecificationsRow.salesItem.ItemName;

                        #region 规格明细点击，现价重新赋值
                        // Detached so that setting the price does not run the price permission
                        // check.
                        this.txtXianjia.TextChanged -= new EventHandler(this.txtXianjia_TextChanged);
                        // The shown price becomes the new baseline, so OK checks discounts only
                        // when the cashier changes it after picking.
                        oldSalesPrice = salesPrice;
                        txtXianjia.Text = salesPrice.ToString();
                        this.txtXianjia.TextChanged += new EventHandler(this.txtXianjia_TextChanged);
                        // The first character of the row's price label is dropped.
                        lblCostPrice.Text = CurrentUCSpecificationsRow.lblSalesPrice.Text.Substring(1, CurrentUCSpecificationsRow.lblSalesPrice.Text.Length - 1).ToString();
                        // Recomputes the subtotal with the new price.
                        txtQty_TextChanged(null, null);
                        #endregion
                    }
                }
            }
            catch { }
        }

        #endregion

        #region 动态属性

        /// <summary>
        /// 加载式样
        /// </summary>
        private void LoadFlavor()
        {
            try
            {
                // Nothing is built for an empty attribute string, and the flavour panel keeps its
                // current contents.
                if (!String.IsNullOrEmpty(strDynamicAttr))
                {
                    // The JSON string is read into the attribute list that the buttons and the
                    // return value share.
                    itemDynamicAttrList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ItemDynamicAttrHMaster>>(strDynamicAttr);
                    flpItemDynamicAttr.Controls.Clear();
                    flpItemDynamicAttr.Font = new Font("宋体", 12);

                    if (itemDynamicAttrList != null)
                    {
                        int attrCount = itemDynamicAttrList.Count;
                        // Each attribute group gets one label and one table.
                        attrGroupNameAdd = new Label[attrCount];
                        tlpAdd = new TableLayoutPanel[attrCount];
                        attrGroupValueAdd = null;
                        for (int j = 0; j < itemDynamicAttrList.Count; j++)
                        {
                            attrGroupNameAdd[j] = new Label();
                            attrGroupNameAdd[j].Name = itemDynamicAttrList[j].id;
                            // The label text marks the group as single or multiple choice.
                            attrGroupNameAdd[j].Text = itemDynamicAttrList[j].attrGroupName + (itemDynamicAttrList[j].Single ? "(单选)" : "(可多选)");
                            // The Single flag is stored in the Tag of both the label and the value
                            // buttons.
                            attrGroupNameAdd[j].Tag = itemDynamicAttrList[j].Single;
                            attrGroupNameAdd[j].Font = new Font("宋体", 10);
                            attrGroupNameAdd[j].Width = 200;
                            attrGroupNameAdd[j].Margin = new Padding(7, 0, 0, 0);
                            flpItemDynamicAttr.Controls.Add(attrGroupNameAdd[j]);

                            tlpAdd[j] = new TableLayoutPanel();
                            tlpAdd[j].Width = 220;
                            tlpAdd[j].ColumnCount = 3;
                            // Three equal percentage columns hold the value buttons.
                            for (int i = 0; i < 3; i++)
                            {
                                tlpAdd[j].ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
                            }

                            if (itemDynamicAttrList[j].allAttr != null && itemDynamicAttrList[j].allAttr.Count > 0)
                            {
                                int attrValueCount = itemDynamicAttrList[j].allAttr.Count;
                                attrGroupValueAdd = new Button[attrValueCount];
                                // allAttrCount limits the default pre-check to one button per
                                // group.
                                int allAttrCount = 0;
                                for (int i = 0; i < itemDynamicAttrList[j].allAttr.Count; i++)
                                {
                                    attrGroupValueAdd[i] = new Button();
                                    // The name joins the group id and the value. The click handler
                                    // finds the group by this id and the previous choice by this
                                    // name.
                                    attrGroupValueAdd[i].Name = itemDynamicAttrList[j].id + itemDynamicAttrList[j].allAttr[i].value;
                                    attrGroupValueAdd[i].Text = itemDynamicAttrList[j].allAttr[i].value; ;
                                    attrGroupValueAdd[i].Tag = itemDynamicAttrList[j].Single;
                                    attrGroupValueAdd[i].Width = 85;
                                    attrGroupValueAdd[i].Height = 35;
                                    attrGroupValueAdd[i].ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                    attrGroupValueAdd[i].FlatStyle = FlatStyle.Flat;
                                    // Detaching before attaching keeps a single Click subscription
                                    // per button.
                                    attrGroupValueAdd[i].Click -= btnDynamicAttr_Click;
                                    attrGroupValueAdd[i].Click += btnDynamicAttr_Click;
                                    // Only the first value equal to the default is pre-checked in
                                    // a single-choice group.
                                    if (itemDynamicAttrList[j].Single && !String.IsNullOrEmpty(itemDynamicAttrList[j].defaultVal) && itemDynamicAttrList[j].allAttr[i].value.Equals(itemDynamicAttrList[j].defaultVal) && allAttrCount == 0)
                                    {
                                        // isCheck "1" is the checked marker that the click handler
                                        // and LoadFlavorEdit read.
                                        itemDynamicAttrList[j].allAttr[i].isCheck = "1";
                                        attrGroupValueAdd[i].FlatAppearance.BorderSize = 1;
                                        attrGroupValueAdd[i].BackColor = ColorTranslator.FromHtml("#FF6C00");
                                        attrGroupValueAdd[i].ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                                        allAttrCount++;
                                    }
                                    tlpAdd[j].AutoSize = true;
                                    tlpAdd[j].Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                                    tlpAdd[j].Margin = new Padding(7, 0, 0, 0);
                                    tlpAdd[j].Controls.Add(attrGroupValueAdd[i]);
                                }
                            }
                            // The table is added after its buttons, just below the group's label.
                            flpItemDynamicAttr.Controls.Add(tlpAdd[j]);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 编辑状态下加载式样
        /// </summary>
        private void LoadFlavorEdit()
        {
            try
            {
                if (strDynamicAttrEdit != null)
                {
                    // This is the same list object as strDynamicAttrEdit, taken from
                    // Params.DynamicAttrList, so clicks change those attribute objects directly.
                    itemDynamicAttrList = strDynamicAttrEdit;
                    flpItemDynamicAttr.Controls.Clear();
                    flpItemDynamicAttr.Font = new Font("宋体", 12);

                    if (itemDynamicAttrList != null)
                    {
                        int attrCount = itemDynamicAttrList.Count;
                        attrGroupNameEdit = new Label[attrCount];
                        tlpEdit = new TableLayoutPanel[attrCount];
                        attrGroupValueEdit = null;
                        for (int j = 0; j < itemDynamicAttrList.Count; j++)
                        {
                            attrGroupNameEdit[j] = new Label();
                            attrGroupNameEdit[j].Name = itemDynamicAttrList[j].id;
                            attrGroupNameEdit[j].Text = itemDynamicAttrList[j].attrGroupName + (itemDynamicAttrList[j].Single ? "(单选)" : "(可多选)");
                            attrGroupNameEdit[j].Tag = itemDynamicAttrList[j].Single;
                            attrGroupNameEdit[j].Font = new Font("宋体", 10);
                            attrGroupNameEdit[j].Width = 200;
                            attrGroupNameEdit[j].Margin = new Padding(7, 0, 0, 0);
                            flpItemDynamicAttr.Controls.Add(attrGroupNameEdit[j]);

                            tlpEdit[j] = new TableLayoutPanel();
                            tlpEdit[j].Width = 220;
                            tlpEdit[j].ColumnCount = 3;
                            for (int i = 0; i < 3; i++)
                            {
                                tlpEdit[j].ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
                            }

                            if (itemDynamicAttrList[j].allAttr != null && itemDynamicAttrList[j].allAttr.Count > 0)
                            {
                                int attrValueCount = itemDynamicAttrList[j].allAttr.Count;
                                attrGroupValueEdit = new Button[attrValueCount];
                                for (int i = 0; i < itemDynamicAttrList[j].allAttr.Count; i++)
                                {
                                    attrGroupValueEdit[i] = new Button();
                                    attrGroupValueEdit[i].Name = itemDynamicAttrList[j].id + itemDynamicAttrList[j].allAttr[i].value;
                                    attrGroupValueEdit[i].Text = itemDynamicAttrList[j].allAttr[i].value; ;
                                    attrGroupValueEdit[i].Tag = itemDynamicAttrList[j].Single;
                                    attrGroupValueEdit[i].Width = 85;
                                    attrGroupValueEdit[i].Height = 35;
                                    attrGroupValueEdit[i].ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                    attrGroupValueEdit[i].FlatStyle = FlatStyle.Flat;
                                    attrGroupValueEdit[i].Click -= btnDynamicAttr_Click;
                                    attrGroupValueEdit[i].Click += btnDynamicAttr_Click;
                                    tlpEdit[j].AutoSize = true;
                                    // Edit tables dock left, while add tables anchor left and
                                    // right.
                                    tlpEdit[j].Dock = DockStyle.Left;
                                    tlpEdit[j].Margin = new Padding(7, 0, 0, 0);
                                    // Unlike LoadFlavor, no default is applied here. The saved
                                    // isCheck values alone decide each button's look.
                                    tlpEdit[j].Controls.Add(attrGroupValueEdit[i]);
                                    // A null or empty isCheck is drawn unchecked, and any other
                                    // value checked.
                                    if (itemDynamicAttrList[j].allAttr[i].isCheck == null || itemDynamicAttrList[j].allAttr[i].isCheck == "")
                                    {
                                        attrGroupValueEdit[i].FlatAppearance.BorderSize = 1;
                                        attrGroupValueEdit[i].BackColor = Color.White;
                                        attrGroupValueEdit[i].ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                        attrGroupValueEdit[i].FlatStyle = FlatStyle.Flat;
                                    }
                                    else
                                    {
                                        attrGroupValueEdit[i].FlatAppearance.BorderSize = 1;
                                        attrGroupValueEdit[i].BackColor = ColorTranslator.FromHtml("#FF6C00");
                                        attrGroupValueEdit[i].ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                                    }
                                }
                            }
                            flpItemDynamicAttr.Controls.Add(tlpEdit[j]);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// btnDynamicAttr_Click
        /// </summary>
        private void btnDynamicAttr_Click(object sender, EventArgs e)
        {
            try
            {
                Button btnAttr = (Button)sender;
                if (btnAttr != null)
                {
                    string Buttonname = btnAttr.Name;
                    string ButtonValue = btnAttr.Text;
                    if (btnAttr.Text != null && itemDynamicAttrList != null)
                    {
                        for (int i = 0; i < itemDynamicAttrList.Count; i++)
                        {
                            // A group matches when its id is contained in the button name, which
                            // is the group id followed by the value.
                            if (Buttonname.Contains(itemDynamicAttrList[i].id))
                            {
                                for (int j = 0; j < itemDynamicAttrList[i].allAttr.Count; j++)
                                {
                                    // Within the matched group, the value is found by its text.
                                    if (itemDynamicAttrList[i].allAttr[j].value == ButtonValue)
                                    {
                                        // An unchecked value becomes checked, and a checked one
                                        // becomes unchecked, in both kinds of group.
                                        if (itemDynamicAttrList[i].allAttr[j].isCheck == null || itemDynamicAttrList[i].allAttr[j].isCheck == "")
                                        {
                                            //同组之前有数据单选时候需要清除之前点击的数据显示
                                            if (itemDynamicAttrList[i].Single)
                                            {
                                                // In a single-choice group, the earlier checked
                                                // value is cleared before the clicked one is
                                                // checked.
                                                var isSingle = itemDynamicAttrList[i].allAttr.FirstOrDefault(p => !String.IsNullOrEmpty(p.isCheck) && p.isCheck.Equals("1"));
                                                if (isSingle != null)
                                                {
                                                    // The earlier button is found by the same
                                                    // id-plus-value name, inside the clicked button's
                                                    // parent table.
                                                    var oldAttrValue = CommonFormSet.FindControl<Button>(btnAttr.Parent, itemDynamicAttrList[i].id + isSingle.value);
                                                    //如果控件不存在则忽略
                                                    if (oldAttrValue != null)
                                                    {
                                                        oldAttrValue.FlatAppearance.BorderSize = 1;
                                                        oldAttrValue.BackColor = Color.White;
                                                        oldAttrValue.ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                                        oldAttrValue.FlatStyle = FlatStyle.Flat;
                                                        // The earlier value loses its mark only when its
                                                        // button was found.
                                                        isSingle.isCheck = "";
                                                    }
                                                }
                                            }
                                            itemDynamicAttrList[i].allAttr[j].isCheck = "1";
                                            if (btnAttr != null)
                                            {
                                                btnAttr.FlatAppearance.BorderSize = 1;
                                                btnAttr.BackColor = ColorTranslator.FromHtml("#FF6C00");
                                                btnAttr.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                                            }
                                        }
                                        else
                                        {
                                            itemDynamicAttrList[i].allAttr[j].isCheck = "";
                                            if (btnAttr != null)
                                            {
                                                btnAttr.FlatAppearance.BorderSize = 1;
                                                btnAttr.BackColor = Color.White;
                                                btnAttr.ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                                btnAttr.FlatStyle = FlatStyle.Flat;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        #endregion

        #region 上下页

        /// <summary>
        /// btnPageUp_Click
        /// </summary>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // Paging stays within 1 to nTTLPage. With 0 pages, page down does nothing.
            if (nPageIndex > 1 && (nPageIndex - 1) >= 1)
            {
                // For example, going from page 2 to page 1 rebinds LineNo 1 to 5.
                nPageIndex--;
                BindLeftMenu(nPageIndex);
            }
        }

        /// <summary>
        /// btnPageDown_Click
        /// </summary>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            if (nPageIndex < nTTLPage && (nPageIndex + 1) <= nTTLPage)
            {
                // With 11 variants, or 3 pages, page down stops at page 3, which shows LineNo 11
                // only.
                nPageIndex++;
                BindLeftMenu(nPageIndex);
            }
        }
        #endregion

        /// <summary>
        /// 加料tab选择
        /// </summary>
        private void BtnDynamicAttrClick(object sender, EventArgs e)
        {
            // Shows the flavour panel and hides the add-on panel.
            FlpControlStyle(true);
        }

        /// <summary>
        /// 加料组tab选择
        /// </summary>
        private void BtnAdditionClick(object sender, EventArgs e)
        {
            // Shows the add-on panel and hides the flavour panel.
            FlpControlStyle(false);
        }

        /// <summary>
        /// 数据显示风格
        /// </summary>
        private void FlpControlStyle(bool showDynamicAttr)
        {
            // Both panels take their width from PanelCenter, and the add-on panel is 8 pixels
            // narrower.
            flpItemDynamicAttr.Width = PanelCenter.Width - 2;
            FlpAddition.Width = PanelCenter.Width - 10;
            flpItemDynamicAttr.Visible = showDynamicAttr;
            FlpAddition.Visible = !showDynamicAttr;
            // The visible tab's button gets the light orange fill and orange text. The other
            // button turns transparent with black text.
            BtnDynamicAttr.BtnBackColor = flpItemDynamicAttr.Visible ? Color.FromArgb(252, 238, 220) : Color.Transparent;
            BtnDynamicAttr.BtnForeColor = flpItemDynamicAttr.Visible ? Color.FromArgb(247, 132, 37) : Color.Black;
            BtnAddition.BtnBackColor = FlpAddition.Visible ? Color.FromArgb(252, 238, 220) : Color.Transparent;
            BtnAddition.BtnForeColor = FlpAddition.Visible ? Color.FromArgb(247, 132, 37) : Color.Black;
        }

        /// <summary>
        /// 同步价格
        /// </summary>
        private void PicSyncPriceClick(object sender, EventArgs e)
        {
            try
            {
                // flags says whether this cashier may toggle the sync. It does not change
                // handSyncFlag by itself.
                bool flags = false;
                // An empty staff code, staff code "1001", PriceAdjustment or rule 13 allow
                // toggling. Otherwise a click leaves the flag unchanged.
                if (!String.IsNullOrEmpty(base.StaffCode) && base.StaffCode != "1001")
                {
                    if (!SysConfig.GetInstance().G_LoginStaff.PriceAdjustment)
                    {
                        // Rule 13 is asked for only when the logged-in staff lacks
                        // PriceAdjustment.
                        if (!GetStaffRule(Authorize.Rule_13, base.StaffCode))
                        {
                            flags = false;
                        }
                        else
                        {
                            flags = true;
                        }
                    }
                    else
                    {
                        flags = true;
                    }
                }
                else
                {
                    flags = true;
                }
                // With flags true, each click flips the flag. With flags false, the flag is kept
                // and the icon below is still redrawn.
                handSyncFlag = flags ? !handSyncFlag : handSyncFlag;
                picSyncPrice.BackgroundImageLayout = ImageLayout.Stretch;
                // The Sync image shows when syncing is on, and UnSync when it is off.
                picSyncPrice.BackgroundImage = handSyncFlag ? ResourceMain.Sync : ResourceMain.UnSync;
            }
            catch { }
        }

        /// <summary>
        /// 标记
        /// </summary>
        private void BtnRemarkClick(object sender, EventArgs e)
        {
            // The remark picker is opened with false. On OK, its Remark replaces whatever was
            // typed in the box.
            FrmSaleRemark frm = new FrmSaleRemark(false);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                txtRemark.Text = frm.Remark;
            }
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        private void DisposeMemory()
        {
            // Two collections, each followed by waiting for finalizers, so objects released by the
            // first finalizers are collected by the second.
            GC.Collect();//清除托管所未使用的垃圾
            GC.WaitForPendingFinalizers();
            Thread.Sleep(1);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing from code and the container exists. The
            // base class then releases the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDiscountDetailMore));
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXianjia = new System.Windows.Forms.TextBox();
            this.ptbXianjia = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.BtnRemark = new DrasaRia.TControl.TButton();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ptbRemark = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNumDot = new System.Windows.Forms.Button();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnNum4 = new System.Windows.Forms.Button();
            this.btnNum7 = new System.Windows.Forms.Button();
            this.btnNum5 = new System.Windows.Forms.Button();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnNum0 = new System.Windows.Forms.Button();
            this.btnNum1 = new System.Windows.Forms.Button();
            this.btnNum2 = new System.Windows.Forms.Button();
            this.btnNum8 = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnNum6 = new System.Windows.Forms.Button();
            this.btnNum9 = new System.Windows.Forms.Button();
            this.btnNum3 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSyncPirce = new System.Windows.Forms.Label();
            this.picSyncPrice = new System.Windows.Forms.PictureBox();
            this.lblCostPrice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.txtStaffName = new TextBoxWatermark.WatermarkTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ptbDaogou = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblAdditionAmt = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblXiaoji = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.flpItemDynamicAttr = new System.Windows.Forms.FlowLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.ptbQty = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PanelCenter = new System.Windows.Forms.Panel();
            this.FlpAddition = new System.Windows.Forms.FlowLayoutPanel();
            this.BtnGroupBase = new DrasaRia.TControl.UControlBase();
            this.BtnDynamicAttr = new DrasaRia.TControl.UCButton();
            this.BtnAddition = new DrasaRia.TControl.UCButton();
            this.label18 = new System.Windows.Forms.Label();
            this.btnPageDown = new DrasaRia.TControl.TButton();
            this.btnPageUp = new DrasaRia.TControl.TButton();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.ucSpecificationsRowList1 = new UCSpecificationsRowList();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbXianjia)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRemark)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSyncPrice)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDaogou)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbQty)).BeginInit();
            this.PanelCenter.SuspendLayout();
            this.BtnGroupBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(822, 45);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txtXianjia);
            this.panel4.Controls.Add(this.ptbXianjia);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Location = new System.Drawing.Point(1, 43);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(349, 38);
            this.panel4.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(53, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 310;
            this.label2.Text = "label2";
            // 
            // txtXianjia
            // 
            this.txtXianjia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtXianjia.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.txtXianjia.Location = new System.Drawing.Point(204, 6);
            this.txtXianjia.MaxLength = 8;
            this.txtXianjia.Name = "txtXianjia";
            this.txtXianjia.Size = new System.Drawing.Size(138, 25);
            this.txtXianjia.TabIndex = 2;
            this.txtXianjia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXianjia.TextChanged += new System.EventHandler(this.txtXianjia_TextChanged);
            this.txtXianjia.Validating += new System.ComponentModel.CancelEventHandler(this.txtXianjia_Validating);
            this.txtXianjia.Enter += new System.EventHandler(this.txtXianjia_Enter);
            this.txtXianjia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXianjia_KeyPress);
            // 
            // ptbXianjia
            // 
            this.ptbXianjia.BackColor = System.Drawing.Color.Transparent;
            this.ptbXianjia.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.KeyBordSearch;
            this.ptbXianjia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbXianjia.Location = new System.Drawing.Point(196, 2);
            this.ptbXianjia.Name = "ptbXianjia";
            this.ptbXianjia.Size = new System.Drawing.Size(150, 34);
            this.ptbXianjia.TabIndex = 10;
            this.ptbXianjia.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.Location = new System.Drawing.Point(5, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "售价:";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.BtnRemark);
            this.panel8.Controls.Add(this.txtRemark);
            this.panel8.Controls.Add(this.label9);
            this.panel8.Controls.Add(this.ptbRemark);
            this.panel8.Location = new System.Drawing.Point(1, 214);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(349, 45);
            this.panel8.TabIndex = 5;
            // 
            // BtnRemark
            // 
            this.BtnRemark.BackColor = System.Drawing.Color.Gray;
            this.BtnRemark.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtnRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRemark.Font = new System.Drawing.Font("宋体", 12F);
            this.BtnRemark.ForeColor = System.Drawing.Color.White;
            this.BtnRemark.FunctionName = null;
            this.BtnRemark.Location = new System.Drawing.Point(286, 9);
            this.BtnRemark.Name = "BtnRemark";
            this.BtnRemark.Size = new System.Drawing.Size(52, 30);
            this.BtnRemark.TabIndex = 273;
            this.BtnRemark.Text = "选择";
            this.BtnRemark.UseVisualStyleBackColor = false;
            this.BtnRemark.Click += new System.EventHandler(this.BtnRemarkClick);
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.txtRemark.Location = new System.Drawing.Point(62, 12);
            this.txtRemark.MaxLength = 45;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(210, 24);
            this.txtRemark.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F);
            this.label9.Location = new System.Drawing.Point(5, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 16);
            this.label9.TabIndex = 9;
            this.label9.Text = "备注:";
            // 
            // ptbRemark
            // 
            this.ptbRemark.BackColor = System.Drawing.Color.Transparent;
            this.ptbRemark.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.KeyBordSearch;
            this.ptbRemark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbRemark.Location = new System.Drawing.Point(59, 5);
            this.ptbRemark.Name = "ptbRemark";
            this.ptbRemark.Size = new System.Drawing.Size(220, 37);
            this.ptbRemark.TabIndex = 8;
            this.ptbRemark.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel1.Controls.Add(this.btnNumDot);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnNum4);
            this.panel1.Controls.Add(this.btnNum7);
            this.panel1.Controls.Add(this.btnNum5);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnNum0);
            this.panel1.Controls.Add(this.btnNum1);
            this.panel1.Controls.Add(this.btnNum2);
            this.panel1.Controls.Add(this.btnNum8);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnNum6);
            this.panel1.Controls.Add(this.btnNum9);
            this.panel1.Controls.Add(this.btnNum3);
            this.panel1.Location = new System.Drawing.Point(1, 260);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(347, 290);
            this.panel1.TabIndex = 5;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnNumDot
            // 
            this.btnNumDot.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNumDot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNumDot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNumDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNumDot.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNumDot.ForeColor = System.Drawing.Color.White;
            this.btnNumDot.Image = global::DrasaRia.MainMenu.Properties.Resources.btnNumDot;
            this.btnNumDot.Location = new System.Drawing.Point(84, 217);
            this.btnNumDot.Name = "btnNumDot";
            this.btnNumDot.Size = new System.Drawing.Size(82, 72);
            this.btnNumDot.TabIndex = 10;
            this.btnNumDot.Tag = ".";
            this.btnNumDot.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 21F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(248, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(97, 144);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "确认\r\nEnter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNum4
            // 
            this.btnNum4.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum4.ForeColor = System.Drawing.Color.White;
            this.btnNum4.Location = new System.Drawing.Point(2, 73);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(82, 72);
            this.btnNum4.TabIndex = 3;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = false;
            // 
            // btnNum7
            // 
            this.btnNum7.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum7.ForeColor = System.Drawing.Color.White;
            this.btnNum7.Location = new System.Drawing.Point(2, 1);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(82, 72);
            this.btnNum7.TabIndex = 0;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = false;
            // 
            // btnNum5
            // 
            this.btnNum5.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum5.ForeColor = System.Drawing.Color.White;
            this.btnNum5.Location = new System.Drawing.Point(84, 73);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(82, 72);
            this.btnNum5.TabIndex = 4;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.Image = global::DrasaRia.MainMenu.Properties.Resources.btn_clear;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(166, 217);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 72);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNum0
            // 
            this.btnNum0.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum0.ForeColor = System.Drawing.Color.White;
            this.btnNum0.Location = new System.Drawing.Point(2, 217);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(82, 72);
            this.btnNum0.TabIndex = 9;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = false;
            // 
            // btnNum1
            // 
            this.btnNum1.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum1.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum1.ForeColor = System.Drawing.Color.White;
            this.btnNum1.Location = new System.Drawing.Point(2, 145);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(82, 72);
            this.btnNum1.TabIndex = 6;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = false;
            // 
            // btnNum2
            // 
            this.btnNum2.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum2.ForeColor = System.Drawing.Color.White;
            this.btnNum2.Location = new System.Drawing.Point(84, 145);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(82, 72);
            this.btnNum2.TabIndex = 7;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = false;
            // 
            // btnNum8
            // 
            this.btnNum8.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum8.ForeColor = System.Drawing.Color.White;
            this.btnNum8.Location = new System.Drawing.Point(84, 1);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(82, 72);
            this.btnNum8.TabIndex = 1;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = false;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("黑体", 21F, System.Drawing.FontStyle.Bold);
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(248, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(97, 144);
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "清零";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnNum6
            // 
            this.btnNum6.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum6.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum6.ForeColor = System.Drawing.Color.White;
            this.btnNum6.Location = new System.Drawing.Point(166, 73);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(82, 72);
            this.btnNum6.TabIndex = 5;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = false;
            // 
            // btnNum9
            // 
            this.btnNum9.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum9.ForeColor = System.Drawing.Color.White;
            this.btnNum9.Location = new System.Drawing.Point(166, 1);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(82, 72);
            this.btnNum9.TabIndex = 2;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = false;
            // 
            // btnNum3
            // 
            this.btnNum3.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum3.ForeColor = System.Drawing.Color.White;
            this.btnNum3.Location = new System.Drawing.Point(166, 145);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(82, 72);
            this.btnNum3.TabIndex = 8;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblSyncPirce);
            this.panel3.Controls.Add(this.picSyncPrice);
            this.panel3.Controls.Add(this.lblCostPrice);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(1, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(347, 38);
            this.panel3.TabIndex = 8;
            // 
            // lblSyncPirce
            // 
            this.lblSyncPirce.AutoSize = true;
            this.lblSyncPirce.Font = new System.Drawing.Font("宋体", 12F);
            this.lblSyncPirce.Location = new System.Drawing.Point(126, 10);
            this.lblSyncPirce.Name = "lblSyncPirce";
            this.lblSyncPirce.Size = new System.Drawing.Size(104, 16);
            this.lblSyncPirce.TabIndex = 318;
            this.lblSyncPirce.Text = "同步商品价格";
            this.lblSyncPirce.Click += new System.EventHandler(this.PicSyncPriceClick);
            // 
            // picSyncPrice
            // 
            this.picSyncPrice.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.UnSync;
            this.picSyncPrice.Location = new System.Drawing.Point(100, 8);
            this.picSyncPrice.Name = "picSyncPrice";
            this.picSyncPrice.Size = new System.Drawing.Size(22, 22);
            this.picSyncPrice.TabIndex = 317;
            this.picSyncPrice.TabStop = false;
            this.picSyncPrice.Click += new System.EventHandler(this.PicSyncPriceClick);
            // 
            // lblCostPrice
            // 
            this.lblCostPrice.Font = new System.Drawing.Font("宋体", 14F);
            this.lblCostPrice.ForeColor = System.Drawing.Color.Red;
            this.lblCostPrice.Location = new System.Drawing.Point(245, 4);
            this.lblCostPrice.Name = "lblCostPrice";
            this.lblCostPrice.Size = new System.Drawing.Size(94, 28);
            this.lblCostPrice.TabIndex = 1;
            this.lblCostPrice.Text = "原价";
            this.lblCostPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(5, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "单价:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnSearch);
            this.panel7.Controls.Add(this.txtStaffName);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.ptbDaogou);
            this.panel7.Location = new System.Drawing.Point(4, 4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(330, 45);
            this.panel7.TabIndex = 4;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Gray;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(269, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(52, 30);
            this.btnSearch.TabIndex = 273;
            this.btnSearch.Text = "选择";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtStaffName
            // 
            this.txtStaffName.BackColor = System.Drawing.Color.White;
            this.txtStaffName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStaffName.EmptyTextTip = null;
            this.txtStaffName.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStaffName.Location = new System.Drawing.Point(59, 13);
            this.txtStaffName.MaxLength = 50;
            this.txtStaffName.Name = "txtStaffName";
            this.txtStaffName.Size = new System.Drawing.Size(202, 24);
            this.txtStaffName.TabIndex = 0;
            this.txtStaffName.Click += new System.EventHandler(this.txtSearch_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F);
            this.label8.Location = new System.Drawing.Point(5, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "导购:";
            // 
            // ptbDaogou
            // 
            this.ptbDaogou.BackColor = System.Drawing.Color.Transparent;
            this.ptbDaogou.BackgroundImage = DrasaRia.MainMenu.ResourceMain.KeyBordSearch;
            this.ptbDaogou.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbDaogou.Location = new System.Drawing.Point(54, 2);
            this.ptbDaogou.Name = "ptbDaogou";
            this.ptbDaogou.Size = new System.Drawing.Size(273, 37);
            this.ptbDaogou.TabIndex = 8;
            this.ptbDaogou.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblAdditionAmt);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.lblXiaoji);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Location = new System.Drawing.Point(1, 123);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(349, 49);
            this.panel6.TabIndex = 11;
            // 
            // lblAdditionAmt
            // 
            this.lblAdditionAmt.AutoSize = true;
            this.lblAdditionAmt.Font = new System.Drawing.Font("宋体", 10F);
            this.lblAdditionAmt.ForeColor = System.Drawing.Color.Red;
            this.lblAdditionAmt.Location = new System.Drawing.Point(59, 19);
            this.lblAdditionAmt.Name = "lblAdditionAmt";
            this.lblAdditionAmt.Size = new System.Drawing.Size(70, 14);
            this.lblAdditionAmt.TabIndex = 272;
            this.lblAdditionAmt.Text = "加料金额:";
            this.lblAdditionAmt.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 14F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(210, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 19);
            this.label11.TabIndex = 14;
            this.label11.Text = "¥";
            // 
            // lblXiaoji
            // 
            this.lblXiaoji.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblXiaoji.ForeColor = System.Drawing.Color.Red;
            this.lblXiaoji.Location = new System.Drawing.Point(185, 5);
            this.lblXiaoji.Name = "lblXiaoji";
            this.lblXiaoji.Size = new System.Drawing.Size(158, 40);
            this.lblXiaoji.TabIndex = 1;
            this.lblXiaoji.Text = "小计";
            this.lblXiaoji.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(5, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "小计:";
            // 
            // flpItemDynamicAttr
            // 
            this.flpItemDynamicAttr.AutoScroll = true;
            this.flpItemDynamicAttr.Location = new System.Drawing.Point(5, 96);
            this.flpItemDynamicAttr.Name = "flpItemDynamicAttr";
            this.flpItemDynamicAttr.Size = new System.Drawing.Size(329, 453);
            this.flpItemDynamicAttr.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.txtQty);
            this.panel5.Controls.Add(this.ptbQty);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Location = new System.Drawing.Point(1, 83);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(349, 38);
            this.panel5.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 11F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(53, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 15);
            this.label12.TabIndex = 311;
            this.label12.Text = "label12";
            // 
            // txtQty
            // 
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQty.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Location = new System.Drawing.Point(204, 5);
            this.txtQty.MaxLength = 8;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(138, 28);
            this.txtQty.TabIndex = 0;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtQty.Validating += new System.ComponentModel.CancelEventHandler(this.txtQty_Validating);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            // 
            // ptbQty
            // 
            this.ptbQty.BackColor = System.Drawing.Color.Transparent;
            this.ptbQty.BackgroundImage = DrasaRia.MainMenu.ResourceMain.KeyBordSearch;
            this.ptbQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbQty.Location = new System.Drawing.Point(196, 2);
            this.ptbQty.Name = "ptbQty";
            this.ptbQty.Size = new System.Drawing.Size(151, 34);
            this.ptbQty.TabIndex = 11;
            this.ptbQty.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.Location = new System.Drawing.Point(5, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "数量:";
            // 
            // PanelCenter
            // 
            this.PanelCenter.Controls.Add(this.FlpAddition);
            this.PanelCenter.Controls.Add(this.BtnGroupBase);
            this.PanelCenter.Controls.Add(this.label18);
            this.PanelCenter.Controls.Add(this.flpItemDynamicAttr);
            this.PanelCenter.Controls.Add(this.panel7);
            this.PanelCenter.Location = new System.Drawing.Point(179, 45);
            this.PanelCenter.Margin = new System.Windows.Forms.Padding(0);
            this.PanelCenter.Name = "PanelCenter";
            this.PanelCenter.Size = new System.Drawing.Size(339, 553);
            this.PanelCenter.TabIndex = 13;
            // 
            // FlpAddition
            // 
            this.FlpAddition.AutoScroll = true;
            this.FlpAddition.Location = new System.Drawing.Point(335, 96);
            this.FlpAddition.Name = "FlpAddition";
            this.FlpAddition.Size = new System.Drawing.Size(1, 453);
            this.FlpAddition.TabIndex = 1;
            // 
            // BtnGroupBase
            // 
            this.BtnGroupBase.BackColor = System.Drawing.Color.Transparent;
            this.BtnGroupBase.ConerRadius = 10;
            this.BtnGroupBase.Controls.Add(this.BtnDynamicAttr);
            this.BtnGroupBase.Controls.Add(this.BtnAddition);
            this.BtnGroupBase.FillColor = System.Drawing.Color.Transparent;
            this.BtnGroupBase.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnGroupBase.IsRadius = true;
            this.BtnGroupBase.IsShowRect = true;
            this.BtnGroupBase.Location = new System.Drawing.Point(15, 53);
            this.BtnGroupBase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.BtnGroupBase.Name = "BtnGroupBase";
            this.BtnGroupBase.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.BtnGroupBase.RectWidth = 1;
            this.BtnGroupBase.Size = new System.Drawing.Size(130, 40);
            this.BtnGroupBase.TabIndex = 271;
            // 
            // BtnDynamicAttr
            // 
            this.BtnDynamicAttr.BackColor = System.Drawing.Color.FromArgb(252, 238, 220);
            this.BtnDynamicAttr.BtnBackColor = System.Drawing.Color.FromArgb(252, 238, 220);
            this.BtnDynamicAttr.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDynamicAttr.BtnForeColor = System.Drawing.Color.FromArgb(247, 132, 37);
            this.BtnDynamicAttr.BtnText = "口味";
            this.BtnDynamicAttr.ConerRadius = 10;
            this.BtnDynamicAttr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDynamicAttr.EnabledMouseEffect = true;
            this.BtnDynamicAttr.FillColor = System.Drawing.Color.Transparent;
            this.BtnDynamicAttr.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnDynamicAttr.IsRadius = false;
            this.BtnDynamicAttr.IsShowRect = false;
            this.BtnDynamicAttr.IsShowTips = false;
            this.BtnDynamicAttr.Location = new System.Drawing.Point(1, 1);
            this.BtnDynamicAttr.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.BtnDynamicAttr.Name = "BtnDynamicAttr";
            this.BtnDynamicAttr.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnDynamicAttr.RectWidth = 0;
            this.BtnDynamicAttr.Size = new System.Drawing.Size(65, 38);
            this.BtnDynamicAttr.TabIndex = 270;
            this.BtnDynamicAttr.TabStop = false;
            this.BtnDynamicAttr.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnDynamicAttr.TipsText = "";
            this.BtnDynamicAttr.BtnClick += new System.EventHandler(this.BtnDynamicAttrClick);
            // 
            // BtnAddition
            // 
            this.BtnAddition.BackColor = System.Drawing.Color.Transparent;
            this.BtnAddition.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnAddition.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddition.BtnForeColor = System.Drawing.Color.Black;
            this.BtnAddition.BtnText = "加料";
            this.BtnAddition.ConerRadius = 5;
            this.BtnAddition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAddition.EnabledMouseEffect = true;
            this.BtnAddition.FillColor = System.Drawing.Color.Transparent;
            this.BtnAddition.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnAddition.IsRadius = false;
            this.BtnAddition.IsShowRect = false;
            this.BtnAddition.IsShowTips = false;
            this.BtnAddition.Location = new System.Drawing.Point(64, 1);
            this.BtnAddition.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.BtnAddition.Name = "BtnAddition";
            this.BtnAddition.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnAddition.RectWidth = 0;
            this.BtnAddition.Size = new System.Drawing.Size(65, 38);
            this.BtnAddition.TabIndex = 270;
            this.BtnAddition.TabStop = false;
            this.BtnAddition.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnAddition.TipsText = "";
            this.BtnAddition.BtnClick += new System.EventHandler(this.BtnAdditionClick);
            // 
            // label18
            // 
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(-2, 49);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(335, 1);
            this.label18.TabIndex = 269;
            this.label18.Text = "label18";
            // 
            // btnPageDown
            // 
            this.btnPageDown.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnPageDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnPageDown.FunctionName = null;
            this.btnPageDown.KeyCode = System.Windows.Forms.Keys.PageDown;
            this.btnPageDown.Location = new System.Drawing.Point(88, 560);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(90, 40);
            this.btnPageDown.TabIndex = 3;
            this.btnPageDown.Text = "下一页";
            this.btnPageDown.UseVisualStyleBackColor = false;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // btnPageUp
            // 
            this.btnPageUp.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnPageUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageUp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnPageUp.FunctionName = null;
            this.btnPageUp.KeyCode = System.Windows.Forms.Keys.PageUp;
            this.btnPageUp.Location = new System.Drawing.Point(0, 560);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(89, 40);
            this.btnPageUp.TabIndex = 2;
            this.btnPageUp.Text = "上一页";
            this.btnPageUp.UseVisualStyleBackColor = false;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_closeMin1;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(821, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 16;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblLine2
            // 
            this.lblLine2.ForeColor = System.Drawing.Color.Black;
            this.lblLine2.Location = new System.Drawing.Point(177, 45);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(1, 516);
            this.lblLine2.TabIndex = 266;
            this.lblLine2.Text = "lblLine2";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Location = new System.Drawing.Point(518, 45);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(351, 554);
            this.panel2.TabIndex = 267;
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(4, 173);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(350, 1);
            this.label17.TabIndex = 269;
            this.label17.Text = "label17";
            // 
            // label15
            // 
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(4, 82);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(350, 1);
            this.label15.TabIndex = 269;
            this.label15.Text = "label15";
            // 
            // label16
            // 
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(4, 123);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(350, 1);
            this.label16.TabIndex = 270;
            this.label16.Text = "label16";
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(4, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(350, 1);
            this.label14.TabIndex = 268;
            this.label14.Text = "label14";
            // 
            // ucSpecificationsRowList1
            // 
            this.ucSpecificationsRowList1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 417F));
            this.ucSpecificationsRowList1.CurrentUCSales = null;
            this.ucSpecificationsRowList1.Location = new System.Drawing.Point(1, 45);
            this.ucSpecificationsRowList1.Name = "ucSpecificationsRowList1";
            this.ucSpecificationsRowList1.Size = new System.Drawing.Size(177, 514);
            this.ucSpecificationsRowList1.TabIndex = 4;
            this.ucSpecificationsRowList1.ucSpecificationsRow = null;
            this.ucSpecificationsRowList1.Selected += new DrasaRia.MainMenu.SelectSpecificationsEventHandler(this.ucSpecificationsRowList1_Selected);
            // 
            // FrmDiscountDetailMore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(871, 600);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.PanelCenter);
            this.Controls.Add(this.btnPageDown);
            this.Controls.Add(this.ucSpecificationsRowList1);
            this.Controls.Add(this.btnPageUp);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDiscountDetailMore";
            this.ShowInTaskbar = false;
            this.Text = "2";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmDiscount_Paint);
            this.Load += new System.EventHandler(this.FrmDiscountDetail_Load);
            this.Shown += new System.EventHandler(this.FrmDiscountDetail_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDiscount_KeyDown);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbXianjia)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRemark)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSyncPrice)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDaogou)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbQty)).EndInit();
            this.PanelCenter.ResumeLayout(false);
            this.BtnGroupBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Component container created with the form; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox ptbRemark;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblCostPrice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Price box with MaxLength 8, whose TextChanged, Validating, Enter and KeyPress handlers
        /// are wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TextBox txtXianjia;
        private System.Windows.Forms.PictureBox ptbXianjia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Quantity box with MaxLength 8, wired to the same four kinds of handler as the price box.
        /// </summary>
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.PictureBox ptbQty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Subtotal label written by CalcAdditionData and by both TextChanged handlers.
        /// </summary>
        private System.Windows.Forms.Label lblXiaoji;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox ptbDaogou;
        private TextBoxWatermark.WatermarkTextBox txtStaffName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNumDot;
        /// <summary>
        /// The Enter key and the approval re-run both reach the OK handler through PerformClick on
        /// this button.
        /// </summary>
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Button btnNum4;
        private System.Windows.Forms.Button btnNum7;
        private System.Windows.Forms.Button btnNum5;
        /// <summary>
        /// Removes the last character of the focused box and does not close the dialog.
        /// </summary>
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
        /// <summary>
        /// Price-side message: either why the price is locked or the price permission refusal.
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Quantity permission refusal message.
        /// </summary>
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel PanelCenter;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Flavour panel, filled by LoadFlavor or LoadFlavorEdit.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpItemDynamicAttr;
        private DrasaRia.TControl.TButton btnPageDown;
        private DrasaRia.TControl.TButton btnPageUp;
        /// <summary>
        /// Public field that the ucSpecificationsRowList property wraps.
        /// </summary>
        public UCSpecificationsRowList ucSpecificationsRowList1;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private DrasaRia.TControl.UCButton BtnDynamicAttr;
        /// <summary>
        /// Holds the two tab buttons. Load sets its visibility from FlavourAddtionFlag.
        /// </summary>
        private DrasaRia.TControl.UControlBase BtnGroupBase;
        private DrasaRia.TControl.UCButton BtnAddition;
        /// <summary>
        /// InitializeComponent places it 1 pixel wide. GetAdditionData moves it to (5, 96), and
        /// FlpControlStyle sets its width.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel FlpAddition;
        /// <summary>
        /// Shows 加料金额 only when add-ons contribute to the amount.
        /// </summary>
        private System.Windows.Forms.Label lblAdditionAmt;
        private System.Windows.Forms.Label lblSyncPirce;
        /// <summary>
        /// Its image shows the handSyncFlag state, and clicking it or the label beside it toggles
        /// the flag.
        /// </summary>
        private System.Windows.Forms.PictureBox picSyncPrice;
        private DrasaRia.TControl.TButton BtnRemark;

        #endregion
    }
}
