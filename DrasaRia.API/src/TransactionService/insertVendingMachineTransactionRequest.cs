#pragma warning disable 1591

namespace DrasaRia.API.TransactionService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="insertVendingMachineTransaction", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class insertVendingMachineTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ticketNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string userName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> transactionTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string vendingMachineCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string goodsCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=6)]
        public double receiveInFact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> lastUpdateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string paymentMethod;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string paymentMethodName;
        
        public insertVendingMachineTransactionRequest() {
        }
        
        public insertVendingMachineTransactionRequest(string ticketNum, string userName, string password, System.Nullable<System.DateTime> transactionTime, string vendingMachineCode, string goodsCode, double receiveInFact, System.Nullable<System.DateTime> lastUpdateTime, string paymentMethod, string paymentMethodName) {
            this.ticketNum = ticketNum;
            this.userName = userName;
            this.password = password;
            this.transactionTime = transactionTime;
            this.vendingMachineCode = vendingMachineCode;
            this.goodsCode = goodsCode;
            this.receiveInFact = receiveInFact;
            this.lastUpdateTime = lastUpdateTime;
            this.paymentMethod = paymentMethod;
            this.paymentMethodName = paymentMethodName;
        }
    }
}

#pragma warning restore 1591
