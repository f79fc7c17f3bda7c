/*
 * Request body that KSverify serializes to JSON, with property names used as field names.
 */
using System.Collections.Generic;

namespace DrasaRia.Pay.KSBLL
{
    public class VerifyKSMaster
    {
        public string storeId { get; set; }
        public string verifyToken { get; set; }
        public string orderId { get; set; } 
        public string cashierId { get; set; }
        public List<string> encryptedCodes { get; set; }
    }
}
