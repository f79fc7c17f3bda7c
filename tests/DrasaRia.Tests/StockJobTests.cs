using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Stock in and out from the back office (库存管理 → 商品出入库 → 新增): the slip FrmSTKOutInHEdit finds the
    /// scanned item, and the quantity typed into its grid sets the line's quantity and amount.
    /// </summary>
    [Collection("Pos")]
    public class StockJobTests
    {
        public StockJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
        }

        [Fact]
        public void QuantityTypedOnTheSlipSetsTheLineAmount()
        {
            var item = new ItemMaster
            {
                Id = Utils.GuidToStringID(), ItemCode = "SK0001", ItemName = "StockJob", PYCode = "SJ", StoreId = "1",
                CreatedTime = SysConfig.CurrentDateTimeString, RetailPrice = 3m, PurchasePrice = 0.5m,
                Status = "0", IsStock = 1, MeasureFlag = "P", ItemType = "N", IsPoint = "N", DeductType = "0", ObjectState = DataState.Added
            };
            Assert.True(ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = item, ItemExtMaster = new ItemExtMaster { Id = item.Id, StoreId = "1" }, ItemCommealMaster = new List<ItemCommealMaster>(),
                ItemCopyMaster = new List<ItemCopyMaster>(), ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = new List<StockLedgerMaster>()
            }).IsSuccess);

            using (var form = new FrmSTKOutInHEdit())
            {
                const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
                ((TextBox)typeof(FrmSTKOutInHEdit).GetField("txtcode", any).GetValue(form)).Text = "SK0001";
                form.search();
                Assert.Single(form.STKOutInDetailList);

                // The quantity cell is left with 10 typed in it: the grid validates the typed text.
                var grid = (DataGridView)typeof(FrmSTKOutInHEdit).GetField("dgvItem", any).GetValue(form);
                var args = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), any | BindingFlags.Public,
                    null, new object[] { grid.Columns["Qty"].Index, 0, "10" }, null);
                typeof(FrmSTKOutInHEdit).GetMethod("dgvItem_CellValidating", any).Invoke(form, new object[] { grid, args });

                STKOutInDetailMaster line = form.STKOutInDetailList[0];
                Assert.Equal(10m, line.Qty);
                Assert.Equal(5m, line.TTLAmt);
            }
        }

        [Fact]
        public void AStoredSlipOpenedForEditingKeepsItsCode()
        {
            // 编辑 in the list opens the stored slip; its code box is the code that 审核 checks and books.
            var slip = new STKOutInHMaster { Id = Utils.GuidToStringID(), OutInCode = "I260101120000001", OutInType = "IN", CreatedTime = SysConfig.CurrentDateTimeString };
            using (var form = new FrmSTKOutInHEdit(slip))
            {
                form.Show();
                Assert.Equal("I260101120000001", ((TextBox)typeof(FrmSTKOutInHEdit).GetField("txtOutInCode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text);
            }
        }

        [Fact]
        public void ASavedSlipsEditLinkShowsAndTakesAClick()
        {
            // 商品出入库 lists today's slips; 编辑 (a link column handled in CellContentClick) opens one. Mono raises
            // CellContentClick only on a cell's content: the cell must carry its text.
            string code = "I" + DateTime.Now.ToString("yyMMddHHmmss") + "9";
            var head = new STKOutInHMaster
            {
                ObjectState = DataState.Add, Id = Utils.GuidToStringID(), OutInCode = code, StoreId = "1", StoreCode = "1",
                OutInDate = Utils.CurrentDateToString, CreatedBy = "1", CreatedTime = SysConfig.CurrentDateTimeString, OutInType = "IN"
            };
            var line = new STKOutInDetailMaster
            {
                ObjectState = DataState.Add, Id = Utils.GuidToStringID(), ItemId = Utils.GuidToStringID(), ItemCode = "SK0002", ItemName = "StockJob2",
                ItemType = "N", Qty = 5m, Price = 1m, TTLAmt = 5m, StoreId = "1", StoreCode = "1", CreatedBy = "1", CreatedTime = SysConfig.CurrentDateTimeString
            };
            Assert.True(STKOutInCommBLL.GetInstance().SaveSTKOutIn(new STKOutInCommMaster { STKOutInHMaster = head, STKOutInDetailList = new List<STKOutInDetailMaster> { line } }).IsSuccess);
            using (var form = new FrmSTKOutInHList())
            {
                form.Show();
                var grid = (DataGridView)typeof(FrmSTKOutInHList).GetField("dgvStockAdjHList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                int row = ((List<STKOutInHMaster>)grid.DataSource).FindIndex(p => p.OutInCode == code);
                Assert.True(row >= 0);
                DataGridViewCell edit = grid.Rows[row].Cells["dgvBtnUpdate1"];
                Assert.Equal("编辑", edit.FormattedValue);
                Assert.False(edit.ContentBounds.IsEmpty);
            }
        }

        [Fact]
        public void ThePurchaseExportTakesALineWhoseFreeQuantityIsLeftEmpty()
        {
            // 采购申请's 导出 turns its grid into a table with Qty and FreeQty as decimals; a line without a
            // free quantity, and the grid's new-row placeholder, have empty cells there.
            using (var grid = new DataGridView())
            {
                foreach (var name in new[] { "ItemCode", "Qty", "FreeQty" })
                    grid.Columns.Add(new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name });
                grid.Rows.Add("90001", "2", "");
                var table = Utils.GetDgvToTable(grid, new[] { "Qty", "FreeQty" });
                Assert.Equal(2m, table.Rows[0]["Qty"]);
                Assert.Equal(DBNull.Value, table.Rows[0]["FreeQty"]);
            }
        }
    }
}
