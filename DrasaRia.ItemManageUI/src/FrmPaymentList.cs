/*
 * Lists payment methods one page at a time and lets the user search, add, edit, delete and import
 * them. LoadData fetches the current page for the search text through PaymentBLL, numbers the
 * rows, binds them to payBS and updates the pager's record count. LoadDataEnd keeps a separate
 * unfiltered copy of up to 5000 records in lstPayments, which the import handler uses to skip pay
 * codes that already exist. Handlers that change data reload the grid afterwards, and most also
 * reload lstPayments.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmPaymentList : BaseForm
    {
        /// <summary>
        /// Full list of payment records held for the pay-code duplicate check in btnAddPay_Click.
        /// It is filled by LoadDataEnd, not by paging.
        /// </summary>
        public List<PaymentMaster> lstPayments { get; set; }

        public FrmPaymentList()
        {
            InitializeComponent();
            lstPayments = new List<PaymentMaster>();
            txtcheck.EmptyTextTip = "请输入编号/名称";
            pagerControl1.OnPageChanged += new System.EventHandler(this.pagerControl1_OnPageChanged);
        }

        /// <summary>
        /// Queries with the trimmed search text and the pager's current PageSize and PageIndex, so
        /// both must be set before calling.
        /// </summary>
        public void LoadData()
        {
            string code = txtcheck.Text.Trim();
            ResultModel<List<PaymentMaster>> result = PaymentBLL.GetInstance().GetResultMoudle(code, pagerControl1.PageSize, pagerControl1.PageIndex);
            // Offset of the first row on this page. For example, page 3 with 20 rows gives 40, so
            // the rows are numbered 41 to 60 because nSeq post-increments from 1.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            result.Data.ForEach(p => p.LineNo = sPageNo + nSeq++);
            payBS.DataSource = result.Data;
            // TTLCount is the total number of matches, not the size of this page, so the pager can
            // work out how many pages there are.
            pagerControl1.DrawControl(result.TTLCount);

        }
        /// <summary>
        /// 加载所有数据
        /// </summary>
        public void LoadDataEnd()
        {
            // Uses an empty filter and page 1 of size 5000, so lstPayments holds at most 5000
            // records.
            ResultModel<List<PaymentMaster>> result = PaymentBLL.GetInstance().GetResultMoudle(string.Empty, 5000, 1);
            lstPayments = result.Data;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var frm = new FrmPaymentEdit();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                LoadData();
                LoadDataEnd();
            }
        }

        void pagerControl1_OnPageChanged()
        {
            this.LoadData();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to clicks on the edit link column. Header clicks, which have a row index
            // of -1, are ignored.
            if (e.RowIndex != -1 && string.Compare(dataGridViewPayment.Columns[e.ColumnIndex].Name, "dgvBtnUpdate", true) == 0)
            {
                // Uses the row index to look up the record in the bound list. The Id comes from
                // that list, not from the hidden Id cell.
                var frm = new FrmPaymentEdit(((List<PaymentMaster>)payBS.DataSource)[e.RowIndex].Id);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Only the grid is reloaded here; lstPayments keeps its earlier contents.
                    LoadData();
                }
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            var pmList = (List<PaymentMaster>)payBS.DataSource;
            // Pairs grid row i with item i of the bound list, so the two must be in the same
            // order.
            for (int i = 0; i < dataGridViewPayment.RowCount; i++)
            {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dataGridViewPayment.Rows[i].Cells["dgvCheckbox"]).Value))
                {
                    var entity = pmList[i];
                    if (entity != null)
                    {
                        sb.Append(String.Format("{0},", entity.Id));

                        // When the config flag is set, any checked system record (IsSys == 1)
                        // stops the whole delete before anything is sent.
                        if (SysConfig.GetInstance().StoreSysCodeIsNull && entity.IsSys == 1)
                        {
                            DrasaRiaMessageBox.ShowMsg(String.Format("不允许删除系统[{0}]AllowReturn支付方式.", entity.PayName), "支付方式");
                            return;
                        }
                    }
                }
            }

            if (String.IsNullOrEmpty(sb.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据.",this.Text);
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除记录") == DialogResult.No)
            {
                return;
            }
            // The Ids were collected as "a,b,"; the trim removes the trailing comma to give "a,b".
            ResultModel<string> rm = PaymentBLL.GetInstance().DeleteByMultiId(sb.ToString().Trim(','));
            if (rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("删除成功", this.Text);
                //如果删除成功则记录日志
                Log.SaveLogByBusiness(String.Format("支付方式：操作员:{0},删除数据成功，已删除Id：[{1}].", base.StoreId + "-" + base.StaffCode, sb.ToString()));
                LoadData();
                LoadDataEnd();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, this.Text);
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Starts the new search from its first page, since a narrower filter may have fewer
            // pages than the current page number.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        private void FrmPaymentList_Load(object sender, EventArgs e)
        {
            txtcheck.EmptyTextTip = "请输入编号/名称";
            // The page size must come from the config before the first LoadData, because that call
            // uses it.
            pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            LoadData();
            LoadDataEnd();
            this.btnCheck.Focus();
            pagerControl1.OnPageChanged += new System.EventHandler(this.pagerControl1_OnPageChanged);
            btnAddPay.Visible = true;
        }
        private void txtcheck_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                pagerControl1.PageIndex = 1;
                LoadData();
            }
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            this.LoadData();
        }
        private void FrmPaymentList_Shown(object sender, EventArgs e)
        {
            txtcheck.EmptyTextTip = "请输入编号/名称";
        }

        private void btnAddPay_Click(object sender, EventArgs e)
        {
            FrmPayCommonList frmPayCommonList = new FrmPayCommonList();
            frmPayCommonList.StartPosition = FormStartPosition.CenterParent;
            frmPayCommonList.ShowDialog();
            if (frmPayCommonList.DialogResult == DialogResult.OK)
            {
                List<PaymentMaster> plist= new List<PaymentMaster> ();
                List<PaymentMaster> lstPayment = frmPayCommonList.returnLstPayment;
                if (lstPayment != null && lstPayment.Count > 0)
                {
                    foreach (var payment in lstPayment)
                    {
                        // Skips imported entries whose PayCode already appears in lstPayments.
                        var masters = lstPayments.FindAll(p => p.PayCode == payment.PayCode);

                        if (masters == null || masters.Count <= 0)
                        {
                            // The new Id joins the store Id and the pay code. For example, store
                            // "S01" with code "05" gives "S0105".
                            payment.Id = base.StoreId + payment.PayCode;
                            payment.StoreId = base.StoreId;
                            plist.Add(payment);
                        }
                    }
                    if (PaymentBLL.GetInstance().PayAdd(plist).IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg("添加成功", this.Text);
                    }
                }
                // Both lists are reloaded after the dialog returns OK, whether or not anything was
                // added.
                LoadData();
                LoadDataEnd();
            }
        }
    }
}
