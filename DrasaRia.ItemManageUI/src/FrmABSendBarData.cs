/*
 * Sends one payload to each chosen scale in turn. DownAll walks barIps, marks each scale as
 * sending, opens a DrasaRiaBarServices on its IP and then shows either success or the error text
 * for the return code. dataType, fixed in the constructor, picks the key table or the PLU list
 * call.
 */
using System.Collections.Generic;
using DrasaRia.Common;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 爱宝条码秤发送：把 PLU（或热键表）逐台发送到所选条码秤，并显示每台的结果
    /// </summary>
    public class FrmABSendBarData : FrmProgressDown
    {
        private readonly PackDef.PACKTYPE dataType;
        private readonly object sendData;

        /// <summary>
        /// 要发送的条码秤
        /// </summary>
        public List<BarList> BarCodes
        {
            get { return barIps; }
            // Null becomes an empty list, so DownAll's loop always has a list to walk.
            set { barIps = value ?? new List<BarList>(); }
        }

        /// <param name="dataType">TLDData 发送热键表（PLUTable），其余发送 PLU 列表（List&lt;PLU&gt;）</param>
        public FrmABSendBarData(PackDef.PACKTYPE dataType, object sendData) : base(null)
        {
            this.dataType = dataType;
            this.sendData = sendData;
            this.Text = "发送条码秤数据";
        }

        protected override void DownAll()
        {
            foreach (BarList bar in barIps)
            {
                ShowCompletion(bar, "正在发送...");
                DrasaRiaBarServices services = new DrasaRiaBarServices(bar.IP);
                // sendData must match dataType: a PLUTable for TLDData, a List<PLU> otherwise.
                int ret = dataType == PackDef.PACKTYPE.TLDData ? services.SetKeyTable((PLUTable)sendData) : services.SetBatchPLU(sendData as List<PLU>);
                ShowCompletion(bar, ret == 0 ? "发送成功" : DrasaRiaBarServices.GetErrorMsg(ret));
            }
        }
    }
}
