/*
 * Turns a list of sales-detail lines into stock-take sheet rows, one row per item code with
 * quantities summed. On load it reads the current plan from APICommonData.stktakePlan, fetches
 * that plan's counted results and fills each row's counted and profit quantities by matching item
 * code, then binds the rows to the grid. On OK, after a confirmation, it wraps the rows in a sheet
 * tied to the plan and posts it, closing with DialogResult.OK when the reply code is "0". The plan
 * is read again at submit time rather than kept from load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.StockManage
{
    /// <summary>
    /// 云计划盘点差异：本次盘点数量与该计划已盘数量、盘盈数量对照，确认后作为盘点单提交到当前盘点计划
    /// </summary>
    public partial class FrmCloudTakeContrast : BaseForm
    {
        /// <summary>
        /// Sheet rows, one per distinct item code; built in the constructor, enriched on load and
        /// sent as the sheet's details.
        /// </summary>
        private readonly List<stkSheetdetails> lstDetail = new List<stkSheetdetails>();

        public FrmCloudTakeContrast(List<SalesDetailMaster> objSales)
        {
            InitializeComponent();
            foreach (SalesDetailMaster item in objSales)
            {
                // Lines are merged by item code: two lines for one code with quantities 2 and 3
                // give a single row with countQty 5.
                stkSheetdetails detail = lstDetail.Find(p => p.itemCode == item.ItemCode);
                if (detail == null)
                {
                    // Seq numbers rows 1, 2, 3… in order of first appearance, and PurchasePrice is
                    // taken from the sales price as text.
                    detail = new stkSheetdetails
                    {
                        id = Utils.GuidToStringID(),
                        itemId = item.ItemId,
                        itemCode = item.ItemCode,
                        itemName = item.ItemName,
                        UnitName = item.UnitName,
                        ItemType = item.ItemType,
                        PurchasePrice = item.SalesPrice.ToString(),
                        RetailPrice = item.RetailPrice.ToString(),
                        isDelete = "0",
                        Seq = lstDetail.Count + 1
                    };
                    lstDetail.Add(detail);
                }
                detail.countQty += item.SalesQty;
            }
        }

        private void FrmCloudTakeContrast_Load(object sender, EventArgs e)
        {
            posStktakeplan plan = APICommonData.stktakePlan;
            lblTitle.Text = string.Format("盘点差异对照 计划单号:{0}", plan != null ? plan.stkNo : string.Empty);
            // With no current plan, counted stays null and every row keeps its default counted and
            // profit quantities.
            ReturnNoSTKTaketails counted = plan != null ? CloudTakeBLL.GetposNoStkresultDetail(StoreId, plan.id).Data : null;
            if (counted != null && counted.data != null)
            {
                foreach (stkSheetdetails detail in lstDetail)
                {
                    ReturnNoSTKTa old = counted.data.Find(p => p.itemCode == detail.itemCode);
                    // An item missing from the plan's results shows "0" counted and no profit
                    // quantity.
                    detail.stkCountQty = old != null ? old.sumCountQty : "0";
                    detail.profitQty = old != null ? old.stkProftQty : null;
                }
            }
            dgvItem.DataSource = lstDetail;
            lblTotal.Text = string.Format("共{0}种商品  本次盘点数量:{1}", lstDetail.Count, lstDetail.Sum(p => p.countQty));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            posStktakeplan plan = APICommonData.stktakePlan;
            // A missing plan or an empty row list stops here before any confirmation is asked.
            if (plan == null || lstDetail.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有可提交的盘点数据");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认提交盘点单?") != DialogResult.Yes)
            {
                return;
            }
            // The sheet number is "PD" plus the current time down to milliseconds, and the details
            // are the same row objects shown in the grid.
            CloudStkSheetMaster sheet = new CloudStkSheetMaster
            {
                id = Utils.GuidToStringID(),
                stkId = plan.id,
                storeId = StoreId,
                storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                stkSheetNo = "PD" + DateTime.Now.ToString("yyMMddHHmmssfff"),
                stkStaffName = StaffName,
                stkRemark = txtRemark.Text.Trim(),
                stkSheethStatus = "1",
                stkSheetdetails = lstDetail
            };
            var result = CloudTakeBLL.addposStksheeth(sheet);
            // Success needs a non-null reply whose code equals "0", compared ignoring case.
            if (result != null && result.Data != null && string.Compare(result.Data.code, "0", true) == 0)
            {
                DrasaRiaMessageBox.ShowMsg("盘点单[" + sheet.stkSheetNo + "]提交成功");
                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // When there is no reply or no data, the message ends with an empty error
                // description.
                DrasaRiaMessageBox.ShowMsg("盘点单提交失败,错误描述:" + (result != null && result.Data != null ? result.Data.msg : string.Empty));
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
