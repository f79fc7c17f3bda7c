/*
 * Lists suspended documents saved as JSON files in the goods directory whose names start with the
 * given type prefix and end in ".bat". The user either takes one, which sets returnStockFlow and
 * returns OK, or deletes one. Bind rebuilds the two parallel lists from disk, and both buttons map
 * the current grid row to those lists by index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 取单:列出挂起的进货、调货等单据
    /// </summary>
    public partial class FrmGoodsPut : BaseForm
    {
        /// <summary>
        /// 选中的挂单
        /// </summary>
        public DoStockFlowMgrMaster returnStockFlow { get; set; }
        /// <summary>
        /// 挂单类型(挂单文件名前缀)
        /// </summary>
        private string putType = string.Empty;
        /// <summary>
        /// lstPut and lstFile are parallel lists: the same index holds a document and the file it
        /// was read from.
        /// </summary>
        private List<DoStockFlowMgrMaster> lstPut = new List<DoStockFlowMgrMaster>();
        private List<string> lstFile = new List<string>();

        public FrmGoodsPut(string strType)
        {
            InitializeComponent();
            putType = strType;
            dgvPut.RowTemplate.Height = 40;
        }

        private void FrmGoodsPut_Load(object sender, EventArgs e)
        {
            Bind();
        }

        /// <summary>
        /// 读取该类型的挂单文件
        /// </summary>
        private void Bind()
        {
            lstPut = new List<DoStockFlowMgrMaster>();
            lstFile = new List<string>();
            // A file whose content fails to load as a model is skipped in both lists, which keeps
            // their indexes aligned.
            foreach (string file in Directory.GetFiles(Utils.GetGoodDir(), putType + "*.bat"))
            {
                DoStockFlowMgrMaster model = new JsonFile<DoStockFlowMgrMaster>().GetInstance(file);
                if (model != null)
                {
                    lstPut.Add(model);
                    lstFile.Add(file);
                }
            }
            // Clearing the source first makes the grid drop its old rows before the rebuilt list
            // is bound.
            dgvPut.DataSource = null;
            dgvPut.DataSource = lstPut;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvPut.CurrentRow == null || lstPut.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择挂单");
                return;
            }
            // The grid row index selects the document directly, because the grid is bound to
            // lstPut in the same order.
            returnStockFlow = lstPut[dgvPut.CurrentRow.Index];
            DialogResult = DialogResult.OK;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvPut.CurrentRow == null || lstPut.Count <= 0)
            {
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认删除挂单", "确认") != DialogResult.Yes)
            {
                return;
            }
            // Looks up the file at the same index as the selected document. After it is deleted,
            // Bind rereads the directory.
            string file = lstFile[dgvPut.CurrentRow.Index];
            Utils.DeleteSuspendByFileName(file, Path.GetFileName(file));
            Bind();
        }

        private void dgvPut_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header has RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
