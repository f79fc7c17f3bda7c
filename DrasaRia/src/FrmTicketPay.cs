/*
 * Lets the cashier look up coupons by code, redeem them one at a time against the order's unpaid
 * amount, and hand the total discount back to the caller. SelectTicket queries a coupon through
 * TicketPayBLL and appends it to lstTicket as a pending entry (status "0"). It also keeps that
 * entry alone in lstThisTicket. UseTicket redeems lstThisTicket[0] against the unpaid amount; on
 * success setTicketStatus marks entries redeemed and CalculateOrderAmt adds this coupon's discount
 * to disCountTotalAmt, refreshes the footer labels and empties lstThisTicket. lstTicket is the
 * grid's data source throughout, and btnOK only becomes visible after a successful redemption,
 * when it returns the discount with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.TicketBLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;


namespace DrasaRia
{
    /// <summary>
    /// 嘀券支付
    /// </summary>    
    public partial class FrmTicketPay : BaseForm
	{
        /// <summary>
        /// 应付金额
        /// </summary>
        public decimal orderTotalAmt { get; set; }
        /// <summary>
        /// 本次优惠金额
        /// </summary>
        public decimal thisDisCountAmt { get; set; }
        /// <summary>
        /// 累计优惠金额
        /// </summary>
        public decimal disCountTotalAmt { get; set; }
        /// <summary>
        /// 核销人
        /// </summary>
        public string loginName { get; set; }
        /// <summary>
        /// 本次核销的券
        /// </summary>
        public List<TicketMaster> lstThisTicket { get; set; }
        /// <summary>
        /// 返回支付金额
        /// </summary>
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// 返回使用的券对象
        /// </summary>
        public List<TicketMaster> lstTicket { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string PayRemark { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string TransId = string.Empty;
        /// <summary>
        /// 是否调用券,判断退出时是否需要提示用户
        /// </summary>
        public bool IsCallTicket = false;

        public FrmTicketPay(decimal payValue,string strTransId)
		{
			// Must run first: every later line touches controls that InitializeComponent creates.
			InitializeComponent();
            TransId = strTransId;
            this.orderTotalAmt = payValue;
            lstThisTicket = new List<TicketMaster>();
            lstTicket = new List<TicketMaster>();
            // StaffName comes from BaseForm and is passed to both the query and the redemption
            // calls.
            loginName = StaffName;
            TextBoxTool.SetWatermark(txtSearch, "输入/扫描券号");
            // Both labels start at the full amount; UseTicket later reads lblunpaidAmt back as the
            // amount to redeem against, so this label doubles as state.
            lbldueAmt.Text = payValue.ToString();
            lblunpaidAmt.Text = payValue.ToString();

            //初始化主界面中间区域颜色
            pnlQuery.BackColor = Color.White;
            pnlmiddle.ForeColor = Color.White;

       
            this.dgvAct.EnableHeadersVisualStyles = false;
            // These row colours replace the designer's LightCyan alternating style and the default
            // row background.
            this.dgvAct.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvAct.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
		}

        /// <summary>
        /// 加载事件
        /// </summary>
        private void FrmTicketPay_Shown(object sender, EventArgs e)
        {
            // Button images are loaded on Shown rather than in the constructor.
            InitForm();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitForm()
        {
            this.btnSearch.BackColor = Color.White;
            this.btnSearch.ForeColor = Color.White;

            this.btnUSE.BackColor = Color.White;
            this.btnUSE.ForeColor = Color.White;

            // The skin setting picks which background image the three function buttons share; any
            // value other than 2 or 3 falls back to the default image.
            string barckFileName = string.Empty;
            //判断皮肤
            if (SysConfig.GetInstance().Skin == 2)
            {
                //皮肤粹钻
                barckFileName = Utils.GetFilePath(@"icon/SalesPic/cizuan_button.png");//默认按钮或功能按钮
                string uncheckFileName = Utils.GetFilePath(@"icon/salespic/login_uncheck1_cizuan.png");
                string checkFileName = Utils.GetFilePath(@"icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                //皮肤蓝
                barckFileName = Utils.GetFilePath(@"icon/SalesPic/main_button_blue.png");//默认按钮或功能按钮
                string uncheckFileName = Utils.GetFilePath(@"icon/salespic/uncheck_blue.png");
                string checkFileName = Utils.GetFilePath(@"icon/salespic/check_blue.png");
            }
            else
            {
                //皮肤默认
                barckFileName = Utils.GetFilePath(@"icon/SalesPic/button_default.png");//默认按钮或功能按钮
                string uncheckFileName = Utils.GetFilePath(@"icon/salespic/login_uncheck1.png");
                string checkFileName = Utils.GetFilePath(@"icon/salespic/login_check1.png");
            }
            if (!string.IsNullOrEmpty(barckFileName))
            {
                //设置按钮样式
                this.btnSearch.FlatAppearance.BorderSize = 0;
                this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                // Image.FromFile creates a separate Image instance for each button, even though
                // all three use the same file.
                this.btnSearch.BackgroundImage = Image.FromFile(barckFileName);

                this.btnUSE.FlatAppearance.BorderSize = 0;
                this.btnUSE.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnUSE.BackgroundImage = Image.FromFile(barckFileName);

                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(barckFileName);
            }

            // The cancel button uses the same image whatever the skin.
            barckFileName = Utils.GetFilePath(@"icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(barckFileName))
            {
                //设置按钮样式
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(barckFileName);
            }
        }


       
        /// <summary>
        /// 查询券
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A query is only attempted when the coupon configuration exists and has a non-empty
            // signKey; otherwise the user gets a message and nothing is sent.
            if (APICommonData.DQConfig != null && !string.IsNullOrEmpty(APICommonData.DQConfig.signKey))
            {
                this.SelectTicket();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("未获取到嘀券支付配置信息,请确认是否已经开启嘀券支付", "嘀券");
                return;
            }
        }

        /// <summary>
        /// 核销券
        /// </summary>
        private void btnUSE_Click(object sender, EventArgs e)
        {
            // Same configuration guard as the search button, applied before redemption.
            if (APICommonData.DQConfig != null && !string.IsNullOrEmpty(APICommonData.DQConfig.signKey))
            {
                UseTicket();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("未获取到嘀券支付配置信息,请确认是否已经开启嘀券支付", "嘀券");
                return;
            }
        }

        /// <summary>
        /// 确定核销
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The unpaid amount and coupon count shown here are read from the labels that
            // CalculateOrderAmt last updated.
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("本次订单应付金额:{0},已优惠金额:{1},未付金额:{2},核销券张数:{3},是否确认", orderTotalAmt, disCountTotalAmt, lblunpaidAmt.Text, lblNumber.Text), "提示") == DialogResult.No)
            {
                return;
            }

            // The full ticket list, including any pending entry not yet redeemed, is serialized
            // only for the log line below.
            string strPayData = new JsonFile<TicketMaster>().GetListToJson(lstTicket);
            Log.SaveLogOnlinePay(string.Format("嘀券本次核销券信息:{0},核销人:{1},订单号:{2},应付金额:{3},优惠金额:{4}", strPayData, this.StaffName, TransId, orderTotalAmt, disCountTotalAmt));

            // The value returned to the caller is the accumulated discount shown in lblpaidAmt,
            // not the unpaid remainder.
            ReturnPayValue = lblpaidAmt.Text.Trim().GetDecimal();
            // Setting DialogResult on a modally shown form closes it and reports OK to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 取消退出
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With nothing redeemed yet the form closes without asking; once a coupon has been
            // redeemed, leaving needs confirmation and is logged.
            if (!IsCallTicket)
            {
                this.Close();
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("该订单已使用了优惠券,是否确认退出(注意:退出该订单不再享受优惠)", "滴券") == DialogResult.Yes)
                {
                    Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", StaffName, lblTitle.Text, TransId, orderTotalAmt));
                    this.Close();
                }
                // Runs whether or not the user confirmed, so a declined exit returns the cursor to
                // the search box.
                txtSearch.Focus();
                txtSearch.SelectAll();//输入框全选
                return;
            }
        }

        /// <summary>
        /// 查询券
        /// </summary>
        public void SelectTicket()
        {
            // The trimmed text is the coupon code for the whole lookup; empty input stops here
            // with a prompt.
            string TicketCode = txtSearch.Text.Trim();
            if (TicketCode == null || string.IsNullOrEmpty(TicketCode))
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "嘀券");
                txtSearch.Focus();
                return;
            }


            ReturnTickNewMaster objGetData = new ReturnTickNewMaster();
            // FrmWaiting runs the delegate while its modal waiting dialog is shown; objGetData
            // keeps its empty initial value if the delegate never assigns it, and an empty
            // coupon_type then falls through to the invalid-code message.
            FrmWaiting frm = new FrmWaiting(delegate (object objYun, EventArgs args)
            {
                objGetData = TicketPayBLL.QueryTicket(TicketCode, loginName);
            }, 40, "正在获取券信息，请稍后...");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A non-empty Message on the waiting form is shown first, before the result is
            // checked.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }
            // A response counts as valid only if it names a coupon type and carries no error text.
            if (objGetData != null && !string.IsNullOrEmpty(objGetData.coupon_type) && string.IsNullOrEmpty(objGetData.error))
            {
                // The coupon is accepted when status is "1" or it is a multiple-use card, compared
                // case-insensitively.
                if (string.Compare(objGetData.status, "1", true) == 0 || string.Compare(objGetData.is_multiple_card, "1", true) == 0)
                {

                    // A code already in the grid is not added again, and lstThisTicket is left as
                    // it was.
                    List<TicketMaster> lstResult = lstTicket.FindAll(p => p.ticketCode == TicketCode);
                    if (lstResult == null || lstResult.Count <= 0)
                    {
                        //移除默认的对象(判断是否已经有点券)
                        TicketMaster rmtemp = lstTicket.Find(p => p.status == "0");
                        lstTicket.Remove(rmtemp);

                        lstThisTicket.Clear();

                        //插入数据
                        TicketMaster tempMaster = new TicketMaster();
                        tempMaster.ticketCode = TicketCode;
                        tempMaster.ticketName = TicketHelper.getTicketTypeName(objGetData.coupon_type);
                        tempMaster.ticketType = objGetData.coupon_type;
                        tempMaster.ticketContent = objGetData.content;
                        tempMaster.discount = objGetData.discount;
                        // A missing use count defaults to "1", which setTicketStatus will later
                        // decrement to "0".
                        tempMaster.consume_second = objGetData.consume_second != null ? objGetData.consume_second : "1";
                        tempMaster.status = "0";
                        tempMaster.statusName = "未核销";
                        lstTicket.Add(tempMaster);
                        lstThisTicket.Add(tempMaster);
                    }

                }
                else
                {
                    // In this branch status and is_multiple_card are both not "1", so the status
                    // message appears only when is_multiple_card is exactly "0"; any other value
                    // ends silently.
                    if (string.Compare(objGetData.is_multiple_card, "0", true) == 0 && string.Compare(objGetData.status, "1", true) != 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(TicketHelper.getTicketStaus(objGetData.status), "嘀券");
                    }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(objGetData != null && !string.IsNullOrEmpty(objGetData.error) ? objGetData.error : "请输入有效券码", "嘀券");
            }
            // Rebinding runs on every path, so a removed pending entry also disappears from the
            // grid.
            TickBind(lstTicket);
            if (this.dgvAct.Rows.Count > 0 && lstThisTicket != null && lstThisTicket.Count>0)
            {
                // Grid rows follow lstTicket order, so the list index picks the new row; for
                // example, with two redeemed coupons, the new one sits at index 2.
                dgvAct.CurrentCell = dgvAct.Rows[lstTicket.IndexOf(lstThisTicket[0])].Cells["ticketCode"];
                dgvAct.BeginEdit(true);
            }
            //清空输入框
            txtSearch.Text = string.Empty;
            //设置焦点为输入框
            txtSearch.Focus();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void TickBind(List<TicketMaster> listTicket)
        {
            // Clearing DataSource first makes the grid reload rows when the same list instance is
            // assigned again.
            dgvAct.DataSource = null;
            if (listTicket != null && listTicket.Count > 0)
            {
                int count = 1;
                // Sequence numbers are rewritten 1..n in list order on every bind, so they close
                // up after a deletion.
                listTicket.ForEach(p => p.seq = count++);
                this.dgvAct.DataSource = listTicket;
            }
            else
            {
                // With an empty list the grid is left unbound, showing no rows.
                this.dgvAct.Refresh();
            }
                
        }

        /// <summary>
        /// 核销券
        /// </summary>
        public void UseTicket()
        {
            // The amount sent for redemption is the unpaid remainder currently shown, not the
            // original order total.
            string orderAmt = lblunpaidAmt.Text.Trim();
            if (lstThisTicket == null || lstThisTicket.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "嘀券");
                txtSearch.Focus();
                return;
            }

            string TicketCode = lstThisTicket[0].ticketCode;
            // A zero or negative remainder blocks redemption, because there is nothing left to
            // discount.
            if (orderAmt.GetDecimal() <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("订单金额为0,无需使用券抵扣", "嘀券");
                txtSearch.Focus();
                return;
            }

            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认核销券[" + TicketCode + "]", "确认") != DialogResult.Yes)
            {
                return;
            }

            // As in the query, objBind stays a fresh empty object if the delegate does not assign
            // it, which the success check below treats as a failure.
            ReturnTicketCaellMaster objBind = new ReturnTicketCaellMaster();
            FrmWaiting frm = new FrmWaiting(delegate (object objYun, EventArgs args)
            {
                objBind = TicketPayBLL.CancelTicket(TicketCode, loginName, orderAmt);
            }, 40, "正在核销券，请稍后...");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }
            // Only sta equal to "1" (case-insensitive) counts as success; anything else, including
            // null, takes the failure branch.
            if (objBind != null && objBind.sta != null && string.Compare(objBind.sta, "1", true) == 0)
            {
                // From here on, cancelling asks for confirmation, and the confirm button becomes
                // usable.
                IsCallTicket = true;
                btnOK.Visible = true;

                // Each redemption is prepended, so redeeming A then B gives
                // "B<content>,A<content>," when PayRemark starts out null.
                PayRemark = TicketCode + lstThisTicket[0].ticketContent + "," + PayRemark;
                //清空输入框
                txtSearch.Text = string.Empty;
                DrasaRiaMessageBox.ShowMsg("核销券成功", 1);

                txtSearch.Focus();

                // Must precede CalculateOrderAmt, which counts status "1" entries for lblNumber
                // and then empties lstThisTicket.
                setTicketStatus();
                dgvAct.Refresh();

                CalculateOrderAmt();
            }
            else
            {
                string msg = (objBind != null && objBind.error != null ? objBind.error : "未获取到失败原因,详见日志描述");
                DrasaRiaMessageBox.ShowMsg("核销券失败,失败描述:[" + msg + "]", "嘀券");
                txtSearch.Focus();
                txtSearch.SelectAll();
            }
        }

        /// <summary>
        /// 设置券状态
        /// </summary>
        public void setTicketStatus()
        {
            if (lstTicket != null && lstTicket.Count > 0)
            {
                lstTicket.ForEach(p =>
                {
                    // Only entries not already at status "1" have their use count decremented (for
                    // example "3" becomes "2"); since at most one entry is pending, only the
                    // coupon just redeemed changes.
                    p.consume_second = string.Compare(p.status, "1", true) == 0 ? p.consume_second : (p.consume_second.GetInt() - 1).ToString();
                    p.status = "1";
                    p.statusName = "已核销";
                });
            }
        }


        /// <summary>
        /// 重新计算优惠
        /// </summary>
        public void CalculateOrderAmt()
        {
            if (lstThisTicket != null && lstThisTicket.Count > 0)
            {
                TicketMaster  tempMaster =lstThisTicket[0];
                // surplusAmt is what remains before this coupon: order total minus discounts
                // already taken.
                decimal surplusAmt = orderTotalAmt - disCountTotalAmt;
                decimal surDiscountAmt = 0.0M;
                switch (tempMaster.ticketType)
                {
                    // Type "1" treats discount as a percentage of the remainder: a remainder of
                    // 200 with discount "80" adds 160.
                    case "1":
                        //1.折扣
                        surDiscountAmt = surplusAmt * (tempMaster.discount.GetDecimal() / 100);
                        disCountTotalAmt += surDiscountAmt;
                        break;
                    case "2":
                        //2.金额
                    case "3":
                        //3.兑换
                    case "4":
                        //4.多人团购
                        surDiscountAmt = tempMaster.discount.GetDecimal();
                        // Types 2-4 are capped at the remainder: a remainder of 30 with a discount
                        // of 50 adds only 30, so the unpaid amount reaches 0 rather than going
                        // negative.
                        if (surplusAmt >= surDiscountAmt)
                        {
                            disCountTotalAmt += surDiscountAmt;
                        }
                        else
                        {
                            disCountTotalAmt += surplusAmt;
                        }
                        break;
                    default:
                        // Unlisted types add the full discount with no cap, so the unpaid amount
                        // shown can drop below zero.
                        surDiscountAmt = tempMaster.discount.GetDecimal();
                        disCountTotalAmt += surDiscountAmt;
                        break;
                }
            }
            lblpaidAmt.Text = disCountTotalAmt.ToString();
            lblunpaidAmt.Text = (orderTotalAmt - disCountTotalAmt).ToString();
            // The count covers every redeemed entry in the grid, not just this redemption.
            lblNumber.Text = lstTicket.Where(p => p.status == "1").ToList().Count().ToString();

            // Emptying it means the next redemption needs a fresh query first; UseTicket refuses
            // while it is empty.
            lstThisTicket.Clear();
        }


        /// <summary>
        /// 回车键事件
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same lookup as the search button.
            if (e.KeyCode == Keys.Enter)
            {
                SelectTicket();
            }
        }


        /// <summary>
        /// 单击删除券
        /// </summary>
        private void dgvAct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Index -1 means a header cell was clicked, which carries no ticket.
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {

                    // DataSource is always lstTicket as a List, so the row index maps straight to
                    // a list entry.
                    List<TicketMaster> lstRes = (List<TicketMaster>)dgvAct.DataSource;
                    if (string.Compare(this.dgvAct.Columns[e.ColumnIndex].Name, "dgvBtnDelete", true) == 0)
                    {
                        TicketMaster tempMst = lstRes[e.RowIndex];
                        // Only pending entries can be deleted; redeemed ones are refused with a
                        // message.
                        if (tempMst != null && string.Compare(tempMst.status, "0", true) == 0)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确定删除券[" + tempMst.ticketCode + "]", "确定") == DialogResult.No)
                            {
                                return;
                            }
                            else
                            {
                                lstTicket.Remove(tempMst);
                                //清空输入框
                                txtSearch.Text = string.Empty;
                                txtSearch.Focus();
                                // Clearing the current ticket stops UseTicket from redeeming a
                                // coupon that was just deleted.
                                lstThisTicket.Clear();
                            }
                        }
                        else if (tempMst != null && string.Compare(tempMst.status, "1", true) == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("券[" + tempMst.ticketCode + "]已核销,不允许删除", "嘀券");

                            txtSearch.Focus();
                            txtSearch.SelectAll();
                            return;
                        }
                    }
                }
            }
            catch (AccessViolationException)
            {
            }

            // Reached after clicks on any other column too, so those clicks also rebind and
            // renumber the grid.
            TickBind(lstTicket);
            this.dgvAct.Refresh();
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        private void FrmTicketPay_KeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick has no effect on a hidden button, so F2 does nothing until a redemption
            // has made btnOK visible.
            if (e.KeyCode == Keys.F1)
            {
                btnUSE.PerformClick();
            }

            if (e.KeyCode == Keys.F2)
            {
                btnOK.PerformClick();
            }

            if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        private void dgvAct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The 's' key deletes the current row's pending coupon, using the same rules as the
            // delete link column.
            if (e.KeyChar == 's')
            {
                DataGridView dgv = sender as DataGridView;

                try
                {
                    // Without a current row there is nothing to delete, and the grid is just
                    // rebound.
                    if (dgv.CurrentRow != null && dgvAct.CurrentCell.RowIndex > -1)
                    {
                        List<TicketMaster> lstRes = (List<TicketMaster>)(dgvAct.DataSource);
                        TicketMaster tempMst = lstRes[dgvAct.CurrentCell.RowIndex];
                        if (tempMst != null && string.Compare(tempMst.status, "0", true) == 0)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确定删除券[" + tempMst.ticketCode + "]", "确定") == DialogResult.No)
                            {
                                return;
                            }
                            else
                            {
                                lstTicket.Remove(tempMst);
                                //清空输入框
                                txtSearch.Text = string.Empty;
                                txtSearch.Focus();
                                lstThisTicket.Clear();
                            }
                        }
                        else if (tempMst != null && string.Compare(tempMst.status, "1", true) == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("券[" + tempMst.ticketCode + "]已核销,不允许删除", "嘀券");

                            txtSearch.Focus();
                            txtSearch.SelectAll();
                            return;
                        }
                    }
                }
                catch (AccessViolationException)
                {
                }

                // Also runs after a deletion, so the removed row disappears and the sequence
                // numbers close up.
                TickBind(lstTicket);
                this.dgvAct.Refresh();
            }
        }
    }
}
