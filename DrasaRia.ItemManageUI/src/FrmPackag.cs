/*
 * Lets the user attach other packaging items (for example a carton of a base item) to one base
 * item and edit their prices and contained quantity. The constructor takes the base item's code
 * and name plus any packaging list already held by the caller; on load that list is bound to the
 * grid, or, when it is empty, the saved packagings for the base code are fetched from ItemBLL. New
 * entries come from two paths: picking existing items in FrmChooseItem, or typing a barcode
 * (looked up in the cloud library or locally), passing Verify and pressing the add button. Every
 * entry lives in listItem with a DataState; the grid always shows a filtered copy built by Bind.
 * Confirming only sets DialogResult, so the edited list stays in the public listItem property.
 */
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmPackag : BaseForm
    {
        public string ItemId = string.Empty;//上一页面传进来的值用来判断是否回传ItemId
        /// <summary>
        /// Set to "0" by search after a local match and copied into IsStatus of the next item built
        /// by btnAdd_Click; otherwise it stays empty.
        /// </summary>
        public string status = string.Empty;//删除
        public string Oper = string.Empty;//操作条件
        /// <summary>
        /// Receives the code shown in txtItemCode when Inta loads an item.
        /// </summary>
        public string OldItem = string.Empty;
        /// <summary>
        /// Despite its name this receives the Id (not the code) of the item loaded by Inta, and is
        /// copied into OldItemCode of items built by btnAdd_Click.
        /// </summary>
        public string OldItemCode = string.Empty;
        /// <summary>
        /// Copied from the Pid of the item loaded by Inta and passed on as Pid of items built by
        /// btnAdd_Click.
        /// </summary>
        public string pid = string.Empty;//pid
        /// <summary>
        /// Code of the base item; used to fetch saved packagings on load, passed to the chooser and
        /// compared against in Verify so a packaging cannot reuse the base code.
        /// </summary>
        public string newItemcode = string.Empty;
        public FrmPackag(string Itemcode,string ItemName,List<ItemMaster> listItems)
        {
            // UnitDate runs before the fields are filled so the unit combo already has its data
            // source; the packaging name defaults to the base name with a "(大)" suffix, and the
            // passed list replaces the empty list created just above.
            InitializeComponent();
            listItem = new List<ItemMaster>();
            this.UnitDate();
            this.txtItemCode.Focus();
            this.lblItem.Text = ItemName;
            this.txtItemName.Text = ItemName + "(大)";
            this.newItemcode = Itemcode;
            this.lblText1.Text = "1.在此设置完成后，需要在“商品资料”界面中“保存”生效。";
            this.lblText2.Text = "2.每个普通商品可以添加多个商品作为其它包装商品,如一条香烟,一箱香烟";
            this.lblText3.Text = "3.数量,例如:一条香烟包含20包";
            this.lblText4.Text = "4.在此界面可以进行新增商品信息(如果是新增的商品,填写好商品信息后,请先点击添加商品按钮)";
            listItem = listItems;

        }
        /// <summary>
        /// 商品资料LIST
        /// </summary>
        public List<ItemMaster> listItem { set; get; }

        public ItemCopyMaster ItemCopyMaster { get; set; }

        /// <summary>
        /// Either branch ends in Bind; any exception from the list access or the BLL call is
        /// swallowed, in which case SetDisplayCloumn is also skipped, while the watermark below is
        /// still set because it sits outside the try.
        /// </summary>
        private void FrmPackag_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.listItem.Count > 0)
                {
                    Bind();
                }
                else if (!string.IsNullOrEmpty(newItemcode))
                {
                    listItem = ItemBLL.getInstance().GetPackaging(newItemcode);
                    if (listItem != null && listItem.Count > 0)
                    {
                        Bind();
                    }
                }
                this.SetDisplayCloumn();

            }
            catch { }
            this.txtItemCode.SetWatermark("输入条码按回车键搜索");
        }
      
        /// <summary>
        /// 根据权限控制进货价的显示和隐藏
        /// </summary>
        private void SetDisplayCloumn()
        {
            // The login staff's permission codes arrive as one comma-separated string; the
            // purchase price column is visible only when one of them equals "9000". Each
            // non-matching code before it hides the column and the match shows it and stops, so
            // "1000,9000" ends visible and "1000,2000" ends hidden; an empty string hides it.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                foreach (string commissionCode in SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(','))
                {
                    if (commissionCode == "9000")
                    {
                        this.dgvItems.Columns["PurchasePrice"].Visible = true;
                        break;
                    }
                    else
                    {
                        this.dgvItems.Columns["PurchasePrice"].Visible = false;
                    }
                }
            }
            else
            {
                this.dgvItems.Columns["PurchasePrice"].Visible = false;
            }
        }
        /// <summary>
        /// Setting DialogResult closes a modal dialog with OK; F1 in FrmPackag_KeyDown routes here
        /// too. No field validation happens at this point, so text still sitting in the entry boxes
        /// is not added unless btnAdd was pressed first.
        /// </summary>
        private void btnaffirm_Click(object sender, EventArgs e)
        {
            
            this.DialogResult = DialogResult.OK;
        }

     


        /// <summary>
        /// Adds items picked in FrmChooseItem as packagings of the base item. Each picked item is
        /// refused if it has multi-code rows or its stock parses below zero; the return then ends
        /// the whole pass, so Bind is skipped for items appended earlier in the same loop. Items
        /// whose ItemCode is already in listItem are passed over, so picking the same item twice
        /// does not duplicate it.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            // Contained quantity given to every newly picked item; the user adjusts it afterwards
            // in the Qty column.
            int startQty = 1;
            if (this.listItem == null)
            {
                listItem = new List<ItemMaster>();
            }

            // The first argument is built from a "G1+" prefix, the base name shown in lblItem and
            // the base code, joined by "+".
            FrmChooseItem ChooseItem = new FrmChooseItem("G1+" + lblItem.Text.Trim() + "+" + newItemcode, string.Empty);
            ChooseItem.StartPosition = FormStartPosition.CenterParent;
            ChooseItem.TopMost = true;
            ChooseItem.ShowDialog();
            if (ChooseItem.DialogResult == DialogResult.OK)
            {
                List<ItemMaster> ListItemMaster = ChooseItem.ReturnItemList;
                if (ListItemMaster != null && ListItemMaster.Count > 0)
                {
                    for (int i = 0; ListItemMaster != null && i < ListItemMaster.Count; i++)
                    {
                        // The freshly created object is replaced on the next line by the chooser's
                        // element, so the defaults set below are written onto the objects the
                        // chooser returned.
                        this.objItemMaster = new ItemMaster();
                        objItemMaster = ListItemMaster[i];
                        List<ItemMultiCodeMaster> listItemMultiCodeMaster = new List<ItemMultiCodeMaster>();
                        listItemMultiCodeMaster = ItemMultiCodeBLL.GetInstance().ItemMultiCode(objItemMaster.Id);
                        if (listItemMultiCodeMaster != null && listItemMultiCodeMaster.Count > 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("商品[" + objItemMaster.ItemCode + "]是多码商品，先删除明细才允许组装多包装商品");
                            return;
                        }
                        string decStock = ItemBLL.getInstance().GetItemStock(objItemMaster.ItemCode);
                        // A null stock string skips the stock test entirely; only a value that
                        // parses below zero blocks the item.
                        if (decStock != null)
                        {
                            if (DataParse.GetDecimal(decStock) < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("商品[" + objItemMaster.ItemCode + "]库存为[" + decStock + "],库存大于或等于0才允许组装多包装商品");
                                return;
                            }
                        }
                        List<ItemMaster> Items = listItem.FindAll(p => p.ItemCode == objItemMaster.ItemCode);
                        if (Items.Count <= 0)
                        {
                            objItemMaster.ItemType = "G";
                            objItemMaster.IsPoint = "N";
                            objItemMaster.IsDiscount = "Y";
                            objItemMaster.IsStatus = "0";
                            objItemMaster.IsMultiPackage = 1;
                            objItemMaster.Qty = startQty;
                            objItemMaster.IsStock = 0; //不控制库存
                            // Marking it Added lets the grid's delete link remove it from listItem
                            // outright instead of flagging it Deleted.
                            objItemMaster.ObjectState = DataState.Added;
                            listItem.Add(objItemMaster);
                        }
                    }
                    Bind();
                }
            }
        }

        private void btnCode_Click(object sender, EventArgs e)
        {
            this.txtItemCode.Text = GenerateItemCode();
        }

        /// <summary>
        /// Builds a 13-character code: eight digits from the current clock in yyMMddHH form
        /// followed by a random number from 10000 to 99998 (Next excludes its upper bound). Two
        /// codes made within the same hour differ only in those last five digits, and nothing here
        /// checks for a clash; Verify's database lookup catches an existing code when the item is
        /// added.
        /// </summary>
        public string GenerateItemCode()
        {
            string strDate = System.DateTime.Now.ToString("yyMMddHH");
          long ticks= DateTime.Now.Ticks;
          // The seed folds the low and high 32 bits of the tick count into one int with OR;
          // unchecked keeps the casts from throwing when the tick bits do not fit in an int.
          Random ran = new Random(unchecked((int)(ticks & 4294967295L) | (int)(ticks >> 32)));
            return strDate + ran.Next(10000, 99999).ToString();
        }

        /// <summary>
        /// Closing a modal form that has no DialogResult set returns Cancel to the caller; the
        /// Escape key routes here as well.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 计量单位
        /// </summary>
        public void UnitDate()
        {
            // Loads up to 1000 units from the first page and binds their ID as the value and
            // UnitName as the display text. A failure is swallowed and leaves the combo as it was;
            // Stop(0) calls this again to reset the selection.
            try
            {
                ResultModel<List<UnitsMaster>> list = UnitsBLL.getInstance().GetResultMoudle(string.Empty, 1000, 1);
                cmbUnitId.DataSource = list.Data;
                cmbUnitId.ValueMember = "ID";
                cmbUnitId.DisplayMember = "UnitName";
            }
            catch { }
        }
        /// <summary>
        /// Status 1 locks code, name, the two main prices, the unit and auto-code after search has
        /// filled them from an existing item; VIP and wholesale prices stay editable. Any other
        /// value unlocks everything and resets the entry area to a blank new item with quantity 1,
        /// which btnAdd_Click uses after each add.
        /// </summary>
        public void Stop(int Status)
        {
            if (Status == 1)
            {
                this.txtItemCode.ReadOnly = true;
                this.txtItemName.ReadOnly = true;
                this.txtPurchasePrice.Enabled = false;
                this.txtRetailPrice.Enabled = false;
                this.cmbUnitId.Enabled = false;
                this.btnCode.Enabled = false;
            }
            else
            {
                this.txtItemCode.ReadOnly = false;
                this.txtItemName.ReadOnly = false;
                this.txtPurchasePrice.Enabled = true;
                this.txtRetailPrice.Enabled = true;
                this.cmbUnitId.Enabled = true;
                this.btnCode.Enabled = true;
                this.txtItemCode.Text = "";
                this.txtItemName.Text = "";
                UnitDate();
                this.txtNum.Text = "1";
                this.txtRetailPrice.Text = string.Empty;
                this.txtPurchasePrice.Text = string.Empty;
                this.txtVipPrice1.Text = string.Empty;
                this.txtWholePrice1.Text = string.Empty;
                this.btnOption.Enabled = true;
            }

        }

        #region Event

        /// <summary>
        /// All three numeric boxes share the same key filter, so the contained quantity may also be
        /// typed with a decimal point.
        /// </summary>
        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.KeyPressAllow(e, txtNum.Text);
        }

        private void txtPurchasePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.KeyPressAllow(e, txtPurchasePrice.Text);
        }

        private void txtRetailPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.KeyPressAllow(e, txtRetailPrice.Text);
        }
        #endregion

        private void btnDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SelectAll on entering lets the first keystroke replace the whole price instead of
        /// appending to it.
        /// </summary>
        private void txtPurchasePrice_Enter(object sender, EventArgs e)
        {
            this.txtPurchasePrice.Focus();
            this.txtPurchasePrice.SelectAll();
        }

        private void txtPurchasePrice_Leave(object sender, EventArgs e)
        {
            // Text made only of spaces is reduced to an empty string, so DataParse.GetDecimal
            // later sees an empty price.
            if (string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                txtPurchasePrice.Text = string.Empty;
            }
        }

        private void txtRetailPrice_Enter(object sender, EventArgs e)
        {
            this.txtRetailPrice.Focus();
            this.txtRetailPrice.SelectAll();
        }

        private void txtRetailPrice_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtRetailPrice.Text.Trim()))
            {
                txtRetailPrice.Text = string.Empty;
            }
        }

        /// <summary>
        /// Filters keys for the numeric boxes by character code: 48 to 57 are the digits 0-9, 8 is
        /// Backspace and 46 is the decimal point; any other key is marked handled and never reaches
        /// the box. The point is then checked against the current text: with "12" the candidate
        /// "12." still parses as a float, so it is accepted; with "1.5" the candidate "1.5." fails
        /// while "1.5" parses, so the second point is blocked.
        /// </summary>
        private void KeyPressAllow(KeyPressEventArgs e, string strText)
        {
            if (e.KeyChar < 48 || e.KeyChar > 57)//是否数字0-9
            {
                if (e.KeyChar != 8 && e.KeyChar != 46)//是否删除或小数点
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == 46)//小数点
            {
                if (strText.Length <= 0)
                {
                    e.Handled = true;//主要控制小数点不能在第一位上
                }
                else
                {
                    float f;
                    bool oldf = false;
                    oldf = float.TryParse(strText, out f);//是否数字不含小数点
                    bool bRet = float.TryParse(strText + e.KeyChar.ToString(), out f);//是否数字转换(是则通过否则不通过)
                    if (bRet == false)
                    {
                        if (oldf == true)
                        {
                            e.Handled = true;//主要控制小数点不能进入已有小数点的字符串
                        }
                        else
                        {
                            // When neither the old text nor the candidate parses, the point is let
                            // through rather than blocked.
                            e.Handled = false;
                        }
                    }
                }
            }
        }

        private void txtNum_Leave(object sender, EventArgs e)
        {
            // An emptied quantity silently falls back to 1.
            if (string.IsNullOrEmpty(this.txtNum.Text.Trim()))
            {
                this.txtNum.Text = "1";
                return;
            }
            if (!string.IsNullOrEmpty(this.txtNum.Text.Trim()))
            {
                string qtyText = this.txtNum.Text.Trim();
                decimal includedQty = 0m;
                // Invalid or non-positive quantities only raise a message; the text is left as
                // typed and Verify checks the quantity again before an add.
                if (!decimal.TryParse(this.txtNum.Text.Trim(), out includedQty))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]包含数量是无效数量.", qtyText), "包含数量");
                    return;
                }
                if (includedQty <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]包含数量不能小于0.", qtyText), "包含数量");
                    return;
                }
            }
        }

        private void txtNum_Enter(object sender, EventArgs e)
        {
            this.txtNum.SelectAll();
        }


        /// <summary>
        /// Copies an item's fields into the entry boxes and marks the item Modified. Every item in
        /// the list is marked, but the boxes and the remembered OldItemCode, OldItem, pid and
        /// ItemId end up holding the last item's values because each pass overwrites the previous
        /// one.
        /// </summary>
        private void Inta(List<ItemMaster> Itemlist)
        {
            try
            {
                if (Itemlist != null)
                {
                    for (int i = 0; Itemlist != null && i < Itemlist.Count; i++)
                    {
                        ItemMaster listIndex = Itemlist[i];

                        listIndex.ObjectState = DataState.Modified;
                        this.txtItemCode.Text = listIndex.ItemCode != null ? listIndex.ItemCode : string.Empty;
                        this.txtItemName.Text = listIndex.ItemName != null ? listIndex.ItemName : string.Empty;
                        // Qty.ToString() on a numeric value is never empty, so this always shows
                        // the stored quantity.
                        this.txtNum.Text = !string.IsNullOrEmpty(listIndex.Qty.ToString()) ? listIndex.Qty.ToString():"1";
                        this.txtRetailPrice.Text = listIndex.RetailPrice.ToString();
                        this.txtPurchasePrice.Text = listIndex.PurchasePrice.ToString();
                        this.cmbUnitId.SelectedValue = listIndex.UnitId != null ? listIndex.UnitId : string.Empty;
                        OldItemCode = listIndex.Id != null ? listIndex.Id : string.Empty;
                        OldItem = this.txtItemCode.Text;
                        pid = listIndex.Pid != null ? listIndex.Pid : string.Empty;
                        ItemId = listIndex.Id != null ? listIndex.Id : string.Empty;
                    }
                }
            }
            catch { }
        }
      

        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a lookup; with the cloud checkbox ticked (its default) an empty
            // code does nothing, otherwise search does its own empty check.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.chb.Checked)
                {
                    if (string.IsNullOrEmpty(this.txtItemCode.Text.Trim()))
                    {
                        return;
                    }
                    // find runs while the waiting form is shown modally; a non-empty Message from
                    // that form is shown to the user, after which focus moves to the name box
                    // whatever the outcome.
                    FrmWaiting waitfrm = new FrmWaiting((objYun, args) => find(), 60, "正在查询云库商品，请稍后...", false, true);
                    {
                        waitfrm.StartPosition = FormStartPosition.CenterScreen;
                        waitfrm.ShowDialog(this);
                        if (!String.IsNullOrEmpty(waitfrm.Message))
                        {
                            DrasaRiaMessageBox.ShowMsg(waitfrm.Message);
                        }
                        this.txtItemName.Focus();
                        return;
                    }
                }
                else
                {
                    search();
                }
            }
        }

        private void txtItemCode_TextChanged(object sender, EventArgs e)
        {
        }

        //查询云库中的商品资料
        public void find()
        {
            // Queries the remote barcode service with the typed code and the store's system code.
            // Only name and unit are copied from the answer, and the unit is chosen by its display
            // text rather than by Id, so it changes only when the service's unit name matches a
            // loaded unit; prices remain for the user to type.
            ResultModel<BarCodeMaster> resultModel = HttpPostBLL.GetAPIBarCode(this.txtItemCode.Text.Trim(), SysConfig.GetInstance().StoreSysCodeIsNull);//接口查询商品返回值
            BarCodeMaster barCode = resultModel.Data;
            if (barCode != null)
            {
                if (barCode.data != null)
                {
                    this.txtItemName.Text = barCode.data.ItemName;
                    this.cmbUnitId.Text = barCode.data.UnitName != null ? barCode.data.UnitName : string.Empty;}
            }
        }


        /// <summary>
        /// 查询本地数据
        /// </summary>
        public void search()
        {
            // Looks up the typed code among local items and fills the entry area from the first
            // exact match that has Status "0", is not already a multi-package item and whose
            // ItemType is not "G" (case-insensitive). With no match the user is asked whether to
            // enter it as a new item: Yes keeps the code for manual entry, any other answer clears
            // it.
            if (string.IsNullOrEmpty(this.txtItemCode.Text.Trim()))
            {
                return;
            }
            // The service is asked for up to 100000 rows matching the text, and FindAll then keeps
            // exact code matches only, so partial matches returned by the query are dropped.
            List<ItemMaster> listIndex = ItemBLL.getInstance().GetResultMoudle(this.txtItemCode.Text, string.Empty, string.Empty, 100000, 1).Data.FindAll(p => p.ItemCode == this.txtItemCode.Text && p.Status == "0" && p.IsMultiPackage == 0 && p.ItemType.ToUpper() != "G");
            if (listIndex == null || listIndex.Count <= 0)
            {
                DialogResult dres = DrasaRiaMessageBox.ShowConfirmMsg("没有搜索到该商品: " + this.txtItemCode.Text + "或该商品已停售是否新增该商品信息", "确认");
                if (dres != DialogResult.Yes)
                {
                    this.txtItemCode.Text = "";
                }
                return;
            }
            else
            {
                // The code box is cleared and refilled from the match, and Stop(1) locks the main
                // fields so the found values are not edited before adding.
                this.txtItemCode.Text = "";
                for (int i = 0; listIndex != null && i < listIndex.Count; i++)
                {
                    Stop(1);
                    ItemMaster listInt = listIndex[i];
                    this.txtItemCode.Text = listInt.ItemCode != null ? listInt.ItemCode : string.Empty;
                    this.txtItemName.Text = listInt.ItemName != null ? listInt.ItemName : string.Empty;
                    this.txtPurchasePrice.Text = listInt.PurchasePrice.ToString();
                    this.txtRetailPrice.Text = listInt.RetailPrice.ToString();
                    if (listInt.UnitId != null)
                    {
                        this.cmbUnitId.SelectedValue = listInt.UnitId.ToString();
                    }
                    ItemId = listInt.Id != null ? listInt.Id : string.Empty;
                    status = "0";
                    break;
                }

            }
        }

        /// <summary>
        /// Checks run in this order and stop at the first failure: code present, name present,
        /// quantity above zero, user confirmation when purchase price exceeds retail price, code
        /// differing from the base code (compared case-insensitively), no item with this code
        /// already in the database, user confirmation when another item has the same name, and the
        /// code not already in listItem. Every failure except the last one shows a message or
        /// question first.
        /// </summary>
        public bool Verify()
        {
            if (string.IsNullOrEmpty(this.txtItemCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品条码不允许为空");
                this.txtItemCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtItemName.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品名称不允许为空");
                this.txtItemName.Focus();
                return false;
            }
            if (DataParse.GetDecimal(this.txtNum.Text.Trim()) <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("包含数量必须大于0");
                this.txtNum.Focus();
                return false;
            }
            if (DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim()) > DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("参考进价大于销售价是否确认", "确认") != DialogResult.Yes)
                {
                    this.txtPurchasePrice.Focus();
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(this.newItemcode))
            {
                if (string.Compare(this.newItemcode, this.txtItemCode.Text, true) == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("商品条码已存在!");
                    this.txtItemCode.Focus();
                    return false;
                }
            }
            // Any row returned for this code counts as already existing, so a new packaging must
            // use a code the database does not know.
            ResultModel<List<ItemMaster>> result = ItemBLL.getInstance().GetResultMoudleS(txtItemCode.Text, 1000, 1);
            if (result != null && result.Data.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品条码已存在");
                return false;
            }
            // The name query may return partial matches; only an exact name match triggers the
            // confirmation.
            List<ItemMaster> list = ItemBLL.getInstance().GetResultMoudle(txtItemName.Text.Trim(), string.Empty, string.Empty, 1000, 1).Data.FindAll(p => p.ItemName == txtItemName.Text.Trim());
            if (list != null && list.Count > 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("商品名称相同是否继续保存", "确认") != DialogResult.Yes)
                {
                    this.txtItemName.Focus();
                    return false;
                }
            }
            if (listItem != null)
            {
                // A code already in this form's list makes the add fail with no message.
                if (listItem.FindAll(p => p.ItemCode == this.txtItemCode.Text).Count > 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void FrmPackag_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 and Escape mirror the confirm and cancel buttons, whose handlers ignore their
            // sender and event arguments, so null is passed for both.
            if (e.KeyCode == Keys.F1)
            {
                this.btnaffirm_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Builds a new packaging item from the entry area once Verify passes, appends it to
        /// listItem as Added, clears the entry area through Stop(0) and rebinds the grid. Vendor
        /// and brand come from the system defaults and are left unset when either lookup returns
        /// null; Pid, IsStatus and OldItemCode carry whatever the last search or Inta left in the
        /// form fields.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!this.Verify())
            {
                return;
            }
            if (listItem == null)
            {
                listItem = new List<ItemMaster>();
            }
            VendorMaster objVendor = new VendorMaster();
            BrandsMaster objBrands = new BrandsMaster();
            objVendor = VendorBLL.getInstance().GetSystemVendor();
            objBrands = BrandsBLL.getInstance().GetSysVendor();
            // This replaces the shared objItemMaster property that btnOption_Click also writes, so
            // it only ever refers to the most recent item built or picked.
            objItemMaster = new ItemMaster();
            if (this.cmbUnitId.SelectedValue != null)
            {
                objItemMaster.UnitId = this.cmbUnitId.SelectedValue.ToString();
                objItemMaster.UnitName = this.cmbUnitId.Text;
            }
            if (objVendor != null)
            {
                objItemMaster.VendorId = objVendor.Id;
            }
            if (objBrands != null)
            {
                objItemMaster.BrandId = objBrands.Id;
            }
            objItemMaster.ItemCode = this.txtItemCode.Text.Trim();
            objItemMaster.ItemName = this.txtItemName.Text.Trim();
            // DataParse.GetDecimal turns each text box into a decimal; the VIP and wholesale
            // prices normally hold the retail price copied by txtRetailPrice_Validating unless
            // edited afterwards.
            objItemMaster.Qty = DataParse.GetDecimal(this.txtNum.Text.Trim());
            objItemMaster.RetailPrice = DataParse.GetDecimal(this.txtRetailPrice.Text.Trim());
            objItemMaster.PurchasePrice = DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim());
            // Each added packaging gets a fresh Id, and PYCode is built from the name with
            // GetFirstPinyin.
            objItemMaster.Id = DrasaRia.Common.Utils.GuidToStringID();
            objItemMaster.PYCode = DrasaRia.Common.Utils.GetFirstPinyin(this.txtItemName.Text.Trim());
            objItemMaster.Pid = pid;
            objItemMaster.IsStatus = status;
            objItemMaster.OldItemCode = OldItemCode;
            objItemMaster.IsSys = 0;
            objItemMaster.StoreId = base.StoreId;
            objItemMaster.ItemType = "G";
            objItemMaster.MeasureFlag = "P";
            objItemMaster.IsPoint = "N";
            objItemMaster.IsDiscount = "Y";
            objItemMaster.IsMultiPackage = 1;
            objItemMaster.CreatedBy = base.StaffId;
            objItemMaster.Specification = "0";
            objItemMaster.CreatedBy = base.StaffId;
            objItemMaster.CreatedTime = SysConfig.CurrentDateTimeString;
            objItemMaster.VipPrice1 = DataParse.GetDecimal(this.txtVipPrice1.Text.Trim());
            objItemMaster.Status = "0";
            objItemMaster.WholePrice1 = DataParse.GetDecimal(this.txtWholePrice1.Text.Trim());
            objItemMaster.ObjectState = DataState.Added;
            listItem.Add(objItemMaster);
            this.Stop(0);
            this.Bind();

        }
        /// <summary>
        /// 操作
        /// </summary>
        public ItemMaster objItemMaster { get; set; }


        /// <summary>
        /// Handles the delete link column. The row index is looked up in the binding source's list,
        /// which is Bind's filtered copy, not listItem itself, so rows line up with what the grid
        /// shows. An item added in this session is dropped from listItem completely; an item loaded
        /// from elsewhere is flagged Deleted and kept in listItem so its deletion can be carried
        /// on, while Bind hides it from the grid.
        /// </summary>
        private void dgvItems_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row; the column is matched by its data property name,
            // case-insensitively.
            if (e.RowIndex != -1 && string.Compare(this.dgvItems.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
            {
                List<ItemMaster> list = (List<ItemMaster>)itemMasterBindingSource.DataSource;
                if (list != null)
                {

                    ItemMaster User = list[e.RowIndex];
                    if (User != null)
                    {
                        if (User.ObjectState == DataState.Added)
                        {
                            this.listItem.Remove(User);
                            User.ObjectState = DataState.Modified;
                        }
                        else
                        {
                            User.ObjectState = DataState.Deleted;
                        }
                        this.Bind();
                    }
                }
            }
        }

        /// <summary>
        /// FindAll builds a new list on every call, so assigning it resets the binding and the grid
        /// redraws; both lists hold the same item objects, so cell edits made in the grid reach the
        /// entries in listItem.
        /// </summary>
        public void Bind()
        {
            if (this.listItem != null)
            {
                this.itemMasterBindingSource.DataSource = this.listItem.FindAll(p => p.ObjectState != DataState.Deleted);
            }
        }

        private void dgvItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            try
            {
                // Before checking a cell, switches the keyboard to the installed input language
                // whose layout name matches the given string, when one is installed.
                foreach (System.Windows.Forms.InputLanguage inputLanguage in System.Windows.Forms.InputLanguage.InstalledInputLanguages)
                {
                    if (inputLanguage.LayoutName == "中文(简体) - 美式键盘")
                    {
                        System.Windows.Forms.InputLanguage.CurrentInputLanguage = inputLanguage; break;
                    }
                }
                // Only purchase price, retail price and quantity are checked: each must be
                // non-empty and parse as a decimal after DataParse.ToDBC. Prices may be zero but
                // not negative; quantity must be above zero. Setting e.Cancel keeps the user in
                // the cell until the value is corrected, and the parsed price is written back into
                // the cell. Any exception is swallowed and the edit is accepted.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    List<ItemMaster> io = (List<ItemMaster>)this.itemMasterBindingSource.DataSource;
                    ItemMaster objItemMasters = io[e.RowIndex];
                    DataGridView dgv = (DataGridView)sender;
                    dgv.Rows[e.RowIndex].ErrorText = "";


                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "PurchasePrice", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("请输入进货价"), "进货价");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string enteredValue = e.FormattedValue.ToString();
                            decimal d = 0m;
                            if (!(decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out d)))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价是无效价格(检查是否为中文数字).", enteredValue), "进货价");
                                e.Cancel = true;
                                return;
                            }
                            if (d < 0)
                            { 
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价必须大于或等于0.", enteredValue), "进货价");
                                e.Cancel = true;
                                return;
                            }
                            this.dgvItems.Rows[e.RowIndex].Cells["PurchasePrice"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                        }

                    }

                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "RetailPrice", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("请输入销售价"), "销售价");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string enteredValue = e.FormattedValue.ToString();
                            decimal d = 0m;
                            if (!(decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out d)))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价是无效价格(检查是否为中文数字).", enteredValue), "销售价");
                                e.Cancel = true;
                                return;
                            }
                            if (d < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价必须大于或等于0.", enteredValue), "销售价");
                                e.Cancel = true;
                                return;
                            }
                            this.dgvItems.Rows[e.RowIndex].Cells["RetailPrice"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                        }
                    }
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "Qty", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("请输入数量"), "数量");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string enteredValue = e.FormattedValue.ToString();
                            decimal d = 0m;
                            if (!(decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out d)))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量是无效价格(检查是否为中文数字).", enteredValue), "数量");
                                e.Cancel = true;
                                return;
                            }
                            if (d <= 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量必须大于0.", enteredValue), "数量");
                                e.Cancel = true;
                                return;

                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Having a DataError handler at all stops the grid from showing its default error dialog
        /// when a typed value cannot be converted to the bound property.
        /// </summary>
        private void dgvItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Each time the retail price box is validated, its text overwrites the VIP and wholesale
        /// prices, so those two must be edited after the retail price to keep different values.
        /// </summary>
        private void txtRetailPrice_Validating(object sender, CancelEventArgs e)
        {
            this.txtVipPrice1.Text = txtRetailPrice.Text;
            this.txtWholePrice1.Text = txtRetailPrice.Text;
        }

        /// <summary>
        /// As with the other price boxes, the whole value is selected on entry so typing replaces
        /// it.
        /// </summary>
        private void txtVipPrice1_Enter(object sender, EventArgs e)
        {
            this.txtVipPrice1.Focus();
            this.txtVipPrice1.SelectAll();
        }

        private void txtWholePrice1_Enter(object sender, EventArgs e)
        {
            this.txtWholePrice1.Focus();
            this.txtWholePrice1.SelectAll();
        }


       


    }
}
