#pragma warning disable 1591

namespace DrasaRia.API.TransactionService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="insertTransaction", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class insertTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string userName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> transactionTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string storeCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ticketNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string paymentMethod;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string teller;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string shift;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string packageNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=9)]
        public double shouldReceive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=10)]
        public double takeChange;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=11)]
        public double receiveInFact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=12)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string note;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=13)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string transGoodsDetails;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=14)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sellType;
        
        public insertTransactionRequest() {
        }
        
        public insertTransactionRequest(string userName, string password, System.Nullable<System.DateTime> transactionTime, string storeCode, string ticketNum, string paymentMethod, string teller, string shift, string packageNum, double shouldReceive, double takeChange, double receiveInFact, string note, string transGoodsDetails, string sellType) {
            this.userName = userName;
            this.password = password;
            this.transactionTime = transactionTime;
            this.storeCode = storeCode;
            this.ticketNum = ticketNum;
            this.paymentMethod = paymentMethod;
            this.teller = teller;
            this.shift = shift;
            this.packageNum = packageNum;
            this.shouldReceive = shouldReceive;
            this.takeChange = takeChange;
            this.receiveInFact = receiveInFact;
            this.note = note;
            this.transGoodsDetails = transGoodsDetails;
            this.sellType = sellType;
        }
    }
}

#pragma warning restore 1591
