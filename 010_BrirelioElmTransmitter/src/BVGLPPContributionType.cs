namespace Brirelio.Elm.Transmitter
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-ContributionType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BVGLPPContributionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BVGLPPAssuranceCategoryCodeDiffType bVGLPPCodeField;
        
        private object[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        [XmlElement("BVG-LPP-Code", Order=0)]
        public BVGLPPAssuranceCategoryCodeDiffType BVGLPPCode {
            get {
                return this.bVGLPPCodeField;
            }
            set {
                this.bVGLPPCodeField = value;
                this.RaisePropertyChanged("BVGLPPCode");
            }
        }
        
        [XmlElement("ValidAsOf", typeof(System.DateTime), DataType="date", Order=1)]
        [XmlElement("EmployeeContribution", typeof(decimal), Order=1)]
        [XmlElement("Missing", typeof(EmptyType1), Order=1)]
        [XmlElement("NoContributionsAvailable", typeof(EmptyType1), Order=1)]
        [XmlElement("Unknown", typeof(EmptyType1), Order=1)]
        [XmlElement("EmployerContribution", typeof(decimal), Order=1)]
        [XmlElement("ThirdPartyContribution", typeof(decimal), Order=1)]
        [XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        [XmlIgnore()]
        [XmlElement("ItemsElementName", Order=2)]
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                this.RaisePropertyChanged("ItemsElementName");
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-AssuranceCategoryCodeDiffType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BVGLPPAssuranceCategoryCodeDiffType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mappingFromField;
        
        private string manualMutationRequiredFromField;
        
        private string automaticMutationPossibleFromField;
        
        private string automaticMutationProcessedFromField;
        
        private string valueField;
        
        [XmlAttribute()]
        public string mappingFrom {
            get {
                return this.mappingFromField;
            }
            set {
                this.mappingFromField = value;
                this.RaisePropertyChanged("mappingFrom");
            }
        }
        
        [XmlAttribute()]
        public string manualMutationRequiredFrom {
            get {
                return this.manualMutationRequiredFromField;
            }
            set {
                this.manualMutationRequiredFromField = value;
                this.RaisePropertyChanged("manualMutationRequiredFrom");
            }
        }
        
        [XmlAttribute()]
        public string automaticMutationPossibleFrom {
            get {
                return this.automaticMutationPossibleFromField;
            }
            set {
                this.automaticMutationPossibleFromField = value;
                this.RaisePropertyChanged("automaticMutationPossibleFrom");
            }
        }
        
        [XmlAttribute()]
        public string automaticMutationProcessedFrom {
            get {
                return this.automaticMutationProcessedFromField;
            }
            set {
                this.automaticMutationProcessedFromField = value;
                this.RaisePropertyChanged("automaticMutationProcessedFrom");
            }
        }
        
        [XmlText()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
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
