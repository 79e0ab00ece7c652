namespace Brirelio.Elm.Transmitter.Proxy.Sd20051002 {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControlsMultiType))]
    public class ControlsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool processByDistributorField;
        
        private CarbonCopyAddresseeType[] cCAddresseeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ProcessByDistributor {
            get {
                return this.processByDistributorField;
            }
            set {
                this.processByDistributorField = value;
                this.RaisePropertyChanged("ProcessByDistributor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CCAddressee", Order=1)]
        public CarbonCopyAddresseeType[] CCAddressee {
            get {
                return this.cCAddresseeField;
            }
            set {
                this.cCAddresseeField = value;
                this.RaisePropertyChanged("CCAddressee");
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
