/*
 * Holds the part of the main cashier form that runs the product-card grid, the sale-line list and
 * the running totals. A card click resets the look of every card, then marks the clicked card as
 * selected. It deep-clones the item and either adds it to the sale through ScanSKU or opens the
 * price editor, and rebinds the card when the list entry's price differs from the copy.
 * BindTTLSales rebuilds the item count, the discount text and the pay button caption from
 * ucSalesRowList1.SalesItemList, the deposit in CommonSales.AdvanceOrder and SalesMode, so mode
 * switches call it again. SalesCompleteByClear empties the row state after a sale, and InitForm
 * and InitData set images, skin colours, click handlers and tooltips from the SysConfig singleton.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.StockManage;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using FrmHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain
    {
        #region 属性

        private bool isGroup { get; set; }

        /// <summary>
        /// 商品分类大类
        /// </summary>
        private List<CategoryMaster> CatItemList { get; set; }
        /// <summary>
        /// 商品分类次类
        /// </summary>
        private List<CategoryMaster> CatSecondList { get; set; }
        // 总大类，右侧卡片列表
        private List<ItemMaster> TTLRightItemList { get; set; }
        // 当前分类下的商品列表
        private List<ItemMaster> RightItemList { get; set; }

        /// <summary>
        /// 表示当前选中商品所在行的 UserControl
        /// 被外部访问
        /// </summary>
        [Bindable(false)]  // 方法上可以不写,可以在父控件里面指定空间不可绑定
        [Browsable(false)]  // 方法上可以不写,可以在父控件里面指定控件不可再设计器上访问
        [EditorBrowsable(EditorBrowsableState.Never)] // 表示该控件在属性面板中隐藏,IDE中不需要显示
        // 当前行的 UserControl
        public UCSalesRow CurrentUCSalesRow { get; set; }


        #endregion
        /// <summary>
        /// 销售远程提醒
        /// </summary>
        private void autoSalesRemindTimer_Tick(object sender, EventArgs e)
        {
            // Polling and popup creation run under lockRemind, so other code that locks the same
            // object cannot interleave with a tick.
            lock (lockRemind)
            {
                // A null result means nothing is pending; each non-null message gets its own new
                // box, so several boxes can stack up if ticks keep returning messages.
                var socketMsg = SysConfig.GetInstance().WebSocketMsgByGet();
                if (socketMsg != null)
                {
                    var frmBox = new FrmWebSocketBox();
                    frmBox.G_objMsg = socketMsg;
                    // TopMost keeps the reminder above other windows, and Show rather than
                    // ShowDialog leaves the cashier free to keep working.
                    frmBox.TopMost = true;
                    frmBox.Show();
                }
            }
        }


        /// <summary>
        /// 找零金额
        /// </summary>
        public decimal ChangeAmt { get; set; }
        /// <summary>
        /// 销售单编码
        /// </summary>
        public string SalesNo { get; set; }
        /// <summary>
        /// 结算金额
        /// </summary>
        public decimal ReturnSalesAmt { get; set; }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal SalesItemCount { get; set; }

        /// <summary>
        /// 更改销售UCRow数据，刷新
        /// </summary>
        public void RefreshSalesUCData()
        {
            // Runs only when rows are rendered and the sale has lines; with an empty sale nothing
            // happens and CurrentUCSalesRow keeps its old value. CurrentUCSales is dereferenced,
            // so it must be set whenever rows exist.
            if (ucSalesRowList1 != null && ucSalesRowList1.Controls.Count > 0 && ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                ucSalesRowList1.RefreashAllData();
                // After the redraw, the row holding the current item is selected again and then
                // mirrored into CurrentUCSalesRow, so outside callers see the refreshed control.
                ucSalesRowList1.GetCurrentSalesRow(ucSalesRowList1.CurrentUCSales.salesItem);
                CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            }
        }
        /// <summary>
        /// Puts a red summary label on top of the sale-line panel after payment and, when a
        /// customer display is linked, sends the change amount to it.
        /// </summary>
        private void ShowPayChangeInfo()
        {
            Label lblChangeAmt = new Label();
            lblChangeAmt.Name = "lblChangeAmt";
            string subtractAmount = "0.00";
            // A zero change stays "0.00"; any other value is shown negated, e.g. ChangeAmt 12.5
            // gives "-12.50".
            if (ChangeAmt != 0)
            {
                subtractAmount = "-" + ChangeAmt.ToString("N2");
            }
            // With isHideOrder set, the serial number is left out; otherwise SalesNo comes first,
            // followed by Environment.NewLine, then amount, change and quantity each on their own
            // line.
            lblChangeAmt.Text = isHideOrder ?
                                string.Format("金额: {0}\r\n找零: {1}\r\n数量:{2}", ReturnSalesAmt.ToString("N2"), subtractAmount, SalesItemCount) :
                                string.Format("流水号: {0}{3}金额: {1}\r\n找零: {2}\r\n数量:{4}", SalesNo, ReturnSalesAmt.ToString("N2"), subtractAmount, Environment.NewLine, SalesItemCount);
            lblChangeAmt.TextAlign = ContentAlignment.MiddleLeft;
            lblChangeAmt.Dock = DockStyle.Top;
            lblChangeAmt.Height = 135;
            lblChangeAmt.ForeColor = Color.Red;
            lblChangeAmt.Width = ucSalesRowList1.Width - 10;
            // The font is 20pt bold in the configured G_FontName; the last argument is the GDI
            // character set.
            lblChangeAmt.Font = new Font(G_FontName, 20F, FontStyle.Bold,
            GraphicsUnit.Point, 134);
            // The label joins the same Controls collection as the sale rows, so the Controls.Clear
            // in SalesCompleteByClear removes it again.
            ucSalesRowList1.Controls.Add(lblChangeAmt);
            //显示客显
            if (SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
            {
                // Port and baud rate come from the hardware config; the display receives the plain
                // change value without the minus sign used on screen.
                CustomerDisplayUtil.Show(SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort, SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate,
                                                        ShowType.Pay, ChangeAmt.ToString("N2"));
            }
        }

        #region 扫描

        /// <summary>
        /// Resets the current-row pointers, the line list and the rendered rows. With isClearAll
        /// false, the selected customer, the SysConfig customer and the advance-order deposit are
        /// kept for the next sale.
        /// </summary>
        public void SalesCompleteByClear(bool isClearAll = true)
        {

            ucSalesRowList1.CurrentUCSales = null;
            CurrentUCSalesRow = null;
            ucSalesRowList1.SalesItemList = new List<SalesDetailMaster>();
            if (isClearAll)
            {
                SelectedCustomer = null;
                SysConfig.GetInstance().CurCustMaster = null;
                CommonSales.AdvanceOrder.Clear();
            }
            ucSalesRowList1.Controls.Clear();
            // The third argument is true only when SalesNo holds a value.
            RefreshShopUI(BtnOperateType.Cancel, true, !string.IsNullOrEmpty(SalesNo));
            // Clearing the table id and number detaches the next sale from the table the last one
            // used.
            tableId = "";
            tableNo = "";
        }

        /// <summary>
        /// 绑定总计
        /// </summary>
        public void BindTTLSales()
        {            
            // These two display flags only choose the caption layout below: with either flag on,
            // the label and amount are split by a line break instead of spaces.
            bool enableMarkPrice = SysConfig.GetInstance().SysINIData.IsShowCustPay;
            bool enableMemberPrice = SysConfig.GetInstance().SysINIData.IsShowYdPay;
            //销售总金额扣除满减优惠
            decimal ttlAmt = Math.Abs(ucSalesRowList1.ShopTTLSalesAmt)
                        - ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(d => d.FullMarkdownAmt);
            // ttlAmt above is the absolute shop total minus FullMarkdownAmt of lines marked
            // FixedFullOrgPrice that are not TimesDKGoods; e.g. a total of 100 with one such line
            // carrying 10 gives 90. Only the first AdvanceOrder entry's Value is read as the
            // deposit.
            decimal advancedOrderAmt = new decimal(0.00);                                //订金
            if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
            {
                advancedOrderAmt = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
            }

            if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                // The deposit is taken off only when the sale has lines and the total is not
                // negative; e.g. 90 with a 20 deposit shows 70, while an empty sale keeps the
                // total as is.
                if (ttlAmt >= 0)
                    ttlAmt -= advancedOrderAmt;
            }

            decimal ttlSalesQty = 0;

            // Ordinary lines add their SalesQty, rounded to QtyNumber decimals and made positive;
            // each EditPrice line adds exactly one piece whatever its quantity. For example, lines
            // of 1.5 and 2 plus two EditPrice lines give 5.5.
            ttlSalesQty = Math.Abs(decimal.Round(ucSalesRowList1.SalesItemList.FindAll(p => p.FlagType != MeasureFlagType.EditPrice).Sum(d => d.SalesQty), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            ttlSalesQty += decimal.Round(ucSalesRowList1.SalesItemList.FindAll(p => p.FlagType == MeasureFlagType.EditPrice).Count());
            // 整单优惠
            decimal bpDiscAmt = CommonSales.GetAllDiscountAmt(ucSalesRowList1.SalesItemList, ucSalesRowList1.RoundAmt);
            // The whole-order discount from GetAllDiscountAmt, which takes the lines and RoundAmt,
            // is shown unformatted next to the piece count.
            lblDisc.Text = string.Format("共计 {0} 件商品 整单优惠 {1}", ttlSalesQty, bpDiscAmt);

            if (ucSalesRowList1.SalesItemList == null || ucSalesRowList1.SalesItemList.Count <= 0)
            {
                // The stock hint is reset only when the sale is empty; otherwise it keeps its last
                // text.
                LblShowStock.Text = string.Format("参考库存:0");
            }
            // Centres the label in PanelDisc. With the stock display on, 50 is added before
            // halving, so the label sits 25 pixels further right.
            lblDisc.Location = new Point((PanelDisc.Width - lblDisc.Width) / 2, (PanelDisc.Height - lblDisc.Height) / 2);
            if (SysConfig.GetInstance().SysINIData.IsShowStock)
            {
                lblDisc.Location = new Point((PanelDisc.Width - lblDisc.Width + 50) / 2, (PanelDisc.Height - lblDisc.Height) / 2);
            }
            // SalesMode true shows a collect caption, or a wholesale caption in Wholesale status;
            // false shows a refund caption whatever the status. Every caption uses paySymbol and
            // ttlAmt in N2 format.
            if (SalesMode)
            {
                if (!enableMemberPrice && !enableMarkPrice)
                {
                    btnPay.Text = string.Format("收款    " + SysConfig.GetInstance().paySymbol + "{0}", ttlAmt.ToString("N2"));
                    if (SalesStatus == SalesStatusEnum.Wholesale)
                    {
                        btnPay.Text = string.Format("批发    " + SysConfig.GetInstance().paySymbol + "{0}", ttlAmt.ToString("N2"));
                    }
                }
                else
                {
                    btnPay.Text = string.Format("收款\r\n" + SysConfig.GetInstance().paySymbol + "{0}", ttlAmt.ToString("N2"));
                    if (SalesStatus == SalesStatusEnum.Wholesale)
                    {
                        btnPay.Text = string.Format("批发\r\n" + SysConfig.GetInstance().paySymbol + "{0}", ttlAmt.ToString("N2"));
                    }
                }
            }
            else
            {
                if (!enableMemberPrice && !enableMarkPrice)
                {
                    btnPay.Text = string.Format("退款    " + SysConfig.GetInstance().paySymbol + "{0}", ttlAmt.ToString("N2"));
                }
                else
                {
                    btnPay.Text = string.Format("退款\r\n" + SysConfig.GetInstance().paySymbol + "{0}", ttlAmt.ToString("N2"));
                }
            }

        }

        /// <summary>
        /// 按配置移除会员面板和二级分类
        /// </summary>
        private void RemoveCustByMain()
        {
            // Hiding a panel removes its control and also sets that row to an absolute height of
            // 0, so the table layout closes the gap.
            if (!SysConfig.GetInstance().ShowCustomerPanel)
            {
                leftTable.Controls.Remove(this.ucCustomer1);
                leftTable.RowStyles[0] = new RowStyle(SizeType.Absolute, 0f);
            }
            if (!SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tRightMenu.Controls.Remove(this.tRightSecondMeun);
                tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 0f);
            }
        }

        /// <summary>
        /// 按是否显示搜索键盘设置右侧布局
        /// </summary>
        private void RemoveSearchMain()
        {
            // With the search keyboard on, row 3 collapses and rows 4 and 5 share the space 57 to
            // 43; the page size comes from GetPageSize("1") and paging restarts at page 1.
            // Otherwise row 3 takes the full height and the page size is rows times columns minus
            // one, e.g. a 5 by 5 grid gives 24.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                tRightMenu.RowStyles[3] = new RowStyle(SizeType.Absolute, 0f);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 57f);
                tRightMenu.RowStyles[5] = new RowStyle(SizeType.Percent, 43f);
                nRightPageSize = CommonFormSet.GetPageSize("1");
                nRightPageIndex = 1;
            }
            else
            {
                tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 100f);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0f);
                tRightMenu.RowStyles[5] = new RowStyle(SizeType.Percent, 0f);
                // Five by five is only the starting value; GetScreenSize takes both by ref and can
                // replace them based on the card style.
                int row = 5;
                int column = 5;
                UcItemStyle ucItemStyle = CommonFormSet.GetUcItemStyle();
                CommonFormSet.GetScreenSize(ref row, ref column, ucItemStyle);
                nRightPageSize = (row * column) - 1;
            }
        }
        /// <summary>
        /// 商品列表选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucItem_Selected(object sender, SelectItemEventArgs e)
        {
            // Focus is set at the start and again at the end, so typed or scanned input keeps
            // going to the keyword box after a card click.
            txtKeyword.Focus();
            TableLayoutPanel tContent = null;
            // The grid holding the cards follows the same IsShowSearchKeyboard switch that
            // RemoveSearchMain uses for the layout.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                tContent = tabPanelRightContentKeyboard;
            }
            else
            {
                tContent = tabPanelRightContent;
            }
            if (tContent != null)
            {
                // The first pass puts every card in the grid back to its unselected look, so
                // afterwards only the clicked card is highlighted.
                foreach (Control c in tContent.Controls)
                {
                    if (c is UCItem)
                    {
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            // In image mode, any card whose back colour is neither the unselected
                            // colour nor transparent counts as highlighted and is set to
                            // unSelectedColor_bj.
                            if ((c as UCItem).BackColor != unSelectedColor && (c as UCItem).BackColor != Color.Transparent)
                                (c as UCItem).BackColor = unSelectedColor_bj;
                        }
                        else
                        {
                            {
                                // In text mode, selection is shown by the background image:
                                // ImgBgNum 2 marks the selected image and 1 the normal one. The
                                // image is replaced only when it is missing or currently the
                                // selected one.
                                if ((c as UCItem).BackColor != unSelectedColor && (c as UCItem).BackColor != unSelectedColor1 && (c as UCItem).ForeColor != Color.Transparent) //未选中的样式
                                {
                                    if ((c as UCItem).BackgroundImage == null || (c as UCItem).ImgBgNum == 2)
                                    {
                                        Image img = ResourceMain.main_product1;
                                        (c as UCItem).BackgroundImageLayout = ImageLayout.Stretch;
                                        (c as UCItem).BackgroundImage = img;
                                        (c as UCItem).ImgBgNum = 1;
                                    }
                                    
                                    if ((c as UCItem).BackColor != Color.Transparent)
                                        (c as UCItem).BackColor = Color.Transparent;

                                    if ((c as UCItem).ForeColor != Color.Black)
                                        (c as UCItem).ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    // Mid and large cards show selection only through their back colour, so they
                    // go back to white.
                    if (c is UCItemMid || c is UCItemMax)  //未选中的样式
                    {
                        c.BackColor = Color.White;
                    }
                }
            }
            Control ctr = sender as Control;
            if (ctr != null)
            {
                ItemMaster _objChange = e.Item;
                // The item is deep-cloned, so the copy and the RightItemList entry can differ. The
                // price check below depends on this, e.g. after ModifyPriceItem writes a new
                // RetailPrice into the list entry while the clone keeps the old one.
                ItemMaster _objClone = CommonClone.ObjClone<ItemMaster>.DeepClone(_objChange);
                // IsModifyPrice turns a click from adding the item to the sale into opening the
                // price editor for it.
                if (!IsModifyPrice)
                {
                    ScanSKU(_objClone);
                }
                else
                {
                    ModifyPriceItem(_objClone);
                }
                // The clicked card gets the selected look for the same two display modes as the
                // reset pass; ImgBgNum 2 marks it as selected for the next reset.
                if (ctr is UCItem)
                {
                    UCItem ucItem = (UCItem)ctr;
                    if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                    {
                        ucItem.BackColor = selectedColor_bj;
                    }
                    else
                    {
                        ucItem.BackgroundImageLayout = ImageLayout.Stretch;
                        ucItem.BackgroundImage = ResourceMain.main_product_check1;
                        ucItem.BackColor = Color.Transparent;
                        ucItem.ForeColor = Color.Black;
                        ucItem.ImgBgNum = 2;
                    }
                }
                if (ctr is UCItemMid || ctr is UCItemMax)
                {
                    // Mid and large cards are coloured only when the item has no image name.
                    if (string.IsNullOrEmpty(_objChange.ImageName))
                    {
                        ctr.BackColor = selectedColor_bj;
                    }
                }
                #region 修改过价格重新复制

                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // The entry is matched by Id in the current category list; the card is rebound
                    // only when its stored RetailPrice differs from the clone's.
                    var change = RightItemList.Find(p => p.Id.Equals(_objChange.Id));
                    if (change != null && change.RetailPrice != _objClone.RetailPrice)
                    {
                        UCItem uci = ctr as UCItem;
                        if (uci != null)
                        {
                            // IsShopTrolleyPrice chooses which data the card shows: off uses the
                            // list entry, on uses the clone.
                            if (!SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                                uci.SetDataSource(change, false);
                            else
                                uci.SetDataSource(_objClone, false);
                            // Removing before adding leaves exactly one ucItem_Selected
                            // subscription, even if the handler was already attached, so a single
                            // click does not fire it twice.
                            uci.Selected -= new SelectItemEventHandler(ucItem_Selected);
                            uci.Selected += new SelectItemEventHandler(ucItem_Selected);
                        }
                        UCItemMid uc = ctr as UCItemMid;
                        if (uc != null)
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                                uc.LoadData(change);
                            else
                                uc.LoadData(_objClone);
                            uc.Selected -= new SelectItemEventHandler(ucItem_Selected);
                            uc.Selected += new SelectItemEventHandler(ucItem_Selected);
                        }
                        UCItemMax uci2 = ctr as UCItemMax;
                        if (uci2 != null)
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                                uci2.LoadData(change);
                            else
                                uci2.LoadData(_objClone);
                            uci2.Selected -= new SelectItemEventHandler(ucItem_Selected);
                            uci2.Selected += new SelectItemEventHandler(ucItem_Selected);
                        }
                    }
                }
                #endregion
                // The keyword box is cleared after every click that has a control as sender.
                txtKeyword.Text = string.Empty;
            }
                txtKeyword.Focus();
            
        }

        //修改商品价格
        private void ModifyPriceItem(ItemMaster item)
        {
            // Any exception is only logged by its message, and the click handler that called this
            // carries on.
            try
            {
                using (FrmModifyPriceItems frmModifyPriceItems = new FrmModifyPriceItems(item))
                {
                    frmModifyPriceItems.StartPosition = FormStartPosition.CenterScreen;
                    frmModifyPriceItems.ShowDialog();
                    // Only an OK result copies the name, purchase and retail prices, five VIP
                    // prices and four wholesale prices into each RightItemList entry with the same
                    // Id.
                    if (frmModifyPriceItems.DialogResult == DialogResult.OK)
                    {
                        ItemMaster entity = frmModifyPriceItems.itemMaster;
                        if (RightItemList != null && RightItemList.Count > 0)
                        {
                            foreach (ItemMaster matser in RightItemList)
                            {
                                if (matser.Id == entity.Id)
                                {
                                    matser.ItemName = entity.ItemName;
                                    matser.RetailPrice = entity.RetailPrice;
                                    matser.PurchasePrice = entity.PurchasePrice;
                                    matser.VipPrice1 = entity.VipPrice1;
                                    matser.VipPrice2 = entity.VipPrice2;
                                    matser.VipPrice3 = entity.VipPrice3;
                                    matser.VipPrice4 = entity.VipPrice4;
                                    matser.VipPrice5 = entity.VipPrice5;
                                    matser.WholePrice1 = entity.WholePrice1;
                                    matser.WholePrice2 = entity.WholePrice2;
                                    matser.WholePrice3 = entity.WholePrice3;
                                    matser.WholePrice4 = entity.WholePrice4;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex) { Log.SaveLogByError(ex.Message); }
        }

        /// <summary>
        /// 销售列表每页行数
        /// </summary>
        /// <returns></returns>
        private int GetPageSize()
        {
            // Rows per visible page are the list height divided by the row height, using integer
            // division, e.g. 600 / 60 = 10; when the list control is null the result is 1.
            int size = 1;
            if (ucSalesRowList1 != null)
            {
                size = ucSalesRowList1.Height / nSalesItemHight;
            }
            return size;
        }

        /// <summary>
        /// 扫描后重定位
        /// </summary>
        private void CheckSalesLastRow()
        {
            if (ucSalesRowList1 != null)
            {
                int nPageSize = GetPageSize();
                List<SalesDetailMaster> salesDetail = ucSalesRowList1.SalesItemList;
                if (ucSalesRowList1.CurrentSalesItem != null && salesDetail != null)
                {
                    int nTTLRow = salesDetail.Count;
                    int nPageCount = nTTLRow / nPageSize;
                    int nCurNo = ucSalesRowList1.CurrentSalesItem.LineNo;
                    if (ucSalesRowList1.CurrentSalesItem.LineNo != nTTLRow && nCurNo < nTTLRow - nPageSize)
                    {
                        ucSalesRowList1.Controls.Clear();
                        List<SalesDetailMaster> pageSalesDetail = salesDetail.FindAll(p => p.LineNo > (nTTLRow - nPageSize));
                        if (pageSalesDetail != null)
                        {
                            foreach (SalesDetailMaster master in pageSalesDetail.OrderBy(p => p.LineNo))
                            {
                                AddUCSalesRow(master, false, true);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region 界面
        /// <summary>
        /// 界面设置
        /// </summary>
        private void InitForm()
        {
            Image img = null;
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                // The store name is moved to a fixed position only when store info is loaded.
                lblStoreName.Location = new Point(113, 13);
            }
            string logoPic = Path.Combine(Application.StartupPath, "Img\\LogoImage\\ls_mainlogo.png");
            // A logo file in the Img folder under the startup path, when present, replaces the
            // form's logo background.
            if (File.Exists(logoPic))
            {
                picLogo.BackgroundImage = Image.FromFile(logoPic);
            }
            Image imgClose = ResourceMain.new_close;
            // The close image is also stored in SysConfig.BtnCloseImg, where code outside this
            // form can read it.
            SysConfig.GetInstance().BtnCloseImg = imgClose;
            picExit.Image = imgClose;

            picMinSize.Image = ResourceMain.new_min;
            picLockScreen.Image = ResourceMain.new_lockScreen;
            onLineImage = ResourceMain.main_online;

            picPifu.Image = ResourceMain.new_pifu;

            picDataSwap.BackgroundImage = ResourceMain.new_DataSwap;
            picNotificationCenter.Image = ResourceMain.new_notification;
            // Both network status images are assigned before CheckNetStatus is called below.
            offLineImage = ResourceMain.main_offline;            
            picOpenMoney.BackgroundImage = ResourceMain.new_OpenMoney;

            CheckNetStatus();
            leftTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            // 翻页
            btnPageUp.BackgroundImageLayout = ImageLayout.Stretch;
            btnPageUp.FlatAppearance.BorderSize = 0;
            btnPageUp.BackgroundImage = ResourceMain.main_sx;
            btnPageUp.ForeColor = Color.Black;
            btnPageDown.BackgroundImageLayout = ImageLayout.Stretch;
            btnPageDown.FlatAppearance.BorderSize = 0;
            btnPageDown.BackgroundImage = ResourceMain.main_sx;
            btnPageDown.ForeColor = Color.Black;
            // 取消
            btnCancelSales.BackgroundImageLayout = ImageLayout.Stretch;
            btnCancelSales.FlatAppearance.BorderSize = 0;
            btnCancelSales.BackgroundImage = ResourceMain.main_sx;
            btnCancelSales.ForeColor = Color.Black;
            // 挂单
            btnSuspend.BackgroundImageLayout = ImageLayout.Stretch;
            btnSuspend.FlatAppearance.BorderSize = 0;
            btnSuspend.BackgroundImage = ResourceMain.main_sx;
            btnSuspend.ForeColor = Color.Black;

            //导航
            if (SysConfig.GetInstance().Skin == 2)
            {
                // Skins 2 and 3 have their own setters; any other value falls back to the green
                // theme. The same RGB string goes into both SysConfig.ColorStr and
                // CommonAPI.HeaderColor.
                SetCiZuan();
                SysConfig.GetInstance().ColorStr = "153,86,43";
                CommonAPI.HeaderColor = "153,86,43";
            }
            else if (SysConfig.GetInstance().Skin == 3)//清爽蓝
            {
                SetBlue();
                SysConfig.GetInstance().ColorStr = "0,153,203";
                CommonAPI.HeaderColor = "0,153,203";
            }
            else//草原绿
            {
                SetCaoYuanGreen();
                SysConfig.GetInstance().ColorStr = "86,152,87";
                CommonAPI.HeaderColor = "86,152,87";
            }
            // 付款

                img = ResourceMain.main_sy;
            if (img != null)
            {

                btnPay.BackgroundImageLayout = ImageLayout.Stretch;
                btnPay.BackgroundImage = img;
                // The pay button combines the stretched image with an orange back colour.
                btnPay.BackColor = ColorTranslator.FromHtml("#EF8232");
            }
            // 交班
            btnHandover.Click += btnHandover_Click;

            #region  是否启用打印
            // Only an IsNeedPrint value of exactly 1 shows the print icon; any other value shows
            // the no-print icon.
            if (SysConfig.GetInstance().SysINIData.IsNeedPrint != 1)
            {
                img = ResourceMain.new_noprint;
                if (img != null)
                {
                    picPrint.Image = img;
                }
            }
            else
            {
                picPrint.Image = ResourceMain.new_print;
            }
            #endregion

            // The previous and next category buttons reuse the left and right category handlers.
            // Each call adds these subscriptions again, so running InitForm a second time would
            // fire every handler twice.
            btnLeftSecondCat.Click += btnLeftSecondCat_Click;
            btnRightSecondCat.Click += btnRightSecondCat_Click;
            btnLeftCat.Click += btnLeftCat_Click;
            btnRightCat.Click += btnRightCat_Click;
            btnPreviousCat.Click += btnLeftCat_Click;
            btnNextCat.Click += btnRightCat_Click;
            btnReturn.Click += btnReturn_Click;
            ToolTip tip = new ToolTip();
            // The tooltips list the keyboard shortcuts for the print, lock, download and
            // cash-drawer icons.
            tip.SetToolTip(picPrint, "关闭/开启打印(Ctrl+P)");
            tip.SetToolTip(picLockScreen, "锁屏(Ctrl+F4)");
            tip.SetToolTip(picDataSwap, "下载云端数据(Ctrl+D)");
            tip.SetToolTip(picOpenMoney, "开钱箱(END)");
            // The no-code button appears only when OpenDisplayNoCode is set.
            btnNoCode.Visible = SysConfig.GetInstance().OpenDisplayNoCode;

            UpdateLogoImg();
        }

        private void btnSalesInvoice_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // The permission is checked first. When strAmtId is empty, nothing is printed and no
            // message is shown; otherwise the reprint needs confirmation and passes the current
            // SalesStatus.
            if (!SysConfig.GetInstance().G_LoginStaff.ReprintTicket)
            {
                DrasaRiaMessageBox.ShowMsg("您没有重印小票权限.");
                return;
            }
            if (!string.IsNullOrEmpty(strAmtId))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否重印当前销售单据?", "重印提示") == DialogResult.No)
                    return;
                CommonBasePrint.PrintSalesById(strAmtId, SalesStatus);
            }
            txtKeyword.Focus();
        }

        private void btnInOut_Click(object sender, EventArgs e)
        {
            // The dialog receives the shared frmKeyborad instance and is disposed when it closes.
            using (FrmIncomeOut frm = new FrmIncomeOut(frmKeyborad))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 切换销售模式/批发模式
        /// </summary>
        private void SaleTypeClick()
        {
                        // Switching is refused while the sale still has lines.
                        if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("存在未完成的单据，不允许切换销售状态");
                return;
            }
            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Sales)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换为批发模式？", "销售模式切换") == DialogResult.No)
                {
                    return;
                }
                // When the staff WholesType flag is set, GetStaffRule must approve the switch to
                // wholesale; switching back to sales needs only the confirmation.
                if (SysConfig.GetInstance().G_LoginStaff.WholesType)
                {
                    if (!GetStaffRule(Authorize.WholesType, StaffCode))
                        return;
                }
                SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.Wholesale;
                // The status is kept in both SysConfig and CommonParam, so each branch writes
                // both.
                CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换为销售模式？", "销售模式切换") == DialogResult.No)
                {
                    return;
                }
                SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.Sales;
                CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
            }
            // The new status is saved as its integer value under the POS section of the INI file.
            // SalesMode is then forced to true, which leaves refund mode.
            INIFile.GetInstance().IniWriteValue("POS", INIType.SalesStatusEnum, ((int)SysConfig.GetInstance().G_SalesStatusEnum).ToString());
            SalesMode = true;
            ucCustomer1.SetControlSalesStatus(SysConfig.GetInstance().G_SalesStatusEnum);
            SetSalesStus();
        }
        /// <summary>
        /// 显示销售模式的文本框提示
        /// </summary>
        public void SetSalesStus()
        {
            // Rebinding the totals updates the pay caption for the new mode before the switch is
            // logged with StaffCode.
            this.BindTTLSales();
            string mode = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Sales ? "销售模式" : "批发模式";
            Log.SaveLogByBusiness(string.Format("当前用户{0}切换到" + mode, StaffCode));
        }
        /// <summary>
        /// 订单中没有商品时，点击退货则变成退货模式
        /// 发出销售退货时应该设置对应的状态（退）
        /// </summary>
        public void SetBtnReturnStyle()
        {
            // Changes only the button's look and writes a business log naming sales or wholesale;
            // it sets no sales state itself.
            btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            btnReturn.BackgroundImage = ResourceMain.main_cate_check;
            btnReturn.BackColor = ColorTranslator.FromHtml("#F1802D");
            string res = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Sales ? "销售" : "批发";
            Log.SaveLogByBusiness("当前为 " + res + "【退货】状态！");
        }

        //开钱箱
        private void btnItemOpenBox_Click(object sender, EventArgs e)
        {
            // The cash drawer is opened with the current StaffCode.
            CommonFormSet.OpenBox(StaffCode);
        }
        #endregion
        #region 数据
        /// <summary>
        /// 数据
        /// </summary>
        private void InitData()
        {
            // The merchant account line stays blank when userId is empty or StoreSysCodeIsNull is
            // true; otherwise it shows userId.
            lblStoreUserName.Text = string.IsNullOrEmpty(APICommonData.GetInstance().userId)||
                SysConfig.GetInstance().StoreSysCodeIsNull ? "" : string.Format("商家账号：{0}", APICommonData.GetInstance().userId);
        }
        #endregion
    }
}
