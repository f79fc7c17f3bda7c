/*
 * Lists large-pack to small-pack barcode pairs with their prices from a SQL Server database in a
 * grid, and exports them to Excel. Load fills the source combo. The query button loads rows into
 * dataTable and binds them to the grid through a BindingSource. Export reads that same dataTable,
 * so it only has rows after a query has run.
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
    public partial class FrmItemCommeal : Form
    {
        /// <summary>
        /// Null until btnSelect_Click runs, then replaced by each new query result.
        /// </summary>
        DataTable dataTable { get; set; }       //数据源

        public FrmItemCommeal()
        {
            InitializeComponent();
        }

        private void FrmItemCommeal_Load(object sender, EventArgs e)
        {
            List<DictionaryEntry> dates = new List<DictionaryEntry>();
            dates.Add(new DictionaryEntry("0", "思迅商云X"));

            cmbType.DataSource = dates;
            cmbType.DisplayMember = "value";
            cmbType.ValueMember = "key";
            cmbType.SelectedIndex = 0;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if(cmbType.SelectedIndex==0)
            {
                // Assigned on every click, before the query is built and run.
                SQLHelper.ConnectionString = string.Format("Data Source=.;Initial Catalog=hbposv10;Persist Security Info=True;User ID=sa;Password=<password>;");

                System.Text.StringBuilder sql = new System.Text.StringBuilder();

                // The item info table is joined twice: on item_barcode for the large-pack name and
                // on item_no for the small-pack name. Because both are left joins, a unit row with
                // no match still appears, with an empty name. The aliases equal the grid columns'
                // DataPropertyName values, so each field lands in its column.
                sql.Append(@"SELECT
                                ba.item_barcode as dbarcode,bc.item_name as dbarname,ba.item_no as xcode,bd.item_name as xname,
                                ba.Unit_factor as barqty,bc.price as barprice,ba.sale_price as barsalesprice,ba.vip_price as barvipprice,
                                ba.base_price as barbaseprice,ba.Unit_no as barunitname FROM [hbposv10].[dbo].[t_bd_item_unit] ba
                                left join [hbposv10].[dbo].[t_bd_item_info] bc
                                on ba.item_barcode = bc.item_no
                                left join [hbposv10].[dbo].[t_bd_item_info] bd
                                on ba.item_no = bd.item_no");

                dataTable = SQLDAL.ExecuteDataTable(sql.ToString());

                System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();

                lblCount.Text = "共 " + dataTable.Rows.Count + " 条记录";

                bs.DataSource = dataTable;

                dgvItemCommeal.DataSource = bs;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string[] names = new string[]{""};

            // If no query has run yet, dataTable is null and is passed on as it is.
            Utils.ExportExcel(dataTable, dgvItemCommeal, names, "大包装资料", false);
        }
    }
}
