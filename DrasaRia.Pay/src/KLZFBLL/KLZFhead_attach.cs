/*
 * Holds one value, the device serial number dev_sn, for serialization.
 */
namespace DrasaRia.Pay.KLZFBLL
{
    public class KLZFhead_attach
    {
        //成员1: dev_sn，传设备序列号
        public string dev_sn { get; set; }
    }
}
