/*
 * Wraps BouncyCastle's SM4 engine for ECB encryption and decryption. A setkey method stores the
 * key on the SM4 instance and the direction in the SM4Context, so sm4_crypt_ecb must run on the
 * same instance that received the key.
 */
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace DrasaRia.Pay.ESXFBLL
{
    /// <summary>
    /// SM4分组密码(ECB),分组运算由BouncyCastle的SM4Engine完成
    /// </summary>
    class SM4
    {
        public const int SM4_ENCRYPT = 1;
        public const int SM4_DECRYPT = 0;

        /// <summary>
        /// The key is held per SM4 instance, not in the context.
        /// </summary>
        private byte[] key;

        public void sm4_setkey_enc(SM4Context ctx, byte[] key)
        {
            ctx.mode = SM4_ENCRYPT;
            this.key = key;
        }

        public void sm4_setkey_dec(SM4Context ctx, byte[] key)
        {
            ctx.mode = SM4_DECRYPT;
            this.key = key;
        }

        /// <summary>
        /// 按ctx.mode加密或解密;isPadding时加密补PKCS#7填充,解密去掉填充
        /// </summary>
        public byte[] sm4_crypt_ecb(SM4Context ctx, byte[] input)
        {
            IBufferedCipher cipher = ctx.isPadding
                ? new PaddedBufferedBlockCipher(new SM4Engine(), new Pkcs7Padding())
                : new BufferedBlockCipher(new SM4Engine());
            cipher.Init(ctx.mode == SM4_ENCRYPT, new KeyParameter(key));
            // Without padding, input must be a multiple of 16 bytes or DoFinal throws, and
            // SM4Engine also rejects any key that is not 16 bytes long.
            return cipher.DoFinal(input);
        }
    }
}
