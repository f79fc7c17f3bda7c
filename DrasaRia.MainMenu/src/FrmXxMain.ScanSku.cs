/*
 * Builds the right-hand item tile grid and adds a scanned item to the cart as a new sales line.
 * ScanSKUByBase copies an ItemMaster into a SalesDetailMaster and picks its price tier (custom,
 * wholesale or member). It then sets the quantity from an electronic barcode, from weighing
 * through RunWeightTaking and OpenWinWeight, from a price/quantity dialog, or from return data. It
 * flips the sign in return mode, collects supervision codes, appends to ShopSalesDetailList,
 * refreshes the cart, optionally prints a weight label through DoPrintWeight, and re-runs
 * promotions. Every early return happens before the list is touched, so an aborted scan leaves the
 * cart unchanged.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TData;
using Aliyun.OSS;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using TextBoxWatermark;
using Newtonsoft.Json;
using static DrasaRia.Device.Printer.Printer;
using System.Data;
using DrasaRia.CustManage.BLL;
using DrasaRia.SysManageUI;
using DrasaRia.Sockets;
using System.Net.Http;
using DrasaRia.ItemManageUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.CustManageUI;
using DrasaRia.ReportUI;
using DrasaRia.ManageUI;
using System.Web.UI.WebControls;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using DrasaRia.SysManage.DAL;
using DrasaRia.ResultModel;
using DrasaRia.Device;
using DrasaRia.TControl;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain
    {
        #region 构造函数
        /// <summary>
        /// 添加右侧菜单按钮
        /// </summary>
        private void AddRightItemMenu()
        {
            // 列数 
            int dgvColSize = 7;
            //行数
            int dgvRowSize = 5;
            // A new panel replaces whatever itemPanel held before, so each call rebuilds the grid
            // with fresh, empty tiles.
            itemPanel = new TableLayoutPanel();
            //设置列数
            itemPanel.ColumnCount = dgvColSize;
            //添加列
            for (int i = 1; i <= dgvColSize; i++)
            {
                //每一列平均分配
                float columnsWidth = 100f / dgvColSize;
                // Each of the 7 columns gets 100/7 ≈ 14.29 percent of the width, and each of the 5
                // rows below gets 20 percent.
                itemPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, columnsWidth));
            }
            itemPanel.Dock = DockStyle.Fill;
            // Dock is Fill, so the layout engine overrides this Location and the Size set below
            // whenever the parent lays the panel out.
            itemPanel.Location = new System.Drawing.Point(4, 106);
            itemPanel.Name = "tableTablePane2";
            itemPanel.RowCount = dgvRowSize;
            for (int j = 1; j <= dgvRowSize; j++)
            {
                //每一行平均分配
                float rowsWidth = 100f / dgvRowSize;
                itemPanel.RowStyles.Add(new RowStyle(SizeType.Percent, rowsWidth));
            }
            itemPanel.Size = new System.Drawing.Size(600, 662);
            itemPanel.TabIndex = 1;
            //获取商品字号
            int itemFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            // The page size equals the tile count, 7 × 5 = 35, so it always matches the number of
            // UCItem controls added in the loop.
            nRightItemPageSize = dgvColSize * dgvRowSize;
            for (int i = 0; i < nRightItemPageSize; ++i)
            {
                // Tiles start blank (empty string and false); font size, code and image
                // visibility, opacity image and spacing all come from the UI configuration.
                UCItem ucItem = new UCItem(itemFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage,
                    SysConfig.GetInstance().UCItemOpacityImg,"",false);
                ucItem.BackColor = System.Drawing.Color.White;
                ucItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ucItem.Dock = DockStyle.Fill;
                itemPanel.Controls.Add(ucItem);
            }
        }
        #endregion

        #region 扫描商品
        /// <summary>
        /// 扫描商品
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="elecBar"></param>
        /// <param name="ttlAmt"></param>
        /// <param name="ttlQty"></param>
        private void ScanSKUByBase(ItemMaster obj, Boolean elecBar, decimal? ttlAmt, decimal? ttlQty, params int[] zengsong)
        {
            //销售价格低于进价校验
            if (SalesMode && !CommonSales.SalesPriceIsLowCostPrice(obj.RetailPrice, obj.PurchasePrice))
                return;

            // Every scan builds a fresh detail line; nothing here merges it with an existing cart
            // line for the same item.
            SalesDetailMaster objDetail = new SalesDetailMaster();
            // zengsong is optional: a first element of 1 marks the line free, and a first element
            // of 0 changes the promotion refresh mode at the end; with no element, neither
            // happens.
            if (zengsong.Length > 0 && zengsong[0] == 1)
                objDetail.IsFree = "1";
            objDetail.IsStock = obj.IsStock;
            objDetail.ItemCode = obj.ItemCode;
            objDetail.barCode = obj.BarCode;
            // ItemName is copied only for the cross-border trade type; for any other trade type it
            // stays at the entity's default, and so does OrgItemName.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.跨境电商)
            {
                    objDetail.ItemName = obj.ItemName;
            }
            objDetail.ItemId = obj.Id;
            // OrgItemName is copied from objDetail.ItemName, set above for this (sv) screen's trade.
            objDetail.OrgItemName = objDetail.ItemName;
            // PrimalRetailPrice keeps the item's raw retail price, while RetailPrice and its
            // copies below take the value from GetPriceCustom.
            objDetail.PrimalRetailPrice = obj.RetailPrice;//原始零售价格。在出现零售价格为0的情况下，用原始零售价格来计算
            objDetail.PriceIsZero = obj.PriceIsZero;
            // The custom price seeds RetailPrice, OrgRetailPrice, SalesPrice and ShopSalesPrice;
            // the wholesale branch and the member price step may overwrite them later.
            var rPrice = CommonSales.GetPriceCustom(obj);
            objDetail.RetailPrice = rPrice;
            objDetail.OrgRetailPrice = objDetail.RetailPrice;
            objDetail.SalesPrice = objDetail.RetailPrice;
            objDetail.ShopSalesPrice = objDetail.RetailPrice;
            objDetail.CostPrice = obj.PurchasePrice;
            // A zero member price falls back to the item's raw RetailPrice, not the custom price;
            // for example, VipPrice1 = 0 and RetailPrice = 9.90 give VIPPrice = 9.90.
            objDetail.VIPPrice = obj.VipPrice1 == 0 ? obj.RetailPrice : obj.VipPrice1;
            objDetail.VIPPrice2 = obj.VipPrice2 == 0 ? obj.RetailPrice : obj.VipPrice2;
            objDetail.VIPPrice3 = obj.VipPrice3 == 0 ? obj.RetailPrice : obj.VipPrice3;
            objDetail.VIPPrice4 = obj.VipPrice4 == 0 ? obj.RetailPrice : obj.VipPrice4;
            objDetail.VIPPrice5 = obj.VipPrice5 == 0 ? obj.RetailPrice : obj.VipPrice5;
            // A null gross weight counts as 0, and the value is rounded to the configured quantity
            // decimals; for example, 0.0456 with QtyNumber 2 becomes 0.05.
            objDetail.grossWeight = decimal.Round(obj.grossWeight ?? 0, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            //电子秤是否为毛重？
            objDetail.IsLinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0") ? false : true;
            objDetail.cateCode = obj.CateCode;

            //批发销售使用批发价
            if (this.SalesStatus == SalesStatusEnum.批发销售)
            {
                // In wholesale mode the whole price set switches to WholePrice1, falling back to
                // the raw RetailPrice when it is 0, so the custom price from above is discarded.
                objDetail.RetailPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.OrgRetailPrice = objDetail.RetailPrice;
                objDetail.SalesPrice = objDetail.RetailPrice;
                objDetail.WholePrice1 = objDetail.RetailPrice;
                objDetail.ShopSalesPrice = objDetail.RetailPrice;
                // GetValueOrDefault makes a null wholesale tier behave like 0, so both null and 0
                // fall back to RetailPrice.
                objDetail.WholePrice2 = obj.WholePrice2.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice2;
                objDetail.WholePrice3 = obj.WholePrice3.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice3;
                objDetail.WholePrice4 = obj.WholePrice4.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice4;
                objDetail.WholePrice5 = obj.WholePrice5.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice5;
            }
            // A new GUID id per line keeps two scans of the same item as separate, distinguishable
            // rows.
            objDetail.id = Utils.GuidToStringID();
            objDetail.ItemType = obj.ItemType;
            objDetail.MeasureFlag = obj.MeasureFlag;
            objDetail.BrandId = obj.BrandId;
            objDetail.CategoryId = obj.CategoryId;
            objDetail.CategoryCode = obj.CateCode;
            objDetail.PicPath = obj.ImageName;

            objDetail.UnPrice = obj.UnPrice;
            objDetail.UnQuantity = obj.UnQuantity;

            objDetail.IsLabelPrint = obj.IsLabelPrint;
            objDetail.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;

            objDetail.PYCode = obj.PYCode;
            objDetail.ItemCreatedTime = obj.CreatedTime;
            objDetail.ItemInitStock = obj.InitStock;
            objDetail.DeductType = obj.DeductType;
            objDetail.DeductValue = obj.DeductValue;
            objDetail.IsPoint = obj.IsPoint;
            objDetail.PointValue = obj.PointValue;
            objDetail.IsSys = obj.IsSys;

            objDetail.CategoryName = obj.CateName;
            objDetail.BrandName = obj.BrandName;
            objDetail.VendorId = obj.VendorId;
            objDetail.VendorName = obj.VendorName;
            objDetail.Specificateion = obj.Specification;
            objDetail.Define1 = obj.Color;
            // The comparison ignores case, so "SV" and "sv" both skip copying Size into Define2.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)
            {
                objDetail.Define2 = obj.Size;
            }
            objDetail.SelfNum = obj.SelfNum;
            objDetail.SourceGoodsId = obj.SourceGoodsId;

            objDetail.IsInventory = obj.IsInventory;


            objDetail.ItemRemark = obj.Remark;
            objDetail.isSaleDicount = obj.IsDiscount;
            objDetail.SoldoutNum = obj.SoldoutNum;

            // Shoppe fields are copied only when a shoppe id exists; otherwise the line keeps its
            // defaults.
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;
            }
            // Five item attributes are joined by commas for printing; string.Format renders null
            // as empty, so a missing production date gives a leading comma such as ",A1,...".
            objDetail.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);

            // Rounding modes are stamped onto the line from the current base parameters, so later
            // amount calculations on this line use the settings in force at scan time.
            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            objDetail.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
            //新增SPU商品编号传回
            objDetail.spuCode = obj.SpuCode;

            // Electronic-barcode lines get their price and quantity from CalcScanSKUByElecBar
            // using the amount and quantity decoded by the caller, and they skip the quantity
            // logic below.
            if (elecBar == true)//电子条码
            {
                objDetail.ElecBar = true;
                CommonSales.CalcScanSKUByElecBar(obj, objDetail, ttlAmt, ttlQty, this.SelectedCustomer);
            }
            else if (objDetail.PriceQtyType == UnPriceQtyType.不定价_不定量 || objDetail.PriceQtyType == UnPriceQtyType.不定价_称重)
            {
                // When unfixed prices are in use, every member and wholesale tier is flattened to
                // RetailPrice, so no tier can change the price entered for this line.
                if (SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                {
                    objDetail.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
                  
                    objDetail.VIPPrice2 = objDetail.VIPPrice3 = objDetail.VIPPrice4 = objDetail.VIPPrice5 = objDetail.VIPPrice = objDetail.RetailPrice;
                    objDetail.WholePrice1 = objDetail.WholePrice2 = objDetail.WholePrice3 = objDetail.WholePrice4 = objDetail.WholePrice5 = objDetail.RetailPrice;
                }
            }
            //非电子条码，或电子条码允许优惠时，才计算会员价
            if ((elecBar && SysConfig.ElecIsDiscount) || !elecBar)
            {
                // A member price replaces SalesPrice only for a POS sale in sales mode with a
                // customer selected, on a line that allows member prices, is not discounted or
                // free, and when unfixed pricing is off.
                if (SalesMode && this.SalesStatus == SalesStatusEnum.POS销售 && !objDetail.IsDiscount &&
                    objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && SelectedCustomer != null && !SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                {
                    objDetail.SalesPrice = CommonSales.GetVipPrice(SelectedCustomer, objDetail);
                }
            }

            objDetail.UnitName = obj.UnitName;
            // These copies run after the member price step, so selling, original and cart prices
            // all reflect the member price when one was applied.
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;

            //厨打及标签设置
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1")
            {
                //设置厨打方案
                objDetail.PrintKitSeting = obj.printKitSeting;

                //设置标签方案
                objDetail.PrintLabSeting = obj.printLabSeting;

                // IsNewItem is set only together with the kitchen and label print schemes, when
                // kitchen printing is enabled.
                objDetail.IsNewItem = true;
            }

            // Quantity is decided here only for ordinary paid lines; electronic-barcode and free
            // lines keep the quantity they already have, and free lines may take ttlQty further
            // down.
            if ((!elecBar))
            {
                if (!objDetail.FreeGoods)
                {
                    if (string.IsNullOrEmpty(obj.returnCancel))
                    {
                        // Weighed items must get a weight first; if weighing is cancelled or the
                        // hardware config is missing, the scan stops and nothing is added.
                        if (obj.FlagType == MeasureFlagType.称重商品)
                        {
                            //取重
                            if (!this.RunWeightTaking(obj, objDetail, false, 0))
                            {
                                this.txtKeyWord.Focus();
                                return;
                            }

                            //不允许负库存销售时校验库存
                            if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                            {
                                // The stock check counts every cart line with the same item code,
                                // ignoring case, plus the new weight; for example, 0.5 and 0.3 kg
                                // already in the cart plus 0.4 kg checks 1.2 kg.
                                var ttlQty1 = this.ShopSalesDetailList.FindAll(p => string.Compare(p.ItemCode, obj.ItemCode, true) == 0).Sum(p => p.SalesQty);
                                string msg = "";
                                if (!CommonSales.CompareQty(ttlQty1 + objDetail.SalesQty, obj.Id, obj.ItemType, obj.ItemCode, obj.IsDiscount, ref msg))
                                {
                                    if (!string.IsNullOrEmpty(msg))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(msg);
                                    }
                                    this.txtKeyWord.Focus();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // The flag records whether the price/quantity dialog supplied the
                            // quantity, so the default quantity assignment below does not
                            // overwrite it.
                            bool isUnPriceQtyInput = false;
                            //商品是百货商品，并计价方式是不定价、定量计价、不定价、不定量计价----
                            if (obj.PriceQtyType == UnPriceQtyType.不定价_不定量 || obj.PriceQtyType == UnPriceQtyType.不定价_称重 || obj.PriceQtyType == UnPriceQtyType.不定价_定量)
                            {
                                //价格允许为0的商品不弹出输入窗口
                                if (!obj.PriceIsZero)
                                {
                                    string strMessage = string.Format("商品:{0} 销售价格:{1}/{2} ", new object[] { obj.ItemName, objDetail.SalesPrice.ToString("N2"), obj.UnitName });
                                    //打开不定价，不定量窗口
                                    FrmUnPriceQuantity fUnPriceQty = new FrmUnPriceQuantity(objDetail.SalesPrice, strMessage, objDetail, obj);
                                    fUnPriceQty.StartPosition = FormStartPosition.CenterScreen;
                                    fUnPriceQty.ShowDialog();
                                    // Only OK accepts the dialog's quantity; any other result
                                    // aborts the scan before the line is added.
                                    if (fUnPriceQty.DialogResult == DialogResult.OK)
                                    {
                                        objDetail.SalesQty = fUnPriceQty.SalesQty;
                                        TLog.Log.SaveLogByBusiness(string.Format("不定价|不定量商品:{0}-{1},金额:{3},重量:{2}", new object[] { obj.ItemCode, obj.ItemName, objDetail.SalesQty, objDetail.SalesPrice.ToString("N2") }));
                                        isUnPriceQtyInput = true;
                                    }
                                    else
                                    {
                                        this.txtKeyWord.Focus();
                                        return;
                                    }
                                }
                            }

                            if (!isUnPriceQtyInput)
                            {
                                if (obj.IsSVReturn == "1")
                                {
                                    // A stored-value return line takes the negated return quantity
                                    // (for example "2" becomes -2) and links back to the original
                                    // detail through gDetailId.
                                    objDetail.SalesQty = -DataParse.GetDecimal(obj.SVReturnQty);
                                    objDetail.gDetailId = obj.gDetailId;
                                }
                                else
                                {
                                    objDetail.SalesQty = 1m;
                                }
                            }
                        }
                    }
                    else
                    {
                        // For lines with returnCancel set, the quantity is the absolute value of
                        // ttlQty; for example, -3 gives 3, while null or 0 gives 1.
                        var salesQty = Math.Abs(ttlQty ?? 0);
                        if (salesQty > 0) //储值卡退货单
                        {
                            objDetail.SalesQty = salesQty;
                        }
                        else
                        {
                            objDetail.SalesQty = 1;
                        }
                    }

                }
            }

            // In return mode the quantity is negated, and electronic-barcode lines also negate
            // their original amount, so 1.5 becomes -1.5.
            if (!SalesMode)
            {
                objDetail.SalesQty = -objDetail.SalesQty;
                if (elecBar)
                {
                    objDetail.OrgSalesAmt = -objDetail.OrgSalesAmt;
                }
            }
            // This runs after the return negation, so a free line with a positive ttlQty ends up
            // with that positive quantity even in return mode.
            if (objDetail.FreeGoods)
            {
                if (ttlQty != null && ttlQty > 0)
                {
                    objDetail.SalesQty = ttlQty ?? 0;
                }
            }

            // A zero quantity ends the scan silently, without a message.
            if (objDetail.SalesQty == 0)//当销售数量为0时，结束方法
            {
                this.txtKeyWord.Focus();
                return;
            }

            //除了赠送商品 强制该商品数量不能为0
            if (!objDetail.FreeGoods && (string.IsNullOrEmpty(obj.returnCancel)) && decimal.Round(objDetail.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
            {
                // Free lines and returnCancel lines are exempt from this check; for example, with
                // QtyNumber 2 a quantity of 0.004 rounds to 0 and is rejected with a message.
                string strMsg1 = string.Format("当前商品名:{0}条码:{1}数量不允许为零\r\n请检查参数设置中数量小数位数", objDetail.ItemName, objDetail.ItemCode);
                TLog.Log.SaveLogByBusiness(strMsg1);
                DrasaRiaMessageBox.ShowMsg(strMsg1);
                return;
            }
            // The new line number is one past the current count; for example, three lines in the
            // cart give LineNo 4.
            if (this.ShopSalesDetailList != null)
            {
                objDetail.LineNo = this.ShopSalesDetailList.Count + 1;
            }
            else
            {
                objDetail.LineNo = 1;
            }
            // arrSN stays null unless the supervision dialog returns codes, which decides below
            // whether the line is split into one row per code.
            string[] arrSN = null;
            //验证是不是商品能够获取监管码
            if (obj.FlagType == MeasureFlagType.定量监管商品)
            {
                // For supervised items, cancelling the code dialog aborts the scan before anything
                // is added to the cart.
                using (FrmSuperviseCode frmSuper = new FrmSuperviseCode())
                {
                    frmSuper.StartPosition = FormStartPosition.CenterParent;
                    frmSuper.ShowInTaskbar = false;
                    frmSuper.ShowDialog();
                    if (frmSuper.DialogResult == DialogResult.OK)
                    {
                        if (string.IsNullOrEmpty(frmSuper.ReturnValue) == false)
                        {
                            // Define5 first gets the prefixed dialog value; when more than one
                            // code is returned, the split below overwrites it with the bare codes.
                            objDetail.Define5 = string.Format("监管码:{0}", frmSuper.ReturnValue);
                        }
                        arrSN = frmSuper.arrReturnValue;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            if (ShopSalesDetailList == null)
            {
                ShopSalesDetailList = new List<SalesDetailMaster>();
            }


            // Formatting with "N" plus QtyNumber rounds the quantity before it is parsed back; for
            // example, QtyNumber 3 turns 1.23456 into 1.235.
            objDetail.SalesQty = DataParse.GetDecimal((objDetail.SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            // SalespersonName starts as a fixed placeholder label rather than a staff name.
            objDetail.SalespersonName = "选择>";
            // With two or more codes each code becomes its own row with the same quantity; for
            // example, three codes with LineNo 4 give rows 4, 5 and 6.
            if (arrSN != null && arrSN.Length > 1)
            {
                for (int i = 0; i < arrSN.Length; i++)
                {
                    if (i > 0)
                    {
                        // DeepClone gives each extra row its own copies of nested values, so
                        // editing one row later does not change the others.
                        var objDetailAdd = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                        objDetailAdd.Define5 = arrSN[i];
                        objDetailAdd.id = Utils.GuidToStringID();
                        // Each extra supervision code gets a deep copy of the line with its own id
                        // and the LineNo after the one before, offset by the lines already in the cart.
                        objDetailAdd.LineNo = objDetail.LineNo + i;
                        ShopSalesDetailList.Add(objDetailAdd);
                    }
                    else
                    {
                        objDetail.Define5 = arrSN[i];
                        ShopSalesDetailList.Add(objDetail);
                    }
                }

            }
            else
            {
                ShopSalesDetailList.Add(objDetail);
            }
            // Sorting by descending LineNo puts the newest line first, so index 0 below is the
            // most recently added row.
            ShopSalesDetailList = ShopSalesDetailList.OrderByDescending(p => p.LineNo).ToList();
            if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count > 0)
            {
                // The selected line becomes the newest row, which for a split supervised item is
                // the one with the highest line number, not objDetail.
                this.selectSalesDetail = this.ShopSalesDetailList[0];
            }
            // AddSecondary receives only the first created row together with the whole, already
            // sorted list.
            AddSecondary(objDetail, this.ShopSalesDetailList, "pos");
            //刷新购物车商品列表
            this.RefreshShopCart();
            //重量独立标签打印
            if(SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging=="1" && objDetail.FlagType == MeasureFlagType.称重商品)
            {
                // Only positive weights get a label, so negated return-mode lines never print one.
                if (objDetail.SalesQty > 0)
                {
                    // A disabled label-print setting is logged and no label is printed.
                    if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                    {
                        TLog.Log.SaveLogByError("请在参数设置中开放打印标签功能!");
                    }
                    else
                    using (PrintDocument pdIndependentWeight = new PrintDocument())
                    {
                        bool printerReady = true;
                        //优先采用标签打印通用设置的打印机
                        if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                        {
                            // The printer is PreLabel unless it is empty or "无"; in that case
                            // TagPrinter is used, and if that is empty too the default printer is
                            // used.
                            string printerName = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) || SysConfig.GetInstance().SysINIData.PreLabel == "无" ? SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                            // The ready check that follows runs only in mode "0"; the other print
                            // modes go straight to DoPrintWeight.
                            pdIndependentWeight.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? pdIndependentWeight.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                            if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(pdIndependentWeight.PrinterSettings.PrinterName))
                            {
                                TLog.Log.SaveLogByError("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                // If the label printer is not ready, the label is skipped.
                                // Promotions are still refreshed and this add is logged.
                                printerReady = false;
                            }
                        }
                        // When printing is enabled but the mode is not "0", printerReady stays
                        // true and printing always proceeds.
                        if (printerReady)
                            DoPrintWeight(obj, objDetail);
                    }
                }
            }
            //刷新促销
            BtnOperateType operateType = BtnOperateType.添加商品;
            // A zengsong value of 0 switches the promotion refresh to default mode; a value of 1,
            // or no value, uses the add-item mode.
            if (zengsong.Length > 0 && zengsong[0] == 0)
                operateType = BtnOperateType.默认;
            // Promotions are recalculated for the whole cart with the current customer; the second
            // argument is true only when the line's date range type is a specified time window.
            CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, objDetail.DateRangeType == LimitDateRangeType.指定时段, operateType, true);


            // The log records the cart price, which after the member price step may differ from
            // the item's retail price.
            TLog.Log.SaveLogByBusiness(string.Format("用户{0}添加商品{1}条码{2}数量{3}价格{4}到购物车.", StaffCode, objDetail.ItemName, objDetail.ItemCode, objDetail.SalesQty, objDetail.ShopSalesPrice));
            this.txtKeyWord.Focus();
        }
        /// <summary>
        /// 打印称重数据
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <param name="objDetail"></param>
        private void DoPrintWeight(ItemMaster itemMaster, SalesDetailMaster objDetail)
        {
            try
            {
                // If either argument is null, nothing happens.
                if (itemMaster != null && objDetail != null)
                {
                    ItemMaster obj = itemMaster;
                    //校验重量是否正确
                    var p = SysConfig.LinkElecZLPlace;
                    // The scale setting is read as a power of ten and mapped to its exponent
                    // (10→1, 100→2 up to 100000→5); any other value keeps pNum at 10.
                    var pNum = 10;
                    if (p == 10)
                    {
                        pNum = 1;
                    }
                    else if (p == 100)
                    {
                        pNum = 2;
                    }
                    else if (p == 1000)
                    {
                        pNum = 3;
                    }
                    else if (p == 10000)
                    {
                        pNum = 4;
                    }
                    else if (p == 100000)
                    {
                        pNum = 5;
                    }

                    // The initial cart amount is always replaced by the computed label price
                    // before it is used.
                    decimal printPrice = objDetail.ShopSalesAmt;
                    // The quantity is converted to half-width characters and parsed with pNum as
                    // the precision argument, and it must be positive.
                    decimal weight = DataParse.GetDecimal(DataParse.ToDBC(objDetail.SalesQty.ToString()), pNum);
                    if (weight <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                        return;
                    }
                    //电子秤为毛重时扣除皮重
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("1"))
                    {
                        // When the scale reports gross weight, the item's gross weight is
                        // subtracted first; for example, 1.250 − 0.050 gives 1.200, and a result
                        // of zero or less stops printing.
                        var currentSumWeight = weight - (obj.grossWeight ?? 0m);
                        if (currentSumWeight <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                            return;
                        }
                        weight = DataParse.GetDecimal(DataParse.ToDBC(currentSumWeight.ToString()), pNum);
                    }
                    //重量*单价=零售价格
                    var orgAmt = objDetail.SalesPrice * weight;
                    // The label price is the unit price times the net weight passed through the
                    // label rounding rule and then rounded to 2 decimals; for example, 12.00 ×
                    // 1.200 = 14.40 before the rule is applied.
                    var roundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                    var singleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                    //零售价格四舍五入
                    printPrice = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(orgAmt, roundType, singleRoundType), 2);
                    // The caller's ItemMaster is modified in place: RetailPrice becomes the sales
                    // price, OrgPrice1 the net weight, and Price the label price, and the print
                    // routines read these fields.
                    obj.RetailPrice = ConvertData.GetDecimal(objDetail.SalesPrice).GetValueOrDefault();
                    obj.OrgPrice1 = weight;
                    obj.Price = printPrice;

                    //如果是grf模板,重写打印方法
                    if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                    {
                        // For .grf templates the print form is built with the single item and pNum
                        // and then disposed, and the other print paths are skipped.
                        List<ItemMaster> lstByarrs = new List<ItemMaster>();
                        lstByarrs.Add(obj);
                        using (FrmCommonPrint fLab = new FrmCommonPrint(lstByarrs, pNum))
                        {
                            return;
                        }
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                    {
                        // Print mode "1" prints through the command printer path; mode "2" and any
                        // other value each use their own routine below, all with the same
                        // single-item list and pNum.
                        SysManageUI.CommonPrintItem.doWeightPrintCmd(new List<ItemMaster>() { obj }, CommonPrintItem.OperationType.打印标签, pNum);
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                    {
                        SysManageUI.CommonPrintItem.doYKPrintItemLabel(new List<ItemMaster>() { obj }, CommonPrintItem.OperationType.打印标签, pNum);
                    }
                    else
                    {
                        SysManageUI.CommonPrintItem.doWeightPrint(new List<ItemMaster>() { obj }, CommonPrintItem.OperationType.打印标签, pNum);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 取重
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objDetail"></param>
        /// <returns></returns>
        private bool RunWeightTaking(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal totalWeight)
        {
            // Weighing depends on the hardware configuration; a null configuration shows a message
            // and blocks the scan.
            HardwareSettingMaster objHSetting = SysConfig.GetInstance().G_hardwareConfig;
            if (objHSetting != null)
            {
                // The weighing dialog opens when the configuration asks for it directly or when no
                // scale is linked; otherwise the weight is read without a dialog.
                if (objHSetting.OpenWin == ElecOpenWin.进入销售界面直接打开取重窗口 || !objHSetting.LinkElecScale)
                {
                    if (!OpenWinWeight(obj, objDetail, changeQty, totalWeight))
                    {
                        return false;
                    }
                }
                else
                {
                    // ReturnWeight writes the weight into objDetail, and this branch always
                    // reports success to the caller.
                    CommonFormSet.ReturnWeight(objDetail, this.ShopSalesDetailList, changeQty, totalWeight);
                }
                // Returning true tells ScanSKUByBase to continue with the stock check and add the
                // line.
                return true;
            }
            else
            {
                // With no hardware configuration the scan is refused after showing the message.
                DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
                return false;
            }
        }


        /// <summary>
        /// 打开取重窗口
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objDetail"></param>
        /// <param name="changeQty"></param>
        /// <param name="currentSumWeight"></param>
        /// <returns></returns>
        private bool OpenWinWeight(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal currentSumWeight)
        {
            // The dialog gets the unit price, the line, the cart list, the changeQty flag and the
            // running total weight; ScanSKUByBase passes false and 0 for the last two.
            FrmTakeWeight frmTkeWeight = new FrmTakeWeight(objDetail.SalesPrice, objDetail, this.ShopSalesDetailList, changeQty, currentSumWeight, obj);

            frmTkeWeight.StartPosition = FormStartPosition.CenterScreen;
            frmTkeWeight.ShowDialog();
            if (frmTkeWeight.DialogResult == DialogResult.OK)
            {
                // When a second screen exists, it shows the accepted weight with three decimals.
                if (SysConfig.GetInstance().G_frmSecondScreen != null)
                {
                    SysConfig.GetInstance().G_frmSecondScreen.SetWeight(frmTkeWeight.SalesQty.ToString("N3"));
                }
                // The accepted weight becomes the line quantity before the caller runs its stock
                // check.
                objDetail.SalesQty = frmTkeWeight.SalesQty;
                TLog.Log.SaveLogByBusiness(string.Format("商品取重:{0}-{1},价格:{2},重量:{3}", new object[] { obj.ItemCode, obj.ItemName, objDetail.SalesPrice.ToString("N2"), objDetail.SalesQty }));
                return true;
            }
            else
            {
                // Any result other than OK leaves SalesQty unchanged and makes the caller abort
                // the scan.
                return false;
            }
        }
        #endregion
    }
}
