/*
 * Shows a paged, searchable grid of the rows that PromHBLL.GetBrandOrCategoryList returns for the
 * type string given to the constructor, and lets the user pick some of them. Ticked rows, or a
 * single double-clicked row, become PromItemsMaster objects in PromItemsList, and the form then
 * closes with DialogResult.OK. The caller reads PromItemsList after the dialog returns.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmChooseBOrC : BaseForm
    {
        /// <summary>
        /// Third argument of every query, so it has to be set before the first LoadData call.
        /// </summary>
        public string stType;
        
        public List<PromItemsMaster> PromItemsList { get; set; }

        public PromItemsMaster PromItemsMaster { get; set; }

        public FrmChooseBOrC(string strType)
        {
            InitializeComponent();
            // Assigned before LoadData because the constructor's first load already filters by it.
            stType = strType;
            this.LoadData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Back to page 1 so a new search term doesn't ask for a page beyond its results.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        private void btnaffirm_Click(object sender, EventArgs e)
        {
            // Rebuilt on each confirm from the ticked rows of the current page only. With nothing
            // ticked, the list is empty but OK is still returned.
            PromItemsList = new List<PromItemsMaster>();
            for (int i = 0; i < dgvInfo.RowCount; i++)
            {
                if (Convert.ToBoolean(dgvInfo.Rows[i].Cells["dgvCheckBox"].Value))
                {
                    // After the loop this property holds the last ticked row.
                    PromItemsMaster = new PromItemsMaster();

                    PromItemsMaster.Id = dgvInfo.Rows[i].Cells["Id"].Value.ToString();
                    PromItemsMaster.Code = dgvInfo.Rows[i].Cells["Code"].Value.ToString();
                    PromItemsMaster.RemarkName = dgvInfo.Rows[i].Cells["RemarkName"].Value.ToString();
                    PromItemsList.Add(PromItemsMaster);
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtSeach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                pagerControl1.PageIndex = 1;
                LoadData();
            }
        }

        public void LoadData()
        {
            // The second filter is always empty; page size and index come from the pager.
            ResultModel<DataSet> result = PromHBLL.GetInstance()
                .GetBrandOrCategoryList(txtSeach.Text.Trim(), string.Empty,stType, 
                this.pagerControl1.PageSize, this.pagerControl1.PageIndex);
            DataSet data = result.Data;
            // When no data comes back, the grid keeps its previous rows, but the pager is still
            // redrawn with TTLCount.
            if ((data != null) && (data.Tables[0] != null))
            {
                DataTable dt = new DataTable();
                DataColumn dc = new DataColumn();
                dc.ColumnName = "LineNo";
                dc.AutoIncrement = true;
                dc.AutoIncrementSeed = 1;

                // Keeps numbering continuous across pages. For example, page 3 with size 20 gives
                // a seed of 41, while on page 1 the product is 0 and the seed stays 1.
                if ((this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize > 0)
                {
                    int lineNo = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
                    dc.AutoIncrementSeed = lineNo + 1;
                }

                dc.AutoIncrementStep = 1;
                dt.Columns.Add(dc);
                // Merge appends the result columns after LineNo, and the auto-increment fills
                // LineNo for each merged row.
                dt.Merge(data.Tables[0]);
                this.dgvInfo.DataSource = dt;
            }
            this.pagerControl1.DrawControl(result.TTLCount);
        }

        private void FrmChooseBOrC_Load(object sender, EventArgs e)
        {
            //文本水印提示
            TextBoxTool.SetWatermark(txtSeach, "编号/名称查询搜索");
        }

        private void FrmChooseBOrC_Shown(object sender, EventArgs e)
        {
            ckbchoose.Checked = false;
            // Subscribed here rather than in the constructor, so the constructor's initial load
            // isn't tied to pager events.
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void ckbchoose_CheckedChanged(object sender, EventArgs e)
        {
            // Affects only the rows on the current page.
            if (ckbchoose.Checked)
            {
                for (int i = 0; i < dgvInfo.RowCount; i++)
                {

                    dgvInfo.Rows[i].Cells["dgvCheckBox"].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dgvInfo.RowCount; i++)
                {
                    dgvInfo.Rows[i].Cells["dgvCheckBox"].Value = false;
                }

            }
        }

        private void dgvInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row reports index -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Replaces any earlier selection with just this row.
            PromItemsList = new List<PromItemsMaster>();
            PromItemsMaster = new PromItemsMaster();

            PromItemsMaster.Id = dgvInfo.Rows[e.RowIndex].Cells["Id"].Value.ToString();
            PromItemsMaster.Code = dgvInfo.Rows[e.RowIndex].Cells["Code"].Value.ToString();
            PromItemsMaster.RemarkName = dgvInfo.Rows[e.RowIndex].Cells["RemarkName"].Value.ToString();
            PromItemsList.Add(PromItemsMaster);

            this.DialogResult = DialogResult.OK;
        }


    }
}
