/*
 * Reads item categories from t_bd_item_cls in the hbposv10 database into a two-column grid and
 * exports them to Excel. It follows the same order as the item export form: the selector is filled
 * on load, a query fills dataTable and the grid, and the export uses that stored table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    public partial class FrmExportCate : Form
    {
        /// <summary>
        /// Holds the rows of the latest category query; it stays null until a query has run.
        /// </summary>
        DataTable dataTable { get; set; }

        public FrmExportCate()
        {
            InitializeComponent();
        }

        private void FrmExportCate_Load(object sender, EventArgs e)
        {
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry() { Key = "0", Value = "思迅商云X" });
            cmbType.DataSource = list;
            cmbType.DisplayMember = "value";
            cmbType.ValueMember = "key";
            cmbType.SelectedIndex = 0;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Only selector index 0, the single entry added on load, runs the query.
            if (cmbType.SelectedIndex == 0)
            {
                StringBuilder sb = new StringBuilder();
                // The bracket pattern keeps only codes that contain at least one digit, so "0102"
                // is kept and "ABC" is dropped. The aliases match the DataPropertyName of the
                // CateCode and CateName columns.
                sb.Append(@"select item_clsno as CateCode,item_clsname as CateName
                                FROM [hbposv10].[dbo].[t_bd_item_cls] where item_clsno like '%[0-9]%'");
                dataTable = SQLDAL.ExecuteDataTable(sb.ToString());
                BindingSource source = new BindingSource();
                lblCount.Text = "共 " + dataTable.Rows.Count + " 条记录";
                source.DataSource = dataTable;
                dgvCate.DataSource = source;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the last queried categories under the title 商品分类.
            DrasaRia.Common.Utils.ExportExcel(dataTable, dgvCate, new string[] { "" }, "商品分类", false);
        }
    }
}
