namespace Brirelio.Elm.Transmitter.Proxy.Sd20051002 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class WorkType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private WorkingTimeType workingTimeField;
        
        private string activityRateField;
        
        private string yearsOfServiceField;
        
        private System.DateTime withdrawalDateField;
        
        private bool withdrawalDateFieldSpecified;
        
        private CantonType workplaceCantonField;
        
        private EmptyType1 agriculturalEmployeeField;
        
        private EmptyType1 apprenticeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public WorkingTimeType WorkingTime {
            get {
                return this.workingTimeField;
            }
            set {
                this.workingTimeField = value;
                this.RaisePropertyChanged("WorkingTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string ActivityRate {
            get {
                return this.activityRateField;
            }
            set {
                this.activityRateField = value;
                this.RaisePropertyChanged("ActivityRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string YearsOfService {
            get {
                return this.yearsOfServiceField;
            }
            set {
                this.yearsOfServiceField = value;
                this.RaisePropertyChanged("YearsOfService");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime WithdrawalDate {
            get {
                return this.withdrawalDateField;
            }
            set {
                this.withdrawalDateField = value;
                this.RaisePropertyChanged("WithdrawalDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithdrawalDateSpecified {
            get {
                return this.withdrawalDateFieldSpecified;
            }
            set {
                this.withdrawalDateFieldSpecified = value;
                this.RaisePropertyChanged("WithdrawalDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CantonType WorkplaceCanton {
            get {
                return this.workplaceCantonField;
            }
            set {
                this.workplaceCantonField = value;
                this.RaisePropertyChanged("WorkplaceCanton");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public EmptyType1 AgriculturalEmployee {
            get {
                return this.agriculturalEmployeeField;
            }
            set {
                this.agriculturalEmployeeField = value;
                this.RaisePropertyChanged("AgriculturalEmployee");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public EmptyType1 Apprentice {
            get {
                return this.apprenticeField;
            }
            set {
                this.apprenticeField = value;
                this.RaisePropertyChanged("Apprentice");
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
