namespace Brirelio.Elm.Transmitter.Proxy.Sd20051002 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class UVGLAASalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType accountingTimeField;
        
        private string uVGLAACodeField;
        
        private decimal uVGLAAGrossSalaryField;
        
        private decimal uVGLAABaseSalaryField;
        
        private decimal uVGLAAContributorySalaryField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Code", DataType="NMTOKEN", Order=1)]
        public string UVGLAACode {
            get {
                return this.uVGLAACodeField;
            }
            set {
                this.uVGLAACodeField = value;
                this.RaisePropertyChanged("UVGLAACode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-GrossSalary", Order=2)]
        public decimal UVGLAAGrossSalary {
            get {
                return this.uVGLAAGrossSalaryField;
            }
            set {
                this.uVGLAAGrossSalaryField = value;
                this.RaisePropertyChanged("UVGLAAGrossSalary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-BaseSalary", Order=3)]
        public decimal UVGLAABaseSalary {
            get {
                return this.uVGLAABaseSalaryField;
            }
            set {
                this.uVGLAABaseSalaryField = value;
                this.RaisePropertyChanged("UVGLAABaseSalary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-ContributorySalary", Order=4)]
        public decimal UVGLAAContributorySalary {
            get {
                return this.uVGLAAContributorySalaryField;
            }
            set {
                this.uVGLAAContributorySalaryField = value;
                this.RaisePropertyChanged("UVGLAAContributorySalary");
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
