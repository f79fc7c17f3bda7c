/*
 * Exchanges a member's points for an item. On load and on each query, BindData loads every
 * exchange rule and filters the rows by keyword in memory. The needed-points label is refreshed
 * whenever the selection or the quantity changes. On OK, one CustExItemDetailMaster record is
 * built. When StoreSysCodeIsNull, it is written together with a balance update and a negative
 * point ledger row in one ExItemExcuteSql batch. Otherwise it is posted through
 * PosCustexitemdetail and then added locally. On success, the caller's cust object has ttlPoints
 * lowered in place, and custPointBalance carries the new total back.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    // 积分兑换: the member picks an exchange item and quantity; the exchange is uploaded, kept
    // locally and printed, and the member's points are lowered in place.
    public partial class FrmCustExItem : BaseForm
    {
        /// <summary>
        /// Holds the balance after an exchange. It stays null on the form until an exchange
        /// succeeds.
        /// </summary>
        public class PointBalance
        {
            public decimal ttlpoints;
        }

        /// <summary>
        /// This is the caller's own object; btnOK_Click changes its ttlPoints directly.
        /// </summary>
        private readonly CustMaster cust;

        // Set after a successful exchange: the member's points left.
        public PointBalance custPointBalance { get; private set; }

        public FrmCustExItem(CustMaster cust)
        {
            InitializeComponent();
            this.cust = cust;
        }

        private void FrmCustExItem_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0} {1}  积分:{2}", cust.custCode, cust.custName, cust.ttlPoints);
            // Only the three designer columns are shown, bound by DataPropertyName. ExRuleId and
            // ItemId stay in the bound rows and are read in btnOK_Click.
            dgvItems.AutoGenerateColumns = false;
            BindData();
        }

        private void BindData()
        {
            // The store's exchange rules: ItemCode, ItemName, PointValue, ExRuleId, ItemId.
            DataSet ds = CustExRuleDetailBLL.GetInstance().GetListForExItem("");
            // A null or table-less DataSet gives an empty grid. NeedPoint then returns 0.
            DataTable all = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            // Clone copies only the schema, so the filtered table keeps all columns of the source.
            DataTable items = all.Clone();
            string key = txtKeyword.Text.Trim();
            foreach (DataRow r in all.Rows)
            {
                // Matching is a case-sensitive substring test on code or name. For example,
                // keyword 01 matches code A010. An empty keyword keeps every row.
                if (key.Length == 0 || r["ItemCode"].ToString().Contains(key) || r["ItemName"].ToString().Contains(key))
                {
                    items.ImportRow(r);
                }
            }
            dgvItems.DataSource = items;
            // Rebinding can change the current row, so the label is recomputed.
            ShowNeedPoint();
        }

        private decimal NeedPoint()
        {
            DataRowView row = dgvItems.CurrentRow == null ? null : dgvItems.CurrentRow.DataBoundItem as DataRowView;
            // The result is unit points times quantity. For example, PointValue 50 and quantity 3
            // give 150. It reads numQty.Text, and TextChanged is also wired, so typed digits
            // update the label before the value is committed.
            return row == null ? 0 : DataParse.GetDecimal(row["PointValue"]) * ConvertData.GetDecimalValue(numQty.Text);
        }

        private void ShowNeedPoint()
        {
            lblNeed.Text = string.Format("所需积分:{0}", NeedPoint());
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void dgvItems_SelectionChanged(object sender, EventArgs e)
        {
            ShowNeedPoint();
        }

        private void numQty_ValueChanged(object sender, EventArgs e)
        {
            ShowNeedPoint();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataRowView row = dgvItems.CurrentRow == null ? null : dgvItems.CurrentRow.DataBoundItem as DataRowView;
            if (row == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择兑换商品!", "提示");
                return;
            }
            decimal needPoint = NeedPoint();
            // A zero-point rule is rejected along with a short balance. For example, with a
            // balance of 100, a need of 150 is refused.
            if (needPoint <= 0 || needPoint > cust.ttlPoints)
            {
                DrasaRiaMessageBox.ShowMsg("会员积分不足!", "提示");
                return;
            }
            // isUpload starts at 1 and is set to 0 on the local-only path. transCode comes from
            // GetMaxTransCode for this POS.
            CustExItemDetailMaster model = new CustExItemDetailMaster
            {
                id = Utils.GuidToStringID(),
                storeId = StoreId,
                posId = POSId,
                exchangeDate = Utils.CurrentDateToString,
                exchangeType = "A",
                pointValue = needPoint,
                exChangeQty = ConvertData.GetDecimalValue(numQty.Text),
                custId = cust.id,
                custCode = cust.custCode,
                custName = cust.custName,
                custPhone = cust.custMobile,
                itemId = row["ItemId"].ToString(),
                itemCode = row["ItemCode"].ToString(),
                itemName = row["ItemName"].ToString(),
                pointRuleId = row["ExRuleId"].ToString(),
                transCode = CustExItemDetailBLL.GetInstance().GetMaxTransCode(POSId),
                cashierId = StaffId,
                cashierCode = StaffCode,
                cashierName = StaffName,
                createdBy = StaffId,
                createdTime = Utils.CurrentDateToString,
                isUpload = 1
            };
            List<CustExItemDetailMaster> lstExItem = new List<CustExItemDetailMaster> { model };
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // A standalone store keeps the exchange, the member's point balance and a point ledger row (E: 兑换积分) locally.
                model.isUpload = 0;
                cust.ttlPoints -= needPoint;
                // selectCustPoint decides whether the member's point row is updated or inserted.
                List<DBSQLCommand> sqlList = new List<DBSQLCommand> { CustExItemDetailBLL.GetInstance().AddCommand(model),
                    CustBLL.GetInstance().selectCustPoint(cust.id) ? CustBLL.GetInstance().UpdatCommand(cust) : CustBLL.GetInstance().insertCustPoint(cust),
                    PointLedgerBLL.GetInstance().AddDBCommand(new PointLedgerMaster { id = Utils.GuidToStringID(), custId = cust.id, custCode = cust.custCode, custName = cust.custName, pointType = "E", pointValue = -needPoint,
                        transId = model.id, transCode = model.transCode, transDate = model.exchangeDate, storeId = StoreId, storeCode = StoreId, createdBy = StaffId, createdTime = SysConfig.CurrentDateTimeString, ObjectState = DrasaRia.DataState.Added }) };
                if (!CustExItemDetailBLL.GetInstance().ExItemExcuteSql(sqlList))
                {
                    cust.ttlPoints += needPoint;
                    DrasaRiaMessageBox.ShowMsg("积分兑换失败!", "提示");
                    return;
                }
            }
            else
            {
                // The exchange succeeds only when the call succeeded, Data is present and its code
                // is 0. Otherwise nothing is saved and the balance is unchanged.
                ResultModel<CustExItemReturnJson> rm = CustomerBLL.GetInstance().PosCustexitemdetail(lstExItem);
                if (!rm.IsSuccess || rm.Data == null || rm.Data.code != "0")
                {
                    // The message uses the server's msg when Data exists, and the transport
                    // ErrorMessage otherwise.
                    DrasaRiaMessageBox.ShowMsg("积分兑换失败!" + (rm.Data == null ? rm.ErrorMessage : rm.Data.msg), "提示");
                    return;
                }
                CustExItemDetailBLL.GetInstance().Add(model);
                // On this path, the balance is lowered only after the server accepted the
                // exchange.
                cust.ttlPoints -= needPoint;
            }
            custPointBalance = new PointBalance { ttlpoints = cust.ttlPoints };
            // The print form gets the exchange list, the points used and the balance left. It is
            // created and disposed at once; Show or ShowDialog is not called here.
            using (new FrmCommonPrint(lstExItem, needPoint, cust.ttlPoints))
            {
            }
            // When the form was opened with ShowDialog, setting DialogResult closes it and the
            // caller sees OK.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing without an exchange leaves custPointBalance null, and a modal caller gets
            // Cancel.
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}
