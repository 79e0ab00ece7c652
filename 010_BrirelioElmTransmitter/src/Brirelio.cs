namespace Brirelio.Elm.Transmitter {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AHVAVSDeclarationCategoryType declarationCategoryField;
        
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
        public AHVAVSDeclarationCategoryType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
                this.RaisePropertyChanged("DeclarationCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
                this.RaisePropertyChanged("AccountingTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Income", Order=2)]
        public decimal AHVAVSIncome {
            get {
                return this.aHVAVSIncomeField;
            }
            set {
                this.aHVAVSIncomeField = value;
                this.RaisePropertyChanged("AHVAVSIncome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Open", Order=3)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("ALV-AC-Income", Order=4)]
        public decimal ALVACIncome {
            get {
                return this.aLVACIncomeField;
            }
            set {
                this.aLVACIncomeField = value;
                this.RaisePropertyChanged("ALVACIncome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ALVZ-ACS-Income", Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("ALV-AC-Open", Order=6)]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class FAKCAFSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType fAKCAFPeriodField;
        
        private decimal fAKCAFContributorySalaryField;
        
        private FAKCAFFamilyIncomeSupplementType fAKCAFFamilyIncomeSupplementField;
        
        private CantonAndEXType fAKCAFWorkplaceCantonField;
        
        private string institutionIDRefField;
        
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
        public FAKCAFFamilyIncomeSupplementType FAKCAFFamilyIncomeSupplement {
            get {
                return this.fAKCAFFamilyIncomeSupplementField;
            }
            set {
                this.fAKCAFFamilyIncomeSupplementField = value;
                this.RaisePropertyChanged("FAKCAFFamilyIncomeSupplement");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-WorkplaceCanton", Order=3)]
        public CantonAndEXType FAKCAFWorkplaceCanton {
            get {
                return this.fAKCAFWorkplaceCantonField;
            }
            set {
                this.fAKCAFWorkplaceCantonField = value;
                this.RaisePropertyChanged("FAKCAFWorkplaceCanton");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class UVGZLAACSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType accountingTimeField;
        
        private string uVGZLAACCodeField;
        
        private decimal uVGZLAACBaseSalaryField;
        
        private decimal uVGZLAACContributorySalaryField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-Code", DataType="NMTOKEN", Order=1)]
        public string UVGZLAACCode {
            get {
                return this.uVGZLAACCodeField;
            }
            set {
                this.uVGZLAACCodeField = value;
                this.RaisePropertyChanged("UVGZLAACCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-BaseSalary", Order=2)]
        public decimal UVGZLAACBaseSalary {
            get {
                return this.uVGZLAACBaseSalaryField;
            }
            set {
                this.uVGZLAACBaseSalaryField = value;
                this.RaisePropertyChanged("UVGZLAACBaseSalary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-ContributorySalary", Order=3)]
        public decimal UVGZLAACContributorySalary {
            get {
                return this.uVGZLAACContributorySalaryField;
            }
            set {
                this.uVGZLAACContributorySalaryField = value;
                this.RaisePropertyChanged("UVGZLAACContributorySalary");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KTG-AMC-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-SalariesType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPSalariesType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodSalary", typeof(BVGLPPPeriodSalaryType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Salary", typeof(BVGLPPSalaryType), Order=0)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DeclarationCategoryGeneralType declarationCategoryField;
        
        private string bVGLPPCodeField;
        
        private decimal bVGLPPAnnualBasisField;
        
        private string institutionIDRefField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeclarationCategoryGeneralType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
                this.RaisePropertyChanged("DeclarationCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Code", Order=1)]
        public string BVGLPPCode {
            get {
                return this.bVGLPPCodeField;
            }
            set {
                this.bVGLPPCodeField = value;
                this.RaisePropertyChanged("BVGLPPCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-AnnualBasis", Order=2)]
        public decimal BVGLPPAnnualBasis {
            get {
                return this.bVGLPPAnnualBasisField;
            }
            set {
                this.bVGLPPAnnualBasisField = value;
                this.RaisePropertyChanged("BVGLPPAnnualBasis");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-PeriodSalaryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPPeriodSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DeclarationCategoryGeneralType declarationCategoryField;
        
        private TimePeriodType accountingTimeField;
        
        private string bVGLPPCodeField;
        
        private decimal[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private string institutionIDRefField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeclarationCategoryGeneralType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
                this.RaisePropertyChanged("DeclarationCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
                this.RaisePropertyChanged("AccountingTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Code", Order=2)]
        public string BVGLPPCode {
            get {
                return this.bVGLPPCodeField;
            }
            set {
                this.bVGLPPCodeField = value;
                this.RaisePropertyChanged("BVGLPPCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodBasis", typeof(decimal), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodContributorySalary", typeof(decimal), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("EmployeePeriodContribution", typeof(decimal), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("EmployerPeriodContribution", typeof(decimal), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("ThirdPartyPeriodContribution", typeof(decimal), Order=3)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public decimal[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=4)]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                this.RaisePropertyChanged("ItemsElementName");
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
