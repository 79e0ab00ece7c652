// The 2013-05-14 schema types that the proxy files beside this one refer to but do not hold. No schema file is in
// the repository: these are written from what 010 and WinLohnBrowser (008) use of them, in the XmlSerializer form
// of the proxy files beside them, with the XML namespaces of their schemas.
namespace Brirelio.Elm.Transmitter {
    
    /// <summary>
    /// Can be read or written as a document of its own, with root element RequestContext in the
    /// container namespace. Members are written in their Order. Once one member of a type has an
    /// Order, XmlSerializer requires one on every serialized member of that type, so a new member
    /// needs one too.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("RequestContext", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", IsNullable=false)]
    public class RequestContextType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private UserAgentType userAgentField;
        
        private CompanyNameType companyNameField;
        
        private System.DateTime transmissionDateField;
        
        private string requestIDField;
        
        private LanguageCodeType languageCodeField;
        
        private string monitoringIDField;
        
        private EmptyType testCaseField;
        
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
        public CompanyNameType CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
                this.RaisePropertyChanged("CompanyName");
            }
        }
        
        /// <summary>
        /// Written as xs:dateTime including the time of day. The offset follows the value's Kind:
        /// Utc gives Z, Local gives the local offset, Unspecified gives none.
        /// </summary>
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
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
                this.RaisePropertyChanged("RequestID");
            }
        }
        
        /// <summary>
        /// No Specified partner, so this element is always written. An unset value goes out as de,
        /// the enum's first member.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LanguageCodeType LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
                this.RaisePropertyChanged("LanguageCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MonitoringID {
            get {
                return this.monitoringIDField;
            }
            set {
                this.monitoringIDField = value;
                this.RaisePropertyChanged("MonitoringID");
            }
        }
        
        /// <summary>
        /// Used as a marker: a non-null EmptyType writes an empty TestCase element, and null writes
        /// none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public EmptyType TestCase {
            get {
                return this.testCaseField;
            }
            set {
                this.testCaseField = value;
                this.RaisePropertyChanged("TestCase");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Every setter calls this, even when the new value equals the old one.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is copied first so that a handler removed on another thread between the
            // check and the call cannot cause a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Has no XmlRoot, so it only appears as the content of a member of another type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ResponseContextType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string declarationIDField;
        
        private string requestIDField;
        
        /// <summary>
        /// A null string writes no element; the same holds for every string element in this file.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DeclarationID {
            get {
                return this.declarationIDField;
            }
            set {
                this.declarationIDField = value;
                this.RaisePropertyChanged("DeclarationID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
                this.RaisePropertyChanged("RequestID");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UserAgentType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string producerField;
        
        private string nameField;
        
        private string versionField;
        
        private string certificateField;
        
        private decimal eLMSalaryStandardVersionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Producer {
            get {
                return this.producerField;
            }
            set {
                this.producerField = value;
                this.RaisePropertyChanged("Producer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("Version");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
                this.RaisePropertyChanged("Certificate");
            }
        }
        
        /// <summary>
        /// A decimal keeps its stored scale in the XML, e.g. 1.10m is written as 1.10. With no
        /// Specified partner it is always written, as 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal ELMSalaryStandardVersion {
            get {
                return this.eLMSalaryStandardVersionField;
            }
            set {
                this.eLMSalaryStandardVersionField = value;
                this.RaisePropertyChanged("ELMSalaryStandardVersion");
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
    
    /// <summary>
    /// Has no members: an instance is written as an empty element, so only presence versus null
    /// carries meaning. It shares its XML name with EmptyType1 but lives in the container
    /// namespace, so the two types are not interchangeable.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class EmptyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Root element Substitution in the container namespace; it can be read or written on its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("Substitution", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", IsNullable=false)]
    public class SubstitutionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string predecessorDeclarationIDWithAcceptedStateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PredecessorDeclarationIDWithAcceptedState {
            get {
                return this.predecessorDeclarationIDWithAcceptedStateField;
            }
            set {
                this.predecessorDeclarationIDWithAcceptedStateField = value;
                this.RaisePropertyChanged("PredecessorDeclarationIDWithAcceptedState");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UserNotificationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string emailAddressField;
        
        private string phoneNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
                this.RaisePropertyChanged("EmailAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
                this.RaisePropertyChanged("PhoneNumber");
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
    
    /// <summary>
    /// XmlInclude lets a ControlsMultiType instance sit in a member declared as ControlsType; such
    /// an instance is then written with an xsi:type attribute.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControlsMultiType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ControlsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool processByDistributorField;
        
        /// <summary>
        /// A bool without a Specified partner is always written, as false when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ProcessByDistributor {
            get {
                return this.processByDistributorField;
            }
            set {
                this.processByDistributorField = value;
                this.RaisePropertyChanged("ProcessByDistributor");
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
    
    /// <summary>
    /// Adds only an attribute; the inherited ProcessByDistributor element is still written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ControlsMultiType : ControlsType {
        
        private string institutionIDRefField;
        
        /// <summary>
        /// A null string attribute is omitted from the element.
        /// </summary>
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class PlausibilityStateType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <summary>
        /// The element name is chosen by Item's runtime type: PlausibleNotificationsType gives
        /// PlausibleNotifications, FaultStateType gives ImplausibleNotifications, EmptyType gives
        /// Processing. Any other type makes serialization fail, and null writes none of the three.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PlausibleNotifications", typeof(PlausibleNotificationsType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ImplausibleNotifications", typeof(FaultStateType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(EmptyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class PlausibleNotificationsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private JobStateType jobStateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public JobStateType JobState {
            get {
                return this.jobStateField;
            }
            set {
                this.jobStateField = value;
                this.RaisePropertyChanged("JobState");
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
    
    /// <summary>
    /// Arrays here have no wrapper element: each item becomes a repeated sibling element with the
    /// schema name (AHV-AVS and so on). A null and an empty array both write nothing, and reading a
    /// document without such elements leaves the array null, not empty.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class JobStateType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private WorkingStateType[] aHVAVSField;
        
        private WorkingStateType[] uVGLAAField;
        
        private WorkingStateType[] uVGZLAACField;
        
        private WorkingStateType[] kTGAMCField;
        
        private WorkingStateType[] bVGLPPField;
        
        private WorkingStateType[] fAKCAFField;
        
        private TaxWorkingStateType[] taxField;
        
        private WorkingStateType statisticField;
        
        private WorkingStateType[] taxAtSourceField;
        
        /// <summary>
        /// The XML name AHV-AVS differs from the C# name. Only the XML name matters on the wire, so
        /// the property can be renamed but this string cannot.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS", Order=0)]
        public WorkingStateType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
                this.RaisePropertyChanged("AHVAVS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA", Order=1)]
        public WorkingStateType[] UVGLAA {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
                this.RaisePropertyChanged("UVGLAA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC", Order=2)]
        public WorkingStateType[] UVGZLAAC {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
                this.RaisePropertyChanged("UVGZLAAC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC", Order=3)]
        public WorkingStateType[] KTGAMC {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
                this.RaisePropertyChanged("KTGAMC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP", Order=4)]
        public WorkingStateType[] BVGLPP {
            get {
                return this.bVGLPPField;
            }
            set {
                this.bVGLPPField = value;
                this.RaisePropertyChanged("BVGLPP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF", Order=5)]
        public WorkingStateType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
                this.RaisePropertyChanged("FAKCAF");
            }
        }
        
        /// <summary>
        /// Tax items carry a canton attribute, unlike the WorkingStateType items around them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TaxWorkingStateType[] Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
                this.RaisePropertyChanged("Tax");
            }
        }
        
        /// <summary>
        /// A single element, not an array like its siblings; null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public WorkingStateType Statistic {
            get {
                return this.statisticField;
            }
            set {
                this.statisticField = value;
                this.RaisePropertyChanged("Statistic");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public WorkingStateType[] TaxAtSource {
            get {
                return this.taxAtSourceField;
            }
            set {
                this.taxAtSourceField = value;
                this.RaisePropertyChanged("TaxAtSource");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class WorkingStateType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private string institutionIDRefField;
        
        /// <summary>
        /// Four choices told apart by runtime type. SuccessResponseType, ErrorResponseType,
        /// AwaitCorrectionFromCompanyType and EmptyType map to SuccessResponse, ErrorResponse,
        /// AwaitCorrectionFromCompany and Processing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SuccessResponse", typeof(SuccessResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(EmptyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        /// <summary>
        /// Written as an attribute on the element that holds this WorkingStateType; omitted when
        /// null.
        /// </summary>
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxWorkingStateType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private CantonAddressType cantonField;
        
        /// <summary>
        /// Success here is TaxStateSuccessType, not SuccessResponseType as in WorkingStateType. The
        /// two share the SuccessResponse element name but are different types.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SuccessResponse", typeof(TaxStateSuccessType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(EmptyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        /// <summary>
        /// A value-type attribute without a Specified partner is always written, as AG when unset.
        /// This enum has no EX member.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CantonAddressType canton {
            get {
                return this.cantonField;
            }
            set {
                this.cantonField = value;
                this.RaisePropertyChanged("canton");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AwaitCorrectionFromCompanyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private NotificationType[] commentField;
        
        /// <summary>
        /// Unwrapped: each NotificationType becomes its own Comment element. These use the
        /// SalaryDeclaration namespace type, not NotificationType1.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NotificationType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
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
    
    /// <summary>
    /// XmlInclude lets either derived type stand where StateSuccessBaseType is declared; it is then
    /// written with xsi:type.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxStateSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResponseType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class StateSuccessBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ResponseStateType responseStateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ResponseStateType ResponseState {
            get {
                return this.responseStateField;
            }
            set {
                this.responseStateField = value;
                this.RaisePropertyChanged("ResponseState");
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
    
    /// <summary>
    /// Adds no members. Its separate type is what the TaxWorkingStateType choice uses to pick the
    /// SuccessResponse element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxStateSuccessType : StateSuccessBaseType {
    }
    
    /// <summary>
    /// Inherited members are written before this type's own, so ResponseState comes first; the
    /// Order values here only rank this type's own members.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class SuccessResponseType : StateSuccessBaseType {
        
        private AddresseeContextType addresseeContextField;
        
        private CompletionAndResultType completionAndResultField;
        
        private ResultType resultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AddresseeContextType AddresseeContext {
            get {
                return this.addresseeContextField;
            }
            set {
                this.addresseeContextField = value;
                this.RaisePropertyChanged("AddresseeContext");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CompletionAndResultType CompletionAndResult {
            get {
                return this.completionAndResultField;
            }
            set {
                this.completionAndResultField = value;
                this.RaisePropertyChanged("CompletionAndResult");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ResultType Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("Result");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ResponseStateType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int codeField;
        
        private NotificationType1[] infoField;
        
        private NotificationType1[] warningField;
        
        /// <summary>
        /// An int without a Specified partner is always written, as 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.RaisePropertyChanged("Code");
            }
        }
        
        /// <summary>
        /// Wrapped list: a null array omits Info, while an empty array writes an empty Info
        /// element. Each item is a Notification element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AddresseeContextType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string institutionNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string InstitutionName {
            get {
                return this.institutionNameField;
            }
            set {
                this.institutionNameField = value;
                this.RaisePropertyChanged("InstitutionName");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class CompletionAndResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CredentialsType credentialsField;
        
        private CompletionType completionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CredentialsType Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
                this.RaisePropertyChanged("Credentials");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CompletionType Completion {
            get {
                return this.completionField;
            }
            set {
                this.completionField = value;
                this.RaisePropertyChanged("Completion");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CredentialsType credentialsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CredentialsType Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
                this.RaisePropertyChanged("Credentials");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class CredentialsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string keyField;
        
        private string passwordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
                this.RaisePropertyChanged("Key");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class CompletionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string urlField;
        
        private System.DateTime expiryDateField;
        
        /// <summary>
        /// Written as plain element text; the serializer does not check it as a URI.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
                this.RaisePropertyChanged("Url");
            }
        }
        
        /// <summary>
        /// Written as xs:dateTime; the offset follows the value's Kind, as for TransmissionDate.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime ExpiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                this.expiryDateField = value;
                this.RaisePropertyChanged("ExpiryDate");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class DomainIdentificationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <summary>
        /// Element chosen by runtime type, with each derived identification type mapped to its own
        /// name. A plain RequestIdentificationBaseType instance is written as Statistic.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS", typeof(AHVAVSIdentificationType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA", typeof(UVGLAAIdentificationType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC", typeof(UVGZLAACIdentificationType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC", typeof(KTGAMCIdentificationType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP", typeof(BVGLPPIdentificationType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF", typeof(FAKCAFIdentificationType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Statistic", typeof(RequestIdentificationBaseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSource", typeof(TaxAtSourceIdentificationType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    /// <summary>
    /// The derived types listed here can stand where RequestIdentificationBaseType is declared and
    /// are then written with xsi:type.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceIdentificationType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class RequestIdentificationBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string keyField;
        
        private string passwordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
                this.RaisePropertyChanged("Key");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AHVAVSIdentificationType : RequestIdentificationBaseType {
        
        private AHVAVSCustomerIdentificationConsumerType institutionField;
        
        /// <summary>
        /// Inherited Key and Password are written before Institution.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AHVAVSCustomerIdentificationConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
                this.RaisePropertyChanged("Institution");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGLAAIdentificationType : RequestIdentificationBaseType {
        
        private BaseCustomerIdentificationMultiConsumerType institutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGZLAACIdentificationType : RequestIdentificationBaseType {
        
        private BaseCustomerIdentificationMultiConsumerType institutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class KTGAMCIdentificationType : RequestIdentificationBaseType {
        
        private BaseCustomerIdentificationMultiConsumerType institutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class BVGLPPIdentificationType : RequestIdentificationBaseType {
        
        private BaseCustomerIdentificationMultiConsumerType institutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class FAKCAFIdentificationType : RequestIdentificationBaseType {
        
        private FAKCAFCustomerIdentificationConsumerType institutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FAKCAFCustomerIdentificationConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
                this.RaisePropertyChanged("Institution");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourceIdentificationType : RequestIdentificationBaseType {
        
        private TaxAtSourceCustomerIdentificationConsumerType institutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TaxAtSourceCustomerIdentificationConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
                this.RaisePropertyChanged("Institution");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class SalaryResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <summary>
        /// One element per result kind, chosen by runtime type; null writes nothing, and a type not
        /// listed here makes serialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS", typeof(AHVAVSSalaryResultType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA", typeof(UVGLAASalaryResultType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC", typeof(UVGZLAACSalaryResultType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC", typeof(KTGAMCSalaryResultType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP", typeof(BVGLPPSalaryResultType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF", typeof(FAKCAFSalaryResultType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Statistic", typeof(StatisticSalaryResultType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSource", typeof(TaxAtSourceSalaryResultType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    /// <summary>
    /// Root element FaultState in the container namespace; it can be read or written on its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("FaultState", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", IsNullable=false)]
    public class FaultStateType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codeField;
        
        private NotificationType1[] errorField;
        
        private NotificationType1[] warningField;
        
        private NotificationType1[] infoField;
        
        /// <summary>
        /// A string here, while ResponseStateType.Code is an int.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.RaisePropertyChanged("Code");
            }
        }
        
        /// <summary>
        /// Wrapped like ResponseStateType.Info: a null array omits Error, an empty array writes an
        /// empty Error element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged("Error");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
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
    
    /// <summary>
    /// Its XML type name is NotificationType, the same as the NotificationType class in the
    /// SalaryDeclaration namespace; the suffix only keeps the two C# types apart. Which of the two
    /// a member uses decides the namespace on the wire.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NotificationType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class NotificationType1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private QualityLevelType qualityLevelField;
        
        private string descriptionField;
        
        private string descriptionCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QualityLevelType QualityLevel {
            get {
                return this.qualityLevelField;
            }
            set {
                this.qualityLevelField = value;
                this.RaisePropertyChanged("QualityLevel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DescriptionCode {
            get {
                return this.descriptionCodeField;
            }
            set {
                this.descriptionCodeField = value;
                this.RaisePropertyChanged("DescriptionCode");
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
    
    /// <summary>
    /// The root element SalaryDeclaration takes the container namespace from XmlRoot, while the
    /// type itself, and with it Company and GeneralSalaryDeclarationDescription, belongs to the
    /// SalaryDeclaration namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Xml.Serialization.XmlRootAttribute("SalaryDeclaration", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", IsNullable=false)]
    public class SalaryDeclarationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CompanyType companyField;
        
        private GeneralSalaryDeclarationDescriptionType generalSalaryDeclarationDescriptionField;
        
        private decimal schemaVersionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CompanyType Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public GeneralSalaryDeclarationDescriptionType GeneralSalaryDeclarationDescription {
            get {
                return this.generalSalaryDeclarationDescriptionField;
            }
            set {
                this.generalSalaryDeclarationDescriptionField = value;
                this.RaisePropertyChanged("GeneralSalaryDeclarationDescription");
            }
        }
        
        /// <summary>
        /// Written as an attribute of the root element and always present, since a decimal
        /// attribute has no Specified partner here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal schemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
                this.RaisePropertyChanged("schemaVersion");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class CompanyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CompanyDescriptionType companyDescriptionField;
        
        private SalaryCountersType salaryCountersField;
        
        private CustomerIdentificationType institutionsField;
        
        private PersonType[] staffField;
        
        private SalaryTotalsType salaryTotalsField;
        
        private StatisticType statisticField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CompanyDescriptionType CompanyDescription {
            get {
                return this.companyDescriptionField;
            }
            set {
                this.companyDescriptionField = value;
                this.RaisePropertyChanged("CompanyDescription");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SalaryCountersType SalaryCounters {
            get {
                return this.salaryCountersField;
            }
            set {
                this.salaryCountersField = value;
                this.RaisePropertyChanged("SalaryCounters");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CustomerIdentificationType Institutions {
            get {
                return this.institutionsField;
            }
            set {
                this.institutionsField = value;
                this.RaisePropertyChanged("Institutions");
            }
        }
        
        /// <summary>
        /// Wrapper element Staff with one Person element per item. Null omits Staff, while an empty
        /// array writes an empty Staff element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
        public PersonType[] Staff {
            get {
                return this.staffField;
            }
            set {
                this.staffField = value;
                this.RaisePropertyChanged("Staff");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SalaryTotalsType SalaryTotals {
            get {
                return this.salaryTotalsField;
            }
            set {
                this.salaryTotalsField = value;
                this.RaisePropertyChanged("SalaryTotals");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public StatisticType Statistic {
            get {
                return this.statisticField;
            }
            set {
                this.statisticField = value;
                this.RaisePropertyChanged("Statistic");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class CompanyDescriptionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CompanyNameType nameField;
        
        private AddressType addressField;
        
        private string uIDEHRAField;
        
        private string uIDBFSField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CompanyNameType Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
                this.RaisePropertyChanged("Address");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string UIDEHRA {
            get {
                return this.uIDEHRAField;
            }
            set {
                this.uIDEHRAField = value;
                this.RaisePropertyChanged("UIDEHRA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string UIDBFS {
            get {
                return this.uIDBFSField;
            }
            set {
                this.uIDBFSField = value;
                this.RaisePropertyChanged("UIDBFS");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class CompanyNameType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string hRRCNameField;
        
        private string[] complementaryLineField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HRRCName {
            get {
                return this.hRRCNameField;
            }
            set {
                this.hRRCNameField = value;
                this.RaisePropertyChanged("HRRCName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string[] ComplementaryLine {
            get {
                return this.complementaryLineField;
            }
            set {
                this.complementaryLineField = value;
                this.RaisePropertyChanged("ComplementaryLine");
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
    
    /// <summary>
    /// Each counter is written only when its Specified flag is true. Setting a counter alone leaves
    /// the flag false and the element out. uint keeps the counts from going negative.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class SalaryCountersType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private uint numberOfAHVAVSSalaryTagsField;
        
        private bool numberOfAHVAVSSalaryTagsFieldSpecified;
        
        private uint numberOfUVGLAASalaryTagsField;
        
        private bool numberOfUVGLAASalaryTagsFieldSpecified;
        
        private uint numberOfUVGZLAACSalaryTagsField;
        
        private bool numberOfUVGZLAACSalaryTagsFieldSpecified;
        
        private uint numberOfKTGAMCSalaryTagsField;
        
        private bool numberOfKTGAMCSalaryTagsFieldSpecified;
        
        private uint numberOfBVGLPPSalaryTagsField;
        
        private bool numberOfBVGLPPSalaryTagsFieldSpecified;
        
        private uint numberOfTaxSalaryTagsField;
        
        private bool numberOfTaxSalaryTagsFieldSpecified;
        
        private uint numberOfTaxAnnuityTagsField;
        
        private bool numberOfTaxAnnuityTagsFieldSpecified;
        
        private uint numberOfFAKCAFSalaryTagsField;
        
        private bool numberOfFAKCAFSalaryTagsFieldSpecified;
        
        private uint numberOfStatisticSalaryTagsField;
        
        private bool numberOfStatisticSalaryTagsFieldSpecified;
        
        private uint numberOfTaxAtSourceSalaryTagsField;
        
        private bool numberOfTaxAtSourceSalaryTagsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint NumberOfAHVAVSSalaryTags {
            get {
                return this.numberOfAHVAVSSalaryTagsField;
            }
            set {
                this.numberOfAHVAVSSalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfAHVAVSSalaryTags");
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs this with NumberOfAHVAVSSalaryTags by name: false omits that element
        /// on writing, and reading sets it true when the element is present. The counter's setter
        /// does not set it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfAHVAVSSalaryTagsSpecified {
            get {
                return this.numberOfAHVAVSSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfAHVAVSSalaryTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfAHVAVSSalaryTagsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint NumberOfUVGLAASalaryTags {
            get {
                return this.numberOfUVGLAASalaryTagsField;
            }
            set {
                this.numberOfUVGLAASalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfUVGLAASalaryTags");
            }
        }
        
        /// <summary>
        /// Must be true for NumberOfUVGLAASalaryTags to be written; set it together with the
        /// counter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfUVGLAASalaryTagsSpecified {
            get {
                return this.numberOfUVGLAASalaryTagsFieldSpecified;
            }
            set {
                this.numberOfUVGLAASalaryTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfUVGLAASalaryTagsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint NumberOfUVGZLAACSalaryTags {
            get {
                return this.numberOfUVGZLAACSalaryTagsField;
            }
            set {
                this.numberOfUVGZLAACSalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfUVGZLAACSalaryTags");
            }
        }
        
        /// <summary>
        /// Must be true for NumberOfUVGZLAACSalaryTags to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfUVGZLAACSalaryTagsSpecified {
            get {
                return this.numberOfUVGZLAACSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfUVGZLAACSalaryTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfUVGZLAACSalaryTagsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint NumberOfKTGAMCSalaryTags {
            get {
                return this.numberOfKTGAMCSalaryTagsField;
            }
            set {
                this.numberOfKTGAMCSalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfKTGAMCSalaryTags");
            }
        }
        
        /// <summary>
        /// Must be true for NumberOfKTGAMCSalaryTags to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfKTGAMCSalaryTagsSpecified {
            get {
                return this.numberOfKTGAMCSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfKTGAMCSalaryTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfKTGAMCSalaryTagsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint NumberOfBVGLPPSalaryTags {
            get {
                return this.numberOfBVGLPPSalaryTagsField;
            }
            set {
                this.numberOfBVGLPPSalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfBVGLPPSalaryTags");
            }
        }
        
        /// <summary>
        /// Must be true for NumberOfBVGLPPSalaryTags to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfBVGLPPSalaryTagsSpecified {
            get {
                return this.numberOfBVGLPPSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfBVGLPPSalaryTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfBVGLPPSalaryTagsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint NumberOfTaxSalaryTags {
            get {
                return this.numberOfTaxSalaryTagsField;
            }
            set {
                this.numberOfTaxSalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfTaxSalaryTags");
            }
        }
        
        /// <summary>
        /// Must be true for NumberOfTaxSalaryTags to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxSalaryTagsSpecified {
            get {
                return this.numberOfTaxSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfTaxSalaryTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfTaxSalaryTagsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public uint NumberOfTaxAnnuityTags {
            get {
                return this.numberOfTaxAnnuityTagsField;
            }
            set {
                this.numberOfTaxAnnuityTagsField = value;
                this.RaisePropertyChanged("NumberOfTaxAnnuityTags");
            }
        }
        
        /// <summary>
        /// Must be true for NumberOfTaxAnnuityTags to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxAnnuityTagsSpecified {
            get {
                return this.numberOfTaxAnnuityTagsFieldSpecified;
            }
            set {
                this.numberOfTaxAnnuityTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfTaxAnnuityTagsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public uint NumberOfFAKCAFSalaryTags {
            get {
                return this.numberOfFAKCAFSalaryTagsField;
            }
            set {
                this.numberOfFAKCAFSalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfFAKCAFSalaryTags");
            }
        }
        
        /// <summary>
        /// Must be true for NumberOfFAKCAFSalaryTags to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfFAKCAFSalaryTagsSpecified {
            get {
                return this.numberOfFAKCAFSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfFAKCAFSalaryTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfFAKCAFSalaryTagsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public uint NumberOfStatisticSalaryTags {
            get {
                return this.numberOfStatisticSalaryTagsField;
            }
            set {
                this.numberOfStatisticSalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfStatisticSalaryTags");
            }
        }
        
        /// <summary>
        /// Must be true for NumberOfStatisticSalaryTags to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfStatisticSalaryTagsSpecified {
            get {
                return this.numberOfStatisticSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfStatisticSalaryTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfStatisticSalaryTagsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public uint NumberOfTaxAtSourceSalaryTags {
            get {
                return this.numberOfTaxAtSourceSalaryTagsField;
            }
            set {
                this.numberOfTaxAtSourceSalaryTagsField = value;
                this.RaisePropertyChanged("NumberOfTaxAtSourceSalaryTags");
            }
        }
        
        /// <summary>
        /// Must be true for NumberOfTaxAtSourceSalaryTags to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxAtSourceSalaryTagsSpecified {
            get {
                return this.numberOfTaxAtSourceSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfTaxAtSourceSalaryTagsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfTaxAtSourceSalaryTagsSpecified");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class StatisticType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PayAgreementType payAgreementField;
        
        /// <summary>
        /// Always written when StatisticType is present, as GQ (the first member) when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PayAgreementType PayAgreement {
            get {
                return this.payAgreementField;
            }
            set {
                this.payAgreementField = value;
                this.RaisePropertyChanged("PayAgreement");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class GeneralSalaryDeclarationDescriptionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime creationDateField;
        
        private string accountingPeriodField;
        
        private ContactPersonType contactPersonField;
        
        private NotificationType[] commentField;
        
        /// <summary>
        /// Written as xs:dateTime with time of day, unlike the date-only members marked
        /// DataType="date".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime CreationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
                this.RaisePropertyChanged("CreationDate");
            }
        }
        
        /// <summary>
        /// Held as text under the xs:gYear type, so the caller supplies the year form itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear", Order=1)]
        public string AccountingPeriod {
            get {
                return this.accountingPeriodField;
            }
            set {
                this.accountingPeriodField = value;
                this.RaisePropertyChanged("AccountingPeriod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ContactPersonType ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
                this.RaisePropertyChanged("ContactPerson");
            }
        }
        
        /// <summary>
        /// Unwrapped: one Comment element per item, and none when null or empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NotificationType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class ContactPersonType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string emailAddressField;
        
        private string phoneNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
                this.RaisePropertyChanged("EmailAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
                this.RaisePropertyChanged("PhoneNumber");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class NotificationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private QualityLevelType qualityLevelField;
        
        private string descriptionField;
        
        private string descriptionCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QualityLevelType QualityLevel {
            get {
                return this.qualityLevelField;
            }
            set {
                this.qualityLevelField = value;
                this.RaisePropertyChanged("QualityLevel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DescriptionCode {
            get {
                return this.descriptionCodeField;
            }
            set {
                this.descriptionCodeField = value;
                this.RaisePropertyChanged("DescriptionCode");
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
    
    /// <summary>
    /// BVGLPPSalaries and TaxSalaries are single elements of their own types, while the other
    /// salary members are wrapped arrays.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class PersonType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ParticularsType particularsField;
        
        private WorkType workField;
        
        private AHVAVSSalaryType[] aHVAVSSalariesField;
        
        private UVGLAASalaryType[] uVGLAASalariesField;
        
        private UVGZLAACSalaryType[] uVGZLAACSalariesField;
        
        private KTGAMCSalaryType[] kTGAMCSalariesField;
        
        private BVGLPPSalariesType bVGLPPSalariesField;
        
        private TaxSalariesType taxSalariesField;
        
        private FAKCAFSalaryType[] fAKCAFSalariesField;
        
        private StatisticSalaryType[] statisticSalariesField;
        
        private TaxAtSourceSalaryType[] taxAtSourceSalariesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ParticularsType Particulars {
            get {
                return this.particularsField;
            }
            set {
                this.particularsField = value;
                this.RaisePropertyChanged("Particulars");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public WorkType Work {
            get {
                return this.workField;
            }
            set {
                this.workField = value;
                this.RaisePropertyChanged("Work");
            }
        }
        
        /// <summary>
        /// Wrapper AHV-AVS-Salaries with AHV-AVS-Salary items. Null omits the wrapper, while an
        /// empty array writes it empty. The other wrapped salary lists below behave the same.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("AHV-AVS-Salaries", Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AHV-AVS-Salary", IsNullable=false)]
        public AHVAVSSalaryType[] AHVAVSSalaries {
            get {
                return this.aHVAVSSalariesField;
            }
            set {
                this.aHVAVSSalariesField = value;
                this.RaisePropertyChanged("AHVAVSSalaries");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("UVG-LAA-Salaries", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UVG-LAA-Salary", IsNullable=false)]
        public UVGLAASalaryType[] UVGLAASalaries {
            get {
                return this.uVGLAASalariesField;
            }
            set {
                this.uVGLAASalariesField = value;
                this.RaisePropertyChanged("UVGLAASalaries");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("UVGZ-LAAC-Salaries", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UVGZ-LAAC-Salary", IsNullable=false)]
        public UVGZLAACSalaryType[] UVGZLAACSalaries {
            get {
                return this.uVGZLAACSalariesField;
            }
            set {
                this.uVGZLAACSalariesField = value;
                this.RaisePropertyChanged("UVGZLAACSalaries");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("KTG-AMC-Salaries", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("KTG-AMC-Salary", IsNullable=false)]
        public KTGAMCSalaryType[] KTGAMCSalaries {
            get {
                return this.kTGAMCSalariesField;
            }
            set {
                this.kTGAMCSalariesField = value;
                this.RaisePropertyChanged("KTGAMCSalaries");
            }
        }
        
        /// <summary>
        /// A single element of its own type, named BVG-LPP-Salaries. Null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Salaries", Order=6)]
        public BVGLPPSalariesType BVGLPPSalaries {
            get {
                return this.bVGLPPSalariesField;
            }
            set {
                this.bVGLPPSalariesField = value;
                this.RaisePropertyChanged("BVGLPPSalaries");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TaxSalariesType TaxSalaries {
            get {
                return this.taxSalariesField;
            }
            set {
                this.taxSalariesField = value;
                this.RaisePropertyChanged("TaxSalaries");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("FAK-CAF-Salaries", Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FAK-CAF-Salary", IsNullable=false)]
        public FAKCAFSalaryType[] FAKCAFSalaries {
            get {
                return this.fAKCAFSalariesField;
            }
            set {
                this.fAKCAFSalariesField = value;
                this.RaisePropertyChanged("FAKCAFSalaries");
            }
        }
        
        /// <summary>
        /// Without a name in XmlArray, the wrapper takes the property name StatisticSalaries.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("StatisticSalary", IsNullable=false)]
        public StatisticSalaryType[] StatisticSalaries {
            get {
                return this.statisticSalariesField;
            }
            set {
                this.statisticSalariesField = value;
                this.RaisePropertyChanged("StatisticSalaries");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TaxAtSourceSalary", IsNullable=false)]
        public TaxAtSourceSalaryType[] TaxAtSourceSalaries {
            get {
                return this.taxAtSourceSalariesField;
            }
            set {
                this.taxAtSourceSalariesField = value;
                this.RaisePropertyChanged("TaxAtSourceSalaries");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class ParticularsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string employeeNumberField;
        
        private SocialInsuranceIdentificationType socialInsuranceIdentificationField;
        
        private string lastnameField;
        
        private string firstnameField;
        
        private SexType sexField;
        
        private System.DateTime dateOfBirthField;
        
        private string nationalityField;
        
        private CivilStatusAndDateType civilStatusField;
        
        private EmptyType1 singleParentField;
        
        private LanguageCodeType1 languageCodeField;
        
        private bool languageCodeFieldSpecified;
        
        private AddressType addressField;
        
        private CantonAndEXType residenceCantonField;
        
        private int municipalityIDField;
        
        private bool municipalityIDFieldSpecified;
        
        private ResidenceCategoryType residenceCategoryField;
        
        private bool residenceCategoryFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EmployeeNumber {
            get {
                return this.employeeNumberField;
            }
            set {
                this.employeeNumberField = value;
                this.RaisePropertyChanged("EmployeeNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SocialInsuranceIdentificationType SocialInsuranceIdentification {
            get {
                return this.socialInsuranceIdentificationField;
            }
            set {
                this.socialInsuranceIdentificationField = value;
                this.RaisePropertyChanged("SocialInsuranceIdentification");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
                this.RaisePropertyChanged("Lastname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
                this.RaisePropertyChanged("Firstname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SexType Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
                this.RaisePropertyChanged("Sex");
            }
        }
        
        /// <summary>
        /// Date only: any time of day is dropped on writing. With no Specified partner it is always
        /// written, so an unset value goes out as 0001-01-01.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=5)]
        public System.DateTime DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
                this.RaisePropertyChanged("DateOfBirth");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
                this.RaisePropertyChanged("Nationality");
            }
        }
        
        /// <summary>
        /// A reference member: null omits CivilStatus entirely.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CivilStatusAndDateType CivilStatus {
            get {
                return this.civilStatusField;
            }
            set {
                this.civilStatusField = value;
                this.RaisePropertyChanged("CivilStatus");
            }
        }
        
        /// <summary>
        /// Marker: a non-null EmptyType1 writes an empty SingleParent element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public EmptyType1 SingleParent {
            get {
                return this.singleParentField;
            }
            set {
                this.singleParentField = value;
                this.RaisePropertyChanged("SingleParent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public LanguageCodeType1 LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
                this.RaisePropertyChanged("LanguageCode");
            }
        }
        
        /// <summary>
        /// Must be true for LanguageCode to be written; otherwise the element is left out even when
        /// LanguageCode holds a value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LanguageCodeSpecified {
            get {
                return this.languageCodeFieldSpecified;
            }
            set {
                this.languageCodeFieldSpecified = value;
                this.RaisePropertyChanged("LanguageCodeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
                this.RaisePropertyChanged("Address");
            }
        }
        
        /// <summary>
        /// No Specified partner: always written when Particulars is, as AG when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public CantonAndEXType ResidenceCanton {
            get {
                return this.residenceCantonField;
            }
            set {
                this.residenceCantonField = value;
                this.RaisePropertyChanged("ResidenceCanton");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int MunicipalityID {
            get {
                return this.municipalityIDField;
            }
            set {
                this.municipalityIDField = value;
                this.RaisePropertyChanged("MunicipalityID");
            }
        }
        
        /// <summary>
        /// Must be true for MunicipalityID to be written; an unset ID would otherwise go out as 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MunicipalityIDSpecified {
            get {
                return this.municipalityIDFieldSpecified;
            }
            set {
                this.municipalityIDFieldSpecified = value;
                this.RaisePropertyChanged("MunicipalityIDSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ResidenceCategoryType ResidenceCategory {
            get {
                return this.residenceCategoryField;
            }
            set {
                this.residenceCategoryField = value;
                this.RaisePropertyChanged("ResidenceCategory");
            }
        }
        
        /// <summary>
        /// Must be true for ResidenceCategory to be written. Without it an unset value would go out
        /// as B-annual, the first member.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResidenceCategorySpecified {
            get {
                return this.residenceCategoryFieldSpecified;
            }
            set {
                this.residenceCategoryFieldSpecified = value;
                this.RaisePropertyChanged("ResidenceCategorySpecified");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class SocialInsuranceIdentificationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <summary>
        /// A string Item is written as SV-AS-Number and an EmptyType1 as an empty unknown element;
        /// any other type makes serialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SV-AS-Number", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("unknown", typeof(EmptyType1), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class CivilStatusAndDateType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CivilStatusType statusField;
        
        private System.DateTime validAsOfField;
        
        private bool validAsOfFieldSpecified;
        
        /// <summary>
        /// Always written; an unset value is unknown, the first member.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CivilStatusType Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime ValidAsOf {
            get {
                return this.validAsOfField;
            }
            set {
                this.validAsOfField = value;
                this.RaisePropertyChanged("ValidAsOf");
            }
        }
        
        /// <summary>
        /// Must be true for ValidAsOf to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidAsOfSpecified {
            get {
                return this.validAsOfFieldSpecified;
            }
            set {
                this.validAsOfFieldSpecified = value;
                this.RaisePropertyChanged("ValidAsOfSpecified");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class WorkType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime entryDateField;
        
        private System.DateTime withdrawalDateField;
        
        private bool withdrawalDateFieldSpecified;
        
        private string activityRateField;
        
        private WorkingTimeType workingTimeField;
        
        private string leaveEntitlementField;
        
        /// <summary>
        /// Date only and always written; an unset value goes out as 0001-01-01.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime EntryDate {
            get {
                return this.entryDateField;
            }
            set {
                this.entryDateField = value;
                this.RaisePropertyChanged("EntryDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime WithdrawalDate {
            get {
                return this.withdrawalDateField;
            }
            set {
                this.withdrawalDateField = value;
                this.RaisePropertyChanged("WithdrawalDate");
            }
        }
        
        /// <summary>
        /// Must be true for WithdrawalDate to be written; leave it false while the person is still
        /// employed with no withdrawal date set.
        /// </summary>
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
        
        /// <summary>
        /// Held as text, so the caller supplies its exact form.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ActivityRate {
            get {
                return this.activityRateField;
            }
            set {
                this.activityRateField = value;
                this.RaisePropertyChanged("ActivityRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public WorkingTimeType WorkingTime {
            get {
                return this.workingTimeField;
            }
            set {
                this.workingTimeField = value;
                this.RaisePropertyChanged("WorkingTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LeaveEntitlement {
            get {
                return this.leaveEntitlementField;
            }
            set {
                this.leaveEntitlementField = value;
                this.RaisePropertyChanged("LeaveEntitlement");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class WorkingTimeType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <summary>
        /// A boxed decimal gives WeeklyHours, a string gives WeeklyLessons, and an EmptyType1 gives
        /// an empty Hourly element. Other numeric types such as int match none of these choices.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WeeklyHours", typeof(decimal), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("WeeklyLessons", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Hourly", typeof(EmptyType1), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    /// <summary>
    /// Has no members; each item is written as an empty TaxAtSourceSalary element inside its
    /// wrapper.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Both arrays are unwrapped: each item is its own TaxSalary or TaxAnnuity element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxSalariesType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TaxSalaryType[] taxSalaryField;
        
        private TaxAnnuityType[] taxAnnuityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TaxSalaryType[] TaxSalary {
            get {
                return this.taxSalaryField;
            }
            set {
                this.taxSalaryField = value;
                this.RaisePropertyChanged("TaxSalary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TaxAnnuityType[] TaxAnnuity {
            get {
                return this.taxAnnuityField;
            }
            set {
                this.taxAnnuityField = value;
                this.RaisePropertyChanged("TaxAnnuity");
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
    
    /// <summary>
    /// Same XML name as EmptyType but in the SalaryDeclaration namespace; markers in this namespace
    /// must use this type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="EmptyType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class EmptyType1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Members without XmlEnum are written by their C# names, so renaming one of them changes the
    /// XML. The last four are written by their XmlEnum text instead.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum CivilStatusType {
        
        unknown,
        
        single,
        
        married,
        
        widowed,
        
        divorced,
        
        separated,
        
        unmarried,
        
        [System.Xml.Serialization.XmlEnumAttribute("registeredPartnership")]
        RPRegisteredPartnership,
        
        [System.Xml.Serialization.XmlEnumAttribute("dissolvedPartnership")]
        DPRDissolvedPartnership,
        
        [System.Xml.Serialization.XmlEnumAttribute("partnershipDissolvedByDeath")]
        PErPartnerDeceased,
        
        /// <summary>
        /// Written as partnershipDissolvedByDeclarationOfLost, whatever its C# name reads as.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("partnershipDissolvedByDeclarationOfLost")]
        UNAdivorcedButYetToRemarry,
    }
    
    /// <summary>
    /// Only the XmlEnum text goes on the wire, e.g. CH is written as Swiss and ChefCadre as
    /// othersNotSwiss. B is the first member and thus the value of any unset field.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum ResidenceCategoryType {
        
        [System.Xml.Serialization.XmlEnumAttribute("B-annual")]
        B,
        
        [System.Xml.Serialization.XmlEnumAttribute("C-settled")]
        C,
        
        [System.Xml.Serialization.XmlEnumAttribute("Swiss")]
        CH,
        
        [System.Xml.Serialization.XmlEnumAttribute("Ci-annual")]
        Ci,
        
        [System.Xml.Serialization.XmlEnumAttribute("F-provisionallyAdmitted")]
        F,
        
        [System.Xml.Serialization.XmlEnumAttribute("G-crossBorder")]
        G,
        
        [System.Xml.Serialization.XmlEnumAttribute("L-shortTerm")]
        L,
        
        [System.Xml.Serialization.XmlEnumAttribute("N-asylumSeeker")]
        N,
        
        [System.Xml.Serialization.XmlEnumAttribute("S-protectionNeeded")]
        S,
        
        [System.Xml.Serialization.XmlEnumAttribute("othersNotSwiss")]
        ChefCadre,
    }
    
    /// <summary>
    /// No XmlEnum: these C# names are the XML text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum PayAgreementType {
        
        GQ,
        
        NQ,
        
        WNQ,
        
        AbsentWithoutJustification,
    }
    
    /// <summary>
    /// Same values and XML type name as LanguageCodeType1, but in the container namespace; the two
    /// enums are not interchangeable in XML.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public enum LanguageCodeType {
        
        de,
        
        fr,
        
        it,
        
        en,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LanguageCodeType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum LanguageCodeType1 {
        
        de,
        
        fr,
        
        it,
        
        en,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum QualityLevelType {
        
        Error,
        
        Warning,
        
        Information,
    }
    
    /// <summary>
    /// The same cantons as CantonAndEXType in the same order, so AG through ZH share their numeric
    /// values (ZH is 25 in both). CantonAndEXType has EX as 26 in addition, which has no
    /// counterpart here.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum CantonAddressType {
        
        AG,
        
        AI,
        
        AR,
        
        BE,
        
        BL,
        
        BS,
        
        FR,
        
        GE,
        
        GL,
        
        GR,
        
        JU,
        
        LU,
        
        NE,
        
        NW,
        
        OW,
        
        SG,
        
        SH,
        
        SO,
        
        SZ,
        
        TG,
        
        TI,
        
        UR,
        
        VD,
        
        VS,
        
        ZG,
        
        ZH,
    }
    
    /// <summary>
    /// EX is the only member beyond CantonAddressType; casting 26 into CantonAddressType yields a
    /// value the serializer cannot write.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum CantonAndEXType {
        
        AG,
        
        AI,
        
        AR,
        
        BE,
        
        BL,
        
        BS,
        
        FR,
        
        GE,
        
        GL,
        
        GR,
        
        JU,
        
        LU,
        
        NE,
        
        NW,
        
        OW,
        
        SG,
        
        SH,
        
        SO,
        
        SZ,
        
        TG,
        
        TI,
        
        UR,
        
        VD,
        
        VS,
        
        ZG,
        
        ZH,
        
        EX,
    }
    
    /// <summary>
    /// A choice-identifier enum: each value's XML text must equal the element name it selects, e.g.
    /// BVGLPPCodeMissing selects Missing.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum ItemsChoiceType2 {
        
        ValidAsOf,
        
        EmployeeContribution,
        
        [System.Xml.Serialization.XmlEnumAttribute("Missing")]
        BVGLPPCodeMissing,
        
        [System.Xml.Serialization.XmlEnumAttribute("NoContributionsAvailable")]
        ContributionNotAvailable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        ValidityIsUnkown,
        
        EmployerContribution,
        
        [System.Xml.Serialization.XmlEnumAttribute("ThirdPartyContribution")]
        BVGLPPContributionPercentageSharedByThirdParty,
    }
    
    /// <summary>
    /// Members are declared with the base type, so an Entry, Mutation or Withdrawal instance of a
    /// derived type is written with xsi:type; this is allowed by the XmlInclude list on
    /// DeclarationCategoryDetailBaseType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-DeclarationCategoryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSDeclarationCategoryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DeclarationCategoryDetailBaseType entryField;
        
        /// <summary>
        /// Unwrapped: one Mutation element per item.
        /// </summary>
        private DeclarationCategoryDetailBaseType[] mutationField;
        
        private DeclarationCategoryDetailBaseType withdrawalField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeclarationCategoryDetailBaseType Entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
                this.RaisePropertyChanged("Entry");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DeclarationCategoryDetailBaseType[] Mutation {
            get {
                return this.mutationField;
            }
            set {
                this.mutationField = value;
                this.RaisePropertyChanged("Mutation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DeclarationCategoryDetailBaseType Withdrawal {
            get {
                return this.withdrawalField;
            }
            set {
                this.withdrawalField = value;
                this.RaisePropertyChanged("Withdrawal");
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
    
    /// <summary>
    /// Unlike AHVAVSDeclarationCategoryType, these members are declared with the derived types, so
    /// each carries its own Reason.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class DeclarationCategoryGeneralType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DeclarationCategoryDetailEntryType entryField;
        
        private DeclarationCategoryDetailMutationType[] mutationField;
        
        private DeclarationCategoryDetailWithdrawalType withdrawalField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeclarationCategoryDetailEntryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeclarationCategoryDetailMutationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeclarationCategoryDetailWithdrawalType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class DeclarationCategoryDetailBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime validAsOfField;
        
        /// <summary>
        /// Date only and always written; derived types add Reason after it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime ValidAsOf {
            get {
                return this.validAsOfField;
            }
            set {
                this.validAsOfField = value;
                this.RaisePropertyChanged("ValidAsOf");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class DeclarationCategoryDetailEntryType : DeclarationCategoryDetailBaseType {
        
        private DeclarationCategoryReasonEntryType reasonField;
        
        /// <summary>
        /// Always written, as EmployeeCompany when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeclarationCategoryReasonEntryType Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
                this.RaisePropertyChanged("Reason");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class DeclarationCategoryDetailMutationType : DeclarationCategoryDetailBaseType {
        
        private DeclarationCategoryReasonMutationType reasonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeclarationCategoryReasonMutationType Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
                this.RaisePropertyChanged("Reason");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class DeclarationCategoryDetailWithdrawalType : DeclarationCategoryDetailBaseType {
        
        private DeclarationCategoryReasonWithdrawalType reasonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeclarationCategoryReasonWithdrawalType Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
                this.RaisePropertyChanged("Reason");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum DeclarationCategoryReasonEntryType {
        
        EmployeeCompany,
        
        CantonChange,
        
        Other,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum DeclarationCategoryReasonMutationType {
        
        CivilState,
        
        Residence,
        
        ChurchTax,
        
        PartnerWork,
        
        PartnerWork_IT,
        
        Sideline,
        
        ActivityRate,
        
        Other,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum DeclarationCategoryReasonWithdrawalType {
        
        EmployeeCompany,
        
        CantonChange,
        
        Naturalization,
        
        Temporary,
        
        Other,
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class FAKCAFFamilyIncomeSupplementType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <summary>
        /// A boxed decimal gives FAKCAFFamilyIncomeSupplementAmount, a detail object gives
        /// FAKCAFFamilyIncomeSupplementDetail, and an EmptyType1 gives None.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FAKCAFFamilyIncomeSupplementAmount", typeof(decimal), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("FAKCAFFamilyIncomeSupplementDetail", typeof(FAKCAFFamilyIncomeSupplementDetailType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("None", typeof(EmptyType1), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class FAKCAFFamilyIncomeSupplementDetailType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FamilyIncomePerChildType[] familyIncomePerChildrenField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FamilyIncomePerChild", IsNullable=false)]
        public FamilyIncomePerChildType[] FamilyIncomePerChildren {
            get {
                return this.familyIncomePerChildrenField;
            }
            set {
                this.familyIncomePerChildrenField = value;
                this.RaisePropertyChanged("FamilyIncomePerChildren");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class FamilyIncomePerChildType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string lastnameField;
        
        private string firstnameField;
        
        private string sVASNumberField;
        
        private System.DateTime dateOfBirthField;
        
        private bool dateOfBirthFieldSpecified;
        
        private SexType sexField;
        
        private bool sexFieldSpecified;
        
        private TimePeriodType familyIncomePerChildPeriodField;
        
        private decimal familyIncomeField;
        
        private decimal familyIncomeSupplementSingularField;
        
        private bool familyIncomeSupplementSingularFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
                this.RaisePropertyChanged("Lastname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
                this.RaisePropertyChanged("Firstname");
            }
        }
        
        /// <summary>
        /// Written as SV-AS-Number; the C# name can change but this string cannot.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SV-AS-Number", Order=2)]
        public string SVASNumber {
            get {
                return this.sVASNumberField;
            }
            set {
                this.sVASNumberField = value;
                this.RaisePropertyChanged("SVASNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
                this.RaisePropertyChanged("DateOfBirth");
            }
        }
        
        /// <summary>
        /// Must be true for DateOfBirth to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateOfBirthSpecified {
            get {
                return this.dateOfBirthFieldSpecified;
            }
            set {
                this.dateOfBirthFieldSpecified = value;
                this.RaisePropertyChanged("DateOfBirthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SexType Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
                this.RaisePropertyChanged("Sex");
            }
        }
        
        /// <summary>
        /// Must be true for Sex to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SexSpecified {
            get {
                return this.sexFieldSpecified;
            }
            set {
                this.sexFieldSpecified = value;
                this.RaisePropertyChanged("SexSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TimePeriodType FamilyIncomePerChildPeriod {
            get {
                return this.familyIncomePerChildPeriodField;
            }
            set {
                this.familyIncomePerChildPeriodField = value;
                this.RaisePropertyChanged("FamilyIncomePerChildPeriod");
            }
        }
        
        /// <summary>
        /// Always written, as 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal FamilyIncome {
            get {
                return this.familyIncomeField;
            }
            set {
                this.familyIncomeField = value;
                this.RaisePropertyChanged("FamilyIncome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal FamilyIncomeSupplementSingular {
            get {
                return this.familyIncomeSupplementSingularField;
            }
            set {
                this.familyIncomeSupplementSingularField = value;
                this.RaisePropertyChanged("FamilyIncomeSupplementSingular");
            }
        }
        
        /// <summary>
        /// Must be true for FamilyIncomeSupplementSingular to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilyIncomeSupplementSingularSpecified {
            get {
                return this.familyIncomeSupplementSingularFieldSpecified;
            }
            set {
                this.familyIncomeSupplementSingularFieldSpecified = value;
                this.RaisePropertyChanged("FamilyIncomeSupplementSingularSpecified");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TotalFAKCAFPerCantonType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CantonAndEXType cantonField;
        
        private decimal totalFAKCAFContributorySalaryField;
        
        private decimal totalFAKCAFFamilyIncomeSupplementField;
        
        private bool totalFAKCAFFamilyIncomeSupplementFieldSpecified;
        
        /// <summary>
        /// Uses CantonAndEXType, so EX is allowed here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CantonAndEXType Canton {
            get {
                return this.cantonField;
            }
            set {
                this.cantonField = value;
                this.RaisePropertyChanged("Canton");
            }
        }
        
        /// <summary>
        /// Element name TotalFAK-CAF-ContributorySalary; always written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TotalFAK-CAF-ContributorySalary", Order=1)]
        public decimal TotalFAKCAFContributorySalary {
            get {
                return this.totalFAKCAFContributorySalaryField;
            }
            set {
                this.totalFAKCAFContributorySalaryField = value;
                this.RaisePropertyChanged("TotalFAKCAFContributorySalary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalFAK-CAF-FamilyIncomeSupplement", Order=2)]
        public decimal TotalFAKCAFFamilyIncomeSupplement {
            get {
                return this.totalFAKCAFFamilyIncomeSupplementField;
            }
            set {
                this.totalFAKCAFFamilyIncomeSupplementField = value;
                this.RaisePropertyChanged("TotalFAKCAFFamilyIncomeSupplement");
            }
        }
        
        /// <summary>
        /// Must be true for TotalFAKCAFFamilyIncomeSupplement to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalFAKCAFFamilyIncomeSupplementSpecified {
            get {
                return this.totalFAKCAFFamilyIncomeSupplementFieldSpecified;
            }
            set {
                this.totalFAKCAFFamilyIncomeSupplementFieldSpecified = value;
                this.RaisePropertyChanged("TotalFAKCAFFamilyIncomeSupplementSpecified");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class FAKCAFTotalsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TotalFAKCAFPerCantonType[] totalFAKCAFPerCantonField;
        
        private string institutionIDRefField;
        
        /// <summary>
        /// Unwrapped: one TotalFAK-CAF-PerCanton element per item. Compare FAKCAFSuccessType, where
        /// the same items sit in a wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TotalFAK-CAF-PerCanton", Order=0)]
        public TotalFAKCAFPerCantonType[] TotalFAKCAFPerCanton {
            get {
                return this.totalFAKCAFPerCantonField;
            }
            set {
                this.totalFAKCAFPerCantonField = value;
                this.RaisePropertyChanged("TotalFAKCAFPerCanton");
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
    
    /// <summary>
    /// All six totals lack a Specified partner, so each is always written, as 0 when unset.
    /// XmlInclude admits AHVAVSTotalsType where this type is declared.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSTotalsType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSTotalsConsumerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal totalAHVAVSIncomesField;
        
        private decimal totalAHVAVSOpenField;
        
        private decimal totalALVACIncomesField;
        
        private decimal totalALVACOpenField;
        
        private decimal totalALVZACSIncomesField;
        
        private decimal totalFLGLFAIncomesField;
        
        [System.Xml.Serialization.XmlElementAttribute("Total-AHV-AVS-Incomes", Order=0)]
        public decimal TotalAHVAVSIncomes {
            get {
                return this.totalAHVAVSIncomesField;
            }
            set {
                this.totalAHVAVSIncomesField = value;
                this.RaisePropertyChanged("TotalAHVAVSIncomes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-AHV-AVS-Open", Order=1)]
        public decimal TotalAHVAVSOpen {
            get {
                return this.totalAHVAVSOpenField;
            }
            set {
                this.totalAHVAVSOpenField = value;
                this.RaisePropertyChanged("TotalAHVAVSOpen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-ALV-AC-Incomes", Order=2)]
        public decimal TotalALVACIncomes {
            get {
                return this.totalALVACIncomesField;
            }
            set {
                this.totalALVACIncomesField = value;
                this.RaisePropertyChanged("TotalALVACIncomes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-ALV-AC-Open", Order=3)]
        public decimal TotalALVACOpen {
            get {
                return this.totalALVACOpenField;
            }
            set {
                this.totalALVACOpenField = value;
                this.RaisePropertyChanged("TotalALVACOpen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-ALVZ-ACS-Incomes", Order=4)]
        public decimal TotalALVZACSIncomes {
            get {
                return this.totalALVZACSIncomesField;
            }
            set {
                this.totalALVZACSIncomesField = value;
                this.RaisePropertyChanged("TotalALVZACSIncomes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-FLG-LFA-Incomes", Order=5)]
        public decimal TotalFLGLFAIncomes {
            get {
                return this.totalFLGLFAIncomesField;
            }
            set {
                this.totalFLGLFAIncomesField = value;
                this.RaisePropertyChanged("TotalFLGLFAIncomes");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSTotalsType : AHVAVSTotalsConsumerType {
        
        private string institutionIDRefField;
        
        /// <summary>
        /// The attribute is the only addition; the six totals are still written as elements.
        /// </summary>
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSSummaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Always written, as 0 when unset.
        /// </summary>
        private int numberOfPersonTagsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int NumberOfPersonTags {
            get {
                return this.numberOfPersonTagsField;
            }
            set {
                this.numberOfPersonTagsField = value;
                this.RaisePropertyChanged("NumberOfPersonTags");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AHVAVSPersonsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AHVAVSPersonResultType[] personField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AHVAVSPersonResultType[] Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
                this.RaisePropertyChanged("Person");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AHVAVSPersonResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string employeeNumberField;
        
        private string lastnameField;
        
        private string firstnameField;
        
        private AHVAVSDeclarationCategoryType declarationCategoryField;
        
        private NotificationType[] infoField;
        
        private NotificationType[] warningField;
        
        private ProcessType processField;
        
        private ProofOfInsuranceType proofOfInsuranceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EmployeeNumber {
            get {
                return this.employeeNumberField;
            }
            set {
                this.employeeNumberField = value;
                this.RaisePropertyChanged("EmployeeNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
                this.RaisePropertyChanged("Lastname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
                this.RaisePropertyChanged("Firstname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AHVAVSDeclarationCategoryType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
                this.RaisePropertyChanged("DeclarationCategory");
            }
        }
        
        /// <summary>
        /// Info and Warning here are unwrapped NotificationType elements. The container result
        /// types use wrapped NotificationType1 lists instead.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
            }
        }
        
        /// <summary>
        /// No Specified partner: always written, so an unset value reports Accepted, the first
        /// member.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ProcessType Process {
            get {
                return this.processField;
            }
            set {
                this.processField = value;
                this.RaisePropertyChanged("Process");
            }
        }
        
        /// <summary>
        /// This element is written in the SalaryDeclaration namespace, unlike its siblings, which
        /// take the container namespace of this type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration", Order=7)]
        public ProofOfInsuranceType ProofOfInsurance {
            get {
                return this.proofOfInsuranceField;
            }
            set {
                this.proofOfInsuranceField = value;
                this.RaisePropertyChanged("ProofOfInsurance");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class ProofOfInsuranceType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ParticularsType particularsField;
        
        private System.DateTime entryDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ParticularsType Particulars {
            get {
                return this.particularsField;
            }
            set {
                this.particularsField = value;
                this.RaisePropertyChanged("Particulars");
            }
        }
        
        /// <summary>
        /// Date only and always written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime EntryDate {
            get {
                return this.entryDateField;
            }
            set {
                this.entryDateField = value;
                this.RaisePropertyChanged("EntryDate");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourcePersonsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TaxAtSourcePersonType[] personField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TaxAtSourcePersonType[] Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
                this.RaisePropertyChanged("Person");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourcePersonType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string employeeNumberField;
        
        private string lastnameField;
        
        private string firstnameField;
        
        private NotificationType[] infoField;
        
        private NotificationType[] warningField;
        
        private TaxAtSourceSalaryConsumerType[] taxAtSourceSalariesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EmployeeNumber {
            get {
                return this.employeeNumberField;
            }
            set {
                this.employeeNumberField = value;
                this.RaisePropertyChanged("EmployeeNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
                this.RaisePropertyChanged("Lastname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
                this.RaisePropertyChanged("Firstname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
            }
        }
        
        /// <summary>
        /// Wrapper TaxAtSourceSalaries with TaxAtSourceSalary items.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TaxAtSourceSalary", IsNullable=false)]
        public TaxAtSourceSalaryConsumerType[] TaxAtSourceSalaries {
            get {
                return this.taxAtSourceSalariesField;
            }
            set {
                this.taxAtSourceSalariesField = value;
                this.RaisePropertyChanged("TaxAtSourceSalaries");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourceSalaryConsumerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CorrectionResultType[] correctionField;
        
        /// <summary>
        /// Unwrapped: one Correction element per item.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CorrectionResultType[] Correction {
            get {
                return this.correctionField;
            }
            set {
                this.correctionField = value;
                this.RaisePropertyChanged("Correction");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BaseCustomerIdentificationMultiConsumerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string insuranceIDField;
        
        private string insuranceCompanyNameField;
        
        private string customerIdentityField;
        
        private string contractIdentityField;
        
        private string commentField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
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
    
    /// <summary>
    /// Same elements as BaseCustomerIdentificationMultiConsumerType plus the institutionID
    /// attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class GenericCustomerIdentificationMultiType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string insuranceIDField;
        
        private string insuranceCompanyNameField;
        
        private string customerIdentityField;
        
        private string contractIdentityField;
        
        private string commentField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
            }
        }
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-CustomerIdentificationMultiType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPCustomerIdentificationMultiType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string insuranceIDField;
        
        private string insuranceCompanyNameField;
        
        private string customerIdentityField;
        
        private string contractIdentityField;
        
        private System.DateTime generalValidAsOfField;
        
        private bool generalValidAsOfFieldSpecified;
        
        private string payrollUnitField;
        
        private string commentField;
        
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
        
        /// <summary>
        /// Date only, written only when GeneralValidAsOfSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=4)]
        public System.DateTime GeneralValidAsOf {
            get {
                return this.generalValidAsOfField;
            }
            set {
                this.generalValidAsOfField = value;
                this.RaisePropertyChanged("GeneralValidAsOf");
            }
        }
        
        /// <summary>
        /// Must be true for GeneralValidAsOf to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeneralValidAsOfSpecified {
            get {
                return this.generalValidAsOfFieldSpecified;
            }
            set {
                this.generalValidAsOfFieldSpecified = value;
                this.RaisePropertyChanged("GeneralValidAsOfSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string PayrollUnit {
            get {
                return this.payrollUnitField;
            }
            set {
                this.payrollUnitField = value;
                this.RaisePropertyChanged("PayrollUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
            }
        }
        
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
    
    /// <summary>
    /// XML type name FAK-CAF-CustomerIdentificationBaseType. XmlInclude admits both derived types
    /// where this base is declared.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFCustomerIdentificationConsumerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFCustomerIdentificationType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-CustomerIdentificationBaseType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class FAKCAFCustomerIdentificationBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fAKCAFBranchNumberField;
        
        private string fAKCAFCustomerNumberField;
        
        private string fAKCAFSubNumberField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-BranchNumber", Order=0)]
        public string FAKCAFBranchNumber {
            get {
                return this.fAKCAFBranchNumberField;
            }
            set {
                this.fAKCAFBranchNumberField = value;
                this.RaisePropertyChanged("FAKCAFBranchNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-CustomerNumber", Order=1)]
        public string FAKCAFCustomerNumber {
            get {
                return this.fAKCAFCustomerNumberField;
            }
            set {
                this.fAKCAFCustomerNumberField = value;
                this.RaisePropertyChanged("FAKCAFCustomerNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-SubNumber", Order=2)]
        public string FAKCAFSubNumber {
            get {
                return this.fAKCAFSubNumberField;
            }
            set {
                this.fAKCAFSubNumberField = value;
                this.RaisePropertyChanged("FAKCAFSubNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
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
    
    /// <summary>
    /// Adds nothing; its separate type is what Institution in FAKCAFIdentificationType refers to.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class FAKCAFCustomerIdentificationConsumerType : FAKCAFCustomerIdentificationBaseType {
    }
    
    /// <summary>
    /// Same elements as the base plus the institutionID attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class FAKCAFCustomerIdentificationType : FAKCAFCustomerIdentificationBaseType {
        
        private string institutionIDField;
        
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
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceCustomerIdentificationConsumerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceCustomerIdentificationType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCustomerIdentificationBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CantonAddressType cantonIDField;
        
        private string customerIdentityField;
        
        private string payrollUnitField;
        
        private string commentField;
        
        /// <summary>
        /// Always written, as AG when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CantonAddressType CantonID {
            get {
                return this.cantonIDField;
            }
            set {
                this.cantonIDField = value;
                this.RaisePropertyChanged("CantonID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CustomerIdentity {
            get {
                return this.customerIdentityField;
            }
            set {
                this.customerIdentityField = value;
                this.RaisePropertyChanged("CustomerIdentity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PayrollUnit {
            get {
                return this.payrollUnitField;
            }
            set {
                this.payrollUnitField = value;
                this.RaisePropertyChanged("PayrollUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCustomerIdentificationConsumerType : TaxAtSourceCustomerIdentificationBaseType {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCustomerIdentificationType : TaxAtSourceCustomerIdentificationBaseType {
        
        private string institutionIDField;
        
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
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class CustomerIdentificationBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string insuranceIDField;
        
        private string customerIdentityField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CustomerIdentity {
            get {
                return this.customerIdentityField;
            }
            set {
                this.customerIdentityField = value;
                this.RaisePropertyChanged("CustomerIdentity");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCorrectionBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCategoryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        /// <summary>
        /// Three of these choices are strings, so the element name cannot come from Item's type. It
        /// comes from ItemElementName, which defaults to CategoryPredefined and must be set with
        /// every string Item.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CategoryPredefined", typeof(CategoryPredefinedType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CategoryEmployeeParticipation", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("FreeTextEmployeeParticipation", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSourceCode", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.RaisePropertyChanged("ItemElementName");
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
    
    /// <summary>
    /// Values must match the element names in TaxAtSourceCategoryType.Item exactly; renaming one
    /// breaks that mapping.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum ItemChoiceType1 {
        
        CategoryPredefined,
        
        CategoryEmployeeParticipation,
        
        FreeTextEmployeeParticipation,
        
        TaxAtSourceCode,
    }
    
    /// <summary>
    /// No XmlEnum: these names are the element names they select.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum ItemChoiceType {
        
        Annuity,
        
        WorkOrCompensatory,
        
        WorkOrCompensatoryAndAnnuity,
    }
    
    /// <summary>
    /// The XmlEnum texts must equal the element names they select.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum ItemsChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("BVG-LPP-PeriodBasis")]
        BVGLPPPeriodBasis,
        
        [System.Xml.Serialization.XmlEnumAttribute("BVG-LPP-PeriodContributorySalary")]
        BVGLPPPeriodContributorySalary,
        
        EmployeePeriodContribution,
        
        EmployerPeriodContribution,
        
        ThirdPartyPeriodContribution,
    }
    
    /// <summary>
    /// The XmlEnum texts must equal the element names they select.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum ItemsChoiceType1 {
        
        [System.Xml.Serialization.XmlEnumAttribute("BVG-LPP-PeriodBasisTotal")]
        BVGLPPPeriodBasisTotal,
        
        [System.Xml.Serialization.XmlEnumAttribute("BVG-LPP-PeriodContributorySalaryTotal")]
        BVGLPPPeriodContributorySalaryTotal,
        
        EmployeePeriodContributionTotal,
        
        EmployerPeriodContributionTotal,
        
        ThirdPartyPeriodContributionTotal,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum EmploymentType {
        
        Employed,
        
        SelfEmployed,
    }
    
    /// <summary>
    /// XmlInclude admits the four minimal result types, and through their own XmlInclude lists
    /// their descendants, where this base is declared.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticMinimalResultStateType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ResultStateBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AddresseeContextType addresseeContextField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AddresseeContextType AddresseeContext {
            get {
                return this.addresseeContextField;
            }
            set {
                this.addresseeContextField = value;
                this.RaisePropertyChanged("AddresseeContext");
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
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceResultSuccessType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourceMinimalResultStateType : ResultStateBaseType {
        
        private TaxAtSourceCustomerIdentificationConsumerType institutionField;
        
        /// <summary>
        /// Written after the inherited AddresseeContext.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TaxAtSourceCustomerIdentificationConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
                this.RaisePropertyChanged("Institution");
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPSuccessType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class BVGLPPMinimalResultStateType : ResultStateBaseType {
        
        private BVGLPPCustomerIdentificationMultiType institutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BVGLPPCustomerIdentificationMultiType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
                this.RaisePropertyChanged("Institution");
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFSuccessType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class FAKCAFMinimalResultStateType : ResultStateBaseType {
        
        private FAKCAFCustomerIdentificationType institutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FAKCAFCustomerIdentificationType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
                this.RaisePropertyChanged("Institution");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AHVAVSProcessingType : AHVAVSMinimalResultStateType {
        
        private System.DateTime expectedAvailabilityField;
        
        private bool expectedAvailabilityFieldSpecified;
        
        /// <summary>
        /// Date only, written only when ExpectedAvailabilitySpecified is true.
        /// </summary>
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
        
        /// <summary>
        /// Must be true for ExpectedAvailability to be written.
        /// </summary>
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class FAKCAFProcessingType : FAKCAFMinimalResultStateType {
        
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class FAKCAFSuccessType : FAKCAFMinimalResultStateType {
        
        private TotalFAKCAFPerCantonType[] fAKCAFQuittanceWithoutCompletionField;
        
        /// <summary>
        /// Wrapper FAKCAFQuittanceWithoutCompletion with one TotalFAK-CAF-PerCanton element per
        /// item.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TotalFAK-CAF-PerCanton", IsNullable=false)]
        public TotalFAKCAFPerCantonType[] FAKCAFQuittanceWithoutCompletion {
            get {
                return this.fAKCAFQuittanceWithoutCompletionField;
            }
            set {
                this.fAKCAFQuittanceWithoutCompletionField = value;
                this.RaisePropertyChanged("FAKCAFQuittanceWithoutCompletion");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class BVGLPPSuccessType : BVGLPPMinimalResultStateType {
        
        private BVGLPPStaffResultType staffField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BVGLPPStaffResultType Staff {
            get {
                return this.staffField;
            }
            set {
                this.staffField = value;
                this.RaisePropertyChanged("Staff");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class BVGLPPStaffResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ContributionsPersonType[] identifiedField;
        
        private ContributionsPersonType[] unknownField;
        
        private ContributionsPersonType[] missingField;
        
        /// <summary>
        /// The three lists are unwrapped; an empty or null list writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ContributionsPersonType[] Identified {
            get {
                return this.identifiedField;
            }
            set {
                this.identifiedField = value;
                this.RaisePropertyChanged("Identified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ContributionsPersonType[] Unknown {
            get {
                return this.unknownField;
            }
            set {
                this.unknownField = value;
                this.RaisePropertyChanged("Unknown");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ContributionsPersonType[] Missing {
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ContributionsPersonType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SocialInsuranceIdentificationType socialInsuranceIdentificationField;
        
        private string lastnameField;
        
        private string firstnameField;
        
        private BVGLPPContributionType[] contributionsField;
        
        private NotificationType[] infoField;
        
        private NotificationType[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SocialInsuranceIdentificationType SocialInsuranceIdentification {
            get {
                return this.socialInsuranceIdentificationField;
            }
            set {
                this.socialInsuranceIdentificationField = value;
                this.RaisePropertyChanged("SocialInsuranceIdentification");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
                this.RaisePropertyChanged("Lastname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
                this.RaisePropertyChanged("Firstname");
            }
        }
        
        /// <summary>
        /// Wrapper Contributions with one Contribution element per item.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Contribution", IsNullable=false)]
        public BVGLPPContributionType[] Contributions {
            get {
                return this.contributionsField;
            }
            set {
                this.contributionsField = value;
                this.RaisePropertyChanged("Contributions");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    /// <summary>
    /// Adds no members; XmlInclude admits the processing and success types where this is declared.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticSuccessType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class StatisticMinimalResultStateType : ResultStateBaseType {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class StatisticProcessingType : StatisticMinimalResultStateType {
        
        private System.DateTime expectedAvailabilityField;
        
        private bool expectedAvailabilityFieldSpecified;
        
        /// <summary>
        /// Date only, written only when ExpectedAvailabilitySpecified is true.
        /// </summary>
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
        
        /// <summary>
        /// Must be true for ExpectedAvailability to be written.
        /// </summary>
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class StatisticSuccessType : StatisticMinimalResultStateType {
        
        private StatisticQuittanceType statisticQuittanceWithoutCompletionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StatisticQuittanceType StatisticQuittanceWithoutCompletion {
            get {
                return this.statisticQuittanceWithoutCompletionField;
            }
            set {
                this.statisticQuittanceWithoutCompletionField = value;
                this.RaisePropertyChanged("StatisticQuittanceWithoutCompletion");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class StatisticQuittanceType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int numberOfPersonTagsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int NumberOfPersonTags {
            get {
                return this.numberOfPersonTagsField;
            }
            set {
                this.numberOfPersonTagsField = value;
                this.RaisePropertyChanged("NumberOfPersonTags");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourceResultSuccessType : TaxAtSourceMinimalResultStateType {
        
        private object[] itemsField;
        
        /// <summary>
        /// A mixed sequence: each item is written as Correction or Reversal according to its type,
        /// in array order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Correction", typeof(CorrectionResultType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Reversal", typeof(ReversalResultType), Order=0)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class CorrectionResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <summary>
        /// One of two elements chosen by runtime type; null writes neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Reversal", typeof(ReversalResultType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ReversalResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string monthField;
        
        private TaxAtSourceOldNewResultType oldField;
        
        private TaxAtSourceOldNewResultType newField;
        
        private NotificationType[] commentField;
        
        /// <summary>
        /// Held as text, so the caller supplies its exact form.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
                this.RaisePropertyChanged("Month");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TaxAtSourceOldNewResultType Old {
            get {
                return this.oldField;
            }
            set {
                this.oldField = value;
                this.RaisePropertyChanged("Old");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TaxAtSourceOldNewResultType New {
            get {
                return this.newField;
            }
            set {
                this.newField = value;
                this.RaisePropertyChanged("New");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NotificationType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourceOldNewResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DeclarationCategoryType declarationCategoryField;
        
        private TaxAtSourceCategoryType taxAtSourceCategoryField;
        
        private decimal taxableEarningField;
        
        private bool taxableEarningFieldSpecified;
        
        private decimal ascertainedTaxableEarningField;
        
        private bool ascertainedTaxableEarningFieldSpecified;
        
        private decimal taxAtSourceField;
        
        private bool taxAtSourceFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeclarationCategoryType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
                this.RaisePropertyChanged("DeclarationCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TaxAtSourceCategoryType TaxAtSourceCategory {
            get {
                return this.taxAtSourceCategoryField;
            }
            set {
                this.taxAtSourceCategoryField = value;
                this.RaisePropertyChanged("TaxAtSourceCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal TaxableEarning {
            get {
                return this.taxableEarningField;
            }
            set {
                this.taxableEarningField = value;
                this.RaisePropertyChanged("TaxableEarning");
            }
        }
        
        /// <summary>
        /// Must be true for TaxableEarning to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxableEarningSpecified {
            get {
                return this.taxableEarningFieldSpecified;
            }
            set {
                this.taxableEarningFieldSpecified = value;
                this.RaisePropertyChanged("TaxableEarningSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal AscertainedTaxableEarning {
            get {
                return this.ascertainedTaxableEarningField;
            }
            set {
                this.ascertainedTaxableEarningField = value;
                this.RaisePropertyChanged("AscertainedTaxableEarning");
            }
        }
        
        /// <summary>
        /// Must be true for AscertainedTaxableEarning to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AscertainedTaxableEarningSpecified {
            get {
                return this.ascertainedTaxableEarningFieldSpecified;
            }
            set {
                this.ascertainedTaxableEarningFieldSpecified = value;
                this.RaisePropertyChanged("AscertainedTaxableEarningSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal TaxAtSource {
            get {
                return this.taxAtSourceField;
            }
            set {
                this.taxAtSourceField = value;
                this.RaisePropertyChanged("TaxAtSource");
            }
        }
        
        /// <summary>
        /// Must be true for TaxAtSource to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxAtSourceSpecified {
            get {
                return this.taxAtSourceFieldSpecified;
            }
            set {
                this.taxAtSourceFieldSpecified = value;
                this.RaisePropertyChanged("TaxAtSourceSpecified");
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
    
    /// <summary>
    /// Element chosen by Item's runtime type. Info and Warning are wrapped NotificationType1 lists,
    /// where null omits the wrapper and an empty array writes it empty. The other salary result
    /// types below follow the same pattern.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSReducedSalaryResultType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AHVAVSSalaryResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private NotificationType1[] infoField;
        
        private NotificationType1[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(AHVAVSSuccessType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(AHVAVSProcessingType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    /// <summary>
    /// Adds no members; it exists so the reduced form can be written with its own xsi:type where
    /// the base is declared.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AHVAVSReducedSalaryResultType : AHVAVSSalaryResultType {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAReducedSalaryResultType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGLAASalaryResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private NotificationType1[] infoField;
        
        private NotificationType1[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(UVGLAASuccessType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(UVGLAAProcessingType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    /// <summary>
    /// Adds no members; written with its own xsi:type where UVGLAASalaryResultType is declared.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGLAAReducedSalaryResultType : UVGLAASalaryResultType {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACReducedSalaryResultType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGZLAACSalaryResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private NotificationType1[] infoField;
        
        private NotificationType1[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(UVGZLAACSuccessType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(UVGZLAACProcessingType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    /// <summary>
    /// Adds no members; written with its own xsi:type where UVGZLAACSalaryResultType is declared.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGZLAACReducedSalaryResultType : UVGZLAACSalaryResultType {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCReducedSalaryResultType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class KTGAMCSalaryResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private NotificationType1[] infoField;
        
        private NotificationType1[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(KTGAMCSuccessType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(KTGAMCProcessingType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    /// <summary>
    /// Adds no members; written with its own xsi:type where KTGAMCSalaryResultType is declared.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class KTGAMCReducedSalaryResultType : KTGAMCSalaryResultType {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPReducedSalaryResultType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class BVGLPPSalaryResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private NotificationType1[] infoField;
        
        private NotificationType1[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(BVGLPPSuccessType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(BVGLPPProcessingType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    /// <summary>
    /// Adds no members; written with its own xsi:type where BVGLPPSalaryResultType is declared.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class BVGLPPReducedSalaryResultType : BVGLPPSalaryResultType {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFReducedSalaryResultType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class FAKCAFSalaryResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private NotificationType1[] infoField;
        
        private NotificationType1[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(FAKCAFSuccessType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(FAKCAFProcessingType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    /// <summary>
    /// Adds no members; written with its own xsi:type where FAKCAFSalaryResultType is declared.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class FAKCAFReducedSalaryResultType : FAKCAFSalaryResultType {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceReducedSalaryResultType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourceSalaryResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private NotificationType1[] infoField;
        
        private NotificationType1[] warningField;
        
        /// <summary>
        /// Success here is TaxAtSourceResultSuccessType, which can carry a mixed list of
        /// corrections and reversals.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(TaxAtSourceResultSuccessType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(TaxAtSourceProcessingType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    /// <summary>
    /// Adds no members; written with its own xsi:type where TaxAtSourceSalaryResultType is
    /// declared.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class TaxAtSourceReducedSalaryResultType : TaxAtSourceSalaryResultType {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticReducedSalaryResultType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class StatisticSalaryResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private NotificationType1[] infoField;
        
        private NotificationType1[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(StatisticSuccessType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(StatisticProcessingType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ErrorResponse", typeof(ErrorResponseType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AwaitCorrectionFromCompany", typeof(AwaitCorrectionFromCompanyType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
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
    
    /// <summary>
    /// Adds no members; written with its own xsi:type where StatisticSalaryResultType is declared.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class StatisticReducedSalaryResultType : StatisticSalaryResultType {
    }
    
    /// <summary>
    /// GrossIncome and NetIncome have no Specified partner and are always written. The other
    /// decimals appear only when their Specified flag is true.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType periodField;
        
        private decimal incomeField;
        
        private bool incomeFieldSpecified;
        
        private FringeBenefitsType fringeBenefitsField;
        
        private SortSumType sporadicBenefitsField;
        
        private SortSumType capitalPaymentField;
        
        private decimal ownershipRightField;
        
        private bool ownershipRightFieldSpecified;
        
        private decimal boardOfDirectorsRemunerationField;
        
        private bool boardOfDirectorsRemunerationFieldSpecified;
        
        private SortSumType otherBenefitsField;
        
        private decimal grossIncomeField;
        
        private decimal aHVALVNBUVAVSACAANPContributionField;
        
        private bool aHVALVNBUVAVSACAANPContributionFieldSpecified;
        
        private TaxBVGLPPContributionType bVGLPPContributionField;
        
        private decimal netIncomeField;
        
        private decimal deductionAtSourceField;
        
        private bool deductionAtSourceFieldSpecified;
        
        private ChargesType chargesField;
        
        private string otherFringeBenefitsField;
        
        private StandardRemarkType standardRemarkField;
        
        private EmptyType1 canteenLunchCheckField;
        
        private EmptyType1 freeTransportField;
        
        private ChargesRuleType chargesRuleField;
        
        private string remarkField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal Income {
            get {
                return this.incomeField;
            }
            set {
                this.incomeField = value;
                this.RaisePropertyChanged("Income");
            }
        }
        
        /// <summary>
        /// Must be true for Income to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncomeSpecified {
            get {
                return this.incomeFieldSpecified;
            }
            set {
                this.incomeFieldSpecified = value;
                this.RaisePropertyChanged("IncomeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FringeBenefitsType FringeBenefits {
            get {
                return this.fringeBenefitsField;
            }
            set {
                this.fringeBenefitsField = value;
                this.RaisePropertyChanged("FringeBenefits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SortSumType SporadicBenefits {
            get {
                return this.sporadicBenefitsField;
            }
            set {
                this.sporadicBenefitsField = value;
                this.RaisePropertyChanged("SporadicBenefits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SortSumType CapitalPayment {
            get {
                return this.capitalPaymentField;
            }
            set {
                this.capitalPaymentField = value;
                this.RaisePropertyChanged("CapitalPayment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal OwnershipRight {
            get {
                return this.ownershipRightField;
            }
            set {
                this.ownershipRightField = value;
                this.RaisePropertyChanged("OwnershipRight");
            }
        }
        
        /// <summary>
        /// Must be true for OwnershipRight to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OwnershipRightSpecified {
            get {
                return this.ownershipRightFieldSpecified;
            }
            set {
                this.ownershipRightFieldSpecified = value;
                this.RaisePropertyChanged("OwnershipRightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal BoardOfDirectorsRemuneration {
            get {
                return this.boardOfDirectorsRemunerationField;
            }
            set {
                this.boardOfDirectorsRemunerationField = value;
                this.RaisePropertyChanged("BoardOfDirectorsRemuneration");
            }
        }
        
        /// <summary>
        /// Must be true for BoardOfDirectorsRemuneration to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoardOfDirectorsRemunerationSpecified {
            get {
                return this.boardOfDirectorsRemunerationFieldSpecified;
            }
            set {
                this.boardOfDirectorsRemunerationFieldSpecified = value;
                this.RaisePropertyChanged("BoardOfDirectorsRemunerationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public SortSumType OtherBenefits {
            get {
                return this.otherBenefitsField;
            }
            set {
                this.otherBenefitsField = value;
                this.RaisePropertyChanged("OtherBenefits");
            }
        }
        
        /// <summary>
        /// Always written, as 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal GrossIncome {
            get {
                return this.grossIncomeField;
            }
            set {
                this.grossIncomeField = value;
                this.RaisePropertyChanged("GrossIncome");
            }
        }
        
        /// <summary>
        /// Element name AHV-ALV-NBUV-AVS-AC-AANP-Contribution; the C# name can change but this
        /// string cannot.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AHV-ALV-NBUV-AVS-AC-AANP-Contribution", Order=9)]
        public decimal AHVALVNBUVAVSACAANPContribution {
            get {
                return this.aHVALVNBUVAVSACAANPContributionField;
            }
            set {
                this.aHVALVNBUVAVSACAANPContributionField = value;
                this.RaisePropertyChanged("AHVALVNBUVAVSACAANPContribution");
            }
        }
        
        /// <summary>
        /// Must be true for AHVALVNBUVAVSACAANPContribution to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AHVALVNBUVAVSACAANPContributionSpecified {
            get {
                return this.aHVALVNBUVAVSACAANPContributionFieldSpecified;
            }
            set {
                this.aHVALVNBUVAVSACAANPContributionFieldSpecified = value;
                this.RaisePropertyChanged("AHVALVNBUVAVSACAANPContributionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Contribution", Order=10)]
        public TaxBVGLPPContributionType BVGLPPContribution {
            get {
                return this.bVGLPPContributionField;
            }
            set {
                this.bVGLPPContributionField = value;
                this.RaisePropertyChanged("BVGLPPContribution");
            }
        }
        
        /// <summary>
        /// Always written, as 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal NetIncome {
            get {
                return this.netIncomeField;
            }
            set {
                this.netIncomeField = value;
                this.RaisePropertyChanged("NetIncome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public decimal DeductionAtSource {
            get {
                return this.deductionAtSourceField;
            }
            set {
                this.deductionAtSourceField = value;
                this.RaisePropertyChanged("DeductionAtSource");
            }
        }
        
        /// <summary>
        /// Must be true for DeductionAtSource to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeductionAtSourceSpecified {
            get {
                return this.deductionAtSourceFieldSpecified;
            }
            set {
                this.deductionAtSourceFieldSpecified = value;
                this.RaisePropertyChanged("DeductionAtSourceSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ChargesType Charges {
            get {
                return this.chargesField;
            }
            set {
                this.chargesField = value;
                this.RaisePropertyChanged("Charges");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string OtherFringeBenefits {
            get {
                return this.otherFringeBenefitsField;
            }
            set {
                this.otherFringeBenefitsField = value;
                this.RaisePropertyChanged("OtherFringeBenefits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public StandardRemarkType StandardRemark {
            get {
                return this.standardRemarkField;
            }
            set {
                this.standardRemarkField = value;
                this.RaisePropertyChanged("StandardRemark");
            }
        }
        
        /// <summary>
        /// Markers: a non-null EmptyType1 writes an empty element, and null writes none. The same
        /// holds for FreeTransport.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public EmptyType1 CanteenLunchCheck {
            get {
                return this.canteenLunchCheckField;
            }
            set {
                this.canteenLunchCheckField = value;
                this.RaisePropertyChanged("CanteenLunchCheck");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public EmptyType1 FreeTransport {
            get {
                return this.freeTransportField;
            }
            set {
                this.freeTransportField = value;
                this.RaisePropertyChanged("FreeTransport");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public ChargesRuleType ChargesRule {
            get {
                return this.chargesRuleField;
            }
            set {
                this.chargesRuleField = value;
                this.RaisePropertyChanged("ChargesRule");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
                this.RaisePropertyChanged("Remark");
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
    
    /// <summary>
    /// All three amounts lack a Specified partner and are always written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAnnuityType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType periodField;
        
        private decimal incomeField;
        
        private decimal grossIncomeField;
        
        private decimal netIncomeField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal Income {
            get {
                return this.incomeField;
            }
            set {
                this.incomeField = value;
                this.RaisePropertyChanged("Income");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal GrossIncome {
            get {
                return this.grossIncomeField;
            }
            set {
                this.grossIncomeField = value;
                this.RaisePropertyChanged("GrossIncome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal NetIncome {
            get {
                return this.netIncomeField;
            }
            set {
                this.netIncomeField = value;
                this.RaisePropertyChanged("NetIncome");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class FringeBenefitsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal foodLodgingField;
        
        private bool foodLodgingFieldSpecified;
        
        private decimal companyCarField;
        
        private bool companyCarFieldSpecified;
        
        private SortSumType otherField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal FoodLodging {
            get {
                return this.foodLodgingField;
            }
            set {
                this.foodLodgingField = value;
                this.RaisePropertyChanged("FoodLodging");
            }
        }
        
        /// <summary>
        /// Must be true for FoodLodging to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FoodLodgingSpecified {
            get {
                return this.foodLodgingFieldSpecified;
            }
            set {
                this.foodLodgingFieldSpecified = value;
                this.RaisePropertyChanged("FoodLodgingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal CompanyCar {
            get {
                return this.companyCarField;
            }
            set {
                this.companyCarField = value;
                this.RaisePropertyChanged("CompanyCar");
            }
        }
        
        /// <summary>
        /// Must be true for CompanyCar to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompanyCarSpecified {
            get {
                return this.companyCarFieldSpecified;
            }
            set {
                this.companyCarFieldSpecified = value;
                this.RaisePropertyChanged("CompanyCarSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SortSumType Other {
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class SortSumType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string textField;
        
        private decimal sumField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        /// <summary>
        /// No Specified partner: Sum is written whenever the SortSumType is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
                this.RaisePropertyChanged("Sum");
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
    
    /// <summary>
    /// Same members as SortSumType, and Sum is likewise always written; the two differ only in XML
    /// type name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class SortSumOptionalType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string textField;
        
        private decimal sumField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
                this.RaisePropertyChanged("Sum");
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
    
    /// <summary>
    /// XML type name Tax-BVG-LPP-ContributionType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Tax-BVG-LPP-ContributionType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxBVGLPPContributionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal regularField;
        
        private bool regularFieldSpecified;
        
        private decimal purchaseField;
        
        private bool purchaseFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal Regular {
            get {
                return this.regularField;
            }
            set {
                this.regularField = value;
                this.RaisePropertyChanged("Regular");
            }
        }
        
        /// <summary>
        /// Must be true for Regular to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegularSpecified {
            get {
                return this.regularFieldSpecified;
            }
            set {
                this.regularFieldSpecified = value;
                this.RaisePropertyChanged("RegularSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal Purchase {
            get {
                return this.purchaseField;
            }
            set {
                this.purchaseField = value;
                this.RaisePropertyChanged("Purchase");
            }
        }
        
        /// <summary>
        /// Must be true for Purchase to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PurchaseSpecified {
            get {
                return this.purchaseFieldSpecified;
            }
            set {
                this.purchaseFieldSpecified = value;
                this.RaisePropertyChanged("PurchaseSpecified");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class ChargesType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private EffectiveType effectiveField;
        
        private LumpSumType lumpSumField;
        
        private decimal educationField;
        
        private bool educationFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EffectiveType Effective {
            get {
                return this.effectiveField;
            }
            set {
                this.effectiveField = value;
                this.RaisePropertyChanged("Effective");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LumpSumType LumpSum {
            get {
                return this.lumpSumField;
            }
            set {
                this.lumpSumField = value;
                this.RaisePropertyChanged("LumpSum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal Education {
            get {
                return this.educationField;
            }
            set {
                this.educationField = value;
                this.RaisePropertyChanged("Education");
            }
        }
        
        /// <summary>
        /// Must be true for Education to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EducationSpecified {
            get {
                return this.educationFieldSpecified;
            }
            set {
                this.educationFieldSpecified = value;
                this.RaisePropertyChanged("EducationSpecified");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class EffectiveType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal travelFoodAccommodationField;
        
        private bool travelFoodAccommodationFieldSpecified;
        
        private SortSumOptionalType otherField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal TravelFoodAccommodation {
            get {
                return this.travelFoodAccommodationField;
            }
            set {
                this.travelFoodAccommodationField = value;
                this.RaisePropertyChanged("TravelFoodAccommodation");
            }
        }
        
        /// <summary>
        /// Must be true for TravelFoodAccommodation to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TravelFoodAccommodationSpecified {
            get {
                return this.travelFoodAccommodationFieldSpecified;
            }
            set {
                this.travelFoodAccommodationFieldSpecified = value;
                this.RaisePropertyChanged("TravelFoodAccommodationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SortSumOptionalType Other {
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class LumpSumType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal representationField;
        
        private bool representationFieldSpecified;
        
        private decimal carField;
        
        private bool carFieldSpecified;
        
        private SortSumType otherField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal Representation {
            get {
                return this.representationField;
            }
            set {
                this.representationField = value;
                this.RaisePropertyChanged("Representation");
            }
        }
        
        /// <summary>
        /// Must be true for Representation to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepresentationSpecified {
            get {
                return this.representationFieldSpecified;
            }
            set {
                this.representationFieldSpecified = value;
                this.RaisePropertyChanged("RepresentationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal Car {
            get {
                return this.carField;
            }
            set {
                this.carField = value;
                this.RaisePropertyChanged("Car");
            }
        }
        
        /// <summary>
        /// Must be true for Car to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CarSpecified {
            get {
                return this.carFieldSpecified;
            }
            set {
                this.carFieldSpecified = value;
                this.RaisePropertyChanged("CarSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SortSumType Other {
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class ChargesRuleType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <summary>
        /// A GrantType gives ChargesAllowed, and an EmptyType1 gives an empty NoChargesRule
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ChargesAllowed", typeof(GrantType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NoChargesRule", typeof(EmptyType1), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class GrantType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime allowedField;
        
        private CantonAndEXType cantonField;
        
        /// <summary>
        /// Date only and always written.
        /// </summary>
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
        
        /// <summary>
        /// Always written, as AG when unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CantonAndEXType Canton {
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class StandardRemarkType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GrantType staffShareMarketValueField;
        
        private string staffShareThirdCompanyField;
        
        private string staffShareWithoutTaxableIncomeField;
        
        private GrantType privatePartCompanyCarField;
        
        private EmptyType1 companyCarClarifyField;
        
        private EmptyType1 minimalEmployeeCarPartPercentageField;
        
        private decimal relocationCostsField;
        
        private bool relocationCostsFieldSpecified;
        
        private ChildAllowancePerAHVAVSType childAllowancePerAHVAVSField;
        
        private EmptyType1 taxAtSourcePeriodForObjectionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GrantType StaffShareMarketValue {
            get {
                return this.staffShareMarketValueField;
            }
            set {
                this.staffShareMarketValueField = value;
                this.RaisePropertyChanged("StaffShareMarketValue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StaffShareThirdCompany {
            get {
                return this.staffShareThirdCompanyField;
            }
            set {
                this.staffShareThirdCompanyField = value;
                this.RaisePropertyChanged("StaffShareThirdCompany");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StaffShareWithoutTaxableIncome {
            get {
                return this.staffShareWithoutTaxableIncomeField;
            }
            set {
                this.staffShareWithoutTaxableIncomeField = value;
                this.RaisePropertyChanged("StaffShareWithoutTaxableIncome");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public GrantType PrivatePartCompanyCar {
            get {
                return this.privatePartCompanyCarField;
            }
            set {
                this.privatePartCompanyCarField = value;
                this.RaisePropertyChanged("PrivatePartCompanyCar");
            }
        }
        
        /// <summary>
        /// Markers: a non-null EmptyType1 writes an empty element. The same holds for
        /// MinimalEmployeeCarPartPercentage and TaxAtSourcePeriodForObjection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public EmptyType1 CompanyCarClarify {
            get {
                return this.companyCarClarifyField;
            }
            set {
                this.companyCarClarifyField = value;
                this.RaisePropertyChanged("CompanyCarClarify");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public EmptyType1 MinimalEmployeeCarPartPercentage {
            get {
                return this.minimalEmployeeCarPartPercentageField;
            }
            set {
                this.minimalEmployeeCarPartPercentageField = value;
                this.RaisePropertyChanged("MinimalEmployeeCarPartPercentage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal RelocationCosts {
            get {
                return this.relocationCostsField;
            }
            set {
                this.relocationCostsField = value;
                this.RaisePropertyChanged("RelocationCosts");
            }
        }
        
        /// <summary>
        /// Must be true for RelocationCosts to be written.
        /// </summary>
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
        
        /// <summary>
        /// Element name ChildAllowancePerAHV-AVS.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ChildAllowancePerAHV-AVS", Order=7)]
        public ChildAllowancePerAHVAVSType ChildAllowancePerAHVAVS {
            get {
                return this.childAllowancePerAHVAVSField;
            }
            set {
                this.childAllowancePerAHVAVSField = value;
                this.RaisePropertyChanged("ChildAllowancePerAHVAVS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public EmptyType1 TaxAtSourcePeriodForObjection {
            get {
                return this.taxAtSourcePeriodForObjectionField;
            }
            set {
                this.taxAtSourcePeriodForObjectionField = value;
                this.RaisePropertyChanged("TaxAtSourcePeriodForObjection");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class ChildAllowancePerAHVAVSType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal familyIncomeField;
        
        private bool familyIncomeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal FamilyIncome {
            get {
                return this.familyIncomeField;
            }
            set {
                this.familyIncomeField = value;
                this.RaisePropertyChanged("FamilyIncome");
            }
        }
        
        /// <summary>
        /// Must be true for FamilyIncome to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilyIncomeSpecified {
            get {
                return this.familyIncomeFieldSpecified;
            }
            set {
                this.familyIncomeFieldSpecified = value;
                this.RaisePropertyChanged("FamilyIncomeSpecified");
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
    
    /// <summary>
    /// Nearly every amount here is optional and written only when its Specified flag is true.
    /// Education, Position and Contract have none and are always written, as Item0 ("0") when
    /// unset.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class StatisticSalaryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType periodField;
        
        private MonthValuesType octoberField;
        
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
        
        private decimal sporadicBenefitsField;
        
        private bool sporadicBenefitsFieldSpecified;
        
        private decimal paymentsByThirdField;
        
        private bool paymentsByThirdFieldSpecified;
        
        private decimal familyIncomeSupplementField;
        
        private bool familyIncomeSupplementFieldSpecified;
        
        private decimal fringeBenefitsField;
        
        private bool fringeBenefitsFieldSpecified;
        
        private decimal capitalPaymentField;
        
        private bool capitalPaymentFieldSpecified;
        
        private decimal otherBenefitsField;
        
        private bool otherBenefitsFieldSpecified;
        
        private decimal bVGLPPRegularContributionField;
        
        private bool bVGLPPRegularContributionFieldSpecified;
        
        private decimal bVGLPPPurchaseContributionField;
        
        private bool bVGLPPPurchaseContributionFieldSpecified;
        
        private EducationType educationField;
        
        private PositionType positionField;
        
        private EmploymentContractType contractField;
        
        private string jobTitleField;
        
        private string workplaceIDRefField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MonthValuesType October {
            get {
                return this.octoberField;
            }
            set {
                this.octoberField = value;
                this.RaisePropertyChanged("October");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal TotalHoursOfWork {
            get {
                return this.totalHoursOfWorkField;
            }
            set {
                this.totalHoursOfWorkField = value;
                this.RaisePropertyChanged("TotalHoursOfWork");
            }
        }
        
        /// <summary>
        /// Must be true for TotalHoursOfWork to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TotalLessonsOfWork {
            get {
                return this.totalLessonsOfWorkField;
            }
            set {
                this.totalLessonsOfWorkField = value;
                this.RaisePropertyChanged("TotalLessonsOfWork");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal GrossEarnings {
            get {
                return this.grossEarningsField;
            }
            set {
                this.grossEarningsField = value;
                this.RaisePropertyChanged("GrossEarnings");
            }
        }
        
        /// <summary>
        /// Must be true for GrossEarnings to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal SocialContributions {
            get {
                return this.socialContributionsField;
            }
            set {
                this.socialContributionsField = value;
                this.RaisePropertyChanged("SocialContributions");
            }
        }
        
        /// <summary>
        /// Must be true for SocialContributions to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal Allowances {
            get {
                return this.allowancesField;
            }
            set {
                this.allowancesField = value;
                this.RaisePropertyChanged("Allowances");
            }
        }
        
        /// <summary>
        /// Must be true for Allowances to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal Overtime {
            get {
                return this.overtimeField;
            }
            set {
                this.overtimeField = value;
                this.RaisePropertyChanged("Overtime");
            }
        }
        
        /// <summary>
        /// Must be true for Overtime to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal Earnings13th {
            get {
                return this.earnings13thField;
            }
            set {
                this.earnings13thField = value;
                this.RaisePropertyChanged("Earnings13th");
            }
        }
        
        /// <summary>
        /// Must be true for Earnings13th to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal SporadicBenefits {
            get {
                return this.sporadicBenefitsField;
            }
            set {
                this.sporadicBenefitsField = value;
                this.RaisePropertyChanged("SporadicBenefits");
            }
        }
        
        /// <summary>
        /// Must be true for SporadicBenefits to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SporadicBenefitsSpecified {
            get {
                return this.sporadicBenefitsFieldSpecified;
            }
            set {
                this.sporadicBenefitsFieldSpecified = value;
                this.RaisePropertyChanged("SporadicBenefitsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal PaymentsByThird {
            get {
                return this.paymentsByThirdField;
            }
            set {
                this.paymentsByThirdField = value;
                this.RaisePropertyChanged("PaymentsByThird");
            }
        }
        
        /// <summary>
        /// Must be true for PaymentsByThird to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal FamilyIncomeSupplement {
            get {
                return this.familyIncomeSupplementField;
            }
            set {
                this.familyIncomeSupplementField = value;
                this.RaisePropertyChanged("FamilyIncomeSupplement");
            }
        }
        
        /// <summary>
        /// Must be true for FamilyIncomeSupplement to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilyIncomeSupplementSpecified {
            get {
                return this.familyIncomeSupplementFieldSpecified;
            }
            set {
                this.familyIncomeSupplementFieldSpecified = value;
                this.RaisePropertyChanged("FamilyIncomeSupplementSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public decimal FringeBenefits {
            get {
                return this.fringeBenefitsField;
            }
            set {
                this.fringeBenefitsField = value;
                this.RaisePropertyChanged("FringeBenefits");
            }
        }
        
        /// <summary>
        /// Must be true for FringeBenefits to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FringeBenefitsSpecified {
            get {
                return this.fringeBenefitsFieldSpecified;
            }
            set {
                this.fringeBenefitsFieldSpecified = value;
                this.RaisePropertyChanged("FringeBenefitsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal CapitalPayment {
            get {
                return this.capitalPaymentField;
            }
            set {
                this.capitalPaymentField = value;
                this.RaisePropertyChanged("CapitalPayment");
            }
        }
        
        /// <summary>
        /// Must be true for CapitalPayment to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapitalPaymentSpecified {
            get {
                return this.capitalPaymentFieldSpecified;
            }
            set {
                this.capitalPaymentFieldSpecified = value;
                this.RaisePropertyChanged("CapitalPaymentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal OtherBenefits {
            get {
                return this.otherBenefitsField;
            }
            set {
                this.otherBenefitsField = value;
                this.RaisePropertyChanged("OtherBenefits");
            }
        }
        
        /// <summary>
        /// Must be true for OtherBenefits to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherBenefitsSpecified {
            get {
                return this.otherBenefitsFieldSpecified;
            }
            set {
                this.otherBenefitsFieldSpecified = value;
                this.RaisePropertyChanged("OtherBenefitsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-RegularContribution", Order=15)]
        public decimal BVGLPPRegularContribution {
            get {
                return this.bVGLPPRegularContributionField;
            }
            set {
                this.bVGLPPRegularContributionField = value;
                this.RaisePropertyChanged("BVGLPPRegularContribution");
            }
        }
        
        /// <summary>
        /// Must be true for BVGLPPRegularContribution to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BVGLPPRegularContributionSpecified {
            get {
                return this.bVGLPPRegularContributionFieldSpecified;
            }
            set {
                this.bVGLPPRegularContributionFieldSpecified = value;
                this.RaisePropertyChanged("BVGLPPRegularContributionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PurchaseContribution", Order=16)]
        public decimal BVGLPPPurchaseContribution {
            get {
                return this.bVGLPPPurchaseContributionField;
            }
            set {
                this.bVGLPPPurchaseContributionField = value;
                this.RaisePropertyChanged("BVGLPPPurchaseContribution");
            }
        }
        
        /// <summary>
        /// Must be true for BVGLPPPurchaseContribution to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BVGLPPPurchaseContributionSpecified {
            get {
                return this.bVGLPPPurchaseContributionFieldSpecified;
            }
            set {
                this.bVGLPPPurchaseContributionFieldSpecified = value;
                this.RaisePropertyChanged("BVGLPPPurchaseContributionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public EducationType Education {
            get {
                return this.educationField;
            }
            set {
                this.educationField = value;
                this.RaisePropertyChanged("Education");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public PositionType Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
                this.RaisePropertyChanged("Position");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public EmploymentContractType Contract {
            get {
                return this.contractField;
            }
            set {
                this.contractField = value;
                this.RaisePropertyChanged("Contract");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string JobTitle {
            get {
                return this.jobTitleField;
            }
            set {
                this.jobTitleField = value;
                this.RaisePropertyChanged("JobTitle");
            }
        }
        
        /// <summary>
        /// Written as an attribute; omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string workplaceIDRef {
            get {
                return this.workplaceIDRefField;
            }
            set {
                this.workplaceIDRefField = value;
                this.RaisePropertyChanged("workplaceIDRef");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class MonthValuesType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string activityRateField;
        
        private decimal totalHoursOfWorkField;
        
        private bool totalHoursOfWorkFieldSpecified;
        
        private string totalLessonsOfWorkField;
        
        private decimal grossEarningsField;
        
        private bool grossEarningsFieldSpecified;
        
        private decimal socialContributionsField;
        
        private bool socialContributionsFieldSpecified;
        
        private decimal allowancesField;
        
        private bool allowancesFieldSpecified;
        
        private decimal paymentsByThirdField;
        
        private bool paymentsByThirdFieldSpecified;
        
        private decimal familyIncomeSupplementField;
        
        private bool familyIncomeSupplementFieldSpecified;
        
        private decimal bVGLPPRegularContributionField;
        
        private bool bVGLPPRegularContributionFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ActivityRate {
            get {
                return this.activityRateField;
            }
            set {
                this.activityRateField = value;
                this.RaisePropertyChanged("ActivityRate");
            }
        }
        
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
        
        /// <summary>
        /// Must be true for TotalHoursOfWork to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TotalLessonsOfWork {
            get {
                return this.totalLessonsOfWorkField;
            }
            set {
                this.totalLessonsOfWorkField = value;
                this.RaisePropertyChanged("TotalLessonsOfWork");
            }
        }
        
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
        
        /// <summary>
        /// Must be true for GrossEarnings to be written.
        /// </summary>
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
        
        /// <summary>
        /// Must be true for SocialContributions to be written.
        /// </summary>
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
        
        /// <summary>
        /// Must be true for Allowances to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal PaymentsByThird {
            get {
                return this.paymentsByThirdField;
            }
            set {
                this.paymentsByThirdField = value;
                this.RaisePropertyChanged("PaymentsByThird");
            }
        }
        
        /// <summary>
        /// Must be true for PaymentsByThird to be written.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal FamilyIncomeSupplement {
            get {
                return this.familyIncomeSupplementField;
            }
            set {
                this.familyIncomeSupplementField = value;
                this.RaisePropertyChanged("FamilyIncomeSupplement");
            }
        }
        
        /// <summary>
        /// Must be true for FamilyIncomeSupplement to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilyIncomeSupplementSpecified {
            get {
                return this.familyIncomeSupplementFieldSpecified;
            }
            set {
                this.familyIncomeSupplementFieldSpecified = value;
                this.RaisePropertyChanged("FamilyIncomeSupplementSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-RegularContribution", Order=8)]
        public decimal BVGLPPRegularContribution {
            get {
                return this.bVGLPPRegularContributionField;
            }
            set {
                this.bVGLPPRegularContributionField = value;
                this.RaisePropertyChanged("BVGLPPRegularContribution");
            }
        }
        
        /// <summary>
        /// Must be true for BVGLPPRegularContribution to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BVGLPPRegularContributionSpecified {
            get {
                return this.bVGLPPRegularContributionFieldSpecified;
            }
            set {
                this.bVGLPPRegularContributionFieldSpecified = value;
                this.RaisePropertyChanged("BVGLPPRegularContributionSpecified");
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
    
    /// <summary>
    /// The XML text is the digit string, e.g. Item3 is written as "3". Its numeric value is also 3,
    /// but only because the members are declared in order from 0, so inserting one would break that
    /// match.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum EducationType {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
    }
    
    /// <summary>
    /// Written as the digit strings "0" to "8"; as in EducationType, the numeric values match only
    /// because of declaration order.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum EmploymentContractType {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
    }
    
    /// <summary>
    /// Written as the digit strings "0" to "4".
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum PositionType {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }
    
    /// <summary>
    /// No XmlEnum: the C# names are the XML text. Accepted is the first member and thus the value
    /// of any unset field.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public enum ProcessType {
        
        Accepted,
        
        Manual,
        
        Rejected,
    }
    
    /// <summary>
    /// No XmlEnum: the C# names are the XML text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum CategoryPredefinedType {
        
        SpecialAgreement,
        
        AuditorFeeResidenceAbroad,
        
        MonetaryAllowancesResidenceAbroad,
    }
    
}
