namespace Brirelio.Elm.Transmitter {

    using System.Xml.Serialization;


    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddresseeType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ControlsMultiType[] aHVAVSField;
        
        private ControlsMultiType[] uVGLAAField;
        
        private ControlsMultiType[] uVGZLAACField;
        
        private ControlsMultiType[] kTGAMCField;
        
        private ControlsMultiType[] bVGLPPField;
        
        private ControlsMultiType[] fAKCAFField;
        
        private ControlsType taxField;
        
        private ControlsType statisticField;
        
        private ControlsMultiType[] taxAtSourceField;

        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS", Order=0)]
        public ControlsMultiType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
                this.RaisePropertyChanged("AHVAVS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA", Order=1)]
        public ControlsMultiType[] UVGLAA {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
                this.RaisePropertyChanged("UVGLAA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC", Order=2)]
        public ControlsMultiType[] UVGZLAAC {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
                this.RaisePropertyChanged("UVGZLAAC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC", Order=3)]
        public ControlsMultiType[] KTGAMC {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
                this.RaisePropertyChanged("KTGAMC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP", Order=4)]
        public ControlsMultiType[] BVGLPP {
            get {
                return this.bVGLPPField;
            }
            set {
                this.bVGLPPField = value;
                this.RaisePropertyChanged("BVGLPP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF", Order=5)]
        public ControlsMultiType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
                this.RaisePropertyChanged("FAKCAF");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ControlsType Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
                this.RaisePropertyChanged("Tax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ControlsType Statistic {
            get {
                return this.statisticField;
            }
            set {
                this.statisticField = value;
                this.RaisePropertyChanged("Statistic");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSource", Order=8)]
        public ControlsMultiType[] TaxAtSource {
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
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Job", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", IsNullable=false)]
    public class JobType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AddresseeType addresseesField;
        
        private UserNotificationType endUserNotificationField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AddresseeType Addressees {
            get {
                return this.addresseesField;
            }
            set {
                this.addresseesField = value;
                this.RaisePropertyChanged("Addressees");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public UserNotificationType EndUserNotification {
            get {
                return this.endUserNotificationField;
            }
            set {
                this.endUserNotificationField = value;
                this.RaisePropertyChanged("EndUserNotification");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclareSalary", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class DeclareSalaryRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public RequestContextType RequestContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public JobType Job;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=2)]
        public SubstitutionType Substitution;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=3)]
        public SalaryDeclarationType SalaryDeclaration;
        
        public DeclareSalaryRequest() {
        }
        
        public DeclareSalaryRequest(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration) {
            this.RequestContext = RequestContext;
            this.Job = Job;
            this.Substitution = Substitution;
            this.SalaryDeclaration = SalaryDeclaration;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclareSalaryResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class DeclareSalaryResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public ResponseContextType ResponseContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public string JobKey;
        
        public DeclareSalaryResponse() {
        }
        
        public DeclareSalaryResponse(ResponseContextType ResponseContext, string JobKey) {
            this.ResponseContext = ResponseContext;
            this.JobKey = JobKey;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatusFromDeclareSalary", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetStatusFromDeclareSalaryRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public RequestContextType RequestContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public string JobKey;
        
        public GetStatusFromDeclareSalaryRequest() {
        }
        
        public GetStatusFromDeclareSalaryRequest(RequestContextType RequestContext, string JobKey) {
            this.RequestContext = RequestContext;
            this.JobKey = JobKey;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatusFromDeclareSalaryResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetStatusFromDeclareSalaryResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public ResponseContextType ResponseContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public PlausibilityStateType PlausibilityState;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=2)]
        public bool JobFinished;
        
        public GetStatusFromDeclareSalaryResponse() {
        }
        
        public GetStatusFromDeclareSalaryResponse(ResponseContextType ResponseContext, PlausibilityStateType PlausibilityState, bool JobFinished) {
            this.ResponseContext = ResponseContext;
            this.PlausibilityState = PlausibilityState;
            this.JobFinished = JobFinished;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResultFromDeclareSalary", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetResultFromDeclareSalaryRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public RequestContextType RequestContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public DomainIdentificationType Domain;
        
        public GetResultFromDeclareSalaryRequest() {
        }
        
        public GetResultFromDeclareSalaryRequest(RequestContextType RequestContext, DomainIdentificationType Domain) {
            this.RequestContext = RequestContext;
            this.Domain = Domain;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResultFromDeclareSalaryResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetResultFromDeclareSalaryResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public ResponseContextType ResponseContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public SalaryResultType SalaryResult;
        
        public GetResultFromDeclareSalaryResponse() {
        }
        
        public GetResultFromDeclareSalaryResponse(ResponseContextType ResponseContext, SalaryResultType SalaryResult) {
            this.ResponseContext = ResponseContext;
            this.SalaryResult = SalaryResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SynchronizeContract", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    [System.Xml.Serialization.XmlRootAttribute("SynchronizeContract", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes")]
    public class SynchronizeContractRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public RequestContextType RequestContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public JobType Job;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=2)]
        public SubstitutionType Substitution;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=3)]
        public SalaryDeclarationType SalaryDeclaration;
        
        public SynchronizeContractRequest() {
        }
        
        public SynchronizeContractRequest(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration) {
            this.RequestContext = RequestContext;
            this.Job = Job;
            this.Substitution = Substitution;
            this.SalaryDeclaration = SalaryDeclaration;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SynchronizeContractResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class SynchronizeContractResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public ResponseContextType ResponseContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public string JobKey;
        
        public SynchronizeContractResponse() {
        }
        
        public SynchronizeContractResponse(ResponseContextType ResponseContext, string JobKey) {
            this.ResponseContext = ResponseContext;
            this.JobKey = JobKey;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatusFromSynchronizeContract", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetStatusFromSynchronizeContractRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public RequestContextType RequestContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public string JobKey;
        
        public GetStatusFromSynchronizeContractRequest() {
        }
        
        public GetStatusFromSynchronizeContractRequest(RequestContextType RequestContext, string JobKey) {
            this.RequestContext = RequestContext;
            this.JobKey = JobKey;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatusFromSynchronizeContractResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetStatusFromSynchronizeContractResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public ResponseContextType ResponseContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public PlausibilityStateType PlausibilityState;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=2)]
        public bool JobFinished;
        
        public GetStatusFromSynchronizeContractResponse() {
        }
        
        public GetStatusFromSynchronizeContractResponse(ResponseContextType ResponseContext, PlausibilityStateType PlausibilityState, bool JobFinished) {
            this.ResponseContext = ResponseContext;
            this.PlausibilityState = PlausibilityState;
            this.JobFinished = JobFinished;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResultFromSynchronizeContract", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetResultFromSynchronizeContractRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public RequestContextType RequestContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public DomainIdentificationType Domain;
        
        public GetResultFromSynchronizeContractRequest() {
        }
        
        public GetResultFromSynchronizeContractRequest(RequestContextType RequestContext, DomainIdentificationType Domain) {
            this.RequestContext = RequestContext;
            this.Domain = Domain;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResultFromSynchronizeContractResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetResultFromSynchronizeContractResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=0)]
        public ResponseContextType ResponseContext;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", Order=1)]
        public SalaryResultType SalaryResult;
        
        public GetResultFromSynchronizeContractResponse() {
        }
        
        public GetResultFromSynchronizeContractResponse(ResponseContextType ResponseContext, SalaryResultType SalaryResult) {
            this.ResponseContext = ResponseContext;
            this.SalaryResult = SalaryResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Ping", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class PingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=0)]
        public System.DateTime SystemDateTime;
        
        public PingRequest() {
        }
        
        public PingRequest(System.DateTime SystemDateTime) {
            this.SystemDateTime = SystemDateTime;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PingResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class PingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=0)]
        public System.DateTime SystemDateTime;
        
        public PingResponse() {
        }
        
        public PingResponse(System.DateTime SystemDateTime) {
            this.SystemDateTime = SystemDateTime;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckInteroperability", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class CheckInteroperabilityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=0)]
        public string UmlautString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=1)]
        public decimal FirstOperand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=2)]
        public decimal SecondOperand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=3)]
        public System.DateTime SystemDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=4)]
        public string MonitoringID;
        
        public CheckInteroperabilityRequest() {
        }
        
        public CheckInteroperabilityRequest(string UmlautString, decimal FirstOperand, decimal SecondOperand, System.DateTime SystemDateTime, string MonitoringID) {
            this.UmlautString = UmlautString;
            this.FirstOperand = FirstOperand;
            this.SecondOperand = SecondOperand;
            this.SystemDateTime = SystemDateTime;
            this.MonitoringID = MonitoringID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckInteroperabilityResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class CheckInteroperabilityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=0)]
        public bool UmlautStringIsCorrect;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=1)]
        public bool FirstOperandIsCorrect;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=2)]
        public string UmlautString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=3)]
        public decimal AdditionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=4)]
        public decimal SubtractionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Order=5)]
        public System.DateTime SystemDateTime;
        
        public CheckInteroperabilityResponse() {
        }
        
        public CheckInteroperabilityResponse(bool UmlautStringIsCorrect, bool FirstOperandIsCorrect, string UmlautString, decimal AdditionResult, decimal SubtractionResult, System.DateTime SystemDateTime) {
            this.UmlautStringIsCorrect = UmlautStringIsCorrect;
            this.FirstOperandIsCorrect = FirstOperandIsCorrect;
            this.UmlautString = UmlautString;
            this.AdditionResult = AdditionResult;
            this.SubtractionResult = SubtractionResult;
            this.SystemDateTime = SystemDateTime;
        }
    }
}
