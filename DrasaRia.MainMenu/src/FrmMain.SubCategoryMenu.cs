/*
 * Builds the main sales screen's second-level category buttons, loads a clicked category's items
 * into the right-hand panel, and reapplies promotions to the current basket. A category click
 * fetches items, sorts them by the configured key, numbers them and works out the page count. It
 * then shows or hides the pager and rebinds the keyboard or plain item panel at page 1. The
 * partial class also sets up the pay-area layout, the weighing or customer control and the top-bar
 * buttons, and prints a weight label for one sales line.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.ReportUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using FrmHelper;
using Google.Protobuf;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections;
using System.Speech.Synthesis;
using System.Net.Http;
using DrasaRia.Sockets;
using DrasaRia.TBLog;
using DrasaRia.TControl;


namespace DrasaRia.MainMenu
{
    /// <summary>主菜单界面(1024*768)</summary>
    public partial class FrmMain
    {

        #region 商品类别事件(二级分类菜单)

        /// <summary>
        /// Fills tabPanelSecondMenu with one page of category buttons from CatSecondList, selected
        /// by each category's 1-based LineNo. For example, with nCatSecondPageSize 8 and nPageIndex
        /// 2, categories with LineNo 9 to 16 are shown. Any unused cells are filled with blank,
        /// unclickable buttons so the grid keeps its shape.
        /// </summary>
        private void BindSecondMenu(int nPageIndex)
        {
            if (CatSecondList == null) { return; }

            List<DrasaRia.ItemManage.Entity.CategoryMaster> lstCateSecond = CatSecondList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatSecondPageSize + 1
                                  && p.LineNo <= nPageIndex * nCatSecondPageSize);
            if (this.tabPanelSecondMenu != null)
            {
                // The old buttons are copied to a list before Clear so they can still be disposed
                // after leaving the panel.
                List<Control> oldBtns = this.tabPanelSecondMenu.Controls.Cast<Control>().ToList();
                this.tabPanelSecondMenu.Controls.Clear();
                foreach (Control oldBtn in oldBtns)
                {
                    // Only category buttons have a Tag, and only they were given their own Font on
                    // creation. Filler buttons never set a Font, so their Font property returns an
                    // inherited one, which must not be disposed here.
                    if (oldBtn.Tag != null)
                    {
                        oldBtn.Font.Dispose();
                    }
                    oldBtn.Dispose();
                }
            }
            // When the page is empty or out of range, the else branch fills every cell with a
            // blank button.
            if (lstCateSecond != null && lstCateSecond.Count > 0)
            {
                for (int i = 0; lstCateSecond != null && i < lstCateSecond.Count; i++)
                {
                    DrasaRia.ItemManage.Entity.CategoryMaster cateMaster = lstCateSecond[i];
                    Button btn = new Button();
                    // Name holds the category id and Tag holds the category code;
                    // btnSecondMenu_Click reads Tag to query items.
                    btn.Name = cateMaster.Id;
                    btn.Tag = cateMaster.CateCode;
                    //截取字符
                    if (cateMaster.CateName.Length <= 5)
                    {
                        // Names up to five characters are shown whole. Longer names are cut to
                        // their first five characters, so a seven-character name loses its last
                        // two.
                        btn.Text = string.Format("{0}", cateMaster.CateName);
                    }
                    else
                    {
                        btn.Text = string.Format("{0}", cateMaster.CateName.Substring(0, 5));
                    }
                    btn.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Retail, false);
                    btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    // The font family comes from the UI font setting and the size from the
                    // configured category font size. The last argument is the GDI charset value
                    // passed to Font.
                    btn.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
                    btn.ForeColor = Color.White;
                    btn.Dock = DockStyle.Fill;
                    btn.Click += new EventHandler(btnSecondMenu_Click);
                    if (this.tabPanelSecondMenu != null)
                    {
                        this.tabPanelSecondMenu.Controls.Add(btn);
                    }
                }
                // For example, with a page size of 8 and 5 categories, 3 filler buttons are added.
                int nEmt = nCatSecondPageSize - lstCateSecond.Count;
                if (nEmt > 0)
                {
                    for (int i = 0; i < nEmt; i++)
                    {
                        Button btn = new Button();
                        btn.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
                        CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Retail, false);
                        btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.ForeColor = Color.White;
                        btn.Dock = DockStyle.Fill;
                        if (this.tabPanelSecondMenu != null)
                        {
                            this.tabPanelSecondMenu.Controls.Add(btn);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < nCatSecondPageSize; i++)
                {
                    Button btn = new Button();
                    btn.Margin = new System.Windows.Forms.Padding(1, 0, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btn, TradeTypeEnum.Retail, false);
                    btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.ForeColor = Color.White;
                    btn.Dock = DockStyle.Fill;
                    if (this.tabPanelSecondMenu != null)
                    {
                        this.tabPanelSecondMenu.Controls.Add(btn);
                    }
                }
            }
            // Resets the skin on the whole panel after the rebuild, so no button keeps a selected
            // colour.
            CommonFormSet.SetRetailBtnSkin(this.tabPanelSecondMenu, TradeTypeEnum.Retail, false);
        }
        /// <summary>
        /// Loads the items of the clicked category into RightItemList, restarts right-panel paging
        /// at page 1, highlights the clicked button and rebinds the item panel. The keyboard popup
        /// is hidden first, and focus goes back to the keyword box at the end.
        /// </summary>
        private void btnSecondMenu_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            nRightPageIndex = 1;
            Button btn = (Button)sender;
            if (btn != null)
            {
                string btnName = btn.Name;
                string strCateCode = string.Empty;
                if (btn.Tag != null)
                {
                    // A button without a Tag queries with an empty category code.
                    strCateCode = btn.Tag.ToString();
                }
                RightItemList = ItemBLL.getInstance().GetModelListByCat(strCateCode, strShoppId);
                // SortDB selects the order: "0" item code, "1" PYCode, "2" SortNo, "3" retail
                // price. Any other value keeps the order in which GetModelListByCat returned the
                // items.
                if (SysConfig.GetInstance().SysINIData.SortDB == "0")
                {
                    RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
                {
                    RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
                {
                    RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
                {
                    RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
                }
                // LineNo is renumbered from 1 after sorting, because the item-binding methods page
                // by this number, as BindSecondMenu does for categories.
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    RightItemList[i].LineNo = i + 1;//结果集赋值序列号
                }
                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // The page count is the item count divided by the page size, rounded up. For
                    // example, 25 items with nRightPageSize 12 give 3 pages, and 12 items give 1
                    // page.
                    nRightTTLPage = (int)Math.Ceiling((RightItemList.Count * 1.00) / nRightPageSize);
                }
                else
                {
                    nRightTTLPage = 0;
                }
                if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                {
                    // All category buttons are reset to the normal skin before the clicked one
                    // gets ChoseCateBackColor, so only one button looks selected.
                    CommonFormSet.SetRetailBtnSkin(tabPanelSecondMenu, TradeTypeEnum.Retail, false);
                }
                if (btn != null)
                {
                    btn.BackColor = ChoseCateBackColor;
                }
                if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0)
                {
                    // The pager is looked up at index nRightPageSize, which assumes the panel
                    // holds the item cells first with the UCNav right after them. The pager is
                    // hidden when everything fits on one page or there are no items.
                    if (tabPanelRightContent.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav ucnav = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                        if (ucnav != null)
                        {
                            if (nRightTTLPage <= 1)
                            {
                                ucnav.Visible = false;
                            }
                            else
                            {
                                ucnav.Visible = true;
                            }
                        }
                    }
                }
                // The pager visibility and item binding are then done again for whichever right
                // panel is active.
                KeyboardSwitch();
            }
            this.txtKeyword.Focus();
        }

        /// <summary>
        /// 获取键盘模式
        /// </summary>
        private void KeyboardSwitch()
        {
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                if (tabPanelRightContentKeyboard.Controls != null && tabPanelRightContentKeyboard.Controls.Count > 0)
                {
                    // Same layout rule as in btnSecondMenu_Click: the pager sits at index
                    // nRightPageSize, after the item cells.
                    if (tabPanelRightContentKeyboard.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav ucnav = (UCNav)tabPanelRightContentKeyboard.Controls[nRightPageSize];
                        if (ucnav != null)
                        {
                            if (nRightTTLPage <= 1)
                            {
                                ucnav.Visible = false;
                            }
                            else
                            {
                                ucnav.Visible = true;
                            }
                        }
                    }
                }
                BindRightItemKeyboard(1);
            }
            else
            {
                if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0)
                {
                    if (tabPanelRightContent.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav ucnav = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                        if (ucnav != null)
                        {
                            if (nRightTTLPage <= 1)
                            {
                                ucnav.Visible = false;
                            }
                            else
                            {
                                ucnav.Visible = true;
                            }
                        }
                    }
                }
                BindRightItem(1);
            }
        }

        /// <summary>
        /// 隐藏键盘窗口
        /// </summary>
        private void HiddenFrmKeyword()
        {
            // Hides the keyboard popup only when it exists and is showing; the form itself is kept
            // for later use.
            if (frmKeyborad != null && frmKeyborad.Visible)
            {
                frmKeyborad.Hide();
            }
        }
        #endregion

        #region 商品查询(右侧商品)

        /// <summary>
        /// 重刷营销(按照时间的正序 1小时内使用同一个方法)
        /// </summary>
        /// <param name="calcAgain">是否需要重新计算价格</param>
        private void RefreshShopSalesByProm(bool calcAgain)
        {
            // Fetches the promotions of type 1010 that apply to the current customer. Each
            // promotion step below picks its own type from this list through
            // GetLstPromByCondition.
            List<PromHMaster> lstVerifyProm = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.PromType1010);
            #region 批次营销价时，先拆分单条，然后刷价格，然后走后续流程

            List<SalesDetailMaster> lstSales = ucSalesRowList1.SalesItemList;
            // Only lines with more than one batch whose AginCalcBatch flag is set are split into
            // one row per batch.
            lstSales = lstSales.FindAll(p => p.LstBatchs != null && p.LstBatchs.Count > 1 && p.AginCalcBatch);
            if (lstSales != null && lstSales.Count > 0)
            {
                // The loop walks a deep copy, so the rows added inside it do not change the list
                // being iterated. The lookup by id still reaches the live row in lstSales.
                DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSales).ForEach(p =>
                {
                    List<DictionaryEntry> lstBatchs = DrasaRia.Common.CommonClone.ObjClone<List<DictionaryEntry>>.DeepClone(p.LstBatchs);
                    Dictionary<string, string> dicBatchs = DrasaRia.Common.CommonClone.ObjClone<Dictionary<string, string>>.DeepClone(p.DicBatchs);
                    int pNum = 0;
                    lstBatchs.ForEach(d =>
                    {
                        // The first batch entry reprices the existing line in place. Each later
                        // entry is applied to a deep clone of the line, which is then added as a
                        // new row numbered after the current last row.
                        if (pNum == 0)
                        {
                            //批次营销 默认第一个单条
                            CommonSales.AgainCalcSalesByBatch(lstSales.Find(s => s.id.Equals(p.id)), pNum, d, dicBatchs);
                            pNum++;
                        }
                        else
                        {
                            //新增单条
                            SalesDetailMaster sale = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(p);
                            CommonSales.AgainCalcSalesByBatch(sale, pNum, d, dicBatchs);
                            sale.LineNo = this.ucSalesRowList1.SalesItemList.Count + 1;
                            AddUCSalesRow(sale, true, true, false);
                        }
                    });
                });
            }

            #endregion
            // Customer prices are refreshed only when calcAgain is set, and before the promotion
            // steps, so those steps work from the refreshed prices.
            if (calcAgain)
            {
                CommonSales.RefreshCustPrice(this.ucSalesRowList1.SalesItemList, SelectedCustomer);
            }
            List<SalesDetailMaster> ResultSales = null;
            //商品促销优先级最高
            if (SalesMode && SalesStatus == SalesStatusEnum.SalesStatus0)
            {
                CommonSales.RefreshSingleSkuProm(SelectedCustomer, this.ucSalesRowList1.SalesItemList, CommonSales.GetLstPromByCondition(lstVerifyProm, PromTypeEnum.PromType1001), ref ResultSales, null, calcAgain);
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    // When sales are merged by item, result rows are grouped by item code and
                    // sales price and their quantities are summed. For example, two result rows of
                    // one item at 5.00 with quantities 1 and 2 give 3. That total is added to an
                    // existing basket row with the same code and price, or else a clone with
                    // quantity 3 is added.
                    if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.Item)
                    {
                        ResultSales.Select(p => new { ItemCode = p.ItemCode, SalesPrice = p.SalesPrice }).Distinct().ToList().ForEach(item =>
                        {
                            List<SalesDetailMaster> lstTemp = ResultSales.FindAll(p => p.ItemCode.Equals(item.ItemCode) && p.SalesPrice == item.SalesPrice);
                            decimal totalQty = lstTemp.Sum(sale => sale.SalesQty);
                            SalesDetailMaster exitsSales = this.ucSalesRowList1.SalesItemList.Find(p => p.ItemCode.Equals(item.ItemCode) && p.SalesPrice == item.SalesPrice);
                            if (exitsSales != null)
                            {
                                exitsSales.SalesQty += totalQty;
                                if (exitsSales.SalesPromList != null && exitsSales.SalesPromList.Count > 0)
                                {
                                    // The first promotion record's sales and item quantities are
                                    // kept equal to the line's new total quantity.
                                    exitsSales.SalesPromList[0].salesQty = exitsSales.SalesPromList[0].itemQty = exitsSales.SalesQty;
                                }
                            }
                            else
                            {
                                SalesDetailMaster sale = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(lstTemp[0]);
                                sale.LineNo = this.ucSalesRowList1.SalesItemList.Count + 1;
                                sale.SalesQty = totalQty;
                                if (sale.SalesPromList != null && sale.SalesPromList.Count > 0)
                                {
                                    sale.SalesPromList[0].salesQty = sale.SalesPromList[0].itemQty = sale.SalesQty;
                                }
                                AddNewUCSalesRow(sale, true);
                            }
                        });
                    }
                    else
                    {
                        // Without item merging, every result row is appended as its own line,
                        // numbered after the current last row.
                        ResultSales.ForEach(p =>
                        {
                            p.LineNo = this.ucSalesRowList1.SalesItemList.Count + 1;
                            AddUCSalesRow(p, true, false, false);
                        });
                    }
                }
                //会员促销优先级第二高(折让促销单)
                CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, this.ucSalesRowList1.SalesItemList, CommonSales.GetLstPromByCondition(lstVerifyProm, PromTypeEnum.PromType1003));
                //刷单促销
                ResultSales = null;
                CommonSales.RefreshShopByDzProm(SelectedCustomer, this.ucSalesRowList1.SalesItemList, ref ResultSales, CommonSales.GetLstPromByCondition(lstVerifyProm, PromTypeEnum.PromType1007), CashType.Item);
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        p.LineNo = this.ucSalesRowList1.SalesItemList.Count + 1;
                        AddUCSalesRow(p, true, true, false);
                    });
                }
                //捆绑促销
                ResultSales = null;
                CommonSales.RefreshShopByGroupProm(SelectedCustomer, this.ucSalesRowList1.SalesItemList, ref ResultSales, CommonSales.GetLstPromByCondition(lstVerifyProm, PromTypeEnum.PromType1006));
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        p.LineNo = this.ucSalesRowList1.SalesItemList.Count + 1;
                        AddUCSalesRow(p, true, false, false);
                    });
                }
                //团购促销
                ResultSales = null;
                CommonSales.RefreshShopByTdProm(SelectedCustomer, this.ucSalesRowList1.SalesItemList, CommonSales.GetLstPromByCondition(lstVerifyProm, PromTypeEnum.PromType1008), ref ResultSales);
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        p.LineNo = this.ucSalesRowList1.SalesItemList.Count + 1;
                        AddUCSalesRow(p, true, true, false);
                    });
                }
                //互购促销
                ResultSales = null;
                CommonSales.RefreshShopByHgProm(SelectedCustomer, this.ucSalesRowList1.SalesItemList, ref ResultSales, CommonSales.GetLstPromByCondition(lstVerifyProm, PromTypeEnum.PromType1009));
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        p.LineNo = this.ucSalesRowList1.SalesItemList.Count + 1;
                        AddUCSalesRow(p, true, false, false);
                    });
                }
                //满减
                CommonSales.RefreshByFullMarkdownProm(SelectedCustomer, this.ucSalesRowList1.SalesItemList, CommonSales.GetLstPromByCondition(lstVerifyProm, PromTypeEnum.PromType1004));
            }
            // Runs whether or not the promotion steps ran.
            CommonSales.DeassignSalesQty(this.ucSalesRowList1.SalesItemList);
        }
        #endregion

        #region 待支付
        /// <summary>
        /// 加载付款方式控件
        /// </summary>
        /// <param name="transfer"></param>
        private void ParamSet(TransferParam transfer)
        {
            ShowYdPay();
            LoadCustomControl();
        }
        /// <summary>
        /// Shows or hides the customer-pay and Yd-pay buttons from configuration. A hidden button's
        /// table column gets width 0, so the remaining columns take the space. When both are
        /// hidden, the main pay button's font grows from 18 to 24 points. Sales totals are then
        /// rebound.
        /// </summary>
        public void ShowYdPay()
        {

            bool isShowCustpay = SysConfig.GetInstance().SysINIData.IsShowCustPay;
            bool isShowYdpay = SysConfig.GetInstance().SysINIData.IsShowYdPay;
            TableLayoutPay.ColumnStyles[1] = isShowCustpay ? new ColumnStyle(SizeType.Absolute, 132) : new ColumnStyle(SizeType.Absolute, 0);
            TableLayoutPay.ColumnStyles[2] = isShowYdpay ? new ColumnStyle(SizeType.Absolute, 107) : new ColumnStyle(SizeType.Absolute, 0);
            BtnYdPay.Visible = isShowYdpay;
            BtnCustPay.Visible = isShowCustpay;
            btnPay.Font = new Font(DrasaRia.SysConfig.GetInstance().SysINITwoData.LSUIFontSet, 18.0F, System.Drawing.FontStyle.Bold);
            if (!isShowYdpay && !isShowCustpay)
            {
                btnPay.Font = new Font(DrasaRia.SysConfig.GetInstance().SysINITwoData.LSUIFontSet, 24.0F, System.Drawing.FontStyle.Bold);
            }
            BindTTLSales();
        }
        /// <summary>
        /// 加载自定义控件 //称重版本
        /// </summary>
        private void LoadCustomControl()
        {
            // Sets the left-top cell to the weighing control in fresh-store mode, or to the
            // customer control otherwise, and the other control is removed from the table. The
            // scale listener is restarted and the customer-click handler is wired.
            CommonFormSet.GetInstance().LstWeight.Clear();

            Control control = !SysConfig.GetInstance().SysINIData.IsRetailFresh ? ucCustomer1 : this.uCTakeWeight;//如果是生鲜门店  使用的是  uCTakeWeight 
            #region 接重处理
            WeightUtil.GetInstance().HardConfig = SysConfig.GetInstance().G_hardwareConfig;
            // The handler is removed and the reading thread stopped before rebinding. That way,
            // calling this method again does not leave TakeWeight subscribed twice or two readers
            // running.
            WeightUtil.GetInstance().TakeWeight -= new System.Action<string, string>(TakeWeight);
            WeightUtil.GetInstance().StopReadWeightDataThread();
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            control.Location = new System.Drawing.Point(4, 4);
            control.MinimumSize = new System.Drawing.Size(0, 80);
            this.leftTable.Controls.Add(control, 0, 0);
            if (SysConfig.GetInstance().SysINIData.IsRetailFresh)
            {
                this.leftTable.Controls.Remove(this.ucCustomer1);
            }
            else
            {
                this.leftTable.Controls.Remove(this.uCTakeWeight);
            }
            // The handler is subscribed again before GetWeightData starts reading, so the first
            // readings reach TakeWeight.
            WeightUtil.GetInstance().TakeWeight += new System.Action<string, string>(TakeWeight);
            WeightUtil.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
            #endregion

            #region 客户选择事件
            // Removing before adding keeps exactly one UCustomerClick subscription however often
            // this method runs.
            uCTakeWeight.CustomerClick -= new System.Action(this.UCustomerClick);
            uCTakeWeight.CustomerClick += new System.Action(this.UCustomerClick);

            // Fresh-store mode gives the weighing control a light grey background and
            // slate-coloured title labels and stable-weight button.
            if (SysConfig.GetInstance().SysINIData.IsRetailFresh)
            {
                Label lblWeightTitle = uCTakeWeight.WtightTitleLabel;
                Label PriceTitleLabel = uCTakeWeight.PriceTitleLabel;
                UCImgButton stableWeight = uCTakeWeight.StableWeight;
                uCTakeWeight.ControlBackColor = Color.FromArgb(233, 233, 233);
                lblWeightTitle.ForeColor = Color.FromArgb(91, 106, 125);
                PriceTitleLabel.ForeColor = Color.FromArgb(91, 106, 125);
                stableWeight.BtnForeColor = Color.FromArgb(91, 106, 125);
            }
            #endregion
        }
        /// <summary>
        /// 切换顾客
        /// </summary>
        private void UCustomerClick()
        {
            // With no customer, a selection dialog opens, and a chosen customer triggers a full
            // reprice of the basket. When a customer is already set, GetCustMaster is called with
            // UChandler.Query.
            if (SelectedCustomer == null)
            {
                using (FrmCustSelect frmCustSelect = new FrmCustSelect(frmKeyborad, AccessType.Cloud))
                {
                    frmCustSelect.StartPosition = FormStartPosition.CenterScreen;
                    frmCustSelect.ShowDialog();
                    if (frmCustSelect.DialogResult == DialogResult.OK)
                    {
                        // The keyboard-input flag and the chosen customer are both copied from the
                        // dialog. The customer is also stored in SysConfig.CurCustMaster, so other
                        // code reading the shared config sees the same customer.
                        isKbdInput = frmCustSelect.isKbdInput;
                        SelectedCustomer = frmCustSelect.SelectCustomer;
                        SysConfig.GetInstance().CurCustMaster = this.SelectedCustomer;
                        //切换顾客，商品，营销会员价重刷
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.SelectCust, true);
                        if (frmCustSelect.SelectCustomer != null)
                        {
                            // A business log entry with the staff code and customer code is
                            // written only when a customer was actually returned.
                            TLog.Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.", StaffCode, frmCustSelect.SelectCustomer.custCode));
                        }
                    }
                }
                this.txtKeyword.Focus();
            }
            else
            {
                GetCustMaster(UChandler.Query);
            }

        }
        #endregion

        #region button控制
        /// <summary>
        /// Shows the reprint button only when OpenReprintSalesdoc is not "0" and the primary screen
        /// is at least 1280 pixels wide. The study-mode and image-recognition buttons are shown
        /// only when IsOpenIntel is "1" and AiType is "6" or "8".
        /// </summary>
        private void ShowReprintSalesdocBtn()
        {
            int nWidth = Screen.PrimaryScreen.Bounds.Width;
            string oSalesOrder = SysConfig.GetInstance().SysINIData.OpenReprintSalesdoc;//0  1
            if ((oSalesOrder == "0") || (nWidth < 1280))
            {
                btnOpenReprintSalesdoc.Visible = false;
            }
            else
            {
                btnOpenReprintSalesdoc.Visible = true;
            }
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                if (AiType.Equals("6") || AiType.Equals("8"))
                {
                    //学习模式开关
                    btnStudyMode.Visible = true;
                    //影像识别开关
                    btnActive.Visible = true;
                    // The two buttons sit further right when the reprint button is hidden, and the
                    // positions differ for screens wider than 1366 pixels. For example, on a
                    // 1920-wide screen without the reprint button, study mode is placed at x 1203
                    // and image recognition at x 1131.
                    if (!btnOpenReprintSalesdoc.Visible)
                    {
                        if (Screen.PrimaryScreen.Bounds.Width > 1366)
                        {
                            btnStudyMode.Location = new Point(1203, 10);
                            btnActive.Location = new Point(1131, 10);
                        }
                        else
                        {
                            btnStudyMode.Location = new Point(648, 10);
                            btnActive.Location = new Point(575, 10);
                        }
                    }
                    else
                    {
                        if (Screen.PrimaryScreen.Bounds.Width > 1366)
                        {
                            btnStudyMode.Location = new Point(1130, 10);
                            btnActive.Location = new Point(1058, 10);
                        }
                        else
                        {
                            btnStudyMode.Location = new Point(574, 10);
                            btnActive.Location = new Point(501, 10);
                        }
                    }
                }
                else
                {
                    //学习模式开关
                    btnStudyMode.Visible = false;
                    //影像识别开关
                    btnActive.Visible = false;
                }
            }
            else
            {
                //学习模式开关
                btnStudyMode.Visible = false;
                //影像识别开关
                btnActive.Visible = false;
            }
            // Other button positions are recalculated after these visibility changes.
            SetButtonLoction();
            // On screens narrower than 1280 pixels a business log line is written. That log text
            // says reprinting stays available through the Insert shortcut key.
            if (nWidth < 1280)
            {
                TLog.Log.SaveLogByBusiness("重印单据按钮显示，不支持较低分辨率，但是支持Insert快捷键！");
                return;
            }
        }
        #endregion

        /// <summary>
        /// True only when the object's text parses as a whole number within the long range. For
        /// example, "42" and "-3" pass, while "12.5", "" and null fail.
        /// </summary>
        protected bool isNumberic(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                long oNum = 0;
                if (long.TryParse(obj.ToString(), out oNum))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Prints a weight label for one sales line. It takes the line's quantity as the weight and
        /// optionally subtracts the item's gross weight. The amount is the unit price times the
        /// weight, label-rounded and then rounded to 2 places. The result is written into the
        /// ItemMaster and sent to the configured label printer.
        /// </summary>
        private void DoPrintWeight(ItemMaster itemMaster, SalesDetailMaster objDetail)
        {
            try
            {
                if (itemMaster != null && objDetail != null)
                {
                    ItemMaster item = itemMaster;
                    // LinkElecZLPlace is mapped to a digit count: 10 gives 1, 100 gives 2, 1000
                    // gives 3, 10000 gives 4, 100000 gives 5. Any other value leaves nEnpoint at
                    // 10. The count is used both to parse the weight and by the print calls.
                    int nPoint = SysConfig.LinkElecZLPlace;
                    int nEnpoint = 10;
                    if (nPoint == 10)
                    {
                        nEnpoint = 1;
                    }
                    else if (nPoint == 100)
                    {
                        nEnpoint = 2;
                    }
                    else if (nPoint == 1000)
                    {
                        nEnpoint = 3;
                    }
                    else if (nPoint == 10000)
                    {
                        nEnpoint = 4;
                    }
                    else if (nPoint == 100000)
                    {
                        nEnpoint = 5;
                    }
                    decimal oSalesAmount = objDetail.ShopSalesAmt;
                    // The quantity text is passed through ToDBC before parsing to a decimal with
                    // nEnpoint places.
                    string oStrAmount = TData.DataParse.ToDBC(objDetail.SalesQty.ToString());
                    decimal oAmount = TData.DataParse.GetDecimal(oStrAmount, nEnpoint);
                    // A zero or negative weight shows a message and stops without printing.
                    if (oAmount <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                        return;
                    }
                    // When this hardware flag is "1", the item's gross weight is subtracted before
                    // pricing. For example, a reading of 1.250 less a gross weight of 0.050 gives
                    // 1.200. A null gross weight is taken as zero, so nothing is subtracted.
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("1"))
                    {
                        decimal? dRWQty = item.grossWeight ?? 0m;
                        decimal? dLinkQty = oAmount - dRWQty;
                        // A gross weight equal to or larger than the reading also stops with the
                        // zero-weight message.
                        if (dLinkQty <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                            return;
                        }
                        oStrAmount = TData.DataParse.ToDBC(dLinkQty.ToString());
                        oAmount = TData.DataParse.GetDecimal(oStrAmount, nEnpoint);
                    }
                    //重新计算价格
                    decimal salesAmt = objDetail.SalesPrice * oAmount;
                    string type = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                    DrasaRia.Common.SRoundType sRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                    oSalesAmount = Math.Round(DrasaRia.SysManage.BLL.ParamBLL.GetInstance().GetLabelRoundValue(salesAmt, type, sRoundType), 2);
                    // The printed label reads its values from the item: RetailPrice holds the unit
                    // price, OrgPrice1 the weight and Price the rounded amount. These values are
                    // written onto the ItemMaster instance that was passed in.
                    item.RetailPrice = DrasaRia.Common.ConvertData.GetDecimal(objDetail.SalesPrice).GetValueOrDefault();
                    item.OrgPrice1 = oAmount;
                    item.Price = oSalesAmount;
                    // When the selected label template name contains ".grf", the item goes to
                    // FrmCommonPrint and the method returns before reaching the PrintZhiLing
                    // paths.
                    if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                    {
                        List<ItemMaster> lstImItem = new List<ItemMaster>();
                        lstImItem.Add(item);
                        using (DrasaRia.FrmCommonPrint print = new FrmCommonPrint(lstImItem, nEnpoint))
                        {
                            return;
                        }
                    }
                    // PrintZhiLing picks the print path: "1" uses the command-based weight print
                    // and "2" the YK label print. Any other value uses the standard weight print.
                    // Each path is given the Add operation and nEnpoint.
                    if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                    {
                        CommonPrintItem.doWeightPrintCmd(new List<ItemMaster>() { item }, CommonPrintItem.OperationType.Add, nEnpoint);
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                    {
                        CommonPrintItem.doYKPrintItemLabel(new List<ItemMaster>() { item }, CommonPrintItem.OperationType.Add, nEnpoint);
                    }
                    else
                    {
                        CommonPrintItem.doWeightPrint(new List<ItemMaster>() { item }, CommonPrintItem.OperationType.Add, nEnpoint);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
