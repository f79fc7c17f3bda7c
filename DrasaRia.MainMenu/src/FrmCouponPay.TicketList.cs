/*
 * Builds the list of coupons to be redeemed in the coupon payment form and keeps its on-screen
 * cards in step with that list. addTicket takes the coupon that was looked up into lstCurrenTicket
 * and applies rules for the current PayType ("DY", "MTCY"/"MTLS" or "KS") to replace any earlier
 * entry. It binds the coupon to an item through bindCouponItem, adds it to lstThisTicket, and then
 * redraws flpCoupon from lstcoupExchangItems through couponBindExtend. ShownCoupon and
 * ShownCouponType choose the active PayType and highlight its button, and they refuse to switch
 * while a checked coupon is listed. SelectedCoup_click flips a card's check flag in both lists,
 * clears flavour choices or asks for them through ShowFlavor, and rebuilds the cards.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.MainMenu.UCControl;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmCouponPay : DrasaRia.BaseForm
    {
        /// <summary>
        /// Adds the looked-up coupon to lstThisTicket. Any return before the final block leaves
        /// lstCurrenTicket, the input box and the card panel unchanged, so the operator can retry
        /// or look up another code.
        /// </summary>
        public void addTicket()
        {
            // Only the first looked-up coupon is used. An empty or null lstCurrenTicket gives
            // null, which each branch's guard rejects with a message.
            var currenCoupon = lstCurrenTicket != null && lstCurrenTicket.Count > 0 ? lstCurrenTicket[0] : null;
            // PayType is compared case-insensitively, so "dy" takes this branch too. A PayType
            // that matches none of the three branches makes the method do nothing.
            if (string.Compare(this.PayType, "DY", true) == 0)
            {
                if (currenCoupon == null || string.IsNullOrEmpty(currenCoupon.couponCode))
                {
                    DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "抖音券");
                    txtCouponCode.Focus();
                    return;
                }

                // An earlier entry from the same order_id is treated as the one being replaced,
                // not as a duplicate to reject.
                var thisTickets = lstThisTicket.FindAll(p => p.order_id == currenCoupon.order_id);
                if (thisTickets != null && thisTickets.Count > 0)
                {
                    // For types "2" and "3" the earlier entry and its card are dropped before
                    // rebinding. For other types, replacement waits until CouponDiKouItems has
                    // found items (see the else branch below).
                    if (currenCoupon.couponTypeExend == "2" ||
                        currenCoupon.couponTypeExend == "3")
                    {
                        var thisExchangeCoups = lstcoupExchangItems.Find(p => p.coupon.order_id == currenCoupon.order_id);
                        if (thisExchangeCoups != null)
                        {
                            // The card is taken out of lstcoupExchangItems so couponBindExtend
                            // will not draw it again.
                            lstcoupExchangItems.Remove(thisExchangeCoups);

                            if (thisExchangeCoups.lstSales != null &&
                                thisExchangeCoups.lstSales.Count > 0 &&
                                thisExchangeCoups.lstSales[0].DynamicAttrList != null &&
                                thisExchangeCoups.lstSales[0].DynamicAttrList.Count > 0)
                            {
                                // Before the entry is dropped, the first sale's id and attribute
                                // list are passed back to FlavorSelected so flavour state for that
                                // item is updated alongside the removal.
                                FlavorSelected(thisExchangeCoups.lstSales[0].id, thisExchangeCoups.lstSales[0].DynamicAttrList);
                            }
                        }

                        lstThisTicket.RemoveAll(p => p.order_id == currenCoupon.order_id);
                    }
                }

                // Type "2" binds the looked-up object itself, without a copy. If bindCouponItem
                // returns false, nothing is added and the method stops.
                if (currenCoupon.couponTypeExend == "2")
                {
                    currenCoupon.check = true;
                    if (bindCouponItem(currenCoupon.ItemSKU, currenCoupon))
                    {
                        currenCoupon.check = true;
                        lstThisTicket.Add(currenCoupon);
                    }
                    else { return; }
                }
                else if (currenCoupon.couponTypeExend == "3")
                {
                    // maxConsume_second is parsed as a decimal. A value of exactly 1 means a
                    // single use, so the coupon binds directly with no count dialog.
                    if (DataParse.GetDecimal(currenCoupon.maxConsume_second) == 1)
                    {
                        currenCoupon.check = true;
                        if (bindCouponItem(currenCoupon.ItemSKU, currenCoupon))
                        {
                            currenCoupon.check = true;
                            lstThisTicket.Add(currenCoupon);
                        }
                        else { return; }
                    }
                    else if (currenCoupon.originalCouponType == 7 && DataParse.GetDecimal(currenCoupon.oriMaxConsume_second) > 1)
                    {
                        // Reached when originalCouponType is 7 and oriMaxConsume_second is above
                        // 1. The whole original count is used without asking; for example,
                        // oriMaxConsume_second "3" sets consume_second to "3".
                        currenCoupon.check = true;
                        currenCoupon.consume_second = currenCoupon.oriMaxConsume_second;
                        CouponMaster coupon = new CouponMaster();
                        // The JSON round trip produces a separate CouponMaster. Later changes to
                        // currenCoupon, or to the looked-up list, therefore do not touch the entry
                        // added to lstThisTicket.
                        coupon = JsonConvert.DeserializeObject<CouponMaster>(JsonConvert.SerializeObject(currenCoupon));
                        // ChildSeq, check and ChildCoupon are set on the copy after cloning,
                        // whatever values the looked-up coupon carried.
                        coupon.ChildSeq = 0;
                        coupon.check = true;
                        coupon.ChildCoupon = false;
                        if (bindCouponItem(coupon.ItemSKU, coupon))
                        {
                            lstThisTicket.Add(coupon);
                        }
                        else { return; }
                    }
                    else
                    {
                        // In every other case the operator chooses how many uses to redeem.
                        // Cancelling the dialog returns without adding anything.
                        FrmDJQCount frmtyq = new FrmDJQCount(currenCoupon, this.PayType, "XT");
                        frmtyq.StartPosition = FormStartPosition.CenterParent;
                        frmtyq.ShowDialog();
                        if (frmtyq.DialogResult == DialogResult.OK)
                        {
                            currenCoupon.check = true;
                            // ReturnQty from the dialog becomes consume_second as a string before
                            // the copy is made, so the copy carries the chosen count.
                            currenCoupon.consume_second = frmtyq.ReturnQty.ToString();
                            CouponMaster coupon = new CouponMaster();
                            coupon = JsonConvert.DeserializeObject<CouponMaster>(JsonConvert.SerializeObject(currenCoupon));
                            coupon.ChildSeq = 0;
                            coupon.check = true;
                            coupon.ChildCoupon = false;
                            if (bindCouponItem(coupon.ItemSKU, coupon))
                            {
                                lstThisTicket.Add(coupon);
                            }
                            else { return; }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    currenCoupon.check = true;
                    // Other DY types are resolved to deduction items with mode "D". An empty or
                    // null result stops the method with nothing added or removed.
                    List<ItemMaster> lstGiftItems = CouponDiKouItems(new List<CouponMaster> { currenCoupon }, "D");
                    if (lstGiftItems != null && lstGiftItems.Count > 0)
                    {
                        // thisTickets was collected before the type check, and for these types the
                        // earlier entry has not been removed yet, so it is replaced here. This
                        // path drops the old card without calling FlavorSelected.
                        if (thisTickets != null && thisTickets.Count > 0)
                        {
                            var thisExchangeCoups = lstcoupExchangItems.Find(p => p.coupon.order_id == currenCoupon.order_id);
                            if (thisExchangeCoups != null)
                            {
                                lstcoupExchangItems.Remove(thisExchangeCoups);
                            }

                            lstThisTicket.RemoveAll(p => p.order_id == currenCoupon.order_id);
                        }

                        currenCoupon.check = true;
                        lstThisTicket.Add(currenCoupon);
                        // The coupon goes into lstThisTicket before DiKouItems receives it
                        // together with the items found for it.
                        DiKouItems(currenCoupon, lstGiftItems);
                    }
                    else
                    {
                        return;
                    }
                }

                // Redraws every card from lstcoupExchangItems, so any card removed above
                // disappears from the panel.
                this.couponBindExtend(lstcoupExchangItems);
                // Clearing the looked-up coupon means the next addTicket call needs a fresh
                // lookup, and a second click cannot add it again.
                lstCurrenTicket.Clear();
                txtCouponCode.Text = string.Empty;
                this.txtCouponCode.Focus();
            }
            else if (string.Compare(this.PayType, "MTCY", true) == 0 ||
                     string.Compare(this.PayType, "MTLS", true) == 0)
            {
                // "MTCY" and "MTLS" share this branch and differ only in the PayType value carried
                // into the dialog and the cards.
                if (currenCoupon == null || string.IsNullOrEmpty(currenCoupon.couponCode))
                {
                    DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "美团券");
                    txtCouponCode.Focus();
                    return;
                }

                if (DataParse.GetDecimal(currenCoupon.maxConsume_second) > 1)
                {
                    // The earlier entry is removed only once the count dialog is confirmed.
                }
                else
                {
                    // For single-use coupons the same couponCode may not be listed twice. The
                    // operator is told, and nothing changes.
                    var sameTickets = lstThisTicket.FindAll(p => p.couponCode == currenCoupon.couponCode);
                    if (sameTickets != null && sameTickets.Count > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("券[{0}]已存在,不需要重复添加", currenCoupon.couponCode), "美团券");
                        txtCouponCode.Focus();
                        return;
                    }
                }

                if (DataParse.GetDecimal(currenCoupon.maxConsume_second) > 1)
                {
                    // Multi-use coupons always go through the count dialog here. Cancelling
                    // returns without removing or adding anything.
                    FrmDJQCount frmtyq = new FrmDJQCount(currenCoupon, this.PayType, "XT");
                    frmtyq.StartPosition = FormStartPosition.CenterParent;
                    frmtyq.ShowDialog();
                    if (frmtyq.DialogResult == DialogResult.OK)
                    {
                        currenCoupon.check = true;
                        currenCoupon.consume_second = frmtyq.ReturnQty.ToString();
                        CouponMaster coupon = new CouponMaster();
                        coupon = JsonConvert.DeserializeObject<CouponMaster>(JsonConvert.SerializeObject(currenCoupon));
                        coupon.ChildSeq = 0;
                        coupon.check = true;
                        coupon.ChildCoupon = false;
                        // Earlier entries are matched by sku_id and the raw maxConsume_second
                        // string, not by couponCode, so a new count for the same product replaces
                        // the old entry.
                        var sameTickets = lstThisTicket.FindAll(p => p.sku_id == currenCoupon.sku_id && p.maxConsume_second == currenCoupon.maxConsume_second);
                        if (sameTickets != null && sameTickets.Count > 0)
                        {
                            // This removal happens before bindCouponItem runs. If binding then
                            // returns false, the earlier entry stays removed and no replacement is
                            // added.
                            lstThisTicket.RemoveAll(p => p.sku_id == currenCoupon.sku_id && p.maxConsume_second == currenCoupon.maxConsume_second);
                        }
                        if (bindCouponItem(coupon.ItemSKU, coupon))
                        {
                            lstThisTicket.Add(coupon);
                        }
                        else { return; }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // Single-use coupons are listed as the looked-up object itself, not a copy,
                    // with ChildSeq reset to 0.
                    currenCoupon.ChildSeq = 0;
                    currenCoupon.check = true;
                    if (bindCouponItem(currenCoupon.ItemSKU, currenCoupon))
                    {
                        lstThisTicket.Add(currenCoupon);
                    }
                    else { return; }
                }

                this.couponBindExtend(lstcoupExchangItems);
                lstCurrenTicket.Clear();
                txtCouponCode.Text = string.Empty;
                this.txtCouponCode.Focus();
            }else if(string.Compare(this.PayType, "KS", true) == 0)
            {
                // KS follows the DY pattern of keying entries by order_id, but it has no count
                // dialog and no deduction-item path.
                if (currenCoupon == null || string.IsNullOrEmpty(currenCoupon.couponCode))
                {
                    DrasaRiaMessageBox.ShowMsg("请查询需要核销的券", "快手券");
                    txtCouponCode.Focus();
                    return;
                }

                // Any earlier entry from the same order_id is replaced regardless of coupon type,
                // and its flavour attributes are passed back through FlavorSelected first.
                var thisTickets = lstThisTicket.FindAll(p => p.order_id == currenCoupon.order_id);
                if (thisTickets != null && thisTickets.Count > 0)
                {
                    var thisExchangeCoups = lstcoupExchangItems.Find(p => p.coupon.order_id == currenCoupon.order_id);
                    if (thisExchangeCoups != null)
                    {
                        lstcoupExchangItems.Remove(thisExchangeCoups);

                        if (thisExchangeCoups.lstSales != null &&
                            thisExchangeCoups.lstSales.Count > 0 &&
                            thisExchangeCoups.lstSales[0].DynamicAttrList != null &&
                            thisExchangeCoups.lstSales[0].DynamicAttrList.Count > 0)
                        {
                            FlavorSelected(thisExchangeCoups.lstSales[0].id, thisExchangeCoups.lstSales[0].DynamicAttrList);
                        }
                    }

                    lstThisTicket.RemoveAll(p => p.order_id == currenCoupon.order_id);
                }

                // Both branches bind and add the coupon the same way, so the coupon type does not
                // change the result for KS.
                if (currenCoupon.couponTypeExend == "2")
                {
                    currenCoupon.check = true;
                    if (bindCouponItem(currenCoupon.ItemSKU, currenCoupon))
                    {
                        currenCoupon.check = true;
                        lstThisTicket.Add(currenCoupon);
                    }
                    else { return; }
                }
                else
                {
                    currenCoupon.check = true;
                    if (bindCouponItem(currenCoupon.ItemSKU, currenCoupon))
                    {
                        currenCoupon.check = true;
                        lstThisTicket.Add(currenCoupon);
                    }
                    else { return; }
                }

                // Same closing steps as the other branches: redraw the cards, clear the lookup,
                // and return focus to the code box for the next scan.
                this.couponBindExtend(lstcoupExchangItems);
                lstCurrenTicket.Clear();
                txtCouponCode.Text = string.Empty;
                this.txtCouponCode.Focus();
            }
        }

        /// <summary>
        /// Rebuilds flpCoupon from scratch, one UCCoupon per CoupExchangItem. A null or empty list
        /// leaves the panel empty.
        /// </summary>
        public void couponBindExtend(List<CoupExchangItem> lstCoupExItem)
        {
            this.flpCoupon.Controls.Clear();
            if (lstCoupExItem != null && lstCoupExItem.Count > 0)
            {
                foreach (var item in lstCoupExItem)
                {
                    UCCoupon ucCoup = new UCCoupon();
                    // Removing each handler before adding it guarantees a single subscription, so
                    // a click raises SelectedExchangItem_click and SelectedCoup_click once each.
                    ucCoup.SetExchangItem -= SelectedExchangItem_click;
                    ucCoup.SetExchangItem += SelectedExchangItem_click;
                    ucCoup.SetCoupon -= this.SelectedCoup_click;
                    ucCoup.SetCoupon += this.SelectedCoup_click;
                    // The card's Tag is the key SelectedCoup_click matches on: order_id for "DY"
                    // and "KS", couponCode for every other PayType. This comparison is
                    // case-sensitive.
                    ucCoup.Tag = this.PayType == "DY" ||
                                 this.PayType == "KS"
                                    ? item.coupon.order_id : item.coupon.couponCode;
                    // The card is named after the first sale's id, so every CoupExchangItem passed
                    // in needs at least one entry in lstSales.
                    ucCoup.Name = item.lstSales[0].id;

                    ucCoup.SetDataSource(item);
                    this.flpCoupon.Controls.Add(ucCoup);
                }
            }
        }

        /// <summary>
        /// Click handler for the coupon-type buttons. Each button's Tag holds the PayType code
        /// passed to ShownCoupon.
        /// </summary>
        public void CouponTypePtbClick(object sender,EventArgs e)
        {
            var otherBtn = (UCButton)sender;
            ShownCoupon(otherBtn.Tag.ToString());
        }

        /// <summary>
        /// 转换电子券类型
        /// </summary>
        /// <param name="strcouponType"></param>
        public void ShownCoupon(string strcouponType)
        {
            // Switching away from a non-empty PayType that has cards listed needs checks first.
            // With no current type, the same type, or no cards, the buttons are restyled straight
            // away.
            if (this.PayType.Length > 0 &&
                string.Compare(this.PayType,strcouponType,true) != 0 &&
                lstcoupExchangItems != null && lstcoupExchangItems.Count > 0)
            {
                // Any card whose coupon is still checked blocks the switch, so redemption state
                // from one PayType cannot mix with another.
                var existsCoup = lstcoupExchangItems.FindAll(p => p.coupon.check).ToList();
                if (existsCoup != null && existsCoup.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("列表中已有需核销的券不允许切换,需切换请先删除券", "代金券");
                    return;
                }

                // Answering No keeps the current type and data. Confirming clears the form's
                // coupon data before the new type is applied.
                DialogResult li = DrasaRiaMessageBox.ShowConfirmMsg("确定切换核销券类型", "确定");
                if (li == DialogResult.No)
                {
                    return;
                }
                this.clearData();
            }

            // Each case fills one button with GetColor and white text and resets the other buttons
            // to white with black text, then stores the code and its display name. The "YHQ" case
            // highlights btnYHQ1, and the "KS" case highlights btnYHQ.
            switch (strcouponType)
            {
                case "YHQ":
                    this.btnYHQ1.FillColor = this.GetColor();
                    this.btnYHQ1.BtnForeColor = System.Drawing.Color.White;
                    this.btnYHQ.FillColor = System.Drawing.Color.White;
                    this.btnYHQ.BtnForeColor = System.Drawing.Color.Black;
                    this.btnMTCY.FillColor = System.Drawing.Color.White;
                    this.btnMTCY.BtnForeColor = System.Drawing.Color.Black;
                    this.btnMTLS.FillColor = System.Drawing.Color.White;
                    this.btnMTLS.BtnForeColor = System.Drawing.Color.Black;
                    this.btnDY.FillColor = System.Drawing.Color.White;
                    this.btnDY.BtnForeColor = System.Drawing.Color.Black;
                    this.PayType = strcouponType;
                    this.PayTypeName = "优惠券";
                    break;
                case "DY":
                    this.btnDY.FillColor = this.GetColor();
                    this.btnDY.BtnForeColor = System.Drawing.Color.White;
                    this.btnMTCY.FillColor = System.Drawing.Color.White;
                    this.btnMTCY.BtnForeColor = System.Drawing.Color.Black;
                    this.btnMTLS.FillColor = System.Drawing.Color.White;
                    this.btnMTLS.BtnForeColor = System.Drawing.Color.Black;
                    this.btnYHQ1.FillColor = System.Drawing.Color.White;
                    this.btnYHQ1.BtnForeColor = System.Drawing.Color.Black;
                    this.btnYHQ.FillColor = System.Drawing.Color.White;
                    this.btnYHQ.BtnForeColor = System.Drawing.Color.Black;
                    this.PayType = strcouponType;
                    this.PayTypeName = "抖音券";
                    break;
                case "MTLS":
                    this.btnMTLS.FillColor = this.GetColor();
                    this.btnMTLS.BtnForeColor = System.Drawing.Color.White;
                    this.btnDY.FillColor = System.Drawing.Color.White;
                    this.btnDY.BtnForeColor = System.Drawing.Color.Black;
                    this.btnMTCY.FillColor = System.Drawing.Color.White;
                    this.btnMTCY.BtnForeColor = System.Drawing.Color.Black;
                    this.btnYHQ1.FillColor = System.Drawing.Color.White;
                    this.btnYHQ1.BtnForeColor = System.Drawing.Color.Black;
                    this.btnYHQ.FillColor = System.Drawing.Color.White;
                    this.btnYHQ.BtnForeColor = System.Drawing.Color.Black;
                    this.PayType = strcouponType;
                    this.PayTypeName = "美团零售";
                    break;
                case "KS":
                    this.btnYHQ.FillColor = this.GetColor();
                    this.btnYHQ.BtnForeColor = System.Drawing.Color.White;
                    this.btnYHQ1.FillColor = System.Drawing.Color.White;
                    this.btnYHQ1.BtnForeColor = System.Drawing.Color.Black;
                    this.btnMTCY.FillColor = System.Drawing.Color.White;
                    this.btnMTCY.BtnForeColor = System.Drawing.Color.Black;
                    this.btnMTLS.FillColor = System.Drawing.Color.White;
                    this.btnMTLS.BtnForeColor = System.Drawing.Color.Black;
                    this.btnDY.FillColor = System.Drawing.Color.White;
                    this.btnDY.BtnForeColor = System.Drawing.Color.Black;
                    this.PayType = strcouponType;
                    this.PayTypeName = "快手";
                    break;
                // The default branch covers "MTCY" and any unrecognised code. An unknown code is
                // stored as PayType as it stands, while btnMTCY is highlighted and the display
                // name is the one used for "MTCY".
                default:
                    this.btnMTCY.FillColor = this.GetColor();
                    this.btnMTCY.BtnForeColor = System.Drawing.Color.White;
                    this.btnDY.FillColor = System.Drawing.Color.White;
                    this.btnDY.BtnForeColor = System.Drawing.Color.Black;
                    this.btnMTLS.FillColor = System.Drawing.Color.White;
                    this.btnMTLS.BtnForeColor = System.Drawing.Color.Black;
                    this.btnYHQ1.FillColor = System.Drawing.Color.White;
                    this.btnYHQ1.BtnForeColor = System.Drawing.Color.Black;
                    this.btnYHQ.FillColor = System.Drawing.Color.White;
                    this.btnYHQ.BtnForeColor = System.Drawing.Color.Black;
                    this.PayType = strcouponType;
                    this.PayTypeName = "美团餐饮";
                    break;
            }
        }

        /// <summary>
        /// Picks the starting coupon type. An explicit code wins; otherwise the store's
        /// bindingStatus JSON decides. Any exception is swallowed, leaving PayType as it was.
        /// </summary>
        public void ShownCouponType(string strCouponType)
        {
            try
            {
                // Both tests reject only the empty string. A null code is also caught by
                // IsNullOrEmpty and falls through to the store settings.
                if (strCouponType != "" && !string.IsNullOrEmpty(strCouponType))
                {
                    ShownCoupon(strCouponType);
                }
                else
                {
                    // Without store info or bindingStatus, no type is selected and the buttons
                    // keep their current look.
                    var storeMaster = SysConfig.GetInstance().G_StoreInfo;
                    if (storeMaster != null && storeMaster.bindingStatus != null)
                    {
                        JsonFile<CommDJQ> json = new JsonFile<CommDJQ>();
                        var cmpBind = json.GetInstanceByStr(storeMaster.bindingStatus);
                        // Flags are tested in the order dy, mttg, mttgl, ks, and the first one
                        // equal to "1" wins. For example, a store with both mttg and ks set to "1"
                        // starts on "MTCY". If no flag is "1", nothing is selected.
                        if (cmpBind.dy != null && cmpBind.dy == "1")
                        {
                            ShownCoupon("DY");
                        }
                        else if (cmpBind.mttg != null && cmpBind.mttg == "1")
                        {
                            ShownCoupon("MTCY");
                        }
                        else if (cmpBind.mttgl != null && cmpBind.mttgl == "1")
                        {
                            ShownCoupon("MTLS");
                        }else if(cmpBind.ks != null && cmpBind.ks == "1")
                        {
                            ShownCoupon("KS");
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The sender is the CoupExchangItem behind the clicked card. The method finds that card in
        /// flpCoupon by Tag, flips its coupon's check flag in both lstThisTicket and
        /// lstcoupExchangItems, and redraws.
        /// </summary>
        public void SelectedCoup_click(object sender, UCCoupon row)
        {
            // A direct cast: a sender of any other type throws instead of giving null.
            var couExpon = (CoupExchangItem)sender;

            if (couExpon != null && this.flpCoupon.Controls != null && this.flpCoupon.Controls.Count > 0)
            {
                for (int i = 0; i < this.flpCoupon.Controls.Count; i++)
                {
                    if (this.flpCoupon.Controls[i] is DrasaRia.MainMenu.UCControl.UCCoupon)
                    {
                        DrasaRia.MainMenu.UCControl.UCCoupon otherBtn = (DrasaRia.MainMenu.UCControl.UCCoupon)this.flpCoupon.Controls[i];
                        bool isShow = false;
                        // DY cards are matched by order_id, the same key couponBindExtend stored
                        // in Tag.
                        if (string.Compare(this.PayType, "DY", true) == 0)
                        {
                            if (otherBtn != null && otherBtn.Tag.ToString() == couExpon.coupon.order_id)
                            {
                                // Unchecking a card removes it from redemption without deleting
                                // it, so the operator can check it again later.
                                if (couExpon.coupon.check == true)
                                {
                                    // Type "3" entries may share a couponCode, so every match is
                                    // unchecked. Other types update only the first match.
                                    if (couExpon.coupon.couponTypeExend == "3")
                                    {
                                        lstThisTicket.FindAll(p => p.couponCode == couExpon.coupon.couponCode).ToList().ForEach(p => p.check = false);
                                    }
                                    else
                                    {
                                        lstThisTicket.Find(p => p.couponCode == couExpon.coupon.couponCode).check = false;
                                    }

                                    // The card list holds its own coupon object, so its flag is
                                    // set separately to keep the redraw in step with
                                    // lstThisTicket.
                                    lstcoupExchangItems.Find(p => p.coupon.couponCode == couExpon.coupon.couponCode).coupon.check = false;
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                    // Unchecking also discards the chosen flavours. Every option's
                                    // isCheck is cleared, the cleared list goes through
                                    // FlavorSelected, and Define5 and the flavour label are
                                    // emptied.
                                    if (otherBtn.SalesDetail.DynamicAttrList != null && otherBtn.SalesDetail.DynamicAttrList.Count > 0)
                                    {
                                        otherBtn.SalesDetail.DynamicAttrList.ForEach(p=>
                                        {
                                            p.allAttr.ForEach(c=> {
                                                c.isCheck = "";
                                            });
                                        });
                                        FlavorSelected(otherBtn.SalesDetail.id, otherBtn.SalesDetail.DynamicAttrList);
                                        otherBtn.SalesDetail.Define5 = "";
                                        otherBtn.lblkouwei.Text = "";
                                    }
                                }
                                else if (couExpon.coupon.check == false)
                                {
                                    // Checking a card marks every lstThisTicket entry with that
                                    // couponCode and sets isShow, so ShowFlavor asks for flavours
                                    // when the item has any.
                                    lstThisTicket.FindAll(p => p.couponCode == couExpon.coupon.couponCode).ToList().ForEach(p => p.check = true);
                                    lstcoupExchangItems.Find(p => p.coupon.couponCode == couExpon.coupon.couponCode).coupon.check = true;
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                    isShow = true;
                                }

                                ShowFlavor(otherBtn, isShow);

                                // The panel is rebuilt from lstcoupExchangItems so each card
                                // reflects the new check flag.
                                this.flpCoupon.Controls.Clear();
                                this.couponBindExtend(lstcoupExchangItems);
                                // The loop stops after the first match because the controls it was
                                // walking have just been replaced.
                                break;
                            }
                        }
                        else
                        {
                            isShow = false;
                            // For non-DY types the key is order_id under "KS" and couponCode
                            // otherwise, mirroring the Tag set in couponBindExtend.
                            if (otherBtn != null && otherBtn.Tag.ToString() == (this.PayType == "KS" ? couExpon.coupon.order_id : couExpon.coupon.couponCode))
                            {
                                if (couExpon.coupon.check == true)
                                {

                                    // Outside DY, every entry with this couponCode is unchecked,
                                    // whatever its coupon type.
                                    lstThisTicket.FindAll(p => p.couponCode == couExpon.coupon.couponCode).ToList().ForEach(p => p.check = false);
                                    lstcoupExchangItems.Find(p => p.coupon.couponCode == couExpon.coupon.couponCode).coupon.check = false;
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                    if (otherBtn.SalesDetail.DynamicAttrList != null && otherBtn.SalesDetail.DynamicAttrList.Count > 0)
                                    {
                                        otherBtn.SalesDetail.DynamicAttrList.ForEach(p =>
                                        {
                                            p.allAttr.ForEach(c => {
                                                c.isCheck = "";
                                            });
                                        });
                                        FlavorSelected(otherBtn.SalesDetail.id, otherBtn.SalesDetail.DynamicAttrList);
                                        otherBtn.SalesDetail.Define5 = "";
                                        otherBtn.lblkouwei.Text = "";
                                    }
                                }
                                else if (couExpon.coupon.check == false)
                                {
                                    lstThisTicket.FindAll(p => p.couponCode == couExpon.coupon.couponCode).ToList().ForEach(p => p.check = true);
                                    lstcoupExchangItems.Find(p => p.coupon.couponCode == couExpon.coupon.couponCode).coupon.check = true;
                                    this.txtCouponCode.Focus();
                                    this.txtCouponCode.SelectAll();
                                    isShow = true;
                                }

                                // The flavour dialog opens before the redraw, so the label set in
                                // ShowFlavor belongs to the card that is about to be replaced.
                                ShowFlavor(otherBtn, isShow);

                                this.flpCoupon.Controls.Clear();
                                this.couponBindExtend(lstcoupExchangItems);
                                break;
                            }
                        }
                           
                    }
                }
            }

            // Focus returns to the code box even when no card matched.
            this.txtCouponCode.Focus();
        }

        /// <summary>
        /// Opens the flavour picker only when open is true and the item has dynamic attributes;
        /// otherwise it does nothing.
        /// </summary>
        private void ShowFlavor(UCCoupon otherBtn,bool open)
        {
            if (otherBtn.SalesDetail.DynamicAttrList != null && otherBtn.SalesDetail.DynamicAttrList.Count > 0 && open)
            {
                using (FrmFlavor frm = new FrmFlavor(otherBtn.SalesDetail, this.pnlTilte.BackColor))
                {
                    // Choices made in the dialog flow back through this form's FlavorSelected
                    // while the dialog is open.
                    frm.FlavorSelected += FlavorSelected;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    // ShowDialog blocks until the picker closes, and the using block disposes it
                    // afterwards.
                    frm.ShowDialog(this);
                    // The label is cleared first and refilled only if Define5 holds a choice, so
                    // closing the picker without a choice leaves the label blank.
                    otherBtn.lblkouwei.Text = "";
                    if (!string.IsNullOrEmpty(otherBtn.SalesDetail.Define5))
                    {
                        otherBtn.lblkouwei.Text = String.Format("已选口味:{0}", otherBtn.SalesDetail.Define5);
                    }
                }
            }
        }
    }
}
