/*
 * Pairs a record id with a prepaidPass value, both strings.
 */
namespace DrasaRia.CustManage.BLL
{
    public class UpdatePreCardDetails
    {
        public string id { get; set; }
        public string prepaidPass { get; set; }
    }
}
