/*
 * Collects one count line per item in STKDetailList from scanning, import or the difference
 * dialog, then saves the lines with a new header as a take with status 0. Every quantity change
 * goes through SetQty, which keeps ProfitQty and ProfitPrice in step with STKQty. Bind renumbers
 * the lines and rebinds the grid to a copy of the list that holds the same line objects, so grid
 * edits reach STKDetailList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// 新增盘点单：扫码或导入（FrmSTKTakeImport）盘点商品，录入盘点数量，查看差异（FrmSTKData），保存（STKTakeCommBLL.SaveSTKTake）为未审核的盘点单
    /// </summary>
    public partial class FrmSTKTakeEdit : BaseForm
    {
        /// <summary>
        /// Passed as-is to FrmSTKData; Bind runs after that dialog closes so the grid shows the
        /// list's state then.
        /// </summary>
        public List<STKDetailMaster> STKDetailList = new List<STKDetailMaster>();

        public FrmSTKTakeEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A line per item, its book quantity (ImageQty) read from POS_Stock when the item is first counted.
        /// </summary>
        public void AddItem(ItemMaster item, decimal qty, bool addToCount)
        {
            // Matching on ItemId keeps one line per item, so a repeated scan updates the existing
            // row.
            STKDetailMaster line = STKDetailList.Find(p => p.ItemId == item.Id);
            if (line == null)
            {
                // Book stock is read only when a line is created, and a missing stock record gives
                // ImageQty 0.
                StockMaster stock = StockBLL.GetInstance().GetModelItemCode(item.ItemCode);
                line = new STKDetailMaster
                {
                    Id = Utils.GuidToStringID(), StoreId = StoreId, StoreCode = StoreId, ItemId = item.Id, ItemCode = item.ItemCode, ItemName = item.ItemName,
                    UnitName = item.UnitName, RetailPrice = item.RetailPrice, ImageQty = stock != null ? stock.Qty : 0, SelfNum = item.SelfNum,
                    CreatedBy = StaffId, CreatedTime = SysConfig.CurrentDateTimeString, ObjectState = DataState.Add
                };
                STKDetailList.Add(line);
                // The first quantity for a new line is assigned, not added.
                addToCount = false;
            }
            // Each scan passes 1 with addToCount true, so scanning an item three times gives
            // STKQty 3. An import passes false and replaces the count.
            SetQty(line, addToCount ? line.STKQty + qty : qty);
            Bind();
        }

        private void SetQty(STKDetailMaster line, decimal qty)
        {
            line.STKQty = qty;
            // Counted minus book, with a null book quantity taken as 0. For example, book 10 and
            // counted 8 give -2, and a RetailPrice of 5.5 gives -11 before GetDecimal applies
            // PriceNumber.
            line.ProfitQty = qty - line.ImageQty.GetValueOrDefault();
            line.ProfitPrice = DataParse.GetDecimal(line.ProfitQty.Value * line.RetailPrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
        }

        private void Bind()
        {
            int i = 0;
            // Lines are numbered from 1 in list order on every bind.
            STKDetailList.ForEach(p => p.SortNo = ++i);
            // Clearing first and binding a new list instance makes the grid rebuild its rows,
            // including newly added lines.
            dgvItem.DataSource = null;
            dgvItem.DataSource = new List<STKDetailMaster>(STKDetailList);
        }

        private void txtcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (char 13) with non-blank text starts a lookup.
            if (e.KeyChar != Convert.ToChar(13) || string.IsNullOrEmpty(txtcode.Text.Trim()))
            {
                return;
            }
            ItemMaster item = ItemBLL.getInstance().GetModelTakeByKeyword(txtcode.Text.Trim(), false);
            if (item == null)
            {
                DrasaRiaMessageBox.ShowMsg("没有搜索到该商品:" + txtcode.Text + "(或该商品不是普通商品)", this.Text);
            }
            else
            {
                AddItem(item, 1, true);
            }
            // The box is cleared and refocused whether or not an item was found, ready for the
            // next scan.
            txtcode.Text = string.Empty;
            txtcode.Focus();
        }

        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only cells in the STKQty column are checked, and the header row (index -1) is
            // skipped.
            if (e.RowIndex < 0 || string.Compare(dgvItem.Columns[e.ColumnIndex].Name, "STKQty", true) != 0)
            {
                return;
            }
            decimal qty;
            // The range is 0 to 100000 inclusive, and e.Cancel keeps the cell in edit mode.
            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out qty) || qty < 0 || qty > 100000)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量须为0到100000的数字", e.FormattedValue), "盘点数量");
                e.Cancel = true;
                return;
            }
            // The row index is used on the bound copy. The value is passed through GetDecimal with
            // QtyNumber before the profit fields are recomputed.
            SetQty(((List<STKDetailMaster>)dgvItem.DataSource)[e.RowIndex], DataParse.GetDecimal(qty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
        }

        private void dgvItem_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A repaint is needed for the recomputed ProfitQty and ProfitPrice cells to appear.
            dgvItem.Refresh();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            using (FrmSTKTakeImport frm = new FrmSTKTakeImport { StartPosition = FormStartPosition.CenterParent })
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Imported numbers replace any count already entered for the same item.
                    frm.validRmList.ForEach(rm => AddItem(rm.Data, rm.number, false));
                }
            }
        }

        private void btnDiff_Click(object sender, EventArgs e)
        {
            using (FrmSTKData frm = new FrmSTKData(STKDetailList) { StartPosition = FormStartPosition.CenterParent })
            {
                frm.ShowDialog();
            }
            Bind();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (STKDetailList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品", this.Text);
                return;
            }
            // STKNo is "PD" followed by the current time down to milliseconds.
            STKTakeMaster take = new STKTakeMaster
            {
                Id = Utils.GuidToStringID(), StoreId = StoreId, StoreCode = StoreId, STKNo = "PD" + DateTime.Now.ToString("yyMMddHHmmssfff"),
                STKDate = Utils.CurrentDateToString, handlerBy = StaffName, STKRemark = txtRemark.Text.Trim(), STKStatus = 0,
                CreatedBy = StaffId, CreatedName = StaffName, CreatedTime = SysConfig.CurrentDateTimeString, ObjectState = DataState.Add
            };
            // The header and all of STKDetailList are saved together. On failure the list is kept,
            // so saving can be retried.
            if (STKTakeCommBLL.GetInstance().SaveSTKTake(new STKTakeCommMaster { STKTakeMaster = take, STKDetailList = STKDetailList }).IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("盘点单[" + take.STKNo + "]保存成功", this.Text);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("盘点单保存失败", this.Text);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
