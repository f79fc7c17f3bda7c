/*
 * Implements a modal dialog that converts between member points and a cash deduction using a point
 * rule (a number of points is worth an amount of cash). The operator enters either a point count
 * or a cash amount with the on-screen keypad or the keyboard. The constructor takes the balance,
 * rule, outstanding amounts, upper limits and sales lines, and starts in point mode showing the
 * point limit. F1/F2 or the two mode buttons set PcAdjust and recompute from the mode's limit
 * through GetDeductible, the only method that derives the point/cash pair and sets ReturnPoint and
 * ReturnCash. Confirm re-checks the range, reruns GetDeductible, asks for confirmation and
 * optional member verification, and only then sets DialogResult to OK so the caller can read the
 * two return properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 积分抵现对话框
    /// </summary>
    public partial class FrmPcAdjust :  DrasaRia.BaseForm
    {
        /// <summary>
        /// 当前的积分抵现类型
        /// </summary>
        public PcAdjustType PcAdjust { get; set; }
        /// <summary>
        /// 返回积分
        /// </summary>
        public decimal ReturnPoint { get; set; }
        /// <summary>
        /// 返回抵扣现金
        /// </summary>
        public decimal ReturnCash { get; set; }
        /// <summary>
        /// 积分
        /// </summary>
        private decimal AvailablePoint { get; set; }
        /// <summary>
        /// 未支付完的金额
        /// </summary>
        private decimal RemainderPayAmt { get; set; }
        /// <summary>
        /// 可抵扣金额
        /// </summary>
        private decimal TTLFactPayAmt { get; set; }
        /// <summary>
        /// 会员积分规则
        /// </summary>
        private CustPointMaster CustPoint { get; set; }
        /// <summary>
        /// 当前会员
        /// </summary>
        private CustMaster SelectedCustomer { get; set; }
        /// <summary>
        /// 最低抵扣(现金)
        /// </summary>
        private decimal LowestDkCash { get; set; }
        /// <summary>
        /// 最低抵扣(积分)
        /// </summary>
        private decimal LowestDkPoint { get; set; }
        /// <summary>
        /// 销售单明细
        /// </summary>
        private List<SalesDetailMaster> lstSalesDetail { get; set; }
        /// <summary>
        /// 是否数字键输入(true: 是,false: 否)
        /// </summary>
        private bool isKbdInput;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strTitle">标题</param>
        /// <param name="availablePoint">会员积分</param>
        /// <param name="custPoint">积分规则实体</param>
        /// <param name="remainderPayAmt">待支付金额</param>
        /// <param name="factPayAmt">最多可以抵扣金额</param>
        /// <param name="custMaster">会员数据实体</param>
        /// <param name="lowestDkPoint">最低抵扣(积分)</param>
        /// <param name="lowestDkCash">最低抵扣(现金)</param>
        /// <param name="salesDetailList">销售单明细</param>
        /// <param name="isKeyboard">是否数字键输入</param>
        public FrmPcAdjust(string strTitle, decimal availablePoint, CustPointMaster custPoint,
            decimal remainderPayAmt, decimal factPayAmt, CustMaster custMaster, decimal lowestDkPoint, decimal lowestDkCash,List<SalesDetailMaster> salesDetailList, bool isKeyboard)
        {
            // InitializeComponent must run first, because every later line writes to controls it
            // creates; the designer's initial txtDigit text is replaced a few steps below.
            InitializeComponent();
            lblTitle.Text = strTitle;
            AvailablePoint = availablePoint;
            CustPoint = custPoint;
            RemainderPayAmt = remainderPayAmt;
            TTLFactPayAmt=factPayAmt;
            SelectedCustomer = custMaster;
            LowestDkPoint = lowestDkPoint;
            LowestDkCash = lowestDkCash;
            lstSalesDetail = salesDetailList;
            isKbdInput = isKeyboard;
            // custPoint and custMaster are dereferenced here and on the next line without a check,
            // so both must be non-null or construction throws NullReferenceException.
            lblTip1.Text = "温馨提示: 每" + CustPoint.CustDeductiblePoint + "积分抵扣" + CustPoint.CustDeductibleCash + "元";
            lblTip.Text = string.Format("会员卡号[{0}]：{1}积分,\r\n当前最多{2}积分抵扣{3}元",
                SelectedCustomer.custCode, availablePoint, lowestDkPoint, lowestDkCash);
            // The dialog opens showing lowestDkPoint, the same value BtnOKClick and GetDeductible
            // use as the upper bound for point input; ReturnPoint and ReturnCash stay zero until
            // GetDeductible succeeds.
            txtDigit.Text = lowestDkPoint.ToString();
            lblPointCash.Text = string.Format("当前{0}积分抵现:{1}元", lowestDkPoint, lowestDkCash);
            lblTitle.BackColor = Color.Transparent;
            lblTitle.ForeColor = Color.White;
            panel1.BackColor = ColorTranslator.FromHtml("#f3f4f8");
            // This green is only the starting color; FrmPcAdjustShown sets btnClose's color again
            // according to the skin, so a change here alone may not be visible.
            btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            // SetBtnDisplay(true) highlights the point button and focuses the text box; PcAdjust
            // is then set to match, without calling GetDeductible, so the first labels show the
            // constructor arguments rather than a computed conversion.
            this.SetBtnDisplay(true);
            PcAdjust = PcAdjustType.Point;
        }

        /// <summary>
        /// 抵扣积分与金额
        /// </summary>
        /// <param name="returnValue">当前输入的积分或者金额</param>
        /// <returns></returns>
        private bool GetDeductible(decimal returnValue)
        {
            // Checks returnValue against the current mode's limit and, if it fits, converts it to
            // a point/cash pair, writes the pair to the labels and txtDigit, stores ReturnPoint
            // and ReturnCash and returns true. It returns false when CustPoint or SelectedCustomer
            // is null, when the value is out of range, or when rule type "1" is active but the
            // trade type is not DXB or HC or the sales list is null or empty; ReturnPoint and
            // ReturnCash then keep their previous values.
            bool chkFlag=false;
            if (CustPoint != null && SelectedCustomer != null)
            {
                // deductiblePoint points are worth deductibleCash; the conversion branches divide
                // by one of these rule values, so a zero value raises DivideByZeroException.
                decimal deductiblePoint = CustPoint.CustDeductiblePoint;
                decimal deductibleCash = CustPoint.CustDeductibleCash;

                #region 积分抵现
                if (PcAdjust == PcAdjustType.Point)//积分抵现
                {
                    // Zero, negative, or above LowestDkPoint is rejected: the message is shown,
                    // the text box is reset to LowestDkPoint, and the method returns false.
                    if (returnValue <= 0 || returnValue > LowestDkPoint)
                    {                        
                        DrasaRiaMessageBox.ShowMsg(string.Format("温馨提示: 每{0}积分抵扣{1}元\r\n当前{2}积分不满足最低抵扣规则,请调整数值!",
                        CustPoint.CustDeductiblePoint, CustPoint.CustDeductibleCash, returnValue));
                        returnValue = LowestDkPoint;
                        this.txtDigit.Text = LowestDkPoint.ToString();
                    }
                    else
                    {
                        // Rule type "1" computes a result only when the trade type is DXB or HC
                        // and the sales list has at least one line.
                        if (CustPoint.CustPdgType == "1")
                        {
                            if(SysConfig.GetInstance().TradeType == TradeTypeEnum.DXB || SysConfig.GetInstance().TradeType == TradeTypeEnum.HC)
                            {                           
                            decimal ppi = returnValue;
                                decimal orgamt = 0.00M;
                                decimal tempamt = 0.00M;
                                if (lstSalesDetail!=null&&lstSalesDetail.Count>0)
                                {
                                    // orgamt sums SoldoutNum times SalesQty over all sales lines,
                                    // with a null SoldoutNum counted as 0, and is compared
                                    // directly with the point count ppi.
                                    foreach (var model in lstSalesDetail)
                                    {
                                        orgamt += model.SoldoutNum.GetValueOrDefault() * model.SalesQty;
                                    }
                                    decimal tempouts = 0.00M;
                                    // tempouts ends up as the smaller of the entered points and
                                    // orgamt.
                                    if (orgamt > ppi)
                                    {
                                        tempouts = ppi;
                                    }
                                    else {
                                        tempouts = orgamt;
                                    }
                                    // Two cash figures are derived, each floored to 2 decimals at
                                    // every step: mtempamt from the entered points and tempamt
                                    // from tempouts; the smaller is kept, then RemainderPayAmt
                                    // caps it. Example at 100 points per 1 cash with ppi 250,
                                    // orgamt 200 and RemainderPayAmt 20: mDivc 2.5, mtempamt 2.50,
                                    // tempDiv 2.00, tempamt 2.00, which stays since it is below
                                    // both caps.
                                    decimal mDivc = Math.Floor((ppi / CustPoint.CustDeductiblePoint) * 100) / 100;

                                    decimal mtempamt = Math.Floor((mDivc * CustPoint.CustDeductibleCash) * 100) / 100;

                                    decimal tempDiv = Math.Floor((tempouts / CustPoint.CustDeductiblePoint) * 100) / 100;


                                    tempamt = (decimal)0.00;

                                    decimal fptempamt = (decimal)0.00;
                                    tempamt = Math.Floor((tempDiv * CustPoint.CustDeductibleCash) * 100) / 100;
                                    if (tempamt >= mtempamt)
                                    {
                                        tempamt = mtempamt;
                                    }

                                    if (tempamt > RemainderPayAmt)
                                    {
                                        tempamt = Math.Floor(RemainderPayAmt * 100) / 100;
                                    }

                                    // Points are recomputed from the final cash so the displayed
                                    // pair matches: continuing the example, 2.00 / 1 floored is
                                    // 2.00, times 100 gives fptempamt 200, so 200 points deduct
                                    // 2.00.
                                    fptempamt = Math.Floor(Math.Floor(tempamt / CustPoint.CustDeductibleCash * 100) / 100 * CustPoint.CustDeductiblePoint * 100) / 100;


                                    lblTip.Text = string.Format("会员卡号[{0}]：{1}积分,\r\n当前最多{2}积分抵扣{3}元",
                                    SelectedCustomer.custCode, AvailablePoint, fptempamt, tempamt);
                                    lblPointCash.Text = string.Format("当前{0}积分抵现:{1}元", fptempamt, tempamt);
                                    // The text box is overwritten with the adjusted point count,
                                    // and ReturnPoint and ReturnCash hold exactly the pair shown
                                    // in the labels.
                                    this.txtDigit.Text = fptempamt.ToString();//抵预扣积分
                                    this.ReturnPoint = fptempamt;
                                    this.ReturnCash = tempamt;
                                    chkFlag = true;
                                }
                            }
                        }
                        else
                        {
                            // For other rule types the points become cash, floored at 5 decimals,
                            // then rounded to 2 decimals with Math.Round, which rounds decimal
                            // midpoints to even. temp1 is the cap: TTLFactPayAmt times CustDKRate
                            // percent floored to 2 decimals, or the whole TTLFactPayAmt for type
                            // "2".
                            decimal deductiblableAmount = Math.Floor((returnValue / deductiblePoint) * 100000) / 100000;
                            decimal temp = Math.Round(deductiblableAmount * deductibleCash * 100) / 100;
                            decimal dKRate = (decimal)CustPoint.CustDKRate / 100;
                            decimal temp1 = Math.Floor(TTLFactPayAmt * dKRate * 100) / 100;//计算可抵金额
                            if (CustPoint.CustPdgType == "2") temp1 = TTLFactPayAmt;
                            decimal tempAmout = 0;
                            // The cash taken is the smaller of the converted amount and the cap,
                            // and then at most RemainderPayAmt. Example at 100 points per 1 cash
                            // with 250 points entered, TTLFactPayAmt 30, CustDKRate 50 and
                            // RemainderPayAmt 20: temp 2.50, temp1 15.00, tempAmout 2.50.
                            if (temp1 >= temp)
                            {
                                tempAmout = temp;
                            }
                            else
                            {
                                tempAmout = temp1;
                            }
                            if (tempAmout > RemainderPayAmt)
                            {
                                tempAmout = RemainderPayAmt;
                            }
                            // Points are recomputed from the capped cash. For type "2" the number
                            // of whole rule units is truncated and the cash is cut to a multiple
                            // of CustDeductibleCash: in the example truncate(2.5) is 2, so
                            // tempAmout is 2 and tempPoint 200, while other types keep tempPoint
                            // 250.
                            deductiblableAmount = Math.Floor((tempAmout / CustPoint.CustDeductibleCash) * 100000) / 100000;
                            //增加整数刷新显示数据
                            if (CustPoint.CustPdgType == "2")
                            {
                                deductiblableAmount = Math.Truncate(tempAmout / CustPoint.CustDeductibleCash);
                                tempAmout = deductiblableAmount * CustPoint.CustDeductibleCash;
                            }
                            decimal tempPoint = Math.Floor((deductiblableAmount * CustPoint.CustDeductiblePoint) * 100) / 100;
                            this.txtDigit.Text = tempPoint.ToString();
                            lblTip.Text = string.Format("会员卡号[{0}]：{1}积分,\r\n当前最多{2}积分抵扣{3}元",
                                SelectedCustomer.custCode, AvailablePoint, tempPoint, tempAmout);
                            lblPointCash.Text = string.Format("当前{0}积分抵现:{1}元", tempPoint, tempAmout);
                            this.txtDigit.Text = tempPoint.ToString();//抵预扣积分
                            this.ReturnPoint = tempPoint;
                            this.ReturnCash = tempAmout;
                            chkFlag = true;
                        }
                    }
                }
                #endregion

                #region 金额抵扣（金额抵积分）
                else if (PcAdjust == PcAdjustType.Cash)
                {
                    // Cash mode checks against LowestDkCash; the message converts the rejected
                    // cash back to points, floored to 2 decimals at each step, so it reports a
                    // point figure. Example: 5 cash at 100 points per 1 cash reports 500.
                    if (returnValue <= 0 || returnValue > LowestDkCash)
                    {
                        decimal result = Math.Floor((Math.Floor(returnValue / CustPoint.CustDeductibleCash * 100) / 100) * CustPoint.CustDeductiblePoint * 100) / 100;
                        DrasaRiaMessageBox.ShowMsg(string.Format("温馨提示: 每{0}积分抵扣{1}元\r\n当前{2}积分不满足最低抵扣规则,请调整数值!",
                        CustPoint.CustDeductiblePoint, CustPoint.CustDeductibleCash, result));
                        returnValue = LowestDkCash;
                        this.txtDigit.Text = LowestDkCash.ToString();
                    }
                    else
                    {
                        if (CustPoint.CustPdgType == "1")
                        {
                            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.DXB || SysConfig.GetInstance().TradeType == TradeTypeEnum.HC)
                            {
                                // ppi converts the entered cash to points first, so the type "1"
                                // path then runs the same capping as point mode: 3.00 cash at 100
                                // per 1 becomes 300 points before being compared with orgamt.
                                decimal ppi = Math.Floor((Math.Floor(returnValue / CustPoint.CustDeductibleCash * 100) / 100) * CustPoint.CustDeductiblePoint * 100) / 100;
                                decimal orgamt = 0.00M;
                                decimal tempamt = 0.00M;

                                if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                                {
                                    foreach (var model in lstSalesDetail)
                                    {
                                        orgamt += model.SoldoutNum.GetValueOrDefault() * model.SalesQty;
                                    }
                                    decimal tempouts = 0.00M;
                                    if (orgamt > ppi)
                                    {
                                        tempouts = ppi;
                                    }
                                    else
                                    {
                                        tempouts = orgamt;
                                    }
                                    decimal mDivc = Math.Floor((ppi / CustPoint.CustDeductiblePoint) * 100) / 100;

                                    decimal mtempamt = Math.Floor((mDivc * CustPoint.CustDeductibleCash) * 100) / 100;

                                    decimal tempDiv = Math.Floor((tempouts / CustPoint.CustDeductiblePoint) * 100) / 100;


                                    tempamt = (decimal)0.00;

                                    decimal fptempamt = (decimal)0.00;
                                    tempamt = Math.Floor((tempDiv * CustPoint.CustDeductibleCash) * 100) / 100;
                                    if (tempamt >= mtempamt)
                                    {
                                        tempamt = mtempamt;
                                    }

                                    if (tempamt > RemainderPayAmt)
                                    {
                                        tempamt = Math.Floor(RemainderPayAmt * 100) / 100;
                                    }

                                    fptempamt = Math.Floor(Math.Floor(tempamt / CustPoint.CustDeductibleCash * 100) / 100 * CustPoint.CustDeductiblePoint * 100) / 100;

                                    lblTip.Text = string.Format("会员卡号[{0}]：{1}积分,\r\n当前最多{2}积分抵扣{3}元",
                                    SelectedCustomer.custCode, AvailablePoint, fptempamt, tempamt);
                                    // Unlike point mode, the label lists cash first and points
                                    // second, and the text box shows the final cash amount.
                                    lblPointCash.Text = string.Format("当前{0}元抵扣:{1}积分", tempamt, fptempamt);
                                    this.txtDigit.Text = tempamt.ToString();//抵预扣金额
                                    this.ReturnPoint = fptempamt;
                                    this.ReturnCash = tempamt;
                                    chkFlag = true;
                                }
                            }

                        }
                        else
                        {
                            // The cap is the same as temp1 in point mode (rate-limited
                            // TTLFactPayAmt, or all of it for type "2"), but here the entered cash
                            // is compared with it directly.
                            decimal dKRate = (decimal)CustPoint.CustDKRate / 100;
                            decimal temp = Math.Floor(TTLFactPayAmt * dKRate * 100) / 100;//计算可抵金额
                            if (CustPoint.CustPdgType == "2") temp = TTLFactPayAmt;
                            decimal tempAmout = 0;
                            if (temp >= returnValue)
                            {
                                tempAmout = returnValue;
                            }
                            else
                            {
                                tempAmout = temp;
                            }

                            if (tempAmout > RemainderPayAmt)
                            {
                                tempAmout = RemainderPayAmt;
                            }


                            // Points follow from the capped cash, and for type "2" the cash is cut
                            // to whole rule units. Example at 100 points per 2 cash with 3
                            // entered: truncate(1.5) is 1, so tempAmout is 2 and tempPoint 100;
                            // other types keep deductiblableAmount 1.5 and tempPoint 150.
                            decimal deductiblableAmount = Math.Floor((tempAmout / CustPoint.CustDeductibleCash) * 100000) / 100000;
                            if (CustPoint.CustPdgType == "2")
                            {
                                deductiblableAmount = Math.Truncate(tempAmout / CustPoint.CustDeductibleCash);
                                tempAmout = deductiblableAmount * CustPoint.CustDeductibleCash;
                            }
                            decimal tempPoint = Math.Floor((deductiblableAmount * CustPoint.CustDeductiblePoint) * 100) / 100;
                            lblTip.Text = string.Format("会员卡号[{0}]：{1}积分,\r\n当前最多{2}积分抵扣{3}元",
                               SelectedCustomer.custCode, AvailablePoint, tempPoint, tempAmout);
                            lblPointCash.Text = string.Format("当前{0}元抵扣:{1}积分", tempAmout, tempPoint);
                            this.txtDigit.Text = tempAmout.ToString();//抵预扣金额
                            this.ReturnPoint = tempPoint;
                            this.ReturnCash = tempAmout;
                            chkFlag = true;
                        }
                    }
                }
                #endregion
            }
            return chkFlag;
        }

        /// <summary>
        /// 控制显示
        /// </summary>
        private void SetBtnDisplay(bool chose)
        {
            // chose true colors the point-mode button blue and greys the cash button, and false
            // does the reverse; the mode itself is held in PcAdjust, which each caller sets right
            // after this call.
            this.BtnDeductionPoint.BackColor = chose ? Color.FromArgb(0, 163, 245) : Color.Gray;
            this.BtnDeductionPoint.ForeColor = Color.White;
            this.BtnDeductionPoint.FlatAppearance.BorderSize = 0;

            this.BtnDeductionCash.BackColor = !chose ? Color.FromArgb(0, 163, 245) : Color.Gray;
            this.BtnDeductionCash.ForeColor = Color.White;
            this.BtnDeductionCash.FlatAppearance.BorderSize = 0;
            // Focus and SelectAll make the next keypad press or keystroke replace the whole value
            // instead of appending to it.
            this.txtDigit.Focus();
            this.txtDigit.SelectAll();
        }

        /// <summary>
        /// 显示首页
        /// </summary>
        private void FrmPcAdjustShown(object sender, EventArgs e)
        {
            // The header image and close-button color depend on SysConfig Skin: 2 and 3 each have
            // their own image and color, and any other value gets the default green set.
            this.txtDigit.Focus();
            string imgPath = "";
            txtDigit.Font = new Font("Impact", 30f);
            if (SysConfig.GetInstance().Skin ==2)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin ==3)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                imgPath = Utils.GetFilePath("icon/salespic/confirm_head.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            }
            if (!string.IsNullOrEmpty(imgPath))
            {
                lblTitle.BackgroundImageLayout = ImageLayout.Stretch;
                // Image.FromFile reads the file here; the empty-string check only covers a blank
                // path, so a missing file at a non-empty path throws FileNotFoundException.
                lblTitle.BackgroundImage = Image.FromFile(imgPath);
            }
            btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            imgPath = Utils.GetFilePath("icon/salespic/btn_close.png");
            btnClose.ForeColor = Color.White;
            if (!string.IsNullOrEmpty(imgPath))
            {
                btnClose.BackgroundImage = Image.FromFile(imgPath);
            }
            
        }

        #region[RerutToRuest]
        /// <summary>
        /// 取消事件
        /// </summary>
        private void BtnCancelClick(object sender, EventArgs e)
        {
            // Works as backspace: drops the last character of txtDigit whatever is selected; on
            // empty text it only refocuses the box.
            string keyBoardInput = this.txtDigit.Text;
            if(!string.IsNullOrEmpty(keyBoardInput))
            {
                this.txtDigit.Text = keyBoardInput.Substring(0, keyBoardInput.Length - 1);
                if (string.IsNullOrEmpty(this.txtDigit.Text))
                { 
                   this.txtDigit.Focus();
                   return;
                }               
            }
            else
            {
                this.txtDigit.Focus();
            }
        }

        /// <summary>
        /// 确认事件
        /// </summary>
        private void BtnOKClick(object sender, EventArgs e)
        {
            // checkStr is built from the constructor limits, not from the current entry, so a
            // rejection always states the allowed maximum.
            string checkStr = string.Format("会员卡号[{0}]：{1}积分,\r\n当前最多{2}积分抵扣{3}元",
                SelectedCustomer.custCode, AvailablePoint, LowestDkPoint, LowestDkCash);
            decimal returnValue = 0;
            // Text that does not parse as a decimal is refused with a message and nothing else
            // changes; a parsed value is checked against the current mode's limit before any
            // conversion.
            if (decimal.TryParse(txtDigit.Text.Trim(), out returnValue))
            {
                if(PcAdjust == PcAdjustType.Point)
                {
                    if (returnValue <= 0 || returnValue > LowestDkPoint)
                    {                        
                        DrasaRiaMessageBox.ShowMsg(checkStr);
                        // PerformClick runs BtnDeductionPointClick, which recomputes the labels
                        // and text box from LowestDkPoint, leaving a valid value in place after
                        // the rejection.
                        this.BtnDeductionPoint.PerformClick();
                        return;
                    }
                }
                if (PcAdjust == PcAdjustType.Cash)
                {
                    if (returnValue <= 0 || returnValue > LowestDkCash)
                    {                       
                        DrasaRiaMessageBox.ShowMsg(checkStr);
                        this.BtnDeductionCash.PerformClick();
                        return;
                    }
                }
                // GetDeductible may lower the value and rewrite the text box, so the confirmation
                // shows the adjusted ReturnPoint and ReturnCash rather than the typed number; if
                // it returns false the dialog just stays open.
                if (this.GetDeductible(returnValue))
                {
                    string message = string.Format("会员卡号[{0}]：{1}积分,\r\n当前{2}积分抵扣{3}元",
                    SelectedCustomer.custCode, AvailablePoint, ReturnPoint, ReturnCash) + "\r\n确认是否支付？";
                    if (DrasaRiaMessageBox.ShowConfirmMsg(message, "支付提示") == DialogResult.No)
                    {
                        return;
                    }else if(!VerifyKeyboard(isKbdInput))
                    {
                        return;
                    }
                    // Setting DialogResult on a modally shown form closes it; this is the only
                    // place the dialog ends with OK, after which the caller reads ReturnPoint and
                    // ReturnCash.
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的数值.");
                txtDigit.Focus();
                return;
            }
        }
        
        /// <summary>
        /// 数据录入(数字按键事件)
        /// </summary>
        private void ClickDigit_Click(object sender, EventArgs e)
        {
            // Each keypad button's Tag is the text it appends, "0" to "9" or ".", which is why
            // btnNumDot works without any Text.
            Button targetBtn = sender as Button;
            if (targetBtn != null)
            {
                string oldDigit = txtDigit.Text;
                string selectDigit = txtDigit.SelectedText;

                // Any selected text is removed first, so after SelectAll the next key starts a
                // fresh value.
                if (!string.IsNullOrEmpty(selectDigit))
                {
                    oldDigit = oldDigit.Replace(selectDigit, "");
                    txtDigit.Text = oldDigit;
                }



                // Nothing is appended once the text is longer than 8 characters, a second "." is
                // refused, and no character is added after two decimals, so "12.34" stays as it
                // is.
                if (oldDigit.Length > 8)
                {
                    return;
                }

                if (targetBtn.Tag == null)
                {
                    return;
                }

                string tag = targetBtn.Tag.ToString();

                if (oldDigit.Contains(".") && tag == ".")
                {
                    return;

                }

                if (oldDigit.Contains("."))
                {
                    string temp = oldDigit.Substring(oldDigit.LastIndexOf('.') + 1);
                    if (temp != null && temp.Length >= 2)
                    {
                        return;
                    }
                }

                // The caret moves to the end so further keyboard typing continues after the
                // appended character.
                this.txtDigit.Text = oldDigit + tag;
                this.txtDigit.Focus();
                if (!string.IsNullOrEmpty(this.txtDigit.Text))
                {
                    this.txtDigit.Select(this.txtDigit.Text.Length, 0);//光标默认选中到数字后面
                }
            }
        }

        /// <summary>
        /// 加载首页
        /// </summary>
        private void FrmPcAdjustLoad(object sender, EventArgs e)
        {
            // The digit buttons are wired here rather than in the designer, all to
            // ClickDigit_Click; attaching twice would append twice per press, and Load fires once
            // per form.
            btnNum0.Click += new EventHandler(ClickDigit_Click);
            btnNum1.Click += new EventHandler(ClickDigit_Click);
            btnNum2.Click += new EventHandler(ClickDigit_Click);
            btnNum3.Click += new EventHandler(ClickDigit_Click);
            btnNum4.Click += new EventHandler(ClickDigit_Click);
            btnNum5.Click += new EventHandler(ClickDigit_Click);
            btnNum6.Click += new EventHandler(ClickDigit_Click);
            btnNum7.Click += new EventHandler(ClickDigit_Click);
            btnNum8.Click += new EventHandler(ClickDigit_Click);
            btnNum9.Click += new EventHandler(ClickDigit_Click);
            btnNumDot.Click += new EventHandler(ClickDigit_Click);
        }

        /// <summary>
        /// 首页快捷键处理
        /// </summary>
        private void FrmPcAdjustKeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without setting DialogResult to OK; F1 and F2 switch mode through
            // PerformClick, so the same recomputation as a mouse click runs.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            if (e.KeyCode == Keys.F1)
                this.BtnDeductionPoint.PerformClick();
            if (e.KeyCode == Keys.F2)
                this.BtnDeductionCash.PerformClick();
        }

        /// <summary>
        /// 窗体用于移动
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released first, then a message is sent to this form's own handle;
            // lblTitle_MouseDown uses the same pair, so pressing the keypad panel and pressing the
            // title behave alike.
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(Handle, 0xA1, 0x2, 0);
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        private void DigitForm_Paint(object sender, PaintEventArgs e)
        {
            try
            {

                // Draws a 1-pixel #bbbbbb line on all four edges of the client area, since
                // FormBorderStyle is None and the form has no frame of its own.
                ControlPaint.DrawBorder(
                    e.Graphics,this.ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The widths are given for left, top, right and bottom in that order, so only the
                // top edge is drawn, as one separator line above the keypad.
                ControlPaint.DrawBorder(
                    e.Graphics, this.ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 处理键盘事件
        /// </summary>
        private void txtDigit_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog from the text box, and Return triggers btnOK so Enter
            // confirms exactly as the button does.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();

                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// 数据录入限制
        /// </summary>
        private void txtDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting e.Handled to true drops the character. A '.' is refused on empty text or
            // when one is already present, and any key other than backspace is refused once the
            // trimmed text has 8 characters.
            string oldDigit = txtDigit.Text.Trim();

            if (string.IsNullOrEmpty(oldDigit))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                    return;
                }
            }

            if (!string.IsNullOrEmpty(oldDigit))
            {
                if (e.KeyChar == '.')
                {
                    if (oldDigit.Contains("."))
                    {
                        e.Handled = true;

                        return;
                    }
                }

                if (oldDigit.Length >= 8 && e.KeyChar != 8)
                {
                    e.Handled = true;

                    return;
                }

                if (oldDigit.Contains(".") && e.KeyChar != 8)
                {
                    string temp = oldDigit.Substring(oldDigit.LastIndexOf('.') + 1);

                    if (temp != null && temp.Length > 2)
                    {
                        e.Handled = true;

                        return;
                    }

                    return;
                }
            }

            // Characters outside '0' to '9' are dropped, except backspace and '.', which are let
            // through.
            if (e.KeyChar < '0')
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')      //e.KeyChar=8退
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar > '9')
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')      //e.KeyChar=8退
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void CloseClick(object sender, EventArgs e)
        {
            // Close on a modal form leaves the caller with DialogResult.Cancel, so no deduction is
            // taken.
            this.Close();
        }

        /// <summary>
        /// 标题栏处理
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Same capture release and message as panel1_MouseDown, run when the title label is
            // pressed.
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(Handle, 0xA1, 0x2, 0);
        }

        /// <summary>
        /// 控制切换到积分换算界面
        /// </summary>
        private void BtnDeductionPointClick(object sender, EventArgs e)
        {
            // GetDeductible reads PcAdjust, so PcAdjust must be set before that call; the mode
            // switch discards any typed value and shows the maximum converted pair, which
            // SelectAll lets the next entry replace.
            this.SetBtnDisplay(true);
            PcAdjust = PcAdjustType.Point;
            GetDeductible(LowestDkPoint);
            this.txtDigit.Focus();
            this.txtDigit.SelectAll();
        }

        /// <summary>
        /// 控制切换到金额换算界面
        /// </summary>
        private void BtnDeductionCashClick(object sender, EventArgs e)
        {
            // Same steps as the point switch but in cash mode, starting from LowestDkCash, so the
            // text box then shows a cash amount.
            this.SetBtnDisplay(false);
            PcAdjust = PcAdjustType.Cash;
            GetDeductible(LowestDkCash);
            this.txtDigit.Focus();
            this.txtDigit.SelectAll();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void BtnExitSysClick(object sender, EventArgs e)
        {
            // Closes like Escape; ReturnPoint and ReturnCash may already hold values from a mode
            // switch, so callers must check DialogResult before reading them.
            this.Close();
        }

        /// <summary>
        /// 验证密码功能（isKeyboardInput=false是卡号输入,验证密码）
        /// </summary>
        /// <param name="isKeyboardInput">数字键盘输入</param>
        /// <returns></returns>
        private bool VerifyKeyboard(bool isKeyboardInput)
        {
            // Verification is required only when SysConfig custCheckPay is on and isKbdInput is
            // false; FrmCustVerify is then shown modally for the member code, and only its OK
            // result lets payment go ahead, while in every other case the check passes.
            if (SysConfig.GetInstance().custCheckPay && !isKeyboardInput)
            {
                Form frm = new FrmCustVerify(SelectedCustomer.custCode);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
