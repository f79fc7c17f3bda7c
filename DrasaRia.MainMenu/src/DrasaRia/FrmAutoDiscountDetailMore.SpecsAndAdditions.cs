/*
 * Loads the variants of one product family and the add-on options for the item being edited, draws
 * them as selectable buttons and tiles, and keeps the price, add-on amount and subtotal labels in
 * step with what is picked. The variant list is fetched into LstItem, sorted, and then shown
 * either as a five-column button grid (BindSpecificationData) or as a paged row list
 * (BindLeftMenu). Clicking a variant button updates CurItem and the price fields. The add-on
 * groups and options are fetched into LstAdditionGroup and LstAddition, and one tile is built per
 * option. Every add-on click or quantity change goes through CalcAdditionData. The form also
 * handles salesman selection and clearing the focused quantity or price box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using FrmHelper;

namespace DrasaRia
{
    /// <summary>
    /// 描述：折扣明细更多
    /// </summary>
    public partial class FrmAutoDiscountDetailMore : BaseForm
    {
        #region 初始化
        /// <summary>
        /// 新版查询商品规格和做法
        /// </summary>
        private void GetSpecificationsDataNew()
        {
            // Fetches all variants of the family given by spuId. When the lookup returns null, the
            // else branch handles the fixed item code "999999999" instead.
            LstItem = ItemBLL.getInstance().GetItemList(spuId);
            if (LstItem != null)
            {
                // When editing, only the variant whose Id matches Params.ItemId gets isDefault
                // "1". Every other variant is reset to an empty string so that one default
                // remains.
                if (IsUpdate)
                {
                    for (int i = 0; i < LstItem.Count; i++)
                    {
                        if (LstItem[i].Id == Params.ItemId)
                        {
                            LstItem[i].isDefault = "1";
                        }
                        else
                        {
                            LstItem[i].isDefault = "";
                        }
                    }
                }
                // If the first variant carries a nonzero SortNo, every variant's LineNo is
                // overwritten with its SortNo. The sort below then follows the configured order,
                // with ItemCode breaking ties.
                if (LstItem[0].SortNo != 0)
                {
                    LstItem.ForEach(p => p.LineNo = p.SortNo);
                }
                LstItem = LstItem.OrderBy(p => p.LineNo).ThenBy(p => p.ItemCode).ToList();
                if (LstItem.Count > 0)
                {
                    // When editing, the stored dynamic attributes from Params take priority. Only
                    // when they are null does strDynamicAttr fall back to the first sorted
                    // variant's attributes.
                    if (IsUpdate)
                    {
                        strDynamicAttrEdit = Params.DynamicAttrList;
                        if (strDynamicAttrEdit == null)
                        {
                            strDynamicAttr = LstItem[0].dynamicAttr;
                        }
                    }
                    else
                    {
                        strDynamicAttr = LstItem[0].dynamicAttr;
                    }
                }
                BindSpecificationData(LstItem);
            }
            else
            {
                // Requires Params to be non-null, a non-empty ItemId, and an ItemCode equal to
                // "999999999" before building a one-item list from that code's master record.
                if (Params != null && !string.IsNullOrEmpty(Params.ItemId) && !string.IsNullOrEmpty(Params.ItemCode) && Params.ItemCode.Equals("999999999"))
                {
                    //虚拟商品
                    ItemMaster model = ItemBLL.getInstance().GetModelByKeyword("999999999");
                    if (model != null)
                    {
                        // The passed-in sales price replaces the retail, VIP and wholesale prices.
                        // The record's own Id and ItemCode become its family id and code, so it
                        // stands as its own family.
                        model.RetailPrice = Params.SalesPrice;
                        model.VipPrice1 = Params.SalesPrice;
                        model.WholePrice1 = Params.SalesPrice;
                        model.SpuId = model.Id;
                        model.SpuCode = model.ItemCode; 
                        if (LstItem == null)
                        {
                            LstItem = new List<ItemMaster>() { model };
                        }
                        BindSpecificationData(LstItem);
                    }

                }
            }
        }
        /// <summary>
        /// 查询商品规格和做法
        /// </summary>
        private void GetSpecificationsData()
        {
            // Same loading, default marking and sorting as GetSpecificationsDataNew. The
            // difference is that the result is shown through the paged row list instead of the
            // button grid.
            LstItem = ItemBLL.getInstance().GetItemList(spuId);
            if (LstItem != null)
            {
                if (IsUpdate)
                {
                    //设置新选中的款式
                    for (int i = 0; i < LstItem.Count; i++)
                    {
                        if (LstItem[i].Id == Params.ItemId)
                        {
                            LstItem[i].isDefault = "1";
                        }
                        else
                        {
                            LstItem[i].isDefault = "";
                        }
                    }
                }

                //已设置排序码时按排序码排列款式
                if (LstItem[0].SortNo != 0)
                {
                    LstItem.ForEach(p => p.LineNo = p.SortNo);
                }
                LstItem = LstItem.OrderBy(p => p.LineNo).ThenBy(p => p.ItemCode).ToList();
                if (LstItem.Count > 0)
                {
                    if (IsUpdate)
                    {
                        strDynamicAttrEdit = Params.DynamicAttrList;
                        if (strDynamicAttrEdit == null)
                        {
                            strDynamicAttr = LstItem[0].dynamicAttr;
                        }
                    }
                    else
                    {
                        strDynamicAttr = LstItem[0].dynamicAttr;
                    }
                }
                // Total page count rounds up. For example, 23 variants with nPageSize 10 give
                // Math.Ceiling(2.3) = 3 pages.
                nTTLPage = (int)Math.Ceiling(LstItem.Count * 1.0 / nPageSize);
                // Starts on page 1. BindLeftMenu pages by LineNo, so it relies on the LineNo
                // values set by the sorting above.
                BindLeftMenu(1);
            }
            else
            {
                if (Params != null && !string.IsNullOrEmpty(Params.ItemId) && !string.IsNullOrEmpty(Params.ItemCode) && Params.ItemCode.Equals("999999999"))
                {
                    //虚拟商品
                    ItemMaster model = ItemBLL.getInstance().GetModelByKeyword("999999999");
                    if (model != null)
                    {
                        model.RetailPrice = Params.SalesPrice;
                        model.VipPrice1 = Params.SalesPrice;
                        model.WholePrice1 = Params.SalesPrice;
                        model.SpuId = model.Id;
                        model.SpuCode = model.ItemCode;
                        if (LstItem == null)
                        {
                            LstItem = new List<ItemMaster>() { model };
                        }
                        BindLeftMenu(1);
                    }
                }
            }
        }
        /// <summary>
        /// 绘制菜单
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindLeftMenu(int nPageIndex)
        {
            if (LstItem == null) return;
            // Selects the variants whose LineNo falls inside the page's range, not their position
            // in the list. With nPageSize 10, page 2 keeps LineNo 11 through 20.
            List<ItemMaster> lstSalesItem = LstItem.
                FindAll(p => p.LineNo >= (nPageIndex - 1) * nPageSize + 1 && p.LineNo <= nPageIndex * nPageSize);
            // The old rows are removed before the page's variants are added. Without this, rows
            // from earlier pages would pile up in the list.
            ucSpecificationsRowList1.Controls.Clear();
            ucSpecificationsRowList1.AddSalesItem(lstSalesItem, this.Params.ItemId);
            // Calls the selection handler directly with null arguments so that the newly shown
            // page is processed as selected straight away.
            ucSpecificationsRowList1_Selected(null, null);
        }
        /// <summary>
        /// 绘制商品菜单
        /// </summary>
        /// <param name="lstItem"></param>
        private void BindSpecificationData(List<ItemMaster> lstItem)
        {
            decimal iTotal = lstItem.Count;
            if (lstItem != null && iTotal > 0)
            {
                // Creates a fresh five-column grid on each call and adds it to palSpecifications.
                // The tlpGG field then points at the latest grid, which SpecificationBtnClick
                // walks.
                tlpGG = new TableLayoutPanel();
                tlpGG.Width = 1078;
                tlpGG.ColumnCount = 5;
                tlpGG.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                tlpGG.Margin = new Padding(3, 0, 0, 0);
                // The row count rounds up, and each row is 95 pixels tall. For example, 7 variants
                // give Math.Ceiling(1.4) = 2 rows and a grid 190 pixels high.
                decimal tt = Math.Ceiling(iTotal / 5);
                tlpGG.RowCount = (int)tt;
                tlpGG.Height = tlpGG.RowCount * 95;
                //绘制一个规格
                string blueImage = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
                Button[] btnAdditions = new Button[lstItem.Count];
                for (int i = 0; i < lstItem.Count; i++)
                {
                    btnAdditions[i] = new Button();
                    btnAdditions[i].Width = 168;
                    btnAdditions[i].Height = 56;
                    btnAdditions[i].BackColor = Color.Transparent;
                    btnAdditions[i].FlatAppearance.BorderSize = 0;
                    btnAdditions[i].BackgroundImageLayout = ImageLayout.Stretch;
                    btnAdditions[i].BackgroundImage = Image.FromFile(blueImage);
                    btnAdditions[i].ForeColor = Color.White;
                    btnAdditions[i].FlatStyle = FlatStyle.Flat;
                    btnAdditions[i].Font = new System.Drawing.Font("宋体", 14F, FontStyle.Bold);
                    // The button Name holds the variant Id. SpecificationBtnClick uses this Name
                    // to find the matching item in LstItem and to tell the clicked button apart
                    // from the others.
                    btnAdditions[i].Name = lstItem[i].Id;
                    btnAdditions[i].Text = lstItem[i].ItemName;
                    btnAdditions[i].Margin = new Padding(32, 14, 12, 3);
                    btnAdditions[i].Click += new EventHandler(SpecificationBtnClick);
                    // A variant with StyleId "1" becomes CurItem and is drawn with the orange
                    // image, while all others keep the blue one.
                    if (lstItem[i].StyleId == "1")
                    {
                        CurItem = lstItem[i];
                        string orangeImage = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
                        btnAdditions[i].BackgroundImageLayout = ImageLayout.Stretch;
                        btnAdditions[i].BackgroundImage = Image.FromFile(orangeImage);
                        btnAdditions[i].Font = new System.Drawing.Font("宋体", 14F, FontStyle.Bold);
                    }
                    tlpGG.Controls.Add(btnAdditions[i]);
                }
                this.palSpecifications.Controls.Add(tlpGG);
            }
        } 
        /// <summary>
        /// 处理商品规格点击事件
        /// </summary>
        private void SpecificationBtnClick(object sender, EventArgs e)
        {
            // Repaints every button in tlpGG: the one whose Name matches the sender turns orange
            // and all others turn blue. This keeps exactly one highlighted, as long as variant Ids
            // are unique.
            Button currFla = sender as Button;

            string blueImage = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
            string orangeImage = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            for (int i = 0; i < tlpGG.Controls.Count; i++)
            {
                if (tlpGG.Controls[i].Name == currFla.Name)
                {
                    tlpGG.Controls[i].BackgroundImageLayout = ImageLayout.Stretch;
                    tlpGG.Controls[i].BackgroundImage = Image.FromFile(orangeImage);
                    tlpGG.Controls[i].Font = new System.Drawing.Font("宋体", 14F, FontStyle.Bold);
                    if (this.LstItem != null && this.LstItem.Count > 0)
                    {
                        // Looks the clicked variant up by Id. It only takes effect when the
                        // variant exists and has a non-empty ItemCode; otherwise only the
                        // highlight changes.
                        ItemMaster curSalesItem = LstItem.Find(p => p.Id == currFla.Name);
                        if (curSalesItem != null && !string.IsNullOrEmpty(curSalesItem.ItemCode))
                        {
                            CurItem = curSalesItem;
                            decimal currentSalePrice = curSalesItem.RetailPrice; //获取销售价格
                            this.styleId = curSalesItem.StyleId;
                            this.curItemCode = curSalesItem.ItemCode;
                            this.curItemId = curSalesItem.Id;
                            //当传入的价格和商品价格不一致时选用传入的价格
                            if (isFirstSpecification)
                            {
                                if (Params.SalesPrice != currentSalePrice)
                                {
                                    currentSalePrice = Params.SalesPrice;
                                }
                                isFirstSpecification = false;
                            }
                            this.lblTitle.Text = curSalesItem.ItemName;
                            // The TextChanged handler is detached while the price box is filled in
                            // code, so setting the text does not trigger txtXianjia_TextChanged.
                            // It is reattached right after the new text is in place.
                            txtXianjia.TextChanged -= new EventHandler(txtXianjia_TextChanged);
                            // oldSalesPrice records the price just put into the box, before the
                            // user edits it.
                            this.oldSalesPrice = currentSalePrice;
                            this.txtXianjia.Text = currentSalePrice.ToString();
                            txtXianjia.TextChanged += new EventHandler(txtXianjia_TextChanged);
                            // lblCostPrice shows the variant's RetailPrice even when the price box
                            // holds the passed-in price from the first selection.
                            this.lblCostPrice.Text = curSalesItem.RetailPrice.ToString();
                            this.lblVipPrice.Text = curSalesItem.VipPrice1.ToString();
                            // Runs the quantity handler with null arguments after the price and
                            // labels are updated.
                            txtQty_TextChanged(null, null);
                        }
                    }
                }
                else
                {
                    tlpGG.Controls[i].BackgroundImageLayout = ImageLayout.Stretch;
                    tlpGG.Controls[i].BackgroundImage = Image.FromFile(blueImage);
                    tlpGG.Controls[i].Font = new System.Drawing.Font("宋体", 14F, FontStyle.Bold);
                }
            }
        }
        /// <summary>
        /// 获取商品的做法
        /// </summary>
        private void GetAdditionData()
        {
            // Add-on groups and add-on options are both fetched by Params.SpuId. The groups are
            // sorted by lineNo only when the list is non-empty.
            LstAdditionGroup = ItemBLL.getInstance().GetLstAdditionGroup(Params.SpuId);
            if (LstAdditionGroup != null && LstAdditionGroup.Count > 0)
            {
                LstAdditionGroup = LstAdditionGroup.OrderBy(p => p.lineNo).ToList();
            }
            LstAddition = ItemBLL.getInstance().GetLstAddition(Params.SpuId);
            // The add-on panel is emptied before rebuilding, so calling this again replaces the
            // tiles instead of adding to them.
            this.FlpAddition.Controls.Clear();

            this.FlpAddition.Font = new System.Drawing.Font("宋体", 12F);
            CommonFormSet.SetScrollBar(FlpAddition.Handle, 0, 0);
            if (LstAdditionGroup != null)
            {
                // FlavourAddtionFlag is set to true whenever a group list exists, even an empty
                // one.
                FlavourAddtionFlag = true;
                int kk = LstAdditionGroup.Count;
                attrGroupNameJL = new Label[kk];
                tlpJL = new TableLayoutPanel[kk];
                // ucAdditionItemJL is replaced for each group, so after the loop it only holds the
                // tiles of the last group that had options.
                ucAdditionItemJL = null;
                for (int i = 0; i < LstAdditionGroup.Count; i++)
                {
                    string groupName = string.Empty;
                    if (LstAddition != null && LstAddition.Count > 0)
                    {
                        List<ItemAdditionMaster> lstCurAddition = LstAddition.FindAll(p => p.groupId.Equals(LstAdditionGroup[i].id));
                        if (lstCurAddition != null && lstCurAddition.Count > 0)
                        {
                            // For single-choice groups the header shows the option count and
                            // selectMode. For example, 4 options with selectMode "2" give "(4选2)".
                            // Groups that are not single choice show "(可多选)" instead.
                            groupName += lstCurAddition.Count + "选" + LstAdditionGroup[i].selectMode;
                        }
                    }
                    attrGroupNameJL[i] = new Label();
                    attrGroupNameJL[i].Name = LstAdditionGroup[i].id;
                    attrGroupNameJL[i].Text = LstAdditionGroup[i].groupName + (LstAdditionGroup[i].IsSingleChoice == true ? ("(" + groupName + ")") : "(可多选)");
                    attrGroupNameJL[i].Tag = LstAdditionGroup[i].id;
                    attrGroupNameJL[i].Font = new System.Drawing.Font("宋体", 16F, FontStyle.Bold);
                    attrGroupNameJL[i].Width = 1078;
                    attrGroupNameJL[i].Margin = new Padding(26, 0, 0, 0);
                    FlpAddition.Controls.Add(attrGroupNameJL[i]);
                    tlpJL[i] = new TableLayoutPanel();
                    tlpJL[i].Width = 1080;
                    tlpJL[i].ColumnCount = 5;
                    tlpJL[i].Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    tlpJL[i].Margin = new Padding(14, 0, 0, 0);
                    //一组附加项
                    List<ItemAdditionMaster> lstRiceGroup = LstAddition.FindAll(p => p.groupId.Equals(LstAdditionGroup[i].id));
                    if (lstRiceGroup != null && lstRiceGroup.Count > 0)
                    {
                        // Each group's grid uses five columns, with the rows rounded up and 120
                        // pixels per row. For example, 6 options give 2 rows and a 240-pixel-high
                        // grid.
                        decimal tt = Math.Ceiling((decimal)lstRiceGroup.Count / 5);
                        tlpJL[i].RowCount = (int)tt;
                        tlpJL[i].Height = tlpJL[i].RowCount * 120;
                    }
                    if (lstRiceGroup != null && lstRiceGroup.Count > 0)
                    {
                        int size = lstRiceGroup.Count;
                        ucAdditionItemJL = new UCAdditionItem[size];
                        for (int j = 0; j < lstRiceGroup.Count; j++)
                        {
                            ItemAdditionMaster addition = lstRiceGroup[j];
                            //设置附加项组名称
                            addition.groupName = LstAdditionGroup[i].groupName;
                            ucAdditionItemJL[j] = new UCAdditionItem();
                            ucAdditionItemJL[j].Name = addition.id;
                            ucAdditionItemJL[j].Width = 168;
                            ucAdditionItemJL[j].Height = 105;
                            ucAdditionItemJL[j].Margin = new Padding(18, 10, 22, 3);
                            // TransLstAddition holds previously chosen add-ons. A match by id
                            // copies its values, including quantity and choice state, onto the
                            // fresh option and shows it as selected.
                            if (TransLstAddition != null && TransLstAddition.Count > 0)
                            {
                                ItemAdditionMaster model = TransLstAddition.Find(t => t.id.Equals(addition.id));
                                if (model != null)
                                {
                                    BackAddition(addition, model);
                                    ucAdditionItemJL[j].SetDataSource(addition);
                                    ucAdditionItemJL[j].ShowControlStyle(true);
                                    // The matched entry is removed so it cannot be applied twice.
                                    // Whatever is left afterwards matched no option.
                                    TransLstAddition.Remove(model);
                                }
                                else
                                {
                                    // Options with no earlier choice start unselected and take
                                    // their group's single-choice flag and selectMode, which
                                    // AdditionSelected later checks.
                                    addition.IsChoice = false;
                                    addition.IsSingleChoice = LstAdditionGroup[i].IsSingleChoice;
                                    addition.selectMode = LstAdditionGroup[i].selectMode;
                                    ucAdditionItemJL[j].BtnQty.IsShowTips = false;
                                    ucAdditionItemJL[j].SetDataSource(addition);
                                }
                            }
                            else
                            {
                                addition.IsChoice = false;
                                addition.IsSingleChoice = LstAdditionGroup[i].IsSingleChoice;
                                addition.selectMode = LstAdditionGroup[i].selectMode;
                                ucAdditionItemJL[j].BtnQty.IsShowTips = false;
                                ucAdditionItemJL[j].SetDataSource(addition);
                            }
                            // Removing each handler before adding it keeps a tile from firing
                            // AdditionSelected or RefreshQty more than once.
                            ucAdditionItemJL[j].Selected -= new SelectItemAdditionEventHandler(AdditionSelected);
                            ucAdditionItemJL[j].Selected += new SelectItemAdditionEventHandler(AdditionSelected);
                            ucAdditionItemJL[j].RefreshQty -= new EventHandler(RefreshQty);
                            ucAdditionItemJL[j].RefreshQty += new EventHandler(RefreshQty);
                            tlpJL[i].Controls.Add(ucAdditionItemJL[j]);
                        }
                    }
                    FlpAddition.Controls.Add(tlpJL[i]);
                }
            }
            // Recalculates once all tiles are built, so restored choices appear in the amounts
            // straight away.
            CalcAdditionData();
        }
        /// <summary>
        /// 计算已选料加总价
        /// </summary>
        private decimal CalcAdditionData()
        {
            // ChoiceAdditionData(false) runs first, before ReturnLstAddition is read. The add-on
            // label stays hidden and empty unless ReturnLstAddition has entries.
            ChoiceAdditionData(false);
            this.lblAdditionAmt.Text = "";
            this.lblAdditionAmt.Visible = false;
            decimal totalPrice = 0.00M;
            if (ReturnLstAddition != null && ReturnLstAddition.Count > 0)
            {
                lblAdditionAmt.Visible = true;
                // Each add-on's price is multiplied by its SalesQty and summed. For example, two
                // add-ons at 1.5 × 2 and 2 × 1 give 5.
                totalPrice = ReturnLstAddition.Sum(p => p.price * p.SalesQty);
                this.lblAdditionAmt.Text = string.Format("加料金额:{0}", totalPrice);
            }
            //计算总金额
            decimal qty = DataParse.GetDecimal(this.txtQty.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            decimal prc = DataParse.GetDecimal(this.txtXianjia.Text.Trim());
            // The subtotal adds the add-on total to the unit price before multiplying by quantity,
            // then rounds to 2 decimals. For example, qty 2, price 10 and add-ons 3 give 26.
            this.lblXiaoji.Text = decimal.Round(qty * (prc + totalPrice), 2).ToString();
            return totalPrice;
        }
        /// <summary>
        /// 附加项数量变化时重新计算金额
        /// </summary>
        private void RefreshQty(object sender, EventArgs e)
        {
            CalcAdditionData();
        }

        /// <summary>
        /// 商品附件被点击
        /// </summary>
        private void AdditionSelected(object sender, SelectUcAdditionEventArgs e)
        {
            // Activates this form before handling the click.
            Activate();
            if (e.AdditionItem != null && e.AdditionItem.ItemAddition != null)
            {
                //选择当前附件
                ItemAdditionMaster addition = e.AdditionItem.ItemAddition;
                // In a single-choice group, a click is refused once the group already has
                // selectMode options chosen. For example, with selectMode "2" and two already
                // chosen, a third click only shows the orange tip and returns without
                // recalculating.
                if (addition.IsSingleChoice)
                {
                    //单选时才计数，否则判断可能会出错
                    List<ItemAdditionMaster> lstItemAdditionMaster = LstAddition.FindAll(p => p.groupId.Equals(addition.groupId));
                    if (lstItemAdditionMaster != null && lstItemAdditionMaster.Count > 0)
                    {
                        //计算是否选满当前组中规定的商品
                        int nSelCount = DataParse.GetInt(addition.selectMode);
                        // Counts chosen options in LstAddition for the clicked option's group.
                        // ChoiceAddition keeps that list updated through BackAddition.
                        int nCurSelCount = lstItemAdditionMaster.Where(p => p.IsChoice == true).ToList().Count();
                        if (nCurSelCount >= nSelCount)
                        {
                            FrmAnchorTips.ShowTips(sender as UCAdditionItem, "'" + addition.groupName + "'组商品已选满!",
                                AnchorTipsLocation.TOP,
                                Color.FromArgb(0xED, 0x7A, 0x25));
                            return;
                        }
                    }
                    ChoiceAddition(addition, e);
                }
                else
                {
                    // In groups that are not single choice, clicking an option that is already
                    // chosen does nothing here. Only an unchosen option gets selected.
                    if (!addition.IsChoice)
                    {
                        ChoiceAddition(addition, e);
                    }
                }
                CalcAdditionData();
            }
        }

        private void ChoiceAddition(ItemAdditionMaster addition, SelectUcAdditionEventArgs e)
        {
            // The starting quantity is mustSelNum when it is above 1, otherwise 1. For example,
            // mustSelNum 3 gives 3, and 0 gives 1.
            addition.SalesQty = addition.mustSelNum <= 1 ? 1 : addition.mustSelNum;
            addition.IsChoice = true;
            e.AdditionItem.BtnQty.IsShowTips = true;
            e.AdditionItem.SetDataSource(addition);
            e.AdditionItem.ShowControlStyle(true);
            // Finds the LstAddition entry with the same id and copies the chosen state onto it, so
            // the group count in AdditionSelected sees the new choice.
            ItemAdditionMaster old = LstAddition.Find(p => p.id.Equals(addition.id));
            BackAddition(old, addition);
        }

        /// <summary>
        /// 寄存附件属性
        /// </summary>
        /// <param name="oldItem"></param>
        /// <param name="newItem"></param>
        private void BackAddition(ItemAdditionMaster oldItem, ItemAdditionMaster newItem)
        {
            // Copies every field from newItem onto the existing oldItem object, so other holders
            // of oldItem see the new values. oldItem must not be null.
            oldItem.id = newItem.id;
            oldItem.storeId = newItem.storeId;
            oldItem.groupId = newItem.groupId;
            oldItem.groupName = newItem.groupName;
            oldItem.refSpuId = newItem.refSpuId;
            oldItem.additionName = newItem.additionName;
            oldItem.price = newItem.price;
            oldItem.lineNo = newItem.lineNo;
            oldItem.isDelete = newItem.isDelete;
            oldItem.createdBy = newItem.createdBy;
            oldItem.createdTime = newItem.createdTime;
            oldItem.sysUpdateTime = newItem.sysUpdateTime;
            oldItem.batchDelNo = newItem.batchDelNo;
            oldItem.chargeType = newItem.chargeType;
            oldItem.isMustSel = newItem.isMustSel;
            oldItem.mustSelNum = newItem.mustSelNum;
            oldItem.SalesQty = newItem.SalesQty;
            oldItem.IsChoice = newItem.IsChoice;
            oldItem.IsSingleChoice = newItem.IsSingleChoice;
            oldItem.SalesQty = newItem.SalesQty;
        }
        #endregion
        #region 商品规格选择
        /// <summary>
        /// 设置商品折扣明细UI
        /// </summary>
        private void SetFrmDiscountDetailUI()
        {
            // Both paging buttons get the same flat, borderless stretched background and black
            // text.
            btnPageUp.BackgroundImageLayout = ImageLayout.Stretch;
            btnPageUp.FlatAppearance.BorderSize = 0;
            btnPageUp.BackgroundImage = ResourceMain.main_sx;
            btnPageUp.ForeColor = Color.Black;
            btnPageDown.BackgroundImageLayout = ImageLayout.Stretch;
            btnPageDown.FlatAppearance.BorderSize = 0;
            btnPageDown.BackgroundImage = ResourceMain.main_sx;
            btnPageDown.ForeColor = Color.Black;
            // Gives the same grey to the two line labels and the five divider labels.
            Color lineColor = Color.FromArgb(0xCE, 0xCA, 0xCA);
            lblLine2.BackColor = lineColor;
            lblLine3.BackColor = lineColor;
            this.label14.BackColor = lineColor;
            this.label15.BackColor = lineColor;
            this.label16.BackColor = lineColor;
            this.label17.BackColor = lineColor;
            this.label18.BackColor = lineColor;
        }
        #endregion
        #region 业务员选择
        /// <summary>
        /// 选择业务员
        /// </summary>
        private void txtSearch_Click(object sender, EventArgs e)
        {
            SetCsmShortcut();
        }

        /// <summary>
        /// 选择业务员
        /// </summary>
        private void SetCsmShortcut()
        {
            // Opens the salesman picker as a modal dialog centred on this form. The using block
            // disposes it after its results have been read.
            using (FrmSelectSalesman frmSelectSalesman = new FrmSelectSalesman())
            {
                frmSelectSalesman.StartPosition = FormStartPosition.CenterParent;
                frmSelectSalesman.ShowDialog();
                // The staff id, name, code and deduction rate are copied only when the dialog
                // returns OK. Cancelling leaves the earlier choice unchanged.
                if (frmSelectSalesman.DialogResult == DialogResult.OK)
                {
                    // The staff id is kept in the text box's Tag, while its Text shows the name.
                    this.txtStaffName.Tag = frmSelectSalesman.ReturnStaffId;
                    this.txtStaffName.Text = frmSelectSalesman.ReturnStaffName;
                    SalesmanCode = frmSelectSalesman.ReturnStaffCode;
                    SaffSalesDeductRate = frmSelectSalesman.ReturnSalesDeductRate;
                }

            }
        }
        #endregion

        //清空文本事件
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The Enter handlers are detached so that moving focus into a box here does not
            // trigger them. They are reattached at the end.
            txtQty.Enter -= txtQty_Enter;
            txtXianjia.Enter -= txtXianjia_Enter;

            // textFocu 0 clears the quantity box and 1 clears the price box. Any other value
            // clears nothing.
            if (textFocu == 0)
            {
                txtQty.Text = string.Empty;
                txtQty.Focus();
                txtQty.SelectAll();
            }
            else if (textFocu == 1)
            {
                txtXianjia.Text = string.Empty;
                txtXianjia.Focus();
                txtXianjia.SelectAll();
            }

            txtQty.Enter += txtQty_Enter;
            txtXianjia.Enter += txtXianjia_Enter;
        }
    }
}
