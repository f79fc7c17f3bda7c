/*
 * Edits one sale line in a modal dialog: quantity, unit price, salesperson or salespeople, remark,
 * dynamic attributes, other charges and batches. The constructor fills the boxes from the
 * SalesDetailMaster and decides which boxes are enabled. Load then builds the attribute and
 * other-charge panels. The Enter handlers check permission for each box, and they, the Validating
 * handlers and the charge boxes record the active box in textFocu, which the keypad, Clear and
 * Cancel buttons act on. The TextChanged handlers keep qty and the subtotal current through
 * CalcDicItemData. btnOK_Click validates, can push the new price to the local table or the cloud,
 * writes salesperson and batch fields straight into SalesItem, fills the Return properties and
 * sets DialogResult to OK last.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.MainMenu.Properties;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management.Instrumentation;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 折扣设置窗体
    /// </summary>
    public partial class FrmDiscountDetail : BaseForm
    {
        /// <summary>
        /// singlePrice is the original price and the base for the discount floor. salesPrice is the
        /// current price, and TTLAmount is the subtotal shown first. updatetype picks the starting
        /// box. dicAuthority's first entry supplies the permissions and limits. An optional
        /// accesstype switches to a special mode.
        /// </summary>
        public FrmDiscountDetail(string strTitle, decimal singlePrice, decimal salesPrice,
            decimal TTLAmount, decimal salesQty, bool updatetype, SalesDetailMaster salesItems,
            List<DictionaryEntry> dicAuthority, bool isServerItem = false, params string[] accesstype)
        {
            // The designer controls must exist before any line below reads or changes them, so
            // this call comes first.
            InitializeComponent();
            // The Enter, keypad, Clear and Cancel handlers read this later. Service items make
            // those handlers return early or lock both boxes.
            IsServerItem = isServerItem;
            // label12 carries the quantity messages. It stays hidden until GetQtyJurisdiction
            // refuses or meets a service item.
            label12.Visible = false;
            // Read further down to choose which box gets the first focus: true starts in quantity,
            // false in price.
            updateType = updatetype;
            InitUI();
            // The caller's object is kept, not a copy. Edits made later by SetCsmShortcut,
            // btnOK_Click and the attribute buttons land on the caller's line item.
            SalesItem = salesItems;
            // && binds tighter than ||. Quantity is locked for "Z" items without mapCode, for "J"
            // items, and for items whose stkmapCode is "2", or is "1" with mapCodeQty 0 or null.
            if ((SalesItem.MeasureFlag.Equals("Z") && string.IsNullOrEmpty(SalesItem.mapCode)) ||
                SalesItem.MeasureFlag.Equals("J") || !string.IsNullOrEmpty(SalesItem.stkmapCode)&&
                ((SalesItem.stkmapCode.Equals("1") && SalesItem.mapCodeQty.GetValueOrDefault() == 0)|| 
                SalesItem.stkmapCode.Equals("2")))
            {
                //组合商品、计数商品修改促销价格时，不允许改变数量
                txtQty.Enabled = false;
            }
            // Only items with IsEnjoyVIPPrice "1" may be discounted. Other items keep the price
            // box only when IsNdisAlChangePrice is on.
            if (SalesItem.IsEnjoyVIPPrice != "1")
            {
                // label2 carries the price messages, and the permission and service-item checks
                // reuse it later.
                label2.Visible = true;
                label2.Text = "商品不可打折";
                //开放按自然日联动修改金额商品可修改价格
                if (!SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice)
                {
                    // With the price box disabled, only quantity, salesperson, remark, attributes
                    // and charges stay editable for this item.
                    txtXianjia.Enabled = false;
                }
            }
            else
            {
                // Under this setting, discountable items also lose the price box.
                if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == 
                    DrasaRia.Common.BaseNoVNDisType.不允许商品打折_VIP储值卡使用除外)
                {
                    // This message is shown even though the item itself allows discounts, because
                    // the store setting restricts it.
                    label2.Visible = true;
                    label2.Text = "非储值卡支付不可打折";
                    txtXianjia.Enabled = false;
                }
                else
                {
                    // No price message is shown for an item that may be discounted.
                    label2.Visible = false;
                }
            }
            // label11 shows a dash outside sales mode and is hidden in sales mode.
            if (!BaseForm.SalesMode)
            {
                label11.Text = "—";
            }
            else
            {
                this.label11.Visible = false;
            }
            if (BaseForm.SalesMode
                && SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.STANDARD)
            {
                // LstDicItem is filled only in sales mode with STANDARD status. Otherwise it stays
                // null and no other charges are offered.
                LstDicItem = SysConfig.GetInstance().LstStoreDicItem
               .FindAll(p => p.ValueIsValid);
            }
            //批次商品
            this.lblBatchTtl.Visible = SalesItem.IsOpenBatch
                && SysConfig.GetInstance().StoreVersion != StoreVersionInfo.Basic;
            // This runs before the boxes are filled. It sets lblBatchTtl.Tag, which btnOK_Click
            // parses, and writes SalesItem.SalesQty into txtQty, which the assignment below
            // replaces with the absolute quantity.
            BatchTtlQty = CalcBatchQty(SalesItem);
            // The subtotal starts as the passed total rounded to two places, not qty × price. It
            // is recomputed on the first edit.
            this.lblXiaoji.Text = Decimal.Round(TTLAmount, 2).ToString();
            // The caller-supplied title is shown as given.
            this.lblTitle.Text = strTitle;
            // The unrounded total is kept in the property, while the label above shows it rounded.
            this.TTLAmount = TTLAmount;
            // The label shows singlePrice, the same base that btnOK_Click uses for the discount
            // floor.
            this.lblCostPrice.Text = singlePrice.ToString();
            // TextChanged is detached while the initial values are written, so the handlers do not
            // recompute the subtotal or reset qty before price, newprice and qty are assigned.
            this.txtQty.TextChanged -= new System.EventHandler(this.txtQty_TextChanged);
            // Both handlers are detached before either box is written, because each one reads the
            // other box.
            this.txtXianjia.TextChanged -= new System.EventHandler(this.txtXianjia_TextChanged);
            // A negative incoming quantity is edited as its magnitude. The sign is not restored
            // when ReturnQty is set.
            this.txtQty.Text = Math.Abs(salesQty).ToString();
            // The starting price is written as the raw decimal text, so a value such as 12.50
            // keeps its trailing zero.
            this.txtXianjia.Text = salesPrice.ToString();
            // Reattaching only after both boxes hold their values means the first recalculation
            // happens on the user's first edit.
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // From here on every price edit recomputes the subtotal with the stored qty.
            this.txtXianjia.TextChanged += new System.EventHandler(this.txtXianjia_TextChanged);
            // price is never changed after this point, so every floor check in the dialog measures
            // against the original price.
            this.price = singlePrice;
            this.newprice = salesPrice;
            // qty is set by hand because the quantity TextChanged handler, which normally keeps it
            // in step, was detached above.
            this.qty = Math.Abs(salesQty);
            // The panel is forced to white here, after InitUI has colored the title and close
            // button.
            this.panel1.BackColor = Color.White;
            // The watermark shows only while the salesperson box is empty.
            TextBoxTool.SetWatermark(this.txtStaffName, "请点击选中导购员");
            // The name and code come from the line as passed in. btnOK_Click later looks up
            // SalesmanCode and requires the name in the box to match it.
            this.txtStaffName.Text = salesItems.SalespersonName;
            // An empty code here means btnOK_Click clears the salesperson unless the picker
            // supplies a new one.
            this.SalesmanCode = salesItems.SalespersonCode;
            // For shoe and clothing trade, the joined names of several salespeople replace the
            // single salesperson.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SHOECLOTHES)
            {
                //多导购
                this.txtStaffName.Text = SalesItem.comboGroupName;
                // The list is kept so btnOK_Click can rebuild comboGroupId and comboGroupName from
                // it on confirm.
                this.LstSalesman = SalesItem.LstSalesMan;
            }
            if (!string.IsNullOrEmpty(salesItems.Define3))
            {
                // The remark box is left as designed when Define3 is empty.
                this.txtRemark.Text = salesItems.Define3;
            }
            // For trade type "sv" (case-insensitive), Define1 replaces any remark taken from
            // Define3.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0
                    && !string.IsNullOrEmpty(salesItems.Define1))
            {
                // Define1 is checked after Define3, so it wins when both are present.
                this.txtRemark.Text = salesItems.Define1;
            }
            // With an accesstype, the authority list, permissions, starting focus and
            // oldSalesPrice keep their defaults; only accessType is stored.
            if (accesstype != null && accesstype.Length > 0)
            {
                // Only the first extra argument is read. With the value "flavor", the Enter
                // handlers hide salesperson and remark and lock both boxes.
                accessType = accesstype[0];
            }
            else
            {
                // The list may be null or empty. In that case both permissions stay false.
                this.DicAuthority = dicAuthority;
                if (DicAuthority != null && DicAuthority.Count > 0)
                {
                    // Only the first authority entry decides both permissions.
                    StaffMaster authority = DicAuthority.First().Value as StaffMaster;
                    // The first entry's AbridgedQuantity decides whether quantity may be changed
                    // without asking again.
                    this.qtyJurisdiction = authority.AbridgedQuantity;
                    // SingleChangePrice decides the same for price. Both flags can later be raised
                    // by a new grant in the permission methods.
                    this.priceJurisdiction = authority.SingleChangePrice;
                }
                if (updateType)
                {
                    // Setting ActiveControl moves focus, which raises txtQty_Enter and so runs the
                    // quantity permission check at once.
                    this.ActiveControl = this.txtQty;
                    // Selecting all lets the first keystroke or keypad digit replace the whole
                    // value.
                    this.txtQty.SelectAll();
                }
                else
                {
                    // The price box gets focus instead, which runs the price permission check
                    // through txtXianjia_Enter.
                    this.ActiveControl = this.txtXianjia;
                    // As with quantity, a selected value is replaced by the first input.
                    this.txtXianjia.SelectAll();

                }
                // btnOK_Click compares against this value to decide whether the price limits are
                // checked.
                this.oldSalesPrice = salesPrice;
                //新销小智补打标签功能
                AIShopChangePricePrint();
            }
            // The reprint-label toggle is shown for trade type "FS", or when IsOpenIntel is "1".
            bool isFsXvBoss = false;
            // The comparison ignores case, so "fs" and "Fs" also qualify.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "FS", true) == 0)
            {
                isFsXvBoss = true;
            }
            else
            {
                // IsOpenIntel is compared as the string "1", so any other value leaves the toggle
                // hidden.
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                    isFsXvBoss = true;
                }
            }
            if (isFsXvBoss)
            {
                // The picture and its label are shown or hidden together.
                this.picAIShopChangePricePrint.Visible = true;
                this.lblAIShopChangePricePrint.Visible = true;
            }
            else
            {
                // Hidden here, so picAIShopChangePricePrintClick cannot be reached.
                this.picAIShopChangePricePrint.Visible = false;
                this.lblAIShopChangePricePrint.Visible = false;
            }
        }

        #region 数量权限
        /// <summary>
        /// This runs on entering the quantity box. Without quantity permission, if the login staff
        /// is not the authority holder, focus moves to price (when price is permitted) or to the
        /// salesperson, and false is returned. If the staff is the holder, permission is asked
        /// again for StaffCode, and a grant replaces DicAuthority and stays for the rest of the
        /// dialog.
        /// </summary>
        private bool GetQtyJurisdiction()
        {
            // With quantity permission already held, the else branch further down only handles
            // service items.
            if (!qtyJurisdiction)
            {
                //如果不是当前用户选中的价格权限，则转交导购员
                StaffMaster staff = SysConfig.GetInstance().G_LoginStaff;
                // The holder is again the first DicAuthority entry, the same entry the constructor
                // read.
                StaffMaster authority = DicAuthority.First().Value as StaffMaster;
                // Staff codes are compared exactly as strings.
                if (staff.StaffCode != authority.StaffCode)
                {
                    //转交导购员
                    if (priceJurisdiction)
                    {
                        // Moving focus to price raises txtXianjia_Enter, so the price permission
                        // check runs right after this one.
                        txtXianjia.Focus();
                        label12.Visible = true;
                        label12.Text = "没有修改数量权限";
                    }
                    else
                    {
                        // With neither permission, focus goes to the salesperson box. That box can
                        // still be changed, and so can remark, attributes and charges.
                        this.ActiveControl = txtStaffName;
                        txtStaffName.Focus();
                        label12.Visible = true;
                        label12.Text = "没有修改数量权限";
                    }
                    // Every path through this method disables both boxes for service items.
                    if (IsServerItem)
                    {
                        txtXianjia.Enabled = false;
                        txtQty.Enabled = false;
                    }
                    return false;
                }
                else
                {
                    // A null or empty result counts as refusal.
                    List<DictionaryEntry> dicAuthority = CommonSales.GetAuthority(this.StaffCode, "Qty", false);
                    if (dicAuthority == null || dicAuthority.Count <= 0)
                    {
                        // Refusal is handled the same way as for a staff member who is not the
                        // holder.
                        if (priceJurisdiction)
                        {
                            txtXianjia.Focus();
                            label12.Visible = true;
                            label12.Text = "没有修改数量权限";
                        }
                        else
                        {
                            this.ActiveControl = txtStaffName;
                            txtStaffName.Focus();
                            label12.Visible = true;
                            label12.Text = "没有修改数量权限";
                        }
                        if (IsServerItem)
                        {
                            txtXianjia.Enabled = false;
                            txtQty.Enabled = false;
                        }
                        return false;
                    }
                    else
                    {
                        // The grant replaces the whole authority list. btnOK_Click then reads
                        // MinDiscount from this new first entry, so the quantity approver's limits
                        // also govern the price floor.
                        this.DicAuthority = dicAuthority;
                        // The flag stays set for the rest of the dialog, so later entries into the
                        // quantity box do not ask again.
                        qtyJurisdiction = true;
                        // The earlier refusal message is cleared once permission is granted.
                        label12.Visible = false;
                        if (IsServerItem)
                        {
                            txtXianjia.Enabled = false;
                            txtQty.Enabled = false;
                        }
                        return true;
                    }
                }
            }
            else
            {
                // Even with quantity permission, service items lock both boxes and show both
                // messages.
                if (IsServerItem)
                {
                    // Both boxes are disabled even though permission exists, so a service item
                    // never has either value changed here.
                    this.txtXianjia.Enabled = false;
                    this.txtQty.Enabled = false;
                    label12.Visible = true;
                    label2.Visible = true;
                    label12.Text = "服务商品不能改数量";
                    label2.Text = "服务商品不能改价格";
                }
                return true;
            }
        }
        #endregion

        #region 价格权限
        /// <summary>
        /// This follows the same pattern as GetQtyJurisdiction, for price. A grant also sets acType
        /// to 1, and nothing is returned.
        /// </summary>
        private void GetXianjiaJurisdiction()
        {
            // When price permission is already held, control goes straight to the service-item
            // block at the end.
            if (!priceJurisdiction)
            {
                StaffMaster staff = SysConfig.GetInstance().G_LoginStaff;
                // The same first-entry holder as in GetQtyJurisdiction.
                StaffMaster authority = DicAuthority.First().Value as StaffMaster;
                if (staff.StaffCode != authority.StaffCode)
                {
                    //转交导购员
                    if (qtyJurisdiction)
                    {
                        // Focus moves to quantity, which raises txtQty_Enter and its own
                        // permission check.
                        this.ActiveControl = txtQty;
                        txtQty.Focus();
                        label2.Visible = true;
                        // The price message goes to label2, the quantity message to label12, so
                        // both can show at once.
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
                            // With neither permission, the salesperson box takes focus.
                            this.ActiveControl = txtStaffName;
                            txtStaffName.Focus();
                            label2.Visible = true;
                            label2.Text = "没有修改单价权限";
                        }
                    }
                }
                else
                {
                    // Same request as for quantity, with the key "Price".
                    List<DictionaryEntry> dicAuthority = CommonSales.GetAuthority(this.StaffCode, "Price", false);
                    if (dicAuthority == null || dicAuthority.Count <= 0)
                    {
                        if (qtyJurisdiction)
                        {
                            this.ActiveControl = txtQty;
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
                                this.ActiveControl = txtStaffName;
                                txtStaffName.Focus();
                                label2.Visible = true;
                                label2.Text = "没有修改单价权限";
                            }
                        }
                    }
                    else
                    {
                        // As with quantity, the new grant replaces DicAuthority. btnOK_Click reads
                        // its MinDiscount and MinDiscountValue for the floor.
                        this.DicAuthority = dicAuthority;
                        // The flag stays raised for the rest of the dialog.
                        priceJurisdiction = true;
                        acType = 1;
                        // The refusal text is hidden once permission is granted.
                        label2.Visible = false;
                    }
                }
            }
            // This runs regardless of permission, so a service item always ends with both boxes
            // disabled.
            if (IsServerItem)
            {
                // Both boxes are disabled and both service messages are shown, whichever
                // permission path ran above.
                this.txtXianjia.Enabled = false;
                this.txtQty.Enabled = false;
                label12.Visible = true;
                label2.Visible = true;
                label12.Text = "服务商品不能改数量";
                label2.Text = "服务商品不能改价格";
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 导购员
        /// </summary>
        public List<StaffMaster> LstSalesman { get; set; }

        /// <summary>
        /// 导购员提成比(服装专用)
        /// </summary>
        decimal SaffSalesDeductRate { get; set; }

        /// <summary>
        /// 商品动态属性(进入动态属性商品获取)
        /// </summary>
        List<ItemDynamicAttrHMaster> itemDynamicAttrList { get; set; }

        /// <summary>
        /// 商品动态属性(编辑)
        /// </summary>
        public List<ItemDynamicAttrHMaster> strDynamicAttrEdit { get; set; }

        /// <summary>
        /// 你好订单菜品数据（数据库取的）
        /// </summary>
        public List<StoreDictItemMaster> LstDicItem { get; set; }

        /// <summary>
        /// 你好订单菜品数据（从单据转交的）
        /// </summary>
        public List<StoreDictItemMaster> TransDicItem { get; set; }

        /// <summary>
        /// 动态属性是否存在
        /// </summary>
        public bool FlavourDicItemFlag { get; set; }

        /// <summary>
        /// 操作权限员工
        /// </summary>
        public List<DictionaryEntry> DicAuthority { get; set; }

        /// <summary>
        /// 当前编辑的商品
        /// </summary>
        public SalesDetailMaster SalesItem
        {
            get;
            set;
        }

        /// <summary>
        /// 是否服务商品
        /// </summary>
        private bool IsServerItem { get; set; }

        /// <summary>
        /// 商品列表
        /// </summary>
        public List<SalesDetailMaster> LstSales { get; set; }

        /// <summary>
        /// 被转交的商品
        /// </summary>
        public SalesDetailMaster TmpSalesItem { get; set; }
        #endregion

        #region 成员

        //当前输入框：0数量 1现价 2其他费用
        private int textFocu;
        /// <summary>
        /// The original price passed to the constructor. It is the base for disValue and the floor
        /// shown in btnOK_Click's messages.
        /// </summary>
        private decimal price;
        private decimal newprice;
        /// <summary>
        /// The current quantity, kept in step with txtQty by its TextChanged handler. The price
        /// TextChanged handler multiplies by it.
        /// </summary>
        private decimal qty;
        //数量权限
        private bool qtyJurisdiction;
        //价格权限
        private bool priceJurisdiction;
        /// <summary>
        /// The price the dialog opened with. btnOK_Click compares the typed price with it to decide
        /// whether the price limits run.
        /// </summary>
        private decimal oldSalesPrice;
        private decimal newSalesPrice;
        private int acType;
        //是否同步价格
        private bool handSyncFlag;
        //其他费用输入框
        private TextBox txtDicBox;

        /// <summary>
        /// Overwritten by the constructor's updatetype argument before it is read.
        /// </summary>
        private bool updateType = true;
        //导购员
        private string SalesmanCode = "";

        //商品属性
        private string strDynamicAttr = "";

        //特殊功能功能：编辑商品动态属性
        private string accessType = "";

        /// <summary>
        /// 批次数量
        /// </summary>
        public decimal BatchTtlQty { get; set; } = 0.000M;
        #endregion

        #region  属性

        /// <summary>
        /// 小计
        /// </summary>
        public decimal TTLAmount { get; set; }

        /// <summary>
        /// 不参与促销商品小计
        /// </summary>
        public decimal TTLNoDiscountValue { get; set; }

        /// <summary>
        /// 返回的商品数量
        /// </summary>
        public decimal ReturnQty { get; set; }

        /// <summary>
        /// 返回的价格
        /// </summary>
        public decimal ReturnPrice { get; set; }

        /// <summary>
        /// 是否更新价格
        /// </summary>
        public bool ReturnUpdatePrice { get; set; }

        /// <summary>
        /// 导购员姓名
        /// </summary>
        public string ReturnSalesmanName { get; set; }

        /// <summary>
        /// 导购员id
        /// </summary>
        public string ReturnSalesmanId { get; set; }

        /// <summary>
        /// 导购员工号
        /// </summary>
        public string ReturnSalesmanCode { get; set; }

        /// <summary>
        /// 导购员提成比(服装专用)
        /// </summary>
        decimal ReturnSalesDeductRate { get; set; }

        /// <summary>
        /// 小计备注
        /// </summary>
        public string ReturnReMark { get; set; }

        /// <summary>
        /// 商品动态属性返回
        /// </summary>
        public List<DrasaRia.ItemManage.Entity.ItemDynamicAttrHMaster> ReturnDynamicAttrList
        {
            get;
            set;
        }
        #endregion

        #region 面板和工具条事件
        /// <summary>
        /// Keypad input goes to the box named by textFocu: 0 for quantity, 1 for price, 2 for the
        /// active other-charge box. Service items ignore the keypad.
        /// </summary>
        private void ClickDigit_Click(object sender, EventArgs e)
        {
            // Service items take no keypad input, whatever textFocu says.
            if (IsServerItem)
            {
                return;
            }
            // Every keypad button is wired to this handler in Load, so the cast is expected to
            // succeed.
            Button btn = (Button)sender;
            if (btn != null)
            {
                // strText stays empty when textFocu is 2 and no charge box is active. The digit is
                // then checked but written nowhere.
                string strText = "";
                if (textFocu == 0)
                {
                    strText = txtQty.Text;
                }
                else if (textFocu == 1)
                {
                    strText = txtXianjia.Text;
                }
                else if (textFocu == 2 && txtDicBox != null)
                {
                    strText = txtDicBox.Text;
                }
                // Selected text is removed first, so a keypad digit replaces a selection the way
                // typing does.
                if (!string.IsNullOrEmpty(txtQty.SelectedText.Trim())
                    || !string.IsNullOrEmpty(txtXianjia.SelectedText.Trim())
                    || (txtDicBox != null && 
                    !string.IsNullOrEmpty(txtDicBox.SelectedText.Trim())))
                {
                    // Only the box named by textFocu is rewritten, even if the selection found
                    // above was in another box.
                    if (textFocu == 0)
                    {
                        if(!string.IsNullOrEmpty(txtQty.SelectedText.Trim()))
                        {
                            // The box is rewritten without the selected text, and strText is then
                            // reread from the box so the digit is appended to what remains.
                            txtQty.Text = strText.Replace(txtQty.SelectedText.Trim(), "");
                        }
                        strText = txtQty.Text;
                    }
                    else if(textFocu == 1)
                    {
                        if (!string.IsNullOrEmpty(txtXianjia.SelectedText.Trim()))
                        {
                            txtXianjia.Text = strText.Replace(txtXianjia.SelectedText.Trim(), "");
                        }
                        // strText is reread even when nothing in this box was selected, which
                        // leaves it unchanged.
                        strText = txtXianjia.Text;
                    }
                    else if (textFocu == 2)
                    {
                        if (txtDicBox != null &&!string.IsNullOrEmpty(txtDicBox.SelectedText.Trim()))
                        {
                            txtDicBox.Text = strText.Replace(txtDicBox.SelectedText.Trim(), "");
                        }
                        if (txtDicBox != null)
                        {
                            // strText is left as it was when no charge box is active.
                            strText = txtDicBox.Text;
                        }
                    }
                }
                // MaxLength limits only typing, not Text assignment, so the keypad keeps its own
                // cap. Text already at 8 characters can still grow to 9.
                if (strText.Length > 8)
                    return;
                    // The digit or dot to append comes from the button's Tag.
                    string strNum = "";
                    if (btn.Tag != null)
                        strNum = btn.Tag.ToString();
                    else
                        return;
                    // At most one dot is allowed.
                    if (strText.Contains(".") && strNum == ".")
                        return;
                    // Entry stops once three digits follow the dot, so the keypad allows up to
                    // three decimals, e.g. "1.234".
                    if (strText.Contains("."))
                    {
                        // Text after the last dot is measured. Because a second dot is refused
                        // above, this is the only dot.
                        string AfterDot = strText.Substring(strText.LastIndexOf('.') + 1);
                        if (AfterDot != null && AfterDot.Length >= 3)
                            return;
                    }
                    // Each write raises that box's TextChanged handler, which recomputes qty and
                    // the subtotal.
                    if (textFocu == 0)
                    {
                        txtQty.Text = strText + strNum;
                        // Focus returns to the box so typing can continue and the caret stays
                        // there.
                        txtQty.Focus();
                    }
                    else if (textFocu == 1)
                    {
                        txtXianjia.Text = strText + strNum;
                        txtXianjia.Focus();
                    }
                    else if (textFocu == 2 && txtDicBox != null)
                    {
                        txtDicBox.Text = strText + strNum;
                        txtDicBox.Focus();
                    }
                    //文字选中样式
                    if (!string.IsNullOrEmpty(txtQty.SelectedText) || !string.IsNullOrEmpty(txtXianjia.SelectedText)
                        || (txtDicBox != null && !string.IsNullOrEmpty(txtDicBox.SelectedText.Trim())))
                    {
                        // After the append, any selection is collapsed so the next digit is
                        // appended rather than replacing text.
                        if (textFocu == 0)
                        {
                            // The caret is placed at an offset equal to the old selection length,
                            // not at the end of the text.
                            txtQty.Select(txtQty.SelectedText.Length, 0);
                        }
                        else if (textFocu == 1)
                        {
                            txtXianjia.Select(txtXianjia.SelectedText.Length, 0);
                        }
                        else if (textFocu == 2 && txtDicBox != null)
                        {
                            // The charge box is only collapsed when it still holds a non-blank
                            // selection.
                            if (!string.IsNullOrEmpty(txtDicBox.SelectedText.Trim()))
                            {
                                txtDicBox.Select(txtDicBox.SelectedText.Length, 0);
                            }
                        }
                    }
            }
        }
        /// <summary>
        /// Shares the drag behaviour of lblTitle_MouseDown and also shows the hand cursor.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The cursor is not reset to the default anywhere in this form.
            this.Cursor = Cursors.Hand;
            // Mouse capture is released before the message is sent to the form's own handle, the
            // same two calls lblTitle_MouseDown makes.
            ReleaseCapture();
            SendMessage(this.Handle, 161, 2, 0);
        }

        /// <summary>
        /// A one-pixel solid border in one color is drawn on all four sides of the client area.
        /// </summary>
        private void FrmDiscount_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Drawing is redone on every paint, and an exception from it is swallowed so
                // painting never stops the form.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle
                , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

            }
        }

        //快捷键
        private void FrmDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without setting DialogResult, so nothing is returned to the caller.
            if (e.KeyCode == Keys.Escape)
            {
                // Closing here skips every check in btnOK_Click.
                this.Close();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter goes through the OK button's click, so every check in btnOK_Click runs
                // exactly as for a mouse click.
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// Closing from the button returns no values, like Escape.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same as panel1_MouseDown but without the cursor change.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 161, 2, 0);
        }
        /// <summary>
        /// Runs after the constructor, so SalesItem, LstDicItem and accessType are already set when
        /// the panels are built.
        /// </summary>
        private void FrmDiscountDetail_Load(object sender, EventArgs e)
        {
            // All keypad buttons share ClickDigit_Click and supply their Tag. btnNumDot's Tag is
            // ".", and a button without a Tag is ignored.
            this.btnNum0.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum1.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum2.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum3.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum4.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum5.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum6.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum7.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum8.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNum9.Click += new EventHandler(this.ClickDigit_Click);
            this.btnNumDot.Click += new EventHandler(this.ClickDigit_Click);

            // An item that already carries an attribute list is shown with its saved selections.
            // Otherwise the list is loaded from the item's extension data.
            if (SalesItem.DynamicAttrList != null)
            {
                // The saved list is used directly, so toggles in the dialog change the objects
                // held by SalesItem.
                strDynamicAttrEdit = SalesItem.DynamicAttrList;
                // LoadFlavorEdit marks checked values, so the saved selections show as highlighted
                // buttons.
                LoadFlavorEdit();
                // A non-null list always shows the group buttons, even when it holds no groups.
                FlavourDicItemFlag = true;
            }
            else
            {
                // This must run before LoadFlavor, which reads the strDynamicAttr set here.
                string strExtData = GetItemextFlavor();
                // LoadFlavor may hand off to SvEditFlavor for Sv trade, which builds the same
                // panel with saved selections.
                LoadFlavor();
                // A length above 2 excludes an empty JSON array "[]".
                if (!string.IsNullOrEmpty(strExtData) && strExtData.Length > 2)
                {
                    // An item with an empty or missing attribute string leaves the flag false
                    // unless other charges set it.
                    FlavourDicItemFlag = true;
                }
            }
            // Other charges can also set FlavourDicItemFlag, so this runs before the group
            // buttons' visibility is decided.
            GetLstDicItemData();
            // The buttons that switch between attributes and other charges appear only when either
            // panel has content.
            BtnGroupBase.Visible = FlavourDicItemFlag;
        }
        /// <summary>
        /// This runs in the constructor before SalesItem is set, so it may use only configuration.
        /// </summary>
        private void InitUI()
        {
            // The title bar and close button take the skin color from the base form.
            this.lblTitle.BackColor = GetColor();
            this.btnClose.BackColor = GetColor();

            // The reprint-label caption uses the skin color with white text.
            lblAIShopChangePricePrint.BackColor = GetColor();
            lblAIShopChangePricePrint.ForeColor = Color.White;
            string btn_zhekou = "";
            // Skin 2 and skin 3 have their own image files, and every other skin uses the default
            // file.
            if (SysConfig.GetInstance().Skin == 2)
            {
                btn_zhekou = Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btn_zhekou = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            }
            else
            {
                btn_zhekou = Utils.GetFilePath("icon/salespic/btn_zhekou.png");
            }
            // The four picture boxes are only given an image when a path came back.
            if (!string.IsNullOrEmpty(btn_zhekou))
            {
                this.ptbXianjia.BackgroundImageLayout = ImageLayout.Stretch;
                // Each picture box gets its own Image loaded from the same file.
                this.ptbXianjia.BackgroundImage = Image.FromFile(btn_zhekou);

                this.ptbQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.ptbQty.BackgroundImage = Image.FromFile(btn_zhekou);

                this.ptbDaogou.BackgroundImageLayout = ImageLayout.Stretch;
                this.ptbDaogou.BackgroundImage = Image.FromFile(btn_zhekou);

                this.ptbRemark.BackgroundImageLayout = ImageLayout.Stretch;
                this.ptbRemark.BackgroundImage = Image.FromFile(btn_zhekou);
            }
            // The default image for the search and remark buttons, kept for skins other than 1 and
            // 2.
            Image image = ResourceMain.main_blue;
            if (SysConfig.GetInstance().Skin == 2)
            {
                // Skin 2 sets only the search button's text color, so the remark button keeps its
                // designer color.
                image = ResourceMain.main_button_cizuan;
                btnSearch.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 1)
            {
                image = ResourceMain.mainnew_button;
                btnSearch.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                // Skin 1 gives the remark button the same text color as search.
                BtnRemark.ForeColor = btnSearch.ForeColor;
            }
            else
            {
                image = ResourceMain.main_blue;
                btnSearch.ForeColor = Color.Black;
                BtnRemark.ForeColor = Color.Black;
            }
            // The search and remark buttons get identical flat styling, with no border and
            // transparent press and hover colors.
            this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.BackgroundImage = image;
            this.btnSearch.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearch.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.BtnRemark.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnRemark.FlatAppearance.BorderSize = 0;
            this.BtnRemark.BackgroundImage = image;
            this.BtnRemark.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.BtnRemark.FlatAppearance.MouseOverBackColor = Color.Transparent;

        }

        /// <summary>
        /// Clicking the salesperson box opens the same picker as the search button.
        /// </summary>
        private void txtSearch_Click(object sender, EventArgs e)
        {
            SetCsmShortcut();
        }

        /// <summary>
        /// In shoe and clothing trade, several salespeople are picked and written straight into
        /// SalesItem, and an OK with none clears them. Other trades pick one salesperson and keep
        /// it only in form fields until confirmation.
        /// </summary>
        private void SetCsmShortcut()
        {
            // The trade type decides which picker opens and where the result is stored.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SHOECLOTHES)
            {
                // The picker is disposed when the block ends, after its results have been read.
                using (FrmTsSalesman frmStaff = new FrmTsSalesman())
                {
                    frmStaff.StartPosition = FormStartPosition.CenterParent;
                    frmStaff.ShowDialog();
                    if (frmStaff.DialogResult == DialogResult.OK)
                    {
                        // A null or empty list from an OK picker clears the salespeople below,
                        // while a cancelled picker changes nothing.
                        LstSalesman = frmStaff.LstSalesman;
                        if (LstSalesman != null && LstSalesman.Count > 0)
                        {
                            // The item fields are written at once, before the dialog's own OK, so
                            // cancelling this dialog keeps them.
                            SalesItem.LstSalesMan = LstSalesman;
                            var staffCodeList = LstSalesman.Select(p => p.StaffCode);
                            var staffNameList = LstSalesman.Select(p => p.StaffName);
                            // Codes and names are joined with commas in list order, so the two
                            // strings line up position by position.
                            SalesItem.comboGroupId = string.Join(",", staffCodeList.ToArray());
                            SalesItem.comboGroupName = string.Join(",", staffNameList.ToArray());
                            this.txtStaffName.Text = SalesItem.comboGroupName;
                        }
                        else
                        {
                            // An empty selection clears the list and both joined strings, and also
                            // the box.
                            SalesItem.LstSalesMan = null;
                            SalesItem.comboGroupId = "";
                            SalesItem.comboGroupName = "";
                            this.txtStaffName.Text = "";
                        }
                    }
                }
            }
            else
            {
                // The single picker is disposed at the end of the block.
                using (FrmSelectSalesman frmStaff = new FrmSelectSalesman())
                {
                    frmStaff.StartPosition = FormStartPosition.CenterParent;
                    frmStaff.ShowDialog();
                    if (frmStaff.DialogResult == DialogResult.OK)
                    {
                        // The id goes into the box's Tag. btnOK_Click takes the id and deduction
                        // rate from the staff record found by SalesmanCode instead.
                        txtStaffName.Tag = frmStaff.ReturnStaffId;
                        txtStaffName.Text = frmStaff.ReturnStaffName;
                        // The code is what btnOK_Click looks up, and the name set just above must
                        // match that record's name.
                        SalesmanCode = frmStaff.ReturnStaffCode;
                        // The rate is kept on the form only, and btnOK_Click uses the staff
                        // record's own rate.
                        SaffSalesDeductRate = frmStaff.ReturnSalesDeductRate;
                    }
                }
            }
        }

        /// <summary>
        /// This clears the box that textFocu names. For 2 with no active other-charge box, nothing
        /// happens.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Service items cannot be cleared.
            if (IsServerItem)
            {
                return;
            }
            if (textFocu == 0)
            {
                // Clearing raises TextChanged, so qty becomes whatever DataParse.GetDecimal gives
                // for empty text, and the subtotal follows.
                txtQty.Text = string.Empty;
                this.txtQty.Focus();
            }
            else if (textFocu == 1)
            {
                // An empty price also recomputes the subtotal through TextChanged.
                txtXianjia.Text = string.Empty;
                this.txtXianjia.Focus();
            }
            else if (textFocu == 2 && txtDicBox!=null)
            {
                // Clearing a charge box sets that charge's curValue to "0" through
                // TxtDicItemTextChanged, so it drops out of the total.
                txtDicBox.Text = string.Empty;
                this.txtDicBox.Focus();
            }
        }

        /// <summary>
        /// Checks run in this order: quantity, batch totals, price limits, salesperson. Then the
        /// price is optionally synced and the Return properties are filled. Each failed check
        /// returns with the dialog still open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set only when a price sync succeeds. It becomes ReturnUpdatePrice.
            bool SyncFlag = false;
            //加数量判断
            decimal Num = 0;
            // Any exception ends the click without setting DialogResult, so the dialog stays open.
            try
            {
                #region 销售的数量限制10000位数，不允许小于或等于0

                // The trimmed text is kept because the batch branch writes it back into the box
                // later.
                string txtQtyValue = txtQty.Text.Trim();
                if (string.IsNullOrEmpty(txtQtyValue))
                {
                    // An empty quantity gets the same message as a non-positive one.
                    DrasaRiaMessageBox.ShowMsg("请输入正确的数量,不允许少于等于0.", "数量");
                    this.txtQty.Focus();
                    return;
                }
                // Text that does not parse, such as "1.2.3", is rejected before the range checks.
                if (!decimal.TryParse(txtQtyValue, out Num))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的数量,不允许少于等于0.", "数量");
                    this.txtQty.Focus();
                    return;
                }
                // Accepted quantities are above 0 and at most 10,000,000; 10,000,000 itself
                // passes.
                if (decimal.TryParse(txtQtyValue, out Num))
                {
                    // Zero is rejected along with negatives.
                    if (Num <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的数量,不允许少于等于0.", "数量");
                        this.txtQty.Focus();
                        return;
                    }

                    // The limit is compared after parsing, so "10000000.5" is rejected and
                    // "10000000" passes.
                    if (Num > 10000000)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的数量,数量不允许超过1千万.", "数量");
                        this.txtQty.Focus();
                        return;
                    }
                }
                #endregion


                //是否非称重小数点
                if (!SysConfig.GetInstance().SysINIData.IsNoWeightModifyDecQty)
                {
                    // Weighed items skip the whole-number rule and keep their decimals.
                    if (SalesItem.FlagType != MeasureFlagType.Weight)
                    {
                        //不允许非称重小数改数量
                        if (txtQtyValue.Contains("."))
                        {
                            // Only the part after the first dot is tested, and only when exactly
                            // one dot was found.
                            string[] arr = txtQtyValue.Split('.');
                            //获取小数点
                            if (arr.Length == 2 && Decimal.Round(decimal.Parse("0." + arr[1]), 2) > 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("非称重商品,数量不允许小数.", "数量");
                                this.txtQty.Focus();
                                this.txtQty.SelectAll();
                                return;
                            }
                        }
                    }
                }
                //批次数检验
                List<DictionaryEntry> lstBatch = null;
                // Empty unless a batch list applies. The item's batch fields take these values at
                // the end.
                string ttlBatchCode = "";
                Dictionary<string, string> dicBatch = null;
                // 是否存在转交批次
                if (TmpSalesItem != null && TmpSalesItem.LstBatchs != null && TmpSalesItem.LstBatchs.Count > 0)
                {
                    // Summed with each BatchDetailMaster's BatchQty, the same way CalcBatchQty
                    // sums.
                    decimal tmpBatchTtlQty = 0.000M;
                    TmpSalesItem.LstBatchs.ForEach(p => { tmpBatchTtlQty += (p.Value as BatchDetailMaster).BatchQty; });
                    // A transferred list whose total is 0 leaves lstBatch null, which clears the
                    // item's batch fields below.
                    if (tmpBatchTtlQty > 0)
                    {
                        // The quantity may exceed the batch total but may not be less. With
                        // batches 2 and 3, a quantity of 4 is refused and 5 or more passes.
                        if (Num < tmpBatchTtlQty)
                        {
                            DrasaRiaMessageBox.ShowMsg("商品数量不能少于批次数量", "数量");
                            this.txtQty.Focus();
                            return;
                        }
                        // The transferred selection from lblBatchTtlClick becomes the item's batch
                        // data when the dialog is confirmed.
                        lstBatch = TmpSalesItem.LstBatchs;
                        ttlBatchCode = TmpSalesItem.StrBatchCode;
                        dicBatch = TmpSalesItem.DicBatchs;
                    }
                }
                else
                {
                    // 是否存在批次商品
                    if (decimal.Parse(Convert.ToString(this.lblBatchTtl.Tag)) > 0 && SalesItem.LstBatchs != null && SalesItem.LstBatchs.Count > 0)
                    {
                        // CalcBatchQty also rewrites txtQty with SalesItem.SalesQty. Num was read
                        // earlier, so the typed quantity is the one validated and returned.
                        BatchTtlQty = CalcBatchQty(SalesItem);
                        // Writing the typed text back raises txtQty_TextChanged, because
                        // CalcBatchQty has reattached it, so qty and the subtotal follow the typed
                        // value.
                        this.txtQty.Text = txtQtyValue;
                        // The same rule as for transferred batches, against the item's own total.
                        if (Num < BatchTtlQty)
                        {
                            DrasaRiaMessageBox.ShowMsg("商品数量不能少于批次数量", "数量");
                            this.txtQty.Focus();
                            return;
                        }
                        // The item keeps its own batch data, which is rewritten unchanged at the
                        // end.
                        lstBatch = SalesItem.LstBatchs;
                        ttlBatchCode = SalesItem.StrBatchCode;
                        dicBatch = SalesItem.DicBatchs;
                    }
                }

                // Price holds the parsed value used for the cost check, ReturnPrice and the sync.
                decimal Price = 0;
                string txtPowerValue = txtXianjia.Text.Trim();
                // Stays null when no authority entry exists, and every check that needs it then
                // passes.
                StaffMaster staffCY = null;
                // A price that does not parse skips the rest of confirmation. No message is shown,
                // DialogResult is not set, and the dialog stays open.
                if (decimal.TryParse(txtPowerValue, out Price))
                {
                    //判断折后金额
                    DictionaryEntry objInfo = DicAuthority != null && DicAuthority.Count > 0 ? DicAuthority.First() : new DictionaryEntry();
                    // An empty DictionaryEntry has a null Value, so staffCY is null when there is
                    // no authority list.
                    staffCY = objInfo.Value as StaffMaster;
                    // MinDiscount is read as a percentage of price. 80 allows down to 80 percent
                    // of the original price.
                    decimal allowMinDiscount = staffCY != null ? staffCY.MinDiscount : 0;
                    // MinDiscountValue is a fixed amount cap, used only when it is above 0.
                    decimal allowMinDiscountValue = staffCY != null ? staffCY.MinDiscountValue : 0;
                    // The allowed markdown is a percentage of the original price passed to the
                    // constructor, not of the current price. With price 100.00 and MinDiscount 80,
                    // disValue is 100 × 20 / 100 = 20.00, so prices down to 80.00 pass.
                    decimal disValue = price * (100.00M - allowMinDiscount) / 100;
                    // newPrice is parsed again with DataParse.GetDecimal and compared with
                    // oldSalesPrice to decide whether the limits run.
                    decimal newPrice = TData.DataParse.GetDecimal(this.txtXianjia.Text.Trim());
                    // The negative, 100,000,000, discount-floor and first lowest-price checks run
                    // only when the typed price differs from oldSalesPrice. oldSalesPrice stays 0
                    // when the dialog was opened with an accesstype.
                    if (oldSalesPrice != newPrice)
                    {
                        // Only reached for a changed price, so an unchanged negative price is not
                        // caught here.
                        if (TData.DataParse.GetDecimal(this.txtXianjia.Text.Trim()) < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入正确的金额,金额不允许小于0.", "金额");
                            this.txtXianjia.Focus();
                            return;
                        }
                        // The upper bound is checked on the same parsed value.
                        if (TData.DataParse.GetDecimal(this.txtXianjia.Text.Trim()) > 100000000)
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入正确的金额,金额不允许超过1亿.", "金额");
                            this.txtXianjia.Focus();
                            return;
                        }
                        //计算的折扣金额
                        if (allowMinDiscountValue > 0)
                        {
                            // The smaller of the two allowances is kept. With price 100.00,
                            // MinDiscount 80 and MinDiscountValue 15, disValue 20 becomes 15, so
                            // the floor is 85.00.
                            decimal resultValue = allowMinDiscountValue - disValue;
                            decimal tmpValue = 0.00M;
                            if (resultValue < 0)
                            {
                                tmpValue = allowMinDiscountValue;
                            }
                            else
                            {
                                tmpValue = disValue;
                            }
                            // disValue now holds the largest markdown allowed from the original
                            // price.
                            disValue = tmpValue;
                        }

                        // This applies only when lowest price is enabled in the base parameters
                        // and the item has a lowestPrice above 0. Staff code 1001 is exempt.
                        if (SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice && SalesItem != null && SalesItem.lowestPrice > 0
                            && newPrice < SalesItem.lowestPrice && staffCY != null && !staffCY.StaffCode.Equals("1001"))
                        {
                            // This refusal moves no focus and the dialog stays open.
                            DrasaRiaMessageBox.ShowMsg("不允许低于最低销价,\r\n请前往云后台更改参数设置'最低售价限制'");
                            return;
                        }
                        // The comparison is strictly greater. With price 100.00 and disValue
                        // 20.00, 80.00 passes and 79.99 does not. The floor applies whenever an
                        // authority entry exists, and staff code 1001 skips it.
                        if ((price - TData.DataParse.GetDecimal(this.txtXianjia.Text.Trim()) > disValue) && staffCY != null)
                        {
                            // The logged-in staff's code is tested here, while the lowest-price
                            // check above tests the authority holder's code.
                            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                            {
                                // When the logged-in staff is not the authority holder, the lower
                                // price is refused outright. Only the holder is offered the
                                // approval prompt below.
                                if (SysConfig.GetInstance().G_LoginStaff.StaffCode != staffCY.StaffCode)
                                {
                                    DrasaRiaMessageBox.ShowMsg(
                                        string.Format(@"折后金额不允许低于[{0}]元.", (price - disValue).ToString("N2"))
                                        , "金额");
                                    this.txtXianjia.Focus();
                                    return;
                                }
                                // Answering No keeps the dialog open with focus on the price box.
                                if (DrasaRiaMessageBox.ShowConfirmMsg(
                                string.Format(@"折后金额不允许低于[{0}]元,是否授权.", (price - disValue).ToString("N2"))
                                , "金额") ==
                                DialogResult.No)
                                {
                                    this.txtXianjia.Focus();
                                    return;
                                }
                                // The approver found here becomes the only "Price" entry in
                                // DicAuthority, so the next pass reads the approver's MinDiscount
                                // and MinDiscountValue as staffCY.
                                StaffMaster StaffFind = GetApproveStaffByRule(Authorize.RestrictDiscountSingle, StaffCode);
                                // With no approver found, the click ends with focus on price, and
                                // DicAuthority is left as it was.
                                if (StaffFind != null)
                                {
                                    //价格折扣权限
                                    List<DictionaryEntry> lstAuthRule = new List<DictionaryEntry>();
                                    // The list has a single "Price" entry, so First() returns the
                                    // approver on the next pass.
                                    lstAuthRule.Add(new DictionaryEntry()
                                    {
                                        Key = "Price",
                                        Value = StaffFind
                                    });
                                    // Replacing DicAuthority also changes the holder that
                                    // GetQtyJurisdiction and GetXianjiaJurisdiction compare
                                    // against.
                                    this.DicAuthority = lstAuthRule;
                                    // This re-enters the handler so every check from the quantity
                                    // onward runs again under the approver's limits. The return
                                    // below stops this outer pass from also finishing.
                                    btnOK.PerformClick();
                                }
                                else
                                {
                                    // Focus returns to the price box so the user can lower the
                                    // markdown.
                                    this.txtXianjia.Focus();
                                }
                                // Every path through the approval block ends this pass, whether or
                                // not a nested pass ran.
                                return;
                            }
                        }
                    }
                    //判断是否低于成本价
                    if (SysConfig.GetInstance().G_BaseParamConfig != null && SysConfig.GetInstance().G_BaseParamConfig.SalesPriceIsLowCostPrice && Price < SalesItem.CostPrice)
                    {
                        // The cost check runs even when the price was not changed, and it applies
                        // to the authority holder too.
                        DrasaRiaMessageBox.ShowMsg("当前销售金额不允许低于成本价！\r\n请到：其他-参数设置-设置！");
                        this.txtXianjia.Focus();
                        return;
                    }
                    // The quantity is returned at the QtyNumber precision from the base
                    // parameters.
                    ReturnQty = TData.DataParse.GetDecimal(Num, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    // decimal.Round uses banker's rounding: 12.345 becomes 12.34 and 12.355
                    // becomes 12.36.
                    ReturnPrice = decimal.Round(Price, 2);
                    // The trimmed box text is compared with the staff record's name below.
                    string staffName = this.txtStaffName.Text.Trim();
                    // Stays null when no code was picked, which clears the salesperson in the else
                    // branch below.
                    StaffMaster objStaff = null;
                    // With several salespeople, an empty list sets id and name to null here, while
                    // SetCsmShortcut sets them to empty strings.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SHOECLOTHES)
                    {
                        //多导购
                        if (LstSalesman != null && LstSalesman.Count > 0)
                        {
                            // The list is written again here, so a list set by SetCsmShortcut or
                            // the constructor ends up on the item.
                            SalesItem.LstSalesMan = LstSalesman;
                            var staffCodeList = LstSalesman.Select(p => p.StaffCode);
                            var staffNameList = LstSalesman.Select(p => p.StaffName);
                            SalesItem.comboGroupId = string.Join(",", staffCodeList.ToArray());
                            SalesItem.comboGroupName = string.Join(",", staffNameList.ToArray());
                        }
                        else
                        {
                            // Only the joined strings are cleared, and SalesItem.LstSalesMan keeps
                            // whatever it held.
                            SalesItem.comboGroupId = null;
                            SalesItem.comboGroupName = null;
                        }
                    }
                    else
                    {
                        //工号和姓名有值，传递工号
                        if (!string.IsNullOrEmpty(SalesmanCode))
                        {
                            // The lookup uses the code, not the name in the box.
                            objStaff = DrasaRia.SysManage.BLL.StaffBLL.GetInstance().GetModelByStaffCode(SalesmanCode);
                            //不存在的导购员数据
                            if (objStaff == null)
                            {
                                // An unknown code keeps the dialog open with focus on the
                                // salesperson box.
                                DrasaRiaMessageBox.ShowMsg("导购员无效，请重新输入！");
                                this.txtStaffName.Focus();
                                return;
                            }
                            //如果导购员存在，判断名称是否重置
                            if (string.Compare(objStaff.StaffName, staffName, true) != 0)
                            {
                                // The comparison ignores case, so retyping the name in another
                                // case still passes. A cleared or changed name fails.
                                DrasaRiaMessageBox.ShowMsg("导购员无效，请重新输入！");
                                this.txtStaffName.Focus();
                                return;
                            }
                        }
                        // SalesItem is the object handed to the constructor, so these assignments
                        // reach the caller even if a later check returns without OK.
                        if (objStaff != null)
                        {
                            // The id and deduction rate come from the staff record, not from the
                            // picker's return values.
                            SalesItem.SalespersonCode = objStaff.StaffCode;
                            SalesItem.SalespersonName = objStaff.StaffName;
                            SalesItem.SalespersonId = objStaff.Id;
                            SalesItem.SalesDeductRate = objStaff.SalesDeductRate;
                        }
                        else
                        {
                            // All four fields are cleared and SalesmanCode is reset, so a later
                            // confirm in this dialog also treats the line as having no
                            // salesperson.
                            SalesItem.SalespersonCode = string.Empty;
                            SalesItem.SalespersonName = string.Empty;
                            SalesItem.SalespersonId = string.Empty;
                            SalesItem.SalesDeductRate = 0.00M;
                            SalesmanCode = "";
                        }
                    }
                    // This repeats the lowest-price rule on the rounded ReturnPrice and runs even
                    // when the price was not changed. The salesperson fields above are already
                    // written to SalesItem when this returns.
                    if (SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice && 
                        SalesItem != null && SalesItem.lowestPrice > 0
                        && ReturnPrice < SalesItem.lowestPrice && staffCY != null && !staffCY.StaffCode.Equals("1001"))
                    {
                        // Like the first lowest-price refusal, this returns without moving focus.
                        DrasaRiaMessageBox.ShowMsg("不允许低于最低销价,\r\n请前往云后台更改参数设置'最低售价限制'");
                        return;
                    }

                    //同步价格至云端
                    if (handSyncFlag)
                    {
                        // newSalesPrice is never assigned in this form, so the log shows its
                        // default value as the old price.
                        string strInfo = string.Format("改数量/改价:用户{0}修改商品{1}价格，原零售价：{2}->修改为：{3}"
                                                                            , base.StaffCode, SalesItem.ItemName, newSalesPrice, txtXianjia.Text.Trim());
                        // The change is logged before it is attempted, so a failed sync still
                        // leaves this entry.
                        Log.SaveLogByBusiness(strInfo);
                        string strMes = "失败";
                        // With no store system code, the price is written to the local item table
                        // only, and a return value of 0 or more counts as success.
                        if (SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            // The price is written for the item code.
                            if (ItemBLL.getInstance().ChangeItemPrice(SalesItem.ItemCode, Price) >= 0)
                            {
                                // strMes is the success token that the block below tests.
                                strMes = "成功";
                                Log.SaveLogByBusiness("改数量/改价:" + strInfo + "单机版更新本地商品价格!");
                                SyncFlag = true;
                            }
                        }
                        else
                            SaveItemByCloud(Price, ref strMes);

                        // On success, the first cached item with the same Id gets the new retail
                        // price, and ItemChange is raised.
                        if (strMes.Equals("成功"))
                        {
                            // ItemChange is raised for both the local and the cloud path.
                            SysConfig.GetInstance().ItemChange = true;
                            SyncFlag = true;
                            if (SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                            {
                                // The cache is matched by item Id, while the local and cloud
                                // updates use ItemCode and ItemId.
                                foreach (ItemMaster item in SysConfig.GetInstance().G_LstItemCache)
                                {
                                    if (item.Id == SalesItem.ItemId)
                                    {
                                        // The loop stops at the first match, so only one cached
                                        // entry is updated.
                                        item.RetailPrice = Price; break;
                                    }
                                }
                            }
                        }
                    }
                    //其他费用计算
                    TransDicItem = null;
                    // LstDicItem is null outside sales mode with STANDARD status, so no charges
                    // are returned there.
                    if (LstDicItem != null && LstDicItem.Count > 0)
                    {
                        // A charge counts only when it is checked and its value parses to more
                        // than 0.
                        var lstChk = LstDicItem.FindAll(p => p.check && decimal.TryParse(p.curValue, out decimal chkVal) && chkVal > 0);
                        if (lstChk != null && lstChk.Count > 0)
                        {
                            //克隆模型
                            TransDicItem = CommonClone.ObjClone<List<StoreDictItemMaster>>.DeepClone(lstChk);
                            TransDicItem.ForEach(p =>
                            {
                                // Each value is rounded by the store rule, the same rounding
                                // CalcDicItemData applies to the subtotal.
                                p.curValue = CommonSales.CalcAmtByRoundType(decimal.Parse(p.curValue)).ToString();
                            });
                        }
                    }
                    // False unless a sync reported success in this click.
                    ReturnUpdatePrice = SyncFlag;
                    // The returned salesperson values are read back from SalesItem, which holds
                    // whatever the branch above left there.
                    ReturnSalesmanId = SalesItem.SalespersonId;
                    ReturnSalesmanCode = SalesItem.SalespersonCode;
                    ReturnSalesmanName = SalesItem.SalespersonName;


                    // An empty remark box returns an empty string.
                    ReturnReMark = this.txtRemark.Text.Trim();
                    // The same list the attribute buttons toggled is returned, with isCheck
                    // marking the chosen values.
                    ReturnDynamicAttrList = itemDynamicAttrList;

                    //批次赋值
                    SalesItem.LstBatchs = lstBatch;
                    SalesItem.StrBatchCode = ttlBatchCode;
                    SalesItem.DicBatchs = dicBatch;
                    //有批次的商品，也走自提逻辑
                    var lstBatchCount = lstBatch != null && lstBatch.Count > 0 && lstBatch.Count == 1;
                    if (lstBatchCount)
                    {
                        // The vendor comes from the single batch's master record.
                        SalesItem.VendorId = (lstBatch[0].Value as BatchDetailMaster).batchMaster.vendorId;
                        SalesItem.VendorName = (lstBatch[0].Value as BatchDetailMaster).batchMaster.vendorName;
                    }
                    // DialogResult is set last, after every check has passed and all return values
                    // are filled.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch
            {

            }
        }

        //同步价格至云端
        private void SaveItemByCloud(decimal retailPrice, ref string strMes)
        {
            // Any exception from the upload is swallowed, and strMes keeps its last value, "失败"
            // unless success was recorded.
            try
            {
                // btnOK_Click only calls this when a system code exists, and the check is made
                // again here.
                if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    // Without a network the change is not uploaded, and strMes keeps the value
                    // passed in.
                    if (!GetNetStateIsOk(false))
                    {
                        // The user is told, and the same text is logged.
                        string strNet = "网络环境不可用，修改商品价格资料将不能上传至云端！";
                        DrasaRiaMessageBox.ShowMsg(strNet);
                        Log.SaveLogByBusiness(strNet); return;
                    }
                    else
                    {
                        // The payload is a one-row table with the item id and one price column.
                        DataTable dt = new DataTable();
                        DataColumn dc = new DataColumn() { DataType = typeof(string), ColumnName = "itemId" };
                        dt.Columns.Add(dc);

                        //默认向零售价操作
                        string strCloumn = "retailPrice";
                        //如果是普通零售，零售价格就是向规定的阶梯价格操作
                        if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.PRICE)
                        {
                            // In PRICE status the value goes to the wholePrice1 column, not to the
                            // retail price.
                            strCloumn = "wholePrice1";
                        }

                        // The price column is typed decimal, the id column string.
                        dc = new DataColumn() { DataType = typeof(decimal), ColumnName = strCloumn };
                        dt.Columns.Add(dc);

                        DataRow dr = dt.NewRow();
                        // ItemId identifies the item in the cloud update, while the local update
                        // uses ItemCode.
                        dr["itemId"] = SalesItem.ItemId;
                        dr[strCloumn] = retailPrice;
                        dt.Rows.Add(dr);
                        // AcceptChanges marks the row unchanged before the table is placed on the
                        // TransData payload.
                        dt.AcceptChanges();

                        //组装JSON
                        TransData transData = new TransData();
                        transData.updateData = dt;
                        JsonFile<TransData> jsonFile = new JsonFile<TransData>();
                        // The payload is serialized with JsonFile before sending.
                        string strData = jsonFile.GetJsonString(transData);
                        // An empty serialization skips the upload with no message, and strMes
                        // stays as passed.
                        if (!string.IsNullOrEmpty(strData))
                        {
                            ResultModel<ReturnUpdateItemsInfo> resultModel = null;
                            // The request runs inside the waiting dialog. A non-empty Message on
                            // it means the work failed, and resultModel is not inspected.
                            FrmWaiting formWaiting = new FrmWaiting((sender, args) =>
                            {
                                // The request runs inside FrmWaiting's work callback and only
                                // fills resultModel.
                                resultModel = HttpPostBLL.UpdateItemsInfo(strData);
                            }, 33, "正在更新商品价格,请稍后......", false, true);
                            formWaiting.StartPosition = FormStartPosition.CenterScreen;
                            // ShowDialog blocks until the waiting form closes, so resultModel is
                            // read only after the request has finished.
                            formWaiting.ShowDialog();
                            // The log shows the line's RetailPrice as the old value and the sent
                            // price as the new one.
                            string strInfo = string.Format("当前用户{0},同步商品价格至云端,商品{1}原始零售价:{2}-->修改后价格{3}"
                                                , base.StaffCode, this.SalesItem.ItemCode + "(" + this.SalesItem.ItemName + ")"
                                                , this.SalesItem.RetailPrice, retailPrice);
                            string strErrorMsg = "";
                            // FrmWaiting's Message reports a failure in the work, and the method
                            // then returns without touching strMes.
                            if (!string.IsNullOrEmpty(formWaiting.Message))
                            {
                                Log.SaveLogByBusiness("改数量/改价:" + strInfo + " 失败，原因是：" + formWaiting.Message);
                                DrasaRiaMessageBox.ShowMsg(formWaiting.Message);
                                return;
                            }
                            // IsSuccess alone is not enough; Data.code must also be "0".
                            if (!resultModel.IsSuccess)
                            {
                                // A generic failure text is shown when the result has no error
                                // message of its own.
                                strErrorMsg = "更新商品价格失败";
                                if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
                                {
                                    strErrorMsg = resultModel.ErrorMessage;
                                    Log.SaveLogByBusiness("改数量/改价:" + strInfo + " 失败，原因是：" + strErrorMsg);
                                }
                                // The failure is always shown, while it is logged only when
                                // ErrorMessage is present.
                                DrasaRiaMessageBox.ShowMsg(strErrorMsg);                              
                            }
                            else
                            {
                                // Data.msg is kept only for the failure log below.
                                strErrorMsg = resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg) ? resultModel.Data.msg : "";
                                if (resultModel.Data != null)
                                {
                                    // Only code "0" counts as success. Other codes and a missing
                                    // Data are reported as failures.
                                    if (resultModel.Data.code.Equals("0"))
                                    {
                                        //本地更新
                                        ItemBLL.getInstance().ChangeItemPrice(this.SalesItem.ItemCode, retailPrice);
                                        // This is the only place where the cloud path reports
                                        // success to btnOK_Click.
                                        strMes = "成功";
                                        DrasaRiaMessageBox.ShowMsg("更新商品价格成功");
                                        Log.SaveLogByBusiness("改数量/改价:" + strInfo + " 成功 ");
                                    }
                                    else
                                    {
                                        DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                                        Log.SaveLogByBusiness("改数量/改价:" + strInfo + " 失败 " + strErrorMsg);
                                    }
                                }
                                else
                                {
                                    // A successful call with no Data is treated as a failure.
                                    DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                                    Log.SaveLogByBusiness("改数量/改价:" + strInfo + " 失败 " + strErrorMsg);
                                }
                            }
                        }
                    }

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// This removes the last character of the active box, like backspace. An empty box only
        /// regains focus.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Service items ignore backspace too.
            if (IsServerItem)
            {
                return;
            }
            TextBox textBoxTmp = null;
            string strText = "";
            // The target box is chosen the same way as in ClickDigit_Click.
            if (textFocu == 0)
            {
                strText = txtQty.Text;
                textBoxTmp = txtQty;
            }
            else if (textFocu == 1)
            {
                strText = txtXianjia.Text;
                textBoxTmp = txtXianjia;
            }
            else if (textFocu == 2 && txtDicBox != null)
            {
                strText = txtDicBox.Text;
                textBoxTmp = txtDicBox;
            }
            if (!string.IsNullOrEmpty(strText) && textBoxTmp != null)
            {
                // One character is removed from the end, whatever the selection: "12.5" becomes
                // "12.", and TextChanged recomputes the subtotal.
                textBoxTmp.Text = strText.Substring(0, strText.Length - 1);
                textBoxTmp.Focus();
            }
            else
            {
                if (textBoxTmp != null)
                {
                    // An empty box only regains focus.
                    textBoxTmp.Focus();
                }
            }
        }

        /// <summary>
        /// Clicking a keypad button moves focus off the box and raises Validating, which records
        /// the box the keypad should type into.
        /// </summary>
        private void txtQty_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the quantity box records it even when focus moves to a keypad button, so the
            // keypad keeps typing into quantity.
            textFocu = 0;
        }

        private void txtXianjia_Validating(object sender, CancelEventArgs e)
        {
            // The same for price, which makes the keypad target price.
            textFocu = 1;
        }

        /// <summary>
        /// This keeps qty in step with the box, since the price handler multiplies by it.
        /// CalcDicItemData then rewrites the subtotal, including other charges.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            // The quantity is read at QtyNumber precision, the same precision btnOK_Click returns.
            decimal state = TData.DataParse.GetDecimal(this.txtQty.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            // This value is overwritten at once by CalcDicItemData, which also adds the other
            // charges.
            this.lblXiaoji.Text = Decimal.Round(state * TData.DataParse.GetDecimal(this.txtXianjia.Text.Trim()), 2).ToString();
            // qty must be updated before the price handler next multiplies by it.
            this.qty = state;
            // CalcDicItemData writes the final subtotal, for example quantity 2 at 12.50 plus 3.00
            // in charges gives 28.00.
            CalcDicItemData();
        }

        private void txtXianjia_TextChanged(object sender, EventArgs e)
        {
            // The quantity box is not reread here, and the stored qty is used instead.
            decimal state = TData.DataParse.GetDecimal(this.txtXianjia.Text.Trim());
            // With qty 2 and price "12.5", the subtotal is 25.00 before charges are added.
            this.lblXiaoji.Text = Decimal.Round(this.qty * state, 2).ToString();
            // Charges are added on top by CalcDicItemData.
            CalcDicItemData();
        }

        /// <summary>
        /// In "flavor" mode only attributes are editable. Entering either box hides salesperson and
        /// remark and disables both boxes.
        /// </summary>
        private void txtQty_Enter(object sender, EventArgs e)
        {
            //数量编辑
            if (accessType == "flavor")
            {
                // In flavor mode entering the box hides these two boxes, so the dialog shows only
                // attributes.
                this.txtStaffName.Visible = false;
                this.txtRemark.Visible = false;
                this.txtQty.Enabled = false;
                this.txtXianjia.Enabled = false;
                // No permission check runs in flavor mode.
                return;
            }
            // The keypad targets quantity from now on, and the permission check may move focus
            // straight away.
            textFocu = 0;
            //变更权限
            GetQtyJurisdiction();
        }

        private void txtXianjia_Enter(object sender, EventArgs e)
        {
            //数量编辑
            if (accessType == "flavor")
            {
                // The same flavor-mode lockdown as txtQty_Enter.
                this.txtStaffName.Visible = false;
                this.txtRemark.Visible = false;
                this.txtQty.Enabled = false;
                this.txtXianjia.Enabled = false;
                return;
            }
            // The keypad targets price until another box records itself.
            textFocu = 1;
            //变更权限
            GetXianjiaJurisdiction();
        }

        /// <summary>
        /// Shown runs after the constructor, so these settings override it. Price stays disabled
        /// while the store discount linkage is on.
        /// </summary>
        private void FrmDiscountDetail_Shown(object sender, EventArgs e)
        {
            // Salesperson and remark are editable only when the store has a system code.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                // These settings override the constructor, so a store without a system code cannot
                // change salesperson or remark.
                this.txtStaffName.Enabled = true;
                this.btnSearch.Enabled = true;
                txtRemark.Enabled = true;

            }
            else
            {
                // Disabling the search button also blocks SetCsmShortcut from that button.
                this.txtStaffName.Enabled = false;
                this.btnSearch.Enabled = false;
                txtRemark.Enabled = false;
            }
            // The dialog always opens on the attribute panel, with the other-charge panel hidden.
            FlpControlStyle(true);
            if (SysConfig.GetInstance().G_LinkagesConfig != null
                && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                // Disabled after the constructor's choices, so the store discount linkage wins
                // over every permission.
                txtXianjia.Enabled = false;            
            }
        }

        /// <summary>
        /// A leading dot and a second dot are rejected. Backspace always passes.
        /// </summary>
        private void txtXianjia_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The text before this key is checked, not the text after it.
            string priceText = txtXianjia.Text;
            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                // A dot cannot start the value.
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }
            // The block starts at more than 8 characters, so price text can reach 9 characters.
            // Backspace is always let through.
            if (!string.IsNullOrEmpty(priceText) && priceText.Length > 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }
            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                // Text after the last dot is measured. "1.23" blocks further keys unless some text
                // is selected.
                string AfterDot = priceText.Substring(priceText.LastIndexOf('.') + 1);
                if (AfterDot != null && AfterDot.Length > 2)
                {
                    if (string.IsNullOrEmpty(txtXianjia.SelectedText.Trim()))
                    {
                        e.Handled = true;
                        return;
                    }
                    // With a selection, the text is rewritten without the selected part and the
                    // key is then let through.
                    txtXianjia.Text = priceText.Replace(txtXianjia.SelectedText.Trim(), "");
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Outside the dot branch, only digits, dot and backspace pass.
                if (e.KeyChar != (char)8 && e.KeyChar != '.')
                    e.Handled = true;
            }
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rules as txtXianjia_KeyPress, except the length limit.
            string qtyText = txtQty.Text;
            if (string.IsNullOrEmpty(qtyText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(qtyText) && e.KeyChar == '.' && qtyText.Contains("."))
            {
                e.Handled = true;
                return;
            }
            // The block starts at 8 characters, so typed quantity stops at 8 characters, one fewer
            // than price.
            if (!string.IsNullOrEmpty(qtyText) && qtyText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }
            if (qtyText.Contains(".") && e.KeyChar != (char)8)
            {
                string AfterDot = qtyText.Substring(qtyText.LastIndexOf('.') + 1);
                // Typed quantity allows two decimals, while the keypad allows three.
                if (AfterDot != null && AfterDot.Length > 2)
                {
                    if (string.IsNullOrEmpty(txtQty.SelectedText.Trim()))
                    {
                        e.Handled = true;
                        return;
                    }
                    // With a selection, the selected text is removed first and the key then
                    // passes.
                    txtQty.Text = qtyText.Replace(txtQty.SelectedText.Trim(), "");
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Letters and symbols are dropped, while backspace and dot pass.
                if (e.KeyChar != (char)8 && e.KeyChar != '.')
                    e.Handled = true;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The search button and a click on the salesperson box both open the picker.
            SetCsmShortcut();
        }

        #endregion

        //动态属性管理
        #region 动态属性管理
        //获取商品动态属性商品
        private string GetItemextFlavor()
        {
            // Reset first, so an item without an extension record leaves the string empty and
            // LoadFlavor builds nothing.
            strDynamicAttr = string.Empty;
            // The extension record is looked up by the item's Id.
            ItemExtMaster ItemExtMaster = ItemExtBLL.getInstance().GetItemExt(SalesItem.ItemId);
            if (ItemExtMaster != null)
            {
                // The attribute JSON is stored in the field that LoadFlavor reads.
                strDynamicAttr = ItemExtMaster.dynamicAttr;
            }
            return strDynamicAttr;
        }

        /// <summary>
        /// 商品口味（服装/Sv）
        /// </summary>
        /// <param name="itemDynamicAttrList">服装/sv商品口味</param>
        private void SvEditFlavor(List<ItemDynamicAttrHMaster> itemDynamicAttrList)
        {
            try
            {
                // Define5 holds space-separated "group:value" parts, and a comma in the value
                // lists several choices. With "Color:Red Size:M,L", Red is checked under Color,
                // and M and L under Size.
                string[] singalDefine = SalesItem.Define5.Split(' ');
                if (itemDynamicAttrList != null && itemDynamicAttrList.Count > 0)
                {
                    for (int i = 0; i < itemDynamicAttrList.Count; i++)
                    {
                        // Each group is matched by its display name, not by its id.
                        string attrGroupName = itemDynamicAttrList[i].attrGroupName;
                        for (int n = 0; n < singalDefine.Length; n++)
                        {
                            string[] singalGroupVal = singalDefine[n].Split(':');

                            if (singalGroupVal != null && !string.IsNullOrEmpty(singalGroupVal[0])
                                && !string.IsNullOrEmpty(singalGroupVal[1]))
                            {
                                string val = singalGroupVal[1];
                                string[] singalValue = null;
                                // A comma makes the value a multi-choice list.
                                if (val.Contains(","))//判读是否是多选
                                {
                                    singalValue = val.Split(',');
                                }
                                if (singalValue == null)
                                {
                                    if (singalGroupVal[0] == attrGroupName)//判读属性名称是否相同
                                    {
                                        //不多选情况下
                                        for (int j = 0; j < itemDynamicAttrList[i].allAttr.Count; j++)
                                        {
                                            // Single values are matched exactly, including case.
                                            if (itemDynamicAttrList[i].allAttr[j].value == singalGroupVal[1])
                                            {
                                                itemDynamicAttrList[i].allAttr[j].isCheck = "1";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (singalGroupVal[0] == attrGroupName)//判读属性名称是否相同
                                    {
                                        //多选情况下
                                        for (int j = 0; j < itemDynamicAttrList[i].allAttr.Count; j++)
                                        {
                                            for (int k = 0; k < singalValue.Length; k++)
                                            {
                                                // Every listed value that exists in the group is
                                                // checked. Values not found are ignored.
                                                if (itemDynamicAttrList[i].allAttr[j].value == singalValue[k])
                                                {
                                                    itemDynamicAttrList[i].allAttr[j].isCheck = "1";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The marked list is handed to LoadFlavorEdit, which highlights the checked
                // buttons.
                strDynamicAttrEdit = itemDynamicAttrList;
                LoadFlavorEdit();
            }
            catch
            {

            }
        }

        /// <summary>
        /// This builds one label and one four-column button grid per attribute group. Buttons are
        /// named group id plus value, which btnDynamicAttr_Click relies on to find them.
        /// </summary>
        private void LoadFlavor()
        {
            try
            {
                if (!string.IsNullOrEmpty(strDynamicAttr))
                {
                    // The parsed list becomes the state that btnDynamicAttr_Click toggles and
                    // btnOK_Click returns.
                    itemDynamicAttrList = JsonConvert.DeserializeObject<List<ItemDynamicAttrHMaster>>(strDynamicAttr);
                    #region 处理sv/服装
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Sv)
                    {

                        // For Sv trade with a saved Define5 and no attribute list, selections are
                        // restored from Define5 and the panel is built there instead.
                        if (SalesItem.DynamicAttrList == null && !string.IsNullOrEmpty(SalesItem.Define5))
                        {
                            SvEditFlavor(itemDynamicAttrList);
                            return;
                        }
                    }
                    #endregion
                    // Earlier content is removed so the panel holds only this item's groups.
                    flpItemDynamicAttr.Controls.Clear();
                    flpItemDynamicAttr.Font = new Font("宋体", 12);
                    if (itemDynamicAttrList != null)//判断是否是动态属性商品
                    {
                        Label[] label = new Label[20];
                        Button[] buttons = new Button[100];                        
                        for (int i = 0; i < itemDynamicAttrList.Count; i++)
                        {
                            // Each group gets a label showing its name and whether it is single or
                            // multiple choice.
                            label[i] = new Label();
                            label[i].Name = itemDynamicAttrList[i].id;
                            label[i].Text = itemDynamicAttrList[i].attrGroupName
                                + (itemDynamicAttrList[i].Single == true ? "(单选)" : "(可多选)");
                            label[i].Tag = itemDynamicAttrList[i].Single;
                            label[i].Font = new Font("宋体", 10);
                            label[i].Width = 200;
                            label[i].Margin = new Padding(1, 0, 0, 0);
                            flpItemDynamicAttr.Controls.Add(label[i]);

                            // Each group's buttons sit in their own four-column table, so
                            // FindControl on a button's parent searches only that group.
                            TableLayoutPanel login = new TableLayoutPanel();
                            login.Width = 220;
                            login.ColumnCount = 4;
                            for (int n = 0; n < 4; n++)
                            {
                                login.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
                            }
                            for (int j = 0; j < itemDynamicAttrList[i].allAttr.Count; j++)
                            {
                                buttons[j] = new Button();
                                // The name joins group id and value, which lets
                                // btnDynamicAttr_Click find the previously checked button in a
                                // single-choice group.
                                buttons[j].Name = itemDynamicAttrList[i].id + itemDynamicAttrList[i].allAttr[j].value;
                                buttons[j].Text = itemDynamicAttrList[i].allAttr[j].value;
                                buttons[j].Tag = itemDynamicAttrList[i].Single;
                                buttons[j].Width = 80; buttons[j].Height = 35;
                                buttons[j].ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                buttons[j].FlatStyle = FlatStyle.Flat;
                                // Every value button shares the click handler, which finds its
                                // group through the name.
                                buttons[j].Click += new EventHandler(btnDynamicAttr_Click);
                                login.AutoSize = true;
                                login.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                                login.Margin = new Padding(1, 0, 0, 0);
                                login.Controls.Add(buttons[j]);
                            }
                            // Label and table are added in turn, so each group's heading sits
                            // directly above its buttons.
                            flpItemDynamicAttr.Controls.Add(login);

                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The layout is the same as LoadFlavor, but buttons with isCheck set start highlighted.
        /// The list becomes itemDynamicAttrList, which is returned as ReturnDynamicAttrList on
        /// confirm.
        /// </summary>
        private void LoadFlavorEdit()
        {
            try
            {
                if (strDynamicAttrEdit != null)
                {
                    // The list is used directly, so button clicks change these same objects.
                    itemDynamicAttrList = strDynamicAttrEdit;
                    flpItemDynamicAttr.Controls.Clear();
                    flpItemDynamicAttr.Font = new Font("宋体", 12);
                    // Groups are laid out exactly as in LoadFlavor.
                    if (itemDynamicAttrList != null)//判断是否是动态属性商品
                    {
                        Label[] label = new Label[20];
                        Button[] buttons = new Button[100];
                        for (int i = 0; i < itemDynamicAttrList.Count; i++)
                        {
                            label[i] = new Label();
                            label[i].Name = itemDynamicAttrList[i].id;
                            label[i].Text = itemDynamicAttrList[i].attrGroupName
                                + (itemDynamicAttrList[i].Single == true ? "(单选)" : "(可多选)");
                            label[i].Tag = itemDynamicAttrList[i].Single;
                            label[i].Font = new Font("宋体", 10);
                            label[i].Width = 200;
                            label[i].Margin = new Padding(1, 0, 0, 0);
                            flpItemDynamicAttr.Controls.Add(label[i]);
                            TableLayoutPanel login = new TableLayoutPanel();
                            login.Width = 220;
                            login.ColumnCount = 4;
                            for (int n = 0; n < 4; n++)
                            {
                                login.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
                            }
                            for (int j = 0; j < itemDynamicAttrList[i].allAttr.Count; j++)
                            {
                                buttons[j] = new Button();
                                buttons[j].Name = itemDynamicAttrList[i].id + itemDynamicAttrList[i].allAttr[j].value;
                                buttons[j].Text = itemDynamicAttrList[i].allAttr[j].value;
                                buttons[j].Tag = itemDynamicAttrList[i].Single;
                                buttons[j].Width = 80; buttons[j].Height = 35;
                                buttons[j].ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                buttons[j].FlatStyle = FlatStyle.Flat;
                                buttons[j].Click += new EventHandler(btnDynamicAttr_Click);
                                login.AutoSize = true;
                                login.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                                login.Margin = new Padding(1, 0, 0, 0);
                                login.Controls.Add(buttons[j]);
                                // An empty or null isCheck shows the plain unchecked style.
                                if (itemDynamicAttrList[i].allAttr[j].isCheck == null
                                    || itemDynamicAttrList[i].allAttr[j].isCheck == "")
                                {
                                    buttons[j].FlatAppearance.BorderSize = 1;
                                    buttons[j].BackColor = Color.White;
                                    buttons[j].ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                    buttons[j].FlatStyle = FlatStyle.Flat;
                                }
                                else
                                {
                                    // Any other isCheck value shows the highlighted style.
                                    buttons[j].FlatAppearance.BorderSize = 1;
                                    buttons[j].BackColor = ColorTranslator.FromHtml("#FF6C00");
                                    buttons[j].ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                                }
                            }
                            flpItemDynamicAttr.Controls.Add(login);

                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 动态属性商品属性点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDynamicAttr_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is the value button created in LoadFlavor or LoadFlavorEdit.
                Button MeunButton = (Button)sender;
                if (MeunButton != null)
                {
                    string controlName = MeunButton.Name;
                    string buttonText = MeunButton.Text;
                    if (MeunButton.Text != null)
                    {
                        if (itemDynamicAttrList != null)
                        {
                            for (int i = 0; i < itemDynamicAttrList.Count; i++)
                            {
                                // The group is matched by the button name containing the group id.
                                if (controlName.Contains(itemDynamicAttrList[i].id))
                                {
                                    // Within the matched group the value is found by the button
                                    // text.
                                    for (int j = 0; j < itemDynamicAttrList[i].allAttr.Count; j++)
                                    {
                                        if (itemDynamicAttrList[i].allAttr[j].value == buttonText)
                                        {
                                            if (itemDynamicAttrList[i].allAttr[j].isCheck == null
                                                || itemDynamicAttrList[i].allAttr[j].isCheck == "")
                                            {
                                                //单选
                                                if (itemDynamicAttrList[i].Single == true)
                                                {
                                                    // For a single-choice group, the first currently
                                                    // checked value is found so it can be turned off.
                                                    List<ItemDynamicAttrDetailMaster> itemDynIsList = itemDynamicAttrList[i].allAttr.FindAll(p => !string.IsNullOrEmpty(p.isCheck) && p.isCheck.Equals("1"));
                                                    if (itemDynIsList != null && itemDynIsList.Count > 0)
                                                    {
                                                        // The old button is looked up by name inside the
                                                        // same table as the clicked button.
                                                        Button BtnMeunSwitch = CommonFormSet.FindControl<Button>(MeunButton.Parent,
                                                            itemDynamicAttrList[i].id + itemDynIsList[0].value);
                                                        if (BtnMeunSwitch != null)
                                                        {
                                                            BtnMeunSwitch.FlatAppearance.BorderSize = 1;
                                                            BtnMeunSwitch.BackColor = Color.White;
                                                            BtnMeunSwitch.ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                                            BtnMeunSwitch.FlatStyle = FlatStyle.Flat;
                                                            // The old value is unchecked only when its button
                                                            // was found, so a missing button leaves two values
                                                            // checked.
                                                            itemDynIsList[0].isCheck = "";
                                                        }
                                                    }
                                                }
                                                //颜色更改
                                                itemDynamicAttrList[i].allAttr[j].isCheck = "1";
                                                if (MeunButton != null)
                                                {
                                                    // The checked style matches the one LoadFlavorEdit
                                                    // uses.
                                                    MeunButton.FlatAppearance.BorderSize = 1;
                                                    MeunButton.BackColor = ColorTranslator.FromHtml("#FF6C00");
                                                    MeunButton.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                                                }
                                            }
                                            else
                                            {
                                                // Clicking a checked value unchecks it, even in a
                                                // single-choice group, so a group can end with
                                                // nothing chosen.
                                                itemDynamicAttrList[i].allAttr[j].isCheck = "";
                                                if (MeunButton != null)
                                                {
                                                    MeunButton.FlatAppearance.BorderSize = 1;
                                                    MeunButton.BackColor = Color.White;
                                                    MeunButton.ForeColor = ColorTranslator.FromHtml("#00A2F5");
                                                    MeunButton.FlatStyle = FlatStyle.Flat;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// Sync can be toggled when the staff code is empty or 1001, when the staff has
        /// PriceAdjustment, or when the StoreInitialization rule passes.
        /// </summary>
        private void PicSyncPriceClick(object sender, EventArgs e)
        {
            // Starts refused, and only one of the branches below allows the toggle.
            bool valueBool = false;
            // An empty staff code or code 1001 may always toggle.
            if (!string.IsNullOrEmpty(base.StaffCode) && base.StaffCode != "1001")
            {
                //调价权限
                if (!SysConfig.GetInstance().G_LoginStaff.PriceAdjustment)
                {
                    // Without PriceAdjustment, the StoreInitialization rule decides.
                    if (!GetStaffRule(Authorize.StoreInitialization, base.StaffCode))
                    {
                        valueBool = false;
                    }
                    else
                    {
                        valueBool = true;
                    }
                }
                else
                {
                    valueBool = true;
                }
            }
            else
            {
                valueBool = true;
            }
            // A refused click leaves handSyncFlag as it was.
            handSyncFlag = valueBool ? !handSyncFlag : handSyncFlag;
            // The icon shows the flag's state after the click, changed or not.
            picSyncPrice.BackgroundImageLayout = ImageLayout.Stretch;
            picSyncPrice.BackgroundImage = handSyncFlag ? ResourceMain.Sync : ResourceMain.UnSync;
        }

        /// <summary>
        /// 其他费用
        /// </summary>
        private void GetLstDicItemData()
        {
            try
            {
                // Outside sales mode with STANDARD status, nothing is built and the subtotal keeps
                // its constructor value.
                if (BaseForm.SalesMode
                && SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.STANDARD)
                {
                    if (LstDicItem != null && LstDicItem.Count > 0)
                    {
                        // Having any charge available is enough to show the panel buttons.
                        FlavourDicItemFlag = true;
                        LstDicItem.ForEach(p =>
                        {
                            // Every entry is reset to unchecked with its default value before the
                            // line's saved charges are applied.
                            p.check = false;
                            p.curValue = p.dictValue;
                        });
                        //页面传递的类别
                        if (SalesItem != null && SalesItem.LstDicItem != null && SalesItem.LstDicItem.Count > 0)
                        {
                            // Saved charges on the line preselect entries with the same id.
                            TransDicItem = SalesItem.LstDicItem;
                        }
                        // The panel starts at the top with an empty list and the scroll position
                        // reset.
                        FlpDicItem.Location = new Point(1, 1);
                        FlpDicItem.Controls.Clear();
                        FlpDicItem.Font = new Font("宋体", 12);
                        CommonFormSet.SetScrollBar(FlpDicItem.Handle, 0, 0);
                        foreach (var dicitem in LstDicItem)
                        {
                            // Each charge gets a two-column row: a 30 percent toggle button and a
                            // 70 percent amount box.
                            TableLayoutPanel login = new TableLayoutPanel();
                            login.Width = 366; login.Height = 35;
                            login.ColumnCount = 2;
                            login.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                            login.Margin = new Padding(0, 5, 0, 0);
                            login.ColumnStyles.Add(new ColumnStyle()
                            {
                                SizeType = SizeType.Percent,
                                Width = 30
                            });
                            login.ColumnStyles.Add(new ColumnStyle()
                            {
                                SizeType = SizeType.Percent,
                                Width = 70
                            });
                            //锁定选择
                            StoreDictItemMaster modelDicItem = null;
                            if (TransDicItem != null)
                            {
                                // Entries are matched by id, and a match marks the charge checked
                                // with the saved amount.
                                modelDicItem = TransDicItem.Find(p => p.id.Equals(dicitem.id));
                                if (modelDicItem != null)
                                {
                                    dicitem.check = true;
                                    dicitem.curValue = modelDicItem.curValue;
                                }
                            }
                            Button btn = new Button();
                            btn.Width = 90; btn.Height = 35; btn.Dock = DockStyle.Left;
                            btn.Margin = new Padding(5, 0, 0, 0);
                            // The button's name is the charge id, and its Tag is the same object
                            // held in LstDicItem.
                            btn.Name = dicitem.id;
                            btn.Tag = dicitem;
                            // Detaching before attaching leaves exactly one handler on the new
                            // button.
                            btn.Click -= new EventHandler(BtnItemClick);
                            btn.Click += new EventHandler(BtnItemClick);
                            btn.FlatAppearance.BorderSize = 1;
                            btn.FlatStyle = FlatStyle.Flat;
                            btn.Text = dicitem.dictName;
                            // Preselected charges start in the checked colors.
                            btn.BackColor = modelDicItem != null ? Color.FromArgb(255, 108, 0) : Color.White;
                            btn.ForeColor = modelDicItem != null ? Color.FromArgb(251, 250, 245) : Color.FromArgb(0, 162, 245);
                            login.Controls.Add(btn, 0, 0);
                            TextBox txt = new TextBox();
                            // The box name is "txt" plus the id, which BtnItemClick uses to find
                            // it.
                            txt.Name = "txt" + dicitem.id;
                            // The Tag is the shared entry, so text changes write straight into
                            // LstDicItem.
                            txt.Tag = dicitem;
                            txt.Width = 120; txt.Height = 35; txt.Dock = DockStyle.Left;
                            txt.Margin = new Padding(0, 4, 0, 0);
                            // Handlers are attached only after Text is set, so filling the box
                            // does not overwrite curValue.
                            txt.TextChanged -= TxtDicItemTextChanged;
                            txt.KeyPress -= TxtDicItemKeyPress;
                            txt.Enter -= TxtDicItemEnter;
                            txt.Text = modelDicItem != null ? modelDicItem.curValue : dicitem.dictValue;
                            txt.KeyPress += new KeyPressEventHandler(TxtDicItemKeyPress);
                            txt.TextChanged += TxtDicItemTextChanged;
                            txt.Enter += TxtDicItemEnter;
                            // Only checked charges show their amount box.
                            txt.Visible = modelDicItem != null;
                            // The box goes into the second column, beside its button.
                            login.SetColumn(txt, 1);
                            login.Controls.Add(txt, 1, 0);
                            FlpDicItem.Controls.Add(login);
                        }
                    }
                    // The subtotal is recomputed with the preselected charges, replacing the
                    // rounded total shown by the constructor.
                    CalcDicItemData();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// The keypad then targets this box through textFocu 2.
        /// </summary>
        private void TxtDicItemEnter(object sender, EventArgs e)
        {
            // A charge box gaining focus becomes the keypad target.
            textFocu = 2;
            TextBox txt = (TextBox)sender;
            // txtDicBox stays set until BtnItemClick unchecks a charge, even after focus moves to
            // quantity or price.
            txtDicBox = txt;
        }
        /// <summary>
        /// 其他费用输入限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtDicItemKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            string inputText = txt.Text;
            //只允许数字、退格和小数点
            if (e.KeyChar <= '/' || e.KeyChar >= ':')
            {
                // Backspace and dot pass this first filter, and every other non-digit is dropped.
                if (e.KeyChar != (char)8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
            }
            if (string.IsNullOrEmpty(inputText) && e.KeyChar == '.')
            {
                // A dot cannot start the value.
                e.Handled = true;
                return;
            }
            else if (!string.IsNullOrEmpty(inputText) && e.KeyChar == '.' && inputText.Contains("."))
            {
                // A second dot is refused.
                e.Handled = true;
                return;
            }
            else if (!string.IsNullOrEmpty(inputText) && inputText.Length >= 8 && e.KeyChar != (char)8)
            {
                // With the whole text selected, typing past 8 characters is allowed because it
                // replaces the selection.
                if (txt.SelectionLength != txt.Text.Length || txt.Text.Length == 0)
                {
                    // At 8 or more characters, keys are refused unless the whole text is selected.
                    e.Handled = true;
                    return;
                }
            }
            else if (inputText.Contains(".") && e.KeyChar != (char)8)
            {
                // The typed character is counted, so at most two decimals are allowed: "1.2"
                // accepts one more digit, "1.23" does not. When all text is selected, the key
                // replaces it.
                string AfterDot = inputText.Substring(inputText.LastIndexOf('.') + 1) + e.KeyChar.ToString();
                // The limit is two decimals after the dot, counting the key just pressed.
                if (AfterDot != null && AfterDot.Length > 2)
                {
                    e.Handled = true;
                    if (txt.SelectionLength == txt.Text.Length && txt.Text.Length != 0)
                    {
                        // The whole text is replaced by the typed key, and the caret moves to its
                        // end.
                        txt.Text = e.KeyChar.ToString();
                        txt.Select(txt.Text.Length, 0);
                    }
                    // The key itself is always marked handled here, because it was either refused
                    // or already written.
                    return;
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Outside the dot branch, non-digits other than backspace and dot are refused.
                if (e.KeyChar != (char)8 && e.KeyChar != '.')
                    e.Handled = true;
            }
        }

        private void TxtDicItemTextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // The Tag set in GetLstDicItemData is the shared charge entry.
            StoreDictItemMaster storeDicItem = txt.Tag as StoreDictItemMaster;
            // Empty and "0" are stored as "0", which CalcDicItemData leaves out.
            if (string.IsNullOrEmpty(txt.Text) || (txt.Text ?? "") == "0")
            {
                // "0" is the value CalcDicItemData skips.
                storeDicItem.curValue = "0";
            }
            else
            {
                // The text is stored trimmed, and the total parses it again.
                storeDicItem.curValue = txt.Text.Trim();
            }
            // Every change to a charge box recomputes the charge total and the subtotal.
            CalcDicItemData();
        }

        /// <summary>
        /// 其他费用计算
        /// </summary>
        private decimal CalcDicItemData()
        {
            // The charge label is hidden unless a checked charge with a value other than "0"
            // remains.
            lblDicItem.Visible = false;
            decimal AmtDicItem = 0.00M;
            // Charges count only with STANDARD status. Otherwise AmtDicItem stays 0 and the
            // subtotal is quantity times price.
            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.STANDARD && LstDicItem != null)
            {
                // Checked charges whose value is exactly "0" are skipped, and other texts are
                // parsed below.
                var lst = LstDicItem.FindAll(p => p.check && p.curValue != "0");
                if (lst != null && lst.Count > 0)
                {
                    lblDicItem.Visible = true;
                    // Each charge is rounded by the store rule before summing, and the sum is then
                    // rounded to two places.
                    AmtDicItem = Decimal.Round(lst.Sum(p => { return CommonSales.CalcAmtByRoundType(TData.DataParse.GetDecimal(p.curValue)); }), 2);
                    // The label shows the rounded charge total.
                    lblDicItem.Text = string.Format(@"其他费用:{0}", AmtDicItem);
                }
            }
            // Quantity and price are reread from the boxes, not taken from the qty field.
            decimal state = TData.DataParse.GetDecimal(this.txtQty.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            decimal xianjia = TData.DataParse.GetDecimal(this.txtXianjia.Text.Trim());
            // For example, quantity 2 at 12.50 plus 3.00 in charges gives 28.00.
            this.lblXiaoji.Text = Decimal.Round(state * xianjia + AmtDicItem, 2).ToString();
            return AmtDicItem;
        }

        /// <summary>
        /// 你好订餐菜品选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnItemClick(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // The Tag is the shared charge entry set in GetLstDicItemData.
            StoreDictItemMaster storeDicItem = btn.Tag as StoreDictItemMaster;
            if (storeDicItem != null)
            {
                bool chk = storeDicItem.check;
                // Each click flips the check state.
                storeDicItem.check = !chk;
                // Either way the value resets to the default, so an amount the user typed is lost
                // on a toggle.
                storeDicItem.curValue = storeDicItem.dictValue;
                // The matching box is found in the same row by its "txt" plus id name.
                TextBox txtTag = CommonFormSet.FindControl<TextBox>(btn.Parent, "txt" + storeDicItem.id);
                if (txtTag != null)
                {
                    // The box is shown when the charge has just been checked and hidden when it
                    // has just been unchecked.
                    txtTag.Visible = !chk;
                }
                // Setting the text raises TxtDicItemTextChanged, which writes curValue back, or
                // "0" for an empty default.
                txtTag.Text = storeDicItem.curValue;
                if (txtTag.Visible)
                {
                    // Focusing the box raises TxtDicItemEnter, so the keypad targets it at once.
                    txtTag.Focus();
                    txtDicBox = txtTag;
                }
                else
                {
                    // With no active charge box, the keypad, Clear and Cancel do nothing while
                    // textFocu is 2.
                    txtDicBox = null;
                }
                btn.FlatAppearance.BorderSize = 1;
                btn.FlatStyle = FlatStyle.Flat;
                // The colors follow the new check state, the same colors GetLstDicItemData uses.
                btn.BackColor = storeDicItem.check ? Color.FromArgb(255, 108, 0) : Color.White;
                btn.ForeColor = storeDicItem.check ? Color.FromArgb(251, 250, 245) : Color.FromArgb(0, 162, 245);
            }
            // The total is recomputed even when the Tag was not a charge entry.
            CalcDicItemData();
        }
        /// <summary>
        /// 商品其他费用切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDicItemClick(object sender, EventArgs e)
        {
            // Shows the other-charge panel and hides the attributes.
            FlpControlStyle(false);
        }
        /// <summary>
        /// 商品口味切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDynamicAttrClick(object sender, EventArgs e)
        {
            // Shows the attribute panel and hides the other charges.
            FlpControlStyle(true);
        }

        /// <summary>
        /// true shows attributes and false shows other charges. Both widths are reset because the
        /// designer leaves FlpDicItem 5 pixels wide.
        /// </summary>
        private void FlpControlStyle(bool showDynamicAttr)
        {
            // Both widths are set on every switch, whichever panel becomes visible.
            this.flpItemDynamicAttr.Width = 366;
            this.FlpDicItem.Width = 366;
            // Only one panel is visible at a time.
            this.flpItemDynamicAttr.Visible = showDynamicAttr;
            this.FlpDicItem.Visible = !showDynamicAttr;
            // The active switch button takes the highlight colors, and the other turns transparent
            // with black text.
            BtnDynamicAttr.BtnBackColor = flpItemDynamicAttr.Visible ? Color.FromArgb(252, 238, 220) : Color.Transparent;
            BtnDynamicAttr.BtnForeColor = flpItemDynamicAttr.Visible ? Color.FromArgb(247, 132, 37) : Color.Black;
            BtnDicItem.BtnBackColor = FlpDicItem.Visible ? Color.FromArgb(252, 238, 220) : Color.Transparent;
            BtnDicItem.BtnForeColor = FlpDicItem.Visible ? Color.FromArgb(247, 132, 37) : Color.Black;
        }

        /// <summary>
        /// FS-XV改价补打标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAIShopChangePricePrintClick(object sender, EventArgs e)
        {
            //判断打印机是否开启
            if (!SysConfig.GetInstance().SysINIData.IsAiShopChangePricePrint
                && SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
            {
                // The toggle refuses to act while both label-printing settings are off.
                DrasaRiaMessageBox.ShowMsg("请在参数设置中开放打印标签功能!"); return;
            }
            bool valueBool = false;
            // The new value is the opposite of IsAiShopChangePricePrint.
            if (SysConfig.GetInstance().SysINIData.IsAiShopChangePricePrint)
            {
                valueBool = false;
            }
            else
            {
                valueBool = true;
            }
            //写入配置
            INIFile.GetInstance().IniWriteValue("POS", INIType.AiShopChangePricePrint, valueBool ? "1" : "0");
            SysConfig.GetInstance().SysINIData.AiShopChangePricePrint = valueBool ? "1" : "0";
            //选中状态
            picAIShopChangePricePrint.BackgroundImageLayout = ImageLayout.Stretch;
            // The icon shows the newly written value.
            picAIShopChangePricePrint.BackgroundImage = valueBool ? ResourceMain.Sync : ResourceMain.UnSync;
        }
        /// <summary>
        /// 新销小智打印标签
        /// </summary>
        private void AIShopChangePricePrint()
        {
            // The icon reflects the current setting. The constructor calls this only when no
            // accesstype is given.
            bool valueBool = false;
            if (SysConfig.GetInstance().SysINIData.IsAiShopChangePricePrint)
            {
                valueBool = true;
            }
            else
            {
                valueBool = false;
            }
            //选中状态
            picAIShopChangePricePrint.BackgroundImageLayout = ImageLayout.Stretch;
            picAIShopChangePricePrint.BackgroundImage = valueBool ? ResourceMain.Sync : ResourceMain.UnSync;
        }

        /// <summary>
        /// 转入转交批次弹层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBatchTtlClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The same conditions that made the batch label visible in the constructor.
            if (SalesItem.IsOpenBatch && SysConfig.GetInstance().StoreVersion != StoreVersionInfo.Basic)
            {
                // TmpSalesItem is cleared before the dialog opens, so cancelling drops batches
                // chosen earlier, and confirmation falls back to the item's own batches.
                TmpSalesItem = null;
                // 传入每次都清空，数量生成批次数量
                var salesItem = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(SalesItem);
                // The clone carries the typed quantity, so the batch dialog works against what is
                // in the box rather than the saved quantity.
                salesItem.SalesQty = TData.DataParse.GetDecimal(txtQty.Text.Trim());
                // The full sales list is passed along with the clone, so FrmItemBatchList can see
                // the other lines.
                FrmItemBatchList frmUnion = new FrmItemBatchList(LstSales, salesItem);
                frmUnion.StartPosition = FormStartPosition.CenterScreen;
                frmUnion.ShowInTaskbar = false;
                frmUnion.ShowDialog();
                if (frmUnion.DialogResult == DialogResult.OK)
                {
                    // The result is held in TmpSalesItem, and btnOK_Click checks it before the
                    // item's own batches.
                    TmpSalesItem = frmUnion.CurrentSales;
                    // This updates the batch label and Tag, and writes the clone's quantity into
                    // the box without firing TextChanged.
                    CalcBatchQty(TmpSalesItem);
                    //选中确认btn
                    this.ActiveControl = btnOK;
                    // Focus moves to OK so Enter confirms straight away.
                    btnOK.Focus();
                }
            }
        }

        #region 批次商品合计
        /// <summary>
        /// This sums BatchQty, or gives 0 when there is no list. It also rewrites txtQty with
        /// objDetail.SalesQty without firing TextChanged, so qty and the subtotal keep their
        /// previous values.
        /// </summary>
        private decimal CalcBatchQty(SalesDetailMaster objDetail)
        {
            // Stays 0 for a null or empty batch list.
            decimal tmpBatchQty = 0.00M;
            if (objDetail != null && objDetail.LstBatchs != null && objDetail.LstBatchs.Count > 0)
            {
                objDetail.LstBatchs.ForEach(p =>
                {
                    // Each entry's Value is a BatchDetailMaster, and its BatchQty is added.
                    // Batches of 2 and 3 give 5.
                    tmpBatchQty += (p.Value as BatchDetailMaster).BatchQty;
                });
            }
            this.lblBatchTtl.Text = string.Format(@"批次数量{0}", tmpBatchQty);
            // The Tag holds the total as a decimal, which btnOK_Click parses to decide whether the
            // item's batches apply.
            this.lblBatchTtl.Tag = tmpBatchQty;
            //防止批次触发改变数量相应改变价格和小计
            this.txtQty.TextChanged -= new EventHandler(this.txtQty_TextChanged);
            // The box is overwritten with the detail's SalesQty, so typed text is lost unless
            // btnOK_Click writes it back.
            this.txtQty.Text = objDetail.SalesQty.ToString();
            this.txtQty.TextChanged += new EventHandler(this.txtQty_TextChanged);
            // The total is returned for BatchTtlQty, while lblBatchTtlClick discards it.
            return tmpBatchQty;
        }
        #endregion
        #region 导购备注默认触发
        private void BtnRemarkClick(object sender, EventArgs e)
        {
            // The remark picker is created on each click and shown modally.
            FrmSaleRemark frmStaff = new FrmSaleRemark(false);
            frmStaff.StartPosition = FormStartPosition.CenterScreen;
            frmStaff.ShowDialog();
            if (frmStaff.DialogResult == DialogResult.OK)
            {
                // The remark box changes only when the picker returns OK.
                txtRemark.Text = frmStaff.Remark;
            }
        }
        #endregion
    }
}
