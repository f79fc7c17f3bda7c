using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Crypto.Digests;

using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Security;

namespace DrasaRia.Pay.YNNXBLL
{
    /// <summary>
    /// The parameterless constructor pairs ECDsaSigner with SM3. The other constructor takes its
    /// digest from the caller.
    /// </summary>
    public class YNNXSM2Signer : DsaDigestSigner
    {
        private IDsaKCalculator kCalculator = new RandomDsaKCalculator();

        public YNNXSM2Signer()
            : base(new ECDsaSigner(), new SM3Digest())
        {
        }


        public YNNXSM2Signer(IDigest digest)
            : base(new ECDsaSigner(), digest) { }
    }
}
