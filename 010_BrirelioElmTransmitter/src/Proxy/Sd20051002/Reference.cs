namespace Brirelio.Elm.Transmitter.Proxy.Sd20051002 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class GenericCustomerIdentificationMultiType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string insuranceIDField;
        
        private string insuranceCompanyNameField;
        
        private string customerIdentityField;
        
        private string contractIdentityField;
        
        private NoteType noteField;
        
        private string institutionIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string InsuranceID {
            get {
                return this.insuranceIDField;
            }
            set {
                this.insuranceIDField = value;
                this.RaisePropertyChanged("InsuranceID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string InsuranceCompanyName {
            get {
                return this.insuranceCompanyNameField;
            }
            set {
                this.insuranceCompanyNameField = value;
                this.RaisePropertyChanged("InsuranceCompanyName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CustomerIdentity {
            get {
                return this.customerIdentityField;
            }
            set {
                this.customerIdentityField = value;
                this.RaisePropertyChanged("CustomerIdentity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ContractIdentity {
            get {
                return this.contractIdentityField;
            }
            set {
                this.contractIdentityField = value;
                this.RaisePropertyChanged("ContractIdentity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NoteType Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
                this.RaisePropertyChanged("Note");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
                this.RaisePropertyChanged("institutionID");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class SuvaCustomerIdentityType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string suvaCustomerNumberField;
        
        private string suvaSubNumberField;
        
        private NoteType noteField;
        
        private string institutionIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN", Order=0)]
        public string SuvaCustomerNumber {
            get {
                return this.suvaCustomerNumberField;
            }
            set {
                this.suvaCustomerNumberField = value;
                this.RaisePropertyChanged("SuvaCustomerNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN", Order=1)]
        public string SuvaSubNumber {
            get {
                return this.suvaSubNumberField;
            }
            set {
                this.suvaSubNumberField = value;
                this.RaisePropertyChanged("SuvaSubNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public NoteType Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
                this.RaisePropertyChanged("Note");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
                this.RaisePropertyChanged("institutionID");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class UVGLAACustomerIdentificationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SuvaCustomerIdentityType suvaField;
        
        private GenericCustomerIdentificationMultiType[] otherField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SuvaCustomerIdentityType Suva {
            get {
                return this.suvaField;
            }
            set {
                this.suvaField = value;
                this.RaisePropertyChanged("Suva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Other", Order=1)]
        public GenericCustomerIdentificationMultiType[] Other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
                this.RaisePropertyChanged("Other");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class AHVAVSCustomerIdentificationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string aKCCBranchNumberField;
        
        private string aKCCCustomerNumberField;
        
        private string aKCCSubNumberField;
        
        private NoteType noteField;
        
        private string institutionIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-BranchNumber", DataType="NMTOKEN", Order=0)]
        public string AKCCBranchNumber {
            get {
                return this.aKCCBranchNumberField;
            }
            set {
                this.aKCCBranchNumberField = value;
                this.RaisePropertyChanged("AKCCBranchNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-CustomerNumber", Order=1)]
        public string AKCCCustomerNumber {
            get {
                return this.aKCCCustomerNumberField;
            }
            set {
                this.aKCCCustomerNumberField = value;
                this.RaisePropertyChanged("AKCCCustomerNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-SubNumber", DataType="NMTOKEN", Order=2)]
        public string AKCCSubNumber {
            get {
                return this.aKCCSubNumberField;
            }
            set {
                this.aKCCSubNumberField = value;
                this.RaisePropertyChanged("AKCCSubNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NoteType Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
                this.RaisePropertyChanged("Note");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
                this.RaisePropertyChanged("institutionID");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class CustomerIdentificationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AHVAVSCustomerIdentificationType[] aHVAVSField;
        
        private UVGLAACustomerIdentificationType uVGLAAField;
        
        private GenericCustomerIdentificationMultiType[] uVGZLAACField;
        
        private GenericCustomerIdentificationMultiType[] kTGAMCField;
        
        private GenericCustomerIdentificationMultiType[] bVGLPPField;
        
        private FAKCAFCustomerIdentificationType[] fAKCAFField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS", Order=0)]
        public AHVAVSCustomerIdentificationType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
                this.RaisePropertyChanged("AHVAVS");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA", Order=1)]
        public UVGLAACustomerIdentificationType UVGLAA {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
                this.RaisePropertyChanged("UVGLAA");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC", Order=2)]
        public GenericCustomerIdentificationMultiType[] UVGZLAAC {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
                this.RaisePropertyChanged("UVGZLAAC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC", Order=3)]
        public GenericCustomerIdentificationMultiType[] KTGAMC {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
                this.RaisePropertyChanged("KTGAMC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP", Order=4)]
        public GenericCustomerIdentificationMultiType[] BVGLPP {
            get {
                return this.bVGLPPField;
            }
            set {
                this.bVGLPPField = value;
                this.RaisePropertyChanged("BVGLPP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF", Order=5)]
        public FAKCAFCustomerIdentificationType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
                this.RaisePropertyChanged("FAKCAF");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class StatisticSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType periodField;
        
        private decimal totalHoursOfWorkField;
        
        private bool totalHoursOfWorkFieldSpecified;
        
        private string totalLessonsOfWorkField;
        
        private decimal grossEarningsField;
        
        private bool grossEarningsFieldSpecified;
        
        private decimal socialContributionsField;
        
        private bool socialContributionsFieldSpecified;
        
        private decimal allowancesField;
        
        private bool allowancesFieldSpecified;
        
        private decimal overtimeField;
        
        private bool overtimeFieldSpecified;
        
        private decimal earnings13thField;
        
        private bool earnings13thFieldSpecified;
        
        private decimal specialPaymentsField;
        
        private bool specialPaymentsFieldSpecified;
        
        private decimal paymentsByThirdField;
        
        private bool paymentsByThirdFieldSpecified;
        
        private decimal laborCostField;
        
        private bool laborCostFieldSpecified;
        
        private decimal extendedBenefitsField;
        
        private bool extendedBenefitsFieldSpecified;
        
        private EducationType educationField;
        
        private SkillType skillField;
        
        private PositionType positionField;
        
        private string activityField;
        
        private WageFormType wageFormField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TimePeriodType Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
                this.RaisePropertyChanged("Period");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal TotalHoursOfWork {
            get {
                return this.totalHoursOfWorkField;
            }
            set {
                this.totalHoursOfWorkField = value;
                this.RaisePropertyChanged("TotalHoursOfWork");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalHoursOfWorkSpecified {
            get {
                return this.totalHoursOfWorkFieldSpecified;
            }
            set {
                this.totalHoursOfWorkFieldSpecified = value;
                this.RaisePropertyChanged("TotalHoursOfWorkSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string TotalLessonsOfWork {
            get {
                return this.totalLessonsOfWorkField;
            }
            set {
                this.totalLessonsOfWorkField = value;
                this.RaisePropertyChanged("TotalLessonsOfWork");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal GrossEarnings {
            get {
                return this.grossEarningsField;
            }
            set {
                this.grossEarningsField = value;
                this.RaisePropertyChanged("GrossEarnings");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrossEarningsSpecified {
            get {
                return this.grossEarningsFieldSpecified;
            }
            set {
                this.grossEarningsFieldSpecified = value;
                this.RaisePropertyChanged("GrossEarningsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal SocialContributions {
            get {
                return this.socialContributionsField;
            }
            set {
                this.socialContributionsField = value;
                this.RaisePropertyChanged("SocialContributions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SocialContributionsSpecified {
            get {
                return this.socialContributionsFieldSpecified;
            }
            set {
                this.socialContributionsFieldSpecified = value;
                this.RaisePropertyChanged("SocialContributionsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal Allowances {
            get {
                return this.allowancesField;
            }
            set {
                this.allowancesField = value;
                this.RaisePropertyChanged("Allowances");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowancesSpecified {
            get {
                return this.allowancesFieldSpecified;
            }
            set {
                this.allowancesFieldSpecified = value;
                this.RaisePropertyChanged("AllowancesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal Overtime {
            get {
                return this.overtimeField;
            }
            set {
                this.overtimeField = value;
                this.RaisePropertyChanged("Overtime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OvertimeSpecified {
            get {
                return this.overtimeFieldSpecified;
            }
            set {
                this.overtimeFieldSpecified = value;
                this.RaisePropertyChanged("OvertimeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal Earnings13th {
            get {
                return this.earnings13thField;
            }
            set {
                this.earnings13thField = value;
                this.RaisePropertyChanged("Earnings13th");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Earnings13thSpecified {
            get {
                return this.earnings13thFieldSpecified;
            }
            set {
                this.earnings13thFieldSpecified = value;
                this.RaisePropertyChanged("Earnings13thSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal SpecialPayments {
            get {
                return this.specialPaymentsField;
            }
            set {
                this.specialPaymentsField = value;
                this.RaisePropertyChanged("SpecialPayments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialPaymentsSpecified {
            get {
                return this.specialPaymentsFieldSpecified;
            }
            set {
                this.specialPaymentsFieldSpecified = value;
                this.RaisePropertyChanged("SpecialPaymentsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal PaymentsByThird {
            get {
                return this.paymentsByThirdField;
            }
            set {
                this.paymentsByThirdField = value;
                this.RaisePropertyChanged("PaymentsByThird");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentsByThirdSpecified {
            get {
                return this.paymentsByThirdFieldSpecified;
            }
            set {
                this.paymentsByThirdFieldSpecified = value;
                this.RaisePropertyChanged("PaymentsByThirdSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal LaborCost {
            get {
                return this.laborCostField;
            }
            set {
                this.laborCostField = value;
                this.RaisePropertyChanged("LaborCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaborCostSpecified {
            get {
                return this.laborCostFieldSpecified;
            }
            set {
                this.laborCostFieldSpecified = value;
                this.RaisePropertyChanged("LaborCostSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal ExtendedBenefits {
            get {
                return this.extendedBenefitsField;
            }
            set {
                this.extendedBenefitsField = value;
                this.RaisePropertyChanged("ExtendedBenefits");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedBenefitsSpecified {
            get {
                return this.extendedBenefitsFieldSpecified;
            }
            set {
                this.extendedBenefitsFieldSpecified = value;
                this.RaisePropertyChanged("ExtendedBenefitsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public EducationType Education {
            get {
                return this.educationField;
            }
            set {
                this.educationField = value;
                this.RaisePropertyChanged("Education");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public SkillType Skill {
            get {
                return this.skillField;
            }
            set {
                this.skillField = value;
                this.RaisePropertyChanged("Skill");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public PositionType Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
                this.RaisePropertyChanged("Position");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=15)]
        public string Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
                this.RaisePropertyChanged("Activity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public WageFormType WageForm {
            get {
                return this.wageFormField;
            }
            set {
                this.wageFormField = value;
                this.RaisePropertyChanged("WageForm");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class TimePeriodType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime fromField;
        
        private System.DateTime untilField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime from {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
                this.RaisePropertyChanged("from");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime until {
            get {
                return this.untilField;
            }
            set {
                this.untilField = value;
                this.RaisePropertyChanged("until");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class StandardRemarkType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string staffShareThirdCompanyField;
        
        private EmptyType1 childAllowancePerAHVAVSField;
        
        private decimal relocationCostsField;
        
        private bool relocationCostsFieldSpecified;
        
        private GrantType staffShareMarketValueField;
        
        private string staffShareWithoutTaxableIncomeField;
        
        private GrantType privatePartCompanyCarField;
        
        private EmptyType1 companyCarClarifyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string StaffShareThirdCompany {
            get {
                return this.staffShareThirdCompanyField;
            }
            set {
                this.staffShareThirdCompanyField = value;
                this.RaisePropertyChanged("StaffShareThirdCompany");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChildAllowancePerAHV-AVS", Order=1)]
        public EmptyType1 ChildAllowancePerAHVAVS {
            get {
                return this.childAllowancePerAHVAVSField;
            }
            set {
                this.childAllowancePerAHVAVSField = value;
                this.RaisePropertyChanged("ChildAllowancePerAHVAVS");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal RelocationCosts {
            get {
                return this.relocationCostsField;
            }
            set {
                this.relocationCostsField = value;
                this.RaisePropertyChanged("RelocationCosts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelocationCostsSpecified {
            get {
                return this.relocationCostsFieldSpecified;
            }
            set {
                this.relocationCostsFieldSpecified = value;
                this.RaisePropertyChanged("RelocationCostsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public GrantType StaffShareMarketValue {
            get {
                return this.staffShareMarketValueField;
            }
            set {
                this.staffShareMarketValueField = value;
                this.RaisePropertyChanged("StaffShareMarketValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string StaffShareWithoutTaxableIncome {
            get {
                return this.staffShareWithoutTaxableIncomeField;
            }
            set {
                this.staffShareWithoutTaxableIncomeField = value;
                this.RaisePropertyChanged("StaffShareWithoutTaxableIncome");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public GrantType PrivatePartCompanyCar {
            get {
                return this.privatePartCompanyCarField;
            }
            set {
                this.privatePartCompanyCarField = value;
                this.RaisePropertyChanged("PrivatePartCompanyCar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public EmptyType1 CompanyCarClarify {
            get {
                return this.companyCarClarifyField;
            }
            set {
                this.companyCarClarifyField = value;
                this.RaisePropertyChanged("CompanyCarClarify");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class GrantType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime allowedField;
        
        private CantonType cantonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime Allowed {
            get {
                return this.allowedField;
            }
            set {
                this.allowedField = value;
                this.RaisePropertyChanged("Allowed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CantonType Canton {
            get {
                return this.cantonField;
            }
            set {
                this.cantonField = value;
                this.RaisePropertyChanged("Canton");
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
