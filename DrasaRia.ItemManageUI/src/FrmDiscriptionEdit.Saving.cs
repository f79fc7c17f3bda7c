/*
 * Saves an item from the edit form and binds the form's lookup lists. Save copies the form fields
 * into ItemMaster and its extension, image, combo and multi-code records. It adds stock-ledger
 * rows for an opening quantity and for splitting multi-pack stock, then hands everything to
 * ItemCommealBLL.SaveItemCommel in one composite object. On success it refreshes the in-memory
 * item cache, flags the change and may start a background push. The other methods fill the unit,
 * brand, vendor and category combo boxes. Those combos must be bound before Save runs, because
 * Save reads their SelectedValue. Two more methods build a new item code and a self number.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.Sockets;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmDiscriptionEdit : BaseForm
    {
        /// <summary>
        /// 功能描述：保存商品信息
        /// </summary>
        //===========================================================================================
        public bool Save()
        {
            // Every failure inside Save, including a conversion exception from a non-numeric text
            // box, is logged by the outer catch and turns into a false return. No exception
            // reaches the caller.
            try
            {
                // The composite save object is created fresh on every call, so nothing from an
                // earlier save attempt is carried into this one.
                Item_ItemCommealMaster = new ItemCommealCommMaster();
                // The new-item branch assigns identity and creation stamps. The else branch only
                // stamps updates and stamps child rows according to their own state.
                if (ItemMaster.ObjectState == DataState.New)
                {
                    // A new item always starts with a new image row. For modified items, the image
                    // row state is decided later by checking the database.
                    ItemimageMaster.ObjectState = DataState.New;

                    ItemMaster.ItemCode = txtCode.Text.Trim();
                    // ItemId is kept in step with the code typed into the form, so the form's
                    // other members see the code that was saved.
                    ItemId = ItemMaster.ItemCode;
                    ItemMaster.Id = Utils.GuidToStringID();
                    ItemMaster.IsUpload = 0;
                    ItemMaster.StoreId = StoreId;
                    ItemMaster.CreatedBy = StaffId;
                    ItemMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    ItemCommealList.ForEach(p =>
                    {
                        p.Id = Utils.GuidToStringID();
                        p.CreatedBy = StaffId;
                        p.CreatedTime = SysConfig.CurrentDateTimeString;
                        p.StoreId = StoreId;
                    });
                    // An opening-stock ledger entry is written only for an item of the first type
                    // with a positive quantity and stock tracking ticked. A blank quantity, or one
                    // of zero, produces no ledger row. It still feeds InitStock below.
                    if (rbnItemType1.Checked && !string.IsNullOrEmpty(txtQty.Text.Trim()) && DataParse.GetDecimal(txtQty.Text.Trim()) > 0
                        && chkIsStock.Checked)
                    {
                        StockLedgerMaster = new StockLedgerMaster();
                        StockLedgerMaster.Id = Utils.GuidToStringID();
                        StockLedgerMaster.StoreId = StoreId;
                        StockLedgerMaster.TransDate = Utils.CurrentDateToString;
                        StockLedgerMaster.TransTime = Utils.CurrentDateTimeToString;
                        // The ledger entry is built from the same text boxes and combo captions
                        // the user sees, so the ledger shows names as they were at creation time.
                        StockLedgerMaster.TransType = "I";
                        StockLedgerMaster.Qty = DataParse.GetDecimal(txtQty.Text.Trim());
                        StockLedgerMaster.IsUpload = 0;
                        StockLedgerMaster.ItemId = ItemMaster.Id;
                        StockLedgerMaster.ItemCode = ItemMaster.ItemCode;
                        StockLedgerMaster.CreatedBy = StaffId;
                        StockLedgerMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                        StockLedgerMaster.BrandName = cmbBrandId.Text;
                        StockLedgerMaster.ItemName = txtItemName.Text;
                        StockLedgerMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        StockLedgerMaster.UnitName = cmbUnitId.Text;
                        StockLedgerMaster.CateName = cmbCategoryId.Text;
                        StockLedgerMaster.ItemCostPrice = DataParse.GetDecimal(txtPurchasePrice.Text);
                        StockLedgerMaster.ItemSalesPrice = DataParse.GetDecimal(txtRetailPrice.Text);
                        StockLedgerMaster.SelfNum = txtSelfNum.Text.Trim();
                        StockList.Add(StockLedgerMaster);
                    }
                    // Multi-code rows are given ids only for the first item type. For other types
                    // the list is still passed to the save call unchanged.
                    if (rbnItemType1.Checked)
                    {
                        ItemMultiCodeList.ForEach(p =>
                        {
                            p.Id = Utils.GuidToStringID();
                            p.CreatedBy = StaffId;
                            p.CreatedTime = SysConfig.CurrentDateTimeString;
                            p.StoreId = StoreId;
                        });
                    }
                }
                else
                {
                    ItemMaster.LastUpdateBy = StaffCode;
                    ItemMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;
                    // The auto-fill-price choice is written both to the INI file and to the
                    // in-memory config, so the running session and the next start agree. This
                    // happens only when an existing item is edited.
                    string userpoint = chkisAutoFillPrice.Checked ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.isAutoFillPrice, userpoint);
                    SysConfig.GetInstance().SysINIData.isAutoFillPrice = userpoint;

                    if (ItemCommealList == null)
                    {
                    }
                    else
                    {
                        // Rows in Original state get update stamps and rows in New state get a
                        // fresh id and creation stamps. Rows in any other state are left exactly
                        // as they are.
                        for (int i = 0; (i < ItemCommealList.Count) && (ItemCommealList.Count > 0); i++)
                        {
                            if (ItemCommealList[i].ObjectState == DataState.Original)
                            {
                                ItemCommealList[i].LastUpdateBy = StaffId;
                                ItemCommealList[i].LastUpdateTime = SysConfig.CurrentDateTimeString;
                            }
                            else if (ItemCommealList[i].ObjectState == DataState.New)
                            {
                                ItemCommealList[i].Id = Utils.GuidToStringID();
                                ItemCommealList[i].StoreId = StoreId;
                                ItemCommealList[i].CreatedBy = StaffId;
                                ItemCommealList[i].CreatedTime = SysConfig.CurrentDateTimeString;
                            }
                        }
                    }
                    if (ItemMultiCodeList == null)
                    {
                    }
                    else
                    {
                        // The multi-code list follows the same per-row state rule as the combo
                        // list above.
                        for (int i = 0; (i < ItemMultiCodeList.Count) && (ItemMultiCodeList.Count > 0); i++)
                        {
                            if (ItemMultiCodeList[i].ObjectState == DataState.Original)
                            {
                                ItemMultiCodeList[i].LastUpdateBy = StaffId;
                                ItemMultiCodeList[i].LastUpdateTime = SysConfig.CurrentDateTimeString;
                            }
                            else if (ItemMultiCodeList[i].ObjectState == DataState.New)
                            {
                                ItemMultiCodeList[i].Id = Utils.GuidToStringID();
                                ItemMultiCodeList[i].StoreId = StoreId;
                                ItemMultiCodeList[i].CreatedBy = StaffId;
                                ItemMultiCodeList[i].CreatedTime = SysConfig.CurrentDateTimeString;
                            }
                        }
                    }
                }

                // Stock limits apply only to the first item type. A blank min or max clears the
                // stored limit to null. A blank quantity leaves InitStock at its earlier value.
                if (rbnItemType1.Checked)
                {
                    if (!string.IsNullOrEmpty(txtQty.Text.Trim()))
                    {
                        ItemMaster.InitStock = DataParse.GetDecimal(txtQty.Text.Trim());
                    }
                    if (!string.IsNullOrEmpty(txtMinStock.Text.Trim()))
                    {
                        ItemMaster.MinStock = DataParse.GetDecimal(txtMinStock.Text.Trim());
                    }
                    else
                    {
                        ItemMaster.MinStock = null;
                    }
                    if (!string.IsNullOrEmpty(txtMaxStock.Text.Trim()))
                    {
                        ItemMaster.MaxStock = DataParse.GetDecimal(txtMaxStock.Text.Trim());
                    }
                    else
                    {
                        ItemMaster.MaxStock = null;
                    }
                }
                ItemMaster.ItemName = txtItemName.Text.Trim();
                // Both prices are parsed with the same extra argument of 3 that is used for every
                // other price field in this method.
                ItemMaster.PurchasePrice = DataParse.GetDecimal(txtPurchasePrice.Text.Trim(), 3);
                ItemMaster.RetailPrice = DataParse.GetDecimal(txtRetailPrice.Text.Trim(), 3);
                // MinPrice is assigned again from txtMinPrice further down, so that later value is
                // the one that gets stored.
                ItemMaster.MinPrice = DataParse.GetDecimal(txtRetailPrice.Text.Trim(), 3);
                ItemMaster.FullName = "";
                ItemMaster.UnitId = cmbUnitId.SelectedValue == null ? string.Empty : cmbUnitId.SelectedValue.ToString();
                ItemMaster.UnitName = cmbUnitId.Text;
                decimal d = 0;

                // SelectedValue.ToString() throws when the combo has no selection. The outer catch
                // then makes Save return false.
                if (comIsPoint.SelectedValue.ToString() == "Y")  //固定积分
                {
                    ItemMaster.IsPoint = "Y";
                    // For a fixed point value, the text must be a whole number. Text such as "1.5"
                    // makes Convert.ToInt32 throw, and the save fails.
                    ItemMaster.PointValue = string.IsNullOrEmpty(txtPointValue.Text) ? 0 : Convert.ToInt32(txtPointValue.Text.Trim());
                }
                else if (comIsPoint.SelectedValue.ToString() == "S")  //积分系数
                {
                    ItemMaster.IsPoint = "S";
                    if (string.IsNullOrEmpty(txtPointValue.Text))
                    {
                        ItemMaster.PointValue = 0;
                    }
                    else
                    {
                        d = Convert.ToDecimal(txtPointValue.Text.Trim());
                    }

                    // For a point factor, the value is stored multiplied by 100 and rounded to an
                    // integer: "1.5" is stored as 150. A blank box leaves d at 0, so PointValue
                    // ends as 0 either way.
                    ItemMaster.PointValue = Convert.ToInt32(d * 100);
                }
                else
                {
                    ItemMaster.IsPoint = "N";
                    ItemMaster.PointValue = 0;
                }
                ItemMaster.VipPrice1 = DataParse.GetDecimal(txtVipPrice1.Text.Trim(), 3);
                ItemMaster.CategoryId = cmbCategoryId.SelectedValue == null ? null : cmbCategoryId.SelectedValue.ToString();
                // CateCode is updated only when the selected item really is a CategoryMaster.
                // Otherwise the previous CateCode is kept.
                var cate = cmbCategoryId.SelectedItem as CategoryMaster;
                if (cate != null)
                {
                    ItemMaster.CateCode = cate.CateCode;
                }
                // When the pinyin box is empty, the code falls back to the initials of the item
                // name returned by Utils.GetFirstSpell.
                ItemMaster.PYCode = !string.IsNullOrEmpty(txtPYCode.Text.Trim()) ? txtPYCode.Text.Trim() :
                    Utils.GetFirstSpell(this.txtItemName.Text.Trim());
                ItemMaster.BrandId = cmbBrandId.SelectedValue == null ? null : cmbBrandId.SelectedValue.ToString();
                ItemMaster.PackFactor = 0;
                ItemMaster.PlaceOrigin = this.txtPlaceOrigin.Text;
                // The production date is saved only when the picker's check box is ticked. It is
                // stored as a date-only string in yyyy-MM-dd form.
                if (dtpProductionDate.Checked)
                {
                    ItemMaster.ProductionDate = dtpProductionDate.Value.Date.ToString("yyyy-MM-dd");
                }
                else
                {
                    ItemMaster.ProductionDate = null;
                }
                ItemMaster.ValidityDays = DataParse.GetInt(txtValidityDays.Text.Trim());
                ItemMaster.Specification = txtSpecification.Text.Trim();
                // Status "0" (first status radio) is also what keeps the item in the item cache
                // after saving.
                ItemMaster.Status = rbnStatus1.Checked ? "0" : "1";
                // With no vendor selected, the item gets defaultVendor instead of null.
                ItemMaster.VendorId = cmbPlaceOrigin.SelectedValue == null ? defaultVendor : cmbPlaceOrigin.SelectedValue.ToString();
                // The first type is stored as "N" and is the only stocked type. The second type is
                // "G", and anything else is "S". Both of those have IsStock 0.
                if (rbnItemType1.Checked)
                {
                    ItemMaster.ItemType = "N";
                    ItemMaster.IsStock = 1;
                }
                else if (rbnItemType2.Checked)
                {
                    ItemMaster.ItemType = "G";
                    ItemMaster.IsStock = 0;
                }
                else
                {
                    ItemMaster.ItemType = "S";
                    ItemMaster.IsStock = 0;
                }
                // Radio buttons are checked in order, so the first checked one wins. With none of
                // the three checked, the flag falls back to "J".
                ItemMaster.MeasureFlag = rbnMeasureFlag.Checked ? "P" :
                    rbnMeasureFlag2.Checked ? "Z" :
                    rbnMeasureFlag3.Checked ? "S" :
                    "J";
                // As with the points combo, this throws when nothing is selected, and Save then
                // fails.
                ItemMaster.DeductType = cmbDeductType.SelectedValue.ToString();
                ItemMaster.DeductValue = DataParse.GetDecimal(txtDeductValue.Text.Trim(), 3);
                ItemMaster.Remark = txtRemark.Text.Trim();
                ItemMaster.IsMultiPackage = IsMultiPackage;
                ItemMaster.IsStatus = IsStuatus;
                ItemMaster.SortNo = DataParse.GetInt(this.numericUpDown1.Value);
                bool exists;

                // A non-empty ImgPath means the user picked a new picture during this edit. The
                // else branch handles removing the picture or having none.
                if (!string.IsNullOrEmpty(ImgPath))
                {
                    // For an edited item, the image row becomes an update if the database already
                    // holds an image for this item id. Otherwise it becomes an insert.
                    if (ItemMaster.ObjectState == DataState.Modified)
                    {
                        exists = ItemimageBLL.getInstance().GetItemImag(ItemMaster.Id) > 0;
                        if (exists)
                        {
                            ItemimageMaster.ObjectState = DataState.Modified;
                        }
                        else
                        {
                            ItemimageMaster.ObjectState = DataState.New;
                        }
                    }
                    // The stored file takes the item id plus the extension of the picked file, for
                    // example id "abc" with "photo.png" gives "abc.png". A fileName with no dot
                    // makes Substring throw, and the save fails.
                    string imageName = ItemMaster.Id + fileName.Substring(fileName.LastIndexOf("."));
                    // IsExists is called on the image folder before any file is written there.
                    IsExists(Utils.GetItemImagePath());
                    CondenseFile = Utils.GetItemImagePath() + "\\" + imageName;//新保存的文件名
                    // The old file must be removed first, because FileMode.CreateNew below throws
                    // when the target already exists.
                    if (File.Exists(CondenseFile))
                    {
                        File.Delete(CondenseFile);
                    }
                    FileInfo f = new FileInfo(ImgPath);
                    long s = f.Length;

                    // The bytes are copied from the stream opened by uploadImageDialog, not read
                    // through ImgPath.
                    using (Stream sr = uploadImageDialog.OpenFile())
                    {
                        using (FileStream sw = new FileStream(CondenseFile, FileMode.CreateNew))
                        {
                            sr.CopyTo(sw);
                            sw.Flush();
                            sw.Close();
                        }
                    }
                    // A new image row uses the item's own id as its id, which ties the image row
                    // to the item one-to-one.
                    if (ItemimageMaster.ObjectState == DataState.New)
                    {
                        ItemimageMaster.Id = ItemMaster.Id;
                        ItemimageMaster.ImageName = ItemMaster.Id + fileName.Substring(fileName.LastIndexOf("."));
                        ItemimageMaster.CreatedBy = StaffId;
                        ItemimageMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    }
                    else if (ItemimageMaster.ObjectState == DataState.Modified)
                    {
                        ItemimageMaster.ImageName = ItemMaster.Id + fileName.Substring(fileName.LastIndexOf("."));
                        ItemimageMaster.LastUpdateBy = StaffId;
                        ItemimageMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;
                    }
                    ItemimageMaster.StoreId = StoreId;
                    // The picture bytes are put into the record only when the database is SQLite.
                    // For other database types, only the file name is saved.
                    if (SQLHelper.DBType == DBSQLType.SQLite)
                    {
                        ItemimageMaster.ItemImageValue = GetPictureData(CondenseFile);
                    }
                    // The image's sort number is taken from the same numeric box as the item's
                    // SortNo.
                    ItemimageMaster.ImageSortNo = int.Parse(this.numericUpDown1.Value.ToString());
                    ItemMaster.ImageName = ItemMaster.Id + fileName.Substring(fileName.LastIndexOf("."));
                }
                else
                {
                    // With no new picture, an ImageStatus of 1 marks the existing image row as
                    // deleted and clears the item's image name.
                    if (ImageStatus == 1)
                    {
                        ItemMaster.ImageName = string.Empty;
                        ItemimageMaster.ObjectState = DataState.Deleted;
                    }
                    // A new item without a picture always gets an empty image name rather than
                    // null.
                    if (ItemMaster.ObjectState == DataState.New)
                    {
                        ItemMaster.ImageName = string.Empty;
                    }
                }

                ItemMaster.UnPrice = chkUnPrice.Checked ? "1" : "0";
                ItemMaster.UnQuantity = chkUnQuantity.Checked ? "1" : "0";
                ItemMaster.IsLabelPrint = chkIsLablePrint.Checked ? "1" : "0";
                ItemMaster.IsEnjoyVIPPrice = chkIsEnjoyVIPPrice.Checked ? "1" : "0";
                ItemMaster.WholePrice1 = DataParse.GetDecimal(txtWholePrice1.Text.Trim(), 3);
                ItemMaster.Color = txtColor.Text.Trim();
                ItemMaster.Size = txtSize.Text.Trim();
                ItemMaster.VipPrice2 = DataParse.GetDecimal(txtVipPrice2.Text.Trim(), 3);
                ItemMaster.VipPrice3 = DataParse.GetDecimal(txtVipPrice3.Text.Trim(), 3);
                ItemMaster.VipPrice4 = DataParse.GetDecimal(txtVipPrice4.Text.Trim(), 3);
                ItemMaster.VipPrice5 = DataParse.GetDecimal(txtVipPrice5.Text.Trim(), 3);
                ItemMaster.WholePrice2 = DataParse.GetDecimal(txtWholePrice2.Text.Trim(), 3);
                ItemMaster.WholePrice3 = DataParse.GetDecimal(txtWholePrice3.Text.Trim(), 3);
                ItemMaster.WholePrice4 = DataParse.GetDecimal(txtWholePrice4.Text.Trim(), 3);
                ItemMaster.WholePrice5 = DataParse.GetDecimal(txtWholePrice5.Text.Trim(), 3);
                ItemMaster.IsOnlineSale = chbIsOnlineSale.Checked ? "1" : "0";
                ItemMaster.IsFree = chbIsFee.Checked ? "1" : "0";
                ItemMaster.SelfNum = txtSelfNum.Text.Trim();
                ItemMaster.MinPrice = DataParse.GetDecimal(txtMinPrice.Text.Trim());
                ItemMaster.InternalCode = txtInternalCode.Text.Trim();//新增货号编辑


                // For each multi-pack item linked to this one that still has positive stock, and
                // when stock tracking is ticked, two ledger rows move its stock into this item.
                // For example, source stock 3 with a pack Qty of 12 adds 36 to this item and takes
                // 3 from the source.
                foreach (ItemCopyMaster im in listCopy)
                {
                    // The stock comes back as a string. Null, empty and "0" are all filtered out
                    // by the condition below before any parsing is done.
                    string stock = ItemBLL.getInstance().GetItemStock(im.ItemCode);

                    if (stock != null && !string.IsNullOrEmpty(stock.ToString())
                    && stock != "0" && DataParse.GetDecimal(stock) > 0
                    && chkIsStock.Checked)  //有数量才保存
                    {
                        StockLedgerMaster = new StockLedgerMaster();
                        string Rate = im.Qty.ToString();
                        decimal dRate = DataParse.GetDecimal(Rate);
                        StockLedgerMaster.Id = Utils.GuidToStringID();
                        StockLedgerMaster.ItemId = ItemMaster.Id;
                        StockLedgerMaster.ItemCode = ItemMaster.ItemCode;
                        StockLedgerMaster.StoreId = StoreId;
                        StockLedgerMaster.TransDate = Utils.CurrentDateToString;
                        StockLedgerMaster.TransTime = Utils.CurrentDateTimeToString;
                        StockLedgerMaster.TransType = "I";
                        // The converted quantity is the source stock times the pack rate, rounded
                        // to 2 decimals.
                        StockLedgerMaster.Qty = Math.Round(DataParse.GetDecimal(stock) * dRate, 2);
                        StockLedgerMaster.IsUpload = 0;
                        StockLedgerMaster.Remark = "从当前库存" + stock + "数量的多包装商品[" + im.ItemCode + "]拆包转换";
                        StockLedgerMaster.CreatedBy = StaffId;
                        StockLedgerMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                        StockLedgerMaster.BrandName = cmbBrandId.Text;
                        StockLedgerMaster.ItemName = txtItemName.Text;
                        StockLedgerMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        StockLedgerMaster.UnitName = cmbUnitId.Text;
                        StockLedgerMaster.CateName = cmbCategoryId.Text;
                        StockLedgerMaster.ItemCostPrice = ItemMaster.PurchasePrice;
                        StockLedgerMaster.ItemSalesPrice = ItemMaster.RetailPrice;
                        StockLedgerMaster.SelfNum = ItemMaster.SelfNum;
                        StockList.Add(StockLedgerMaster);

                        // The second row reverses the whole source stock, using the same
                        // transaction type "I" with a negative quantity.
                        StockLedgerMaster = new StockLedgerMaster();
                        StockLedgerMaster.Id = Utils.GuidToStringID();
                        StockLedgerMaster.ItemId = im.Id;
                        StockLedgerMaster.ItemCode = im.ItemCode;
                        StockLedgerMaster.StoreId = StoreId;
                        StockLedgerMaster.TransDate = Utils.CurrentDateToString;
                        StockLedgerMaster.TransTime = Utils.CurrentDateTimeToString;
                        StockLedgerMaster.TransType = "I";
                        StockLedgerMaster.Qty = -(DataParse.GetDecimal(stock));
                        StockLedgerMaster.IsUpload = 0;
                        StockLedgerMaster.Remark = "该商品库存数量已转换成相应的小包装商品[" + ItemMaster.ItemCode + "]";
                        StockLedgerMaster.CreatedBy = StaffId;
                        StockLedgerMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                        // The source brand name is looked up by searching brands with im.BrandName
                        // and taking the first row of a one-row page. It is left empty when
                        // nothing is found.
                        ResultModel<List<DrasaRia.ItemManage.Entity.BrandsMaster>> brand = BrandsBLL.getInstance().GetResultMoudle(im.BrandName, 1, 1);
                        StockLedgerMaster.BrandName = brand != null && brand.Data != null && brand.Data.Count > 0 ? brand.Data[0].BrandName : string.Empty;
                        StockLedgerMaster.ItemName = im.ItemName;
                        StockLedgerMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        StockLedgerMaster.UnitName = im.UnitName;
                        StockLedgerMaster.CateName = im.CateName;
                        StockLedgerMaster.ItemCostPrice = im.PurchasePrice;
                        StockLedgerMaster.ItemSalesPrice = im.RetailPrice;
                        StockLedgerMaster.SelfNum = im.SelfNum;
                        StockList.Add(StockLedgerMaster);
                    }
                }

                #region 动态属性
                var attrGroupName = string.Empty;
                itemDynamicAttrJsonList = new List<ItemDynamicAttrHMaster>();  //用于保存的商品动态属性
                // Dynamic attributes are collected only when the attribute panel holds controls.
                // Otherwise an empty string is stored, which clears any earlier attributes.
                if (flpDynaGroup.Controls.Count > 0)
                {
                    foreach (ItemDynamicAttr itemAttr in itemDynamicAttrsList)
                    {
                        ItemDynamicAttrHMaster itemDynamicAttrJson = new ItemDynamicAttrHMaster();
                        itemDynamicAttrJson.id = itemAttr.id;
                        itemDynamicAttrJson.attrGroupName = itemAttr.attrGroupName;

                        List<ItemDynamicAttrDetailMaster> allAttrList = new List<ItemDynamicAttrDetailMaster>();
                        // Each group's comma-separated values become detail entries. For example
                        // "Red,Blue" becomes two entries, "Red" and "Blue". An empty string still
                        // yields one entry with an empty value.
                        string[] allAttrs = itemAttr.allAttr.Split(',');
                        for (int i = 0; allAttrs != null && i < allAttrs.Count(); i++)
                        {
                            ItemDynamicAttrDetailMaster thisAttr = new ItemDynamicAttrDetailMaster();
                            thisAttr.value = allAttrs[i].ToString();
                            allAttrList.Add(thisAttr);
                        }
                        itemDynamicAttrJson.allAttr = allAttrList;
                        itemDynamicAttrJsonList.Add(itemDynamicAttrJson);
                    }
                    // The whole list is stored as one JSON string in the extension record's
                    // dynamicAttr field.
                    attrGroupName = JsonConvert.SerializeObject(itemDynamicAttrJsonList);
                }
                else
                {
                    attrGroupName = string.Empty;
                }
                #endregion

                var GurnishName = txtkitchen.Text.Trim();
                var grossWeight = txtgrossWeight.Text.Trim();  //商品毛重
                //拓展表赋值
                ItemExtMaster.Id = ItemMaster.Id;
                // The extension row shares the item's id, so it is matched to the item by id.
                ItemExtMaster.IsUpload = 0;
                ItemExtMaster.printKitSeting = strPrint;
                ItemExtMaster.StoreId = StoreId;
                ItemExtMaster.dynamicAttr = attrGroupName.ToString();
                // Gross weight is parsed with an extra argument of 4, unlike the price fields,
                // which use 3.
                ItemExtMaster.grossWeight = DataParse.GetDecimal(grossWeight, 4);

                // All pieces go to the business layer in one object, so the item, image, combo
                // rows, multi-codes, copies and stock ledger are saved by a single call.
                Item_ItemCommealMaster.ItemManage = ItemMaster;
                Item_ItemCommealMaster.ItemExtMaster = ItemExtMaster;
                Item_ItemCommealMaster.ItemCommealMaster = ItemCommealList;
                Item_ItemCommealMaster.ItemCopyMaster = listCopy;
                Item_ItemCommealMaster.ItemimageMaster = ItemimageMaster;
                Item_ItemCommealMaster.ItemMultiCodeMaster = ItemMultiCodeList;
                Item_ItemCommealMaster.StockLedgerMaster = StockList;

                var result = ItemCommealBLL.GetInstance().SaveItemCommel(Item_ItemCommealMaster);
                // Nothing below runs unless the business layer reports success. A failure only
                // logs and returns false.
                if (result.IsSuccess)
                {
                    //修改缓存中的商品
                    if (SysConfig.GetInstance().G_LstItemCache != null 
                        && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                    {
                        // Cached items are matched by item code. This compares the codes, not the
                        // item ids.
                        ItemMaster item = SysConfig.GetInstance().G_LstItemCache.Find(p => p.ItemCode.Equals(ItemMaster.ItemCode));
                        if (item != null)
                        {
                            try
                            {
                                // The cached copy is removed, and the saved item is put back only
                                // when it is active (Status "0"). It keeps the old LineNo so its
                                // position in the list is preserved. An inactive item therefore
                                // disappears from the cache.
                                SysConfig.GetInstance().G_LstItemCache.Remove(item);
                                if (ItemMaster.Status == "0")
                                {
                                    ItemMaster.LineNo = item.LineNo;
                                    SysConfig.GetInstance().G_LstItemCache.Add(ItemMaster);
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            // An item not yet in the cache is added whatever its status. This
                            // happens only when the cache already exists and is not empty.
                            SysConfig.GetInstance().G_LstItemCache.Add(ItemMaster);
                        }
                    }
                    // ItemChange signals other parts of the program that item data has changed.
                    SysConfig.GetInstance().ItemChange = true;
                    Log();
                    // The push runs only when yunVersionData is false. It runs on a background
                    // thread, so Save returns without waiting and the thread does not keep the
                    // process alive on exit.
                    if (!SysConfig.GetInstance().G_StoreInfo.yunVersionData)//单机版进行推送
                    {
                        Thread t = new Thread(new ThreadStart(MianPushItem));
                        t.IsBackground = true;
                        t.Start();
                    }
                    // The log records the operator name and the code from the text box, not the
                    // generated id.
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品资料:编辑信息成功，操作人员：{0},商品条码：{1}", StaffName, txtCode.Text));
                    return true;
                }
                else
                {
                    DrasaRia.TLog.Log.SaveLogByError(string.Format("商品资料:编辑信息失败，操作人员：{0},商品条码：{1}", StaffName, txtCode.Text));
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception text, including its stack trace, goes to the error log, and the
                // caller only sees false.
                DrasaRia.TLog.Log.SaveLogByError(string.Format("商品资料:编辑商品失败,操作人员：{0},信息失败，错误：{1}", StaffName, ex.ToString()));
                return false;
            }
        }

        //===========================================================================================


        //===========================================================================================
        /// <summary>
        /// 功能描述：单位数据绑定
        /// </summary>
        //===========================================================================================
        public void UnitDate()
        {
            // Up to 10000 units are loaded with an empty filter, first page. The combo stores each
            // unit's ID and shows its UnitName.
            ResultModel<List<UnitsMaster>> data = UnitsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            cmbUnitId.DataSource = data.Data;
            cmbUnitId.ValueMember = "ID";
            cmbUnitId.DisplayMember = "UnitName";
        }


        //===========================================================================================


        //===========================================================================================
        /// <summary>
        /// 功能描述：品牌数据绑定
        /// </summary>
        //===========================================================================================
        public void BrandDate()
        {
            // Brands are loaded the same way as units: an empty filter, up to 10000 rows, first
            // page.
            ResultModel<List<BrandsMaster>> data = BrandsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            cmbBrandId.DataSource = data.Data;
            cmbBrandId.ValueMember = "ID";
            cmbBrandId.DisplayMember = "BrandName";
        }

        //===========================================================================================


        //===========================================================================================
        /// <summary>
        /// 功能描述：供应商数据绑定方法
        /// </summary>
        //===========================================================================================
        public void VendorDate()
        {
            // The vendor combo binds its value to the member named "Id", while the other combos
            // use "ID".
            ResultModel<List<VendorMaster>> data = VendorBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            cmbPlaceOrigin.DataSource = data.Data;
            cmbPlaceOrigin.ValueMember = "Id";
            cmbPlaceOrigin.DisplayMember = "VendorName";
        }

        //===========================================================================================


        //===========================================================================================
        /// <summary>
        /// 功能描述：类别数据绑定
        /// </summary>
        //===========================================================================================
        public void CategoryDate()
        {
            // Categories are fetched with two empty filters and a page size of 100000. Save later
            // reads SelectedItem as a CategoryMaster.
            ResultModel<List<CategoryMaster>> data = CategoryBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, 100000, 1);
            cmbCategoryId.DataSource = data.Data;
            cmbCategoryId.ValueMember = "ID";
            cmbCategoryId.DisplayMember = "CateName";
        }

        /// <summary>
        /// 生成商品代码
        /// </summary>
        /// <returns></returns>
        //===========================================================================================
        public string GenerateItemCode()
        {
            // Codes are generated only for a new item. For an existing item this returns an empty
            // string, so an existing code is never replaced.
            if (ItemMaster.ObjectState != DataState.New)
                return string.Empty;
            string code = string.Empty;
            // Weighed items (the second and third measure flags) get the next number after
            // ItemBLL.GetWeight, padded to 5 digits. For example, 41 becomes "00042". From 100000
            // on, the number is used unpadded.
            if (rbnMeasureFlag2.Checked || rbnMeasureFlag3.Checked)
            {
                int count = ItemBLL.getInstance().GetWeight();
                count++;
                if (count > 99999)
                    code = count.ToString();
                else
                    code = count.ToString().PadLeft(5, '0');
            }
            else
            {
                // The configurable code rule is used only when the store has a system code, a user
                // id is set and the store version is Sys130. Every other case falls back to the
                // time-based code.
                if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId)
               && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Sys130)
                {
                    string IsUsedSetting = "";//是否进行商品代码自定义
                    // A missing code config leaves IsUsedSetting empty, which also leads to the
                    // time-based code.
                    if (SysConfig.GetInstance().G_ItemCodeConfig != null)
                    {
                        IsUsedSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
                    }

                    if (IsUsedSetting == "1")//简易版，且设置了编码规则，商品管理前台必须启动才支持动态代码,则商品代码通过前台机器获取
                    {
                        code = GetLocalCodeNoWeight();
                    }
                    else
                    {
                        // The time-based code is the current time plus 10 years, written as
                        // 2-digit year, month, day, hour, minute, second and tenths of a second.
                        // That makes 13 digits, so two calls within the same tenth of a second get
                        // the same code.
                        code = Convert.ToDateTime(System.DateTime.Now).AddYears(10).ToString("yyMMddHHmmssf");
                    }
                }
                else
                    code = Convert.ToDateTime(System.DateTime.Now).AddYears(10).ToString("yyMMddHHmmssf");
            }
            return code;
        }
        /// <summary>
        /// 生成商品货号
        /// </summary>
        public string GenerateItemSelfNum()
        {
            // A self number is produced for new and modified items. For other states this returns
            // an empty string.
            if (ItemMaster.ObjectState != DataState.New && ItemMaster.ObjectState != DataState.Modified)
                return string.Empty;
            string itemSelfNum = string.Empty;
            // This uses the same store, user and version test as GenerateItemCode. When the test
            // fails, the method returns an empty string without any message.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Sys130)
            {
                string IsUsedSetting = "";//是否进行商品货号的自定义
                if (SysConfig.GetInstance().G_SelfNumConfig != null)
                {
                    IsUsedSetting = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;
                }

                // Only the setting value "1" enables the local rule. Any other value shows a
                // prompt to turn on the setting and returns an empty string.
                if (IsUsedSetting == "1")
                {
                    itemSelfNum = GetLocalSelfNumNoWeight();
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("未设定自定义货号规则,请前往参数设置-开启'货号自定义设置'");
                    return "";
                }
            }
            return itemSelfNum;
        }
        //===========================================================================================
    }
}
