namespace Brirelio.Elm.Transmitter
{
    using System.Xml.Serialization;
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class DeclarationCategoryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DeclarationCategoryDetailEntryType entryField;
        
        private DeclarationCategoryDetailMutationType[] mutationField;
        
        private DeclarationCategoryDetailWithdrawalType withdrawalField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeclarationCategoryDetailEntryType Entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
                this.RaisePropertyChanged("Entry");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Mutation", Order=1)]
        public DeclarationCategoryDetailMutationType[] Mutation {
            get {
                return this.mutationField;
            }
            set {
                this.mutationField = value;
                this.RaisePropertyChanged("Mutation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DeclarationCategoryDetailWithdrawalType Withdrawal {
            get {
                return this.withdrawalField;
            }
            set {
                this.withdrawalField = value;
                this.RaisePropertyChanged("Withdrawal");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCorrectionNewType : TaxAtSourceCorrectionBaseType {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCorrectionOldType : TaxAtSourceCorrectionBaseType {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCorrectionDifferenceType : TaxAtSourceCorrectionBaseType {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceSummaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private uint numberOfTaxAtSourceSalaryTagsField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Xml.Serialization.XmlElementAttribute("NumberOf-TaxAtSourceSalary-Tags", Order=0)]
        public uint NumberOfTaxAtSourceSalaryTags {
            get {
                return this.numberOfTaxAtSourceSalaryTagsField;
            }
            set {
                this.numberOfTaxAtSourceSalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfTaxAtSourceSalaryTags");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceTotalsConsumerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TaxAtSourceTotalsMonthType totalMonthField;
        
        private TaxAtSourceTotalsCorrectionMonthType[] correctionMonthField;
        
        private TaxAtSourceTotalsPeriodType totalYearField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TaxAtSourceTotalsMonthType TotalMonth {
            get {
                return this.totalMonthField;
            }
            set {
                this.totalMonthField = value;
                this.RaisePropertyChanged("TotalMonth");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CorrectionMonth", Order=1)]
        public TaxAtSourceTotalsCorrectionMonthType[] CorrectionMonth {
            get {
                return this.correctionMonthField;
            }
            set {
                this.correctionMonthField = value;
                this.RaisePropertyChanged("CorrectionMonth");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TaxAtSourceTotalsPeriodType TotalYear {
            get {
                return this.totalYearField;
            }
            set {
                this.totalYearField = value;
                this.RaisePropertyChanged("TotalYear");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsMonthType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsPeriodType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsCorrectionMonthType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceTotalsBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string currentMonthField;
        
        private string monthField;
        
        private TimePeriodType periodField;
        
        private decimal totalTaxableEarningField;
        
        private decimal totalTaxAtSourceField;
        
        private decimal totalCommissionField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth", Order=0)]
        public string CurrentMonth {
            get {
                return this.currentMonthField;
            }
            set {
                this.currentMonthField = value;
                this.RaisePropertyChanged("CurrentMonth");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth", Order=1)]
        public string Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
                this.RaisePropertyChanged("Month");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TimePeriodType Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
                this.RaisePropertyChanged("Period");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal TotalTaxableEarning {
            get {
                return this.totalTaxableEarningField;
            }
            set {
                this.totalTaxableEarningField = value;
                this.RaisePropertyChanged("TotalTaxableEarning");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal TotalTaxAtSource {
            get {
                return this.totalTaxAtSourceField;
            }
            set {
                this.totalTaxAtSourceField = value;
                this.RaisePropertyChanged("TotalTaxAtSource");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal TotalCommission {
            get {
                return this.totalCommissionField;
            }
            set {
                this.totalCommissionField = value;
                this.RaisePropertyChanged("TotalCommission");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceTotalsMonthType : TaxAtSourceTotalsBaseType {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TimePeriodType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime fromField;
        
        private System.DateTime untilField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceTotalsPeriodType : TaxAtSourceTotalsBaseType {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceTotalsCorrectionMonthType : TaxAtSourceTotalsBaseType {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceTotalsType : TaxAtSourceTotalsConsumerType {
        
        private string institutionIDRefField;
        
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
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourceProcessingType : TaxAtSourceMinimalResultStateType {
        
        private System.DateTime expectedAvailabilityField;
        
        private bool expectedAvailabilityFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime ExpectedAvailability {
            get {
                return this.expectedAvailabilityField;
            }
            set {
                this.expectedAvailabilityField = value;
                this.RaisePropertyChanged("ExpectedAvailability");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ErrorResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string endUserInformationField;
        
        private string detailInformationField;
        
        private SalaryDeclarationFaultType faultInformationField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EndUserInformation {
            get {
                return this.endUserInformationField;
            }
            set {
                this.endUserInformationField = value;
                this.RaisePropertyChanged("EndUserInformation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DetailInformation {
            get {
                return this.detailInformationField;
            }
            set {
                this.detailInformationField = value;
                this.RaisePropertyChanged("DetailInformation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SalaryDeclarationFaultType FaultInformation {
            get {
                return this.faultInformationField;
            }
            set {
                this.faultInformationField = value;
                this.RaisePropertyChanged("FaultInformation");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class SalaryDeclarationFaultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FaultContextType faultContextField;
        
        private FaultStateType faultStateField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FaultContextType FaultContext {
            get {
                return this.faultContextField;
            }
            set {
                this.faultContextField = value;
                this.RaisePropertyChanged("FaultContext");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FaultStateType FaultState {
            get {
                return this.faultStateField;
            }
            set {
                this.faultStateField = value;
                this.RaisePropertyChanged("FaultState");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("FaultContext", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class FaultContextType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private UserAgentType userAgentField;
        
        private string institutionNameField;
        
        private System.DateTime transmissionDateField;
        
        private string responseIDField;
        
        private string requestIDField;
        
        private EmptyType testCaseField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public UserAgentType UserAgent {
            get {
                return this.userAgentField;
            }
            set {
                this.userAgentField = value;
                this.RaisePropertyChanged("UserAgent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string InstitutionName {
            get {
                return this.institutionNameField;
            }
            set {
                this.institutionNameField = value;
                this.RaisePropertyChanged("InstitutionName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime TransmissionDate {
            get {
                return this.transmissionDateField;
            }
            set {
                this.transmissionDateField = value;
                this.RaisePropertyChanged("TransmissionDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ResponseID {
            get {
                return this.responseIDField;
            }
            set {
                this.responseIDField = value;
                this.RaisePropertyChanged("ResponseID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
                this.RaisePropertyChanged("RequestID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public EmptyType TestCase {
            get {
                return this.testCaseField;
            }
            set {
                this.testCaseField = value;
                this.RaisePropertyChanged("TestCase");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
