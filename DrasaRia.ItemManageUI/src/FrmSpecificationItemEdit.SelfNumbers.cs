/*
 * Drives the SKU grid of the item edit form. It validates prices, initial stock, names and codes
 * as cells are edited, and rebuilds each row's item name from the SPU name and that row's
 * specification. Changes to item type, specification mode or category regenerate the SPU code and
 * rebuild the SKU rows through AddItemSku, btnDelete and btnAddG, but only while spuMaster is in
 * the New state. It also builds local self numbers from the SysConfig rules and manages printer,
 * custom-property, dynamic-attribute and image choices. These choices are kept in form fields such
 * as printList/strPrint, printLaList/strLaPrint, ImgPath/imgFile and ImageStatus.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace DrasaRia.ItemManageUI
{
    //新增单品
    public partial class FrmSpecificationItemEdit : BaseForm
    {
        #region DataGridView
        //单元格验证，实际上每次遇到问题都通过手动修改，不建议使用验证
        private void dgvItemSku_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Any exception inside this block is swallowed. A failed check leaves through return,
            // after setting e.Cancel, which keeps focus in the cell until an accepted value is
            // entered; that return also skips the item-name refresh at the end.
            try
            {
                // On every validation, the first installed input language whose layout name equals
                // this fixed string becomes current. If none matches, the current input language
                // is left unchanged.
                foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                {
                    if (lang.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lang;
                        break;
                    }
                }

                // Header cells report index -1 and skip all checks. The item-name refresh after
                // the try block still runs for them.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    List<ItemMaster> tempSkuList = (List<ItemMaster>)dgvItemSku.DataSource;

                    DataGridView dgv = (DataGridView)sender;

                    //清空错误提示
                    dgv.Rows[e.RowIndex].ErrorText = "";

                    // Column names are compared case-insensitively. An empty or null value skips
                    // the InitStock check, so a blank cell is accepted.
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "InitStock", true) == 0 && (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString())))
                    {
                        string tempValue = e.FormattedValue.ToString();
                        decimal initStock = 0;
                        // The text goes through DataParse.ToDBC before decimal.TryParse, and the
                        // error message shows the raw text the user typed.
                        if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out initStock))
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]初始库存是无效数量(确定是否为中文数字).", tempValue), "初始库存");
                            e.Cancel = true;
                            return;
                        }
                        //不允许小于0
                        if (initStock < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]初始库存不能小于0.", tempValue), "初始库存");
                            e.Cancel = true;
                            return;
                        }
                    }

                    // RetailPrice gets the same parse and non-negative check as InitStock. On
                    // success it also fills two other price cells in the row.
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "RetailPrice", true) == 0 && (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString())))
                    {
                        string tempValue = e.FormattedValue.ToString();
                        decimal retailPrice = 0;
                        if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out retailPrice))
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价是无效价格.", tempValue), "销售价");
                            e.Cancel = true;
                            return;
                        }
                        //零售价不能小于0
                        if (retailPrice < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价不能小于0.", tempValue), "销售价");
                            e.Cancel = true;
                            return;
                        }

                        // A valid retail price is copied into RetailPrice, VipPrice1 and
                        // WholePrice1 of the same row. For example, typing 12.5 sets all three
                        // cells to 12.5; VipPrice1 can still be edited separately afterwards.
                        dgvItemSku.Rows[e.RowIndex].Cells["RetailPrice"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                        dgvItemSku.Rows[e.RowIndex].Cells["VipPrice1"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                        dgvItemSku.Rows[e.RowIndex].Cells["WholePrice1"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                    }

                    // PurchasePrice accepts any non-negative decimal; a blank value passes. Unlike
                    // RetailPrice, it fills no other cells.
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "PurchasePrice", true) == 0 && (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString())))
                    {
                        string tempValue = e.FormattedValue.ToString();

                        decimal nRetVal = 0;
                        if (!Decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out nRetVal))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价是无效价格.", tempValue), "进货价");
                            e.Cancel = true;
                            return;
                        }
                        //进货价格不能小于0
                        if (nRetVal < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价不能小于0.", tempValue), "进货价");
                            e.Cancel = true;
                            return;
                        }
                    }

                    // VipPrice1 is checked the same way. It usually holds the value copied from
                    // RetailPrice unless the user overwrote it.
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "VipPrice1", true) == 0 && (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString())))
                    {
                        string tempValue = e.FormattedValue.ToString();

                        decimal nRetVal = 0;
                        if (!Decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out nRetVal))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员价1是无效价格.", tempValue), "会员价1");
                            e.Cancel = true;
                            return;
                        }
                        //会员价1不能小于0
                        if (nRetVal < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员价1不能小于0.", tempValue), "会员价1");
                            e.Cancel = true;
                            return;
                        }
                    }

                    //验证商品名称
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "ItemName", true) == 0)
                    {
                        if (e.FormattedValue.ToString() == null || string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("商品名称不允许为空.", "商品名称"));
                            e.Cancel = true;
                            return;
                        }
                    }

                    //验证商品条码
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "ItemCode", true) == 0)
                    {
                        if (e.FormattedValue == null || string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("商品条码不允许为空.", "商品条码"));
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            catch
            {
            }

            #region 给商品名称赋值同时处理规格值为数字0情况
            // With two or more rows, every row's ItemName is rebuilt as "SPU(spec)". For example,
            // SPU name "Tea" with Specification "500g" gives "Tea(500g)", and a row with an empty
            // Specification gets just "Tea". A grid with one row is left unchanged here.
            if (dgvItemSku.Rows.Count >= 2)
            {
                for (var i = 0; i < dgvItemSku.Rows.Count; i++)
                {
                    string strItemName = txtSpuName.Text.Trim();
                    string strSpecification = dgvItemSku.Rows[i].Cells["Specification"].Value != null ? dgvItemSku.Rows[i].Cells["Specification"].Value.ToString() : string.Empty;
                    dgvItemSku.Rows[i].Cells["ItemName"].Value = strItemName != "" && !string.IsNullOrEmpty(strItemName) && strSpecification != null && !string.IsNullOrEmpty(strSpecification) ? string.Format("{0}({1})", strItemName, strSpecification) : strItemName;
                }
            }
            #endregion
        }
        #endregion

        #region 商品编码
        //外部进来生成条码
        private void txtSpuCode_Leave(object sender, EventArgs e)
        {
            // Only while creating a new item, leaving the SPU code box rebuilds the SKU row so it
            // picks up the entered code. For an existing item, nothing happens.
            if (spuMaster.ObjectState == DataState.New)
            {
                AddItemSku(true);
            }
        }
        #endregion

        #region Form Show事件

        private void FrmSpecificationItemEdit_Shown(object sender, EventArgs e)
        {
            // The print checkbox follows the IsPrintItemHP flag from the INI settings, where "1"
            // means checked. prodBind runs before focus moves to the SPU code box.
            if (SysConfig.GetInstance().SysINIData.IsPrintItemHP == "1")
            {
                chkPrintItem.Checked = true;
            }
            else
            {
                chkPrintItem.Checked = false;
            }
            prodBind();
            txtSpuCode.Focus();
        }
        #endregion

        private void dgvItemSku_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Having a handler attached keeps the grid from showing its default error dialog; this
            // one only resets the form's ImeMode.
            ImeMode = System.Windows.Forms.ImeMode.NoControl;
        }
        //会员价1隔壁
        private void txtUpvalue_TextChanged(object sender, EventArgs e)
        {
            // Sets the grid column named by cmbproperty's SelectedValue to the typed text in every
            // row. That selected value must match a grid column name, or the indexer throws and
            // the catch discards the change.
            try
            {
                string tempProVal = cmbproperty.SelectedValue.ToString();
                string tempVal = txtUpvalue.Text.Trim();
                object tempResualt = string.Empty;
                if (tempVal != null && !string.IsNullOrEmpty(tempVal))
                {
                    // SelfNum and ItemName take the text as typed. Every other column gets
                    // DataParse.GetDecimal(text, 3), so typing "8" into RetailPrice puts the
                    // result of GetDecimal("8", 3) into each row.
                    if (string.Compare(tempProVal, "SelfNum", true) != 0 && string.Compare(tempProVal, "ItemName", true) != 0)
                    {
                        tempResualt = DataParse.GetDecimal(tempVal, 3);
                    }
                    else
                    {
                        tempResualt = tempVal;
                    }
                }
                else
                {
                    // Clearing the box sets numeric columns to 0d in all rows, while SelfNum and
                    // ItemName become empty.
                    if (string.Compare(tempProVal, "SelfNum", true) != 0 && string.Compare(tempProVal, "ItemName", true) != 0)
                    {
                        tempResualt = 0d;
                    }
                    else
                    {
                        tempResualt = tempVal;
                    }
                }
                for (var i = 0; i < dgvItemSku.Rows.Count; i++)
                {
                    dgvItemSku.Rows[i].Cells[tempProVal].Value = tempResualt;
                }
            }
            catch
            {
            }
        }
        //商品类型服务
        private void rbnItemType2_CheckedChanged(object sender, EventArgs e)
        {
            // For a new item, the service type hides the InitStock column and unticks and locks
            // stock tracking; the other type restores both.
            if (spuMaster.ObjectState == DataState.New)
            {
                if (rbnItemType2.Checked)
                {
                    dgvItemSku.Columns["InitStock"].Visible = false;
                    chkIsStock.Checked = false;
                    chkIsStock.Enabled = false;
                }
                else
                {
                    dgvItemSku.Columns["InitStock"].Visible = true;
                    chkIsStock.Checked = true;
                    chkIsStock.Enabled = true;
                }
            }
            else
            {
                // For an existing item, InitStock stays hidden whichever type is chosen, and only
                // the stock checkbox follows the type.
                dgvItemSku.Columns["InitStock"].Visible = false;
                if (rbnItemType2.Checked)
                {
                    chkIsStock.Checked = false;
                    chkIsStock.Enabled = false;
                }
                else
                {
                    chkIsStock.Checked = true;
                    chkIsStock.Enabled = true;
                }
            }

        }
        //单规格
        private void rbnMeasureFlag2_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons raise CheckedChanged both on the one being cleared and on the one
            // being set. Switching modes can therefore run this handler and another mode's
            // handler, and each regenerates the SPU code and rebuilds the rows.
            if (spuMaster.ObjectState == DataState.New)
            {
                txtSpuCode.Text = GenerateItemCode();
                //单规格或单规格单计量，禁用添加规格按钮
                if (rbnMeasureFlag2.Checked)//单规格
                {
                    // Single-spec mode locks btnAddG. Deleting through btnDelete first and then
                    // calling AddItemSku(true) leaves the grid with freshly generated rows.
                    this.btnAddG.Enabled = false;
                    this.btnDelete.PerformClick();
                    //添加规格
                    AddItemSku(true);

                }
                else
                {
                    this.btnAddG.Enabled = true;
                    this.btnDelete.PerformClick();
                    //添加规格
                    AddItemSku(true);
                }
            }
            else
            {
                // For an existing item, rows are left alone and only the add-spec button's enabled
                // state follows the mode.
                if (rbnMeasureFlag2.Checked)//单规格
                {
                    this.btnAddG.Enabled = false;
                }
                else
                {
                    this.btnAddG.Enabled = true;
                }
            }
        }
        //单规格单计量
        private void rbnMeasureFlag4_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other mode handlers, this one acts only when its own button becomes
            // checked. It regenerates the rows and enables adding more specs.
            if (spuMaster.ObjectState == DataState.New)
            {
                txtSpuCode.Text = GenerateItemCode();
                if (rbnMeasureFlag4.Checked)
                {
                    this.btnAddG.Enabled = true;
                    this.btnDelete.PerformClick();
                    //添加规格
                    AddItemSku(true);
                }
            }
        }
        //多规格多计量，多规格单计量
        private void rbnMeasureFlag3_CheckedChanged(object sender, EventArgs e)
        {
            // When checked in a new item, this mode locks btnAddG. When cleared, it re-enables it;
            // both paths rebuild the rows.
            if (spuMaster.ObjectState == DataState.New)
            {
                txtSpuCode.Text = GenerateItemCode();
                if (rbnMeasureFlag3.Checked)
                {
                    this.btnAddG.Enabled = false;
                    this.btnDelete.PerformClick();
                    //添加规格
                    AddItemSku(true);
                }
                else
                {
                    this.btnAddG.Enabled = true;
                    this.btnDelete.PerformClick();
                    //添加规格
                    AddItemSku(true);
                }
            }
            else
            {
                // For an existing item, btnAddG follows rbnMeasureFlag2, the same as in the
                // single-spec handler.
                if (rbnMeasureFlag2.Checked)//单规格
                {
                    this.btnAddG.Enabled = false;
                }
                else
                {
                    this.btnAddG.Enabled = true;
                }
            }
        }
        //回车转Tab事件
        private void FrmSpecificationItemEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) moves focus to the next tab-stop control, including nested controls,
            // and wraps from the last back to the first.
            if (e.KeyChar == 13)
            {
                this.SelectNextControl(base.ActiveControl, true, true, true, true);
            }
        }
        //提成类型
        private void cmbDeductType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Each case clears txtDeductValue, so changing the type always drops the previous
            // value.
            string tempType = cmbDeductType.SelectedValue.ToString();
            switch (tempType)
            {
                case "N":
                    this.lblDeductValue.Enabled = false;
                    this.txtDeductValue.Enabled = false;
                    this.txtDeductValue.Text = string.Empty;
                    break;
                case "M":
                    this.lblDeductValue.Enabled = true;
                    this.txtDeductValue.Enabled = true;
                    this.txtDeductValue.Text = string.Empty;
                    this.lblDeductValue.Text = "提成金额";
                    break;
                // "R" and the older stored value "2" both mean a percentage rate, so records saved
                // with "2" show the rate label.
                case "R":
                case "2"://老数据为2
                    this.lblDeductValue.Enabled = true;
                    this.txtDeductValue.Enabled = true;
                    this.txtDeductValue.Text = string.Empty;
                    this.lblDeductValue.Text = "提成比率%";
                    break;
                // Any other value, as well as "N", disables the deduct value input.
                default:
                    this.lblDeductValue.Enabled = false;
                    this.txtDeductValue.Enabled = false;
                    this.txtDeductValue.Text = string.Empty;
                    break;
            }
        }
        //ESC及回车快捷键
        private void FrmSpecificationItemEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc runs btncall, F1 runs btnSave and F2 runs btnContinue, through PerformClick, so
            // the buttons' own click handlers do the work.
            if (e.KeyCode == Keys.Escape)
            {
                this.btncall.PerformClick();
            }
            if (e.KeyCode == Keys.F1)
            {
                this.btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.F2)
            {
                this.btnContinue.PerformClick();
            }
        }
        //厨打
        private void btnAddkitchen_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current printList and the "K" type. Cancelling leaves
            // printList, strPrint and txtkitchen unchanged.
            string strs = this.txtkitchen.Text.Trim();
            FrmCookPrint frmCook = new FrmCookPrint(printList, "K");
            frmCook.StartPosition = FormStartPosition.CenterParent;
            frmCook.ShowDialog();
            if (frmCook.DialogResult == DialogResult.OK)
            {
                List<StorePrinter> printlist = frmCook.selectPrintList;
                if (printlist != null && printlist.Count > 0)
                {
                    if (printList != null && printList.Count() > 0)
                    {
                        // printList is emptied before the loop, so the name check below only drops
                        // printers repeated within this selection.
                        printList.Clear();
                    }
                    //比较打印机打印机名称、根据勾选打印机，再次选择打印机时追加打印机名称和ID
                    strPrint = string.Empty;
                    strs = string.Empty;
                    // Names and ids are prepended, so the order is reversed. For example, picking
                    // A (id 1) then B (id 2) gives "B,A" in txtkitchen and "2,1" in strPrint once
                    // the trailing comma is trimmed.
                    foreach (var item in printlist)
                    {
                        List<StorePrinter> tempList = new List<StorePrinter>();
                        if (printList != null && printList.Count > 0)
                        {
                            tempList = printList.FindAll(p => p.printerName == item.printerName);// 只能这样判断重复
                        }
                        if (tempList == null || tempList.Count <= 0)
                        {
                            printList.Add(item);
                            strs = item.printerName + "," + strs;
                            strPrint = item.id + "," + strPrint;
                        }
                    }
                    strPrint = strPrint.Trim(',');
                    this.txtkitchen.Text = strs.Trim(','); //将打印机名称显示到窗体上面
                }
                else
                {
                    // Picking no printer clears the shown names, the stored list and the ids.
                    if (printList != null)
                    {
                        // Confirming with no printer selected empties both the stored list and the
                        // id string.
                        printList.Clear();
                    }
                    strPrint = string.Empty;
                    this.txtkitchen.Text = string.Empty;
                }
            }

        }
        //自定义1
        private void lbluserDefined1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // All four custom links open the same FrmItemCustom with the current propertyDict().
            // On OK, propertyValue applies the returned dictionary, so the link clicked does not
            // change what is edited.
            FrmItemCustom FrmSet = new
          FrmItemCustom(this.propertyDict());
            FrmSet.StartPosition =
            FormStartPosition.CenterParent;
            FrmSet.ShowDialog();
            if (FrmSet.DialogResult ==
            DialogResult.OK)
            {
                this.propertyValue(FrmSet.returnDictProec);
            }
        }
        //自定义2
        private void lbluserDefined2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmItemCustom FrmSet = new
          FrmItemCustom(this.propertyDict());
            FrmSet.StartPosition =
            FormStartPosition.CenterParent;
            FrmSet.ShowDialog();
            if (FrmSet.DialogResult ==
            DialogResult.OK)
            {
                this.propertyValue(FrmSet.returnDictProec);
            }
        }
        //自定义3
        private void lbluserDefined3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmItemCustom FrmSet = new
          FrmItemCustom(this.propertyDict());
            FrmSet.StartPosition =
            FormStartPosition.CenterParent;
            FrmSet.ShowDialog();
            if (FrmSet.DialogResult ==
            DialogResult.OK)
            {
                this.propertyValue(FrmSet.returnDictProec);
            }
        }
        //自定义4
        private void lbluserDefined4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmItemCustom FrmSet = new 
          FrmItemCustom(this.propertyDict());
            FrmSet.StartPosition = 
            FormStartPosition.CenterParent;
            FrmSet.ShowDialog();
            if (FrmSet.DialogResult ==
            DialogResult.OK)
            {
                this.propertyValue(FrmSet.returnDictProec);
            }
        }
        //添加动态属性 组
        private void btnAddDynamic_Click(object sender, EventArgs e)
        {
            // The dialog receives the current itemDynamicAttrsList. On OK with a selection, the
            // list is replaced, the group controls are rebuilt and GroupId is selected again.
            FrmDynamicAttrList FrmDynam = new FrmDynamicAttrList(itemDynamicAttrsList);
            FrmDynam.StartPosition = FormStartPosition.CenterParent;
            FrmDynam.ShowDialog();
            if (FrmDynam.DialogResult == DialogResult.OK)
            {
                List<ItemDynamicAttr> tempList = FrmDynam.selectItemDynamicAttrList;
                if (tempList != null && tempList.Count > 0)
                {
                    if (itemDynamicAttrsList != null && itemDynamicAttrsList.Count() > 0)
                    {
                        itemDynamicAttrsList.Clear();
                    }
                    itemDynamicAttrsList = tempList;
                    BindGroupControl(tempList);
                    SelecedItemDynamic(GroupId);

                }
                else
                {
                    // An empty selection clears both flow panels, but itemDynamicAttrsList keeps
                    // its earlier contents.
                    this.flpDynaGroup.Controls.Clear();
                    this.flpDyNew.Controls.Clear();
                }
            }
        }

        //自定义货号
        private void txtSelfNum_Leave(object sender, EventArgs e)
        {
            // A non-blank self number is copied into every SKU row's SelfNum. A blank box leaves
            // the rows' values as they are.
            string strSelfNum = this.txtSelfNum.Text.Trim();
            if (strSelfNum != null && !string.IsNullOrEmpty(strSelfNum))
            {
                for (var i = 0; i < dgvItemSku.Rows.Count; i++)
                {
                    dgvItemSku.Rows[i].Cells["SelfNum"].Value = strSelfNum;
                }
            }
        }
        #region 标签打印
        private void btnAddLab_Click(object sender, EventArgs e)
        {
            string strs = this.txtLab.Text.Trim();
            // Label printers follow the same flow as kitchen printers, using the "L" type,
            // printLaList, strLaPrint and txtLab. Names and ids again come out in reverse pick
            // order.
            FrmCookPrint frmCook = new FrmCookPrint(printLaList, "L");
            frmCook.StartPosition = FormStartPosition.CenterParent;
            frmCook.ShowDialog();
            if (frmCook.DialogResult == DialogResult.OK)
            {
                List<StorePrinter> printlist = frmCook.selectPrintList;
                if (printlist != null && printlist.Count > 0)
                {
                    if (printLaList != null && printLaList.Count() > 0)
                    {
                        printLaList.Clear();
                    }
                    //比较打印机打印机名称、根据勾选打印机，再次选择打印机时追加打印机名称和ID
                    strLaPrint = string.Empty;
                    strs = string.Empty;
                    foreach (var item in printlist)
                    {
                        List<StorePrinter> tempList = new List<StorePrinter>();
                        if (printLaList != null && printLaList.Count > 0)
                        {
                            tempList = printLaList.FindAll(p => p.printerName == item.printerName);// 只能这样判断重复
                        }
                        if (tempList == null || tempList.Count <= 0)
                        {
                            printLaList.Add(item);
                            strs = item.printerName + "," + strs;
                            strLaPrint = item.id + "," + strLaPrint;
                        }
                    }
                    strLaPrint = strLaPrint.Trim(',');
                    this.txtLab.Text = strs.Trim(','); //将打印机名称显示到窗体上面
                }
                else
                {
                    // Confirming with no label printer selected clears the label list, the id
                    // string and the shown names.
                    if (printLaList != null)
                    {
                        printLaList.Clear();
                    }
                    strLaPrint = string.Empty;
                    this.txtLab.Text = string.Empty;
                }
            }
        }
        #endregion

        #region 生成本地自定义货号

        /// <summary>
        /// 生成货号
        /// </summary>
        /// <returns></returns>
        public string GenerateItemSelfNum()
        {
            // Returns "" unless the store SysCode has been loaded, a userId is present and the
            // store version is SaaS. In that case, intSelfNumEnable must be "1" for a number to be
            // built locally; otherwise the missing rule is logged and "" is returned.
            var strSelfNum = string.Empty;

            if (!SysConfig.GetInstance().StoreSysCodeIsNull  //初登没有调用远程登陆接口获取店铺SysCode
                && !string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.SaaS)
            {
                if (this.intSelfNumEnable == "1")
                {
                    strSelfNum = GetLocalSelfNumNoWeight();
                }
                else
                {
                    TLog.Log.SaveLogByBusiness("未设定自定义货号规则,请前往参数设置-开启'货号自定义设置'");
                    return "";
                }
            }

            return strSelfNum;
        }

        /// <summary>
        /// 本地生成货号
        /// </summary>
        /// <returns></returns>
        private string GetLocalSelfNumNoWeight()
        {
            // strPre selects the prefix mode: "self" uses the configured prefix text and "cate"
            // uses the category code. Any other value returns "".
            string isUsed = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;
            string strLength = SysConfig.GetInstance().G_SelfNumConfig.SelfNumLength;
            string strFlag = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStep;
            string strCha = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStartNum;
            string strPre = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix;//from config
            string strPreVal = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefixVal; //from config

            string strValue = "";
            string strMaxCode = "";

            // strLength is the total length and strLen the digits left after the prefix. For
            // example, length 8 with prefix "AB" leaves 6 digits.
            if (strPre == "self")
            {
                //剩余位数
                int length = DataParse.GetInt(strLength);
                int prefixlen = strPreVal.Length;
                int strLen = length - prefixlen;

                // The value returned by GetLocalByMaxSelfNum is treated as the highest existing
                // number for this prefix. When there is none, the first number is the start value
                // padded. For example, start "1" gives "AB000001".
                strMaxCode = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(base.StoreId, strLength, strPreVal);
                if (strMaxCode == "" || strMaxCode == null)
                {
                    strValue = strCha;
                    strValue = strValue.PadLeft(strLen, '0');
                    strValue = (strPreVal + strValue);
                    return strValue;
                }
                long lngValue = 0;
                // With no prefix text, the next number is the maximum plus the step, without
                // comparing against the start value.
                if (strPreVal == "")
                {
                    lngValue = DataParse.GetInt64(strMaxCode) + DataParse.GetInt64(strFlag);
                    strValue = lngValue.ToString().PadLeft(strLen, '0');
                    strValue = (strPreVal + strValue);
                }
                else
                {
                    // The numeric part after the prefix is compared to the start value. For
                    // example, maximum "AB000041" with start 1 and step 1 gives 42, so "AB000042".
                    if (DataParse.GetInt64(strMaxCode.Substring(strPreVal.Length)) >= DataParse.GetInt64(strCha))
                    {
                        lngValue = DataParse.GetInt64(strMaxCode.Substring(strPreVal.Length)) + DataParse.GetInt64(strFlag);
                        strValue = lngValue.ToString().PadLeft(strLen, '0');
                        strValue = (strPreVal + strValue);
                    }
                    else
                    {
                        // If the highest numeric part is below the configured start, numbering
                        // restarts at the start value. PadLeft never truncates, so a number longer
                        // than strLen makes the result longer than the configured length.
                        strValue = strCha;
                        strValue = strValue.PadLeft(strLen, '0');
                        strValue = (strPreVal + strValue);
                    }
                }
                return strValue;
            }

            if (strPre == "cate")//品类
            {
                // Convert.ToString turns a null selection into "", so with no category selected
                // the lookup is skipped and the empty-prefix message follows.
                string catId = Convert.ToString(cmbCategoryId.SelectedValue);
                string ProNumber = "";
                if (!string.IsNullOrEmpty(catId))
                {
                    ProNumber = CategoryBLL.getInstance().GetLocalCateCode(catId);
                    // pSelfNumCateCode keeps the full category code, while only its first two
                    // characters become the prefix. For example, "0312" gives prefix "03".
                    pSelfNumCateCode = ProNumber;
                }
                if (ProNumber.Length > 2)
                {
                    ProNumber = ProNumber.Substring(0, 2);
                }

                if (string.IsNullOrEmpty(ProNumber))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }
                // The remaining steps repeat the "self" scheme with the category prefix: the start
                // value when nothing exists yet, otherwise the maximum plus the step.
                strMaxCode = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(base.StoreId, strLength, ProNumber);
                //剩余位数
                int length = DataParse.GetInt(strLength);
                int prefixlen = ProNumber.Length;
                int strLen = length - prefixlen;
                if (strMaxCode == "" || strMaxCode == null)// 第一个不加
                {
                    strValue = strCha;
                    strValue = strValue.PadLeft(strLen, '0');
                    strValue = (ProNumber + strValue);
                    return strValue;
                }
                long lngValue = 0;
                //后面的递增
                if (DataParse.GetInt64(strMaxCode.Substring(ProNumber.Length)) >= DataParse.GetInt64(strCha))
                {
                    lngValue = DataParse.GetInt64(strMaxCode.Substring(ProNumber.Length));
                    long lngStrCha = DataParse.GetInt64(strCha);
                    // This repeats the comparison above on the parsed values, so when reached, the
                    // step is added to the current maximum.
                    if (lngValue >= lngStrCha)
                    {
                        lngValue = lngValue + DataParse.GetInt64(strFlag);
                        strValue = lngValue.ToString().PadLeft(strLen, '0');
                    }
                    else
                    {
                        strValue = lngStrCha.ToString().PadLeft(strLen, '0');
                    }
                    strValue = (ProNumber + strValue);
                }
                else
                {
                    strValue = strCha;
                    strValue = strValue.PadLeft(strLen, '0');
                    strValue = (ProNumber + strValue);
                }
                return strValue;
            }
            return strValue;
        }

        #endregion

        private void cmbCategoryId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.spuMaster.ObjectState == DataState.New)
            {
                // && binds tighter than ||, so either condition is enough: an item-code rule with
                // a "cate" prefix, or an enabled self-number rule with a "cate" prefix.
                if (SysConfig.GetInstance().G_ItemCodeConfig != null && SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting == "1" && string.Compare(SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix, "cate", true) == 0
                    || SysConfig.GetInstance().G_SelfNumConfig != null && this.intSelfNumEnable == "1" && string.Compare(SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix, "cate", true) == 0)
                {
                    txtSpuCode.Text = GenerateItemCode();
                    // The row count is recorded and then itemsList is emptied; that many rows are
                    // re-added through btnAddG_Click, so their codes follow the new category.
                    int tmpRowCount = 0;
                    if (itemsList != null && itemsList.Count > 0)
                    {
                        tmpRowCount = itemsList.Count;
                        // The update step leaves i at 0 after each pass, so every pass removes the
                        // first element until the list is empty.
                        for (int i = 0; i < itemsList.Count; i--, i++)
                        {
                            itemsList.RemoveAt(i);
                        }

                        for (int iCount = 0; iCount < tmpRowCount; iCount++)
                        {
                            this.btnAddG_Click(null, null);
                        }
                    }
                }
            }
        }
        #region 上传图片
        private void btnChooice_Click(object sender, EventArgs e)
        {
            // UploadImage already shows the chosen picture. LoadAsync then reloads it from the
            // returned path when that path is non-empty.
            ImgPath = UploadImage();
            if (!string.IsNullOrEmpty(ImgPath))
            {
                ptbImage.LoadAsync(ImgPath);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Deletes CondenseFile from disk if it exists and shows the no-picture placeholder. It
            // then sets ImageStatus to 1 and clears ImgPath.
            IsExisImage(CondenseFile);
            ImageStatus = 1;
            ImgPath = null ;
        }

        private void btnImageAction_Click(object sender, EventArgs e)
        {
            // Zooms the newly chosen file when there is one, and otherwise the stored
            // CondenseFile.
            if (ImgPath != null)
            {
                Form a = new FrmImageZoom(ImgPath);
                a.StartPosition =FormStartPosition.CenterScreen ;
                a.ShowDialog();
            }else 
            {
                Form a = new FrmImageZoom(CondenseFile);
                a.StartPosition =FormStartPosition.CenterScreen ;
                a.ShowDialog();

            }
            
        }

        public string UploadImage()
        {
            try
            {
                // Only .jpg, .jpeg and .png files are offered. Cancelling returns imgFile set to
                // the current ImgPath, so the caller keeps the same path.
                uploadImageDialog = new OpenFileDialog();
                uploadImageDialog.Filter = "Files|*.jpg;*.jpeg;*.png";
                if (uploadImageDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // ImgPath is set before the file is read. fileName is the part after the
                        // last backslash, so "C:\pics\tea.png" gives "tea.png".
                        ImgPath = uploadImageDialog.FileName;
                        int i = ImgPath.LastIndexOf("\\");
                        fileName = ImgPath.Substring(i + 1);
                        // The image is copied into a new Bitmap and the loaded one is disposed,
                        // because Image.FromFile keeps the file locked until disposal.
                        Image img = Image.FromFile(ImgPath);
                        Image bmp = new Bitmap(img);
                        img.Dispose();
                        ptbImage.Image = bmp;
                        ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;

                        // imgFile is updated only when the image loads. If reading fails, the
                        // message is shown and the earlier imgFile is returned.
                        imgFile = ImgPath;
                    }
                    catch
                    {
                        DrasaRiaMessageBox.ShowMsg("您选择的图片不能被读取或文件类型不对！");
                    }
                }
                else
                {
                    imgFile = ImgPath;
                }
                return imgFile;
            }
            catch (Exception e)
            {
                // Any failure outside the inner block, such as the dialog failing to open, returns
                // null, which the caller treats as no image.
                return null;
            }
        }

        public void IsExists(string path) 
        {
            // Creates the directory only when the path is non-empty and does not exist yet; an
            // existing directory is left as is.
            if (!string.IsNullOrEmpty(path) && !System.IO.Directory.Exists(path))
	        {
                System.IO.Directory.CreateDirectory(path);       
	        }
        }

        public void IsExisImage(string path)
        {
            try
            {
                // The file is deleted only if it exists. Any error in deleting or resetting the
                // picture box is ignored, so the placeholder may not appear.
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }

                this.ptbImage.Image = null;

                ptbImage.Image = DrasaRia.Common.Utils.GetItemNoPicture();
                ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;

            }
            catch
            {
            }
        }
        #endregion
    }
}
