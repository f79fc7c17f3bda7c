/*
 * Drives the purchase and stock-take forms end to end. An order is made and approved in
 * FrmPurchaseEdit, received from FrmPurchaseList and approved again, and then the item stock, the
 * order's DocType and the ledger are checked. A counted item is saved as a take, and a take import
 * sheet is validated, merged and reimported. AddItem creates an item with an optional opening
 * stock, Type feeds a typed value to a grid's validation handler, and Answering runs an action
 * while a timer records and answers any FrmMsgBox it raises.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// 商品采购 (FrmPurchaseList): an order of 10 made in FrmPurchaseEdit, received into a receipt and approved, raises the stock by 10;
    /// 盘点单 → 新增 (FrmSTKTakeEdit): an item scanned and counted is saved as an unapproved take against its book stock.
    /// </summary>
    [Collection("Pos")]
    public class StockReceiptTakeJobTests
    {
        /// <summary>
        /// Public is included so that Field and Call find public members as well as private
        /// handlers.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public StockReceiptTakeJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            cfg.G_BaseParamConfig = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).baseParamConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
        }

        /// <summary>
        /// An opening stock above zero is booked as one ledger entry of type I. Zero or less leaves
        /// no ledger rows, so the receipt test can see the stock rise from 0 to 10.
        /// </summary>
        private static ItemMaster AddItem(string code, decimal stock)
        {
            var item = new ItemMaster
            {
                Id = Utils.GuidToStringID(), ItemCode = code, ItemName = "T" + code, PYCode = "T", StoreId = "1", CreatedTime = SysConfig.CurrentDateTimeString,
                RetailPrice = 5m, PurchasePrice = 3m, Status = "0", IsStock = 1, MeasureFlag = "P", ItemType = "N", IsPoint = "N", DeductType = "0", ObjectState = DataState.Added
            };
            var ledger = new List<StockLedgerMaster>();
            if (stock > 0)
            {
                ledger.Add(new StockLedgerMaster { Id = Utils.GuidToStringID(), ItemId = item.Id, ItemCode = code, StoreId = "1", TransType = "I", Qty = stock, TransDate = Utils.CurrentDateToString, CreatedTime = SysConfig.CurrentDateTimeString });
            }
            Assert.True(ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = item, ItemExtMaster = new ItemExtMaster { Id = item.Id, StoreId = "1" }, ItemCommealMaster = new List<ItemCommealMaster>(),
                ItemCopyMaster = new List<ItemCopyMaster>(), ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = ledger
            }).IsSuccess);
            return item;
        }

        private static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, Any).GetValue(form);

        /// <summary>
        /// params lets handlers be called with their sender and event arguments, for example
        /// Call(edit, "btnSave_Click", null, EventArgs.Empty).
        /// </summary>
        private static void Call(object form, string method, params object[] args) => form.GetType().GetMethod(method, Any).Invoke(form, args);

        /// <summary>Types a value into a grid cell and leaves it, as the grid's validation sees it.</summary>
        private static void Type(object form, string grid, string handler, string column, string text)
        {
            var dgv = Field<DataGridView>(form, grid);
            // The event-args type is built by reflection from the column index, row 0 and the
            // text, so only the first grid row can be typed into.
            var args = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), Any, null, new object[] { dgv.Columns[column].Index, 0, text }, null);
            Call(form, handler, dgv, args);
        }

        /// <summary>Runs an action whose message boxes are answered: confirmations with Yes, notices closed (their texts kept); onIdle runs when a form is up and no box is.</summary>
        private static List<string> Answering(Action action, Func<bool> onIdle = null)
        {
            var shown = new List<string>();
            // The timer ticks only while a message loop runs, which a modal box or form opened by
            // the action provides.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<FrmMsgBox>().FirstOrDefault();
                    if (box != null)
                    {
                        shown.Add(box.Controls.Find("lblContent", true)[0].Text);
                        // Setting DialogResult on the modal confirmation closes it with Yes; any
                        // other box is closed directly, and the text of each box is kept.
                        if (box is FrmConfirmMsgBox) box.DialogResult = DialogResult.Yes; else box.Close();
                    }
                    else if (onIdle != null && onIdle())
                    {
                        // Once onIdle returns true it is dropped, so it succeeds at most once;
                        // while it returns false, it is tried again on later ticks.
                        onIdle = null;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        [Fact]
        public void ReceivingAnOrderOfTenRaisesTheStockByTen()
        {
            var item = AddItem("SR0001", 0);
            // The vendor is inserted by SQL so that the order form's vendor list contains SRV1.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("INSERT INTO POS_Vendor (Id,VendorCode,VendorName,StoreId,IsDelete,IsUpload) VALUES (@Id,'SRV1','SRVendor','1',0,0)",
                new[] { new SQLiteParameter("@Id", "SRV1") });

            // The order: the vendor chosen, the item scanned, 10 typed as its quantity, saved and approved.
            string orderCode;
            using (var edit = new FrmPurchaseEdit())
            {
                var vendors = Field<ComboBox>(edit, "cmbVendor");
                // The combo holds VendorMaster objects, so SRV1 is chosen by its id rather than by
                // text.
                vendors.SelectedItem = vendors.Items.Cast<VendorMaster>().First(v => v.Id == "SRV1");
                Field<TextBox>(edit, "txtcode").Text = "SR0001";
                edit.search();
                Type(edit, "dgvItemS", "dgvItemS_CellValidating", "Qty", "10");
                // The 10 typed into the Qty cell shows as 10.000 in the total label, with three
                // decimal places.
                Assert.Equal("10.000", Field<Label>(edit, "lblQty").Text.TrimEnd());
                Assert.Contains("审核成功", string.Join("|", Answering(() => Call(edit, "btnSave_Click", null, EventArgs.Empty))));
                orderCode = edit.PurchaseHMaster.PurchaseCode;
                // The order total is 10 × purchase price 3 = 30.
                Assert.Equal(30m, edit.PurchaseHMaster.PurchaseTTLAmt);
            }

            // 收货 on the approved order opens its receipt; 审核 there books it.
            using (var list = new FrmPurchaseList())
            {
                list.Show();
                var grid = Field<DataGridView>(list, "dgvPurchase");
                // Making a cell of the order's row current is how btnReceive_Click gets the order
                // to receive.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["PurchaseCode"].Value == orderCode).Cells["PurchaseCode"];
                var shown = Answering(() => Call(list, "btnReceive_Click", null, EventArgs.Empty), () =>
                {
                    var receipt = Application.OpenForms.OfType<FrmPurchaseEdit>().FirstOrDefault();
                    if (receipt == null) return false;
                    Assert.Equal("PR", receipt.PurchaseHMaster.PurchaseType);
                    // Clicked after the tick returns, so the timer answers the boxes that approval shows.
                    receipt.BeginInvoke(new Action(() => Call(receipt, "btnChick_Click", null, EventArgs.Empty)));
                    return true;
                });
                Assert.Contains("审核成功", string.Join("|", shown));
                list.Close();
            }

            // The stock goes from 0 to 10 through the receipt alone, since AddItem booked no
            // opening stock.
            Assert.Equal(10m, DataParse.GetDecimal(ItemBLL.getInstance().GetItemStock("SR0001")));
            var order = PurchaseHBLL.GetInstance().GetModelList(" AND PurchaseCode=@Code", new[] { new SQLiteParameter("@Code", orderCode) })[0];
            // The order's DocType reads "2" once its receipt has been approved.
            Assert.Equal("2", order.DocType);
            // The item's ledger rows of type PR sum to the 10 received.
            object ledger = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar("SELECT SUM(Qty) FROM POS_StockLedger WHERE ItemId=@Id AND TransType='PR'", new[] { new SQLiteParameter("@Id", item.Id) });
            Assert.Equal(10m, Convert.ToDecimal(ledger));
        }

        [Fact]
        public void ScannedAndCountedItemIsSavedAsATakeAgainstItsBookStock()
        {
            var item = AddItem("ST0001", 10m);
            using (var edit = new FrmSTKTakeEdit())
            {
                Field<TextBox>(edit, "txtcode").Text = "ST0001";
                // A carriage-return key press runs the code lookup, as pressing Enter in the box
                // would.
                Call(edit, "txtcode_KeyPress", null, new KeyPressEventArgs('\r'));
                Type(edit, "dgvItem", "dgvItem_CellValidating", "STKQty", "7");
                // ProfitQty is counted minus book stock: 7 - 10 = -3.
                Assert.Equal(-3m, edit.STKDetailList.Single().ProfitQty);
                Assert.Contains("保存成功", string.Join("|", Answering(() => Call(edit, "btnSave_Click", null, EventArgs.Empty))));
            }

            var line = STKDetailBLL.GetInstance().GetModelList(" AND ItemId=@Id", new[] { new SQLiteParameter("@Id", item.Id) }).Single();
            Assert.Equal(7m, line.STKQty);
            // ImageQty keeps the book stock of 10 at the time of the take, and status 0 marks the
            // take as unapproved.
            Assert.Equal(10m, line.ImageQty);
            Assert.Equal(0, STKTakeBLL.GetInstance().CurrentStatus(line.STKCode));
        }

        [Fact]
        public void ATakeFileWithATitleRowIsReadAndAMergedCountIsImportedOnce()
        {
            // 盘点单 → 导入 reads the file's rows as plain cells and looks for the header in its first rows; 合并 sums
            // an item's checked rows into one, here a row found by the item's self number (按货号), and 重导 checks the grid again.
            AddItem("ST0003", 0);
            // The self number H0003 is set by SQL, and the sheet names the item only by it, so the
            // row is found only with chkSelfNum ticked.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_Item SET SelfNum='H0003' WHERE ItemCode='ST0003'", new SQLiteParameter[0]);
            var table = new DataTable();
            table.Columns.Add("F1");
            table.Columns.Add("F2");
            table.Rows.Add("盘点表", "");
            table.Rows.Add("商品条码", "盘点数量");
            table.Rows.Add("H0003", "3");
            using (var import = new FrmSTKTakeImport())
            {
                // VertifyColmns finds the header 商品条码/盘点数量 in the second row and reports no
                // missing column.
                Assert.Empty(import.VertifyColmns(table));
                Field<CheckBox>(import, "chkSelfNum").Checked = true;
                // excelTable is set by reflection, so the table is supplied directly instead of
                // being read from a file.
                typeof(FrmSTKTakeImport).GetProperty("excelTable").SetValue(import, table);
                Answering(() => Call(import, "tBtnReimport_Click", null, EventArgs.Empty));
                Call(import, "tBtnCount_Click", null, EventArgs.Empty);
                Answering(() => Call(import, "tBtnReimport_Click", null, EventArgs.Empty));
                // After reimport, merge and reimport, the sum must stay 3: the merged row is
                // counted once, not added to the row from the first import.
                Assert.Equal(3m, import.validRmList.Sum(r => r.number));
            }
        }
    }
}
