/*
 * Turns the add/edit product screen's inputs into product records and saves them to a cloud
 * server, to a local store, or to both. Save (add) and SaveUpdate (edit) are the entry points.
 * When the store is a cloud store (yunVersionData), they call CloudSave or CloudUpdate first and
 * run LocalSave or LocalUpdate only if the server accepts. Otherwise they save locally only. The
 * methods share form-level state: itemlsMaster, ItemMaster, Item_ItemCommealMaster, lstItems,
 * listStock and ItemId. ItemId must be set before any save, and ClearText issues a new one for the
 * next entry. A successful save sets ItemChange and may update G_LstItemCache and start
 * MianPushItem on a background thread.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmAddItem : DrasaRia.BaseForm
    {
        /// <summary>
        /// Builds the cloud add/edit payload from the form and posts it. Returns true only when the
        /// server replies with code "0"; otherwise strMsg carries the server message, or "保存失败"
        /// when there is no reply, no message, or an exception.
        /// </summary>
        public bool CloudSave(string isPoint, out string strMsg)
        {
            // Everything runs inside one try, so a parse error, a null reply object or a network
            // exception ends in the catch below: the method returns false and the caller gets the
            // generic failure text.
            try
            {
                // A new payload is built on every call and kept in the itemlsMaster field.
                // CloudUpdate later writes point values into that same field.
                itemlsMaster = new DrasaRia.API.ItemlsMaster();
                // The id is the form's ItemId, which ClearText generates for a new entry, so the
                // client supplies the key rather than the server.
                itemlsMaster.id = ItemId;
                itemlsMaster.itemCode = this.txtItemCode.Text.Trim();
                itemlsMaster.itemName = this.txtItemName.Text.Trim();
                itemlsMaster.isUpload = 0;
                itemlsMaster.storeId = StoreId;
                itemlsMaster.createdBy = StaffId;
                // The creation time comes from SysConfig's clock string and is sent even when this
                // call edits an existing cloud item.
                itemlsMaster.createdTime = SysConfig.CurrentDateTimeString;
                // Initial stock is sent only when the quantity box is filled and this is not a
                // cloud edit, so editing a cloud item never overwrites its stock from this field.
                if (!string.IsNullOrEmpty(this.txtQty.Text.Trim()) && !isRetailYunEditOpt)
                {
                    // Unlike the price fields below, no precision is passed here, so the quantity
                    // is parsed with DataParse's default handling.
                    itemlsMaster.initStock = DataParse.GetDecimal(this.txtQty.Text.Trim(), new int[0]);
                }
                // Purchase, retail, VIP and wholesale prices all use the configured PriceNumber
                // precision on this cloud path. LocalSave and LocalUpdate use 3 instead.
                itemlsMaster.purchasePrice = DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                itemlsMaster.retailPrice = DataParse.GetDecimal(this.txtRetailPrice.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);

                // minPrice is taken from the retail price box, so the floor price always equals
                // the retail price on this path.
                itemlsMaster.minPrice = DataParse.GetDecimal(this.txtRetailPrice.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                itemlsMaster.fullName = this.txtItemName.Text.Trim();
                // Unit, category, brand and vendor come from the form's default* fields rather
                // than from controls read here. They must already be filled when this runs.
                itemlsMaster.unitId = this.defaultUnit;
                itemlsMaster.unitName = defaultUnitName;
                itemlsMaster.isDiscount = IsDiscount;
                // isPoint comes from the caller, not from comIsPoint as in CloudUpdate and
                // LocalUpdate.
                itemlsMaster.isPoint = isPoint;
                decimal pointNum = 0;
                // For mode "S" the entered value is sent as a money amount in pointMoneyValue and
                // pointValue is 0. For any other mode it is sent as whole points, so
                // Convert.ToInt32 rounds, for example 2.5 gives 2. A non-numeric box throws and
                // lands in the catch.
                if (string.Compare(isPoint, "S", true) == 0)
                {
                    // The text is not trimmed, and Convert.ToDecimal throws FormatException on an
                    // empty box. A blank point field therefore makes the whole save fail.
                    pointNum = Convert.ToDecimal(this.txtPointValue.Text);
                    itemlsMaster.pointValue = 0;
                    itemlsMaster.pointMoneyValue = pointNum.ToString();
                }
                else
                {
                    pointNum = Convert.ToDecimal(this.txtPointValue.Text);
                    // Convert.ToInt32 on a decimal rounds half to even, so 3.5 becomes 4 while 2.5
                    // becomes 2.
                    itemlsMaster.pointValue = Convert.ToInt32(pointNum);
                    itemlsMaster.pointMoneyValue = "0";
                }
                itemlsMaster.vipPrice1 = DataParse.GetDecimal(this.txtVip.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                itemlsMaster.wholePrice1 = DataParse.GetDecimal(this.txtWholePrice1.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                itemlsMaster.categoryId = this.defaultCate;
                // The pinyin code is derived from the trimmed name on every save, so it follows
                // any change to the name.
                itemlsMaster.pycode = Utils.GetFirstPinyin(this.txtItemName.Text.Trim());
                itemlsMaster.brandId = this.defaultBrand;
                // Zero means no pack factor on this path.
                itemlsMaster.packFactor = 0;
                itemlsMaster.status = ItemStatus;
                itemlsMaster.vendorId = this.defaultVendor;
                // isStock is sent as the integer 1 or 0 here, whereas CloudUpdate sends the
                // strings "1" and "0".
                itemlsMaster.isStock = this.chkIsStock.Checked == true ? 1 : 0;

                // The sort number is read from numericUpDown1, which ClearText sets from Sequence
                // for each new entry.
                itemlsMaster.sortNo = DataParse.GetInt(this.numericUpDown1.Value);
                itemlsMaster.isOnlineSale = isOnlineSale;
                itemlsMaster.productionDate = ProductionDate;
                itemlsMaster.placeOrigin = txtPlaceOrigin.Text.Trim();

                #region 新增字段
                // Validity days are parsed from free text with DataParse.GetInt, not Convert, so
                // this field does not throw here.
                itemlsMaster.validityDays = DataParse.GetInt(txtValidityDays.Text.Trim());
                itemlsMaster.unPrice = this.chkUnPrice.Checked == true ? "1" : "0";
                itemlsMaster.unQuantity = this.chkUnQuantity.Checked == true ? "1" : "0";
                // The first checked measure button in the order P, S, J decides the flag. The same
                // order is repeated in CloudUpdate and LocalUpdate and must be kept in step.
                if (this.rbttype.Checked)
                {
                    itemlsMaster.measureFlag = "P";
                }
                else if (this.rbttype2.Checked)
                {
                    itemlsMaster.measureFlag = "S";
                }
                else if (this.rbttype3.Checked)
                {
                    itemlsMaster.measureFlag = "J";
                }
                else
                {
                    // Weighing mode falls back to "Z" when none of the three radio buttons is
                    // checked.
                    itemlsMaster.measureFlag = "Z";
                }

                // No else branch: when none of the three item-type buttons is checked, itemType
                // stays unset.
                if (this.rbnItemType.Checked)
                {
                    itemlsMaster.itemType = "N";
                }
                else if (this.rbnItemType2.Checked)
                {
                    itemlsMaster.itemType = "S";
                }
                else if (this.rbnItemType3.Checked)
                {
                    itemlsMaster.itemType = "G";
                }
                // deductType and isMultiPackage are sent as the form holds them. Unlike LocalSave,
                // this path does not force isMultiPackage to 1 when pack rows exist.
                itemlsMaster.deductType = deductType;
                itemlsMaster.isMultiPackage = isMultiPackage;
                #endregion

                itemlsMaster.isLabelPrint = chkIsLablePrint.Checked == true ? "1" : "0";
                itemlsMaster.isEnjoyVIPPrice = chkIsEnjoyVIPPrice.Checked == true ? "1" : "0";
                // The checkbox named chbIsFee feeds the isFree field.
                itemlsMaster.isFree = chbIsFee.Checked == true ? "1" : "0";

                itemlsMaster.specification = txtspecification.Text.Trim();
                itemlsMaster.selfNum = txtSelfNum.Text.Trim();
                // Both child lists are recreated on each call, so rows from an earlier attempt are
                // never resent.
                otherpackItemList = new List<DrasaRia.API.otherpackItemList>();
                groupItemList = new List<DrasaRia.API.groupItemList>();

                //组合&复合商品，增加子商品列表

                foreach (var item in lstItems)
                {
                    if (this.rbnItemType.Checked)
                    {
                        DrasaRia.API.otherpackItemList model = new DrasaRia.API.otherpackItemList();
                        // item.Pid is the detail row's own id and item.Id is the component
                        // product's id. The two must not be swapped.
                        model.id = item.Pid;
                        model.index = item.LineNo;
                        model.isSelected = true;
                        model.isSelectedName = true;
                        model.isYunItem = false;

                        // In a pack row, itemCode and itemName are the parent product's, and the
                        // component goes in the pItem fields.
                        model.itemCode = itemlsMaster.itemCode;
                        model.itemName = itemlsMaster.itemName;
                        // Qty is parsed with no precision argument, so fractional component
                        // quantities pass through as entered.
                        model.itemQty = DataParse.GetDecimal(item.Qty, new int[0]);
                        model.pItemId = item.Id;
                        model.pitemName = item.ItemName;
                        model.pitemCode = item.ItemCode;
                        model.purchasePrice = item.PurchasePrice;
                        model.retailPrice = item.RetailPrice;
                        model.storeId = StoreId;
                        model.unitId = item.UnitId;
                        model.unitName = item.UnitName;
                        model.wholePrice1 = item.WholePrice1;
                        otherpackItemList.Add(model);
                    }
                    else if (this.rbnItemType3.Checked) //复合商品
                    {
                        // Group rows carry the component's own code, name and id in
                        // itemId/itemCode/itemName, and leave out the wholesale price that pack
                        // rows carry.
                        DrasaRia.API.groupItemList model = new DrasaRia.API.groupItemList();
                        model.canEditPro = true;
                        model.id = item.Pid;
                        model.index = item.LineNo;
                        // Group rows are sent unselected, while pack rows are sent selected.
                        model.isSelected = false;
                        model.isSelectedName = true;
                        model.isYunItem = false;

                        model.itemId = item.Id;
                        model.itemCode = item.ItemCode;
                        model.itemName = item.ItemName;
                        model.itemQty = DataParse.GetDecimal(item.Qty, new int[0]);
                        model.purchasePrice = item.PurchasePrice;
                        model.retailPrice = item.RetailPrice;
                        model.storeId = StoreId;
                        model.unitId = item.UnitId;
                        model.unitName = item.UnitName;
                        groupItemList.Add(model);
                    }
                }

                // Itemes is the request wrapper held by the form. All its fields are reassigned
                // here, so nothing from a previous call leaks into this request.
                Itemes.item = itemlsMaster;
                Itemes.isAddOpt = isAddOpt;
                Itemes.isRetailYunEditOpt = isRetailYunEditOpt;
                // Always true on this path, for both add and edit.
                Itemes.isInitStock = true; //编辑初始化库存
                Itemes.otherpackItemList = otherpackItemList;
                Itemes.groupItemList = groupItemList;
                // The reply's Data is read directly. A null result from addOrEditItem throws here
                // and is reported through the catch.
                DrasaRia.API.ReturnGoods resResult = HttpPostBLL.addOrEditItem(Itemes).Data;
                // Only a non-null reply whose code equals "0" (case-insensitively) counts as
                // success. Any other code, or a missing one, takes the failure branch.
                if (resResult != null && resResult.code != null && string.Compare(resResult.code, "0", true) == 0)
                {

                    // Marks the product data as changed so other screens can react.
                    SysConfig.GetInstance().ItemChange = true;

                    strMsg = string.Empty;
                    // The business log records the staff name and the code typed in the box, not
                    // the item id.
                    TLog.Log.SaveLogByBusiness(string.Format("云端商品资料:编辑信息成功，操作人员：{0},商品条码：{1}", this.StaffName, this.txtItemCode.Text));
                    return true;
                }
                else
                {
                    // The server's msg is passed on unchanged when present. Otherwise the generic
                    // failure text is used, so strMsg is never null on this branch.
                    string strResult = resResult != null && resResult.msg != null ? resResult.msg : "保存失败";
                    strMsg = strResult;
                    TLog.Log.SaveLogByError(string.Format("云端商品资料:编辑信息失败，操作人员：{0},商品条码：{1},错误描述:{2}", this.StaffName, this.txtItemCode.Text, strResult));
                    return false;
                }

            }
            catch (Exception ex)
            {
                // The full exception text goes only to the error log. The caller sees only the
                // generic failure text.
                TLog.Log.SaveLogByError(string.Format("云端商品资料:编辑信息失败，操作人员：{0},商品条码：{1},错误信息：{2}", this.StaffName, this.txtItemCode.Text, ex.ToString()));
                strMsg = "保存失败";
                return false;
            }

        }

        /// <summary>
        /// Sends only the fields a cloud edit may change. Returns true only when the server replies
        /// with code "0"; failures are logged but no message reaches the caller.
        /// </summary>
        public bool CloudUpdate()
        {
            try
            {
                // UpdateItemMaster carries a narrower set of fields than the add payload. Item
                // code, stock, item type, discount and child rows are not sent on an edit.
                updateItemMaster = new UpdateItemMaster();
                updateItemMaster.id = ItemId;
                updateItemMaster.storeId = StoreId;
                updateItemMaster.itemName = this.txtItemName.Text.Trim();
                updateItemMaster.unitId = this.defaultUnit;
                updateItemMaster.specification = txtspecification.Text.Trim();
                updateItemMaster.categoryId = this.defaultCate;
                updateItemMaster.vendorId = this.defaultVendor;
                updateItemMaster.purchasePrice = DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                updateItemMaster.retailPrice = DataParse.GetDecimal(this.txtRetailPrice.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                updateItemMaster.vipPrice1 = DataParse.GetDecimal(this.txtVip.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                updateItemMaster.wholePrice1 = DataParse.GetDecimal(this.txtWholePrice1.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);

                // The point mode is read from comIsPoint here. A null SelectedValue throws and is
                // caught, returning false.
                updateItemMaster.isPoint = comIsPoint.SelectedValue.ToString();
                decimal pointNum = 0;
                // In mode "S" the value is scaled by 100 before the integer conversion, so 1.25
                // becomes 125. The results are written to itemlsMaster, not updateItemMaster.
                // itemlsMaster is only assigned in CloudSave, so if that has not run yet this
                // throws and returns false through the catch.
                if (string.Compare(comIsPoint.SelectedValue.ToString(), "S", true) == 0)
                {
                    // For example, an entry of 0.5 in mode "S" gives pointNum 50, which is later
                    // sent as the integer 50.
                    pointNum = Convert.ToDecimal(this.txtPointValue.Text) * 100;
                    itemlsMaster.pointValue = 0;
                    itemlsMaster.pointMoneyValue = pointNum.ToString();
                }
                else
                {
                    pointNum = Convert.ToDecimal(this.txtPointValue.Text);
                    itemlsMaster.pointValue = Convert.ToInt32(pointNum);
                    itemlsMaster.pointMoneyValue = "0";
                }

                // The server receives pointNum as an int, scaled in mode "S" and rounded
                // otherwise.
                updateItemMaster.pointValue = Convert.ToInt32(pointNum);
                // The remaining flags use the same "1"/"0" string encoding as CloudSave, except
                // isStock, which is a string here.
                updateItemMaster.isLabelPrint = chkIsLablePrint.Checked == true ? "1" : "0";
                updateItemMaster.sortNo = DataParse.GetInt(this.numericUpDown1.Value);
                updateItemMaster.placeOrigin = txtPlaceOrigin.Text.Trim();

                // Brand, unit, category and vendor again come from the form's default* fields.
                updateItemMaster.brandId = this.defaultBrand;
                #region 新增保存信息
                updateItemMaster.validityDays = DataParse.GetInt(txtValidityDays.Text.Trim());
                updateItemMaster.unPrice = this.chkUnPrice.Checked == true ? "1" : "0";
                updateItemMaster.unQuantity = this.chkUnQuantity.Checked == true ? "1" : "0";
                if (this.rbttype.Checked)
                {
                    updateItemMaster.measureFlag = "P";
                }
                else if (this.rbttype2.Checked)
                {
                    updateItemMaster.measureFlag = "S";
                }
                else if (this.rbttype3.Checked)
                {
                    updateItemMaster.measureFlag = "J";
                }
                else
                {
                    updateItemMaster.measureFlag = "Z";
                }
                
                updateItemMaster.isFree = this.chbIsFee.Checked == true ? "1" : "0";

                // isStock is encoded as the string "1" or "0" for the update endpoint, unlike the
                // integer sent by CloudSave and stored by LocalUpdate.
                updateItemMaster.isStock = this.chkIsStock.Checked == true ? "1" : "0";
                updateItemMaster.isEnjoyVIPPrice = this.chkIsEnjoyVIPPrice.Checked == true ? "1" : "0";
                #endregion
                // The reply is read the same way as in CloudSave, and a null result throws into
                // the catch.
                DrasaRia.API.ReturnGoods resResult = HttpPostBLL.updateOrEditItem(updateItemMaster).Data;
                if (resResult != null && resResult.code != null && string.Compare(resResult.code, "0", true) == 0)
                {

                    // ItemChange is raised only after the server accepts, so a rejected update
                    // leaves it untouched.
                    SysConfig.GetInstance().ItemChange = true;

                    TLog.Log.SaveLogByBusiness(string.Format("云端商品资料:编辑信息成功，操作人员：{0},商品条码：{1}", this.StaffName, this.txtItemCode.Text));
                    return true;
                }
                else
                {
                    // The server message is only logged. With no method output to carry it, the
                    // caller learns only that the call returned false.
                    string strResult = resResult != null && resResult.msg != null ? resResult.msg : string.Empty;
                    TLog.Log.SaveLogByError(string.Format("云端商品资料:编辑信息失败，操作人员：{0},商品条码：{1},错误描述:{2}", this.StaffName, this.txtItemCode.Text, strResult));
                    return false;
                }

            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(string.Format("云端商品资料:编辑信息失败，操作人员：{0},商品条码：{1},错误信息：{2}", this.StaffName, this.txtItemCode.Text, ex.ToString()));
                // Exceptions are swallowed and turned into false. SaveUpdate then skips the local
                // update.
                return false;
            }

        }

        /// <summary>
        /// Saves the edit to the local store, refreshes the search cache, and starts a background
        /// push. Prices are rounded to 3 places here, not to the configured PriceNumber.
        /// </summary>
        public bool LocalUpdate()
        {
            try
            {
                // The form's existing ItemMaster instance is updated in place rather than
                // replaced, so any field not set below keeps the value it already held. If
                // ItemMaster is null, this throws and the catch returns false.
                ItemMaster.Id = ItemId;
                ItemMaster.ItemName = this.txtItemName.Text.Trim();
                ItemMaster.PurchasePrice = DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim(), 3);
                ItemMaster.RetailPrice = DataParse.GetDecimal(this.txtRetailPrice.Text.Trim(), 3);
                ItemMaster.UnitId = defaultUnit;
                ItemMaster.UnitName = defaultUnitName;
                // The point mode comes from the combo box, so it can differ from the isPoint value
                // used when the item was first added.
                ItemMaster.IsPoint = comIsPoint.SelectedValue.ToString();
                decimal pointNum = 0;
                if (string.Compare(comIsPoint.SelectedValue.ToString(), "S", true) == 0)
                {
                    // Same ×100 scaling as the cloud update, so in mode "S" the local PointValue
                    // holds the amount times 100.
                    pointNum = Convert.ToDecimal(this.txtPointValue.Text) * 100;
                }
                else
                {
                    pointNum = Convert.ToDecimal(this.txtPointValue.Text);
                }

                // Convert.ToInt32 rounds half to even after scaling: 1.255 in mode "S" gives 125.5
                // and is stored as 126. A blank point box throws and lands in the catch.
                ItemMaster.PointValue = Convert.ToInt32(pointNum);
                ItemMaster.VipPrice1 = DataParse.GetDecimal(this.txtVip.Text.Trim(), 3);
                ItemMaster.CategoryId = defaultCate;
                ItemMaster.PYCode = Utils.GetFirstPinyin(this.txtItemName.Text.Trim());
                ItemMaster.BrandId = defaultBrand;
                ItemMaster.WholePrice1 = DataParse.GetDecimal(this.txtWholePrice1.Text.Trim(), 3);
                ItemMaster.VendorId = defaultVendor;

                // SortNo, PlaceOrigin and the flags below mirror the cloud update fields so both
                // stores hold matching values after a successful SaveUpdate.
                ItemMaster.SortNo = DataParse.GetInt(this.numericUpDown1.Value);
                ItemMaster.PlaceOrigin = txtPlaceOrigin.Text.Trim();
                ItemMaster.IsLabelPrint = chkIsLablePrint.Checked == true ? "1" : "0";
                ItemMaster.Specification = txtspecification.Text.Trim();
                // Records who changed it as "<userId>:<StaffCode>".
                ItemMaster.LastUpdateBy = APICommonData.GetInstance().userId + ":" + this.StaffCode;
                #region 新增保存信息
                ItemMaster.ValidityDays = DataParse.GetInt(txtValidityDays.Text.Trim());
                ItemMaster.UnPrice = this.chkUnPrice.Checked == true ? "1" : "0";
                ItemMaster.UnQuantity = this.chkUnQuantity.Checked == true ? "1" : "0";
                if (this.rbttype.Checked)
                {
                    ItemMaster.MeasureFlag = "P";
                }
                else if (this.rbttype2.Checked)
                {
                    ItemMaster.MeasureFlag = "S";
                }
                else if (this.rbttype3.Checked)
                {
                    ItemMaster.MeasureFlag = "J";
                }
                else
                {
                    ItemMaster.MeasureFlag = "Z";
                }

                ItemMaster.IsFree = this.chbIsFee.Checked == true ? "1" : "0";

                // IsStock is stored as an integer locally, while the cloud update sends it as a
                // string.
                ItemMaster.IsStock = this.chkIsStock.Checked == true ? 1 : 0;
                ItemMaster.IsEnjoyVIPPrice = this.chkIsEnjoyVIPPrice.Checked == true ? "1" : "0";
                #endregion
                // Only ItemManage is replaced in the aggregate. Its other members, such as the
                // commeal rows, stay as they were before this call.
                this.Item_ItemCommealMaster.ItemManage = ItemMaster;
                // SaveItem is used here, whereas LocalSave calls SaveItemCommel with the full
                // aggregate.
                if (ItemCommealBLL.GetInstance().SaveItem(this.Item_ItemCommealMaster).IsSuccess)
                {
                    SysConfig.GetInstance().ItemChange = true;
                    //刷新商品缓存
                    if (SysConfig.GetInstance().CacheSearchItem && this.Item_ItemCommealMaster != null && this.Item_ItemCommealMaster.ItemManage != null)
                    {
                        string strNewId = this.Item_ItemCommealMaster.ItemManage.Id;
                        var newItem = ItemBLL.getInstance().GetModel(strNewId);
                        if (newItem != null)
                        {
                            // The id match ignores case. If no cached entry matches, nothing is
                            // added, so an item missing from the cache stays missing.
                            var oldItem = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.Id, strNewId, true) == 0);
                            if (oldItem != null)
                            {
                                SysConfig.GetInstance().G_LstItemCache.Remove(oldItem);
                                // The entry is removed and the new one appended, so the item moves
                                // to the end of the cache list.
                                SysConfig.GetInstance().G_LstItemCache.Add(newItem);
                            }
                        }
                    }
                    TLog.Log.SaveLogByBusiness(string.Format("本地商品资料:修改信息成功，操作人员：{0},商品条码：{1}", this.StaffName, this.txtItemCode.Text));
                    // The push runs on a background thread, so it never holds up the save or keeps
                    // the process alive at exit. Its result does not affect the return value.
                    new Thread(new ThreadStart(MianPushItem))
                    {
                        IsBackground = true
                    }.Start();

                    return true;
                }
                // This branch covers a store that reports failure without throwing. The push
                // thread is not started.
                TLog.Log.SaveLogByError(string.Format("本地商品资料:修改信息失败，操作人员：{0},商品条码：{1}", this.StaffName, this.txtItemCode.Text));
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions, including a null ItemMaster or a bad point value, are logged with
                // full detail and turned into false.
                TLog.Log.SaveLogByError(string.Format("本地商品资料:修改信息失败，操作人员：{0},商品条码：{1},错误信息：{2}", this.StaffName, this.txtItemCode.Text, ex.ToString()));
                return false;
            }

        }

        /// <summary>
        /// Adds a product. Cloud stores save to the server first and then locally. The local result
        /// is ignored once the cloud save succeeds, so the method can return true even if the local
        /// save failed. A local-only store returns an empty strMsg whether it succeeds or fails.
        /// </summary>
        public bool Save(string isPoint, out string strMsg)
        {
            // strMsg is assigned first so the out parameter is set on every return path.
            strMsg = string.Empty;
            // A null or empty ItemId is rejected before any save. ClearText issues a fresh one for
            // each new entry.
            if (ItemId == null || string.IsNullOrEmpty(ItemId))
            {
                // The message text is returned to the caller rather than shown, unlike SaveUpdate,
                // which shows its own message box.
                strMsg = "商品ID为空";
                return false;
            }
            string strContent;
            // If the cloud save fails, nothing is written locally, so the two stores do not
            // diverge on failure.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                // CloudSave fills strContent with an empty string on success or with the failure
                // text. That text is passed straight through as strMsg.
                if (CloudSave(isPoint, out strContent))
                {
                    strMsg = strContent;
                    LocalSave(isPoint);
                    return true;
                }
                else
                {
                    strMsg = strContent;
                    return false;
                }
            }
            else
            {
                // On the local-only path, LocalSave reports failures only to the log, so the
                // caller receives an empty message in both cases.
                if (LocalSave(isPoint))
                {
                    strMsg = string.Empty;
                    return true;
                }
                else
                {
                    strMsg = string.Empty;
                    return false;
                }
            }

        }
        /// <summary>
        /// 本地保存：商品、初始库存、大包装/组合明细一次写入
        /// </summary>
        public bool LocalSave(string isPoint)
        {
            try
            {
                // A fresh ItemMaster is created and kept in the form field. LocalUpdate later
                // reuses this instance for edits made on the same form.
                ItemMaster = new ItemMaster();
                ItemMaster.Id = ItemId;
                ItemMaster.ItemCode = txtItemCode.Text.Trim();
                ItemMaster.ItemName = txtItemName.Text.Trim();
                ItemMaster.FullName = txtItemName.Text.Trim();
                ItemMaster.IsUpload = 0;
                ItemMaster.StoreId = StoreId;
                ItemMaster.CreatedBy = StaffId;
                ItemMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                // InitStock is always read here, even for cloud edits, but it only becomes a
                // ledger entry under the check further down.
                ItemMaster.InitStock = DataParse.GetDecimal(txtQty.Text.Trim());
                ItemMaster.PurchasePrice = DataParse.GetDecimal(txtPurchasePrice.Text.Trim(), 3);
                ItemMaster.RetailPrice = DataParse.GetDecimal(txtRetailPrice.Text.Trim(), 3);
                // As in CloudSave, the minimum price is taken from the retail price box.
                ItemMaster.MinPrice = DataParse.GetDecimal(txtRetailPrice.Text.Trim(), 3);
                ItemMaster.UnitId = defaultUnit;
                ItemMaster.UnitName = defaultUnitName;
                ItemMaster.IsDiscount = IsDiscount;
                ItemMaster.IsPoint = isPoint;
                // "S" keeps the amount per point in cents, as ItemReturnData divides it by 100.
                ItemMaster.PointValue = string.Compare(isPoint, "S", true) == 0
                    ? Convert.ToInt32(DataParse.GetDecimal(txtPointValue.Text.Trim()) * 100)
                    : DataParse.GetInt(txtPointValue.Text.Trim());
                ItemMaster.VipPrice1 = DataParse.GetDecimal(txtVip.Text.Trim(), 3);
                ItemMaster.WholePrice1 = DataParse.GetDecimal(txtWholePrice1.Text.Trim(), 3);
                ItemMaster.CategoryId = defaultCate;
                // CateName is stored locally, but the cloud payload has no category name.
                ItemMaster.CateName = defaultCateName;
                ItemMaster.PYCode = Utils.GetFirstPinyin(txtItemName.Text.Trim());
                ItemMaster.BrandId = defaultBrand;
                ItemMaster.PackFactor = 0;
                ItemMaster.Status = ItemStatus;
                ItemMaster.VendorId = defaultVendor;
                ItemMaster.IsStock = chkIsStock.Checked ? 1 : 0;
                ItemMaster.SortNo = DataParse.GetInt(numericUpDown1.Value);
                ItemMaster.IsOnlineSale = isOnlineSale;
                ItemMaster.ProductionDate = ProductionDate;
                ItemMaster.PlaceOrigin = txtPlaceOrigin.Text.Trim();
                ItemMaster.ValidityDays = DataParse.GetInt(txtValidityDays.Text.Trim());
                ItemMaster.UnPrice = chkUnPrice.Checked ? "1" : "0";
                ItemMaster.UnQuantity = chkUnQuantity.Checked ? "1" : "0";
                // The measure flag uses the same P, S, J precedence with "Z" as fallback, written
                // as a conditional chain.
                ItemMaster.MeasureFlag = rbttype.Checked ? "P" : rbttype2.Checked ? "S" : rbttype3.Checked ? "J" : "Z";
                // Here the item type defaults to "N" when neither the second nor the third button
                // is checked.
                ItemMaster.ItemType = rbnItemType2.Checked ? "S" : rbnItemType3.Checked ? "G" : "N";
                ItemMaster.DeductType = deductType;
                ItemMaster.IsLabelPrint = chkIsLablePrint.Checked ? "1" : "0";
                ItemMaster.IsEnjoyVIPPrice = chkIsEnjoyVIPPrice.Checked ? "1" : "0";
                ItemMaster.IsFree = chbIsFee.Checked ? "1" : "0";
                ItemMaster.Specification = txtspecification.Text.Trim();
                ItemMaster.SelfNum = txtSelfNum.Text.Trim();
                // The image name and path come from form fields and are written only on this local
                // path.
                ItemMaster.ImageName = imageName;
                ItemMaster.ImagePath = imagePath;

                //大包装(普通商品)与组合商品的子商品
                ItemCommealMaster.Clear();
                // ItemCopyMaster is cleared and never refilled in this method, so it is saved as
                // an empty list.
                ItemCopyMaster.Clear();
                // Unlike CloudSave, every row in lstItems becomes a commeal record, whatever item
                // type is selected. The second item type therefore also takes the component
                // branch.
                foreach (var item in lstItems)
                {
                    ItemCommealMaster commeal = new ItemCommealMaster();
                    commeal.Id = item.Pid;
                    commeal.StoreId = StoreId;
                    commeal.ItemQty = DataParse.GetDecimal(item.Qty);
                    commeal.CreatedBy = StaffId;
                    commeal.CreatedTime = SysConfig.CurrentDateTimeString;
                    // Each detail row is marked Added, so the store treats all of them as new
                    // inserts.
                    commeal.ObjectState = DataState.Added;
                    // For a pack (first type), the row keeps the parent's code, name and retail
                    // price, and points to the component through PackagingId and PItemId.
                    if (rbnItemType.Checked)
                    {
                        // 大包装：本商品为主，子商品记在包装字段（子商品已由 FrmAddPackingItem 保存）
                        commeal.ItemCode = ItemMaster.ItemCode;
                        commeal.ItemName = ItemMaster.ItemName;
                        commeal.RetailPrice = ItemMaster.RetailPrice;
                        commeal.PackagingCode = item.ItemCode;
                        commeal.PackagingId = item.Id;
                        commeal.PItemId = item.Id;
                    }
                    else
                    {
                        // 组合商品：明细为子商品，主商品Id由保存时写入PItemId
                        commeal.ItemCode = item.ItemCode;
                        commeal.ItemName = item.ItemName;
                        commeal.RetailPrice = item.RetailPrice;
                        commeal.UnitName = item.UnitName;
                        commeal.ItemId = item.Id;
                    }
                    ItemCommealMaster.Add(commeal);
                }
                // For example, a normal item with two pack rows is stored with IsMultiPackage 1.
                // An item with no rows keeps the form's isMultiPackage value.
                ItemMaster.IsMultiPackage = rbnItemType.Checked && lstItems.Count > 0 ? 1 : isMultiPackage;
                ItemMaster.ObjectState = DataState.Added;

                //初始库存
                listStock.Clear();
                // An opening-stock ledger row is written only for a positive quantity on a
                // stock-tracked item. A blank or "0" box, or an unchecked stock box, writes none.
                if (ItemMaster.InitStock > 0 && chkIsStock.Checked)
                {
                    StockLedgerMaster = new StockLedgerMaster();
                    // Each ledger row gets a fresh GUID-based id, separate from the item's id.
                    StockLedgerMaster.Id = Utils.GuidToStringID();
                    StockLedgerMaster.ItemId = ItemMaster.Id;
                    StockLedgerMaster.ItemCode = ItemMaster.ItemCode;
                    StockLedgerMaster.StoreId = StoreId;
                    StockLedgerMaster.TransDate = Utils.CurrentDateToString;
                    StockLedgerMaster.TransTime = Utils.CurrentDateTimeToString;
                    StockLedgerMaster.TransType = "I";
                    StockLedgerMaster.Qty = ItemMaster.InitStock;
                    StockLedgerMaster.IsUpload = 0;
                    StockLedgerMaster.Remark = "新增商品初始库存";
                    StockLedgerMaster.CreatedBy = StaffId;
                    StockLedgerMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    // The brand name is read from the combo box text, while the brand id comes
                    // from defaultBrand.
                    StockLedgerMaster.BrandName = cmbBrandId.Text;
                    StockLedgerMaster.ItemName = ItemMaster.ItemName;
                    StockLedgerMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    StockLedgerMaster.UnitName = defaultUnitName;
                    StockLedgerMaster.CateName = defaultCateName;
                    StockLedgerMaster.ItemCostPrice = ItemMaster.PurchasePrice;
                    StockLedgerMaster.ItemSalesPrice = ItemMaster.RetailPrice;
                    StockLedgerMaster.SelfNum = ItemMaster.SelfNum;
                    listStock.Add(StockLedgerMaster);
                }

                // An extension record is created with the same id as the item, so the two share a
                // key.
                ItemExtMaster = new ItemExtMaster();
                ItemExtMaster.Id = ItemMaster.Id;
                ItemExtMaster.StoreId = StoreId;
                ItemExtMaster.IsUpload = 0;
                Item_ItemCommealMaster.ItemManage = ItemMaster;
                Item_ItemCommealMaster.ItemExtMaster = ItemExtMaster;
                Item_ItemCommealMaster.ItemCommealMaster = ItemCommealMaster;
                Item_ItemCommealMaster.ItemCopyMaster = ItemCopyMaster;
                // An empty image master is attached. The image data itself travels in ItemMaster's
                // ImageName and ImagePath.
                Item_ItemCommealMaster.ItemimageMaster = new ItemimageMaster();
                Item_ItemCommealMaster.StockLedgerMaster = listStock;

                // Item, extension, detail rows and stock rows go to the store in a single
                // SaveItemCommel call.
                var result = ItemCommealBLL.GetInstance().SaveItemCommel(Item_ItemCommealMaster);
                if (result.IsSuccess)
                {
                    SysConfig.GetInstance().ItemChange = true;
                    //新商品及其大包装商品（FrmAddPackingItem 已保存）加入商品缓存
                    if (SysConfig.GetInstance().CacheSearchItem && SysConfig.GetInstance().G_LstItemCache != null)
                    {
                        // The cache candidates are the new item plus, for a pack item, each
                        // component's Id. For example, a pack with two rows gives three lookups.
                        foreach (var newId in new[] { ItemMaster.Id }.Concat(rbnItemType.Checked ? lstItems.Select(p => p.Id) : new string[0]))
                        {
                            var newItem = ItemBLL.getInstance().GetModel(newId);
                            // The Exists check keeps duplicates out of the cache. This id match is
                            // case-sensitive, unlike the case-insensitive lookup in LocalUpdate.
                            if (newItem != null && !SysConfig.GetInstance().G_LstItemCache.Exists(p => p.Id == newId))
                            {
                                SysConfig.GetInstance().G_LstItemCache.Add(newItem);
                            }
                        }
                    }
                    // The push runs only on local-only stores. On cloud stores, CloudSave has
                    // already sent the item to the server.
                    if (!SysConfig.GetInstance().G_StoreInfo.yunVersionData)//单机版进行推送
                    {
                        Thread t = new Thread(new ThreadStart(MianPushItem));
                        t.IsBackground = true;
                        t.Start();
                    }
                    TLog.Log.SaveLogByBusiness(string.Format("本地商品资料:新增商品成功，操作人员：{0},商品条码：{1}", this.StaffName, this.txtItemCode.Text));
                    return true;
                }
                // This branch covers a store that reports failure without throwing. Nothing is
                // pushed and the cache is unchanged.
                TLog.Log.SaveLogByError(string.Format("本地商品资料:新增商品失败，操作人员：{0},商品条码：{1}", this.StaffName, this.txtItemCode.Text));
                return false;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(string.Format("本地商品资料:新增商品失败，操作人员：{0},商品条码：{1},错误信息：{2}", this.StaffName, this.txtItemCode.Text, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool SaveUpdate()
        {
            // The same ItemId guard as Save, checked before any store is touched.
            if (ItemId == null || string.IsNullOrEmpty(ItemId))
            {
                // Unlike Save, this reports the missing ID directly in a message box.
                DrasaRiaMessageBox.ShowMsg("商品ID为空", new int[0]);
                return false;
            }
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                // On cloud stores the local copy is updated only after the server accepts. Once it
                // has, LocalUpdate's result is ignored and the method returns true.
                if (CloudUpdate())
                {
                    LocalUpdate();
                    return true;
                }
                return false;
            }
            else
            {
                // On local-only stores the result depends entirely on LocalUpdate, which also
                // starts the push thread on success.
                if (LocalUpdate())
                {
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// 清除界面初始化
        /// </summary>
        public void ClearText()
        {
            // btnAdd.Tag must be set, or ToString throws.
            if (btnAdd.Tag.ToString() != "2" || !chbCopy.Checked)
            {
                // Prices and other inputs are reset unless the Tag is "2" and the copy box is
                // checked. In that case they carry over to the next entry.
                txtRetailPrice.Text = "0";
                txtPurchasePrice.Text = "0";
                txtVip.Text = "0";
                txtWholePrice1.Text = "0";
                rbttype.Checked = true;
                txtQty.Text = "";
                chkIsLablePrint.Checked = false;
                txtspecification.Text = string.Empty;
                txtPlaceOrigin.Text = string.Empty;
                // The product name is kept when "copy name" is checked, even while the other
                // fields are cleared.
                if (!chkCopyItemName.Checked)
                {
                    txtItemName.Text = "";
                }
                lblRateValue.Text = "0%";
                // The item type returns to the first button, so CloudSave and LocalSave treat the
                // next entry as a pack/normal item unless it is changed.
                rbnItemType.Checked = true;

                // Stock tracking is on by default, so the quantity box is enabled again.
                chkIsStock.Checked = true;
                txtQty.Enabled = true;
                txtSelfNum.Text = string.Empty;
            }
            // Focus moves to the code box whether or not the fields were kept, ready for the next
            // entry.
            txtItemCode.Focus();
            // Moves the sort number to the next value from Sequence.
            numericUpDown1.Value = Sequence();

            // The code box is always cleared, even when the other values are copied, so two
            // entries never share a code by accident.
            txtItemCode.Text = "";
            // The pending stock rows are discarded, so a ledger row from the previous item cannot
            // be saved with the next one.
            listStock.Clear();
            // Auto-generates a code only in mode "2" when FreeCode is "1". It runs after the box
            // is cleared so it is not wiped.
            if (btnAdd.Tag.ToString() == "2" && SysConfig.GetInstance().SysINIData.FreeCode == "1")
            {
                txtItemCode.Text = GenerateItemCode();
            }
            // A new id for every entry, so the next Save never reuses the previous product's id.
            ItemId = Utils.GuidToStringID();
            // The grid is unbound and lstItems, ItemCommealMaster and ItemCopyMaster are emptied,
            // so the next save sends and stores no child rows from the previous product.
            this.dgvItem.DataSource = null;
            this.dgvItem.Refresh();
            this.lstItems.Clear();
            this.ItemCommealMaster.Clear();
            this.ItemCopyMaster.Clear();
        }

    }
}
