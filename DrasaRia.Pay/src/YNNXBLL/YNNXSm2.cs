/*
 * Produces SM2 signatures on the sm2p256v1 curve and returns them as uppercase hex. Sign combines
 * the hex private key, a random source and a fixed user ID into cipher parameters. It then feeds
 * the UTF-8 bytes of the data through YNNXSM2Signer with a SHA-256 digest and reshapes the DER
 * result into fixed-width r and s. The constructor separately builds curve parameters from
 * SM2Param and keeps a private key object in a field, while Sign builds its own key from the
 * string it is given.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.Utilities.Encoders;

namespace DrasaRia.Pay.YNNXBLL
{
    public class YNNXSm2
    {
        SM2Param sm2Param;

        ECPrivateKeyParameters privateKeyParameters = null;
        /// <summary>
        /// Expects priKey as hex text, which is decoded to bytes and read as a positive big-endian
        /// integer.
        /// </summary>
        public YNNXSm2(string priKey)
        {
            init(YNNXHexUtils.decode(priKey));
        }
        /**
         * 初始化
         */
        private void init(byte[] priKey)
        {
            // A new SM2Param is built on every call, so each instance reconstructs the curve.
            sm2Param = new SM2Param();

            // The key is set only once: a later call keeps the first key, and a null key leaves
            // the field null.
            if (priKey != null && privateKeyParameters == null)
            {
                privateKeyParameters = new ECPrivateKeyParameters(new BigInteger(1, priKey), sm2Param.ecc_bc_spec);
            }
        }

        /**
         * 国密SM2签名
         */
        public string Sign(string data, string privateKey)
        {
            //(2)
            //实例化签名算法

            ICipherParameters cipherParameters = getCipherParam(privateKey, "1234567812345678");
            // The data is signed as UTF-8, so the verifier must hash the same bytes.
            byte[] srcData = System.Text.Encoding.UTF8.GetBytes(data);

            // This uses SHA-256 rather than the SM3 default of the parameterless constructor, so
            // the verifier needs the same digest and the same ID.
            YNNXSM2Signer signer = new YNNXSM2Signer(new Sha256Digest());

            //(3)执行签名操作
            signer.Init(true, cipherParameters);
            // Init must come before BlockUpdate because it sets the key and ID that the digest
            // state starts from.
            signer.BlockUpdate(srcData, 0, srcData.Length);
            // GenerateSignature yields a DER SEQUENCE of two INTEGERs, which is reformatted below.
            return decodeSignResNRS2RS(signer.GenerateSignature());
        }
        /**
         *  对签名数据，使用国密，裁剪长度后，生成新的16进制签名数据
         * @param generateSignature
         * @return
         */
        public static string decodeSignResNRS2RS(byte[] generateSignature)
        {
            X9ECParameters x9ECParameters = GMNamedCurves.GetByName("sm2p256v1");
            // Decode parses the DER sequence into [r, s], checks each against the curve order N
            // and throws on malformed input.
            BigInteger[] decode = StandardDsaEncoding.Instance.Decode(x9ECParameters.N, generateSignature);//调用标准的dsa编码解析[r, s]

            // ToByteArray is signed big-endian. A value whose top bit is set gains a leading zero
            // byte and becomes 33 bytes long, and a small value can be shorter than 32 bytes.
            byte[] r = modifyRSFixedBytes(decode[0].ToByteArray());//调用裁剪
            byte[] s = modifyRSFixedBytes(decode[1].ToByteArray());
            // The result is r followed by s: 64 bytes, or 128 uppercase hex characters.
            return Hex.ToHexString(YNNXHexUtils.Concatenate(r, s)).ToUpper();
        }
        /// <summary>
        /// Forces a big-endian integer to exactly 32 bytes by right-aligning shorter input behind
        /// zeros and keeping the last 32 bytes of longer input. For example, 33 bytes starting 00
        /// A1 are copied from index 1, which drops the sign byte. With 31 bytes, the input fills
        /// offsets 1 to 31 and byte 0 stays zero.
        /// </summary>
        private static byte[] modifyRSFixedBytes(byte[] rs)
        {
            int srcLen = rs.Length;
            int fixLen = 32; //如果不是32位 进行填充或裁剪
            byte[] bFinal = new byte[fixLen];
            if (srcLen < fixLen)
            {
                Array.Copy(rs, 0, bFinal, fixLen - srcLen, srcLen);
            }
            else
            {
                Array.Copy(rs, srcLen - fixLen, bFinal, 0, fixLen);
            }
            return bFinal;
        }

        /// <summary>
        /// When userId is given, the key-with-random is wrapped in a ParametersWithID so the signer
        /// uses that ID. When userId is null, the bare ParametersWithRandom is returned and
        /// SM2Signer uses its built-in default ID.
        /// </summary>
        public static ICipherParameters getCipherParam(string privateKey, string userId)
        {
            ParametersWithRandom prwr = getParameterRandom(privateKey);
            if (userId != null)
            {
                // Strings.ToByteArray turns each character into one byte, so the ID should be
                // ASCII.
                return new ParametersWithID(prwr, Strings.ToByteArray(userId));
            }
            return prwr;
        }

        private static ParametersWithRandom getParameterRandom(string privateKey)
        {
            //获取椭圆曲线参数

            BigInteger bigInteger = new BigInteger(privateKey, 16);

            // These domain parameters come from the library's named curve, not from SM2Param.
            X9ECParameters x9ECParameters = GMNamedCurves.GetByName("sm2p256v1");

            //椭圆曲线域参数
            var ecDomainParameters = new ECDomainParameters(x9ECParameters.Curve, x9ECParameters.G, x9ECParameters.N);
            var privateKeyParameters = new ECPrivateKeyParameters(bigInteger, ecDomainParameters);
            // This random source supplies the per-signature nonce, so signing the same data twice
            // gives different signatures.
            return new ParametersWithRandom(privateKeyParameters, SecureRandom.GetInstance("SHA1PRNG"));

        }
        /// <summary>
        /// Builds SM2 domain parameters from the hex constants in ecc_param, read in the order p,
        /// a, b, n, Gx, Gy.
        /// </summary>
        class SM2Param
        {
            // 国密规范椭圆曲线参数
            public static string[] ecc_param = {
            "FFFFFFFEFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF00000000FFFFFFFFFFFFFFFF", //椭圆曲线的参数p
            "FFFFFFFEFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF00000000FFFFFFFFFFFFFFFC", //椭圆曲线的参数a
            "28E9FA9E9D9F5E344D5A9E4BCF6509A7F39789F515AB8F92DDBCBD414D940E93", //椭圆曲线的参数b

            "FFFFFFFEFFFFFFFFFFFFFFFFFFFFFFFF7203DF6B21C6052B53BBF40939D54123", //椭圆曲线的参数n
            "32C4AE2C1F1981195F9904466A39C9948FE30BBFF2660BE1715A4589334C74C7",
            "BC3736A2F4F6779C59BDCEE36B692153D0A9877CC62A474002DF32E52139F0A0"
        };

            public BigInteger ecc_p;//c256 的模数 p
            public BigInteger ecc_a; //c256 y^2 = x^3 + ax + b 的参数a
            public BigInteger ecc_b;//c256 y^2 = x^3 + ax + b 的参数b
            public BigInteger ecc_n;//c256 的阶 n， 所有点的数量
            public BigInteger ecc_gx;//基点G的坐标x
            public BigInteger ecc_gy;//基点G的坐标y
            public Org.BouncyCastle.Math.EC.ECCurve ecc_curve;//椭圆曲线
            public ECDomainParameters ecc_bc_spec;//spec参数

            public SM2Param()
            {
                this.ecc_p = new BigInteger(ecc_param[0], 16);
                this.ecc_a = new BigInteger(ecc_param[1], 16);
                this.ecc_b = new BigInteger(ecc_param[2], 16);
                this.ecc_n = new BigInteger(ecc_param[3], 16);
                this.ecc_gx = new BigInteger(ecc_param[4], 16);
                this.ecc_gy = new BigInteger(ecc_param[5], 16);

                // The curve takes n as its order and a cofactor of one, and G is then created as a
                // point on this curve.
                this.ecc_curve = new FpCurve(this.ecc_p,
                        this.ecc_a, this.ecc_b, this.ecc_n, BigInteger.One);
                this.ecc_bc_spec = new ECDomainParameters(this.ecc_curve,
                        this.ecc_curve.CreatePoint(this.ecc_gx, this.ecc_gy),
                        this.ecc_n);
            }
        }
    }
}
