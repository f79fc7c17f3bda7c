/*
 * Part of the main cashier form. It converts stock-query JSON items into ItemMaster entities and
 * switches the right-hand area between a retail layout ("BtnPos") and a table-billing layout by
 * swapping panels and toggling controls. It also handles item tile clicks: the clicked tile is
 * highlighted, its item is reloaded from the local SQLite table through ItemBLL, and the item is
 * passed to ScanSKU. ScanSKU applies the zero-price check to non-weighed items and then hands
 * every item to ScanSKUByBase. The methods share form state: JsMode, txtKeyWord,
 * itemPanel/tablePanel and the selected/unselected tile colours.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using DrasaRia.TData;

using DrasaRia.SysManageUI;
using DrasaRia.ManageUI;

using DrasaRia.API;
using DrasaRia.StockManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using System.Data.SQLite;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.BLL;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        #region 通用方法

        /// <summary>
        /// 将其他类下的商品对象转换为销管实体类
        /// </summary>
        /// <param name="jsonItem"></param>
        /// <returns></returns>
        private ItemMaster GetItem(StockQueryItemJson jsonItem)
        {
            // A null input returns null. Otherwise every field is copied one by one into a new
            // entity. Fields whose JSON type differs from the entity's go through GetDecimal or
            // GetInt, and the rest are assigned as they are.
            if (jsonItem != null)
            {
                //库存返回的字段
                ItemMaster item = new ItemMaster();
                item.Id = jsonItem.id;
                item.StoreId = jsonItem.storeId;
                item.ItemCode = jsonItem.itemCode;
                item.ItemName = jsonItem.itemName;
                item.FullName = jsonItem.fullName;
                item.PYCode = jsonItem.pycode;
                item.Specification = jsonItem.specification;
                item.UnitId = jsonItem.unitId;
                item.UnitName = jsonItem.unitName;
                item.PlaceOrigin = jsonItem.placeOrigin;
                item.CategoryId = jsonItem.categoryId;
                item.BrandId = jsonItem.brandId;
                // Purchase, retail, minimum and the five VIP prices all go through GetDecimal, so
                // the entity holds decimals whatever form the JSON carried.
                item.PurchasePrice = jsonItem.purchasePrice.GetDecimal();
                item.RetailPrice = jsonItem.retailPrice.GetDecimal();
                item.MinPrice = jsonItem.minPrice.GetDecimal();
                item.VipPrice1 = jsonItem.vipPrice1.GetDecimal();
                item.VipPrice2 = jsonItem.vipPrice2.GetDecimal();
                item.VipPrice3 = jsonItem.vipPrice3.GetDecimal();
                item.VipPrice4 = jsonItem.vipPrice4.GetDecimal();
                item.VipPrice5 = jsonItem.vipPrice5.GetDecimal();
                item.IsDiscount = jsonItem.isDiscount;
                item.ItemType = jsonItem.itemType;
                item.PackFactor = jsonItem.packFactor.GetDecimal();
                item.DeductType = jsonItem.deductType;
                item.DeductValue = jsonItem.deductValue.GetDecimal();
                item.ValidityDays = jsonItem.validityDays.GetDecimal();
                item.Status = jsonItem.status;
                item.IsColorSize = jsonItem.isColorSize;
                item.FirstWord = jsonItem.firstWord;
                item.Remark = jsonItem.remark;
                item.IsStock = jsonItem.isStock.GetInt();
                item.MeasureFlag = jsonItem.measureFlag;
                item.ImageName = jsonItem.imageName;
                item.ImagePath = jsonItem.imagePath;
                item.ProductionDate = jsonItem.productionDate;
                item.IsPoint = jsonItem.isPoint;
                item.PointValue = jsonItem.pointValue.GetInt();
                item.CreatedTime = jsonItem.createdTime;
                item.CreatedBy = jsonItem.createdBy;
                item.LastUpdateTime = jsonItem.lastUpdateTime;
                item.LastUpdateBy = jsonItem.lastUpdateBy;
                // Line number, stock flags, point value and print count are converted with GetInt,
                // unlike the price-like fields above, which use GetDecimal.
                item.LineNo = jsonItem.lineNo.GetInt();
                item.InitStock = jsonItem.initStock.GetDecimal();
                item.MinStock = jsonItem.minStock;
                item.MaxStock = jsonItem.maxStock;
                item.Qty = jsonItem.qty;
                item.CateName = jsonItem.cateName;
                item.VendorId = jsonItem.vendorId;
                item.Define1 = jsonItem.define1;
                item.Define2 = jsonItem.define2;
                item.Define3 = jsonItem.define3;
                item.Define4 = jsonItem.define4;
                item.IsMultiPackage = jsonItem.isMultiPackage.GetInt();
                item.IsStatus = jsonItem.isStatus;
                item.PageStatus = jsonItem.pageStatus;
                item.ItemId = jsonItem.itemId;
                item.IsMultiPackages = jsonItem.isMultiPackages.GetInt();
                item.PrintCount = jsonItem.printCount.GetInt();
                item.ItemImageValue = jsonItem.itemImageValue;
                item.ItemImageName = jsonItem.itemImageName;
                item.UnPrice = jsonItem.unPrice;
                item.UnQuantity = jsonItem.unQuantity;
                item.IsLabelPrint = jsonItem.isLabelPrint;
                item.BarCode = jsonItem.barCode;
                item.IsEnjoyVIPPrice = jsonItem.isEnjoyVIPPrice;
                item.OldItemCode = jsonItem.oldItemCode;
                item.ElecPLU = jsonItem.elecPLU;
                item.Price = jsonItem.price.GetDecimal();
                item.ReimType = jsonItem.reimType;
                item.IsChain = jsonItem.isChain;
                item.WholePrice1 = jsonItem.wholePrice1.GetDecimal();
                item.WholePrice2 = jsonItem.wholePrice2.GetDecimal();
                item.WholePrice3 = jsonItem.wholePrice3.GetDecimal();
                item.WholePrice4 = jsonItem.wholePrice4.GetDecimal();
                item.WholePrice5 = jsonItem.wholePrice5.GetDecimal();
                item.WholePrice1Show = jsonItem.wholePrice1Show;
                item.Color = jsonItem.color;
                item.Size = jsonItem.size;
                item.OrgPrice1 = jsonItem.orgPrice1.GetDecimal();
                item.BrandName = jsonItem.brandName;
                item.VendorName = jsonItem.vendorName;
                item.VendorCode = jsonItem.vendorCode;
                item.SpuCode = jsonItem.spuCode;
                item.SpuId = jsonItem.spuId;
                item.IsOnlineSale = jsonItem.isOnlineSale;
                item.IsFree = jsonItem.isFree;
                item.SuperviseCode = jsonItem.superviseCode;
                item.CateCode = jsonItem.cateCode;
                item.SelfNum = jsonItem.selfNum;
                item.SumSalesQty = jsonItem.sumSalesQty;
                item.component = jsonItem.component;
                item.grade = jsonItem.grade;
                item.plusMaterial = jsonItem.plusMaterial;
                item.userDefined1 = jsonItem.userDefined1;
                item.userDefined2 = jsonItem.userDefined2;
                item.userDefined3 = jsonItem.userDefined3;
                item.userDefined4 = jsonItem.userDefined4;
                item.userDefined5 = jsonItem.userDefined5;
                item.grossWeight = jsonItem.grossWeight.GetDecimal();
                item.returnCancel = jsonItem.returnCancel;
                item.lyRate = jsonItem.lyRate.GetDecimal();
                item.shoppeId = jsonItem.shoppeId;
                item.shoppeNo = jsonItem.shoppeNo;
                item.shoppeName = jsonItem.shoppeName;
                item.InternalCode = jsonItem.internalCode;
                item.isDefault = jsonItem.isDefault;
                item.PromDiscPrice = jsonItem.promDiscPrice.GetDecimal();
                item.StyleId = jsonItem.styleId;
                item.IsShow = jsonItem.isShow;
                item.SourceGoodsId = jsonItem.sourceGoodsId;
                item.IsInventory = jsonItem.isInventory;
                item.printNum = jsonItem.printNum;
                item.printType = jsonItem.printType;
                item.printId = jsonItem.printId;
                item.PriceIsZero = jsonItem.priceIsZero;
                // ChoiceQty is converted to decimal, while Qty, MinStock and MaxStock above are
                // assigned directly.
                item.ChoiceQty = jsonItem.choiceQty.GetDecimal();
                item.refSpuId = jsonItem.refSpuId;
                item.refSpuId = jsonItem.refSpuId;
                item.serviceItemType = jsonItem.serviceItemType;
                item.printKitSeting = jsonItem.printKitSeting;
                item.printLabSeting = jsonItem.printLabSeting;
                item.dynamicAttr = jsonItem.dynamicAttr;

                // The entity is only built and returned here. Nothing in this method stores it or
                // binds it to a control.
                return item;
            }
            return null;
        }
        #endregion

        #region 布局数据和事件
        /// <summary>
        /// 设置收银和账单的界面
        /// </summary>
        /// <param name="type"></param>
        private void SetPosBill(string type)
        {
            try
            {
                // Only the exact string "BtnPos" selects the retail layout. Any other value,
                // including null or an empty string, falls through to the table-billing layout.
                if (type == "BtnPos")
                {
                    // JsMode records the chosen layout as a string, "BtnPos" or "BtnBill",
                    // matching the branch taken.
                    JsMode = "BtnPos";
                    TextBoxTool.SetWatermark(txtKeyWord, "条码/拼音码/名称[F1]");
                    BtnAreaAdd.Visible = false;
                    BtnTableAdd.Visible = true;
                    BtnTableAdd.BtnText = "无码商品F2";
                    BtnRefresh.Visible = false;
                    lblZeroTable.Visible = false;
                    lblTwoTalbe.Visible = false;
                    lblOneTable.Visible = false;
                    label16.Visible = false;
                    label10.Visible = false;
                    label11.Visible = false;
                    label13.Visible = false;
                    label15.Visible = false;
                    BtnOrder.Visible = false;
                    BtnBillingP.Visible = false;
                    BtnHzTable.Visible = false;
                    BtnMerger.Visible = false;
                    BtnClearTable.Visible = false;
                    // Row 1 of tableRight is collapsed to zero height in retail mode. The billing
                    // branch gives it back a fixed 176 pixels.
                    tableRight.RowStyles[1] = new RowStyle(SizeType.Absolute, 0f);
                    BtnClear.BtnText = "整单取消";
                    // tableRightMenu keeps two fixed controls, and the swappable panel sits from
                    // index 2 on. Here one control is removed when there are more than two. With
                    // three controls (two fixed plus tablePanel), RemoveAt(2) leaves two, and
                    // adding itemPanel at cell (0,1) makes three again.
                    if (tableRightMenu != null && tableRightMenu.Controls.Count > 2)
                    {
                        tableRightMenu.Controls.RemoveAt(2);
                    }
                    tableRightMenu.Controls.Add(itemPanel, 0, 1);
                    //设置销售收银键盘样式
                    SetKeyBoardStyles();
                    // The define4 column of the detail grid is hidden in retail mode and shown
                    // again in billing mode.
                    dgvTableDetailInfo.Columns["define4"].Visible = false;//套餐单号
                    btnStartClock.Visible = true;
                    // In retail mode the start-clock button is reused with a different caption,
                    // and the other two clock buttons are hidden.
                    btnStartClock.BtnText = "退货";
                    btnEndClock.Visible = false;
                    btnResetClock.Visible = false;
                    btnZengsong.Visible = true;
                    // Columns 1 and 2 of tableLayoutPanel3 get zero width in retail mode. The
                    // billing branch resizes them to a quarter of the panel width each.
                    tableLayoutPanel3.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 0F);
                    tableLayoutPanel3.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0F);
                }
                else
                {
                    JsMode = "BtnBill";
                    TextBoxTool.SetWatermark(txtKeyWord, "桌台名称[F1]");
                    BtnAreaAdd.Visible = true;
                    BtnTableAdd.Visible = true;
                    BtnTableAdd.BtnText = "新增桌台";
                    BtnRefresh.Visible = true;
                    lblZeroTable.Visible = true;
                    lblTwoTalbe.Visible = true;
                    lblOneTable.Visible = true;
                    label16.Visible = true;
                    label10.Visible = true;
                    label11.Visible = true;
                    label13.Visible = true;
                    label15.Visible = true;
                    BtnOrder.Visible = true;
                    BtnBillingP.Visible = true;
                    BtnHzTable.Visible = true;
                    BtnMerger.Visible = true;
                    BtnClearTable.Visible = true;
                    tableRight.RowStyles[1] = new RowStyle(SizeType.Absolute, 176f);
                    BtnClear.BtnText = "清空";
                    // Up to two controls are removed, always at index 2, because each removal
                    // shifts the next control down into that index. With four controls, two
                    // removals leave two, and adding tablePanel makes three. With three controls,
                    // only one is removed.
                    if (tableRightMenu != null && tableRightMenu.Controls.Count > 3)
                    {
                        tableRightMenu.Controls.RemoveAt(2);
                        tableRightMenu.Controls.RemoveAt(2);
                    }
                    else if (tableRightMenu != null && tableRightMenu.Controls.Count > 2)
                    {
                        tableRightMenu.Controls.RemoveAt(2);
                    }
                    tableRightMenu.Controls.Add(tablePanel, 0, 1);
                    //设置餐饮收银键盘样式
                    SetKeyBoardStyles();
                    dgvTableDetailInfo.Columns["define4"].Visible = true;//套餐单号
                    btnStartClock.Visible = true;
                    btnStartClock.BtnText = "起钟";
                    btnEndClock.Visible = true;
                    btnResetClock.Visible = true;
                    btnZengsong.Visible = false;
                    // Width is an int, so the division truncates before the result becomes a
                    // decimal. A width of 403 gives 100, not 100.75.
                    decimal width = tableLayoutPanel3.Width / 4;
                    // The decimal goes through ToString and float.Parse to produce the float that
                    // ColumnStyle needs. Columns 1 and 2 get the same width.
                    tableLayoutPanel3.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, float.Parse(width.ToString()));
                    tableLayoutPanel3.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, float.Parse(width.ToString()));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 商品项选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucItem_Selected(object sender, SelectItemEventArgs e)
        {
            // The keyword box gets focus first, and again at the end, so that typed or scanned
            // input keeps going to it around the tile handling.
            txtKeyWord.Focus();
            if (this.itemPanel != null)
            {
                //把所有的重置为未选择
                foreach (object control in this.itemPanel.Controls)
                {
                    // Controls in itemPanel that are not UCItem are skipped.
                    if (control is UCItem)
                    {
                        // With item images shown, only the BackColor is reset, and only on tiles
                        // that are neither unSelectedColor nor Transparent, to unSelectedColor_bj.
                        if(SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            if ((control as UCItem).BackColor != unSelectedColor && (control as UCItem).BackColor != Color.Transparent)
                            {
                                (control as UCItem).BackColor = unSelectedColor_bj;
                            }
                        }
                        else
                        {
                            // Without item images, a tile is reset to the unselected tile image
                            // with a transparent background and black text. This happens unless
                            // its BackColor equals unSelectedColor or unSelectedColor1 or its
                            // ForeColor is Transparent.
                            if ((control as UCItem).BackColor != unSelectedColor
                                && (control as UCItem).BackColor != unSelectedColor1
                                && (control as UCItem).ForeColor != Color.Transparent)
                            {
                                Image tileImage = ResourceMain.main_product1;
                                (control as UCItem).BackgroundImageLayout = ImageLayout.Stretch;
                                (control as UCItem).BackgroundImage = tileImage;
                                (control as UCItem).BackColor = Color.Transparent;
                                (control as UCItem).ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }

            // The direct cast throws if the sender is some other type. A null sender gives null,
            // which the check below skips apart from the final focus call.
            UCItem ucItem = (UCItem)sender;

            if (ucItem != null)
            {
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    // In image mode the selection is shown by colour alone. Otherwise the selected
                    // tile image replaces the background, with a transparent back colour and black
                    // text.
                    ucItem.BackColor = this.selectedColor_bj;
                }
                else
                {
                    Image item = ResourceMain.main_product_check1;
                    ucItem.BackgroundImage = item;
                    ucItem.BackgroundImageLayout = ImageLayout.Stretch;
                    ucItem.BackgroundImage = item;
                    ucItem.BackColor = Color.Transparent;
                    ucItem.ForeColor = Color.Black;
                }

                // The tile's own item is the fallback. It is replaced by the local database row
                // with the same Id when one exists, so the sale uses the stored data rather than
                // the copy the tile was built from.
                ItemMaster objItem = e.Item;
                string queryString = " and id = @id ";
                // The Id is bound as the @id parameter of the filter fragment rather than written
                // into the SQL text.
                SQLiteParameter[] queryParams = new SQLiteParameter[] { new SQLiteParameter("@id", e.Item.Id) };
                List<ItemMaster> dbItems = ItemBLL.getInstance().GetModelList(queryString, queryParams);
                if (dbItems != null && dbItems.Count > 0)
                {
                    objItem = dbItems[0];
                    // The tile is refreshed with the reloaded row. The handler is then removed
                    // before it is added, so repeated selections do not add further subscriptions
                    // of ucItem_Selected to this tile.
                    ucItem.SetDataSource(objItem, false);
                    ucItem.Selected -= ucItem_Selected;
                    ucItem.Selected += ucItem_Selected;
                }

                //扫码SKU
                this.ScanSKU(objItem);

                // The keyword box is cleared after the item has been handed on, so the next scan
                // or search starts empty.
                txtKeyWord.Text = string.Empty;//输入文本框清空
            }

            txtKeyWord.Focus();
        }

        /// <summary>
        /// 扫码SKU
        /// </summary>
        /// <param name="obj">选中的商品</param>
        /// <param name="weight">称重重量，可不传</param>
        public void ScanSKU(ItemMaster obj, params decimal[] weight)
        {

            // With no weight argument the price check runs first. With one or more, only weight[0]
            // is used, the price check is skipped and any extra values are ignored. For example,
            // ScanSKU(item, 1.25m) calls ScanSKUByBase(item, false, 0, 1.25).
            if (weight.Length == 0)
            {
                bool isFuShu = false;
                // When PriceIsZero returns false, the method returns early and nothing is passed
                // to ScanSKUByBase.
                if (!CommonFormSet.PriceIsZero(obj, SelectedCustomer, out isFuShu))
                {
                    return;
                }
                // When the out flag is set, the item's RetailPrice is written to the business log
                // before the item is processed.
                if (isFuShu)
                {
                    TLog.Log.SaveLogByBusiness($"商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:{obj.RetailPrice}");
                }
                // The non-weighed path passes 0 as the weight argument, in the same position that
                // carries weight[0] in the weighed call.
                ScanSKUByBase(obj, false, 0, 0);
            }
            else
            {
                ScanSKUByBase(obj, false, 0, weight[0]);
            }
        }

        #endregion
    }
}
