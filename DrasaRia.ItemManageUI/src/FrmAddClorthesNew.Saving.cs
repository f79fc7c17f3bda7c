/*
 * Saves a new clothing SPU and its SKUs from the form's inputs, either to the cloud service
 * through CloudSave or to the local database through LocalSave, and then resets the form for the
 * next entry. Both save methods read the same text boxes and combos into an SPU record and a
 * template SKU record. They then clone the template once per row of listColorSize, or, when the
 * color-size box is unchecked, use the template as the only SKU. The methods share form-level
 * state: CloudSave fills the list field, and LocalSave reads that field when the store runs on
 * cloud data. LocalSave records opening stock through SaveStock and pushes the item tables on a
 * background thread after a successful save, while SetPrintItem reads the SKUs held in the
 * SpuCommealMaster that LocalSave sets. ClearText empties the shared lists and can ask
 * GetClothingItemCode for a fresh code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using System.Threading;
using DrasaRia.ItemManage.DAL;
using System.Drawing;
using DrasaRia.Common;
using DrasaRia.Sockets;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ResultModel;
using DrasaRia.API;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 新增服饰商品页面
    /// </summary>
    public partial class FrmAddClorthesNew : BaseForm
    {
        #region  属性
        /// <summary>
        /// 云端商品资料
        /// </summary>
        /// <returns></returns>
        public bool CloudSave()
        {
            // Returns true only when the cloud service answers with code "0". Any exception,
            // including one caused by a missing selection, ends in the catch below and yields
            // false with nothing logged. The SPU and SKU records written here are form fields
            // (YunItemSpuMaster, itemlsMaster, list) rather than locals, so their values outlive
            // the call and LocalSave reads them again.
            try
            {
                // A fresh request object is created on each call, so the DTO itself carries
                // nothing over from an earlier attempt.
                this.itemSpuAddOrEditDto = new ItemSpuAddOrEditDto();
                //spu信息
                string initStock = !string.IsNullOrEmpty(this.txtQty.Text.Trim()) ? this.txtQty.Text.Trim() : string.Empty;
                string spuName = this.txtSpuName.Text.Trim();
                string spuCode = this.txtSpuCode.Text.Trim();
                // An empty price box becomes 0 instead of being parsed; a non-empty one goes
                // through GetDecimal with 3 as its argument.
                decimal purchasePrice = !string.IsNullOrEmpty(this.txtPurchasePrice.Text.Trim()) ? this.txtPurchasePrice.Text.Trim().GetDecimal(3) : 0;
                decimal retailPrice = !string.IsNullOrEmpty(this.txtRetailPrice.Text.Trim()) ? this.txtRetailPrice.Text.Trim().GetDecimal(3) : 0;
                // When no unit is selected, both the id and the shown name fall back to empty
                // strings, so the two always describe the same choice. The brand below falls back
                // to null instead of empty.
                string unitID = this.cmbUnitId.SelectedValue != null ? this.cmbUnitId.SelectedValue.ToString() : string.Empty;
                string unitName = this.cmbUnitId.SelectedValue != null ? this.cmbUnitId.Text : string.Empty;
                // isPoint, status, isStock, measureFlag, isColorPrice and the online-sale flag are
                // fixed values for every item created here.
                string isPoint = "Y";
                string vip1 = this.txtVip.Text.Trim();
                decimal vipPrice1 = !string.IsNullOrEmpty(vip1) ? vip1.GetDecimal(3) : 0;
                string category = this.defaultCategory;
                string pyCode = this.txtPyCode.Text.Trim();
                string brandId = this.cmbBrandId.SelectedValue != null ? this.cmbBrandId.SelectedValue.ToString() : null;
                string status = "0";
                string vendorid = this.defaultVendor;
                // The radio button picks the item type: checked gives "N", unchecked gives "S".
                string itemType = this.rbttype.Checked ? "N" : "S";
                int isStock = 1;
                string measureFlag = "P";
                string deducettype = "N";
                string deductvalue = string.Empty;
                // Deduction defaults are type "N" with no value. They are replaced only when the
                // config switch is on, and each one is replaced independently, and only by a
                // non-empty config string. For example, a config with a type but no value yields
                // that type and an empty value.
                if(SysConfig.GetInstance().SysINIData.OpenSetDeductType)
                {
                    #region   添加默认扣率
                    string deductTypeStrings = SysConfig.GetInstance().SysINIData.DeductType;
                    string deductValueStr = SysConfig.GetInstance().SysINIData.DeductValue;
                    if (deductTypeStrings != "" && !string.IsNullOrEmpty(deductTypeStrings))
                    {                        
                            deducettype = deductTypeStrings;                        
                    }
                    if (deductValueStr != "" && !string.IsNullOrEmpty(deductValueStr))
                    {
                       
                            deductvalue = deductValueStr;
                        
                    } 
                    #endregion
                }
                else
                {
                    deducettype = "N";
                    deductvalue = string.Empty;
                }
                // Wholesale price 1 mirrors the retail price box, which is read again here rather
                // than taken from retailPrice.
                decimal wholePrice1 =  this.txtRetailPrice.Text.Trim().GetDecimal(3);
                string isColorSize = this.chbIsColorSize.Checked ? "Y" : "N";
                // With the color-size box checked, a plan must be selected. A null SelectedValue
                // makes ToString throw, and the catch then turns the save into false.
                string colorSizePlan = this.chbIsColorSize.Checked ? this.cmbColorSizePlan.SelectedValue.ToString() : string.Empty;
                string colorNameList = this.txtColorGroup.Text.Trim();
                string sizeNameList = this.txtSizeGroup.Text.Trim();
                string isColorPrice = "1";
                string isOnlineSale = "0";
                string component = txtcomponent.Text.Trim();//成分
                string grade = this.txtplusMaterial.Text.Trim();//等级
                string selfNum = txtSelfNum.Text.Trim();
                YunItemSpuMaster.initStock = initStock.GetDecimal();
                YunItemSpuMaster.spuName = spuName;
                YunItemSpuMaster.spuCode = spuCode;
                YunItemSpuMaster.purchasePrice = purchasePrice;
                YunItemSpuMaster.retailPrice = retailPrice;
                YunItemSpuMaster.unitId = unitID;
                YunItemSpuMaster.isPoint = isPoint;
                YunItemSpuMaster.vipPrice1 = vipPrice1;
                YunItemSpuMaster.categoryId = category;
                YunItemSpuMaster.pyCode = pyCode;
                YunItemSpuMaster.brandId = brandId;
                YunItemSpuMaster.packFactor = 0;
                YunItemSpuMaster.status = status;
                YunItemSpuMaster.vendorId = vendorid;
                YunItemSpuMaster.itemType = itemType;
                YunItemSpuMaster.isStock = isStock;
                YunItemSpuMaster.measureFlag = measureFlag;
                YunItemSpuMaster.deductType = deducettype;
                // The deduction value is written only when it parses above zero; otherwise
                // deductValue keeps whatever the shared record already held. For example, a config
                // value of "0", or an empty one, leaves it untouched.
                if (deductvalue.GetDecimal(3) > 0)
                {
                    YunItemSpuMaster.deductValue = deductvalue.GetDecimal(3);
                }
                YunItemSpuMaster.wholePrice1 = wholePrice1;
                YunItemSpuMaster.isColorSize = isColorSize;
                YunItemSpuMaster.colorSizePlan = colorSizePlan;
                YunItemSpuMaster.isEnjoyVIPPrice = isColorPrice;
                // Color and size code lists and group ids come from form fields that ClearText
                // resets, while the color and size name lists come from the text boxes.
                YunItemSpuMaster.colorCodeList = this.ColorCodeList;
                YunItemSpuMaster.colorGroupId = this.ColorGroupId;
                YunItemSpuMaster.colorNameList = colorNameList;
                YunItemSpuMaster.sizeGroupId = this.SizeGroupId;
                YunItemSpuMaster.sizeCodeList = this.SizeCodeList;
                YunItemSpuMaster.sizeNameList = sizeNameList;
                YunItemSpuMaster.isOnlineSale = isOnlineSale;
                YunItemSpuMaster.component = component;
                YunItemSpuMaster.grade = grade;
                YunItemSpuMaster.selfNum = selfNum;

                // itemlsMaster is the template SKU. It carries the SPU-wide fields, and in the
                // color-size case each SKU is cloned from it, so every field set before the clone
                // reaches all the SKUs.
                itemlsMaster.spuCode = spuCode;
                itemlsMaster.itemName = spuName; 
                itemlsMaster.purchasePrice = purchasePrice;
                itemlsMaster.retailPrice = retailPrice;
                itemlsMaster.minPrice = retailPrice;
                itemlsMaster.fullName = "";
                itemlsMaster.unitId = unitID;
                itemlsMaster.unitName = unitName;
                itemlsMaster.isPoint = isPoint;
                itemlsMaster.vipPrice1 = vipPrice1;
                itemlsMaster.categoryId = category;
                itemlsMaster.pycode = pyCode;
                itemlsMaster.brandId = brandId;
                itemlsMaster.packFactor = 0;
                itemlsMaster.status = status;
                itemlsMaster.vendorId = vendorid;
                itemlsMaster.itemType = itemType;
                itemlsMaster.isStock = isStock;
                itemlsMaster.measureFlag = measureFlag;
                itemlsMaster.deductType = deducettype;
                if (deductvalue.GetDecimal(3) > 0)
                {
                    itemlsMaster.deductValue = deductvalue.GetDecimal(3);
                }
                itemlsMaster.isMultiPackage = 0;
                itemlsMaster.initStock = (string.Compare(isColorSize, "N", true) == 0 && !string.IsNullOrEmpty(initStock)) ? initStock.GetDecimal() : 0;                                
                itemlsMaster.isLabelPrint = "0";
                itemlsMaster.isEnjoyVIPPrice = isColorPrice;
                itemlsMaster.wholePrice1 = wholePrice1;
                itemlsMaster.initStock = initStock.GetDecimal();
                itemlsMaster.isSys = 0;
                itemlsMaster.isOnlineSale = isOnlineSale;              
                // Ids, creator, timestamps and the SKU list are set only for a new SPU. In any
                // other state none of this block runs, and the request carries whatever list the
                // form already holds.
                if (this.SpuMaster.ObjectState == DataState.Insert)
                {
                    // The SPU id comes from the form's ItemId. The template SKU points back to it
                    // through spuId, which the clones inherit.
                    YunItemSpuMaster.id = ItemId;
                    YunItemSpuMaster.isUpload = 0;
                    YunItemSpuMaster.storeId = this.StoreId;
                    YunItemSpuMaster.createdBy = this.StaffId;
                    YunItemSpuMaster.createdTime = SysConfig.CurrentDateTimeString;

                    itemlsMaster.storeId = this.StoreId;
                    itemlsMaster.createdBy = this.StaffId;
                    itemlsMaster.createdTime = SysConfig.CurrentDateTimeString;
                    itemlsMaster.spuId = YunItemSpuMaster.id;
                    //多规格组合
                    if (string.Compare(isColorSize, "Y", true) == 0)
                    {
                        // One SKU is built per row of listColorSize. The template is cloned
                        // through a JSON serialize and deserialize round trip, which gives each
                        // SKU an independent copy, so setting a color or price on one clone
                        // changes neither the template nor the other clones.
                        list = new List<ItemlsMaster>();
                        foreach (ItemMaster item in this.listColorSize)
                        {
                            ItemlsMaster newitemlsMaster = new ItemlsMaster();
                            newitemlsMaster = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemlsMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(itemlsMaster));
                            // Each clone gets its own new id. Its code, color, size, prices, self
                            // number and the two define fields come from the grid row.
                            newitemlsMaster.id = DrasaRia.Common.Utils.GuidToStringID();
                            newitemlsMaster.itemCode = item.ItemCode;
                            newitemlsMaster.color = item.Color;
                            newitemlsMaster.size = item.Size;
                            newitemlsMaster.vipPrice1 = item.VipPrice1;
                            newitemlsMaster.retailPrice = item.RetailPrice;
                            newitemlsMaster.selfNum = item.SelfNum;
                            newitemlsMaster.define1 = item.Define1;
                            newitemlsMaster.define2 = item.Define2;
                            // Opening stock per SKU is the row's own quantity when positive, else
                            // the quantity box when that is positive, else 0. For example, a row
                            // holding 0 with a box holding 5 gives 5, and a row holding 3 gives 3
                            // whatever the box says.
                            newitemlsMaster.initStock = item.InitStock > 0 ? item.InitStock : ((txtQty.Text.Trim().GetDecimal() > 0 && item.InitStock <= 0) ? this.txtQty.Text.Trim().GetDecimal() : 0);                            
                            list.Add(newitemlsMaster);
                        }
                    }
                    else//单规格
                    {
                        // Single-spec: the template itself becomes the only SKU, with the SPU code
                        // as its item code.
                        itemlsMaster.id = DrasaRia.Common.Utils.GuidToStringID();
                        itemlsMaster.itemCode = spuCode;
                        itemlsMaster.selfNum = selfNum;
                        YunItemSpuMaster.selfNum = selfNum;
                        // The list is rebuilt on each save, so a retry does not add the SKU twice.
                        list = new List<ItemlsMaster>();
                        list.Add(itemlsMaster);
                    }
                }
                // In color-size mode only the clones built from listColorSize are sent; the
                // template itemlsMaster itself is not in list.
                itemSpuAddOrEditDto.itemSpu = YunItemSpuMaster;
                itemSpuAddOrEditDto.itemList = list;
                // The request is always flagged to set initial stock, using each SKU's initStock
                // as the quantity.
                itemSpuAddOrEditDto.isInitStock = true;
                var Result = HttpPostBLL.AddItemSpu(itemSpuAddOrEditDto);
                ReturnGoods data = Result.Data;
                // Success means a non-null response whose code equals "0", compared ignoring case.
                // A null body or any other code is logged as a failure and returns false.
                if (data != null && data.code != null && string.Compare(data.code, "0", true) == 0)
                {
                    // The item-changed flag on the shared config singleton is raised only after a
                    // confirmed cloud save.
                    SysConfig.GetInstance().ItemChange = true;
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("云端商品资料:编辑信息成功，操作人员：{0},商品条码：{1}", base.StaffName,this.txtSpuCode.Text));
                    return true;
                }
                else
                {
                    DrasaRia.TLog.Log.SaveLogByError(string.Format("云端商品资料:编辑信息失败，操作人员：{0},商品条码：{1}", base.StaffName, this.txtSpuCode.Text));
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the SPU, its SKUs, opening-stock ledger rows and extension rows to the local
        /// store in one SpuCommealBLL.Save call, and returns its IsSuccess. On success it starts
        /// MianPushItem on a background thread and returns without waiting for it. Any exception is
        /// logged with the staff name and the method returns false.
        /// </summary>
        public bool LocalSave()
        {
            try
            {
                // A new container is made on each call; SetPrintItem later reads the SKUs from it.
                this.SpuCommealMaster = new SpuCommealMaster();

                //##################################################################
                //spu信息
                string initStock = !string.IsNullOrEmpty(this.txtQty.Text.Trim()) ? this.txtQty.Text.Trim() : string.Empty;
                string spuName = this.txtSpuName.Text.Trim();
                string spuCode = this.txtSpuCode.Text.Trim();
                decimal purchasePrice = !string.IsNullOrEmpty(this.txtPurchasePrice.Text.Trim()) ? this.txtPurchasePrice.Text.Trim().GetDecimal(3) : 0;
                decimal retailPrice = !string.IsNullOrEmpty(this.txtRetailPrice.Text.Trim()) ? this.txtRetailPrice.Text.Trim().GetDecimal(3) : 0;
                string unitID = this.cmbUnitId.SelectedValue != null ? this.cmbUnitId.SelectedValue.ToString() : string.Empty;
                string unitName = this.cmbUnitId.SelectedValue != null ? this.cmbUnitId.Text : string.Empty;
                string isPoint = "Y";
                string vip1 = this.txtVip.Text.Trim();
                decimal vipPrice1 = !string.IsNullOrEmpty(vip1) ? vip1.GetDecimal(3) : 0;
                string category = this.defaultCategory;
                // Unlike CloudSave, which takes the pinyin box as typed, the local copy computes
                // pyCode from the SPU name with GetFirstSpell.
                string pyCode = DrasaRia.Common.Utils.GetFirstSpell(spuName);
                string brandId = this.cmbBrandId.SelectedValue != null ? this.cmbBrandId.SelectedValue.ToString() : null;
                string status = "0";
                string vendorid = this.defaultVendor;
                string itemType = this.rbttype.Checked ? "N" : "S";
                int isStock = 1;
                string measureFlag = "P";
                string deducettype = "N";
                string deductvalue = string.Empty;
                if (SysConfig.GetInstance().SysINIData.OpenSetDeductType)
                {
                    #region   添加默认扣率
                    string deductTypeStrings = SysConfig.GetInstance().SysINIData.DeductType;
                    string deductValueStr = SysConfig.GetInstance().SysINIData.DeductValue;
                    if (deductTypeStrings != "" && !string.IsNullOrEmpty(deductTypeStrings))
                    {
                        deducettype = deductTypeStrings;
                    }
                    if (deductValueStr != "" && !string.IsNullOrEmpty(deductValueStr))
                    {

                        deductvalue = deductValueStr;

                    }
                    #endregion
                }
                else {
                    deducettype = "N";
                    deductvalue = string.Empty;
                }
                decimal wholePrice1 =  this.txtRetailPrice.Text.Trim().GetDecimal(3);
                string isColorSize = this.chbIsColorSize.Checked ? "Y" : "N";
                string colorSizePlan = this.chbIsColorSize.Checked ? this.cmbColorSizePlan.SelectedValue.ToString() : string.Empty;
                string colorNameList = this.txtColorGroup.Text.Trim();
                string sizeNameList = this.txtSizeGroup.Text.Trim();
                string isColorPrice = "1";
                // selfNum here is the constant "0" that is written to the IsOnlineSale flags
                // below; the user's own number is selfNum1.
                string selfNum = "0";
                string selfNum1 = this.txtSelfNum.Text.Trim();
                string component = txtcomponent.Text.Trim();//成分
                string grade = this.txtplusMaterial.Text.Trim();//等级
                ///软件创建SPU  保存到本地库 SPUMASTER
                #region Spu 
                this.SpuMaster.InitStock = initStock.GetDecimal();
                this.SpuMaster.SpuName = spuName;
                this.SpuMaster.SpuCode = spuCode;
                this.SpuMaster.PurchasePrice = purchasePrice;
                this.SpuMaster.RetailPrice = retailPrice;
                this.SpuMaster.UnitId = unitID;
                this.SpuMaster.IsPoint = isPoint;
                this.SpuMaster.VipPrice1 = vipPrice1;
                this.SpuMaster.CategoryId =  category;
                this.SpuMaster.PyCode = pyCode;
                this.SpuMaster.BrandId = brandId;
                this.SpuMaster.PackFactor = 0;
                this.SpuMaster.Status = status;
                this.SpuMaster.VendorId = vendorid;
                this.SpuMaster.ItemType = itemType;
                this.SpuMaster.IsStock = isStock;
                this.SpuMaster.MeasureFlag = measureFlag;
                this.SpuMaster.DeductType = deducettype;
                // As in CloudSave, a zero or empty deduction value leaves DeductValue as it
                // already was on SpuMaster.
                if (deductvalue.GetDecimal(3) > 0)
                {
                    this.SpuMaster.DeductValue = deductvalue.GetDecimal(3);
                }
                this.SpuMaster.WholePrice1 = wholePrice1;
                this.SpuMaster.IsColorSize = isColorSize;
                this.SpuMaster.ColorSizePlan = colorSizePlan;
                this.SpuMaster.IsEnjoyVIPPrice = isColorPrice;
                this.SpuMaster.ColorCodeList = this.ColorCodeList;
                this.SpuMaster.ColorGroupId = this.ColorGroupId;
                this.SpuMaster.ColorNameList = colorNameList;
                this.SpuMaster.SizeGroupId = this.SizeGroupId;
                this.SpuMaster.SizeCodeList = this.SizeCodeList;
                this.SpuMaster.SizeNameList = sizeNameList;
                this.SpuMaster.IsOnlineSale = selfNum;
                this.SpuMaster.grade = grade;
                this.SpuMaster.component = component;
                this.SpuMaster.SelfNum = selfNum1; 

                #endregion

                //##################################################################
                ///软件创建商品>>SKU   保存到本地库 ITEMMASTER
                ///<summary>
                ///多规格:ISCOLOR_SIZE:Y
                ///</summary>
                ///<summary>
                ///单规格:ISCOLOR_SIZE:N
                ///</summary>
                ///单规格的SKU信息
                #region Item
                this.ItemMaster.SpuCode = spuCode;
                this.ItemMaster.ItemName = spuName;
                this.ItemMaster.PurchasePrice = purchasePrice;
                this.ItemMaster.RetailPrice = retailPrice;
                this.ItemMaster.MinPrice = retailPrice;
                this.ItemMaster.FullName = "";
                this.ItemMaster.UnitId = unitID;
                this.ItemMaster.UnitName = unitName;
                this.ItemMaster.IsPoint = isPoint;
                this.ItemMaster.VipPrice1 = vipPrice1;
                this.ItemMaster.CategoryId = category;
                this.ItemMaster.PYCode = pyCode;
                this.ItemMaster.BrandId = brandId;
                this.ItemMaster.PackFactor = 0;
                this.ItemMaster.Status = status;
                this.ItemMaster.VendorId = vendorid;
                this.ItemMaster.ItemType = itemType;
                this.ItemMaster.IsStock = isStock;
                this.ItemMaster.MeasureFlag = measureFlag;
                this.ItemMaster.DeductType = deducettype;
                if (deductvalue.GetDecimal(3) > 0)
                {
                    this.ItemMaster.DeductValue = deductvalue.GetDecimal(3);

                }
                this.ItemMaster.IsMultiPackage = 0;
                // The template SKU gets the quantity box as opening stock only when it is
                // single-spec and the box is not empty. Color-size SKUs set their own quantity
                // further down.
                this.ItemMaster.InitStock = (string.Compare(isColorSize, "N", true) == 0 && !string.IsNullOrEmpty(initStock)) ? initStock.GetDecimal() : 0;
                //扩展信息

                this.ItemMaster.UnPrice ="0";
                this.ItemMaster.UnQuantity ="0";
                this.ItemMaster.IsLabelPrint = "0";

                this.ItemMaster.IsEnjoyVIPPrice = isColorPrice;
                this.ItemMaster.WholePrice1 = wholePrice1;

                this.ItemMaster.IsOnlineSale = selfNum;
                this.ItemMaster.Define4 = "0";

                this.ItemMaster.component = component;
                this.ItemMaster.grade = grade;
                #endregion
                // For a new SPU the three output lists are emptied before being refilled. SKUs are
                // then built one of two ways, depending on whether the store runs on cloud data.
                if (this.SpuMaster.ObjectState == DataState.Insert)
                {
                    //##################################################################
                    ///插入SPU
                    this.SpuMaster.Id = ItemId;
                    this.SpuMaster.StoreId = this.StoreId;
                    this.SpuMaster.CreatedBy = this.StaffId;
                    this.SpuMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    ///插入商品
                    this.ItemMaster.StoreId = this.StoreId;
                    this.ItemMaster.CreatedBy = this.StaffId;
                    this.ItemMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    this.ItemMaster.SpuId = this.SpuMaster.Id;
                    this.listSKUitem.Clear();
                    this.listStock.Clear();
                    this.listitemExtMaster.Clear();
                    //从云端获取商品库存原始信息中获取的商品
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        this.SpuMaster.IsUpload = 1;
                        foreach (var item in list)
                        {
                            ItemMaster newItemMaster = new ItemMaster();
                            newItemMaster = Newtonsoft.Json.JsonConvert.DeserializeObject<DrasaRia.ItemManage.Entity.ItemMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(item));
                            newItemMaster.IsUpload = 1;
                            // Define1 and Define2 are copied by hand after the round trip, as are
                            // grade and component.
                            newItemMaster.Define1 = item.define1;
                            newItemMaster.Define2 = item.define2;
                            newItemMaster.grade = grade;
                            newItemMaster.component = component;
                            this.listSKUitem.Add(newItemMaster);
                        }
                        // One extension row is built per SKU; it shares the SKU's id and carries
                        // the component and grade text.
                        foreach (var item in this.listSKUitem)
                        {
                            ItemExtMaster itemExtMaster = new ItemExtMaster();
                            itemExtMaster.Id = item.Id;
                            itemExtMaster.StoreId = StoreId;
                            itemExtMaster.component = component;
                            itemExtMaster.grade = grade;
                            this.listitemExtMaster.Add(itemExtMaster);
                        }

                    }
                    else
                    {
                        // Local-only mode marks the SPU as not yet uploaded and builds the SKUs
                        // from the form rather than from list.
                        this.SpuMaster.IsUpload = 0;
                        if (string.Compare(isColorSize, "Y", true) == 0)//多规格组合
                        {
                            foreach (ItemMaster item in this.listColorSize)
                            {
                                ItemMaster newItemMaster = new ItemMaster();
                                // This is the same cloning as in CloudSave, here taken from the
                                // local ItemMaster template, so each color-size SKU is independent
                                // and has a new id.
                                newItemMaster = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(this.ItemMaster));
                                newItemMaster.Id = DrasaRia.Common.Utils.GuidToStringID();
                                newItemMaster.ItemCode = item.ItemCode;
                                newItemMaster.Color = item.Color;
                                newItemMaster.Size = item.Size;
                                newItemMaster.RetailPrice = item.RetailPrice;
                                newItemMaster.VipPrice1 = item.VipPrice1;
                                newItemMaster.SelfNum = item.SelfNum;
                                newItemMaster.Define1 = item.Define1;
                                newItemMaster.Define2 = item.Define2;
                                newItemMaster.InitStock = item.InitStock > 0 ? item.InitStock : ((txtQty.Text.Trim().GetDecimal() > 0 && item.InitStock<=0) ? this.txtQty.Text.Trim().GetDecimal() : 0);
                                // A stock ledger row is added only for a SKU whose opening
                                // quantity is positive; SaveStock appends that row to listStock.
                                if (newItemMaster.InitStock.GetDecimal() > 0)
                                {
                                    SaveStock(newItemMaster);
                                }
                                this.listSKUitem.Add(newItemMaster);
                            }
                        }
                        else//单规格
                        {
                            // Single-spec uses the form's ItemMaster object itself as the SKU. It
                            // takes the SPU code as its item code, and the user's self number is
                            // set on both the SKU and the SPU.
                            this.ItemMaster.Id = DrasaRia.Common.Utils.GuidToStringID();
                            this.ItemMaster.ItemCode = spuCode;
                            this.ItemMaster.SelfNum = selfNum1;
                            this.SpuMaster.SelfNum = selfNum1;
                            // This test reads the quantity box directly. When the box is positive,
                            // the template's InitStock, set above from the same box, becomes the
                            // ledger quantity.
                            if (this.txtQty.Text.Trim().GetDecimal() > 0)
                            {
                                SaveStock(this.ItemMaster);
                            }
                            this.listSKUitem.Add(ItemMaster);
                        }

                        foreach (var item in this.listSKUitem)
                        {
                            ItemExtMaster itemExtMaster=new ItemExtMaster();
                            itemExtMaster.Id=item.Id;
                            itemExtMaster.StoreId=StoreId;
                            itemExtMaster.component = component;
                            itemExtMaster.grade = grade;
                            this.listitemExtMaster.Add(itemExtMaster);
                        }
                    }
                }
                //##################################################################
                ///商品保存
                this.SpuCommealMaster.SpuMaster = this.SpuMaster;
                // These lists are form-level. For a new SPU they are rebuilt on each save.
                this.SpuCommealMaster.ItemMaster = this.listSKUitem;
                this.SpuCommealMaster.StockLedgerMaster = this.listStock;
                this.SpuCommealMaster.itemExtMaster = this.listitemExtMaster;
                // Everything is saved together through SpuCommealBLL, and only its IsSuccess
                // decides the outcome.
                if (SpuCommealBLL.GetInstance().Save(this.SpuCommealMaster).IsSuccess)
                {
                    SysConfig.GetInstance().ItemChange = true;
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品资料:编辑信息成功，操作人员：{0},商品条码：{1}", base.StaffName,this.txtSpuCode.Text));
                    // The push runs on a background thread, so it neither delays the return nor
                    // keeps the process alive when the application exits.
                    Thread myThread = new Thread(this.MianPushItem);
                    myThread.IsBackground = true;
                    myThread.Start();
                    return true;
                }
                else
                {
                    DrasaRia.TLog.Log.SaveLogByError(string.Format("商品资料:编辑信息失败，操作人员：{0},商品条码：{1}", base.StaffName, this.txtSpuCode.Text));
                    return false;
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("商品资料:编辑商品失败,操作人员：{0},信息失败，错误：{1}", base.StaffName, ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 清除清空TEXT里面数据
        /// </summary>
        /// <returns></returns>
       
        public void ClearText()
        {
            // Resets the form after a save. Prices, quantity and type are kept only when btnAdd's
            // Tag is "2" and the copy box is checked. Outside that case the name is still kept
            // when its own copy box is checked. For example, Tag "2" with the copy box unchecked
            // clears the prices but can keep the name.
            if (this.btnAdd.Tag.ToString() != "2" || !this.chbCopy.Checked)
            {
                this.txtRetailPrice.Text = "";
                this.txtPurchasePrice.Text = "";
                this.txtVip.Text = "";
               
                this.rbttype.Checked = true;
                this.txtQty.Text = "";
                if (!this.chkCopyItemName.Checked)
                {
                    this.txtSpuName.Text = "";
                }
            }
            // The code box, all SKU, stock, color and size lists, and the group ids are always
            // cleared, so the next save starts from empty shared state.
            this.txtSpuCode.Focus();
            this.txtSpuCode.Text = "";
            this.listStock.Clear();
            this.listSKUitem.Clear();
            this.list.Clear();
            this.listitemExtMaster.Clear();
            this.dgvItemSku.DataSource = null;
            this.listItemColorSize.Clear();
            this.listColorSize.Clear();
            this.txtSizeGroup.Text = "";
            this.txtColorGroup.Text = "";
            this.ListColor.Clear();
            this.ListSize.Clear();
            this.ColorCodeList = string.Empty;
            this.SizeCodeList = string.Empty;
            this.SizeGroupId = string.Empty;
            this.ColorGroupId = string.Empty;
            this.txtSelfNum.Text = string.Empty;
            this.txtPyCode.Text = string.Empty;
            this.txtcomponent.Text = string.Empty;
            this.txtplusMaterial.Text = string.Empty;
            this.isStritem = false;
            ///是否连续添加
            if (this.btnAdd.Tag.ToString() == "2")
            {
                string items = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.ItemsCode.ToString());
                if (!string.IsNullOrEmpty(items) && items == "1")
                {
                    this.txtSpuCode.Text = chbIsColorSize.Checked ? GetClothingItemCode(true) : GetClothingItemCode(false);
                }
            }
        }
        #region 条码生成规则
        /// <summary>
        /// 根据设置不同条码保存规则，生成条码；
        /// </summary>
        /// <returns></returns>
        public string GetClothingItemCode(bool IsColorSize)
        {
            // Chooses a code source from the store's state. A main store with a store code and a
            // logged-in user uses GetLocalClothing when the code config's IsUsedSetting is "1". A
            // cloud-data store under the same two conditions uses GetYunClothing for "1". The
            // main-store test comes first, so it wins when both hold. Every other case builds a
            // time-plus-random code.
            string itemCode = string.Empty;
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.MainStore)
            {
                string itemCodeSetting = "";
                if (SysConfig.GetInstance().G_ItemCodeConfig != null)
                {
                    itemCodeSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
                }
                if (itemCodeSetting == "1")
                {
                    itemCode = this.GetLocalClothing();
                }
                else
                {
                    // For color-size codes the time part is only "ff", the two-digit hundredths of
                    // a second; otherwise it is day, hour, second and milliseconds, with no
                    // minutes. Next(1000, 9999) gives 1000 to 9998. For example, at 12:34:56.789
                    // on day 07, a non-color-size code is "071256789" plus four digits, 13
                    // characters in all, and a color-size code is "78" plus four digits.
                    string id1 = IsColorSize ? DateTime.Now.ToString("ff") : DateTime.Now.ToString("ddHHssfff");
                    long tick = DateTime.Now.Ticks;
                    // The seed ORs the low 32 bits of the tick count with the high bits shifted
                    // down, so it changes with the current time.
                    Random ran = new Random((int)(tick & 0xffffffffL) | (int)(tick >> 32));
                    int RandKey = ran.Next(1000, 9999);
                    itemCode = id1 + RandKey.ToString();
                    return itemCode;
                }
            }
            else if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                string itemCodeSetting = "";
                if (SysConfig.GetInstance().G_ItemCodeConfig != null)
                {
                    itemCodeSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
                }
                if (itemCodeSetting == "1")
                {
                    itemCode = this.GetYunClothing();
                }
                else
                {
                    string id1 = IsColorSize ? DateTime.Now.ToString("ff") : DateTime.Now.ToString("ddHHssfff");
                    long tick = DateTime.Now.Ticks;
                    Random ran = new Random((int)(tick & 0xffffffffL) | (int)(tick >> 32));
                    int RandKey = ran.Next(1000, 9999);
                    itemCode = id1 + RandKey.ToString();
                }
            }
            else
            {
                string id1 = IsColorSize ? DateTime.Now.ToString("ff") : DateTime.Now.ToString("ddHHssfff");
                long tick = DateTime.Now.Ticks;
                Random ran = new Random((int)(tick & 0xffffffffL) | (int)(tick >> 32));
                int RandKey = ran.Next(1000, 9999);
                itemCode = id1 + RandKey.ToString();
                return itemCode;
            }
            return itemCode;
        }
        #endregion
        /// <summary>
        /// Builds one inbound ("I") ledger row for the given SKU, using its InitStock as the
        /// quantity, and appends it to listStock. Each call creates a new object, so earlier rows
        /// are left unchanged, and the StockLedgerMaster field ends up pointing at the last row
        /// built.
        /// </summary>
        public void SaveStock(ItemMaster itemMaster)
        {
            this.StockLedgerMaster = new StockLedgerMaster();
            this.StockLedgerMaster.Id = DrasaRia.Common.Utils.GuidToStringID();
            this.StockLedgerMaster.StoreId = this.StoreId;
            this.StockLedgerMaster.TransDate = DrasaRia.Common.Utils.CurrentDateToString;
            this.StockLedgerMaster.TransTime = DrasaRia.Common.Utils.CurrentDateTimeToString;
            this.StockLedgerMaster.TransType = "I";
            this.StockLedgerMaster.Qty = itemMaster.InitStock.GetDecimal();
            this.StockLedgerMaster.IsUpload = 0;
            this.StockLedgerMaster.ItemId = itemMaster.Id;
            this.StockLedgerMaster.ItemCode = itemMaster.ItemCode;
            this.StockLedgerMaster.CreatedBy = this.StaffId;
            this.StockLedgerMaster.CreatedTime = SysConfig.CurrentDateTimeString;
            this.StockLedgerMaster.BrandName = itemMaster.BrandName;
            // The ledger name is the SKU name with color and size in brackets, for example
            // "Shirt(Red-L)"; when both are empty the suffix is "(-)".
            string strs = string.Format("({0}-{1})", itemMaster.Color, itemMaster.Size);
            this.StockLedgerMaster.ItemName = itemMaster.ItemName + strs;
            this.StockLedgerMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            this.StockLedgerMaster.UnitName = itemMaster.UnitName;
            this.StockLedgerMaster.CateName = itemMaster.CateName;
            this.StockLedgerMaster.ItemSalesPrice = itemMaster.RetailPrice;
            this.StockLedgerMaster.ItemCostPrice = itemMaster.PurchasePrice;
            this.listStock.Add(StockLedgerMaster);
        }
        /// <summary>
        /// 推送当前保存商品
        /// </summary>
        public void MianPushItem()
        {
            // Uploads the twelve item-related tables named below through DataSwap, but only for a
            // main store that has a store code; otherwise it does nothing. It runs on the
            // background thread that LocalSave starts.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.MainStore)
            {
                ///上传表
                List<string> tableName = new List<string>() {
                                                    "POS_Item", //POS商品信息
                                                    "POS_ItemSpu",// SPU表
                                                    "POS_ItemCommeal",
                                                    "POS_ItemImage",  //商品图片表
													"POS_ItemMultiCode",       //POS商品多属性表
													 "POS_Brand",                 //POS商品品牌
													"POS_Category",      //POS商品分类
													 "POS_Unit",                 //POS计量单位
													"POS_Specs",                //POS规格名称
													"POS_SpecsGroup",       //POS规格组名
													"POS_SpecsGroupRef",   //POS规格组与规格的多对多关系	 
													"POS_StockLedger", //库存

                };
                DrasaRia.API.DataSwap.GetInstance().UploadCustData(tableName);
            }
        }
        /// <summary>
        /// Prints labels for the SKUs in SpuCommealMaster when the print box is checked. The POS
        /// INI key read below, when set to "1", turns on the flag passed third to doTagImportPrint.
        /// Any exception is swallowed.
        /// </summary>
        private void SetPrintItem()
        {
            try
            {
                if (this.chkPrintItem.Checked)
                {
                    string isOpen = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.SERVERPRINTIETMTAIL.ToString());
                    bool error = false;
                    if (isOpen == "1") error = true;
                    List<ItemMaster> listPrintItem = new List<ItemMaster>();
                    if (SpuCommealMaster != null && SpuCommealMaster.ItemMaster != null && SpuCommealMaster.ItemMaster.Count > 0)
                    {

                        // Each SKU's label count is its InitStock when that is non-zero, otherwise
                        // the quantity box text, or "0" when the box is empty. The count is
                        // written onto the SKU objects themselves.
                        for (int i = 0; i < SpuCommealMaster.ItemMaster.Count; i++)
                        {
                            //数量为0时，取文本框数量
                            if (SpuCommealMaster.ItemMaster[i].InitStock == 0)
                            {
                                SpuCommealMaster.ItemMaster[i].printNum = "0";

                                string printNum = this.txtQty.Text.Trim();
                                if (!string.IsNullOrEmpty(printNum))
                                {
                                    SpuCommealMaster.ItemMaster[i].printNum = printNum.ToString();
                                }
                            }
                            else
                            {
                                SpuCommealMaster.ItemMaster[i].printNum = SpuCommealMaster.ItemMaster[i].InitStock.ToString();
                            }
                            // SKUs without a vendor name take the text shown in the vendor combo.
                            if (string.IsNullOrEmpty(SpuCommealMaster.ItemMaster[i].VendorName))
                            {
                                SpuCommealMaster.ItemMaster[i].VendorName = this.cmbVender.Text;
                            }
                        }
                        // Only SKUs whose count parses above 0 are printed, so a negative stock or
                        // a "0" count skips that SKU. If none remain, nothing is printed.
                        listPrintItem = SpuCommealMaster.ItemMaster.FindAll(p => p.printNum.GetDecimal(2) > 0);
                        if (listPrintItem != null && listPrintItem.Count > 0)
                        {
                            CommonPrintItem.doTagImportPrint(listPrintItem, true, error, 1);
                        }
                    }
                    else
                    {
                        // When there are no saved SKUs, the method only writes an error log entry.
                        DrasaRia.TLog.Log.SaveLogByError("新增商品-打印商品对象为空。");
                    }
                }
            }
            catch
            { }
        }
        #endregion
    }

}
