/*
 * Edits one item's extra prices, point value, stock limits and auxiliary barcodes in a dialog. The
 * constructor copies the item into the boxes through InIt, merges the caller's code list with
 * codes fetched for the item, binds the grid, then enables fields by the caller's flags through
 * show. Adding and deleting codes change itemMultiCodeList in memory and rebind the grid through
 * MultiBind, which renumbers the entries each time. The shown code only reads from the business
 * layer. Save copies the boxes back into the item object through assignItem and returns OK, so
 * results reach the caller only through itemMaster and the code lists.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 规格扩展属性修改
    /// </summary>
    public class FrmSpecificationItemExtend : BaseForm
    {
        /// <summary>
        /// 辅助码List 传入
        /// </summary>
        public List<ItemMultiCodeMaster> itemMultiCodeList { get; set; }
        /// <summary>
        /// 辅助码List 返回
        /// </summary>
        public List<ItemMultiCodeMaster> returnItemMultiCodeList { get; set; }
        /// <summary>
        /// MultiBind shows only codes whose ItemId equals this, and AddCode stamps new codes with
        /// it.
        /// </summary>
        public string ItemId { get; set; }
        /// <summary>
        /// 商品Item
        /// </summary>
        public ItemMaster itemMaster { get; set; }
        /// <summary>
        /// Its ObjectState decides whether a deleted code is removed outright or marked Del.
        /// </summary>
        public ItemSpuMaster itemSpuMaster { get; set; }
        /// <summary>
        /// Both list properties start as the caller's list. InIt then replaces itemMultiCodeList
        /// with a merged copy, so returnItemMultiCodeList stays the caller's list while edits go to
        /// the copy. show must run after InIt, because it clears the point text that InIt fills in.
        /// </summary>
        public FrmSpecificationItemExtend(ItemMaster objItem, ItemSpuMaster itemSpu, bool IsPoint, bool IsStock, List<ItemMultiCodeMaster> itemMultis, bool Iscommon)
        {
            // InitializeComponent has to come first, since InIt writes into the text boxes and the
            // grid that it creates.
            InitializeComponent();
            itemMaster = new ItemMaster();
            itemMultiCodeList = new List<ItemMultiCodeMaster>();
            returnItemMultiCodeList = new List<ItemMultiCodeMaster>();
            this.itemMultiCodeList = itemMultis;
            this.returnItemMultiCodeList = itemMultis;
            itemSpuMaster = new ItemSpuMaster();
            itemSpuMaster = itemSpu;
            InIt(objItem);
            // InIt reads only its parameter, so assigning itemMaster afterwards is enough for
            // assignItem, which later writes into this object.
            itemMaster = objItem;
            show(IsPoint, IsStock, Iscommon);

        }

        /// <summary>
        /// Fills each box from the item with ToString, so decimals appear in the current culture's
        /// format. It sets ItemId before binding, because MultiBind filters on it.
        /// </summary>
        public void InIt(ItemMaster items)
        {
            txtItemCode.Text = items.ItemCode;
            txtItemName.Text = items.ItemName;
            txtPointValue.Text = items.PointValue.ToString();
            txtVipPrice2.Text = items.VipPrice2.ToString();
            this.ItemId = items.Id;
            txtVipPrice3.Text = items.VipPrice3.ToString();
            txtVipPrice4.Text = items.VipPrice4.ToString();
            txtVipPrice5.Text = items.VipPrice5.ToString();
            txtWholePrice1.Text = items.WholePrice1.ToString();
            // The boxes for wholesale prices 2 to 5 are crossed: txtWholePrice3 holds WholePrice2,
            // txtWholePrice2 holds WholePrice3, and 4 and 5 are crossed the same way. assignItem
            // reads them back with the same crossing, so change both places together.
            txtWholePrice3.Text = items.WholePrice2.ToString();
            txtWholePrice2.Text = items.WholePrice3.ToString();
            txtWholePrice5.Text = items.WholePrice4.ToString();
            txtWholePrice4.Text = items.WholePrice5.ToString();
            txtMaxStock.Text = items.MaxStock.ToString();
            txtMinStock.Text = items.MinStock.ToString();
            // Codes already stored under this item id, fetched again each time the dialog opens.
            List<ItemMultiCodeMaster> lstItemMulti = ItemMultiCodeBLL.GetInstance().ItemMultiCode(items.Id);
            // Union yields the passed-in entries before the fetched ones, and the grouping keeps
            // the first entry for each OtherCode. An entry already in the caller's list therefore
            // wins over a stored one with the same code. The grouping is case-sensitive.
            List<ItemMultiCodeMaster> lstMulti = itemMultiCodeList.Union(lstItemMulti).ToList();
            itemMultiCodeList = lstMulti.GroupBy(x => x.OtherCode).Select(y => y.First()).ToList();
            MultiBind(itemMultiCodeList, this.ItemId);
        }

        /// <summary>
        /// Each flag only toggles Enabled, except that a false point flag also blanks the point
        /// box. assignItem then parses an empty point text rather than the item's old value.
        /// </summary>
        public void show(bool isPoint, bool isStock, bool IsConmmon)
        {
            if (isPoint)
            {
                txtPointValue.Enabled = true;
            }
            else
            {
                txtPointValue.Text = string.Empty;
                txtPointValue.Enabled = false;
            }
            // With stock disabled the boxes keep their text, and assignItem still writes those
            // values back.
            if (isStock)
            {
                txtMaxStock.Enabled = true;
                txtMinStock.Enabled = true;
            }
            else
            {
                txtMaxStock.Enabled = false;
                txtMinStock.Enabled = false;
            }
            // With btnAdd off, codes can still be deleted from the grid but not added.
            if (IsConmmon)
            {
                btnAdd.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public void assignItem()
        {
            // Reads every box trimmed and parses it through DataParse. Prices and the point value
            // are always written back, even from disabled boxes, while stock values are written
            // only when their box is not blank.
            string strPoint = this.txtPointValue.Text.Trim();
            string strVipPrice2 = this.txtVipPrice2.Text.Trim();
            string strVipPrice3 = this.txtVipPrice3.Text.Trim();
            string strVipPrice4 = this.txtVipPrice4.Text.Trim();
            string strVipPrice5 = this.txtVipPrice5.Text.Trim();
            string strWholePrice1 = this.txtWholePrice1.Text.Trim();
            // Reading txtWholePrice3 into the second price undoes the crossing made in InIt, so a
            // value shown in a box returns to the field it came from.
            string strWholePrice2 = this.txtWholePrice3.Text.Trim();
            string strWholePrice3 = this.txtWholePrice2.Text.Trim();
            string strWholePrice4 = this.txtWholePrice5.Text.Trim();
            string strWholePrice5 = this.txtWholePrice4.Text.Trim();
            string minStock = this.txtMinStock.Text.Trim();
            string maxStock = this.txtMaxStock.Text.Trim();
            decimal WholePrice1 = DataParse.GetDecimal(strWholePrice1, 3);
            decimal WholePrice2 = DataParse.GetDecimal(strWholePrice2, 3);
            decimal WholePrice3 = DataParse.GetDecimal(strWholePrice3, 3);
            decimal WholePrice4 = DataParse.GetDecimal(strWholePrice4, 3);
            decimal WholePrice5 = DataParse.GetDecimal(strWholePrice5, 3);
            decimal VipPrice2 = DataParse.GetDecimal(strVipPrice2, 3);
            decimal VipPrice3 = DataParse.GetDecimal(strVipPrice3, 3);
            decimal VipPrice4 = DataParse.GetDecimal(strVipPrice4, 3);
            decimal VipPrice5 = DataParse.GetDecimal(strVipPrice5, 3);
            // The point value is parsed as an integer, unlike the prices, which all take the same
            // DataParse call.
            int point = DataParse.GetInt(strPoint);
            itemMaster.VipPrice2 = VipPrice2;
            itemMaster.VipPrice3 = VipPrice3;
            itemMaster.VipPrice4 = VipPrice4;
            itemMaster.VipPrice5 = VipPrice5;
            itemMaster.WholePrice1 = WholePrice1;
            itemMaster.WholePrice2 = WholePrice2;
            itemMaster.WholePrice3 = WholePrice3;
            itemMaster.WholePrice4 = WholePrice4;
            itemMaster.WholePrice5 = WholePrice5;
            itemMaster.PointValue = point;
            // A blank stock box leaves the existing value untouched instead of being parsed.
            if (minStock != null && !string.IsNullOrEmpty(minStock))
            {
                itemMaster.MinStock = DataParse.GetDecimal(minStock);
            }
            if (maxStock != null && !string.IsNullOrEmpty(maxStock))
            {
                itemMaster.MaxStock = DataParse.GetDecimal(maxStock);
            }
        }

        public void AddCode(string strBarcode)
        {
            // barCode is the item's own code from the disabled code box, used by the own-code
            // check below.
            string barCode = this.txtItemCode.Text.Trim();
            // Blank input returns without a message.
            if (strBarcode == null || string.IsNullOrEmpty(strBarcode))
            {
                return;
            }
            // The checks run in this order: other products matching the code, stored extra codes,
            // this item's own code, codes in this dialog, then the caller's list. Any match shows
            // the same message and adds nothing.
            ResultModel<List<ItemMaster>> objItem = ItemBLL.getInstance().GetResultMoudleS(strBarcode, 10, 1);
            List<ItemMultiCodeMaster> objItemMuil = ItemMultiCodeBLL.GetInstance().GetItemMultiCode(strBarcode);
            if ((objItem != null && objItem.Data.Count > 0) || (objItemMuil != null && objItemMuil.Count > 0))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("辅助条码[{0}]已存在", strBarcode));
                return;
            }
            // The own-code check ignores case, as do the list checks after it: with item code
            // "ab12", typing "AB12" is rejected. InIt's grouping, by contrast, keeps "AB12" and
            // "ab12" apart.
            if (string.Compare(strBarcode, barCode.ToUpper(), true) == 0)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("辅助条码[{0}]已存在", strBarcode));
                return;
            }
            // Entries marked Del are still in this list, so a code deleted in this dialog cannot
            // be added again. Only this check clears the input box.
            if (itemMultiCodeList.FindAll(p => p.OtherCode.ToUpper() == strBarcode.ToUpper()).Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("辅助条码[{0}]已存在", strBarcode));
                this.txtBarcode.Text = string.Empty;
                return;
            }
            if (returnItemMultiCodeList.FindAll(p => p.OtherCode.ToUpper() == strBarcode.ToUpper()).Count() > 0)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("辅助条码[{0}]已存在", strBarcode));
                return;
            }
            // The new entry is marked Add and gets a fresh id, the form's StoreId and this item's
            // id, so the ItemId filter in MultiBind shows it.
            ItemMultiCodeMaster objSetItemMulti = new ItemMultiCodeMaster();
            objSetItemMulti.ObjectState = DataState.Add;
            objSetItemMulti.Id = Utils.GuidToStringID();
            objSetItemMulti.OtherCode = strBarcode;
            objSetItemMulti.StoreId = StoreId;
            objSetItemMulti.ItemId = this.ItemId;
            // MultiBind renumbers Linq right after this, so this value only lasts until then.
            objSetItemMulti.Linq = itemMultiCodeList.Count() + 1;
            itemMultiCodeList.Add(objSetItemMulti);
            this.MultiBind(itemMultiCodeList, this.ItemId);
            this.txtBarcode.Text = string.Empty;

        }

        public void MultiBind(List<ItemMultiCodeMaster> objitemMultiCode, string strId)
        {
            // Every shown call passes itemMultiCodeList and ItemId. Entries whose ItemId differs
            // stay in the list but are never shown or renumbered.
            int nSeq = 1;
            if (objitemMultiCode != null && objitemMultiCode.Count() > 0)
            {
                // Numbering covers every entry of this item, including ones marked Del, before
                // those are filtered out. Shown numbers can therefore skip: with three codes and
                // the second marked Del, the grid shows 1 and 3. A null or empty list leaves the
                // grid and the count as they were.
                List<ItemMultiCodeMaster> lstItemMultiCode = objitemMultiCode.FindAll(p => p.ItemId == strId);
                lstItemMultiCode.ForEach(p => p.Linq = nSeq++);
                // The grid gets a fresh filtered list, so its row indexes match this list, which
                // the cell click handler relies on.
                this.dgvAssistCodes.DataSource = lstItemMultiCode.FindAll(p => p.ObjectState != DataState.Del);
                // The count is read from the grid rows after binding, so it counts visible codes
                // only: three codes with one marked Del give 2.
                this.lblNumber.Text = this.dgvAssistCodes.Rows.Count.ToString();
            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            // assignItem writes into itemMaster, which is the same object passed to the
            // constructor, so the caller sees the new values after OK.
            assignItem();
            // For a form shown with ShowDialog, setting DialogResult closes it and hands OK back
            // to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btncall_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog without setting a result gives DialogResult.Cancel, and
            // assignItem is not run, so itemMaster keeps its values.
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The text is trimmed here, so AddCode sees no leading or trailing spaces and treats
            // whitespace-only input as blank.
            AddCode(this.txtBarcode.Text.Trim());
        }

        private void dgvAssistCodes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header. The delete link column is found by its data property name,
            // compared without case.
            if (e.RowIndex != -1 && string.Compare(this.dgvAssistCodes.Columns[e.ColumnIndex].DataPropertyName, "Operation1", true) == 0)
            {
                List<ItemMultiCodeMaster> lstUseMulti = (List<ItemMultiCodeMaster>)this.dgvAssistCodes.DataSource;
                if (lstUseMulti != null)
                {
                    ItemMultiCodeMaster detail = lstUseMulti[e.RowIndex];
                    if (detail != null)
                    {
                        // A product that is not yet saved has no stored codes, so the entry is
                        // simply dropped. Otherwise it is marked Del and stays in the list so the
                        // save can remove the stored code.
                        if (this.itemSpuMaster.ObjectState == DataState.Add)
                        {
                            //如果是新增的商品直接删除
                            this.itemMultiCodeList.Remove(detail);
                        }
                        else
                        {
                            detail.ObjectState = DataState.Del;
                        }
                    }
                    // Rebinding from itemMultiCodeList drops the row from view in both branches
                    // and renumbers what is left.
                    this.MultiBind(this.itemMultiCodeList, this.ItemId);
                }
            }
        }

        private void FrmSpecificationItemExtend_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter moves focus forward as Tab would: only to tab stops, into nested controls,
                // and wrapping after the last one.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the BindingSource created with it in InitializeComponent, so
            // disposing it releases that source too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the price, point and stock boxes in the upper group, the code grid below them,
        /// and the two buttons in a bottom strip 48 high. AutoGenerateColumns is off, so the grid
        /// shows only its five declared columns, with Id and ObjectState hidden. Each column binds
        /// by DataPropertyName to an ItemMultiCodeMaster property.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpecificationItemExtend));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btncall = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.gb01 = new System.Windows.Forms.GroupBox();
            this.txtMinStock = new System.Windows.Forms.TextBox();
            this.lblMaxStock = new System.Windows.Forms.Label();
            this.txtMaxStock = new System.Windows.Forms.TextBox();
            this.lblMinStock = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblSpuName = new System.Windows.Forms.Label();
            this.lblItemCode1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.dgvAssistCodes = new DrasaRia.TControl.TDataGridView();
            this.Operation1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Linq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otherCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objectStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemMultiCodeMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPointValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWholePrice1 = new System.Windows.Forms.TextBox();
            this.lblWholePrice1 = new System.Windows.Forms.Label();
            this.txtWholePrice4 = new System.Windows.Forms.TextBox();
            this.lblWholePrice4 = new System.Windows.Forms.Label();
            this.txtWholePrice5 = new System.Windows.Forms.TextBox();
            this.lblWholePrice5 = new System.Windows.Forms.Label();
            this.txtWholePrice2 = new System.Windows.Forms.TextBox();
            this.lblWholePrice2 = new System.Windows.Forms.Label();
            this.txtWholePrice3 = new System.Windows.Forms.TextBox();
            this.lblWholePrice3 = new System.Windows.Forms.Label();
            this.txtVipPrice5 = new System.Windows.Forms.TextBox();
            this.lblVipPrice5 = new System.Windows.Forms.Label();
            this.txtVipPrice4 = new System.Windows.Forms.TextBox();
            this.lblVipPrice4 = new System.Windows.Forms.Label();
            this.txtVipPrice3 = new System.Windows.Forms.TextBox();
            this.lblVipPrice3 = new System.Windows.Forms.Label();
            this.txtVipPrice2 = new System.Windows.Forms.TextBox();
            this.lblVipPrice2 = new System.Windows.Forms.Label();
            this.tbpHome.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gb01.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssistCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMultiCodeMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.panel1, 0, 1);
            this.tbpHome.Controls.Add(this.gb01, 0, 0);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 2;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbpHome.Size = new System.Drawing.Size(892, 641);
            this.tbpHome.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.btncall);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 593);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(892, 48);
            this.panel1.TabIndex = 0;
            // 
            // btncall
            // 
            this.btncall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btncall.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncall.FunctionName = null;
            this.btncall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncall.Location = new System.Drawing.Point(812, 10);
            this.btncall.Name = "btncall";
            this.btncall.Size = new System.Drawing.Size(75, 32);
            this.btncall.TabIndex = 46;
            this.btncall.Tag = "96";
            this.btncall.Text = "取消";
            this.btncall.UseVisualStyleBackColor = false;
            this.btncall.Click += new System.EventHandler(this.btncall_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.FunctionName = null;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(729, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 45;
            this.btnSave.Tag = "99";
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gb01
            // 
            this.gb01.Controls.Add(this.txtMinStock);
            this.gb01.Controls.Add(this.lblMaxStock);
            this.gb01.Controls.Add(this.txtMaxStock);
            this.gb01.Controls.Add(this.lblMinStock);
            this.gb01.Controls.Add(this.txtItemCode);
            this.gb01.Controls.Add(this.txtItemName);
            this.gb01.Controls.Add(this.lblSpuName);
            this.gb01.Controls.Add(this.lblItemCode1);
            this.gb01.Controls.Add(this.groupBox1);
            this.gb01.Controls.Add(this.txtPointValue);
            this.gb01.Controls.Add(this.label2);
            this.gb01.Controls.Add(this.txtWholePrice1);
            this.gb01.Controls.Add(this.lblWholePrice1);
            this.gb01.Controls.Add(this.txtWholePrice4);
            this.gb01.Controls.Add(this.lblWholePrice4);
            this.gb01.Controls.Add(this.txtWholePrice5);
            this.gb01.Controls.Add(this.lblWholePrice5);
            this.gb01.Controls.Add(this.txtWholePrice2);
            this.gb01.Controls.Add(this.lblWholePrice2);
            this.gb01.Controls.Add(this.txtWholePrice3);
            this.gb01.Controls.Add(this.lblWholePrice3);
            this.gb01.Controls.Add(this.txtVipPrice5);
            this.gb01.Controls.Add(this.lblVipPrice5);
            this.gb01.Controls.Add(this.txtVipPrice4);
            this.gb01.Controls.Add(this.lblVipPrice4);
            this.gb01.Controls.Add(this.txtVipPrice3);
            this.gb01.Controls.Add(this.lblVipPrice3);
            this.gb01.Controls.Add(this.txtVipPrice2);
            this.gb01.Controls.Add(this.lblVipPrice2);
            this.gb01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb01.Font = new System.Drawing.Font("宋体", 10F);
            this.gb01.Location = new System.Drawing.Point(2, 2);
            this.gb01.Margin = new System.Windows.Forms.Padding(2);
            this.gb01.Name = "gb01";
            this.gb01.Padding = new System.Windows.Forms.Padding(2);
            this.gb01.Size = new System.Drawing.Size(888, 589);
            this.gb01.TabIndex = 1;
            this.gb01.TabStop = false;
            this.gb01.Text = "更多商品信息";
            // 
            // txtMinStock
            // 
            this.txtMinStock.Font = new System.Drawing.Font("宋体", 11F);
            this.txtMinStock.Location = new System.Drawing.Point(149, 246);
            this.txtMinStock.MaxLength = 8;
            this.txtMinStock.Name = "txtMinStock";
            this.txtMinStock.Size = new System.Drawing.Size(160, 24);
            this.txtMinStock.TabIndex = 11;
            this.txtMinStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMaxStock
            // 
            this.lblMaxStock.AutoSize = true;
            this.lblMaxStock.Font = new System.Drawing.Font("黑体", 10F);
            this.lblMaxStock.Location = new System.Drawing.Point(68, 250);
            this.lblMaxStock.Name = "lblMaxStock";
            this.lblMaxStock.Size = new System.Drawing.Size(77, 14);
            this.lblMaxStock.TabIndex = 203;
            this.lblMaxStock.Text = "最小库存：";
            // 
            // txtMaxStock
            // 
            this.txtMaxStock.Font = new System.Drawing.Font("宋体", 11F);
            this.txtMaxStock.Location = new System.Drawing.Point(656, 246);
            this.txtMaxStock.MaxLength = 8;
            this.txtMaxStock.Name = "txtMaxStock";
            this.txtMaxStock.Size = new System.Drawing.Size(160, 24);
            this.txtMaxStock.TabIndex = 13;
            this.txtMaxStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMinStock
            // 
            this.lblMinStock.AutoSize = true;
            this.lblMinStock.Font = new System.Drawing.Font("黑体", 10F);
            this.lblMinStock.Location = new System.Drawing.Point(576, 252);
            this.lblMinStock.Name = "lblMinStock";
            this.lblMinStock.Size = new System.Drawing.Size(77, 14);
            this.lblMinStock.TabIndex = 202;
            this.lblMinStock.Text = "最大库存：";
            // 
            // txtItemCode
            // 
            this.txtItemCode.Enabled = false;
            this.txtItemCode.Font = new System.Drawing.Font("黑体", 11F);
            this.txtItemCode.Location = new System.Drawing.Point(149, 24);
            this.txtItemCode.MaxLength = 30;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(160, 24);
            this.txtItemCode.TabIndex = 195;
            // 
            // txtItemName
            // 
            this.txtItemName.Enabled = false;
            this.txtItemName.Font = new System.Drawing.Font("黑体", 11F);
            this.txtItemName.Location = new System.Drawing.Point(656, 24);
            this.txtItemName.MaxLength = 30;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(160, 24);
            this.txtItemName.TabIndex = 193;
            // 
            // lblSpuName
            // 
            this.lblSpuName.AutoSize = true;
            this.lblSpuName.Font = new System.Drawing.Font("黑体", 10F);
            this.lblSpuName.Location = new System.Drawing.Point(576, 29);
            this.lblSpuName.Name = "lblSpuName";
            this.lblSpuName.Size = new System.Drawing.Size(77, 14);
            this.lblSpuName.TabIndex = 194;
            this.lblSpuName.Text = "商品名称：";
            // 
            // lblItemCode1
            // 
            this.lblItemCode1.AutoSize = true;
            this.lblItemCode1.Font = new System.Drawing.Font("黑体", 10F);
            this.lblItemCode1.Location = new System.Drawing.Point(68, 29);
            this.lblItemCode1.Name = "lblItemCode1";
            this.lblItemCode1.Size = new System.Drawing.Size(77, 14);
            this.lblItemCode1.TabIndex = 191;
            this.lblItemCode1.Text = "商品条码：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNumber);
            this.groupBox1.Controls.Add(this.lblText);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.dgvAssistCodes);
            this.groupBox1.Controls.Add(this.txtBarcode);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Font = new System.Drawing.Font("黑体", 10F);
            this.groupBox1.Location = new System.Drawing.Point(71, 284);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(745, 304);
            this.groupBox1.TabIndex = 188;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设置辅助码";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font("黑体", 10F);
            this.lblNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblNumber.Location = new System.Drawing.Point(122, 279);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(14, 14);
            this.lblNumber.TabIndex = 85;
            this.lblNumber.Text = "0";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText.Location = new System.Drawing.Point(8, 280);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(119, 14);
            this.lblText.TabIndex = 84;
            this.lblText.Text = "当前已设置条码：";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("黑体", 10F);
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(240, 23);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(53, 26);
            this.btnAdd.TabIndex = 83;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvAssistCodes
            // 
            this.dgvAssistCodes.AllowUserToAddRows = false;
            this.dgvAssistCodes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAssistCodes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAssistCodes.AutoGenerateColumns = false;
            this.dgvAssistCodes.BackgroundColor = System.Drawing.Color.White;
            this.dgvAssistCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAssistCodes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAssistCodes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAssistCodes.ColumnHeadersHeight = 35;
            this.dgvAssistCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAssistCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Operation1,
            this.Linq,
            this.otherCodeDataGridViewTextBoxColumn,
            this.Id,
            this.objectStateDataGridViewTextBoxColumn});
            this.dgvAssistCodes.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvAssistCodes.CustomGridColumns = null;
            this.dgvAssistCodes.DataSource = this.itemMultiCodeMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAssistCodes.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAssistCodes.EnableHeadersVisualStyles = false;
            this.dgvAssistCodes.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAssistCodes.Location = new System.Drawing.Point(7, 49);
            this.dgvAssistCodes.Name = "dgvAssistCodes";
            this.dgvAssistCodes.RowHeadersVisible = false;
            this.dgvAssistCodes.RowTemplate.Height = 35;
            this.dgvAssistCodes.Size = new System.Drawing.Size(732, 226);
            this.dgvAssistCodes.TabIndex = 82;
            this.dgvAssistCodes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAssistCodes_CellClick);
            // 
            // Operation1
            // 
            this.Operation1.ActiveLinkColor = System.Drawing.Color.Empty;
            this.Operation1.DataPropertyName = "Operation1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Operation1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Operation1.HeaderText = "操作";
            this.Operation1.LinkColor = System.Drawing.Color.Empty;
            this.Operation1.MinimumWidth = 55;
            this.Operation1.Name = "Operation1";
            this.Operation1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Operation1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Operation1.Text = "删除";
            this.Operation1.UseColumnTextForLinkValue = true;
            this.Operation1.VisitedLinkColor = System.Drawing.Color.Empty;
            this.Operation1.Width = 55;
            // 
            // Linq
            // 
            this.Linq.DataPropertyName = "Linq";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Linq.DefaultCellStyle = dataGridViewCellStyle5;
            this.Linq.HeaderText = "序号";
            this.Linq.MinimumWidth = 55;
            this.Linq.Name = "Linq";
            this.Linq.ReadOnly = true;
            this.Linq.Width = 55;
            // 
            // otherCodeDataGridViewTextBoxColumn
            // 
            this.otherCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.otherCodeDataGridViewTextBoxColumn.DataPropertyName = "OtherCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.otherCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.otherCodeDataGridViewTextBoxColumn.HeaderText = "辅助条码";
            this.otherCodeDataGridViewTextBoxColumn.Name = "otherCodeDataGridViewTextBoxColumn";
            this.otherCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            // 
            // objectStateDataGridViewTextBoxColumn
            // 
            this.objectStateDataGridViewTextBoxColumn.DataPropertyName = "ObjectState";
            this.objectStateDataGridViewTextBoxColumn.HeaderText = "ObjectState";
            this.objectStateDataGridViewTextBoxColumn.Name = "objectStateDataGridViewTextBoxColumn";
            this.objectStateDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemMultiCodeMasterBindingSource
            // 
            this.itemMultiCodeMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemMultiCodeMaster);
            // 
            // txtBarcode
            // 
            this.txtBarcode.Font = new System.Drawing.Font("宋体", 11F);
            this.txtBarcode.Location = new System.Drawing.Point(78, 24);
            this.txtBarcode.MaxLength = 20;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(160, 24);
            this.txtBarcode.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 10F);
            this.label10.Location = new System.Drawing.Point(11, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 80;
            this.label10.Text = "辅助码：";
            // 
            // txtPointValue
            // 
            this.txtPointValue.Font = new System.Drawing.Font("黑体", 11F);
            this.txtPointValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtPointValue.Location = new System.Drawing.Point(149, 61);
            this.txtPointValue.MaxLength = 8;
            this.txtPointValue.Name = "txtPointValue";
            this.txtPointValue.Size = new System.Drawing.Size(160, 24);
            this.txtPointValue.TabIndex = 1;
            this.txtPointValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10F);
            this.label2.Location = new System.Drawing.Point(82, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 186;
            this.label2.Text = "积分值：";
            // 
            // txtWholePrice1
            // 
            this.txtWholePrice1.Font = new System.Drawing.Font("黑体", 11F);
            this.txtWholePrice1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtWholePrice1.Location = new System.Drawing.Point(656, 135);
            this.txtWholePrice1.MaxLength = 8;
            this.txtWholePrice1.Name = "txtWholePrice1";
            this.txtWholePrice1.Size = new System.Drawing.Size(160, 24);
            this.txtWholePrice1.TabIndex = 6;
            this.txtWholePrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWholePrice1
            // 
            this.lblWholePrice1.AutoSize = true;
            this.lblWholePrice1.Font = new System.Drawing.Font("黑体", 10F);
            this.lblWholePrice1.Location = new System.Drawing.Point(583, 141);
            this.lblWholePrice1.Name = "lblWholePrice1";
            this.lblWholePrice1.Size = new System.Drawing.Size(70, 14);
            this.lblWholePrice1.TabIndex = 183;
            this.lblWholePrice1.Text = "批发价1：";
            // 
            // txtWholePrice4
            // 
            this.txtWholePrice4.Font = new System.Drawing.Font("黑体", 11F);
            this.txtWholePrice4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtWholePrice4.Location = new System.Drawing.Point(149, 210);
            this.txtWholePrice4.MaxLength = 8;
            this.txtWholePrice4.Name = "txtWholePrice4";
            this.txtWholePrice4.Size = new System.Drawing.Size(160, 24);
            this.txtWholePrice4.TabIndex = 9;
            this.txtWholePrice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWholePrice4
            // 
            this.lblWholePrice4.AutoSize = true;
            this.lblWholePrice4.Font = new System.Drawing.Font("黑体", 10F);
            this.lblWholePrice4.Location = new System.Drawing.Point(75, 215);
            this.lblWholePrice4.Name = "lblWholePrice4";
            this.lblWholePrice4.Size = new System.Drawing.Size(70, 14);
            this.lblWholePrice4.TabIndex = 181;
            this.lblWholePrice4.Text = "批发价4：";
            // 
            // txtWholePrice5
            // 
            this.txtWholePrice5.Font = new System.Drawing.Font("黑体", 11F);
            this.txtWholePrice5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtWholePrice5.Location = new System.Drawing.Point(656, 209);
            this.txtWholePrice5.MaxLength = 8;
            this.txtWholePrice5.Name = "txtWholePrice5";
            this.txtWholePrice5.Size = new System.Drawing.Size(160, 24);
            this.txtWholePrice5.TabIndex = 10;
            this.txtWholePrice5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWholePrice5
            // 
            this.lblWholePrice5.AutoSize = true;
            this.lblWholePrice5.Font = new System.Drawing.Font("黑体", 10F);
            this.lblWholePrice5.Location = new System.Drawing.Point(583, 213);
            this.lblWholePrice5.Name = "lblWholePrice5";
            this.lblWholePrice5.Size = new System.Drawing.Size(70, 14);
            this.lblWholePrice5.TabIndex = 179;
            this.lblWholePrice5.Text = "批发价5：";
            // 
            // txtWholePrice2
            // 
            this.txtWholePrice2.Font = new System.Drawing.Font("黑体", 11F);
            this.txtWholePrice2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtWholePrice2.Location = new System.Drawing.Point(149, 171);
            this.txtWholePrice2.MaxLength = 8;
            this.txtWholePrice2.Name = "txtWholePrice2";
            this.txtWholePrice2.Size = new System.Drawing.Size(160, 24);
            this.txtWholePrice2.TabIndex = 7;
            this.txtWholePrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWholePrice2
            // 
            this.lblWholePrice2.AutoSize = true;
            this.lblWholePrice2.Font = new System.Drawing.Font("黑体", 10F);
            this.lblWholePrice2.Location = new System.Drawing.Point(75, 175);
            this.lblWholePrice2.Name = "lblWholePrice2";
            this.lblWholePrice2.Size = new System.Drawing.Size(70, 14);
            this.lblWholePrice2.TabIndex = 177;
            this.lblWholePrice2.Text = "批发价2：";
            // 
            // txtWholePrice3
            // 
            this.txtWholePrice3.Font = new System.Drawing.Font("黑体", 11F);
            this.txtWholePrice3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtWholePrice3.Location = new System.Drawing.Point(656, 172);
            this.txtWholePrice3.MaxLength = 8;
            this.txtWholePrice3.Name = "txtWholePrice3";
            this.txtWholePrice3.Size = new System.Drawing.Size(160, 24);
            this.txtWholePrice3.TabIndex = 8;
            this.txtWholePrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWholePrice3
            // 
            this.lblWholePrice3.AutoSize = true;
            this.lblWholePrice3.Font = new System.Drawing.Font("黑体", 10F);
            this.lblWholePrice3.Location = new System.Drawing.Point(583, 177);
            this.lblWholePrice3.Name = "lblWholePrice3";
            this.lblWholePrice3.Size = new System.Drawing.Size(70, 14);
            this.lblWholePrice3.TabIndex = 175;
            this.lblWholePrice3.Text = "批发价3：";
            // 
            // txtVipPrice5
            // 
            this.txtVipPrice5.Font = new System.Drawing.Font("黑体", 11F);
            this.txtVipPrice5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtVipPrice5.Location = new System.Drawing.Point(149, 136);
            this.txtVipPrice5.MaxLength = 8;
            this.txtVipPrice5.Name = "txtVipPrice5";
            this.txtVipPrice5.Size = new System.Drawing.Size(160, 24);
            this.txtVipPrice5.TabIndex = 5;
            this.txtVipPrice5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVipPrice5
            // 
            this.lblVipPrice5.AutoSize = true;
            this.lblVipPrice5.Font = new System.Drawing.Font("黑体", 10F);
            this.lblVipPrice5.Location = new System.Drawing.Point(75, 141);
            this.lblVipPrice5.Name = "lblVipPrice5";
            this.lblVipPrice5.Size = new System.Drawing.Size(70, 14);
            this.lblVipPrice5.TabIndex = 173;
            this.lblVipPrice5.Text = "会员价5：";
            // 
            // txtVipPrice4
            // 
            this.txtVipPrice4.Font = new System.Drawing.Font("黑体", 11F);
            this.txtVipPrice4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtVipPrice4.Location = new System.Drawing.Point(656, 98);
            this.txtVipPrice4.MaxLength = 8;
            this.txtVipPrice4.Name = "txtVipPrice4";
            this.txtVipPrice4.Size = new System.Drawing.Size(160, 24);
            this.txtVipPrice4.TabIndex = 4;
            this.txtVipPrice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVipPrice4
            // 
            this.lblVipPrice4.AutoSize = true;
            this.lblVipPrice4.Font = new System.Drawing.Font("黑体", 10F);
            this.lblVipPrice4.Location = new System.Drawing.Point(583, 104);
            this.lblVipPrice4.Name = "lblVipPrice4";
            this.lblVipPrice4.Size = new System.Drawing.Size(70, 14);
            this.lblVipPrice4.TabIndex = 171;
            this.lblVipPrice4.Text = "会员价4：";
            // 
            // txtVipPrice3
            // 
            this.txtVipPrice3.Font = new System.Drawing.Font("黑体", 11F);
            this.txtVipPrice3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtVipPrice3.Location = new System.Drawing.Point(149, 99);
            this.txtVipPrice3.MaxLength = 8;
            this.txtVipPrice3.Name = "txtVipPrice3";
            this.txtVipPrice3.Size = new System.Drawing.Size(160, 24);
            this.txtVipPrice3.TabIndex = 3;
            this.txtVipPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVipPrice3
            // 
            this.lblVipPrice3.AutoSize = true;
            this.lblVipPrice3.Font = new System.Drawing.Font("黑体", 10F);
            this.lblVipPrice3.Location = new System.Drawing.Point(75, 103);
            this.lblVipPrice3.Name = "lblVipPrice3";
            this.lblVipPrice3.Size = new System.Drawing.Size(70, 14);
            this.lblVipPrice3.TabIndex = 169;
            this.lblVipPrice3.Text = "会员价3：";
            // 
            // txtVipPrice2
            // 
            this.txtVipPrice2.Font = new System.Drawing.Font("黑体", 11F);
            this.txtVipPrice2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtVipPrice2.Location = new System.Drawing.Point(656, 61);
            this.txtVipPrice2.MaxLength = 8;
            this.txtVipPrice2.Name = "txtVipPrice2";
            this.txtVipPrice2.Size = new System.Drawing.Size(160, 24);
            this.txtVipPrice2.TabIndex = 2;
            this.txtVipPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVipPrice2
            // 
            this.lblVipPrice2.AutoSize = true;
            this.lblVipPrice2.Font = new System.Drawing.Font("黑体", 10F);
            this.lblVipPrice2.Location = new System.Drawing.Point(583, 66);
            this.lblVipPrice2.Name = "lblVipPrice2";
            this.lblVipPrice2.Size = new System.Drawing.Size(70, 14);
            this.lblVipPrice2.TabIndex = 167;
            this.lblVipPrice2.Text = "会员价2：";
            // 
            // FrmSpecificationItemExtend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 641);
            this.Controls.Add(this.tbpHome);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSpecificationItemExtend";
            this.Text = "多规格商品信息";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmSpecificationItemExtend_KeyPress);
            this.tbpHome.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gb01.ResumeLayout(false);
            this.gb01.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssistCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMultiCodeMasterBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btncall;
        private System.Windows.Forms.GroupBox gb01;
        private System.Windows.Forms.TextBox txtWholePrice2;
        private System.Windows.Forms.Label lblWholePrice2;
        private System.Windows.Forms.TextBox txtWholePrice3;
        private System.Windows.Forms.Label lblWholePrice3;
        private System.Windows.Forms.TextBox txtVipPrice5;
        private System.Windows.Forms.Label lblVipPrice5;
        private System.Windows.Forms.TextBox txtVipPrice4;
        private System.Windows.Forms.Label lblVipPrice4;
        private System.Windows.Forms.TextBox txtVipPrice3;
        private System.Windows.Forms.Label lblVipPrice3;
        private System.Windows.Forms.TextBox txtVipPrice2;
        private System.Windows.Forms.Label lblVipPrice2;
        private System.Windows.Forms.TextBox txtWholePrice1;
        private System.Windows.Forms.Label lblWholePrice1;
        private System.Windows.Forms.TextBox txtWholePrice4;
        private System.Windows.Forms.Label lblWholePrice4;
        private System.Windows.Forms.TextBox txtWholePrice5;
        private System.Windows.Forms.Label lblWholePrice5;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// show blanks and disables this box when points are off.
        /// </summary>
        private System.Windows.Forms.TextBox txtPointValue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblItemCode1;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label lblSpuName;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.TextBox txtMinStock;
        /// <summary>
        /// Despite its name, this label carries the minimum-stock caption and sits next to
        /// txtMinStock. lblMinStock likewise labels txtMaxStock, so position and text, not names,
        /// pair labels with boxes.
        /// </summary>
        private System.Windows.Forms.Label lblMaxStock;
        private System.Windows.Forms.TextBox txtMaxStock;
        private System.Windows.Forms.Label lblMinStock;
        /// <summary>
        /// Shows the row count that MultiBind reads from the grid. It starts at "0".
        /// </summary>
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblText;
        private DrasaRia.TControl.TButton btnAdd;
        /// <summary>
        /// Starts bound to the designer's BindingSource. MultiBind replaces that with a plain
        /// filtered list, which the cell click handler casts back.
        /// </summary>
        private DrasaRia.TControl.TDataGridView dgvAssistCodes;
        /// <summary>
        /// MaxLength 20 caps the length of a typed auxiliary code.
        /// </summary>
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.BindingSource itemMultiCodeMasterBindingSource;
        /// <summary>
        /// Its DataPropertyName "Operation1" is what the cell click handler matches to recognise a
        /// delete click. The link text comes from the column itself, not from the data.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn Operation1;
        /// <summary>
        /// Displays the Linq sequence numbers that MultiBind assigns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Linq;
        private System.Windows.Forms.DataGridViewTextBoxColumn otherCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn objectStateDataGridViewTextBoxColumn;
    }
}
