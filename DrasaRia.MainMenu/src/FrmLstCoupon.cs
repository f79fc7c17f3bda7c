/*
 * Lets a cashier pick coupons for the current sale, either by typing a coupon number or by
 * choosing from a grid of common coupons, and keeps every selection in step across three places:
 * the paged coupon rows, the footer buttons and the common-coupon tiles. Coupon lookups run
 * through CouponBLL behind a FrmWaiting dialog. Validation is handed to the shared CommonFormSet,
 * which holds the applied coupons in lstCoupons and reports back through the static CouponCallBack
 * and CouponClear events that this form subscribes to. Load must run before Shown, because
 * DataBind uses the three CouponRow controls that Load creates. The two panels share one page
 * index and one page count, and these are recomputed whenever the user switches between them.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using System.Drawing;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    public partial class FrmLstCoupon : BaseForm
    {
        #region  业务变量

        /// <summary>
        /// Customer chosen for the sale, or null. When set, Load adds its couponList to the list of
        /// coupons and shows its name, code and coupon count.
        /// </summary>
        public DrasaRia.CustManage.Entity.CustMaster SelectCustomer { get; set; }

        /// <summary>
        /// Sale lines passed to every CommonFormSet.CheckCoupon call so that the shared logic can
        /// validate coupons against the items being bought.
        /// </summary>
        public List<SalesDetailMaster> LstSalesDetail { get; set; }

        /// <summary>
        /// Amount still to pay before any coupon. GetPayValue subtracts the coupons already applied
        /// from it.
        /// </summary>
        public decimal RemainderPayAmt { get; set; }
        
        /// <summary>
        /// 优惠券列表
        /// </summary>
        public List<PosCoupondetail> LstCoupondetail { get; set; }

        /// <summary>
        /// 通用优惠券活动
        /// </summary>
        public List<ComCoupon> LstComCoupon { get; set; }

        /// <summary>
        /// 客户优惠券
        /// </summary>
        public List<PosCoupondetail> LstCustCoupon { get; set; } = new List<PosCoupondetail>();

        /// <summary>
        /// 当前页码
        /// </summary>
        private int nPageIndex { get; set; } = 1;

        /// <summary>
        /// 每页条数
        /// </summary>
        private int nPageSize { get; set; } = 3;

        /// <summary>
        /// 总页数
        /// </summary>
        private int nPageTtlSize { get; set; } = 1;

        /// <summary>
        /// 每页条数(通用优惠券)
        /// </summary>
        private int nComPageSize { get; set; } = 9;

        /// <summary>
        /// 获取当前窗口焦点
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern int GetFocus();

        #endregion

        #region 页面加载事件

        /// <summary>
        /// The lists are stored by reference. When Load merges customer coupons into
        /// LstCoupondetail, it adds them to the caller's list.
        /// </summary>
        public FrmLstCoupon(DrasaRia.CustManage.Entity.CustMaster cust, List<SalesDetailMaster> lstSales, decimal remainderPayAmt, List<PosCoupondetail> listCoupondetail, List<ComCoupon> lstComCoupon)
        {
            // Designer controls must exist before the keyboard event is attached and before
            // PanelComCoupon is moved into PanelBody below.
            InitializeComponent();
            // Taps on the on-screen number keys send focus back to the search box (see
            // BoardClick).
            ucRowNumKey1.KeyBoard += BoardClick;

            this.SelectCustomer = cust;
            this.LstSalesDetail = lstSales;
            this.RemainderPayAmt = remainderPayAmt;
            this.LstCoupondetail = listCoupondetail;
            this.LstComCoupon = lstComCoupon;

            // Load builds the empty CouponRow controls and Shown fills them. Hooking both here
            // keeps that order.
            this.Load += FrmLstCouponLoad;
            this.Shown += FrmCouponListShown;

            //回调   每次刷新相关优惠券信息,就清空.防止菜品信息被二次请求
            CommonFormSet.CouponCallBack -= CouponCallBack;
            // CouponCallBack is static, so removing the handler before adding it keeps exactly one
            // subscription for this form's handler.
            CommonFormSet.CouponCallBack += CouponCallBack;

            CommonFormSet.CouponClear -= CouponClear;
            // Same single-subscription pattern as above for the clear event.
            CommonFormSet.CouponClear += CouponClear;

            //第二个界面
            PanelBody.Controls.Add(PanelComCoupon);
            // The common-coupon panel starts hidden. The two header buttons, or Home and End,
            // switch between it and PanelInput.
            PanelComCoupon.Visible = false;
            // The designer places this panel to the right of the visible area. Once it is parented
            // to PanelBody, it is moved to the origin so that it overlays PanelInput exactly.
            PanelComCoupon.Location = new System.Drawing.Point(0, 0);
        }

        /// <summary>
        /// Runs for every key on the on-screen number pad and only restores focus to the search
        /// box.
        /// </summary>
        private void BoardClick(object sender, UcRowNumKey.KeyBoardEventEventArgs e)
        {
            // Keeps Enter handling in ProcessCmdKey on the txtSearch branch after the user has
            // typed on the pad.
            txtSearch.Focus();
        }

        /// <summary>
        /// obj is expected to be a list of coupon numbers to deselect. Each one goes through
        /// RefreshBindBtn, which unchecks the detail, the row, the footer button and the tile.
        /// </summary>
        private void CouponClear(object obj)
        {
            // A null payload is ignored. Any other payload type would fail the cast below.
            if(obj != null)
            {
                List<string> lstCpNo = (List<string>)obj;
                // With no coupon details loaded there is nothing to deselect. RefreshBindBtn
                // repeats this test for each number anyway.
                if (LstCoupondetail != null && LstCoupondetail.Count > 0)
                {
                    lstCpNo.ForEach(p =>
                    {
                        this.RefreshBindBtn(p);
                    });
                }
            }
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmLstCouponLoad(object sender, EventArgs e)
        {
            // Cleared first so that no customer label is shown when no customer was passed in.
            lblCust.Text = "";
            if (this.SelectCustomer != null)
            {
                // Example: a customer named A with code 001 and 3 coupons is shown as
                // 会员:A(001)优惠券3.
                lblCust.Text = string.Format("会员:{0}({1})优惠券{2}", this.SelectCustomer.custName, this.SelectCustomer.custCode, this.SelectCustomer.couponCount);

                // Replaces the empty default list with the customer's own coupons. These may be
                // null, which the checks below allow for.
                LstCustCoupon = this.SelectCustomer.couponList;
            }

            // Starts empty so that the ForEach and Count calls further down never run on null.
            List<PosCoupondetail> lstDetail = new List<PosCoupondetail>();
            if (LstCoupondetail != null && LstCoupondetail.Count > 0)
            {
                // Same list object as LstCoupondetail, so the Add below grows the form's list
                // itself.
                lstDetail = LstCoupondetail;

                if (LstCustCoupon != null && LstCustCoupon.Count > 0)
                {
                    LstCustCoupon.ForEach(cp =>
                    {
                        // Deduplicates by couponNo. Example: with passed coupons C1 and C2 and
                        // customer coupons C2 and C3, only C3 is appended, giving C1, C2, C3.
                        PosCoupondetail cpTemp = lstDetail.Find(p => p.couponNo.Equals(cp.couponNo));
                        if (cpTemp == null)
                        {
                            lstDetail.Add(cp);
                        }
                    });
                }
            }
            else
            {
                if (LstCustCoupon != null && LstCustCoupon.Count > 0)
                {
                    // With no passed-in coupons the customer list is used directly, and it becomes
                    // LstCoupondetail further down.
                    lstDetail = LstCustCoupon;
                }
            }

            if (lstDetail != null && lstDetail.Count > 0)
            {
                //设置序号
                int i = 1;
                lstDetail.ForEach(p =>
                {
                    // LineNo runs from 1 to n in list order. DataBind selects a page by LineNo
                    // range, so the numbers must be contiguous.
                    p.LineNo = i;
                    i++;
                });
            }

            #region  动态增加空行
            // Three rows match nPageSize. DataBind fills them by index 0 to 2 and hides the ones a
            // page does not need.
            for (int i = 0; i < 3; i++)
            {
                CouponRow row = new CouponRow();
                // The row name is its slot index, not a coupon number.
                row.Name = i.ToString(); ;
                row.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                row.Margin = new Padding(10, 5, 10, 0);
                if (i == 2)
                {
                    // Only the last row gets a bottom margin so that the stack has space under it.
                    row.Margin = new Padding(10, 5, 10, 5);
                }
                // Rows stay hidden until DataBind gives them data.
                row.Visible = false;
                FlpLstCoupon.Controls.Add(row);
            }
            #endregion

            //处理选中的优惠券2019-10-06
            lstDetail.ForEach(p =>
            {
                // Coupons that were already checked when the form opened get their footer button
                // straight away.
                if (p.Check)
                {
                    BindingBtn(p);
                }
            });

            if (lstDetail.Count > 0)
            {
                // Example: 7 coupons at 3 per page gives Math.Ceiling(7/3m) = 3 pages.
                nPageTtlSize = (int)Math.Ceiling(lstDetail.Count / (decimal)nPageSize);

                // Stores the merged list, which matters when it came only from the customer's
                // coupons.
                this.LstCoupondetail = lstDetail;
            }
        }

        /// <summary>
        /// Builds one footer button for a selected coupon. Its Name is the coupon number, so
        /// RefreshBindBtn, SelectedItem and RrefreshBtn can find or remove it with Controls.Find
        /// and RemoveByKey.
        /// </summary>
        private void BindingBtn(PosCoupondetail p)
        {
            var btn = new UCImgButton();
            btn.BackColor = System.Drawing.Color.White;
            btn.BtnBackColor = System.Drawing.Color.White;
            btn.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            btn.BtnForeColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(110)), ((byte)(69)));
            btn.ConerRadius = 5;
            btn.Cursor = System.Windows.Forms.Cursors.Hand;
            btn.EnabledMouseEffect = false;
            btn.FillColor = System.Drawing.Color.WhiteSmoke;
            btn.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btn.ForeColor = System.Drawing.Color.FromArgb(((byte)(102)), ((byte)(102)), ((byte)(102)));
            btn.Image = null;
            btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btn.IsRadius = true;
            btn.IsShowRect = true;
            // The tips area shows an "x". The button and its Tips are both named after the coupon
            // number, and BtnClick reads that name.
            btn.IsShowTips = true;
            btn.Location = new System.Drawing.Point(2, 5);
            btn.Margin = new System.Windows.Forms.Padding(5, 5, 0, 2);
            btn.Name = p.couponNo;
            btn.Tips.Name = p.couponNo;
            btn.RectColor = System.Drawing.Color.WhiteSmoke;
            btn.RectWidth = 1;
            btn.Size = new System.Drawing.Size(111, 60);
            btn.TabIndex = 0;
            btn.TabStop = false;
            btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btn.TipsColor = System.Drawing.Color.FromArgb(195, 195, 195);
            btn.TipsText = "x";
            btn.BtnClick -= BtnClick;
            // Removing the handler before adding it stops a repeat bind of the same button object
            // from firing BtnClick twice.
            btn.BtnClick += BtnClick;

            // Customer-owned coupons (custId set) carry their own couponName. Coupons entered by
            // number take the name from their couponH header. The coupon number follows on a
            // second line.
            btn.BtnText = (!string.IsNullOrEmpty(p.custId) ? p.couponName : p.couponH.couponName) + "\r\n券号" + p.couponNo;

            FlpBottom.Controls.Add(btn);
        }

        /// <summary>
        /// Removes a coupon from the selection when its footer button is clicked. The sender's Name
        /// is taken as the coupon number.
        /// </summary>
        private void BtnClick(object sender, EventArgs e)
        {
            // Senders that are not a Label are ignored, so only a click that arrives with a Label
            // sender deselects anything.
            Label btn = sender as Label;
            if (btn != null)
            {
                string couponNO = btn.Name;

                // Updates the local views first. The shared result list is cleaned up on the next
                // step.
                this.RefreshBindBtn(couponNO);

                //同步结果集
                CommonFormSet.GetInstance().lstCoupons.RemoveAll(p => p.CouponNo.Equals(couponNO));
            }
        }

        /// <summary>
        /// Deselects one coupon in every local view: the detail's Check flag, any CouponRow showing
        /// it, its footer button and any common tile with the same commonCode. It leaves
        /// CommonFormSet.lstCoupons alone; BtnClick removes the entry there itself.
        /// </summary>
        private void RefreshBindBtn(string couponNO)
        {
            if (LstCoupondetail != null && LstCoupondetail.Count > 0)
            {
                // Coupon numbers not in the list are ignored, so an unknown number from
                // CouponClear has no effect.
                PosCoupondetail cRow = LstCoupondetail.Find(p => p.couponNo.Equals(couponNO));
                if (cRow != null)
                {
                    cRow.Check = false;

                    //先修改列表布局
                    foreach (CouponRow ctr in FlpLstCoupon.Controls)
                    {
                        // Rows that have never been bound have no CurCouponDetail and are skipped.
                        if (ctr.CurCouponDetail != null && ctr.CurCouponDetail.couponNo.Equals(couponNO))
                        {
                            ctr.RefreshRow(false);
                        }
                    }

                    // Searches only the direct children of FlpBottom by name, which BindingBtn set
                    // to the coupon number.
                    var lstCtrs = FlpBottom.Controls.Find(couponNO, false);
                    if (lstCtrs != null && lstCtrs.Count() > 0)
                    {
                        FlpBottom.Controls.RemoveByKey(couponNO);
                        var btn = (UCImgButton)lstCtrs[0];
                        // The handler is detached before Dispose, so the disposed button no longer
                        // refers back to this form.
                        btn.BtnClick -= BtnClick;
                        btn.Dispose();
                    }

                    //修改通用优惠券绑定
                    foreach (CommonCoupon ctr in TableComCoupon.Controls)
                    {
                        // Common coupons are matched by commonCode because a common coupon is
                        // stored with couponNo equal to its commonCode (see CheckCoupon).
                        if (ctr.ComCoupons != null && ctr.ComCoupons.commonCode.Equals(couponNO))
                        {
                            ctr.ComCoupons.Check = false;

                            // Redraws the tile border to match the changed Check flag.
                            ctr.RectColor();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCouponListShown(object sender, EventArgs e)
        {
            // Page 1 is bound here and not in Load, because the rows Load added are only laid out
            // by this point.
            DataBind(1);

            #region  通用优惠券

            // The common tiles are filled up front only when the caller supplied common coupons.
            // Otherwise they are fetched the first time the panel is opened.
            if (LstComCoupon != null && LstComCoupon.Count > 0)
            {
                BindComCoupon();
            }

            #endregion

            // ColorStr is read as "R,G,B" and needs at least three parts for the indexing below.
            string[] strRgb = SysConfig.GetInstance().ColorStr.Split(',');
            //判断是否为黑色配色
            SysConfig.GetInstance().isBlack = (DataParse.GetInt(strRgb[0]) + DataParse.GetInt(strRgb[1]) + DataParse.GetInt(strRgb[2])) == 0 ? true : false;
            // An all-zero colour, i.e. "0,0,0", is shown as dark grey (66,66,66) in the header.
            // Any other value, such as "0,153,203", is used as given.
            this.panelHeader.BackColor = SysConfig.GetInstance().isBlack ? System.Drawing.Color.FromArgb(66, 66, 66) : System.Drawing.Color.FromArgb(DataParse.GetInt(strRgb[0]), DataParse.GetInt(strRgb[1]), DataParse.GetInt(strRgb[2]));
            // The action buttons take the header colour so that both panels match the theme.
            this.BtnOk.FillColor = this.panelHeader.BackColor;
            this.BtnQuery.FillColor = this.panelHeader.BackColor;

            this.BtnComOk.FillColor = this.panelHeader.BackColor;

            // Focus starts in the search box, so Enter goes to the search-box branch of
            // ProcessCmdKey.
            txtSearch.Focus();
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void DataBind(int nPageIndex)
        {
            // The parameter hides the nPageIndex property. The label shows the page passed in
            // against the current page count.
            lblPage.Text = string.Format("{0}/{1}", nPageIndex, nPageTtlSize);

            if (LstCoupondetail == null)
            {
                // A null list is replaced by an empty one so that FindAll below always works and
                // later calls can add to it.
                LstCoupondetail = new List<PosCoupondetail>();
            }
            // Page n holds LineNo values from (n-1)*3+1 to n*3. Example: page 2 selects LineNo 4
            // to 6.
            List<PosCoupondetail> lstView = LstCoupondetail.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nPageSize) + 1 && p.LineNo <= (nPageIndex * nPageSize));

            //画面未加载完毕.控件添加后没有加载,控件为null
            var c = 0;
            if (lstView != null && lstView.Count > 0)
            {
                c = lstView.Count;
                for (int i = 0; i < lstView.Count; i++)
                {
                    PosCoupondetail row = lstView[i];

                    // Slot i of the page is shown in row control i. This relies on Load having
                    // added exactly nPageSize rows.
                    var ctr = FlpLstCoupon.Controls[i] as CouponRow;
                    ctr.Visible = true;

                    // Binding the row also gives it its CurCouponDetail, which SelectedItem and
                    // RefreshBindBtn read.
                    ctr.SetDataSource(row);

                    ctr.SelectedItem -= SelectedItem;
                    // Detach, then attach, so that each row has a single SelectedItem subscription
                    // however often pages are rebound.
                    ctr.SelectedItem += SelectedItem;
                }
            }
            //多余的行,隐藏
            for (int i = c; i < nPageSize; i++)
            {
                // Unused rows are hidden and unsubscribed, so a hidden row cannot still raise a
                // selection.
                FlpLstCoupon.Controls[i].Visible = false;
                (FlpLstCoupon.Controls[i] as CouponRow).SelectedItem -= SelectedItem;
            }
        }

        /// <summary>
        /// Toggles the coupon shown in a row. A coupon with no couponH header has not been looked
        /// up yet and is first fetched by number. An unchecked coupon is sent to CommonFormSet for
        /// validation. A checked coupon is removed from the shared result list and from every local
        /// view.
        /// </summary>
        private void SelectedItem(CouponRow obj)
        {
            // Coupons that came with the customer carry no couponH, so the server lookup fills in
            // the header before the coupon can be applied.
            if (obj.CurCouponDetail.couponH == null)
            {
                this.CheckCoupon(obj.CurCouponDetail.couponNo);
                return;
            }

            if (!obj.CurCouponDetail.Check)
            {
                // The row object is passed as the callback target. CouponCallBack handles a
                // CouponRow argument as well as the string coupon number that CheckCoupon passes.
                CommonFormSet.GetInstance().CheckCoupon(LstSalesDetail, obj.CurCouponDetail.couponH, GetPayValue(), obj, RemainderPayAmt);
            }
            else
            {
                // Only coupons already in the shared result list can be deselected here. A checked
                // coupon missing from lstCoupons is left as it is.
                List<ListCoupons> lstCpTemp = CommonFormSet.GetInstance().lstCoupons;
                if (lstCpTemp != null && lstCpTemp.Count > 0)
                {
                    ListCoupons couponItem = lstCpTemp.Find(p => p.CouponNo.Equals(obj.CurCouponDetail.couponNo));
                    if (couponItem != null)
                    {
                        //移除结果集
                        lstCpTemp.Remove(couponItem);

                        //优惠券绑定
                        obj.RefreshRow(false);

                        // The detail is found again by coupon number because the row may hold a
                        // different object than the list entry.
                        PosCoupondetail cRow = LstCoupondetail.Find(p => p.couponNo.Equals(couponItem.CouponNo));
                        if (cRow != null)
                        {
                            cRow.Check = false;
                        }

                        //绑定footer
                        var lstCtrs = FlpBottom.Controls.Find(couponItem.CouponNo, false);
                        if (lstCtrs != null && lstCtrs.Count() > 0)
                        {
                            FlpBottom.Controls.RemoveByKey(couponItem.CouponNo);
                            var btn = (UCImgButton)lstCtrs[0];
                            btn.BtnClick -= BtnClick;
                            btn.Dispose();
                        }

                        //修改通用优惠券绑定
                        foreach (CommonCoupon ctr in TableComCoupon.Controls)
                        {
                            // Also clears the common tile with the same code, so both panels show
                            // the coupon as unselected.
                            if (ctr.ComCoupons != null && ctr.ComCoupons.commonCode.Equals(couponItem.CouponNo))
                            {
                                ctr.ComCoupons.Check = false;

                                ctr.RectColor();
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region  表体-查询输入优惠券

        /// <summary>
        /// Queries the typed coupon number. Surrounding spaces are trimmed first.
        /// </summary>
        private void BtnQueryClick(object sender, EventArgs e)
        {
            // Enter in the search box reaches this method only when the trimmed text is not empty
            // (see ProcessCmdKey).
            string strCouponNo = this.txtSearch.Text.Trim();

            CheckCoupon(strCouponNo);
        }

        /// <summary>
        /// Looks up a coupon number on the server for this store and the current customer, then
        /// adds or updates it in LstCoupondetail and hands it to CommonFormSet.CheckCoupon. Two
        /// result shapes are handled: a coupon with its own posCoupondetail, and a common coupon
        /// flagged by isOpenCommonCode "1". SelectedItem and SelectComCoupon call this too, with a
        /// coupon number or a commonCode.
        /// </summary>
        private void CheckCoupon(string strCouponNo)
        {
            CouponData couponData = null;

            // The delegate runs under the FrmWaiting dialog. couponData is captured by the closure
            // and read after ShowDialog returns.
            FrmWaiting wait = new FrmWaiting(new EventHandler<EventArgs>(delegate(object sends, EventArgs obj)
            {
                // Without a customer, empty strings are sent for id, code and name.
                string customerId = this.SelectCustomer != null ? this.SelectCustomer.id : "";//会员ID
                string customerCode = this.SelectCustomer != null ? this.SelectCustomer.custCode : ""; //会员编号
                string customerName = this.SelectCustomer != null ? this.SelectCustomer.custName : ""; //会员名称

                couponData = CouponBLL.GetInstance().GetCheckCoupon(this.StoreId, strCouponNo, customerId, customerCode, customerName);
            }), 30, "正在飞速查询优惠券信息,请稍后...", false, true) { TopMost = true };
            // Blocks until the wait dialog closes, so the code below sees the lookup's result.
            wait.ShowDialog();

            // A non-empty Message from the wait dialog is treated as a failed lookup.
            string errMsg = wait.Message;

            //手动干掉timer
            wait._Timer.Dispose();
            // The wait dialog's timers are disposed and nulled by hand before the form itself is
            // disposed.
            wait._Timer = null;
            wait.timer1.Dispose();
            wait.timer1 = null;
            wait.Dispose();
            //强制不等待释放线程
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(10);

            if (!String.IsNullOrEmpty(errMsg))
            {
                // On failure the message is shown and the search box cleared, so the next Enter
                // starts empty.
                DrasaRiaMessageBox.ShowMsg(errMsg);

                this.txtSearch.Text = "";
                return;
            }

            // Success marks a completed request. code 0 then separates an accepted coupon from a
            // rejected one, whose msg is shown in the else branch.
            if (couponData.Success)
            {
                //code 结果（0：成功，1：失败）;
                if (couponData.code.Equals(0))
                {
                    this.txtSearch.Text = "";
                    if (couponData.data != null)
                    {
                        // A null flag is turned into an empty string, so the test for "1" below
                        // does not need a null check.
                        string commonCoupon = couponData.data.isOpenCommonCode ?? "";
                        PosCoupondetail couponTemp = couponData.data.posCoupondetail;
                        if (couponTemp != null)
                        {
                            //优惠券非通用优惠券--叠加
                            if (LstCoupondetail == null)
                            {
                                LstCoupondetail = new List<PosCoupondetail>();
                            }

                            //判断是否已添加
                            PosCoupondetail cRow = LstCoupondetail.Find(p => p.couponNo.Equals(couponTemp.couponNo));
                            if (cRow == null)
                            {

                                // A new coupon copies its name, value and type from the response
                                // header and keeps the whole header in couponH for later
                                // validation.
                                couponTemp.couponName = couponData.data.couponName;
                                couponTemp.couponValue = couponData.data.couponValue;
                                couponTemp.couponTypeName = couponData.data.couponTypeName;
                                ////结果需要使用
                                couponTemp.couponH = couponData.data;
                                // Example: with 3 coupons listed, the new one gets LineNo 4 and so
                                // appears first on page 2.
                                couponTemp.LineNo = LstCoupondetail.Count + 1;

                                this.BindCoupon(couponTemp);
                            }
                            else
                            {
                                //优惠券已存在则更新
                                cRow.couponH = couponData.data;
                                // A coupon number queried again keeps its list position and only
                                // has its header data refreshed.
                                cRow.couponName = couponData.data.couponName;
                                cRow.couponValue = couponData.data.couponValue;
                                cRow.couponTypeName = couponData.data.couponTypeName;//通用优惠券时候查询
                            }

                            //结果处理
                            CommonFormSet.GetInstance().CheckCoupon(LstSalesDetail, couponData.data, GetPayValue(), couponTemp.couponNo, RemainderPayAmt);
                        }
                        else
                        {
                            //通用优惠券
                            if (!String.IsNullOrEmpty(commonCoupon) && commonCoupon.Equals("1"))
                            {
                                // A common coupon has no coupon number of its own, so its
                                // commonCode serves as the number for matching in every list and
                                // control.
                                couponData.data.couponNo = couponData.data.commonCode;
                                //优惠券非通用优惠券--叠加
                                if (LstCoupondetail == null)
                                {
                                    LstCoupondetail = new List<PosCoupondetail>();
                                }
                                //判断通用优惠券是否已添加
                                PosCoupondetail cRow = LstCoupondetail.Find(p => p.couponNo.Equals(couponData.data.commonCode));
                                if (cRow == null)
                                {
                                    couponTemp = new PosCoupondetail
                                    {
                                        isOpenCommonCode = "1",
                                        //同步结果需要使用
                                        couponNo = couponData.data.commonCode,
                                        commonCode = couponData.data.commonCode,
                                        couponName = couponData.data.couponName,
                                        couponType = couponData.data.couponType,
                                        couponTypeName = couponData.data.couponTypeName,
                                        couponValue = couponData.data.couponValue,
                                        expirationDate = couponData.data.endDate,
                                        couponH = couponData.data
                                    };
                                    // Numbered after the last existing entry, like ordinary
                                    // coupons, so that it falls on the last page.
                                    couponTemp.LineNo = LstCoupondetail.Count + 1;
                                    // Stored in LstCoupondetail so that a common coupon also
                                    // appears in the input panel's rows.
                                    this.BindCoupon(couponTemp);
                                }
                                else
                                {
                                    //结果需要使用
                                    couponTemp = cRow;
                                }

                                //结果回传
                                couponData.data.posCoupondetail = couponTemp;
                                
                                //处理
                                CommonFormSet.GetInstance().CheckCoupon(LstSalesDetail, couponData.data, GetPayValue(), couponTemp.couponNo, RemainderPayAmt);
                            }
                        }
                    }
                }
                else
                {
                    // A rejection without a message leaves the search text in place and shows
                    // nothing.
                    if (!string.IsNullOrEmpty(couponData.msg))
                    {
                        // The server's own message is shown and the box cleared.
                        DrasaRiaMessageBox.ShowMsg(couponData.msg);

                        this.txtSearch.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// 绑定优惠券
        /// </summary>
        private void BindCoupon(PosCoupondetail posCoupondetail)
        {
            // Appends only. The caller has already checked for duplicates by coupon number and set
            // LineNo.
            LstCoupondetail.Add(posCoupondetail);

            // Starts from one page in case the common-coupon list is empty.
            nPageTtlSize = 1;

            if (PanelInput.Visible)
            {
                // Example: 4 coupons at 3 per page makes 2 pages.
                nPageTtlSize = (int)Math.Ceiling(LstCoupondetail.Count / (decimal)nPageSize);
            }
            else
            {
                if (LstComCoupon != null && LstComCoupon.Count > 0)
                {
                    // While the common panel is visible, the count follows the common list at 9
                    // per page, e.g. 10 common coupons make 2 pages.
                    nPageTtlSize = (int)Math.Ceiling(LstComCoupon.Count / (decimal)nComPageSize);
                }
            }

            // Always rebinds the input-panel rows at the stored page, even when the common panel
            // is the one showing.
            DataBind(nPageIndex);
            // Shows the stored page index against the page count of the visible panel.
            lblPage.Text = string.Format("{0}/{1}", nPageIndex, nPageTtlSize);
        }

        /// <summary>
        /// Closes the form with OK unless the first checked coupon has a use limit other than "N"
        /// and a note. In that case it is removed from the shared result list, a message is shown
        /// and the form stays open. Only the first checked coupon found is tested.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            if (LstCoupondetail != null && LstCoupondetail.Count > 0)
            {
                // Find returns only the first checked coupon. Any other checked coupons are not
                // tested here.
                PosCoupondetail posCoupondetail = LstCoupondetail.Find(p => p.Check);
                if (posCoupondetail != null)
                {
                    if (!String.IsNullOrEmpty(posCoupondetail.usedLimitType) && !posCoupondetail.usedLimitType.Equals("N"))
                    {
                        if (!String.IsNullOrEmpty(posCoupondetail.note))
                        {
                            //同步结果集
                            CommonFormSet.GetInstance().lstCoupons.RemoveAll(p => p.CouponNo.Equals(posCoupondetail.couponNo));
                            // The message names the coupon as "name:number".
                            DrasaRiaMessageBox.ShowMsg(string.Format("优惠券本[{0}]次已达使用次数,\r\n请在合理时间范围使用!", posCoupondetail.couponName + ":" + posCoupondetail.couponNo));

                            return;
                        }
                    }
                }
            }

            // Unsubscribes before closing so that later static events do not reach this form.
            CommonFormSet.CouponCallBack -= CouponCallBack;

            CommonFormSet.CouponClear -= CouponClear;

            // Clears the shared callbacks too, so that no other subscriber stays attached after
            // the dialog ends.
            CommonFormSet.ClearCouponCallBack();

            // With the form shown by ShowDialog, setting DialogResult closes it. lstCoupons is
            // kept for the caller.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region  表体-关闭优惠券

        /// <summary>
        /// Cancels the dialog: unsubscribes, unchecks every coupon and empties the shared result
        /// list, so nothing chosen here is kept.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            CommonFormSet.CouponCallBack -= CouponCallBack;

            CommonFormSet.CouponClear -= CouponClear;

            CommonFormSet.ClearCouponCallBack();

            // Resets the flags on the list objects themselves, which the caller also holds.
            LstCoupondetail.ForEach(p =>
            {
                p.Check = false;
            });

            CommonFormSet.GetInstance().lstCoupons.Clear();

            // DialogResult.No lets the caller tell a cancel apart from OK.
            this.DialogResult = DialogResult.No;
        }
        #endregion

        #region 页面事件

        /// <summary>
        /// 父级事件处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keyboard shortcuts: PageUp and PageDown page, Home and End switch panels, Escape
            // closes. Enter and F1 to F12 depend on which control has focus.
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                    // Arrow keys get the default handling, so focus can move between controls.
                    return base.ProcessCmdKey(ref msg, keyData);
                case Keys.PageDown:
                    this.BtnRightClick(null, null);//下一页
                    return true;
                case Keys.PageUp:
                    this.BtnLeftClick(null, null);
                    return true;
                case Keys.Escape:
                    // Escape only unsubscribes and closes. Unlike the close button, it leaves the
                    // Check flags and lstCoupons as they are.
                    CommonFormSet.CouponCallBack -= CouponCallBack;
                    CommonFormSet.CouponClear -= CouponClear;
                    this.Close();
                    return true;
                case Keys.Home:
                    this.BtnInputCouponClick(null, null);
                    return true;
                case Keys.End:
                    this.BtnCommonCouponClick(null, null);
                    return true;
                case Keys.Enter:
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                case Keys.F5:
                case Keys.F6:
                case Keys.F7:
                case Keys.F8:
                case Keys.F9:
                case Keys.F10:
                case Keys.F11:
                case Keys.F12:
                    var result = false;
                    // Asks Windows for the focused window handle. Control.FromHandle then maps it
                    // to a WinForms control, if the handle belongs to one.
                    var intptr = (IntPtr)GetFocus();
                    if (intptr != IntPtr.Zero)
                    {
                        var ctrl = Control.FromHandle(intptr);
                        if (ctrl != null)
                        {
                            // Enter in the search box queries the typed number, or confirms the
                            // dialog when the box is empty.
                            if (ctrl.Name.Equals("txtSearch") && keyData == Keys.Enter)
                            {
                                if (!string.IsNullOrEmpty(txtSearch.Text.Trim()))
                                {
                                    this.BtnQueryClick(null, null);
                                }
                                else
                                {
                                    this.BtnOkClick(null, null);
                                }
                                return true;
                            }
                            else if (ctrl.Name.Equals("TableComCoupon") && keyData == Keys.Enter)
                            {
                                // Enter while the tile grid has focus confirms the dialog.
                                this.BtnOkClick(null, null);
                                return true;
                            }
                            else if (ctrl.Name.Equals("TableComCoupon") && keyData.ToString().Contains("F"))//键位
                            {
                                // An F key is matched by name against "F" plus the tile's SortNo,
                                // which BindComData numbers 1 to 9 per page. Example: F4 picks the
                                // fourth visible tile on the current page.
                                var keyDataToString = keyData.ToString();
                                foreach (CommonCoupon comCoupon in TableComCoupon.Controls)
                                {
                                    if (comCoupon.Visible && comCoupon.ComCoupons != null && string.Format("F{0}", comCoupon.ComCoupons.SortNo).Equals(keyDataToString))
                                    {
                                        // Simulates a click on the matching tile.
                                        comCoupon.CouponClick(comCoupon, null);
                                        return true;
                                    }
                                }

                            }
                        }
                    }
                    // Keys not handled above return false without calling the base method.
                    return result;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLeftClick(object sender, EventArgs e)
        {
            // Moves one page back, never below page 1, and rebinds whichever panel is visible.
            if (nPageIndex > 1)
            {
                if (nPageIndex - 1 >= 1)
                {
                    nPageIndex -= 1;
                    if (PanelInput.Visible)
                    {
                        DataBind(nPageIndex);
                    }
                    else
                    {
                        this.BindComData(nPageIndex);
                    }
                }
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRightClick(object sender, EventArgs e)
        {
            // Moves one page forward, never past nPageTtlSize, which BindComCoupon, BindCoupon and
            // BtnInputCouponClick set for the active panel.
            if (nPageIndex < nPageTtlSize)
            {
                if (nPageIndex + 1 <= nPageTtlSize)
                {
                    nPageIndex += 1;
                    if (PanelInput.Visible)
                    {
                        DataBind(nPageIndex);
                    }
                    else
                    {
                        this.BindComData(nPageIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Receives the outcome of CommonFormSet validation. flag is true when the coupon is
        /// applied. row is either the CouponRow passed by SelectedItem or the coupon number string
        /// passed by CheckCoupon. Every view of that coupon is then set to flag.
        /// </summary>
        private void CouponCallBack(object row, string strMsg, bool flag)
        {
            // A failure message is shown in a modal tip owned by this form. The using block
            // disposes the tip afterwards.
            if (!flag && !string.IsNullOrEmpty(strMsg))
            {
                using (var coupon = new FrmCouponTip(this))
                {
                    coupon.MsgTip = strMsg;
                    coupon.StartPosition = FormStartPosition.CenterScreen;
                    coupon.ShowDialog();
                }
                // A duplicate-number rejection stops here, so the coupon that is already selected
                // stays marked as selected.
                if (strMsg.Contains("请不要选择相同劵号！"))
                {
                    return;
                }
            }

            if (row != null)
            {
                if (row is CouponRow)
                {
                    CouponRow cRow = (CouponRow)row;
                    cRow.RefreshRow(flag);

                    // The coupon is looked up in the whole list because the row holds only the
                    // detail it was bound to.
                    PosCoupondetail cTempRow = LstCoupondetail.Find(p => p.couponNo.Equals(cRow.CurCouponDetail.couponNo));
                    if (cTempRow != null)
                    {
                        cTempRow.Check = flag;
                    }

                    // Adds or removes the footer button to match flag.
                    RrefreshBtn(flag, cTempRow);

                    //修改通用优惠券绑定
                    foreach (CommonCoupon ctr in TableComCoupon.Controls)
                    {
                        if (ctr.ComCoupons != null && ctr.ComCoupons.commonCode.Equals(cRow.CurCouponDetail.couponNo))
                        {
                            ctr.ComCoupons.Check = flag;

                            ctr.RectColor();
                        }
                    }
                }
                else if (row is string)
                {
                    // Rows are matched by Tag. Only rows whose Tag equals the coupon number are
                    // redrawn; rows without a Tag are skipped.
                    foreach (CouponRow ctr in FlpLstCoupon.Controls)
                    {
                        if (ctr.Tag != null && ctr.Tag.ToString().Equals(row.ToString()))
                        {
                            ctr.RefreshRow(flag);
                        }
                    }
                    //查询不分页Table数据
                    {
                        // The list is searched in full, not just the visible page, so that a
                        // coupon on another page is updated too.
                        PosCoupondetail cTempRow = LstCoupondetail.Find(p => p.couponNo.Equals(row.ToString()));
                        if (cTempRow != null)
                        {
                            cTempRow.Check = flag;
                        }

                        this.RrefreshBtn(flag, cTempRow);

                        //修改通用优惠券绑定
                        foreach (CommonCoupon ctr in TableComCoupon.Controls)
                        {
                            if (ctr.ComCoupons != null && ctr.ComCoupons.commonCode.Equals(row.ToString()))
                            {
                                ctr.ComCoupons.Check = flag;

                                ctr.RectColor();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="cRow"></param>
        private void RrefreshBtn(bool flag, PosCoupondetail cRow)
        {
            // The footer is searched by coupon number, which BindingBtn uses as the button name.
            var lstCtrs = FlpBottom.Controls.Find(cRow.couponNo, false);
            if (lstCtrs != null && lstCtrs.Count() > 0)
            {
                // An existing button is removed only on deselection. A selection that is already
                // shown is left alone.
                if (!flag)
                {
                    FlpBottom.Controls.RemoveByKey(cRow.couponNo);
                    var btn = (UCImgButton)lstCtrs[0];
                    btn.BtnClick -= BtnClick;
                    btn.Dispose();
                }
            }
            else
            {
                if (lstCtrs == null || lstCtrs.Count() == 0)
                {
                    // A missing button is created only when the detail is checked, which the
                    // callers set just before calling.
                    if (cRow.Check)
                    {
                        this.BindingBtn(cRow);
                    }
                }
            }
        }

        /// <summary>
        /// Amount left after the coupons already applied. Example: 100 remaining with applied
        /// coupons of 20 and 15 gives 65, which may go below zero.
        /// </summary>
        private decimal GetPayValue()
        {
            decimal YsPayValue = RemainderPayAmt;
            //合并用券,计算妙后的金额
            List<ListCoupons> couponsList = CommonFormSet.GetInstance().lstCoupons;
            // Count is never negative, so this test only guards against a null list.
            if (couponsList != null && couponsList.Count >= 0)
            {
                YsPayValue = RemainderPayAmt - couponsList.Sum(p => p.CouponAmt);
            }
            return YsPayValue;
        }
        #endregion

        #region  通用优惠券

        /// <summary>
        /// Shows the input panel, recomputes the page count at 3 per page and rebinds the rows at
        /// the stored page. BtnLeftClick then steps back one page whenever the index is above 1.
        /// Example: an index of 3 ends on page 2.
        /// </summary>
        private void BtnInputCouponClick(object sender, EventArgs e)
        {
            PanelInput.Visible = true;
            PanelComCoupon.Visible = false;

            this.nPageTtlSize = 1;
            if (LstCoupondetail != null && LstCoupondetail.Count > 0)
            {
                // Example: 8 coupons give Math.Ceiling(8/3m) = 3 pages.
                nPageTtlSize = (int)Math.Ceiling(LstCoupondetail.Count / (decimal)nPageSize);
            }
            DataBind(nPageIndex);
            this.BtnLeftClick(null, null);

            // Focus goes back to the search box so that Enter works there.
            ActiveControl = txtSearch;
            txtSearch.Focus();
        }

        /// <summary>
        /// Shows the common-coupon grid. BindComCoupon resets it to page 1, and focus moves to
        /// TableComCoupon so the F-key and Enter branches of ProcessCmdKey apply.
        /// </summary>
        private void BtnCommonCouponClick(object sender, EventArgs e)
        {
            PanelInput.Visible = false;
            PanelComCoupon.Visible = true;
            BindComCoupon();
            ActiveControl = TableComCoupon;
            ActiveControl.Focus();
        }

        /// <summary>
        /// 加载通用优惠券
        /// </summary>
        private void BindComCoupon()
        {
            // The common coupons are fetched from the server only while none are held. Later calls
            // reuse LstComCoupon.
            if (LstComCoupon == null || LstComCoupon.Count == 0)
            {
                ComCouponData data = null;
                FrmWaiting wait = new FrmWaiting(new EventHandler<EventArgs>(delegate (object sends, EventArgs obj)
                {
                    // Runs under the wait dialog, and data is captured for use after ShowDialog
                    // returns.
                    data = CouponBLL.GetInstance().GetComCoupon(this.StoreId);
                }), 30, "正在飞速查询优惠券信息,请稍后...", false, true) { TopMost = true };
                wait.ShowDialog();

                string errMsg = wait.Message;
                //手动干掉timer
                wait._Timer.Dispose();
                wait._Timer = null;
                wait.timer1.Dispose();
                wait.timer1 = null;
                wait.Dispose();
                //强制不等待释放线程
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);

                ////清空输入框内容
                this.txtSearch.Text = "";

                // The search box has already been cleared, so a failed fetch leaves it empty.
                if (!String.IsNullOrEmpty(errMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(errMsg);
                    return;
                }

                if (data != null)
                {
                    if (data.code.Equals(0))
                    {
                        if (data.data != null && data.data.Count > 0)
                        {
                            // Sorted by commonCode so that tiles and F-key numbers appear in a
                            // stable order.
                            this.LstComCoupon = data.data.OrderBy(p => p.commonCode).ToList();

                            //设置序号
                            int i = 1;
                            this.LstComCoupon.ForEach(p =>
                            {
                                // LineNo runs from 1 to n after sorting, and BindComData uses it
                                // to select a page.
                                p.LineNo = i;
                                i++;
                            });
                        }
                    }
                }
            }

            // With nothing fetched, the grid keeps its designer state of nine hidden tiles.
            if (LstComCoupon == null || LstComCoupon.Count == 0)
            {
                return;
            }

            // Example: 20 common coupons at 9 per page give 3 pages.
            nPageTtlSize = (int)Math.Ceiling(LstComCoupon.Count / (decimal)nComPageSize);

            foreach (CommonCoupon ctr in TableComCoupon.Controls)
            {
                ctr.Visible = false;
                // Every tile is hidden and redrawn before the page is rebound, so tiles from an
                // earlier page do not stay visible.
                ctr.RectColor();//刷新状态
            }
            if (LstCoupondetail != null && LstCoupondetail.Count > 0)
            {
                // Only details created from common coupons, i.e. isOpenCommonCode "1", carry their
                // selection over to the tiles.
                List<PosCoupondetail> lstDtail = LstCoupondetail.FindAll(p => !string.IsNullOrEmpty(p.isOpenCommonCode) && (p.isOpenCommonCode ?? "").Equals("1"));
                if (lstDtail != null && lstDtail.Count > 0)
                {
                    lstDtail.ForEach(p =>
                    {
                        // The detail's couponNo holds the commonCode, so it matches against
                        // commonCode.
                        ComCoupon com = LstComCoupon.Find(c => c.commonCode.Equals(p.couponNo));

                        if (com != null)
                        {
                            com.Check = p.Check ? true : false;
                        }
                    });
                }
            }

            // Both the stored index and the bound page restart at 1 whenever this runs.
            nPageIndex = 1;
            BindComData(1);
        }

        /// <summary>
        /// 绑定页面
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindComData(int nPageIndex)
        {
            // Like DataBind, this uses its parameter, which hides the nPageIndex property.
            lblPage.Text = string.Format("{0}/{1}", nPageIndex, nPageTtlSize);

            if (LstComCoupon == null || LstComCoupon.Count == 0)
            {
                return;
            }

            // Page n holds LineNo values from (n-1)*9+1 to n*9. Example: page 2 selects LineNo 10
            // to 18.
            List<ComCoupon> lstView = LstComCoupon.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nComPageSize) + 1 && p.LineNo <= (nPageIndex * nComPageSize));

            //画面未加载完毕.控件添加后没有加载,控件为null
            var c = 0;
            if (lstView != null && lstView.Count > 0)
            {
                c = lstView.Count;
                var lstSortNo = 1;
                for (int i = 0; i < lstView.Count; i++)
                {
                    ComCoupon row = lstView[i];

                    // Slot i uses tile i of the 3×3 grid, i.e. in the order the designer added the
                    // tiles.
                    var ctr = TableComCoupon.Controls[i] as CommonCoupon;
                    ctr.Visible = true;

                    // SortNo restarts at 1 on each page and drives the F-key shortcut in
                    // ProcessCmdKey.
                    row.SortNo = lstSortNo;
                    ctr.SetDataSource(row);

                    ctr.SelectComCoupon -= SelectComCoupon;
                    // Detach, then attach, so that each tile keeps a single subscription across
                    // rebinds.
                    ctr.SelectComCoupon += SelectComCoupon;
                    lstSortNo++;
                }
            }
            //多余的行,隐藏
            for (int i = c; i < nComPageSize; i++)
            {
                // Unused tiles are hidden and unsubscribed, so a short last page shows only its
                // own coupons.
                TableComCoupon.Controls[i].Visible = false;
                (TableComCoupon.Controls[i] as CommonCoupon).SelectComCoupon -= SelectComCoupon;
            }
        }

        /// <summary>
        /// 选中通用优惠券
        /// </summary>
        /// <param name="obj">控件本身</param>
        private void SelectComCoupon(CommonCoupon obj)
        {
            // A tile that has no bound coupon does nothing.
            if (obj.ComCoupons == null)
            {
                return;
            }
            if (!obj.ComCoupons.Check)//校验
            {
                // The common code is looked up like a typed coupon number and may add a detail to
                // LstCoupondetail.
                this.CheckCoupon(obj.ComCoupons.commonCode);

                //过滤优惠券
                if (LstCoupondetail != null && LstCoupondetail.Count > 0)
                {
                    // The tile is marked only if, after the lookup, some checked detail has this
                    // commonCode.
                    PosCoupondetail p = LstCoupondetail.Find(p2 => p2.Check && string.Equals(p2.commonCode, obj.ComCoupons.commonCode));

                    if (p != null)
                    {
                        obj.ComCoupons.Check = true;

                        obj.RectColor();
                    }
                }
            }
            else
            {
                List<ListCoupons> lstCpTemp = CommonFormSet.GetInstance().lstCoupons;
                if (lstCpTemp != null && lstCpTemp.Count > 0)
                {
                    //过滤
                    ListCoupons couponItem = lstCpTemp.Find(p => p.CouponNo.Equals(obj.ComCoupons.commonCode));
                    // A selected tile whose code is missing from the shared result list is left
                    // unchanged.
                    if (couponItem != null)
                    {
                        //修改
                        obj.ComCoupons.Check = false;

                        obj.RectColor();

                        //先修改列表布局
                        foreach (CouponRow ctr in FlpLstCoupon.Controls)
                        {
                            // Rows are matched by Tag, as in the string branch of CouponCallBack.
                            if (ctr.Tag != null && ctr.Tag.ToString().Equals(obj.ComCoupons.commonCode))
                            {
                                ctr.RefreshRow(false);
                            }
                        }

                        //移除结果集
                        lstCpTemp.Remove(couponItem);

                        // Unchecks the list entry by coupon number, since common coupons use
                        // commonCode as couponNo.
                        PosCoupondetail cRow = LstCoupondetail.Find(p => p.couponNo.Equals(couponItem.CouponNo));
                        if (cRow != null)
                        {
                            cRow.Check = false;
                        }

                        // Removes and disposes the footer button so that the footer only shows
                        // selected coupons.
                        var lstCtrs = FlpBottom.Controls.Find(couponItem.CouponNo, false);
                        if (lstCtrs != null && lstCtrs.Count() > 0)
                        {
                            FlpBottom.Controls.RemoveByKey(couponItem.CouponNo);
                            var btn = (UCImgButton)lstCtrs[0];
                            btn.BtnClick -= BtnClick;
                            btn.Dispose();
                        }
                    }
                }
            }
        }
        #endregion
    }
}
