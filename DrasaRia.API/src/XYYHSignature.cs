/*
 * Produces an SM2 signature over an SM3 digest through BouncyCastle, from a text string and a
 * Base64 private key. SignatureBySM2 turns the key into a scalar on the sm2p256v1 curve and signs
 * the UTF-8 bytes of the content. It then converts the DER-encoded (r, s) pair into a 64-byte r
 * followed by s, and returns that as Base64. The curve and domain parameters are static, built
 * once and shared by every call.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;

namespace DrasaRia.API
{
    public class XYYHSignature
    {
        private static X9ECParameters x9ECParameters = GMNamedCurves.GetByName("sm2p256v1");
        private static ECDomainParameters ecDomainParameters = new ECDomainParameters(x9ECParameters.Curve, x9ECParameters.G, x9ECParameters.N);
        /// <summary>
        /// r and s are 256-bit numbers on this curve, so each takes 32 bytes and the plain
        /// signature takes 64.
        /// </summary>
        private const int RS_LEN = 32;
        private static AsymmetricKeyParameter PrivKeyStr2AsymmetricKeyParam(string privateKey)
        {
            // The key text is Base64-decoded, the bytes are written as upper-case hex, and the
            // result is read as a base-16 integer d. For example, bytes 01 AB give "01AB" and d =
            // 427, and leading zero bytes do not change the value.
            AsymmetricKeyParameter privateKeyParam = GetPrivatekeyFromD(new BigInteger(byteToHexStr(Convert.FromBase64String(privateKey)), 16));
            return privateKeyParam;
        }

        private static ECPrivateKeyParameters GetPrivatekeyFromD(BigInteger d)
        {
            return new ECPrivateKeyParameters(d, ecDomainParameters);
        }

        public static string SignatureBySM2(string content, string privateKey)
        {
            byte[] msg = Encoding.UTF8.GetBytes(content);
            // Fixed user ID that goes into the ID-dependent hash of SM2 signing, so a verifier
            // must use the same ID bytes.
            byte[] userId = Encoding.UTF8.GetBytes("1234567812345678");
            ECPrivateKeyParameters privateKeyParam = (ECPrivateKeyParameters)PrivKeyStr2AsymmetricKeyParam(privateKey);
            return Convert.ToBase64String(RsAsn1ToPlainByteArray(SignSm3WithSm2Asn1Rs(msg, userId, privateKeyParam)));
        }
        private static byte[] RsAsn1ToPlainByteArray(byte[] rsDer)
        {
            // The DER value is a sequence of two integers, r then s. Each is fitted to 32 bytes,
            // so r fills bytes 0–31 and s fills bytes 32–63 of the result.
            Asn1Sequence seq = Asn1Sequence.GetInstance(rsDer);
            byte[] r = BigIntToFixexLengthBytes(DerInteger.GetInstance(seq[0]).Value);
            byte[] s = BigIntToFixexLengthBytes(DerInteger.GetInstance(seq[1]).Value);
            byte[] result = new byte[RS_LEN * 2];
            System.Buffer.BlockCopy(r, 0, result, 0, r.Length);
            System.Buffer.BlockCopy(s, 0, result, RS_LEN, s.Length);
            return result;
        }

        private static byte[] BigIntToFixexLengthBytes(BigInteger rOrS)
        {
            // for sm2p256v1, n is 00fffffffeffffffffffffffffffffffff7203df6b21c6052b53bbf40939d54123,
            // r and s are the result of mod n, so they should be less than n and have length<=32
            byte[] rs = rOrS.ToByteArray();
            // ToByteArray gives a signed big-endian array. A value with its top bit set gains a
            // leading zero byte, making 33 bytes, and that byte is dropped. Shorter values are
            // left-padded with zeros, so r = 0x05 becomes 31 zero bytes followed by 05.
            if (rs.Length == RS_LEN)
            {
                return rs;
            }
            else if (rs.Length == RS_LEN + 1 && rs[0] == 0)
            {
                return Arrays.CopyOfRange(rs, 1, RS_LEN + 1);
            }
            else if (rs.Length < RS_LEN)
            {
                byte[] result = new byte[RS_LEN];
                Arrays.Fill(result, 0);
                System.Buffer.BlockCopy(rs, 0, result, RS_LEN - rs.Length, rs.Length);
                return result;
            }
            else
            {
                return null;
            }
        }

        private static byte[] SignSm3WithSm2Asn1Rs(byte[] msg, byte[] userId, AsymmetricKeyParameter privateKey)
        {
            try
            {
                // Init with true puts the signer in signing mode, and ParametersWithID attaches
                // the user ID to the key. Any exception in this block makes the method return
                // null.
                var signer = SignerUtilities.GetSigner(@"SM3withSM2");
                signer.Init(true, new ParametersWithID(privateKey, userId));
                signer.BlockUpdate(msg, 0, msg.Length);
                byte[] signature = signer.GenerateSignature();
                return signature;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Appends two upper-case hex digits per byte, so { 0x0F, 0xA0 } gives "0FA0", and null
        /// input gives "".
        /// </summary>
        private static string byteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }

    }
}
