/*
 * Sets up the grid cashier form, loads its layout, and reprices the current sale. The constructor
 * turns on sales mode, keeps a reference to this form, and subscribes to price-strategy, parameter
 * and IC card events. Load builds the custom keys, colour and grid, binds totals, and starts the
 * timers. RefreshSalesByProm recomputes member prices, runs the promotion passes in a fixed order,
 * adds any split-off rows through AddPromSales, and then calls RefreshShopUI to rebind the grid
 * and the customer display. Clearing the member box drops the member and asks CommonSales to
 * recalculate.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : BaseForm
    {
        /// <summary>
        /// 表格收银窗体初始化
        /// </summary>
        public FrmGridMain()
        {
            InitializeComponent();
            // Set through BaseForm, so RefreshSalesByProm sees it and runs the promotion passes.
            BaseForm.SalesMode = true;
            frmGridMain = this;
            this.frmKeyborad = new FrmKeyboard();
            // Scale readings and timer callbacks arrive on worker threads.
            Control.CheckForIllegalCrossThreadCalls = false;
            isHideOrder = SysConfig.GetInstance().SysINIData.IsHideOrder;
            //价格策略修改
            CommonSales.RefreshSalesByPromEvent += new RefreshSalesEventHandler(this.RefreshSalesByProm);
            //参数暂时修改
            CommonFormSet.RefreshParamSet += new RefreshParamSetEventHandler(this.ComRefreshParamSet);
            //IC卡读卡
            Card.RefreshICReadDataByPromEvent += new RefreshICReadDataEventHandler(this.RefreshICReadDataByProm);
            Card.RefreshICSeekCardByPromEvent += new RefreshICSeekCardEventHandler(this.RefreshICSeekCardByProm);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmGridMain_Load(object sender, EventArgs e)
        {
            GetSetCustomKeys();
            ShowCustomKeys();
            // A colour saved in the "POS" section of the INI wins; a missing or empty value falls
            // back to the system GridColorStr.
            string savedColor = INIFile.GetInstance().IniReadValue("POS", INIType.ColorStr.ToString());
            SetColor(string.IsNullOrEmpty(savedColor) ? SysConfig.GetInstance().SysINIData.GridColorStr : savedColor);
            DataGridView();
            SetColumn();
            // The button list starts shown; the saved setting "1" hides it.
            if (SysConfig.GetInstance().SysINIData.IsHideBtnList == "1")
            {
                // Calling the click handler with null sender and args toggles the list, so it must
                // still be shown when this line runs.
                picOpenOrClose_Click(null, null);
            }
            SetPrintPictrure(picPrinter, true);
            RefreshAiParamByProm();
            SysConfig.GetInstance().RefreshStoreDicItem();
            LoadCustomControl();
            SalesCompleteByClear();
            BindTTLSales();
            UpdateSuspendQty();
            timer1.Start();
            // The auto sales reminder starts only when a store system code exists and the API user
            // id is non-empty.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(API.APICommonData.GetInstance().userId))
            {
                autoSalesRemindTimer.Start();
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 功能按钮恢复未选中样式
        /// </summary>
        private void InitForm()
        {
            // Only Button children of palButton are reset, but every child of flowLayoutPanel2 is
            // reset.
            foreach (Control c in palButton.Controls)
            {
                if (c is Button)
                {
                    c.BackgroundImage = null;
                    c.ForeColor = Color.Black;
                }
            }
            foreach (Control c in flowLayoutPanel2.Controls)
            {
                c.BackgroundImage = null;
                c.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 退货按钮
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            SetReturnItem();
            ControlFocus();
        }

        /// <summary>
        /// 绑定后刷新表格行的显示(改价行标红,清空时清除库存提示)
        /// </summary>
        private void SetBCDataPic()
        {
            UpdateCellsColor();
            // The stock hint is cleared only once the grid has no rows left.
            if (bsSalesDetail.Count == 0)
            {
                LblShowStock.Text = "";
            }
        }

        /// <summary>
        /// 更新收银界面,客显
        /// </summary>
        /// <param name="operateType">当前操作</param>
        /// <param name="isRefreshGuestShow">是否刷新客显</param>
        /// <param name="isShowChange">是否显示找零</param>
        private void RefreshShopUI(BtnOperateType operateType, bool isRefreshGuestShow, bool isShowChange = false)
        {
            BindSalesData();
            SetCustInfo();
            // isShowChange takes precedence, so the payable total is not shown when change is
            // displayed.
            if (isShowChange)
            {
                // The change is shown once on the customer display, then the last sale's values
                // are reset.
                CommonSales.CustomerDisplayShow(0.00M, ChangeAmt, ShowType.Pay);
                // Resetting after display keeps the next sale from showing the previous change or
                // return amount.
                this.ReturnSalesAmt = decimal.Zero;
                this.ChangeAmt = decimal.Zero;
                this.SalesNo = "";
            }
            else if (isRefreshGuestShow)
            {
                CommonSales.CustomerDisplayShow(0.00M, G_SaleHGridInfo.ShopTTLSalesAmt, ShowType.应付金额);
            }
        }

        /// <summary>
        /// 会员框内容改变: 不再是当前会员卡号时取消当前会员
        /// </summary>
        private void TxtVipTextChanged(object sender, EventArgs e)
        {
            // The match is trimmed and case-insensitive, so "  abc12 " against custCode "ABC12"
            // keeps the member; any other text cancels the member.
            if (SelectedCustomer == null || string.Compare(txtVip.Text.Trim(), SelectedCustomer.custCode, true) == 0)
            {
                return;
            }
            Log.SaveLogByBusiness(string.Format("操作人员:{0},取消当前会员,编号:{1}.", StaffCode, SelectedCustomer.custCode));
            SelectedCustomer = null;
            // The shared current customer is cleared as well as the form's own reference.
            SysConfig.GetInstance().CurCustMaster = null;
            // Every line loses its SpecialLimit flag because member-limited pricing no longer
            // applies.
            G_SaleHGridInfo.SalesItemList.ForEach(p =>
            {
                p.SpecialLimit = false;
            });
            lblVipName.Text = ""; lblBalance.Text = ""; lblIntegration.Text = "";
            // SelectedCustomer is null here, so the recalculation runs with no member and with
            // calcAgain set.
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Calculate);
        }

        /// <summary>
        /// 刷新销售明细: 按会员重新计算会员价及整单促销, 再刷新界面
        /// </summary>
        private void RefreshSalesByProm(CustMaster custMaster, bool calcAgain, BtnOperateType operateType, bool isRefreshGuestShow)
        {
            SelectedCustomer = custMaster;
            List<SalesDetailMaster> lstSales = G_SaleHGridInfo.SalesItemList;
            // The verified promotions are fetched once and then filtered per type for each pass
            // below.
            List<PromHMaster> lstAll = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.CampaignTicket);
            if (calcAgain)
            {
                // Member prices are recomputed only when calcAgain is true; otherwise the
                // promotion passes work on the existing prices.
                CommonSales.RefreshCustPrice(lstSales, SelectedCustomer, null);
            }
            // Promotions apply only in sales mode with normal status, never to returns.
            if (SalesMode && base.SalesStatus == SalesStatusEnum.Normal)
            {
                List<SalesDetailMaster> resultSales = null;
                // Single-SKU rows are added with isMerge true, while the rows from later passes
                // are added unmerged.
                CommonSales.RefreshSingleSkuProm(SelectedCustomer, lstSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.BuySaleSku), ref resultSales, null, calcAgain: calcAgain);
                AddPromSales(resultSales, true);
                CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, lstSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.AmountDiscount));
                // resultSales is reset before each ref call so AddPromSales never re-adds the
                // previous pass's rows when a pass leaves the list untouched.
                resultSales = null;
                CommonSales.RefreshShopByDzProm(SelectedCustomer, lstSales, ref resultSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.AddXToMfy), CashType.NORMAL);
                AddPromSales(resultSales, false);
                resultSales = null;
                CommonSales.RefreshShopByGroupProm(SelectedCustomer, lstSales, ref resultSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.MerchandiseCombination));
                AddPromSales(resultSales, false);
                resultSales = null;
                // The step-rule call takes the promotion list before the ref argument, unlike the
                // other passes.
                CommonSales.RefreshShopByTdProm(SelectedCustomer, lstSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.StepRule), ref resultSales);
                AddPromSales(resultSales, false);
                resultSales = null;
                CommonSales.RefreshShopByHgProm(SelectedCustomer, lstSales, ref resultSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.X_MFY));
                AddPromSales(resultSales, false);
                // The full-markdown pass adds no rows and runs after every row-producing pass.
                CommonSales.RefreshByFullMarkdownProm(SelectedCustomer, lstSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.FullMarkdown));
                //分配商品计数
                CommonSales.DeassignSalesQty(lstSales);
            }
            // The UI is refreshed whether or not promotions ran, so returns and non-normal
            // statuses are rebound too.
            RefreshShopUI(operateType, isRefreshGuestShow);
        }

        /// <summary>
        /// 促销拆分出的商品行加入表格
        /// </summary>
        private void AddPromSales(List<SalesDetailMaster> resultSales, bool isMerge)
        {
            // A pass that split off no rows leaves resultSales null, and then nothing is added.
            if (resultSales != null)
            {
                resultSales.ForEach(p => AddSalesItem(p, isMerge));
            }
        }
    }
}
