#pragma warning disable 1591

namespace DrasaRia.API.TransactionService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.service.xxkj.com", ConfigurationName="TransactionService.MyServicePortType")]
    public interface MyServicePortType {
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DrasaRia.API.TransactionService.Exception1), Action="", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        insertVendingMachineTransactionResponse insertVendingMachineTransaction(insertVendingMachineTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DrasaRia.API.TransactionService.Exception1), Action="", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        queryTransactionGoodsInfoResponse queryTransactionGoodsInfo(queryTransactionGoodsInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DrasaRia.API.TransactionService.Exception1), Action="", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        doGetSkuPluResponse doGetSkuPlu(doGetSkuPluRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DrasaRia.API.TransactionService.Exception1), Action="", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        queryTransactionInfoResponse queryTransactionInfo(queryTransactionInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DrasaRia.API.TransactionService.Exception1), Action="", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        qryGoodsInfoResponse qryGoodsInfo(qryGoodsInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DrasaRia.API.TransactionService.Exception1), Action="", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        insertvendingMachineResponse insertvendingMachine(insertvendingMachineRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DrasaRia.API.TransactionService.Exception1), Action="", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        doPOSTWslXsResponse doPOSTWslXs(doPOSTWslXsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DrasaRia.API.TransactionService.Exception1), Action="", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        queryStoreInfoResponse queryStoreInfo(queryStoreInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DrasaRia.API.TransactionService.Exception1), Action="", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        insertTransactionResponse insertTransaction(insertTransactionRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="doGetSkuPlu", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class doGetSkuPluRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("params", IsNullable=true)]
        public object[] @params;
        
        public doGetSkuPluRequest() {
        }
        
        public doGetSkuPluRequest(object[] @params) {
            this.@params = @params;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="doPOSTWslXs", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class doPOSTWslXsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("params", IsNullable=true)]
        public object[] @params;
        
        public doPOSTWslXsRequest() {
        }
        
        public doPOSTWslXsRequest(object[] @params) {
            this.@params = @params;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="queryStoreInfo", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class queryStoreInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string thirdSystemCode;
        
        public queryStoreInfoRequest() {
        }
        
        public queryStoreInfoRequest(string thirdSystemCode) {
            this.thirdSystemCode = thirdSystemCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="insertVendingMachineTransactionResponse", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class insertVendingMachineTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public insertVendingMachineTransactionResponse() {
        }
        
        public insertVendingMachineTransactionResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="queryTransactionGoodsInfoResponse", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class queryTransactionGoodsInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public queryTransactionGoodsInfoResponse() {
        }
        
        public queryTransactionGoodsInfoResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="doGetSkuPluResponse", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class doGetSkuPluResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public doGetSkuPluResponse() {
        }
        
        public doGetSkuPluResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="queryTransactionInfoResponse", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class queryTransactionInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public queryTransactionInfoResponse() {
        }
        
        public queryTransactionInfoResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="qryGoodsInfoResponse", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class qryGoodsInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public qryGoodsInfoResponse() {
        }
        
        public qryGoodsInfoResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="insertvendingMachineResponse", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class insertvendingMachineResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public insertvendingMachineResponse() {
        }
        
        public insertvendingMachineResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="doPOSTWslXsResponse", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class doPOSTWslXsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public doPOSTWslXsResponse() {
        }
        
        public doPOSTWslXsResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="queryStoreInfoResponse", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class queryStoreInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public queryStoreInfoResponse() {
        }
        
        public queryStoreInfoResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="insertTransactionResponse", WrapperNamespace="http://ws.service.xxkj.com", IsWrapped=true)]
    public class insertTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.service.xxkj.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public insertTransactionResponse() {
        }
        
        public insertTransactionResponse(string @return) {
            this.@return = @return;
        }
    }
}

#pragma warning restore 1591
