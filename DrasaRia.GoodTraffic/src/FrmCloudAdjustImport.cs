/*
 * Imports items to reprice from a file read by ExcelRenderXLSX.ExcelGoodImport. The constructor
 * sets which price columns the file must hold, based on the adjust type. btnOpen_Click checks
 * those columns, looks up each barcode, and fills validRmList with the items it finds and their
 * new prices. Rows it cannot match are marked in an added remark column. btnOK_Click closes with
 * OK only when validRmList has entries, and the caller reads validRmList after that.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 从Excel或txt文件导入调价商品和新价格
    /// </summary>
    public partial class FrmCloudAdjustImport : BaseForm
    {
        /// <summary>
        /// 有效的导入行:Data为商品,number至number4为新价格
        /// </summary>
        public List<StockCheckImportRM<ItemMaster>> validRmList { get; set; }
        /// <summary>
        /// 文件中的价格列,次序对应number至number4
        /// </summary>
        private List<string> priceColumns;

        /// <param name="adjustType">调价类型:RP零售价 PP进货价 VIPP会员价 WSP批发价 ALL全部</param>
        public FrmCloudAdjustImport(string adjustType)
        {
            InitializeComponent();
            validRmList = new List<StockCheckImportRM<ItemMaster>>();
            // Any other type, including RP, falls to the retail column. The order of priceColumns
            // decides which number field gets which price.
            switch (adjustType)
            {
                case "PP":
                    priceColumns = new List<string>() { "进货价" };
                    break;
                case "VIPP":
                    priceColumns = new List<string>() { "会员价" };
                    break;
                case "WSP":
                    priceColumns = new List<string>() { "批发价" };
                    break;
                case "ALL":
                    priceColumns = new List<string>() { "零售价", "进货价", "会员价", "批发价" };
                    break;
                default:
                    priceColumns = new List<string>() { "零售价" };
                    break;
            }
            // For example, for ALL the label names 商品条码 and then the four price columns, each in
            // quotes.
            label1.Text = "文件须含有“商品条码”和“" + string.Join("”,“", priceColumns) + "”列";
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            List<string> columns = new List<string>() { "商品条码" };
            columns.AddRange(priceColumns);
            // A null table returns at once, so the earlier list and grid stay as they were.
            DataTable dt = ExcelRenderXLSX.ExcelGoodImport(columns);
            if (dt == null)
            {
                return;
            }
            foreach (string col in columns)
            {
                // The first missing column stops the import before validRmList is reset, so an
                // earlier successful import is kept.
                if (!dt.Columns.Contains(col))
                {
                    DrasaRiaMessageBox.ShowMsg("文件缺少【" + col + "】列", "提示");
                    return;
                }
            }
            validRmList = new List<StockCheckImportRM<ItemMaster>>();
            dt.Columns.Add("备注");
            foreach (DataRow row in dt.Rows)
            {
                // The lookup uses the trimmed barcode. Rows it cannot match stay in the grid but
                // not in validRmList.
                ItemMaster item = ItemBLL.getInstance().GetModelTakeByKeywordExtend(row["商品条码"].ToString().Trim());
                if (item == null)
                {
                    row["备注"] = "商品不存在";
                    continue;
                }
                StockCheckImportRM<ItemMaster> rm = new StockCheckImportRM<ItemMaster>();
                rm.Data = item;
                // number always takes the first price column. For ALL, the order is retail to
                // number, purchase to number2, member to number3 and wholesale to number4.
                // Single-type imports leave number2 to number4 unset.
                rm.number = ConvertData.GetDecimalValue(row[priceColumns[0]]);
                if (priceColumns.Count == 4)
                {
                    rm.number2 = ConvertData.GetDecimalValue(row[priceColumns[1]]);
                    rm.number3 = ConvertData.GetDecimalValue(row[priceColumns[2]]);
                    rm.number4 = ConvertData.GetDecimalValue(row[priceColumns[3]]);
                }
                validRmList.Add(rm);
            }
            dgvImport.DataSource = dt;
            // For example, 10 rows with 2 unknown barcodes shows 共10行,有效8行.
            lblCount.Text = string.Format("共{0}行,有效{1}行", dt.Rows.Count, validRmList.Count);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no matched items, a message is shown and the dialog stays open.
            if (validRmList.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有可导入的商品", "提示");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way returns Cancel, although validRmList may still hold
            // rows.
            Close();
        }
    }
}
