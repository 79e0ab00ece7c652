namespace Brirelio.Elm.Transmitter.Proxy.Sd20051002 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class FAKCAFSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType fAKCAFPeriodField;
        
        private decimal fAKCAFContributorySalaryField;
        
        private decimal fAKCAFFamilyIncomeSupplementField;
        
        private bool fAKCAFFamilyIncomeSupplementFieldSpecified;
        
        private CantonType fAKCAFWorkplaceCantonField;

        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-Period", Order=0)]
        public TimePeriodType FAKCAFPeriod {
            get {
                return this.fAKCAFPeriodField;
            }
            set {
                this.fAKCAFPeriodField = value;
                this.RaisePropertyChanged("FAKCAFPeriod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-ContributorySalary", Order=1)]
        public decimal FAKCAFContributorySalary {
            get {
                return this.fAKCAFContributorySalaryField;
            }
            set {
                this.fAKCAFContributorySalaryField = value;
                this.RaisePropertyChanged("FAKCAFContributorySalary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-FamilyIncomeSupplement", Order=2)]
        public decimal FAKCAFFamilyIncomeSupplement {
            get {
                return this.fAKCAFFamilyIncomeSupplementField;
            }
            set {
                this.fAKCAFFamilyIncomeSupplementField = value;
                this.RaisePropertyChanged("FAKCAFFamilyIncomeSupplement");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FAKCAFFamilyIncomeSupplementSpecified {
            get {
                return this.fAKCAFFamilyIncomeSupplementFieldSpecified;
            }
            set {
                this.fAKCAFFamilyIncomeSupplementFieldSpecified = value;
                this.RaisePropertyChanged("FAKCAFFamilyIncomeSupplementSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-WorkplaceCanton", Order=3)]
        public CantonType FAKCAFWorkplaceCanton {
            get {
                return this.fAKCAFWorkplaceCantonField;
            }
            set {
                this.fAKCAFWorkplaceCantonField = value;
                this.RaisePropertyChanged("FAKCAFWorkplaceCanton");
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
