/*
 * Lists product style records (ItemSpuMaster) one page at a time from ItemSpuBLL, filtered by the
 * keyword box, and lets the user open FrmItemSku for a row through the detail link column, a cell
 * double-click or F2. When that dialog returns OK, its strItemCode is copied into this form's
 * strItemCode and DialogResult is set to OK, so a caller reads the chosen code after ShowDialog.
 * LoadData runs on Load, on search (button, Enter or F1) and on pager page changes. The
 * page-change handler is attached only in Shown, after the Load-time query has already run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu.MoreForm
{
    public partial class FrmItemSpu : DrasaRia.BaseForm
    {
        /// <summary>
        /// Stays empty until a FrmItemSku dialog returns OK; callers read it after this form closes
        /// with OK.
        /// </summary>
        public string strItemCode = string.Empty;

        public FrmItemSpu()
        {
            InitializeComponent();
            // Overrides the designer page size of 20; LoadData sends this size to the query and
            // uses it for row numbering.
            pagerControl1.PageSize = 11;
            pnlTitle.BackColor = GetColor();
            // Turned off so the designer's header colors and font are drawn instead of the system
            // visual style.
            this.dgvSpu.EnableHeadersVisualStyles = false;
            this.dgvSpu.RowTemplate.Height = 40;
            this.dgvSpu.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");//单数行默认样式 
            this.dgvSpu.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");//双数行默认样式 
            // Keeps binding from adding a column for every public property of ItemSpuMaster beside
            // the designer columns.
            this.dgvSpu.AutoGenerateColumns = false;
        }
        private void picClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Called from Shown; gives the search box a background image and puts one shared image
        /// behind both buttons with white text.
        /// </summary>
        public void Iamges()
        {
            picSKUbg.BackColor = Color.White;
            txtKeyword.ForeColor = Color.Black;
            picSKUbg.Text = string.Empty;
            Image img = ResourceMain.main_button_blue;
            picSKUbg.BackgroundImage = ResourceMain.btn_zhekou_blue;

            btnSearch.BackColor = Color.Transparent;
            btnSearch.ForeColor = Color.White;
            btnSearch.BackgroundImage = img;

            btnCancel.BackColor = Color.Transparent;
            btnCancel.ForeColor = Color.White;
            btnCancel.BackgroundImage = img;
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            string strSearch = txtKeyword.Text.Trim();
            // Sends the trimmed keyword, two empty filter arguments, the page size and the pager's
            // page index, which starts at 1.
            var result = ItemSpuBLL.GetInstance().GetResultMoudle(strSearch, string.Empty, string.Empty, pagerControl1.PageSize, pagerControl1.PageIndex);

            // Offset of the first row on this page, e.g. page 3 with size 11 gives 22, so rows are
            // numbered 23 to 33.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            var binding = new DrasaRia.Common.BindingCollection<ItemSpuMaster>(result.Data);
            binding.DefaultSortItem = "SpuCode";

            // Sets LineNo on each item so the LineNo column shows a running number across pages
            // rather than restarting at 1.
            binding.ToList().ForEach(p =>
            {
                p.LineNo = sPageNo + nSeq++;
            });
            dgvSpu.DataSource = binding;

            // Given the total count over all pages so the pager can work out the number of pages.
            pagerControl1.DrawControl(result.TTLCount);

        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void FrmItemSpu_Shown(object sender, EventArgs e)
        {
            DrasaRia.Common.TextBoxTool.SetWatermark(this.txtKeyword, "请输入款号/拼音码/名称/货号");

            Iamges();
            pagerControl1.OnPageChanged += new System.EventHandler(pagerControl1_OnPageChanged);
        }

        private void FrmItemSpu_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dgvSpu_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header; the column is matched by DataPropertyName, ignoring case, so
            // only the detail link column opens the dialog.
            if (e.RowIndex != -1 && string.Compare(this.dgvSpu.Columns[e.ColumnIndex].DataPropertyName, "dgvBtnUpdate", true) == 0)
            {
                // The clicked row index is used directly as the index into this copy of the bound
                // collection.
                List<ItemSpuMaster> Spulist = new List<ItemSpuMaster>((DrasaRia.Common.BindingCollection<ItemSpuMaster>)this.dgvSpu.DataSource);
                if (Spulist != null && Spulist.Count > 0)
                {
                    DrasaRia.MainMenu.MoreForm.FrmItemSku frmskuform = new DrasaRia.MainMenu.MoreForm.FrmItemSku(Spulist[e.RowIndex]);
                    frmskuform.StartPosition = FormStartPosition.CenterParent;
                    frmskuform.ShowDialog(this);
                    // On OK the chosen code is passed up and this form's DialogResult becomes OK,
                    // which closes it when shown modally.
                    if (frmskuform.DialogResult == DialogResult.OK)
                    {
                        this.strItemCode = frmskuform.strItemCode;
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            // Runs after every cell click, including header and other columns, clearing the
            // keyword and returning focus to it.
            txtKeyword.Text = string.Empty;
            txtKeyword.Focus();
        }

        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches through the button, the same path as F1.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.PerformClick();
            }
        }

        private void FrmItemSpu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                btnSearch.PerformClick();
            }
            //F2选择款号
            if (e.KeyCode == Keys.F2)
            {
                // Uses the grid's current row; -1 when there is none, in which case only the
                // keyword is cleared.
                int rowIndex = dgvSpu.CurrentRow != null ? dgvSpu.CurrentRow.Index : -1;
                if (rowIndex != -1)
                {
                    List<ItemSpuMaster> Spulist = new List<ItemSpuMaster>((DrasaRia.Common.BindingCollection<ItemSpuMaster>)dgvSpu.DataSource);
                    if (Spulist != null && Spulist.Count > 0)
                    {
                        FrmItemSku frmskuform = new FrmItemSku(Spulist[rowIndex]);
                        frmskuform.StartPosition = FormStartPosition.CenterParent;
                        frmskuform.ShowDialog(this);
                        if (frmskuform.DialogResult == DialogResult.OK)
                        {
                            this.strItemCode = frmskuform.strItemCode;
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
            }

            // Only Up is acted on: the row above the first selected cell is selected and all
            // others deselected; nothing happens at row 0, and Down has no branch.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (dgvSpu.SelectedCells.Count != 0)
                {
                    int rowIndex = dgvSpu.SelectedCells[0].RowIndex;
                    //上移
                    if (e.KeyCode == Keys.Up && rowIndex > 0)
                    {
                        rowIndex = rowIndex - 1;

                        dgvSpu.Rows[rowIndex].Selected = true;
                        for (int i = 0; i < dgvSpu.RowCount; i++)
                        {
                            if (i != rowIndex)
                            {
                                dgvSpu.Rows[i].Selected = false;
                            }
                        }
                    }
                }
            }
        }

        private void dgvSpu_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Unlike the single-click handler, content in any column opens the dialog, as the hint
            // label for F2 and double-click says.
            if (e.RowIndex != -1)
            {
                List<ItemSpuMaster> Spulist = new List<ItemSpuMaster>((DrasaRia.Common.BindingCollection<ItemSpuMaster>)this.dgvSpu.DataSource);
                if (Spulist != null && Spulist.Count > 0)
                {
                    var frmskuform = new DrasaRia.MainMenu.MoreForm.FrmItemSku(Spulist[e.RowIndex]);
                    frmskuform.StartPosition = FormStartPosition.CenterParent;
                    frmskuform.ShowDialog(this);
                    if (frmskuform.DialogResult == DialogResult.OK)
                    {
                        this.strItemCode = frmskuform.strItemCode;
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            txtKeyword.Text = string.Empty;
            txtKeyword.Focus();
        }

    }
}
