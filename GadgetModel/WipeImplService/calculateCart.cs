namespace ImageViewerClient.GadgetModel.WipeImplService {
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://ips.iplabs.de/types")]
    public class calculateCart : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tShoppingCart tShoppingCart_1Field;

        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public tShoppingCart TShoppingCart_1 {
            get {
                return this.tShoppingCart_1Field;
            }
            set {
                this.tShoppingCart_1Field = value;
                this.RaisePropertyChanged("TShoppingCart_1");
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
