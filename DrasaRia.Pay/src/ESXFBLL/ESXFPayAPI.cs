/*
 * Selectors for the signing and encryption algorithms, each numbering its two options 0 and 1.
 */
namespace DrasaRia.Pay.ESXFBLL
{
    public enum SignMode
    {
        SHA256withRSA = 0, MD5withRSA = 1
    }

    public enum EncryptMode
    {
        AES_ECB_PKCS5Padding = 0, SM4_ECB_PKCS5Padding = 1
    }
}
