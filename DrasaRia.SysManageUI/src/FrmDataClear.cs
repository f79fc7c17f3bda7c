/*
 * Lets the user pick one of four clear modes with radio buttons, enables only the date pickers
 * that mode uses, asks for confirmation, then makes one business-layer call and reports success or
 * failure. The mode is not stored: it is read back from the radio buttons each time it is needed.
 * On success the form sets DialogResult to OK, which closes it when shown modally.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 数据清除: ClearA clears the dated history and soft-deleted rows, ClearB clears the business
    /// documents and keeps the stock, ClearC clears all business data with the stock, Export
    /// backs up the sales data up to the end date to files and then deletes it.
    /// </summary>
    public partial class FrmDataClear : BaseForm
    {
        public FrmDataClear()
        {
            InitializeComponent();
            // The default range is the last six months ending today, with no time part.
            dtpEnd.Value = DateTime.Today;
            dtpStart.Value = DateTime.Today.AddMonths(-6);
        }

        /// <summary>
        /// Checks ClearB, ClearC and Export in that order, so ClearA is returned whenever none of
        /// those is checked.
        /// </summary>
        private EnumClear SelectedClear()
        {
            if (rdoClearB.Checked) return EnumClear.ClearB;
            if (rdoClearC.Checked) return EnumClear.ClearC;
            if (rdoExport.Checked) return EnumClear.Export;
            return EnumClear.ClearA;
        }

        /// <summary>
        /// Runs for the button being unchecked as well as the one being checked, so it fires twice
        /// per switch. That is harmless because the result depends only on the final selection. The
        /// end date stays enabled for Export because that mode uses it as its cutoff.
        /// </summary>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            EnumClear clear = SelectedClear();
            dtpStart.Enabled = clear == EnumClear.ClearA;
            dtpEnd.Enabled = clear == EnumClear.ClearA || clear == EnumClear.Export;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            EnumClear clear = SelectedClear();
            // Only ClearA uses both dates, so the order check applies only there. Comparing .Date
            // ignores the time part, and equal dates pass.
            if (clear == EnumClear.ClearA && dtpStart.Value.Date > dtpEnd.Value.Date)
            {
                DrasaRiaMessageBox.ShowMsg("开始日期不能大于结束日期.", this.Text);
                return;
            }
            // Finds the checked radio button so its caption can be quoted in the confirmation
            // prompt.
            RadioButton rdo = clear == EnumClear.ClearB ? rdoClearB : clear == EnumClear.ClearC ? rdoClearC : clear == EnumClear.Export ? rdoExport : rdoClearA;
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("确认[{0}]?清除后数据不可恢复.", rdo.Text), "确认") != DialogResult.Yes)
            {
                return;
            }
            bool result;
            // The finally block restores the cursor even if a call throws. The exception still
            // propagates, and no result message is shown.
            Cursor = Cursors.WaitCursor;
            try
            {
                switch (clear)
                {
                    case EnumClear.ClearB:
                        result = SysINITBLL.GetInstance().BusinessStockClearData(SysConfig.GetInstance().POSDBName);
                        break;
                    case EnumClear.ClearC:
                        result = SysINITBLL.GetInstance().BusinessClearData(SysConfig.GetInstance().POSDBName);
                        break;
                    case EnumClear.Export:
                        result = SysClearDataBLL.ClearSalesData(Application.StartupPath, dtpEnd.Value.Date);
                        break;
                    default:
                        result = SysINITBLL.GetInstance().ClearSysData(dtpStart.Value.Date, dtpEnd.Value.Date, SysConfig.GetInstance().StoreSysCodeIsNull);
                        break;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // On failure the form stays open, so the user can change the mode and try again.
            if (!result)
            {
                DrasaRiaMessageBox.ShowMsg("数据清除失败.", this.Text);
                return;
            }
            DrasaRiaMessageBox.ShowMsg("数据清除成功.", this.Text);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
