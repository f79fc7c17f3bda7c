using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 爱宝条码秤发送：把 PLU（或热键表）逐台发送到所选条码秤，并显示每台的结果
    /// </summary>
    public partial class FrmABSendBarData : BaseForm
    {
        private readonly PackDef.PACKTYPE dataType;
        private readonly object sendData;

        /// <summary>
        /// 要发送的条码秤
        /// </summary>
        public List<BarList> BarCodes { get; set; }

        /// <param name="dataType">TLDData 发送热键表（PLUTable），其余发送 PLU 列表（List&lt;PLU&gt;）</param>
        public FrmABSendBarData(PackDef.PACKTYPE dataType, object sendData)
        {
            InitializeComponent();
            this.dataType = dataType;
            this.sendData = sendData;
        }

        private void FrmABSendBarData_Load(object sender, EventArgs e)
        {
            BarCodes = BarCodes ?? new List<BarList>();
            dgvBar.DataSource = BarCodes;
            new Thread(SendAll) { IsBackground = true }.Start();
        }

        private void SendAll()
        {
            foreach (BarList bar in BarCodes)
            {
                ShowCompletion(bar, "正在发送...");
                DrasaRiaBarServices services = new DrasaRiaBarServices(bar.IP);
                int ret = dataType == PackDef.PACKTYPE.TLDData ? services.SetKeyTable((PLUTable)sendData) : services.SetBatchPLU(sendData as List<PLU>);
                ShowCompletion(bar, ret == 0 ? "发送成功" : DrasaRiaBarServices.GetErrorMsg(ret));
            }
            BeginInvoke(new Action(() => btnClose.Enabled = true));
        }

        private void ShowCompletion(BarList bar, string completion)
        {
            bar.Completion = string.Format("{0}:{1}", bar.Name, completion);
            BeginInvoke(new Action(() => dgvBar.Refresh()));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
