/*
 * Lets a cashier pick or type coupon numbers during payment, checks each one against the coupon
 * service and turns accepted ones into discount entries for the owning FrmPay. A number comes from
 * the text box or from FrmCouponList and is looked up by GetResultCoupon behind a modal FrmWaiting
 * dialog. GetCoupon then screens it for duplicates, and CalcCouponByUsed prices it according to
 * whether it covers the whole order, some categories or a single item. Each priced coupon is
 * appended to lstCoupons by AddCoupon and, when newly added, shown as a UCCouponItem card whose
 * header is kept in lstUcItems. Deleting a card removes it from both lists, and CouponAgain
 * re-prices the kept coupons. Pricing reads LstSalesDetail and the owner's remaining amount, so
 * the form must be owned by a FrmPay.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia.Common;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.ItemManage;
    using DrasaRia.ItemManage.BLL;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.SysManage.Entity;
    using DrasaRia.TControl;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using TextBoxWatermark;

    /// <summary>
    /// Borderless popup owned by a FrmPay. lstCoupons holds the priced discount entries and
    /// lstUcItems holds the accepted coupon headers shown as cards; AddUcItem and DeleteCouponItem
    /// keep the card panel and lstUcItems in step.
    /// </summary>
    public class FrmUCoupon : DrasaRia.BaseForm
    {
        private IContainer components = null;
        public FlowLayoutPanel tlpItem;
        private PictureBox picCoupon;
        private Panel panel1;
        private Panel panel2;
        private TableLayoutPanel tlpContext;
        public TButton btnOk;
        public WatermarkTextBox txtCoupon;
        private Panel panel3;
        public TButton BtnQuery;

        /// <summary>
        /// Set to false by BtnOkClick just before HideCoupon is raised; no other code in this form
        /// sets it.
        /// </summary>
        public bool ActivateStatus { get; set; }

        /// <summary>
        /// Raised by BtnOkClick when OK is pressed with an empty text box. It passes the click's
        /// EventArgs, which is null when BtnOkClick is reached from QueryCoupon.
        /// </summary>
        public event EventHandler HideCoupon;

        /// <summary>
        /// Coupon headers accepted so far, one per card in tlpItem. GetCoupon compares a new number
        /// against their couponNo to reject duplicates.
        /// </summary>
        public List<CouponH> lstUcItems = new List<CouponH>();
        /// <summary>
        /// Priced discount entries. The pricing branches both read this list, to detect stacking
        /// and conflicts, and prune it with RemoveAll before adding, so entries of other coupons
        /// can disappear when a new coupon is priced.
        /// </summary>
        public List<ListCoupons> lstCoupons = new List<ListCoupons>();

        /// <summary>
        /// ParentForm becomes Owner and must be a FrmPay, because pricing casts Owner back to
        /// FrmPay to read its remaining amount. salesDetails is kept by reference as
        /// LstSalesDetail, and remainderPayAmt seeds RemainderPayAmt.
        /// </summary>
        public FrmUCoupon(FrmPay ParentForm, List<SalesDetailMaster> salesDetails, decimal remainderPayAmt)
        {
            this.InitializeComponent();
            this.Owner = ParentForm;
            this.SelectedCustomer = ParentForm.SelectedCustomer;

            // Manual placement 10 pixels right of and 232 pixels below the owner's top-left
            // corner, so the popup always opens at the same spot relative to the payment form.
            this.StartPosition = FormStartPosition.Manual; this.Location = new System.Drawing.Point(this.Owner.Location.X + 10, this.Owner.Location.Y + 232);

            // Hooked after InitializeComponent; TlpContextPaint draws the frame around the table
            // on each repaint.
            this.tlpContext.Paint += new PaintEventHandler(this.TlpContextPaint);

            LstSalesDetail = salesDetails;

            RemainderPayAmt = remainderPayAmt;
        }

        /// <summary>
        /// Amount still to pay, used as an upper bound on every discount. The constructor sets it,
        /// and the whole-order pricing branch replaces it with the smaller of the owner's current
        /// remainder and the eligible sales total; for example owner 80 and total 100 gives 80.
        /// </summary>
        public decimal RemainderPayAmt { get; set; }

        /// <summary>
        /// 选择客户
        /// </summary>
        public CustMaster SelectedCustomer
        {
            // Copied from the owner in the constructor. QueryCoupon opens the coupon list only
            // when this customer has a nonzero couponCount and a nonempty couponList, and
            // GetResultCoupon sends empty id, code and name when it is null.
            get;
            set;
        }

        /// <summary>
        /// 销售明细
        /// </summary>
        public List<SalesDetailMaster> LstSalesDetail
        {
            // The list the constructor received. Pricing filters it with FindAll and sums
            // SellingAmt, but does not change its items.
            get;
            set;
        }

        /// <summary>
        /// 是否能超出优惠券使用范围
        /// </summary>
        public bool IsSalesRange
        {
            // Overwritten with the coupon's own IsSalesRange each time CalcCouponByUsed gets past
            // the discount-goods filter. When it is false and a minimum spend applies, category
            // and item coupons test the minimum against only their matching lines instead of the
            // whole eligible order.
            get;
            set;
        } = true;

        /// <summary>
        /// 是否多券叠加按最低消费金额
        /// </summary>
        public bool IsOpenMinSales
        {
            // Reloaded from each coupon in CalcCouponByUsed and forced to false when the coupon's
            // minSalesAmt is missing or not positive, so it reflects only the last coupon priced.
            get;
            set;
        } = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws a one-pixel solid light gray-blue outline just inside tlpContext's bounds. Any
        /// drawing exception is swallowed, so a paint failure does not reach the message loop.
        /// </summary>
        private void TlpContextPaint(object sender, PaintEventArgs e)
        {
            try
            {
                Pen pen = new Pen(Color.FromArgb(203, 208, 219), 1);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                e.Graphics.DrawRectangle(pen, 0, 0, tlpContext.Width - 1, tlpContext.Height - 2);
            }
            catch
            {
                //DO NOTHING
            }
        }

        /// <summary>
        /// Enter goes straight to QueryCoupon. When the customer has stored coupons, QueryCoupon
        /// ignores the typed text and opens the list instead.
        /// </summary>
        private void TxtCouponKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.QueryCoupon();
            }
        }

        /// <summary>
        /// Chooses where the coupon number comes from: the customer's stored coupons when there are
        /// any, otherwise the trimmed text box.
        /// </summary>
        private void QueryCoupon()
        {
            // All four checks are needed. A customer with a nonzero couponCount but a null or
            // empty couponList falls through to the text box path.
            if (SelectedCustomer != null && SelectedCustomer.couponCount != 0 && SelectedCustomer.couponList != null && SelectedCustomer.couponList.Count > 0)
            {
                // Modal list of the customer's coupons. Any result other than OK, such as closing
                // or cancelling, leaves this form unchanged.
                FrmCouponList frmCoupon = new FrmCouponList(SelectedCustomer);
                frmCoupon.StartPosition = FormStartPosition.CenterScreen;
                frmCoupon.ShowDialog();
                if (frmCoupon.DialogResult != DialogResult.OK)
                {
                    return;
                }

                // Looks up the chosen coupon's couponNo exactly as if it had been typed.
                GetResultCoupon(frmCoupon.CurrentDetail.couponNo);

                // Acts like pressing OK. A successful add clears txtCoupon, so BtnOkClick finds
                // the box empty and hides the popup through HideCoupon. If text is left in the
                // box, BtnOkClick calls QueryCoupon again and the list reopens.
                this.BtnOkClick(null, null);
            }
            else
            {
                // With no stored coupons, an empty text box reaches GetResultCoupon, which then
                // does nothing.
                GetResultCoupon(this.txtCoupon.Text.Trim());
            }
            
        }

        /// <summary>
        /// Looks up one coupon number on the coupon service and hands a valid header to GetCoupon.
        /// A null or empty number returns at once. An error message from the waiting dialog, or a
        /// nonzero response code carrying a msg, is shown and clears the text box. A response with
        /// Success false or without data is dropped without any message.
        /// </summary>
        private void GetResultCoupon(string strCode)
        {
            if (!string.IsNullOrEmpty(strCode))
            {
                CouponData couponData = null;

                // The lookup runs inside FrmWaiting's delegate. couponData is a captured local
                // that the delegate assigns and that is read only after ShowDialog returns.
                FrmWaiting waiting = new FrmWaiting((object sends, EventArgs obj) => {

                    // Without a selected customer, the lookup is sent with empty customer id, code
                    // and name.
                    string custId = (SelectedCustomer == null ? "" : SelectedCustomer.id);
                    string custCode = (SelectedCustomer == null ? "" : SelectedCustomer.custCode);
                    string custName = (SelectedCustomer == null ? "" : SelectedCustomer.custName);

                    couponData = CouponBLL.GetInstance().GetCheckCoupon(this.StoreId, strCode, custId, custCode, custName);

                }, 30, "正在飞速查询优惠券信息,请稍后...", false, true);
                waiting.TopMost = true;
                waiting.ShowDialog();

                // A non-empty Message from the waiting dialog counts as a failed lookup. Its timer
                // and the dialog are released before the message box is shown, and the typed
                // number is cleared.
                string msg = waiting.Message;
                if (!string.IsNullOrEmpty(msg))
                {
                    waiting._Timer.Dispose();
                    waiting._Timer = null;
                    waiting.Dispose(); waiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(10);
                    DrasaRiaMessageBox.ShowMsg(msg);
                    this.txtCoupon.Text = "";
                    return;
                }

                // The same release sequence as the failure path, done before couponData is read.
                waiting._Timer.Dispose();
                waiting._Timer = null;
                waiting.Dispose(); waiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(10);

                // Only a successful response is examined. Code 0 with data leads to pricing; any
                // other code shows the service's msg when it has one.
                if (couponData.Success)
                {
                    if (couponData.code.Equals(0))
                    {
                        if (couponData.data != null)
                        {
                            CouponH posCoupondetail = couponData.data;

                            GetCoupon(posCoupondetail);
                        }
                    }
                    else
                    {
                        // A nonzero code with an empty msg is ignored silently and leaves the text
                        // box as it is.
                        if (!string.IsNullOrEmpty(couponData.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(couponData.msg);
                            this.txtCoupon.Text = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rejects a number already held in lstUcItems; otherwise prices the coupon with Add true
        /// so that a card is created.
        /// </summary>
        private void GetCoupon(CouponH couponH)
        {
            if (lstUcItems != null && lstUcItems.Count > 0)
            {
                // The number compared is the detail coupon number when isOpenCommonCode is "0" and
                // the shared commonCode when it is "1". CalcCouponByUsed stores the same choice in
                // couponNo, so held and new coupons are compared like for like. For any other flag
                // value the empty string is compared.
                string couponNo = "";
                if ((couponH.isOpenCommonCode ?? "") == "0")
                {
                    couponNo = couponH.posCoupondetail.couponNo;
                }
                if ((couponH.isOpenCommonCode ?? "") == "1")
                {
                    couponNo = couponH.commonCode;
                }

                // Matches on couponNo. On a hit, the duplicate message is shown, the box is
                // cleared and nothing is priced.
                CouponH isCoupon = lstUcItems.Find(p => p.couponNo.Equals(couponNo));
                if (isCoupon != null)
                {
                    DrasaRiaMessageBox.ShowMsg("请不要选择相同劵号！");
                    this.txtCoupon.Text = "";
                    return;
                }
            }

            CalcCouponByUsed(couponH, true);
        }

        /// <summary>
        /// Re-prices every held coupon in lstUcItems order against the current sales lines and the
        /// remaining amount. It does not clear lstCoupons itself. Add controls whether each pass
        /// also goes through AddUcItem, which creates a card and a lstUcItems entry.
        /// </summary>
        public void CouponAgain(bool Add)
        {
            this.lstUcItems.ForEach(couponH => { CalcCouponByUsed(couponH, Add); });
        }

        private void CalcCouponByOrder(CouponH couponH, bool Add)
        {
            couponH.couponNo = couponH.posCoupondetail.couponNo;

            CouponTypeEnum couponType = couponH.CouponTypeE;
            decimal couponValue = couponH.couponValue.GetValueOrDefault();
            List<CouponItems> couponItems = couponH.couponItems;

            bool isOpenMinSales = couponH.IsOpenMinSales;
            decimal minSalesAmt = 0.000M;
            if (isOpenMinSales)
            {
                minSalesAmt = couponH.minSalesAmt.GetValueOrDefault();
            } 

            if (minSalesAmt <= 0)
            {
                isOpenMinSales = false;
            }

            List<SalesDetailMaster> lstSales = LstSalesDetail;

            decimal sumAmt = LstSalesDetail.Sum(p => p.SellingAmt);

            RemainderPayAmt = ((FrmPay)this.Owner).RemainderPayAmt;
            decimal maxSalesAmt = this.RemainderPayAmt;
            if (this.RemainderPayAmt >= sumAmt)
            {
                maxSalesAmt = sumAmt;
            }
            if (this.RemainderPayAmt < sumAmt)
            {
                maxSalesAmt = this.RemainderPayAmt;
            }
            RemainderPayAmt = maxSalesAmt;
            //全单优惠券
            if (couponType == CouponTypeEnum.NoBarcode || couponType == CouponTypeEnum.WholeDisCount)
            {
                List<ListCoupons> lstNoDetailCoupons = lstCoupons.FindAll(p => p.CouponType == CouponTypeEnum.NoBarcode || p.CouponType == CouponTypeEnum.WholeDisCount);
                if (lstNoDetailCoupons != null && lstNoDetailCoupons.Count > 0 && !DrasaRia.SysConfig.GetInstance().IsSuperPosition)
                {
                    return;
                }

                lstCoupons.RemoveAll(p => p.CouponType != CouponTypeEnum.NoBarcode && p.CouponType != CouponTypeEnum.WholeDisCount);

                //打折
                if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                {
                    if (couponValue == 0)
                    {
                        couponValue = RemainderPayAmt;
                    }
                    else
                    {
                        if (couponValue == new decimal(100))
                        {
                            return;
                        }
                        couponValue = CommonSales.GetRoundValue(Math.Floor(lstSales.Sum(p => p.SellingAmt) * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                    }
                }

                decimal discountAmt = 0.00M;
                decimal salesAmt = lstSales.Sum(p => p.SellingAmt);
                if (RemainderPayAmt >= salesAmt)
                {
                    discountAmt = salesAmt;
                }
                else if (RemainderPayAmt < salesAmt)
                {
                    discountAmt = RemainderPayAmt;
                }
                
                AddCoupon(couponH, couponValue, discountAmt, null, couponType, "full", null);

                if (Add)
                {
                    AddUcItem(couponH);
                }
            }
            //类别优惠券
            else if (couponType == CouponTypeEnum.Category || couponType == CouponTypeEnum.CategoryDis)
            {
                if (couponItems == null || couponItems.Count == 0)
                {
                    return;
                }

                List<ListCoupons> lstNoDetailCoupons = lstCoupons.FindAll(p => p.CouponType == CouponTypeEnum.NoBarcode || p.CouponType == CouponTypeEnum.WholeDisCount);

                if (lstNoDetailCoupons == null || lstNoDetailCoupons.Count == 0)
                {
                    List<string> couponCatetorys = new List<string>();

                    List<SalesDetailMaster> lstSaleDetail = new List<SalesDetailMaster>();

                    List<ListCoupons> lstCateSkuCoupons = new List<ListCoupons>();

                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                    {
                        couponCatetorys = couponItems.Select(p => p.itemName).Distinct().ToList();

                        lstSaleDetail = lstSales.FindAll(p => couponCatetorys.Contains(p.CategoryName));
                    }

                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                    {
                        couponCatetorys = couponItems.Select(p => p.itemId).Distinct().ToList();

                        lstSaleDetail = lstSales.FindAll(p => couponCatetorys.Contains(p.CategoryId));
                    }
                    if (lstSaleDetail == null || lstSaleDetail.Count == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(couponType == CouponTypeEnum.Category ? "所有商品不支持该类别抵扣券!" : "所有商品不支持该类别打折券");
                        return;
                    }

                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                    {
                        lstCateSkuCoupons = lstCoupons.FindAll(p => couponCatetorys.Contains(p.CategoryName) && p.ItemId == "" && p.ItemType == "cate");
                    }

                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                    {
                        lstCateSkuCoupons = lstCoupons.FindAll(p => couponCatetorys.Contains(p.CategoryId) && p.ItemId == "" && p.ItemType == "cate");
                    }

                    if (lstCateSkuCoupons != null && lstCateSkuCoupons.Count > 0)
                    {
                        if (!DrasaRia.SysConfig.GetInstance().IsSuperPosition)
                        {
                            return;
                        }

                        decimal sumDetailAmt = lstSaleDetail.Sum(p => p.SellingAmt);
                        decimal sumDetailCouponAmt = lstCateSkuCoupons.Sum(p => p.CouponAmt);
                        decimal diffDetailAmt = sumDetailAmt - sumDetailCouponAmt;
                        if (diffDetailAmt <= 0)
                        {
                            return;
                        }

                        if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                        {
                            lstCoupons.RemoveAll(p => couponCatetorys.Contains(p.CategoryName) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }

                        if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                        {
                            lstCoupons.RemoveAll(p => couponCatetorys.Contains(p.CategoryId) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }

                        decimal discountDetailAmt = 0.00M;
                        SalesDetailMaster salesDetailItem = lstSaleDetail.OrderByDescending(p => p.SellingAmt).First();
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Value)
                        {
                            if (this.RemainderPayAmt >= diffDetailAmt)
                            {
                                discountDetailAmt = diffDetailAmt;
                            }
                            if (this.RemainderPayAmt < diffDetailAmt)
                            {
                                discountDetailAmt = this.RemainderPayAmt;
                            }
                        }
                        //打折
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = diffDetailAmt;
                            }
                            else
                            {
                                if (couponValue == new decimal(100))
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(diffDetailAmt * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                            }
                            if (this.RemainderPayAmt >= couponValue)
                            {
                                discountDetailAmt = couponValue;
                            }
                            if (this.RemainderPayAmt < couponValue)
                            {
                                discountDetailAmt = this.RemainderPayAmt;
                            }
                        }

                        AddCoupon(couponH, couponValue, discountDetailAmt, salesDetailItem, couponType, "cate", couponCatetorys);
                        if (Add)
                        {
                            AddUcItem(couponH);
                        }
                    }
                    else
                    {
                        if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                        {
                            lstCoupons.RemoveAll(p => couponCatetorys.Contains(p.CategoryName) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }

                        if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                        {
                            lstCoupons.RemoveAll(p => couponCatetorys.Contains(p.CategoryId) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }
                        decimal sumSeildtailAmt = lstSaleDetail.Sum(p => p.SellingAmt);
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = sumSeildtailAmt;
                            }
                            else
                            {
                                if (couponValue == new decimal(100))
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(lstSaleDetail.Sum(p => p.SellingAmt) * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                            }
                        }
                        decimal discountAmt = 0.00M;
                        if (sumSeildtailAmt >= couponValue)
                        {
                            discountAmt = couponValue;
                        }
                        if (sumSeildtailAmt < couponValue)
                        {
                            discountAmt = sumSeildtailAmt;
                        }
                        if (this.RemainderPayAmt < discountAmt)
                        {
                            discountAmt = this.RemainderPayAmt;
                        }
                        SalesDetailMaster salesDetailItem = lstSaleDetail.OrderByDescending(p => p.SellingAmt).First();

                        AddCoupon(couponH, couponValue, discountAmt, salesDetailItem, couponType, "cate", couponCatetorys);

                        if (Add)
                        {
                            AddUcItem(couponH);
                        }
                    }
                }
            }
            //单品优惠
            else if (couponType == CouponTypeEnum.Goods || couponType == CouponTypeEnum.GoodsDis)
            {
                if (couponItems == null || couponItems.Count == 0)
                {
                    return;
                }

                List<ListCoupons> lstNoDetailCoupons = lstCoupons.FindAll(p => p.CouponType == CouponTypeEnum.NoBarcode || p.CouponType == CouponTypeEnum.WholeDisCount);

                if (lstNoDetailCoupons == null || lstNoDetailCoupons.Count == 0)
                {
                    CouponItems itemCoupon = couponItems[0];
                    List<string> extends = null;

                    List<SalesDetailMaster> lstSaleDetail = new List<SalesDetailMaster>();

                    List<ListCoupons> lstCateCoupons = new List<ListCoupons>();
                    List<ListCoupons> lstSkuCoupons = new List<ListCoupons>();

                    lstSaleDetail = lstSales.FindAll(p => p.ItemCode.Equals(itemCoupon.itemCode));
                    if (lstSaleDetail == null || lstSaleDetail.Count == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(couponType == CouponTypeEnum.Goods ? "所有商品不支持该单品抵扣券!" : "所有商品不支持该单品打折券");
                        return;
                    }

                    SalesDetailMaster salesItem = lstSaleDetail[0];

                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                    {
                        lstCateCoupons = lstCoupons.FindAll(p => p.CategoryName.Equals(salesItem.CategoryName) && p.ItemType == "cate");
                    }

                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                    {
                        lstCateCoupons = lstCoupons.FindAll(p => p.CategoryId.Equals(salesItem.CategoryId) && p.ItemType == "cate");
                    }

                    if (lstCateCoupons != null && lstCateCoupons.Count > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("已使用过包含单品优惠的类别优惠券!");
                        return;
                    }

                    lstSkuCoupons = lstCoupons.FindAll(p => p.ItemCode.Equals(itemCoupon.itemCode) && p.ItemType == "sku");
                    if (lstSkuCoupons != null && lstSkuCoupons.Count > 0)
                    {
                        if (!DrasaRia.SysConfig.GetInstance().IsSuperPosition)
                        {
                            return;
                        }

                        decimal sumDetailAmt = lstSaleDetail.Sum(p => p.SellingAmt);
                        decimal sumDetailCouponAmt = lstSkuCoupons.Sum(p => p.CouponAmt);
                        decimal diffDetailAmt = sumDetailAmt - sumDetailCouponAmt;//相同商品的新增券的金额要排除相同商品已使用的券金额，所以要减去相同商品已使用的金额
                        if (diffDetailAmt <= 0)
                        {
                            return;
                        }

                        decimal discountDetailAmt = 0.00M;
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Value)
                        {
                            if (this.RemainderPayAmt >= diffDetailAmt)
                            {
                                discountDetailAmt = diffDetailAmt;
                            }
                            if (this.RemainderPayAmt < diffDetailAmt)
                            {
                                discountDetailAmt = this.RemainderPayAmt;
                            }
                        }
                        //打折
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = diffDetailAmt;
                            }
                            else
                            {
                                if (couponValue == new decimal(100))
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(diffDetailAmt * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                            }
                            if (this.RemainderPayAmt >= couponValue)
                            {
                                discountDetailAmt = couponValue;
                            }
                            if (this.RemainderPayAmt < couponValue)
                            {
                                discountDetailAmt = this.RemainderPayAmt;
                            }
                        }
                        
                        extends = new List<string>(); extends.Add(itemCoupon.itemCode);
                        AddCoupon(couponH, couponValue, discountDetailAmt, salesItem, couponType, "sku", extends);

                        if (Add)
                        {
                            AddUcItem(couponH);
                        }
                    }
                    else
                    {
                        decimal sumSeildtailAmt = lstSaleDetail.Sum(p => p.SellingAmt);
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = sumSeildtailAmt;
                            }
                            else
                            {
                                if (couponValue == new decimal(100))
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(sumSeildtailAmt * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                            }
                        }
                        decimal discountAmt = 0.00M;
                        if (sumSeildtailAmt >= couponValue)
                        {
                            discountAmt = couponValue;
                        }
                        if (sumSeildtailAmt < couponValue)
                        {
                            discountAmt = sumSeildtailAmt;
                        }
                        if (this.RemainderPayAmt < discountAmt)
                        {
                            discountAmt = this.RemainderPayAmt;
                        }
                        extends = new List<string>(); extends.Add(itemCoupon.itemCode);
                        AddCoupon(couponH, couponValue, discountAmt, salesItem, couponType, "sku", extends);

                        if (Add)
                        {
                            AddUcItem(couponH);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prices one coupon header against the sales lines and, if it applies, records it through
        /// AddCoupon, and also through AddUcItem when Add is true. The steps are: set couponNo,
        /// resolve the minimum-spend rule, narrow the lines by the discount-goods setting, then
        /// branch on coupon type into whole order (NoBarcode, WholeDisCount), category (Category,
        /// CategoryDis) or single item (Goods, GoodsDis). Each rejection returns early, some with a
        /// message and some silently. Any other coupon type records nothing.
        /// </summary>
        private void CalcCouponByUsed(CouponH couponH, bool Add)
        {
            // couponNo is written back onto the header here. GetCoupon's duplicate check and
            // DeleteCouponItem's removal by number both rely on it later.
            if ((couponH.isOpenCommonCode ?? "") == "0")
            {
                couponH.couponNo = couponH.posCoupondetail.couponNo;
            }
            if ((couponH.isOpenCommonCode ?? "") == "1")
            {
                couponH.couponNo = couponH.commonCode;
            }

            CouponTypeEnum couponType = couponH.CouponTypeE;
            // A missing couponValue counts as 0. For percentage coupons, 0 is treated below as
            // covering the whole eligible amount.
            decimal couponValue = couponH.couponValue.GetValueOrDefault();
            List<CouponItems> couponItems = couponH.couponItems;
            string Message = "";
            // Minimum spend applies only when the coupon enables it and its minSalesAmt is above
            // zero. For example, an enabled rule with a missing amount gives 0 and is switched
            // off.
            IsOpenMinSales= couponH.IsOpenMinSales;
            decimal minSalesAmt = 0.000M;
            if (IsOpenMinSales)
            {
                minSalesAmt = couponH.minSalesAmt.GetValueOrDefault();                
            }

            if (minSalesAmt <= 0)
            {
                IsOpenMinSales = false;
            }
            
            // lstSales starts as every line. IncludeNoDis No keeps only lines with EnjoyVIPPrice
            // true, Yes keeps only lines with it false, and any other value keeps all lines.
            List<SalesDetailMaster> lstSales = LstSalesDetail;
            if (couponH.IncludeNoDis == IncludeDis.No)
            {
                lstSales = LstSalesDetail.FindAll(p => p.EnjoyVIPPrice == true);
                // An empty narrowed list stops pricing. The message quotes the minimum spend, or
                // says there are no eligible goods when there is no minimum.
                if (lstSales == null || lstSales.Count <= 0)
                {
                    Message = string.Format("已排除不打折商品,未达到最低消费标准{0}!", minSalesAmt);
                    if (minSalesAmt <= 0)
                    {
                        Message = "已排除不打折商品,无任何可以使用消费券的商品!";
                    }
                    DrasaRiaMessageBox.ShowMsg(Message);
                    return;
                }
            }
            // Mirror of the No case for lines without EnjoyVIPPrice; the box is not cleared on
            // these two rejections.
            if (couponH.IncludeNoDis == IncludeDis.Yes)
            {
                lstSales = LstSalesDetail.FindAll(p => p.EnjoyVIPPrice == false);
                if (lstSales == null || lstSales.Count <= 0)
                {
                    Message = string.Format("已排除打折商品,未达到最低消费标准{0}!", minSalesAmt);
                    if (minSalesAmt <= 0)
                    {
                        Message = "已排除打折商品,无任何可以使用消费券的商品!";
                    }
                    DrasaRiaMessageBox.ShowMsg(Message);
                    return;
                }
            }
            // sumAmt is the total of the narrowed lines. It is the base for the minimum-spend test
            // below unless a category or item coupon replaces it with its own subtotal.
            IsSalesRange = couponH.IsSalesRange;
            decimal sumAmt = lstSales.Sum(p => p.SellingAmt);

            //全单优惠券

            if (couponType == CouponTypeEnum.NoBarcode || couponType == CouponTypeEnum.WholeDisCount)
            {
                // Whole-order minimum spend. For example, minSalesAmt 100 against eligible lines
                // worth 95 rejects the coupon, clears the box and shows the shortfall with the
                // currency symbol, prefixed by which goods were excluded.
                if (IsOpenMinSales && minSalesAmt > sumAmt)
                {
                    Message = string.Format("优惠券使用范围内的商品未达到最低消费标准" + DrasaRia.SysConfig.GetInstance().paySymbol + "{0}!", minSalesAmt);
                    if (couponH.IncludeNoDis == IncludeDis.No)
                    {
                        Message = "已排除不打折商品," + Message;
                    }
                    if (couponH.IncludeNoDis == IncludeDis.Yes)
                    {
                        Message = "已排除打折商品," + Message;
                    }

                    this.txtCoupon.Text = string.Empty;
                    DrasaRiaMessageBox.ShowMsg(Message);
                    return;
                }
                // Refreshes the remaining amount from the owner and caps it at the eligible total.
                // Owner remainder 80 with eligible 100 keeps 80; owner remainder 120 with eligible
                // 100 gives 100.
                RemainderPayAmt = ((FrmPay)this.Owner).RemainderPayAmt;
                decimal maxSalesAmt = this.RemainderPayAmt;
                if (this.RemainderPayAmt >= sumAmt)
                {
                    maxSalesAmt = sumAmt;
                }
                if (this.RemainderPayAmt < sumAmt)
                {
                    maxSalesAmt = this.RemainderPayAmt;
                }
                RemainderPayAmt = maxSalesAmt;

                // When a whole-order entry is already present, IsSatisfy decides whether another
                // may stack. When it refuses, the coupon is dropped without a message.
                List<ListCoupons> lstNoDetailCoupons = lstCoupons.FindAll(p => p.CouponType == CouponTypeEnum.NoBarcode || p.CouponType == CouponTypeEnum.WholeDisCount);
                if (lstNoDetailCoupons != null && lstNoDetailCoupons.Count > 0 && IsSatisfy(couponH, lstCoupons) == false)
                {
                    return;
                }

                // A whole-order coupon takes precedence, so every category and item entry is
                // removed from lstCoupons before it is added. Their cards and lstUcItems entries
                // are left in place.
                lstCoupons.RemoveAll(p => p.CouponType != CouponTypeEnum.NoBarcode && p.CouponType != CouponTypeEnum.WholeDisCount);

                //打折
                if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                {
                    // For a percentage coupon, couponValue is the percentage the customer still
                    // pays. A value of 0 discounts the whole remaining amount, and 100 means no
                    // discount, so the coupon is dropped. Otherwise the discount is the eligible
                    // total times (100 - value) / 100, truncated to cents before
                    // CommonSales.GetRoundValue. For example, 99.99 at 85 gives 14.9985, which is
                    // 1499.85 cents, floored to 14.99.
                    if (couponValue == 0)
                    {
                        couponValue = RemainderPayAmt;
                    }
                    else
                    {
                        if (couponValue == new decimal(100))
                        {
                            return;
                        }
                        couponValue = CommonSales.GetRoundValue(Math.Floor(lstSales.Sum(p => p.SellingAmt) * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                    }
                }

                // The coverable amount is the smaller of the capped remainder and the eligible
                // total, and AddCoupon then takes the smaller of that and couponValue. With
                // remainder 80 and eligible 100, face value 30 records 30 and face value 90
                // records 80.
                decimal discountAmt = 0.00M;
                decimal salesAmt = lstSales.Sum(p => p.SellingAmt);
                if (RemainderPayAmt >= salesAmt)
                {
                    discountAmt = salesAmt;
                }
                else if (RemainderPayAmt < salesAmt)
                {
                    discountAmt = RemainderPayAmt;
                }

                // Whole-order entries carry no sales line and no category or item fields.
                AddCoupon(couponH, couponValue, discountAmt, null, couponType, "full", null);

                if (Add)
                {
                    AddUcItem(couponH);
                }
            }
            //类别优惠券
            else if (couponType == CouponTypeEnum.Category || couponType == CouponTypeEnum.CategoryDis)
            {
                // A category coupon without category items is ignored silently.
                if (couponItems == null || couponItems.Count == 0)
                {
                    return;
                }

                // Category coupons are priced only when no whole-order entry exists. Otherwise
                // nothing happens and no message is shown.
                List<ListCoupons> lstNoDetailCoupons = lstCoupons.FindAll(p => p.CouponType == CouponTypeEnum.NoBarcode || p.CouponType == CouponTypeEnum.WholeDisCount);

                if (lstNoDetailCoupons == null || lstNoDetailCoupons.Count == 0)
                {
                    List<string> couponCatetorys = new List<string>();
                    
                    List<SalesDetailMaster> lstSaleDetail = new List<SalesDetailMaster>();

                    List<ListCoupons> lstCateSkuCoupons = new List<ListCoupons>();

                    // Categories are matched by name (itemName against CategoryName) when
                    // yunVersionData is set, and by id (itemId against CategoryId) for GoodTraffic
                    // stores. When both hold, the id match wins because it runs second. When
                    // neither holds, the lists stay empty and the coupon is rejected as
                    // unsupported.
                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                    {
                        couponCatetorys = couponItems.Select(p => p.itemName).Distinct().ToList();

                        lstSaleDetail = lstSales.FindAll(p => couponCatetorys.Contains(p.CategoryName));
                    }

                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                    {
                        couponCatetorys = couponItems.Select(p => p.itemId).Distinct().ToList();

                        lstSaleDetail = lstSales.FindAll(p => couponCatetorys.Contains(p.CategoryId));
                    }
                    if (lstSaleDetail == null || lstSaleDetail.Count == 0)
                    {
                        Message = couponType == CouponTypeEnum.Category ? "所有商品不支持该类别抵扣券!" : "所有商品不支持该类别打折券";
                        DrasaRiaMessageBox.ShowMsg(Message);
                        return;
                    }

                    // Subtotal of the matching lines. A zero or negative subtotal rejects the
                    // coupon with the minimum-spend message.
                    decimal sumDetailAmt = lstSaleDetail.Sum(p => p.SellingAmt);
                    if (sumDetailAmt <= 0)
                    {
                        Message = string.Format("优惠券使用范围内的商品未达到最低消费标准" + DrasaRia.SysConfig.GetInstance().paySymbol + "{0}!", minSalesAmt);
                        DrasaRiaMessageBox.ShowMsg(Message);
                        return;
                    }
                    // When IsSalesRange is false, the minimum is tested against the category
                    // subtotal instead of the whole eligible order. For example, with order 200,
                    // category 60 and minimum 100, the test passes when the flag is true and fails
                    // when it is false.
                    if (IsOpenMinSales && !IsSalesRange)
                    {
                        sumAmt = sumDetailAmt;
                    }
                    if (IsOpenMinSales && minSalesAmt > sumAmt)
                    {
                        Message = string.Format("优惠券使用范围内的商品未达到最低消费标准" + DrasaRia.SysConfig.GetInstance().paySymbol + "{0}!", minSalesAmt);
                        if (couponH.IncludeNoDis == IncludeDis.No)
                        {
                            Message = "已排除不打折商品," + Message;
                        }
                        if (couponH.IncludeNoDis == IncludeDis.Yes)
                        {
                            Message = "已排除打折商品," + Message;
                        }

                        this.txtCoupon.Text = string.Empty;
                        DrasaRiaMessageBox.ShowMsg(Message);
                        return;
                    }

                    // Existing category entries for the same categories (ItemType "cate" with an
                    // empty ItemId) mean the new coupon would stack on top of them.
                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                    {
                        lstCateSkuCoupons = lstCoupons.FindAll(p => couponCatetorys.Contains(p.CategoryName) && p.ItemId == "" && p.ItemType == "cate");
                    }

                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                    {
                        lstCateSkuCoupons = lstCoupons.FindAll(p => couponCatetorys.Contains(p.CategoryId) && p.ItemId == "" && p.ItemType == "cate");
                    }

                    // Stacking needs SysConfig IsSuperPosition; without it the coupon is dropped
                    // silently. With it, only the part of the category subtotal not yet covered is
                    // available: subtotal 150 with 40 already applied leaves 110, and nothing left
                    // means no entry.
                    if (lstCateSkuCoupons != null && lstCateSkuCoupons.Count > 0)
                    {
                        if (!DrasaRia.SysConfig.GetInstance().IsSuperPosition)
                        {
                            return;
                        }

                        decimal sumDetailCouponAmt = lstCateSkuCoupons.Sum(p => p.CouponAmt);
                        decimal diffDetailAmt = sumDetailAmt - sumDetailCouponAmt;
                        if (diffDetailAmt <= 0)
                        {
                            return;
                        }

                        // Item-level entries inside these categories are removed from lstCoupons
                        // before the category entry is added. The same pruning happens in the
                        // first-coupon path below.
                        if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                        {
                            lstCoupons.RemoveAll(p => couponCatetorys.Contains(p.CategoryName) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }

                        if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                        {
                            lstCoupons.RemoveAll(p => couponCatetorys.Contains(p.CategoryId) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }

                        decimal discountDetailAmt = 0.00M;
                        // The category entry is tied to the matching line with the largest
                        // SellingAmt, whose category fields AddCoupon copies. The full category
                        // list goes into ListDescription.
                        SalesDetailMaster salesDetailItem = lstSaleDetail.OrderByDescending(p => p.SellingAmt).First();
                        // A fixed-value coupon may cover up to the uncovered amount, capped by
                        // RemainderPayAmt, and AddCoupon then limits it to the face value. This
                        // branch uses RemainderPayAmt as it stands; only the whole-order branch
                        // reloads it from the owner.
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Value)
                        {
                            if (this.RemainderPayAmt >= diffDetailAmt)
                            {
                                discountDetailAmt = diffDetailAmt;
                            }
                            if (this.RemainderPayAmt < diffDetailAmt)
                            {
                                discountDetailAmt = this.RemainderPayAmt;
                            }
                        }
                        //打折
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                        {
                            // Percentage pricing here uses the uncovered amount as its base, so a
                            // stacked coupon discounts only what earlier entries left. The result
                            // is then capped by RemainderPayAmt.
                            if (couponValue == 0)
                            {
                                couponValue = diffDetailAmt;
                            }
                            else
                            {
                                if (couponValue == new decimal(100))
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(diffDetailAmt * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                            }
                            if (this.RemainderPayAmt >= couponValue)
                            {
                                discountDetailAmt = couponValue;
                            }
                            if (this.RemainderPayAmt < couponValue)
                            {
                                discountDetailAmt = this.RemainderPayAmt;
                            }
                        }

                        AddCoupon(couponH, couponValue, discountDetailAmt, salesDetailItem, couponType, "cate", couponCatetorys);

                        if (Add)
                        {
                            AddUcItem(couponH);
                        }
                    }
                    else
                    {
                        // First category coupon for these categories. Item entries in them are
                        // pruned, and the whole category subtotal becomes the base.
                        if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                        {
                            lstCoupons.RemoveAll(p => couponCatetorys.Contains(p.CategoryName) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }

                        if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                        {
                            lstCoupons.RemoveAll(p => couponCatetorys.Contains(p.CategoryId) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }

                        //打折
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = sumDetailAmt;
                            }
                            else
                            {
                                if (couponValue == new decimal(100))
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(sumDetailAmt * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                            }
                        }

                        // The discount is the smaller of couponValue and the category subtotal,
                        // then capped by RemainderPayAmt. For example, value 50, subtotal 30 and
                        // remainder 100 give 30.
                        decimal discountAmt = 0.00M;
                        if (sumDetailAmt >= couponValue)
                        {
                            discountAmt = couponValue;
                        }
                        if (sumDetailAmt < couponValue)
                        {
                            discountAmt = sumDetailAmt;
                        }
                        if (RemainderPayAmt < discountAmt)
                        {
                            discountAmt = RemainderPayAmt;
                        }

                        SalesDetailMaster salesDetailItem = lstSaleDetail.OrderByDescending(p => p.SellingAmt).First();
                        AddCoupon(couponH, couponValue, discountAmt, salesDetailItem, couponType, "cate", couponCatetorys);

                        if (Add)
                        {
                            AddUcItem(couponH);
                        }
                    }
                }
            }
            //单品优惠
            else if (couponType == CouponTypeEnum.Goods || couponType == CouponTypeEnum.GoodsDis)
            {
                // Item coupons use only the first couponItems entry. Like category coupons, they
                // are priced only when no whole-order entry exists.
                if (couponItems == null || couponItems.Count == 0)
                {
                    return;
                }

                List<ListCoupons> lstNoDetailCoupons = lstCoupons.FindAll(p => p.CouponType == CouponTypeEnum.NoBarcode || p.CouponType == CouponTypeEnum.WholeDisCount);

                if (lstNoDetailCoupons == null || lstNoDetailCoupons.Count == 0)
                {
                    CouponItems itemCoupon = couponItems[0];
                    List<string> extends = null;

                    List<SalesDetailMaster> lstSaleDetail = new List<SalesDetailMaster>();

                    List<ListCoupons> lstCateCoupons = new List<ListCoupons>();
                    List<ListCoupons> lstSkuCoupons = new List<ListCoupons>();

                    // Every sales line with that item code counts. salesItem, the first of these
                    // lines, supplies the item and category fields for the entry.
                    lstSaleDetail = lstSales.FindAll(p => p.ItemCode.Equals(itemCoupon.itemCode));
                    if (lstSaleDetail == null || lstSaleDetail.Count == 0)
                    {
                        Message = couponType == CouponTypeEnum.Goods ? "所有商品不支持该单品抵扣券!" : "所有商品不支持该单品打折券";
                        DrasaRiaMessageBox.ShowMsg(Message);
                        return;
                    }

                    SalesDetailMaster salesItem = lstSaleDetail[0];

                    // The item coupon is refused, with a message, while a category entry covers
                    // the category of its first matching line. The category is looked up by name
                    // or by id under the same store settings as above.
                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                    {
                        lstCateCoupons = lstCoupons.FindAll(p => p.CategoryName.Equals(salesItem.CategoryName) && p.ItemType == "cate");
                    }

                    if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.GoodTraffic)
                    {
                        lstCateCoupons = lstCoupons.FindAll(p => p.CategoryId.Equals(salesItem.CategoryId) && p.ItemType == "cate");
                    }

                    if (lstCateCoupons != null && lstCateCoupons.Count > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("已使用过包含单品优惠的类别优惠券!");
                        return;
                    }

                    // Item subtotal. A value that is not positive rejects the coupon with the
                    // minimum-spend message. With IsSalesRange false, the minimum is tested
                    // against this subtotal rather than the whole eligible order.
                    decimal sumDetailAmt = lstSaleDetail.Sum(p => p.SellingAmt);
                    if (sumDetailAmt <= 0)
                    {
                        Message = string.Format("优惠券使用范围内的商品未达到最低消费标准" + DrasaRia.SysConfig.GetInstance().paySymbol + "{0}!", minSalesAmt);
                        DrasaRiaMessageBox.ShowMsg(Message);
                        return;
                    }
                    if (IsOpenMinSales && !IsSalesRange)
                    {
                        sumAmt = sumDetailAmt;
                    }
                    if (IsOpenMinSales && minSalesAmt > sumAmt)
                    {
                        Message = string.Format("优惠券使用范围内的商品未达到最低消费标准" + DrasaRia.SysConfig.GetInstance().paySymbol + "{0}!", minSalesAmt);
                        if (couponH.IncludeNoDis == IncludeDis.No)
                        {
                            Message = "已排除不打折商品," + Message;
                        }
                        if (couponH.IncludeNoDis == IncludeDis.Yes)
                        {
                            Message = "已排除打折商品," + Message;
                        }

                        this.txtCoupon.Text = string.Empty;
                        DrasaRiaMessageBox.ShowMsg(Message);
                        return;
                    }

                    // Earlier entries for the same item code make this a stacked coupon, which
                    // follows the category stacking rule. IsSuperPosition is required, and only
                    // the uncovered part of the item subtotal is available; for example, lines
                    // worth 90 with 50 already applied leave 40.
                    lstSkuCoupons = lstCoupons.FindAll(p => p.ItemCode.Equals(itemCoupon.itemCode) && p.ItemType == "sku");
                    if (lstSkuCoupons != null && lstSkuCoupons.Count > 0)
                    {
                        if (!DrasaRia.SysConfig.GetInstance().IsSuperPosition)
                        {
                            return;
                        }

                        decimal sumDetailCouponAmt = lstSkuCoupons.Sum(p => p.CouponAmt);
                        decimal diffDetailAmt = sumDetailAmt - sumDetailCouponAmt;
                        if (diffDetailAmt <= 0)
                        {
                            return;
                        }

                        decimal discountDetailAmt = 0.00M;
                        // A fixed value may cover up to that uncovered amount, capped by
                        // RemainderPayAmt, before AddCoupon limits it to the face value.
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Value)
                        {
                            if (this.RemainderPayAmt >= diffDetailAmt)
                            {
                                discountDetailAmt = diffDetailAmt;
                            }
                            if (this.RemainderPayAmt < diffDetailAmt)
                            {
                                discountDetailAmt = this.RemainderPayAmt;
                            }
                        }
                        //打折
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = diffDetailAmt;
                            }
                            else
                            {
                                if (couponValue == new decimal(100))
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(diffDetailAmt * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                            }
                            if (this.RemainderPayAmt >= couponValue)
                            {
                                discountDetailAmt = couponValue;
                            }
                            if (this.RemainderPayAmt < couponValue)
                            {
                                discountDetailAmt = this.RemainderPayAmt;
                            }
                        }

                        // For item entries, ListDescription holds just the item code.
                        extends = new List<string>(); extends.Add(itemCoupon.itemCode);
                        AddCoupon(couponH, couponValue, discountDetailAmt, salesItem, couponType, "sku", extends);

                        if (Add)
                        {
                            AddUcItem(couponH);
                        }
                    }
                    else
                    {
                        //打折
                        if (couponH.CouponDiscountTypeE == DrasaRia.Common.CouponDiscountTypeEnum.Count)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = sumDetailAmt;
                            }
                            else
                            {
                                if (couponValue == new decimal(100))
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(sumDetailAmt * ((new decimal(100) - couponValue) / new decimal(100)) * new decimal(100)) / new decimal(100));
                            }
                        }

                        // First coupon for this item. The discount is the smaller of couponValue
                        // and the item subtotal, then capped by RemainderPayAmt; for example,
                        // value 20, subtotal 15 and remainder 10 give 10.
                        decimal discountAmt = 0.00M;
                        if (sumDetailAmt >= couponValue)
                        {
                            discountAmt = couponValue;
                        }
                        if (sumDetailAmt < couponValue)
                        {
                            discountAmt = sumDetailAmt;
                        }
                        if (RemainderPayAmt < discountAmt)
                        {
                            discountAmt = RemainderPayAmt;
                        }
                        extends = new List<string>(); extends.Add(itemCoupon.itemCode);
                        AddCoupon(couponH, couponValue, discountAmt, salesItem, couponType, "sku", extends);

                        if (Add)
                        {
                            AddUcItem(couponH);
                        }
                    }
                }
            }
        }

        private decimal CalcCateCoupon(List<SalesDetailMaster> lstSales, CouponH couponH, decimal couponValue, decimal sumAmt)
        {
            decimal discountAmt = 0.00M;

            return discountAmt;
        }

        /// <summary>
        /// Turns a priced coupon into a ListCoupons entry and appends it. The recorded CouponAmt is
        /// the smaller of couponValue and salesAmt; for example, value 50 with 30 allowed gives 30.
        /// salesItem may be null only for strType "full", because item fields are read for "sku"
        /// and category fields for both "sku" and "cate".
        /// </summary>
        private void AddCoupon(CouponH couponH, decimal couponValue, decimal salesAmt, SalesDetailMaster salesItem, CouponTypeEnum couponType, string strType, List<string> lstDescription)
        {
            decimal discountAmt = 0.00M;
            if (salesAmt >= couponValue)
            {
                discountAmt = couponValue;
            }
            if (salesAmt < couponValue)
            {
                discountAmt = salesAmt;
            }
            // Later checks in this form read CouponType, ItemType, ItemId, ItemCode, the category
            // fields and CouponAmt from these entries, and deletion matches on CouponNo.
            ListCoupons coupon = new ListCoupons
            {
                id = couponH.id,
                CouponType = couponType,
                CouponAmt = discountAmt,
                CouponNo = couponH.couponNo,
                IsOpenMinSales = couponH.IsOpenMinSales,
                MinSalesAmt = couponH.minSalesAmt.GetValueOrDefault(),
                ItemType = strType,
                ItemId = strType.Equals("sku") ? salesItem.ItemId : "",
                ItemCode = strType.Equals("sku") ? salesItem.ItemCode : "",
                ItemName = strType.Equals("sku") ? salesItem.ItemName : "",
                CategoryId = (strType.Equals("sku") || strType.Equals("cate")) ? salesItem.CategoryId : "",
                CategoryCode = (strType.Equals("sku") || strType.Equals("cate")) ? salesItem.CategoryCode : "",
                CategoryName = (strType.Equals("sku") || strType.Equals("cate")) ? salesItem.CategoryName : "",
                ListDescription = lstDescription,
                IsIncludeNoDis = couponH.IncludeNoDis,
                limitSalesRange = couponH.limitSalesRange,
                commonCode= couponH.commonCode ?? "",
                isOpenCommonCode= couponH.isOpenCommonCode ?? ""
            };

            // Success clears the text box, which lets QueryCoupon's follow-up BtnOkClick hide the
            // popup, and restores the OK caption.
            this.lstCoupons.Add(coupon);
            this.txtCoupon.Text = "";
            this.btnOk.Text = "确定";
        }

        /// <summary>
        /// Shows an accepted coupon as a card in tlpItem and records its header in lstUcItems. The
        /// card is named by coupon id, and its delete event is routed to DeleteCouponItem.
        /// </summary>
        private void AddUcItem(CouponH couponData)
        {
            UCCouponItem item = new UCCouponItem();
            item.Name = couponData.id;
            item.DeleteCouponItem += new DeleteCouponItemEventHandler(this.DeleteCouponItem);
            item.DataBinding(couponData);

            tlpItem.Controls.Add(item);
            this.lstUcItems.Add(couponData);
            tlpItem.Refresh();
        }

        /// <summary>
        /// Undoes a coupon when its card asks to be deleted. The card leaves the panel, its header
        /// leaves lstUcItems and every lstCoupons entry with the same couponNo goes too; then the
        /// handler is detached and the card disposed. Nothing is done while the panel has no
        /// controls.
        /// </summary>
        private void DeleteCouponItem(UCCouponItem item)
        {
            if (this.tlpItem != null && this.tlpItem.Controls.Count > 0)
            {
                this.tlpItem.Controls.Remove(item); tlpItem.Refresh();
                this.lstUcItems.Remove(item.couponData);
                this.lstCoupons.RemoveAll(p => p.CouponNo.Equals(item.couponData.couponNo));
                item.DeleteCouponItem -= new DeleteCouponItemEventHandler(this.DeleteCouponItem);
                item.Dispose();
            }
        }

        /// <summary>
        /// Decides whether a whole-order coupon may join the whole-order entries in lstpons. Any
        /// WholeDisCount entry refuses it, and a NoBarcode entry refuses it when the new header's
        /// couponType string is "3". For example, a single NoBarcode entry with a header of any
        /// other couponType string returns true.
        /// </summary>
        private bool IsSatisfy(CouponH couponData,List<ListCoupons> lstpons)
        {
            List<DrasaRia.ItemManage.Entity.ListCoupons> iSfulljian =  lstpons.FindAll(p => p.CouponType == CouponTypeEnum.NoBarcode);
            List<DrasaRia.ItemManage.Entity.ListCoupons> isLimit = lstpons.FindAll(p => p.CouponType == CouponTypeEnum.WholeDisCount);

            if((iSfulljian != null && iSfulljian.Count>0 && couponData.couponType=="3")|| (isLimit!=null&&isLimit.Count>0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// OK with text in the box re-runs the lookup through QueryCoupon. OK with an empty box
        /// clears ActivateStatus and raises HideCoupon.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtCoupon.Text.Trim()))
            {
                QueryCoupon();
            }
            else
            {
                ActivateStatus = false;
                HideCoupon?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Query prefers the typed number and looks it up directly even when the customer has
        /// stored coupons. With an empty box it falls back to QueryCoupon, which opens the
        /// customer's list if there is one.
        /// </summary>
        private void BtnQueryClick(object sender, EventArgs e)
        {
            string strCoupon = this.txtCoupon.Text.Trim();
            if (!string.IsNullOrEmpty(strCoupon))
            {
                GetResultCoupon(strCoupon);
            }
            else
            {
                QueryCoupon();
            }
        }

        /// <summary>
        /// Builds the layout: a three-column table with the number box over an input image on the
        /// left, the F7 query button in the middle and the OK button, bound to Return, on the
        /// right. Below them a scrolling flow panel spans all columns and holds the coupon cards.
        /// It also wires Enter in the box and both buttons to their handlers, and limits a typed
        /// number to 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmUCoupon));
            this.tlpItem = new FlowLayoutPanel();
            this.tlpContext = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.txtCoupon = new WatermarkTextBox();
            this.picCoupon = new PictureBox();
            panel2 = new Panel();
            btnOk = new TButton();
            panel3 = new Panel();
            BtnQuery = new TButton();

            tlpContext.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(this.picCoupon)).BeginInit();
            panel2.SuspendLayout();
            panel3.SuspendLayout();

            this.SuspendLayout();

            //
            // tlpItem
            //
            this.tlpItem.AutoScroll = true;
            this.tlpContext.SetColumnSpan(this.tlpItem, 3);
            this.tlpItem.Dock = DockStyle.Fill;
            this.tlpItem.Location = new System.Drawing.Point(2, 62);
            this.tlpItem.Margin = new Padding(2);
            this.tlpItem.Name = "tlpItem";
            this.tlpItem.Size = new System.Drawing.Size(324, 196);
            this.tlpItem.TabIndex = 3;

            //
            // tlpContext
            //
            this.tlpContext.ColumnCount = 3;
            this.tlpContext.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpContext.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlpContext.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlpContext.Controls.Add(this.panel1, 0, 0);
            this.tlpContext.Controls.Add(this.panel2, 2, 0);
            this.tlpContext.Controls.Add(this.tlpItem, 0, 1);
            this.tlpContext.Controls.Add(this.panel3, 1, 0);
            this.tlpContext.Location = new System.Drawing.Point(0, 0);
            this.tlpContext.Margin = new Padding(1, 1, 1, 1);
            this.tlpContext.Name = "tlpContext";
            this.tlpContext.RowCount = 2;
            this.tlpContext.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlpContext.RowStyles.Add(new RowStyle());
            this.tlpContext.Size = new System.Drawing.Size(328, 260);
            this.tlpContext.TabIndex = 1;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.txtCoupon);
            this.panel1.Controls.Add(this.picCoupon);

            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Margin = new Padding(1, 1, 1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(162, 58);
            this.panel1.TabIndex = 0;
            //
            // txtCoupon
            //
            this.txtCoupon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCoupon.EmptyTextTip = "请输入券号";
            this.txtCoupon.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.txtCoupon.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtCoupon.Location = new System.Drawing.Point(8, 15);
            this.txtCoupon.Margin = new Padding(0, 0, 0, 0);
            this.txtCoupon.MaxLength = 20;
            this.txtCoupon.Name = "txtCoupon";
            this.txtCoupon.Size = new System.Drawing.Size(145, 32);
            this.txtCoupon.TabIndex = 6;
            this.txtCoupon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCouponKeyDown);

            // 
            // picCoupon
            // 
            this.picCoupon.BackColor = System.Drawing.Color.Transparent;
            this.picCoupon.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.CouponInput;
            this.picCoupon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCoupon.Location = new System.Drawing.Point(6, 9);
            this.picCoupon.Name = "picCoupon";
            this.picCoupon.Size = new System.Drawing.Size(148, 36);
            this.picCoupon.TabIndex = 7;
            this.picCoupon.TabStop = false;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Location = new System.Drawing.Point(247, 1);
            this.panel2.Margin = new Padding(1, 1, 1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(80, 58);
            this.panel2.TabIndex = 2;
            //
            // btnOk
            //
            this.btnOk.AutoSize = true;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.CouponOk;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.FunctionName = null;
            this.btnOk.KeyCode = System.Windows.Forms.Keys.Return;
            this.btnOk.Location = new System.Drawing.Point(5, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 36);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);

            //
            // panel3
            //
            this.panel3.Controls.Add(this.BtnQuery);
            this.panel3.Location = new System.Drawing.Point(165, 1);
            this.panel3.Margin = new Padding(1, 1, 1, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(80, 58);
            this.panel3.TabIndex = 4;

            //
            // BtnQuery
            //
            this.BtnQuery.AutoSize = true;
            this.BtnQuery.BackColor = System.Drawing.Color.Transparent;
            this.BtnQuery.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.CouponOk;
            this.BtnQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnQuery.FlatAppearance.BorderSize = 0;
            this.BtnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnQuery.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.BtnQuery.ForeColor = System.Drawing.Color.White;
            this.BtnQuery.FunctionName = null;
            this.BtnQuery.KeyCode = System.Windows.Forms.Keys.F7;
            this.BtnQuery.Location = new System.Drawing.Point(5, 9);
            this.BtnQuery.Margin = new Padding(2, 2, 2, 2);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.Size = new System.Drawing.Size(70, 36);
            this.BtnQuery.TabIndex = 2;
            this.BtnQuery.Text = "查询F7";
            this.BtnQuery.UseVisualStyleBackColor = false;
            this.BtnQuery.Click += new System.EventHandler(this.BtnQueryClick);

            //
            // FrmUCoupon
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 260);
            this.Controls.Add(this.tlpContext);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUCoupon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            tlpContext.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)(this.picCoupon)).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
