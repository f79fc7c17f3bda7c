/*
 * Loads an item master (SPU) record and its variant items (SKUs) into the edit form's controls,
 * and checks the form's input before it is saved. InIt fills the header fields, fetches the SKU
 * list into itemsList and binds it to dgvItemSku, then reads the first SKU's extension record for
 * printer names, user-defined fields and dynamic attributes. InIt also stores OldItemType, and
 * Verify compares it with the chosen item-type radio button. Verify walks a fixed order of checks:
 * header fields, duplicate lookups for new records, item type change, sort number, then each grid
 * row; it stops at the first failure with a message and returns false.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using System.Linq;
namespace DrasaRia.ItemManageUI
{
    public partial class FrmSpecificationItemEdit : BaseForm
    {
        /// <summary>
        /// Fields with null values are shown as defaults ("0", empty text, empty selection). The
        /// item's extension record is read from itemsList[0], so the SKU list for this Id must
        /// contain at least one item.
        /// </summary>
        public void InIt(ItemSpuMaster itemSpuMaster)
        {
            // The picker's check box records whether a production date exists; with no date it is
            // only unchecked, and its text is left as it was.
            if (itemSpuMaster.ProductionDate != null)
            {
                this.dtpProductionDate.Text = itemSpuMaster.ProductionDate.ToString();
                this.dtpProductionDate.Checked = true;
            }
            else
            {
                this.dtpProductionDate.Checked = false;
            }
            // A null ValidityDays is shown as "0", so Verify's decimal parse of this box succeeds
            // for records that had no value.
            this.txtValidityDays.Text = itemSpuMaster.ValidityDays == null ? "0" : itemSpuMaster.ValidityDays.ToString();
            this.txtSelfNum.Text = itemSpuMaster.SelfNum;
            this.txtSpuCode.Text = itemSpuMaster.SpuCode;
            this.txtSpuName.Text = itemSpuMaster.SpuName;
            this.txtPyCode.Text = itemSpuMaster.PyCode;
            this.cmbUnit.SelectedValue = itemSpuMaster.UnitId != null ? itemSpuMaster.UnitId : string.Empty;
            this.cmbCategoryId.SelectedValue = itemSpuMaster.CategoryId != null ? itemSpuMaster.CategoryId : string.Empty;
            this.cmbVender.SelectedValue = itemSpuMaster.VendorId != null ? itemSpuMaster.VendorId : string.Empty;
            this.cmbBrand.SelectedValue = itemSpuMaster.BrandId != null ? itemSpuMaster.BrandId : string.Empty;
            // IsPoint is matched against "Y", while IsEnjoyVIPPrice and IsFree further down are
            // matched against "1"; both comparisons ignore case.
            this.chbIsPoint.Checked = itemSpuMaster.IsPoint != null && string.Compare(itemSpuMaster.IsPoint, "Y", true) == 0;
            this.cmbDeductType.SelectedValue = itemSpuMaster.DeductType != null ? itemSpuMaster.DeductType : string.Empty;
            // A nullable DeductValue with no value turns into an empty string from ToString, so
            // the box stays blank; otherwise the value goes through DataParse.GetDecimal with
            // argument 3.
            this.txtDeductValue.Text = string.IsNullOrEmpty(itemSpuMaster.DeductValue.ToString()) ? string.Empty : DataParse.GetDecimal(itemSpuMaster.DeductValue.ToString(), 3).ToString();
            // Status "0" checks rbnStatus1 and "1" checks rbnStatus2; any other status sets both
            // to unchecked.
            this.rbnStatus1.Checked = string.Compare(itemSpuMaster.Status, "0", true) == 0;
            this.rbnStatus2.Checked = string.Compare(itemSpuMaster.Status, "1", true) == 0;
            this.OldItemType = itemSpuMaster.ItemType;
            try
            {
                // A sort number with more than eight digits is cut to its first eight characters
                // of text, e.g. 1234567890 becomes 12345678, to fit Verify's range of -99999999 to
                // 99999999. Any exception here, such as Math.Abs on int.MinValue or a value
                // outside the control's limits, is swallowed, and the control keeps its earlier
                // value.
                int sortno = Math.Abs(itemSpuMaster.SortNo);
                if (sortno > 99999999)
                {
                    sortno = int.Parse(itemSpuMaster.SortNo.ToString().Substring(0, 8));
                }
                this.numericUpDown1.Value = itemSpuMaster.SortNo >= 0 ? sortno : -sortno;
            }
            catch
            {
            }
            this.txtPlaceOrigin.Text = itemSpuMaster.PlaceOrigin == null ? "" : itemSpuMaster.PlaceOrigin.ToString();
            this.txtRemark.Text = itemSpuMaster.Remark == null ? "" : itemSpuMaster.Remark.ToString();
            this.chkIsEnjoyVIPPrice.Checked = itemSpuMaster.IsEnjoyVIPPrice != null && string.Compare(itemSpuMaster.IsEnjoyVIPPrice, "1", true) == 0;
            // Only an IsStock whose text is "0" clears the box; any other text checks it.
            this.chkIsStock.Checked = string.Compare(itemSpuMaster.IsStock.ToString(), "0", true) == 0 ? false : true;
            this.chbIsFee.Checked = itemSpuMaster.IsFree != null && string.Compare(itemSpuMaster.IsFree, "1", true) == 0;
            // itemsList is kept on the form because Verify later walks it for new and duplicate
            // item codes.
            this.itemsList = ItemBLL.getInstance().GetSpecificationItem(itemSpuMaster.Id);
            this.spuMaster.Id = itemSpuMaster.Id;
            this.spuMaster.defaultImagePath = itemSpuMaster.defaultImagePath;
            
            Bind(itemsList);
            // Every row's StyleId cell must hold a value, because ToString is called on it. A text
            // of "1" becomes a checked cell and anything else an unchecked one.
            for (int i = 0; i < dgvItemSku.Rows.Count; i++)
            {
                if (dgvItemSku.Rows[i].Cells["StyleId"].Value.ToString() == "1")
                {
                    ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[i].Cells["StyleId"]).Value = "True";
                }
                else
                {
                    ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[i].Cells["StyleId"]).Value = "False";
                }
            }
            ItemExtMaster ExtitemModel = DrasaRia.ItemManage.BLL.ItemExtBLL.getInstance().GetItemExt(itemsList[0].Id);
            if (ExtitemModel != null)
            {
                this.ItemExtId = ExtitemModel.Id;
                this.strPrint = ExtitemModel.printKitSeting;
                this.strLaPrint = ExtitemModel.printLabSeting;
                // strPrintId turns the stored comma-separated printer ids into a quoted list for
                // GetStorePrintersList.
                string pars = strPrintId(strPrint);
                string print = String.Empty;
                List<StorePrinter> list = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().GetStorePrintersList(pars);

                // printList is replaced only when printers are found; otherwise it keeps whatever
                // it held before.
                if (list != null && list.Count() > 0)
                {
                    printList = list;

                    // Each name is put in front of the text built so far, so the list order is
                    // reversed. For printers A then B the text becomes "A," then "B,A,", and the
                    // Trim gives "B,A".
                    foreach (var pri in printList)
                    {
                        print = pri.printerName + ',' + print;
                    }
                }
                txtkitchen.Text = print.Trim(',');

            
                //打印标签
                string Labpars = strPrintId(strLaPrint);
                string Labprint = String.Empty;
                // Label printers are resolved the same way as kitchen printers, into printLaList
                // and txtLab, again in reverse order.
                List<StorePrinter> Lablist = StorePrinterBLL.getInstance().GetStorePrintersList(Labpars);

                if (Lablist != null && Lablist.Count() > 0)
                {
                    printLaList = Lablist;

                    foreach (var pri in printLaList)
                    {
                        Labprint = pri.printerName + ',' + Labprint;
                    }
                }
                txtLab.Text = Labprint.Trim(',');
                //扩展属性
                txtuserDefined1.Text = ExtitemModel.userDefined1;
                txtuserDefined2.Text = ExtitemModel.userDefined2;
                txtuserDefined3.Text = ExtitemModel.userDefined3;
                txtuserDefined4.Text = ExtitemModel.userDefined4;
                //动态属性
                if (ExtitemModel.dynamicAttr != null && !string.IsNullOrEmpty(ExtitemModel.dynamicAttr))
                {

                    // The stored JSON is read into attribute groups. Each group is flattened into
                    // one ItemDynamicAttr whose allAttr holds the group's values joined by commas,
                    // in reverse order.
                    itemDynamicAttrJsonList = new List<ItemDynamicAttrHMaster>();
                    JsonFile<List<ItemDynamicAttrHMaster>> loadDataFromJson = new JsonFile<List<ItemDynamicAttrHMaster>>();
                    itemDynamicAttrJsonList = loadDataFromJson.GetInstanceByStr(ExtitemModel.dynamicAttr);
                    //改变集合
                    foreach (var temp in itemDynamicAttrJsonList)
                    {
                        ItemDynamicAttr item = new ItemDynamicAttr();
                        item.id = temp.id;
                        item.attrGroupName = temp.attrGroupName;
                        string value = string.Empty;
                        foreach (var temp1 in temp.allAttr)
                        {
                            value = temp1.value + ',' + value;
                        }
                        value = value.Trim(',');
                        item.allAttr = value;
                        // Groups are appended to itemDynamicAttrsList, which this method does not
                        // clear first.
                        itemDynamicAttrsList.Add(item);
                    }
                    //绑定动态属性
                    BindGroupControl(itemDynamicAttrsList);
                    // Group controls are built from the flattened list before one is selected by
                    // the form's GroupId.
                    SelecedItemDynamic(GroupId);
                }

            }
            // A null or empty ItemType leaves both item-type radio buttons as they were.
            if (itemSpuMaster.ItemType != null && !string.IsNullOrEmpty(itemSpuMaster.ItemType))
            {
                // Every item type except "N" selects rbnItemType2, including unknown codes. Verify
                // treats that radio button as type "S", or "G" when the item was loaded as "G".
                switch (itemSpuMaster.ItemType)
                {
                    case "N":
                        this.rbnItemType1.Checked = true;
                        break;
                    case "G":
                        this.rbnItemType2.Checked = true;
                        break;
                    default:
                        this.rbnItemType2.Checked = true;
                        break;
                }
            }
            // Measure flag P, Z and J map to buttons 1, 2 and 4, and any other non-empty flag maps
            // to button 3. A null or empty flag leaves all four untouched.
            if (itemSpuMaster.MeasureFlag != null && !string.IsNullOrEmpty(itemSpuMaster.MeasureFlag))
            {
                switch (itemSpuMaster.MeasureFlag)
                {
                    case "P":
                        this.rbnMeasureFlag1.Checked = true;
                        break;
                    case "Z":
                        this.rbnMeasureFlag2.Checked = true;
                        break;
                    case "J":
                        this.rbnMeasureFlag4.Checked = true;
                        break;
                    default:
                        this.rbnMeasureFlag3.Checked = true;
                        break;
                }
            }
            // All measure-flag buttons are disabled whatever the flag, so the loaded value cannot
            // be changed in this form.
            this.rbnMeasureFlag1.Enabled = false;
            this.rbnMeasureFlag2.Enabled = false;
            this.rbnMeasureFlag3.Enabled = false;
            this.rbnMeasureFlag4.Enabled = false;
            this.txtcomponent.Text = itemSpuMaster.component;
            this.txtgrade.Text = itemSpuMaster.grade;
            
            //加载商品
            try
            {
                if (itemSpuMaster.defaultImagePath != "" && itemSpuMaster.defaultImagePath != null && !string.IsNullOrEmpty(itemSpuMaster.defaultImagePath))
                {
                    // Only the part after the first "/" is kept, e.g. "img/a.jpg" gives "a.jpg".
                    // With no "/", IndexOf returns -1 and the whole path is used.
                    string dynamicImgDefaultPath = itemSpuMaster.defaultImagePath.Substring(itemSpuMaster.defaultImagePath.IndexOf("/") + 1);
                    this.CondenseFile = Utils.GetItemImagePath() + "\\" +dynamicImgDefaultPath;
                    if (!System.IO.File.Exists(this.CondenseFile))
                    {
                        // A missing file shows the placeholder picture instead.
                        ptbImage.Image = DrasaRia.Common.Utils.GetItemNoPicture();
                        ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
                    }

                    else
                    {
                        Image sfile = Image.FromFile(this.CondenseFile);
                        // The image is copied into a new Bitmap and the original is disposed,
                        // because Image.FromFile keeps the file locked until its image is
                        // disposed. Any error in this block is swallowed and the previous picture
                        // stays.
                        Image photo = new Bitmap(sfile); sfile.Dispose();
                        this.ptbImage.Image = photo;
                        ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
                    }

                }
                else
                {
                    ptbImage.Image = DrasaRia.Common.Utils.GetItemNoPicture();
                    ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
                }
            }
            catch { }

        }

        /// <summary>
        /// Locks the SPU code, disables automatic coding, and hides the initial-stock column and
        /// the copy and continue controls.
        /// </summary>
        public void hide()
        {
            this.dgvItemSku.Columns["InitStock"].Visible = false;
            this.btnautocode.Enabled = false;
            this.chbCopy.Visible = false;
            this.btnContinue.Visible = false;
            this.txtSpuCode.Enabled = false;
        }

        /// <summary>
        /// Splits on commas, wraps each id in single quotes with embedded quotes doubled, and puts
        /// each one in front of the result. "3,7" gives "'3'," then "'7','3',", and the last comma
        /// is removed to give "'7','3'". A null input throws inside Trim and yields an empty
        /// string.
        /// </summary>
        public string strPrintId(string str)
        {
            try
            {

                String[] srt = str.Trim().Split(',');
                String Str = String.Empty;
                foreach (String s in srt)
                {
                    Str = "'" + s.Replace("'", "''") + "'" + ',' + Str;
                }
                return Str.Remove(Str.Length - 1, 1);
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Confirmation prompts let the user go on past a same-name SPU, a zero retail price, or a
        /// retail price below the purchase price; every other failed check returns false.
        /// </summary>
        public Boolean Verify()
        {
            String strSpuCode = this.txtSpuCode.Text.Trim();
            if (string.IsNullOrEmpty(strSpuCode))
            {
                DrasaRiaMessageBox.ShowMsg("商品编号不允许为空");
                this.txtSpuCode.Focus();
                return false;
            }
            // The limits are 24 characters for the code, 30 for the self number and 40 for the
            // name, each counted after trimming.
            if (strSpuCode.Length > 24)
            {
                DrasaRiaMessageBox.ShowMsg("商品编号长度不能超过24位");
                this.txtSpuCode.Focus();
                return false;
            }
            String selfNum = this.txtSelfNum.Text.Trim();
            if (!string.IsNullOrEmpty(selfNum))
            {
                if (selfNum.Length > 30)
                {
                    DrasaRiaMessageBox.ShowMsg("商品货号长度不能超过30位");
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(selfNum))
            {
                if (!Utils.Islegal(selfNum))
                {
                    DrasaRiaMessageBox.ShowMsg("商品货号格式错误(不允许特殊字符)");
                    return false;
                }
            }
            string strSpuName = this.txtSpuName.Text.Trim();
            if (string.IsNullOrEmpty(strSpuName))
            {
                DrasaRiaMessageBox.ShowMsg("商品名称不允许为空");
                this.txtSpuName.Focus();
                return false;
            }
            if (strSpuName.Length > 40)
            {
                DrasaRiaMessageBox.ShowMsg("商品名称长度不能超过40位");
                this.txtSpuName.Focus();
                return false;
            }
            decimal d = 0;
            // A deduct type must be selected, since SelectedValue is converted without a null
            // check. Types M, R and 2, in any case, need a value from 0 to 100; other types skip
            // this check.
            String deductType = this.cmbDeductType.SelectedValue.ToString();
            String deductValue = txtDeductValue.Text.Trim();
            if (string.Compare(deductType, "M", true) == 0 || string.Compare(deductType, "R", true) == 0 || string.Compare(deductType, "2", true) == 0)
            {
                if (!Decimal.TryParse(deductValue, out d) || d < 0 || d > 100)
                {
                    DrasaRiaMessageBox.ShowMsg("提成值格式错误");
                    this.txtDeductValue.Focus();
                    return false;
                }
            }
            d = 0;
           
            string validityDays = this.txtValidityDays.Text.Trim();
            // Any decimal is accepted, including negative or fractional day counts.
            if (!Decimal.TryParse(validityDays, out d)||validityDays==null)
            {
                DrasaRiaMessageBox.ShowMsg("有效天数格式错误");
                return false;
            }

     


            if (this.spuMaster.ObjectState == DataState.New)
            {
                // For a new SPU, the code lookup is passed 10 and 1, and only an exact SpuCode
                // match among the rows it returns blocks the save.
                ResultModel<List<ItemSpuMaster>> resultSpu = ItemSpuBLL.GetInstance().GetResultMoudle(strSpuCode, string.Empty, string.Empty, 10, 1);
                List<ItemSpuMaster> listSpu = resultSpu == null || resultSpu.Data.Count <= 0 ? null : resultSpu.Data;
                if (listSpu != null && listSpu.FindAll(p => p.SpuCode== strSpuCode).Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg(String.Format("商品编号[{0}]已存在", strSpuCode));
                    this.txtSpuCode.Focus();
                    return false;
                }
                // A matching name does not block on its own; it only asks the user whether to
                // continue saving.
                resultSpu = ItemSpuBLL.GetInstance().GetResultMoudle(strSpuName, string.Empty, string.Empty, 10, 1);
                listSpu = resultSpu == null || resultSpu.Data.Count <= 0 ? null : resultSpu.Data;
                if (listSpu != null && listSpu.FindAll(p => p.SpuName==strSpuName||p.SpuName==strSpuName).Count > 0 && DrasaRiaMessageBox.ShowConfirmMsg("商品名称相同是否继续保存", "确认") != DialogResult.Yes)
                {
                    this.txtSpuName.Focus();
                    return false;
                }
            }
            // New SKUs in itemsList are looked up by item code, and any returned row blocks the
            // save; unlike the SPU check, there is no exact-match filter.
            for (int i = 0; i < this.itemsList.Count; i++)
            {
                ItemMaster item = this.itemsList[i];
                if (item.ObjectState == DataState.New)
                {
                    ResultModel<List<ItemMaster>> resultItem = ItemBLL.getInstance().GetResultMoudleS(item.ItemCode, 10, 1);
                    if (resultItem != null && resultItem.Data.Count > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("商品条码[" + item.ItemCode + "]已存在");
                        return false;
                    }
                }
            }
            // When editing, the chosen type is worked out as "N" or "S", and an item loaded as "G"
            // stays "G". For example, old type "N" with rbnItemType2 checked gives "S". A change
            // of type is refused while GetItemStock returns an item for this code.
            if (this.spuMaster.ObjectState == DataState.Edit)
            {
                String itemtype = string.Empty;
                if (this.rbnItemType1.Checked)
                {
                    itemtype = "N";
                }
                else
                {
                    itemtype = string.Compare(OldItemType, "G", true) == 0 ? OldItemType : "S";
                }
                if (string.Compare(OldItemType, itemtype, true) != 0)
                {
                    ItemMaster stock = ItemSpuBLL.GetInstance().GetItemStock(strSpuCode);
                    if (stock != null)
                    {
                        DrasaRiaMessageBox.ShowMsg("商品[" + stock.ItemCode + "]存在不为零库存,不允许修改类型");
                        return false;
                    }
                }


            }


            int sotNum = 0;
            //排序序号定义在-99999999---99999999之间
            if (!int .TryParse( this.numericUpDown1.Value.ToString(), out sotNum))
            {
                DrasaRiaMessageBox.ShowMsg("排序序号必须是整数.", this.Text);
                this.numericUpDown1.Focus();
                return false;
            }
            if (Math.Abs(sotNum) > 99999999)
            {
                DrasaRiaMessageBox.ShowMsg("排序序号取值范围在-99999999--99999999之间", this.Text);
                this.numericUpDown1.Focus();
                return false;
            }

            for (int i = 0; i < this.dgvItemSku.Rows.Count; i++)
            {
                String ItemName = Convert.ToString(this.dgvItemSku.Rows[i].Cells["ItemName"].Value);
                if (ItemName == null || ItemName == "" || string.IsNullOrEmpty(ItemName))
                {
                    DrasaRiaMessageBox.ShowMsg("商品名称不允许为空");
                    return false;
                }
                string strItemCode = Convert.ToString(this.dgvItemSku.Rows[i].Cells["ItemCode"].Value);
                if (strItemCode == null || strItemCode == "" || string.IsNullOrEmpty(strItemCode))
                {
                    DrasaRiaMessageBox.ShowMsg("商品条码不允许为空");
                    return false;
                }

                // Duplicates are counted among the non-deleted entries of itemsList, not among the
                // grid rows. A code appearing twice or more there is refused.
                List<ItemMaster> listItemMaster = this.itemsList.FindAll(p => p.ObjectState != DataState.Del);
                if (listItemMaster.FindAll(p => p.ItemCode == strItemCode) != null
                    && listItemMaster.FindAll(p => p.ItemCode == strItemCode).Count >= 2)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]重复", strItemCode));
                    return false;
                }


                if (this.spuMaster.ObjectState == DataState.New)
                {
                    // For a new SPU, each row's code is looked up again, and any existing match
                    // blocks the save.
                    ResultModel<List<ItemMaster>> rsItem = ItemBLL.getInstance().GetResultMoudleS(strItemCode, 10, 1);
                    if (rsItem != null && rsItem.Data.Count > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("商品条码[" + strItemCode + "]已存在");
                        return false;
                    }
                }
                // A retail price of zero or below, and a retail price below the purchase price,
                // each need a separate confirmation for every row.
                decimal RetailPrice = DataParse.GetDecimal(this.dgvItemSku.Rows[i].Cells["RetailPrice"].Value);
                decimal PurchasePrice = DataParse.GetDecimal(this.dgvItemSku.Rows[i].Cells["PurchasePrice"].Value);
                if (RetailPrice <= 0 && DrasaRiaMessageBox.ShowConfirmMsg("销售价为0是否继续确认", "确认") != DialogResult.Yes)
                {
                    return false;
                }
                if (RetailPrice < PurchasePrice && DrasaRiaMessageBox.ShowConfirmMsg("销售价小于进货价是否继续确认", "确认") != DialogResult.Yes)
                {
                    return false;
                }
            }
            // With two or more rows, every row needs a non-empty Specification; a single-row item
            // may leave it blank.
            if (this.dgvItemSku.Rows.Count >= 2)
            {
                for (int i = 0; i < this.dgvItemSku.Rows.Count; i++)
                {
                    if (this.dgvItemSku.Rows[i].Cells["Specification"].Value == null || string.IsNullOrEmpty(dgvItemSku.Rows[i].Cells["Specification"].Value.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg("该商品为多规格商品,请输入规格", "规格");
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
