/*
 * Reads item records from the hbposv10 SQL Server database into a grid and exports them to an
 * Excel workbook. The Load handler fills the source selector, the query button runs one fixed
 * SELECT and binds its rows to dgvItem, and the export button passes the stored table and the grid
 * to Utils.ExportExcel. The rows are kept in dataTable between the two clicks, so an export always
 * uses the last query's result.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmExport : Form
    {
        /// <summary>
        /// Holds the rows of the latest query; it stays null until the query button has run with
        /// the first selector entry.
        /// </summary>
        DataTable dataTable { get; set; }

        public FrmExport()
        {
            InitializeComponent();
        }

        private void FrmExport_Load(object sender, EventArgs e)
        {
            // The selector gets a single entry with key "0". Setting SelectedIndex to 0 selects it
            // at once, which is the index btnSelect_Click checks for.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry() { Key = "0", Value = "思迅商云X" });
            cmbType.DataSource = list;
            cmbType.DisplayMember = "value";
            cmbType.ValueMember = "key";
            cmbType.SelectedIndex = 0;

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Passes whatever dataTable holds at the moment, together with the grid and the title
            // 商品资料.
            DrasaRia.Common.Utils.ExportExcel(dataTable, dgvItem, new string[] { "" }, "商品资料", false);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Only selector index 0 has a query. Any other index leaves the grid and the count
            // label unchanged.
            if (cmbType.SelectedIndex == 0)
            {
                // Sets the static SQLHelper.ConnectionString to the local default instance and its
                // hbposv10 database.
                SQLHelper.ConnectionString = string.Format("Data Source=.;Initial Catalog=hbposv10;Persist Security Info=True;User ID=sa;Password=YOUR_PASSWORD;");
                StringBuilder sb = new StringBuilder();
                // Every alias must equal a grid column's DataPropertyName, such as itemcode or
                // retailprice, or that value will not appear in its column. Literal 0 and '' fill
                // the columns that have no source field. CASE gives NULL for status or num3 codes
                // not listed. Style 120 cut to varchar(10) keeps only the yyyy-mm-dd part of
                // build_date. The left joins keep items that have no class, supplier or brand,
                // leaving those names NULL.
                sb.Append(@"select pi.item_no as itemcode,
                            pi.item_name as itemname,
                            pi.item_size as specification,
                            pi.unit_no as unitname,
                            pc.item_clsname as categoryname,
                            pd.code_name as brandname,
                            pb.sup_name as vendorname,
                            pi.price as purchaseprice,
                            pi.sale_price as retailprice,
                            pi.vip_price as vipprice1,
                            pi.base_price as wholeprice1,
                            CASE pi.status WHEN '1' THEN '正常' WHEN '0' THEN '停售' END statusname,
                            CASE pi.num3 WHEN '1' THEN '计重' WHEN '2' THEN '计数' WHEN '0' THEN '普通' END measureflagname,
                            pi.item_subno as selfnum,
                            0 as sortno,
                            pi.item_stock as initstock,
                            '' as color,
                            pi.item_size as size,
                            '' as userdefined1,
                            '' as userdefined2,
                            '' as userdefined3,
                            '' as userdefined4,
                            '' as userdefined5,
                            pi.product_area as placeorigin,
                            pi.other1 as remark,
                            pi.vip_price1 as vipPrice2,
                            pi.vip_price2 as vipPrice3,
                            0 as vipPrice4,
                            0 as vipPrice5,
                            pi.base_price1 as wholeprice2,
                            pi.base_price2 as wholeprice3,
                            pi.base_price3 as wholeprice4,
                            pi.base_price4 as wholeprice5,
                            0 as days,
                            '' as component,
                            '' as grade,
                            '' as plusmaterial,
                            convert(varchar(10),pi.build_date,120) as productiondate,
                            0 as maxstock,
                            0 as minstock,
                            pi.vip_acc_flag as ispoint,
                            '' as phprice,
                            pi.vip_acc_num as point,
                            0 as pointvalue
                            from hbposv10.[dbo].[t_bd_item_info] pi
                            left join hbposv10.[dbo].[t_bd_item_cls] pc
                            on pi.item_clsno = pc.item_clsno
							left join hbposv10.[dbo].[t_bd_supcust_info] pb
							on pi.main_supcust = pb.supcust_no 
                            left join hbposv10.[dbo].[t_bd_base_code] pd
                            on pi.item_brand = pd.code_id");
                dataTable = SQLDAL.ExecuteDataTable(sb.ToString());
                BindingSource source = new BindingSource();
                // For 120 rows the label reads "共 120 条记录".
                lblCount.Text = "共 " + dataTable.Rows.Count + " 条记录";
                source.DataSource = dataTable;
                dgvItem.DataSource = source;
            }
        }
    }

}
