/*
 * Provides the common base window for the application's forms. At construction it sets colour,
 * icon and keyboard preview. On load it fits maximised windows to the working area, places
 * ownerless dialogs under Mono and replaces control fonts. On key-down it routes shortcut keys to
 * matching buttons. Read-only properties expose the logged-in staff, store and settings held by
 * the SysConfig singleton, and several static fields (sales mode, practice mode, minimum-discount
 * flag, last authoriser) are shared by every form in the process. Static helpers ask another staff
 * member to approve an action through FrmVerifyLogin, using the Description text of the Authorize
 * enum in prompts and logs, and also check cloud and login state, upload data behind a waiting
 * dialog and show a dialog over a dimmed backdrop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using WebSocketSharp;

namespace DrasaRia
{
    /// <summary>
    /// 功能说明：
    /// 1.初始化公共类
    ///
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// The base constructor runs before any derived constructor code, including a designer
        /// InitializeComponent call, so settings a derived form makes there override the values set
        /// here.
        /// </summary>
        public BaseForm()
        {

            // KeyPreview is required so that OnKeyDown sees keys before the focused control and
            // can map them to shortcut buttons.
            this.KeyPreview = true;
            // BackColor is an ambient property, so child controls that leave their own BackColor
            // unset draw with this colour.
            this.BackColor = Color.FromArgb(240, 247, 255);
           
            this.IsAllowKeyDownDeep = true;
            // Child controls whose ImeMode is Inherit take this setting from the form.
            this.ImeMode = ImeMode.Hangul;
            Icon = DrasaRia.Resources.IconResource.DrasariaLog;
            // Forms start needing no permission. Derived forms set Authorization to the permission
            // they require.
            Authorization = BaseForm.Authorize.NoAuthorize;
        }
        /// <summary>
        /// Numeric values identify permissions, so existing numbers must not change. Descriptions
        /// are used as the permission names in prompts and logs.
        /// </summary>
        public enum Authorize
        {
            /// <summary>
            /// None sits at 999999, above every other value in the enum, so it never equals a real
            /// permission.
            /// </summary>
            [Description("未知")] None = 999999,
            [Description("系统默认无权限")] NoAuthorize = 0,
            [Description("收银开单")] CreateSales = 1,
            [Description("单品改价")] SingleChangePrice = 2,
            [Description("单品折扣")] SingleDiscount = 3,
            [Description("整单折扣")] TotalDiscount = 4,
            [Description("无单退货")] NoTicketReturn = 5,
            [Description("有单退货")] TicketReturn = 6,
            [Description("取消单据")] VoidTicket = 7,
            [Description("库存查询")] StockQuery = 8,
            [Description("开钱箱")] OpenBox = 9,
            [Description("重印小票")] ReprintTicket = 10,
            [Description("会员充值")] Recharge = 11,
            [Description("次卡延期")] TimesEffective = 12,
            [Description("数据清除")] DataClear = 13,
            [Description("退出云账号")] OutCloud = 14,
            [Description("编辑商品资料")] EditItems = 15,
            [Description("订货申请")] OrderGoods = 16,
            [Description("进货")] PurchaseGoods = 17,
            [Description("调货")] TransferCargo = 18,
            [Description("盘点")] StockTake = 19,
            [Description("报损")] BadDebt = 20,
            [Description("连锁库存查询")] MultipleStockQuery = 21,
            [Description("整单取消")] BulkCancel = 22,
            [Description("减数量")] AbridgedQuantity = 23,
            [Description("促销计划")] PromPlan = 24,
            [Description("数据传输")] DataSwap = 25,
            [Description("条码传秤")] BarCode = 26,
            [Description("数据备份")] DataBack = 27,
            [Description("标签打印")] LabelPrinting = 28,
            [Description("查看快捷键")] Shortcut = 29,
            [Description("货流通知")] GoodsDispose = 30,
            [Description("支付强制执行")] PayEnforce = 31,
            [Description("取回挂单")] TakeBackBills = 32,
            [Description("删除挂单")] DeleteBills = 33,
            [Description("外卖取消")] WmTovoid = 34,
            [Description("外卖退款")] WmRefund = 35,
            [Description("次卡禁止退负数")] TimesCardRefundMinus = 36,

            [Description("新增会员")] AddCustomer = 1001,
            [Description("编辑会员")] EditCustomer = 1002,
            [Description("新增会员级别")] AddCustGrade = 1003,
            [Description("新增商品")] AddItem = 1020,
            // Other names the item and stock screens give to a permission above: each guards the
            // same action behind the same staff flag (AddItem, EditItems, PriceAdjustment) and
            // carries the same description, so whichever name ToString() gives reads the same.
            [Description("新增商品")] ItemAdd = AddItem,
            [Description("新增商品")] ItemAppend = AddItem,
            [Description("新增商品")] SuggOrder_02 = AddItem,
            [Description("编辑商品资料")] ItemEdit = EditItems,
            /// <summary>
            /// INVENTORY_PRICE refers to PriceAdjustment, which is declared further down. C#
            /// resolves enum member references regardless of declaration order, so the alias still
            /// takes 1013.
            /// </summary>
            [Description("调价单")] INVENTORY_PRICE = PriceAdjustment,
            [Description("修改退货金额")] UpdateReturnAmt = 1025,
            [Description("退会员工本费")] UpdateGZFee = 1026,
            [Description("无码收银")] RightOfCollectingSilver = 1027,
            /// <summary>
            /// Numbers in this block are not in ascending order, as in 1004 following 1027. A new
            /// permission needs a number no other member uses, otherwise it silently becomes an
            /// alias of that member.
            /// </summary>
            [Description("赠送金额")] ProhibitFreeAmt = 1004,
            [Description("批发模式")] WholesType = 1005,
            [Description("促销计划")] IsPromotion = 1006,
            [Description("盲交")] BlindHandOver = 1007,
            [Description("日结")] HandOverDayEnd = 1024,
            [Description("赠送")] MainGive = 1008,
            [Description("储值退款")] PreCardReSet = 1009,
            [Description("挂单")] ProhibitBills = 1010,
            [Description("次卡退卡")] CustTimesTR = 1011,
            [Description("次卡购买")] CustTimesBuy = 1016,
            [Description("禁止单品删除")] CutQuantity = 1017,
            [Description("充值负数")] NegativeRecharge = 1018,
            [Description("编辑会员等级")] ProhibitCustGrade = 1019,
            [Description("冲减积分")] CustPointBlanking = 1012,
            [Description("调价单")] PriceAdjustment = 1013,
            [Description("无卡查询会员")] NoCardQueryCust = 1014,
            [Description("禁止无卡多会员支付")] NoCardMoreCustPay = 1037,
            [Description("仅精准查询会员")] OnlyAccurateSelectCust = 1021,
            [Description("会员余额转入")] ChargeTrans = 1022,
            [Description("隐藏会员积分")] HiddenCustPoint = 1023,
           

            [Description("参数设置")] ParamSet = 37,
            [Description("现金收支")] InComeExpenditure = 38,
            [Description("批发模式")] WholesaleManage = 39,
            [Description("报表查询")] ReportQuery = 51,
            [Description("库存管理")] StockManage = 52,
            [Description("商品管理")] ItemManage = 53,
            [Description("促销管理")] PromManage = 54,
            [Description("员工管理")] StaffManage = 55,
            [Description("会员管理")] CustManage = 56,
            [Description("系统设置")] SysManage = 57,
            [Description("采购管理")] PurchaseManage = 58,
            [Description("所有票据")] AllBillsManage = 40,
            [Description("调价单")] ModifyPrice = 41,
            [Description("礼券销售")] CouponSalesManage = 42,
            [Description("预约")] AdvanceManage = 43,
            [Description("商品制作")] Production = 44,
            [Description("预付卡")] PreCard = 45,
            [Description("预包装")] Prepackaging = 46,
            [Description("智能设置")] IntellectSetting = 47,
            [Description("寄存|取件")] StoragePickup = 48,
            [Description("重置密码")] UpdateCustPwd = 123456,
            [Description("收银练习")] POSPractice = 1030,
            [Description("变更卡号")] UpdateCustCode = 1029,
            [Description("单品临时改价(AI)")] SingleLsChangePriceAi = 1031,
            [Description("新增收支项")] IsPaymentTermAdd = 1032,
            [Description("换货改价")] ExchangePrice = 1033,
            [Description("所有单据")] AllOrders = 1035,
            [Description("厨打设置")] CookPrint = 49,
            [Description("视频监控")] VideoMonitor = 50,


            /// <summary>
            /// consume has the number 1010, which ProhibitBills also has, so the two are one value.
            /// A check for either is a check for both, and GetEnumDescription returns the
            /// description of whichever name ToString() picks for 1010.
            /// </summary>
            [Description("核券")] consume = 1010,
            [Description("查余额")] QueryCard = 59,
            [Description("AI检测")] AIDetection = 60,
            [Description("本地管理后台")] IsMangePerm = 61,
            // Other names the sales screens give to a permission above: each stands where the caller
            // guards the same action behind the same staff flag, with the same description. Then the
            // menu tiles of the other-functions screen that no permission guards (62-69). The order of
            // these lines is chosen so that ToString() (a binary search over the names sorted by value)
            // still gives the names it gave before; a new name can move that.
            [Description("新增商品")] 表台设置 = AddItem,
            [Description("禁止单品删除")] SalesDetailDelete = CutQuantity,
            [Description("禁止单品删除")] 撤销数量 = CutQuantity,
            [Description("整单取消")] QingTai = BulkCancel,
            [Description("编辑商品资料")] StaffAddItem = EditItems,
            [Description("数据传输")] 基础设置 = DataSwap,
            [Description("会员充值")] 会员充值 = Recharge,
            [Description("其他支付")] OtherPayment = 68,
            [Description("整单取消")] OpeBulkCancel = BulkCancel,
            [Description("无单退货")] 商品退货 = NoTicketReturn,
            [Description("参数设置")] Barcode = ParamSet,
            [Description("编辑商品资料")] 商品编辑 = EditItems,
            [Description("数据传输")] DataSwitch = DataSwap,
            [Description("减数量")] OPe_DeleteSalesDetail = AbridgedQuantity,
            [Description("赠送")] Main_Gif = MainGive,
            [Description("编辑商品资料")] IB_EditItems_AAGroup = EditItems,
            [Description("折扣卡")] DiscountCard = 67,
            [Description("新增会员")] AddCust = AddCustomer,
            [Description("赠送")] 赠送 = MainGive,
            [Description("减数量")] 数量 = AbridgedQuantity,
            [Description("所有票据")] UcPosMsOrderMgt = AllBillsManage,
            [Description("参数设置")] More_Sys_Param = ParamSet,
            [Description("编辑商品资料")] InitiallyCmsStore = EditItems,
            [Description("单品改价")] RestrictDiscountSingle = SingleChangePrice,
            [Description("挂单")] 禁止单据前后台查看 = ProhibitBills,
            [Description("挂单")] 禁止挂单 = ProhibitBills,
            [Description("取回挂单")] 挂单取单授权 = TakeBackBills,
            [Description("无单退货")] More_Sys_TranReturn = NoTicketReturn,
            [Description("会员充值")] RechargePerm = Recharge,
            [Description("支付强制执行")] 补单 = PayEnforce,
            [Description("挂单")] PROHIBITBILLS = ProhibitBills,
            [Description("取消单据")] 取消单据 = VoidTicket,
            [Description("编辑商品资料")] New_Item_Item = EditItems,
            [Description("赠送")] 主单赠送 = MainGive,
            [Description("新增商品")] TableProgrammeRule = AddItem,
            [Description("重印小票")] ZY = ReprintTicket,
            [Description("删除挂单")] DeleteTable = DeleteBills,
            [Description("重印小票")] 补打小票 = ReprintTicket,
            [Description("减数量")] 购物车数量减 = AbridgedQuantity,
            [Description("数据传输")] More_Sys_DataUpload = DataSwap,
            [Description("挂单")] 挂单授权 = ProhibitBills,
            [Description("编辑商品资料")] ADDITEM = EditItems,
            [Description("自动派单")] AutoDispatch = 66,
            [Description("参数设置")] ParamSetSave = ParamSet,
            [Description("整单取消")] 整单取消授权 = BulkCancel,
            [Description("赠送")] ZengSong = MainGive,
            [Description("取货")] GetGoodsFromHYK = 64,
            [Description("数据传输")] ParamExchange = DataSwap,
            [Description("整单取消")] CancelOrder = BulkCancel,
            [Description("减数量")] ItemNumEditAuthority = AbridgedQuantity,
            [Description("取回挂单")] 取回挂单 = TakeBackBills,
            [Description("禁止单品删除")] 删除销售单行 = CutQuantity,
            [Description("减数量")] ReduceItem = AbridgedQuantity,
            [Description("取回挂单")] 取单权限 = TakeBackBills,
            [Description("参数设置")] 参数设置 = ParamSet,
            [Description("挂单")] 挂单权限 = ProhibitBills,
            [Description("批发模式")] 批发销售 = WholesType,
            [Description("整单取消")] ClearSales = BulkCancel,
            [Description("禁止单品删除")] STOCK_ITEM_REDUCTION = CutQuantity,
            [Description("无单退货")] 退货 = NoTicketReturn,
            [Description("调价单")] StoreInitialization = PriceAdjustment,
            [Description("本地管理后台")] ManageSys = IsMangePerm,
            [Description("赠送")] 主界面赠送 = MainGive,
            [Description("调价单")] OPTION_SYNC = PriceAdjustment,
            [Description("免费充值")] FreeCharge = 69,
            [Description("批发模式")] 批发切换 = WholesType,
            [Description("赠送")] Give = MainGive,
            [Description("禁止单品删除")] delEditItem = CutQuantity,
            [Description("支付强制执行")] BYONLINE = PayEnforce,
            [Description("禁止单品删除")] 减数量授权 = CutQuantity,
            [Description("整单取消")] TCLF = BulkCancel,
            [Description("本地管理后台")] More_SysConfig = IsMangePerm,
            [Description("会员")] WithMember = 62,
            [Description("切换收银模式")] UpDatePosType = 65,
            [Description("整单取消")] Delete = BulkCancel,
            [Description("单品改价")] ModifyingAmount = SingleChangePrice,
            [Description("无单退货")] NoOrderGoodsReturn = NoTicketReturn,
            [Description("参数设置")] ItemSet = ParamSet,
            [Description("整单取消")] 整单取消 = BulkCancel,
            [Description("本地管理后台")] Manage = IsMangePerm,
            [Description("禁止单品删除")] 标识产品 = CutQuantity,
            [Description("禁止单品删除")] 商品删除 = CutQuantity,
            [Description("调价单")] Rule_13 = PriceAdjustment,
            [Description("无单退货")] 退货开关单授权 = NoTicketReturn,
            [Description("开钱箱")] ItemPrice = OpenBox,
            [Description("减数量")] DelSaleItem = AbridgedQuantity,
            [Description("单品改价")] Rule_21 = SingleChangePrice,
            [Description("所有单据")] UcPosMsApplySales = AllOrders,
            [Description("所有单据")] AllOrdersQuery = AllOrders,
            [Description("关联商品")] AssociatedCommodity = 63,
            [Description("外卖取消")] _0034删除外卖订单 = WmTovoid
        }
        /// <summary>
        /// 所需权限
        /// </summary>
        public Authorize Authorization
        {
            get;
            set;
        }
        /// <summary>
        /// Binary serialization writes each auto-property's backing field, so serializing a
        /// ComParam succeeds only when the objects held in Key, Value, Order and Customer are
        /// serializable too.
        /// </summary>
        [Serializable]
        public class ComParam
        {
            public object Key { get; set; }
            public object Value { get; set; }
            public string OrderNo { get; set; }
            public CustMaster Customer { get; set; }
            public bool IsToShop { get; set; }
            public object Order { get; set; }

        }

        /// <summary>
        /// 当前登录员工信息
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public StaffMaster CurrentStaff
        {
            // This can be null before login. StaffId and StaffCode read the same object without a
            // check, unlike StaffName and ShoppeId, which return an empty string.
            get { return SysConfig.GetInstance().G_LoginStaff; }
        }
        [Bindable(false)]
        [Browsable(false)]
        public string StaffId
        {
            get { return SysConfig.GetInstance().G_LoginStaff.Id; }
        }

        /// <summary>
        /// 员工代码
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public string StaffCode
        {
            get { return SysConfig.GetInstance().G_LoginStaff.StaffCode; }
        }
        /// <summary>
        /// 员工名称
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public string StaffName
        {
            get
            {
                if (SysConfig.GetInstance().G_LoginStaff == null)
                    return string.Empty;
                return SysConfig.GetInstance().G_LoginStaff.StaffName;
            }
        }

        [Bindable(false)]
        [Browsable(false)]
        public string StoreId
        {
            // StoreId and StoreCode assume the store info has already been loaded.
            get { return SysConfig.GetInstance().G_StoreInfo.Id; }
        }
        [Bindable(false)]
        [Browsable(false)]
        public string StoreCode
        {
            get { return SysConfig.GetInstance().G_StoreInfo.StoreUserCode; }
        }
        /// <summary>
        /// 柜组ID
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public string ShoppeId
        {
            get
            {
                if (SysConfig.GetInstance().G_LoginStaff == null)
                    return string.Empty;
                return SysConfig.GetInstance().G_LoginStaff.shoppeId;
            }
        }
        [Bindable(false)]
        [Browsable(false)]
        public string POSId
        {
            get { return SysConfig.POSId; }
        }
        [Bindable(false)]
        [Browsable(false)]
        public string ChangePayCode
        {
            get { return "RB"; }
        }

        /// <summary>
        /// Static, so the sales mode is shared by every form in the process.
        /// </summary>
        private static bool _salesMode = true;

        [Bindable(false)]
        [Browsable(false)]
        public bool AllowPrint
        {
            // Printing counts as allowed only when IsNeedPrint is exactly 1; zero or any other
            // number reads as off.
            get { return SysConfig.GetInstance().SysINIData.IsNeedPrint == 1; }
        }


        [Bindable(false)]
        [Browsable(false)]
        public SalesStatusEnum SalesStatus
        {
            // The status lives in SysConfig, so every form reads the same value; nothing in this
            // class sets it.
            get { return SysConfig.GetInstance().G_SalesStatusEnum; }
        }

        [Bindable(false)]
        [Browsable(false)]
        public static bool SalesMode
        {
            // The backing field starts as true, and because the property is static it can be read
            // and changed without any form instance.
            get { return BaseForm._salesMode; }
            set { BaseForm._salesMode = value; }
        }
        [Bindable(false)]
        [Browsable(false)]
        public string ColorStr
        {
            get
            {
                return SysConfig.GetInstance().ColorStr;
            }
        }

        /// <summary>
        /// Static storage behind an instance property. Setting it on any form changes it for all
        /// forms.
        /// </summary>
        private static bool _posPractice = false;
        [Bindable(false)]
        [Browsable(false)]
        public bool POSPractice
        {
            get
            {
                return _posPractice;
            }

            set
            {
                _posPractice = value;
            }
        }
        /// <summary>
        /// Static and starting as true; like SalesMode, a change made anywhere is seen by all forms
        /// at once.
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public static bool MinDiscountValue
        {
            get
            {
                return BaseForm._minDiscountValue;
            }

            set
            {
                BaseForm._minDiscountValue = value;
            }
        }
        private static bool _minDiscountValue = true;

        #region 明亮|暗色设置及背景图片设置
        /// <summary>
        /// 获取设置颜色
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Color GetColor()
        {
            // ColorStr is expected as comma-separated red, green and blue numbers, such as
            // "255,255,255". It needs at least three parts, because the first three entries are
            // indexed directly.
            string[] strArr = ColorStr.Split(',');
            Color color;
            // A sum of zero, as with "0,0,0", selects the dark theme: the colour becomes dark grey
            // 66,66,66 and the shared isBlack flag is set. Any other triple, such as
            // "200,220,240", is used as given and clears isBlack. Each call rewrites that flag as
            // a side effect.
            if (DataParse.GetInt(strArr[0]) + DataParse.GetInt(strArr[1]) + DataParse.GetInt(strArr[2]) != 0)
            {
                color = Color.FromArgb(DataParse.GetInt(strArr[0]), DataParse.GetInt(strArr[1]), DataParse.GetInt(strArr[2]));
                SysConfig.GetInstance().isBlack = false;
            }
            else
            {
                SysConfig.GetInstance().isBlack = true;
                color = Color.FromArgb(66, 66, 66);
            }
            return color;
        }
        #endregion

        /// <summary>
        /// Static and shared. It holds the staff code of the last successful authorisation made
        /// through the prompts below, until it is overwritten.
        /// </summary>
        private static string _strauthorizer;

        [Bindable(false)]
        [Browsable(false)]
        public static string strauthorizer
        {
            get
            {
                return _strauthorizer;
            }

            set
            {
                _strauthorizer = value;
            }
        }

        /// <summary>  
        /// 用于System检测获取用户操作 
        /// </summary>  
        public System.Boolean IsAllowKeyDownDeep { get; set; }

        /// <summary>
        /// SetControlLanguage applies this family to labels, buttons, radio and check boxes, group
        /// boxes, date pickers and combo boxes; text boxes and grid cells get a different family.
        /// </summary>
        public readonly static string G_FontName = "Microsoft JhengHei";

        protected override void OnLoad(System.EventArgs e)
        {
            // Screen.GetWorkingArea leaves out the taskbar and docked bars, so a maximised
            // top-level form is sized to fit beside them on the screen it is on.
            if (TopLevel && WindowState == FormWindowState.Maximized)
            {
                Bounds = Screen.GetWorkingArea(this);
            }
            // ShowDialog() without an owner: Windows centres on the active window; Mono's X11 finds none without a window manager
            // and leaves CenterParent at its stacked default place, so it is centred on the form holding the focus, else the last opened one,
            // and kept within that screen's working area as Windows keeps a CenterParent dialog (a menu moved out of the way holds the focus).
            if (TopLevel && Modal && Owner == null && StartPosition == FormStartPosition.CenterParent && Type.GetType("Mono.Runtime") != null)
            {
                // Example: with forms A (unfocused) and B (focused) open in that order, A is taken
                // first and then replaced by B. The loop keeps B from then on because it holds
                // focus. With no focused form, the last visible one in opening order wins.
                Form active = null;
                foreach (Form form in Application.OpenForms)
                    if (form != this && form.TopLevel && form.Visible && (active == null || !active.ContainsFocus))
                        active = form;
                if (active != null)
                {
                    Rectangle area = Screen.GetWorkingArea(active);
                    // The dialog is centred and then clamped. With a working area 1920 wide
                    // starting at 0, an active form at Left 1600 with Width 600, and a dialog 500
                    // wide, the centred X would be 1650. Min cuts that to 1420 so the right edge
                    // stays on screen, and Max stops it from going left of the area.
                    Location = new Point(Math.Max(area.X, Math.Min(active.Left + (active.Width - Width) / 2, area.Right - Width)),
                        Math.Max(area.Y, Math.Min(active.Top + (active.Height - Height) / 2, area.Bottom - Height)));
                }
            }
            // base.OnLoad raises the Load event, so derived Load handlers run after the bounds and
            // location above are set and before the fonts are replaced.
            base.OnLoad(e);

            // Fonts are replaced after the base load, when all designer-created controls already
            // exist. Controls added later keep their own fonts unless this is called again.
            SetControlLanguage(this);
        }

        /// <summary>   
        /// 设置控件的字体  
        ///  </summary>  
        ///  <param name="parent"></param>  
        protected void SetControlLanguage(Control parent)
        {
            if (parent == null)
                return;

            // Only direct children are visited here. Deeper levels are reached only through
            // branches that call SetControlLanguage again, so children of labels, buttons, radio
            // buttons and check boxes keep their fonts.
            foreach (Control control in parent.Controls)
            {
                #region Label

                // Labels keep their bold, italic, strikeout and underline flags. The other
                // branches build the new font from the size alone, so any such style on those
                // controls is lost.
                if (control is Label && control != null)
                {
                    Label label = control as Label;
                    label.Font = new Font(G_FontName, label.Font.Size,

                        ((label.Font.Bold ? System.Drawing.FontStyle.Bold : FontStyle.Regular) |

                          (label.Font.Italic ? System.Drawing.FontStyle.Italic : FontStyle.Regular) |

                          (label.Font.Strikeout ? System.Drawing.FontStyle.Strikeout : FontStyle.Regular) |

                          (label.Font.Underline ? System.Drawing.FontStyle.Underline : FontStyle.Regular)));
                }
                #endregion
                #region Button

                else if (control is TButton)
                {
                    if (control != null)
                    {

                        // TButton is tested before Button, so a TButton takes this branch even if
                        // it is also a Button.
                        TButton button = control as TButton;
                        button.Font = new Font(G_FontName, button.Font.Size);
                    }
                }
                else if (control is Button)
                {
                    if (control != null)
                    {
                        Button button = control as Button;
                        button.Font = new Font(G_FontName, button.Font.Size);
                    }
                }
                #endregion
                #region RadioButton

                else if (control is RadioButton)
                {
                    if (control != null)
                    {
                        RadioButton button = control as RadioButton;
                        button.Font = new Font(G_FontName, button.Font.Size);
                    }
                }
                #endregion
                #region CheckBox

                else if (control is CheckBox)
                {
                    if (control != null)
                    {
                        CheckBox button = control as CheckBox;
                        button.Font = new Font(G_FontName, button.Font.Size);
                    }
                }
                #endregion
                #region GroupBox

                else if (control is GroupBox)
                {
                    GroupBox button = control as GroupBox;
                    // The group box font is set before its children are visited. Children without
                    // a font of their own pick it up as an ambient value, and the recursive call
                    // then sets explicit fonts on the known types.
                    button.Font = new Font(G_FontName, button.Font.Size);

                    #region Button

                    if (button != null)
                    {
                        this.SetControlLanguage(button);
                    }

                    #endregion  Button

                }
                #endregion  GroupBox

                #region TextBox

                else if (control is TextBox)
                {
                    TextBox textBox = control as TextBox;
                    if (textBox != null)
                    {
                        // Text boxes and grid cells use a different family from the rest of the
                        // form.
                        textBox.Font = new Font("宋体", textBox.Font.Size);

                        this.SetControlLanguage(textBox);
                    }
                }

                #endregion TextBox
                #region DateTimePicker

                else if (control is DateTimePicker)
                {
                    DateTimePicker dp = control as DateTimePicker;
                    if (dp != null)
                    {
                        dp.Font = new Font(G_FontName, dp.Font.Size);

                        this.SetControlLanguage(dp);
                    }
                }

                #endregion DateTimePicker
                 #region comboBox
                else if (control is ComboBox)
                {
                    ComboBox comboBox = control as ComboBox;
                    if (comboBox != null)
                    {
                        comboBox.Font = new Font(G_FontName, comboBox.Font.Size);
                        this.SetControlLanguage(comboBox);
                    }
                }
                #endregion
                #region DataGridView

                else if (control is TDataGridView)
                {
                    // Only TDataGridView is matched here. A plain DataGridView falls through to
                    // the last branch, which only processes its child controls.
                    DrasaRia.TControl.TDataGridView dataGridView = control as TDataGridView;
                    if (dataGridView != null)
                    {
                        // Grid columns must be defined explicitly, because automatic generation is
                        // turned off. Every row is fixed at 32 pixels high.
                        dataGridView.AutoGenerateColumns = false;
                      
                        dataGridView.RowTemplate.Height = 32;
                        dataGridView.DefaultCellStyle.Font = new Font("宋体", dataGridView.Font.Size);
                        this.SetControlLanguage(dataGridView);
                    }
                }

                #endregion DataGridView

                else if (control.Controls.Count > 0)
                {
                    // Containers not matched above, such as panels and user controls, keep their
                    // own font and only have their children processed.
                    this.SetControlLanguage(control);
                }
            }
        }

        /// <summary>
        /// Walks the whole control tree below mainControl and clicks the first visible, enabled
        /// TButton or ButtonEx whose key and modifier flags match the press. OnKeyDown starts the
        /// walk at the form itself.
        /// </summary>
        private void ExpressHandle(KeyEventArgs e, Control mainControl)
        {

            // Shift combinations are never treated as shortcuts, so Shift+key always reaches the
            // focused control.
            if (e.Shift == true) return;
            foreach (Control control in mainControl.Controls)
            {
                #region
                if (control is TButton)
                {
                    TButton btn = control as TButton;
                    // Only the immediate parent's visibility is checked. A button on a hidden
                    // panel nested deeper is still a candidate when its own parent is visible.
                    if (btn.Parent is FlowLayoutPanel && !(btn.Parent as FlowLayoutPanel).Visible)
                    {
                        // continue also skips the recursive search at the end of the loop, so
                        // nothing inside this button is searched either.
                        continue;
                    }
                    // FlowLayoutPanel derives from Panel, so this test alone would also catch the
                    // case tested just above.
                    if (btn.Parent is Panel && !(btn.Parent as Panel).Visible)
                    {
                        continue;
                    }
                    if (btn.Visible)
                    {
                        // A button fires only when the pressed modifiers match its own flags. Ctrl
                        // fires only Control buttons, Alt fires only Alt buttons, and any other
                        // state fires only buttons with neither flag. So a plain F2 never triggers
                        // a Ctrl+F2 button.
                        bool modifiers = ((e.Modifiers == Keys.Control && btn.Control)
                 || (e.Modifiers == Keys.Alt && btn.Alt)
            || (e.Modifiers != Keys.Control && e.Modifiers != Keys.Alt && !btn.Control && !btn.Alt));

                        // Example: Ctrl+Alt+F2 gives Modifiers equal to Control|Alt, which is
                        // neither Keys.Control nor Keys.Alt. The third clause therefore applies,
                        // so the press fires a plain F2 button and no Control or Alt button.
                        if (modifiers && btn.Enabled)
                        {
                            // TButton accepts a second key code, so one button can answer two
                            // keys.
                            if (e.KeyCode == btn.KeyCode || e.KeyCode == btn.KeyCodeTwo)
                            {
                                // Once a button has handled the key, e.Handled stops any later
                                // button in this walk from also firing. The first match in control
                                // order wins.
                                if (!e.Handled)
                                {

                                    btn.PerformClick();
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
                #endregion
                #region
                // This block is tested separately from the TButton block. Once either block sets
                // e.Handled, no later match in the walk fires.
                if (control is ButtonEx)
                {
                    ButtonEx btn = control as ButtonEx;

                    if (btn.Parent is FlowLayoutPanel && !(btn.Parent as FlowLayoutPanel).Visible)
                    {
                        continue;
                    }
                    if (btn.Parent is Panel && !(btn.Parent as Panel).Visible)
                    {
                        continue;
                    }
                    if (btn.Visible)
                    {
                        bool modifiers = ((e.Modifiers == Keys.Control && btn.Control)
                    || (e.Modifiers == Keys.Alt && btn.Alt)
               || (e.Modifiers != Keys.Control && e.Modifiers != Keys.Alt && !btn.Control && !btn.Alt));
                        if (modifiers && btn.Enabled)
                        {
                            // A ButtonEx matches on its single KeyCode only; it has no second key.
                            if (e.KeyCode == btn.KeyCode)
                            {
                                if (!e.Handled)
                                {
                                    btn.PerformClick(e);
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
                #endregion
                // Child controls are searched after the control itself, depth first. This applies
                // to buttons too, so containers inside a button are also searched.
                if (control.Controls.Count > 0)
                {
                    // The recursive call shares the same KeyEventArgs, so a Handled flag set deep
                    // in the tree also stops matches at later siblings higher up.
                    this.ExpressHandle(e, control);
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Shortcuts and the base handler run only while some control has focus and
            // IsAllowKeyDownDeep is on. Otherwise the form's KeyDown event is not raised at all.
            if (ActiveControl != null && this.IsAllowKeyDownDeep)
            {
                // With KeyPreview on, the form sees the key first. When ExpressHandle sets
                // e.Handled, WinForms does not pass the key on to the focused control, so a
                // shortcut does not also reach a text box.
                ExpressHandle(e, this);
                // base.OnKeyDown raises the KeyDown event after the walk, so handlers on derived
                // forms can test e.Handled to see whether a shortcut button already took the key.
                base.OnKeyDown(e);
            }
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BaseForm";
            this.ResumeLayout(false);

        }

        #region WebSocket长链接处理
        public WebSocket wsSocket;

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION through SendMessage after ReleaseCapture makes
        /// Windows treat a mouse press as a press on the title bar, which starts moving the window.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        public const int HTCAPTION = HT_CAPTION;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCaptureA();
        /// <returns>false where user32 has no ReleaseCapture (Mono): the press then only drags nothing</returns>
        public static bool ReleaseCapture()
        {
            try
            {
                // Where user32.dll cannot be loaded or lacks the entry point, the P/Invoke throws
                // DllNotFoundException or EntryPointNotFoundException. Both derive from
                // TypeLoadException, so the catch below covers each.
                return ReleaseCaptureA();
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 检查是否具有权限
        /// </summary>
        /// <param name="otherfunc"></param>
        /// <param name="strStaffCode"></param>
        /// <returns></returns>
        public static bool GetStaffRule(BaseForm.Authorize otherfunc, string strStaffCode)
        {
            // GetEnumDescription supplies the permission name shown in the question, for example
            // "取消单据" for VoidTicket. Answering No ends the flow at once with false and writes no
            // log line.
            if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有" + GetEnumDescription(otherfunc) + "权限，是否选择其他用户?", "用户选择提示") == DialogResult.No)
            {
                return false;
            }
            // The using block disposes the login form after ShowDialog returns, since a modally
            // shown form is only hidden when it closes.
            using (FrmVerifyLogin frmLogin = new FrmVerifyLogin("用户授权", otherfunc))
            {
                frmLogin.StartPosition = FormStartPosition.CenterScreen;
                frmLogin.TopMost = true;
                frmLogin.ShowDialog();
                if (frmLogin.DialogResult == DialogResult.OK)
                {
                    // An OK result with no ApproveStaff is treated the same as a cancel.
                    if (frmLogin.ApproveStaff != null)
                    {
                        // strStaffCode appears only in the log line. The approver's code goes into
                        // the shared strauthorizer, where later code can read who approved.
                        strauthorizer = frmLogin.ApproveStaff.StaffCode;
                        Log.SaveLogByBusiness(string.Format("当前用户{0}没有" + GetEnumDescription(otherfunc) + "权限, 请求{1}用户进行授权操作", strStaffCode, frmLogin.ApproveStaff.StaffCode));
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 获取用户授权权限
        /// </summary>
        /// <param name="otherfunc"></param>
        /// <param name="strStaffCode"></param>
        /// <param name="isAi"></param>
        /// <param name="userMsg"></param>
        /// <returns></returns>
        public static StaffMaster GetApproveStaffByRule(BaseForm.Authorize otherfunc, string strStaffCode, bool isAi = false, string userMsg = "")
        {

            // The result stays null whenever approval is not obtained: the question is declined,
            // the dialog does not return OK, no approver is returned, or isAi is true.
            StaffMaster approveStaff = null;


            string strValue = GetEnumDescription(otherfunc);
            string strTitle = "当前用户没有" + strValue + "权限，是否选择其他用户?";
            // This overload sets strauthorizer along with returning the approver.
            if (!String.IsNullOrEmpty(userMsg))
                strTitle = "当前用户没有" + userMsg + "权限，是否选择其他用户?";
            // With isAi set, neither the question nor the login dialog is shown, so the method
            // returns null at once.
            if (isAi == false)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg(strTitle, "用户选择提示") == DialogResult.No)
                {
                    return approveStaff;
                }
                FrmVerifyLogin frmLogin = new FrmVerifyLogin("用户授权", otherfunc);
                frmLogin.StartPosition = FormStartPosition.CenterScreen;
                frmLogin.TopMost = true;
                frmLogin.ShowDialog();
                if (frmLogin.DialogResult == DialogResult.OK && frmLogin.ApproveStaff != null)
                {
                    // When userMsg is given, it replaces the enum description in both the question
                    // and this log line, but the dialog itself still receives otherfunc.
                    string strName = string.Format("当前用户{0}没有" + strValue + "权限, 请求{1}用户进行授权操作", strStaffCode, frmLogin.ApproveStaff.StaffCode);
                    if (!String.IsNullOrEmpty(userMsg))
                        strName = string.Format("当前用户{0}没有" + userMsg + "权限, 请求{1}用户进行授权操作", strStaffCode, frmLogin.ApproveStaff.StaffCode);
                    Log.SaveLogByBusiness(strName);
                    approveStaff = frmLogin.ApproveStaff;
                    strauthorizer = frmLogin.ApproveStaff.StaffCode;
                }
            }
            return approveStaff;
        }
        /// <summary>
        ///  获取用户授权权限
        /// </summary>
        /// <param name="otherfunc"></param>
        /// <param name="strStaffCode"></param>
        /// <param name="strMsg">日志显示的信息</param>
        /// <returns></returns>
        public static StaffMaster GetApproveStaffByRule(BaseForm.Authorize otherfunc, string strStaffCode, string strMsg)
        {
            // This overload does not write strauthorizer; callers get the approver only through
            // the return value.
            StaffMaster approveStaff = null;
            // The && short-circuits. With an empty strMsg no question is asked, and the login
            // dialog opens directly.
            if (!String.IsNullOrEmpty(strMsg) && DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有" + strMsg + "权限，是否选择其他用户?", "用户选择提示") == DialogResult.No)
            {
                return approveStaff;
            }

            {
                FrmVerifyLogin frmLogin = new FrmVerifyLogin("用户授权", otherfunc);
                frmLogin.StartPosition = FormStartPosition.CenterScreen;
                frmLogin.TopMost = true;
                frmLogin.ShowDialog();
                if (frmLogin.DialogResult == DialogResult.OK && frmLogin.ApproveStaff != null)
                {
                    if (String.IsNullOrEmpty(strMsg))
                    {
                        // The enum description fills in only the log text here, because the
                        // question was skipped when strMsg was empty.
                        strMsg = GetEnumDescription(otherfunc);
                    }
                    Log.SaveLogByBusiness(string.Format("当前用户{0}没有" + strMsg + "权限, 请求{1}用户进行授权操作", strStaffCode, frmLogin.ApproveStaff.StaffCode));
                    approveStaff = frmLogin.ApproveStaff;
                }
            }
            return approveStaff;
        }

        /// <summary>
        /// Same flow as GetStaffRule, but it returns the approver's staff code instead of a flag.
        /// An empty string means no approval.
        /// </summary>
        public static string GetStaffRulePass(BaseForm.Authorize otherfunc, string strStaffCode)
        {
            // Three outcomes give an empty string: declining the question, closing the dialog
            // without OK, and an OK with no approver. Callers can test for all three with
            // string.IsNullOrEmpty.
            string strValue = GetEnumDescription(otherfunc);

            if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有" + strValue + "权限，是否选择其他用户?", "用户选择提示") == DialogResult.No)
            {
                return "";
            }
            FrmVerifyLogin frmLogin = new FrmVerifyLogin("用户授权", otherfunc);
            frmLogin.StartPosition = FormStartPosition.CenterScreen;
            frmLogin.TopMost = true;
            frmLogin.ShowDialog();
            if (frmLogin.DialogResult == DialogResult.OK)
            {
                if (frmLogin.ApproveStaff != null)
                {
                    Log.SaveLogByBusiness(string.Format("当前用户{0}没有" + strValue + "权限, 请求{1}用户进行授权操作", strStaffCode, frmLogin.ApproveStaff.StaffCode));
                    strauthorizer = frmLogin.ApproveStaff.StaffCode;
                    return frmLogin.ApproveStaff.StaffCode;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 根据枚取返回具体枚描述
        /// </summary>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static string GetEnumDescription(Enum enumValue)
        {
            // Example: Authorize.VoidTicket gives the name "VoidTicket", GetField finds that
            // member, and its description "取消单据" is returned. For a number shared by several
            // names, ToString() picks one of them, and that name's attribute is the one read.
            string enumName = enumValue.ToString();
            // The value must be a named member. For an undefined number, ToString() yields digits,
            // GetField returns null, and the next call throws a NullReferenceException.
            System.Reflection.FieldInfo field = enumValue.GetType().GetField(enumName);
            object[] objs = field.GetCustomAttributes(typeof(DescriptionAttribute), false);    //获取描述属性
            // A member without a Description attribute falls back to its own name.
            if (objs == null || objs.Length == 0)    //当描述属性没有时，直接返回名称
                return enumName;
            DescriptionAttribute descriptionAttribute = (DescriptionAttribute)objs[0];
            return descriptionAttribute.Description;
        }

        /// <summary>
        /// 是否为云版本
        /// </summary>
        /// <returns></returns>
        public static bool IsCloudVer(bool openMsg = true)
        {

            SysConfig config = SysConfig.GetInstance();
            // A store with no system code is treated as the standalone edition. Passing openMsg =
            // false lets callers test the edition without the message box.
            if (config.StoreSysCodeIsNull)
            {
                if (openMsg)
                {
                    DrasaRiaMessageBox.ShowMsg("为了您的数据安全，单机版暂不支持此功能！\r\n若有需要请升级至云版本");
                }
                return false;
            }
            return true;
        }


        /// <summary>
        /// 网络连接状态true:正常 false:有问题
        /// </summary>
        /// <returns></returns>
        public static bool GetNetStateIsOk(bool check = false)
        {
            return SysConfig.IsNetworkOnline;
        }

        /// <summary>
        /// 登录状态成成功 or 失败
        /// </summary>
        /// <returns></returns>
        public static bool VerifyLogin(ref string strMsg)
        {
            // strMsg is cleared first, so every true result comes back with an empty message.
            strMsg = "";
            // Both tests must pass to continue. A standalone store, or a missing token result,
            // falls to the else branch and returns false with the network message, without showing
            // any dialog.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && APICommonData.GetInstance().tokenReturn != null)
            {
                // A token code of "0" is taken as success, and the method returns true without
                // prompting; any other code asks for the merchant login again.
                if (APICommonData.GetInstance().tokenReturn.code != "0")
                {
                    // This FrmVerifyLogin constructor takes a message and the user id instead of a
                    // permission. Only DialogResult.OK counts as a successful re-login, and the
                    // outcome is logged either way.
                    using (FrmVerifyLogin frm = new FrmVerifyLogin("商家密码错误或者网络异常请重新登录.", APICommonData.GetInstance().userId))
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.TopMost = true;

                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            Log.SaveLogByBusiness(APICommonData.GetInstance().userId + "->商家密码错误或者网络异常重新登录成功");
                            return true;
                        }
                        else
                        {
                            Log.SaveLogByBusiness(APICommonData.GetInstance().userId + "->商家密码错误或者网络异常,取消了重新登录");
                            strMsg = "网络异常，请重试或者重新启动软件后再试!";
                            return false;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                Log.SaveLogByBusiness(APICommonData.GetInstance().userId + "->云端修改过商户密码或者网络异常，需要重新登录");
                strMsg = "网络异常，请重试或者重新启动软件后再试!";
                return false;
            }
        }

        /// <summary>
        /// 终端状态参数保存方法
        /// </summary>
        public void PosStoreAccesssLog()
        {
            // Nothing is sent until store info is loaded. Null store names and version types are
            // sent as empty strings.
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                // remark marks the standalone edition when the store has no system code, and the
                // cloud edition otherwise.
                var values = new DrasaRia.API.StoreAccesssLogData
                {
                    storeId = SysConfig.GetInstance().G_StoreInfo.Id,
                    posId = SysConfig.POSId,
                    storeName = SysConfig.GetInstance().G_StoreInfo.StoreName ?? "",
                    sysVersion = Utils.GetPOSVersion(),
                    sysName = SysConfig.GetInstance().G_StoreInfo.StoreVersionType ?? "",
                    tradeTypeName = SysConfig.GetInstance().TradeType.ToString(),
                    remark = string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) ? "单机版" : "云版本"
                };
                // The result is logged only when the call succeeds and the returned code is "0"; a
                // failed call or any other code is dropped without a message.
                var result = HttpPostBLL.PosStoreAccesssLog(values, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                if (result.IsSuccess)
                {
                    var resultModel = result.Data;
                    if (resultModel != null && resultModel.code.Equals("0"))
                    {
                        Log.SaveLogByAPI("send yun");
                    }
                }
            }
        }

        /// <summary>
        /// 上传配置 
        /// </summary>
        /// <param name="mes"></param>
        public static void UploadComMethod(ref string mes, List<string> lstTab)
        {
            string strMessage = "";
            // The delegate writes its result into strMessage through the closure. FrmWaiting
            // decides when it runs, and ShowDialog returns only after the waiting dialog closes.
            FrmWaiting frm = new FrmWaiting(new EventHandler<EventArgs>(delegate
            {
                strMessage = DataSwap.GetInstance().UploadCustData(lstTab);

            }), 120, "正在上传配置信息,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.TopMost = true;
            frm.ShowDialog();
            // A non-empty frm.Message overrides the delegate's result, so whatever FrmWaiting
            // reports is what ends up in mes.
            if (!string.IsNullOrEmpty(frm.Message))
                strMessage = frm.Message;
            mes = strMessage;

        }

        /// <summary>
        /// 柜组ID转sql in査询格式
        /// </summary>
        /// <param name="strShoppeId"></param>
        /// <returns></returns>
        public static string GetShoppeid(string strShoppeId)
        {
            string shoppeId = string.Empty;
            // Null or empty input returns an empty string.
            if (strShoppeId != null && strShoppeId != "" && !string.IsNullOrEmpty(strShoppeId))
            {
                string[] strArry = strShoppeId.Split(',');
                foreach (var item in strArry)
                {
                    // Each item is wrapped in single quotes, with any quote inside it doubled, and
                    // placed in front of the text built so far. So "a,b,c" builds "'c','b','a',"
                    // and the order comes out reversed. An empty item, as in "a,,b", becomes ''.
                    shoppeId = string.Format("'{0}',", item.Replace("'", "''")) + shoppeId;
                }
                // Removes the trailing comma left by the last item added.
                shoppeId = shoppeId.Trim(',');
            }
            // The text goes inside an SQL IN (...) list. When the input was empty it stays empty,
            // and an empty IN list is not valid SQL, so callers must handle that case first.
            return shoppeId;
        }

        /// <summary>
        /// Returns the local path of the cached store logo, using the file name after the last "/"
        /// of the logo URL. It returns null when no user is loaded, the URL is empty, or the file
        /// is not on disk.
        /// </summary>
        public string GetStoreLogoImg()
        {
            if (SysConfig.GetInstance().G_User == null)
            {
                return null;
            }
            string logoImgUrl = SysConfig.GetInstance().G_User.logoImgUrl;
            if (!string.IsNullOrEmpty(logoImgUrl))
            {
                string[] strArr = logoImgUrl.Split('/');
                // Only the last URL segment is kept. A URL ending in "/logo.png" maps to the
                // folder from Utils.GetYunLoginImgPath() joined to "logo.png" with a backslash.
                string logImgPath = Utils.GetYunLoginImgPath() + "\\" + strArr[strArr.Length - 1];
                if (System.IO.File.Exists(logImgPath))
                {
                    try
                    {
                        return logImgPath;
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        ///     Displays this Form as a dialog box with background color
        /// </summary>
        public static void ShowDialogExend(Form forms, double grayLevel = 0.75)
        {
            // When IsShowPayBackground is true, the dialog is shown plainly, centred on its
            // parent; the dimmed backdrop is used only when that setting is false.
            if (SysConfig.GetInstance().SysINIData.IsShowPayBackground)
            {
                forms.StartPosition = FormStartPosition.CenterParent;
                forms.ShowDialog();
            }
            else
            {
                // The backdrop is a maximised, borderless black form. Its Opacity is grayLevel, so
                // the default 0.75 lets a quarter of the screen show through.
                using (Form backgroundForm = new Form())
                {
                    /* Create a fullscreen, borderless background form.black transparent*/
                    try
                    {
                        // An empty catch covers everything in this try block, so an exception
                        // while showing either form ends the method quietly and the caller gets no
                        // sign of it.
                        backgroundForm.StartPosition = FormStartPosition.CenterParent;

                        backgroundForm.FormBorderStyle = FormBorderStyle.None;
                        backgroundForm.Opacity = grayLevel;
                        backgroundForm.BackColor = Color.Black;
                        backgroundForm.WindowState = FormWindowState.Maximized;
                        // The backdrop is shown modeless first and then made the dialog's owner,
                        // which keeps the dialog above it. ShowDialog blocks until the dialog
                        // closes, after which the backdrop is disposed.
                        backgroundForm.Show();

                        /* This is all that is required to tie the two forms together */
                        forms.Owner = backgroundForm;
                        forms.StartPosition = FormStartPosition.CenterScreen;
                        forms.ShowDialog();

                        /* Clean up, and return */
                        backgroundForm.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
