/*
 * Carries source and destination customer ids with point and balance values, all as strings.
 */
namespace DrasaRia.CustManage.BLL
{
    public class BtransferRSAData
    {
        public string sourceCustId { get; set; }
        public string destCustId { get; set; }
        public string point { get; set; }
        public string balance { get; set; }
    }
}
