namespace DrasaRia.Common
{
    /// <summary>
    /// 数据包校验: CRC-16 as the scale frames carry it, low byte first (poly 0xA001 reflected,
    /// start 0xFFFF).
    /// </summary>
    public class CRC16
    {
        public static int CRCCheck(byte[] data)
        {
            int crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
