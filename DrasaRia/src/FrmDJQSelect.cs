/*
 * Runs a dialog that lists coupons in a grid and lets the cashier tick the ones to redeem. The
 * constructor used decides the mode: a plain list with the unpaid amount shown, a checked
 * ticket-type mode that validates each ticked coupon against matching activities and the current
 * sale lines, or a view mode in which "XT" toggles without checks. InitForm loads the tick images,
 * the Shown event binds the coupons, and each tick or untick on the image column adds to or
 * removes from lstSelectedCoupon. Confirming sets DialogResult to OK, and the caller then reads
 * lstSelectedCoupon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TData;

namespace DrasaRia
{
    using DrasaRia.Pay.CommBLL;
    using DrasaRia.ItemManage.Entity;

    public partial class FrmDJQSelect : BaseForm
    {
        /// <summary>
        /// Only shown in the footer by the first constructor and, in CalculateVoucher, must be
        /// above zero before any voucher can be ticked.
        /// </summary>
        public decimal unpaidAmt = 0;
        /// <summary>
        /// Order total used for the minimum-spend test and for the per-activity coupon limit in
        /// CalculateVoucher and deductionAmt.
        /// </summary>
        public decimal OrdarAmt = 0;//订单金额
        #region 定义变量

        /// <summary>
        /// 选中的券
        /// </summary>
        public List<CouponMaster> lstJcoupons { get; set; }

        /// <summary>
        /// 消费记录
        /// </summary>
        public List<SalesDetailMaster> lstJsales { get; set; }

        /// <summary>
        /// Coupons ticked in this dialog, in click order. Each constructor creates it empty, and
        /// the grid click handler adds or removes the same CouponMaster objects that are bound to
        /// the grid.
        /// </summary>
        public List<CouponMaster> lstSelectedCoupon { get; set; }
        /// <summary>
        /// 已经选中的具有优惠活动的券
        /// </summary>
        public List<CouponMaster> lstYiXuanZhongcoupon { get; set; }
        /// <summary>
        ///抖音优惠券关联的活动
        /// </summary>
        public List<ActivityMaster> lstDYActivity { get; set; }

        /// <summary>
        /// 类型：ALL 全部或 XT组套
        /// </summary>
        public string Type = string.Empty;
        /// <summary>
        /// 券类型
        /// </summary>
        public string TicketType { get; set; }
        /// <summary>
        /// 券的类型
        /// </summary>
        public string TickTypeName { get; set; }

        #endregion

        #region 窗体事件相关 + 按钮重写事件
        /// <summary>
        /// Shows the unpaid amount in the footer label and keeps it in the unpaidAmt field. The
        /// activity lists are not set by this constructor.
        /// </summary>
        public FrmDJQSelect(List<CouponMaster> lstcoupon, List<SalesDetailMaster> lstSales, decimal unpaidAmt)
        {
            // The lists passed in are stored by reference, so ticking a coupon changes the
            // caller's CouponMaster objects. This constructor leaves lstDYActivity and
            // lstYiXuanZhongcoupon unset and Type empty, so clicks take the validating branch.
            InitializeComponent();
            this.InitForm();
            this.lstJcoupons = new List<CouponMaster>();
            this.lstJsales = new List<SalesDetailMaster>();
            this.lstSelectedCoupon = new List<CouponMaster>();
            this.lstJcoupons = lstcoupon;
            this.lstJsales = lstSales;
            this.lbldueAmt.Text = unpaidAmt.ToString("N2");
            this.unpaidAmt = unpaidAmt;
        }

        /// <summary>
        /// 选择团抖券时初始化数据用
        /// </summary>
        /// <param name="lstcoupon"></param>
        /// <param name="lstSales"></param>
        public FrmDJQSelect(List<CouponMaster> lstInpcoupon, List<SalesDetailMaster> lstSales, decimal InpUnpaidAmt, List<CouponMaster> lstInpYiXuanZhongcoupon, List<ActivityMaster> lstInpDYActivity, decimal InpOrdarAmt, string strTicketType)
        {
            // The footer labels are hidden here, and lstDYActivity is reduced to the activities
            // whose ActivityType equals the ticket type, so the later checks only see activities
            // of that kind.
            InitializeComponent();
            this.InitForm();
            this.lstSelectedCoupon = new List<CouponMaster>();
            this.lstJcoupons = new List<CouponMaster>();
            this.lstJsales = new List<SalesDetailMaster>();
            this.lstYiXuanZhongcoupon = new List<CouponMaster>();
            this.lstDYActivity = new List<ActivityMaster>();
            this.lstJcoupons = lstInpcoupon;
            this.lstJsales = lstSales;
            this.lstYiXuanZhongcoupon = lstInpYiXuanZhongcoupon;
            // Becomes null when no activities are passed, which CalculateVoucher and deductionAmt
            // treat as having no activity rules.
            this.lstDYActivity = (lstInpDYActivity != null && lstInpDYActivity.Count > 0) ? lstInpDYActivity.FindAll(p => p.ActivityType == strTicketType).ToList() : null;
            this.unpaidAmt = InpUnpaidAmt;
            this.OrdarAmt = InpOrdarAmt;
            this.lblText3.Visible = false;
            this.lbldueAmt.Visible = false;
            this.lblText2.Visible = false;
            this.lbldiscount.Visible = false;
            this.lblText1.Visible = false;
            this.lblselectedCount.Visible = false;
            this.TicketType = strTicketType;
            // Only "D" selects the first name; any other ticket type, including null, gets the
            // second. This name is the caption of every message box the checks show.
            this.TickTypeName = this.TicketType == "D" ? "抖音券" : "快手券";
        }

        /// <summary>
        ///查看券明细
        /// </summary>
        /// <param name="lstcoupon"></param>
        public FrmDJQSelect(List<CouponMaster> lstcoupon, string strType)
        {
            // The footer labels are hidden before InitForm runs. No unpaid or order amount is set,
            // so both stay 0.
            InitializeComponent();
            this.lblText3.Visible = false;
            this.lbldueAmt.Visible = false;
            this.lblText2.Visible = false;
            this.lbldiscount.Visible = false;
            this.lblText1.Visible = false;
            this.lblselectedCount.Visible = false;
            this.InitForm();
            // With "XT", grid clicks toggle coupons without running any activity check; any other
            // value uses the validating branch.
            this.Type = strType;
            this.lstSelectedCoupon = new List<CouponMaster>();
            this.lstJcoupons = lstcoupon;
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void InitForm()
        {
            // These row colours replace the ones the designer set, so edit them here rather than
            // in the designer.
            this.dgvCoupon.EnableHeadersVisualStyles = false;
            this.dgvCoupon.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvCoupon.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            string strImageNoneFile = "";
            string strImageOkFile = "";
            // The skin setting chooses which pair of tick images is used; every value other than 2
            // or 3 falls back to the default pair.
            if (SysConfig.GetInstance().Skin == 2)
            {
                strImageNoneFile = Utils.GetFilePath("icon/salespic/login_uncheck1_cizuan.png");
                strImageOkFile = Utils.GetFilePath("icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                strImageNoneFile = Utils.GetFilePath("icon/salespic/uncheck_blue.png");
                strImageOkFile = Utils.GetFilePath("icon/salespic/check_blue.png");
            }
            else
            {
                strImageNoneFile = Utils.GetFilePath("icon/salespic/login_uncheck1.png");
                strImageOkFile = Utils.GetFilePath("icon/salespic/login_check1.png");
            }

            if (!string.IsNullOrEmpty(strImageOkFile))
            {
                // Image.FromFile keeps the file open for as long as the image exists. Both images
                // are compared by reference later, so they must be loaded once and never replaced
                // while rows are bound.
                this.ChkImage = Image.FromFile(strImageOkFile);
            }
            if (!string.IsNullOrEmpty(strImageNoneFile))
            {
                this.UnChkImage = Image.FromFile(strImageNoneFile);
            }
        }

        #endregion

        #region 业务方法
        /// <summary>
        /// 绑定券数据
        /// </summary>
        public void couponBind(List<CouponMaster> lstinCoupon)
        {
            this.dgvCoupon.RowTemplate.Height = 45;
            this.dgvCoupon.AutoGenerateColumns = false;
            // Clearing the source first makes the grid rebuild its rows even when the same list
            // instance is bound again.
            this.dgvCoupon.DataSource = null;
            // Gives each coupon the image that matches its check flag, then derives the flag back
            // from the image. For example, check true gives ChkImage, and the reference comparison
            // then sets check true again.
            lstinCoupon.ForEach(p =>
            {
                p.actImage = p.check ? this.ChkImage : this.UnChkImage;
                p.check = p.actImage == this.ChkImage ? true : false;
            });
            this.dgvCoupon.DataSource = lstinCoupon;
        }

        private void FrmDJQSelect_Shown(object sender, EventArgs e)
        {
            // Binding happens when the form is shown, after InitForm has loaded ChkImage and
            // UnChkImage in the constructor, so every row gets a real image.
            this.couponBind(this.lstJcoupons);
        }

        /// <summary>
        /// 确认选择券
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only a non-empty selection can close the dialog; an empty one shows a prompt and
            // leaves the form open.
            if (this.lstSelectedCoupon != null && this.lstSelectedCoupon.Count > 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("本次总共选择券张数[{0}]是否确定", this.lstSelectedCoupon.Count), "确定") == DialogResult.No)
                {
                    return;
                }
                // Setting DialogResult closes a form opened with ShowDialog, and the caller reads
                // lstSelectedCoupon afterwards.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请选择需核销的券", this.TickTypeName);
            }
        }

        private void dgvCoupon_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex or ColumnIndex of -1 is a header cell, so header clicks are ignored.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                try
                {
                    // The rows come straight from the list bound in couponBind, so e.RowIndex
                    // indexes the same CouponMaster that the row shows.
                    List<CouponMaster> lstCoupon = (List<CouponMaster>)this.dgvCoupon.DataSource;
                    // The comparison ignores case, so "xt" also selects the toggle-only mode.
                    if (string.Compare(this.Type, "XT", true) == 0)
                    {
                        if (string.Compare(this.dgvCoupon.Columns[e.ColumnIndex].Name, "chkOk", true) == 0)
                        {
                            CouponMaster coupon = lstCoupon[e.RowIndex];
                            if (!coupon.check)
                            {
                                coupon.check = true;
                                this.lstSelectedCoupon.Add(coupon);
                            }
                            else if (coupon.check)
                            {
                                coupon.check = false;
                                this.lstSelectedCoupon.Remove(coupon);
                            }
                            coupon.actImage = coupon.check ? this.ChkImage : this.UnChkImage;
                            this.dgvCoupon.Refresh();
                        }
                    }
                    else
                    {
                        if (string.Compare(this.dgvCoupon.Columns[e.ColumnIndex].Name, "chkOk", true) == 0)
                        {
                            CouponMaster coupon = lstCoupon[e.RowIndex];
                            // Checks run only when a coupon is ticked; unticking never runs them.
                            // A couponTypeExend other than "1" or "2" is ticked without any check.
                            if (!coupon.check)
                            {
                                if (coupon.couponTypeExend == "2")
                                {
                                    if (!this.CalculateVoucher(coupon))
                                    {
                                        return;
                                    }
                                }
                                else if (coupon.couponTypeExend == "1")
                                {
                                    if (!this.deductionAmt(coupon))
                                    {
                                        return;
                                    }
                                }
                                // The flag and the list change together, so check stays true
                                // exactly for the coupons that are in lstSelectedCoupon.
                                coupon.check = true;
                                this.lstSelectedCoupon.Add(coupon);
                            }
                            else if (coupon.check)
                            {
                                coupon.check = false;
                                this.lstSelectedCoupon.Remove(coupon);
                            }
                            // The image cell is bound to actImage, and Refresh repaints it so the
                            // new tick state shows at once. Any exception in this handler is
                            // caught and ignored.
                            coupon.actImage = coupon.check ? this.ChkImage : this.UnChkImage;
                            this.dgvCoupon.Refresh();
                        }
                    }
                }
                catch
                {

                }
            }
        }

        private void FrmDJQSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape go through PerformClick, so the keyboard follows the same path as
            // the two buttons.
            if (e.KeyCode == Keys.Enter)
            {
                this.btnOk.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// 抖音优惠券抵扣金额
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool CalculateVoucher(CouponMaster coupon)
        {
            bool isCalculateVoucher = false;
            // For example, an unpaid amount of 0 shows the "no coupon needed" message and refuses
            // the tick before any activity is looked up.
            if (this.unpaidAmt > 0)
            {
                // Only activities with couponItemType "0" take part. When there are none, the
                // voucher is accepted with no further checks.
                List<ActivityMaster> lstInpDYActivity = (this.lstDYActivity != null && this.lstDYActivity.Count > 0) ? this.lstDYActivity.FindAll(p => p.couponItemType == "0").ToList() : null;
                if (lstInpDYActivity != null && lstInpDYActivity.Count > 0)
                {
                    // string.Format turns a null activity id into an empty string, so the Trim
                    // call cannot fail on null.
                    string couponActivity = string.Format("{0}", coupon.coponActivityId).Trim();
                    //根据抖音券的关联优惠活动名称过滤出活动
                    ActivityMaster jActivisyMaster = lstInpDYActivity.Find(p => p.ActivityName.Trim() == couponActivity);
                    //该抖音是存在优惠活动内
                    if (jActivisyMaster != null && jActivisyMaster.ActivityName != "")
                    {
                        bool ishave = false;
                        // When the activity excludes promoted items, the category match only looks
                        // at sale lines that getExcludePromItems keeps.
                        List<SalesDetailMaster> lstJSales = jActivisyMaster.isExcludePromItems == "1" ? this.getExcludePromItems(this.lstJsales) : this.lstJsales;
                        for (int i = 0; jActivisyMaster.lstActivityCategory != null && i < jActivisyMaster.lstActivityCategory.Count; i++)
                        {
                            //过滤活动内的全部类别
                            string cate = jActivisyMaster.lstActivityCategory[i].CateCode;
                            // Two ways for an item to match a category: the first two characters
                            // of its category code equal the code, or its category code starts with
                            // the code. A hit on either one is enough.
                            List<SalesDetailMaster> jSalesDetailMaster = (lstJSales != null && lstJSales.Count > 0) ? lstJSales.FindAll(p => p.cateCode.Substring(0, 2) == cate) : null;
                            bool IsContains = (lstJSales != null && lstJSales.Count > 0) ? lstJSales.OfType<SalesDetailMaster>().Any(s => s.cateCode.StartsWith(cate, StringComparison.Ordinal)) : false;
                            //验证当前选择的商品里面是否存在优惠活动内
                            if (jSalesDetailMaster != null && jSalesDetailMaster.Count > 0)
                            {
                                ishave = true;
                                break;
                            }
                            if (IsContains)
                            {
                                ishave = true;
                                break;
                            }
                        }
                        if (ishave)
                        {
                            //过滤已经选择的抖音券的优惠活动
                            List<CouponMaster> lstCouponConstraintD = this.lstYiXuanZhongcoupon.FindAll(p => (p.coponActivityId).Trim() == (couponActivity) && p.check);
                            // lstCouponConstraintD counts ticked coupons of this activity from the
                            // earlier selection. This list counts coupons with the same name
                            // ticked in this dialog.
                            List<CouponMaster> lstSelectCouponSameName = lstSelectedCoupon.FindAll(p => p.couponName == coupon.couponName);
                            decimal orderAmt = this.OrdarAmt;
                            //判断最低消费
                            if (jActivisyMaster.OpenMinConsumer && jActivisyMaster.BaseAmount > orderAmt)
                            {
                                // The minimum spend is compared with OrdarAmt, the order total,
                                // not with the unpaid amount.
                                DrasaRiaMessageBox.ShowMsg("该代金券不满足优惠活动最低消费金额:" + jActivisyMaster.BaseAmount, this.TickTypeName);
                                isCalculateVoucher = false;
                            }
                            else if (jActivisyMaster.OpenMinConsumer && jActivisyMaster.BaseAmount != 0)
                            {
                                // This branch runs only when BaseAmount is at most the order total
                                // and not zero, so the division below cannot divide by zero and
                                // gives at least 1.
                                decimal BaseAmount = jActivisyMaster.BaseAmount;
                                // Allowed count is the order total divided by the minimum spend,
                                // rounded down. For example, 250 / 100 gives 2: with one earlier
                                // coupon and none ticked here the tick is allowed, but with one
                                // more ticked here 2 <= 1 + 1 refuses it.
                                int len = DataParse.GetInt(System.Math.Floor(orderAmt / BaseAmount));
                                int count1 = lstCouponConstraintD.Count;
                                int count2 = lstSelectCouponSameName.Count;
                                if (len <= count1)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("该代金券优惠活动内只允许使用{0}张", len), this.TickTypeName);
                                    isCalculateVoucher = false;
                                }
                                else if (len <= count1 + count2)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("该代金券优惠活动内只允许使用{0}张", len), this.TickTypeName);
                                    isCalculateVoucher = false;
                                }
                                else
                                {
                                    isCalculateVoucher = true;
                                }
                            }
                            else
                            {
                                // When the minimum-spend option is off, or BaseAmount is 0, no
                                // count limit applies.
                                isCalculateVoucher = true;
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("该代金券不存在优惠活动内可以抵扣的商品", this.TickTypeName);
                            isCalculateVoucher = false;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该代金券不在优惠活动内,不允许使用", this.TickTypeName);
                        isCalculateVoucher = false;
                    }
                }
                else
                {
                    // No activity with couponItemType "0" exists for this ticket type, so the
                    // voucher is accepted.
                    isCalculateVoucher = true;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", this.TickTypeName);
                isCalculateVoucher = false;
            }

            return isCalculateVoucher;

        }

        /// <summary>
        /// 团抖优惠券抵扣金额
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        public bool deductionAmt(CouponMaster coupon)
        {
            bool IsCalculateVoucher = false;
            // Only activities with couponItemType "1" decide whether the activity path runs. The
            // unpaid amount is not checked here.
            List<ActivityMaster> lstInpDYActivity = (this.lstDYActivity != null && this.lstDYActivity.Count > 0) ? this.lstDYActivity.FindAll(p => p.couponItemType == "1").ToList() : null;
            if (lstInpDYActivity != null && lstInpDYActivity.Count > 0)
            {
                string couponActivity = string.Format("{0}", coupon.coponActivityId).Trim();
                // The activity is looked up by name in the whole lstDYActivity list, without
                // trimming ActivityName, and only the first match is used.
                List<ActivityMaster> jActivisyMaster = lstDYActivity.FindAll(p => p.ActivityName == couponActivity);
                if (jActivisyMaster != null && jActivisyMaster.Count > 0)
                {
                    bool ishave = false;
                    ActivityMaster linkActivityMaster = jActivisyMaster[0];
                    // A sale line matches when its ItemCode equals a category entry's CateCode and
                    // its MeasureFlag is P, S or J, or Z with stkmapCode "2". One matching line is
                    // enough.
                    for (int i = 0; linkActivityMaster.lstActivityCategory != null && i < linkActivityMaster.lstActivityCategory.Count; i++)
                    {
                        CategoryMaster linkCategoryMaster = linkActivityMaster.lstActivityCategory[i];
                        List<SalesDetailMaster> jSalesDetailMaster = this.lstJsales.FindAll(
                                p => (p.MeasureFlag == "P" || p.MeasureFlag == "S" || p.MeasureFlag == "J" || (p.MeasureFlag == "Z" && p.stkmapCode == "2"))
                                    && p.ItemCode == linkCategoryMaster.CateCode);
                        if (jSalesDetailMaster != null && jSalesDetailMaster.Count > 0)
                        {
                            ishave = true;
                            break;
                        }
                    }
                    if (ishave)
                    {
                        //过滤已经选择的团抖券的优惠活动
                        List<CouponMaster> lstCouponConstraintT = this.lstYiXuanZhongcoupon.FindAll(p => (p.coponActivityId).Trim() == (couponActivity) && p.check);
                        // Limit rule as in CalculateVoucher: earlier ticked coupons of the same
                        // activity plus same-name coupons ticked here must stay below
                        // floor(OrdarAmt / BaseAmount).
                        List<CouponMaster> lstSelectCouponSameName = lstSelectedCoupon.FindAll(p => p.couponName == coupon.couponName);
                        decimal orderAmt = this.OrdarAmt;
                        ActivityMaster tjActivisyMaster = jActivisyMaster[0];
                        if (tjActivisyMaster.OpenMinConsumer && tjActivisyMaster.BaseAmount > orderAmt)
                        {
                            // Refused when the activity's minimum spend is above the order total.
                            DrasaRiaMessageBox.ShowMsg("该团购券不满足优惠活动最低消费金额:" + tjActivisyMaster.BaseAmount + "元", this.TickTypeName);
                            IsCalculateVoucher = false;
                        }
                        else if (tjActivisyMaster.OpenMinConsumer && tjActivisyMaster.BaseAmount != 0)
                        {
                            decimal BaseAmount = tjActivisyMaster.BaseAmount;
                            // BaseAmount is non-zero and no larger than the order total here, so
                            // len is at least 1. For example, 300 / 100 gives 3 coupons allowed.
                            int len = DataParse.GetInt(System.Math.Floor(orderAmt / BaseAmount));
                            int count1 = lstCouponConstraintT.Count;
                            int count2 = lstSelectCouponSameName.Count;
                            if (len <= count1)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该团购券优惠活动内只允许使用{0}张", len), this.TickTypeName);
                                IsCalculateVoucher = false;
                            }
                            else if (len <= count1 + count2)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该团购券优惠活动内只允许使用{0}张", len), this.TickTypeName);
                                IsCalculateVoucher = false;
                            }
                            else
                            {
                                IsCalculateVoucher = true;
                            }
                        }
                        else
                        {
                            IsCalculateVoucher = true;
                        }


                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该团购券不存在优惠活动内抵扣的商品", this.TickTypeName);
                        IsCalculateVoucher = false;
                    }

                }
                else
                {
                    // No activity carries this coupon's name, so the coupon is accepted only if
                    // some sale line's ItemCode equals the coupon's ItemSKU.
                    List<SalesDetailMaster> jSalesDetailMaster = this.lstJsales.FindAll(p => p.ItemCode == coupon.ItemSKU);
                    if (jSalesDetailMaster != null && jSalesDetailMaster.Count > 0)
                    {
                        IsCalculateVoucher = true;

                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("该团购券不存在抵扣的商品", this.TickTypeName);
                        IsCalculateVoucher = false;
                    }
                }
            }
            else
            {
                // Same SKU match, used when no activity with couponItemType "1" exists at all.
                List<SalesDetailMaster> jInSalesDetailMaster = this.lstJsales.FindAll(p => p.ItemCode == coupon.ItemSKU);
                if (jInSalesDetailMaster != null && jInSalesDetailMaster.Count > 0)
                {
                    IsCalculateVoucher = true;

                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("该团购券不存在抵扣的商品", this.TickTypeName);
                    IsCalculateVoucher = false;
                }
            }
            return IsCalculateVoucher;
        }
        /// <summary>
        /// 过滤活动内商品
        /// </summary>
        /// <param name="lstSalesItems"></param>
        /// <returns></returns>
        public List<SalesDetailMaster> getExcludePromItems(List<SalesDetailMaster> lstSalesItems)
        {
            //筛选出券抵扣商品
            List<SalesDetailMaster> lstSalesDetail = new List<SalesDetailMaster>(lstSalesItems);
            //筛选出已参加活动促销、套餐、折扣的商品
            List<SalesDetailMaster> lst = lstSalesDetail.Where(
              p =>
              p.PromType == PromTypeEnum.Promotion ||
              p.PromType == PromTypeEnum.FixedPromotion ||
              p.PromType == PromTypeEnum.EntryTypeIsDiscount ||
              p.PromType == PromTypeEnum.Package ||
              p.PromType == PromTypeEnum.Group ||
              p.PromType == PromTypeEnum.PackageFixed ||
              p.PromType == PromTypeEnum.GroupFixed ||
              (!string.IsNullOrEmpty(p.PromCode) && p.FixedFullOrgPrice)).ToList();
            //删除已参加活动促销、套餐、折扣的商品
            if (lst != null && lst.Count > 0)
            {
                // The removal works on the copy made above, so the caller's list keeps all of its
                // lines.
                lst.ForEach(p => lstSalesDetail.Remove(p));
            }
            // Lines that are in a promotion, fixed promotion, discount entry, package, group or
            // fixed package or group type, or that have a PromCode with FixedFullOrgPrice set, are
            // gone from this list. If the input has none of these, the result holds the same lines
            // as the input.
            return lstSalesDetail;
        }
        #endregion
    }
}
