/*
 * Opens the payment form for each sales channel: supermarket, grid, member club, table or hotel,
 * fresh and beauty. Most constructors chain to the parameterless constructor, set cashType, keep a
 * reference to the calling form, subtract the summed FullMarkdownAmt of FixedFullOrgPrice items
 * from the channel total, and pass the item list and net total to SetPayData. SetPayData stores
 * the items, splits out free-goods lists, sets the amount due equal to the amount paid, and
 * switches the labels between sale and refund wording. The table constructor either rebuilds
 * amounts from the passed detail list or rebuilds the details from a pre-sales record with an
 * optional deposit. WndProc and CreateParams change painting when FastCash is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.TControl;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.Common;
using DrasaRia.TData;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.TLog;
using DrasaRia.CustManage.Entity;
using Newtonsoft.Json;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.MainMenu.CommonFile;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : DrasaRia.BaseForm
    {
        /// <summary>
        /// 超市
        /// </summary>
        /// <param name="objCustomer"></param>
        /// <param name="frmScMain"></param>
        public FrmPay(CustMaster objCustomer, FrmScMainExt frmScMain)
            : this()
        {
            // SetItemCustTimes runs before the totals are taken, and SetPayData must come after
            // mShopTTLSalesAmt because it receives that value.
            cashType = CashType.Supermarket;
            FrmSmExt = frmScMain;
            this.SelectedCustomer = objCustomer;
            SetItemCustTimes(objCustomer, frmScMain.UcSalesRowList.SalesItemList);

            // Only rows flagged FixedFullOrgPrice count. For example, flagged markdowns of 5 and 3
            // with a shop total of 100 give FullMarkdownAmt 8 and mShopTTLSalesAmt 92.
            this.FullMarkdownAmt = frmScMain.UcSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            mShopTTLSalesAmt = frmScMain.UcSalesRowList.ShopTTLSalesAmt - FullMarkdownAmt;
            SetPayData(frmScMain.UcSalesRowList.SalesItemList, mShopTTLSalesAmt);
            this.isKbdInput = frmScMain.isKbdInput;
        }

        /// <summary>
        /// 超市
        /// </summary>
        /// <param name="objCustomer"></param>
        /// <param name="frmTcMain"></param>
        public FrmPay(CustMaster objCustomer, FrmTcMain frmTcMain)
            : this()
        {
            // Unlike the other channel constructors, this one computes no markdown or total and
            // does not call SetPayData.
            cashType = CashType.Supermarket;
            FrmTcExt = frmTcMain;
            this.SelectedCustomer = objCustomer;
            this.isKbdInput = frmTcMain.isKbdInput;
        }

        /// <summary>
        /// 普通消费
        /// </summary>
        /// <param name="objCustomer"></param>
        /// <param name="objSalesHGrid"></param>
        /// <param name="frmKeyborad"></param>
        /// <param name="frmGrid"></param>
        public FrmPay(CustMaster objCustomer, SalesHGridMaster objSalesHGrid, DrasaRia.FrmKeyboard frmKeyborad, FrmGridMain frmGrid)
            : this()
        {
            this.keyboard = frmKeyborad;
            cashType = CashType.Grid;
            //生成唯一标识
            objSalesHGrid.SalesItemList.ForEach(p => p.id = DrasaRia.Common.Utils.GuidToStringID());
            this.G_SalesHGrid = objSalesHGrid;
            this.SelectedCustomer = objCustomer;
            SetItemCustTimes(objCustomer, this.G_SalesHGrid.SalesItemList);

            this.FullMarkdownAmt = this.G_SalesHGrid.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);

            mShopTTLSalesAmt = G_SalesHGrid.ShopTTLSalesAmt - FullMarkdownAmt;
            SetPayData(this.G_SalesHGrid.SalesItemList, mShopTTLSalesAmt);
            // isShieldPay holds ShieldPayControl's result for the grid form that opened this
            // payment.
            isShieldPay = ShieldPayControl.IsForegroundWindow(frmGrid);
        }


        /// <summary>
        /// 会员俱乐部超市
        /// </summary>
        /// <param name="objCustomer"></param>
        /// <param name="frmMs"></param>
        public FrmPay(CustMaster objCustomer, FrmMsMain frmMs, TransferParam transferParam)
            : this()
        {

            // Table details are copied only when TableSuspend is "1" and a table number was
            // passed. The nested null checks make storeTable and SalesCommon optional, so missing
            // parts leave those sales-header fields unchanged.
            if (SysConfig.GetInstance().TableSuspend == "1" && transferParam != null && !string.IsNullOrEmpty(transferParam.TableNo))
            {
                CurrentSalesCommmon.objSalesH.tableNo = transferParam.TableNo;

                if (transferParam.storeTable != null)
                {
                    CurrentSalesCommmon.objSalesH.tableName = transferParam.storeTable.tableName;
                    CurrentSalesCommmon.objSalesH.personNum = transferParam.storeTable.personNum;
                    if (transferParam.SalesCommon != null)
                    {
                        CurrentSalesCommmon.objSalesH.tableSalesNo = transferParam.SalesCommon.TableSalesNo;
                        CurrentSalesCommmon.objSalesH.tableSerialNum = transferParam.SalesCommon.TableSerialNum;
                    }
                }
            }

            FrmMs = frmMs;
            // The member-club order remark is prefilled into the remark box.
            txtRemark.Text = frmMs.fullOrderRemark;
            isShieldPay = ShieldPayControl.IsForegroundWindow(frmMs);
            this.SelectedCustomer = objCustomer;
            cashType = CashType.Msc;
            HpKcParam = transferParam;
            SetItemCustTimes(this.SelectedCustomer, this.FrmMs.UcMsSalesRowList.SalesItemList);
            FullMarkdownAmt = this.FrmMs.UcMsSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            mShopTTLSalesAmt = FrmMs.UcMsSalesRowList.ShopTTLSalesAmt - FullMarkdownAmt;
            SetPayData(this.FrmMs.UcMsSalesRowList.SalesItemList, mShopTTLSalesAmt);

        }

        /// <summary>
        /// 餐厅或酒店
        /// </summary>
        /// <param name="tableTransferParam"></param>
        /// <param name="form"></param>
        public FrmPay(TableTransferParam tableTransferParam, Form form)
            : this()
        {
            // A null parameter leaves the form with its defaults and no pay data.
            if (tableTransferParam != null)
            {
                isShieldPay = ShieldPayControl.IsForegroundWindow(form);
                JsMode = tableTransferParam.jsMode;
                cashType = DrasaRia.Common.CashType.Table;
                // cashType was set to Table on the line above, so in effect only JsMode ==
                // "BtnPos" chooses this branch.
                if (cashType == DrasaRia.Common.CashType.Table && JsMode == "BtnPos")
                {
                    this.TableParam = tableTransferParam;
                    this.SelectedCustomer = tableTransferParam.SelectedCustomer;
                    SetItemCustTimes(this.SelectedCustomer, tableTransferParam.lstSalesDetail);
                    this.FullMarkdownAmt = tableTransferParam.lstSalesDetail.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
                    //餐厅和酒店出单后，账单中的单品金额和付款的时候不一样的问题
                    //修复模式为出单时，ShopSalesAmt为0，Pos端按ShopSalesPrice*QTY计算，付款时如果折扣不为null，这两个金额会不一样
                    tableTransferParam.lstSalesDetail.ForEach(p =>
                    {
                        // For example, a row with SalesAmt 0 and ShopSalesAmt 18 gets SalesAmt and
                        // SellingAmt 18. A row with a non-zero SalesAmt keeps it, but its
                        // SellingPrice is still overwritten.
                        if (p.SalesAmt == 0)
                        {
                            p.SalesAmt = p.ShopSalesAmt;
                            p.SellingAmt = p.ShopSalesAmt;
                        }
                        p.SellingPrice = p.ShopSalesPrice;
                    });

                    // The total is summed from the rows' ShopSalesAmt, not taken from a form
                    // total. Rows of 30 and 20 with markdown 5 give 45.
                    mShopTTLSalesAmt = tableTransferParam.lstSalesDetail.Sum(p => p.ShopSalesAmt) - FullMarkdownAmt;
                    this.SetPayData(tableTransferParam.lstSalesDetail, mShopTTLSalesAmt);
                }
                else
                {
                    this.SelectedCustomer  =tableTransferParam.SelectedCustomer;
                    // Totals start at zero. If the pre-sales record has no detail rows, SetPayData
                    // is never called on this path.
                    FullMarkdownAmt = 0.00m;
                    mShopTTLSalesAmt = 0.00m;
                    TableParam = tableTransferParam;
                    // apiStoreTable, preSaleshDto and a non-empty detail list are all required
                    // before anything is rebuilt.
                    if (tableTransferParam != null && tableTransferParam.apiStoreTable != null && tableTransferParam.apiStoreTable.preSaleshDto != null && (tableTransferParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null && tableTransferParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0))
                    {
                        //记录主表ID 用于删除响应校领导
                        svSalesHId = tableTransferParam.apiStoreTable.preSaleshDto.id;
                        //订货保存时 客户信息 导购信息 留言信息
                        SelectedCustomer = tableTransferParam.SelectedCustomer;
                        lblSalesmanName.Text = "导购员:" + tableTransferParam.apiStoreTable.preSaleshDto.salesmanName1;
                        this.txtRemark.Text = TableParam.apiStoreTable.preSaleshDto.remark;
                        // The pre-sales detail DTOs are converted into the SalesDetailMaster list
                        // that the rest of the form uses.
                        this.listSalesDetail = CommonSales.SetSalesDetailList(tableTransferParam.apiStoreTable.preSaleshDto.posPreSalesdetailList);
                        if (this.listSalesDetail != null && listSalesDetail.Count > 0)
                        {
                            // Goods (ItemType not "S") and service items with serviceItemType "0"
                            // get SalesPrice × SalesQty. Other service items keep SalesAmt. For
                            // example, price 12.5 and quantity 2 give 25.
                            this.listSalesDetail.ForEach(p => p.SellingAmt = p.ItemType != "S" ? DrasaRia.TData.DataParse.GetDecimal(p.SalesPrice * p.SalesQty) : (p.serviceItemType == "0" ? DrasaRia.TData.DataParse.GetDecimal(p.SalesPrice * p.SalesQty) : p.SalesAmt));
                            this.listSalesDetail.ForEach(p => p.ShopPrice = p.SalesPrice);
                            //超市数据
                            this.listSalesDetail.ForEach(p => p.ShopSalesPrice = p.SalesPrice);

                            //最终付款金额   
                            //实物付款
                            TTLDiscAmt = DrasaRia.TData.DataParse.GetDecimal(tableTransferParam.apiStoreTable.preSaleshDto.fullOrderTTLDiscAmt);
                            // A negative order discount is clamped to zero. SVTotalAmt is payAmt
                            // plus that discount, so payAmt 90 with discount 10 gives 100.
                            if (TTLDiscAmt < 0) TTLDiscAmt = 0;//折扣金额
                            this.SVTotalAmt = DrasaRia.TData.DataParse.GetDecimal(tableTransferParam.apiStoreTable.preSaleshDto.payAmt) + TTLDiscAmt;
                            // The same rule as SellingAmt above, so FinalPayAmt equals the sum of
                            // the rows' SellingAmt.
                            decimal FinalPayAmt = this.listSalesDetail.Sum(p => p.ItemType != "S" ? DataParse.GetDecimal(p.SalesPrice * p.SalesQty) : p.serviceItemType == "0" ? DataParse.GetDecimal(p.SalesPrice * p.SalesQty) : p.SalesAmt);

                            // The deposit is compared with FinalPayAmt. Less sets status "0" and
                            // reduces the amount owed, equal sets "1", and greater sets "2". In
                            // all three cases the deposit is shown and has-paid slots 1 and 2 are
                            // cleared.
                            if (tableTransferParam.apiStoreTable.preAmt > 0)
                            {
                                //预付金额>0&&预付金额小于下单报文中payAmt的值---显示欠款（FinalPayAmt减去预付金额）
                                if (tableTransferParam.apiStoreTable.preAmt < FinalPayAmt)
                                {
                                    // For example, FinalPayAmt 100 with deposit 30 leaves 70 to
                                    // collect.
                                    FinalPayAmt = FinalPayAmt - DataParse.GetDecimal(tableTransferParam.apiStoreTable.preAmt);

                                    this.strPreAmtBigSalesAmt = "0";
                                    this.IsPreAmtBigSalesAmt = true;
                                    PreAmtSetReceived();
                                    lblHasPayName1.Text = "";
                                    lblHasPayName2.Text = "";
                                    lblHasPayValue1.Text = "";
                                    lblHasPayValue2.Text = "";
                                }
                                //预付金额>0&&预付金额等于下单报文中payAmt的值
                                else if (tableTransferParam.apiStoreTable.preAmt == FinalPayAmt)
                                {
                                    // Here FinalPayAmt is not reduced, and the full amount is
                                    // still passed to SetPayData.
                                    this.strPreAmtBigSalesAmt = "1";
                                    this.IsPreAmtBigSalesAmt = true;
                                    PreAmtSetReceived();
                                    lblHasPayName1.Text = "";
                                    lblHasPayName2.Text = "";
                                    lblHasPayValue1.Text = "";
                                    lblHasPayValue2.Text = "";
                                }
                                else
                                {
                                    // IsPreAmtBigSalesAmt is not set in this branch, so it keeps
                                    // its prior value.
                                    this.strPreAmtBigSalesAmt = "2";
                                    PreAmtSetReceived();
                                    lblHasPayName1.Text = "";
                                    lblHasPayName2.Text = "";
                                    lblHasPayValue1.Text = "";
                                    lblHasPayValue2.Text = "";
                                }
                            }
                            else
                            {
                                // With no deposit, the deposit slot is hidden.
                                lblHasPayName4.Visible = false;
                                lblHasPayValue4.Visible = false;
                            }
                            // The amount passed here may already be net of the deposit.
                            this.SetPayData(this.listSalesDetail, FinalPayAmt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the first payment whose PayCode equals the deposit's preAmtPayName. If one is
        /// found, it shows the payment name with a "(押金)" prefix and the deposit amount in slot 4.
        /// If none is found, slot 4 keeps whatever visibility it had. It reads
        /// TableParam.apiStoreTable, which the table constructor sets before calling it.
        /// </summary>
        private void PreAmtSetReceived()
        {
            //根据预收的payName去匹配本店的消费方式
            var payment = (from payInfo in DrasaRia.ItemManage.BLL.PaymentBLL.GetInstance().GetLiveServerDisabledList()
                           where payInfo.PayCode == TableParam.apiStoreTable.preAmtPayName
                           select payInfo).FirstOrDefault();

            //显示预付金额          
            if (payment != null)
            {
                lblHasPayName4.Visible = true;
                lblHasPayValue4.Visible = true;

                var pay = payment;
                lblHasPayName4.Text = "(押金)" + pay.PayName;
                lblHasPayValue4.Text = TableParam.apiStoreTable.preAmt.ToString();
            }
        }

        /// <summary>
        /// 生鲜
        /// </summary>
        /// <param name="objCustomer"></param>
        /// <param name="frmFresh"></param>
        public FrmPay(CustMaster objCustomer, FrmFreshMain frmFresh, DrasaRia.FrmKeyboard frmKeyborad)
            : this()
        {
            // The fresh channel skips SetItemCustTimes and regenerates ids directly on the fresh
            // form's own item list.
            this.keyboard = frmKeyborad;
            cashType = CashType.Fresh;
            //新增商品生成唯一标识
            frmFresh.UcFreshSalesRowList.SalesItemList.ForEach(p => p.id = DrasaRia.Common.Utils.GuidToStringID());
            this.FrmFresh = frmFresh;
            this.SelectedCustomer = objCustomer;

            this.FullMarkdownAmt = this.FrmFresh.UcFreshSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);

            mShopTTLSalesAmt = FrmFresh.UcFreshSalesRowList.ShopTTLSalesAmt - FullMarkdownAmt;
            SetPayData(this.FrmFresh.UcFreshSalesRowList.SalesItemList, mShopTTLSalesAmt);
            isShieldPay = DrasaRia.MainMenu.CommonFile.ShieldPayControl.IsForegroundWindow(frmFresh);
        }

        /// <summary>
        /// 服装
        /// </summary>
        /// <param name="objCustomer"></param>
        /// <param name="frmBeauty"></param>
        public FrmPay(CustMaster objCustomer, DrasaRia.MainMenu.FrmBeautyMain frmBeauty)
            : this()
        {
            // The beauty channel neither regenerates ids nor calls SetItemCustTimes.
            cashType = CashType.Beauty;
            FrmBeauty = frmBeauty;
            this.SelectedCustomer = objCustomer;

            this.FullMarkdownAmt = this.FrmBeauty.UcBeautyRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);

            mShopTTLSalesAmt = FrmBeauty.UcBeautyRowList.ShopTTLSalesAmt - FullMarkdownAmt;
            SetPayData(this.FrmBeauty.UcBeautyRowList.SalesItemList, mShopTTLSalesAmt);
            isShieldPay = DrasaRia.MainMenu.CommonFile.ShieldPayControl.IsForegroundWindow(frmBeauty);
        }

        /// <summary>
        /// The 100, 50, 20 and 10 buttons share btnNumRB_Click, while the digit, 00 and dot buttons
        /// share btnNum_Click. Calling this twice would subscribe the handlers twice, so each click
        /// would fire them twice.
        /// </summary>
        private void BindClick()
        {
            this.btnNum100.Click += new EventHandler(this.btnNumRB_Click);
            this.btnNum50.Click += new EventHandler(this.btnNumRB_Click);
            this.btnNum20.Click += new EventHandler(this.btnNumRB_Click);
            this.btnNum10.Click += new EventHandler(this.btnNumRB_Click);
            this.btnNum00.Click += new EventHandler(this.btnNum_Click);
            this.btnNum0.Click += new EventHandler(this.btnNum_Click);
            this.btnNum1.Click += new EventHandler(this.btnNum_Click);
            this.btnNum2.Click += new EventHandler(this.btnNum_Click);
            this.btnNum3.Click += new EventHandler(this.btnNum_Click);
            this.btnNum4.Click += new EventHandler(this.btnNum_Click);
            this.btnNum5.Click += new EventHandler(this.btnNum_Click);
            this.btnNum6.Click += new EventHandler(this.btnNum_Click);
            this.btnNum7.Click += new EventHandler(this.btnNum_Click);
            this.btnNum8.Click += new EventHandler(this.btnNum_Click);
            this.btnNum9.Click += new EventHandler(this.btnNum_Click);
            this.btnNumDot.Click += new EventHandler(this.btnNum_Click);

        }

        /// <summary>
        /// Replaces the stored item list and recomputes every derived list and total. The caller
        /// decides the total, so markdowns and deposits must already be deducted.
        /// </summary>
        public void SetPayData(List<SalesDetailMaster> lstSalesDetail, decimal nShopTTLSalesAmt)
        {
            this.lstSalesDetail = lstSalesDetail;
            // Free goods without a GroupId go to the M list and those with one go to the Dz list.
            // For the member club, the all-free list uses IsFree == "1" instead of FreeGoods.
            this.lstSalesDetailMFree = this.lstSalesDetail.Where(p => p.FreeGoods && string.IsNullOrEmpty(p.GroupId)).ToList();
            this.lstSalesDetailDzFree = this.lstSalesDetail.Where(p => p.FreeGoods && !string.IsNullOrEmpty(p.GroupId)).ToList();
            if (cashType == CashType.Msc)
            {
                this.lstSalesDetailAllFree = this.lstSalesDetail.Where(p => p.IsFree == "1").ToList();
            }
            else
            {
                this.lstSalesDetailAllFree = this.lstSalesDetail.Where(p => p.FreeGoods).ToList();
            }

            // The absolute value keeps refund totals positive, so -45 becomes 45, and both the due
            // and paid amounts start at it.
            decimal nAmt = Math.Abs(nShopTTLSalesAmt);
            //应收=实收
            this.TTLSalesAmt = this.TTLFactPayAmt = nAmt;
            //取对应行业的销售状态
            this.CurrentSalesCommmon.objSalesH.SaleStatus = SysConfig.GetInstance().G_SalesStatusEnum==SalesStatusEnum.WaitPayment ? "S" : "W";
            // When SalesMode is false, the form shows refund wording and hides the discount and
            // customer buttons.
            if (BaseForm.SalesMode)
            {
                this.lblYinShou.Text = "应收:";
                this.lblYiShou.Text = "已收:";
            }
            else
            {
                this.lblYinShou.Text = "应退:";
                this.lblYiShou.Text = "已退:";
                this.btnDiscount.Visible = false;
                this.btnCustomer.Visible = false;

            }
        }

        protected override void WndProc(ref Message m)
        {
            // 0x0014 is WM_ERASEBKGND. With FastCash on, the background erase is skipped to reduce
            // flicker.
            if (SysConfig.GetInstance().FastCash && m.Msg == 0x0014)
                return;
            base.WndProc(ref m);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                if (SysConfig.GetInstance().FastCash)
                {
                    var cParams = base.CreateParams;
                    // 0x02000000 is WS_EX_COMPOSITED, which double-buffers painting of the form
                    // and its child controls when FastCash is on.
                    cParams.ExStyle |= 0x02000000;
                    return cParams;
                }
                return base.CreateParams;
            }
        }
    }
}
