/*
 * Handles the payment form's option toggles and a few payment helpers. Each toggle click flips a
 * form field, writes the new value to the "POS" section of the INI file, copies it into
 * SysConfig's in-memory SysINIData, and then calls a picture method. That method reads the value
 * back from SysConfig, resyncs the field and picks a checked or unchecked image for the current
 * skin. Input meal number and take meal number exclude each other, so turning input on clears the
 * other. The file also splits voucher deductions out of sales lines, saves a held order, and, when
 * the IsPYType shortcut is on, lets the meal button switch a MsCash sale between dine-in and
 * takeaway amounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TData;

namespace DrasaRia.MainMenu {
    public partial class FrmPay : BaseForm {

        #region 餐号事件

        /// <summary>
        /// Filters keys typed into the default meal number box so it takes only digits and does not
        /// start with zero; backspace (char 8) always passes. Example: on an empty box '0' is
        /// rejected and '5' accepted, after which '0' is accepted.
        /// </summary>
        private void txtDetaultMealno_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != 8)//如果按住不是退格
            {
                //在输入的值长度小于一且第一位输入的值是数字"0"时不能输入
                if (txtDetaultMealno.Text.Length < 1 && e.KeyChar == '0') {
                    // Setting Handled swallows the key so it never reaches the text box.
                    e.Handled = true;
                    return;
                }
                //非法字符不能输入
                if (e.KeyChar < '0' || e.KeyChar > '9') e.Handled = true;
            }
        }

        /// <summary>
        /// Clicking the meal number picture toggles the input-meal-number option.
        /// </summary>
        private void picIsFocusMealNo_Click(object sender, EventArgs e) {
            SetIsInputMealNoShortcut();
        }

        /// <summary> 功能:餐号快捷设置
        /// </summary>
        private void SetIsInputMealNoShortcut() {
            // Flipping the field first means the INI file and SysConfig both receive the new
            // state; the INI keeps it across restarts and SysConfig serves the running program.
            isinputmealno = !isinputmealno;
            var _IsInputMealNo = isinputmealno ? "true" : "false";
            // Stored as the text "true" or "false", unlike the "1"/"0" used by most other toggles
            // in this file.
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsInputMealNo, _IsInputMealNo);
            SysConfig.GetInstance().SysINIData.IsInputMealNo = isinputmealno;
            SetIsInputMealNoPic();
            if (isinputmealno) {
                //取餐号和输入餐号是互斥的
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsMealNo, "false");
                SysConfig.GetInstance().SysINIData.IsMealNo = false;
                SetIsMealNoPic();
            }
        }
        /// <summary> 功能:设置输入餐号图片显示
        /// </summary>
        private void SetIsInputMealNoPic() {
            var _picname = "";
            var _IsInputMealNo = SysConfig.GetInstance().SysINIData.IsInputMealNo;
            // Resyncs the field from SysConfig so it matches the stored value even when this
            // method runs without a preceding toggle.
            isinputmealno = _IsInputMealNo;
            string picName = "";
            // Skin 2 and skin 3 each have their own checkbox images; any other skin value falls
            // back to the login_check1 pair.
            if (SysConfig.GetInstance().Skin == 2) {
                picName = "login_uncheck1_cizuan";
                if (_IsInputMealNo)
                    picName = "login_check1_cizuan";
            } else if (SysConfig.GetInstance().Skin == 3) {
                picName = "uncheck_blue";
                if (_IsInputMealNo)
                    picName = "check_blue";
            } else {
                picName = "login_uncheck1";
                if (_IsInputMealNo)
                    picName = "login_check1";
            }
            _picname = Utils.GetFilePath($"icon/salespic/{picName}.png");
            // If GetFilePath yields null or empty, the picture keeps its previous image.
            if (!string.IsNullOrEmpty(_picname)) {
                picIsInputMealNo.BackgroundImageLayout = ImageLayout.Stretch;
                picIsInputMealNo.BackgroundImage = Image.FromFile(_picname);
            }
        }

        /// <summary>
        /// Pressing Enter in the meal number box moves focus straight to the payment amount box;
        /// other keys pass through untouched.
        /// </summary>
        private void txtMealNo_KeyDown(object sender, KeyEventArgs e) {
            //回车跳到付款金额
            if (e.KeyCode == Keys.Return) {
                ActiveControl = txtPayValue;
                txtPayValue.Focus();
            }
        }
        #endregion

        #region 组合框事件
        /// <summary> 功能:四舍五入组合框值改变事件
        /// </summary>
        private void CbbRoundChanged(object sender, EventArgs e) {
            // The selected index itself is saved as text, so the setting holds the position of the
            // chosen item, such as "0" for the first entry, not its caption.
            INIFile.GetInstance().IniWriteValue("POS", INIType.RoundToAmt, CbbRound.SelectedIndex.ToString());
            SysConfig.GetInstance().SysINIData.RoundToAmt = CbbRound.SelectedIndex.ToString();
            // Recomputes the rounding amount only after both the INI file and SysConfig hold the
            // new index.
            InitializtionRoundAmt();
        }

        #endregion 组合框事件

        #region 微信支付宝条码显示事件

        /// <summary>
        /// Clicking the picture toggles the ShowWxZfbPayCode option.
        /// </summary>
        private void picShowWxZfbPayCode_Click(object sender, EventArgs e) {
            SetisShowWxZfbPayCode();
        }

        /// <summary> 功能:微信支付宝码显示设置
        /// </summary>
        private void SetisShowWxZfbPayCode() {
            isShowWxZfbPayCode = !isShowWxZfbPayCode;
            // This option is stored as "1" or "0".
            var _ShowWxZfbPayCode = isShowWxZfbPayCode ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ShowWxZfbPayCode, _ShowWxZfbPayCode);
            SysConfig.GetInstance().SysINIData.ShowWxZfbPayCode = _ShowWxZfbPayCode;
            SetisShowWxZfbPayCodes();
        }
        /// <summary> 功能:设置微信支付宝显示图片
        /// </summary>
        private void SetisShowWxZfbPayCodes() {
            // A missing or empty value counts as "0", so the option starts off; any text other
            // than "1" also reads as off.
            var _ShowWxZfbPayCode = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ShowWxZfbPayCode) ? "0" : SysConfig.GetInstance().SysINIData.ShowWxZfbPayCode;
            if (_ShowWxZfbPayCode == "1") {
                isShowWxZfbPayCode = true;
            } else {
                isShowWxZfbPayCode = false;
            }
            var _picname = "";
            string picName = "";
            if (SysConfig.GetInstance().Skin == 2) {
                picName = "login_uncheck1_cizuan";
                if (isShowWxZfbPayCode)
                    picName = "login_check1_cizuan";
            } else if (SysConfig.GetInstance().Skin == 3) {
                picName = "uncheck_blue";
                if (isShowWxZfbPayCode)
                    picName = "check_blue";
            } else {
                picName = "login_uncheck1";
                if (isShowWxZfbPayCode)
                    picName = "login_check1";
            }
            // Same skin-based image choice as the other toggles; a null or empty path leaves the
            // current image in place.
            _picname = Utils.GetFilePath($"icon/salespic/{picName}.png");
            if (!string.IsNullOrEmpty(_picname)) {
                picShowWxZfbPayCode.BackgroundImageLayout = ImageLayout.Stretch;
                picShowWxZfbPayCode.BackgroundImage = Image.FromFile(_picname);
            }
        }
        #endregion  微信支付宝条码事件

        #region 现金收款播报事件
        /// <summary>
        /// Clicking the picture toggles the ShowXJPayVoiceAmt option.
        /// </summary>
        private void picShowXJPayVoiceAmt_Click(object sender, EventArgs e) {
            SetisShowXJPayVoiceAmt();
        }
        /// <summary> 功能:现金收款播报设置
        /// </summary>
        private void SetisShowXJPayVoiceAmt() {
            // Same sequence as the other toggles: flip, write "1" or "0" to the INI file, mirror
            // into SysConfig, then redraw from SysConfig.
            isShowXJPayVoiceAmt = !isShowXJPayVoiceAmt;
            var _ShowXJPayVoiceAmt = isShowXJPayVoiceAmt ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ShowXJPayVoiceAmt, _ShowXJPayVoiceAmt);
            SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt = _ShowXJPayVoiceAmt;
            SetShowXJPayVoiceAmt();
        }
        /// <summary> 功能:设置现金播报显示图片
        /// </summary>
        private void SetShowXJPayVoiceAmt() {
            // Empty reads as "0"; only an exact "1" turns the field on.
            var _ShowXJPayVoiceAmt = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt) ? "0" : SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt;
            if (_ShowXJPayVoiceAmt == "1") {
                isShowXJPayVoiceAmt = true;
            } else {
                isShowXJPayVoiceAmt = false;
            }
            var _picname = "";
            string picName = "";
            if (SysConfig.GetInstance().Skin == 2) {
                picName = "login_uncheck1_cizuan";
                if (isShowXJPayVoiceAmt)
                    picName = "login_check1_cizuan";
            } else if (SysConfig.GetInstance().Skin == 3) {
                picName = "uncheck_blue";
                if (isShowXJPayVoiceAmt)
                    picName = "check_blue";
            } else {
                picName = "login_uncheck1";
                if (isShowXJPayVoiceAmt)
                    picName = "login_check1";
            }
            _picname = Utils.GetFilePath($"icon/salespic/{picName}.png");
            if (!string.IsNullOrEmpty(_picname)) {
                picShowXJPayVoiceAmt.BackgroundImageLayout = ImageLayout.Stretch;
                picShowXJPayVoiceAmt.BackgroundImage = Image.FromFile(_picname);
            }
        }
        #endregion  现金收款播报事件

        #region 关闭加载付款金额
        /// <summary>
        /// Toggles IsCloseLoadPayAmt inline rather than through a separate setter, keeping the same
        /// flip, INI write, SysConfig update and redraw order.
        /// </summary>
        private void picIsCloseLoadPayAmt_Click(object sender, EventArgs e) {
            isCloseLoadPayAmt = !isCloseLoadPayAmt;
            var _IsCloseLoadPayAmt = isCloseLoadPayAmt ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsCloseLoadPayAmt, _IsCloseLoadPayAmt);
            SysConfig.GetInstance().SysINIData.IsCloseLoadPayAmt = _IsCloseLoadPayAmt;
            SetisCloseLoadPayAmtPic();
        }

        /// <summary> 功能:设置关闭加载付款金额显示图片
        /// </summary>
        private void SetisCloseLoadPayAmtPic() {
            var _IsCloseLoadPayAmt = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.IsCloseLoadPayAmt)
                ? "0"
                : SysConfig.GetInstance().SysINIData.IsCloseLoadPayAmt;
            // Only "1" sets the field; empty, "0" or any other text leaves it false.
            isCloseLoadPayAmt = _IsCloseLoadPayAmt == "1" ? true : false;
            var _picname = "";
            string picName = "";
            if (SysConfig.GetInstance().Skin == 2) {
                picName = "login_uncheck1_cizuan";
                if (isCloseLoadPayAmt)
                    picName = "login_check1_cizuan";
            } else if (SysConfig.GetInstance().Skin == 3) {
                picName = "uncheck_blue";
                if (isCloseLoadPayAmt)
                    picName = "check_blue";
            } else {
                picName = "login_uncheck1";
                if (isCloseLoadPayAmt)
                    picName = "login_check1";
            }
            _picname = Utils.GetFilePath($"icon/salespic/{picName}.png");
            if (!string.IsNullOrEmpty(_picname)) {
                picIsCloseLoadPayAmt.BackgroundImageLayout = ImageLayout.Stretch;
                picIsCloseLoadPayAmt.BackgroundImage = Image.FromFile(_picname);
            }
        }
        #endregion

        #region 待付金额
        /// <summary> 功能:设置待付金额显示
        /// </summary>
        private void SetWaitPayValue(string dValue) {
            // The text goes into the label unchanged, with no number formatting.
            string _dValue = dValue;
            lblWaitPay.Text = _dValue;
        }
        #endregion

        #region 抖音券拆分及挂单
        /// <summary> 功能:拆分抖音券明细
        /// </summary>
        /// <param name="lstSales">销售明细信息</param>
        /// <param name="lstInItems">券信息</param>
        public void DYSeparateItem(List<SalesDetailMaster> lstSales, List<ItemMaster> lstInItems) {
            // A null or empty voucher list leaves lstSales unchanged.
            if (lstInItems != null && lstInItems.Count > 0) {
                foreach (var item in lstInItems) {
                    // Find returns the first line with the same item code that is neither free
                    // (IsFree "1") nor already deducted, so each voucher consumes one unit and
                    // lines marked earlier are skipped on later rounds.
                    SalesDetailMaster Spsalesdetail =
                        lstSales.Find(p => p.ItemCode == item.ItemCode && p.IsFree != "1" && p.Isdeduction != "1");
                    if (Spsalesdetail != null && Spsalesdetail.ItemCode != null) {
                        // A single-unit line is marked as deducted in place, with the voucher code
                        // from item.Define4 written into its Define4.
                        if (Spsalesdetail.SalesQty == 1) {
                            Spsalesdetail.Define4 = $"抖音团购券抵扣,券码:{item.Define4}";
                            Spsalesdetail.Isdeduction = "1";
                        }

                        // A line with more units has one unit split off into a new deducted line.
                        // Example: qty 3 with two vouchers: the first leaves qty 2 plus a new
                        // qty-1 line, the second finds the same original again and leaves qty 1
                        // plus two deducted lines; a third voucher would mark the original itself.
                        // A quantity neither equal to 1 nor above 1 is left unchanged.
                        if (Spsalesdetail.SalesQty > 1) {
                            SalesDetailMaster spdetail = new SalesDetailMaster();
                            Spsalesdetail.SalesQty = Spsalesdetail.SalesQty - 1; //扣减数量
                            // The clone copies the already decremented line, then gets its own id
                            // and quantity 1 so the two stay distinct records.
                            spdetail = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(Spsalesdetail);
                            spdetail.id = Utils.GuidToStringID();
                            spdetail.Define4 = $"抖音团购券抵扣,券码:{item.Define4}";
                            spdetail.Isdeduction = "1";
                            spdetail.SalesQty = 1;
                            lstSales.Add(spdetail);
                        }
                    }
                }
            }
        }


        /// <summary> 功能:收银API挂单
        /// </summary>
        public void custPayPut(string threeOrderId, decimal orderAmt, decimal payValue, out string orderFileName) {
            // Saves the current sale as a held order and returns its file name through
            // orderFileName, which stays empty when nothing is saved or any step throws.
            try {
                orderFileName = string.Empty;
                // The caller passes the amount as a negative number; after negation it must be
                // positive and equal orderAmt. Example: orderAmt 50 with payValue -50 proceeds,
                // while payValue 50 or -40 saves nothing.
                payValue = payValue* -1;//挂单时收银是负数
                if (payValue > 0 && orderAmt == payValue) {
                    // Customer details are copied onto the sales header only when a customer is
                    // selected.
                    if (SelectedCustomer != null) {
                        CurrentSalesCommmon.objSalesH.BirthDay = SelectedCustomer.birthDay;
                        CurrentSalesCommmon.objSalesH.CustGradeId = SelectedCustomer.gradeId;
                        CurrentSalesCommmon.objSalesH.CustName = SelectedCustomer.custName;
                        CurrentSalesCommmon.objSalesH.CustPhone = SelectedCustomer.custMobile;
                        CurrentSalesCommmon.objSalesH.CustId = SelectedCustomer.id;
                        CurrentSalesCommmon.objSalesH.CustCode = SelectedCustomer.custCode;
                        CurrentSalesCommmon.objSalesH.CustAddr = SelectedCustomer.addr;
                    }

                    CurrentSalesCommmon.objSalesH.CashierId = StaffId;
                    CurrentSalesCommmon.objSalesH.CashierName = StaffName;
                    CurrentSalesCommmon.objSalesH.CashierCode = StaffCode;

                    //营业员如果没有设置默认收银员描述
                    if (string.IsNullOrEmpty(CurrentSalesCommmon.objSalesH.SalesmanId1) &&
                        SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman) {
                        // The cashier fields are filled first, so when no salesman is set and
                        // BaseCashierAsSalesman is on, that cashier becomes salesman 1.
                        CurrentSalesCommmon.objSalesH.SalesmanId1 = CurrentSalesCommmon.objSalesH.CashierId;
                        CurrentSalesCommmon.objSalesH.SalesmanCode1 = CurrentSalesCommmon.objSalesH.CashierCode;
                        CurrentSalesCommmon.objSalesH.SalesmanName1 = CurrentSalesCommmon.objSalesH.CashierName;
                    }

                    // ShareALLDisAmt(null) supplies the detail lines; only those with IsFree "0"
                    // and IsTimesDK "0" are kept, and this filtered list is both the discount
                    // source and the detail list saved with the order.
                    var SplitSalesDetail = ShareALLDisAmt(null).FindAll(p => p.IsFree.Equals("0") && p.IsTimesDK.Equals("0"));
                    foreach (var item in SplitSalesDetail) {
                        //营业如果没有设置默认收银员描述
                        if (string.IsNullOrEmpty(item.SalespersonId) && SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman) {
                            // Lines without a salesperson take the cashier under the same
                            // BaseCashierAsSalesman setting.
                            item.SalespersonId = CurrentSalesCommmon.objSalesH.CashierId;
                            item.SalespersonCode = CurrentSalesCommmon.objSalesH.CashierCode;
                            item.SalespersonName = CurrentSalesCommmon.objSalesH.CashierName;
                        }
                    }

                    // Per-line discounts are multiplied by quantity and the sum is rounded to 2
                    // places with decimal.Round's default banker's rounding. Example: three lines
                    // of 0.335 at qty 1 sum to 1.005, which rounds to 1.00.
                    CurrentSalesCommmon.objSalesH.VIPDiscAmt = decimal.Round(SplitSalesDetail.Sum(p => p.VIPDiscAmt * p.SalesQty), 2); //会员价折扣
                    // The total discount adds the rounded line discounts to ALLFreeValue,
                    // FullOrderDiscountAmt and TTLDiscAmt, which are not rounded here.
                    CurrentSalesCommmon.objSalesH.TTLDiscAmt = decimal.Round(SplitSalesDetail.Sum(p => p.SingleDiscPrice * p.SalesQty), 2)
                                                    + ALLFreeValue + FullOrderDiscountAmt + TTLDiscAmt;//总折扣
                    CurrentSalesCommmon.objSalesH.SingleTTLDiscAmt = SingleDiscountAmt + ALLFreeValue;//单品优惠额（手工折扣和赠送）
                    CurrentSalesCommmon.objSalesH.FullOrderTTLDiscAmt = FullMarkdownAmt + FullOrderDiscountAmt + TTLDiscAmt;//全单优惠额

                    // The rounding amount comes from the grid that matches cashType; a cash type
                    // with no branch leaves RoundAmt as it was.
                    if (cashType == CashType.Cash) {
                        CurrentSalesCommmon.objSalesH.RoundAmt = frmMainData.ucSalesRowList1.RoundAmt;
                    }
                    if (cashType == CashType.SMCash) {
                        CurrentSalesCommmon.objSalesH.RoundAmt = FrmSmExt.UcSalesRowList.RoundAmt;
                    }
                    else if (cashType == CashType.NormalCash) {
                        CurrentSalesCommmon.objSalesH.RoundAmt = G_SalesHGrid.RoundAmt;
                    }
                    else if (cashType == CashType.MsCash) {
                        CurrentSalesCommmon.objSalesH.RoundAmt = FrmMs.UcMsSalesRowList.RoundAmt;
                    }

                    CurrentSalesCommmon.objSalesH.DiscountAmt = TTLDiscAmt;
                    CurrentSalesCommmon.lstSalesDetail = SplitSalesDetail;
                    CurrentSalesCommmon.lstSalesPay = lstSalesPay;
                    // The third-party order id is kept in tableName.
                    CurrentSalesCommmon.tableName = threeOrderId;
                    // The name is the current local time to the millisecond as 17 digits, given
                    // both to the out parameter and to the save call.
                    string strfileName = orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    Log.SaveLogByBusiness($"会员:{CurrentSalesCommmon.objSalesH.CustCode},订单号:{strfileName}");
                    // payValue here is the positive amount after negation.
                    ReplaceOrder.ReplaceSavePutOrder(CurrentSalesCommmon, SysConfig.ADPayCode, payValue, strfileName, "");
                }
            }
            catch {
                // Any exception, including one from the save call after the name was set, clears
                // the name so the caller sees that no order was held.
                orderFileName = string.Empty;
            }
        }
        #endregion

        #region 外带
        /// <summary>
        /// Toggles the takeaway shortcut, which enables the dine-in/takeaway switch on btnMealNo.
        /// </summary>
        private void picPYType_Click(object sender, EventArgs e) {
            SetIsPYTypeShortcut();
        }
        /// <summary>
        /// 功能： 设置外带快捷模式
        /// </summary>
        private void SetIsPYTypeShortcut() {
            ispytype = !ispytype;
            // Stored as "true" or "false", like the input-meal-number option.
            var _IsPYType = ispytype ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsPYType, _IsPYType);
            SysConfig.GetInstance().SysINIData.IsPYType = ispytype;
            SetIsPYTypePic();
        }
        /// <summary>
        /// 功能：设置外带图片显示
        /// </summary>
        private void SetIsPYTypePic() {
            var _picname = "";
            //加载外带状态
            var _IsPYType = SysConfig.GetInstance().SysINIData.IsPYType;
            // Resyncs ispytype from SysConfig before choosing the image.
            ispytype = _IsPYType;
            string picName = "";
            if (SysConfig.GetInstance().Skin == 2) {
                picName = "login_uncheck1_cizuan";
                if (_IsPYType)
                    picName = "login_check1_cizuan";
            } else if (SysConfig.GetInstance().Skin == 3) {
                picName = "uncheck_blue";
                if (_IsPYType)
                    picName = "check_blue";
            } else {
                picName = "login_uncheck1";
                if (_IsPYType)
                    picName = "login_check1";
            }
            _picname = Utils.GetFilePath($"icon/salespic/{picName}.png");
            if (!string.IsNullOrEmpty(_picname)) {
                picPYType.BackgroundImageLayout = ImageLayout.Stretch;
                picPYType.BackgroundImage = Image.FromFile(_picname);
            }
        }


        private void btnMealNo_Click(object sender, EventArgs e) {
            // The button does nothing unless the IsPYType shortcut is on; it then toggles its
            // caption between dine-in (堂食) and takeaway (外带), and only a MsCash sale also has its
            // amounts changed.
            if (SysConfig.GetInstance().SysINIData.IsPYType) {
                //交易改变为外带
                if (btnMealNo.Text == "堂食") {
                    btnMealNo.Text = "外带";
                    if (cashType == CashType.MsCash) {
                        // ShopDBItem runs before the sums, so the sums read lstSalesDetail as that
                        // call leaves it.
                        ShopDBItem();
                        var Payvalue = DataParse.GetDecimal(txtPayValue.Text);
                        if (lstSalesDetail != null && lstSalesDetail.Count > 0) {
                            // BaseDBOnOff "1" adds the RetailPrice of lines with IsFree "2"; "2"
                            // adds the DBAmt of every line; any other value changes no amount.
                            if (SysConfig.GetInstance().BaseDBOnOff == "1") {
                                decimal tempdecimal = lstSalesDetail.Where(p => p.IsFree == "2")
                                    .Sum(p => DataParse.GetDecimal(p.RetailPrice));
                                if (tempdecimal > 0) {
                                    // The extra goes into TTLFactPayAmt and the payment box alike.
                                    // Example: payment 30 with extras 2 becomes 32, shown as
                                    // "32.00" in the payable label, and the total label shows 32
                                    // plus ALLDiscountValue.
                                    TTLFactPayAmt = TTLFactPayAmt + tempdecimal;
                                    Payvalue = Payvalue + tempdecimal;
                                    txtPayValue.Text = Payvalue.ToString();
                                    lblPayableAmt.Text = Payvalue.ToString("N2");
                                    lblTTLSalesAmt.Text = (Payvalue + ALLDiscountValue).ToString();
                                }
                            } else if (SysConfig.GetInstance().BaseDBOnOff == "2") {
                                decimal Dbmount = lstSalesDetail.Sum(p => DataParse.GetDecimal(p.DBAmt));
                                if (Dbmount > 0) {
                                    TTLFactPayAmt = TTLFactPayAmt + Dbmount;
                                    Payvalue = Payvalue + Dbmount;
                                    txtPayValue.Text = Payvalue.ToString();
                                    lblPayableAmt.Text = Payvalue.ToString("N2");
                                    lblTTLSalesAmt.Text = (Payvalue + ALLDiscountValue).ToString();
                                }
                            }
                        }
                    }
                }
                //交易改变为堂吃
                else {
                    // Switching back to dine-in subtracts the same kind of sum that switching to
                    // takeaway added, starting from the current text of the payment box.
                    btnMealNo.Text = "堂食";
                    if (cashType == CashType.MsCash) {
                        var Payvalue = DataParse.GetDecimal(txtPayValue.Text);
                        if (lstSalesDetail != null && lstSalesDetail.Count > 0) {
                            if (SysConfig.GetInstance().BaseDBOnOff == "1") {
                                decimal tempdecimal = lstSalesDetail.Where(p => p.IsFree == "2")
                                    .Sum(p => DataParse.GetDecimal(p.RetailPrice));
                                if (tempdecimal > 0) {
                                    TTLFactPayAmt = TTLFactPayAmt - tempdecimal;
                                    Payvalue = Payvalue - tempdecimal;
                                    txtPayValue.Text = Payvalue.ToString();
                                    lblPayableAmt.Text = Payvalue.ToString("N2");
                                    lblTTLSalesAmt.Text = (Payvalue + ALLDiscountValue).ToString();
                                }

                                // In mode "1" ShopDBItem runs after the subtraction, the reverse
                                // of the takeaway order.
                                ShopDBItem();
                            } else if (SysConfig.GetInstance().BaseDBOnOff == "2") {
                                decimal Dbmount = lstSalesDetail.Sum(p => DataParse.GetDecimal(p.DBAmt));
                                if (Dbmount > 0) {
                                    // Clearing DBAmt and Define3 on each line that had a DBAmt
                                    // keeps the subtracted amount out of any later sum over these
                                    // lines.
                                    lstSalesDetail.ForEach(p => {
                                        if (p.DBAmt > 0) {
                                            p.DBAmt = 0;
                                            p.Define3 = "";
                                        }
                                    });
                                    TTLFactPayAmt = TTLFactPayAmt - Dbmount;
                                    Payvalue = Payvalue - Dbmount;
                                    txtPayValue.Text = Payvalue.ToString();
                                    lblPayableAmt.Text = Payvalue.ToString("N2");
                                    lblTTLSalesAmt.Text = (Payvalue + ALLDiscountValue).ToString();
                                }
                            }
                        }
                    }
                }

                // Runs in both directions whenever the shortcut is on.
                btnMealNo.FlatAppearance.BorderSize = 1;
            }
        }

        private void btnMealNo_MouseMove(object sender, MouseEventArgs e) {
            // Recolors the button on every mouse move over it, using GetColor.
            btnMealNo.BackColor = GetColor();
        }
        #endregion
    }
}
