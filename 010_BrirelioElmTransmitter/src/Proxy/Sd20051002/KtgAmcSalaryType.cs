namespace Brirelio.Elm.Transmitter.Proxy.Sd20051002 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KTG-AMC-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class KTGAMCSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType accountingTimeField;
        
        private string kTGAMCCodeField;
        
        private decimal referenceAHVAVSSalaryField;
        
        private decimal kTGAMCContributorySalaryField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC-Code", DataType="NMTOKEN", Order=1)]
        public string KTGAMCCode {
            get {
                return this.kTGAMCCodeField;
            }
            set {
                this.kTGAMCCodeField = value;
                this.RaisePropertyChanged("KTGAMCCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Reference-AHV-AVS-Salary", Order=2)]
        public decimal ReferenceAHVAVSSalary {
            get {
                return this.referenceAHVAVSSalaryField;
            }
            set {
                this.referenceAHVAVSSalaryField = value;
                this.RaisePropertyChanged("ReferenceAHVAVSSalary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC-ContributorySalary", Order=3)]
        public decimal KTGAMCContributorySalary {
            get {
                return this.kTGAMCContributorySalaryField;
            }
            set {
                this.kTGAMCContributorySalaryField = value;
                this.RaisePropertyChanged("KTGAMCContributorySalary");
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
