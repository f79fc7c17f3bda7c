/*
 * Loads supplier records from a SQL Server database into a grid and exports them to Excel. The
 * query button fills dataTable and binds it through a BindingSource. Export then sends that table
 * and the grid to Utils.ExportExcel.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmVendor : Form
    {
        /// <summary>
        /// Null until the first query, then replaced by each one.
        /// </summary>
        DataTable dataTable { get; set; }       //数据源

        public FrmVendor()
        {
            InitializeComponent();
        }

        private void FrmVendor_Load(object sender, EventArgs e)
        {
            List<DictionaryEntry> dates = new List<DictionaryEntry>();
            dates.Add(new DictionaryEntry("0", "思迅商云X"));

            cmbType.DataSource = dates;
            cmbType.DisplayMember = "value";
            cmbType.ValueMember = "key";
            // Selecting the single entry lets the index-0 branch in btnSelect_Click run. With no
            // selection, nothing is queried.
            cmbType.SelectedIndex = 0;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if(cmbType.SelectedIndex==0)
            {
                SQLHelper.ConnectionString = string.Format("Data Source=.;Initial Catalog=hbposv10;Persist Security Info=True;User ID=sa;Password=<password>;");

                System.Text.StringBuilder sql = new System.Text.StringBuilder();

                // Only rows whose sup_type is '1' are read. The aliases match the grid columns'
                // DataPropertyName values, so each field lands in its column.
                sql.Append(@"select supcust_no as VendorCode,
                                sup_name as VendorName,sup_man as ContactMan,sup_tel as ContactTel,
                                mobile as ContactTel2,sup_addr as ContactAddr,other3 as Remark
                                FROM [hbposv10].[dbo].[t_bd_supcust_info] where sup_type='1'");

                dataTable = SQLDAL.ExecuteDataTable(sql.ToString());

                System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();

                lblCount.Text = "共 " + dataTable.Rows.Count + " 条记录";
                bs.DataSource = dataTable;

                dgvVendor.DataSource = bs;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string[] names = new string[] { "" };

            // Passes true where the item-pack form passes false. dataTable is still null if no
            // query has run.
            Utils.ExportExcel(dataTable, dgvVendor, names, "供应商资料",true);
        }
    }
}
