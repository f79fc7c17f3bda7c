/*
 * Reads member records from a SQL Server database into a grid and exports them to Excel. On load
 * the combo box gets a single option, keyed "0". Clicking query while that option is selected sets
 * the helper's connection string, then runs a fixed select whose column aliases match the grid
 * columns' DataPropertyName values. It stores the result in dataTable, shows the row count and
 * binds the table through a BindingSource. Export passes that stored table and the grid to
 * Utils.ExportExcel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using DrasaRia.Common;
using System.Data;
using DrasaRia.TData;
using System.Text;

namespace DrasaRia.MainMenu
{
    public partial class FrmCust : Form
    {
        /// <summary>
        /// Holds the last query result and is shared by query and export. It stays null until a
        /// query has run.
        /// </summary>
        private DataTable dataTable { get; set; }
        public FrmCust()
        {
            InitializeComponent();
        }

        private void FrmCust_Load(object sender, EventArgs e)
        {
            List<DictionaryEntry> dataSource = new List<DictionaryEntry>();
            dataSource.Add(new DictionaryEntry { Key = "0", Value = "思迅商云X" });
            cmbType.DataSource = dataSource;
            cmbType.DisplayMember = "value";
            cmbType.ValueMember = "key";
            // Selects the only entry, so that btnSelect_Click's index-0 branch is taken.
            cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Only index 0 has a query. Any other selection leaves the grid and dataTable
            // unchanged.
            if (cmbType.SelectedIndex == 0)
            {
                // The string has no format placeholders, so string.Format returns it unchanged. It
                // is assigned on every click, before SQLDAL runs the query.
                SQLHelper.ConnectionString = string.Format("Data Source=.;Initial Catalog=hbposv10;Persist Security Info=True;User ID=sa;Password=YOUR_PASSWORD;");
                StringBuilder sb = new StringBuilder();
                // Fields the source table lacks are filled with constants: an empty password, a
                // fixed grade, zero points and balance, and a null limit. Style 120 cut to
                // varchar(10) yields yyyy-mm-dd dates. A card_status other than '0' or '1' gives a
                // null StatusName.
                sb.Append(@"select pi.vip_name as CustName,
                                pi.card_id as CustCode,
                                '' as Password,
                                pi.vip_email as Email,
                                pi.mobile as CustMobile,
                                '默认级别' as GradeName,
                                convert(varchar(10),pi.birthday,120) as BirthDay,
                                convert(varchar(10),pi.vip_start_date,120) as MemberStartDate,
                                convert(varchar(10),pi.vip_end_date,120) as MemberEndDate,
                                pi.company as Addr,
                                CASE pi.card_status WHEN '0' THEN '启用' WHEN '1' THEN '禁用' END StatusName,
                                pi.vip_sex as Sex,
                                pi.memo as Remark,
                                pi.other1 as CustDefine1,
                                pi.other2 as CustDefine2,
                                0 as ttlpoints,
                                0 as ttlrecharge,
                                '否' wholeName,
                                convert(varchar(10),pi.oper_date,120) as JoinDate,
                                '否' as chargeAccountName,
                                null as chargeMaxAmout
                                FROM [hbposv10].[dbo].[t_rm_vip_info] pi
                                left join [hbposv10].[dbo].[t_rm_vip_type] pc
                                on pi.card_type = pc.type_id");
                dataTable = SQLDAL.ExecuteDataTable(sb.ToString());
                BindingSource binding = new BindingSource();
                lblCount.Text = "共 " + dataTable.Rows.Count + " 条记录";
                binding.DataSource = dataTable;
                dgvCust.DataSource = binding;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            string[] fields = { "" };
            // Exports whatever table the last query stored, laid out after dgvCust.
            Utils.ExportExcel(dataTable, dgvCust, fields, "会员资料", false);
        }
    }
}
