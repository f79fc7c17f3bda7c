/*
 * Runs the member and promotion pricing for the sales screen. The constructor loads promotions,
 * builds the empty sale, starts payment loading in the background and wires the scale's readings
 * into a short list. When a customer logs in or out, ShowCustomerInfo calls RefreshPromByList to
 * reset and re-price each line from the cached promotion headers. It then layers VIP,
 * discount-rate or wholesale prices on top and refreshes the row control, the totals and the
 * masked customer labels. RefreshByProm is a separate pass that adds gift rows and applies
 * amount-based and single-item promotions to the rows already in the control.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.BLL;
using System.Threading;
using DrasaRia.SysManageUI;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using DrasaRia.Pay;
using DrasaRia.Device;
using DrasaRia.ItemManageUI;
using DrasaRia.StockManage.Entity;
using System.Drawing;
using System.Media;
using System.Runtime.ExceptionServices;
using CommonHelper;
using static DrasaRia.Common.Utils;
using DrasaRia.GoodTraffic;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    public partial class FrmAndroidMsMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// Payment, pay-line and detail-line state for the sale being built; CurrentSalesCommmon is
        /// created empty in the constructor with a fresh header object.
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }
        private List<SalesPayMaster> lstSalesPay { get; set; }
        private List<SalesDetailMaster> lstSalesDetail { get; set; }
        private SalesCommonMaster CurrentSalesCommmon { get; set; }
        /// <summary>
        /// Read-only view of _returnSalesNo; callers cannot set it through this property.
        /// </summary>
        public string ReturnSalesNo
        {
            get { return _returnSalesNo; }
        }
        public string ReturnSalesId { get; set; }

        /// <summary>
        /// 退货设备
        /// </summary>
        public ReturnMachinelogo Machinelogo { get; set; }


        public ItemMaster curItem { get; set; }
        /// <summary>
        /// Colors for the item, category and background tiles; the two FromArgb values have alpha
        /// 0, so they are fully transparent white.
        /// </summary>
        private Color ItemSelectedColor = System.Drawing.ColorTranslator.FromHtml("#B2D7A6");
        /// <summary>
        /// Paging for the category strip (10 per page) and the right-hand item grid (12 per page);
        /// page indexes start at 1.
        /// </summary>
        private int nCatPageSize = 10;
        private int nCatPageIndex = 1;
        private int nRightPageSize = 12;
        private int nRightPageIndex = 1;
        private Color unSelectedColor = System.Drawing.ColorTranslator.FromHtml("#e3ebdd");
        private Color unSelectedColor1 = Color.FromArgb(000, 255, 255, 255);
        private Color selectedColor = System.Drawing.ColorTranslator.FromHtml("#96c386");
        private Color unSelectedColor_bj = System.Drawing.ColorTranslator.FromHtml("#f8f1e6");
        private Color unSelectedColor1_bj = Color.FromArgb(000, 255, 255, 255);
        private Color selectedColor_bj = System.Drawing.ColorTranslator.FromHtml("#e2eadb");
        public string payCode = "";

        /// <summary>
        /// Holds the serialized pay lines of the sale; it starts empty rather than null so string
        /// checks on it do not need a null guard.
        /// </summary>
        private string salesPayStr = "";

        /// <summary>
        /// imgList holds images kept by the form, and checkSalesState starts true.
        /// </summary>
        List<Image> imgList = new List<Image>();
        bool checkSalesState = true;
        public FrmAndroidMsMain()
        {
            
            // InitializeComponent must run before InitForm and before any handler below is
            // attached, because all of them use designer-created controls; promotions are
            // refreshed first so PromHList is loaded before any pricing happens.
            InitializeComponent();
            SysConfig.GetInstance().RefreshPromotion();
            InitForm();
            CurrentSalesCommmon = new SalesCommonMaster();
            CurrentSalesCommmon.objSalesH = new SalesHMaster();
            // Payment data is downloaded on a background thread so the form can open without
            // waiting; IsBackground lets the process exit even if the download is still running.
            new Thread(DownLoadPay) { IsBackground = true }.Start();
            mainobj = new DrasaRia.SysManage.Entity.MainScreenMaster();
            mainobj = DrasaRia.SysManage.BLL.MainScreenBLL.GetInstance().GetMainScreenModel();
            // The clear picture cancels the sale; the quantity label, pay label and cart picture
            // all open the cart; the amount panel goes to checkout; the login picture opens
            // customer login.
            picClearShop.Click += Cancel_Click;
            lblShopQty.Click += Shop_Click;
            lblPay.Click += Shop_Click;
            picShop.Click += Shop_Click;
            palPayAmt.Click += GoCheck_Click;
            picCustLogin.Click += CustLogin_Click;

            // The row control raises RefreshProm when its lines change, and it rounds amounts with
            // the store's configured round type.
            ucAndroidSalesRowList1.RefreshProm += RefreshProm;
            ucAndroidSalesRowList1.AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            storeId = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;  
            storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;

            //刷脸支付信息初始化
            DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI.WXFacePayCommonBLL.InitWXPayFace();

            #region 称重
            WeightUtil.GetInstance().HardConfig = SysConfig.GetInstance().G_hardwareConfig;

            // WeightUtil is a shared singleton, so the handler is removed before it is added
            // again; otherwise opening the form again would attach TakeWeight twice and each
            // reading would be stored twice.
            WeightUtil.GetInstance().TakeWeight -= new Action<string, string>(this.TakeWeight);
            // The reading thread is stopped before GetWeightData is called with the current
            // hardware config, so readings resume under the new config.
            WeightUtil.GetInstance().StopReadWeightDataThread();
            WeightUtil.GetInstance().TakeWeight += new Action<string, string>(this.TakeWeight);
            WeightUtil.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
            #endregion
        }

        /// <summary>
        /// 可称重商品称重
        /// </summary>
        private void TakeWeight(string obj, string dValue)
        {
            // Empty readings are ignored. Invoke moves the list update onto the UI thread because
            // the scale calls in from its own thread, and any exception from Invoke or the update
            // is discarded.
            if (!string.IsNullOrEmpty(obj))
            {
                try
                {
                    Invoke(new Action(() =>
                    {
                        var ListWeight = CommonFormSet.GetInstance().LstWeight;
                        // Caps the shared reading list at four entries: at a count of 4 the oldest
                        // reading is dropped before the new one is added, so the list stays at 4.
                        if (ListWeight.Count > 3)
                        {
                            ListWeight.RemoveAt(0);
                        }
                        ListWeight.Add(obj);
                    }));
                }
                catch { }
            }
        }

        /// <summary>
        /// 会员相关操作 包括重算再次抓取促销
        /// </summary>
        /// <param name="objCust"></param>
        public void ShowCustomerInfo(CustMaster objCust)
        {
            // Divisor that turns a percentage discount rate into a multiplier, e.g. a rate of 88
            // becomes 0.88.
            int nAgi = 100;
            // Only lines that are not free gifts and are flagged EnjoyVIPPrice take part in member
            // pricing; the rest keep whatever price they already have.
            List<SalesDetailMaster> lstEnjoyVIP = ucAndroidSalesRowList1.SalesItemList.Where(t => t.IsFree != "1").ToList().FindAll(p => p.EnjoyVIPPrice == true);
            // Outside wholesale, promotions are re-evaluated first for the new customer (or for
            // none); this resets each such line to retail before the member price below is laid on
            // top.
            if (SalesStatus != SalesStatusEnum.批发商品 && SalesMode)
            {
                RefreshPromByList(objCust, lstEnjoyVIP);
            }
            if (objCust != null && SalesMode)
            {
                if (SalesStatus == SalesStatusEnum.零售商品)
                {
                    #region 零售状态 会员价 折扣率         
                    if (lstEnjoyVIP != null && lstEnjoyVIP.Count > 0)
                    {
                        // discountType "0" means no member price is applied; "2" applies the
                        // percentage rate; any other value uses CommonSales.GetVipPrice.
                        if (objCust.discountType != "0")
                        {
                            if (objCust.discountType != "2")
                            {
                                // Lines already given a promotion price (IsDiscount) or a manual
                                // single price are skipped, so a member price never overrides
                                // them. VIPDiscAmt records how far the member price is below
                                // retail.
                                lstEnjoyVIP.FindAll(p => p.IsDiscount == false && p.SingleDiscPrice == 0).ForEach(p =>
                                {

                                    decimal itemprice = CommonSales.GetVipPrice(objCust, p, null);
                                    p.OrgSalesPrice = itemprice;
                                    p.SalesPrice = itemprice;
                                    p.SellingPrice = itemprice;
                                    p.ShopSalesPrice = itemprice;
                                    p.VIPPrice = itemprice;
                                    p.IsVIPDiscount = true;
                                    p.VIPDiscAmt = p.RetailPrice - itemprice;

                                });
                            }
                            else if (objCust.discountType == "2")
                            {
                                // The rate must be in (0, 100]; e.g. retail 20.00 at rate 88 gives
                                // 17.60 for each price field and a VIPDiscAmt of 2.40.
                                if (objCust.discountRate > 0 && objCust.discountRate <= 100)
                                {
                                    lstEnjoyVIP.FindAll(p => p.IsDiscount == false && p.SingleDiscPrice == 0).ForEach(p =>
                                    {
                                        p.SalesPrice = ConvertData.GetDecimalValue(p.RetailPrice * (objCust.discountRate / nAgi));
                                        p.SellingPrice = ConvertData.GetDecimalValue(p.RetailPrice * (objCust.discountRate / nAgi));
                                        p.IsVIPDiscount = true;
                                        p.VIPDiscAmt = p.RetailPrice - ConvertData.GetDecimalValue(p.RetailPrice * (objCust.discountRate / nAgi));
                                        p.VIPPrice = ConvertData.GetDecimalValue(p.RetailPrice * (objCust.discountRate / nAgi));
                                        p.ShopSalesPrice = p.SalesPrice;
                                        p.OrgSalesPrice = ConvertData.GetDecimalValue(p.RetailPrice * (objCust.discountRate / nAgi));
                                    });
                                }
                            }

                        }
                    }
                    #endregion
                }
                else
                {
                    #region 非零售状态的商品
                    if (lstEnjoyVIP != null && lstEnjoyVIP.Count > 0)
                    {
                        // An empty wholesale price type defaults to "1" before GetWholePrice reads
                        // it. The change is written back onto the customer object.
                        if (string.IsNullOrEmpty(objCust.wholePriceType))
                        {
                            objCust.wholePriceType = "1";
                        }
                        // In wholesale, the wholesale price replaces RetailPrice itself as well as
                        // each selling price, and is stored in WholePrice1 so a later logout can
                        // restore it.
                        lstEnjoyVIP.ForEach(p =>
                        {
                            decimal wholeprice = CommonSales.GetWholePrice(objCust, p);
                            p.RetailPrice = wholeprice;
                            p.OrgSalesPrice = wholeprice;
                            p.SalesPrice = wholeprice;
                            p.SellingPrice = wholeprice;
                            p.ShopSalesPrice = wholeprice;
                            p.WholePrice1 = wholeprice;
                            p.SingleDiscByName = wholeprice + "";

                        });
                    }
                    #endregion
                }
            }
            else
            {
                //会员被取消
                if (lstEnjoyVIP != null && lstEnjoyVIP.Count > 0)
                {
                    // Runs when there is no customer or SalesMode is off: lines that got a member
                    // discount go back to their retail price and lose the VIP flag.
                    lstEnjoyVIP.FindAll(p => p.IsVIPDiscount == true)
                        .ForEach(p =>
                    {
                        p.VIPDiscAmt = 0;
                        p.SalesPrice = p.RetailPrice;
                        p.SellingPrice = p.RetailPrice;
                        p.OrgSalesPrice = p.RetailPrice;
                        p.ShopSalesPrice = p.RetailPrice;
                        p.IsVIPDiscount = false;
                    });
                    // In wholesale the retail price was overwritten at login, so every
                    // VIP-eligible line is reset to the saved WholePrice1; a missing value becomes
                    // 0.
                    if (SalesStatus == SalesStatusEnum.批发商品)
                    {
                        //如果是批发状态，则原价重置为批发价
                        lstEnjoyVIP.ForEach(p =>
                        {
                            p.RetailPrice = p.WholePrice1.GetValueOrDefault();
                            p.SalesPrice = p.WholePrice1.GetValueOrDefault();
                            p.SellingPrice = p.WholePrice1.GetValueOrDefault();
                            p.ShopSalesPrice = p.WholePrice1.GetValueOrDefault();
                            p.OrgSalesPrice = p.WholePrice1.GetValueOrDefault();
                        });
                    }
                }
            }
            // Prices are changed in place on the line objects, so the row control must redraw and
            // the totals must be rebound before the header shows the customer.
            RefreshSalesUCData(); //刷新UC控件
            BindTTLSales();
            if (objCust != null)
            {
                lblCustCode.Visible = true;
                lblCustPhone.Visible = true;
                // Masks the customer code. An 11-character code keeps its first 3 and last 4
                // characters ("13812345678" becomes "138****5678"). Codes of 3 to 10 characters
                // keep the first character, add "**", then keep everything from index 3 ("ABCDEF"
                // becomes "A**DEF", "ABC" becomes "A**"). Shorter codes are shown as is.
                var custcode = objCust.custCode;
                if (!string.IsNullOrEmpty(custcode))
                {
                    if (custcode.Length == 11)
                    {
                        custcode = custcode.Substring(0, 3) + "****" + custcode.Substring(7, 4);
                    }
                    else if (!string.IsNullOrEmpty(custcode) && custcode.Length >= 3)
                    {
                        var custname = custcode.Substring(0, 1) + "**";
                        if (custcode.Length >= 4)
                        {
                            custname += custcode.Substring(3, custcode.Length - 3);
                        }
                        custcode = custname;
                    }
                }
                // The name and the phone number are read from SelectedCustomer, not from objCust,
                // so that property must already point to the same customer when this is called.
                lblCustCode.Text = "会员: " + custcode + "(" + SelectedCustomer.custName + ")";
                // The phone number is masked with the same rule as the code above.
                var custphone = SelectedCustomer.custMobile;
                if (!string.IsNullOrEmpty(custphone))
                {
                    if (custphone.Length == 11)
                    {
                        custphone = custphone.Substring(0, 3) + "****" + custphone.Substring(7, 4);
                    }
                    else if (!string.IsNullOrEmpty(custphone) && custphone.Length >= 3)
                    {
                        var mobilestr = custphone.Substring(0, 1) + "**";
                        if (custphone.Length >= 4)
                        {
                            mobilestr += custphone.Substring(3, custphone.Length - 3);
                        }
                        custphone = mobilestr;
                    }
                }
                lblCustPhone.Text = "电话：" + custphone;
                // The login icon is swapped between logged-in and logged-out images; if
                // GetFilePath returns an empty path, the current icon is left as it is.
                string picUrl = Utils.GetFilePath("icon/salespic/cust_login.png");
                if (!string.IsNullOrEmpty(picUrl))
                {
                    picCustLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    picCustLogin.BackgroundImage = Image.FromFile(picUrl);
                }
            }
            else
            {
                lblCustCode.Visible = false;
                lblCustPhone.Visible = false;
                string picUrl = Utils.GetFilePath("icon/salespic/cust_nologin.png");
                if (!string.IsNullOrEmpty(picUrl))
                {
                    picCustLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    picCustLogin.BackgroundImage = Image.FromFile(picUrl);
                }
            }
        }

        /// <summary>
        /// 刷新销售行控件数据
        /// </summary>
        public void RefreshSalesUCData()
        {
            // RefreashAllData is called only when the row control has child controls, i.e. when at
            // least one row has been drawn.
            if (ucAndroidSalesRowList1 != null && ucAndroidSalesRowList1.Controls.Count > 0)
            {
                ucAndroidSalesRowList1.RefreashAllData();
            }
        }

        /// <summary>
        /// 商品促销统一抓取入口
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="lstSalesDetail"></param>
        public void RefreshPromByList(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail, params int[] actionType)
        {
            // Nothing to price for a null or empty list. Passing 1 as the first actionType also
            // makes the given list the row control's item list before pricing.
            if (lstSalesDetail == null || lstSalesDetail.Count <= 0)
            {
                return;
            }
            if (actionType.Length > 0)
            {
                if (actionType[0] == 1)
                {
                    ucAndroidSalesRowList1.SalesItemList = lstSalesDetail;
                }
            }
            // With no cached promotion headers, the lines are left exactly as they are; they are
            // not reset to retail.
            if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0)
            {
                // The date check uses today's date, and the time-of-day check uses the current
                // time cut to whole minutes.
                DateTime PromStartDate = System.DateTime.Today;
                DateTime PromDateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                var day = DateTime.Today.DayOfWeek;
                List<SalesDetailMaster> lstModel = new List<SalesDetailMaster>();
                // Lines are processed in LineNo order because the "C" promotion below pairs a line
                // with the lines before it; lstModel collects each line after it is handled.
                foreach (var objDetail in lstSalesDetail.OrderBy(p => p.LineNo))
                {
                    // Lines with a manual single price keep their price and promotions, but still
                    // go into lstModel so they count in the "C" pairing.
                    if (objDetail.SingleDiscPrice != 0)
                    {
                        lstModel.Add(objDetail);
                        continue;
                    }
                    // Each line is reset to its retail price with all discount flags cleared and
                    // its promotion records removed, so running this again with the same inputs
                    // gives the same result.
                    objDetail.IsVIPDiscount = false;
                    objDetail.DiscountByOne = 0;
                    objDetail.IsDiscount = false;
                    objDetail.VIPDiscAmt = 0;
                    objDetail.SalesPrice = objDetail.RetailPrice;
                    objDetail.SellingPrice = objDetail.RetailPrice;
                    objDetail.OrgSalesPrice = objDetail.RetailPrice;
                    objDetail.ShopSalesPrice = objDetail.RetailPrice;
                    objDetail.AllowChangeQtyAmt = true;

                    if (objDetail.SalesPromList != null && objDetail.SalesPromList.Count > 0)
                    {
                        objDetail.SalesPromList.Clear();
                    }
                    decimal promvalue = decimal.Zero;
                    //商品促销抓取
                    foreach (var promh in SysConfig.GetInstance().PromHList.OrderByDescending(p => p.PromType))
                    {
                        if (string.Compare(promh.PromType, "F", true) == 0)
                        {
                            continue;
                        }
                        if (promh.lstPromItem.FirstOrDefault(p => string.Compare(p.ItemCode, objDetail.ItemCode, true) == 0) == null)
                        {
                            continue;
                        }

                        // PromGradeId rules: empty means the header is skipped; "NONE" applies to
                        // everyone; "NOVIP" only when there is no customer; "VIP" only when there
                        // is a customer; any other value must equal the customer's gradeId,
                        // ignoring case.
                        if (string.IsNullOrEmpty(promh.PromGradeId))
                        {
                            continue;
                        }
                        if (string.Compare(promh.PromGradeId, "NONE", true) != 0)
                        {
                            if (string.Compare(promh.PromGradeId, "NOVIP", true) == 0)
                            {
                                if (objCust != null)
                                {
                                    continue;
                                }
                            }
                            else if (string.Compare(promh.PromGradeId, "VIP", true) == 0)
                            {
                                if (objCust == null)
                                {
                                    continue;
                                }
                            }
                            else if (objCust == null || string.Compare(promh.PromGradeId, objCust.gradeId, true) != 0)
                            {
                                continue;
                            }
                        }
                        // Both date bounds are inclusive: a header that starts or ends today still
                        // applies.
                        if (promh.PromEndDate < PromStartDate || promh.PromStartDate > PromStartDate)
                        {
                            continue;
                        }

                        // The start and end time strings are joined to today's date, so the window
                        // is within a single day; a line is priced only if the current minute is
                        // inside it, bounds included.
                        var time1 = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + promh.PromStartTime);
                        var time2 = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + promh.PromEndTime);
                        if (time2 < PromDateTime || time1 > PromDateTime)
                        {
                            continue;
                        }

                        // The header must be flagged 1 for today's weekday.
                        if (!((DayOfWeek.Saturday == day && promh.EFSat == 1) || (DayOfWeek.Friday == day && promh.EFFri == 1) || (DayOfWeek.Monday == day && promh.EFMon == 1) || (DayOfWeek.Sunday == day && promh.EFSun == 1) || (DayOfWeek.Thursday == day && promh.EFThu == 1) ||
                            (DayOfWeek.Tuesday == day && promh.EFTue == 1) || (DayOfWeek.Wednesday == day && promh.EFWed == 1)))
                        {
                            continue;
                        }

                        var objpromitem = promh.lstPromItem.FirstOrDefault(p => string.Compare(p.ItemCode, objDetail.ItemCode, true) == 0);
                        if (objpromitem == null)
                        {
                            continue;
                        }
                        // "S" sets a fixed promotion price. For example, retail 12.50 with an item
                        // value of 9.90 gives DiscountByOne 2.60, and a promotion record is added
                        // using that amount.
                        if (string.Compare(promh.PromType, "S", true) == 0)
                        {
                            promvalue = ConvertData.GetDecimalValue(objpromitem.ItemValue);
                            objDetail.DiscountByOne = Math.Round(objDetail.RetailPrice - promvalue, 2);
                            objDetail.IsDiscount = true;
                            objDetail.SalesPrice = promvalue;
                            objDetail.SellingPrice = objDetail.SalesPrice;
                            objDetail.ShopSalesPrice = objDetail.SalesPrice;
                            objDetail.OrgSalesPrice = objDetail.SalesPrice;
                            //促销添加促销单头和促销单身
                            var model = new SalesPromMaster
                            {
                                campaignCode = promh.PromCode,
                                campaignId = promh.Id,
                                campaignName = promh.PromName,
                                salesDate = objDetail.SalesDate,
                                discountAmt = objDetail.DiscountByOne,
                                limitDateRange = promh.limitDateRange,
                                limitCustQty = objpromitem.limitCustQty,
                                lineNo = objDetail.SalesPromList.Count + 1
                            };
                            // Customer fields on the promotion record are filled only when a
                            // customer is logged in; an anonymous sale leaves them unset.
                            if (objCust != null)
                            {
                                model.custId = objCust.id;
                                model.custCode = objCust.custCode;
                                model.custName = objCust.custName;
                            }
                            objDetail.SalesPromList.Add(model);
                        }
                        if (string.Compare(promh.PromType, "C", true) == 0)
                        {
                            // "C" applies only to single-unit lines. Among earlier lines of the
                            // same item, lstOld counts those not yet taken by this promotion and
                            // lstNew counts those that were. The current line gets the promotion
                            // price only when lstNew is smaller than lstOld.
                            if (objDetail.SalesQty == 1 && lstModel != null && lstModel.Count > 0)
                            {
                                //满足数量 促销表体添加数据
                                var lstOld = lstModel.FindAll(p => p.AllowChangeQtyAmt == true && string.Compare(p.ItemCode, objDetail.ItemCode, true) == 0);
                                var lstNew = lstModel.FindAll(p => p.AllowChangeQtyAmt == false && string.Compare(p.ItemCode, objDetail.ItemCode, true) == 0);
                                int oldcount = 0;
                                int newCount = 0;
                                if (lstOld != null && lstOld.Count > 0)
                                {
                                    oldcount = lstOld.Count; //已有数量
                                    if (lstNew != null && lstNew.Count > 0)
                                    {
                                        newCount = lstNew.Count;
                                    }
                                    if (newCount < oldcount)
                                    {
                                        promvalue = ConvertData.GetDecimalValue(objpromitem.ItemValue);
                                        objDetail.SalesPrice = promvalue;
                                        objDetail.SellingPrice = objDetail.SalesPrice;
                                        objDetail.OrgSalesPrice = objDetail.SalesPrice;
                                        objDetail.ShopSalesPrice = objDetail.SalesPrice;
                                        objDetail.DiscountByOne = Math.Round(objDetail.RetailPrice - promvalue, 2);
                                        // Setting AllowChangeQtyAmt to false marks this line as
                                        // already taken by the pairing, so later lines of the same
                                        // item count it in lstNew.
                                        objDetail.AllowChangeQtyAmt = false;
                                        objDetail.IsDiscount = true;
                                        //促销添加促销单头和促销单身
                                        var model = new SalesPromMaster
                                        {
                                            campaignCode = promh.PromCode,
                                            campaignId = promh.Id,
                                            campaignName = promh.PromName,
                                            salesDate = objDetail.SalesDate,
                                            discountAmt = objDetail.DiscountByOne,
                                            limitDateRange = promh.limitDateRange,
                                            limitCustQty = objpromitem.limitCustQty,
                                            lineNo = objDetail.SalesPromList.Count + 1
                                        };
                                        if (objCust != null)
                                        {
                                            model.custId = objCust.id;
                                            model.custCode = objCust.custCode;
                                            model.custName = objCust.custName;
                                        }
                                        objDetail.SalesPromList.Add(model);

                                    }
                                }
                            }
                        }
                    }
                    // Every line that got past the SingleDiscPrice check is added to lstModel,
                    // whether or not a promotion matched, so it can count as an earlier line for
                    // the "C" pairing.
                    lstModel.Add(objDetail);
                }
            }
        }

        /// <summary>
        /// 刷新促销信息
        /// </summary>
        /// <param name="calcAgain"></param>
        private void RefreshByProm(bool calcAgain)
        {
            // The promotion headers come from GetVerifyLstProm for the selected customer. If
            // calcAgain is true, the customer's prices are re-applied to each row before any
            // promotion runs.
            var lstPromH = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.全场折);
            if (calcAgain)
            {
                CommonSales.RefreshCustPrice(ucAndroidSalesRowList1.SalesItemList, SelectedCustomer, null);
            }
            List<SalesDetailMaster> ResultSales = null;
            // Only in SalesMode while selling at retail. The order is fixed: gift rows first, then
            // amount-based discounts, then single-item discounts, and DeassignSalesQty last, after
            // all rows are in place.
            if (SalesMode)
            {
                if (SalesStatus == SalesStatusEnum.零售商品)
                {
                    #region  单品买赠                                         
                    // Buy-and-get promotions return their gift rows through ResultSales by ref;
                    // those rows still have to be added to the row control here.
                    var lstSingleSkuProm = CommonSales.GetLstPromByCondition(lstPromH, PromTypeEnum.买就送);
                    if (lstSingleSkuProm != null && lstSingleSkuProm.Count > 0)
                    {

                        CommonSales.RefreshSingleSkuProm(SelectedCustomer, ucAndroidSalesRowList1.SalesItemList, lstSingleSkuProm, ref ResultSales);
                        if (ResultSales != null && ResultSales.Count > 0)
                        {                            //都是赠送品，需要汇总显示
                            // In the 促销汇总 merge mode, gifts are grouped by item code and price and
                            // their quantities summed. A group whose code and price match an
                            // existing row is added to that row; otherwise the first gift in the
                            // group is deep-cloned as a new row carrying the total quantity.
                            if (SysConfig.GetInstance().SysINIData.MergeSales == Common.MergeType.促销汇总)
                            {
                                ResultSales.Select(p => new { itemcode = p.ItemCode, price = p.SalesPrice }).Distinct().ToList().ForEach(item =>
                                {
                                    var temppros = ResultSales.FindAll(p => string.Compare(p.ItemCode, item.itemcode, true) == 0 && p.SalesPrice == item.price);
                                    var qty = temppros.Sum(sale => sale.SalesQty);
                                    // For example, two gift rows of item X at price 0 with
                                    // quantity 1 each, plus an existing X row at 0 with quantity
                                    // 1, leave one X row with quantity 3. Its first promotion
                                    // record's salesQty and itemQty are set to 3 to match.
                                    SalesDetailMaster salesDetailMaster = ucAndroidSalesRowList1.SalesItemList.Find(p => string.Compare(p.ItemCode, item.itemcode, true) == 0 && p.SalesPrice == item.price);
                                    if (salesDetailMaster != null)
                                    {
                                        salesDetailMaster.SalesQty = salesDetailMaster.SalesQty + qty;
                                        if (salesDetailMaster.SalesPromList != null && salesDetailMaster.SalesPromList.Count > 0)
                                        {
                                            salesDetailMaster.SalesPromList[0].salesQty = salesDetailMaster.SalesPromList[0].itemQty = salesDetailMaster.SalesQty;
                                        }
                                    }
                                    else
                                    {
                                        // The gift is deep-cloned so the new row does not share
                                        // the promotion object or its list with the gift row, and
                                        // the new row is numbered one past the current row count.
                                        var newSales = Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(temppros[0]);
                                        newSales.LineNo = ucAndroidSalesRowList1.SalesItemList.Count + 1;
                                        newSales.SalesQty = qty;
                                        if (newSales.SalesPromList != null && newSales.SalesPromList.Count > 0)
                                        {
                                            newSales.SalesPromList[0].salesQty = newSales.SalesPromList[0].itemQty = newSales.SalesQty;
                                        }
                                        AddNewUCSalesRow(newSales, true);
                                    }
                                });
                            }
                            else
                            {
                                // Without merging, each gift row is added on its own, numbered one
                                // past the current row count at the moment it is added.
                                ResultSales.ForEach(p =>
                                {
                                    p.LineNo = ucAndroidSalesRowList1.SalesItemList.Count + 1;
                                    AddNewUCSalesRow(p, true);
                                });
                            }
                        }
                    }
                    #endregion
                    #region 商品折扣金额
                    // Amount-based full-reduction or full-discount promotions change the existing
                    // rows in place and return no new rows.
                    var lstshopprom =
                       CommonSales.GetLstPromByCondition(lstPromH, PromTypeEnum.满减或满折);
                    CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, ucAndroidSalesRowList1.SalesItemList, lstshopprom);
                    #endregion


                    // ResultSales is cleared before it is reused by ref, so gift rows from the
                    // first step are not added a second time below.
                    ResultSales = null;
                    #region 单品特定折扣
                    var lstshopbytdprom =
                       CommonSales.GetLstPromByCondition(lstPromH, PromTypeEnum.单品优惠);
                    if (lstshopbytdprom != null && lstshopbytdprom.Count > 0)
                    {
                        // Any extra rows that the single-item promotion returns are added to the
                        // control the same way as gift rows.
                        CommonSales.RefreshShopByTdProm(SelectedCustomer, ucAndroidSalesRowList1.SalesItemList,
                            lstshopbytdprom, ref ResultSales);
                        if (ResultSales != null && ResultSales.Count > 0)
                        {
                            ResultSales.ForEach(p =>
                            {
                                p.LineNo = ucAndroidSalesRowList1.SalesItemList.Count + 1;
                                AddNewUCSalesRow(p, true);
                            });
                        }
                    }
                    #endregion
                    // DeassignSalesQty runs last, after every row is added and priced, over the
                    // full row list.
                    CommonSales.DeassignSalesQty(ucAndroidSalesRowList1.SalesItemList);
                }
            }
        }
    }
}
