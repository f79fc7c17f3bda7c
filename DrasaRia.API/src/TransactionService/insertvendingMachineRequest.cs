#pragma warning disable 1591

namespace DrasaRia.API.TransactionService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="insertvendingMachine", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class insertvendingMachineRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string userName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string vendingMachineCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string vendingMachineModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> lastUpdateTime;
        
        public insertvendingMachineRequest() {
        }
        
        public insertvendingMachineRequest(string userName, string password, string vendingMachineCode, string vendingMachineModel, System.Nullable<System.DateTime> lastUpdateTime) {
            this.userName = userName;
            this.password = password;
            this.vendingMachineCode = vendingMachineCode;
            this.vendingMachineModel = vendingMachineModel;
            this.lastUpdateTime = lastUpdateTime;
        }
    }
}

#pragma warning restore 1591
