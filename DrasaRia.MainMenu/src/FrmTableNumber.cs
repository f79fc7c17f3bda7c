/*
 * Collects a table number and remark when an order is suspended in dining mode. On OK, the trimmed
 * number is checked against the suspended orders. If a different suspended order already uses that
 * table, the user is asked whether to merge. Agreeing sets IsMerge and hands back that order,
 * while declining keeps the dialog open. Callers read the four public properties after
 * DialogResult.OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 餐饮模式挂单时录入台号与备注.台号已有挂单(且不是正在改的原挂单)时可选择并单:
    /// IsMerge 为 true,SalesCommonMaster 为该台号的挂单.
    /// </summary>
    public partial class FrmTableNumber : BaseForm
    {
        /// <summary>
        /// 正在修改的原挂单台号
        /// </summary>
        private string OldTableNumber { get; set; }

        public string ReturnTableNumber { get; set; } = string.Empty;

        public string ReturnRemark { get; set; } = string.Empty;

        public bool IsMerge { get; set; }

        /// <summary>
        /// 并单时,该台号已有的挂单
        /// </summary>
        public SalesCommonMaster SalesCommonMaster { get; set; }

        public FrmTableNumber(string oldTableNumber)
        {
            InitializeComponent();
            // A null old number becomes empty, so the comparison in btnOK_Click always compares
            // two strings.
            OldTableNumber = oldTableNumber ?? string.Empty;
            txtTableNumber.Text = OldTableNumber;
            // Focus is set on Shown rather than in the constructor, and SelectAll lets typing
            // replace the prefilled number.
            this.Shown += (s, e) => { txtTableNumber.Focus(); txtTableNumber.SelectAll(); };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string tableNumber = txtTableNumber.Text.Trim();
            if (string.IsNullOrEmpty(tableNumber))
            {
                DrasaRiaMessageBox.ShowMsg("请输入台号!");
                txtTableNumber.Focus();
                return;
            }
            // Resets merge state, so values from an earlier declined or repeated OK press never
            // leak into this result.
            IsMerge = false;
            SalesCommonMaster = null;
            // Keeping the original table skips the lookup, so the order being edited is never
            // offered as its own merge target. For example, old "A3" and typed "A3" gives no
            // lookup; typed "A5" with a suspended order on A5 asks to merge.
            if (tableNumber != OldTableNumber)
            {
                // Exact match on the trimmed text, taking only the first suspended order for that
                // table.
                SalesCommonMaster suspend = CommonSales.GetSuspendData().FirstOrDefault(p => p.TableNumberNo == tableNumber);
                if (suspend != null)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("台号{0}已有挂单,是否并单?", tableNumber)) != DialogResult.Yes)
                    {
                        txtTableNumber.Focus();
                        txtTableNumber.SelectAll();
                        return;
                    }
                    IsMerge = true;
                    SalesCommonMaster = suspend;
                }
            }
            ReturnTableNumber = tableNumber;
            ReturnRemark = txtRemark.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void txtTableNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same validation and merge prompt as clicking OK.
                btnOK_Click(sender, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
