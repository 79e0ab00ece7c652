namespace Brirelio.Elm.Transmitter
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-ProcessingType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BVGLPPProcessingType : BVGLPPMinimalResultStateType {
        
        private System.DateTime expectedAvailabilityField;
        
        private bool expectedAvailabilityFieldSpecified;
        
        [XmlElement(DataType="date", Order=0)]
        public System.DateTime ExpectedAvailability {
            get {
                return this.expectedAvailabilityField;
            }
            set {
                this.expectedAvailabilityField = value;
                this.RaisePropertyChanged("ExpectedAvailability");
            }
        }
        
        [XmlIgnore()]
        public bool ExpectedAvailabilitySpecified {
            get {
                return this.expectedAvailabilityFieldSpecified;
            }
            set {
                this.expectedAvailabilityFieldSpecified = value;
                this.RaisePropertyChanged("ExpectedAvailabilitySpecified");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KTG-AMC-MinimalResultStateType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCProcessingType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KTGAMCMinimalResultStateType : ResultStateBaseType {
        
        private BaseCustomerIdentificationMultiConsumerType institutionField;
        
        [XmlElement(Order=0)]
        public BaseCustomerIdentificationMultiConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
                this.RaisePropertyChanged("Institution");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KTG-AMC-SuccessType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KTGAMCSuccessType : KTGAMCMinimalResultStateType {
        
        private KTGAMCTotalsConsumerType kTGAMCQuittanceWithoutCompletionField;
        
        [XmlElement("KTG-AMC-QuittanceWithoutCompletion", Order=0)]
        public KTGAMCTotalsConsumerType KTGAMCQuittanceWithoutCompletion {
            get {
                return this.kTGAMCQuittanceWithoutCompletionField;
            }
            set {
                this.kTGAMCQuittanceWithoutCompletionField = value;
                this.RaisePropertyChanged("KTGAMCQuittanceWithoutCompletion");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KTG-AMC-TotalsConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCTotalsType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KTGAMCTotalsConsumerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GenericCategoryTotalType[] kTGAMCCategoryTotalsField;
        
        private decimal kTGAMCMasterTotalField;
        
        [XmlArray("KTG-AMC-CategoryTotals", Order=0)]
        [XmlArrayItem("KTG-AMC-CategoryTotal", IsNullable=false)]
        public GenericCategoryTotalType[] KTGAMCCategoryTotals {
            get {
                return this.kTGAMCCategoryTotalsField;
            }
            set {
                this.kTGAMCCategoryTotalsField = value;
                this.RaisePropertyChanged("KTGAMCCategoryTotals");
            }
        }
        
        [XmlElement("KTG-AMC-MasterTotal", Order=1)]
        public decimal KTGAMCMasterTotal {
            get {
                return this.kTGAMCMasterTotalField;
            }
            set {
                this.kTGAMCMasterTotalField = value;
                this.RaisePropertyChanged("KTGAMCMasterTotal");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GenericCategoryTotalType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string categoryCodeField;
        
        private decimal femaleTotalField;
        
        private decimal maleTotalField;
        
        [XmlElement(DataType="NMTOKEN", Order=0)]
        public string CategoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                this.categoryCodeField = value;
                this.RaisePropertyChanged("CategoryCode");
            }
        }
        
        [XmlElement("Female-Total", Order=1)]
        public decimal FemaleTotal {
            get {
                return this.femaleTotalField;
            }
            set {
                this.femaleTotalField = value;
                this.RaisePropertyChanged("FemaleTotal");
            }
        }
        
        [XmlElement("Male-Total", Order=2)]
        public decimal MaleTotal {
            get {
                return this.maleTotalField;
            }
            set {
                this.maleTotalField = value;
                this.RaisePropertyChanged("MaleTotal");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KTG-AMC-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KTGAMCTotalsType : KTGAMCTotalsConsumerType {
        
        private string institutionIDRefField;
        
        [XmlAttribute()]
        public string institutionIDRef {
            get {
                return this.institutionIDRefField;
            }
            set {
                this.institutionIDRefField = value;
                this.RaisePropertyChanged("institutionIDRef");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KTG-AMC-ProcessingType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KTGAMCProcessingType : KTGAMCMinimalResultStateType {
        
        private System.DateTime expectedAvailabilityField;
        
        private bool expectedAvailabilityFieldSpecified;
        
        [XmlElement(DataType="date", Order=0)]
        public System.DateTime ExpectedAvailability {
            get {
                return this.expectedAvailabilityField;
            }
            set {
                this.expectedAvailabilityField = value;
                this.RaisePropertyChanged("ExpectedAvailability");
            }
        }
        
        [XmlIgnore()]
        public bool ExpectedAvailabilitySpecified {
            get {
                return this.expectedAvailabilityFieldSpecified;
            }
            set {
                this.expectedAvailabilityFieldSpecified = value;
                this.RaisePropertyChanged("ExpectedAvailabilitySpecified");
            }
        }
    }
}
