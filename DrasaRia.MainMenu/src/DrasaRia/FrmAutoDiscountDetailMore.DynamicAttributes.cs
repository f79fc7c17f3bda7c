/*
 * Builds the selectable attribute buttons for a discount-detail form and handles its quantity,
 * price-sync, remark and close actions. Attribute groups arrive either as JSON text (LoadFlavor)
 * or as a ready list (LoadFlavorEdit). Both loaders store the groups in itemDynamicAttrList, which
 * btnDynamicAttr_Click later reads and updates, so a loader must run before any attribute button
 * is clicked. Each group becomes a bold label followed by a TableLayoutPanel of option buttons
 * inside flpItemDynamicAttr. Each button's Name is the group id joined to the option value, and
 * the click handler relies on that key to find the group and the button to unselect. The quantity
 * buttons recompute the subtotal from the quantity, the price text and CalcAdditionData, and the
 * two tab buttons switch between the attribute panel and FlpAddition.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TControl;
using Newtonsoft.Json;
using DrasaRia.Common;
using System.Threading;
using DrasaRia.MainMenu;

namespace DrasaRia
{
    public partial class FrmAutoDiscountDetailMore : BaseForm
    {
        /// <summary>
        /// 动态属性
        /// </summary>
        private void LoadFlavor()
        {
            // A null or empty JSON string means there are no attributes, so the else branch hides
            // the attribute panel and moves FlpAddition to the top in its place.
            if (!string.IsNullOrEmpty(strDynamicAttr))
            {
                // Replaces the list that btnDynamicAttr_Click reads. From here on, the isCheck
                // fields in this list hold the selection state for the form.
                itemDynamicAttrList = JsonConvert.DeserializeObject<List<ItemDynamicAttrHMaster>>(strDynamicAttr);
                // Clearing first keeps a repeated load from stacking a second set of groups below
                // the first.
                this.flpItemDynamicAttr.Controls.Clear();
                this.flpItemDynamicAttr.Font = new Font("宋体", 12);
                if (itemDynamicAttrList != null && itemDynamicAttrList.Count > 0)
                {
                    // The label and panel arrays are sized to the group count, so index i refers
                    // to the same group in the list, the label array and the panel array.
                    int n = itemDynamicAttrList.Count;
                    attrGroupNameAdd = new Label[n];
                    tlpAdd = new TableLayoutPanel[n];
                    attrGroupValueAdd = null;

                    for (int i = 0; i < itemDynamicAttrList.Count; i++)
                    {
                        attrGroupNameAdd[i] = new Label();
                        attrGroupNameAdd[i].Name = itemDynamicAttrList[i].id;
                        // The suffix is the single-choice text only when Single is exactly true. A
                        // false or null Single shows the multi-select text.
                        attrGroupNameAdd[i].Text = itemDynamicAttrList[i].attrGroupName + (itemDynamicAttrList[i].Single == true ? "(单选)" : "(可多选)");
                        // The Single flag is stored in Tag on the label and on every button, so
                        // any of these controls can tell whether its group is single choice.
                        attrGroupNameAdd[i].Tag = itemDynamicAttrList[i].Single;
                        attrGroupNameAdd[i].Font = new Font("宋体", 16, FontStyle.Bold);
                        attrGroupNameAdd[i].Width = 600;
                        attrGroupNameAdd[i].Margin = new Padding(26, 10, 0, 0);
                        flpItemDynamicAttr.Controls.Add(attrGroupNameAdd[i]);

                        tlpAdd[i] = new TableLayoutPanel();
                        tlpAdd[i].Width = 1080;
                        tlpAdd[i].ColumnCount = 7;
                        for (int j = 0; j < 5; j++)
                        {
                            tlpAdd[i].ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
                        }
                        // A group whose allAttr is null or empty still gets its label and an empty
                        // panel, because the panel is added after this block.
                        if (itemDynamicAttrList[i].allAttr != null && itemDynamicAttrList[i].allAttr.Count > 0)
                        {
                            int m = itemDynamicAttrList[i].allAttr.Count;
                            // The button array is rebuilt for each group, so after the loop it
                            // holds only the last group's buttons. Earlier buttons remain
                            // reachable through their panels.
                            attrGroupValueAdd = new Button[m];

                            for (int k = 0; k < itemDynamicAttrList[i].allAttr.Count; k++)
                            {
                                attrGroupValueAdd[k] = new Button();
                                // The key is the id followed by the value. For example, group "G1"
                                // with value "Hot" gives "G1Hot". The click handler rebuilds this
                                // same string to find the button it must clear.
                                attrGroupValueAdd[k].Name = itemDynamicAttrList[i].id + itemDynamicAttrList[i].allAttr[k].value;
                                attrGroupValueAdd[k].Text = itemDynamicAttrList[i].allAttr[k].value;
                                attrGroupValueAdd[k].Tag = itemDynamicAttrList[i].Single;
                                attrGroupValueAdd[k].Width = 132;
                                attrGroupValueAdd[k].Height = 60;
                                attrGroupValueAdd[k].Margin = new Padding(13, 20, 0, 0);

                                attrGroupValueAdd[k].ForeColor = System.Drawing.ColorTranslator.FromHtml("#666666");
                                attrGroupValueAdd[k].FlatStyle = FlatStyle.Flat;
                                attrGroupValueAdd[k].Font = new Font("宋体", 12);
                                // Detaching before attaching keeps the handler subscribed once, so
                                // one click never runs btnDynamicAttr_Click twice.
                                attrGroupValueAdd[k].Click -= new System.EventHandler(this.btnDynamicAttr_Click);
                                attrGroupValueAdd[k].Click += new System.EventHandler(this.btnDynamicAttr_Click);
                                // These panel settings are applied inside the button loop, so a
                                // panel for a group with no options keeps the TableLayoutPanel
                                // defaults.
                                tlpAdd[i].AutoSize = true;
                                tlpAdd[i].Anchor = AnchorStyles.Left | AnchorStyles.Right;
                                tlpAdd[i].Margin = new Padding(18, 0, 12, 3);
                                tlpAdd[i].Controls.Add(attrGroupValueAdd[k]);

                            }
                        }

                        flpItemDynamicAttr.Controls.Add(tlpAdd[i]);
                    }

                }
                else
                {
                    // This is the same fallback as the empty-string case: JSON that yields null or
                    // an empty list hides the attribute panel.
                    this.flpItemDynamicAttr.Visible = false;
                    this.flpItemDynamicAttr.Location = new Point(6, 385);
                    this.FlpAddition.Visible = true;
                    this.FlpAddition.Location = new Point(6, 3);
                }
            }
            else
            {
                this.flpItemDynamicAttr.Visible = false;
                this.flpItemDynamicAttr.Location = new Point(6, 385);
                this.FlpAddition.Visible = true;
                this.FlpAddition.Location = new Point(6, 3);
            }
        }

        /// <summary>
        /// Edit-mode loader. It takes the list directly instead of parsing JSON, and it paints each
        /// button from its current isCheck so earlier choices appear selected. It uses narrower
        /// labels, panels and buttons than LoadFlavor. A null list leaves the panel as it was, and
        /// an empty list only clears it, without switching to FlpAddition.
        /// </summary>
        private void LoadFlavorEdit()
        {
            if (strDynamicAttrEdit != null)
            {
                itemDynamicAttrList = strDynamicAttrEdit;
                this.flpItemDynamicAttr.Controls.Clear();
                this.flpItemDynamicAttr.Font = new Font("宋体", 12);
                if (itemDynamicAttrList != null)
                {
                    int n = itemDynamicAttrList.Count;
                    attrGroupNameEdit = new Label[n];
                    tlpEdit = new TableLayoutPanel[n];
                    attrGroupValueEdit = null;
                    for (int i = 0; i < itemDynamicAttrList.Count; i++)
                    {
                        attrGroupNameEdit[i] = new Label();
                        attrGroupNameEdit[i].Name = itemDynamicAttrList[i].id;
                        attrGroupNameEdit[i].Text = itemDynamicAttrList[i].attrGroupName + (itemDynamicAttrList[i].Single == true ? "(单选)" : "(可多选)");
                        attrGroupNameEdit[i].Tag = itemDynamicAttrList[i].Single;
                        attrGroupNameEdit[i].Font = new Font("宋体", 16, FontStyle.Bold);
                        attrGroupNameEdit[i].Width = 200;
                        attrGroupNameEdit[i].Margin = new Padding(3, 0, 0, 0);
                        flpItemDynamicAttr.Controls.Add(attrGroupNameEdit[i]);

                        tlpEdit[i] = new TableLayoutPanel();
                        tlpEdit[i].Width = 220;
                        tlpEdit[i].ColumnCount = 5;
                        for (int j = 0; j < 5; j++)
                        {
                            tlpEdit[i].ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
                        }
                        if (itemDynamicAttrList[i].allAttr != null && itemDynamicAttrList[i].allAttr.Count > 0)
                        {
                            int m = itemDynamicAttrList[i].allAttr.Count;
                            attrGroupValueEdit = new Button[m];
                            for (int k = 0; k < itemDynamicAttrList[i].allAttr.Count; k++)
                            {
                                attrGroupValueEdit[k] = new Button();
                                attrGroupValueEdit[k].Name = itemDynamicAttrList[i].id + itemDynamicAttrList[i].allAttr[k].value;
                                attrGroupValueEdit[k].Text = itemDynamicAttrList[i].allAttr[k].value;
                                attrGroupValueEdit[k].Tag = itemDynamicAttrList[i].Single;
                                attrGroupValueEdit[k].Width = 85;
                                attrGroupValueEdit[k].Height = 35;

                                attrGroupValueEdit[k].ForeColor = System.Drawing.ColorTranslator.FromHtml("#666666");
                                attrGroupValueEdit[k].FlatStyle = FlatStyle.Flat;
                                attrGroupValueEdit[k].Font = new Font("宋体", 12);
                                attrGroupValueEdit[k].Click -= new System.EventHandler(this.btnDynamicAttr_Click);
                                attrGroupValueEdit[k].Click += new System.EventHandler(this.btnDynamicAttr_Click);
                                tlpEdit[i].AutoSize = true;
                                tlpEdit[i].Dock = DockStyle.Left;
                                tlpEdit[i].Margin = new Padding(3, 0, 0, 0);
                                tlpEdit[i].Controls.Add(attrGroupValueEdit[k]);
                                // A null or empty isCheck means unselected. Any other value, not
                                // only "1", is painted as selected.
                                if (itemDynamicAttrList[i].allAttr[k].isCheck == null || itemDynamicAttrList[i].allAttr[k].isCheck == "")
                                {
                                    attrGroupValueEdit[k].FlatAppearance.BorderSize = 1;
                                    attrGroupValueEdit[k].BackColor = System.Drawing.Color.White;
                                    attrGroupValueEdit[k].ForeColor = System.Drawing.ColorTranslator.FromHtml("#00A2F5");
                                    attrGroupValueEdit[k].FlatStyle = FlatStyle.Flat;
                                }
                                else
                                {
                                    attrGroupValueEdit[k].FlatAppearance.BorderSize = 1;
                                    attrGroupValueEdit[k].BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6C00");
                                    attrGroupValueEdit[k].ForeColor = System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
                                }
                            }
                        }
                        flpItemDynamicAttr.Controls.Add(tlpEdit[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles one option. It finds the group whose id occurs in the button's Name, then the
        /// option whose value equals the button text. It flips that option's isCheck between "1"
        /// and "", and restyles the button to match. In a single-choice group, selecting an option
        /// first clears the first option already marked "1" and resets that option's button.
        /// </summary>
        private void btnDynamicAttr_Click(object sender, EventArgs e)
        {
            Button btnSender = (Button)sender;
            if (btnSender != null)
            {
                string btnSenderName = btnSender.Name;
                string btnSenderText = btnSender.Text;
                if (btnSender.Text != null)
                {
                    if (itemDynamicAttrList != null)
                    {
                        for (int i = 0; i < itemDynamicAttrList.Count; i++)
                        {
                            // Matching is a substring test on the Name, which the loaders built as
                            // the id followed by the value.
                            if (btnSenderName.Contains(itemDynamicAttrList[i].id))
                            {
                                for (int k = 0; k < itemDynamicAttrList[i].allAttr.Count; k++)
                                {
                                    if (itemDynamicAttrList[i].allAttr[k].value == btnSenderText)
                                    {
                                        // The unselected state is null or "", so this branch
                                        // selects the option.
                                        if (itemDynamicAttrList[i].allAttr[k].isCheck == null || itemDynamicAttrList[i].allAttr[k].isCheck == "")
                                        {
                                            if (itemDynamicAttrList[i].Single == true)
                                            {
                                                // Only options whose isCheck is exactly "1" are
                                                // found. That is the value this handler itself
                                                // writes when selecting.
                                                List<ItemDynamicAttrDetailMaster> detailisCheck = itemDynamicAttrList[i].allAttr.FindAll(p =>
                                                {
                                                    return (!string.IsNullOrEmpty(p.isCheck) && p.isCheck.Equals("1"));
                                                });
                                                if (detailisCheck != null && detailisCheck.Count > 0)
                                                {
                                                    // The search starts from the clicked button's
                                                    // parent, which is the group's panel. It uses the
                                                    // same id-plus-value Name key that the loaders
                                                    // assigned.
                                                    Button btnUnSelectedValue = CommonFormSet.FindControl<Button>(btnSender.Parent, itemDynamicAttrList[i].id + detailisCheck[0].value);
                                                    if (btnUnSelectedValue != null)
                                                    {
                                                        btnUnSelectedValue.FlatAppearance.BorderSize = 1;
                                                        btnUnSelectedValue.BackColor = System.Drawing.Color.White;
                                                        btnUnSelectedValue.ForeColor = System.Drawing.ColorTranslator.FromHtml("#666666");
                                                        btnUnSelectedValue.FlatStyle = FlatStyle.Flat;
                                                        // The old option is cleared in the list only when
                                                        // its button is found. If no button with that Name
                                                        // exists, the option keeps "1".
                                                        detailisCheck[0].isCheck = "";
                                                        btnUnSelectedValue.Font = new Font("宋体", 12);
                                                    }
                                                }
                                            }
                                            // This runs after the single-choice clearing, and the
                                            // clicked option was unselected at that point, so the
                                            // FindAll above never returns the option being
                                            // selected.
                                            itemDynamicAttrList[i].allAttr[k].isCheck = "1";
                                            if (btnSender != null)
                                            {
                                                btnSender.BackColor = System.Drawing.ColorTranslator.FromHtml("#EC713B");
                                                btnSender.ForeColor = System.Drawing.Color.White;
                                                btnSender.Font = new Font("宋体", 12, FontStyle.Bold);
                                            }
                                        }
                                        else
                                        {
                                            // A second click on a selected option deselects it in
                                            // both kinds of group. A single-choice group can
                                            // therefore end with nothing selected.
                                            itemDynamicAttrList[i].allAttr[k].isCheck = "";
                                            if (btnSender != null)
                                            {
                                                btnSender.BackColor = System.Drawing.Color.White;
                                                btnSender.ForeColor = System.Drawing.ColorTranslator.FromHtml("#666666");
                                                btnSender.FlatStyle = FlatStyle.Flat;
                                                btnSender.Font = new Font("宋体", 12);
                                            }
                                        }

                                    }
                                }

                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // Pages are counted from 1, so at page 1 the click does nothing. Otherwise the index
            // moves back one and BindLeftMenu rebinds the menu for that page.
            if (nPageIndex > 1)
            {
                if (nPageIndex - 1 >= 1)
                {
                    nPageIndex--;
                    BindLeftMenu(nPageIndex);
                }
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            // The index moves forward only while it is below nTTLPage, so it never passes the last
            // page.
            if (nPageIndex < nTTLPage)
            {
                if (nPageIndex + 1 <= nTTLPage)
                {
                    nPageIndex++;
                    BindLeftMenu(nPageIndex);
                }
            }
        }

        private void BtnDynamicAttrClick(object sender, EventArgs e)
        {
            FlpControlStyle(true);
        }

        private void BtnAdditionClick(object sender, EventArgs e)
        {
            FlpControlStyle(false);
        }
        /// <summary>
        /// Shows exactly one of the two panels. The tab button for the visible panel gets the
        /// orange-on-cream colours, and the other gets a transparent background with black text.
        /// The colours are read back from the Visible values just set.
        /// </summary>
        private void FlpControlStyle(bool showDynamicAttr)
        {
            flpItemDynamicAttr.Visible = showDynamicAttr;
            FlpAddition.Visible = !showDynamicAttr;
            BtnDynamicAttr.BtnBackColor = flpItemDynamicAttr.Visible ? Color.FromArgb(252, 238, 220) : System.Drawing.Color.Transparent;
            BtnDynamicAttr.BtnForeColor = flpItemDynamicAttr.Visible ? Color.FromArgb(247, 132, 37) : System.Drawing.Color.Black;
            BtnAddition.BtnBackColor = FlpAddition.Visible ? Color.FromArgb(252, 238, 220) : System.Drawing.Color.Transparent;
            BtnAddition.BtnForeColor = FlpAddition.Visible ? Color.FromArgb(247, 132, 37) : System.Drawing.Color.Black;
        }

        /// <summary>
        /// 加数量按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucImgBtnJia_BtnClick(object sender, EventArgs e)
        {
            // The new quantity comes from one of four paths. If GetQtyJurisdiction allows it and
            // the text parses, it is the parsed value plus 1, passed to DataParse.GetDecimal with
            // the configured QtyNumber. Empty text gives 0. Unparsable text, or a denied
            // permission, falls back to tmpQty.
            decimal ret = 0.00M;
            if (GetQtyJurisdiction())
            {
                decimal decQty;
                if (decimal.TryParse(txtQty.Text.Trim(), out decQty))
                {
                    ret = DataParse.GetDecimal(decQty + 1, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                }
                else
                {
                    if (string.IsNullOrEmpty(txtQty.Text.Trim()))
                    {
                        ret = 0;
                    }
                    else
                    {
                        ret = DataParse.GetDecimal(tmpQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    }
                }
            }
            else
            {
                ret = DataParse.GetDecimal(tmpQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            }

            decimal adddecModifyDecimal = CalcAdditionData();
            // Subtotal is quantity × (price text + CalcAdditionData()), rounded to 2 places. For
            // example, qty 3, price 12.50 and additions 1.00 give 40.50. Math.Round on a decimal
            // rounds a midpoint to even, so 0.125 becomes 0.12.
            lblXiaoji.Text = Math.Round((ret * (DataParse.GetDecimal(txtXianjia.Text.Trim()) + adddecModifyDecimal)), 2).ToString();

            // Writing the text back and selecting it lets the next keystroke replace the whole
            // value. The qty field keeps the same number for other code that reads it.
            txtQty.Text = ret.ToString();
            txtQty.SelectAll();
            qty = ret;
        }
        /// <summary>
        /// 减数量按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucImgBtnJian_BtnClick(object sender, EventArgs e)
        {
            // Mirrors the plus button, with the same permission check, empty-text result and
            // tmpQty fallback, but subtracts 1 instead of adding it.
            decimal ret = 0.00M;
            if (GetQtyJurisdiction())
            {
                decimal decQty;
                if (decimal.TryParse(txtQty.Text.Trim(), out decQty))
                {
                    // Decrement stops at zero. A parsed quantity of 1 or less becomes 0, because
                    // the result of subtracting 1 is checked against 0.
                    ret = decQty - 1 > 0 ? DataParse.GetDecimal(decQty - 1, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) : 0;
                }
                else
                {
                    if (string.IsNullOrEmpty(txtQty.Text.Trim()))
                    {
                        ret = 0;
                    }
                    else
                    {
                        ret = DataParse.GetDecimal(tmpQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    }
                }
            }
            else
            {
                ret = DataParse.GetDecimal(tmpQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            }

            // The subtotal is recomputed with the same formula as the plus button, so the
            // additions total is included again after every change.
            decimal adddecModifyDecimal = CalcAdditionData();
            lblXiaoji.Text = Math.Round((ret * (DataParse.GetDecimal(txtXianjia.Text.Trim()) + adddecModifyDecimal)), 2).ToString();

            txtQty.Text = ret.ToString();
            txtQty.SelectAll();
            qty = ret;
        }

        /// <summary>
        /// Toggles handSyncFlag only when the click is allowed. It is allowed when StaffCode is
        /// empty, when it equals the literal code, when the logged-in staff has PriceAdjustment, or
        /// when GetStaffRule grants OPTION_SYNC to StaffCode. A denied click leaves the flag
        /// unchanged.
        /// </summary>
        private void PicSyncPriceClick(object sender, EventArgs e)
        {
            bool allowed = false;
            if (!string.IsNullOrEmpty(StaffCode))
            {
                if (StaffCode != "1001")
                {
                    if (!SysConfig.GetInstance().G_LoginStaff.PriceAdjustment)
                    {
                        if (!GetStaffRule(Authorize.OPTION_SYNC, StaffCode))
                        {
                            allowed = false;
                        }
                        else
                        {
                            allowed = true;
                        }
                    }
                    else
                    {
                        allowed = true;
                    }
                }
                else
                {
                    allowed = true;
                }
            }
            else
            {
                allowed = true;
            }
            handSyncFlag = allowed ? !handSyncFlag : handSyncFlag;
            picSyncPrice.BackgroundImageLayout = ImageLayout.Stretch;
            // The image is refreshed from the flag on every click, so a denied click simply
            // re-shows the current state.
            picSyncPrice.BackgroundImage = handSyncFlag ? ResourceMain.Sync : ResourceMain.UnSync;
        }

        /// <summary>
        /// 口味备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRemarkClick(object sender, EventArgs e)
        {
            // The remark dialog is modal, and txtRemark is replaced only when it closes with OK.
            // Any other result keeps the existing remark text.
            FrmSaleRemark frmSaleRemark = new FrmSaleRemark(false);
            frmSaleRemark.StartPosition = FormStartPosition.CenterScreen;
            frmSaleRemark.ShowDialog();
            if (frmSaleRemark.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                txtRemark.Text = frmSaleRemark.Remark;
            }

        }

        /// <summary>
        /// 清理内存
        /// </summary>
        private void DisposeMemory()
        {
            // Runs two collect-and-wait rounds because objects freed by finalizers in the first
            // wait can only be reclaimed by the second collect. Sleep(1) yields the thread briefly
            // between the rounds.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(1);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void btnClosed_Click(object sender, EventArgs e)
        {
            // Closing the form starts the normal close sequence, and the form is later disposed
            // through the Dispose override below.
            this.Close();
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base class dispose the form and its child controls. Those children include the
        /// dynamically added labels, panels and buttons still inside flpItemDynamicAttr.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
