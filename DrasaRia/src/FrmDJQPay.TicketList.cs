/*
 * Handles the coupon-redemption part of the payment form: choosing the coupon platform, adding a
 * queried coupon to the redemption list and redrawing that list. addTicket takes the first entry
 * of lstCurrenTicket, checks it against the unpaid amount and the coupon's type, and appends it to
 * lstThisTicket, or appends several copies for multi-use coupons. After each change
 * CalculateOrderAmt recomputes paid and unpaid amounts. couponBind then turns lstThisTicket into
 * one display row per main coupon, and couponBindExtend rebuilds the flpCoupon panel from those
 * rows. PayType, set by ShownCoupon, decides which rules apply: "D", or "M"/"MLS".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.Pay.CommBLL;
using System.Drawing;
using Newtonsoft.Json;

namespace DrasaRia
{
    public partial class FrmDJQPay : BaseForm
    {

        #region 窗体初始化
        void InitForm()
        {

            // Only restyles the on-screen keyboard button, giving it a transparent background and
            // white text.
            this.btnKeyboard.BackColor = Color.Transparent;
            this.btnKeyboard.ForeColor = Color.White;
        }
        #endregion

        #region 增加核销券
        /// <summary>
        /// Moves the currently queried coupon into lstThisTicket. Nothing happens when PayType is
        /// not "D", "M" or "MLS". With no queried coupon, or an unpaid amount of zero or less, it
        /// only shows a message. lstCurrenTicket is cleared only after a successful add, so a
        /// failed or cancelled attempt leaves the coupon in place to retry.
        /// </summary>
        public void addTicket()
        {
            // The unpaid amount is read back from the label text, so the label must already
            // reflect the latest CalculateOrderAmt.
            decimal shouldPay = DataParse.GetDecimal(this.lblunpaidAmt.Text, 2);
            CouponMaster currenCoupon = null;
            // Only the first queried coupon is used, even if the query returned several.
            if (lstCurrenTicket != null && lstCurrenTicket.Count > 0)
            {
                currenCoupon = lstCurrenTicket[0];
            }

            //抖音开始
            if (string.Compare(PayType, "D", true) == 0)
            {
                if (currenCoupon == null || string.IsNullOrEmpty(currenCoupon.couponCode))
                {
                    DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "抖音券"); txtCouponCode.Focus();
                    return;
                }
                // Coupons are accepted only while something is still unpaid.
                if (shouldPay > 0)
                {
                   

                    //如果是重复输入的列表中已经存在的券.先删除已存在的,然后再添加
                    List<CouponMaster> lstSameTicket = new List<CouponMaster>();
                    // Matching on order_id also catches the per-use copies made below, because
                    // they are serialized from the same coupon and share its order_id. Re-entering
                    // a coupon therefore replaces the main entry and all its copies together.
                    lstSameTicket = lstThisTicket.FindAll(p => p.order_id == currenCoupon.order_id);
                    if (lstSameTicket != null && lstSameTicket.Count > 0)
                    {
                        lstThisTicket.RemoveAll(p => p.order_id == currenCoupon.order_id);
                    }
                    //判断券类型
                    //优惠券判断
                    if (currenCoupon.couponTypeExend == "2")
                    {
                        // The earlier entry for this order has already been removed at this point.
                        // On failure, the totals and panel are recalculated and redrawn so they
                        // reflect that removal before returning.
                        if (!CalculateVoucher(currenCoupon))
                        {
                            CalculateOrderAmt();
                            couponBindExtend(this.couponBind(lstThisTicket));
                            return;
                        }
                        currenCoupon.check = true;
                        lstThisTicket.Add(currenCoupon);
                    }
                    else if (currenCoupon.couponTypeExend == "3")
                    {
                        // A maximum use count of exactly 1 is handled as a single redemption; any
                        // other value opens the count dialog.
                        if (DataParse.GetDecimal(currenCoupon.maxConsume_second)==1)
                        {
                            if (!DYCiKadeductionAmt(currenCoupon))
                            {
                                CalculateOrderAmt();
                                couponBindExtend(this.couponBind(lstThisTicket));
                                return;
                            }
                            currenCoupon.check = true;
                            lstThisTicket.Add(currenCoupon);
                        }
                        else
                        {
                            //弹出计次循环
                            FrmDJQCount frm = new FrmDJQCount(lstThisTicket, lstDYActivity, lstSalesDetail, currenCoupon, DataParse.GetDecimal(this.lblunpaidAmt.Text), DataParse.GetDecimal(this.lbldueAmt.Text), PayType);
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                currenCoupon.check = true;
                                currenCoupon.consume_second = frm.ReturnQty.ToString();//计算出已使用的次数,当作消费金额存储

                                // One entry is added per chosen use, each a separate object made
                                // by serializing and deserializing currenCoupon after
                                // consume_second was set, so every copy carries the count.
                                // currenCoupon itself is not added. For ReturnQty 3 the list gains
                                // ChildSeq 0, 1 and 2, and only ChildSeq 0 has ChildCoupon false,
                                // so couponBind shows them as one row.
                                for (int i = 0; i < frm.ReturnQty; i++)
                                {
                                    CouponMaster childCoupon = new CouponMaster();
                                    childCoupon = JsonConvert.DeserializeObject<CouponMaster>(JsonConvert.SerializeObject(currenCoupon));

                                    childCoupon.ChildSeq = i;
                                    childCoupon.check = true;
                                    childCoupon.ChildCoupon = i > 0 ? true : false;//除了一张其他是子券

                                    lstThisTicket.Add(childCoupon);
                                }
                            }
                            else
                            {
                                // Cancelling still recalculates and redraws, because any earlier
                                // entry for this order was already removed.
                                CalculateOrderAmt();
                                couponBindExtend(this.couponBind(lstThisTicket));
                                return;
                            }
                        }

                    }
                    //抵扣券判断
                    else
                    {
                        // Every coupon type other than "2" and "3" goes through deductionAmt.
                        if (!deductionAmt(currenCoupon))
                        {
                            CalculateOrderAmt();
                            couponBindExtend(this.couponBind(lstThisTicket));
                            return;
                        }
                        currenCoupon.check = true;
                        lstThisTicket.Add(currenCoupon);
                    }
                    //重新计算已付、未付
                    CalculateOrderAmt();

                    couponBindExtend(this.couponBind(lstThisTicket));
                    // Clearing the queried list after the add also lets ShownCoupon switch
                    // platform again.
                    lstCurrenTicket.Clear();

                    this.txtCouponCode.Text = string.Empty;
                    this.txtCouponCode.Focus();
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", "抖音券"); this.txtCouponCode.Focus();
                }
            }
            //抖音结束
            else if ((string.Compare(PayType, "M", true) == 0) || (string.Compare(PayType, "MLS", true) == 0))
            {
                // Serves both "M" and "MLS". Unlike "D", duplicates are found by sku_id and
                // maximum use count for multi-use coupons, and by couponCode for single-use ones.
                if (currenCoupon == null || string.IsNullOrEmpty(currenCoupon.couponCode))
                {
                    DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "美团券"); txtCouponCode.Focus();
                    return;
                }
                if (shouldPay > 0)
                {
                    //计次存在差异
                    if (DataParse.GetDecimal(currenCoupon.maxConsume_second) > 1)
                    {
                        //如果是重复输入的列表中已经存在的券.先删除已存在的,然后再添加
                        List<CouponMaster> lstSameSku = new List<CouponMaster>();
                        // Multi-use coupons with the same sku_id and maximum use count are
                        // replaced. The copies keep both fields, so the main entry and its copies
                        // are removed together.
                        lstSameSku = lstThisTicket.FindAll(p => p.sku_id == currenCoupon.sku_id && p.maxConsume_second == currenCoupon.maxConsume_second);
                        if (lstSameSku != null && lstSameSku.Count > 0)
                        {
                            lstThisTicket.RemoveAll(p => p.sku_id == currenCoupon.sku_id && p.maxConsume_second == currenCoupon.maxConsume_second);
                        }
                    }
                    else
                    {
                        List<CouponMaster> lstSameCoupon = new List<CouponMaster>();
                        // A single-use coupon already in the list is refused rather than replaced.
                        lstSameCoupon = lstThisTicket.FindAll(p => p.couponCode == currenCoupon.couponCode);
                        if (lstSameCoupon != null && lstSameCoupon.Count > 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("券[{0}]已存在,不需要重复添加", currenCoupon.couponCode), "美团券");  txtCouponCode.Focus();
                            return;
                        }
                    }

                    //判断券类型
                    //弹出计次
                    if (DataParse.GetDecimal(currenCoupon.maxConsume_second) > 1)
                    {
                        //弹出计次循环
                        FrmDJQCount frm = new FrmDJQCount(lstThisTicket, lstDYActivity, lstSalesDetail, currenCoupon, DataParse.GetDecimal(this.lblunpaidAmt.Text), DataParse.GetDecimal(this.lbldueAmt.Text), PayType);
                        // This is the same count dialog and copy loop as the "D" branch: ReturnQty
                        // copies, with the first one as the main row.
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            currenCoupon.check = true;
                            currenCoupon.consume_second = frm.ReturnQty.ToString();//计算出已使用的次数,当作消费金额存储
                            for (int i = 0; i < frm.ReturnQty; i++)
                            {
                                CouponMaster childCoupon = new CouponMaster();
                                childCoupon = JsonConvert.DeserializeObject<CouponMaster>(JsonConvert.SerializeObject(currenCoupon));

                                childCoupon.ChildSeq = i;
                                childCoupon.check = true;
                                childCoupon.ChildCoupon = i > 0 ? true : false;//除了一张其他是子券

                                lstThisTicket.Add(childCoupon);
                            }
                        }
                        else
                        {
                            CalculateOrderAmt();
                            couponBindExtend(this.couponBind(lstThisTicket));
                            return;
                        }
                    }
                    else
                    {
                        //优惠券判断
                        if (currenCoupon.couponTypeExend == "2")
                        {
                            // Single-use entries get ChildSeq 0, like the first copy of a
                            // multi-use coupon.
                            currenCoupon.ChildSeq = 0;
                            if (!CalculateVoucher(currenCoupon))
                            {
                                // Nothing was removed in this branch, so a failed check returns
                                // without recalculating or redrawing.
                                return;
                            }
                            currenCoupon.check = true;
                        }
                        //抵扣券判断
                        else
                        {
                            currenCoupon.ChildSeq = 0;
                            if (!deductionAmt(currenCoupon))
                            {
                                return;
                            }
                            currenCoupon.check = true;
                        }
                        // Single-use coupons are added directly, without copies.
                        lstThisTicket.Add(currenCoupon);
                    }

                    //重新计算已付、未付
                    CalculateOrderAmt();

                    couponBindExtend(this.couponBind(lstThisTicket));
                    lstCurrenTicket.Clear();

                    this.txtCouponCode.Text = string.Empty;
                    this.txtCouponCode.Focus();
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", "美团券"); this.txtCouponCode.Focus();
                }
            }
        }
        #endregion

        #region 绘制核销券信息(抖音、美团)

        /// <summary>
        /// 绘制核销券信息(抖音、美团),需单多张区分
        /// </summary>
        /// <param name="lstinCoupon"></param>
        /// <returns></returns>
        public List<CouponMaster> couponBind(List<CouponMaster> lstinCoupon)
        {
            // Builds the display rows: one per main entry (ChildCoupon false), with seq numbered
            // from 1 in list order. The rows are the same objects held in lstinCoupon, not copies,
            // so actImage, seq and consume_second are written back into the caller's list. Both
            // branches below run the same steps.
            List<CouponMaster> lstReturn = new List<CouponMaster>();

            if (string.Compare(PayType, "D", true) == 0)
            {
                //需要有单、多张区分
                int index = 1;
                if (lstinCoupon != null && lstinCoupon.Count > 0)
                {
                    foreach (var coupons in lstinCoupon.FindAll(p => p.ChildCoupon == false).ToList())
                    {
                        CouponMaster coupon = new CouponMaster();

                        coupon = coupons;

                        coupon.actImage = coupons.check ? this.ChkImage : this.UnChkImage;
                        coupon.seq = index;
                        index = index + 1;
                        //计算查单张还是多张券
                        if (DataParse.GetInt(coupon.consume_second) > 1 && coupon.check)
                        {
                            int iSeq = 1;
                            // For a checked multi-use main entry, the shown count is the number of
                            // checked child copies with the same couponCode and maximum use count,
                            // plus one for the main entry. Example: after choosing 3 uses there
                            // are two children, so consume_second becomes "3"; with one child
                            // fewer it would become "2".
                            List<CouponMaster> lstChildCoupons = lstinCoupon.FindAll(p => p.couponCode == coupons.couponCode && p.maxConsume_second == coupons.maxConsume_second && p.ChildCoupon == true && p.check == true);
                            if (lstChildCoupons != null && lstChildCoupons.Count > 0)
                            {
                                iSeq = lstChildCoupons.Count + 1;
                            }

                            coupon.consume_second = iSeq.ToString();

                        }
                        lstReturn.Add(coupon);
                    }
                }
            }
            else
            {
                //需要有单、多张区分
                int index = 1;
                if (lstinCoupon != null && lstinCoupon.Count > 0)
                {
                    foreach (var coupons in lstinCoupon.FindAll(p => p.ChildCoupon == false).ToList())
                    {
                        CouponMaster coupon = new CouponMaster();

                        coupon = coupons;

                        coupon.actImage = coupons.check ? this.ChkImage : this.UnChkImage;
                        coupon.seq = index;
                        index = index + 1;
                        //计算查单张还是多张券
                        if (DataParse.GetInt(coupon.consume_second) > 1 && coupon.check)
                        {
                            int iSeq = 1;
                            // This is the same use-count recount as the "D" branch.
                            List<CouponMaster> lstChildCoupons = lstinCoupon.FindAll(p => p.couponCode == coupons.couponCode && p.maxConsume_second == coupons.maxConsume_second && p.ChildCoupon == true && p.check == true);
                            if (lstChildCoupons != null && lstChildCoupons.Count > 0)
                            {
                                iSeq = lstChildCoupons.Count + 1;
                            }

                            coupon.consume_second = iSeq.ToString();

                        }
                        lstReturn.Add(coupon);
                    }
                }
            }
            return lstReturn;
        }
        #endregion

        #region 绘制核销券
        /// <summary>
        /// 添加券数据扩展
        /// </summary>
        /// <param name="lstinCoupon">券数据集合</param>
        public void couponBindExtend(List<CouponMaster> lstinCoupon)
        {
            // The panel is rebuilt from scratch on every call, so it mirrors the list passed in; a
            // null or empty list leaves it empty.
            this.flpCoupon.Controls.Clear();
            if (lstinCoupon != null && lstinCoupon.Count > 0)
            {
                foreach (var coupons in lstinCoupon)
                {
                    UCCashCouponExtend uc = new UCCashCouponExtend();
                    uc.DelCoupon -= this.DeleCoup_click;
                    // Each row's delete and select events are routed to DeleCoup_click and
                    // SelectedCoup_click.
                    uc.DelCoupon += new DeleteCouponEventHandler(this.DeleCoup_click);
                    uc.SetCoupon -= SelectedCoup_click;
                    uc.SetCoupon += new SelectCouponEventHandler(this.SelectedCoup_click);

                    // Tag holds the key a row is identified by: order_id when PayType equals "D",
                    // couponCode otherwise.
                    uc.Tag = this.PayType == "D" ? coupons.order_id : coupons.couponCode;
                    uc.SetDataSource(coupons);
                    this.flpCoupon.Controls.Add(uc);
                }
            }
        }
        #endregion

        #region 选择优惠平台
        public void CouponTypePtbClick(object sender, EventArgs e)
        {
            // Hides the numeric keypad, then switches platform using the code stored in the
            // clicked button's Tag. The sender must be a UCButton with a non-null Tag, or the cast
            // or ToString throws.
            this.ucKeyNum1.Visible = false;
            UCButton ptb = (UCButton)sender;
            ShownCoupon(ptb.Tag.ToString());
        }


        //改变当前核销类型
        public void ShownCoupon(string strcouponType)
        {
            // Switching is refused only when a platform is already chosen, the new code differs,
            // and a queried coupon is still waiting in lstCurrenTicket. Choosing the same platform
            // again just repeats the highlighting.
            if (PayType.Length > 0 && string.Compare(PayType, strcouponType, true) != 0 && lstCurrenTicket != null && lstCurrenTicket.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("列表中已有需核销的券不允许切换,需切换请先删除券", "代金券");
                return;
            }

            // The chosen button is filled blue with white text and the other two are reset to
            // white with black text, then PayType and its display name are updated. Codes are
            // compared ignoring case, and any code other than "D" or "M" selects the third button,
            // for example "MLS".
            if (string.Compare(strcouponType, "D", true) == 0)
            {
                this.ptbMT.FillColor = ColorTranslator.FromHtml("#FFFFFF");
                this.ptbMT.BtnForeColor = Color.Black;

                this.ptbMTLS.FillColor = ColorTranslator.FromHtml("#FFFFFF");
                this.ptbMTLS.BtnForeColor = Color.Black;

                this.ptbDY.FillColor = ColorTranslator.FromHtml("#198DFF");
                this.ptbDY.BtnForeColor = Color.White;
                PayType = strcouponType;
                PayTypeName = "抖音";
            }
            else if (string.Compare(strcouponType, "M", true) == 0)
            {
                this.ptbDY.FillColor = ColorTranslator.FromHtml("#FFFFFF");
                this.ptbDY.BtnForeColor = Color.Black;

                this.ptbMTLS.FillColor = ColorTranslator.FromHtml("#FFFFFF");
                this.ptbMTLS.BtnForeColor = Color.Black;

                this.ptbMT.FillColor = ColorTranslator.FromHtml("#198DFF");
                this.ptbMT.BtnForeColor = Color.White;
                PayType = strcouponType;
                PayTypeName = "美团餐饮";
            }
            else
            {
                this.ptbDY.FillColor = ColorTranslator.FromHtml("#FFFFFF");
                this.ptbDY.BtnForeColor = Color.Black;

                this.ptbMT.FillColor = ColorTranslator.FromHtml("#FFFFFF");
                this.ptbMT.BtnForeColor = Color.Black;

                this.ptbMTLS.FillColor = ColorTranslator.FromHtml("#198DFF");
                this.ptbMTLS.BtnForeColor = Color.White;
                PayType = strcouponType;
                PayTypeName = "美团零售";
            }
        }

        public void ShownCouponType(string strCouponType)
        {
            // An explicit code wins. Otherwise the store's bindingStatus JSON decides, preferring
            // dy over mttg when both are "1". If neither flag is "1", or the store has no binding
            // data, no platform is selected here.
            try
            {
                if (strCouponType != "" && !string.IsNullOrEmpty(strCouponType))
                {
                    //从平面券配置跳转过来
                    ShownCoupon(strCouponType);
                }
                else
                {
                    //判断门店是否绑定抖音
                    StoreMaster store = SysConfig.GetInstance().G_StoreInfo;
                    if (store != null && store.bindingStatus != null)
                    {
                        // Only the string value "1" counts as bound. Any exception from parsing or
                        // switching is caught and ignored, so the caller never sees an error.
                        CommDJQ CommDJQ = new JsonFile<CommDJQ>().GetInstanceByStr(store.bindingStatus);
                        if (CommDJQ.dy != null && CommDJQ.dy == "1")
                        {
                            ShownCoupon("D");
                        }
                        else if (CommDJQ.mttg != null && CommDJQ.mttg == "1")
                        {
                            ShownCoupon("M");
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
