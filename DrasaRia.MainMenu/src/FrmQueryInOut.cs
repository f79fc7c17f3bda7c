using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;

namespace DrasaRia.MainMenu
{
    // 收支记录: all cash income/expense entries in a date range, a page at a time.
    public partial class FrmQueryInOut : FrmLedgerBase
    {
        public FrmQueryInOut(FrmKeyboard keyboard)
        {
            InitializeComponent();
            lblCust.Text = "收支项目";
        }

        protected override void BindData(int page)
        {
            if (!DatesValid())
            {
                return;
            }
            // InOutDate is stored as yyyy-MM-dd text; "IO" and "全部" take every type and category.
            ResultModel<List<IncomeOutMaster>> rm = IncomeOutBLL.GetInstance().GetDataSetByInOut("", "IO", "全部", dtpBegin.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.ToString("yyyy-MM-dd"), PageSize, page);
            dgvLedger.DataSource = rm.Data;
            ShowPage(page, (rm.TTLCount + PageSize - 1) / PageSize, rm.TTLCount);
        }
    }
}
