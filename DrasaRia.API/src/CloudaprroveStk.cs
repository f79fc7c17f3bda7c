/*
 * Carries an approver id and name, a record id, a store id and an integer stkStatus.
 */
namespace DrasaRia.API
{
    public class CloudaprroveStk
    {
        public string aprrovedById { get; set; }
        public string aprrovedByName { get; set; }
        public string id { get; set; }
        public int stkStatus { get; set; }
        public string storeId { get; set; }
    }
}
