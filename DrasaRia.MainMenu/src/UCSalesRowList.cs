/*
 * A WinForms panel that shows the current bill as one UCSalesRow control per SalesDetailMaster
 * item, keeps the item list behind those rows, and computes the displayed amount due with the
 * configured rounding. AddSalesItem appends an item and its row, RemoveUCSalesRow takes one out
 * and renumbers the rest, and GetCurrentSalesRow or a row's Selected event changes which row is
 * current. The current row is marked by its back colour, which AddSalesItem later reads back to
 * find the row to un-highlight, and by larger fonts. Reading ShopTTLSalesAmt also sets RoundAmt as
 * a side effect. The same file defines TableTransferParam and TransferParam, two event-argument
 * bags that carry table, item and pricing data between screens, plus the small TdSales holder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.CustManage.Entity;
using System.ComponentModel;
using CommonHelper;
using DrasaRia.Sockets;
using DrasaRia.SysManageUI;
using DrasaRia.ItemManage;
using DrasaRia.SysManage;
using DrasaRia.MainMenu;
using DrasaRia.Common;
using DrasaRia.ItemManageUI;
using DrasaRia.API;
using DrasaRia.Device;
using DrasaRia.ResultModel;
using DrasaRia.CustManageUI;
using DrasaRia.GoodTraffic;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Rows are added as child controls in sale order, so the oldest visible row is child 0 and the
    /// newest is the last child.
    /// </summary>
    public class UCSalesRowList : TableLayoutPanel
    {
        private static readonly Color LineBackColor = Color.FromArgb(230, 239, 252);

        private System.ComponentModel.IContainer components;//关于某个component对象使用资源。   

        /// <summary>
        /// Public and shared with callers. The default constructor creates it, the constructor
        /// taking a row leaves it unset, and AddSalesItem creates it on demand when it is null.
        /// </summary>
        public List<SalesDetailMaster> SalesItemList;//Bill表

        /// <summary>
        /// Points at the most recently added or re-highlighted row. AddSalesItem and
        /// RemoveUCSalesRow both overwrite it, so the value passed to the constructor lasts only
        /// until the first add.
        /// </summary>
        public UCSalesRow ucSalesRow { get; set; }

        /// <summary>
        /// Stores the given row only. It does not create SalesItemList, so ShopTTLSalesAmt returns
        /// 0 until AddSalesItem builds the list.
        /// </summary>
        public UCSalesRowList(UCSalesRow _ucSalesRow)
        {
            this.InitializeComponent();

            this.ucSalesRow = _ucSalesRow;
        }

        /// <summary>
        /// 金额取整方式(5,分位四舍五入0.1)
        /// </summary>
        public string AmountRoundType { get; set; }
        /// <summary>
        /// 凑整金额
        /// </summary>
        public decimal RoundAmt { get; set; }
        /// <summary>
        /// 合计应收金额
        /// </summary>
        public decimal TTLSalesAmt { get; set; }
        /// <summary>
        /// 页面显示应收金额（bill表）
        /// </summary>
        public decimal ShopTTLSalesAmt
        {
            get
            {
                // RoundAmt is reset on every read, so it only holds a valid value right after this
                // getter runs.
                RoundAmt = 0;
                if (SalesItemList == null)
                    return 0.00M;

                bool isNegative = false;

                // Free items (IsFree "1") and items with IsTimesDK "1" add nothing to the amount
                // due. The sum is first rounded to 3 decimals.
                decimal saleAmout = Math.Round(SalesItemList.Where(p=>p.IsFree != "1" && p.IsTimesDK != "1").Sum(p => p.ShopSalesAmt), 3);//应收金额
                //附加费为负数时获取不到   应收=销售+附加
                decimal changeAmt = Math.Abs(ShopTTLDicItemAmt);//附加费
                // Rounding works on the magnitude only. For example, -12.37 is handled as 12.37
                // and the sign is put back at the end, so a refund rounds the same way as a sale.
                if(saleAmout < 0)
                {
                    isNegative = true;
                    saleAmout = Math.Abs(saleAmout);
                }
                saleAmout += changeAmt;
                decimal result = saleAmout;

                //凑整
                if(DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.FenNotRound)
                {
                    // Type "1" drops everything after the decimal point. For example, 12.37 gives
                    // 12 and RoundAmt 0.37. Any type value not handled below, including null,
                    // leaves the amount unrounded and RoundAmt 0.
                    if (AmountRoundType == "1")
                    {
                        result = Math.Floor(saleAmout);
                    }
                    else if (AmountRoundType == "2")
                    {
                        // Type "2" cuts the amount down to one decimal place. For example, 12.37
                        // gives 123.7, floored to 123, then 12.3, so RoundAmt is 0.07.
                        result = Math.Floor(saleAmout * 10) / 10;
                    }
                    else if (AmountRoundType == "3")
                    {
                        // Type "3" rounds to a whole number with halves going up. For example,
                        // 12.5 gives 13, so RoundAmt is -0.5, a negative value that means the
                        // amount was raised.
                        result = Math.Round(saleAmout, 0, MidpointRounding.AwayFromZero);//这个方法保留有效位数 
                    }
                    else if (AmountRoundType == "4")
                    {
                        // Type "4" rounds to one decimal place with halves going up. For example,
                        // 12.35 gives 12.4 and RoundAmt -0.05.
                        result = Math.Round(saleAmout, 1, MidpointRounding.AwayFromZero);//这个方法保留有效位数 
                    }
                    else if (AmountRoundType == "5") //对分舍去（刷卡付款使用）
                    {
                        // Type "5" splits the decimal text at the point and keeps the whole part
                        // plus 0.5 when the fraction, rounded to 2 places, is at least 0.5. For
                        // example, 12.68 gives 12.5 (RoundAmt 0.18) and 12.37 gives 12 (RoundAmt
                        // 0.37).
                        string SaleTTLAmt = saleAmout.ToString();

                        if (SaleTTLAmt.Contains("."))
                        {
                            string[] str_a = SaleTTLAmt.Split('.');
                            if (str_a.Length == 2)
                            {
                                if (decimal.Round(decimal.Parse(("0." + str_a[1])), 2) >= 0.5M)
                                {
                                    result = decimal.Parse(str_a[0]) + 0.5M;
                                }
                                else
                                {
                                    result = decimal.Parse(str_a[0]);
                                }
                            }
                            else
                            {
                                result = saleAmout;
                            }
                        }
                        else
                        {
                            result = saleAmout;
                        }
                    }
                    // RoundAmt is always the amount before rounding minus the amount after. It is
                    // computed on the magnitude, so it stays positive for a negative bill that was
                    // rounded down.
                    RoundAmt = saleAmout - result;
                }
                else
                {
                    // When rounding is turned off in the configuration, the displayed amount keeps
                    // its fractions, and RoundAmt comes instead from the per-item RoundAmt values
                    // of the same non-free items.
                    RoundAmt = Math.Round(SalesItemList.Where(p => p.IsFree != "1" && p.IsTimesDK != "1").Sum(p => p.RoundAmt), 2);//应收金额
                }
                
                //负数金额
                if (isNegative)
                {
                    // Puts back the sign removed earlier. For example, -12.37 with type "1"
                    // returns -12.
                    result = -result;
                }

                return result;
            }
        }
        /// <summary>
        /// 总附加费
        /// </summary>
        public decimal ShopTTLDicItemAmt
        {
            get 
            {
                // Unlike the sales sum above, this adds up the surcharge of every item, free ones
                // included, rounded to 2 decimals. ShopTTLSalesAmt then adds its absolute value.
                return Math.Round(SalesItemList.Sum(p => p.DicItemAmt), 2);
            }
        }

        public UCSalesRowList()
        {
            this.SalesItemList = new List<SalesDetailMaster>();
        }

        /// <summary>
        /// 当前选择
        /// </summary>
        [Bindable(false), Browsable(false)]
        public UCSalesRow CurrentUCSales { get; set; }

        /// <summary>
        /// 获取Item
        /// </summary>
        public event SelectSalesItemEventHandler Selected;

        /// <summary>
        /// 获取商品
        /// </summary>
        [Bindable(false), Browsable(false)]
        public SalesDetailMaster CurrentSalesItem
        {
            get
            {
                // Gives null when no row is current, for example after the last row was removed.
                if (this.CurrentUCSales == null)
                {
                    return null;
                }

                return this.CurrentUCSales.salesItem;
            }
        }

        /// <summary>
        /// Appends objItem to the list only when AddValue is true. With false, a row is built for
        /// an item the caller already holds, and the list is left as it is. A null item is ignored.
        /// </summary>
        public void AddSalesItem(SalesDetailMaster objItem, bool AddValue)
        {
            if (objItem == null)
            {
                return;
            }

            if (this.SalesItemList == null)
            {
                this.SalesItemList = new List<SalesDetailMaster>();
            }
            else
            {
                // Removes any child named "lblChangeAmt" whenever the list already existed. If no
                // such child exists, the call does nothing.
                this.Controls.RemoveByKey("lblChangeAmt");
            }

            if (AddValue)
            {
                this.SalesItemList.Add(objItem);
            }

            // The number of rows that fit, as panel height divided by row height. For example, a
            // panel 400 high with rows 50 high holds 8 rows.
            var tmpMaxRecCnt = this.Height / SysConfig.GetInstance().SysINIData.ShoppingHeight;  //计算最大容量
            int fontSize = Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
            
            foreach (Control uc in this.Controls)
            {
                var getUCSalesRow = uc as UCSalesRow;
                // Finds the previously highlighted row by its exact highlight colour and restores
                // the normal colour, which differs by one step in the last hex digit. It also
                // restores the smaller fonts (size -1 bold for the name, size -3 for the rest).
                if (getUCSalesRow != null && getUCSalesRow.BackColor == ColorTranslator.FromHtml("#f8f1e5"))
                {
                    getUCSalesRow.BackColor = ColorTranslator.FromHtml("#f8f1e6");
                    getUCSalesRow.ForeColor = Color.Black;
                    getUCSalesRow.lblSalesPrice.ForeColor = Color.Black;
                    getUCSalesRow.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize - 1, FontStyle.Bold);
                    Font subTitleFont = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize - 3);
                    getUCSalesRow.lblSalesPrice.Font = subTitleFont;
                    getUCSalesRow.lblRetailPrice.Font = subTitleFont;
                    getUCSalesRow.lblSalesQty.Font = subTitleFont;
                    getUCSalesRow.lblSalesAmt.Font = subTitleFont;
                }
            }

            // Each new row becomes the current row. It gets the highlight colour, a bold name at
            // the configured size and the other labels at size -2.
            this.ucSalesRow = new UCSalesRow()
            {
                Height = SysConfig.GetInstance().SysINIData.ShoppingHeight - 4,
            };

            this.ucSalesRow.BackColor = ColorTranslator.FromHtml("#f8f1e5");
            this.ucSalesRow.ForeColor = ColorTranslator.FromHtml("#ff6c00");
            this.ucSalesRow.lblSalesPrice.ForeColor = ColorTranslator.FromHtml("#ff6c00");
            this.ucSalesRow.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize, FontStyle.Bold);
            Font subJSTitleFont = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize - 2);
            this.ucSalesRow.lblRetailPrice.Font = subJSTitleFont;
            this.ucSalesRow.lblSalesPrice.Font = subJSTitleFont;
            this.ucSalesRow.lblSalesQty.Font = subJSTitleFont;
            this.ucSalesRow.lblSalesAmt.Font = subJSTitleFont;

            // Binds the item so the row's salesItem is the object in SalesItemList.
            // RemoveUCSalesRow and GetCurrentSalesRow depend on this link.
            ucSalesRow.SetDataSource(objItem);
            _ = Screen.PrimaryScreen.Bounds.Width;
             
            // Row clicks reach OnSelected, which updates CurrentUCSales and raises this panel's
            // Selected event.
            this.ucSalesRow.Selected += new SelectSalesItemEventHandler(OnSelected);
            this.ucSalesRow.Width = this.Width;
            this.ucSalesRow.Margin = new Padding(1);

            // When the panel is full, the oldest row control is dropped to make room. Its item
            // stays in SalesItemList, so totals still include it.
            if (this.Controls.Count > 0 && this.Controls.Count >= tmpMaxRecCnt)
            {
                this.Controls.RemoveAt(0);
            }

            this.Controls.Add(this.ucSalesRow);
            //加完数据后调显示算在前才起作用
            ucSalesRow.lblRetailPrice.Location = new Point(ucSalesRow.lblRetailPrice.Location.X + 20, ucSalesRow.lblRetailPrice.Location.Y);
            ucSalesRow.lblSalesAmt.Location = new Point(ucSalesRow.lblSalesAmt.Location.X + 20, ucSalesRow.lblSalesAmt.Location.Y);
            // The newly added row is the current selection, so CurrentSalesItem returns objItem.
            this.CurrentUCSales = this.ucSalesRow;
            this.PerformLayout();//立即更新scrollbar

            // Scrolls so the new row at the bottom is visible. PerformLayout runs first so the
            // scroll range already includes the new row.
            this.ScrollControlIntoView(this.ucSalesRow);
            // Processes pending window messages so the new row paints before the caller goes on.
            Application.DoEvents();
        }
        
        /// <summary>
        /// Asks every row control still shown to redraw from its bound item. Items whose rows were
        /// dropped at capacity are not refreshed.
        /// </summary>
        public void RefreashAllData()
        {
            foreach (object cUC in this.Controls)          
            {
                if (cUC is UCSalesRow)
                {
                    var getUCSalesRow = (UCSalesRow)cUC;
                    getUCSalesRow.RefreshData();
                }
            }           
        }

        /// <summary>
        /// Removes the row and its item, renumbers the remaining items and makes the last remaining
        /// row current. A null row or an empty panel returns without change.
        /// </summary>
        public void RemoveUCSalesRow(UCSalesRow uc)
        {
            if (uc == null)     return;
            if (this.Controls.Count <= 0)     return;

            // GetChildIndex throws an ArgumentException if uc is not a child of this panel.
            int iChildIndex = this.Controls.GetChildIndex(uc);
            if (iChildIndex != 0)
            {
                uc.Selected -= OnSelected;
            }

            // Removes the item bound to the row from the list, so totals no longer count it.
            SalesItemList.Remove(uc.salesItem);
            this.Controls.RemoveAt(iChildIndex);

            int nNewNum = 0;
            int fontSize = Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
            // Sorts the remaining items by LineNo and renumbers them from 1 so there are no gaps.
            // For example, line numbers 1, 2, 4 become 1, 2, 3.
            foreach (var item in SalesItemList.OrderBy(p=>p.LineNo).ToList())
            {
                item.LineNo = nNewNum + 1;
                nNewNum += 1;
            }

            //将倒数第二个颜色设为黄色
            if (Controls.Count > 0)
            {
                // Only a UCSalesRow as the last control is restyled; any other control there is
                // skipped.
                var getUCSalesRow = Controls[Controls.Count - 1] as UCSalesRow;
                // If the last child is not a UCSalesRow, ucSalesRow becomes null and
                // CurrentUCSales keeps its old value.
                this.ucSalesRow = getUCSalesRow;
                if (getUCSalesRow != null)
                {
                    getUCSalesRow.BackColor = ColorTranslator.FromHtml("#f8f1e5");
                    getUCSalesRow.ForeColor = ColorTranslator.FromHtml("#ff6c00");
                    getUCSalesRow.lblSalesPrice.ForeColor = ColorTranslator.FromHtml("#ff6c00");
                    getUCSalesRow.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize, FontStyle.Bold);
                    Font subTitleFont = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize - 2);
                    getUCSalesRow.lblRetailPrice.Font = subTitleFont;
                    getUCSalesRow.lblSalesPrice.Font = subTitleFont;
                    getUCSalesRow.lblSalesQty.Font = subTitleFont;
                    getUCSalesRow.lblSalesAmt.Font = subTitleFont;
                    // Removing the handler before adding it again keeps OnSelected attached only
                    // once, even if this row was already subscribed.
                    getUCSalesRow.Selected -= OnSelected;
                    getUCSalesRow.Selected += new SelectSalesItemEventHandler(OnSelected);

                    this.CurrentUCSales = getUCSalesRow;
                    this.ucSalesRow = getUCSalesRow;
                    this.ScrollControlIntoView(getUCSalesRow);
                    Application.DoEvents();
                }
            }
            else
            {
                // With no rows left there is no current row, so CurrentSalesItem returns null.
                this.CurrentUCSales = null;
            }
        }

        /// <summary>
        /// 选中商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnSelected(object sender, SelectSalesItemEventArgs e)
        {
            // Records the clicked row before forwarding the event, so handlers of Selected can
            // read CurrentUCSales or CurrentSalesItem. The forwarded event has this panel as
            // sender.
            this.CurrentUCSales = e.UCSalesRow;

            if (this.Selected != null)
            {
                this.Selected(this, e);
            }
        }
        
        /// <summary>
        /// 析构
        /// </summary>
        ~UCSalesRowList()
        {
            this.SalesItemList = null;
        }

        /// <summary>
        /// 上下移动商品选项
        /// </summary>
        /// <param name="uc"></param>
        public void UpCurrentUC(UCSalesRow uc)
        {
            if (uc != null)
            {
                // Passes the row to its own UpCurrentUC method; a null row is ignored.
                uc.UpCurrentUC(uc);
            }
        }

        /// <summary>
        /// 切换选择
        /// </summary>
        /// <param name="objDetail"></param>
        public void GetCurrentSalesRow(SalesDetailMaster objDetail)
        {
            // Resets every row to the normal style, then highlights the row whose item has the
            // same id as objDetail. If no row matches, none is highlighted and CurrentUCSales
            // keeps its old value.
            int fontSize = Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
            if (this.Controls != null && this.Controls.Count > 0)
            {
                foreach (Control tmpUC in this.Controls)
                {
                    var getUCSalesRow = tmpUC as UCSalesRow;
                    if (getUCSalesRow != null)
                    {
                        // Each row is named after its item id so that Controls.Find below can find
                        // it by objDetail.id.
                        getUCSalesRow.Name = getUCSalesRow.salesItem.id;
                        getUCSalesRow.BackColor = ColorTranslator.FromHtml("#f8f1e6");
                        getUCSalesRow.ForeColor = Color.Black;
                        getUCSalesRow.lblSalesPrice.ForeColor = Color.Black;
                        getUCSalesRow.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize - 1, FontStyle.Bold);
                        Font subTitleFont = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize - 3);
                        getUCSalesRow.lblSalesPrice.Font = subTitleFont;
                        getUCSalesRow.lblRetailPrice.Font = subTitleFont;
                        getUCSalesRow.lblSalesQty.Font = subTitleFont;
                        getUCSalesRow.lblSalesAmt.Font = subTitleFont;
                    }
                }

                // Searches nested child controls too and takes the first control with that name.
                Control[] tmpC = this.Controls.Find(objDetail.id, true);
                if (tmpC != null && tmpC.Count() > 0)
                {
                    this.CurrentUCSales = tmpC[0] as UCSalesRow;
                    this.CurrentUCSales.BackColor = ColorTranslator.FromHtml("#f8f1e5");
                    this.CurrentUCSales.ForeColor = ColorTranslator.FromHtml("#ff6c00");
                    this.CurrentUCSales.lblSalesPrice.ForeColor = ColorTranslator.FromHtml("#ff6c00");
                    this.CurrentUCSales.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize, FontStyle.Bold);
                    Font subJSTitleFont = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, fontSize - 2);
                    this.CurrentUCSales.lblRetailPrice.Font = subJSTitleFont;
                    this.CurrentUCSales.lblSalesPrice.Font = subJSTitleFont;
                    this.CurrentUCSales.lblSalesQty.Font = subJSTitleFont;
                    this.CurrentUCSales.lblSalesAmt.Font = subJSTitleFont;
                }
            }
        }

        /// <summary>
        /// 清理使用过的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent only on an explicit Dispose,
            // not during finalization, then lets the base panel release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    /// <summary>
    /// 转台参数
    /// </summary>
    public class TableTransferParam : EventArgs
    {
        #region 属性集
        /// <summary>
        /// Carries table, area, staff and salesman data with the bill's items and notes as event
        /// data. It has no logic, only values that callers set.
        /// </summary>
        public string Title { get; set; }
        public string StoreId { get; set; }
        public string StoreSysCode { get; set; }
        public string AreaId { get; set; }
        public string AreaCode { get; set; }
        public string AreaName { get; set; }
        public string TableId { get; set; }
        public string TableCode { get; set; }
        public string TableName { get; set; }
        public int? TableStatus { get; set; }
        public decimal? PersonNum { get; set; }
        public decimal? PreAmt { get; set; }
        public string StaffCode { get; set; }
        public string StaffId { get; set; }
        public string StaffName = "";
        /// <summary>
        /// The three salesman properties use backing fields that start as "", so they read as empty
        /// text, not null, until set.
        /// </summary>
        public string salesmanId1 { get { return _salesmanid1; } set { _salesmanid1 = value; } }
        public string salesmanCode1 { get { return _salesmancode1; } set { _salesmancode1 = value; } }
        public string salesmanName1 { get { return _salesmanname1; } set { _salesmanname1 = value; } }
        public decimal? SalesDeductRate = 0.0M;

        private string _salesmanid1 = "";
        private string _salesmancode1 = "";
        private string _salesmanname1 = "";

        public APIStoreTable apiStoreTable { get; set; }
        /// <summary>
        /// 点击的区域信息和桌台信息
        /// </summary>
        public CustMaster SelectedCustomer { get; set; }
         /// <summary>
         /// 桌台关系
         /// </summary>
        public List<AreaTableBillingP> areaTableList { get; set; }
        /// <summary>
        /// 是否P端点单
        /// </summary>
        public bool isPBilling { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 开台时间 
        /// </summary>
        public string createdByTime { get; set; }
        /// <summary>
        /// 菜品详情
        /// </summary>
        public List<SalesDetailMaster> lstSalesDetail { get; set; }
        /// <summary>
        /// 是否江苏点污菜品
        /// </summary>
        public string jsMode { get; set; }
        #endregion

        #region 构造
        #endregion
    }

    /// <summary>
    /// 转台参数
    /// </summary>
    public class TransferParam : EventArgs
    {
        #region 属性集
        /// <summary>
        /// 折计量单位
        /// </summary>
        public string MeasureFlag { get; set; }
        /// <summary>
        /// 计量类型
        /// </summary>
        public MeasureFlagType FlagType
        {
            get
            {
                // Maps MeasureFlag to a measure type, ignoring case and treating null as "". "Z",
                // "S" and "J" map to their own types. For example, "s" gives S, and any other
                // value, null included, gives C.
                MeasureFlagType measureType = MeasureFlagType.C;
                if (String.Compare(this.MeasureFlag ?? "", "Z", true) == 0)
                {
                    measureType = MeasureFlagType.Z;
                }
                if (String.Compare(this.MeasureFlag ?? "", "S", true) == 0)
                {
                    measureType = MeasureFlagType.S;
                }
                if (String.Compare(this.MeasureFlag ?? "", "J", true) == 0)
                {
                    measureType = MeasureFlagType.J;
                }
                return measureType;
            }
        }
        /// <summary>
        /// 会员价
        /// </summary>
        public string IsEnjoyVIPPrice { get; set; }
        /// <summary>
        /// 成本价
        /// </summary>
        public decimal CostPrice { get; set; }
        /// <summary>
        /// 营业员编码1
        /// </summary>
        public string SalespersonCode { get; set; }
        /// <summary>
        /// 营业员名称1
        /// </summary>
        public string SalespersonName { get; set; }
        /// <summary>
        /// 营业员Id1
        /// </summary>
        public string SalespersonId { get; set; }
        /// <summary>
        /// 员工折
        /// </summary>
        public decimal SalesDeductRate { get; set; }

        /// <summary>
        /// 备用1  边框色  如FFF,333
        /// </summary>
        public string Define1 { get; set; }
        /// <summary>
        /// 备用2  背景色  如FFF,333
        /// </summary>
        public string Define2 { get; set; }
        /// <summary>
        /// 备用3  配套组数量限制
        /// </summary>
        public string Define3 { get; set; }
        public string Define4 { get; set; }
        public string Define5 { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal SinglePrice { get; set; }
        /// <summary>
        /// 会员价
        /// </summary>
        public decimal? VipPrice { get; set; }
        /// <summary>
        /// 销售价
        /// </summary>
        public decimal SalesPrice { get; set; }
        /// <summary>
        /// 总计
        /// </summary>
        public decimal TTLAmount { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal SalesQty { get; set; }
        /// <summary>
        /// 修改类型，true:修改价格和数量；false:修改数量
        /// </summary>
        public bool UpdateType { get; set; }

        /// <summary>
        /// 授权菜编码
        /// </summary>
        public List<System.Collections.DictionaryEntry> DicAuthority { get; set; }


        public string SpuId { get; set; }
        public string SpuCode { get; set; }
        public string SpuName { get; set; }

        public string ItemId { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string externCode { get; set; }

        public string mapCode { get; set; }
        public string stkmapCode { get; set; }
        /// <summary>
        /// 最小配料Id
        /// </summary>
        public string minPgItemId { get; set; }
        /// <summary>
        /// 最小配料编码
        /// </summary>
        public string minPgItemCode { get; set; }
        /// <summary>
        /// 最小配料名称
        /// </summary>
        public string minPgItemName { get; set; }
        /// <summary>
        /// 配料产生的数量
        /// </summary>
        public decimal mapCodeQty { get; set; }

        /// <summary>
        /// 动态款
        /// </summary>
        public List<ItemDynamicAttrHMaster> DynamicAttrList { get; set; }

        public object Key { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// 打印图像
        /// </summary>
        public Image PrintImg { get; set; }
        /// <summary>
        /// 电子条形码
        /// </summary>
        public bool ElecBar { get; set; }

        /// <summary>
        /// 促销总金额
        /// </summary>
        public decimal? TtlAmt { get; set; }
        /// <summary>
        /// 促销总数量
        /// </summary>
        public decimal? TtlQty { get; set; }

        /// <summary>
        /// 取赠品
        /// </summary>
        public bool IsFree { get; set; }

        /// <summary>
        /// 原赠送比率
        /// </summary>
        public decimal OrglyRate { get; set; }
        /// <summary>
        /// 赠送比率
        /// </summary>
        public decimal lyRate { get; set; }
        /// <summary>
        /// 菜品价格为0的标记
        /// </summary>
        public bool PriceIsZero { get; set; }
        /// <summary>
        /// 点击的区域信息和桌台信息
        /// </summary>
        public CustMaster SelectedCustomer { get; set; }
        /// <summary>
        /// 该单据下所有菜品
        /// </summary>
        public List<SalesDetailMaster> SalesItemList { get; set; }
        /// <summary>
        /// 点击List中所选的菜品实体
        /// </summary>
        public SalesDetailMaster CurrentSalesDetail { get; set; }
        /// <summary>
        /// 点击菜品
        /// </summary>
        public ItemMaster CurrentItem { get; set; }

        public bool ChangeQty { get; set; }

        #region 转台属性 无线点餐属性
        /// <summary>
        /// 转台Id(排队id也使用)
        /// </summary>
        public string TableId { get; set; }
        /// <summary>
        /// 转台No(排队No也使用)
        /// </summary>
        public string TableNo { get; set; }
        /// <summary>
        /// 转台名称
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 区域Id
        /// </summary>
        public string AreaId { get; set; }
        /// <summary>
        /// 区域编码
        /// </summary>
        public string AreaCode { get; set; }
        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// 台位人数
        /// </summary>
        public string TablePeople { get; set; }
        /// <summary>
        /// 茶位费
        /// </summary>
        public decimal TeaAmt { get; set; }
        /// <summary>
        /// 服务费
        /// </summary>
        public decimal ServiceFee { get; set; }
        /// <summary>
        /// 餐位费合计
        /// </summary>
        public decimal TtlTeaAmt { get; set; }
        /// <summary>
        /// 堂食餐垫费
        /// </summary>
        public decimal BoxFee { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>
        public int PrintNum { get; set; }
        /// <summary>
        /// 最近打印时间
        /// </summary>
        public string PrintTime { get; set; }
        /// <summary>
        /// 查看外卖订单：> 0  查看自取订单：地址ID
        /// </summary>
        public string SelfAddrId { get; set; }
        /// <summary>
        /// 动作类型
        /// </summary>
        public ActionTypes ActionType
        {
            get;
            set;
        }
        /// <summary>
        /// 转台类型
        /// </summary>
        public TableTypes TableType
        {
            get;
            set;
        }

        /// <summary>
        /// 转台对象
        /// </summary>
        public StoreTable storeTable
        {
            get;
            set;
        }
        /// <summary>
        /// 点餐显示收银菜品属性组对象
        /// </summary>
        public SalesCommonMaster SalesCommon
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// 配套组明细
        /// </summary>
        public List<ItemComBoGroup> LstComboGroup { get; set; }

        /// <summary>
        /// 配套组内菜品
        /// </summary>
        public List<ItemComBo> LstCombo { get; set; }
        /// <summary>
        /// 配套内菜品
        /// </summary>
        public List<ItemMaster> LstItems { get; set; }

        /// <summary>
        /// 加工费
        /// </summary>
        public decimal CreasePrice { get; set; }

        #region 加料属性
        /// <summary>
        /// Gives the total for all additions as price times quantity, rounded to 3 decimals. For
        /// example, additions at 2.5 x 2 and 1 x 1 give 6.000. A null or empty LstAddition gives 0.
        /// </summary>
        public decimal AdditionAmt
        {
            get 
            {
                decimal result = 0.000M;
                if (LstAddition != null && LstAddition.Count > 0)
                {
                    result = Math.Round(LstAddition.Sum(p => (p.price * p.SalesQty)),3);
                }
                return result;
            }
        }

        /// <summary>
        /// 菜品加料组
        /// </summary>
        public List<ItemAdditionGroupMaster> LstAdditionGroup { get; set; }
        /// <summary>
        /// 菜品加料
        /// </summary>
        public List<ItemAdditionMaster> LstAddition { get; set; }
        #endregion

        /// <summary>
        /// 品牌
        /// </summary>
        public BrandsMaster BrandModel { get; set; }
        /// <summary>
        /// 厂商
        /// </summary>
        public VendorMaster VendorModel { get; set; }

        /// <summary>
        /// 当前账单下，有几份鲜时化商品（可判断分份出单的份数）
        /// </summary>
        public string FreshSItem { get; set; }

        public bool IsTouch { get; set; }

        /// <summary>
        /// 商品详情
        /// </summary>
        public List<SalesDetailMaster> OpenTableItemList { get; set; }//开台单当前商品

        /// <summary>
        /// 已开台
        /// </summary>
        public bool AlreadyOpen { get; set; }

        /// <summary>
        /// 加菜
        /// </summary>
        public bool IsAddItem { get; set; }

        /// <summary>
        /// 居中
        /// </summary>
        public bool CenterPic { get; set; }

        public ItemsType ItemType { get; set; }

        /// <summary>
        /// 是否限价
        /// </summary>
        public bool LimitItemFlag { get; set; }

        /// <summary>
        /// 限价后折扣价
        /// </summary>
        public decimal discSalesPrice { get; set; }

        /// <summary>
        /// 限价可销售基价
        /// </summary>
        public decimal limitSalesPrice { get; set; }

        /// <summary>
        /// 是否自定义份量
        /// </summary>
        public bool PType { get; set; }

        /// <summary>
        /// 鲜时化底派父项数量
        /// </summary>
        public decimal? fsParentQty { get; set; }

        /// <summary>
        /// 底派父项
        /// </summary>
        public string IsFSParentItem { get; set; } = "";

        #endregion

        #region 构造
        #endregion
    }

    //FIFO实体
    public class TdSales
    {
        /// <summary>
        /// Holds an item id with two decimal values and no behaviour. The class's own comment marks
        /// it for FIFO use.
        /// </summary>
        public string ItemId { get; set; }

        public decimal ItemValue { get; set; }

        public decimal GroupValue { get; set; }
    }
}
