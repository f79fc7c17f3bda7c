/*
 * Asks whether to approve a stocktake and how to treat uncounted items; the caller reads the three
 * string properties after the dialog closes. Both buttons end with DialogResult.OK, so only
 * operationType ("D" approve, "R" return) tells them apart. The constructor presets "R", "0" and
 * "0", so any other close reads as a return.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// 盘点审核提示:选择未盘商品的处理方式
    /// </summary>
    public partial class FrmCloudHint : BaseForm
    {
        /// <summary>
        /// 操作类型:D审核 R返回
        /// </summary>
        public string operationType { get; set; }
        /// <summary>
        /// 未盘商品库存是否清零("1"清零)
        /// </summary>
        public string isLossZero { get; set; }
        /// <summary>
        /// 是否只清零库存大于0的商品("1"是)
        /// </summary>
        public string isGreater { get; set; }
        /// <summary>
        /// 盘点计划单Id
        /// </summary>
        private string stkId = string.Empty;

        /// <param name="stkNumber">已盘商品数</param>
        /// <param name="objStkId">盘点计划单Id</param>
        public FrmCloudHint(string stkNumber, string objStkId)
        {
            InitializeComponent();
            stkId = objStkId;
            lblHint.Text = "本次共盘点" + stkNumber + "种商品,是否确认审核?";
            operationType = "R";
            isLossZero = "0";
            isGreater = "0";
        }

        private void chkLossZero_CheckedChanged(object sender, EventArgs e)
        {
            // The second box works only while the first is checked and is cleared when the first
            // is unchecked, so isGreater "1" only comes with isLossZero "1".
            chkGreater.Enabled = chkLossZero.Checked;
            if (!chkLossZero.Checked)
            {
                chkGreater.Checked = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            operationType = "D";
            isLossZero = chkLossZero.Checked ? "1" : "0";
            isGreater = chkGreater.Checked ? "1" : "0";
            DialogResult = DialogResult.OK;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Returning leaves isLossZero and isGreater at their constructor value "0".
            operationType = "R";
            DialogResult = DialogResult.OK;
        }
    }
}
