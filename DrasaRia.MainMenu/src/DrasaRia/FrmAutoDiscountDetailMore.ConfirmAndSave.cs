/*
 * Confirms the sales-line detail dialog and keeps its keypad, subtotal and variant selection in
 * step. btnOK_Click checks quantity and price against the authorising staff's discount limits, the
 * cost price and the lowest price. It can then write a changed price locally or through
 * SaveItemByCloud, checks the addition choices with ChoiceAdditionData, and closes with
 * DialogResult.OK and the Return* values filled. The text-change and key-press handlers share
 * tmpQty, tmpXianjia and qty to keep lblXiaoji current, and textFocu tells btnCancel_Click which
 * box to shorten. Selecting a variant row sets oldSalesPrice, curItemCode, curItemId and styleId,
 * which the confirm path reads later.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.MainMenu;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia
{
    public partial class FrmAutoDiscountDetailMore : BaseForm
    {
        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                decimal qtyDeci;
                qtyDeci = 0;
                // An unparsable quantity is rejected like a quantity of zero or less.
                if (decimal.TryParse( txtQty.Text.Trim() , out qtyDeci))
                {
                    // The quantity must satisfy 0 < quantity <= 100000, so 0.5 passes and
                    // 100000.01 is rejected. Each rejection keeps the dialog open with focus back
                    // in the quantity box.
                    if (qtyDeci<=0)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的数量,不允许少于等于0.", "数量");
                        this.txtQty.Focus();
                        return;
                    }
                    if (qtyDeci > 100000)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入正确的数量,数量不允许超过10万.", "数量");
                        this.txtQty.Focus();
                        return;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的数量,不允许少于等于0.", "数量");
                    this.txtQty.Focus();
                    return;
                }

                decimal xianjiaDeci;

                xianjiaDeci = 0;

                // An unparsable price is rejected before any authority check.
                if (decimal.TryParse(this.txtXianjia.Text.Trim(), out xianjiaDeci))
                {
                    // The entered price is parsed a second time through DataParse.GetDecimal so
                    // that it can be compared with oldSalesPrice. oldSalesPrice is the baseline
                    // written when a variant row is selected.
                    var tmpXianJia = DataParse.GetDecimal(this.txtXianjia.Text.Trim());
                    //判断商品是否异价销售;
                    if (!IsUpdate)
                    {
                        // When IsUpdate is false, a price that differs from the baseline needs an
                        // authority entry. A price equal to the baseline only needs DicAuthority
                        // to hold at least one entry.
                        if (oldSalesPrice != tmpXianJia)
                        {
                            // Without price jurisdiction an approver must be obtained for the
                            // ModifyingAmount rule. The approver becomes the only entry in
                            // DicAuthority, and a null result aborts the confirm.
                            if (!priceJurisdiction)
                            {
                                //无权限对手机号授权;
                                var staffMaster = GetApproveStaffByRule(Authorize.ModifyingAmount, StaffCode, "");
                                if (staffMaster != null)
                                {
                                    var list = new List<DictionaryEntry>();
                                    list.Add(new DictionaryEntry { Key = "Price", Value = staffMaster });
                                    DicAuthority = list;
                                }
                                else
                                {
                                    this.txtXianjia.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                // A missing or empty list is replaced by one holding the login
                                // staff entry.
                                if (DicAuthority == null || DicAuthority.Count == 0)
                                {
                                    DicAuthority = new List<DictionaryEntry> { new DictionaryEntry { Key = "Price", Value = SysConfig.GetInstance().G_LoginStaff } };
                                }
                            }
                        }
                        else
                        {
                            if (DicAuthority == null || DicAuthority.Count == 0)
                            {
                                DicAuthority = new List<DictionaryEntry> { new DictionaryEntry { Key = "Price", Value = SysConfig.GetInstance().G_LoginStaff } };
                            }
                        }
                    }
                    ///取员工授权里折扣率,折扣率不为空则判断打折金额不允许低于折扣;
                    var SalesStaffMaster = DicAuthority.First().Value as StaffMaster;
                    // The discount limits always come from the first entry in DicAuthority, which
                    // is either the login staff or an approver set above.
                    decimal MinDiscount = SalesStaffMaster.MinDiscount;
                    decimal MinDiscountValue = SalesStaffMaster.MinDiscountValue;
                    // MinDiscount is a percentage of the original price that may be given up. For
                    // example, price 50 with MinDiscount 90 gives 50 * (100 - 90) / 100 = 5.
                    decimal MinDiscountAmount = price * (100.00M - MinDiscount) / 100;
                    // The amount range and discount-floor checks run only when the entered price
                    // differs from the baseline. An unchanged price skips straight to the
                    // cost-price check.
                    if (oldSalesPrice != tmpXianJia)
                    {
                        if (DataParse.GetDecimal(this.txtXianjia.Text.Trim()) < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入正确的金额,金额不允许小于0.", "金额");
                            this.txtXianjia.Focus();
                            return;
                        }
                        if (DataParse.GetDecimal(this.txtXianjia.Text.Trim()) > 100000000)
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入正确的金额,金额不允许超过1亿.", "金额");
                            this.txtXianjia.Focus();
                            return;
                        }
                        //是否存在授权商品让利金额;
                        if (MinDiscountValue > 0)
                        {
                            // MinDiscountAmount becomes the smaller of the percentage allowance
                            // and MinDiscountValue. With an allowance of 5 and a MinDiscountValue
                            // of 3, diffAmt is -2 and the result is 3. With a MinDiscountValue of
                            // 8, diffAmt is 3 and the result stays 5.
                            var diffAmt = MinDiscountValue - MinDiscountAmount;
                            decimal maxDiscountAmt = 0.00M;
                            if (diffAmt < 0)
                            {
                                maxDiscountAmt = MinDiscountValue;
                            }
                            else
                            {
                                maxDiscountAmt = MinDiscountAmount;
                            }
                            MinDiscountAmount = maxDiscountAmt;
                        }
                        //判断折后金额是否低于授权最低折扣;
                        if (price - DataParse.GetDecimal(this.txtXianjia.Text.Trim()) > MinDiscountAmount && priceJurisdiction
                            && !SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                        {
                            // The floor is only checked when priceJurisdiction holds and the login
                            // code is not "1001". For example, price 50, allowance 3 and an
                            // entered 46 gives a reduction of 4, which is more than 3, and the
                            // message shows a floor of 47.00. If the authorising entry belongs to
                            // another staff member, the price is rejected outright.
                            if (StaffCode != SalesStaffMaster.StaffCode)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("折后金额不允许低于[{0}]金额.", (price - MinDiscountAmount).ToString("N2")), "金额");
                                this.txtXianjia.Focus();
                                return;
                            }
                            else if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("折后金额不允许低于[{0}]元,是否授权.", (price - MinDiscountAmount).ToString("N2")), "金额", null) == DialogResult.No)
                            {
                                this.txtXianjia.Focus();
                                return;
                            }
                            else
                            {
                                // When the user agrees to authorise, the approver replaces
                                // DicAuthority and PerformClick runs this handler again from the
                                // start. The second run evaluates the price with the approver's
                                // limits. The return keeps this first run from continuing with
                                // stale values.
                                var approveStaff = GetApproveStaffByRule(Authorize.ModifyingAmount, StaffCode, "");
                                if (approveStaff != null)
                                {
                                    var list = new List<DictionaryEntry>();
                                    list.Add(new DictionaryEntry { Key = "Price", Value = approveStaff });
                                    DicAuthority = list;
                                    btnOK.PerformClick();
                                    return;
                                }
                                else
                                {
                                    this.txtXianjia.Focus();
                                    return;
                                }
                            }
                        }
                    }
                    
                }
                else
                {
                    // A price text that cannot be parsed ends here, before any cost, salesman or
                    // addition checks.
                    DrasaRiaMessageBox.ShowMsg("请输入正确的金额,金额不允许小于0.", "金额");
                    this.txtXianjia.Focus();
                    return;
                }
                //开启零售价不允许小于成本价验证;
                if (SysConfig.GetInstance().G_BaseParamConfig != null &&
                    SysConfig.GetInstance().G_BaseParamConfig.SalesPriceIsLowCostPrice)
                {
                    //销售价低于成本价提示;
                    if (xianjiaDeci < Params.CostPrice)
                    {
                        // The cost-price rule applies only when the base parameter config exists
                        // and enables it. It compares the parsed price, not the rounded
                        // ReturnPrice.
                        DrasaRiaMessageBox.ShowMsg("当前销售金额不允许低于成本价！\r\n请到：其他-参数设置-设置！");
                        this.txtXianjia.Focus();
                        return;
                    }
                }
                // From here on the inputs are accepted and the Return* values are filled. Later
                // checks can still return, and the dialog then stays open with these values
                // already set.
                this.ReturnQty = DataParse.GetDecimal(qtyDeci, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                // Math.Round without a mode rounds to even at the midpoint, so 12.345 becomes
                // 12.34 and 12.355 becomes 12.36.
                this.ReturnPrice = Math.Round(xianjiaDeci,2);
                var tmpSalesmanCode = txtStaffName.Text.Trim();
                StaffMaster staffMaster2 = null;
                // A salesman is checked only when SalesmanCode is set. The looked-up staff must
                // exist and its name must match the text box ignoring case, and otherwise the
                // confirm stops.
                if (!string.IsNullOrEmpty(this.SalesmanCode))
                {
                    staffMaster2 = StaffBLL.GetInstance().GetModelByStaffCode(this.SalesmanCode);
                    //输入的导购员无效;
                    if (staffMaster2 == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("导购员无效，请重新输入！");
                        this.txtStaffName.Focus();
                        return;
                    }

                    //输入的导购姓名与输入编号对应的员工名称不一致;
                    if (string.Compare(staffMaster2.StaffName, tmpSalesmanCode, true) != 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("导购员无效，请重新输入！");
                        this.txtStaffName.Focus();
                        return;
                    }
                }
                // The salesperson fields on Params are either filled from the validated staff or
                // reset to empty strings and a deduct rate of 0. This keeps an earlier salesman
                // from lingering.
                if (staffMaster2 != null)
                {
                    Params.SalespersonCode = staffMaster2.StaffCode;
                    Params.SalespersonName = staffMaster2.StaffName;
                    Params.SalespersonId = staffMaster2.Id;
                    Params.SalesDeductRate = staffMaster2.SalesDeductRate;
                }
                else
                {
                    Params.SalespersonCode = string.Empty;
                    Params.SalespersonName = string.Empty;
                    Params.SalespersonId = string.Empty;
                    Params.SalesDeductRate = 0;
                }
                //最低售价功能;
                if (SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice && SalesItem!=null && SalesItem.lowestPrice>0 &&
                    ReturnPrice<SalesItem.lowestPrice && !SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                {
                    // The lowest-price rule compares the rounded ReturnPrice. It is skipped for
                    // login code "1001", when the config flag is off, when SalesItem is null, or
                    // when lowestPrice is 0 or less.
                    DrasaRiaMessageBox.ShowMsg("不允许低于最低销价,\r\n请前往云后台更改参数设置'最低售价限制'");
                    return;
                }

                //==平板---手机 改价修改零售价，并把修改的单价、所修改的商品发送约云后台--------------
                var isUpdatePrice = false;
                // Only with handSyncFlag set is the item's stored price changed. The change is
                // logged before the write is attempted.
                if (handSyncFlag)
                {
                    //零售价改变：修改云后台的零售价，不改变数量
                    string chgStr = string.Format("改数量/改价:用户{0}修改商品{1}价格，原零售价：{2}->修改为：{3}"
                                                , StaffCode, Params.ItemName, Params.SalesPrice, this.txtXianjia.Text.Trim());

                    DrasaRia.TLog.Log.SaveLogByBusiness(chgStr);
                        
                    var itemStatus = "失败";
                    // With no store system code the price is written to the local item tables.
                    // Otherwise SaveItemByCloud sends it to the server and writes it locally only
                    // after the server accepts it.
                    if (SysConfig.GetInstance().StoreSysCodeIsNull )
                    {
                        //更新 商品价格(商品代码，售价)
                        if (ItemBLL.getInstance().ChangeItemPrice(curItemCode, xianjiaDeci)>=0)
                        {
                            // The local write counts as successful once the item price is changed;
                            // for style "1" the style-level price must be updated too.
                            if (styleId != "1" || ItemBLL.getInstance().ChangeSpuItemPrice(Params.SpuId, xianjiaDeci) >= 0)
                            {
                                itemStatus = "成功";
                                DrasaRia.TLog.Log.SaveLogByBusiness("改数量/改价:" + chgStr +"单机版更新本地商品价格!");
                                isUpdatePrice = true;
                            }
                        }
                    }
                    else
                    {
                        //================新增云端更新商品方法=============
                        SaveItemByCloud(xianjiaDeci, ref itemStatus);
                    }

                    // itemStatus starts as "失败" and is changed only by a successful write.
                    // ItemChange is raised only on success, and the same holds for
                    // ReturnUpdatePrice.
                    if (itemStatus.Equals("成功"))
                    {
                        SysConfig.GetInstance().ItemChange = true;
                        isUpdatePrice = true;
                    }
                }
                this.ReturnUpdatePrice = isUpdatePrice;
                //==平板---手机 改价修改零售价，并把修改的单价、所修改的商品发送约云后台----------   
                this.ReturnReMark = this.txtRemark.Text.Trim();
                // ReturnItemSelect takes CurItem, then gets the spuId and the dynamic attribute
                // list that the caller needs when changing the item.
                this.ReturnItemSelect = this.CurItem;
                //新增款式ID的返回，方便修改商品时传值
                this.ReturnItemSelect.SpuId = spuId;
                this.ReturnItemSelect.ReturnDynamicAttrList = itemDynamicAttrList;
                //验证是否选择的加料数据,添加每个加料组合的顺序序列;
                if (!this.ChoiceAdditionData(true))
                {
                    // A failed addition check keeps the dialog open. The quantity, price and
                    // salesman values set above stay in place until the next confirm.
                    return;
                }
                //清除控件数据;
                this.ClearControl();
                //清除子弹内存;
                this.DisposeMemory();
                // The controls are cleared and memory released before DialogResult is set, because
                // setting it closes a modal form.
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception is only logged with its message. The dialog stays open and the
                // user sees no message.
                DrasaRia.TLog.Log.SaveLogByError("FrmAutoDiscountDetailMore:" + ex.Message);
            }
        }

        /// <summary>
        /// 更新商品 通过云端；
        /// </summary>
        /// <param name="retailPrice"></param>
        /// <param name="strMes"></param>

        private void SaveItemByCloud(decimal retailPrice,ref string strMes)
        {
            // Sends a one-row table keyed by itemId; the price column is wholePrice1 in wholesale
            // mode and retailPrice otherwise. strMes becomes "成功" only when the server returns
            // code "0" and the local item write succeeds, for style "1" the style write too.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // A network failure shows and logs a message and returns with strMes unchanged, so
                // the caller's status stays "失败".
                if (!GetNetStateIsOk(false))
                {
                    var mes = "网络环境不可用，修改商品价格资料将不能上传至云端！";
                    DrasaRiaMessageBox.ShowMsg(mes);
                    DrasaRia.TLog.Log.SaveLogByBusiness(mes);
                    return;
                }
                //上传商品进行修改;
                var dt = new DataTable();
                // The upload is a one-row table. The string column itemId holds curItemId, and one
                // decimal column holds the new price.
                var dc = new DataColumn { DataType = Type.GetType("System.String"), ColumnName = "itemId" };
                dt.Columns.Add(dc);
                var priceField = "retailPrice";
                // In wholesale mode the price goes to wholePrice1 instead of retailPrice. The
                // local write further down uses the same value either way.
                if (SysConfig.GetInstance().G_SalesStatusEnum == Common.SalesStatusEnum.WHOLESALE)
                {
                    priceField = "wholePrice1";
                }
                dc = new DataColumn { DataType = Type.GetType("System.Decimal"), ColumnName = priceField };
                dt.Columns.Add(dc);
                var dr = dt.NewRow();
                dr["itemId"] = curItemId;
                dr[priceField] = retailPrice;
                dt.Rows.Add(dr);
                dt.AcceptChanges();

                var upData = new TransData
                {
                    updateData = dt
                };
                var json = new JsonFile<TransData>();
                var strData = json.GetJsonString(upData);
                if (!string.IsNullOrEmpty(strData))
                {
                    ResultModel<ReturnUpdateItemsInfo> result = null;
                    // FrmWaiting runs the delegate while its modal dialog is shown. result is
                    // assigned inside the delegate and read after ShowDialog returns.
                    var uploadDialog = new FrmWaiting(delegate
                    {
                        result = HttpPostBLL.UpdateItemsInfo(strData);
                    }, PostType.UpdateItemsInfo, "正在更新商品价格,请稍后......", false, true);
                    uploadDialog.StartPosition = FormStartPosition.CenterScreen;
                    uploadDialog.ShowDialog();
                    var logStr = String.Format("当前用户{0},同步商品价格至云端,商品{1}原始零售价:{2}-->修改后价格{3}"
                                                        , StaffCode, Params.ItemCode + "(" + Params.ItemName + ")", Params.SalesPrice, retailPrice);
                    var iMessage = "";
                    // A non-empty Message on the waiting dialog counts as a failed upload and ends
                    // the method before result is examined.
                    if (!string.IsNullOrEmpty(uploadDialog.Message))
                    {
                        TLog.Log.SaveLogByBusiness("改数量/改价:" + logStr + " 失败，原因是：" + uploadDialog.Message);
                        DrasaRiaMessageBox.ShowMsg(uploadDialog.Message);
                        return;
                    }
                    // When IsSuccess is false, ErrorMessage replaces the default text and is
                    // logged, but only if it is non-empty.
                    if (!result.IsSuccess)
                    {
                        iMessage = "更新商品价格失败";
                        if (!string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            iMessage = result.ErrorMessage;
                            TLog.Log.SaveLogByBusiness("改数量/改价:" + logStr + " 失败，原因是：" + iMessage);
                        }
                        DrasaRiaMessageBox.ShowMsg(logStr);
                        return;
                    }
                    else
                    {
                        // iMessage keeps the server's msg, or an empty string, for the failure
                        // logs below.
                        iMessage = result.Data != null && !string.IsNullOrEmpty(result.Data.msg) ? result.Data.msg : "";
                        if (result.Data != null)
                        {
                            // Only a code of "0" counts as accepted. The local item write, plus
                            // the style-level write for style "1", must also succeed before strMes
                            // becomes "成功". If a local write fails, the method ends silently and
                            // strMes is unchanged.
                            if (result.Data.code.Equals("0"))
                            {
                                //====单机版更新服务端和本地零售价===============
                                if (ItemBLL.getInstance().ChangeItemPrice(curItemCode, retailPrice) >= 0)
                                {
                                    if (styleId != "1" || ItemBLL.getInstance().ChangeSpuItemPrice(Params.SpuId, retailPrice) >= 0)
                                    {
                                        strMes = "成功";
                                        DrasaRiaMessageBox.ShowMsg("更新商品价格成功");
                                        DrasaRia.TLog.Log.SaveLogByBusiness("改数量/改价:" + logStr + " 成功 ");
                                        return;
                                    }
                                }
                                
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                                TLog.Log.SaveLogByBusiness("改数量/改价:" + logStr + " 失败 " + iMessage);
                                return;
                            }
                        }
                        else
                        {
                            // A successful response with no Data is treated as a failure and
                            // logged with an empty reason.
                            DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                            TLog.Log.SaveLogByBusiness("改数量/改价:" + logStr + " 失败 " + iMessage);
                        }
                    }
                }
            }
                    
        }

        /// <summary>
        /// 选择加料方法
        /// </summary>
        /// <param name="showDialog"></param>
        /// <returns></returns>
        private bool ChoiceAdditionData(bool showDialog)
        {
            // Checks run only when both addition groups and additions exist, and otherwise the
            // method returns true. Only additions with IsChoice set and a positive SalesQty count
            // as chosen.
            if (this.LstAdditionGroup!=null && this.LstAdditionGroup.Count>0
                && this.LstAddition!=null && this.LstAddition.Count>0)
            {
                //先判断加料菜品有没有选择!
                var lstChoiceAddition = this.LstAddition.FindAll(p => p.IsChoice && p.SalesQty > 0);
                // With nothing chosen, any earlier returned additions are cleared so the caller
                // gets an empty list, and the check passes.
                if (lstChoiceAddition == null || lstChoiceAddition.Count == 0)
                {
                    if (this.ReturnLstAddition != null)
                    {
                        this.ReturnLstAddition.Clear();
                    }
                    return true;
                }
                //验证是否存在加料项【不可加选项】，还为选择数量
                foreach (var group in this.LstAdditionGroup)
                {
                    // In a single-choice group, the number chosen must reach selectMode. For
                    // example, selectMode "2" with one chosen item fails. The check runs only when
                    // showDialog is true and the group has additions.
                    if (group.IsSingleChoice)
                    {
                        //固定可选的验证时再验证是否选择限制数量!
                        if (showDialog)
                        {
                            var lstAdditions = this.LstAddition.FindAll(p => p.groupId.Equals(group.id));
                            if (lstAdditions != null && lstAdditions.Count > 0)
                            {
                                var lstChoiceAdditions = lstAdditions.FindAll(p => p.IsChoice && p.SalesQty>0);
                                var selectNum = DataParse.GetInt(group.selectMode);
                                if (lstChoiceAdditions == null || lstChoiceAdditions.Count == 0 || lstChoiceAdditions.Count < selectNum)
                                {
                                    DrasaRiaMessageBox.ShowMsg("固定可选加料组【" + group.groupName + "】还存在商品未选择!");
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In other groups, if any item is marked IsMustChoice, at least one of
                        // those items must be chosen. With showDialog false this check never
                        // blocks.
                        var lstMustAdditions = this.LstAddition.FindAll(p => p.groupId.Equals(group.id) && p.IsMustChoice);
                        if (lstMustAdditions != null && lstMustAdditions.Count > 0)
                        {
                            var lstChoiceMustAdditions = lstMustAdditions.FindAll(p => p.IsChoice && p.SalesQty>0);
                            if (lstChoiceMustAdditions == null || lstChoiceMustAdditions.Count == 0)
                            {
                                if(showDialog)
                                {
                                    DrasaRiaMessageBox.ShowMsg("必须加料组【" + group.groupName + "】还存在必选商品未选择!");
                                    return false;
                                }
                            }
                        }
                    }
                }
                // The returned groups follow the order of LstAdditionGroup, and only groups with a
                // chosen item are kept. Within each group the chosen items are sorted by lineNo.
                var choiceAdditions = this.LstAddition.FindAll(p => p.IsChoice && p.SalesQty>0);
                //设置已选择数据的加料组;
                if(choiceAdditions!=null && choiceAdditions.Count>0)
                {
                    var groups = choiceAdditions.GroupBy(g => g.groupId).Select(g => g.Key.ToString()).ToList();
                    ReturnLstAddition = new List<ItemAdditionMaster>();
                    ReturnLstAdditionGroup = new List<ItemAdditionGroupMaster>();
                    LstAdditionGroup.ForEach(g =>
                    {
                        
                        if (!string.IsNullOrEmpty(groups.Find(gs =>gs.Equals(g.id))))
                        {
                            ReturnLstAdditionGroup.Add(g);
                        }

                    });
                    
                    ReturnLstAdditionGroup.ForEach(g =>
                    {
                        var tmpAddition = choiceAdditions.FindAll(a => a.groupId.Equals(g.id));
                        if (tmpAddition != null && tmpAddition.Count>0)
                        {
                            //新增加料组内加料菜品按加料组序列排列;
                            tmpAddition = tmpAddition.OrderBy(a => a.lineNo).ToList();
                            // Deep clones go into ReturnLstAddition, so the quantity changes below
                            // do not touch the items in LstAddition.
                            ReturnLstAddition.AddRange(CommonClone.ObjClone<List<ItemAdditionMaster>>.DeepClone(tmpAddition));
                        }
                    });
                    if (this.ReturnLstAddition != null && this.ReturnLstAddition.Count>0)
                    {
                        this.ReturnLstAddition.ForEach(p =>
                        {
                            // On calls after the first, a chosen must-choice item gets mustSelNum
                            // multiplied by the quantity box, so mustSelNum 2 and quantity 3 give
                            // 6. The first call keeps the quantities as chosen.
                            if (p.IsChoice && p.IsMustChoice && !isFirstAddition)
                            {
                                p.SalesQty = p.mustSelNum * DataParse.GetDecimal(this.txtQty.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            }
                        });
                        // isFirstAddition is cleared only when some additions were returned.
                        isFirstAddition = false;
                        return true;
                    }
                }
                
            }
            return true;
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Acts as a backspace for the keypad. It removes the last character of the box chosen
            // by textFocu, so "12.5" becomes "12.". An empty box is only refocused, and any
            // textFocu other than 0 or 1 changes nothing.
            string arr = "";
            if (this.textFocu == 0)
            {
                arr = this.txtQty.Text;
            }
            else if (this.textFocu == 1)
            {
                arr = this.txtXianjia.Text;
            }

            if (!string.IsNullOrEmpty(arr))
            {
                if (this.textFocu == 0)
                {
                    this.txtQty.Text = arr.Substring(0, arr.Length - 1);
                }
                else if (this.textFocu == 1)
                {
                    this.txtXianjia.Text = arr.Substring(0, arr.Length - 1);
                }

                if (this.textFocu == 0)
                {
                    this.txtQty.Focus();
                }
                else if (this.textFocu == 1)
                {
                    this.txtXianjia.Focus();
                }
            }
            else
            {
                if (this.textFocu == 0)
                {
                    this.txtQty.Focus();
                }
                else if (this.textFocu == 1)
                {
                    this.txtXianjia.Focus();
                }
            }
        }
        /// <summary>
        /// 数量 获取焦点
        /// </summary>
        private void txtQty_Validating(object sender, CancelEventArgs e)
        {
            // Marks the quantity box as the target of the cancel button's backspace.
            textFocu = 0;
        }
        /// <summary>
        /// 金额 获取焦点
        /// </summary>
        private void txtXianjia_Validating(object sender, CancelEventArgs e)
        {
            textFocu = 1;
        }
        /// <summary>
        /// 数量
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            // With quantity jurisdiction, text that parses is used, empty text gives 0, and other
            // text falls back to tmpQty. Without jurisdiction tmpQty is always used.
            var qtyDeci = 0.00M;
            if (this.GetQtyJurisdiction())
            {
                decimal outQty;
                if (decimal.TryParse(this.txtQty.Text.Trim(), out outQty))
                {
                    qtyDeci = DataParse.GetDecimal(outQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                }
                else if (string.IsNullOrEmpty(this.txtQty.Text.Trim()))
                {
                    qtyDeci = 0;
                }
                else
                {
                    qtyDeci = DataParse.GetDecimal(tmpQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                }
            }
            else
            {
                qtyDeci = DataParse.GetDecimal(tmpQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            }
            //新零售版加料加价
            var additionPrice = CalcAdditionData();
            // The subtotal is quantity times the sum of the price and the addition surcharge,
            // rounded to 2 places. For example, quantity 3, price 12.5 and surcharge 1.5 give
            // 42.00.
            this.lblXiaoji.Text = Math.Round((qtyDeci) * (DataParse.GetDecimal(this.txtXianjia.Text.Trim()) + additionPrice), 2).ToString();
            // qty is kept so that txtXianjia_TextChanged can compute the subtotal without
            // reparsing the quantity box.
            this.qty = qtyDeci;
        }
        /// <summary>
        /// 金额
        /// </summary>
        private void txtXianjia_TextChanged(object sender, EventArgs e)
        {
            var xianjiaDeci = 0.00M;
            // GetXianjiaJurisdiction runs first so that priceJurisdiction is read fresh for this
            // text change.
            this.GetXianjiaJurisdiction();
            if (priceJurisdiction)
            {
                decimal outPrice;
                if (decimal.TryParse(this.txtXianjia.Text.Trim(), out outPrice))
                {
                    xianjiaDeci = DataParse.GetDecimal(outPrice);
                }
                else if (string.IsNullOrEmpty(this.txtXianjia.Text.Trim()))
                {
                    xianjiaDeci = 0;
                }
                else
                {
                    // Unparsable text falls back to tmpXianjia, the last value stored by the
                    // key-press or text-change handlers.
                    xianjiaDeci = tmpXianjia;
                }
            }
            else
            {
                xianjiaDeci = DataParse.GetDecimal(this.txtXianjia.Text.Trim());
            }
            //新零售版加料加价
            var additionPrice = CalcAdditionData();
            this.lblXiaoji.Text = Math.Round((qty) * (xianjiaDeci + additionPrice), 2).ToString();
            // tmpXianjia becomes the fallback for the next unparsable price text.
            this.tmpXianjia = xianjiaDeci;
        }
        /// <summary>
        /// 数量 获取焦点
        /// </summary>
        private void txtQty_Enter(object sender, EventArgs e)
        {
            this.textFocu = 0;
            // Entering the box sets the backspace target and rechecks quantity jurisdiction.
            this.GetQtyJurisdiction();
        }
        /// <summary>
        /// 金额 获取焦点
        /// </summary>
        private void txtXianjia_Enter(object sender, EventArgs e)
        {
            this.textFocu = 1;
            // Entering the box sets the backspace target and rechecks price jurisdiction.
            this.GetXianjiaJurisdiction();
        }

        /// <summary>
        /// 界面加载后事件
        /// </summary>
        private void FrmDiscountDetail_Shown(object sender, EventArgs e)
        {
            this.ChangeThemeByMs();
            this.SetFrmDiscountDetailUI();
            // The salesman, search and remark controls are enabled only when the store has a
            // system code.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                this.txtStaffName.Enabled = true;
                this.btnSearch.Enabled = true;
                this.txtRemark.Enabled = true;
            }
            this.FlpControlStyle(true);
            // When the store discount linkage is on, the price box is disabled and the price can
            // only come from variant selection.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                this.txtXianjia.Enabled = false;
            }
            //给按钮添加图片样式
            string icBtnBuyVipPath = DrasaRia.Common.Utils.GetFilePath(@"icon/SalesPic/cust_orange.png");
            // Images are applied only when the confirm icon path is non-empty. The cancel icon
            // path is loaded without its own check.
            if (!string.IsNullOrEmpty(icBtnBuyVipPath))
            {
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(icBtnBuyVipPath);
                btnOK.BackColor = Color.Transparent;
                icBtnBuyVipPath = DrasaRia.Common.Utils.GetFilePath(@"icon/SalesPic/button_cancel_default.png");
                this.btnClosed.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnClosed.BackgroundImage = Image.FromFile(icBtnBuyVipPath);
                this.btnClosed.BackColor = Color.Transparent;
                this.btnClosed.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// 特价KeyPress事件
        /// </summary>
        private void txtXianjia_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the key is inserted, so tmpStr is the text as it was before
            // this key. Code 8 is backspace.
            var tmpStr = this.txtXianjia.Text;
            if (string.IsNullOrEmpty(tmpStr) && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            //判断首位是不是.号,有'.'号则不可以输入'.'号!
            else if (!string.IsNullOrEmpty(tmpStr) && e.KeyChar == '.' && tmpStr.Contains("."))
            {
                e.Handled = true;
            }
            //金额总长度;
            else if (!string.IsNullOrEmpty(tmpStr) && tmpStr.Length > 8 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else if (tmpStr.Contains(".") && e.KeyChar != 8)
            {
                var tmpPrice = tmpStr.Substring(tmpStr.LastIndexOf('.') + 1);
                if (tmpPrice != null && tmpPrice.Length > 2)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }

            // Stores the pre-key text as tmpXianjia. Text that fails to parse leaves 0 in
            // tmpXianjia.
            decimal.TryParse(this.txtXianjia.Text, out this.tmpXianjia);
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same filter as the price box, except that the length limit starts at 8
            // characters instead of 9.
            var tmpStr = this.txtQty.Text;
            if (string.IsNullOrEmpty(tmpStr) && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            //判断首位是不是.号,有'.'号则不可以输入'.'号!
            else if (!string.IsNullOrEmpty(tmpStr) && e.KeyChar == '.' && tmpStr.Contains("."))
            {
                e.Handled = true;
            }
            //数量总长度;
            else if (!string.IsNullOrEmpty(tmpStr) && tmpStr.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else if (tmpStr.Contains(".") && e.KeyChar != 8)
            {
                var tmpPrice = tmpStr.Substring(tmpStr.LastIndexOf('.') + 1);
                if (tmpPrice != null && tmpPrice.Length > 2)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            // Stores the pre-key quantity as tmpQty, which txtQty_TextChanged uses as its
            // fallback. Text that fails to parse leaves 0.
            decimal.TryParse(this.txtQty.Text.Trim(), out this.tmpQty);
        }

        /// <summary>
        /// 是否开启快捷键;
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The search button only calls SetCsmShortcut.
            SetCsmShortcut();
        }

        private void ucSpecificationsRowList1_Selected(object sender, SelectSpecificationsEventArgs e)
        {
            // Rows carrying the highlight colour are reset to white before the current row is
            // highlighted, so at most one row keeps that colour.
            var selectColor = Color.FromArgb(149, 195, 133);
            foreach (var control in ucSpecificationsRowList1.Controls)
            {
                if (control is UCSpecificationsRow)
                {
                    if ((control as UCSpecificationsRow).BackColor == selectColor)
                    {
                        (control as UCSpecificationsRow).BackColor = Color.White;
                    }
                }
            }
            if (ucSpecificationsRowList1.CurrentUCSales != null)
            {
                CurrentUCSpecificationsRow = ucSpecificationsRowList1.CurrentUCSales;
                ucSpecificationsRowList1.CurrentUCSales.BackColor = selectColor;
                if (CurrentUCSpecificationsRow.salesItem != null)
                {
                    //更新零售价
                    var nRetailPrice = CurrentUCSpecificationsRow.salesItem.RetailPrice;
                    // styleId, curItemCode and curItemId are read later by btnOK_Click and
                    // SaveItemByCloud when a price change is written.
                    styleId = CurrentUCSpecificationsRow.salesItem.StyleId;
                    curItemCode = CurrentUCSpecificationsRow.salesItem.ItemCode;
                    curItemId = CurrentUCSpecificationsRow.salesItem.Id;

                    //第一次从销售明细跳转过来,要比较零售价与Params里的零售价;
                    if (this.isFirstSpecification)
                    {
                        // On the first selection, the price from Params overrides the row's retail
                        // price so that an edited line keeps its current price.
                        if (Params.SalesPrice != nRetailPrice)
                        {
                            nRetailPrice = Params.SalesPrice;
                        }
                        this.isFirstSpecification = false;
                    }
                    
                    lblTitle.Text = CurrentUCSpecificationsRow.salesItem.ItemName;
                    // The handler is detached while the price text is set, so
                    // txtXianjia_TextChanged does not run for this change. oldSalesPrice then
                    // becomes the baseline that btnOK_Click compares against.
                    txtXianjia.TextChanged -= new EventHandler(txtXianjia_TextChanged);
                    oldSalesPrice = nRetailPrice;
                    this.txtXianjia.Text = nRetailPrice.ToString();
                    txtXianjia.TextChanged += new EventHandler(txtXianjia_TextChanged);
                    
                    // The cost label takes the sales price label without its first character, so
                    // "X12.50" gives "12.50".
                    lblCostPrice.Text = CurrentUCSpecificationsRow.lblSalesPrice.Text.Substring(1, CurrentUCSpecificationsRow.lblSalesPrice.Text.Length - 1).ToString();
                    //新零售版加料加价
                    this.txtQty_TextChanged(null, null);
                }
            }

            
        }

    }
}
