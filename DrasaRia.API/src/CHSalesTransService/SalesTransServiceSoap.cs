#pragma warning disable 1591

namespace DrasaRia.API.CHSalesTransService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempurl.org", ConfigurationName="CHSalesTransService.SalesTransServiceSoap")]
    public interface SalesTransServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempurl.org/postsalescreate", ReplyAction="*")]
        postsalescreateresponse postsalescreate(postsalescreaterequest astr_request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SalesTransServiceSoapClient : System.ServiceModel.ClientBase<SalesTransServiceSoap>, SalesTransServiceSoap {
        
        public SalesTransServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public postsalescreateresponse postsalescreate(postsalescreaterequest astr_request) {
            return base.Channel.postsalescreate(astr_request);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="postsalescreaterequest", Namespace="http://tempurl.org")]
    public class postsalescreaterequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public saleshdr salestotal { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ArrayOfSalesitem salesitems { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ArrayOfSalestender salestenders { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfSalesitem", Namespace="http://tempurl.org", ItemName="salesitem")]
    public class ArrayOfSalesitem : System.Collections.Generic.List<salesitem> {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfSalestender", Namespace="http://tempurl.org", ItemName="salestender")]
    public class ArrayOfSalestender : System.Collections.Generic.List<salestender> {
    }
}
