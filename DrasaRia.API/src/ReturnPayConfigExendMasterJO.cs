/*
 * Response wrapper whose Data pairs a random value with an encrypted string.
 */
namespace DrasaRia.API
{
    public class ReturnPayConfigExendMaster
    {
        public string msg { get; set; }
        public string code { get; set; }
        public string errorCode { get; set; }
        public PayConfigExendData Data { get; set; }
    }

    public class PayConfigExendData
    {
        public string random { get; set; }
        /// <summary>
        /// A single string here, whereas ReturnPayConfigExtendData holds a list.
        /// </summary>
        public string encryptData { get; set; }
    }
}
