#pragma warning disable 1591

namespace DrasaRia.API.TransactionService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="queryTransactionInfo", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class queryTransactionInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string storeCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string transactionTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ticketNum;
        
        public queryTransactionInfoRequest() {
        }
        
        public queryTransactionInfoRequest(string storeCode, string transactionTime, string ticketNum) {
            this.storeCode = storeCode;
            this.transactionTime = transactionTime;
            this.ticketNum = ticketNum;
        }
    }
}

#pragma warning restore 1591
