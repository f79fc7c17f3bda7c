/*
 * Handles the channel coupon redemption grid: click handlers change the shared list lstThisTicket,
 * then CalculateOrderAmt and couponBind rebuild the grid from it. couponBind shows only entries
 * that are not ChildCoupon. It places the same objects in the grid list, so a row index found in
 * dgvCoupon.DataSource leads back to an object that is also in lstThisTicket. ShownCoupon sets
 * PayType, and PayType picks which branch the cell handler takes. ShownCouponType picks the first
 * channel, either from an explicit code or from the store's binding status. InitForm loads the
 * check and uncheck images that couponBind writes into each row, so it has to run before the first
 * bind.
 */
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.Pay;
using DrasaRia.Pay.CommBLL;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 渠道券核销
    /// </summary>
    public partial class FrmDJQNew : BaseForm
    {
        #region 按钮事件
        /// <summary>
        /// Closes the form in both branches. When isDeal is false, pending coupons can be saved
        /// first and the order file is deleted. When isDeal is true, the handler only writes a log
        /// line and does not touch the order file.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // isDeal true skips all coupon and order-file handling and only logs the exit.
            if (!isDeal)
            {
                // The save prompt appears only when at least one coupon has been entered. With a
                // null or empty list, the handler goes straight to deleting the order file and
                // closing.
                if (lstThisTicket != null && lstThisTicket.Count > 0)
                {
                    // Any answer other than Yes discards the entered coupons without saving them.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否保存未核销券信息", "是") != DialogResult.Yes)
                    {
                        ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                        Close();
                    }
                    else
                    {
                        // SaveCoupon runs before the order file is deleted, so the coupons are
                        // saved while the order file still exists.
                        SaveCoupon(lstThisTicket);
                        ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                        Close();
                    }
                }
                ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                Close();
            }
            else
            {
                // The log line records the staff name and the form title text as the payment
                // method.
                Log.SaveLogOnlinePay(String.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1}", StaffName, this.lblTitle.Text));
                Close();
            }
        }



        /// <summary>
        /// Handles clicks on the select column (ChOK) and the delete column (dgvBtnDelete). The
        /// branch depends on PayType: "D" and "KS" follow the same logic, and every other code,
        /// such as "M", "MLS" or "DQ", takes the last branch. Clicks on a header give -1 for the
        /// row or column and are ignored.
        /// </summary>
        private void dgvCoupon_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                // Only AccessViolationException is caught here; any other exception thrown inside
                // the handler propagates to the caller.
                try
                {
                    // couponBind always assigns a List<CouponMaster>, so this cast holds. The list
                    // holds only non-child entries, so e.RowIndex indexes that filtered list and
                    // not lstThisTicket.
                    List<CouponMaster> lst = (List<CouponMaster>)dgvCoupon.DataSource;
                    //抖音券
                    if (string.Compare(PayType, "D", true) == 0)
                    {
                        // In the select column, a click on a checked coupon unchecks it. A click
                        // on an unchecked coupon first runs a type-specific check, and the coupon
                        // is checked only if that check passes.
                        if (string.Compare(dgvCoupon.Columns[e.ColumnIndex].Name, "ChOK", true) == 0)
                        {
                            CouponMaster coupon = lst[e.RowIndex];
                            if (coupon != null && !string.IsNullOrEmpty(coupon.couponCode))
                            {
                                // Unchecking needs no validation. For type "3" (marked 次卡), every
                                // entry with the same code, including child entries, is cleared;
                                // for other types only the first entry that Find returns is
                                // cleared.
                                if (coupon.check == true)
                                {
                                    if (coupon.couponTypeExend == "3")//次卡
                                    {
                                        // FindAll already returns a new list, so ToList only
                                        // copies it again before ForEach sets check on each shared
                                        // object.
                                        lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = false);
                                    }
                                    else
                                    {
                                        lstThisTicket.Find(p => p.couponCode == coupon.couponCode).check = false;
                                    }
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                }
                                else if (coupon.check == false)
                                {
                                    // Each validator can refuse the coupon: "2" goes to
                                    // CalculateVoucher, "1" to deductionAmt and "3" to
                                    // DYCiKadeductionAmt. A refusal returns early, so the flag
                                    // stays false and neither the recalculation nor the rebind
                                    // runs.
                                    if (coupon.couponTypeExend == "2")
                                    {
                                        if (!CalculateVoucher(coupon))
                                        {
                                            return;
                                        }
                                    }
                                    else if (coupon.couponTypeExend == "1")
                                    {
                                        if (!deductionAmt(coupon))
                                        {
                                            // The message notes that weighed goods are not counted
                                            // toward the redemption condition.
                                            DrasaRiaMessageBox.ShowMsg("该券未到达核销条件(注意:不支持计重商品核销)", "抖音券");
                                            return;
                                        }
                                    }
                                    //次卡
                                    else if (coupon.couponTypeExend == "3")
                                    {
                                        if (!DYCiKadeductionAmt(coupon))
                                        {
                                            return;
                                        }
                                    }
                                    // Marks every entry with this code as checked, parent and
                                    // children, so couponBind's count of checked children includes
                                    // them all.
                                    lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = true);
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                }
                                //绑定
                                CalculateOrderAmt();
                                // CalculateOrderAmt has already updated the amount on the line
                                // above. Rebinding then refreshes actImage and seq from the new
                                // check flags so the grid shows the change.
                                couponBind(lstThisTicket);
                                dgvCoupon.Refresh();
                            }

                        }
                        // Deleting a checked coupon asks for confirmation first and then
                        // recalculates the order amount. Deleting an unchecked coupon needs no
                        // confirmation and only rebinds.
                        if (string.Compare(dgvCoupon.Columns[e.ColumnIndex].Name, "dgvBtnDelete", true) == 0)
                        {
                            CouponMaster coupon = lst[e.RowIndex];
                            if (coupon != null && !string.IsNullOrEmpty(coupon.couponCode))
                            {                            
                                if (coupon.check == true)
                                {
                                    // Only an explicit No cancels the delete; any other dialog
                                    // result goes ahead with it.
                                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否确定删除券[" + coupon.couponName + "]", "确定") == DialogResult.No)
                                    {
                                        return;
                                    }
                                    if (coupon.couponTypeExend == "3")//次卡
                                    {
                                        // For type "3", every entry sharing the code is removed,
                                        // so no child entry is left without its parent.
                                        lstThisTicket.RemoveAll(p => p.couponCode == coupon.couponCode );
                                    }
                                    else
                                    {
                                        // Remove works by reference; it finds the coupon because
                                        // couponBind placed the same object in the grid list.
                                        lstThisTicket.Remove(coupon);
                                    }
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                    //绑定
                                    CalculateOrderAmt();
                                    couponBind(lstThisTicket);
                                    dgvCoupon.Refresh();
                                }
                                else if (coupon.check == false)
                                {
                                    if (coupon.couponTypeExend == "3")//次卡
                                    {
                                        lstThisTicket.RemoveAll(p => p.couponCode == coupon.couponCode);
                                    }
                                    else
                                    {
                                        lstThisTicket.Remove(coupon);
                                    }
                                    // Unlike the checked branch, this branch rebinds the grid
                                    // without calling CalculateOrderAmt.
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                    //绑定
                                    couponBind(lstThisTicket);
                                    dgvCoupon.Refresh();
                                }
                            }
                        }
                    }
                    //快手优惠券
                    else if (string.Compare(PayType, "KS", true) == 0)
                    {
                        // Follows the "D" branch step for step, including DYCiKadeductionAmt for
                        // type "3". The only difference is the title of the failure message.
                        if (string.Compare(dgvCoupon.Columns[e.ColumnIndex].Name, "ChOK", true) == 0)
                        {
                            CouponMaster coupon = lst[e.RowIndex];
                            if (coupon != null && !string.IsNullOrEmpty(coupon.couponCode))
                            {
                                if (coupon.check == true)
                                {
                                    if (coupon.couponTypeExend == "3")//次卡
                                    {
                                        lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = false);
                                    }
                                    else
                                    {
                                        lstThisTicket.Find(p => p.couponCode == coupon.couponCode).check = false;
                                    }
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                }
                                else if (coupon.check == false)
                                {
                                    if (coupon.couponTypeExend == "2")
                                    {
                                        if (!CalculateVoucher(coupon))
                                        {
                                            return;
                                        }
                                    }
                                    else if (coupon.couponTypeExend == "1")
                                    {
                                        if (!deductionAmt(coupon))
                                        {
                                            // Shows the same message as the "D" branch, but with
                                            // the Kuaishou coupon title.
                                            DrasaRiaMessageBox.ShowMsg("该券未到达核销条件(注意:不支持计重商品核销)", "快手券");
                                            return;
                                        }
                                    }
                                    //次卡
                                    else if (coupon.couponTypeExend == "3")
                                    {
                                        if (!DYCiKadeductionAmt(coupon))
                                        {
                                            return;
                                        }
                                    }
                                    lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = true);
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                }
                                //绑定
                                CalculateOrderAmt();
                                couponBind(lstThisTicket);
                                dgvCoupon.Refresh();
                            }

                        }
                        if (string.Compare(dgvCoupon.Columns[e.ColumnIndex].Name, "dgvBtnDelete", true) == 0)
                        {
                            CouponMaster coupon = lst[e.RowIndex];
                            if (coupon != null && !string.IsNullOrEmpty(coupon.couponCode))
                            {

                                // A checked coupon needs confirmation before it is removed, and
                                // its removal triggers a recalculation.
                                if (coupon.check == true)
                                {
                                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否确定删除券[" + coupon.couponName + "]", "确定") == DialogResult.No)
                                    {
                                        return;
                                    }
                                    if (coupon.couponTypeExend == "3")//次卡
                                    {
                                        lstThisTicket.RemoveAll(p => p.couponCode == coupon.couponCode);
                                    }
                                    else
                                    {
                                        lstThisTicket.Remove(coupon);
                                    }
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                    //绑定
                                    CalculateOrderAmt();
                                    couponBind(lstThisTicket);
                                    dgvCoupon.Refresh();
                                }
                                else if (coupon.check == false)
                                {
                                    // Removes the unchecked coupon and rebinds without
                                    // recalculating the order amount, as the "D" branch does.
                                    if (coupon.couponTypeExend == "3")//次卡
                                    {
                                        lstThisTicket.RemoveAll(p => p.couponCode == coupon.couponCode);
                                    }
                                    else
                                    {
                                        lstThisTicket.Remove(coupon);
                                    }
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                    //绑定
                                    couponBind(lstThisTicket);
                                    dgvCoupon.Refresh();
                                }
                            }
                        }
                    }
                    //美团/美团零售
                    else
                    {
                        //券码识别
                        if (string.Compare(dgvCoupon.Columns[e.ColumnIndex].Name, "ChOK", true) == 0)
                        {
                            // In this branch, unchecking always clears every entry sharing the
                            // code, whatever the type. Type "3" gets no validation, and a failed
                            // deductionAmt returns without any message.
                            CouponMaster coupon = lst[e.RowIndex];
                            if (coupon != null && !string.IsNullOrEmpty(coupon.couponCode))
                            {
                                if (coupon.check == true)
                                {
                                    lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = false);
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                }
                                else if (coupon.check == false)
                                {
                                    // Only types "2" and "1" are validated here; any other type is
                                    // checked straight away.
                                    if (coupon.couponTypeExend == "2")
                                    {
                                        if (!CalculateVoucher(coupon))
                                        {
                                            return;
                                        }
                                    }
                                    else if (coupon.couponTypeExend == "1")
                                    {
                                        if (!deductionAmt(coupon))
                                        {
                                            return;
                                        }
                                    }
                                    lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode).ToList().ForEach(p => p.check = true);
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                }
                                //绑定
                                CalculateOrderAmt();
                                couponBind(lstThisTicket);
                                dgvCoupon.Refresh();
                            }

                        }
                        if (string.Compare(dgvCoupon.Columns[e.ColumnIndex].Name, "dgvBtnDelete", true) == 0)
                        {
                            CouponMaster coupon = lst[e.RowIndex];
                            if (coupon != null && !string.IsNullOrEmpty(coupon.couponCode))
                            {

                                if (coupon.check == true)
                                {
                                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否确定删除券[" + coupon.couponName + "]", "确定") == DialogResult.No)
                                    {
                                        return;
                                    }
                                    // Deletion here always removes every entry with the coupon's
                                    // code, not only the clicked object.
                                    lstThisTicket.RemoveAll(p => p.couponCode == coupon.couponCode);
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                    //绑定
                                    CalculateOrderAmt();
                                    couponBind(lstThisTicket);
                                    dgvCoupon.Refresh();
                                }
                                else if (coupon.check == false)
                                {
                                    // Removes an unchecked coupon without confirmation and skips
                                    // the recalculation, as the other channels do.
                                    lstThisTicket.RemoveAll(p => p.couponCode == coupon.couponCode);
                                    this.txtCouponCode.Text = string.Empty;
                                    this.txtCouponCode.Focus();
                                    //绑定
                                    couponBind(lstThisTicket);
                                    dgvCoupon.Refresh();
                                }
                            }
                        }
                    }
                }
                catch (AccessViolationException)
                {
                }
            }
        }


        #endregion 按钮事件

        #region 方法
        /// <summary>
        /// Sets alternating row colours on the grid and loads the check and uncheck images for the
        /// current skin. Skin 2 and skin 3 each have their own icon pair; any other value uses the
        /// default pair. couponBind copies these images into each row, so if it runs before
        /// InitForm the rows get null images.
        /// </summary>
        private void InitForm()
        {
            // Turning off header visual styles lets the grid's own header styling apply.
            dgvCoupon.EnableHeadersVisualStyles = false;
            dgvCoupon.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvCoupon.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            string unChk = "";
            string chk = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                unChk = DrasaRia.Common.Utils.GetFilePath("icon/salespic/login_uncheck1_cizuan.png");
                chk = DrasaRia.Common.Utils.GetFilePath("icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                unChk = DrasaRia.Common.Utils.GetFilePath("icon/salespic/uncheck_blue.png");
                chk = DrasaRia.Common.Utils.GetFilePath("icon/salespic/check_blue.png");
            }
            else
            {
                unChk = DrasaRia.Common.Utils.GetFilePath("icon/salespic/login_uncheck1.png");
                chk = DrasaRia.Common.Utils.GetFilePath("icon/salespic/login_check1.png");
            }
            // Image.FromFile throws when the file is missing; the empty check only guards against
            // an empty path.
            if (!String.IsNullOrEmpty(chk))
            {
                this.ChkImage = Image.FromFile(chk);
            }
            if (!String.IsNullOrEmpty(unChk))
            {
                this.UnChkImage = Image.FromFile(unChk);
            }
        }
        /// <summary>
        /// 绑定券列表
        /// </summary>
        /// <param name="lstinCoupon"></param>
        public void couponBind(List<CouponMaster> lstinCoupon)
        {
            // Rebuilds the grid from lstinCoupon. Entries flagged ChildCoupon are hidden, and each
            // visible entry gets a sequence number, a check image and, for checked multi-use
            // coupons, a usage count. A null or empty input binds an empty list. Both branches run
            // the same steps.
            dgvCoupon.RowTemplate.Height = 45;
            dgvCoupon.AutoGenerateColumns = false;
            // The DataSource is set to null first so that assigning a new list makes the grid
            // rebind and rebuild its rows.
            dgvCoupon.DataSource = null;
            //抖音券
            if (string.Compare(PayType, "D", true) == 0)
            {
                List<CouponMaster> lst = new List<CouponMaster>();
                int seq = 1;
                if (lstinCoupon != null && lstinCoupon.Count > 0)
                {
                    // Child entries are left out, so a multi-use coupon shows as one row, and seq
                    // numbers only the visible rows starting at 1.
                    foreach (CouponMaster coupons in lstinCoupon.FindAll(p => !p.ChildCoupon).ToList())
                    {
                        CouponMaster coupon = new CouponMaster();
                        // The new instance is replaced by the input object at once, so actImage,
                        // seq and consume_second are written onto the entries of lstinCoupon
                        // themselves.
                        coupon = coupons;
                        coupon.actImage = coupons.check ? ChkImage : UnChkImage;
                        coupon.seq = seq;
                        seq++;
                        // Example: a checked parent with consume_second "3" and two checked
                        // children sharing its couponCode and maxConsume_second gives nums = 2 + 1
                        // = 3. With no checked children, nums stays 1. Because the value is
                        // written back onto the shared object, a stored "1" no longer enters this
                        // block on later binds.
                        if (DataParse.GetInt(coupon.consume_second) > 1 && coupon.check == true)
                        {
                            int nums = 1;
                            // List.FindAll never returns null, so only the Count test decides
                            // whether nums changes.
                            List<CouponMaster> lstCouponMaster = lstinCoupon.FindAll(p => p.couponCode == coupons.couponCode && p.maxConsume_second == coupons.maxConsume_second && p.ChildCoupon && p.check == true);
                            if (lstCouponMaster != null && lstCouponMaster.Count > 0)
                            {
                                nums = lstCouponMaster.Count() + 1;
                            }
                            coupon.consume_second = nums.ToString();
                        }
                        lst.Add(coupon);
                    }
                }
                dgvCoupon.DataSource = lst;
            }
            else
            {
                List<CouponMaster> lst = new List<CouponMaster>();
                int seq = 1;
                if (lstinCoupon != null && lstinCoupon.Count > 0)
                {
                    foreach (CouponMaster coupons in lstinCoupon.FindAll(p => !p.ChildCoupon).ToList())
                    {
                        CouponMaster coupon = new CouponMaster();
                        coupon = coupons;
                        coupon.actImage = coupons.check ? ChkImage : UnChkImage;
                        coupon.seq = seq;
                        seq++;
                        if (DataParse.GetInt(coupon.consume_second) > 1 && coupon.check == true)
                        {
                            int nums = 1;
                            // Children are matched on couponCode, maxConsume_second, ChildCoupon
                            // and check, the same as in the "D" branch.
                            List<CouponMaster> lstCouponMaster = lstinCoupon.FindAll(p => p.couponCode == coupons.couponCode && p.maxConsume_second == coupons.maxConsume_second && p.ChildCoupon && p.check == true);
                            if (lstCouponMaster != null && lstCouponMaster.Count > 0)
                            {
                                nums = lstCouponMaster.Count() + 1;
                            }
                            coupon.consume_second = nums.ToString();
                        }
                        lst.Add(coupon);
                    }
                }
                dgvCoupon.DataSource = lst;
            }
        }
        /// <summary>
        /// 切换券类型事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CouponTypePtbClick(object sender, EventArgs e)
        {
            // The sender's Tag holds the channel code ("D", "M", "MLS", "DQ" or "KS") and must not
            // be null, because ToString is called on it.
            PictureBox typeCoupon = (PictureBox)sender;
            ShownCoupon(typeCoupon.Tag.ToString());
        }
        public void CouponTypelblClick(object sender, EventArgs e)
        {
            Label typeCoupon = (Label)sender;
            ShownCoupon(typeCoupon.Tag.ToString());
        }
        /// <summary>
        /// Switches the active channel. The switch is refused when PayType is set to a different
        /// code and the grid has rows, or when lstCurrenTicket holds anything. Example: with
        /// PayType "D" and two grid rows, clicking "KS" is blocked; clicking "D" again with an
        /// empty lstCurrenTicket goes through and resets the labels.
        /// </summary>
        public void ShownCoupon(string strcouponType)
        {
            if ((this.PayType.Length > 0 && string.Compare(this.PayType, strcouponType, true) != 0 && dgvCoupon != null && dgvCoupon.Rows.Count > 0) || (lstCurrenTicket != null && lstCurrenTicket.Count > 0))
            {
                DrasaRiaMessageBox.ShowMsg("列表中已有需核销的券不允许切换,需切换请先删除券", "代金券");
                return;
            }
            // Resets the amount caption and value before the switch; the "DQ" and "KS" cases then
            // change the caption to 已付金额.
            this.lblpaid.Text = "优惠金额:";
            this.lblpaidAmt.Text = "0";
            // Each case highlights its own label in #0099cb, turns the other four labels black,
            // clears the other picture boxes and shows the DJQ resource on the chosen one. The
            // default case covers "M" and any code not listed, and stores that code as PayType as
            // given.
            switch (strcouponType)
            {
                case "D":
                    this.ptbMT.BackgroundImage = null;
                    this.ptbMTLS.BackgroundImage = null;
                    this.PicDanQuan.BackgroundImage = null;
                    this.ptbKS.BackgroundImage = null;
                    this.ptbDY.BackgroundImageLayout = ImageLayout.Stretch;
                    this.ptbDY.BackgroundImage = DrasaRia.Properties.Resources.DJQ;
                    this.lblDY.ForeColor = ColorTranslator.FromHtml("#0099cb");
                    this.lblMT.ForeColor = Color.Black;
                    this.lblMTLS.ForeColor = Color.Black;
                    this.lblDanQuan.ForeColor = Color.Black;
                    this.lblKS.ForeColor = Color.Black;
                    this.PayType = strcouponType;
                    this.PayTypeName = "抖音";
                    break;
                case "MLS":
                    this.lblMTLS.ForeColor = ColorTranslator.FromHtml("#0099cb");
                    this.lblDY.ForeColor = Color.Black;
                    this.lblMT.ForeColor = Color.Black;
                    this.lblDanQuan.ForeColor = Color.Black;
                    this.lblKS.ForeColor = Color.Black;
                    this.ptbDY.BackgroundImage = null;
                    this.ptbMT.BackgroundImage = null;
                    this.PicDanQuan.BackgroundImage = null;
                    this.ptbKS.BackgroundImage = null;
                    this.ptbMTLS.BackgroundImageLayout = ImageLayout.Stretch;
                    this.ptbMTLS.BackgroundImage = DrasaRia.Properties.Resources.DJQ;
                    this.PayType = strcouponType;
                    this.PayTypeName = "美团零售";
                    break;
                case "DQ":
                    this.lblDanQuan.ForeColor = ColorTranslator.FromHtml("#0099cb");
                    this.lblDY.ForeColor = Color.Black;
                    this.lblMT.ForeColor = Color.Black;
                    this.lblMTLS.ForeColor = Color.Black;
                    this.lblKS.ForeColor = Color.Black;
                    this.ptbDY.BackgroundImage = null;
                    this.ptbMT.BackgroundImage = null;
                    this.ptbMTLS.BackgroundImage = null;
                    this.ptbKS.BackgroundImage = null;
                    this.PicDanQuan.BackgroundImageLayout = ImageLayout.Stretch;
                    this.PicDanQuan.BackgroundImage = DrasaRia.Properties.Resources.DJQ;
                    // PayType is set to the literal "DQ", which matches the case label.
                    this.PayType = "DQ";
                    this.PayTypeName = "蛋券核销";
                    this.lblpaid.Text = "已付金额:";
                    break;
                case "KS":
                    this.lblKS.ForeColor = ColorTranslator.FromHtml("#0099cb");
                    this.lblDY.ForeColor = Color.Black;
                    this.lblMT.ForeColor = Color.Black;
                    this.lblMTLS.ForeColor = Color.Black;
                    this.lblDanQuan.ForeColor = Color.Black;
                    this.ptbDY.BackgroundImage = null;
                    this.ptbMT.BackgroundImage = null;
                    this.ptbMTLS.BackgroundImage = null;
                    this.PicDanQuan.BackgroundImage = null;
                    this.ptbKS.BackgroundImageLayout = ImageLayout.Stretch;
                    this.ptbKS.BackgroundImage = DrasaRia.Properties.Resources.DJQ;
                    this.PayType = "KS";
                    this.PayTypeName = "快手";
                    this.lblpaid.Text = "已付金额:";
                    break;
                default:
                    this.lblMT.ForeColor = ColorTranslator.FromHtml("#0099cb");
                    this.lblDY.ForeColor = Color.Black;
                    this.lblMTLS.ForeColor = Color.Black;
                    this.lblDanQuan.ForeColor = Color.Black;
                    this.lblKS.ForeColor = Color.Black;
                    this.ptbDY.BackgroundImage = null;
                    this.ptbMTLS.BackgroundImage = null;
                    this.PicDanQuan.BackgroundImage = null;
                    this.ptbKS.BackgroundImage = null;
                    this.ptbMT.BackgroundImageLayout = ImageLayout.Stretch;
                    this.ptbMT.BackgroundImage = DrasaRia.Properties.Resources.DJQ;
                    // Any unlisted code lands here and is stored unchanged. The cell-click handler
                    // then sends it to its last branch, because only "D" and "KS" have branches of
                    // their own.
                    this.PayType = strcouponType;
                    this.PayTypeName = "美团餐饮";
                    break;
            }
        }
        /// <summary>
        /// Picks the first channel. A non-empty argument is applied directly. Otherwise the store's
        /// bindingStatus JSON decides, in the fixed order dy, mttg, mttgl, ks, and the first flag
        /// equal to "1" wins. Example: dy "0", mttg "1", ks "1" selects "M". If no flag is "1",
        /// ShownCoupon is not called and PayType keeps its previous value.
        /// </summary>
        public void ShownCouponType(string strCouponType)
        {
            try
            {
                // The DQ controls are hidden by default and shown again only by the ParentId
                // branch below.
                PicDanQuan.Visible = false;
                lblDanQuan.Visible = false;
                if (strCouponType != "" && !string.IsNullOrEmpty(strCouponType))
                {
                    // An explicit code skips the store lookup, and ShownCoupon may still refuse it
                    // if coupons are already listed.
                    ShownCoupon(strCouponType);
                    return;
                }
                var storeinfo = SysConfig.GetInstance().G_StoreInfo;
                if (storeinfo != null && storeinfo.bindingStatus != null)
                {
                    // Builds a CommDJQ from the bindingStatus string; each channel flag is read as
                    // a string and compared with "1".
                    CommDJQ item = new JsonFile<CommDJQ>().GetInstanceByStr(storeinfo.bindingStatus);
                    if (item.dy != null && item.dy == "1")
                    {
                        ShownCoupon("D");
                    }
                    else if (item.mttg != null && item.mttg == "1")
                    {
                        ShownCoupon("M");
                    }
                    else if (item.mttgl != null && item.mttgl == "1")
                    {
                        ShownCoupon("MLS");
                    }
                    else if (item.ks != null && item.ks == "1")
                    {
                        ShownCoupon("KS");
                    }
                }
                else if (storeinfo != null && !String.IsNullOrEmpty(storeinfo.ParentId) && storeinfo.ParentId.Equals("p3754187471327960781301444364836"))
                {
                    // This branch is reached only when bindingStatus is null and ParentId equals
                    // the configured value. It shows the DQ controls and selects that channel.
                    PicDanQuan.Visible = true;
                    lblDanQuan.Visible = true;
                    ShownCoupon("DQ");
                    strCouponType = "DQ";
                }
            }
            catch
            {

            }
        }
        #endregion 方法
    }
}
