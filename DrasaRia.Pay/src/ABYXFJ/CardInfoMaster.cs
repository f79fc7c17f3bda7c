/*
 * Property bag for a card result: a code/msg status pair, card id and number, holder name,
 * password, use count, lock flag and a separate sectionCode/sectionMsg pair.
 */
using System.Xml.Serialization;

namespace DrasaRia.Pay.ABYXFJ
{
    public class CardInfoMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string CardId { get; set; }
        public uint CardNum { get; set; }
        public string PersonName { get; set; }
        public string Password { get; set; }
        public uint UseCount { get; set; }
        public bool IsLock { get; set; }
        public string sectionCode { get; set; }
        public string sectionMsg { get; set; }
    }
}
