/*
 * Runs when the form loads: it asks CustomerBLL for the current store's message count over today's
 * time range and adds one row to the list with either that result or an error text.
 */
using System;
using System.Windows.Forms;
using DrasaRia.CustManage.BLL;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 通知中心: 列出今日待执行次卡提醒数(云端 v2selectMessageReminderCount).
    /// </summary>
    public partial class FrmNotificationCenter : BaseForm
    {
        public FrmNotificationCenter()
        {
            InitializeComponent();
        }

        private void FrmNotificationCenter_Load(object sender, EventArgs e)
        {
            string start = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            // The end is one second before tomorrow, so a day that starts at 00:00:00 ends at
            // 23:59:59.
            string end = DateTime.Today.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
            var rm = CustomerBLL.GetInstance().GetMessageCount(StoreId, start, end);
            // Server code "0" shows data, any other code shows msg, and a failed call or null Data
            // shows ErrorMessage.
            string noticeText = rm.IsSuccess && rm.Data != null ? (rm.Data.code == "0" ? rm.Data.data : rm.Data.msg) : rm.ErrorMessage;
            lvNotice.Items.Add(new ListViewItem(new string[] { "次卡待执行提醒", noticeText }));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
