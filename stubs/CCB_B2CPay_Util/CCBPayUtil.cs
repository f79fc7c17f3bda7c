// Stands in for the bank's B2C payment utility (CCB_B2CPay_Util: signs and encrypts the payment
// parameters with the bank's own scheme; not served by NuGet here). That scheme is not available
// here, so making the parameter fails and no payment request is sent.
using System;

namespace CCB_B2CPay_Util
{
    public class CCBPayUtil
    {
        public string makeCCBParam(string srcSignPacket, string pubKey) =>
            throw new NotSupportedException("The bank's B2C parameter encryption library is not available");
    }
}
