/*
 * Runs the label-printing form's item picker: a keyword search filters and sorts the full item
 * list into a paged grid of buttons, and a single match goes straight into the print list. ScanSKU
 * adds items to ListItemCP or adds one copy to an entry with the same item code, then rebinds the
 * selection grid; the print button sends that list to Import and empties it. ShowItemList and
 * ShowItemListKeyboard build the paged button grid and set nRightPageSize, which the search uses
 * for its page count and to find the nav control. ShowTopMenuList builds the category menus, and
 * the timer fades the form in.
 */
using DrasaRia.Common;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TControl;
using CommonHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmPrintItem : BaseForm
    {
        /// <summary>
        /// 按关键字搜索商品
        /// </summary>
        private void ucButton1_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace-only keyword returns at once, leaving the current results
                // and page as they are.
                var strKeyword = txtKeyword.Text.Trim();
                if (string.IsNullOrEmpty(strKeyword))
                {
                    return;
                }
                txtKeyword.Text = strKeyword.Trim();
                // The box is left holding the trimmed keyword with its text selected, so the next
                // scan or typing replaces it.
                txtKeyword.SelectAll();

                // Nothing is searched when AllItemList is null or empty, so the right panel keeps
                // its earlier contents.
                if (AllItemList != null && AllItemList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(strKeyword))
                    {
                        // Matching ignores case by upper-casing both sides, and it is a substring
                        // test on PYCode, ItemCode or ItemName; for example, "ab" becomes "AB" and
                        // matches an ItemCode of "X-AB1".
                        strKeyword = strKeyword.ToUpper();
                        RightItemList = AllItemList.FindAll(p => (p.PYCode.ToUpper().Contains(strKeyword) || p.ItemCode.ToUpper().Contains(strKeyword) ||
                             p.ItemName.ToUpper().Contains(strKeyword))).ToList();
                    }
                    else
                    {
                        RightItemList = AllItemList;
                    }

                    // SortNo 0 is changed to int.MaxValue on the items themselves, so under SortDB
                    // "2" items without a sort number come after all numbered ones.
                    RightItemList.Where(p => p.SortNo == 0).ToList().ForEach(p => { p.SortNo = int.MaxValue; });

                    //排序
                    if (SysConfig.GetInstance().SysINIData.SortDB == "0")
                    {
                        // SortDB "0" to "3" sort by code, pinyin code, sort number or retail
                        // price; any other value keeps the filter's order.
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

                    for (int i = 0; i < RightItemList.Count; i++)
                    {
                        // LineNo is numbered from 1 in the final sorted order, after filtering, so
                        // it gives each item's position in this result and not in AllItemList.
                        RightItemList[i].LineNo = i + 1;
                    }

                    if (RightItemList != null && RightItemList.Count > 0)
                    {
                        // Page count rounds up; for example, 20 matches with nRightPageSize 15
                        // give ceil(20/15) = 2 pages, and with the keyboard layout's size of 7
                        // they give 3.
                        nRightTTLPage = (int)Math.Ceiling((double)RightItemList.Count * 1 / nRightPageSize);
                    }
                    else
                    {
                        nRightTTLPage = 0;
                    }

                    if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                    {
                        CommonFormSet.SetRetailBtnSkin(tabPanelTopMenu, SysConfig.GetInstance().TradeType, true);
                    }

                    // The nav control is expected at index nRightPageSize, because ShowItemList
                    // adds exactly nRightPageSize item buttons before adding the UCNav last.
                    if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0 && tabPanelRightContent.Controls[nRightPageSize] is UCNav)
                    {
                        var ctrNav = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                        if (ctrNav != null)
                        {
                            // Paging arrows are hidden when all results fit on one page or there
                            // are none.
                            if (nRightTTLPage <= 1)
                            {
                                ctrNav.Visible = false;
                            }
                            else
                            {
                                ctrNav.Visible = true;
                            }
                        }
                    }
                    // A single match counts as a scan, so it is added to the print list (or adds
                    // one copy) before page 1 is bound; with more matches only page 1 is shown.
                    if (RightItemList.Count == 1)
                    {
                        ScanSKU(RightItemList[0]);

                        if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                        {
                            BindRightItemKeyboard(1);
                        }
                        else
                        {
                            BindRightItem(1);
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                        {
                            BindRightItemKeyboard(1);
                        }
                        else
                        {
                            BindRightItem(1);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 扫描商品
        /// </summary>
        /// <param name="obj"></param>
        public void ScanSKU(ItemMaster obj)
        {

            try
            {
                // Nothing happens while ListItemCP is null, and the selection grid is not
                // refreshed either.
                if (ListItemCP != null)
                {
                    // A new entry starts at one copy. This is set before the duplicate check, on
                    // the passed object only, unless the list already holds that very object.
                    if (!ListItemCP.Any(o => ReferenceEquals(o, obj))) obj.PrintCount = 1; //系统默认打印1份
                    //新增
                    if (ListItemCP.Count <= 0)
                    {
                        // An empty list just takes the item, whose PrintCount was set to 1 just
                        // above.
                        ListItemCP.Add(obj);
                    }
                    else
                    {
                        bool _isAdd = false;
                        foreach (var o in ListItemCP)
                        {
                            // Entries are matched by ItemCode and not by reference; for example,
                            // scanning item A twice gives one entry with PrintCount 2, even if the
                            // second scan passes a different ItemMaster object.
                            if (obj.ItemCode == o.ItemCode)
                            {
                                o.PrintCount = o.PrintCount + 1;
                                _isAdd = true;
                                // Stops at the first entry with the same code, so only one entry's
                                // count goes up.
                                break;
                            }
                        }
                        //新增
                        if (!_isAdd)
                        {
                            ListItemCP.Add(obj);
                        }
                        _isAdd = false;
                    }

                    // Rebinding builds a new filtered list each time, so both new entries and
                    // changed counts show up in the grid.
                    BindSelectedItemCP();
                }
            }
            catch { }
        }
        #region 显示已选择的条码
        /// <summary>
        /// 显示已选择的条码
        /// </summary>
        private void BindSelectedItemCP()
        {
            if (ListItemCP != null && ListItemCP.Count > 0)
            {
                // Entries whose ObjectState is DataState.Add stay in ListItemCP and count toward
                // later scans, but they are left out of the grid.
                dgvSelectItemCP.DataSource = ListItemCP.FindAll(p => p.ObjectState != DataState.Add);
                dgvSelectItemCP.Refresh();
            }
            else
            {
                // With no entries the grid is unbound rather than bound to an empty list.
                dgvSelectItemCP.DataSource = null;
            }
        }
        #endregion


        /// <summary>
        /// Builds a sales detail line from an item master: it copies the item's fields, fills price
        /// tiers with fallbacks, then uses the electronic-barcode, unit-price and single-item
        /// promotion steps, and copies the final SalesPrice into the dependent price fields.
        /// </summary>
        private SalesDetailMaster SetSalesDetailMaster(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty)
        {
            SalesDetailMaster SalesDetailMaster = new SalesDetailMaster();
            SalesDetailMaster.IsStock = obj.IsStock;
            SalesDetailMaster.ItemCode = obj.ItemCode;
            SalesDetailMaster.ItemName = obj.ItemName;
            SalesDetailMaster.barCode = obj.BarCode;
            //首先要根据设置的行业类型确定显示名称，如果行业为百货，面板上显示的名称是ItemName，如果行业是服装，面板上显示的是ItemName+色+码+面料+材料
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Groceries)
            {
                // Groceries shows the plain name and Clothing shows ItemNameColorSize; for any
                // other trade type, the ItemName set above stays.
                SalesDetailMaster.ItemName = obj.ItemName;
            }
            else if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Clothing)
            {
                SalesDetailMaster.ItemName = obj.ItemNameColorSize; ;
            }
            SalesDetailMaster.ItemId = obj.Id;
            // OrgItemName takes the name chosen for the trade type, not always obj.ItemName.
            SalesDetailMaster.OrgItemName = SalesDetailMaster.ItemName;
            SalesDetailMaster.OrgRetailPrice = obj.RetailPrice;
            SalesDetailMaster.RetailPrice = obj.RetailPrice;
            SalesDetailMaster.SalesPrice = obj.RetailPrice;
            SalesDetailMaster.ShopSalesPrice = obj.RetailPrice;
            SalesDetailMaster.CostPrice = obj.PurchasePrice;
            // Each VIP tier that is 0 on the item falls back to the retail price; for example,
            // VipPrice1 0 with RetailPrice 12.5 gives VIPPrice 12.5.
            SalesDetailMaster.VIPPrice = obj.VipPrice1 == 0 ? obj.RetailPrice : obj.VipPrice1;
            SalesDetailMaster.VIPPrice2 = obj.VipPrice2 == 0 ? obj.RetailPrice : obj.VipPrice2;
            SalesDetailMaster.VIPPrice3 = obj.VipPrice3 == 0 ? obj.RetailPrice : obj.VipPrice3;
            SalesDetailMaster.VIPPrice4 = obj.VipPrice4 == 0 ? obj.RetailPrice : obj.VipPrice4;
            SalesDetailMaster.VIPPrice5 = obj.VipPrice5 == 0 ? obj.RetailPrice : obj.VipPrice5;
            // A null gross weight becomes 0, and the weight is rounded to the configured quantity
            // decimals (QtyNumber).
            SalesDetailMaster.grossWeight = Math.Round(obj.grossWeight.GetValueOrDefault(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            // Only the config value "0" turns this off; any other string, empty included, turns it
            // on.
            SalesDetailMaster.IsLinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0") ? false : true;
            // In batch sales, WholePrice1 (or RetailPrice when it is 0) replaces the retail, sales
            // and shop prices, while OrgRetailPrice keeps the true retail price.
            if (SalesStatus == SalesStatusEnum.batch)
            {
                SalesDetailMaster.OrgRetailPrice = obj.RetailPrice;
                SalesDetailMaster.RetailPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                SalesDetailMaster.SalesPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                SalesDetailMaster.WholePrice1 = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                SalesDetailMaster.ShopSalesPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                // WholePrice2 to WholePrice5 are nullable here; null and 0 both fall back to
                // RetailPrice.
                SalesDetailMaster.WholePrice2 = obj.WholePrice2.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice2.GetValueOrDefault();
                SalesDetailMaster.WholePrice3 = obj.WholePrice3.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice3.GetValueOrDefault();
                SalesDetailMaster.WholePrice4 = obj.WholePrice4.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice4.GetValueOrDefault();
                SalesDetailMaster.WholePrice5 = obj.WholePrice5.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice5.GetValueOrDefault();
            }
            // Each call makes a fresh GUID-based id, so two lines built from the same item never
            // share an id.
            SalesDetailMaster.id = DrasaRia.Common.Utils.GuidToStringID();
            SalesDetailMaster.ItemType = obj.ItemType;
            SalesDetailMaster.MeasureFlag = obj.MeasureFlag;
            SalesDetailMaster.BrandId = obj.BrandId;
            SalesDetailMaster.CategoryId = obj.CategoryId;
            SalesDetailMaster.PicPath = obj.ImageName;
            SalesDetailMaster.UnPrice = obj.UnPrice;
            SalesDetailMaster.UnQuantity = obj.UnQuantity;
            SalesDetailMaster.IsLabelPrint = obj.IsLabelPrint;
            SalesDetailMaster.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            SalesDetailMaster.PYCode = obj.PYCode;
            SalesDetailMaster.DeductType = obj.DeductType;
            SalesDetailMaster.DeductValue = obj.DeductValue;
            SalesDetailMaster.IsPoint = obj.IsPoint;
            SalesDetailMaster.PointValue = obj.PointValue;
            SalesDetailMaster.IsSys = obj.IsSys;
            SalesDetailMaster.CategoryName = obj.CateName;
            SalesDetailMaster.BrandName = obj.BrandName;
            SalesDetailMaster.VendorId = obj.VendorId;
            SalesDetailMaster.VendorName = obj.VendorName;
            SalesDetailMaster.Specificateion = obj.Specification;
            SalesDetailMaster.Define1 = obj.Color;
            SalesDetailMaster.Define2 = obj.Size;
            SalesDetailMaster.SelfNum = obj.SelfNum;
            SalesDetailMaster.SourceGoodsId = obj.SourceGoodsId;
            SalesDetailMaster.IsInventory = obj.IsInventory;

            // Counter (shoppe) fields are copied only when the item has a shoppeId, so otherwise
            // they keep the detail's own defaults.
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                SalesDetailMaster.shoppeId = obj.shoppeId;
                SalesDetailMaster.shoppeNo = obj.shoppeNo;
                SalesDetailMaster.shoppeName = obj.shoppeName;
                SalesDetailMaster.lyRate = obj.lyRate;
            }

            // Joins five fields into one comma-separated remark in a fixed order; a null field
            // leaves an empty slot between commas.
            SalesDetailMaster.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);
            SalesDetailMaster.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            SalesDetailMaster.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            SalesDetailMaster.spuCode = obj.SpuCode;
            // Electronic-barcode lines take their amount and quantity from CommonSales using the
            // passed ttlAmt and ttlQty, and the unit-price branch below is skipped.
            if (elecBar)
            {
                SalesDetailMaster.ElecBar = true;
                CommonSales.CalcScanSKUByElecBar(obj, SalesDetailMaster, ttlAmt, ttlQty, null);
            }
            else if (SalesDetailMaster.PriceQtyType == UnPriceQtyType.UnPrice || SalesDetailMaster.PriceQtyType == UnPriceQtyType.UnPriceAndQty)
            {
                // When unit pricing is in effect for this line, every VIP and wholesale tier is
                // set to RetailPrice, so no member or batch tier gives a different price.
                if (SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                {
                    SalesDetailMaster.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
                    SalesDetailMaster.VIPPrice = SalesDetailMaster.RetailPrice;
                    SalesDetailMaster.VIPPrice2 = SalesDetailMaster.RetailPrice;
                    SalesDetailMaster.VIPPrice3 = SalesDetailMaster.RetailPrice;
                    SalesDetailMaster.VIPPrice4 = SalesDetailMaster.RetailPrice;
                    SalesDetailMaster.VIPPrice5 = SalesDetailMaster.RetailPrice;
                    SalesDetailMaster.WholePrice1 = SalesDetailMaster.RetailPrice;
                    SalesDetailMaster.WholePrice2 = SalesDetailMaster.RetailPrice;
                    SalesDetailMaster.WholePrice3 = SalesDetailMaster.RetailPrice;
                    SalesDetailMaster.WholePrice4 = SalesDetailMaster.RetailPrice;
                    SalesDetailMaster.WholePrice5 = SalesDetailMaster.RetailPrice;
                }
            }

            //计算促销单品促销优惠
            if ((elecBar && SysConfig.ElecIsDiscount) || !elecBar)
            {
                // Also requires active promotions, a positive retail price, an item that can take
                // VIP pricing, and a line that is not a free gift.
                if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && SalesDetailMaster.RetailPrice > 0 && SalesDetailMaster.EnjoyVIPPrice && SalesDetailMaster.FreeGoods == false)
                {
                    // The promotion routine works on lists, so the line is wrapped in a
                    // one-element list; the refuse list starts as null and is passed by ref.
                    List<SalesDetailMaster> tDetailList = new List<SalesDetailMaster> { SalesDetailMaster };
                    List<SalesDetailMaster> ListSalesDetailRefuse = null;
                    CommonSales.RefreshSingleSkuProm(null, tDetailList, null, ref ListSalesDetailRefuse, null, true);
                }
            }

            SalesDetailMaster.UnitName = obj.UnitName;
            // These copies come last, after the barcode and promotion steps, so they match
            // SalesPrice as those steps left it.
            SalesDetailMaster.SellingPrice = SalesDetailMaster.SalesPrice;
            SalesDetailMaster.OrgSalesPrice = SalesDetailMaster.SalesPrice;
            SalesDetailMaster.ShopSalesPrice = SalesDetailMaster.SalesPrice;

            return SalesDetailMaster;
        }
        /// <summary>
        /// 打印标签
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // With tag printing turned off in settings, the user is told and the whole form
                // closes.
                if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请在参数设置中开放打印标签功能!");
                    this.Close();
                    return;
                }

                using (System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument())
                {
                    // The printer status is checked only when PrintZhiLing is "0"; the
                    // PrintDocument serves here only to resolve the printer name for that check.
                    if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                    {
                        string ReceivedPrinter = SysConfig.GetInstance().SysINIData.TagPrinter;//从配置文件中获取打印队列
                        // An empty TagPrinter setting falls back to the system default printer.
                        pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(ReceivedPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : ReceivedPrinter; //指定打印设备队列
                        // IsOpenPrint makes the status check happen once: after a success it stays
                        // true and later clicks skip the check, while a failure resets it so the
                        // next click checks again.
                        if (!IsOpenPrint)
                        {
                            IsOpenPrint = true;
                            if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                            {
                                DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                IsOpenPrint = false;
                                return;
                            }
                        }
                    }

                    // The empty-selection check comes after the printer check, so a click with
                    // nothing selected can still mark the printer as checked.
                    if (ListItemCP == null || ListItemCP.Count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要打印的商品标签信息", this.Text);
                        return;
                    }
                    // Only a KGPrice value of "1" turns on per-kilogram pricing for Import.
                    bool kgPrice = SysConfig.GetInstance().SysINIData.KGPrice == "1" ? true : false;
                    Import(ListItemCP, true, kgPrice);
                    // The selection is cleared only after Import returns; if Import throws, the
                    // catch logs the error and the list stays for another try.
                    ListItemCP.Clear();
                    BindSelectedItemCP();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("商品标签打印错误：" + ex.Message);
            }
        }

        private void HiddenFrmKeyword()
        {
            // Hides the search keyboard form only when it exists and is showing.
            if (frmKeyborad != null && frmKeyborad.Visible)
            {
                frmKeyborad.Hide();
            }
        }

        /// <summary>
        /// 右侧商品面板
        /// </summary>
        private void ShowItemList()
        {
            // Builds the 4 by 4 item grid: 15 item buttons plus the paging control in the last
            // cell, placed in row 3 of tRightMenu.
            int ColumnCount = 4;
            int RowCount = 4;

            tabPanelRightContent = new System.Windows.Forms.TableLayoutPanel();
            this.tRightMenu.Controls.Add(this.tabPanelRightContent, 0, 3);
            tabPanelRightContent.ColumnCount = ColumnCount;
            //8、按列数把面板平均分成几份
            for (int i = 1; i <= ColumnCount; i++)
            {
                // Each column gets an equal 25 percent, and each row below gets the same.
                float sColumnCount = 100f / ColumnCount;
                tabPanelRightContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, sColumnCount));
            }
            tabPanelRightContent.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPanelRightContent.Location = new System.Drawing.Point(4, 106);
            tabPanelRightContent.Name = "tabPanelRightContent";
            tabPanelRightContent.RowCount = RowCount;
            //按行数把面板平均分成几份
            for (int i = 1; i <= RowCount; i++)
            {
                float sRowCount = 100f / RowCount;
                tabPanelRightContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, sRowCount));
            }
            tabPanelRightContent.Size = new System.Drawing.Size(769, 513);
            tabPanelRightContent.TabIndex = 1;


            //判断商品按钮字体大小和显示样式
            int btnFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;

            // One cell is kept for the UCNav, so the page size is 15; the search code relies on
            // the nav sitting at this index.
            nRightPageSize = ColumnCount * RowCount - 1;
            UCItem uciBtn;
            for (int i = 0; i < nRightPageSize; i++)
            {
                // The buttons are built without an item (empty text) and with the configured font,
                // code and image display options.
                uciBtn = new UCItem(btnFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                uciBtn.BackColor = ColorTranslator.FromHtml("#339933");
                uciBtn.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                uciBtn.Dock = System.Windows.Forms.DockStyle.Fill;
                tabPanelRightContent.Controls.Add(uciBtn);
            }
            //上一页下一页控件
            UCNav ctrNav = new UCNav(btnFontSize, G_FontName);
            // Both paging arrows use the same handlers as the search results, so paging goes
            // through nRightPageSize and nRightTTLPage.
            ctrNav.NavMenuLeft += new EventHandler(btnLeftItem_Click);
            ctrNav.NavMenuRight += new EventHandler(btnRightItem_Click);
            ctrNav.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPanelRightContent.Controls.Add(ctrNav);
        }

        /// <summary>
        /// 右侧商品面板 选中零售价键盘
        /// </summary>
        private void ShowItemListKeyboard()
        {
            // Same layout as ShowItemList but 4 by 2, giving 7 item buttons plus the nav, placed
            // in row 4 for when the search keyboard is shown.
            int ColumnCount = 4;
            int RowCount = 2;

            tabPanelRightContentKeyboard = new System.Windows.Forms.TableLayoutPanel();
            this.tRightMenu.Controls.Add(this.tabPanelRightContentKeyboard, 0, 4);
            tabPanelRightContentKeyboard.ColumnCount = ColumnCount;
            //8、按列数把面板平均分成几份
            for (int i = 1; i <= ColumnCount; i++)
            {
                float sColumnCount = 100f / ColumnCount;
                tabPanelRightContentKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, sColumnCount));
            }
            tabPanelRightContentKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPanelRightContentKeyboard.Location = new System.Drawing.Point(4, 106);
            tabPanelRightContentKeyboard.Name = "tabPanelRightContentKeyboard";
            tabPanelRightContentKeyboard.RowCount = RowCount;
            //按行数把面板平均分成几份
            for (int i = 1; i <= RowCount; i++)
            {
                float sRowCount = 100f / RowCount;
                tabPanelRightContentKeyboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, sRowCount));
            }
            tabPanelRightContentKeyboard.Size = new System.Drawing.Size(769, 513);
            tabPanelRightContentKeyboard.TabIndex = 1;

            //判断商品按钮字体大小和显示样式
            int btnFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;

            // This overwrites nRightPageSize with 7, so whichever grid was built last sets the
            // page size used by the search.
            nRightPageSize = ColumnCount * RowCount - 1;
            UCItem uciBtn;
            for (int i = 0; i < nRightPageSize; i++)
            {
                uciBtn = new UCItem(btnFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                uciBtn.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                uciBtn.Dock = System.Windows.Forms.DockStyle.Fill;
                uciBtn.BackColor = ColorTranslator.FromHtml("#339933");
                tabPanelRightContentKeyboard.Controls.Add(uciBtn);
            }
            //上一页下一页控件
            UCNav ctrNav = new UCNav(btnFontSize, G_FontName);
            ctrNav.NavMenuLeft += new EventHandler(btnLeftItem_Click);
            ctrNav.NavMenuRight += new EventHandler(btnRightItem_Click);
            ctrNav.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPanelRightContentKeyboard.Controls.Add(ctrNav);
        }

        #region 统一加载顶部类别菜单
        /// <summary>
        /// 统一加载顶部类别菜单
        /// </summary>
        private void ShowTopMenuList()
        {
            // Loads the root categories used as top menu entries; a null or empty result hides the
            // item menu further down.
            CatItemList = CategoryBLL.getInstance().GetModelByRootPrepackaging();

            tabPanelTopMenu = new TablePanelEx();
            tabPanelTopMenu.BackColor = Color.FromArgb(0, 117, 155);
            tabPanelTopMenu.Name = "tabPanelTopMenu";
            tabPanelTopMenu.Dock = DockStyle.Fill;
            tabPanelTopMenu.Padding = new Padding(0);
            tabPanelTopMenu.Margin = new Padding(0);
            // Any earlier panel with this name is removed first, so calling this again replaces
            // the menu instead of stacking a second one.
            tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenu");
            this.tRightTopMeun.Controls.Add(this.tabPanelTopMenu, 0, 0);

            // A configured column count of 1 or less keeps the current nCatPageSize; a larger
            // count also sets the size of the second-level menu.
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                nCatPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
                nCatSecondPageSize = nCatPageSize;
            }
            tabPanelTopMenu.Controls.Clear();
            tabPanelTopMenu.ColumnCount = nCatPageSize;

            //8、按列数把面板平均分成几份
            for (int i = 0; i < nCatPageSize; i++)
            {
                // Every column gets the same percent weight, so the columns share the width
                // equally; for example, 4 columns each get (100/4)*100 = 2500.
                tabPanelTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (100 / nCatPageSize) * 100));
            }
            tabPanelTopMenu.RowCount = 1;
            tabPanelTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));


            // The second-level menu panel is built only when child categories are to be shown;
            // otherwise RemoveRightSecondMeun takes its row away.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tabPanelSecondMenu = new TablePanelEx();
                tabPanelSecondMenu.BackColor = Color.FromArgb(0, 117, 155);
                tabPanelSecondMenu.Name = "tabPanelSecondMenu";
                tabPanelSecondMenu.Dock = DockStyle.Fill;
                tabPanelSecondMenu.Padding = new Padding(0);
                tabPanelSecondMenu.Margin = new Padding(0);
                tRightSecondMeun.Controls.RemoveByKey("tabPanelSecondMenu");
                this.tRightSecondMeun.Controls.Add(this.tabPanelSecondMenu, 0, 0);
                tabPanelSecondMenu.Controls.Clear();
                tabPanelSecondMenu.ColumnCount = nCatSecondPageSize;
                for (int i = 0; i < nCatPageSize; i++)
                {
                    tabPanelSecondMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (100 / nCatPageSize) * 100));
                }
                tabPanelSecondMenu.RowCount = 1;
                tabPanelSecondMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }

            if (CatItemList != null && CatItemList.Count > 0)
            {
                //21、判断顶部主菜单数量，是否需要显示顶部的上一页下一页按钮
                if (CatItemList.Count <= nCatPageSize)
                {
                    btnLeftCat.Visible = false;
                    btnRightCat.Visible = false;
                }
                else
                {
                    btnLeftCat.Visible = true;
                    btnRightCat.Visible = true;
                }
                // Pages round up; for example, 10 categories with 4 columns give 3 pages, and page
                // 1 is bound at once.
                nCatTTLPage = (int)Math.Ceiling((double)CatItemList.Count * 1 / nCatPageSize);
                BindTopMenu(1);
            }
            else
            {
                // With no categories, the whole right menu area is hidden along with the paging
                // buttons.
                this.tRightMenu.Visible = false;
                btnLeftCat.Visible = false;
                btnRightCat.Visible = false;
            }
        }
        # endregion

        private void formTimer_Tick(object sender, EventArgs e)
        {
            // Fades the form in by 0.2 opacity per tick and stops the timer once it is fully
            // opaque.
            if (this.Opacity >= 1)
            {
                formTimer.Stop();
            }
            else
            {
                this.Opacity += 0.2;
            }
        }

        /// <summary>
        /// 如果不是多子菜单隐藏第二级菜单
        /// </summary>
        private void RemoveRightSecondMeun()
        {
            // With child categories turned off, the second menu is removed and row 2 is set to
            // zero height so the other rows take its space.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild == false)
            {
                this.tRightMenu.Controls.Remove(this.tRightSecondMeun);
                this.tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
            }
        }
    }
}
