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
    /// An SM2 signer, which takes the signer's ID from a ParametersWithID. The parameterless
    /// constructor uses SM3. The other constructor takes its digest from the caller.
    /// </summary>
    public class YNNXSM2Signer : SM2Signer
    {
        private IDsaKCalculator kCalculator = new RandomDsaKCalculator();

        public YNNXSM2Signer()
            : base(new SM3Digest())
        {
        }


        public YNNXSM2Signer(IDigest digest)
            : base(digest) { }
    }
}
