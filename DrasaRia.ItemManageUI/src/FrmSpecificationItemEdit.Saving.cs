/*
 * Turns the item edit form's controls into one product record (an SPU header in spuMaster plus its
 * SKU rows in itemsList) and saves them through a single SpecificationItemCommealBLL.Save call.
 * Save copies the shared header fields onto every SKU, takes the SPU prices from the SKU whose
 * StyleId is flagged, and builds extension rows, dynamic-attribute JSON, opening-stock ledger rows
 * and the image record. It then packs them all into speCommealMaster. SaveStock is a helper of
 * Save that adds to stockLedgerList. The lookup-loading methods bind the unit, brand, vendor,
 * category and deduct-type combo boxes, whose SelectedValue Save reads later, so they must run
 * before Save.
 */
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmSpecificationItemEdit : BaseForm
    {
        /// <summary>
        /// Returns true only when the business layer reports success; failed saves and any
        /// exception thrown on the way are logged and give false, so callers only need the return
        /// value. The form fields spuMaster, itemsList and itemMultiCodeList must be set before the
        /// call, because the code uses them without checking for null.
        /// </summary>
        public bool Save()
        {
            try
            {
                string spuNameSave = this.txtSpuName.Text.Trim();
                string spuCode = this.txtSpuCode.Text.Trim();
                // With no unit selected, both the id and the display name stay empty rather than
                // null.
                string unitId = this.cmbUnit.SelectedValue != null ? this.cmbUnit.SelectedValue.ToString() : string.Empty;
                string unitName = this.cmbUnit.SelectedValue != null ? this.cmbUnit.Text : string.Empty;
                string isPoint = this.chbIsPoint.Checked ? "Y" : "N";
                string barCodeUrl = "0";
                string barCodeUr2 = "0";
                string barCodeUr3 = "0";
                string barCodeUr4 = "0";
                decimal vipPrice = 0;
                // These four tier prices, and the four whole prices below, start at zero from the
                // literal "0" strings. They only get real values from the flagged SKU in the
                // itemsList loop.
                decimal webVIPPrice2 = !string.IsNullOrEmpty(barCodeUrl) ? DataParse.GetDecimal(barCodeUrl, 3) : decimal.Zero;
                decimal webVIPPrice3 = !string.IsNullOrEmpty(barCodeUr2) ? DataParse.GetDecimal(barCodeUr2, 3) : decimal.Zero;
                decimal webVIPPrice4 = !string.IsNullOrEmpty(barCodeUr3) ? DataParse.GetDecimal(barCodeUr3, 3) : decimal.Zero;
                decimal webVIPPrice5 = !string.IsNullOrEmpty(barCodeUr4) ? DataParse.GetDecimal(barCodeUr4, 3) : decimal.Zero;
                string categoryId = this.cmbCategoryId.SelectedValue != null ? this.cmbCategoryId.SelectedValue.ToString() : null;
                string pyCode = this.txtPyCode.Text.Trim();
                // A typed code is kept as it is; otherwise the code is made by
                // Common.Utils.GetFirstSpell from the trimmed SPU name.
                string spell = !string.IsNullOrEmpty(pyCode) ? pyCode : Common.Utils.GetFirstSpell(spuNameSave);
                string brandId = this.cmbBrand.SelectedValue != null ? this.cmbBrand.SelectedValue.ToString() : null;
                string placeOrigin = this.txtPlaceOrigin.Text.Trim();
                // The production date is saved only when the date picker's checkbox is ticked, as
                // a "yyyy-MM-dd" string, and is null otherwise.
                string productionDate = this.dtpProductionDate.Checked ? new DateTime?(dtpProductionDate.Value.Date).Value.ToString("yyyy-MM-dd") : null;
                // Text that is not a number goes through DataParse.GetInt. The int result is held
                // as a decimal and later stored on the header as a string, and each SKU parses
                // that string back at its own ValidityDays.
                decimal validityDays = DataParse.GetInt(this.txtValidityDays.Text.Trim());
                string status = this.rbnStatus1.Checked ? "0" : "1";
                string vendorId = this.cmbVender.SelectedValue != null ? this.cmbVender.SelectedValue.ToString() : null;
                // Example: rbnItemType1 checked gives "N"; otherwise an OldItemType of "g" or "G"
                // is kept as is, and any other old type becomes "S".
                string itemType = this.rbnItemType1.Checked ? "N" : string.Compare(OldItemType, "G", true) == 0 ? OldItemType : "S";
                // Only type "N" items can carry stock, so the stock checkbox is ignored for the
                // other types.
                int isStock = this.rbnItemType1.Checked && this.chkIsStock.Checked ? 1 : 0;
                // The radio buttons are checked in order, and when none of the first three is on
                // the flag falls back to "J".
                string measureFlag = this.rbnMeasureFlag1.Checked ? "P" : this.rbnMeasureFlag2.Checked ? "Z" : this.rbnMeasureFlag3.Checked ? "S" : "J";
                // If no deduct type is selected, SelectedValue is null and ToString throws. The
                // catch at the end then logs it and Save returns false.
                string deductType = this.cmbDeductType.SelectedValue.ToString();
                decimal deductValue = DataParse.GetDecimal(this.txtDeductValue.Text.Trim(), 3);
                string remark = this.txtRemark.Text.Trim();
                string packFactor = "0";
                string retailPrice2 = "0";
                string retailPrice3 = "0";
                string retailPrice4 = "0";
                string retailPrice5 = "0";
                decimal wholePrice = DataParse.GetDecimal(packFactor);
                // new decimal(0, 0, 0, false, 1) is zero with one decimal place (0.0). It only
                // applies when the source string is empty.
                decimal retailPrice22 = !string.IsNullOrEmpty(retailPrice2) ? DataParse.GetDecimal(retailPrice2, 3) : new decimal(0, 0, 0, false, 1);
                decimal retailPrice32 = !string.IsNullOrEmpty(retailPrice3) ? DataParse.GetDecimal(retailPrice3, 3) : new decimal(0, 0, 0, false, 1);
                decimal retailPrice42 = !string.IsNullOrEmpty(retailPrice4) ? DataParse.GetDecimal(retailPrice4, 3) : new decimal(0, 0, 0, false, 1);
                decimal retailPrice52 = !string.IsNullOrEmpty(retailPrice5) ? DataParse.GetDecimal(retailPrice5, 3) : new decimal(0, 0, 0, false, 1);
                // "M" marks a product with more than one SKU. With one SKU, or with no list, it is
                // "N".
                string isColorSize = this.itemsList != null && this.itemsList.Count > 1 ? "M" : "N";
                string isDiscount = this.chkIsEnjoyVIPPrice.Checked ? "1" : "0";
                string isFree = chbIsFee.Checked ? "1" : "0";
                string sku = this.txtSelfNum.Text;
                decimal purchasePrice = 0;
                decimal priceOut = 0;
                string Spec = string.Empty;

                // Builds the header Specification from the grid. Each row's value is put in front,
                // followed by a comma. Example: rows "Red" then "Blue" give "Red," and then
                // "Blue,Red,".
                for (int z = 0; z < this.dgvItemSku.Rows.Count; z++)
                {
                    this.dgvItemSku.Rows[z].Cells["StyleId"].EditedFormattedValue.ToString();
                    if (this.dgvItemSku.Rows[z].Cells["Specification"].Value != null)
                    {
                        Spec = this.dgvItemSku.Rows[z].Cells["Specification"].Value.ToString() + "," + Spec;
                    }
                }

                int lineno = DataParse.GetInt(numericUpDown1.Value);
                string component = this.txtcomponent.Text.Trim();
                string grade = this.txtgrade.Text.Trim();

                // The price fields set here still hold the pre-loop values. They are set again in
                // the insert and update branches, after the SKU loop has picked the flagged SKU's
                // prices.
                this.spuMaster.SpuName = spuNameSave;
                this.spuMaster.SpuCode = spuCode;
                this.spuMaster.PurchasePrice = purchasePrice;
                this.spuMaster.RetailPrice = priceOut;
                this.spuMaster.UnitId = unitId;
                this.spuMaster.IsPoint = isPoint;

                this.spuMaster.VipPrice1 = vipPrice;
                this.spuMaster.CategoryId = categoryId;
                this.spuMaster.PyCode = spell;
                this.spuMaster.BrandId = brandId;
                this.spuMaster.PackFactor = decimal.Zero;
                this.spuMaster.PlaceOrigin = placeOrigin;
                this.spuMaster.Specification = Spec;
                this.spuMaster.Status = status;
                this.spuMaster.VendorId = vendorId;
                this.spuMaster.ItemType = itemType;
                this.spuMaster.IsStock = isStock;
                this.spuMaster.MeasureFlag = measureFlag;
                this.spuMaster.DeductType = deductType;
                this.spuMaster.DeductValue = deductValue;
                this.spuMaster.Remark = remark;
                
                this.spuMaster.WholePrice1 = wholePrice;
                this.spuMaster.IsColorSize = isColorSize;
                this.spuMaster.IsEnjoyVIPPrice = isDiscount;
                this.spuMaster.IsFree = isFree;
                this.spuMaster.ValidityDays = validityDays.ToString();
                this.spuMaster.SelfNum = sku;
                this.spuMaster.ProductionDate = productionDate;
                this.spuMaster.SortNo = lineno;
                this.spuMaster.component = component;
                this.spuMaster.grade = grade;

                // Copies the header settings onto every SKU so all SKUs of one product share
                // status, unit, vendor, brand, type, category and deduct rules. PYCode is built
                // from each SKU's current name, before the names are rebuilt from the grid further
                // down.
                this.itemsList.ForEach(p => 
                {
                    //进价为多规格时需要根据SKU信息保存
					p.SortNo = p.LineNo;
                    p.IsFree = isFree;
                    p.IsStock = isStock;
                    p.IsMultiPackage = 0;
                    p.IsOnlineSale = "0";
                    p.IsPoint = isPoint;
                    p.IsUpload = 0;//0:未上传,1: 已上传
                    p.StoreId = this.StoreId;
                    p.Status = status;
                    p.UnitId = unitId;
                    p.VendorId = vendorId;
                    p.BrandId = brandId;
                    p.ItemType = itemType;
                    p.MeasureFlag = measureFlag;
                    p.FullName = p.ItemName;
                    p.CategoryId = categoryId;
                    p.PYCode = Common.Utils.GetFirstSpell(p.ItemName);
                    p.IsColorSize = isColorSize;
                    p.DeductType = deductType;
                    p.DeductValue = deductValue;
                    p.IsEnjoyVIPPrice = isDiscount;

                    p.component = component;
                    p.grade = grade;

                    // StyleId is normalised to "1" only when it reads "True" in any letter case,
                    // and to "0" otherwise. The "1" row is the one whose prices become the SPU
                    // prices.
                    p.StyleId = string.Compare(p.StyleId, "True", true) == 0 ? "1" : "0";
                    if (p.StyleId == "1")
                    {
                        // These lines assign the captured local variables. If several SKUs are
                        // flagged, the last one in list order wins; if none is flagged, the
                        // earlier values stay.
                        vipPrice = DataParse.GetDecimal(p.VipPrice1, 3);
                        purchasePrice = DataParse.GetDecimal(p.PurchasePrice, 3);
                        priceOut = DataParse.GetDecimal(p.RetailPrice, 3);
                        wholePrice = DataParse.GetDecimal(p.WholePrice1, 3);
                        webVIPPrice2 = DataParse.GetDecimal(p.VipPrice2, 3);
                        webVIPPrice3 = DataParse.GetDecimal(p.VipPrice3, 3);
                        webVIPPrice4 = DataParse.GetDecimal(p.VipPrice4, 3);
                        webVIPPrice5 = DataParse.GetDecimal(p.VipPrice5, 3);
                        retailPrice22 = DataParse.GetDecimal(p.WholePrice2, 3);
                        retailPrice32 = DataParse.GetDecimal(p.WholePrice3, 3);
                        retailPrice42 = DataParse.GetDecimal(p.WholePrice4, 3);
                        retailPrice52 = DataParse.GetDecimal(p.WholePrice5, 3);
                    }
                });

                string userDefined1 = this.lbluserDefined1.Text.Trim();
                string userDefined2 = this.lbluserDefined2.Text.Trim();
                string userDefined3 = this.lbluserDefined3.Text.Trim();
                string userDefined4 = this.lbluserDefined4.Text.Trim();

                // Each label loses its last character before the labels are joined with "|" and a
                // fixed fifth name. Example: labels "Size:" and "Color:" turn into "Size" and
                // "Color". An empty label makes Substring throw, so Save returns false.
                string userDefinedNames = string.Format("{0}|{1}|{2}|{3}|自定义5", userDefined1.Substring(0, userDefined1.Length - 1), userDefined2.Substring(0, userDefined2.Length - 1), userDefined3.Substring(0, userDefined3.Length - 1), userDefined4.Substring(0, userDefined4.Length - 1));
                // A new product gets a fresh Id here. That Id must exist before the SKUs take it
                // as SpuId and before the image file is named after it.
                if (this.spuMaster.ObjectState == DataState.Insert)//新增
                {
                    this.spuMaster.Id = Common.Utils.GuidToStringID();
                    this.spuMaster.IsUpload = 0;//未上传
                    this.spuMaster.StoreId = this.StoreId;
                    this.spuMaster.CreatedBy = this.StaffName;
                    this.spuMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    this.spuMaster.RetailPrice = priceOut;
                    this.spuMaster.PurchasePrice = purchasePrice;
                    this.spuMaster.VipPrice1 = vipPrice;
                    this.spuMaster.WholePrice1 = wholePrice;
                    this.spuMaster.VipPrice2 = webVIPPrice2;
                    this.spuMaster.VipPrice3 = webVIPPrice3;
                    this.spuMaster.VipPrice4 = webVIPPrice4;
                    this.spuMaster.VipPrice5 = webVIPPrice5;
                    this.spuMaster.WholePrice2 = retailPrice22;
                    this.spuMaster.WholePrice3 = retailPrice32;
                    this.spuMaster.WholePrice4 = retailPrice42;
                    this.spuMaster.WholePrice5 = retailPrice52;
                    this.itemsList.ForEach(p =>
                    {
                        p.SpuId = this.spuMaster.Id;
                        p.SpuCode = spuCode;
                        p.CreatedTime = SysConfig.CurrentDateTimeString;
                        p.CreatedBy = this.StaffName;
                        p.IsDelete = 0;//未删除
                        p.ProductionDate = this.spuMaster.ProductionDate;
                        p.ValidityDays = DataParse.GetDecimal(this.spuMaster.ValidityDays);
                        p.PlaceOrigin = this.spuMaster.PlaceOrigin;
                        // Items that are not point items have their PointValue reset to 0, but
                        // only when the product is new.
                        if (!this.chbIsPoint.Checked)
                        {
                            p.PointValue = 0;
                        }
                    });
                    // Opening stock is written only for new stock-type products, and only for SKUs
                    // whose InitStock parses to more than zero. SaveStock adds these rows to
                    // stockLedgerList, which is sent with the rest at the end.
                    if (this.chkIsStock.Checked && this.rbnItemType1.Checked)
                    {
                        foreach (ItemMaster item in this.itemsList)
                        {
                            if (DataParse.GetDecimal(item.InitStock) > decimal.Zero)
                            {
                                this.SaveStock(item);
                            }
                        }
                    }
                    // Every extra barcode entry gets creation stamps and the current store, and is
                    // marked as not deleted and not uploaded.
                    this.itemMultiCodeList.ForEach(p =>
                    {
                        p.CreatedBy = this.StaffName;
                        p.CreatedTime = SysConfig.CurrentDateTimeString;
                        p.IsDelete = 0;
                        p.IsUpload = 0;
                        p.StoreId = this.StoreId;
                    });
                }
                else //编辑修改状态
                {
                    // Editing keeps the existing Id and creation data and only refreshes the
                    // update stamps. IsUpload goes back to 0 so the changed record is treated as
                    // not uploaded.
                    this.spuMaster.LastUpdateBy = this.StaffCode;
                    this.spuMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;
                    this.spuMaster.IsUpload = 0;//未上传
                    this.spuMaster.StoreId = this.StoreId;
                    this.spuMaster.RetailPrice = priceOut;
                    this.spuMaster.PurchasePrice = purchasePrice;
                    this.spuMaster.VipPrice1 = vipPrice;
                    this.spuMaster.WholePrice1 = wholePrice;
                    this.spuMaster.VipPrice2 = webVIPPrice2;
                    this.spuMaster.VipPrice3 = webVIPPrice3;
                    this.spuMaster.VipPrice4 = webVIPPrice4;
                    this.spuMaster.VipPrice5 = webVIPPrice5;
                    this.spuMaster.WholePrice2 = retailPrice22;
                    this.spuMaster.WholePrice3 = retailPrice32;
                    this.spuMaster.WholePrice4 = retailPrice42;
                    this.spuMaster.WholePrice5 = retailPrice52;
                    this.itemsList.ForEach(p =>
                    {
                        // SKUs take the header code, so a changed SPU code reaches every SKU.
                        p.SpuCode = this.spuMaster.SpuCode;//编辑名称保存
                        p.SpuId = spuMaster.Id;
                        p.LastUpdateBy = this.StaffName;
                        p.LastUpdateTime = SysConfig.CurrentDateTimeString;
                        p.ProductionDate = this.spuMaster.ProductionDate;
                        p.ValidityDays = DataParse.GetDecimal(this.spuMaster.ValidityDays);
                        p.PlaceOrigin = this.spuMaster.PlaceOrigin;
                    });
                    this.itemMultiCodeList.ForEach(p =>
                    {
                        p.CreatedBy = this.StaffName;
                        p.CreatedTime = SysConfig.CurrentDateTimeString;
                        p.IsDelete = 0;
                        p.IsUpload = 0;
                        p.StoreId = this.StoreId;
                    });
                }


                // The list is rebuilt on every save. JSON is produced only when the dynamic group
                // panel holds controls, and an empty string is stored otherwise.
                string dynamicAttrDataJson = string.Empty;
                this.itemDynamicAttrJsonList = new List<ItemDynamicAttrHMaster>();
                if (this.flpDynaGroup.Controls.Count > 0)
                {
                    foreach (ItemDynamicAttr itemDynamicAttrs in this.itemDynamicAttrsList)
                    {
                        var itemMaster = new ItemDynamicAttrHMaster();
                        itemMaster.id = itemDynamicAttrs.id;
                        itemMaster.attrGroupName = itemDynamicAttrs.attrGroupName;
                        List<ItemDynamicAttrDetailMaster> attrs = new List<ItemDynamicAttrDetailMaster>();
                        // Each group's comma-separated values become one detail entry each.
                        // Example: "S,M,L" gives three entries with values "S", "M" and "L".
                        string[] liscAllAttr = itemDynamicAttrs.allAttr.Split(',');
                        for (int i = 0; liscAllAttr != null && i < liscAllAttr.Count(); i++)
                        {
                            ItemDynamicAttrDetailMaster attr = new ItemDynamicAttrDetailMaster();
                            attr.value = liscAllAttr[i].ToString();
                            attrs.Add(attr);
                        }
                        itemMaster.allAttr = attrs;
                        this.itemDynamicAttrJsonList.Add(itemMaster);
                    }
                    dynamicAttrDataJson = JsonConvert.SerializeObject(this.itemDynamicAttrJsonList);
                }
                else
                {
                    dynamicAttrDataJson = string.Empty;
                }

                this.spuMaster.dynamicAttr = dynamicAttrDataJson;

                string kitchen = this.txtkitchen.Text.Trim();
                string lab = this.txtLab.Text.Trim();
                string userDefined1a = this.txtuserDefined1.Text.Trim();
                string userDefined2a = this.txtuserDefined2.Text.Trim();
                string userDefined3a = this.txtuserDefined3.Text.Trim();
                string userDefined4a = this.txtuserDefined4.Text.Trim();
                // Builds one extension row per SKU with the same Id as the SKU. Kitchen and label
                // print settings are stored only when their text boxes are not empty. Rows are
                // added to the form's itemExtList.
                foreach (ItemMaster item in this.itemsList)
                {
                    this.itemsExtMaster = new ItemExtMaster();
                    this.itemsExtMaster.Id = item.Id;
                    this.itemsExtMaster.IsUpload = 0;
                    this.itemsExtMaster.printKitSeting = kitchen == null || string.IsNullOrEmpty(kitchen) ? string.Empty : this.strPrint;
                    this.itemsExtMaster.printLabSeting = lab == null || string.IsNullOrEmpty(lab) ? string.Empty : this.strLaPrint;
                    this.itemsExtMaster.StoreId = this.StoreId;

                    this.itemsExtMaster.userDefined1 = userDefined1a;
                    this.itemsExtMaster.userDefined2 = userDefined2a;
                    this.itemsExtMaster.userDefined3 = userDefined3a;
                    this.itemsExtMaster.userDefined4 = userDefined4a;
                    this.itemsExtMaster.component =component;
                    this.itemsExtMaster.grade =grade;
                    this.itemsExtMaster.dynamicAttr = dynamicAttrDataJson;
                    this.itemExtList.Add(this.itemsExtMaster);
                }

                // Each grid row renames the SKU at the same position, so the grid rows and
                // itemsList must match in order and number. Example: name "Tea" and specification
                // "500g" give "Tea(500g)"; an empty specification leaves just "Tea".
                if (this.dgvItemSku.DataSource != null && this.dgvItemSku.Rows.Count > 0)
                {
                    for (int i = 0; i < this.dgvItemSku.Rows.Count; i++)
                    {
                        string sp = txtSpuName.Text.Trim();
                        string spe = this.dgvItemSku.Rows[i].Cells["Specification"].Value != null ? this.dgvItemSku.Rows[i].Cells["Specification"].Value.ToString() : string.Empty;
                        this.dgvItemSku.Rows[i].Cells["ItemName"].Value = (sp != "" && !string.IsNullOrEmpty(sp) && spe != null && !string.IsNullOrEmpty(spe)) ? (string.Format("{0}({1})", sp, spe)) : (sp);
                        itemsList[i].ItemName = this.dgvItemSku.Rows[i].Cells["ItemName"].Value + "";
                        itemsList[i].FullName = itemsList[i].ItemName;
                    }
                }

                // A newly chosen image is copied to the local image folder under the SPU Id plus
                // the original extension. Example: Id "abc" and file "photo.jpg" give "abc.jpg".
                if (ImgPath != null && !string.IsNullOrEmpty(ImgPath))
                {
                    if (this.spuMaster.ObjectState == DataState.Update)
                    {
                        // When editing, the image record is updated if the product already has
                        // one, and inserted otherwise.
                        if (Itemspu_imageBLL.getInstance().GetItemImag(this.spuMaster.Id) > 0)
                        {
                            itemspu_Image.ObjectState = DataState.Update;
                        }
                        else
                        {
                            itemspu_Image.ObjectState = DataState.Insert;
                        }
                    }
                    var fileName2 = this.spuMaster.Id + this.fileName.Substring(this.fileName.LastIndexOf("."));
                    this.IsExists(Common.Utils.GetItemImagePath());
                    CondenseFile = Common.Utils.GetItemImagePath() + "\\" + fileName2;
                    // The old file must be removed first, because the plain copy below opens with
                    // FileMode.CreateNew, which fails if the file exists.
                    if (File.Exists(CondenseFile))
                    {
                        File.Delete(CondenseFile);
                    }
                    FileInfo info = new FileInfo(ImgPath);
                    // The size is counted in whole kilobytes, so 40 KB or less is copied as is and
                    // anything bigger goes through GetPicThumbnail. Files of 32 MB or more
                    // overflow Convert.ToInt16, which throws, so Save returns false.
                    if (Convert.ToInt16(info.Length / 1024) > 40)
                    {
                        this.GetPicThumbnail(ImgPath, CondenseFile, 400, 500, 85);
                    }
                    else
                    {
                        // The small-file copy reads from the upload dialog's opened file, not from
                        // ImgPath, so the dialog must still hold the chosen file.
                        using (var fsImg = this.uploadImageDialog.OpenFile())
                        {
                            using (var fs = new FileStream(CondenseFile, FileMode.CreateNew))
                            {
                                fsImg.CopyTo(fs);
                                fs.Flush();
                                fs.Close();
                            }
                        }
                    }
                    if (itemspu_Image.ObjectState == DataState.Insert)
                    {
                        itemspu_Image.id = Common.Utils.GuidToStringID();
                        itemspu_Image.ImageName = this.spuMaster.Id + this.fileName.Substring(this.fileName.LastIndexOf("."));
                        itemspu_Image.CreatedBy = this.StaffId;
                        itemspu_Image.CreatedTime = SysConfig.CurrentDateTimeString;
                        itemspu_Image.SpecsCode = "00";
                        itemspu_Image.SpecsName = "00";
                        itemspu_Image.SpecsType = "OT";
                        itemspu_Image.SpuId = this.spuMaster.Id;
                    }
                    else if (itemspu_Image.ObjectState == DataState.Update)
                    {
                        itemspu_Image.SpuId = this.spuMaster.Id;
                        itemspu_Image.ImageName = this.spuMaster.Id + this.fileName.Substring(this.fileName.LastIndexOf("."));
                        itemspu_Image.LastUpdateBy = this.StaffId;
                        itemspu_Image.LastUpdateTime = SysConfig.CurrentDateTimeString;
                    }
                    itemspu_Image.StoreId = this.StoreId;
                    itemspu_Image.ImageName = this.spuMaster.Id + this.fileName.Substring(this.fileName.LastIndexOf("."));
                    this.itemsList.ForEach(p =>
                    {
                        p.ImageName = itemspu_Image.ImageName;
                    });
                    // The default image path is the store id and the image name joined by "/".
                    this.spuMaster.defaultImagePath = this.StoreId + "/" + itemspu_Image.ImageName;
                }
                else
                {
                    // With no new image, ImageStatus 1 marks the existing image record for
                    // deletion and clears every image name. A new product without an image also
                    // gets empty names.
                    if (ImageStatus == 1)
                    {
                        itemspu_Image.ImageName = string.Empty;
                        this.spuMaster.defaultImagePath = string.Empty;
                        this.itemspu_Image.ObjectState = DataState.Delete;
                        this.itemsList.ForEach(p =>
                        {
                            p.ImageName = string.Empty;
                        });
                    }
                    if (this.spuMaster.ObjectState == DataState.Insert)
                    {
                        itemspu_Image.ImageName = string.Empty;
                        this.spuMaster.defaultImagePath = string.Empty;
                        this.itemsList.ForEach(p =>
                        {
                            p.ImageName = string.Empty;
                        });
                    };
                }

                this.spuMaster.userDefined1 = userDefined1a;
                this.spuMaster.userDefined2 = userDefined2a;
                this.spuMaster.userDefined3 = userDefined3a;
                this.spuMaster.userDefined4 = userDefined4a;

                // The header takes the stored print settings as they are, unlike the extension
                // rows, which are cleared when the text boxes are empty.
                this.spuMaster.printKitSeting = this.strPrint;
                this.spuMaster.printLabSeting = this.strLaPrint;


                // Everything goes to the business layer in one call: header, SKUs, stock ledger
                // rows, extension rows, extra barcodes and the image record.
                this.speCommealMaster.SpuMaster = spuMaster;
                this.speCommealMaster.ItemMaster = itemsList;
                this.speCommealMaster.StockLedgerMaster = stockLedgerList;
                this.speCommealMaster.itemExtList = itemExtList;
                this.speCommealMaster.itemMultiCodeList = this.itemMultiCodeList;
                this.speCommealMaster.itemspu_Image = itemspu_Image;
                ResultModel<string> data = SpecificationItemCommealBLL.GetInstance().Save(this.speCommealMaster, userDefinedNames);
                if (data.IsSuccess)
                {
                    // On success the global ItemChange flag is set and the saved SKUs are logged.
                    // A failure result logs the error message from the business layer.
                    SysConfig.GetInstance().ItemChange = true;
                    this.Log(this.itemsList);
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品资料:编辑信息成功，操作人员：{0},商品条码：{1}", this.StaffName, this.txtSpuCode.Text));
                    return true;
                }
                else
                {
                    DrasaRia.TLog.Log.SaveLogByError(string.Format("商品资料:编辑信息失败，操作人员：{0},商品条码：{1},错误描述:{2}", this.StaffName, this.txtSpuCode.Text, data.ErrorMessage));
                    return false;
                }
            }
            catch (Exception e)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("商品资料:编辑商品失败,操作人员：{0},信息失败，错误：{1}", this.StaffName, e.ToString()));
                return false;
            }

        }

        /// <summary>
        /// Builds one inbound ("I") stock ledger row for a SKU's opening quantity, priced at its
        /// retail and purchase prices and stamped with the current store and staff. The row is only
        /// added to stockLedgerList and is written when Save passes that list to the business
        /// layer. Save calls it after the SKU fields are set.
        /// </summary>
        public void SaveStock(ItemMaster itemMaster)
        {
            StockLedgerMaster stockLedgerMaster = new StockLedgerMaster();
            stockLedgerMaster.Id = Common.Utils.GuidToStringID();
            stockLedgerMaster.StoreId = this.StoreId;
            stockLedgerMaster.TransDate = Common.Utils.CurrentDateToString;
            stockLedgerMaster.TransTime = Common.Utils.CurrentDateTimeToString;
            stockLedgerMaster.TransType = "I";
            // InitStock is parsed again here. Save only calls this for values above zero.
            stockLedgerMaster.Qty = DataParse.GetDecimal(itemMaster.InitStock);
            stockLedgerMaster.IsUpload = 0;
            stockLedgerMaster.ItemId = itemMaster.Id;
            stockLedgerMaster.ItemCode = itemMaster.ItemCode;
            stockLedgerMaster.CreatedBy = this.StaffId;
            stockLedgerMaster.CreatedTime = SysConfig.CurrentDateTimeString;
            stockLedgerMaster.BrandName = itemMaster.BrandName;
            stockLedgerMaster.ItemName = itemMaster.ItemName;
            stockLedgerMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            stockLedgerMaster.UnitName = itemMaster.UnitName;
            stockLedgerMaster.CateName = itemMaster.CateName;
            stockLedgerMaster.ItemSalesPrice = itemMaster.RetailPrice;
            stockLedgerMaster.ItemCostPrice = itemMaster.PurchasePrice;
            this.stockLedgerList.Add(stockLedgerMaster);
        }

        /// <summary>
        /// Loads up to 10000 units from the first page into the unit combo box. An empty result
        /// leaves the combo box with no data, so Save reads an empty unit id and name.
        /// </summary>
        public void UnitDate()
        {
            var data = UnitsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            this.cmbUnit.DataSource = data != null && data.Data.Count > 0 ? data.Data : null;
            this.cmbUnit.ValueMember = "ID";
            this.cmbUnit.DisplayMember = "UnitName";
        }

        /// <summary>
        /// Binds brands the same way as units, with a limit of 10000. An empty result gives a null
        /// brand id in Save.
        /// </summary>
        public void BrandDate()
        {
            var data = BrandsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            this.cmbBrand.DataSource = data != null && data.Data.Count > 0 ? data.Data : null;
            this.cmbBrand.ValueMember = "ID";
            this.cmbBrand.DisplayMember = "BrandName";
        }

        /// <summary>
        /// Binds vendors the same way, using the value member "Id" and the display member
        /// "VendorName".
        /// </summary>
        public void VendorDate()
        {
            var data = VendorBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            this.cmbVender.DataSource = data != null && data.Data.Count > 0 ? data.Data : null;
            this.cmbVender.ValueMember = "Id";
            this.cmbVender.DisplayMember = "VendorName";
        }

        /// <summary>
        /// Loads categories with two empty filters and a limit of 100000. An empty result leaves no
        /// category, and Save then stores a null CategoryId.
        /// </summary>
        public void CategoryDate()
        {
            var data = CategoryBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, 100000, 1);
            this.cmbCategoryId.DataSource = data != null && data.Data.Count > 0 ? data.Data : null;
            this.cmbCategoryId.ValueMember = "ID";
            this.cmbCategoryId.DisplayMember = "CateName";
        }

        /// <summary>
        /// Fills the commission choices with six fixed code and label pairs. Save stores the
        /// selected code in DeductType on the header and on every SKU.
        /// </summary>
        public void DeductTypeDate()
        {
            List<DictionaryEntry> deductTypes = new List<DictionaryEntry>();
            deductTypes.Add(new DictionaryEntry("N", "不提成"));
            deductTypes.Add(new DictionaryEntry("M", "按金额"));
            deductTypes.Add(new DictionaryEntry("R", "按商品售价比率"));
            deductTypes.Add(new DictionaryEntry("2", "按商品利润比率"));
            deductTypes.Add(new DictionaryEntry("1", "按员工提成比例*利润"));
            deductTypes.Add(new DictionaryEntry("0", "按员工提成比例*销售价"));
            this.cmbDeductType.DataSource = deductTypes;
            this.cmbDeductType.ValueMember = "key";
            this.cmbDeductType.DisplayMember = "value";
        }
    }
}
