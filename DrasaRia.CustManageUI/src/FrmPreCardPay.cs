/*
 * Lets a cashier pay all or part of a sale from one or more stored-value cards. The constructor
 * sets the amount due, optionally scaled by the configured payCardRatio percentage, and saves the
 * sale as a pending put-order file; on first showing, the form loads the check images and the
 * customer's own cards. Cards are added by scanning or typing a number, and each card's share is
 * set either against the remaining due amount or, for cards limited to categories, against the
 * selling amount of matching sale lines. preCardList is both the working list and the grid's data
 * source: every change rebinds it, and Statistics recomputes the paid total and card count from
 * the grid's consumptionAmt cells. Confirming sends one signed debit request with negative
 * amounts, polls by transaction id if the first answer is inconclusive, and on success fills the
 * Return properties and closes with DialogResult.OK.
 */
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmPreCardPay : BaseForm
    {
        /// <summary>
        /// Cards shown in the grid; Bind assigns this same list as the grid's DataSource, so edits
        /// to its items and removals here are what the grid shows after the next Bind. Both loaders
        /// skip card numbers already present, so each prepaidNo appears at most once.
        /// </summary>
        private List<PerCardData> preCardList { set; get; }
        /// <summary>
        /// Set to true as soon as a payment request starts in btnOK_BtnClick; from then on
        /// cancelling asks for confirmation and keeps the pending order file when the paid amount
        /// equals orderAmt.
        /// </summary>
        public bool Isdeal = false;

        /// <summary>
        /// Rebuilt by GetSelectPreCard from the checked grid rows just before payment; each entry's
        /// consumptionAmt becomes one debit line.
        /// </summary>
        public List<PerCardData> selectPreCardList { get; set; }

        /// <summary>
        /// Customer passed by the caller; its id filters card lookups and is copied, with custCode,
        /// into the debit request.
        /// </summary>
        public CustMaster custMaster { get; set; }

        /// <summary>
        /// Sale passed by the caller; its detail lines feed category matching, and its header
        /// supplies the salesman fields of the debit request.
        /// </summary>
        public SalesCommonMaster salesCommonMaster { get; set; }

        /// <summary>
        /// Payment method passed in by the caller; its Id, PayCode and PayName are copied into the
        /// debit request.
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }

        /// <summary>
        /// Sale lines that category-limited cards are matched against by CategoryName, summing
        /// SellingAmt.
        /// </summary>
        public List<SalesDetailMaster> LstSalesDetail { set; get; }

        /// <summary>
        /// Set to the constructor's TransId only once a payment is confirmed, whether by the pay
        /// call, by polling or by the manual query button.
        /// </summary>
        public string ReturnTransId { set; get; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public Decimal ReturnPayValue { set; get; }
        /// <summary>
        /// 付款备注
        /// </summary>
        public string PayRemark;

        /// <summary>
        /// Loaded in InitForm for the current skin; rows show ChkImage when selected and UnChkImage
        /// otherwise, and Bind derives the check flag from which of the two a row holds.
        /// </summary>
        private System.Drawing.Image ChkImage { get; set; }
        private System.Drawing.Image UnChkImage { get; set; }

        /// <summary>
        /// Ledger entries returned by the server for a confirmed payment; starts as an empty list.
        /// </summary>
        public List<posPrecardledgerList> ReturnposPrecardledgerLists { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string orderFileName { get; set; }
        /// <summary>
        /// 订单金额
        /// </summary>
        public decimal orderAmt { get; set; }
        /// <summary>
        /// 支付实收金额
        /// </summary>
        public decimal payActAmt { get; set; }

        /// <summary>
        /// Transaction id used both as transId in the debit request and as the key for GetByTransId
        /// status queries.
        /// </summary>
        public string strTransId = string.Empty;
        /// <summary>
        /// Millisecond stamps for the scanner filter in txtSearch_KeyUp: index 0 is written when
        /// the text length is odd, index 1 when it is even.
        /// </summary>
        int[] ts = new int[] { 0, 0 };

        /// <summary>
        /// Builds the form for a due amount of payValue. When payCardRatio is configured strictly
        /// between 0 and 100, only that percentage is due: payValue 200 with a ratio of 50 shows
        /// 100.00. The orderAmt string is parsed and rounded to two places away from zero, so
        /// 12.345 becomes 12.35; that value later decides whether the pending order file is
        /// deleted.
        /// </summary>
        public FrmPreCardPay(PaymentMaster objpayment, Decimal payValue, string TransId, SalesCommonMaster objcommonMaster, CustMaster objCuset,string orderAmt)
        {
            InitializeComponent();

            this.pnlTitle.BackColor = this.GetColor();
            Decimal payCardRatio = 1.0m;
            if (SysConfig.GetInstance().payCardRatio > 0.0m && SysConfig.GetInstance().payCardRatio < 100.0m)
            {
                payCardRatio = SysConfig.GetInstance().payCardRatio / 100;
                this.lblPay.Visible = true;
                this.lblPay.Text = string.Format("开启按销售单{0}%支付", SysConfig.GetInstance().payCardRatio);
            }
            // These fresh instances are replaced by the caller's objects a few lines below.
            ReturnposPrecardledgerLists = new List<posPrecardledgerList>();
            LstSalesDetail = new List<SalesDetailMaster>();
            preCardList = new List<PerCardData>();
            custMaster = new CustMaster();
            selectPreCardList = new List<PerCardData>();
            salesCommonMaster = new SalesCommonMaster();
            CurrentPayment = new PaymentMaster();
            this.salesCommonMaster = objcommonMaster;
            this.LstSalesDetail = this.salesCommonMaster.lstSalesDetail;
            this.custMaster = objCuset;
            CurrentPayment = objpayment;
            strTransId = TransId;

            TextBoxTool.SetWatermark(this.txtSearch, "输入/扫描预付卡卡号");

            this.pnlQuery.BackColor = Color.White;
            this.pnlmiddle.ForeColor = Color.White;

            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            this.dgvAct.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            this.lbldueAmt.Text = (payValue * payCardRatio).ToString("F2");
            this.orderAmt = Math.Round(DataParse.GetDecimal(orderAmt), 2, MidpointRounding.AwayFromZero);
            if (this.salesCommonMaster != null)
            {
                // Saves the sale as a pending put-order file named by a millisecond timestamp;
                // orderFileName is used later to delete that file on cancel, or when the paid
                // amount differs from orderAmt.
                this.orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                this.salesCommonMaster.tableName = TransId;
                ReplaceOrder.ReplaceSavePutOrder(this.salesCommonMaster, SysConfig.YFKPayCode, payValue, this.orderFileName, "");
            }
        }

        private void FrmPreCardPay_Shown(object sender, EventArgs e)
        {
            // InitForm must run first, because getCustToYFKList calls Bind, which maps each card's
            // check flag to ChkImage or UnChkImage.
            InitForm();
            getCustToYFKList();
        }

        private void InitForm()
        {
            // Chooses the check and uncheck images for skin 2, skin 3 or any other value, and
            // loads each from file only when a path was produced.
            string checkImagePath = string.Empty;
            string UncheckImagePath = string.Empty;
            if (SysConfig.GetInstance().Skin == 2)
            {
                string btnbgImagePath = Utils.GetFilePath(@"icon/SalesPic/cizuan_button.png");
                UncheckImagePath = Utils.GetFilePath(@"icon/salespic/login_uncheck1_cizuan.png");
                checkImagePath = Utils.GetFilePath(@"icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                string btnbgImagePath = Utils.GetFilePath(@"icon/SalesPic/main_button_blue.png");
                UncheckImagePath = Utils.GetFilePath(@"icon/salespic/uncheck_blue.png");
                checkImagePath = Utils.GetFilePath(@"icon/salespic/check_blue.png");

            }
            else
            {
                string btnbgImagePath = Utils.GetFilePath(@"icon/SalesPic/button_default.png");
                UncheckImagePath = Utils.GetFilePath(@"icon/salespic/login_uncheck1.png");
                checkImagePath = Utils.GetFilePath(@"icon/salespic/login_check1.png");
            }
            if (!string.IsNullOrEmpty(checkImagePath))
            {
                this.ChkImage = System.Drawing.Image.FromFile(checkImagePath);
            }
            if (!string.IsNullOrEmpty(UncheckImagePath))
            {
                this.UnChkImage = System.Drawing.Image.FromFile(UncheckImagePath);
            }
        }

        public void selectPreCard()
        {
            // Looks up the number typed or scanned into txtSearch, optionally verifies the card
            // password, and adds each returned card not already listed, with a proposed
            // consumptionAmt. Any exception raised along the way ends the search without a
            // message, because the catch below is empty.
            try
            {
                string preCard = this.txtSearch.Text.Trim();
                string custId = string.Empty;
                // The customer id is sent as a filter only when a customer with a non-empty id is
                // set and openYFKCust is on.
                if (this.custMaster != null && this.custMaster.id != "" && SysConfig.GetInstance().openYFKCust)
                {
                    custId = this.custMaster != null ? this.custMaster.id : string.Empty;
                }
                if (string.IsNullOrEmpty(preCard))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请输入预付卡号查询", "提示");
                    txtSearch.Focus();
                    return;
                }
                ResultModel<ReturnPerCardMaster> preCardList1 = new ResultModel<ReturnPerCardMaster>();
                // The lookup runs inside FrmWaiting; a non-empty Message on the waiting form is
                // shown to the cashier after it closes.
                var frmqy = new FrmWaiting(delegate (object objYun, EventArgs args)
                 {
                     preCardList1 = PerCardBLL.GetPrecardList(StoreId, preCard, string.Empty, string.Empty, "1", string.Empty, string.Empty, string.Empty, custId);
                 }, 60, "正在查询预付卡信息，请稍后...");

                frmqy.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frmqy.ShowDialog(this);
                if (!string.IsNullOrEmpty(frmqy.Message))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(frmqy.Message);
                }
                frmqy.Dispose();
                frmqy = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(50);

                System.Collections.Generic.List<PerCardData> tprelist = new System.Collections.Generic.List<PerCardData>();
                // Only the first record's balance is tested for zero and only its encrypted
                // password is verified, but the loop below considers every record returned.
                if (preCardList1 != null && preCardList1.Data != null && preCardList1.Data.records != null && preCardList1.Data.records.Count > 0)
                {
                    if (DataParse.GetDecimal(preCardList1.Data.records[0].balanceAmt) <= 0)
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(string.Format("预付卡[{0}]可用金额为0", preCard), "提示");
                        this.txtSearch.SelectAll();
                        return;
                    }
                    tprelist = preCardList1.Data.records;
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseYfcpwd == "1")
                    {
                        FrmVerifyPwd pwd = new FrmVerifyPwd(tprelist[0].prepaidPassEncryption);
                        pwd.StartPosition = FormStartPosition.CenterParent;
                        pwd.ShowDialog();
                        if (pwd.DialogResult != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // A response with Data but no records means the card was not found or is not
                    // active; without Data, the server's ErrorMessage is shown instead.
                    if (preCardList1 != null && preCardList1.Data != null)
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("该预付卡不存在或未激活", "提示");
                        this.txtSearch.SelectAll();
                        return;
                    }
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(preCardList1.ErrorMessage, "提示");
                    return;
                }
                // dueAmt and paidAmt are read from the labels, and paidAmt advances in memory as
                // each new card takes a share, so a later card in the same result sees only what
                // the earlier ones left.
                Decimal dueAmt = DataParse.GetDecimal(this.lbldueAmt.Text.Trim());
                Decimal paidAmt = DataParse.GetDecimal(this.lblpaidAmt.Text.Trim());
                foreach (var cardnews in tprelist)
                {
                    var FindPrecardNo = preCardList.FindAll(p => p.prepaidNo == cardnews.prepaidNo);
                    if (FindPrecardNo == null || FindPrecardNo.Count <= 0)
                    {
                        // Category-limited card: cateSellAmt sums SellingAmt over sale lines whose
                        // CategoryName equals any of the card's category names. With due 100, paid
                        // 0, cateSellAmt 40 and balance 60, the first branch selects 40; with
                        // balance 30, the second selects 30; with cateSellAmt 120 and balance 200,
                        // the third selects the remaining 100. When cateSellAmt is 0, the card is
                        // still added, unchecked, after a message.
                        if (cardnews.posPrecardcateList != null && cardnews.posPrecardcateList.Count > 0)
                        {
                            Decimal cardBalanceAmt = DataParse.GetDecimal(cardnews.balanceAmt);
                            Decimal cateSellAmt = 0m;
                            foreach (var cardCate in cardnews.posPrecardcateList)
                            {
                                var itemCates = LstSalesDetail.FindAll(p => p.CategoryName == cardCate.cateName);
                                cateSellAmt += itemCates.Sum(p => p.SellingAmt);
                            }
                            var newPreCardData = new PerCardData();
                            // The card is copied through a JSON serialise and deserialise, so the
                            // grid row is a separate object from the lookup result.
                            newPreCardData = JsonConvert.DeserializeObject<PerCardData>(JsonConvert.SerializeObject(cardnews));
                            if (cateSellAmt > 0 && (cardBalanceAmt - cateSellAmt) >= 0 && (dueAmt - (paidAmt + cateSellAmt)) > 0)
                            {
                                newPreCardData.check = true;
                                newPreCardData.consumptionAmt = cateSellAmt.ToString();
                                paidAmt += (dueAmt - paidAmt);
                            }
                            else if (cateSellAmt > 0 && (cardBalanceAmt - cateSellAmt) < 0 && (dueAmt - (paidAmt + cateSellAmt)) > 0)
                            {
                                newPreCardData.check = true;
                                newPreCardData.consumptionAmt = cardBalanceAmt.ToString();
                                paidAmt += cardBalanceAmt;
                            }
                            else if (cateSellAmt > 0 && (dueAmt - (paidAmt + cateSellAmt)) <= 0 && (dueAmt - paidAmt) > 0)
                            {
                                if (cateSellAmt > cardBalanceAmt && (dueAmt - paidAmt > cardBalanceAmt))
                                {
                                    newPreCardData.check = true;
                                    newPreCardData.consumptionAmt = cardBalanceAmt.ToString();
                                    paidAmt += cardBalanceAmt;
                                }
                                else
                                {
                                    newPreCardData.check = true;
                                    newPreCardData.consumptionAmt = (dueAmt - paidAmt).ToString();
                                    paidAmt += (dueAmt - paidAmt);
                                }

                            }
                            else
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("未找到该预付卡匹配的分类商品", "提示");
                                newPreCardData.check = false;
                            }
                            preCardList.Add(newPreCardData);
                            this.txtSearch.Text = string.Empty;
                        }
                        else
                        {
                            // Unrestricted card: it takes the smaller of its balance and what is
                            // still due. With due 100 and paid 30 the remainder is 70: a balance
                            // of 200 gives 70, and a balance of 50 or exactly 70 gives the whole
                            // balance. When nothing remains (paid 100), a positive balance leaves
                            // the card unchecked.
                            Decimal cardBalanceAmt = DataParse.GetDecimal(cardnews.balanceAmt);
                            var newPreCardData = new PerCardData();
                            newPreCardData = JsonConvert.DeserializeObject<PerCardData>(JsonConvert.SerializeObject(cardnews));
                            if ((dueAmt - paidAmt) > 0 && (cardBalanceAmt - (dueAmt - paidAmt)) > 0)
                            {
                                newPreCardData.check = true;
                                newPreCardData.consumptionAmt = (dueAmt - paidAmt).ToString();
                                paidAmt += (dueAmt - paidAmt);
                            }
                            else if ((dueAmt - paidAmt) >= 0 && (cardBalanceAmt - (dueAmt - paidAmt)) <= 0)
                            {
                                newPreCardData.check = true;
                                newPreCardData.consumptionAmt = cardBalanceAmt.ToString();
                                paidAmt += cardBalanceAmt;
                            }
                            else
                            {
                                newPreCardData.check = false;
                            }
                            preCardList.Add(newPreCardData);
                            this.txtSearch.Text = string.Empty;
                        }
                    }
                }
                // This label value is replaced straight away by Statistics, which recomputes the
                // paid total from the grid's consumptionAmt cells after rebinding.
                this.lblpaidAmt.Text = paidAmt.ToString();
                Bind(preCardList);
                Statistics();
                // Moves the current cell to the row whose prepaidNo equals the searched text.
                if (preCardList != null && preCardList.Count > 0)
                {
                    var cellIndex = preCardList.FindIndex(p => p.prepaidNo == preCard);
                    this.dgvAct.CurrentCell = this.dgvAct.Rows[cellIndex].Cells["prepaidNo"];
                    this.dgvAct.BeginEdit(true);
                }
                txtSearch.Focus();
                txtSearch.SelectAll();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Clearing DataSource first makes the grid re-read the list even when the same list object
        /// is passed again. Each card's image follows its check flag, and check is then re-derived
        /// from the image, so it is true only when the row holds the ChkImage object.
        /// </summary>
        public void Bind(List<PerCardData> objPerCard)
        {
            this.dgvAct.DataSource = null;
            objPerCard.ForEach(p =>
            {
                p.actImage = p.check ? ChkImage : UnChkImage;
                p.check = p.actImage == ChkImage ? true : false;
            });
            this.dgvAct.DataSource = objPerCard;
        }

        public void GetSelectPreCard()
        {
            // Fills selectPreCardList with the checked cards from the grid's current data source;
            // nothing is added when the source is not a List of PerCardData.
            selectPreCardList.Clear();
            var dsPreCard = this.dgvAct.DataSource as List<PerCardData>;
            if (dsPreCard != null)
            {
                dsPreCard.ForEach(p =>
                {
                    if (p.check)
                    {
                        selectPreCardList.Add(p);
                    }
                });
            }
        }

        public void Statistics()
        {
            // Counts rows whose consumptionAmt parses to more than zero and writes their sum to
            // lblpaidAmt and their count to lblNumber: cells of 50, empty and 20 give 2 cards and
            // 70.
            decimal paidAmt = 0m;
            var lastNum = 0;
            for (int i = 0; i < this.dgvAct.Rows.Count; i++)
            {
                if (this.dgvAct.Rows[i].Cells["consumptionAmt"].Value != null && DataParse.GetDecimal(this.dgvAct.Rows[i].Cells["consumptionAmt"].Value.ToString()) > 0)
                {
                    lastNum++;
                    paidAmt = DataParse.GetDecimal(this.dgvAct.Rows[i].Cells["consumptionAmt"].Value.ToString()) + paidAmt;
                }
            }
            this.lblNumber.Text = lastNum.ToString();
            this.lblpaidAmt.Text = paidAmt.ToString();
        }

        /// <summary>
        /// Proposes an amount when an unchecked card is ticked. A category-limited card uses the
        /// same three branches as selectPreCard, taking lblpaidAmt as the amount already paid, and
        /// leaves other rows alone; when no branch applies, a message is shown and the row stays
        /// unchecked.
        /// </summary>
        public void SetCurrentRowChecked(PerCardData p)
        {
            //计算应付金额减去已使用金额
            var getPaidAmt = calculateUserAmt();
            Decimal dueAmt = DataParse.GetDecimal(this.lbldueAmt.Text.Trim());
            //获取预付卡的金额
            Decimal cardBalanceAmt = DataParse.GetDecimal(p.balanceAmt);

            if (p.posPrecardcateList != null && p.posPrecardcateList.Count() > 0)
            {
                var paidAmt = DataParse.GetDecimal(this.lblpaidAmt.Text.Trim());
                decimal cateSellAmt = 0m;
                foreach (var cardCate in p.posPrecardcateList)
                {
                    var itemCate = LstSalesDetail.FindAll(t => t.CategoryName == cardCate.cateName);
                    cateSellAmt += itemCate.Sum(t => t.SellingAmt);
                }
                if (cateSellAmt > 0 && (cardBalanceAmt - cateSellAmt) >= 0 && (dueAmt - (paidAmt + cateSellAmt)) > 0)
                {
                    p.check = true;
                    p.consumptionAmt = cateSellAmt.ToString();
                    p.actImage = p.check ? ChkImage : UnChkImage;
                }
                else if (cateSellAmt > 0 && (cardBalanceAmt - cateSellAmt) < 0 && (dueAmt - (paidAmt + cateSellAmt)) > 0)
                {
                    p.check = true;
                    p.consumptionAmt = cardBalanceAmt.ToString();
                    p.actImage = p.check ? ChkImage : UnChkImage;
                }
                else if (cateSellAmt > 0 && (dueAmt - (paidAmt + cateSellAmt)) <= 0 && (dueAmt - paidAmt) > 0)
                {
                    if (cateSellAmt > cardBalanceAmt && (dueAmt - paidAmt > cardBalanceAmt))
                    {
                        p.check = true;
                        p.consumptionAmt = cardBalanceAmt.ToString();
                        p.actImage = p.check ? ChkImage : UnChkImage;
                    }
                    else
                    {
                        p.check = true;
                        p.consumptionAmt = (dueAmt - paidAmt).ToString();
                        p.actImage = p.check ? ChkImage : UnChkImage;
                    }
                }
                else
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("未找到该预付卡匹配的分类商品", "提示");
                }
            }
            else
            {
                // An unrestricted card whose balance exceeds the whole due amount pays all of it
                // alone, so every other row is cleared first: with due 100, a card holding 150
                // takes 100 and all other selections are dropped.
                if (cardBalanceAmt > dueAmt)
                {
                    preCardList.ForEach(k =>
                    {
                        k.check = false;
                        k.consumptionAmt = string.Empty;
                        k.actImage = UnChkImage;
                    });
                    p.check = true;
                    p.consumptionAmt = dueAmt.ToString();
                    p.actImage = p.check ? ChkImage : UnChkImage;
                }
                else
                {
                    // Otherwise the card takes the smaller of its balance and what is left. With
                    // due 100, another card at 30 and a balance of 50, the remainder is 70 and
                    // this card takes 50. When nothing remains, the click leaves the row
                    // unchecked.
                    if (getPaidAmt > 0 && getPaidAmt > 0)
                    {
                        p.check = true;
                        p.consumptionAmt = cardBalanceAmt - getPaidAmt > 0 ? getPaidAmt.ToString() : cardBalanceAmt.ToString();
                        p.actImage = p.check ? ChkImage : UnChkImage;
                    }
                }
            }
        }

        /// <summary>
        /// 计算应付金额-已付金额
        /// </summary>
        /// <returns></returns>
        public decimal calculateUserAmt()
        {
            // Subtracts the sum of every positive consumptionAmt cell from the due label, so the
            // result is negative when the rows together exceed the due amount.
            Decimal dueAmt = DataParse.GetDecimal(this.lbldueAmt.Text.Trim());
            decimal paidAmt = 0;
            for (int i = 0; i < this.dgvAct.Rows.Count; i++)
            {
                if (this.dgvAct.Rows[i].Cells["consumptionAmt"].Value != null && DataParse.GetDecimal(this.dgvAct.Rows[i].Cells["consumptionAmt"].Value.ToString()) > 0)
                {
                    paidAmt = DataParse.GetDecimal(this.dgvAct.Rows[i].Cells["consumptionAmt"].Value.ToString()) + paidAmt;
                }
            }
            return dueAmt - paidAmt;
        }

        #region 绘制控件样式颜色
        private void FrmPreCardPay_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel #bbbbbb border on all four sides of the borderless form; any
                // drawing error is ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                      ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                      ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                     ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                     ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }

        private void tbpHome_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws the same border on the layout table using the form's client rectangle,
                // which matches the table because the table fills the form.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
               ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
               ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region
        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            // Before any payment attempt, cancelling discards the pending order file and closes.
            // After an attempt, it refreshes the abnormal-order count on a background thread, asks
            // for confirmation, logs the exit, and deletes the pending file only when the paid
            // label differs from orderAmt; answering no keeps the form open.
            if (this.Isdeal == false)
            {
                ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                this.Close();
            }
            else
            {
                Thread t_getPayOrder = new Thread(new ThreadStart(getAbnormalNumber));
                t_getPayOrder.IsBackground = true;
                t_getPayOrder.Start();
                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg(@"该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认") == DialogResult.Yes)
                {
                    DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},应支付金额:{3}", base.StaffName, this.lblTitle.Text, this.strTransId, this.lbldueAmt.Text));
               
                    if (this.orderAmt != DataParse.GetDecimal(this.lblpaidAmt.Text.Trim()))
                    {
                        ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                    }
                    this.Close();
                }
            }
        }

        private void btnSearch_BtnClick(object sender, EventArgs e)
        {
            selectPreCard();
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Checks for a selection, a positive paid amount and two network conditions, asks for
            // confirmation, then sends one debit for the total in lblpaidAmt.
            this.GetSelectPreCard();
            if (selectPreCardList == null || selectPreCardList.Count <= 0)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择支付的预付卡", "提示");
                return;
            }
            if (DataParse.GetDecimal(this.lblpaidAmt.Text.Trim()) <= 0)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("支付金额小于等于零", "提示");
                return;
            }
            // Both the cached online flag and a live network check must pass.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线，无法支付", "提示");
                return;
            }
            if (!BaseForm.GetNetStateIsOk(false))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线，无法支付", "提示");
                return;
            }
            if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("确定是否支付", "提示") == DialogResult.No)
            {
                return;
            }
            // payValue is the paid label as recomputed by Statistics, not the due label, so a
            // partial payment is accepted.
            Decimal payValue = DataParse.GetDecimal(this.lblpaidAmt.Text.Trim());
            doUsePreCardMaster tDoUsemaster = new doUsePreCardMaster();
            tDoUsemaster.storeId = StoreId;
            tDoUsemaster.custId = this.custMaster != null ? this.custMaster.id : string.Empty;
            tDoUsemaster.custCode = this.custMaster != null ? this.custMaster.custCode : string.Empty;
            tDoUsemaster.posId = this.POSId;
            tDoUsemaster.payId = CurrentPayment.Id;
            tDoUsemaster.payCode = CurrentPayment.PayCode;
            tDoUsemaster.payName = CurrentPayment.PayName;
            // Amounts are sent negative as debits: a total of 70 goes out as -70, and each card
            // line likewise carries the negative of its consumptionAmt.
            tDoUsemaster.payAmt = (0 - payValue).ToString();
            // transPayNo and transNo come from separate clock reads, so they can differ in the
            // last milliseconds.
            tDoUsemaster.transPayNo = "YFK" + this.POSId + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            tDoUsemaster.transId = strTransId;

            tDoUsemaster.transNo = "YFK" + this.POSId + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            tDoUsemaster.createdBy = this.StaffId;
            tDoUsemaster.createByName = this.StaffName;
            tDoUsemaster.cashierId = this.StaffId;
            tDoUsemaster.cashierCode = this.StaffCode;
            tDoUsemaster.cashierName = this.StaffName;
            tDoUsemaster.salesManId = salesCommonMaster.objSalesH.SalesmanId1;
            tDoUsemaster.salesManName = salesCommonMaster.objSalesH.SalesmanName1;
            tDoUsemaster.salesManCode = salesCommonMaster.objSalesH.SalesmanCode1;
            tDoUsemaster.handoverId = SysConfig.GetInstance().HandoverHId;

            // Reset for this attempt, then summed per card below.
            payActAmt = 0;

            List<dopreCardDetail> tDetailList = new List<dopreCardDetail>();
            foreach (var p in selectPreCardList)
            {
                dopreCardDetail tDetail = new dopreCardDetail();
                tDetail.preCardLedgerId = Utils.GuidToStringID();
                tDetail.prepaidId = p.prepaidId;
                tDetail.prepaidNo = p.prepaidNo;
                tDetail.cardName = p.cardName;
                //当前预付卡使用的金额
                tDetail.salesAmt = (0 - DataParse.GetDecimal(p.consumptionAmt)).ToString();
                tDetail.preCardDetailId = p.id;
                tDetailList.Add(tDetail);
                // Collects card numbers separated by commas, appended to any text PayRemark
                // already holds.
                PayRemark = PayRemark + p.prepaidNo + ",";
                //需要使用预付卡的本位币
                Decimal PrecardAmt = DataParse.GetDecimal(p.cardSalesPrice) > 0 ? (DataParse.GetDecimal(p.cardSalesPrice) / DataParse.GetDecimal(p.cardParPrice)) * DataParse.GetDecimal(p.consumptionAmt, 2) : 0;
                this.payActAmt = payActAmt + PrecardAmt;
            }
            // A remark longer than 100 characters is cut to its first 96 plus an ellipsis, 99
            // characters in all.
            if (!string.IsNullOrEmpty(PayRemark) && PayRemark.Length > 100)
            {
                PayRemark = PayRemark.Substring(0, 96) + "...";
            }
            tDoUsemaster.preCardDetailList = tDetailList;
            // The signature covers the finished detail list, so it must be computed after all
            // lines are added and before the request is sent.
            string json = PerCardBLL.GetRSA(tDetailList);
            tDoUsemaster.preCardSign = json;
            ResultModel<preCardPayMaster<posPrecardledgerList>> resultPay = null;
            string strMsg = string.Empty;
            bool PaySuccess = false;
            // Display time passed to the result message: 1 after success, 3 after failure.
            int second = 3;
            var FrmWait = new FrmWaiting(delegate (object objYun, EventArgs args)
             {
                 // Isdeal is set before the call, so even a request that fails or times out makes
                 // cancel take the confirming path.
                 this.Isdeal = true;
                 Control.CheckForIllegalCrossThreadCalls = false;
                 resultPay = PerCardBLL.DoUsePreCard(tDoUsemaster);
                 // Success needs IsSuccess, a code of "0" and a non-empty ledger list; the
                 // returned ledger then fills the Return properties.
                 if (resultPay != null && resultPay.Data != null && resultPay.IsSuccess && resultPay.Data.code != null && resultPay.Data.code.Equals("0") && resultPay.Data.posPrecardledgerList != null && resultPay.Data.posPrecardledgerList.Count > 0)
                 {
                     this.Isdeal = true;
                     second = 1;
                     ReturnTransId = this.strTransId;
                     ReturnPayValue = payValue;
                     ReturnposPrecardledgerLists = resultPay.Data.posPrecardledgerList;
                     strMsg = string.Format("预付卡支付成功." + Environment.NewLine + "支付流水号:{0}.", this.strTransId);
                     PaySuccess = true;
                     Log.SaveLogByBusiness(string.Format("预付卡支付成功,支付金额:{0},订单号:{1},支付流水号:{2}", payValue.ToString(), tDoUsemaster.transPayNo, this.strTransId));
                     return;
                 }
                 else if (resultPay != null && resultPay.Data != null && resultPay.ErrorCode != null && !resultPay.ErrorCode.Equals("500"))
                 {
                     this.Isdeal = true;
                     if (resultPay != null)
                     {
                         DateTime beforeTime = DateTime.Now;//当前时间
                         DateTime newTime = beforeTime.AddMinutes(1);//延长1分钟时间
                         DateTime bTime = beforeTime;
                         int findCount = 1;
                         int successTime = 1;
                         while (DateTime.Now <= newTime)
                         {
                             TimeSpan bEndTime = new TimeSpan(bTime.Ticks);
                             TimeSpan nowEndTime = new TimeSpan(DateTime.Now.Ticks);
                             // After the first query, the loop spins until the whole-seconds part
                             // of the gap since the last query exceeds 3, so queries run about 4
                             // seconds apart. successTime starts at 1, and the count of 10,
                             // reached on the ninth query about 32 seconds in, reports failure.
                             if (findCount >= 2)
                             {
                                 TimeSpan ts3bc = nowEndTime.Subtract(bEndTime).Duration();
                                 if (ts3bc.Seconds <= 3)
                                     continue;
                             }
                             var tResult = PerCardBLL.GetByTransId(StoreId, this.strTransId);
                             successTime++;
                             if (tResult != null && tResult.IsSuccess && tResult.Data != null && tResult.Data.code.Equals("0") && tResult.Data.posPrecardledgerList != null && tResult.Data.posPrecardledgerList.Count > 0)
                             {
                                 second = 1;
                                 ReturnTransId = this.strTransId;
                                 ReturnPayValue = payValue;
                                 ReturnposPrecardledgerLists = tResult.Data.posPrecardledgerList;
                                 strMsg = string.Format("预付卡支付成功." + Environment.NewLine + "支付流水号:{0}.", this.strTransId);
                                 PaySuccess = true;
                                 Log.SaveLogByBusiness(string.Format("预付卡支付成功,支付金额:{0},订单号:{1},支付流水号:{2}", payValue.ToString(), tDoUsemaster.transPayNo, this.strTransId));
                                 return;
                             }
                             else if (successTime >= 10)
                             {
                                 // Shows btnQuery so the cashier can check the result again by
                                 // hand.
                                 this.btnQuery.Visible = true;
                                 second = 3;
                                 strMsg = string.Format("预付卡支付失败.失败描述:{0}", tResult.ErrorMessage);
                                 PaySuccess = false;
                                 Log.SaveLogByBusiness(string.Format("预付卡支付失败,支付金额:{0},订单号:{1},支付流水号:{2},失败描述:{3}", payValue.ToString(), tDoUsemaster.transPayNo, this.strTransId, tResult.ErrorMessage));
                                 return;
                             }
                             findCount++;
                             bTime = DateTime.Now;
                         }
                     }
                 }
                 else
                 {
                     // An error code of "500", a missing error code or missing Data ends at once
                     // as a failure, with the manual query button hidden.
                     this.btnQuery.Visible = false;
                     second = 3;
                     strMsg = string.Format("预付卡支付失败.失败描述:{0}", resultPay.ErrorMessage);
                     PaySuccess = false;
                     Log.SaveLogByBusiness(string.Format("预付卡支付失败,支付金额:{0},订单号:{1},支付流水号:{2},失败描述:{3}", payValue.ToString(), tDoUsemaster.transPayNo, this.strTransId, resultPay.ErrorMessage));
                 }
             }, 40, "正在飞速支付中，请稍后...");

            FrmWait.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            FrmWait.ShowDialog(this);
            // A non-empty Message from the waiting form counts as a failure and shows btnQuery so
            // the transaction can be checked later.
            if (!string.IsNullOrEmpty(FrmWait.Message))
            {
                this.btnQuery.Visible = true;
                strMsg = string.Format("预付卡支付失败,失败原因:{0}", FrmWait.Message);
                Log.SaveLogByBusiness(strMsg);
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strMsg);
                FrmWait.Dispose();
                FrmWait = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            else
            {
                FrmWait.Dispose();
                FrmWait = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(50);
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strMsg, second);
                if (PaySuccess)
                {
                    // On success, the return value is taken from the paid label, the pending order
                    // file is deleted when that amount differs from orderAmt, and setting
                    // DialogResult ends the modal dialog.
                    ReturnPayValue = DataParse.GetDecimal(this.lblpaidAmt.Text.Trim());
                    if (this.orderAmt != ReturnPayValue)
                    {
                        ReplaceOrder.ReplaceDeletePutOrder(this.orderFileName);
                    }
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.btnQuery.Visible = true;
                }
            }
        }

        private void btnQuery_BtnClick(object sender, EventArgs e)
        {
            // Manual status check by transaction id for when the pay result was unclear. A
            // confirmed ledger sets ReturnPayValue and ReturnTransId and closes with OK; otherwise
            // the cashier is told to retry a few seconds later.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询");
                return;
            }
            string strPayMsg = string.Empty;
            bool query = false;
            ResultModel<preCardPayMaster<posPrecardledgerList>> resultSelect = new ResultModel<preCardPayMaster<posPrecardledgerList>>();
            var FrmWait = new FrmWaiting(delegate (object objYun, EventArgs args)
            {

                resultSelect = PerCardBLL.GetByTransId(StoreId, this.strTransId);
                if (resultSelect != null && resultSelect.IsSuccess && resultSelect.Data != null && resultSelect.Data.code.Equals("0") && resultSelect.Data.posPrecardledgerList != null && resultSelect.Data.posPrecardledgerList.Count > 0)
                {
                    query = true;
                    strPayMsg = string.Format("预付卡手动调单支付成功." + Environment.NewLine + "支付流水号:{0}.", this.strTransId);
                    Log.SaveLogByBusiness(string.Format("预付卡手动调单支付成功,支付金额:{0},订单号:{1}", this.lblpaidAmt.Text, this.strTransId));
                }
                else
                {
                    query = false;
                    strPayMsg = string.Format("无订单支付信息(失败原因:{0}),请确认该订单是否已支付(可能网络有延迟,不能及时返回结果,建议多查询几次,查询间隔3-5秒)", resultSelect.ErrorMessage);
                    Log.SaveLogOnlinePay(string.Format("预付卡手动订单查询失败,支付金额:{0},订单号:{1},错误码:{2}", this.lblpaidAmt.Text, this.strTransId, resultSelect.ErrorMessage));
                }
            }, 60, "正在查询订单信息,请稍等...");

            FrmWait.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            FrmWait.ShowDialog(this);
            if (!string.IsNullOrEmpty(FrmWait.Message))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(FrmWait.Message);
            }
            FrmWait.Dispose();
            FrmWait = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            if (query)
            {
                ReturnPayValue = DataParse.GetDecimal(this.lblpaidAmt.Text.Trim());
                ReturnTransId = this.strTransId;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strPayMsg);
            }
        }

        private void dgvAct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Indexes of -1 come from header clicks and are ignored.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                try
                {
                    var ssBill = (List<PerCardData>)this.dgvAct.DataSource;

                    if (string.Compare(this.dgvAct.Columns[e.ColumnIndex].Name, "chkOk", true) == 0)
                    {
                        var pre = ssBill[e.RowIndex];
                        if (pre != null)
                        {
                            // Ticking asks SetCurrentRowChecked for an amount; unticking clears
                            // the row's amount so that Statistics stops counting it.
                            if (!pre.check)
                            {
                                SetCurrentRowChecked(pre);
                            }
                            else
                            {
                                pre.check = !pre.check;
                                pre.actImage = pre.check ? ChkImage : UnChkImage;
                                pre.consumptionAmt = string.Empty;
                            }
                            this.dgvAct.Refresh();
                        }
                    }
                    // Deleting removes the card from preCardList, the grid's data source;
                    // answering no returns before the rebind below.
                    if (string.Compare(this.dgvAct.Columns[e.ColumnIndex].Name, "dgvBtnDelete", true) == 0)
                    {
                        var delete = ssBill[e.RowIndex];
                        if (delete != null)
                        {
                            if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否确定删除预付卡[" + delete.prepaidNo + "]", "确定") == DialogResult.No)
                            {
                                return;
                            }
                            preCardList.Remove(delete);
                        }
                    }
                }
                catch
                {

                }
                // Rebinding and recounting after every click keeps the images, the paid label and
                // the card count in step with the list.
                Bind(preCardList);
                Statistics();
                txtSearch.Focus();
            }
        }

        private void FrmPreCardPay_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape runs the cancel path. Enter searches when the box has text; otherwise it pays
            // when the grid has rows and the paid label is positive, and prompts for a card number
            // when neither holds.
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_BtnClick(null, null);
            }
            string preCard = this.txtSearch.Text.Trim();
            if (e.KeyCode == Keys.Enter)
            {
                if (preCard != null && !string.IsNullOrEmpty(preCard))
                {
                    btnSearch_BtnClick(null, null);
                }
                else
                {
                    if (dgvAct.RowCount > 0 && DataParse.GetDecimal(lblpaidAmt.Text.Trim()) > 0)
                    {
                        btnOK_BtnClick(null, null);
                    }
                    else
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请输入预付卡号查询", "提示");
                        txtSearch.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 键盘扫描预付卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // When the logged-in staff member may type card numbers by keyboard, no timing filter
            // is applied.
            if (!SysConfig.GetInstance().G_LoginStaff.IsKeyboardPreCard)
            {
                string preCard = this.txtSearch.Text.Trim();
                if (preCard.Length % 2 != 0)
                {
                    ts[0] = System.DateTime.Now.Millisecond;
                }
                else
                {
                    ts[1] = System.DateTime.Now.Millisecond;
                }
                // Scanner filter. It stamps the millisecond when the text length is odd and again
                // when it is even. If consecutive keys are more than 40 ms apart, the text is
                // cleared. Keys 15 ms apart survive, while typing by hand at about 150 ms is
                // wiped. Only the Millisecond part of the time is used, so the gap is measured
                // the short way round: 990 and 10 give 20.
                if (preCard.Length > 1 && Math.Min(Math.Abs(ts[1] - ts[0]), 1000 - Math.Abs(ts[1] - ts[0])) > 40)
                {
                    this.txtSearch.Text = "";
                    // Both stamps are reset so the next burst of keys is timed from scratch.
                    ts[0] = ts[1] = 0;
                    this.txtSearch.Refresh();
                }
            }
        }

        /// <summary>
        /// 获取异常订单数量
        /// </summary>
        public void getAbnormalNumber()
        {
            // Started on a background thread by btnCancel_BtnClick; stores the put-order file
            // count in abnormalNumber.
            SysConfig.GetInstance().abnormalNumber = ReplaceOrder.ReplaceGetPutOrderCount(); //*****获取文件数量
        }

        /// <summary>
        /// 查询会员的预付款
        /// </summary>
        public void getCustToYFKList()
        {
            // Runs only for a customer with a non-empty id. It loads all of that customer's cards
            // by passing an empty card number, and adds the ones not yet listed that have a
            // positive balance, unchecked, so none is used until the cashier ticks it.
            if (this.custMaster != null && this.custMaster.id != "")
            {
                ResultModel<ReturnPerCardMaster> preCardList1 = new ResultModel<ReturnPerCardMaster>();
                var FrmWait = new FrmWaiting(delegate (object objYun, EventArgs args)
                {
                    preCardList1 = PerCardBLL.GetPrecardList(StoreId, string.Empty, string.Empty, string.Empty, "1", string.Empty, string.Empty, string.Empty, this.custMaster.id);
                }, 60, "正在获取预付卡信息，请稍后...");

                FrmWait.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                FrmWait.ShowDialog(this);
                if (!string.IsNullOrEmpty(FrmWait.Message))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(FrmWait.Message);
                }
                FrmWait.Dispose();
                FrmWait = null;

                List<PerCardData> tprelist = new System.Collections.Generic.List<PerCardData>();
                if (preCardList1 != null && preCardList1.Data != null && preCardList1.Data.records != null && preCardList1.Data.records.Count > 0)
                {
                    foreach (var perCard in preCardList1.Data.records)
                    {
                        var FindPrecardNo = preCardList.FindAll(p => p.prepaidNo == perCard.prepaidNo);
                        if (FindPrecardNo == null || FindPrecardNo.Count <= 0)
                        {
                            if (DataParse.GetDecimal(perCard.balanceAmt) > 0)
                            {
                                perCard.check = false;
                                // The card is added as returned, without the JSON copy used in
                                // selectPreCard.
                                preCardList.Add(perCard);
                            }
                        }
                    }
                }
                Bind(preCardList);
                txtSearch.Focus();
            }
        }
        #endregion

    }
}
