/*
 * Turns text typed or scanned into the keyword box into cart lines, lets a selected cart row be
 * re-weighed or edited, and rebuilds the totals labels afterwards. btnSearchKey_Click first tries
 * the configured 13- or 18-character scale-barcode layouts. Each layout looks the item up by a
 * five-character code and passes an amount, a weight or both to ScanSKUByBase. Any other text goes
 * through a general lookup, status checks and ScanSKU, or through a selection dialog when the
 * keyword matches several items. GoodType switches stock-taking, stock-flow and allocation
 * behaviour, while SysConfig singletons supply the barcode rules, the item cache and the
 * ItemChange flag.
 */
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.UCControl;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManageUI;
using System.Net.Sockets;
using FrmHelper;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu {
    /// <summary>
    /// 商品明细
    /// </summary>
    public partial class FrmGoodsMain : DrasaRia.BaseForm {
        /// <summary>
        /// 商品的选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucGoodsRowList1_Selected(object sender, SelectGoodsEventArgs e)
        {
            // Each row's back color is compared with the exact highlight color. The reset color
            // differs from it in its last digit, so only the row highlighted by the previous
            // selection is restored to black text and a regular 12pt name. Children that are not
            // rows are skipped.
            foreach (Control objControl in this.ucGoodsRowList1.Controls)
            {
                if (objControl is UCGoodsRow)
                {
                    if ((objControl as UCGoodsRow).BackColor == ColorTranslator.FromHtml("#f8f1e5"))
                    {
                        (objControl as UCGoodsRow).BackColor = ColorTranslator.FromHtml("#f8f1e6");
                        (objControl as UCGoodsRow).ForeColor = Color.Black;
                        (objControl as UCGoodsRow).lblItemNameCode.Font = new System.Drawing.Font("宋体", 12F);
                    }
                }
            }
            // The new row is remembered in CurrentUCSalesRow and given the highlight color, orange
            // text and a bold 13pt name. The loop above recognises exactly this color on the next
            // selection.
            CurrentUCSalesRow = this.ucGoodsRowList1.CurrentUCSales;
            this.ucGoodsRowList1.CurrentUCSales.BackColor = ColorTranslator.FromHtml("#f8f1e5");
            this.ucGoodsRowList1.CurrentUCSales.ForeColor = ColorTranslator.FromHtml("#ff6c00");
            this.ucGoodsRowList1.CurrentUCSales.lblItemNameCode.Font = new Font("宋体", 13F, FontStyle.Bold);

            // A row without a sales line is only highlighted: no dialog opens and the totals are
            // not recomputed.
            if (this.ucGoodsRowList1.CurrentUCSales.salesItem != null)
            {
                SalesDetailMaster sale = this.ucGoodsRowList1.CurrentUCSales.salesItem;
                //如果是称重商品，跳出称重界面，进行称重操作 
                if (sale.MeasureFlag == Common.MeasureFlagType.Z.ToString())
                {
                    // For a weighed line (flag Z), RunWeightTaking receives the quantity already
                    // held by the other weighed lines in the cart.
                    decimal sumSalesQty = default(decimal);

                    decimal barBiNumber = sale.SalesQty;
                    //统计购物车内所有称重商品的数量
                    var LstSaleNew = this.ucGoodsRowList1.SalesItemList.FindAll(p => p.MeasureFlag.Equals("Z"));
                    //多于1条时，代表购物车内还有其他称重商品
                    if (LstSaleNew.Count() > 1)
                    {
                        // The sum includes the selected line itself, so its own quantity is
                        // subtracted afterwards. Example: Z lines of 1.2, 0.5 and 0.8 with 0.5
                        // selected give 2.5 − 0.5 = 2.0.
                        LstSaleNew.ForEach(p =>
                        {
                            sumSalesQty += p.SalesQty;
                            return;
                        });
                        //因为现在扫描的商品已经在购物车内了，所以要减去扫描的数量
                        sumSalesQty = sumSalesQty - barBiNumber;
                    }
                    else
                    {
                        // With a single weighed line, that line is the selected one, so no other
                        // weight counts.
                        sumSalesQty = 0;
                    }
                    var isRun = RunWeightTaking(new ItemMaster()
                    {
                        ItemCode = sale.ItemCode,
                        ItemName = sale.ItemName,
                        UnitName = sale.UnitName,
                        UnPrice = sale.UnPrice,
                        UnQuantity = sale.UnQuantity
                    }, sale, true, sumSalesQty);

                    // When the weighing step reports false, the edit is dropped before the totals
                    // refresh, and focus returns to the keyword box for the next scan.
                    if (!isRun) {
                        this.txtKeyword.Focus();
                        return;
                    }
                } 
                else if (sale != null)
                {
                    // A non-weighed line opens commGoods with an ItemMaster rebuilt from the line.
                    // StkQty carries the line's ReturnQty converted to decimal.
                    commGoods(new ItemMaster()
                    {
                        ItemCode = sale.ItemCode,
                        ItemName = sale.ItemName,
                        UnitName = sale.UnitName,
                        SumSalesQty = sale.SalesQty,
                        RetailPrice = sale.RetailPrice,
                        Price = sale.SalesPrice,
                        StkQty = Convert.ToDecimal(sale.ReturnQty)
                    }, sale);
                }
                //重新计算总价
                this.ucGoodsRowList1.RefreashAllData();
                // The row data is recalculated first so that the labels read the updated
                // SalesItemList.
                RefreshAmt();
            }
        }
        /// <summary>
        /// 刷新总数
        /// </summary>
        public void RefreshAmt()
        {
            // In TakeStock mode the labels show the line count and the summed quantity with three
            // fixed decimals. Example: quantities 2 and 1.5 show 总件数:2 and 总盘数:3.500.
            string count = this.ucGoodsRowList1.SalesItemList.Count.ToString();            
            string qtyNumber = this.ucGoodsRowList1.SalesItemList.Sum(p => p.SalesQty).ToString("N"+3);
            if (string.Compare(GoodType, "TakeStock", true) == 0)
            {
                lblText1.Text = string.Format("总件数:{0}", count);
                lblPriceNumbr.Text = string.Format("总盘数:{0}", qtyNumber);
            }
            else{
            // In other modes the total quantity uses the configured QtyNumber decimals. Allocting
            // totals retail price × quantity. Every other mode totals sales price × quantity, but
            // only when IsPermission is set; otherwise it shows "**". Example: lines (price 3, qty
            // 2) and (price 5, qty 1) with QtyNumber 2 give 总价:11.00.
            lblText1.Text = string.Format("总数:{0}", this.ucGoodsRowList1.SalesItemList.Sum(p => p.SalesQty).ToString("N" + DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            if (string.Compare(GoodType, "Allocting", true) == 0)
            {
                lblPriceNumbr.Text = string.Format("总价:{0}", this.ucGoodsRowList1.SalesItemList.Sum(p => p.RetailPrice * p.SalesQty).ToString("N" + DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            }
            else
            {
                lblPriceNumbr.Text = IsPermission ? string.Format("总价:{0}", this.ucGoodsRowList1.SalesItemList.Sum(p => p.SalesPrice * p.SalesQty).ToString("N" + DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber)) : string.Format("总价:{0}", "**");
            }
            }
        }
        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="tradeType">商品业务类型</param>
        public void ShowItemAdd(DrasaRia.Common.TradeTypeEnum tradeType)
        {
            // Only Cloth, CareService and Retail open an add-item dialog; any other trade type
            // does nothing.
            switch (tradeType)
            {
                case Common.TradeTypeEnum.Cloth://服装
                    // Cloth uses its own dialog, while CareService and Retail share FrmAddItem.
                    var frmCloth = new FrmAddClorthesNew();
                    frmCloth.StartPosition = FormStartPosition.CenterParent;
                    frmCloth.ShowDialog();
                    // A saved item is signalled through the global ItemChange flag. The menus are
                    // rebuilt only then, and the flag is cleared so a later dialog that saves
                    // nothing does not trigger another reload.
                    if (DrasaRia.SysConfig.GetInstance().ItemChange)
                    {
                        RefreshCateItem();
                        DrasaRia.SysConfig.GetInstance().ItemChange = false;
                    }
                    break;
                case Common.TradeTypeEnum.CareService://美容服务
                    var frmBeauty = new FrmAddItem();
                    frmBeauty.StartPosition = FormStartPosition.CenterParent;
                    frmBeauty.ShowDialog();
                    if (DrasaRia.SysConfig.GetInstance().ItemChange)
                    {
                        RefreshCateItem();
                        DrasaRia.SysConfig.GetInstance().ItemChange = false;
                    }
                    break;
                case Common.TradeTypeEnum.Retail://零售
                    var frmItem = new FrmAddItem();
                    frmItem.StartPosition = FormStartPosition.CenterParent;
                    frmItem.ShowDialog();
                    if (DrasaRia.SysConfig.GetInstance().ItemChange)
                    {
                        RefreshCateItem();
                        DrasaRia.SysConfig.GetInstance().ItemChange = false;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 刷新商品
        /// </summary>
        public void RefreshCateItem()
        {
            // Paging is reset to page one before the top menu is rebuilt and its first entry is
            // clicked, so the refreshed item list starts from the beginning.
            nCatPageIndex = 1;
            ShowTopMenuList();
            ClickFirstTopMenu();
        }
        /// <summary>
        /// 获取员工权限
        /// </summary>
        /// <param name="goodType"></param>
        /// <returns>true有 false没有</returns>
        private bool GetPermission(String goodType) {
            // Returns true only when goodType is StockFlow (case-insensitive) and the staff codes
            // returned for this store and staff include "2700". A null or empty code list, a
            // missing code or any other goodType gives false. The remote call runs whatever
            // goodType is.
            bool hasPermission = false;
            //初始化权限
            string[] reulstStr = API.GoodsTrafficBLL.GetStaffPermission(this.StoreId, this.StaffId);
            if (reulstStr != null && reulstStr.Count() > 0 && string.Compare(goodType, "StockFlow", true) == 0)
            {
                if (reulstStr.ToList().IndexOf("2700") >= 0)
                {
                    hasPermission = true;
                }
                else
                    hasPermission =  false;
            }
            return hasPermission;
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmGoodsMain_Load(object sender, EventArgs e)
        {
            // Falls back to two quantity decimals when the base parameter config is not loaded.
            QtyNumber = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig != null ? DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber : 2;
            pleftMenu.BackColor = ColorTranslator.FromHtml("#f8f1e6");
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchKey_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input does nothing.
            string _keyWord = this.txtKeyword.Text.Trim();
            if (string.IsNullOrEmpty(_keyWord))
                return;
            // Writing the trimmed text back and selecting it lets the next scan overwrite the box
            // instead of appending.
            this.txtKeyword.Text = _keyWord.Trim();
            this.txtKeyword.SelectAll();
            ItemMaster item = null;
            List<ItemMaster> lstitem = null;

            // Stores whose TradeType is "3" or "bi" (case-insensitive) skip all four scale-barcode
            // layouts, as TakeStock screens do, and go straight to the general lookup.
            var msMarket = string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0 || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "bi", true) == 0;
            // Every scale-barcode branch below returns, so addZero is still empty when the general
            // lookup and count queries receive it.
            String addZero = string.Empty;
            String itemCodeAdd = string.Empty;
            // This is the 13-character amount layout: a 2-character prefix matching
            // ElecPrefixItem, a 5-character item code, 5 amount digits and 1 check character.
            // Example: with prefix "20", "2012345012507" splits into "20", "12345", "01250" and
            // "7".
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 && _keyWord.Length == 13 && (string.Compare(_keyWord.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0) && !msMarket && string.Compare(GoodType,"TakeStock",true)!=0)
            {
                string head = _keyWord.Substring(0, 2); string strItemCode = _keyWord.Substring(2, 5); addZero = _keyWord.Substring(7, 5); String check = _keyWord.Substring(12, 1);
                Log.SaveLogByBusiness(String.Format("条码秤配置为13位金额码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品金额:{3},效验码:{4}", _keyWord, head, strItemCode, addZero, check));
                // The cache path takes the first item whose ItemCode equals the five characters,
                // ignoring case; otherwise ItemBLL queries by keyword.
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    item = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);

                }
                else
                {
                    item = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, String.Empty, String.Empty);
                }
                int getMoney = 0;
                // The number is validated before the item's existence, so a bad field is reported
                // even for an unknown code. Both errors keep the text selected and stop.
                if (!int.TryParse(addZero, out getMoney))
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品金额[{0}]无效.", addZero), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                if (item == null)
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                // The barcode is rebuilt from the found item's own code and compared with the
                // input, which rejects lookups whose stored code is not those five characters. A
                // mismatch is only logged, and the box is cleared either way.
                itemCodeAdd = head + item.ItemCode + addZero + check;
                if(string.Compare(_keyWord.Trim(), itemCodeAdd.Trim(), true) == 0)
                {
                item.BarCode = itemCodeAdd;
                decimal calcMoney = getMoney;
                // The multiplier applies only when the divisor is 1 and ElecJeMult exceeds 1.
                // Example: 1250 with ElecJeMult 10 becomes 12500.
                if(SysConfig.LinkElecJEPlace ==1 && SysConfig.ElecJeMult > 1){
                calcMoney = getMoney * SysConfig.ElecJeMult;
                Log.SaveLogByBusiness(String.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!",_keyWord,getMoney,SysConfig.ElecJeMult,calcMoney));
                }
                item.strTouch = "1";
                // The amount is calcMoney divided by LinkElecJEPlace, with no weight. Example:
                // 1250 with LinkElecJEPlace 100 gives 12.5.
                ScanSKUByBase(item, true, calcMoney/SysConfig.LinkElecJEPlace);
                }
                else
                {
                    Log.SaveLogByBusiness(String.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", _keyWord, itemCodeAdd));
                }
                this.txtKeyword.Text = String.Empty;
                txtKeyword.Focus();
                return;
            }
            // The 13-character weight layout uses the same positions as the amount layout, but the
            // five digits at index 7 are read as weight.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0 && _keyWord.Length == 13 && (string.Compare(_keyWord.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0) && !msMarket && string.Compare(GoodType, "TakeStock", true) != 0)
            {
                string head = _keyWord.Substring(0, 2); string strItemCode = _keyWord.Substring(2, 5); addZero = _keyWord.Substring(7, 5); String check = _keyWord.Substring(12, 1);
                Log.SaveLogByBusiness(String.Format("条码秤配置为13位重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3},效验码:{4}", _keyWord, head, strItemCode, addZero, check));
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    item = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);

                }
                else
                {
                    item = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, String.Empty, String.Empty);
                }
                int getMoney = 0;
                if (!int.TryParse(addZero, out getMoney))
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品重量[{0}]无效.", addZero), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                if (item == null)
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                itemCodeAdd = head + item.ItemCode + addZero + check;
                if (string.Compare(_keyWord.Trim(), itemCodeAdd.Trim(), true) == 0)
                {
                    item.BarCode = itemCodeAdd;
                    item.strTouch = "1";
                    // An item flagged S with UsePcsDecimal off passes the raw integer as its
                    // quantity. Otherwise the value is divided by LinkElecZLPlace. Example:
                    // "01500" with LinkElecZLPlace 1000 gives 1.5.
                    if (string.Compare(item.MeasureFlag, "S", true) == 0)
                    {
                        if (SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal == false)
                        {
                            ScanSKUByBase(item, true, null, getMoney);
                        }
                        else
                        {
                            //根据参数计算重量1000比例之类的
                            ScanSKUByBase(item, true, null, (decimal)getMoney/SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        //根据参数计算重量1000比例之类的
                        ScanSKUByBase(item, true, null, (decimal)getMoney/SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    Log.SaveLogByBusiness(String.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", _keyWord, itemCodeAdd));
                }
                this.txtKeyword.Text = String.Empty;
                txtKeyword.Focus();
                return;
            }

            // In the 18-character weight-then-amount layout, the code is at index 2, the weight at
            // 7, the amount at 12 and the check character at 17.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0 && _keyWord.Length == 18 && (string.Compare(_keyWord.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0) && !msMarket && string.Compare(GoodType, "TakeStock", true) != 0)
            {
                string head = _keyWord.Substring(0, 2); string strItemCode = _keyWord.Substring(2, 5); var weiqty = _keyWord.Substring(7, 5); addZero = _keyWord.Substring(12, 5); String check = _keyWord.Substring(17, 1);
                Log.SaveLogByBusiness(String.Format("条码秤配置为18位重量+金额码,将当前文本框文本值:{0} 截取前导码{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", _keyWord, head, strItemCode, weiqty, addZero, check));
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    item = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);

                }
                else
                {
                    item = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, String.Empty, String.Empty);
                }
                int getweiqty = 0;
                if (!int.TryParse(weiqty, out getweiqty))
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品重量[{0}]无效.", weiqty), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                int getMoney = 0;
                if (!int.TryParse(addZero, out getMoney))
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品金额[{0}]无效.", addZero), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                if (item == null)
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品条码[{0}]不存在.",strItemCode), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                // The rebuilt barcode puts weight before amount to match this layout's order.
                itemCodeAdd = head + item.ItemCode + weiqty + addZero + check;
                item.strTouch = "1";
                if (string.Compare(_keyWord.Trim(), itemCodeAdd.Trim(), true) == 0)
                {
                    item.BarCode = itemCodeAdd;
                    decimal calcMoney = getMoney;
                    if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                    {
                        calcMoney = getMoney * SysConfig.ElecJeMult;
                        Log.SaveLogByBusiness(String.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", _keyWord, getMoney, SysConfig.ElecJeMult, calcMoney));
                    }
                    if (string.Compare(item.MeasureFlag, "S", true) == 0)
                    {
                        if (SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal == false)
                        {
                            // Both values reach ScanSKUByBase: the amount is scaled by
                            // LinkElecJEPlace, and the weight is raw or scaled by the same S /
                            // UsePcsDecimal rule as the 13-character weight layout.
                            ScanSKUByBase(item, true, calcMoney / SysConfig.LinkElecJEPlace, getweiqty);
                        }
                        else
                        { //根据参数计算重量1000比例之类的
                          ScanSKUByBase(item, true, calcMoney / SysConfig.LinkElecJEPlace, (decimal)getweiqty / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        //根据参数计算重量1000比例之类的
                        ScanSKUByBase(item, true, calcMoney / SysConfig.LinkElecJEPlace, (decimal)getweiqty / SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    Log.SaveLogByBusiness(String.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", _keyWord, itemCodeAdd));
                }
                this.txtKeyword.Text = String.Empty;
                txtKeyword.Focus();
                return;
            }

            // The 18-character amount-then-weight layout swaps the two fields: the amount is at
            // index 7 and the weight at 12.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0 && _keyWord.Length == 18 && (string.Compare(_keyWord.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0) && !msMarket && string.Compare(GoodType, "TakeStock", true) != 0)
            {
                string head = _keyWord.Substring(0, 2); string strItemCode = _keyWord.Substring(2, 5); var weiqty = _keyWord.Substring(12, 5); addZero = _keyWord.Substring(7, 5); String check = _keyWord.Substring(17, 1);
                Log.SaveLogByBusiness(String.Format("条码秤配置为18位金额+重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", _keyWord, head, strItemCode, weiqty,addZero, check));
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    item = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);

                }
                else
                {
                    item = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, String.Empty, String.Empty);
                }
                int getweiqty = 0;
                if (!int.TryParse(weiqty, out getweiqty))
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品重量[{0}]无效.", weiqty), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                int getMoney = 0;
                if (!int.TryParse(addZero, out getMoney))
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品金额[{0}]无效.", addZero), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                if (item == null)
                {
                    Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品条码[{0}]不存在.",strItemCode), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                // Amount comes before weight here, so the comparison with the input matches this
                // layout.
                itemCodeAdd = head + item.ItemCode + addZero + weiqty + check;
                item.strTouch = "1";
                if (string.Compare(_keyWord.Trim(), itemCodeAdd.Trim(), true) == 0)
                {
                    item.BarCode = itemCodeAdd;
                    decimal calcMoney = getMoney;
                    if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                    {
                        calcMoney = getMoney * SysConfig.ElecJeMult;
                        Log.SaveLogByBusiness(String.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", _keyWord, getMoney, SysConfig.ElecJeMult, calcMoney));
                    }
                    if (string.Compare(item.MeasureFlag, "S", true) == 0)
                    {
                        if (SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal == false)
                        {
                            ScanSKUByBase(item, true, calcMoney / SysConfig.LinkElecJEPlace, getweiqty);
                        }
                        else
                        {
                            //根据参数计算重量，1000比例之类的
                            ScanSKUByBase(item, true, calcMoney / SysConfig.LinkElecJEPlace, (decimal)getweiqty / SysConfig.LinkElecZLPlace);

                        }
                    }
                    else
                    {
                        //根据参数计算重量，1000比例之类的
                        ScanSKUByBase(item, true, calcMoney / SysConfig.LinkElecJEPlace, (decimal)getweiqty / SysConfig.LinkElecZLPlace);

                    }
                }
                else
                {
                    Log.SaveLogByBusiness(String.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", _keyWord, itemCodeAdd));
                }
                this.txtKeyword.Text = String.Empty;
                txtKeyword.Focus();
                return;
            }

            
            //盘点根据远程标准库
            if (string.Compare(GoodType, "TakeStock", true) == 0)
            {
                // Stock-taking searches the remote standard catalogue filtered by the current
                // stock-take plan's type and item id. Other modes use the local extended keyword
                // lookup.
                lstitem = ItemBLL.getInstance().GetClouStkbItem(API.APICommonData.stktakePlan.stkType, _keyWord, API.APICommonData.stktakePlan.stkItemId, addZero);
            }
            else
            {
                lstitem = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetModelByListExcend(_keyWord, addZero, String.Empty, String.Empty);
            }

            //过滤数据
            lstitem = (lstitem != null && lstitem.Count > 0) ? lstitem.FindAll(p => p.ItemType != "S") : null;
            // After entries with ItemType "S" are dropped (an empty result becomes null), only a
            // single remaining match is taken. Several matches leave item null and lead to the
            // selection dialog below.
            if (lstitem != null && lstitem.Count == 1)
            {
                item = lstitem[0];
            }
            // A single match is refused with a message and a cleared box when its Status is "1",
            // when IsSys is 1, or, on StockFlow only, when its Status is "3".
            if (item != null && item.Status == "1")
            {
                Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品[{0}-{1}]已停售.", item.ItemCode, item.ItemName), "商品");
                this.txtKeyword.Text = String.Empty;
                return;
            }
            if (item != null && item.IsSys == 1)
            {
                Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品[{0}-{1}]不允许增加.", item.ItemCode, item.ItemName), "商品");
                this.txtKeyword.Text = String.Empty;
                return;
            }
            if (GoodType.Equals("StockFlow") && item != null && item.Status.Equals("3"))
            {
                Common.DrasaRiaMessageBox.ShowMsg(String.Format("商品[{0}-{1}]已停购.", item.ItemCode, item.ItemName), "商品");
                this.txtKeyword.Text = String.Empty;
                return;
            }
            //如果此条码只能有一种值
            if (item != null)
            {
                // An accepted single match is added and the box cleared for the next scan.
                ScanSKU(item);
                this.txtKeyword.Text = String.Empty;
                txtKeyword.Focus();
                return;
            }
            //查看该条码存在几种
            int cout = 0;
            // The count query uses the same source as the lookup above. A count of zero ends the
            // method with the text still selected.
            if (string.Compare(GoodType, "TakeStock", true) == 0)
            {
                cout = ItemBLL.getInstance().GetCloudStk(DrasaRia.API.APICommonData.stktakePlan.stkType, _keyWord, DrasaRia.API.APICommonData.stktakePlan.stkItemId, addZero);
            }
            else
            {
                cout = ItemBLL.getInstance().GetTTLCountByKeyword(_keyWord, addZero, string.Empty, string.Empty);
            }

            if (string.IsNullOrWhiteSpace(_keyWord) == false && cout > 0)
            {
                // The selection dialog is disposed by the using block, and only an OK result adds
                // anything.
                using (FrmSelectItem fst = new FrmSelectItem(frmKeyborad, _keyWord))
                {
                    fst.StartPosition = FormStartPosition.CenterScreen;
                    fst.ShowDialog();
                    if (fst.DialogResult == DialogResult.OK)
                    {
                        lstitem = fst.ReturnItemList;
                        if (lstitem != null && lstitem.Count > 0)
                        {
                            //过滤salestype为淘汰,停购
                            lstitem = lstitem.FindAll(p => string.IsNullOrEmpty(p.Status) == false && (p.Status.Equals("3") == false && p.Status.Equals("4") == false));
                            // Items with an empty status or status "3" or "4" were removed; if
                            // none remain, a message is shown and nothing is added.
                            if (lstitem == null || (lstitem != null && lstitem.Count == 0))
                            {
                                txtKeyword.Focus();
                                Common.DrasaRiaMessageBox.ShowMsg("已停购|淘汰商品,请确保商品资料已经同步更新");
                                return;
                            }
                            //如果为多条，全部加入购物车
                            foreach (var npItem in lstitem)
                            {
                                // Every remaining chosen item is added with its own ScanSKU call.
                                item = npItem; 
                                if (item != null)
                                {
                                    ScanSKU(item);
                                    this.txtKeyword.Text = String.Empty;
                                    txtKeyword.Focus();
                                }
                            }
                        }
                    }
                }
                return;
            }
        }
        /// <summary>
        /// keydown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The characters *, + and / never reach the box.
            if (e.KeyChar.ToString() == "*" || e.KeyChar.ToString() == "+" || e.KeyChar.ToString() == "/")
            {
                e.Handled = true;
            }
            // A minus sign is blocked only while the box is blank after trimming. The cast expects
            // the sender to be a WatermarkTextBox.
            if (e.KeyChar == '-' && ((TextBoxWatermark.WatermarkTextBox)(sender)).Text.Trim() == "") {
                e.Handled = true;
            }
            // Enter (character 13) runs the search through the button click, so the keyboard and
            // the button share one path. Setting Handled keeps the Enter character out of the text
            // box.
            if (e.KeyChar == Convert.ToChar(13))
            {
                btnSearchKey.PerformClick();
                this.txtKeyword.Focus();
                e.Handled = true;
            }
        }
    }
}
