/*
 * Shows the free tables as a tickable grid, opens every ticked table at once and hands back what
 * the caller needs to start ordering. The IsLocal flag, read once in the constructor, chooses both
 * where the free tables come from (local database or cloud API) and where the new sales headers
 * are saved, so loading and saving always use the same side. On OK, one header per ticked table is
 * built with a shared sales-number prefix, the headers are saved, and then the two return
 * properties are filled from the ticked rows. The dialog ends with DialogResult.Yes only after a
 * successful save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia
{
    /// <summary>
    /// 批量开台:勾选多个空闲桌台一次开台,返回批量点单用的桌台参数
    /// </summary>
    public partial class FrmTableBillingP : BaseForm
    {
        /// <summary>
        /// Caller-supplied context; its title, salesman fields, deduct rate and selected customer
        /// are copied into each header and into ReturnTableParam.
        /// </summary>
        public TableTransferParam TableParam { get; set; }

        /// <summary>
        /// 批量点单使用的桌台参数(首个开台桌台)
        /// </summary>
        public TableTransferParam ReturnTableParam { get; set; }

        /// <summary>
        /// 本次开台的桌台
        /// </summary>
        public List<AreaTableBillingP> ReturnAreaTableBillingPList { get; set; }

        private bool IsLocal { get; set; }

        public FrmTableBillingP(TableTransferParam tableParam)
        {
            InitializeComponent();
            TableParam = tableParam;
            IsLocal = CommonParam.GetInstance().TradeSVIsLocal;
            lblTitle.Text = tableParam.Title;
            // Person count defaults to 1, so a plain OK opens every ticked table for one person.
            txtPersonNum.Text = "1";
            // Only the designer columns are shown; they bind by DataPropertyName, and the unbound
            // checkbox column holds the user's ticks.
            dgvTable.AutoGenerateColumns = false;
        }

        private void FrmTableBillingP_Load(object sender, EventArgs e)
        {
            List<StoreTable> lstTable = IsLocal ? GetLocalFreeTables() : GetCloudFreeTables();
            // Both loaders return null on failure, which is shown as an empty grid.
            dgvTable.DataSource = lstTable ?? new List<StoreTable>();
        }

        private List<StoreTable> GetLocalFreeTables()
        {
            // Reads page 1 with a limit of 1000, so tables beyond that count never appear.
            List<StoreTable> list = StoreTabelBLL.GetInstance().GetList(null, 1000, 1);
            if (list == null)
                return null;
            foreach (var item in list)
            {
                // A table's status is replaced by the tableStatus of its first extension record;
                // tables with no extension record keep their stored status.
                var ext = TableExtBLL.GetInstance().GetTableListById(item.id);
                if (ext != null && ext.Count > 0)
                    item.status = ext[0].tableStatus;
            }
            // A null status compares as 0 here.
            return list.Where(p => p.status.GetValueOrDefault() == (int)TableStatusEnum.未开台).ToList();
        }

        private List<StoreTable> GetCloudFreeTables()
        {
            ResultModel<TableResultComData> rm = null;
            // The server filters by status, so only unopened, enabled tables are requested.
            string strWhere = string.Format("storeId={0}&page={1}&limit={2}&areaId=&tableName=&isSearchSales=0&isDisable=0&status={3}",
                StoreId, 1, 1000, (int)TableStatusEnum.未开台);
            FrmWaiting frm = new FrmWaiting(delegate { rm = APITableBLL.GetTableList(strWhere); }, 300, "正在获取桌台信息,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A non-empty wait-form Message means the request did not complete; it is logged and
            // shown.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                Log.SaveLogByBusiness(frm.Message);
                DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                return null;
            }
            if (rm == null || !rm.IsSuccess || rm.Data == null || string.IsNullOrEmpty(rm.Data.records))
            {
                // Shows the server's msg when one came back, otherwise a generic failure text.
                DrasaRiaMessageBox.ShowMsg(rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "获取桌台列表失败");
                return null;
            }
            // records holds the table list as a JSON string.
            return new JsonFile<List<StoreTable>>().GetInstanceByStr(rm.Data.records);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only a store whose StoreType is "1" may open tables.
            if (SysConfig.GetInstance().G_StoreInfo.StoreType != "1")
            {
                DrasaRiaMessageBox.ShowMsg("总店,区域店不允许开单.");
                return;
            }
            // Commits a pending checkbox edit, so a tick in the current cell is counted.
            dgvTable.EndEdit();
            List<StoreTable> lstSelect = new List<StoreTable>();
            foreach (DataGridViewRow row in dgvTable.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false, so never-touched rows are
                // skipped.
                if (Convert.ToBoolean(row.Cells[colCheck.Index].Value))
                    lstSelect.Add(row.DataBoundItem as StoreTable);
            }
            if (lstSelect.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要开台的桌台!");
                return;
            }
            int personNum = DataParse.GetInt(txtPersonNum.Text.Trim());
            if (personNum <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("人数必须大于0并且是整数!");
                txtPersonNum.Focus();
                return;
            }
            // All headers in one batch share this prefix of "ZT", the store system code and the
            // current time.
            string salesNo = "ZT" + SysConfig.GetInstance().G_StoreInfo.StoreSysCode + DateTime.Now.ToString("yyMMddhhmmss");
            List<TableSalesHMaster> lstModel = new List<TableSalesHMaster>();
            for (int i = 0; i < lstSelect.Count; i++)
            {
                // Suffixes are 1-based and two-digit: three ticked tables get 01, 02 and 03.
                lstModel.Add(NewSalesH(lstSelect[i], salesNo + (i + 1).ToString("00"), personNum));
            }
            // On failure the return properties stay unset and the dialog stays open.
            if (!(IsLocal ? SaveLocal(lstModel) : SaveCloud(lstModel)))
                return;

            ReturnAreaTableBillingPList = lstSelect.Select(p => new AreaTableBillingP
            {
                areaId = p.areaId,
                areaCode = p.areaCode,
                areaName = p.areaName,
                tableId = p.id,
                tableCode = p.tableCode,
                tableName = p.tableName
            }).ToList();
            // The first ticked row, in grid order, becomes the table the caller continues ordering
            // on.
            StoreTable first = lstSelect[0];
            ReturnTableParam = new TableTransferParam
            {
                Title = TableParam.Title,
                StoreId = StoreId,
                AreaId = first.areaId,
                AreaCode = first.areaCode,
                AreaName = first.areaName,
                TableId = first.id,
                TableCode = first.tableCode,
                TableName = first.tableName,
                TableStatus = (int)TableStatusEnum.已开台,
                PersonNum = personNum,
                SelectedCustomer = TableParam.SelectedCustomer
            };
            DrasaRiaMessageBox.ShowMsg("批量开台成功");
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Builds a header for one table with all amounts at zero, status "0" and type "S". The
        /// remark and person count are the same for every table, the salesman comes from TableParam
        /// and the cashier from the logged-in staff.
        /// </summary>
        private TableSalesHMaster NewSalesH(StoreTable table, string salesNo, int personNum)
        {
            TableSalesHMaster model = new TableSalesHMaster();
            model.id = Utils.GuidToStringID();
            model.storeCode = StoreId;
            model.salesNo = salesNo;
            model.storeId = StoreId;
            model.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            model.createdBy = StaffId;
            model.createdTime = SysConfig.CurrentDateTimeString;
            model.remark = txtRemark.Text.Trim();
            model.handoverId = SysConfig.GetInstance().HandoverHId;
            model.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            model.areaId = table.areaId;
            model.areaCode = table.areaCode;
            model.areaName = table.areaName;
            model.tableId = table.id;
            model.tableCode = table.tableCode;
            model.tableName = table.tableName;
            model.preAmt = 0;
            model.preAmtPayName = string.Empty;
            model.status = "0";
            model.posId = POSId;
            model.salesDate = Utils.CurrentDateToString;
            model.salesType = "S";
            model.salesQty = 0;
            model.retailAmt = 0;
            model.salesAmt = 0;
            model.payAmt = 0;
            model.personNum = personNum;
            model.salesmanId1 = TableParam.salesmanId1;
            model.salesmanCode1 = TableParam.salesmanCode1;
            model.salesmanName1 = TableParam.salesmanName1;
            model.salesDeductRate = TableParam.SalesDeductRate;
            model.cashierId = SysConfig.GetInstance().G_LoginStaff.Id;
            model.cashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
            model.cashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
            return model;
        }

        /// <summary>
        /// 本地开台:写入预销售单并占用桌台
        /// </summary>
        private bool SaveLocal(List<TableSalesHMaster> lstModel)
        {
            // Each table is handled by two separate transactions, so tables processed before a
            // failure stay opened and later ones are not attempted.
            foreach (TableSalesHMaster model in lstModel)
            {
                List<DBSQLCommand> listCmd = new List<DBSQLCommand>();
                listCmd.Add(PreSalesHBLL.GetInstance().Add(PreSalesHBLL.GetInstance().ConvertDataToTabel(model)));
                // Inserts the pre-sales header first, so the table update below can point at its
                // id.
                if (!SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("桌台[{0}]开台失败", model.tableName));
                    return false;
                }
                listCmd = new List<DBSQLCommand>();
                // Marks the table opened and stores the person count, the header id and the POS
                // id; the extension rows get the same status and header id.
                listCmd.Add(StoreTabelBLL.GetInstance().UpdateTabelStates(model.tableId, (int)TableStatusEnum.已开台, 0, "", DataParse.GetInt(model.personNum), model.id, SysConfig.POSId));
                listCmd.Add(TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(model.tableId, (int)TableStatusEnum.已开台, model.id, DataParse.GetInt(model.personNum)));
                // Runs through a different helper from the header insert above, so the two steps
                // commit independently.
                if (!SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCmd))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("桌台[{0}]开台失败", model.tableName));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 云端批量开台
        /// </summary>
        private bool SaveCloud(List<TableSalesHMaster> lstModel)
        {
            ResultModel<TableReturnData> result = null;
            // Sends the whole batch in one call; partial success is not handled here.
            FrmWaiting fw = new FrmWaiting(delegate { result = APITableRuleBLL.PosBillingPAdd(lstModel); }, 30, "正在批量开台,请稍后...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog(this);
            if (!string.IsNullOrEmpty(fw.Message))
            {
                Log.SaveLogByBusiness(fw.Message);
                DrasaRiaMessageBox.ShowMsg(fw.Message, "提示");
                return false;
            }
            if (result == null || !result.IsSuccess || result.Data == null)
            {
                DrasaRiaMessageBox.ShowMsg("批量开台失败");
                return false;
            }
            // Data.code "0" is treated as success; any other code shows and logs the server's msg.
            if (!result.Data.code.Equals("0"))
            {
                Log.SaveLogByBusiness(result.Data.msg);
                DrasaRiaMessageBox.ShowMsg(result.Data.msg);
                return false;
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog without setting any return properties.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
