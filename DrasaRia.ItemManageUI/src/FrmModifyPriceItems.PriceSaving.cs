/*
 * Saves price edits for the item held in itemMaster and pushes the changed item to barcode scales.
 * The online path builds a one-element JSON array from the typed prices and sends it through
 * CustomerBLL under a FrmWaiting dialog. Only when the reply code is "0" does it write the same
 * values locally with updatePrice, patch the shared G_LstItemCache and clear the inputs for the
 * next item. The local path skips the server, writes with updatePrice and copies the values into
 * itemMaster before closing with OK, while a third button only stamps lsRetailPrice and
 * lsChangePrice on itemMaster. Each successful path calls DownLoadBarCode, which queues itemMaster
 * and may send it to the scales saved in the INI file; SetDisplayPrice decides whether the
 * purchase price box is shown, and so where the handlers read the purchase price from.
 */
using DrasaRia.BarCodeComm;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmModifyPriceItems : DrasaRia.BaseForm
    {
        /// <summary>
        /// Online quick price change. The server call comes first and the local write only follows
        /// a reply code of "0", so a rejected change leaves the local prices untouched. On success
        /// no DialogResult is set, so the form stays open and focus moves to txtPLU for the next
        /// item.
        /// </summary>
        private void btnOkContinue_Click(object sender, EventArgs e)
        {
            try
            {
                // The change must reach the server, so the handler stops before reading any input
                // when the network check fails.
                if (!GetNetStateIsOk())
                {
                    DrasaRiaMessageBox.ShowMsg("网络环境不可用，请先检查网络！");
                    return;
                }
                string itemName = txtItemName.Text.Trim();
                if (string.IsNullOrEmpty(itemName))
                {
                    DrasaRiaMessageBox.ShowMsg("商品名称不为空!");
                    this.ActiveControl = txtItemName;
                    txtItemName.Focus();
                    return;
                }

                string itemId = itemMaster.Id;
                string storeId = itemMaster.StoreId;
                decimal purchasePrice = DataParse.GetDecimal(txtPurchasePrice.Text);
                // When SetDisplayPrice has hidden the purchase price box, the value comes from
                // lblPurchasePrice instead, so the price sent still reflects the stored one rather
                // than an empty box.
                if (!IsShowPurchasePrice)
                {
                    purchasePrice = DataParse.GetDecimal(lblPurchasePrice.Text);
                }
                string fileValue = txtSalesPrice.Text.Trim();
                string vipPrice1Str = txtCustPrice1.Text.Trim();
                string vipPrice2Str = txtCustPrice2.Text.Trim();
                string vipPrice3Str = txtCustPrice3.Text.Trim();
                string vipPrice4Str = txtCustPrice4.Text.Trim();
                string vipPrice5Str = txtCustPrice5.Text.Trim();
                string wholePrice1Str = txtWholePrice1.Text.Trim();
                string wholePrice2Str = txtWholePrice2.Text.Trim();
                string wholePrice3Str = txtWholePrice3.Text.Trim();
                string wholePrice4Str = txtWholePrice4.Text.Trim();
                string wholePrice5Str = txtWholePrice5.Text.Trim();
                // The below-cost warning only appears when the operator can see the purchase
                // price. An empty sales price skips it, and answering No clears only the sales
                // price box.
                if ((!string.IsNullOrEmpty(fileValue))
                    && (DataParse.GetDecimal(fileValue) < purchasePrice)
                    && IsShowPurchasePrice)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("销售价小于进货价,确认要修改吗?") == DialogResult.No)
                    {
                        txtSalesPrice.Text = "";
                        return;
                    }
                }

                //json格式
                string fileStr = "";
                // The JSON keeps the price fields as the trimmed text the operator typed, not
                // parsed numbers. Only purchasePrice goes in as a decimal.
                var o = new JObject();
                o.Add(new JProperty("id", itemId.Trim()));
                o.Add(new JProperty("storeId", storeId.Trim()));
                o.Add(new JProperty("purchasePrice", purchasePrice));
                // An empty box becomes a JSON null, which leaves that price out of the change. For
                // example, a sales price of "12.5" with every member box empty sends retailPrice
                // "12.5" and vipPrice1 to vipPrice5 as null.
                o.Add(new JProperty("retailPrice", fileValue == "" ? null : fileValue));
                o.Add(new JProperty("vipPrice1", vipPrice1Str == "" ? null : vipPrice1Str));
                o.Add(new JProperty("vipPrice2", vipPrice2Str == "" ? null : vipPrice2Str));
                o.Add(new JProperty("vipPrice3", vipPrice3Str == "" ? null : vipPrice3Str));
                o.Add(new JProperty("vipPrice4", vipPrice4Str == "" ? null : vipPrice4Str));
                o.Add(new JProperty("vipPrice5", vipPrice5Str == "" ? null : vipPrice5Str));
                o.Add(new JProperty("wholePrice1", wholePrice1Str == "" ? null : wholePrice1Str));
                o.Add(new JProperty("wholePrice2", wholePrice2Str == "" ? null : wholePrice2Str));
                o.Add(new JProperty("wholePrice3", wholePrice3Str == "" ? null : wholePrice3Str));
                o.Add(new JProperty("wholePrice4", wholePrice4Str == "" ? null : wholePrice4Str));
                o.Add(new JProperty("wholePrice5", wholePrice5Str == "" ? null : wholePrice5Str));
                o.Add(new JProperty("itemName", itemName));
                fileStr = o.ToString();
                // The single object is wrapped in brackets so the server receives an array holding
                // one item.
                var strJson = "[" + fileStr + "]";

                var rm = new ResultModel<CustReturnData>();
                // The delegate runs under the waiting dialog with a 30 passed as its second
                // argument, and it assigns rm through the closure, so rm can only be read after
                // ShowDialog returns.
                FrmWaiting frmWaiting = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    rm = CustomerBLL.GetInstance().PosModifyKSPrice(strJson);
                }, 30, "正在快速改价中,请稍后...");
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // A non-empty Message from the waiting dialog is treated as a failure of the call
                // itself: it is logged and shown, and DialogResult is set to No, which ends the
                // form if it was opened with ShowDialog.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    Log.SaveLogByBusiness(frmWaiting.Message);
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
                    this.DialogResult = DialogResult.No;
                    return;
                }
                // IsSuccess reports whether the call went through. The business result is the
                // separate code in rm.Data, which is checked below.
                if (!rm.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("快速改价失败");
                    this.DialogResult = DialogResult.No;
                    return;
                }
                if (rm.IsSuccess)
                {
                    // Only code "0" counts as accepted. Any other code logs and shows rm.Data.msg
                    // and leaves the inputs as typed so they can be corrected.
                    if (rm.Data.code.Equals("0"))
                    {
                        // The local write receives the raw box texts plus the decimal purchase
                        // price turned back into text. updatePrice normalises each of them before
                        // building its column fragments.
                        updatePrice(itemId.Trim(), fileValue, vipPrice1Str, vipPrice2Str, vipPrice3Str, vipPrice4Str, vipPrice5Str,
                                    wholePrice1Str, wholePrice2Str, wholePrice3Str, wholePrice4Str, wholePrice5Str, itemName, purchasePrice.ToString());
                        DrasaRiaMessageBox.ShowMsg("快速改价成功");
                        // The item cache is patched in place so later lookups see the new prices
                        // without reloading. Every cache entry whose Id matches is updated.
                        if (SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                        {
                            foreach (var item in SysConfig.GetInstance().G_LstItemCache)
                            {
                                if (item.Id == itemId)
                                {
                                    // An empty box keeps the cached price, matching the null sent
                                    // to the server. The name and purchase price are always
                                    // overwritten, because both always have a value here.
                                    if (!string.IsNullOrEmpty(fileValue))
                                    {
                                        item.RetailPrice = DataParse.GetDecimal(fileValue);
                                    }
                                    item.ItemName = itemName;
                                    item.PurchasePrice = purchasePrice;
                                    // Convert.ToDecimal uses the current culture and throws on
                                    // text it cannot parse. Such an exception lands in the outer
                                    // catch and is only logged.
                                    item.VipPrice1 = string.IsNullOrEmpty(vipPrice1Str) ? item.VipPrice1 : Convert.ToDecimal(vipPrice1Str);
                                    item.VipPrice2 = string.IsNullOrEmpty(vipPrice2Str) ? item.VipPrice2 : Convert.ToDecimal(vipPrice2Str);
                                    item.VipPrice3 = string.IsNullOrEmpty(vipPrice3Str) ? item.VipPrice3 : Convert.ToDecimal(vipPrice3Str);
                                    item.VipPrice4 = string.IsNullOrEmpty(vipPrice4Str) ? item.VipPrice4 : Convert.ToDecimal(vipPrice4Str);
                                    item.VipPrice5 = string.IsNullOrEmpty(vipPrice5Str) ? item.VipPrice5 : Convert.ToDecimal(vipPrice5Str);
                                    item.WholePrice1 = string.IsNullOrEmpty(wholePrice1Str) ? item.WholePrice1 : Convert.ToDecimal(wholePrice1Str);
                                    item.WholePrice2 = string.IsNullOrEmpty(wholePrice2Str) ? item.WholePrice2 : Convert.ToDecimal(wholePrice2Str);
                                    item.WholePrice3 = string.IsNullOrEmpty(wholePrice3Str) ? item.WholePrice3 : Convert.ToDecimal(wholePrice3Str);
                                    item.WholePrice4 = string.IsNullOrEmpty(wholePrice4Str) ? item.WholePrice4 : Convert.ToDecimal(wholePrice4Str);
                                    item.WholePrice5 = string.IsNullOrEmpty(wholePrice5Str) ? item.WholePrice5 : Convert.ToDecimal(wholePrice5Str);
                                }
                            }
                        }
                        // The new name is set on itemMaster before DownLoadBarCode, which queues
                        // itemMaster itself for the scales.
                        itemMaster.ItemName = itemName;
                        DownLoadBarCode();
                        txtPurchasePrice.Text = "";
                        txtSalesPrice.Text = string.Empty;
                        txtCustPrice1.Text = string.Empty;
                        txtCustPrice2.Text = string.Empty;
                        txtCustPrice3.Text = string.Empty;
                        txtCustPrice4.Text = string.Empty;
                        txtCustPrice5.Text = string.Empty;
                        txtWholePrice1.Text = string.Empty;
                        txtWholePrice2.Text = string.Empty;
                        txtWholePrice3.Text = string.Empty;
                        txtWholePrice4.Text = string.Empty;
                        txtWholePrice5.Text = string.Empty;
                        // All price boxes and the PLU box are cleared and focus moves to txtPLU,
                        // which readies the form for entering the next item.
                        txtPLU.Text = string.Empty;
                        txtPLU.Focus();
                    }
                    else
                    {
                        Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception is logged with its full text, including the stack, and the
                // operator sees no message.
                Log.SaveLogByError(err.ToString());
            }
        }
        #region 修改信息价格

        /// <summary> 修改信息价格
        /// </summary>
        /// <param name="itemID">商品ID</param>
        /// <param name="fileValue">零售价</param>
        /// <param name="vipPrice1Str">会员价1</param>
        /// <param name="vipPrice2Str">会员价2</param>
        /// <param name="vipPrice3Str">会员价3</param>
        /// <param name="vipPrice4Str">会员价4</param>
        /// <param name="vipPrice5Str">会员价5</param>
        /// <param name="wholePrice1Str">批发价1</param>
        /// <param name="wholePrice2Str">批发价2</param>
        /// <param name="wholePrice3Str">批发价3</param>
        /// <param name="wholePrice4Str">批发价4</param>
        /// <param name="wholePrice5Str">批发价5</param>
        /// <param name="itemNameStr">商品名称</param>
        /// <param name="purchasePriceStr">进货价</param>
        public bool updatePrice(string itemID, string fileValue, string vipPrice1Str, string vipPrice2Str, string vipPrice3Str, string vipPrice4Str, string vipPrice5Str,
            string wholePrice1Str, string wholePrice2Str, string wholePrice3Str, string wholePrice4Str, string wholePrice5Str, string itemNameStr, string purchasePriceStr)
        {
            string key        = string.Empty;
            string fileStr    = string.Empty;
            string vipPrice1  = string.Empty;
            string vipPrice2  = string.Empty;
            string vipPrice3  = string.Empty;
            string vipPrice4  = string.Empty;
            string vipPrice5  = string.Empty;
            string wholePrice1 = string.Empty;
            string wholePrice2 = string.Empty;
            string wholePrice3 = string.Empty;
            string wholePrice4 = string.Empty;
            string wholePrice5 = string.Empty;
            string itemName = "";
            string purchasePrice = "";
            string value      = string.Empty;

            // Only value, a copy of fileValue, is normalised. The other price parameters are
            // normalised in place, and since they are not ref parameters the caller's strings stay
            // unchanged.
            key = itemID;
            value = fileValue;
            // The checks short-circuit, so the first price that fails to parse makes the method
            // return false before anything is written. Empty prices always pass.
            if (!NormalizePrice(ref value)
                || !NormalizePrice(ref vipPrice1Str) || !NormalizePrice(ref vipPrice2Str) || !NormalizePrice(ref vipPrice3Str)
                || !NormalizePrice(ref vipPrice4Str) || !NormalizePrice(ref vipPrice5Str)
                || !NormalizePrice(ref wholePrice1Str) || !NormalizePrice(ref wholePrice2Str) || !NormalizePrice(ref wholePrice3Str)
                || !NormalizePrice(ref wholePrice4Str) || !NormalizePrice(ref wholePrice5Str)
                || !NormalizePrice(ref purchasePriceStr))
            {
                return false;
            }
            // IsAllStrEmpty stays true only if the item id is empty or no fragment gets built. In
            // that case UpdateItem is never called and the method returns false.
            bool IsAllStrEmpty = true;
            if (key != null && !string.IsNullOrEmpty(key) &&
                 value != null && !string.IsNullOrEmpty(value))
            {
                // Each non-empty price becomes a "Column=value" fragment. For example, value
                // "12.5" gives "RetailPrice=12.5", while an empty price leaves its fragment as an
                // empty string for UpdateItem.
                fileStr = string.Format("{0}={1}", "RetailPrice", value);
                IsAllStrEmpty = false;
            }

            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(vipPrice1Str))
            {
                vipPrice1 = string.Format("{0}={1}", "VipPrice1", vipPrice1Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(vipPrice2Str))
            {
                vipPrice2 = string.Format("{0}={1}", "VipPrice2", vipPrice2Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(vipPrice3Str))
            {
                vipPrice3 = string.Format("{0}={1}", "VipPrice3", vipPrice3Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(vipPrice4Str))
            {
                vipPrice4 = string.Format("{0}={1}", "VipPrice4", vipPrice4Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(vipPrice5Str))
            {
                vipPrice5 = string.Format("{0}={1}", "VipPrice5", vipPrice5Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(wholePrice1Str))
            {
                wholePrice1 = string.Format("{0}={1}", "WholePrice1", wholePrice1Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(wholePrice2Str))
            {
                wholePrice2 = string.Format("{0}={1}", "WholePrice2", wholePrice2Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(wholePrice3Str))
            {
                wholePrice3 = string.Format("{0}={1}", "WholePrice3", wholePrice3Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(wholePrice4Str))
            {
                wholePrice4 = string.Format("{0}={1}", "WholePrice4", wholePrice4Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(wholePrice5Str))
            {
                wholePrice5 = string.Format("{0}={1}", "WholePrice5", wholePrice5Str);
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(itemNameStr))
            {
                // The item name is wrapped in single quotes, and any single quote inside it is
                // doubled so the name stays within the quotes. A name like O'Neil becomes
                // ItemName='O''Neil'.
                itemName = string.Format("{0}='{1}'", "ItemName", itemNameStr.Replace("'", "''"));
                IsAllStrEmpty = false;
            }
            if (key != null && !string.IsNullOrEmpty(key) &&
                !string.IsNullOrEmpty(purchasePriceStr))
            {
                // Unlike the other prices, the purchase price fragment is quoted, giving
                // purchasePrice='8.5'. Both callers pass a decimal's text here, so this fragment
                // is built whenever the id is present.
                purchasePrice = string.Format("{0}='{1}'", "purchasePrice", purchasePriceStr);
                IsAllStrEmpty = false;
            }
            if (IsAllStrEmpty == false)
            {


                // Fragments are passed by position, so their order must match the UpdateItem
                // parameter order: retail price, five member prices, five wholesale prices, name,
                // then purchase price.
                ResultModel<string> list = ItemBLL.getInstance().UpdateItem(itemID, fileStr, vipPrice1, vipPrice2, vipPrice3, vipPrice4, vipPrice5, wholePrice1, wholePrice2,
                    wholePrice3, wholePrice4, wholePrice5, itemName, purchasePrice);
                if (list.IsSuccess)
                {
                    Log.SaveLogByBusiness(string.Format("商品ID:[{0}] ,批量编辑信息,拼接SQL字段:[{1}],操作员:{2}", itemID, fileStr, StaffName));
                }
                else
                {
                    Log.SaveLogByBusiness(string.Format("商品ID:[{0}] ,批量编辑信息,拼接SQL字段:[{1}],操作员:{2}", itemID, fileStr, StaffName));
                }
                // The caller learns only whether UpdateItem succeeded. The log line records the
                // item id, the retail fragment and the operator whatever the outcome.
                return list.IsSuccess;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts null or empty text unchanged and returns true. Otherwise it parses the text in
        /// the current culture and rewrites it in invariant form, so the fragments always use a dot
        /// as the decimal separator.
        /// </summary>
        private static bool NormalizePrice(ref string text)
        {
            if (string.IsNullOrEmpty(text)) return true;
            decimal number;
            // NumberStyles.Number allows sign, thousands separators and a decimal point. In an
            // en-US culture "1,234.50" parses to 1234.50, while text such as "abc" returns false
            // and leaves text unchanged.
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number)) return false;
            // Decimal keeps its scale when turned back into text, so "12.50" stays "12.50" rather
            // than becoming "12.5".
            text = number.ToString(CultureInfo.InvariantCulture);
            return true;
        }
        #endregion
        /// <summary>
        /// Marks a local sales price change on itemMaster without writing anything to the local
        /// store or the server. The form then closes with OK so the opener can read lsRetailPrice
        /// and lsChangePrice.
        /// </summary>
        private void BtnLsChangePrice_Click(object sender, EventArgs e)
        {
            //本地改价
            string salesPrice = txtSalesPrice.Text.Trim();

            //新需求70：以前流水改价提示强制价格必须小于对应的流水价格，现在去掉该限制了，可以任意改价

            itemMaster.lsRetailPrice = string.IsNullOrEmpty(salesPrice) ? itemMaster.RetailPrice.ToString() : salesPrice;
            // This button sets lsChangePrice to "1", whereas the local save path below sets it to
            // "0" after writing.
            itemMaster.lsChangePrice = "1";
            #region 在线调改商品下传条码秤信息

            //先走条码判断
            DownLoadBarCode();

            #endregion

            // The form closes with OK even when the sales price box was empty, in which case
            // lsRetailPrice holds the current retail price as text.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 流水临时改价
        /// </summary>
        private void BtnLsUpPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // Without an item id nothing can be written, so the operator is asked to pick an
                // item again.
                string itemId = itemMaster.Id;
                if (string.IsNullOrEmpty(itemId))
                {
                    DrasaRiaMessageBox.ShowMsg("商品信息为空，请重新选择商品！");
                    return;
                }
                string itemName = txtItemName.Text.Trim();
                if (string.IsNullOrEmpty(itemName))
                {
                    DrasaRiaMessageBox.ShowMsg("商品名称不为空!");
                    this.ActiveControl = txtItemName;
                    txtItemName.Focus();
                    return;
                }
                string storeId = itemMaster.StoreId;
                decimal purchasePrice = DataParse.GetDecimal(txtPurchasePrice.Text);
                if (!IsShowPurchasePrice)
                {
                    purchasePrice = DataParse.GetDecimal(lblPurchasePrice.Text);
                }
                string fileValue = txtSalesPrice.Text.Trim();
                string vipPrice1Str = txtCustPrice1.Text.Trim();
                string vipPrice2Str = txtCustPrice2.Text.Trim();
                string vipPrice3Str = txtCustPrice3.Text.Trim();
                string vipPrice4Str = txtCustPrice4.Text.Trim();
                string vipPrice5Str = txtCustPrice5.Text.Trim();
                string wholePrice1Str = txtWholePrice1.Text.Trim();
                string wholePrice2Str = txtWholePrice2.Text.Trim();
                string wholePrice3Str = txtWholePrice3.Text.Trim();
                string wholePrice4Str = txtWholePrice4.Text.Trim();
                string wholePrice5Str = txtWholePrice5.Text.Trim();
                // At least one sales, member or wholesale price must be typed. A changed name or
                // purchase price on its own does not count as a change here.
                if (string.IsNullOrEmpty(fileValue) && string.IsNullOrEmpty(vipPrice1Str) && string.IsNullOrEmpty(vipPrice2Str)
                    && string.IsNullOrEmpty(vipPrice3Str) && string.IsNullOrEmpty(vipPrice4Str) && string.IsNullOrEmpty(vipPrice5Str)
                     && string.IsNullOrEmpty(wholePrice1Str) && string.IsNullOrEmpty(wholePrice2Str) && string.IsNullOrEmpty(wholePrice3Str)
                     && string.IsNullOrEmpty(wholePrice4Str) && string.IsNullOrEmpty(wholePrice5Str))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入需要修改的价格!");
                    txtSalesPrice.Focus();
                    return;
                }
                if ((!string.IsNullOrEmpty(fileValue))
                    && (DataParse.GetDecimal(fileValue) < purchasePrice)
                    && IsShowPurchasePrice)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("销售价小于进货价,确认要修改吗?") == DialogResult.No)
                    {
                        txtSalesPrice.Text = "";
                        return;
                    }
                }
                //警告提示
                if (DrasaRiaMessageBox.ShowConfirmMsg("此次改价仅本地临时使用,不会上传云端\r\n确认要修改吗?") == DialogResult.No)
                {
                    return;
                }
                // Unlike the online path, the result of updatePrice decides success here, and the
                // operator must already have confirmed the local-only warning.
                if (updatePrice(itemId.Trim(), fileValue, vipPrice1Str, vipPrice2Str, vipPrice3Str, vipPrice4Str, vipPrice5Str,
                                    wholePrice1Str, wholePrice2Str, wholePrice3Str, wholePrice4Str, wholePrice5Str, itemName, purchasePrice.ToString()))
                {
                    // The log records the operator as name plus code in parentheses, along with
                    // the item's old name and code from itemMaster and every value typed.
                    string StaffNameCode = SysConfig.GetInstance().G_LoginStaff.StaffName + "(" + SysConfig.GetInstance().G_LoginStaff.StaffCode + ")";
                    Log.SaveLogByBusiness(string.Format("断网临时改价商品{0}({1}):修改销售价:{2},会员价1:{3},会员价2:{4},会员价3:{5},会员价4:{6},会员价5:{7},批发价1:{8},批发价2:{9},批发价3:{10},批发价4:{11},批发价5:{12},商品名称:{13},进货价{14},操作人:{15}"
                        , itemMaster.ItemName, itemMaster.ItemCode, fileValue, vipPrice1Str, vipPrice2Str, vipPrice3Str, vipPrice4Str, vipPrice5Str, wholePrice1Str, wholePrice2Str, wholePrice3Str, wholePrice4Str, wholePrice5Str, itemName, purchasePrice, StaffNameCode));
                    DrasaRiaMessageBox.ShowMsg("快速改价成功");
                    // Only retail price, name and purchase price are patched in the cache on this
                    // path. Member and wholesale prices are written to itemMaster below.
                    if (SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                    {
                        foreach (var item in SysConfig.GetInstance().G_LstItemCache)
                        {
                            //查询循环缓存是否存在相应的商品再确定是否必须更新
                            if (item.Id == itemId)
                            {
                                if (!string.IsNullOrEmpty(fileValue))
                                {
                                    item.RetailPrice = DataParse.GetDecimal(fileValue);
                                }
                                item.ItemName = itemName;
                                item.PurchasePrice = purchasePrice;
                            }
                        }
                    }
                    // itemMaster is updated so the opener sees the new values. Empty boxes keep
                    // the current value, and unparsable text throws and lands in the catch, which
                    // logs only the message.
                    itemMaster.PurchasePrice = purchasePrice;
                    itemMaster.RetailPrice = string.IsNullOrEmpty(fileValue) ? itemMaster.RetailPrice : Convert.ToDecimal(fileValue);
                    itemMaster.VipPrice1 = string.IsNullOrEmpty(vipPrice1Str) ? itemMaster.VipPrice1 : Convert.ToDecimal(vipPrice1Str);
                    itemMaster.VipPrice2 = string.IsNullOrEmpty(vipPrice2Str) ? itemMaster.VipPrice2 : Convert.ToDecimal(vipPrice2Str);
                    itemMaster.VipPrice3 = string.IsNullOrEmpty(vipPrice3Str) ? itemMaster.VipPrice3 : Convert.ToDecimal(vipPrice3Str);
                    itemMaster.VipPrice4 = string.IsNullOrEmpty(vipPrice4Str) ? itemMaster.VipPrice4 : Convert.ToDecimal(vipPrice4Str);
                    itemMaster.VipPrice5 = string.IsNullOrEmpty(vipPrice5Str) ? itemMaster.VipPrice5 : Convert.ToDecimal(vipPrice5Str);
                    itemMaster.WholePrice1 = string.IsNullOrEmpty(wholePrice1Str) ? itemMaster.WholePrice1 : Convert.ToDecimal(wholePrice1Str);
                    itemMaster.WholePrice2 = string.IsNullOrEmpty(wholePrice2Str) ? itemMaster.WholePrice2 : Convert.ToDecimal(wholePrice2Str);
                    itemMaster.WholePrice3 = string.IsNullOrEmpty(wholePrice3Str) ? itemMaster.WholePrice3 : Convert.ToDecimal(wholePrice3Str);
                    itemMaster.WholePrice4 = string.IsNullOrEmpty(wholePrice4Str) ? itemMaster.WholePrice4 : Convert.ToDecimal(wholePrice4Str);
                    itemMaster.WholePrice5 = string.IsNullOrEmpty(wholePrice5Str) ? itemMaster.WholePrice5 : Convert.ToDecimal(wholePrice5Str);

                    // Set to "0" after a local write, in contrast to the "1" set by
                    // BtnLsChangePrice_Click.
                    itemMaster.lsChangePrice = "0";
                    itemMaster.ItemName = itemName;
                    #region 在线调改商品下传条码秤信息

                    DownLoadBarCode();

                    #endregion
                    // Closing with OK hands the updated itemMaster back to the opener. On failure
                    // the form stays open after the message.
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("快速改价失败!");
                }
            }
            catch (Exception err)
            {
                Log.SaveLogByError(err.Message);
            }
        }

        /// <summary>
        /// 打开当前商品改价,下载条码秤条码数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenUpItemDownBarCode_Click(object sender, EventArgs e)
        {
            // The scale list is loaded for the configured scale type, and an empty list stops the
            // handler before the selection dialog opens.
            List<BarCodeSetData> optionList = GetBarCodeListElec();
            if (optionList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先创建条码秤！");
                return;
            }
            // The dialog opens with the current SelectBarCodeList so earlier choices can be shown,
            // and false is passed as its third argument.
            FrmSelectBarCodeList FrmSelVip = new FrmSelectBarCodeList(optionList, SelectBarCodeList, false);
            FrmSelVip.StartPosition = FormStartPosition.CenterScreen;
            FrmSelVip.ShowDialog();
            if (FrmSelVip.DialogResult == DialogResult.OK)
            {
                // Only an OK result replaces SelectBarCodeList. If the new selection is empty,
                // nothing is written and the saved list stays as it was.
                SelectBarCodeList = FrmSelVip.SelectPluList;
                if (SelectBarCodeList != null && SelectBarCodeList.Count > 0)
                {
                    // The selected scale IPs are joined with commas, so two scales with IPs A and
                    // B give "A,B". GetSelectBarCodeList splits on the same separator.
                    string ipRoute = "";
                    foreach (var barCode in SelectBarCodeList)
                    {
                        if (string.IsNullOrEmpty(ipRoute))
                        {
                            ipRoute += barCode.IP;
                        }
                        else
                        {
                            ipRoute = ipRoute + "," + barCode.IP;
                        }
                    }
                    // The list is written both to the INI file and to the in-memory SysINIData, so
                    // the current session and later starts agree.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.UpItemDownBarCodeList, ipRoute);
                    //对当前缓存进行更改
                    SysConfig.GetInstance().SysINIData.UpItemDownBarCodeList = ipRoute;
                }
            }
        }
        /// <summary>
        /// 获取当前类型的条码秤列表
        /// </summary>
        /// <returns></returns>
        public List<BarCodeSetData> GetBarCodeListElec()
        {
            //获取条码秤类型
            BarCodesCaleType barCodeType = BarCodeAll.GetInstance().GetBarCodeType();
            // Returns the scales of the configured scale type. GetSelectBarCodeList and
            // btnOpenUpItemDownBarCode_Click both use this result as the set of scales to choose
            // from.
            List<BarCodeSetData> elecList = BarCodeAll.GetInstance().LoadIpElecPLUType(barCodeType);
            return elecList;
        }

        /// <summary>
        /// Rebuilds SelectBarCodeList from the comma-separated IPs saved in SysINIData. It returns
        /// early, leaving the list as it was, when no scales are loaded or nothing is saved.
        /// </summary>
        public void GetSelectBarCodeList()
        {
            List<BarCodeSetData> optionList = GetBarCodeListElec();
            string ipRoute = SysConfig.GetInstance().SysINIData.UpItemDownBarCodeList;
            if (optionList == null || optionList.Count<= 0 || string.IsNullOrEmpty(ipRoute)) return;
            SelectBarCodeList = new List<BarCodeSetData>();
            // Scales are kept in the order of optionList, not of the saved string. Saved IPs with
            // no matching scale are dropped, and an IP saved twice adds its scale twice.
            string[] ipRouteList = ipRoute.Split(',');
            foreach (var item in optionList)
            {
                for (int i = 0; i < ipRouteList.Count(); i++)
                {
                    if (item.IP == ipRouteList[i])
                    {
                        SelectBarCodeList.Add(item);
                    }
                }
            }
        }
        /// <summary>
        /// 下载条码秤条码
        /// </summary>
        public void DownLoadBarCode()
        {
            // itemMaster is added to DownLoadItemList before any check, so it is queued even when
            // no download follows.
            ItemMaster downItemMaster = itemMaster;
            DownLoadItemList.Add(downItemMaster);
            // A download needs a non-empty queue, at least one selected scale and the
            // IsOpenUpItemDownBarCode setting equal to "1". The first condition is always met,
            // since an item was just added.
            if (DownLoadItemList == null || DownLoadItemList.Count <= 0 ||
                 SelectBarCodeList == null || SelectBarCodeList.Count <= 0 ||
                 SysConfig.GetInstance().SysINIData.IsOpenUpItemDownBarCode != "1") return;
            //秤商品必须下载条码
            if (itemMaster.MeasureFlag.Equals("S") || itemMaster.MeasureFlag.Equals("Z"))
            {
                // Only items whose MeasureFlag is "S" or "Z" are sent, and the export runs inside
                // a waiting dialog with a 30 passed as its second argument.
                FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    DownLoadBarCodeTread();
                }, 30, "正在下载商品条码秤,请稍后...");
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// 下载条码秤条码(创建进行并下发)
        /// </summary>
        public void DownLoadBarCodeTread()
        {
            try
            {
                // The queue is deep-cloned so the export works on its own copy of the items rather
                // than on the objects the form keeps editing.
                List<ItemMaster> uploadItem = DownLoadItemList;
                //1.生成条码秤需要下载的商品条线数据
                uploadItem = ObjClone<List<ItemMaster>>.DeepClone(DownLoadItemList);
                // barList is built from SelectBarCodeList, which must already hold the chosen
                // scales, normally restored by GetSelectBarCodeList or set in the selection
                // dialog.
                List<BarList> barList = BarCodeAll.GetInstance().GetBarCodeSetDataToList(SelectBarCodeList);
                BarCodesCaleType barCodeType = BarCodeAll.GetInstance().GetBarCodeType();
                NewAndOldType newAndOld = NewAndOldType.New;
                AclassDataType dataType = AclassDataType.Add;
                // The export uses New, Add and UpItemDownBarCode. If it fails, the failure is
                // logged and no scale is contacted.
                if (!BarCodeAll.GetInstance().GetBarCodeForTxt(barCodeType, newAndOld, ProcessType.UpItemDownBarCode, uploadItem, dataType))
                {
                    Log.SaveLogByBusiness("商品改价后下载条码秤 导出文件失败");
                    return;
                }
                //2.创建菜单文件并下发
                foreach (var barCode in barList)
                {
                    //大华
                    if (barCodeType == BarCodesCaleType.DhRemoveDish)
                    {
                        // Each scale gets its own try block, so a failure on one scale is logged
                        // and the loop moves on. Scale types other than DhRemoveDish get no
                        // per-scale step after the export.
                        try
                        {
                            string msg = "";
                            // RunDHExec only runs when CreateDhPluIp returns true. The text it
                            // returns is logged together with the scale IP.
                            if (DHDownLoad.GetInstance().CreateDhPluIp(barCode, out msg))
                            {
                                string strResult = DHDownLoad.GetInstance().RunDHExec();
                                Log.SaveLogByBusiness("大华条码秤：" + barCode.IP + "下发结果：" + strResult);
                            }
                        }
                        catch (Exception exc)
                        {
                            Log.SaveLogByError("大华条码秤自动下发失败" + exc);
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                // Errors outside the per-scale blocks, such as in cloning or the export, are
                // logged and end the download.
                Log.SaveLogByError("调价商品下传条码秤失败！" + exc);
            }
        }
        /// <summary>
        /// 快速改价是否显示进货价权限
        /// </summary>
        public void SetDisplayPrice()
        {
            try
            {
                #region 检查是否主店进货价是否启用权限
                // The store-level check only applies when the store info says the main store is
                // included.
                if (SysConfig.GetInstance().G_StoreInfo != null
                    && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                {
                    // Each entry is split on ':' into a code and a flag. An entry "9000:0" hides
                    // the purchase price, "9000:1" leaves it visible, and the loop stops at the
                    // first entry that hides it.
                    foreach (string item in SysConfig.GetInstance().SubstorePermmgrList)
                    {
                        var arr = item.Split(':');
                        // An entry without ':' makes arr[1] throw. The catch below logs this, and
                        // any hiding already done stays in place.
                        if (arr[0] == "9000" && arr[1] != "1")
                        {
                            txtPurchasePrice.Visible = false;
                            IsShowPurchasePrice = false;
                            lblJHJMsg.Text = "总店没有进货价权限";
                            lblPurchasePrice.Visible = false;
                            btnPurchasePrice.Enabled = false;
                            break;
                        }
                    }
                }
                #endregion
                #region 检查员工是否开启进货价权限
                // The staff-level check reads the staff member's comma-separated CommonCommission
                // list. Staff code "1001" skips both branches.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
                {
                    string[] commonCommissions = null;
                    commonCommissions = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                    if (StaffCode != "1001" && commonCommissions != null && commonCommissions.Count() > 0)
                    {
                        // Without a "9000" entry in the list, the purchase price box, its label
                        // and its button are hidden. IsShowPurchasePrice is set to false, so the
                        // save handlers read the label and skip the below-cost warning.
                        if (string.IsNullOrEmpty(commonCommissions.FirstOrDefault(p => p.Equals("9000"))))
                        {
                            txtPurchasePrice.Visible = false;
                            btnPurchasePrice.Enabled = false;
                            IsShowPurchasePrice = false;
                            lblPurchasePrice.Visible = false;
                            if (string.IsNullOrEmpty(lblJHJMsg.Text.Trim()))
                            {
                                lblJHJMsg.Text = "员工没有进货价权限";
                            }
                            else
                            {
                                lblJHJMsg.Text = lblJHJMsg.Text + ",员工没有进货价权限";
                            }

                        }
                    }
                }
                else if (StaffCode != "1001")
                {
                    // An empty CommonCommission is treated like a list without "9000", so the
                    // purchase price is hidden for every staff code except "1001".
                    txtPurchasePrice.Visible = false;
                    btnPurchasePrice.Enabled = false;
                    IsShowPurchasePrice = false;
                    lblPurchasePrice.Visible = false;
                    // If the store-level check already wrote a reason, the staff reason is
                    // appended after a comma, so both reasons appear together.
                    if (string.IsNullOrEmpty(lblJHJMsg.Text.Trim()))
                    {
                        lblJHJMsg.Text = "员工没有进货价权限";
                    }
                    else
                    {
                        lblJHJMsg.Text = lblJHJMsg.Text + ",员工没有进货价权限";
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                // Errors are logged with the "快速改价" prefix and the message only. Controls hidden
                // before the error stay hidden.
                Log.SaveLogByError("快速改价:" + err.Message);
            }
        }

        /// <summary>
        /// Entering and clicking the purchase price box both set textFocus to 13, so the tracked
        /// focus is the same whether the box is reached by keyboard or mouse.
        /// </summary>
        private void txtPurchasePrice_Enter(object sender, EventArgs e)
        {
            textFocus = 13;
        }
        private void txtPurchasePrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the purchase price box runs btnEnter_Click directly, passing null for both
            // sender and event arguments.
            if (e.KeyCode == Keys.Enter)
            {
                this.btnEnter_Click(null, null);
            }
        }

        private void txtPurchasePrice_Click(object sender, EventArgs e)
        {
            textFocus = 13;
        }

        /// <summary>
        /// Disposes the designer's components container only during an explicit dispose, then
        /// passes the call on to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
