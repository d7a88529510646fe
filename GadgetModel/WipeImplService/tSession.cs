namespace ImageViewerClient.GadgetModel.WipeImplService {
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tOrderConfirmation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tAvailableShopModelInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tCalculatedCartData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tCalculatedCart))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tConvenienceStoreConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tCoupon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tCouponEncashmentData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tCouponValidationData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tAddressSearch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tLocationSearch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tCreateItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tCreateItemResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tFunctionResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tGetItemContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tGetItemData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tGetHiResFileData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tGetUploadTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tOpConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tPaymentStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tPerformFunction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tItemReservation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tProductInfoResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tReserveItems))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tShoppingCart))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tDeleteItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tAddresses))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tShopModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tSuitableShippingPayment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tTextResources))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tHiResFileData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tItemContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tItemData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tLocations))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tAttachSharing))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tUser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tUploadTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tMarkedItems))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tOrderResumeInfo))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ips.iplabs.de/types")]
    public class tSession : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string clientLogInfoField;
        
        private string clientNameField;
        
        private string clientVersionField;
        
        private System.Nullable<int> errorCodeField;
        
        private bool errorCodeFieldSpecified;
        
        private string errorMessageField;
        
        private string localeIDField;
        
        private System.Nullable<int> opIDField;
        
        private bool opIDFieldSpecified;
        
        private string sessionIDField;
        
        private string wipeVersionField;
        
        private tAdditionalParam[] additionalParamsField;
        
        private int clientIDField;
        
        private bool clientIDFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string clientLogInfo {
            get {
                return this.clientLogInfoField;
            }
            set {
                this.clientLogInfoField = value;
                this.RaisePropertyChanged("clientLogInfo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=1)]
        public string clientName {
            get {
                return this.clientNameField;
            }
            set {
                this.clientNameField = value;
                this.RaisePropertyChanged("clientName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=2)]
        public string clientVersion {
            get {
                return this.clientVersionField;
            }
            set {
                this.clientVersionField = value;
                this.RaisePropertyChanged("clientVersion");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=3)]
        public System.Nullable<int> errorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
                this.RaisePropertyChanged("errorCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=4)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
                this.RaisePropertyChanged("errorMessage");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=5)]
        public string localeID {
            get {
                return this.localeIDField;
            }
            set {
                this.localeIDField = value;
                this.RaisePropertyChanged("localeID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=6)]
        public System.Nullable<int> opID {
            get {
                return this.opIDField;
            }
            set {
                this.opIDField = value;
                this.RaisePropertyChanged("opID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=7)]
        public string sessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
                this.RaisePropertyChanged("sessionID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=8)]
        public string wipeVersion {
            get {
                return this.wipeVersionField;
            }
            set {
                this.wipeVersionField = value;
                this.RaisePropertyChanged("wipeVersion");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("additionalParams", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=9)]
        public tAdditionalParam[] additionalParams {
            get {
                return this.additionalParamsField;
            }
            set {
                this.additionalParamsField = value;
                this.RaisePropertyChanged("additionalParams");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public int clientID {
            get {
                return this.clientIDField;
            }
            set {
                this.clientIDField = value;
                this.RaisePropertyChanged("clientID");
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
}
