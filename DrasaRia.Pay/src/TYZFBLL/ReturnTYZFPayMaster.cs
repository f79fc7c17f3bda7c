/*
 * Holds the two shapes of a gateway reply. ReturnTYZFXMLPayMaster is filled by XML deserialization
 * of the outer body envelope, and ReturnTYZFPayMaster from the JSON decoded out of its
 * recvPackage, with Code and respExplain then copied from the envelope.
 */
using System.Xml.Serialization;

namespace DrasaRia.Pay.TYZFBLL{
    public class ReturnTYZFPayMaster
    {
        public string Code { get; set; }
        public string respcode { get; set; }
        public string result { get; set; }
        public string orderid { get; set; }
        public string respExplain { get; set; }
    }

    #region XML结构体
    [XmlRoot("body")]
    public class ReturnTYZFXMLPayMaster  
    {
        [XmlElement("respCode")]
        public string RespCode { get; set; }
        [XmlElement("respExplain")]
        public string RespExplain { get; set; }
        [XmlElement("packetType")]
        public string PacketType { get; set; }
        [XmlElement("recvPackage")]
        public string RecvPackage { get; set; }      
    }
    #endregion
}
