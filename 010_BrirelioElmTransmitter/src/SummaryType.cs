namespace Brirelio.Elm.Transmitter
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SummaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SummaryPersonsType personsField;
        
        private BVGLPPSummaryContributions contributionsBVGLPPCodeField;
        
        [XmlElement(Order=0)]
        public SummaryPersonsType Persons {
            get {
                return this.personsField;
            }
            set {
                this.personsField = value;
                this.RaisePropertyChanged("Persons");
            }
        }
        
        [XmlElement("Contributions-BVG-LPP-Code", Order=1)]
        public BVGLPPSummaryContributions ContributionsBVGLPPCode {
            get {
                return this.contributionsBVGLPPCodeField;
            }
            set {
                this.contributionsBVGLPPCodeField = value;
                this.RaisePropertyChanged("ContributionsBVGLPPCode");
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
    public class SummaryPersonsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SummaryPersonsTotalType identifiedField;
        
        private SummaryPersonsTotalType unknownField;
        
        private SummaryPersonsTotalType missingField;
        
        [XmlElement(Order=0)]
        public SummaryPersonsTotalType Identified {
            get {
                return this.identifiedField;
            }
            set {
                this.identifiedField = value;
                this.RaisePropertyChanged("Identified");
            }
        }
        
        [XmlElement(Order=1)]
        public SummaryPersonsTotalType Unknown {
            get {
                return this.unknownField;
            }
            set {
                this.unknownField = value;
                this.RaisePropertyChanged("Unknown");
            }
        }
        
        [XmlElement(Order=2)]
        public SummaryPersonsTotalType Missing {
            get {
                return this.missingField;
            }
            set {
                this.missingField = value;
                this.RaisePropertyChanged("Missing");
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
    public class SummaryPersonsTotalType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string totalField;
        
        private uint detailsAvailableField;
        
        [XmlElement(DataType="NMTOKEN", Order=0)]
        public string Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
                this.RaisePropertyChanged("Total");
            }
        }
        
        [XmlElement(Order=1)]
        public uint DetailsAvailable {
            get {
                return this.detailsAvailableField;
            }
            set {
                this.detailsAvailableField = value;
                this.RaisePropertyChanged("DetailsAvailable");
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-SummaryContributions", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BVGLPPSummaryContributions : object, System.ComponentModel.INotifyPropertyChanged {
        
        private uint identicalField;
        
        private uint manualMutationRequiredFromField;
        
        private uint automaticMutationPossibleFromField;
        
        private uint automaticMutationProcessedFromField;
        
        private uint mappedFromField;
        
        private uint unknownField;
        
        private uint missingField;
        
        [XmlElement(Order=0)]
        public uint Identical {
            get {
                return this.identicalField;
            }
            set {
                this.identicalField = value;
                this.RaisePropertyChanged("Identical");
            }
        }
        
        [XmlElement(Order=1)]
        public uint ManualMutationRequiredFrom {
            get {
                return this.manualMutationRequiredFromField;
            }
            set {
                this.manualMutationRequiredFromField = value;
                this.RaisePropertyChanged("ManualMutationRequiredFrom");
            }
        }
        
        [XmlElement(Order=2)]
        public uint AutomaticMutationPossibleFrom {
            get {
                return this.automaticMutationPossibleFromField;
            }
            set {
                this.automaticMutationPossibleFromField = value;
                this.RaisePropertyChanged("AutomaticMutationPossibleFrom");
            }
        }
        
        [XmlElement(Order=3)]
        public uint AutomaticMutationProcessedFrom {
            get {
                return this.automaticMutationProcessedFromField;
            }
            set {
                this.automaticMutationProcessedFromField = value;
                this.RaisePropertyChanged("AutomaticMutationProcessedFrom");
            }
        }
        
        [XmlElement(Order=4)]
        public uint MappedFrom {
            get {
                return this.mappedFromField;
            }
            set {
                this.mappedFromField = value;
                this.RaisePropertyChanged("MappedFrom");
            }
        }
        
        [XmlElement(Order=5)]
        public uint Unknown {
            get {
                return this.unknownField;
            }
            set {
                this.unknownField = value;
                this.RaisePropertyChanged("Unknown");
            }
        }
        
        [XmlElement(Order=6)]
        public uint Missing {
            get {
                return this.missingField;
            }
            set {
                this.missingField = value;
                this.RaisePropertyChanged("Missing");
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
