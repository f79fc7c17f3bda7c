namespace DrasaRia.API.CHSalesTransService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="salestax", Namespace="http://tempurl.org")]
    public class salestax : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private decimal taxrateField;

        private decimal taxamountField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal taxrate {
            get {
                return this.taxrateField;
            }
            set {
                if ((this.taxrateField.Equals(value) != true)) {
                    this.taxrateField = value;
                    this.RaisePropertyChanged("taxrate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public decimal taxamount {
            get {
                return this.taxamountField;
            }
            set {
                if ((this.taxamountField.Equals(value) != true)) {
                    this.taxamountField = value;
                    this.RaisePropertyChanged("taxamount");
                }
            }
        }
        
        /// <remarks/>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="salestender", Namespace="http://tempurl.org")]
    public class salestender : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int linenoField;

        [System.Runtime.Serialization.OptionalField()]
        private string tendercodeField;

        private short tendertypeField;
        
        private short tendercategoryField;
        
        private decimal payamountField;
        
        private decimal baseamountField;
        
        private decimal excessamountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string extendparamField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string remarkField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int lineno {
            get {
                return this.linenoField;
            }
            set {
                if ((this.linenoField.Equals(value) != true)) {
                    this.linenoField = value;
                    this.RaisePropertyChanged("lineno");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string tendercode
        {
            get
            {
                return this.tendercodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.tendercodeField, value) != true))
                {
                    this.tendercodeField = value;
                    this.RaisePropertyChanged("tendercode");
                }
            }
        }


        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public short tendertype {
            get {
                return this.tendertypeField;
            }
            set {
                if ((this.tendertypeField.Equals(value) != true)) {
                    this.tendertypeField = value;
                    this.RaisePropertyChanged("tendertype");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public short tendercategory {
            get {
                return this.tendercategoryField;
            }
            set {
                if ((this.tendercategoryField.Equals(value) != true)) {
                    this.tendercategoryField = value;
                    this.RaisePropertyChanged("tendercategory");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public decimal payamount {
            get {
                return this.payamountField;
            }
            set {
                if ((this.payamountField.Equals(value) != true)) {
                    this.payamountField = value;
                    this.RaisePropertyChanged("payamount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public decimal baseamount {
            get {
                return this.baseamountField;
            }
            set {
                if ((this.baseamountField.Equals(value) != true)) {
                    this.baseamountField = value;
                    this.RaisePropertyChanged("baseamount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public decimal excessamount {
            get {
                return this.excessamountField;
            }
            set {
                if ((this.excessamountField.Equals(value) != true)) {
                    this.excessamountField = value;
                    this.RaisePropertyChanged("excessamount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string extendparam {
            get {
                return this.extendparamField;
            }
            set {
                if ((object.ReferenceEquals(this.extendparamField, value) != true)) {
                    this.extendparamField = value;
                    this.RaisePropertyChanged("extendparam");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string remark {
            get {
                return this.remarkField;
            }
            set {
                if ((object.ReferenceEquals(this.remarkField, value) != true)) {
                    this.remarkField = value;
                    this.RaisePropertyChanged("remark");
                }
            }
        }
        
        /// <remarks/>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="postsalescreateresponse", Namespace="http://tempurl.org")]
    public class postsalescreateresponse : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::DrasaRia.API.CHSalesTransService.responseheader headerField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::DrasaRia.API.CHSalesTransService.saleshdr salestotalField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public global::DrasaRia.API.CHSalesTransService.responseheader header {
            get {
                return this.headerField;
            }
            set {
                if ((object.ReferenceEquals(this.headerField, value) != true)) {
                    this.headerField = value;
                    this.RaisePropertyChanged("header");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public global::DrasaRia.API.CHSalesTransService.saleshdr salestotal {
            get {
                return this.salestotalField;
            }
            set {
                if ((object.ReferenceEquals(this.salestotalField, value) != true)) {
                    this.salestotalField = value;
                    this.RaisePropertyChanged("salestotal");
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
