using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 餐饮桌台:取单/开台/挂单到桌台/追加挂单/换台/清台
    /// </summary>
    public partial class FrmTable : Form
    {
        /// <summary>
        /// 传入的桌台参数,返回选中桌台与操作类型(TableType)
        /// </summary>
        public TransferParam TableParam { get; set; }

        /// <summary>
        /// 换台:待换出的桌台挂单
        /// </summary>
        private SalesCommonMaster moveSales;

        public FrmTable(TransferParam param)
        {
            InitializeComponent();
            TableParam = param ?? new TransferParam();
            lblTitle.Text = TableParam.ActionType == ActionTypes.挂单 ? "挂单-请选择桌台" : "桌台";
        }

        private void FrmTable_Load(object sender, EventArgs e)
        {
            BindTables();
        }

        /// <summary>
        /// 加载桌台及其挂单(TableExt.businessContent)
        /// </summary>
        private void BindTables()
        {
            flpTables.Controls.Clear();
            List<StoreTable> tables = StoreTabelBLL.GetInstance().GetList(null, 1000, 1) ?? new List<StoreTable>();
            List<TableExt> exts = TableExtBLL.GetInstance().GetTableExtList() ?? new List<TableExt>();
            JsonFile<SalesCommonMaster> json = new JsonFile<SalesCommonMaster>();
            foreach (StoreTable table in tables)
            {
                TableExt ext = exts.FirstOrDefault(p => p.tableCode == table.tableCode);
                SalesCommonMaster sales = ext == null || string.IsNullOrEmpty(ext.businessContent) ? null : json.GetInstanceByStr(ext.businessContent);
                if (sales != null && sales.tableStatus == (int)TableStatusType.Free)
                {
                    sales = null;
                }
                UCTable uc = new UCTable();
                uc.SetDataSource(table, sales);
                uc.Selected += UCTable_Selected;
                flpTables.Controls.Add(uc);
            }
        }

        private void UCTable_Selected(object sender, SelectTableEventArgs e)
        {
            StoreTable table = e.UCtable.TableData;
            SalesCommonMaster sales = e.Sales;
            if (moveSales != null)
            {
                MoveTable(table, sales);
                return;
            }
            if (TableParam.ActionType == ActionTypes.挂单)
            {
                if (sales != null)
                {
                    using (FrmTableAddMsgBox frm = new FrmTableAddMsgBox(table.tableCode, TableParam.SalesItemList, TableParam.SelectedCustomer, table))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        if (frm.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                else
                {
                    using (FrmTableMsgBox frm = new FrmTableMsgBox(TableStatusType.EmptyTable.ToString(), 0, ""))
                    {
                        frm.strArea = table.areaName;
                        frm.strTableNo = table.tableName;
                        frm.StartPosition = FormStartPosition.CenterParent;
                        if (frm.ShowDialog(this) != DialogResult.OK || !SaveTable(table, frm.ReturnNum, frm.ReturnRemark, TableParam.SalesItemList))
                            return;
                    }
                }
                // 追加挂单:收银界面按桌号取回挂单,打印本次商品后清空
                SetTable(table, sales, TableTypes.追加挂单);
                this.DialogResult = DialogResult.OK;
                return;
            }
            string returnType;
            bool deleted = false;
            using (FrmTableMsgBox frm = new FrmTableMsgBox(sales == null ? TableStatusType.EmptyTable.ToString() : TableStatusType.AlreadyTable.ToString(),
                sales == null ? 0 : sales.EatNumber, sales == null ? "" : sales.Remark))
            {
                frm.strArea = table.areaName;
                frm.strTableNo = table.tableName;
                frm.SalesCommon = sales;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.DeleteTable += (s, a) => deleted = true;
                frm.ShowDialog(this);
                if (deleted)
                {
                    SetTable(table, sales, TableTypes.挂起桌单删除);
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                if (frm.DialogResult != DialogResult.OK)
                    return;
                returnType = frm.ReturnType;
                if (returnType == "0" || returnType == "1")
                {
                    if (!SaveTable(table, frm.ReturnNum, frm.ReturnRemark, new List<SalesDetailMaster>()))
                        return;
                }
            }
            if (returnType == "0")
            {
                BindTables();
                return;
            }
            if (returnType == "3")
            {
                moveSales = sales;
                lblTitle.Text = string.Format("换台-请选择'{0}'换入的空桌台", table.tableName);
                return;
            }
            if (returnType == "1")
            {
                sales = GetTableSales(table.tableCode);
            }
            SetTable(table, sales, TableTypes.营业桌台);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 返回选中桌台
        /// </summary>
        private void SetTable(StoreTable table, SalesCommonMaster sales, TableTypes type)
        {
            TableParam.TableId = table.id;
            TableParam.TableNo = table.tableCode;
            TableParam.TableName = table.tableName;
            TableParam.AreaId = table.areaId;
            TableParam.AreaCode = table.areaCode;
            TableParam.AreaName = table.areaName;
            TableParam.TablePeople = sales == null ? "" : sales.EatNumber.ToString();
            TableParam.storeTable = table;
            TableParam.SalesCommon = sales;
            TableParam.OpenTableItemList = sales == null || sales.lstSalesDetail == null ? new List<SalesDetailMaster>() : sales.lstSalesDetail;
            TableParam.TableType = type;
        }

        /// <summary>
        /// 开台:把人数、备注与商品作为桌台挂单保存
        /// </summary>
        private bool SaveTable(StoreTable table, int eatNumber, string remark, List<SalesDetailMaster> details)
        {
            SalesHMaster salesH = new SalesHMaster() { CreatedTime = SysConfig.CurrentDateTimeString, SalesType = "S", SaleStatus = "S" };
            CustMaster cust = TableParam.SelectedCustomer;
            if (cust != null)
            {
                salesH.CustId = cust.id;
                salesH.CustName = cust.custName;
                salesH.CustCode = cust.custCode;
            }
            SalesCommonMaster sales = new SalesCommonMaster()
            {
                objSalesH = salesH,
                GDocNo = string.Format("G{0}{1}_{2}", SysConfig.POSId, DateTime.Now.ToString("yyMMddHH"), DateTime.Now.ToString("mmss")),
                CreatedTime = SysConfig.CurrentDateTimeString,
                GDTimes = SysConfig.CurrentDateTimeString,
                storeTable = table,
                tableId = table.id,
                TableNumberNo = table.tableCode,
                EatNumber = eatNumber,
                Remark = remark,
                tableStatus = 1,
                lstSalesDetail = details ?? new List<SalesDetailMaster>()
            };
            sales.lstSalesDetail.ForEach(p => { p.SalesAmt = p.SalesPrice * p.SalesQty; });
            if (!SaveTableExt(sales))
            {
                DrasaRiaMessageBox.ShowMsg("桌台保存失败.");
                return false;
            }
            Log.SaveLogByBusiness(string.Format("操作人员:{0},桌台开台成功,桌台:{1}.", SysConfig.GetInstance().G_LoginStaff.StaffCode, table.tableCode));
            return true;
        }

        /// <summary>
        /// 换台:挂单移到空桌台,原桌台清除
        /// </summary>
        private void MoveTable(StoreTable table, SalesCommonMaster sales)
        {
            if (sales != null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择空闲桌台!");
                return;
            }
            string oldTableId = moveSales.tableId;
            moveSales.storeTable = table;
            moveSales.tableId = table.id;
            moveSales.TableNumberNo = table.tableCode;
            if (SaveTableExt(moveSales) && TableExtBLL.GetInstance().DeleteByTableId(oldTableId).IsSuccess)
            {
                Log.SaveLogByBusiness(string.Format("操作人员:{0},换台成功,换入桌台:{1}.", SysConfig.GetInstance().G_LoginStaff.StaffCode, table.tableCode));
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("换台失败.");
            }
            moveSales = null;
            lblTitle.Text = "桌台";
            BindTables();
        }

        private SalesCommonMaster GetTableSales(string tableNo)
        {
            TableExt ext = (TableExtBLL.GetInstance().GetTableExtList() ?? new List<TableExt>()).FirstOrDefault(p => p.tableCode == tableNo);
            return ext == null || string.IsNullOrEmpty(ext.businessContent) ? null : new JsonFile<SalesCommonMaster>().GetInstanceByStr(ext.businessContent);
        }

        private bool SaveTableExt(SalesCommonMaster sales)
        {
            StoreTable table = sales.storeTable;
            TableExt ext = new TableExt()
            {
                id = sales.tableId,
                storeId = table.storeId,
                storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                printNum = 0,
                printTime = "",
                tableName = table.tableName,
                tableCode = table.tableCode,
                areaId = table.areaId,
                areaCode = table.areaCode,
                areaName = table.areaName,
                personNum = sales.EatNumber,
                teaAmt = 0,
                isUpload = 0,
                businessContent = JsonConvert.SerializeObject(sales),
                tableStatus = sales.tableStatus,
                isDelete = 0,
                createdBy = SysConfig.GetInstance().StaffId,
                createdTime = SysConfig.CurrentDateTimeString,
                lastUpdateBy = SysConfig.GetInstance().StaffId,
                lastUpdateTime = SysConfig.CurrentDateTimeString,
                sysUpdateTime = SysConfig.CurrentDateTime
            };
            return TableExtBLL.GetInstance().IsTableExist(ext.id)
                ? TableExtBLL.GetInstance().UpdateTableExt(ext).IsSuccess
                : TableExtBLL.GetInstance().AddTable(ext).IsSuccess;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
