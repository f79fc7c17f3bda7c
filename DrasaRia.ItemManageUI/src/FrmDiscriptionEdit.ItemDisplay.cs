/*
 * Fills the item-edit form from an existing ItemMaster so that the item can be changed, and
 * handles the vendor drop-down. updateShow first resets the form's working lists and entities and
 * fills the drop-downs. It then copies each field of the item into its control and marks the
 * entity as Modified. Related records (set-meal lines, multi-codes, extension data, printers and
 * dynamic attributes) are loaded through their BLL singletons and bound to their grids. The vendor
 * handlers keep cmbPlaceOrigin in step with typed text and with the vendor picker dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmDiscriptionEdit : BaseForm
    {
        #region///////////////////////////Load
        /// <summary>
        /// actionType 1 together with isAuthorize false hides the save buttons. Later, btnContinue
        /// is hidden unconditionally at the item-loading step, so only btnSave's visibility depends
        /// on these flags.
        /// </summary>
        public void updateShow(ItemMaster item, int actionType, bool isAuthorize)
        {
            //复制选项
            chkPrintItem.Visible = false;
            //列表显示列
            SetDisplayCloumn();
            //积分类型
            List<DictionaryEntry> IntegralTypeList = new List<DictionaryEntry>();
            // Each entry pairs a display label (Key) with the stored letter (Value). The IsPoint
            // handling further down selects among exactly these three values: Y, S and N.
            IntegralTypeList.Add(new DictionaryEntry("允许积分", "Y"));
            IntegralTypeList.Add(new DictionaryEntry("指定N元积一分", "S"));
            IntegralTypeList.Add(new DictionaryEntry("不积分", "N"));
            comIsPoint.DataSource = IntegralTypeList;
            comIsPoint.DisplayMember = "key";
            comIsPoint.ValueMember = "value";

            //客户定制化修改
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                btnSave.Visible = false;
                btnContinue.Visible = false;
            }

            //增加时是否可以改保存按钮
            if (actionType == 1 && !isAuthorize)
            {
                btnSave.Visible = false;
                btnContinue.Visible = false;
            }

            #region   价格读取
            chkisAutoFillPrice.Visible = true;
            // Only the INI value "1" turns auto-fill on; any other value, including empty, leaves
            // it unchecked.
            chkisAutoFillPrice.Checked = SysConfig.GetInstance().SysINIData.isAutoFillPrice == "1" ? true : false;
            #endregion

            chbCopy.Visible = false;
            chkCopyItemName.Visible =false;
            // These lines reset the working collections and entities to empty instances before
            // loading. ItemMaster is then replaced by the passed item a few lines below.
            ItemCommealList = new List<ItemCommealMaster>();
            ItemMultiCodeList = new List<ItemMultiCodeMaster>();
            ItemMaster = new ItemMaster();
            ItemCopyMaster = new ItemCopyMaster();
            ItemExtMaster = new ItemExtMaster();
            ItemimageMaster = new ItemimageMaster();
            itemDynamicAttrsList = new List<ItemDynamicAttr>();
            itemDynamicAttrJsonList = new List<ItemDynamicAttrHMaster>();
            printList = new List<StorePrinter>();
            chb.Visible = false;
            //下拉框  
            UnitDate();
            // These calls fill the drop-down controls. They run before the SelectedValue
            // assignments below, which pick entries out of those controls.
            BrandDate();
            VendorDate();//供应商下拉框
            CategoryDate();
            DeductTypeBind();
            lblInitStock.Visible = false;
            txtQty.Visible = false;
            //修改商品初始化
            ItemMaster = item;
            if (ItemMaster != null)
            {
                // Marking the entity Modified flags it as an existing record rather than a new
                // one.
                ItemMaster.ObjectState = DataState.Modified;

            }
            btnContinue.Visible = false;

            // The item code is the key of an existing item, so its text box and generator button
            // are locked while editing.
            UpdateState = item.Id;
            txtCode.ReadOnly = true;
            btnCode.Enabled = false;


            txtCode.Text = item.ItemCode;
            txtItemName.Text = item.ItemName;
            txtSpecification.Text = item.Specification;
            if (item.UnitName != null && !String.IsNullOrEmpty(item.UnitName))
            {
                cmbUnitId.Text = item.UnitName;
            }
            ItemtID = item.Id;
            txtPurchasePrice.Text = item.PurchasePrice + "";
            txtRetailPrice.Text = item.RetailPrice + "";
            // The loaded prices, item type and deduct value are kept as strings in separate
            // fields. They therefore retain the loaded values whatever the user later types into
            // the text boxes.
            this.OldPurchasePrice = item.PurchasePrice.ToString();
            this.OldRetailPrice = item.RetailPrice.ToString();
            txtVipPrice1.Text = item.VipPrice1 + "";
            txtMinPrice.Text = item.MinPrice + "";
            this.OldVipPrice = item.VipPrice1.ToString();
            if (item.CategoryId != null && !String.IsNullOrEmpty(item.CategoryId))
            {
                cmbCategoryId.SelectedValue = item.CategoryId;
            }
            this.OldItemType = item.ItemType;
            txtPYCode.Text = item.PYCode;
            if (item.BrandId != null && !String.IsNullOrEmpty(item.BrandId))
            {
                cmbBrandId.SelectedValue = item.BrandId;
            }
            if (!string.IsNullOrEmpty((item.UnitId)))
            {
                cmbUnitId.SelectedValue = item.UnitId;
            }
            if (item.ProductionDate != null && !String.IsNullOrEmpty(item.ProductionDate))
            {
                dtpProductionDate.Text = item.ProductionDate.ToString();
                dtpProductionDate.Checked = true;
            }
            else
            {
                dtpProductionDate.Checked = false;
            }
            txtValidityDays.Text = item.ValidityDays.ToString();
            // Only "0" selects rbnStatus1; null or any other value selects rbnStatus2.
            if (item.Status != null && item.Status == "0")
            {
                rbnStatus1.Checked = true;
            }
            else
            {
                rbnStatus2.Checked = true;
            }
            if (item.ItemType != null && !String.IsNullOrEmpty(item.ItemType))
            {
                // "N" and "G" map to the first two buttons, and any other non-empty type maps to
                // the third. A null or empty type leaves all three buttons as they were.
                switch (item.ItemType)
                {
                    case "N":
                        rbnItemType1.Checked = true;
                        break;
                    case "G":
                        rbnItemType2.Checked = true;
                        break;
                    default:
                        rbnItemType3.Checked = true;
                        break;
                }
            }
            if (item.MeasureFlag != null && !String.IsNullOrEmpty(item.MeasureFlag))
            {
                // "P", "Z" and "J" map to their own buttons, and any other non-empty flag maps to
                // rbnMeasureFlag3.
                switch (item.MeasureFlag)
                {
                    case "P":
                        rbnMeasureFlag.Checked = true;
                        break;
                    case "Z":
                        rbnMeasureFlag2.Checked = true;
                        break;
                    case "J":
                        rbnMeasureFlag4.Checked = true;
                        break;
                    default:
                        rbnMeasureFlag3.Checked = true;
                        break;
                }
            }
            if (item.DeductType != null && !String.IsNullOrEmpty(item.DeductType))
            {
                cmbDeductType.SelectedValue = item.DeductType;
                txtDeductValue.Text = string.IsNullOrEmpty(item.DeductValue.ToString()) ? string.Empty : DataParse.GetDecimal(item.DeductValue.ToString(), 3).ToString();
            }
            this.OldDeductValue = item.DeductValue.ToString();

            if (!string.IsNullOrEmpty(item.IsPoint))
            {
                // The comparison ignores case, so "y" also selects Y. Any other non-empty value
                // falls to N and hides the point input. An empty IsPoint leaves the combo at its
                // first entry.
                if (String.Compare(item.IsPoint, "Y", true) == 0)
                {
                    comIsPoint.SelectedValue = "Y";
                    lblPointValue.Text = "分";
                    txtPointValue.Visible = true;
                    lblPointValue.Visible = true;

                }
                else if (String.Compare(item.IsPoint, "S", true) == 0)
                {
                    comIsPoint.SelectedValue = "S";
                    lblPointValue.Text = "元/分";
                    txtPointValue.Visible = true;
                    lblPointValue.Visible = true;
                }
                else
                {
                    comIsPoint.SelectedValue = "N";
                    txtPointValue.Visible = false;
                    lblPointValue.Visible = false;
                }
            }
            if (item.VendorId != null && !String.IsNullOrEmpty(item.VendorId.ToString()))
            {
                cmbPlaceOrigin.SelectedValue = item.VendorId.ToString();
            }
            //排序
            try
            {
                // Values above eight digits are cut to their first eight characters. For example,
                // a SortNo of 1234567890 becomes "12345678" and then 12345678. The last line
                // negates sortNo when SortNo is negative. Any exception, such as a value outside
                // the NumericUpDown's Minimum and Maximum, is swallowed and leaves the control
                // unchanged.
                int sortNo = Math.Abs(item.SortNo);
                if (sortNo > 99999999)
                {
                    sortNo = int.Parse(item.SortNo.ToString().Substring(0, 8));
                }
                this.numericUpDown1.Value = item.SortNo >= 0 ? sortNo : -sortNo;
            }
            catch { }
            //最大库存量
            txtMaxStock.Text = item.MaxStock.ToString();
            txtMinStock.Text = item.MinStock.ToString();
            txtRemark.Text = item.Remark;
            //积分
            if (String.Compare(item.IsPoint, "S", true) == 0)
            {
                // For the "S" type, the stored value is shown divided by 100. A PointValue parsed
                // as 500 displays as 5 in the unit-per-point field.
                txtPointValue.Text = Convert.ToString(DataParse.GetDecimal(item.PointValue, 2) / 100);
            }
            else
            {
                txtPointValue.Text = item.PointValue + "";
            }
            txtWholePrice1.Text = item.WholePrice1 + "";
            // When PlaceOrigin equals the VendorId (ignoring case), the text box is left blank so
            // the vendor id is not shown as a free-text origin.
            txtPlaceOrigin.Text = item.PlaceOrigin != null && String.Compare(item.PlaceOrigin, item.VendorId, true) == 0 ? string.Empty : item.PlaceOrigin;
            // A set-meal ("G") item flagged multi-package keeps the flag and hides the option
            // button and code box. Any other item flagged multi-package keeps the flag only if
            // GetPackaging returns at least one item for its code.
            if (item.IsMultiPackage == 1 && item.ItemType == "G")
            {
                this.IsMultiPackage = item.IsMultiPackage;
                this.btnOption.Visible = false;
                this.txtChooineCode.Visible = false;
            }
            else if (item.IsMultiPackage == 1)
            {
                List<ItemMaster> list = ItemBLL.getInstance().GetPackaging(item.ItemCode);
                if (list != null && list.Count > 0)
                {
                    this.IsMultiPackage = item.IsMultiPackage;
                }
            }
            // Set-meal items load their component lines and multi-code ("N") items load their
            // extra codes. Each list is bound to its own grid.
            if (item.ItemType != null && item.ItemType == "G")
            {
                this.ItemCommealList = ItemCommealBLL.GetInstance().ItemCommeal(item.Id);
                Bind();
            }
            if (item.ItemType != null && item.ItemType == "N")
            {
                this.ItemMultiCodeList = ItemMultiCodeBLL.GetInstance().ItemMultiCode(item.Id);
                MultiBind();
            }

            // For items with IsSys equal to 1, the option button is hidden and btnAdd is disabled.
            if (item.IsSys == 1)
            {
                btnOption.Visible = false;
                btnAdd.Enabled = false;
            }
            //商品图片读取
            if (item.ImageName != null || !string.IsNullOrEmpty(item.ImageName))
            {
                CondenseFile = Utils.GetItemImagePath() + "\\" + item.ImageName;
                if (!File.Exists(CondenseFile))
                {
                    this.ptbImage.Image = Utils.GetItemNoPicture();
                    this.ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    // The file is decoded and copied into a new Bitmap, and the original Image is
                    // disposed. Image.FromFile keeps the file locked until disposal, so without
                    // the copy the file could not be replaced while the form is open.
                    Image img = Image.FromFile(CondenseFile);
                    Image imageCopy = new Bitmap(img);
                    img.Dispose();
                    this.ptbImage.Image = imageCopy;
                    this.ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
                }
            }
            else
            {
                this.ptbImage.Image = Utils.GetItemNoPicture();
                this.ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            //毛利率
            if (!string.IsNullOrEmpty(txtRetailPrice.Text.Trim()) && DataParse.GetDecimal(txtRetailPrice.Text.Trim()) > 0 && !string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                // The margin is (retail − purchase) / retail, rounded to two places before
                // scaling, so it shows whole percentages. For example, retail 10 and purchase
                // 6.333 give 0.3667, which rounds to 0.37 and displays "37.00%". Retail must be
                // above zero to avoid dividing by zero.
                decimal rate = (DataParse.GetDecimal(txtRetailPrice.Text.Trim()) - DataParse.GetDecimal(txtPurchasePrice.Text.Trim())) / DataParse.GetDecimal(txtRetailPrice.Text.Trim());
                rate = Math.Round(rate, 2) * 100;
                lblRateText.Text = rate + "%";
            }
            // Each flag is compared with "1"; any other value leaves its box unchecked.
            this.chkUnPrice.Checked = item.UnPrice.Equals("1") ? true : false;
            this.chkUnQuantity.Checked = item.UnQuantity.Equals("1") ? true : false;
            this.chkIsLablePrint.Checked = item.IsLabelPrint.Equals("1") ? true : false;
            this.chkIsEnjoyVIPPrice.Checked = item.IsEnjoyVIPPrice.Equals("1") ? true : false;
            //规格颜色
            this.txtSize.Text = item.Size;
            this.txtColor.Text = item.Color;
            //会员价
            this.txtVipPrice2.Text = item.VipPrice2 + "";
            this.txtVipPrice3.Text = item.VipPrice3 + "";
            this.txtVipPrice4.Text = item.VipPrice4 + "";
            this.txtVipPrice5.Text = item.VipPrice5 + "";
            //批发价
            this.txtWholePrice2.Text = item.WholePrice2.GetValueOrDefault() + "";
            this.txtWholePrice3.Text = item.WholePrice3.GetValueOrDefault() + "";
            this.txtWholePrice4.Text = item.WholePrice4.GetValueOrDefault() + "";
            this.txtWholePrice5.Text = item.WholePrice5.GetValueOrDefault() + "";
            //控制值班售价的显示个数
            control();
            //创建时间
            lblCreatetime.Text = Convert.ToDateTime(item.CreatedTime).ToString("yyyy-MM-dd");
            // Any IsStock other than 0 checks the box.
            this.chkIsStock.Checked = item.IsStock == 0 ? false : true;
            this.chbIsOnlineSale.Checked = item.IsOnlineSale != null && String.Compare(item.IsOnlineSale, "1", true) == 0 ? true : false;
            this.chbIsFee.Checked = item.IsFree != null && String.Compare(item.IsFree, "1", true) == 0 ? true : false;

            txtSelfNum.Text = item.SelfNum;
            txtInternalCode.Text = item.InternalCode;
            //字段扩展
            ItemExtMaster itemExt = ItemExtBLL.getInstance().GetItemExt(item.Id);
            if (itemExt != null)
            {
                this.ItemExtId = itemExt.Id;
                this.strPrint = itemExt.printKitSeting;
                string storePrintId = string.Empty;
                // strPrintId turns the stored kitchen-print setting into the id string that is
                // passed to the printer lookup.
                storePrintId = strPrintId(strPrint);
                string printName = string.Empty;

                List<StorePrinter> list = StorePrinterBLL.getInstance().GetStorePrintersList(storePrintId);
                if (list != null && list.Count > 0)
                {
                    this.printList = list;
                    foreach (StorePrinter entity in printList)
                    {
                        // Each name is prepended, so the list reads in reverse. Printers A then B
                        // give "B,A," and, after the trailing comma is trimmed, "B,A".
                        printName = entity.printerName + "," + printName;
                    }
                }
                txtkitchen.Text = printName.Trim(',');

                #region  动态属性

                if (itemExt.dynamicAttr != null && !string.IsNullOrEmpty(itemExt.dynamicAttr))
                {
                    this.itemDynamicAttrJsonList = new List<ItemDynamicAttrHMaster>();
                    JsonFile<List<ItemDynamicAttrHMaster>> temp = new JsonFile<List<ItemDynamicAttrHMaster>>();
                    // The dynamic attributes are stored as JSON for a list of attribute groups.
                    itemDynamicAttrJsonList = temp.GetInstanceByStr(itemExt.dynamicAttr);
                    foreach (var attrGroup in itemDynamicAttrJsonList)
                    {
                        ItemDynamicAttr itemDynamicAttr = new ItemDynamicAttr();
                        itemDynamicAttr.id = attrGroup.id;
                        itemDynamicAttr.attrGroupName = attrGroup.attrGroupName;
                        string allname = string.Empty;
                        foreach (var attr in attrGroup.allAttr)
                        {
                            // Attribute values are prepended in the same way as printer names.
                            // Values x and y give "y,x" after trimming.
                            allname = attr.value + "," + allname;
                        }
                        allname = allname.Trim(',');
                        itemDynamicAttr.allAttr = allname;
                        itemDynamicAttrsList.Add(itemDynamicAttr);
                    }
                    //datagridview呈现
                    BindGroupControl(itemDynamicAttrsList);
                    // After binding, the group named by the form's GroupId field is selected in
                    // the grid.
                    SelecedItemDynamic(GroupId);
                }
                #endregion
                this.txtgrossWeight.Text = itemExt.grossWeight.ToString();
            }

        }

        private void cmbPlaceOrigin_TextUpdate(object sender, EventArgs e)
        {
            // Each text change in the vendor combo passes the combo, listNew and listOnit to
            // VendorComm.VendorFind. The cursor is then set back to the default.
            VendorComm.VendorFind(cmbPlaceOrigin, listNew, listOnit);
            this.Cursor = Cursors.Default;
        }

        private void btnV_Click(object sender, EventArgs e)
        {
            // The vendor list opens as a modal dialog on top of this form.
            FrmVendorList FrmVendorList = new FrmVendorList(true);
            FrmVendorList.StartPosition = FormStartPosition.CenterParent;
            FrmVendorList.TopMost = true;
            FrmVendorList.ShowDialog(this);
            if (FrmVendorList.DialogResult == DialogResult.OK)
            {
                // The vendor combo is refilled before selecting, so the chosen vendor's id is
                // looked up in the refreshed list. A selection is made only when the dialog
                // returns a vendor with a non-empty Id.
                VendorDate();//供应商下拉框填充
                if (FrmVendorList.seledVendor != null && FrmVendorList.seledVendor.Id != "" && !string.IsNullOrEmpty(FrmVendorList.seledVendor.Id))
                {
                    cmbPlaceOrigin.SelectedValue = FrmVendorList.seledVendor.Id;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization. The base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
