/*
 * Shows the sales orders listed in the dgvH grid and, for a chosen row, that order's detail lines
 * in dgvDetail, setting which return, void, invoice and third-party buttons the cashier may use.
 * BindChildData is the entry point for a row index. It sets the query scope on the shared
 * CommonParam singleton from the database combo box, reads the order from the grid's data source
 * and keeps its table id and code. It then calls BindDetail, stores the order in objSalesHMaster,
 * calls BindSalesHData and scans lstSalesPays, and finally resets the CommonParam scope.
 * BindDetail writes btnVoidSales.Enabled and isVoidSales together, so the flag mirrors that button
 * for the current order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.StockManage;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.SysManageUI;
using DrasaRia.CustManageUI;
using DrasaRia.TControl;
using DrasaRia.ResultModel;
using DrasaRia.Device;
using DrasaRia.ItemManageUI;
using DrasaRia.AiManage;
using System.Speech.Synthesis;
using DrasaRia.ReportUI;

namespace DrasaRia.MainMenu
{
    /// <summary> 销售单查询界面（窗体主类） </summary>
    public partial class FrmAggregateOther : DrasaRia.BaseForm
    {
        /// <summary>
        /// Set in BindDetail at the same point as btnVoidSales.Enabled, with the same value, for
        /// every sales-type and cancel-status branch and in its catch block.
        /// </summary>
        private bool isVoidSales = false;
        private DataGridView dgvH;
        private DataGridViewTextBoxColumn HandoverId;
        private Label lblState;
        private Label LbEtStore;
        private ComboBox CbbSelectDB;
        private UCButton btnVoidSales;
        private UCButton btnReturn;
        private UCButton btnReturnAll;
        private UCButton btnChangeItem;
        private UCButton btnPrintInvoice;
        private UCButton BtnEtStorePostSales;
        private DataGridViewTextBoxColumn tableCode;
        private DataGridViewTextBoxColumn cancelStatus;
        private DataGridViewLinkColumn thqtyEdit;
        private UCButton btnReuseItem;
        private string Define3;
        private CustMaster curCustMaster { get; set; }
        private API.APIHandOverDayEnd sHandOverDayEnd { get; set; }
        private PaymentMaster CurrentPayment { get; set; }
        private List<SalesManBonusMaster> salesManBonusList { get; set; }
        private PointLedgerMaster objPoint { get; set; }
        private string strPayType = String.Empty;
        private string returnPayType = "";
        private string billQty = "";
        private int payNumber = 1;
        private string strPayTransId = "";
        private decimal returnCost = 0;
        bool isFenTanReturnAmt = false;
        bool isCustCharge = false;
        bool isSalesAllNoPointPC = false;
        bool isPoint = false;
        decimal returnPointValue = 0.0m;
        decimal returnDeductValue = 0.0m;
        bool isDeduct = false;
        bool isYHJ = false;
        bool isPC = false;
        bool isJZ = false;
        decimal pointValue = 0.0m;
        bool isBHDBAmt = false;
        decimal pointCashInAmt = 0.0m;
        bool isCashInSalesPoint = false;
        private CommonCust comCust = new CommonCust();
        DrasaRia.CustManageUI.AccessType accessType;
        decimal deductValue = 0, deductItemValue = 0, deductQty = 0, deductBili = 0;
        bool isRefundAll = false;
        bool bRefundAll = false;
        bool AllowReturnAccount = false;
        private DrasaRia.Pay.CommBLL.CommPayBLL commPayBLL = new Pay.CommBLL.CommPayBLL();
        private string strSalesNo = string.Empty;
        bool isFirstChange = true;
        DrasaRia.ItemManage.Entity.SalesCommonMaster lstSelect = new ItemManage.Entity.SalesCommonMaster();
        bool isPici = false;
        bool isAll = false;
        decimal amtCost = 0;
        bool isPrint = false;
        public decimal FullMarkdownAmt = 0.0m;
        decimal yhjPayAmt = 0.0m;
        TBLog.DocycLog selectDocycLog = new TBLog.DocycLog();
        CustPromoterRecord selectCustPromoterRecord = new CustPromoterRecord();
        private bool isprintSalesDetail = false;
        public string crlmGuid { get; set; }
        public FrmMain frmMain { get; set; }
        public FrmGridMain frmGridMain { get; set; }
        List<SalesCommonMaster> lstAbnormal { get; set; }
        private SalesHMaster CurrSalesMaster { get; set; }
        private List<SalesDetailMaster> CurrSalesDetail { get; set; }
        public bool isVIPPay { get; set; }
        public decimal thisTimeVIPPayAmt { get; set; }
        public decimal thisTimeVIPPoint { get; set; }
        public bool isOnlinePay { get; set; }
        public string OnlinePayCode { get; set; }
        public string OnlinePayName { get; set; }
        public decimal OnlinePayAmt { get; set; }
        public string OnlinePayOrderId { get; set; }
        decimal currenttlRecharge { get; set; }
        public decimal FullOrderDiscountAmt = 0.0m;
        public decimal TTLDiscAmt = 0.0m;
        public decimal RoundAmt = 0.0m;
        private SalesInfoPrint salesinfoPrint;
        private List<SalesHMaster> lstItemAccurateSelectSalesH;
        private List<ListCoupons> lstCoupons;
        private string RequestTransId = "";
        private string strRemark = string.Empty;
        private string orderFileName = string.Empty;
        private bool isprintSalesDetailexend = false;

        /// <summary>当前销售主档记录</summary>
        private SalesHMaster objSalesHMaster { get; set; }
        /// <summary>当前销售支付方法</summary>
        public List<SalesPayMaster> lstSalesPays { get; set; }
        /// <summary>当前订单明细记录</summary>
        private List<SalesDetailMaster> SalesDetailList { get; set; }
        /// <summary>当前桌台ID</summary>
        private string pTableId;
        /// <summary>当前桌台编号</summary>
        private string pTableCode;
        /// <summary>参数设置</summary>
        private ParmMaster parmMaster { get; set; }

        /// <summary>
        /// picClose_Click calls Father.panel2_Click after closing, so this must be assigned before
        /// the close picture is clicked.
        /// </summary>
        public FrmOrder Father { get; set; }

        /// <summary>
        /// A type of "2" (compared case-insensitively) applies the ordering-screen colour; any
        /// other value, as the callers' "1", shows the POS version as the title.
        /// </summary>
        public FrmAggregateOther(string type)
        {
            // Designer controls must exist before panel1 and lblTitle are touched below.
            InitializeComponent();
            //销售退货：根据倍数进行有效检索
            billQty = SysConfig.GetInstance().G_BaseParamConfig.BaseBillQty;
            // A null type compares as unequal to "2", so it takes the else branch like "1".
            if (string.Compare(type, "2", true) == 0)
            {
                // Only this branch recolours panel1; the title keeps its designer text.
                this.panel1.BackColor = base.GetColor();
            }
            else
            {
                // Only this branch overwrites the title; panel1 keeps its designer colour.
                this.lblTitle.Text = Common.Utils.GetPOSVersion();
            }
        }

        /// <summary>The constructor used from the main screen.</summary>
        public FrmAggregateOther(FrmMain _frmMain) : this("1")
        {
            // Chaining to this("1") runs InitializeComponent and sets the version title before the
            // owner is kept; frmGridMain stays null on this path.
            frmMain = _frmMain;
        }

        /// <summary>The constructor used from the grid main screen.</summary>
        public FrmAggregateOther(FrmGridMain _frmGridMain) : this("1")
        {
            // Same chain as the FrmMain constructor; here frmMain stays null.
            frmGridMain = _frmGridMain;
        }

        /// <summary>
        /// 销售单详细信息
        /// </summary>
        private void BindDetail(SalesHMaster objSalesH)
        {
            // An exception anywhere in the load or binding below disables return, return-all and
            // void, clears isVoidSales and shows the message; any control already changed before
            // the throw keeps its new state.
            try
            {
                // Reset at the start because an earlier order with a "G"-related line sets the
                // grid read-only and hides btnChangeItem further down.
                dgvDetail.ReadOnly = false;
                btnChangeItem.Visible = true;
                // Loads the order's lines by header Id, passing the configured QtyNumber as the
                // single element of the argument array.
                var dtDetail = SalesDetailBLL.GetInstance().GetListByReturnData(objSalesH.Id, new[] { SysConfig.GetInstance().G_BaseParamConfig.QtyNumber });
                //特殊数据处理
                SalesDetailList = dtDetail;
                // The grid list keeps only lines whose relatedType is empty, "M" or "A". Lines of
                // any other type stay in SalesDetailList but are not shown. Example: types null,
                // "M" and "G" give a grid of two lines, while the "G" line is still seen by the
                // check further down.
                var removeFmqList = SalesDetailList.FindAll(p => string.IsNullOrEmpty(p.relatedType) || (!string.IsNullOrEmpty(p.relatedType) && (p.relatedType.Equals("M") || p.relatedType.Equals("A"))));
                
                // Builds remarkDefine3 from Define3 and Define4 joined by a comma. Define3 "a"
                // with Define4 "b" gives "a,b". Empty Define3 with Define4 "b" gives "b". An empty
                // Define4 leaves remarkDefine3 equal to Define3, even when Define3 is null.
                removeFmqList.ForEach(p => {
                    p.remarkDefine3 = p.Define3;
                    if (!string.IsNullOrEmpty(p.Define4))
                    {
                        if (!string.IsNullOrEmpty(p.Define3))
                        {
                            p.remarkDefine3 = p.remarkDefine3 + ',' + p.Define4;
                        }
                        else
                        {
                            p.remarkDefine3 = p.Define4;
                        }
                    }
                });
               
                // Each shown line records its own id as salesDetailBackId.
                removeFmqList.ForEach(p=> p.salesDetailBackId = p.id);
                int seq = 1;
                removeFmqList.ForEach(p => p.LineNo = seq++);
                // Only a normal sale ("S") gets the edit link column with the "编辑" text on every
                // line and enables btnReuseItem; other types hide the column.
                if (objSalesH.SalesType == "S")
                {
                    btnReuseItem.Enabled = true;

                    dgvDetail.Columns["thqtyEdit"].Visible = true;
                    removeFmqList.ForEach(p => p.thqtyEdit = "编辑");
                }
                else
                {
                    dgvDetail.Columns["thqtyEdit"].Visible = false;
                }

                // Binds the filtered list, not the full SalesDetailList.
                dgvDetail.DataSource = removeFmqList;
                // Whether the third-party store post button and its status label appear depends on
                // IsSelectCate over the shown lines only.
                if (CommonEtStore.GetInstance().IsSelectCate(removeFmqList))
                {
                    BtnEtStorePostSales.Visible = true;
                    LbEtStore.Visible = true;
                    // The status is fetched only when the header has none, and is written back
                    // onto the header object, so a later bind of the same object skips the query.
                    if (string.IsNullOrEmpty(objSalesH.IsEtStoreElecSuccess))
                    {
                        objSalesH.IsEtStoreElecSuccess = SalesHBLL.GetInstance().GetIsEtStoreElecSuccess(objSalesH.Id);
                    }

                    // Only the value "1" shows the failure text; any other value, including an
                    // empty one returned by the lookup, shows success.
                    if (objSalesH.IsEtStoreElecSuccess == "1")
                    {
                        LbEtStore.Text = "第三方接口调用状态:失败";
                    }
                    else
                    {
                        LbEtStore.Text = "第三方接口调用状态:成功";
                    }
                }
                else
                {
                    BtnEtStorePostSales.Visible = false;
                    LbEtStore.Visible = false;
                }
                // Return ("R") and void ("V") orders hide the four return columns and the invoice
                // button and disable btnReuseItem. Every other type shows those columns and lets
                // LoadIsShowBtn set the buttons.
                if (objSalesH.SalesType == "R" || objSalesH.SalesType == "V")
                {
                    dgvDetail.Columns["ReturnQty"].Visible = false;
                    dgvDetail.Columns["AllowReturnQty"].Visible = false;
                    dgvDetail.Columns["allReturnQty"].Visible = false;
                    dgvDetail.Columns["ReturnRemark"].Visible = false;
                    btnPrintInvoice.Visible = false;
                    btnReuseItem.Enabled = false;
                }
                else
                {
                    dgvDetail.Columns["ReturnQty"].Visible = true;
                    dgvDetail.Columns["AllowReturnQty"].Visible = true;
                    dgvDetail.Columns["allReturnQty"].Visible = true;
                    dgvDetail.Columns["ReturnRemark"].Visible = true;
                    LoadIsShowBtn();
                }
                // The SPU column is shown only for trade type "3", compared case-insensitively.
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0)
                {
                    dgvDetail.Columns["spuCode"].Visible = true;
                }
                else
                {
                    dgvDetail.Columns["spuCode"].Visible = false;
                }
                // The header's line list is the filtered grid list, so the quantity totals below
                // count shown lines only.
                objSalesH.salesDetailMasterslist = removeFmqList;

                if (objSalesH != null)
                {
                    // Scans the full SalesDetailList, dropped lines included. One line with a
                    // parentSpuId and relatedType "G" is enough to make the grid read-only and
                    // hide btnChangeItem.
                    bool relatedType = false;
                    // A cancelStatus of "1" skips every sales-type branch and goes straight to the
                    // cancelled state at the bottom.
                    if (objSalesH.cancelStatus != "1")
                    {
                        if (objSalesH.salesDetailMasterslist != null && objSalesH.salesDetailMasterslist.Count > 0)
                        {
                            SalesDetailList.ForEach(p => {
                                if (!string.IsNullOrEmpty(p.parentSpuId) && !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("G"))
                                {
                                    relatedType = true;
                                }
                            });

                            if (relatedType)
                            {
                                dgvDetail.ReadOnly = true;
                                btnChangeItem.Visible = false;
                            }
                            // Sales ("S") and "W" orders choose their state by comparing the
                            // summed sold quantity with the summed returned quantity over the
                            // shown lines.
                            if (objSalesH.SalesType == "S" || objSalesH.SalesType == "W")
                            {
                                // Example: lines sold 3 and 2 give salesQtyTotal 5. Returned
                                // totals of 5, 2 or 0 select fully returned, partly returned or
                                // not returned. A returned total above 5 matches none of the three
                                // branches and leaves the button states as they were.
                                decimal salesQtyTotal;
                                decimal allReturnTotal;
                                salesQtyTotal = 0;
                                allReturnTotal = 0;
                                objSalesH.salesDetailMasterslist.ForEach(p =>
                                {
                                    salesQtyTotal += p.SalesQty;
                                    // allReturnQty is parsed with the configured QtyNumber before
                                    // it is added.
                                    allReturnTotal += DataParse.GetDecimal(p.allReturnQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                });

                                //如果销售明细的退货数量与销售数量相等，则主单退货，否则部分退货。主单退货主单不能再退，部分退货则主单可以再退
                                if (allReturnTotal != 0 && allReturnTotal == salesQtyTotal)
                                {
                                    // A fully returned order allows no further return, return-all
                                    // or void, and hides the invoice button.
                                    lblState.Visible = true;
                                    lblState.Text = "已退货";
                                    btnReturnAll.Enabled = false;
                                    btnReturn.Enabled = false;
                                    btnVoidSales.Enabled = false;
                                    isVoidSales = false;
                                    btnPrintInvoice.Visible = false;
                                }
                                else if (allReturnTotal != 0 && allReturnTotal < salesQtyTotal)
                                {
                                    // A partly returned order can still be returned but not
                                    // voided.
                                    lblState.Visible = true;
                                    lblState.Text = "部分退货";
                                    btnVoidSales.Enabled = false;
                                    btnReturnAll.Enabled = true;
                                    btnReturn.Enabled = true;
                                    isVoidSales = false;
                                    btnPrintInvoice.Visible = false;
                                }
                                else if (allReturnTotal == 0)
                                {
                                    // With nothing returned, both return buttons are enabled and
                                    // LoadIsShowBtn is called again. The void rules and the
                                    // invoice check below then apply.
                                    lblState.Visible = false;
                                    lblState.Text = "";
                                    btnReturnAll.Enabled = true;
                                    btnReturn.Enabled = true;
                                    LoadIsShowBtn();
                                    // Without shift handover, voiding needs the current staff
                                    // member to be the creator and the sale date to be today.
                                    // Dates are compared as yyyy-MM-dd strings, so the time of day
                                    // is ignored. A sale at 23:50 checked at 00:10 the next day
                                    // cannot be voided.
                                    if (!SysConfig.GetInstance().NeedHandover)
                                    {
                                        if (objSalesH.CreatedBy == StaffId)
                                        {
                                            string salesDate = DataParse.GetDateTime(objSalesH.SalesTime).ToString("yyyy-MM-dd");
                                            string currentDate = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd");
                                            if (salesDate == currentDate)
                                            {
                                                btnVoidSales.Enabled = true;
                                                isVoidSales = true;
                                            }
                                            else
                                            {
                                                btnVoidSales.Enabled = false;
                                                isVoidSales = false;
                                            }
                                        }
                                        else
                                        {
                                            btnVoidSales.Enabled = false;
                                            isVoidSales = false;
                                        }
                                    }
                                    else
                                    {
                                        // With shift handover, voiding needs the order to belong
                                        // to the current shift and to be created by the current
                                        // cashier; if the shift matches but the cashier does not,
                                        // the void button is disabled.
                                        if (objSalesH.HandoverId == SysConfig.GetInstance().HandoverHId)
                                        {
                                            if (objSalesH.CreatedBy == StaffId)
                                            {
                                                btnVoidSales.Enabled = true;
                                                isVoidSales = true;
                                            }
                                            else
                                            {
                                                btnVoidSales.Enabled = false;
                                                isVoidSales = false;
                                            }
                                        }
                                        else
                                        {
                                            btnVoidSales.Enabled = false;
                                            isVoidSales = false;
                                        }
                                    }

                                    //销售数量小于等于0时不能打印发票
                                    foreach (var item in objSalesH.salesDetailMasterslist)
                                    {
                                        if (item.SalesQty <= 0)
                                        {
                                            btnPrintInvoice.Visible = false;
                                            break;
                                        }
                                    }
                                }

                                //优惠券不可用退
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseNotReturned == "1" && objSalesH.PayInfo.Contains("优惠券"))
                                {
                                    btnReturn.Enabled = false;
                                }
                            }
                            else if (objSalesH.SalesType == "R")
                            {
                                lblState.Visible = false;
                                lblState.Text = "";
                                btnReturnAll.Enabled = false;
                                btnReturn.Enabled = false;
                                if (!SysConfig.GetInstance().NeedHandover)
                                {
                                    if (objSalesH.CreatedBy == StaffId)
                                    {
                                        string salesDate = DataParse.GetDateTime(objSalesH.SalesTime).ToString("yyyy-MM-dd");
                                        string currentDate = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd");
                                        if (salesDate == currentDate)
                                        {
                                            if (objSalesH.Remark != null)
                                            {
                                                if (objSalesH.Remark.Contains("现金方式对账"))
                                                {
                                                    btnVoidSales.Enabled = false;
                                                    isVoidSales = false;
                                                }
                                                else
                                                {
                                                    btnVoidSales.Enabled = true;
                                                    isVoidSales = true;
                                                }
                                            }
                                            else
                                            {
                                                btnVoidSales.Enabled = true;
                                                isVoidSales = true;
                                            }

                                        }
                                        else
                                        {
                                            btnVoidSales.Enabled = false;
                                            isVoidSales = false;
                                        }
                                    }
                                    else
                                    {
                                        btnVoidSales.Enabled = false;
                                        isVoidSales = false;
                                    }

                                }
                                else
                                {
                                    if (objSalesH.HandoverId == SysConfig.GetInstance().HandoverHId)
                                    {
                                        if (objSalesH.CreatedBy == StaffId)
                                        {
                                            if (objSalesH.Remark != null)
                                            {
                                                if (objSalesH.Remark != null)
                                                {
                                                    if (objSalesH.Remark.Contains("现金方式对账"))
                                                    {
                                                        btnVoidSales.Enabled = false;
                                                        isVoidSales = false;
                                                    }
                                                    else
                                                    {
                                                        btnVoidSales.Enabled = true;
                                                        isVoidSales = true;
                                                    }
                                                }
                                                else
                                                {
                                                    btnVoidSales.Enabled = true;
                                                    isVoidSales = true;
                                                }
                                            }
                                            else
                                            {
                                                btnVoidSales.Enabled = true;
                                                isVoidSales = true;
                                            }
                                        }
                                        else
                                        {
                                            btnVoidSales.Enabled = false;
                                            isVoidSales = false;
                                        }
                                    }
                                    else
                                    {
                                        btnVoidSales.Enabled = false;
                                        isVoidSales = false;
                                    }
                                }
                                // Return orders never show the invoice button, whichever void
                                // branch ran.
                                btnPrintInvoice.Visible = false;
                            }
                            else if (objSalesH.SalesType == "V")
                            {
                                // Void orders allow no return, return-all or void action.
                                lblState.Visible = false;
                                lblState.Text = "";
                                btnReturnAll.Enabled = false;
                                btnReturn.Enabled = false;
                                btnVoidSales.Enabled = false;
                                isVoidSales = false;
                                btnPrintInvoice.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // A cancelled order gets the "已取消单据" label and no return, void or invoice
                        // action, whatever its sales type.
                        btnReturnAll.Enabled = false;
                        btnReturn.Enabled = false;
                        btnVoidSales.Enabled = false;
                        isVoidSales = false;
                        lblState.Visible = true;
                        lblState.Text = "已取消单据";
                        btnPrintInvoice.Visible = false;
                    }

                   
                }
            }
            catch (Exception ex)
            {
                // The invoice button and label are not touched here, so they keep whatever state
                // was set before the exception.
                btnReturnAll.Enabled = false;
                btnReturn.Enabled = false;
                btnVoidSales.Enabled = false;
                isVoidSales = false;
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }

        #region====默认方法

        private void picClose_Click(object sender, EventArgs e)
        {
            // The form is closed first, then the owner's panel2_Click runs with null sender and
            // arguments.
            Close();
            this.Father.panel2_Click(null, null);
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void BindChildData(int nIndex)
        {
            // Defaults to querying all orders. Any combo index other than 0 narrows the query to
            // the selected database value.
            CommonParam.GetInstance().QueryAllOrder = true;
            if (CbbSelectDB.SelectedIndex != 0)
            {
                CommonParam.GetInstance().QueryAllOrder = false;
                CommonParam.GetInstance().SelectDB = CbbSelectDB.SelectedValue.ToString();
            }
            // A null data source skips the whole bind, but the scope reset at the end still runs.
            List<SalesHMaster> lisSalesHMasters = (List<SalesHMaster>)dgvH.DataSource;
            if (lisSalesHMasters != null)
            {
                // An index past the last row binds nothing and leaves the previous order's detail
                // and buttons in place.
                if (nIndex <= lisSalesHMasters.Count - 1)
                {
                    SalesHMaster objSalesH = lisSalesHMasters[nIndex];
                    // Table id and code are kept in fields for later use by the form.
                    pTableId = lisSalesHMasters[nIndex].tableId;
                    pTableCode = lisSalesHMasters[nIndex].tableCode;
                    //绑定销售单明细
                    BindDetail(objSalesH);
                    // The current order is stored only after BindDetail returns, then passed to
                    // BindSalesHData.
                    objSalesHMaster = objSalesH;
                    BindSalesHData(objSalesH);
                    // Any one matching payment in the list disables btnReturn.
                    // Partial return is blocked for the YGZXFJ pay code, or for XFJ when the
                    // device is "GZKJ-TJ-DJ8" with post method "1". A disabled state set by
                    // BindDetail is kept here.
                    foreach (SalesPayMaster objSalesPay in lstSalesPays)
                    {
                        if (string.Compare(objSalesPay.PayCode, SysConfig.YGZXFJPayCode, true) == 0 ||
                            (string.Compare(objSalesPay.PayCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1"))
                        {
                            btnReturn.Enabled = false;
                            break;
                        }
                    }
                }
            }
            // Restores the default query scope after every bind, so code run later without a combo
            // selection sees all orders and no chosen database.
            CommonParam.GetInstance().QueryAllOrder = true;
            CommonParam.GetInstance().SelectDB = "";
        }


        #endregion



    }

}
