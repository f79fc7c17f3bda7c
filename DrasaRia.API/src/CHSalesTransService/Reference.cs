namespace DrasaRia.API.CHSalesTransService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="salesitem", Namespace="http://tempurl.org")]
    public class salesitem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string iscounteritemcodeField;
        
        private int linenoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string storecodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mallitemcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string counteritemcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string itemcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string plucodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string colorcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sizecodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string itemlotnumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string serialnumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string isdepositField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string iswholesaleField;
        
        private short invttypeField;
        
        private decimal qtyField;
        
        private decimal exstk2salesField;
        
        private decimal originalpriceField;
        
        private decimal sellingpriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pricemodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string priceapproveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string couponnumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string coupongroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string coupontypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ArrayOfSalesdiscount itemdiscountField;
        
        private decimal vipdiscountpercentField;
        
        private decimal vipdiscountlessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ArrayOfSalespromtion promotionField;
        
        private decimal totaldiscountless1Field;
        
        private decimal totaldiscountless2Field;
        
        private decimal totaldiscountlessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ArrayOfSalestax taxField;
        
        private decimal netamountField;
        
        private decimal bonusearnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string salesitemremarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string refundreasoncodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string extendparamField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string iscounteritemcode {
            get {
                return this.iscounteritemcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.iscounteritemcodeField, value) != true)) {
                    this.iscounteritemcodeField = value;
                    this.RaisePropertyChanged("iscounteritemcode");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string storecode {
            get {
                return this.storecodeField;
            }
            set {
                if ((object.ReferenceEquals(this.storecodeField, value) != true)) {
                    this.storecodeField = value;
                    this.RaisePropertyChanged("storecode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string mallitemcode {
            get {
                return this.mallitemcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.mallitemcodeField, value) != true)) {
                    this.mallitemcodeField = value;
                    this.RaisePropertyChanged("mallitemcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string counteritemcode {
            get {
                return this.counteritemcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.counteritemcodeField, value) != true)) {
                    this.counteritemcodeField = value;
                    this.RaisePropertyChanged("counteritemcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string itemcode {
            get {
                return this.itemcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.itemcodeField, value) != true)) {
                    this.itemcodeField = value;
                    this.RaisePropertyChanged("itemcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string plucode {
            get {
                return this.plucodeField;
            }
            set {
                if ((object.ReferenceEquals(this.plucodeField, value) != true)) {
                    this.plucodeField = value;
                    this.RaisePropertyChanged("plucode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string colorcode {
            get {
                return this.colorcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.colorcodeField, value) != true)) {
                    this.colorcodeField = value;
                    this.RaisePropertyChanged("colorcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string sizecode {
            get {
                return this.sizecodeField;
            }
            set {
                if ((object.ReferenceEquals(this.sizecodeField, value) != true)) {
                    this.sizecodeField = value;
                    this.RaisePropertyChanged("sizecode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string itemlotnum {
            get {
                return this.itemlotnumField;
            }
            set {
                if ((object.ReferenceEquals(this.itemlotnumField, value) != true)) {
                    this.itemlotnumField = value;
                    this.RaisePropertyChanged("itemlotnum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string serialnum {
            get {
                return this.serialnumField;
            }
            set {
                if ((object.ReferenceEquals(this.serialnumField, value) != true)) {
                    this.serialnumField = value;
                    this.RaisePropertyChanged("serialnum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string isdeposit {
            get {
                return this.isdepositField;
            }
            set {
                if ((object.ReferenceEquals(this.isdepositField, value) != true)) {
                    this.isdepositField = value;
                    this.RaisePropertyChanged("isdeposit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string iswholesale {
            get {
                return this.iswholesaleField;
            }
            set {
                if ((object.ReferenceEquals(this.iswholesaleField, value) != true)) {
                    this.iswholesaleField = value;
                    this.RaisePropertyChanged("iswholesale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public short invttype {
            get {
                return this.invttypeField;
            }
            set {
                if ((this.invttypeField.Equals(value) != true)) {
                    this.invttypeField = value;
                    this.RaisePropertyChanged("invttype");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public decimal qty {
            get {
                return this.qtyField;
            }
            set {
                if ((this.qtyField.Equals(value) != true)) {
                    this.qtyField = value;
                    this.RaisePropertyChanged("qty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public decimal exstk2sales {
            get {
                return this.exstk2salesField;
            }
            set {
                if ((this.exstk2salesField.Equals(value) != true)) {
                    this.exstk2salesField = value;
                    this.RaisePropertyChanged("exstk2sales");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public decimal originalprice {
            get {
                return this.originalpriceField;
            }
            set {
                if ((this.originalpriceField.Equals(value) != true)) {
                    this.originalpriceField = value;
                    this.RaisePropertyChanged("originalprice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public decimal sellingprice {
            get {
                return this.sellingpriceField;
            }
            set {
                if ((this.sellingpriceField.Equals(value) != true)) {
                    this.sellingpriceField = value;
                    this.RaisePropertyChanged("sellingprice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string pricemode {
            get {
                return this.pricemodeField;
            }
            set {
                if ((object.ReferenceEquals(this.pricemodeField, value) != true)) {
                    this.pricemodeField = value;
                    this.RaisePropertyChanged("pricemode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string priceapprove {
            get {
                return this.priceapproveField;
            }
            set {
                if ((object.ReferenceEquals(this.priceapproveField, value) != true)) {
                    this.priceapproveField = value;
                    this.RaisePropertyChanged("priceapprove");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string couponnumber {
            get {
                return this.couponnumberField;
            }
            set {
                if ((object.ReferenceEquals(this.couponnumberField, value) != true)) {
                    this.couponnumberField = value;
                    this.RaisePropertyChanged("couponnumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string coupongroup {
            get {
                return this.coupongroupField;
            }
            set {
                if ((object.ReferenceEquals(this.coupongroupField, value) != true)) {
                    this.coupongroupField = value;
                    this.RaisePropertyChanged("coupongroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string coupontype {
            get {
                return this.coupontypeField;
            }
            set {
                if ((object.ReferenceEquals(this.coupontypeField, value) != true)) {
                    this.coupontypeField = value;
                    this.RaisePropertyChanged("coupontype");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public ArrayOfSalesdiscount itemdiscount {
            get {
                return this.itemdiscountField;
            }
            set {
                if ((object.ReferenceEquals(this.itemdiscountField, value) != true)) {
                    this.itemdiscountField = value;
                    this.RaisePropertyChanged("itemdiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=24)]
        public decimal vipdiscountpercent {
            get {
                return this.vipdiscountpercentField;
            }
            set {
                if ((this.vipdiscountpercentField.Equals(value) != true)) {
                    this.vipdiscountpercentField = value;
                    this.RaisePropertyChanged("vipdiscountpercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=25)]
        public decimal vipdiscountless {
            get {
                return this.vipdiscountlessField;
            }
            set {
                if ((this.vipdiscountlessField.Equals(value) != true)) {
                    this.vipdiscountlessField = value;
                    this.RaisePropertyChanged("vipdiscountless");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public ArrayOfSalespromtion promotion {
            get {
                return this.promotionField;
            }
            set {
                if ((object.ReferenceEquals(this.promotionField, value) != true)) {
                    this.promotionField = value;
                    this.RaisePropertyChanged("promotion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=27)]
        public decimal totaldiscountless1 {
            get {
                return this.totaldiscountless1Field;
            }
            set {
                if ((this.totaldiscountless1Field.Equals(value) != true)) {
                    this.totaldiscountless1Field = value;
                    this.RaisePropertyChanged("totaldiscountless1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=28)]
        public decimal totaldiscountless2 {
            get {
                return this.totaldiscountless2Field;
            }
            set {
                if ((this.totaldiscountless2Field.Equals(value) != true)) {
                    this.totaldiscountless2Field = value;
                    this.RaisePropertyChanged("totaldiscountless2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=29)]
        public decimal totaldiscountless {
            get {
                return this.totaldiscountlessField;
            }
            set {
                if ((this.totaldiscountlessField.Equals(value) != true)) {
                    this.totaldiscountlessField = value;
                    this.RaisePropertyChanged("totaldiscountless");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public ArrayOfSalestax tax {
            get {
                return this.taxField;
            }
            set {
                if ((object.ReferenceEquals(this.taxField, value) != true)) {
                    this.taxField = value;
                    this.RaisePropertyChanged("tax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=31)]
        public decimal netamount {
            get {
                return this.netamountField;
            }
            set {
                if ((this.netamountField.Equals(value) != true)) {
                    this.netamountField = value;
                    this.RaisePropertyChanged("netamount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=32)]
        public decimal bonusearn {
            get {
                return this.bonusearnField;
            }
            set {
                if ((this.bonusearnField.Equals(value) != true)) {
                    this.bonusearnField = value;
                    this.RaisePropertyChanged("bonusearn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string salesitemremark {
            get {
                return this.salesitemremarkField;
            }
            set {
                if ((object.ReferenceEquals(this.salesitemremarkField, value) != true)) {
                    this.salesitemremarkField = value;
                    this.RaisePropertyChanged("salesitemremark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string refundreasoncode {
            get {
                return this.refundreasoncodeField;
            }
            set {
                if ((object.ReferenceEquals(this.refundreasoncodeField, value) != true)) {
                    this.refundreasoncodeField = value;
                    this.RaisePropertyChanged("refundreasoncode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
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
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfSalespromtion", Namespace="http://tempurl.org", ItemName="salespromtion")]
    public class ArrayOfSalespromtion : System.Collections.Generic.List<salespromtion> {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfSalestax", Namespace="http://tempurl.org", ItemName="salestax")]
    public class ArrayOfSalestax : System.Collections.Generic.List<salestax> {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="salespromtion", Namespace="http://tempurl.org")]
    public class salespromtion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string promotionidField;
        
        private decimal promotionuseqtyField;
        
        private decimal promotionlessField;
        
        private decimal promotionpkgcountField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string promotionid {
            get {
                return this.promotionidField;
            }
            set {
                if ((object.ReferenceEquals(this.promotionidField, value) != true)) {
                    this.promotionidField = value;
                    this.RaisePropertyChanged("promotionid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal promotionuseqty {
            get {
                return this.promotionuseqtyField;
            }
            set {
                if ((this.promotionuseqtyField.Equals(value) != true)) {
                    this.promotionuseqtyField = value;
                    this.RaisePropertyChanged("promotionuseqty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public decimal promotionless {
            get {
                return this.promotionlessField;
            }
            set {
                if ((this.promotionlessField.Equals(value) != true)) {
                    this.promotionlessField = value;
                    this.RaisePropertyChanged("promotionless");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public decimal promotionpkgcount {
            get {
                return this.promotionpkgcountField;
            }
            set {
                if ((this.promotionpkgcountField.Equals(value) != true)) {
                    this.promotionpkgcountField = value;
                    this.RaisePropertyChanged("promotionpkgcount");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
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
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfSalesdiscount", Namespace="http://tempurl.org", ItemName="salesdiscount")]
    public class ArrayOfSalesdiscount : System.Collections.Generic.List<salesdiscount> {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="salesdiscount", Namespace="http://tempurl.org")]
    public class salesdiscount : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="responseheader", Namespace="http://tempurl.org")]
    public class responseheader : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int responsecode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string responsemessage { get; set; }
    }
}
