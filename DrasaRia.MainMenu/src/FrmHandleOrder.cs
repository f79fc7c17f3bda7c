/*
 * Lets staff confirm scan-code orders table by table. The table list merges the tables held
 * locally in SysConfig with cloud tables flagged isNew that are not already present. Selecting a
 * row loads that table's cloud pre-sale details marked isDetailNew into the item grid. Confirming
 * sends the table and the shown detail ids to the cloud. On success the table is dropped from the
 * local list, the shared count is updated and both grids are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 扫码订单待处理:列出有新扫码商品的桌台,确认后在云端标记为已处理
    /// </summary>
    public partial class FrmHandleOrder : BaseForm
    {
        public FrmHandleOrder(string title)
        {
            InitializeComponent();
            this.Text = title;
            lblTitle.Text = title;
            // The columns are defined in the designer with DataPropertyName, so auto-generation is
            // off to keep only those columns.
            dgvTable.AutoGenerateColumns = false;
            dgvItem.AutoGenerateColumns = false;
        }

        private void FrmHandleOrder_Load(object sender, EventArgs e)
        {
            BindTables();
        }

        private void BindTables()
        {
            // ToList makes a separate list, so adding cloud tables below does not grow the shared
            // SysConfig list.
            List<StoreTable> lstTable = (SysConfig.GetInstance().lstStoreTableSys ?? new List<StoreTable>()).ToList();
            // 云端桌台中有未处理扫码商品的(isNew),没有推送时也列出
            ResultModel<TableResultComData> rm = APITableBLL.GetTableList(string.Format("storeId={0}&page=1&limit=1000&isDisable=0", StoreId));
            // A failed call or empty records leaves just the local tables; a cloud table is added
            // only when isNew is "1" and its id is not already listed.
            if (rm != null && rm.IsSuccess && rm.Data != null && !string.IsNullOrEmpty(rm.Data.records))
                lstTable.AddRange((new JsonFile<List<StoreTable>>().GetInstanceByStr(rm.Data.records) ?? new List<StoreTable>()).Where(t => t.isNew == "1" && !lstTable.Any(p => p.id == t.id)));
            dgvTable.DataSource = lstTable;
            // After rebinding, the item grid follows whichever row is now current; with no tables
            // it is cleared.
            BindItems();
        }

        private StoreTable CurrentTable
        {
            // This is null when no row is current or when the bound item is not a StoreTable.
            get { return dgvTable.CurrentRow == null ? null : dgvTable.CurrentRow.DataBoundItem as StoreTable; }
        }

        /// <summary>
        /// 当前桌台云端订单中新扫码的商品
        /// </summary>
        private void BindItems()
        {
            // The list starts empty so that a failed call or a missing table clears the item grid
            // instead of leaving the previous table's items on screen.
            List<TableSalesDetailMaster> lstNew = new List<TableSalesDetailMaster>();
            StoreTable table = CurrentTable;
            if (table != null)
            {
                // The table id is URL-escaped because it goes into a query string; a null id is
                // sent as empty.
                string strWhere = string.Format("storeId={0}&tableId={1}", StoreId, Uri.EscapeDataString(table.id ?? ""));
                ResultModel<TableReturnData> rm = APITableBLL.GetTableDetailByTId(strWhere);
                if (rm != null && rm.IsSuccess && rm.Data != null && rm.Data.code == "0" && !string.IsNullOrEmpty(rm.Data.data))
                {
                    APIStoreTable apiStoreTable = new JsonFile<APIStoreTable>().GetInstanceByStr(rm.Data.data);
                    if (apiStoreTable != null && apiStoreTable.preSaleshDto != null && apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
                        lstNew = apiStoreTable.preSaleshDto.posPreSalesdetailList.Where(p => p.isDetailNew == "1").ToList();
                }
            }
            dgvItem.DataSource = lstNew;
        }

        private void dgvTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1 and are ignored.
            if (e.RowIndex >= 0)
                BindItems();
        }

        private void btnHandle_Click(object sender, EventArgs e)
        {
            StoreTable table = CurrentTable;
            if (table == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要处理的桌台!");
                return;
            }
            // The ids come from whatever the item grid currently shows; if its source is not a
            // list of details, an empty id list is sent.
            List<TableSalesDetailMaster> lstNew = dgvItem.DataSource as List<TableSalesDetailMaster>;
            APISmcodeHandle handle = new APISmcodeHandle
            {
                storeId = StoreId,
                storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                tableId = table.id,
                preSalesDetailId = lstNew == null ? new List<string>() : lstNew.Select(p => p.id).ToList()
            };
            ResultModel<TableReturnData> rm = null;
            // The call runs inside the waiting dialog; a non-empty Message afterwards is shown and
            // treated as failure.
            FrmWaiting f = new FrmWaiting(delegate { rm = APITableBLL.PosSmcodeHandle(handle); }, 30, "正在处理扫码订单,请稍后...");
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);
            if (!string.IsNullOrEmpty(f.Message))
            {
                DrasaRiaMessageBox.ShowMsg(f.Message, "提示");
                return;
            }
            if (rm == null || !rm.IsSuccess || rm.Data == null || rm.Data.code != "0")
            {
                DrasaRiaMessageBox.ShowMsg(rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "处理失败");
                return;
            }
            Log.SaveLogByBusiness(string.Format("操作人员:{0},处理扫码订单,桌台:{1}", StaffCode, table.tableName));
            // On success the table leaves the shared local list and smSVCount is set to the
            // remaining count, so BindTables lists it again only if the cloud still flags it
            // isNew.
            List<StoreTable> lstTable = SysConfig.GetInstance().lstStoreTableSys;
            if (lstTable != null)
            {
                lstTable.RemoveAll(p => p.id == table.id);
                SysConfig.GetInstance().smSVCount = lstTable.Count;
            }
            BindTables();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
