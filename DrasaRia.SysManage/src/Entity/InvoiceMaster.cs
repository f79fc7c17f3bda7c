/*
 * Holds the offline billing request time limit as a string defaulting to "30", under the key
 * "InvoiceSetting". Nothing here checks that the value is numeric.
 */
namespace DrasaRia.SysManage.Entity
{
    public class InvoiceMaster
    {
        public string ParamType
        { get { return "InvoiceSetting"; } }

        private string _invoiceDays = "30";
        /// <summary>
        /// 离线开单请求时限
        /// </summary>
        public string InvoiceDays
        {
            get { return _invoiceDays; }
            set { _invoiceDays = value; }
        }

    }
}
