/*
 * Runs a self-service weighing checkout. Scale readings arrive through TakeWeight, which checks
 * them for stability over a three-reading window and writes the total onto the weighed line of
 * ScMainRowList.SalesItemList. It reprices through ScanCustChkPay and shows any tier surcharge
 * taken from JzParams. A pay code scanned into TxtSearch, or a press of the pay button, goes
 * through BtnPayClick: ScanVertify validates, the sale is built, FrmLinePay collects the money and
 * the sale is saved. BtnICPayClick follows the same pattern with ICVertify and FrmCustICPay.
 * PayIsBegin freezes weight updates while a payment runs, IsInit holds off repricing until the
 * first positive weight, and SalesClear resets everything after each outcome.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.MainMenu.Properties;
using DrasaRia.Report;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Holds exactly one sale at a time in ScMainRowList. Its weighed line is created from
    /// CurrentItem by AddShopSales, and its quantity is overwritten from TotalWeight by TakeWeight,
    /// ScanVertify and ICVertify.
    /// </summary>
    public class FrmScMain : BaseForm
    {
        /// <summary>
        /// 选择的会员
        /// </summary>
        private CustMaster SelectedCustomer;

        /// <summary>
        /// Set to 1 once a stable positive placement has been added in accumulation mode. It
        /// returns to 0 when a stable reading of zero or less arrives.
        /// </summary>
        private int TakeQty = 0;//称重数量

        /// <summary>
        /// Counts stable readings between reprices and runs from 0 to 3. See TakeWeight.
        /// </summary>
        private int CalcQty = 0;//重复次数

        /// <summary>
        /// 显示菜单标志
        /// </summary>
        private bool menuVisible = false;

        /// <summary>
        /// 清空标志
        /// </summary>
        private bool Continue = false;

        /// <summary>
        /// Container for designer components such as BindingDetails; Dispose releases it when the
        /// form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// SalesClear points this at each new SalesItemList and calls ResetBindings. Other list
        /// edits in this form, such as adding the add-on line, do not call ResetBindings.
        /// </summary>
        public System.Windows.Forms.BindingSource BindingDetails;
        /// <summary>
        /// Receives the scanned pay code. Enter calls BtnPayClick, and ScanVertify reads and trims
        /// the text. GetCurrentPayment and AddShopSales disable it when no default payment or no
        /// item is configured.
        /// </summary>
        private System.Windows.Forms.TextBox TxtSearch;
        /// <summary>
        /// Caption above the weight; SalesClear and BtnAddWeightClick switch it between the plain
        /// and the accumulated wording.
        /// </summary>
        private System.Windows.Forms.Label lblDisplayWeight;
        private System.Windows.Forms.Label lblDisplayPrice;
        /// <summary>
        /// Shows TotalWeight, which is the summed weight in accumulation mode and the latest
        /// reading otherwise.
        /// </summary>
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.PictureBox PicWeight;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Shows the unit price of the weighed line after each TakeWeight callback, and the
        /// configured retail price after GetCurentItem.
        /// </summary>
        private System.Windows.Forms.Label lblShopSalesPrice;
        /// <summary>
        /// Shows only the weighed line's amount. Non-weighed items go to lblOtherAmt and add-ons to
        /// lblAddSalesAmt.
        /// </summary>
        private System.Windows.Forms.Label lblShopSalesAmt;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Shows AddItemAmt, which is the manual add-on plus any tier surcharge.
        /// </summary>
        private System.Windows.Forms.Label lblAddSalesAmt;
        private System.Windows.Forms.Label label4;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        /// <summary>
        /// Subtotal label; TakeWeight writes the same figure as lblTtlPayAmt.
        /// </summary>
        private System.Windows.Forms.Label lblTtlSalesAmt;
        private System.Windows.Forms.Label label5;
        private DrasaRia.TControl.UCButton BtnPay;
        private System.Windows.Forms.Label lblDisplayPay;
        /// <summary>
        /// The large amount drawn inside BtnPay; negative totals show as 0.00.
        /// </summary>
        private System.Windows.Forms.Label lblTtlPayAmt;
        private System.Windows.Forms.TableLayoutPanel TableBody;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Filled by ShowCustomerInfo with the member's name, code, balance and discount, and
        /// cleared by SalesClear.
        /// </summary>
        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.PictureBox PicSetting;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Shows the latest tare-adjusted reading, before any accumulation.
        /// </summary>
        private System.Windows.Forms.Label lblAddWeight;
        private System.Windows.Forms.Panel PanelMenu1;
        private DrasaRia.TControl.UCImgButton ucImgButton1;
        private DrasaRia.TControl.UCImgButton ucImgButton2;
        private DrasaRia.TControl.UCImgButton ucImgButton3;
        private DrasaRia.TControl.UCImgButton ucImgButton4;
        private DrasaRia.TControl.UCImgButton ucImgButton5;
        private DrasaRia.TControl.UCImgButton ucImgButton6;
        private DrasaRia.TControl.UCImgButton ucImgButton7;
        private DrasaRia.TControl.UCImgButton ucImgButton8;
        private DrasaRia.TControl.UCImgButton ucImgButton9;
        private DrasaRia.TControl.UCImgButton ucImgButton10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// Shows LastWeight and is visible only in accumulation mode.
        /// </summary>
        private System.Windows.Forms.Label lblLastWeight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DrasaRia.TControl.UCImgButton ucImgButton12;
        private DrasaRia.TControl.UCImgButton ucImgButton11;
        /// <summary>
        /// The side menu that PicSettingClick shows and hides.
        /// </summary>
        private DrasaRia.TControl.UControlBase PanelMenu;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine10;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine9;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine8;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine7;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine6;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine2;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine4;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine5;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine3;
        /// <summary>
        /// Shows the summary of the previous successful sale written by ResetAddShop;
        /// FrmScMainShown clears it.
        /// </summary>
        private System.Windows.Forms.Label lblPayTipe;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Shows the summed amount of the non-weighed lines other than the add-on.
        /// </summary>
        private System.Windows.Forms.Label lblOtherAmt;
        private DrasaRia.TControl.UCImgButton BtnICPay;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Original retail price. It is hidden by GetCurentItem and struck through by TakeWeight
        /// while the charged price differs.
        /// </summary>
        private System.Windows.Forms.Label lblRetailPrice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Tare text from the configuration, visible only when one is set.
        /// </summary>
        private System.Windows.Forms.Label lblGrossWeight;
        /// <summary>
        /// Remark text from the configured ZJClassParam.
        /// </summary>
        private System.Windows.Forms.Label lblRemark;

        /// <summary>
        /// 总应收
        /// </summary>
        private decimal TTLFactPayAmt
        {
            // The amount charged. ScanCustChkPay sets it, and the validation methods overwrite it
            // with the list total.
            get; set;
        }

        /// <summary>
        /// 数据交换
        /// </summary>
        public CommonFile.CommonDataDown comDataDown
        {
            // Public, so code outside this form can set or replace it; DataSocketSwap creates one
            // only while it is still null.
            get;
            set;
        }

        /// <summary>
        /// 零售销售主表变量
        /// </summary>
        public SalesHGridMaster ScMainRowList
        {
            // SalesClear replaces this with a new instance that carries the amount and single-line
            // rounding types from the base configuration.
            get;
            set;
        }

        /// <summary>
        /// 扫描框支付码
        /// </summary>
        private string PayCode
        {
            // Set from the trimmed TxtSearch text by ScanVertify, set again by BtnPayClick before
            // FrmLinePay, and emptied on rejection.
            get;
            set;
        }

        /// <summary>
        /// 当前支付方式
        /// </summary>
        private PaymentMaster CurrentPayment
        {
            // Read by ScanVertify, which rejects a null value, and passed to GetSalesData and
            // SaveBusinessOrder as the tender for the sale.
            get;
            set;
        }

        /// <summary>
        /// 当前商品
        /// </summary>
        private ItemMaster CurrentItem
        {
            // Read by AddShopSales to build the weighed line and by GetCurentItem for the price
            // and tare labels; a null value blocks every sale.
            get;
            set;
        }

        /// <summary>
        /// 附加项金额
        /// </summary>
        private SalesDetailMaster AdditionItem
        {
            // Built by GetAdditionItem from the 999999999 item. ScanVertify and ICVertify put it
            // into SalesItemList, and the pay paths take it out again when payment does not
            // complete.
            get;
            set;
        }

        /// <summary>
        /// The amount of the manual add-on line, or 0 when there is none.
        /// </summary>
        private decimal AdditionAmt
        {
            get
            {
                return AdditionItem == null ? 0 : AdditionItem.ShopSalesAmt;
            }
        }

        /// <summary>
        /// 加收总额
        /// </summary>
        private decimal AddItemAmt
        {
            // Recomputed on every TakeWeight callback as AdditionAmt plus the matching tier's
            // addAmt. ScanVertify and ICVertify use it as the add-on line's price.
            get;
            set;
        }

        /// <summary>
        /// 累计重量开关
        /// </summary>
        private bool IsAddWeight
        {
            // Toggled by BtnAddWeightClick and reset to false by SalesClear. When it is true,
            // TakeWeight sums placements and AddShopSales adds to the existing weighed quantity
            // instead of replacing it.
            get;
            set;
        }

        /// <summary>
        /// 是否初始化
        /// </summary>
        private bool IsInit
        {
            // The constructor is the only place that sets this to true. Once TakeWeight clears it,
            // later SalesClear calls pass false to AddShopSales and so do add the weighed line.
            get;
            set;
        }

        /// <summary>
        /// 上次称重重量
        /// </summary>
        private decimal LastWeight
        {
            // The latest placement added in accumulation mode, shown in lblLastWeight and zeroed
            // by SalesClear.
            get;
            set;
        } = 0.00M;

        /// <summary>
        /// 当前称重重量
        /// </summary>
        private decimal CurrentWeight
        {
            // The latest reading after scaling, truncation and tare; with a tare set and an empty
            // pan it is negative.
            get;
            set;
        } = 0.00M;

        /// <summary>
        /// 累计重量
        /// </summary>
        private decimal TotalWeight = 0.00M;//(WT)

        /// <summary>
        /// 商品主表
        /// </summary>
        private List<ItemMaster> LstSalesItem = new List<ItemMaster>();

        /// <summary>
        /// 是否重新计算
        /// </summary>
        private bool CalcAgain = true;
        //设置皮重
        private decimal GrossWeight = 0.00M;
        //皮重的设置
        private string StrGrossWeight
        {
            // The third ';'-separated part of BaseZJWeItem, kept as text. LoadGrossWeight parses
            // it into GrossWeight, and lblGrossWeight shows it as entered.
            get;
            set;
        }

        /// <summary>
        /// Copied from BaseParamConfig.zJClassParam on each GetCurentItem call; it supplies the
        /// remark text and the surcharge tiers.
        /// </summary>
        private ZJClassParam JClassParam
        {
            get;
            set;
        }

        /// <summary>
        /// Surcharge tiers sorted by wholeAmt ascending. TakeWeight relies on that order for Find
        /// to return the lowest qualifying tier, and while this is null no surcharge is applied.
        /// </summary>
        private List<ZJParam> JzParams
        {
            get;
            set;
        }

        /// <summary>
        /// Sets up the controls, subscribes to the scale and member-scan events, loads payment,
        /// item and tare, refreshes the cloud payment configuration and clears the sale.
        /// </summary>
        public FrmScMain()
        {
            InitializeComponent();
            // Promotions are refreshed before any line is priced by the SalesClear call at the
            // end.
            SysConfig.GetInstance().RefreshPromotion();
            // lblItemName shows the store name, not the item name.
            lblItemName.Text = SysConfig.GetInstance().G_StoreInfo.StoreName;
            ShowInTaskbar = false;
            // The pay labels share BtnPay with PanelMenu1, and bringing them to the front keeps
            // them drawn above it.
            lblDisplayPay.BringToFront();
            lblTtlPayAmt.BringToFront();
            // This static setting disables the cross-thread check for every control in the
            // process, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            // FrmScMainShown runs once the form is first displayed, after this constructor has
            // finished.
            Shown += FrmScMainShown;
            // The handler is removed before it is added, so recreating the form does not attach it
            // twice.
            SysConfig.GetInstance().ScanCustChkPay -= ScanCustChkPay;
            SysConfig.GetInstance().ClearScanCustChkPay();
            SysConfig.GetInstance().ScanCustChkPay += ScanCustChkPay;
            LoadWeight();
            // May disable TxtSearch and show a message when no default mobile payment is
            // configured.
            GetCurrentPayment();
            GetCurentItem();
            // This must run after GetCurentItem, which fills StrGrossWeight from the
            // configuration.
            LoadGrossWeight();
            PayConfiguration.PayParmerConfigurationExtend(StoreId, POSId, false);//获取云后台的配置
            // IsInit is set before SalesClear so that the clear neither adds the weighed line nor
            // reprices. FrmScMainShown adds the line, and the first stable positive reading clears
            // IsInit.
            IsInit = true;
            SalesClear();
        }

        private void FrmScMainShown(object sender, EventArgs e)
        {
            // comDataDown is created here rather than in the constructor.
            DataSocketSwap();
            // The fonts are assigned again at show time; the designer already gives lblWeight,
            // lblShopSalesPrice and lblTtlPayAmt the same Impact sizes.
            lblWeight.Font = new Font("Impact", 30F);
            lblShopSalesPrice.Font = new Font("Impact", 30F);
            lblTtlPayAmt.Font = new Font("Impact", 80F);
            lblItemName.Font = new Font("微软雅黑", 18F);
            lblLastWeight.Font = new Font("微软雅黑", 13F, FontStyle.Italic);
            lblRemark.Font = new Font("微软雅黑", 18F);
            lblAddWeight.Text = string.Format("当前秤盘重量:{0}", 0d);
            // This is the first call that adds the weighed line. The constructor's SalesClear
            // skipped it because IsInit was set.
            AddShopSales();
            // Clears the previous-sale summary area, which ResetAddShop fills after each
            // successful payment.
            lblPayTipe.Text = "";
            // The cloud back-office button is disabled when IsHideYun is set.
            ucImgButton8.Enabled = !SysConfig.GetInstance().G_uiConfig.IsHideYun;
        }

        /// <summary>
        /// 会员扫码计算会员价(扫码器)
        /// </summary>
        /// <param name="obj"></param>
        private decimal ScanCustChkPay(CustMaster obj)
        {
            // This handler is also attached to SysConfig.ScanCustChkPay, so a member scan raised
            // there reprices this sale. While IsInit is set it returns 0 and changes nothing. That
            // also keeps the Invoke below from running before the window handle exists.
            if (IsInit)
            {
                return 0.0M;
            }
            // obj replaces SelectedCustomer. Passing null prices the list without a member.
            SelectedCustomer = obj;
            // Outputs of RefreshCustchkPayByScan; only their difference is kept, as the amount
            // due.
            decimal useRecharge;
            decimal customUse, factPayTYAmt;
            // SalesMode and SalesStatus come from the base form. AddShopSales forces them to true
            // and NOTSHOW before any line is added.
            ScMainRowList.SalesItemList = CommonSales.RefreshCustchkPayByScan(ScMainRowList.SalesItemList, obj, CalcAgain,
             SalesMode, SalesStatus, out useRecharge, out customUse, out factPayTYAmt);
            // The amount due is the absolute difference of the two outputs. For example,
            // useRecharge 30 and factPayTYAmt 12.5 give 17.5.
            TTLFactPayAmt = Math.Abs(useRecharge - factPayTYAmt);
            // Invoke blocks the calling thread until the member label has been updated.
            Invoke(
            new Action(() =>
            {
                ShowCustomerInfo();
            }));
            // Nothing in this form sets CalcAgain to false, so every call passes true.
            CalcAgain = true;//更新完数据默认为true
            // The return value reaches whoever raises SysConfig.ScanCustChkPay; the calls inside
            // this form discard it.
            return TTLFactPayAmt;
        }

        /// <summary>
        /// Rebuilds lblCust from SelectedCustomer, leaving it empty when there is no member.
        /// </summary>
        private void ShowCustomerInfo()
        {
          
            lblCust.Text = "";
            if (SelectedCustomer != null)
            {
                string strDiscount = "折扣:无.";
                // discountType "1" shows the member-price caption, "2" shows the discount rate,
                // and any other value keeps the no-discount caption.
                if (SelectedCustomer.discountType == "1")
                {
                    strDiscount = "折扣:会员价.";
                }
                else if (SelectedCustomer.discountType == "2")
                {
                    // A discountRate of 95 shows as "折率:95%".
                    strDiscount = string.Format("折率:{0}%", SelectedCustomer.discountRate);
                }
                lblCust.Text = string.Format("会员:{0}({1})余额:{2}{3}",
                        SelectedCustomer.custName, SelectedCustomer.custCode,
                        SelectedCustomer.ttlUseRecharge,
                        strDiscount);
            }
        }

        /// <summary>
        /// 获取默认商品
        /// </summary>
        private void GetCurentItem()
        {
            // The configuration string has up to three parts separated by ';': the main item code,
            // a comma-separated list of extra item codes, and the tare text. For example,
            // "A;B,C;0.05" loads items A, B and C with a tare of 0.05.
            LstSalesItem.Clear();
            // Starts at 0.00; it shows the retail price only if a CurrentItem is found or kept
            // below.
            lblShopSalesPrice.Text = "0.00";
            // 配置的商品和皮重
            string StrPeiZhiShang = SysConfig.GetInstance().G_BaseParamConfig.BaseZJWeItem ?? "";
            StrPeiZhiShang = Utils.ReplaceStr(StrPeiZhiShang);
            string[] StrItemCode = StrPeiZhiShang.Split(';');
            List<string> itemCodes = new List<string>();
            // Split always returns at least one element, so the main code is always queried.
            if (StrItemCode != null && StrItemCode.Count() > 0)
            {
                itemCodes.Add(StrItemCode[0]);
            }
            if (StrItemCode != null && StrItemCode.Count() > 1)
            {
                string[] isshowItem = null;
                // A second part with commas yields several codes, a second part without commas is
                // a single code, and an empty second part adds none.
                if (StrItemCode[1].Contains(','))
                {
                    isshowItem = StrItemCode[1].Split(',');
                }
                else if ((StrItemCode[1] ?? "").Equals(""))
                {
                    isshowItem = null;
                }
                else
                {
                    isshowItem = new string[] { StrItemCode[1] };
                }
                if (isshowItem != null)
                {
                    itemCodes.AddRange(isshowItem);
                }
            }
            // With fewer than three parts, StrGrossWeight keeps its previous value.
            if (StrItemCode != null && StrItemCode.Count() > 2)
            {
                StrGrossWeight = StrItemCode[2];
            }
            List<SQLiteParameter> itemParams = new List<SQLiteParameter>();
            for (int i = 0; i < itemCodes.Count; i++)
            {
                itemParams.Add(new SQLiteParameter("@ItemCode" + i, itemCodes[i]));
            }
            // The codes are bound as @ItemCode0, @ItemCode1 and so on, not spliced into the SQL
            // text.
            string whereString = string.Format(" and ItemCode in ({0}) ", string.Join(",", itemParams.Select(p => p.ParameterName)));
            // The rows are not reordered to match the configuration, so CurrentItem is the first
            // row as GetModelItem returns them, not necessarily the first configured code.
            List<ItemMaster> itemMasters = ItemBLL.getInstance().GetModelItem(whereString, itemParams.ToArray());
            if (itemMasters != null && itemMasters.Count > 0)
            {
                // CurrentItem is the first row the query returns. All rows go to LstSalesItem, and
                // AddShopSales adds the non-weighed ones as one-unit lines.
                CurrentItem = itemMasters[0];
                LstSalesItem.AddRange(itemMasters);
            }
            // If no row comes back, CurrentItem keeps its previous value.
            if (CurrentItem != null)
            {
                lblRetailPrice.Visible = false;
                // The original-price label is prepared hidden; TakeWeight makes it visible once
                // the charged price differs from the retail price.
                lblRetailPrice.Text = string.Format("原价{0}", CurrentItem.RetailPrice);
                lblShopSalesPrice.Text = CurrentItem.RetailPrice.ToString("N2");
                // The tare label is shown only when the configuration gave a non-empty tare text.
                lblGrossWeight.Visible = string.IsNullOrEmpty(StrGrossWeight) ? false : true;
                lblGrossWeight.Text = string.Format("皮重:{0}", StrGrossWeight);
            }
            lblRemark.Text = "";
            // Re-read on every call, so the remark and tiers change after a sync that runs
            // GetCurentItem again.
            JClassParam = SysConfig.GetInstance().G_BaseParamConfig.zJClassParam;
            if (JClassParam != null)
            {
                lblRemark.Text = JClassParam.remark ?? "";
                if (JClassParam.zJParam != null && JClassParam.zJParam.Count > 0)
                {
                    // Sorted ascending for the tier lookup in TakeWeight. If the configuration has
                    // no tiers, JzParams keeps its old list.
                    JzParams = JClassParam.zJParam.OrderBy(p => p.wholeAmt).ToList();
                }
            }
        }

        /// <summary>
        /// Creates the data exchange object once and gives it a back reference to this form.
        /// </summary>
        private void DataSocketSwap()
        {
            if (comDataDown == null)
            {
                comDataDown = new CommonFile.CommonDataDown();
                comDataDown.frmScMain = this;
            }
        }

        /// <summary>
        /// Clears the stability window, detaches and stops any running reader, then reattaches and
        /// starts reading with the current hardware configuration. This order means TakeWeight is
        /// never attached twice.
        /// </summary>
        private void LoadWeight()
        {
            // After clearing, a reading counts as stable only once the new readings match each
            // other.
            CommonFormSet.GetInstance().LstWeight.Clear();
            WeightUtil.GetInstance().HardConfig = SysConfig.GetInstance().G_hardwareConfig;
            WeightUtil.GetInstance().TakeWeight -= TakeWeight;
            WeightUtil.GetInstance().StopReadWeightDataThread();
            WeightUtil.GetInstance().TakeWeight += TakeWeight;
            // Readings then arrive through TakeWeight, with the raw weight text in arg1.
            WeightUtil.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
        }

        /// <summary>
        /// Scale callback that may run on the reader's thread; it posts all work to the UI thread
        /// through BeginInvoke, so the form's fields are only touched there.
        /// </summary>
        private void TakeWeight(string arg1, string arg2)
        {
            try
            {
                // The scale callback is marshalled to the UI thread. The try/catch only covers
                // posting the work. Exceptions thrown inside the lambda happen later on the UI
                // thread and are not caught here.
                this.BeginInvoke(new Action(() =>
                {
                    // This placeholder and the LastWeight text written further down are set within
                    // the same UI callback, so only the second value is ever seen.
                    lblLastWeight.Text = string.Format("上次称重重量:{0}", 0d);
                    // Stays false for an empty reading or while paying, which sends the repricing
                    // step below to its CalcQty = 1 branch unless IsInit is still set.
                    bool IsSame = false;
                    // Weight readings are ignored while a payment is in progress, so the charged
                    // weight cannot change between validation and payment.
                    if (!string.IsNullOrEmpty(arg1) && !PayIsBegin)
                    {
                        List<string> lstWeight = CommonFormSet.GetInstance().LstWeight;
                        // The shared LstWeight window holds at most three readings, and the oldest
                        // is dropped first.
                        if (lstWeight.Count >= 3)
                        {
                            lstWeight.RemoveAt(0);
                        }
                        // The second screen receives the raw reading, before the scale factor and
                        // tare are applied.
                        CommonFormSet.SecondScreenSetWeight(arg1);
                        lstWeight.Add(arg1);
                        // A reading counts as stable only when every reading in the window (up to
                        // the last three) has the same text. Accumulation and the periodic
                        // repricing below act only on stable readings.
                        IsSame = lstWeight.Distinct().Count() > 1 ? false : true;
                        decimal tempWeight = DataParse.GetDecimal(arg1, 3);
                        // Scales the raw reading by LinkElecScaleXS and then truncates to three
                        // decimals rather than rounding. With a factor of 1.002 and a reading of
                        // 1.235 the product is 1.23747, which becomes 1237 × 0.001 = 1.237.
                        CurrentWeight = decimal.Round(Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * tempWeight * 1000) * 0.001M, 3);

                        // Tare is subtracted from every reading, so an empty pan with a tare set
                        // gives a negative CurrentWeight.
                        CurrentWeight -= GrossWeight;
                        // Shows up to three decimals without trailing zeros, so 1.200 shows as 1.2
                        // and 0 shows as 0.
                        lblAddWeight.Text = string.Format("当前称重重量:{0}", string.Format("{0:0.###}", CurrentWeight));
                        if (IsAddWeight)
                        {
                            // Continue is consumed by the first reading taken in accumulation
                            // mode, and the running total restarts from zero.
                            if (Continue)
                            {
                                TotalWeight = 0.00M;
                                Continue = false;
                            }
                            if (IsSame)
                            {
                                // TakeQty latches each placement. A stable positive reading is
                                // added once, and nothing more is added until a stable reading of
                                // zero or less releases the latch. Placing 0.5, emptying the pan
                                // and then placing 0.3 gives a TotalWeight of 0.8.
                                if (CurrentWeight > 0 && TakeQty == 0)
                                {
                                    TakeQty = 1;
                                    TotalWeight += CurrentWeight;
                                    LastWeight = CurrentWeight;
                                }
                                else if (CurrentWeight <= 0)
                                {
                                    TakeQty = 0;
                                }
                            }
                        }
                        else
                        {
                            // Outside accumulation mode the total follows every reading, stable or
                            // not.
                            TotalWeight = CurrentWeight;
                        }
                        // The same format applies to the main weight, so a total of 0.500 shows as
                        // 0.5.
                        lblWeight.Text = string.Format("{0}", string.Format("{0:0.###}", TotalWeight));
                    }
                    lblLastWeight.Text = string.Format("上次称重重量:{0}", string.Format("{0:0.###}", LastWeight));
                    // The strikeout is reset on every callback and set again below only while the
                    // prices differ. Visible is not reset here, so the label stays visible until
                    // GetCurentItem hides it.
                    lblRetailPrice.Font = new Font(lblRetailPrice.Font.FontFamily.Name, lblRetailPrice.Font.Size, FontStyle.Regular);
                    // Stays 0 when there is no weighed line, so the weighed amount then shows as
                    // 0.00.
                    decimal salesAmt = 0.00M;
                    // The line with item code 999999999 is the add-on line and is excluded, so
                    // potal[0] is the weighed item line.
                    List<SalesDetailMaster> potal = ScMainRowList.SalesItemList.FindAll(p => p.FlagType == MeasureFlagType.WEIGHT && p.ItemCode != "999999999");
                    // FindAll returns an empty list when nothing matches, so in practice only the
                    // count check decides.
                    if (potal != null && potal.Count > 0)
                    {
                        //平台传过来多少重量,设置多少
                        potal[0].SalesQty = TotalWeight;
                        // ScanCustChkPay reprices on the first stable positive reading and then on
                        // every third stable reading after it. CalcQty runs 0 → reprice → 1, 2, 3
                        // → reprice → 1. An unstable reading sets CalcQty to 1. A total of zero or
                        // less sets it to 0, so the next stable positive reading reprices at once.
                        if (IsInit || IsSame)
                        {
                            if (TotalWeight > 0 && (CalcQty == 0 || CalcQty == 3))
                            {
                                CalcQty += 1;
                                // ScanCustChkPay does nothing while IsInit is set, so clearing
                                // IsInit here on the first positive weight is what enables
                                // repricing.
                                IsInit = false;
                                ScanCustChkPay(null);
                                // After the increment CalcQty is 1 or 4, and only 4 is folded back
                                // to 1 so the three-reading cycle restarts.
                                if (CalcQty >= 3)
                                {
                                    CalcQty = 1;
                                }
                            }
                            else if (TotalWeight <= 0)
                            {
                                CalcQty = 0;
                            }
                            else
                            {
                                CalcQty += 1;
                            }
                        }
                        else
                        {
                            CalcQty = 1;
                        }
                        salesAmt = DataParse.GetDecimal(potal[0].ShopSalesAmt);//商品零售金额
                        // Shows the unit price of the weighed line as the last repricing left it.
                        lblShopSalesPrice.Text = string.Format("{0}", string.Format("{0:0.###}", potal[0].ShopSalesPrice));
                        // When the charged unit price differs from the retail price, the original
                        // price is shown struck out.
                        if (potal[0].RetailPrice != potal[0].ShopSalesPrice)
                        {
                            lblRetailPrice.Visible = true;
                            lblRetailPrice.Font = new Font(lblRetailPrice.Font.FontFamily.Name, lblRetailPrice.Font.Size, FontStyle.Strikeout);
                        }
                    }
                    lblShopSalesAmt.Text = salesAmt.ToString("N2");//零售金额
                    // Adds up every non-weighed line except the add-on, such as the extra
                    // configured items that AddShopSales appends as one unit each.
                    decimal otherAmt = DataParse.GetDecimal(ScMainRowList.SalesItemList.FindAll(p => p.FlagType != MeasureFlagType.WEIGHT && p.ItemCode != "999999999").Sum(p => p.ShopSalesAmt));//其他商品
                    lblOtherAmt.Text = otherAmt.ToString("N2");

                    // With a weighed amount of 12.50, other items of 3.00 and an add-on of 2.00
                    // this gives 17.50, before any tier surcharge.
                    decimal orginAmt = (salesAmt + otherAmt + AdditionAmt);
                    #region 加收()
                    // While paying, AddItemAmt falls back to AdditionAmt alone. ScanVertify or
                    // ICVertify has already copied the earlier value onto the add-on line.
                    AddItemAmt = AdditionAmt;
                    if (!PayIsBegin)
                    {
                        if (JzParams != null && JzParams.Count > 0)
                        {
                            // JzParams is sorted by wholeAmt ascending, so Find picks the lowest
                            // tier whose wholeAmt is at or above the order amount. With tiers 10
                            // (+1) and 20 (+2), an amount of 15 gets +2. An amount of 25 matches
                            // no tier and gets no tier surcharge.
                            ZJParam addParam = JzParams.Find(p => p.wholeAmt >= orginAmt);
                            if (addParam != null)
                            {
                                // A null addAmt counts as 0, so a tier without an amount leaves
                                // the total unchanged.
                                AddItemAmt = AdditionAmt + (addParam.addAmt ?? 0);
                                orginAmt += (addParam.addAmt ?? 0);
                            }
                        }
                    }
                    #endregion
                    lblAddSalesAmt.Text = AddItemAmt.ToString("N2");
                    // Negative totals are displayed as 0.00, but the value itself is not clamped.
                    lblTtlSalesAmt.Text = orginAmt < 0 ? "0.00" : orginAmt.ToString("N2");//合计金额
                    // The big pay figure and the subtotal include the tier surcharge even though
                    // it becomes a line in SalesItemList only during ScanVertify or ICVertify.
                    lblTtlPayAmt.Text = orginAmt < 0 ? "0.00" : orginAmt.ToString("N2");
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// TxtSearch receives the scanner input, so focus is returned to it after every action.
        /// </summary>
        private void GetFocus()
        {
            // Setting ActiveControl as well as calling Focus keeps the hidden box as the input
            // target even while the form is inactive.
            ActiveControl = TxtSearch;
            TxtSearch.Focus();
        }

        /// <summary>
        /// Starts a new sale. The item list is replaced and rebound, the member and add-on are
        /// dropped, the payment returns to the default mobile code, and the weights are zeroed.
        /// Resetting the payment matters because a payment can switch CurrentPayment to "AD" or to
        /// the code the payment form returned.
        /// </summary>
        private void SalesClear()
        {
            // A fresh header replaces the finished or abandoned sale, so nothing from the old sale
            // carries over in ScMainRowList.
            ScMainRowList = new SalesHGridMaster();
            ScMainRowList.AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            ScMainRowList.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            // The same new list is assigned to the header and to the binding, so both refer to one
            // list.
            BindingDetails.DataSource = ScMainRowList.SalesItemList = new List<SalesDetailMaster>();
            lblAddSalesAmt.Text = "0.00";
            lblTtlSalesAmt.Text = "0.00";
            lblAddWeight.Text = string.Format("当前称重重量:{0}", 0d);
            SelectedCustomer = null;
            AdditionItem = null;
            // While IsInit is set, this only resets sales mode and status and adds no line.
            AddShopSales(IsInit);
            // Prices the new list without a member; ShowCustomerInfo then empties lblCust because
            // SelectedCustomer is null.
            ScanCustChkPay(null);
            CurrentPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode));
            BindingDetails.ResetBindings(false);
            // Accumulation mode is switched off on every reset, so each sale starts in
            // single-weight mode.
            IsAddWeight = false;
            CurrentWeight = 0.00M;
            LastWeight = 0.00M;
            TotalWeight = 0.00M;
            // CalcQty and Continue are not reset here, so the repricing cycle count carries over
            // into the next sale.
            TakeQty = 0;
            lblDisplayWeight.Text = IsAddWeight ? "累计重量" : "重量";
            TxtSearch.Text = "";
            lblCust.Text = "";
            // This is the same margin BtnAddWeightClick uses when it leaves accumulation mode.
            lblItemName.Margin = new Padding(26, 23, 3, 3);
            lblLastWeight.Visible = false;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GetFocus();
        }

        /// <summary>
        /// Enter (13) ends a scan and starts payment.
        /// </summary>
        private void TxtSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // Any other key is typed into the box, which builds up the scanned code until Enter
            // arrives.
            if (e.KeyChar == Convert.ToChar(13))
            {
                BtnPayClick(null, null);
            }
        }

        /// <summary>
        /// 校验
        /// </summary>
        /// <returns></returns>
        private bool ScanVertify()
        {
            //扫描的支付码
            PayCode = TxtSearch.Text.Trim();
            // Codes shorter than 18 characters are rejected without a message. The length check
            // also guarantees that Substring(0, 2) below has enough characters.
            if (PayCode.Length < 18)
            {
                GetFocus();
                PayCode = "";
                return false;
            }
            // Only stores of type "1" may create sales.
            if (SysConfig.GetInstance().G_StoreInfo.StoreType != "1")
            {
                DrasaRiaMessageBox.ShowMsg("总店,区域店不允许开单.");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // The permission comes from the logged-in staff record in SysConfig.
            if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
            {
                DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            if (ScMainRowList.SalesItemList == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // A null list and an empty list both produce the same product message.
            if (ScMainRowList.SalesItemList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            if (CurrentPayment == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先设置默认支付方式!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // Uses TotalWeight, so in accumulation mode it is the summed weight that must be
            // positive.
            if (TotalWeight <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品重量不正确!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // The weighed line is found by its flag, not by its position in the list.
            SalesDetailMaster hasSales = ScMainRowList.SalesItemList.Find(p => p.FlagType == MeasureFlagType.WEIGHT);
            if (hasSales == null)
            {
                DrasaRiaMessageBox.ShowMsg("还未配置默认商品,请到云后台参数设置中开启!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // The weighed line takes the current total before repricing, so the charged weight is
            // the weight at the moment of the scan.
            hasSales.SalesQty = TotalWeight;
            // The add-on line is added once, and after that only its price is updated to
            // AddItemAmt, which is the manual add-on plus any tier surcharge. Without a manual
            // add-on, a non-zero tier surcharge creates a one-unit line named "金额附加项". The list is
            // changed even if a later check fails, and the callers remove the line again.
            if (AdditionItem != null)
            {
                // The add-on line is recognised only by its 999999999 item code.
                SalesDetailMaster hasAdd = ScMainRowList.SalesItemList.Find(p => p.ItemCode.Equals("999999999"));
                if (hasAdd == null)
                {
                    AdditionItem.ShopSalesPrice = AddItemAmt;
                    AdditionItem.LineNo = ScMainRowList.SalesItemList.Count + 1;
                    ScMainRowList.SalesItemList.Add(AdditionItem);
                }
                else
                {
                    hasAdd.ShopSalesPrice = AddItemAmt;
                }
            }
            else
            {
                if (AddItemAmt != 0)
                {
                    GetAdditionItem(AddItemAmt, "金额附加项", 1);
                    if (AdditionItem != null)
                    {
                        AdditionItem.LineNo = ScMainRowList.SalesItemList.Count + 1;
                        ScMainRowList.SalesItemList.Add(AdditionItem);
                    }
                }
            }
            // Reprices with the add-on line in place. The amount due is then taken from the list
            // total, not from the ScanCustChkPay result.
            ScanCustChkPay(null);
            TTLFactPayAmt = ScMainRowList.ShopTTLSalesAmt;
            foreach (SalesDetailMaster item in ScMainRowList.SalesItemList)
            {
                // VerifyAmt is checked line by line; the first failure stops validation and leaves
                // the add-on line in place, which BtnPayClick then removes.
                if (!CommonSales.VerifyAmt(false, null, item))
                {
                    GetFocus();
                    TxtSearch.Text = string.Empty;
                    return false;
                }
            }
            // Rejects totals of 99999999 or more, positive or negative.
            if (Math.Abs(ScMainRowList.ShopTTLSalesAmt) >= 99999999)
            {
                DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿.", "付款提示");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // A positive amount is required, so a sale priced at zero by member pricing cannot be
            // paid.
            if (ScMainRowList.ShopTTLSalesAmt <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售金额必须大于0.", "收款");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // The code must not start with ElecPrefixItem (compared case-insensitively), must
            // parse as a positive number, and must pass IsPaymentcode.
            if (string.Compare(PayCode.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 ||
                 !(DataParse.GetDecimal(PayCode) > 0) || !(CommonFormSet.GetInstance().IsPaymentcode(PayCode)))
            {
                DrasaRiaMessageBox.ShowMsg("错误支付码.", "收款");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // On success, TTLFactPayAmt holds the list total and SalesItemList holds the weighed
            // line with any add-on line.
            return true;
        }

        private void PicSettingClick(object sender, EventArgs e)
        {
            // The flag and PanelMenu.Visible both start false, so the first click opens the menu.
            menuVisible = !menuVisible;
            PanelMenu.Visible = menuVisible;
            GetFocus();
        }

        /// <summary>
        /// 获取默认支付方式
        /// </summary>
        private void GetCurrentPayment()
        {
            // Reloads the payment list into SysConfig, drops "ADMD", and selects the default
            // mobile payment. Without one, the scan box is disabled. If no list comes back,
            // CurrentPayment keeps its previous value.
            SysConfig.GetInstance().G_LstPayment = PaymentBLL.GetInstance().GetModelList(null, null);
            if (SysConfig.GetInstance().G_LstPayment != null && SysConfig.GetInstance().G_LstPayment.Count > 0)
            {
                // The entry is removed from the shared list itself, so every later lookup in
                // G_LstPayment, including the "AD" lookups, runs without it.
                SysConfig.GetInstance().G_LstPayment.RemoveAll(p => p.PayCode.Equals("ADMD"));
                CurrentPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode));
            }
            if (CurrentPayment == null)
            {
                // Disabling the scan box stops scanned codes from starting payment until a default
                // mobile payment is configured.
                TxtSearch.Enabled = false;
                DrasaRiaMessageBox.ShowMsg("还未配置默认移动支付方式,请到参数设置中开启!");
            }
            else
            {
                TxtSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Adds the weighed line for CurrentItem, or updates an existing one, and appends the other
        /// configured items. SalesClear calls it with IsInit and FrmScMainShown calls it with the
        /// default false.
        /// </summary>
        private void AddShopSales(bool isInit = false)
        {
            // Without a configured item the scan box is disabled, so no sale can start.
            if (CurrentItem == null)
            {
                DrasaRiaMessageBox.ShowMsg("还未配置默认商品,请到云后台参数设置中开启!");
                TxtSearch.Enabled = false;
                GetFocus();
                return;
            }
            if (!SalesMode)
            {
                SalesMode = true;
            }
            if (SalesStatus != SalesStatusEnum.NOTSHOW)//类型还原
            {
                // The global sales status and the copy in CommonParam are set together so that
                // both hold NOTSHOW.
                SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.NOTSHOW;
                CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
            }
            if (isInit)
            {
                GetFocus();
                return;
            }
            bool chk;
            // Stops when PriceIsZero rejects the item for the current member.
            if (!CommonFormSet.PriceIsZero(CurrentItem, SelectedCustomer, out chk))//会员价为0需要改价限制
            {
                GetFocus();
                return;
            }
            TransferParam param = CommonSales.GetItemParam(null, null, CurrentItem);
            param.SelectedCustomer = SelectedCustomer;
            // A null stkmapCode becomes an empty string so the checks below can call Equals
            // safely.
            CurrentItem.stkmapCode = CurrentItem.stkmapCode ?? "";
            string ydMapCode = CurrentItem.stkmapCode;//自定义字段中存储映射条码
            if (string.IsNullOrEmpty(ydMapCode) || ydMapCode.Equals("0"))
            {
                // An empty or "0" map code forces mapCodeQty to 0, which makes the ReturnWeight
                // call below run.
                CurrentItem.mapCodeQty = 0;
            }
            // && binds tighter than ||, so this runs for a weighed item without a mapCode, or for
            // any item whose stkmapCode is set and is not "0".
            if (CurrentItem.FlagType == MeasureFlagType.WEIGHT && string.IsNullOrEmpty(CurrentItem.mapCode) ||
            !string.IsNullOrEmpty(CurrentItem.stkmapCode) && !CurrentItem.stkmapCode.Equals("0"))
            {
                HardwareSettingMaster hardParam = SysConfig.GetInstance().G_hardwareConfig;
                param.SalesItemList = ScMainRowList.SalesItemList;
                SalesDetailMaster entity = CommonSales.GetDataBaseByDetail(CurrentItem, param);
                //强制设置
                if ((CurrentItem.mapCodeQty ?? 0) == 0)
                {
                    CommonFormSet.ReturnWeight(entity, ScMainRowList.SalesItemList, false, 0);
                }
                //序号
                if (ScMainRowList.SalesItemList != null)
                {
                    // The next position is only kept for a new line, because an existing weighed
                    // line replaces entity below.
                    entity.LineNo = ScMainRowList.SalesItemList.Count + 1;
                }
                else
                {
                    entity.LineNo = 1;
                }
                // An existing weighed line is reused. In accumulation mode the new quantity is
                // added to it; otherwise it replaces the old quantity.
                if (ScMainRowList.SalesItemList.Count > 0)
                {
                    SalesDetailMaster hasBase = ScMainRowList.SalesItemList.Find(p => p.FlagType == MeasureFlagType.WEIGHT);
                    if (IsAddWeight)
                    {
                        entity.SalesQty += hasBase.SalesQty;
                    }
                    // Existing 0.4 plus a new 0.3 gives 0.7 in accumulation mode; otherwise the
                    // line becomes 0.3.
                    hasBase.SalesQty = entity.SalesQty;//整合单据中，最后一行置为正确的行
                    entity = hasBase;
                }
                else
                {
                    ScMainRowList.SalesItemList.Add(entity);
                }
                // Every non-weighed configured item is appended as one unit each time this branch
                // runs.
                foreach (ItemMaster currentItem in LstSalesItem.FindAll(p => p.FlagType != MeasureFlagType.WEIGHT))
                {
                    param = CommonSales.GetItemParam(null, null, currentItem);
                    param.SelectedCustomer = SelectedCustomer;
                    param.SalesItemList = ScMainRowList.SalesItemList;
                    entity = CommonSales.GetDataBaseByDetail(currentItem, param);
                    // Each extra configured item is charged as exactly one unit, whatever the
                    // weight.
                    entity.SalesQty = 1;
                    entity.LineNo = ScMainRowList.SalesItemList.Count + 1;
                    ScMainRowList.SalesItemList.Add(entity);
                }
                GetFocus();
            }
        }

        //关闭软件
        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Index 0 is the weighed line, because AddShopSales adds it first to an empty list.
            // Any weight on it counts as an unfinished sale.
            if (ScMainRowList.SalesItemList != null && ScMainRowList.SalesItemList.Count >= 1)
            {
                if (ScMainRowList.SalesItemList[0].SalesQty > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("当前销售未完成,不允许关闭.", "关闭提示");
                    GetFocus();
                    return;
                }
            }
            // When handover is required, closing goes through handover instead.
            if (SysConfig.GetInstance().NeedHandover)
            {
                // Closing then depends on the handover flow; this branch asks for no separate
                // confirmation.
                BtnHandoverClick(null, null);
            }
            else if (DrasaRiaMessageBox.ShowConfirmMsg("确定关闭软件?", "关闭提示") == DialogResult.Yes)
            {
                CommonFormSet.CloseSoft();
            }
            GetFocus();
        }

        /// <summary>
        /// Payment and tare are reloaded after the settings dialog closes.
        /// </summary>
        private void BtnSetingClick(object sender, EventArgs e)
        {
            // The settings dialog is shown maximized and modal, and what it changed is read back
            // only after it closes.
            using (FrmParamUI frm = new FrmParamUI())
            {
                frm.WindowState = FormWindowState.Maximized;
                frm.ShowDialog();
                GetCurrentPayment();
                // Re-parses StrGrossWeight, which only GetCurentItem refreshes from the
                // configuration, and this handler does not call GetCurentItem.
                LoadGrossWeight();
            }
            GetFocus();
        }

        private void LoadGrossWeight()
        {
            try
            {
                // TryParse fails on null or unparsable text and uses the current culture; on
                // failure GrossWeight stays 0. This runs at startup and after settings, but
                // BtnDataSwapClick refreshes StrGrossWeight without calling it.
                GrossWeight = 0.00M;
                // With a StrGrossWeight of "0.05", a reading of 1.235 at a scale factor of 1 gives
                // a CurrentWeight of 1.185 in TakeWeight.
                if (!decimal.TryParse(StrGrossWeight, out GrossWeight))
                {
                    GrossWeight = 0.00M;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("加载皮重预选项出错!" + ex);
            }
        }

        /// <summary>
        /// 加收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdditionClick(object sender, EventArgs e)
        {
            // Add-ons are only allowed when the price scale is enabled.
            if (!SysConfig.GetInstance().G_hardwareConfig.LinkElecScale)
            {
                DrasaRiaMessageBox.ShowMsg("请点击设置->电子秤设置->开启计价秤", "提示");
                GetFocus();
                return;
            }
            // FrmNoCodeItems returns the price, name and quantity; any result other than OK leaves
            // the current add-on unchanged.
            using (FrmNoCodeItems frm = new FrmNoCodeItems(false))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    decimal retailPrice = frm.ItemPrices;
                    string ItemName = frm.ReturnConten;
                    decimal Qty = frm.ItemQtys;
                    // A new add-on replaces the previous one. If the old add-on line is already in
                    // the list, ScanVertify only updates that line's price to AddItemAmt.
                    GetAdditionItem(retailPrice, ItemName, Qty);
                }
            }
            GetFocus();
        }

        /// <summary>
        /// Builds the add-on from the 999999999 item, setting the retail, member and wholesale
        /// prices all to the given price. If that item is missing, only a log entry is written and
        /// AdditionItem keeps its previous value.
        /// </summary>
        private void GetAdditionItem(decimal retailPrice, string ItemName, decimal Qty)
        {
            // The add-on is always based on the item stored under the 999999999 code.
            ItemMaster itemMaster = ItemBLL.getInstance().GetModelByKeyword("999999999");//无码商品
            if (itemMaster == null)
            {
                Log.SaveLogByError("无码商品未找到.");
            }
            else
            {
                itemMaster.RetailPrice = retailPrice;
                itemMaster.VipPrice1 = retailPrice;
                itemMaster.WholePrice1 = retailPrice;
                itemMaster.ItemName = ItemName;
                itemMaster.CodeSalesQty = Qty;
                itemMaster.SalesQty = Qty;
                TransferParam param = CommonSales.GetItemParam(null, null, itemMaster);
                AdditionItem = CommonSales.GetDataBaseByDetail(itemMaster, param);
                AdditionItem.SalesQty = param.SalesQty;
            }
        }

        private void BtnResetClick(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("确定重置购物车吗?", "提示") == DialogResult.Yes)
            {
                // SalesClear also drops the member, the add-on and accumulation mode.
                SalesClear();
            }
            GetFocus();
        }

        /// <summary>
        /// 交班
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnHandoverClick(object sender, EventArgs e)
        {
            // The same unfinished-sale guard as closing: any weight on the weighed line blocks
            // handover.
            if (ScMainRowList.SalesItemList != null && ScMainRowList.SalesItemList.Count >= 1)
            {
                if (ScMainRowList.SalesItemList[0].SalesQty > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("当前销售未完成，不允许交班.", "交班");
                    GetFocus();
                    return;
                }
            }
            // The voice prompt plays only when the INI flag is exactly "1".
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.HandoverVoice();
            }
            // Set on each handover path that completes; at the end it decides whether the scale
            // port is closed.
            bool handedOver = false;
            if (SysConfig.GetInstance().NeedHandover)
            {
                // Staff code "1001" goes straight to the handover form and skips both the
                // suspended-data deletion and blind handover.
                if (!string.IsNullOrEmpty(base.StaffCode) && base.StaffCode.Equals("1001"))
                {
                    using (FrmHandOver frm = new FrmHandOver())
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.Yes)
                        {
                            handedOver = true;
                            CommonFormSet.CloseStartPos();
                        }
                    }
                }
                else
                {
                    // Handover stops if the suspended data cannot be deleted.
                    if (!CommonSales.DelSuspendData(base.StaffCode))
                    {
                        GetFocus();
                        return;
                    }
                    // Blind handover is a per-staff setting read from the logged-in staff record.
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        string Reason = "请输入盲交金额";
                        Log.SaveLogByBusiness("零售版:交班按钮触发盲交");
                        using (FrmHandKeyBoard frm = new FrmHandKeyBoard(Reason))
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowInTaskbar = false;
                            frm.ShowDialog();
                            // Yes stores the entered amount in inputAmt and runs the handover
                            // form's exit step without showing the form. OK only closes.
                            if (frm.DialogResult == DialogResult.Yes)
                            {
                                decimal catchAmt = frm.ReturnValue;
                                SysConfig.GetInstance().inputAmt = catchAmt;
                                FrmHandOver fh = new FrmHandOver();
                                fh.btnExisSys_Click(null, null);
                                fh.Hide();
                                handedOver = true;
                                CommonFormSet.CloseStartPos();
                            }
                            else if (frm.DialogResult == DialogResult.OK)
                            {
                                handedOver = true;
                                CommonFormSet.CloseStartPos();
                            }
                        }
                    }
                    else
                    {
                        using (FrmHandOver frm = new FrmHandOver())
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.Yes)
                            {
                                handedOver = true;
                                CommonFormSet.CloseStartPos();
                            }
                        }
                    }
                }
            }
            else
            {
                // Without the handover setting this only shows a message, and handedOver stays
                // false.
                DrasaRiaMessageBox.ShowMsg("请前往设置开启交班，不允许交班.", "交班");
            }
            GetFocus();
            // The scale port is closed only after a handover has gone ahead.
            if (handedOver)
            {
                CommonSales.CloseElecPort();
            }
            GetFocus();
        }

        /// <summary>
        /// 支付码的订单号
        /// </summary>
        private string OrderNo
        {
            // Set from FrmLinePay's orderFileName. It is passed to ReplaceDeletePutOrder on cancel
            // and to ResetAddShop on success.
            get; set;
        }

        /// <summary>
        /// 支付开始
        /// </summary>
        private bool PayIsBegin
        {
            // Read by TakeWeight on the UI thread; every write in this form is made by a UI event
            // handler.
            get; set;
        } = false;

        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPayClick(object sender, EventArgs e)
        {
            // PayIsBegin is set before validation so that TakeWeight stops changing the weights
            // and the tier surcharge. It is cleared on each early return and in ResetAddShop.
            PayIsBegin = true;
            // Saves the add-on and its price because ScanVertify overwrites the price with
            // AddItemAmt, and a failed validation must restore both.
            SalesDetailMaster lastAddition = AdditionItem;
            decimal lastAddPrice = AdditionItem == null ? 0 : DataParse.GetDecimal(AdditionItem.ShopSalesPrice);
            if (!ScanVertify())
            {
                PayIsBegin = false;
                //去除加收金额
                SalesDetailMaster addItem = ScMainRowList.SalesItemList.Find(p => p.ItemCode.Equals("999999999"));
                if (addItem != null && AdditionItem != null)
                {
                    // Suppose there is no manual add-on and the tier surcharge is 1: ScanVertify
                    // created an add-on line and set AdditionItem, so the line is removed here and
                    // AdditionItem goes back to null.
                    ScMainRowList.SalesItemList.Remove(addItem);
                }
                AdditionItem = lastAddition;
                if (AdditionItem != null)
                {
                    AdditionItem.ShopSalesPrice = lastAddPrice;
                }
                GetFocus();
                PayCode = "";//清除扫描支付码,避免下次扫描累计
                return;
            }
            string ReturnTransId = "";
            string PayType = "";
            string orderCustRef = "", PayRemark = "", merchantId = "";
            SalesCommonMaster salesCommon;
            // Builds the sale once without a member. Its header Id identifies the provisional
            // order that FrmLinePay works with.
            if (!CommonSales.GetInstance().GetSalesData(ScMainRowList.SalesItemList, CurrentPayment, null, TTLFactPayAmt, 0,
                              "电子秤收银结账", out salesCommon, false, true, false))
            {
                PayIsBegin = false;
                TxtSearch.Text = "";
                GetFocus();
                return;
            }
            // Read again from TxtSearch; ScanVertify already stored the same trimmed text.
            PayCode = TxtSearch.Text.Trim();
            // FrmLinePay receives the default payment code, the amount due, the provisional order
            // Id, the built sale and the scanned code.
            using (FrmLinePay frm = new FrmLinePay(CurrentPayment.PayCode, TTLFactPayAmt,
                        salesCommon.objSalesH.Id, salesCommon, PayCode, false))
            {
                frm.iSPay = true;
                frm.PaybyCust = true;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK)
                {
                    PayIsBegin = false;
                    OrderNo = frm.orderFileName;
                    // On cancel, the saved order is replaced only when the member stored-value
                    // path was chosen.
                    if (frm.UsePaybyCust && SelectedCustomer != null)
                    {
                        ReplaceOrder.ReplaceDeletePutOrder(OrderNo);//替换订单
                    }
                    TxtSearch.Text = "";
                    GetFocus();
                    return;
                }
                // This is the member stored-value path. The provisional order is deleted, the
                // payment switches to "AD", and the sale is rebuilt with the member and charged
                // through OnLineAdPay.
                if (frm.UsePaybyCust && SelectedCustomer != null)
                {
                    BLog.GetInstance().DeleteOrderByOrderId(salesCommon.objSalesH.Id);//直接删除失败数据,实际是创建订单失败
                    // The stored-value payment is looked up by the code "AD", and CurrentPayment
                    // stays switched until SalesClear restores the default.
                    CurrentPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals("AD"));
                    if (CurrentPayment == null)
                    {
                        PayIsBegin = false;
                        DrasaRiaMessageBox.ShowMsg("满足会员支付条件,但未开启储值卡支付!\r\n请前往后台开启储值卡支付!");
                        GetFocus();
                        TxtSearch.Text = "";
                        return;
                    }
                    // retType starts as CLOUD, so if a failed OnLineAdPay leaves it unchanged, the
                    // message about the unknown payment state is shown.
                    ReturnType retType = ReturnType.CLOUD;
                    if (!CommonSales.GetInstance().GetSalesData(ScMainRowList.SalesItemList, CurrentPayment, SelectedCustomer, TTLFactPayAmt, 0,
                                   "餐饮称重收银结账", out salesCommon, false, false, true))
                    {
                        PayIsBegin = false;
                        BLog.GetInstance().DeleteOrderByOrderId(salesCommon.objSalesH.Id);//直接删除失败数据,实际是创建订单失败
                        GetFocus();
                        TxtSearch.Text = "";
                        return;
                    }
                    // The pay line is stamped with this POS before it is charged and saved.
                    salesCommon.lstSalesPay[0].POSId = base.POSId;
                    // SelectedCustomer and retType are passed by ref, so the call can replace the
                    // member record and report the result type.
                    if (!CommonSales.GetInstance().OnLineAdPay(salesCommon.lstSalesPay[0], ref SelectedCustomer, ref retType, TTLFactPayAmt, 0,
                        null, 0,salesCommon.pointValue))
                    {
                        PayIsBegin = false;
                        // A CLOUD result means the payment state is unknown. The sale is cleared
                        // either way and must be settled from the exception-order screen.
                        if (retType == ReturnType.CLOUD)
                        {
                            DrasaRiaMessageBox.ShowMsg("当前支付状态不明确,请稍后前往异常单处理!", "提示");
                        }
                        SalesClear();
                        return;
                    }
                    // Deletes the order built for this member sale, looked up by its header Id,
                    // once the charge has succeeded.
                    BLog.GetInstance().DeleteOrderByOrderId(salesCommon.objSalesH.Id);
                    // The business order is saved before SaveSalesData on both paths.
                    CommonSales.SaveBusinessOrder(CurrentPayment, salesCommon, salesCommon.lstSalesPay[0]);
                }
                else
                {
                    // This is the third-party path. The customer reference is the buyer id, or
                    // else Define3, or else LklRemark.
                    decimal ReturnPayValue = frm.ReturnPayValue;
                    ReturnTransId = frm.ReturnTransId;
                    PayType = frm.PayType;
                    // With an empty buyer id and a Define3 of "X", the customer reference becomes
                    // "X".
                    orderCustRef = !string.IsNullOrEmpty(frm.ReturnbuyerId) ? frm.ReturnbuyerId : (
                        !string.IsNullOrEmpty(frm.Define3) ? frm.Define3 : frm.LklRemark);
                    PayRemark = frm.PayRemark;
                    merchantId = frm.merchantId;
                    bool ReturnYuOrder = frm.bYuOrder;
                    bool ReturnFYuOrder = frm.iSYuOrder;
                    OrderNo = frm.orderFileName;
                    string PayTypeCode = frm.ReturnPayTypeCode;
                    // A returned pay type code replaces CurrentPayment, matched
                    // case-insensitively; an unknown code keeps it.
                    if (!string.IsNullOrEmpty(PayTypeCode))
                    {
                        var matchedPayment = SysConfig.GetInstance().G_LstPayment.FirstOrDefault(p => string.Compare(p.PayCode, PayTypeCode, true) == 0);
                        if (matchedPayment != null)
                        {
                            CurrentPayment = matchedPayment;
                        }
                    }
                    // The log line names the payment code in effect after any switch above.
                    Log.SaveLogOnlinePay(string.Format("[{0}]已经支付成功", CurrentPayment.PayCode));
                    if (!CommonSales.GetInstance().GetSalesData(ScMainRowList.SalesItemList, CurrentPayment, SelectedCustomer, TTLFactPayAmt, 0,
                                           "餐饮称重收银结账", out salesCommon, false, true, true))
                    {
                        PayIsBegin = false;
                        SalesClear();
                        return;
                    }
                    SalesPayMaster payMaster = CommonSales.GetInstance().GetSalePay(salesCommon.objSalesH, CurrentPayment, orderCustRef, PayRemark, ReturnTransId, PayType, merchantId);
                    // Replaces the pay lines from GetSalesData with a single record carrying the
                    // transaction details.
                    salesCommon.lstSalesPay = new List<SalesPayMaster> { payMaster };
                    salesCommon.lstSalesPay[0].POSId = base.POSId;
                    CommonSales.SaveBusinessOrder(CurrentPayment, salesCommon, salesCommon.lstSalesPay[0]);
                }
                // The summary is shown only if saving succeeds; the sale is cleared either way.
                if (CommonSales.GetInstance().SaveSalesData(salesCommon, base.AllowPrint, SelectedCustomer))
                {
                    ResetAddShop(salesCommon, OrderNo);
                }
                else
                {
                    PayIsBegin = false;
                    SalesClear();
                }
            }
        }

        /// <summary>
        /// Needs at least one pay line. The summary and voice are produced before SalesClear
        /// replaces ScMainRowList. It also replaces the saved line-pay order and deletes the
        /// provisional order by header Id.
        /// </summary>
        private void ResetAddShop(SalesCommonMaster salesCommon, string linepaySalesNo)
        {
            // SalesAmt 17.5 shows as 17.5 and 18.000 shows as 18.
            string PayShowMoney = string.Format("{0:0.###}", (salesCommon.objSalesH.SalesAmt));
            lblPayTipe.Text = (string.Format("上一单{0}支付成功,金额{1}\r\n流水号:{2}", salesCommon.lstSalesPay[0].PayName, PayShowMoney, salesCommon.objSalesH.SalesNo));
            // 语音播报
            CommonSales.PlayVoice(salesCommon.lstSalesPay);
            // For IC card payments the order number passed in is empty.
            ReplaceOrder.ReplaceDeletePutOrder(linepaySalesNo);//替换订单
            BLog.GetInstance().DeleteOrderByOrderId(salesCommon.objSalesH.Id);
            PayIsBegin = false;
            SalesClear();
        }

        private void BtnBusinessOrderClick(object sender, EventArgs e)
        {
            using (FrmBusinessOrder frm = new FrmBusinessOrder())
            {
                frm.BusinessType = "S";
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.WindowState = FormWindowState.Normal;
                // The business-order dialog is modal, so the sale on screen stays unchanged until
                // it closes.
                frm.ShowDialog();
            }
            GetFocus();
        }

        /// <summary>
        /// Re-reads the configured items after a sync, since the item data may have changed.
        /// </summary>
        private void BtnDataSwapClick(object sender, EventArgs e)
        {
            DataShowSwap();
            GetCurentItem();
            GetFocus();
        }

        private void DataShowSwap()
        {
            using (FrmDataSwap frm = new FrmDataSwap())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ShowDialog();
                frm.Close();
            }
        }

        /// <summary>
        /// 累计重量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddWeightClick(object sender, EventArgs e)
        {
            // With the scale off, a "0.00" reading is pushed through TakeWeight to refresh the
            // display.
            if (!SysConfig.GetInstance().G_hardwareConfig.LinkElecScale)
            {
                TakeWeight("0.00", "0.00");
                DrasaRiaMessageBox.ShowMsg("请点击设置->电子秤设置->开启计价秤", "提示");
                GetFocus();
                return;
            }
            // Continue is raised only when switching on, so the first reading in the new mode
            // restarts TotalWeight; switching off sets it false. TakeQty is not reset, so a
            // placement latched earlier blocks the next addition until the pan reads zero or less.
            Continue = !IsAddWeight;
            IsAddWeight = !IsAddWeight;
            lblAddWeight.Text = string.Format("当前称重重量:{0}", 0d);
            lblDisplayWeight.Text = IsAddWeight ? "累计重量" : "重量";
            if (IsAddWeight)
            {
                lblItemName.Margin = new Padding(26, 12, 3, 0);
                // The last-weight line appears only in accumulation mode, and the name label moves
                // up to make room.
                lblLastWeight.Visible = true;
            }
            else
            {
                lblItemName.Margin = new Padding(26, 23, 3, 3);
                lblLastWeight.Visible = false;
            }
            GetFocus();
        }

        // 触发跳转到云后台
        private void BtnYunBackClick(object sender, EventArgs e)
        {
            // Opens the back-office link in the default browser's executable, or through the shell
            // if no default browser is found.
            if (SysConfig.GetInstance().G_StoreInfo != null && !SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                string goUrl = CommonLoginYun.LoginCloudByGoogle("1");
                string DefaultBrowser = Utils.GetDefaultWebBrowser();
                if (!string.IsNullOrEmpty(DefaultBrowser))
                {
                    Process O_Fox = new Process();
                    O_Fox.StartInfo.FileName = DefaultBrowser;
                    // The back-office address is passed to the browser as its command-line
                    // argument.
                    O_Fox.StartInfo.Arguments = goUrl;
                    O_Fox.Start();
                }
                else
                {
                    Process.Start(goUrl);
                }
            }
            GetFocus();
        }

        /// <summary>
        /// 开通支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOpenPayClick(object sender, EventArgs e)
        {
            // The waiting form runs the opening and the configuration reload. Its timer is
            // disposed explicitly afterwards.
            FrmWaiting frm = new FrmWaiting((s, o) =>
             {
                 PayConfiguration.OpenThirdPay(StoreId);//开通支付
                 // The payment configuration is reloaded right after opening, so new pay settings
                 // take effect without a restart.
                 PayConfiguration.PayParmerConfigurationExtend(StoreId, POSId, false);
             }, 20, "正在开通支付,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            frm._Timer.Dispose();
            frm._Timer = null;
            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(10);
            GetFocus();
        }

        /// <summary>
        /// 补打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrintClick(object sender, EventArgs e)
        {
            // Reprinting requires IsNeedPrint to equal exactly 1.
            if (SysConfig.GetInstance().SysINIData.IsNeedPrint != 1)
            {
                DrasaRiaMessageBox.ShowMsg("请开启打印机设置!");
                GetFocus();
                TxtSearch.Text = "";
                return;
            }
            // homeReprint is raised only around this call. The sale printed is the last one kept
            // in SysConfig.
            SysConfig.GetInstance().homeReprint = true;
            CommonBasePrint.PrintSalesByModel(SysConfig.GetInstance().upperSalesCommon, SysConfig.GetInstance().upperSalesStatus, SysConfig.GetInstance().upperSalesTicket,
               SysConfig.GetInstance().upperSelectedCustomer, new string[] { "1" });
            SysConfig.GetInstance().homeReprint = false;
            GetFocus();
        }


        /// <summary>
        /// IC卡支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnICPayClick(object sender, EventArgs e)
        {
            // PayIsBegin is held for the whole card dialog. On failure or cancel, both the add-on
            // line and AdditionItem are dropped, unlike on the scan path, so a manual add-on must
            // be entered again.
            PayIsBegin = true;
            if (ICVertify())
            {
                // FrmCustICPay receives the list and the amount that ICVertify prepared; on OK it
                // returns the saved sale in SalesCommon.
                using (FrmCustICPay frm = new FrmCustICPay(ScMainRowList.SalesItemList, TTLFactPayAmt))
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        // Passes an empty order number because this path has no line-pay order to
                        // replace.
                        ResetAddShop(frm.SalesCommon, "");
                    }
                    else
                    {
                        SalesDetailMaster addItem = ScMainRowList.SalesItemList.Find(p => p.ItemCode.Equals("999999999"));
                        if (addItem != null && AdditionItem != null)
                        {
                            ScMainRowList.SalesItemList.Remove(addItem);
                        }
                        AdditionItem = null;
                    }
                }
            }
            else
            {
                SalesDetailMaster addItem = ScMainRowList.SalesItemList.Find(p => p.ItemCode.Equals("999999999"));
                if (addItem != null && AdditionItem != null)
                {
                    ScMainRowList.SalesItemList.Remove(addItem);
                }
                AdditionItem = null;
            }
            // Cleared on every path, including after ResetAddShop has already cleared it on
            // success.
            PayIsBegin = false;
        }

        /// <summary>
        /// Runs the same checks as ScanVertify, without the pay code checks and without repricing,
        /// and requires the "AD" payment.
        /// </summary>
        private bool ICVertify()
        {
            if (SysConfig.GetInstance().G_StoreInfo.StoreType != "1")
            {
                DrasaRiaMessageBox.ShowMsg("总店,区域店不允许开单.");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
            {
                DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            if (ScMainRowList.SalesItemList == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            if (ScMainRowList.SalesItemList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // Only checks that "AD" exists; CurrentPayment is not changed by this method.
            if (SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals("AD")) == null)
            {
                DrasaRiaMessageBox.ShowMsg("请到云后台开启会员储值卡支付方式!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            if (TotalWeight <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品重量不正确!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            SalesDetailMaster hasSales = ScMainRowList.SalesItemList.Find(p => p.FlagType == MeasureFlagType.WEIGHT);
            if (hasSales == null)
            {
                DrasaRiaMessageBox.ShowMsg("还未配置默认商品,请到云后台参数设置中开启!");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // As in ScanVertify, the charged weight is the total at the moment the button is
            // pressed.
            hasSales.SalesQty = TotalWeight;
            if (AdditionItem != null)
            {
                SalesDetailMaster hasAdd = ScMainRowList.SalesItemList.Find(p => p.ItemCode.Equals("999999999"));
                if (hasAdd == null)
                {
                    AdditionItem.ShopSalesPrice = AddItemAmt;
                    AdditionItem.LineNo = ScMainRowList.SalesItemList.Count + 1;
                    ScMainRowList.SalesItemList.Add(AdditionItem);
                }
                else
                {
                    hasAdd.ShopSalesPrice = AddItemAmt;
                }
            }
            else
            {
                if (AddItemAmt != 0)
                {
                    GetAdditionItem(AddItemAmt, "金额附加项", 1);
                    if (AdditionItem != null)
                    {
                        AdditionItem.LineNo = ScMainRowList.SalesItemList.Count + 1;
                        ScMainRowList.SalesItemList.Add(AdditionItem);
                    }
                }
            }
            // The amount due is the current list total, with no fresh reprice.
            TTLFactPayAmt = ScMainRowList.ShopTTLSalesAmt;
            foreach (SalesDetailMaster item in ScMainRowList.SalesItemList)
            {
                if (!CommonSales.VerifyAmt(false, null, item))
                {
                    GetFocus();
                    TxtSearch.Text = string.Empty;
                    return false;
                }
            }
            if (Math.Abs(ScMainRowList.ShopTTLSalesAmt) >= 99999999)
            {
                DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿.", "付款提示");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            if (ScMainRowList.ShopTTLSalesAmt <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售金额必须大于0.", "收款");
                GetFocus();
                TxtSearch.Text = string.Empty;
                return false;
            }
            // On success, TTLFactPayAmt is the list total as last priced, including any add-on
            // line added above.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposing the container releases BindingDetails and any other component
                // registered with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TxtSearch is laid out at 0×2 with a 1-point font, so it is effectively invisible but
        /// still takes focus and receives scanner keystrokes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrasaRia.MainMenu.FrmScMain));
            this.TxtSearch = new System.Windows.Forms.TextBox();
            this.lblDisplayWeight = new System.Windows.Forms.Label();
            this.lblDisplayPrice = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblShopSalesPrice = new System.Windows.Forms.Label();
            this.lblShopSalesAmt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAddSalesAmt = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.lblTtlSalesAmt = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.BtnPay = new DrasaRia.TControl.UCButton();
            this.lblDisplayPay = new System.Windows.Forms.Label();
            this.lblTtlPayAmt = new System.Windows.Forms.Label();
            this.PanelMenu1 = new System.Windows.Forms.Panel();
            this.ucSplitHLine10 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitHLine9 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitHLine8 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitHLine7 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitHLine6 = new DrasaRia.TControl.UCSplitHLine();
            this.TableBody = new System.Windows.Forms.TableLayoutPanel();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblGrossWeight = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.PicWeight = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPayTipe = new System.Windows.Forms.Label();
            this.lblCust = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.PicSetting = new System.Windows.Forms.PictureBox();
            this.PanelMenu = new DrasaRia.TControl.UControlBase();
            this.ucSplitHLine2 = new DrasaRia.TControl.UCSplitHLine();
            this.ucImgButton10 = new DrasaRia.TControl.UCImgButton();
            this.ucSplitHLine4 = new DrasaRia.TControl.UCSplitHLine();
            this.ucImgButton2 = new DrasaRia.TControl.UCImgButton();
            this.ucImgButton9 = new DrasaRia.TControl.UCImgButton();
            this.ucSplitHLine5 = new DrasaRia.TControl.UCSplitHLine();
            this.ucImgButton1 = new DrasaRia.TControl.UCImgButton();
            this.ucImgButton8 = new DrasaRia.TControl.UCImgButton();
            this.ucImgButton3 = new DrasaRia.TControl.UCImgButton();
            this.ucSplitHLine3 = new DrasaRia.TControl.UCSplitHLine();
            this.ucImgButton7 = new DrasaRia.TControl.UCImgButton();
            this.ucImgButton4 = new DrasaRia.TControl.UCImgButton();
            this.ucImgButton6 = new DrasaRia.TControl.UCImgButton();
            this.ucImgButton5 = new DrasaRia.TControl.UCImgButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnICPay = new DrasaRia.TControl.UCImgButton();
            this.ucImgButton12 = new DrasaRia.TControl.UCImgButton();
            this.ucImgButton11 = new DrasaRia.TControl.UCImgButton();
            this.label7 = new System.Windows.Forms.Label();
            this.lblOtherAmt = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRetailPrice = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLastWeight = new System.Windows.Forms.Label();
            this.lblAddWeight = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.BindingDetails = new System.Windows.Forms.BindingSource(this.components);
            this.BtnPay.SuspendLayout();
            this.TableBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicWeight)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicSetting)).BeginInit();
            this.PanelMenu.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // TxtSearch
            // 
            this.TxtSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(66)))), ((int)(((byte)(137)))));
            this.TxtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtSearch.Font = new System.Drawing.Font("宋体", 1F);
            this.TxtSearch.ForeColor = System.Drawing.Color.White;
            this.TxtSearch.Location = new System.Drawing.Point(616, 597);
            this.TxtSearch.Margin = new System.Windows.Forms.Padding(0);
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.Size = new System.Drawing.Size(0, 2);
            this.TxtSearch.TabIndex = 1;
            this.TxtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSearchKeyPress);
            // 
            // lblDisplayWeight
            // 
            this.lblDisplayWeight.AutoSize = true;
            this.lblDisplayWeight.BackColor = System.Drawing.Color.White;
            this.lblDisplayWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayWeight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDisplayWeight.Location = new System.Drawing.Point(443, 337);
            this.lblDisplayWeight.Margin = new System.Windows.Forms.Padding(1);
            this.lblDisplayWeight.Name = "lblDisplayWeight";
            this.lblDisplayWeight.Size = new System.Drawing.Size(172, 28);
            this.lblDisplayWeight.TabIndex = 2;
            this.lblDisplayWeight.Text = "重量";
            this.lblDisplayWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDisplayPrice
            // 
            this.lblDisplayPrice.AutoSize = true;
            this.lblDisplayPrice.BackColor = System.Drawing.Color.White;
            this.lblDisplayPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayPrice.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDisplayPrice.Location = new System.Drawing.Point(652, 337);
            this.lblDisplayPrice.Margin = new System.Windows.Forms.Padding(1);
            this.lblDisplayPrice.Name = "lblDisplayPrice";
            this.lblDisplayPrice.Size = new System.Drawing.Size(200, 28);
            this.lblDisplayPrice.TabIndex = 3;
            this.lblDisplayPrice.Text = "单价";
            this.lblDisplayPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeight
            // 
            this.lblWeight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWeight.AutoSize = true;
            this.lblWeight.BackColor = System.Drawing.Color.White;
            this.lblWeight.Font = new System.Drawing.Font("Impact", 30F);
            this.lblWeight.Location = new System.Drawing.Point(484, 388);
            this.lblWeight.Margin = new System.Windows.Forms.Padding(1);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(90, 48);
            this.lblWeight.TabIndex = 2;
            this.lblWeight.Text = "0.00";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("宋体", 20F);
            this.label2.Location = new System.Drawing.Point(617, 367);
            this.label2.Margin = new System.Windows.Forms.Padding(1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 90);
            this.label2.TabIndex = 6;
            this.label2.Text = "×";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShopSalesPrice
            // 
            this.lblShopSalesPrice.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblShopSalesPrice.AutoSize = true;
            this.lblShopSalesPrice.BackColor = System.Drawing.Color.White;
            this.lblShopSalesPrice.Font = new System.Drawing.Font("Impact", 30F);
            this.lblShopSalesPrice.Location = new System.Drawing.Point(58, 23);
            this.lblShopSalesPrice.Margin = new System.Windows.Forms.Padding(1);
            this.lblShopSalesPrice.Name = "lblShopSalesPrice";
            this.lblShopSalesPrice.Size = new System.Drawing.Size(90, 48);
            this.lblShopSalesPrice.TabIndex = 7;
            this.lblShopSalesPrice.Text = "0.00";
            this.lblShopSalesPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShopSalesAmt
            // 
            this.lblShopSalesAmt.AutoSize = true;
            this.lblShopSalesAmt.BackColor = System.Drawing.Color.White;
            this.lblShopSalesAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShopSalesAmt.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShopSalesAmt.Location = new System.Drawing.Point(652, 459);
            this.lblShopSalesAmt.Margin = new System.Windows.Forms.Padding(1);
            this.lblShopSalesAmt.Name = "lblShopSalesAmt";
            this.lblShopSalesAmt.Size = new System.Drawing.Size(200, 44);
            this.lblShopSalesAmt.TabIndex = 9;
            this.lblShopSalesAmt.Text = "0.00";
            this.lblShopSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(443, 459);
            this.label3.Margin = new System.Windows.Forms.Padding(1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(172, 44);
            this.label3.TabIndex = 8;
            this.label3.Text = "金额:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAddSalesAmt
            // 
            this.lblAddSalesAmt.AutoSize = true;
            this.lblAddSalesAmt.BackColor = System.Drawing.Color.White;
            this.lblAddSalesAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddSalesAmt.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAddSalesAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(157)))), ((int)(((byte)(50)))));
            this.lblAddSalesAmt.Location = new System.Drawing.Point(652, 551);
            this.lblAddSalesAmt.Margin = new System.Windows.Forms.Padding(1);
            this.lblAddSalesAmt.Name = "lblAddSalesAmt";
            this.lblAddSalesAmt.Size = new System.Drawing.Size(200, 44);
            this.lblAddSalesAmt.TabIndex = 11;
            this.lblAddSalesAmt.Text = "0.00";
            this.lblAddSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(157)))), ((int)(((byte)(50)))));
            this.label4.Location = new System.Drawing.Point(443, 551);
            this.label4.Margin = new System.Windows.Forms.Padding(1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(172, 44);
            this.label4.TabIndex = 10;
            this.label4.Text = "加收:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.TableBody.SetColumnSpan(this.ucSplitHLine1, 3);
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine1.Location = new System.Drawing.Point(442, 596);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(411, 1);
            this.ucSplitHLine1.TabIndex = 12;
            this.ucSplitHLine1.TabStop = false;
            // 
            // lblTtlSalesAmt
            // 
            this.lblTtlSalesAmt.AutoSize = true;
            this.lblTtlSalesAmt.BackColor = System.Drawing.Color.White;
            this.lblTtlSalesAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTtlSalesAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTtlSalesAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(115)))), ((int)(((byte)(246)))));
            this.lblTtlSalesAmt.Location = new System.Drawing.Point(651, 598);
            this.lblTtlSalesAmt.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.lblTtlSalesAmt.Name = "lblTtlSalesAmt";
            this.lblTtlSalesAmt.Size = new System.Drawing.Size(201, 59);
            this.lblTtlSalesAmt.TabIndex = 14;
            this.lblTtlSalesAmt.Text = "0.00";
            this.lblTtlSalesAmt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(443, 617);
            this.label5.Margin = new System.Windows.Forms.Padding(1, 20, 3, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 38);
            this.label5.TabIndex = 13;
            this.label5.Text = "小计:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BtnPay
            // 
            this.BtnPay.BackColor = System.Drawing.Color.White;
            this.BtnPay.BtnBackColor = System.Drawing.Color.White;
            this.BtnPay.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPay.BtnForeColor = System.Drawing.Color.White;
            this.BtnPay.BtnText = "";
            this.TableBody.SetColumnSpan(this.BtnPay, 4);
            this.BtnPay.ConerRadius = 35;
            this.BtnPay.Controls.Add(this.lblDisplayPay);
            this.BtnPay.Controls.Add(this.lblTtlPayAmt);
            this.BtnPay.Controls.Add(this.PanelMenu1);
            this.BtnPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BtnPay.EnabledMouseEffect = false;
            this.BtnPay.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(114)))), ((int)(((byte)(247)))));
            this.BtnPay.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnPay.IsRadius = true;
            this.BtnPay.IsShowRect = false;
            this.BtnPay.IsShowTips = false;
            this.BtnPay.Location = new System.Drawing.Point(160, 61);
            this.BtnPay.Margin = new System.Windows.Forms.Padding(6, 0, 30, 0);
            this.BtnPay.Name = "BtnPay";
            this.BtnPay.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(114)))), ((int)(((byte)(247)))));
            this.BtnPay.RectWidth = 1;
            this.BtnPay.Size = new System.Drawing.Size(663, 199);
            this.BtnPay.TabIndex = 15;
            this.BtnPay.TabStop = false;
            this.BtnPay.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnPay.TipsText = "";
            this.BtnPay.BtnClick += new System.EventHandler(this.BtnPayClick);
            // 
            // lblDisplayPay
            // 
            this.lblDisplayPay.AutoSize = true;
            this.lblDisplayPay.BackColor = System.Drawing.Color.Transparent;
            this.lblDisplayPay.Font = new System.Drawing.Font("微软雅黑", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDisplayPay.ForeColor = System.Drawing.Color.White;
            this.lblDisplayPay.Location = new System.Drawing.Point(31, 82);
            this.lblDisplayPay.Name = "lblDisplayPay";
            this.lblDisplayPay.Size = new System.Drawing.Size(123, 35);
            this.lblDisplayPay.TabIndex = 0;
            this.lblDisplayPay.Text = "支付金额";
            // 
            // lblTtlPayAmt
            // 
            this.lblTtlPayAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblTtlPayAmt.Font = new System.Drawing.Font("Impact", 80F);
            this.lblTtlPayAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(1)))));
            this.lblTtlPayAmt.Location = new System.Drawing.Point(144, 36);
            this.lblTtlPayAmt.Name = "lblTtlPayAmt";
            this.lblTtlPayAmt.Size = new System.Drawing.Size(505, 139);
            this.lblTtlPayAmt.TabIndex = 0;
            this.lblTtlPayAmt.Text = "0.00";
            this.lblTtlPayAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelMenu1
            // 
            this.PanelMenu1.Location = new System.Drawing.Point(27, 2);
            this.PanelMenu1.Margin = new System.Windows.Forms.Padding(0);
            this.PanelMenu1.Name = "PanelMenu1";
            this.PanelMenu1.Size = new System.Drawing.Size(51, 39);
            this.PanelMenu1.TabIndex = 30;
            this.PanelMenu1.Visible = false;
            // 
            // ucSplitHLine10
            // 
            this.ucSplitHLine10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(152)))), ((int)(((byte)(251)))));
            this.ucSplitHLine10.Location = new System.Drawing.Point(0, 569);
            this.ucSplitHLine10.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine10.Name = "ucSplitHLine10";
            this.ucSplitHLine10.Size = new System.Drawing.Size(85, 1);
            this.ucSplitHLine10.TabIndex = 41;
            this.ucSplitHLine10.TabStop = false;
            // 
            // ucSplitHLine9
            // 
            this.ucSplitHLine9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(152)))), ((int)(((byte)(251)))));
            this.ucSplitHLine9.Location = new System.Drawing.Point(0, 508);
            this.ucSplitHLine9.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine9.Name = "ucSplitHLine9";
            this.ucSplitHLine9.Size = new System.Drawing.Size(85, 1);
            this.ucSplitHLine9.TabIndex = 40;
            this.ucSplitHLine9.TabStop = false;
            // 
            // ucSplitHLine8
            // 
            this.ucSplitHLine8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(152)))), ((int)(((byte)(251)))));
            this.ucSplitHLine8.Location = new System.Drawing.Point(0, 445);
            this.ucSplitHLine8.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine8.Name = "ucSplitHLine8";
            this.ucSplitHLine8.Size = new System.Drawing.Size(85, 1);
            this.ucSplitHLine8.TabIndex = 39;
            this.ucSplitHLine8.TabStop = false;
            // 
            // ucSplitHLine7
            // 
            this.ucSplitHLine7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(152)))), ((int)(((byte)(251)))));
            this.ucSplitHLine7.Location = new System.Drawing.Point(0, 381);
            this.ucSplitHLine7.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine7.Name = "ucSplitHLine7";
            this.ucSplitHLine7.Size = new System.Drawing.Size(85, 1);
            this.ucSplitHLine7.TabIndex = 38;
            this.ucSplitHLine7.TabStop = false;
            // 
            // ucSplitHLine6
            // 
            this.ucSplitHLine6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(152)))), ((int)(((byte)(251)))));
            this.ucSplitHLine6.Location = new System.Drawing.Point(2, 318);
            this.ucSplitHLine6.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine6.Name = "ucSplitHLine6";
            this.ucSplitHLine6.Size = new System.Drawing.Size(85, 1);
            this.ucSplitHLine6.TabIndex = 37;
            this.ucSplitHLine6.TabStop = false;
            // 
            // TableBody
            // 
            this.TableBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TableBody.ColumnCount = 6;
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.3F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.1F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.8F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.6F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.8F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.4F));
            this.TableBody.Controls.Add(this.lblItemName, 1, 0);
            this.TableBody.Controls.Add(this.BtnPay, 1, 1);
            this.TableBody.Controls.Add(this.lblGrossWeight, 1, 3);
            this.TableBody.Controls.Add(this.ucSplitHLine1, 2, 8);
            this.TableBody.Controls.Add(this.flowLayoutPanel2, 4, 10);
            this.TableBody.Controls.Add(this.lblTtlSalesAmt, 4, 9);
            this.TableBody.Controls.Add(this.label3, 2, 5);
            this.TableBody.Controls.Add(this.lblShopSalesAmt, 4, 5);
            this.TableBody.Controls.Add(this.lblWeight, 2, 4);
            this.TableBody.Controls.Add(this.lblDisplayWeight, 2, 3);
            this.TableBody.Controls.Add(this.lblDisplayPrice, 4, 3);
            this.TableBody.Controls.Add(this.label2, 3, 4);
            this.TableBody.Controls.Add(this.PicWeight, 1, 4);
            this.TableBody.Controls.Add(this.tableLayoutPanel1, 5, 0);
            this.TableBody.Controls.Add(this.lblCust, 3, 2);
            this.TableBody.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.TableBody.Controls.Add(this.tableLayoutPanel2, 1, 10);
            this.TableBody.Controls.Add(this.TxtSearch, 3, 9);
            this.TableBody.Controls.Add(this.label5, 2, 9);
            this.TableBody.Controls.Add(this.label4, 2, 7);
            this.TableBody.Controls.Add(this.lblAddSalesAmt, 4, 7);
            this.TableBody.Controls.Add(this.label7, 2, 6);
            this.TableBody.Controls.Add(this.lblOtherAmt, 4, 6);
            this.TableBody.Controls.Add(this.panel1, 4, 4);
            this.TableBody.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.TableBody.Controls.Add(this.lblRemark, 2, 0);
            this.TableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBody.Location = new System.Drawing.Point(0, 0);
            this.TableBody.Margin = new System.Windows.Forms.Padding(0);
            this.TableBody.Name = "TableBody";
            this.TableBody.RowCount = 11;
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.TableBody.Size = new System.Drawing.Size(1366, 768);
            this.TableBody.TabIndex = 18;
            // 
            // lblItemName
            // 
            this.lblItemName.BackColor = System.Drawing.Color.White;
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.lblItemName.Location = new System.Drawing.Point(180, 2);
            this.lblItemName.Margin = new System.Windows.Forms.Padding(26, 2, 3, 0);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(259, 59);
            this.lblItemName.TabIndex = 2;
            this.lblItemName.Text = "店铺名称";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.AutoSize = true;
            this.lblGrossWeight.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblGrossWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(105)))), ((int)(((byte)(213)))));
            this.lblGrossWeight.Location = new System.Drawing.Point(182, 339);
            this.lblGrossWeight.Margin = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(52, 24);
            this.lblGrossWeight.TabIndex = 32;
            this.lblGrossWeight.Text = "皮重";
            this.lblGrossWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGrossWeight.Visible = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(651, 658);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(202, 101);
            this.flowLayoutPanel2.TabIndex = 32;
            // 
            // PicWeight
            // 
            this.PicWeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PicWeight.BackColor = System.Drawing.Color.White;
            this.PicWeight.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.ScWeight;
            this.PicWeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicWeight.Location = new System.Drawing.Point(181, 386);
            this.PicWeight.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.PicWeight.Name = "PicWeight";
            this.TableBody.SetRowSpan(this.PicWeight, 6);
            this.PicWeight.Size = new System.Drawing.Size(234, 224);
            this.PicWeight.TabIndex = 5;
            this.PicWeight.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.ScMain;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblPayTipe, 0, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(853, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.TableBody.SetRowSpan(this.tableLayoutPanel1, 11);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(513, 768);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // lblPayTipe
            // 
            this.lblPayTipe.AutoSize = true;
            this.lblPayTipe.BackColor = System.Drawing.Color.Transparent;
            this.lblPayTipe.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPayTipe.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.lblPayTipe.ForeColor = System.Drawing.Color.White;
            this.lblPayTipe.Location = new System.Drawing.Point(3, 600);
            this.lblPayTipe.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPayTipe.Name = "lblPayTipe";
            this.lblPayTipe.Size = new System.Drawing.Size(507, 31);
            this.lblPayTipe.TabIndex = 18;
            this.lblPayTipe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCust
            // 
            this.lblCust.AutoSize = true;
            this.TableBody.SetColumnSpan(this.lblCust, 2);
            this.lblCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCust.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblCust.Location = new System.Drawing.Point(617, 261);
            this.lblCust.Margin = new System.Windows.Forms.Padding(1);
            this.lblCust.Name = "lblCust";
            this.lblCust.Size = new System.Drawing.Size(235, 74);
            this.lblCust.TabIndex = 20;
            this.lblCust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.PicSetting);
            this.flowLayoutPanel1.Controls.Add(this.PanelMenu);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.TableBody.SetRowSpan(this.flowLayoutPanel1, 11);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(154, 768);
            this.flowLayoutPanel1.TabIndex = 30;
            // 
            // PicSetting
            // 
            this.PicSetting.BackColor = System.Drawing.Color.White;
            this.PicSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSetting.BackgroundImage")));
            this.PicSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicSetting.Location = new System.Drawing.Point(36, 5);
            this.PicSetting.Margin = new System.Windows.Forms.Padding(36, 5, 3, 3);
            this.PicSetting.Name = "PicSetting";
            this.PicSetting.Size = new System.Drawing.Size(48, 40);
            this.PicSetting.TabIndex = 29;
            this.PicSetting.TabStop = false;
            this.PicSetting.Click += new System.EventHandler(this.PicSettingClick);
            // 
            // PanelMenu
            // 
            this.PanelMenu.ConerRadius = 25;
            this.PanelMenu.Controls.Add(this.ucSplitHLine10);
            this.PanelMenu.Controls.Add(this.ucSplitHLine2);
            this.PanelMenu.Controls.Add(this.ucSplitHLine9);
            this.PanelMenu.Controls.Add(this.ucImgButton10);
            this.PanelMenu.Controls.Add(this.ucSplitHLine8);
            this.PanelMenu.Controls.Add(this.ucSplitHLine4);
            this.PanelMenu.Controls.Add(this.ucSplitHLine7);
            this.PanelMenu.Controls.Add(this.ucImgButton2);
            this.PanelMenu.Controls.Add(this.ucSplitHLine6);
            this.PanelMenu.Controls.Add(this.ucImgButton9);
            this.PanelMenu.Controls.Add(this.ucSplitHLine5);
            this.PanelMenu.Controls.Add(this.ucImgButton1);
            this.PanelMenu.Controls.Add(this.ucImgButton8);
            this.PanelMenu.Controls.Add(this.ucImgButton3);
            this.PanelMenu.Controls.Add(this.ucSplitHLine3);
            this.PanelMenu.Controls.Add(this.ucImgButton7);
            this.PanelMenu.Controls.Add(this.ucImgButton4);
            this.PanelMenu.Controls.Add(this.ucImgButton6);
            this.PanelMenu.Controls.Add(this.ucImgButton5);
            this.PanelMenu.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.PanelMenu.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PanelMenu.IsRadius = true;
            this.PanelMenu.IsShowRect = true;
            this.PanelMenu.Location = new System.Drawing.Point(20, 53);
            this.PanelMenu.Margin = new System.Windows.Forms.Padding(20, 5, 4, 2);
            this.PanelMenu.Name = "PanelMenu";
            this.PanelMenu.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.PanelMenu.RectWidth = 1;
            this.PanelMenu.Size = new System.Drawing.Size(85, 639);
            this.PanelMenu.TabIndex = 42;
            this.PanelMenu.Visible = false;
            // 
            // ucSplitHLine2
            // 
            this.ucSplitHLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(152)))), ((int)(((byte)(251)))));
            this.ucSplitHLine2.Location = new System.Drawing.Point(2, 69);
            this.ucSplitHLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine2.Name = "ucSplitHLine2";
            this.ucSplitHLine2.Size = new System.Drawing.Size(85, 1);
            this.ucSplitHLine2.TabIndex = 33;
            this.ucSplitHLine2.TabStop = false;
            // 
            // ucImgButton10
            // 
            this.ucImgButton10.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton10.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton10.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton10.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton10.BtnText = "退出系统";
            this.ucImgButton10.ConerRadius = 5;
            this.ucImgButton10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton10.EnabledMouseEffect = false;
            this.ucImgButton10.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton10.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton10.ForeColor = System.Drawing.Color.White;
            this.ucImgButton10.Image = global::DrasaRia.MainMenu.Properties.Resources.Over;
            this.ucImgButton10.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton10.IsRadius = false;
            this.ucImgButton10.IsShowRect = false;
            this.ucImgButton10.IsShowTips = false;
            this.ucImgButton10.Location = new System.Drawing.Point(2, 571);
            this.ucImgButton10.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton10.Name = "ucImgButton10";
            this.ucImgButton10.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ucImgButton10.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton10.RectWidth = 1;
            this.ucImgButton10.Size = new System.Drawing.Size(78, 59);
            this.ucImgButton10.TabIndex = 41;
            this.ucImgButton10.TabStop = false;
            this.ucImgButton10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton10.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton10.TipsText = "";
            this.ucImgButton10.BtnClick += new System.EventHandler(this.BtnCloseClick);
            // 
            // ucSplitHLine4
            // 
            this.ucSplitHLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(152)))), ((int)(((byte)(251)))));
            this.ucSplitHLine4.Location = new System.Drawing.Point(0, 193);
            this.ucSplitHLine4.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine4.Name = "ucSplitHLine4";
            this.ucSplitHLine4.Size = new System.Drawing.Size(85, 1);
            this.ucSplitHLine4.TabIndex = 35;
            this.ucSplitHLine4.TabStop = false;
            // 
            // ucImgButton2
            // 
            this.ucImgButton2.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton2.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton2.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton2.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton2.BtnText = "重置";
            this.ucImgButton2.ConerRadius = 1;
            this.ucImgButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton2.EnabledMouseEffect = false;
            this.ucImgButton2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton2.ForeColor = System.Drawing.Color.White;
            this.ucImgButton2.Image = global::DrasaRia.MainMenu.Properties.Resources.Reset;
            this.ucImgButton2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton2.IsRadius = false;
            this.ucImgButton2.IsShowRect = false;
            this.ucImgButton2.IsShowTips = false;
            this.ucImgButton2.Location = new System.Drawing.Point(6, 71);
            this.ucImgButton2.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton2.Name = "ucImgButton2";
            this.ucImgButton2.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ucImgButton2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton2.RectWidth = 1;
            this.ucImgButton2.Size = new System.Drawing.Size(71, 59);
            this.ucImgButton2.TabIndex = 33;
            this.ucImgButton2.TabStop = false;
            this.ucImgButton2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton2.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton2.TipsText = "";
            this.ucImgButton2.BtnClick += new System.EventHandler(this.BtnResetClick);
            // 
            // ucImgButton9
            // 
            this.ucImgButton9.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton9.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton9.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton9.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton9.BtnText = "开通支付";
            this.ucImgButton9.ConerRadius = 5;
            this.ucImgButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton9.EnabledMouseEffect = false;
            this.ucImgButton9.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton9.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton9.ForeColor = System.Drawing.Color.White;
            this.ucImgButton9.Image = global::DrasaRia.MainMenu.Properties.Resources.OpenPay;
            this.ucImgButton9.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton9.IsRadius = false;
            this.ucImgButton9.IsShowRect = false;
            this.ucImgButton9.IsShowTips = false;
            this.ucImgButton9.Location = new System.Drawing.Point(2, 509);
            this.ucImgButton9.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton9.Name = "ucImgButton9";
            this.ucImgButton9.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ucImgButton9.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton9.RectWidth = 1;
            this.ucImgButton9.Size = new System.Drawing.Size(78, 59);
            this.ucImgButton9.TabIndex = 40;
            this.ucImgButton9.TabStop = false;
            this.ucImgButton9.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton9.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton9.TipsText = "";
            this.ucImgButton9.BtnClick += new System.EventHandler(this.BtnOpenPayClick);
            // 
            // ucSplitHLine5
            // 
            this.ucSplitHLine5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(152)))), ((int)(((byte)(251)))));
            this.ucSplitHLine5.Location = new System.Drawing.Point(0, 256);
            this.ucSplitHLine5.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine5.Name = "ucSplitHLine5";
            this.ucSplitHLine5.Size = new System.Drawing.Size(85, 1);
            this.ucSplitHLine5.TabIndex = 36;
            this.ucSplitHLine5.TabStop = false;
            // 
            // ucImgButton1
            // 
            this.ucImgButton1.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton1.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton1.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton1.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton1.BtnText = "加收";
            this.ucImgButton1.ConerRadius = 1;
            this.ucImgButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton1.EnabledMouseEffect = false;
            this.ucImgButton1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton1.ForeColor = System.Drawing.Color.White;
            this.ucImgButton1.Image = global::DrasaRia.MainMenu.Properties.Resources.AddAmt;
            this.ucImgButton1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton1.IsRadius = false;
            this.ucImgButton1.IsShowRect = false;
            this.ucImgButton1.IsShowTips = false;
            this.ucImgButton1.Location = new System.Drawing.Point(6, 9);
            this.ucImgButton1.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.ucImgButton1.Name = "ucImgButton1";
            this.ucImgButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ucImgButton1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton1.RectWidth = 0;
            this.ucImgButton1.Size = new System.Drawing.Size(71, 59);
            this.ucImgButton1.TabIndex = 32;
            this.ucImgButton1.TabStop = false;
            this.ucImgButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton1.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton1.TipsText = "";
            this.ucImgButton1.BtnClick += new System.EventHandler(this.BtnAdditionClick);
            // 
            // ucImgButton8
            // 
            this.ucImgButton8.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton8.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton8.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton8.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton8.BtnText = "云后台";
            this.ucImgButton8.ConerRadius = 5;
            this.ucImgButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton8.EnabledMouseEffect = false;
            this.ucImgButton8.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton8.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton8.ForeColor = System.Drawing.Color.White;
            this.ucImgButton8.Image = global::DrasaRia.MainMenu.Properties.Resources.CloudBack;
            this.ucImgButton8.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton8.IsRadius = false;
            this.ucImgButton8.IsShowRect = false;
            this.ucImgButton8.IsShowTips = false;
            this.ucImgButton8.Location = new System.Drawing.Point(6, 448);
            this.ucImgButton8.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton8.Name = "ucImgButton8";
            this.ucImgButton8.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ucImgButton8.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton8.RectWidth = 1;
            this.ucImgButton8.Size = new System.Drawing.Size(71, 59);
            this.ucImgButton8.TabIndex = 39;
            this.ucImgButton8.TabStop = false;
            this.ucImgButton8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton8.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton8.TipsText = "";
            this.ucImgButton8.BtnClick += new System.EventHandler(this.BtnYunBackClick);
            // 
            // ucImgButton3
            // 
            this.ucImgButton3.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton3.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton3.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton3.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton3.BtnText = "累计";
            this.ucImgButton3.ConerRadius = 5;
            this.ucImgButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton3.EnabledMouseEffect = false;
            this.ucImgButton3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton3.ForeColor = System.Drawing.Color.White;
            this.ucImgButton3.Image = global::DrasaRia.MainMenu.Properties.Resources.AddWeight;
            this.ucImgButton3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton3.IsRadius = false;
            this.ucImgButton3.IsShowRect = false;
            this.ucImgButton3.IsShowTips = false;
            this.ucImgButton3.Location = new System.Drawing.Point(6, 133);
            this.ucImgButton3.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton3.Name = "ucImgButton3";
            this.ucImgButton3.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ucImgButton3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton3.RectWidth = 1;
            this.ucImgButton3.Size = new System.Drawing.Size(71, 59);
            this.ucImgButton3.TabIndex = 34;
            this.ucImgButton3.TabStop = false;
            this.ucImgButton3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton3.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton3.TipsText = "";
            this.ucImgButton3.BtnClick += new System.EventHandler(this.BtnAddWeightClick);
            // 
            // ucSplitHLine3
            // 
            this.ucSplitHLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(152)))), ((int)(((byte)(251)))));
            this.ucSplitHLine3.Location = new System.Drawing.Point(0, 131);
            this.ucSplitHLine3.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine3.Name = "ucSplitHLine3";
            this.ucSplitHLine3.Size = new System.Drawing.Size(85, 1);
            this.ucSplitHLine3.TabIndex = 34;
            this.ucSplitHLine3.TabStop = false;
            // 
            // ucImgButton7
            // 
            this.ucImgButton7.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton7.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton7.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton7.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton7.BtnText = "异常单";
            this.ucImgButton7.ConerRadius = 5;
            this.ucImgButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton7.EnabledMouseEffect = false;
            this.ucImgButton7.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton7.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton7.ForeColor = System.Drawing.Color.White;
            this.ucImgButton7.Image = global::DrasaRia.MainMenu.Properties.Resources.BusinessOrder;
            this.ucImgButton7.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton7.IsRadius = false;
            this.ucImgButton7.IsShowRect = false;
            this.ucImgButton7.IsShowTips = false;
            this.ucImgButton7.Location = new System.Drawing.Point(6, 385);
            this.ucImgButton7.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton7.Name = "ucImgButton7";
            this.ucImgButton7.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ucImgButton7.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton7.RectWidth = 1;
            this.ucImgButton7.Size = new System.Drawing.Size(71, 59);
            this.ucImgButton7.TabIndex = 38;
            this.ucImgButton7.TabStop = false;
            this.ucImgButton7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton7.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton7.TipsText = "";
            this.ucImgButton7.BtnClick += new System.EventHandler(this.BtnBusinessOrderClick);
            // 
            // ucImgButton4
            // 
            this.ucImgButton4.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton4.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton4.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton4.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton4.BtnText = "同步";
            this.ucImgButton4.ConerRadius = 5;
            this.ucImgButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton4.EnabledMouseEffect = false;
            this.ucImgButton4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton4.ForeColor = System.Drawing.Color.White;
            this.ucImgButton4.Image = global::DrasaRia.MainMenu.Properties.Resources.DataSwap;
            this.ucImgButton4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton4.IsRadius = false;
            this.ucImgButton4.IsShowRect = false;
            this.ucImgButton4.IsShowTips = false;
            this.ucImgButton4.Location = new System.Drawing.Point(6, 196);
            this.ucImgButton4.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton4.Name = "ucImgButton4";
            this.ucImgButton4.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ucImgButton4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton4.RectWidth = 1;
            this.ucImgButton4.Size = new System.Drawing.Size(71, 59);
            this.ucImgButton4.TabIndex = 35;
            this.ucImgButton4.TabStop = false;
            this.ucImgButton4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton4.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton4.TipsText = "";
            this.ucImgButton4.BtnClick += new System.EventHandler(this.BtnDataSwapClick);
            // 
            // ucImgButton6
            // 
            this.ucImgButton6.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton6.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton6.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton6.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton6.BtnText = "设置";
            this.ucImgButton6.ConerRadius = 5;
            this.ucImgButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton6.EnabledMouseEffect = false;
            this.ucImgButton6.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton6.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton6.ForeColor = System.Drawing.Color.White;
            this.ucImgButton6.Image = global::DrasaRia.MainMenu.Properties.Resources.Setting;
            this.ucImgButton6.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton6.IsRadius = false;
            this.ucImgButton6.IsShowRect = false;
            this.ucImgButton6.IsShowTips = false;
            this.ucImgButton6.Location = new System.Drawing.Point(6, 321);
            this.ucImgButton6.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton6.Name = "ucImgButton6";
            this.ucImgButton6.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ucImgButton6.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton6.RectWidth = 1;
            this.ucImgButton6.Size = new System.Drawing.Size(71, 59);
            this.ucImgButton6.TabIndex = 37;
            this.ucImgButton6.TabStop = false;
            this.ucImgButton6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton6.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton6.TipsText = "";
            this.ucImgButton6.BtnClick += new System.EventHandler(this.BtnSetingClick);
            // 
            // ucImgButton5
            // 
            this.ucImgButton5.BackColor = System.Drawing.Color.Transparent;
            this.ucImgButton5.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucImgButton5.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton5.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton5.BtnText = "交班";
            this.ucImgButton5.ConerRadius = 5;
            this.ucImgButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton5.EnabledMouseEffect = false;
            this.ucImgButton5.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton5.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton5.ForeColor = System.Drawing.Color.White;
            this.ucImgButton5.Image = global::DrasaRia.MainMenu.Properties.Resources.Handover;
            this.ucImgButton5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton5.IsRadius = false;
            this.ucImgButton5.IsShowRect = false;
            this.ucImgButton5.IsShowTips = false;
            this.ucImgButton5.Location = new System.Drawing.Point(6, 258);
            this.ucImgButton5.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton5.Name = "ucImgButton5";
            this.ucImgButton5.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.ucImgButton5.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton5.RectWidth = 1;
            this.ucImgButton5.Size = new System.Drawing.Size(71, 59);
            this.ucImgButton5.TabIndex = 36;
            this.ucImgButton5.TabStop = false;
            this.ucImgButton5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton5.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton5.TipsText = "";
            this.ucImgButton5.BtnClick += new System.EventHandler(this.BtnHandoverClick);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.TableBody.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.BtnICPay, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ucImgButton12, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ucImgButton11, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(154, 658);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(462, 110);
            this.tableLayoutPanel2.TabIndex = 33;
            // 
            // BtnICPay
            // 
            this.BtnICPay.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnICPay.BackColor = System.Drawing.Color.White;
            this.BtnICPay.BtnBackColor = System.Drawing.Color.White;
            this.BtnICPay.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnICPay.BtnForeColor = System.Drawing.Color.White;
            this.BtnICPay.BtnText = "会员支付";
            this.BtnICPay.ConerRadius = 5;
            this.BtnICPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnICPay.EnabledMouseEffect = false;
            this.BtnICPay.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.BtnICPay.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnICPay.ForeColor = System.Drawing.Color.White;
            this.BtnICPay.Image = global::DrasaRia.MainMenu.Properties.Resources.OpenPay;
            this.BtnICPay.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnICPay.IsRadius = true;
            this.BtnICPay.IsShowRect = true;
            this.BtnICPay.IsShowTips = false;
            this.BtnICPay.Location = new System.Drawing.Point(335, 0);
            this.BtnICPay.Margin = new System.Windows.Forms.Padding(0);
            this.BtnICPay.Name = "BtnICPay";
            this.BtnICPay.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.BtnICPay.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.BtnICPay.RectWidth = 1;
            this.BtnICPay.Size = new System.Drawing.Size(100, 60);
            this.BtnICPay.TabIndex = 44;
            this.BtnICPay.TabStop = false;
            this.BtnICPay.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnICPay.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnICPay.TipsText = "";
            this.BtnICPay.BtnClick += new System.EventHandler(this.BtnICPayClick);
            // 
            // ucImgButton12
            // 
            this.ucImgButton12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ucImgButton12.BackColor = System.Drawing.Color.White;
            this.ucImgButton12.BtnBackColor = System.Drawing.Color.White;
            this.ucImgButton12.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton12.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton12.BtnText = "重印上单";
            this.ucImgButton12.ConerRadius = 5;
            this.ucImgButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton12.EnabledMouseEffect = false;
            this.ucImgButton12.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton12.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton12.ForeColor = System.Drawing.Color.White;
            this.ucImgButton12.Image = ResourceMain.MsPrintOpen;
            this.ucImgButton12.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton12.IsRadius = true;
            this.ucImgButton12.IsShowRect = true;
            this.ucImgButton12.IsShowTips = false;
            this.ucImgButton12.Location = new System.Drawing.Point(181, 0);
            this.ucImgButton12.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton12.Name = "ucImgButton12";
            this.ucImgButton12.Padding = new System.Windows.Forms.Padding(0, 1, 0, 5);
            this.ucImgButton12.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton12.RectWidth = 1;
            this.ucImgButton12.Size = new System.Drawing.Size(100, 60);
            this.ucImgButton12.TabIndex = 43;
            this.ucImgButton12.TabStop = false;
            this.ucImgButton12.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton12.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton12.TipsText = "";
            this.ucImgButton12.BtnClick += new System.EventHandler(this.BtnPrintClick);
            // 
            // ucImgButton11
            // 
            this.ucImgButton11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ucImgButton11.BackColor = System.Drawing.Color.White;
            this.ucImgButton11.BtnBackColor = System.Drawing.Color.White;
            this.ucImgButton11.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ucImgButton11.BtnForeColor = System.Drawing.Color.White;
            this.ucImgButton11.BtnText = "累计称重";
            this.ucImgButton11.ConerRadius = 5;
            this.ucImgButton11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImgButton11.EnabledMouseEffect = false;
            this.ucImgButton11.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton11.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImgButton11.ForeColor = System.Drawing.Color.White;
            this.ucImgButton11.Image = global::DrasaRia.MainMenu.Properties.Resources.AddWeight;
            this.ucImgButton11.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucImgButton11.IsRadius = true;
            this.ucImgButton11.IsShowRect = true;
            this.ucImgButton11.IsShowTips = false;
            this.ucImgButton11.Location = new System.Drawing.Point(27, 0);
            this.ucImgButton11.Margin = new System.Windows.Forms.Padding(0);
            this.ucImgButton11.Name = "ucImgButton11";
            this.ucImgButton11.Padding = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.ucImgButton11.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(125)))), ((int)(((byte)(247)))));
            this.ucImgButton11.RectWidth = 1;
            this.ucImgButton11.Size = new System.Drawing.Size(100, 60);
            this.ucImgButton11.TabIndex = 42;
            this.ucImgButton11.TabStop = false;
            this.ucImgButton11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ucImgButton11.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucImgButton11.TipsText = "";
            this.ucImgButton11.BtnClick += new System.EventHandler(this.BtnAddWeightClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(443, 505);
            this.label7.Margin = new System.Windows.Forms.Padding(1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(172, 44);
            this.label7.TabIndex = 10;
            this.label7.Text = "其他:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOtherAmt
            // 
            this.lblOtherAmt.AutoSize = true;
            this.lblOtherAmt.BackColor = System.Drawing.Color.White;
            this.lblOtherAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOtherAmt.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOtherAmt.Location = new System.Drawing.Point(652, 505);
            this.lblOtherAmt.Margin = new System.Windows.Forms.Padding(1);
            this.lblOtherAmt.Name = "lblOtherAmt";
            this.lblOtherAmt.Size = new System.Drawing.Size(200, 44);
            this.lblOtherAmt.TabIndex = 11;
            this.lblOtherAmt.Text = "0.00";
            this.lblOtherAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblRetailPrice);
            this.panel1.Controls.Add(this.lblShopSalesPrice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(651, 366);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(202, 92);
            this.panel1.TabIndex = 34;
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblRetailPrice.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lblRetailPrice.ForeColor = System.Drawing.Color.Red;
            this.lblRetailPrice.Location = new System.Drawing.Point(104, 1);
            this.lblRetailPrice.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size(93, 25);
            this.lblRetailPrice.TabIndex = 8;
            this.lblRetailPrice.Text = "0.00";
            this.lblRetailPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblRetailPrice.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.lblLastWeight, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblAddWeight, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(154, 260);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(288, 76);
            this.tableLayoutPanel3.TabIndex = 35;
            // 
            // lblLastWeight
            // 
            this.lblLastWeight.AutoSize = true;
            this.lblLastWeight.BackColor = System.Drawing.Color.White;
            this.lblLastWeight.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Italic);
            this.lblLastWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(105)))), ((int)(((byte)(213)))));
            this.lblLastWeight.Location = new System.Drawing.Point(30, 7);
            this.lblLastWeight.Margin = new System.Windows.Forms.Padding(30, 7, 3, 0);
            this.lblLastWeight.Name = "lblLastWeight";
            this.lblLastWeight.Size = new System.Drawing.Size(118, 24);
            this.lblLastWeight.TabIndex = 3;
            this.lblLastWeight.Text = "上次称重重量";
            this.lblLastWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddWeight
            // 
            this.lblAddWeight.AutoSize = true;
            this.lblAddWeight.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblAddWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(105)))), ((int)(((byte)(213)))));
            this.lblAddWeight.Location = new System.Drawing.Point(28, 41);
            this.lblAddWeight.Margin = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.lblAddWeight.Name = "lblAddWeight";
            this.lblAddWeight.Size = new System.Drawing.Size(132, 27);
            this.lblAddWeight.TabIndex = 31;
            this.lblAddWeight.Text = "当前称重重量";
            this.lblAddWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.TableBody.SetColumnSpan(this.lblRemark, 3);
            this.lblRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemark.Font = new System.Drawing.Font("微软雅黑", 17F);
            this.lblRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(157)))), ((int)(((byte)(50)))));
            this.lblRemark.Location = new System.Drawing.Point(445, 2);
            this.lblRemark.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(405, 56);
            this.lblRemark.TabIndex = 36;
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // BindingDetails
            // 
            this.BindingDetails.DataSource = typeof(DrasaRia.ItemManage.Entity.SalesDetailMaster);
            // 
            // FrmScMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.TableBody);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmScMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.BtnPay.ResumeLayout(false);
            this.BtnPay.PerformLayout();
            this.TableBody.ResumeLayout(false);
            this.TableBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicWeight)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicSetting)).EndInit();
            this.PanelMenu.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingDetails)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
