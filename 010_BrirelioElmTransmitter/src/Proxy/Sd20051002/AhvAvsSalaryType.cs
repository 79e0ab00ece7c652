namespace Brirelio.Elm.Transmitter.Proxy.Sd20051002 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class AHVAVSSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType accountingTimeField;
        
        private decimal aHVAVSIncomeField;
        
        private decimal aHVAVSOpenField;
        
        private bool aHVAVSOpenFieldSpecified;
        
        private decimal aLVACIncomeField;
        
        private decimal aLVZACSIncomeField;
        
        private bool aLVZACSIncomeFieldSpecified;
        
        private decimal aLVACOpenField;
        
        private bool aLVACOpenFieldSpecified;
        
        private string institutionIDRefField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
                this.RaisePropertyChanged("AccountingTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Income", Order=1)]
        public decimal AHVAVSIncome {
            get {
                return this.aHVAVSIncomeField;
            }
            set {
                this.aHVAVSIncomeField = value;
                this.RaisePropertyChanged("AHVAVSIncome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Open", Order=2)]
        public decimal AHVAVSOpen {
            get {
                return this.aHVAVSOpenField;
            }
            set {
                this.aHVAVSOpenField = value;
                this.RaisePropertyChanged("AHVAVSOpen");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AHVAVSOpenSpecified {
            get {
                return this.aHVAVSOpenFieldSpecified;
            }
            set {
                this.aHVAVSOpenFieldSpecified = value;
                this.RaisePropertyChanged("AHVAVSOpenSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ALV-AC-Income", Order=3)]
        public decimal ALVACIncome {
            get {
                return this.aLVACIncomeField;
            }
            set {
                this.aLVACIncomeField = value;
                this.RaisePropertyChanged("ALVACIncome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ALVZ-ACS-Income", Order=4)]
        public decimal ALVZACSIncome {
            get {
                return this.aLVZACSIncomeField;
            }
            set {
                this.aLVZACSIncomeField = value;
                this.RaisePropertyChanged("ALVZACSIncome");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ALVZACSIncomeSpecified {
            get {
                return this.aLVZACSIncomeFieldSpecified;
            }
            set {
                this.aLVZACSIncomeFieldSpecified = value;
                this.RaisePropertyChanged("ALVZACSIncomeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ALV-AC-Open", Order=5)]
        public decimal ALVACOpen {
            get {
                return this.aLVACOpenField;
            }
            set {
                this.aLVACOpenField = value;
                this.RaisePropertyChanged("ALVACOpen");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ALVACOpenSpecified {
            get {
                return this.aLVACOpenFieldSpecified;
            }
            set {
                this.aLVACOpenFieldSpecified = value;
                this.RaisePropertyChanged("ALVACOpenSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionIDRef {
            get {
                return this.institutionIDRefField;
            }
            set {
                this.institutionIDRefField = value;
                this.RaisePropertyChanged("institutionIDRef");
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
