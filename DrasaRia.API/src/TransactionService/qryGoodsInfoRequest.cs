#pragma warning disable 1591

namespace DrasaRia.API.TransactionService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="qryGoodsInfo", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class qryGoodsInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string beginTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string endTime;
        
        public qryGoodsInfoRequest() {
        }
        
        public qryGoodsInfoRequest(string beginTime, string endTime) {
            this.beginTime = beginTime;
            this.endTime = endTime;
        }
    }
}

#pragma warning restore 1591
