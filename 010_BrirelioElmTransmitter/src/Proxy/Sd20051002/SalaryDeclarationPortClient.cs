namespace Brirelio.Elm.Transmitter.Proxy.Sd20051002 {
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclareSalary", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class DeclareSalaryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=0)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.RequestContextType RequestContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=1)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.JobType Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=2)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.SubstitutionType Substitution;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=3)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationType SalaryDeclaration;
        
        public DeclareSalaryRequest() {
        }
        
        public DeclareSalaryRequest(Brirelio.Elm.Transmitter.Proxy.Sd20051002.RequestContextType RequestContext, Brirelio.Elm.Transmitter.Proxy.Sd20051002.JobType Job, Brirelio.Elm.Transmitter.Proxy.Sd20051002.SubstitutionType Substitution, Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationType SalaryDeclaration) {
            this.RequestContext = RequestContext;
            this.Job = Job;
            this.Substitution = Substitution;
            this.SalaryDeclaration = SalaryDeclaration;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclareSalaryResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class DeclareSalaryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=0)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.ResponseContextType ResponseContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=1)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.PlausibilityStateType PlausibilityState;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=2)]
        public bool JobFinished;
        
        public DeclareSalaryResponse() {
        }
        
        public DeclareSalaryResponse(Brirelio.Elm.Transmitter.Proxy.Sd20051002.ResponseContextType ResponseContext, Brirelio.Elm.Transmitter.Proxy.Sd20051002.PlausibilityStateType PlausibilityState, bool JobFinished) {
            this.ResponseContext = ResponseContext;
            this.PlausibilityState = PlausibilityState;
            this.JobFinished = JobFinished;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclareSalaryDeferred", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class DeclareSalaryDeferredRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=0)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.RequestContextType RequestContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=1)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.JobType Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=2)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.SubstitutionType Substitution;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=3)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationType SalaryDeclaration;
        
        public DeclareSalaryDeferredRequest() {
        }
        
        public DeclareSalaryDeferredRequest(Brirelio.Elm.Transmitter.Proxy.Sd20051002.RequestContextType RequestContext, Brirelio.Elm.Transmitter.Proxy.Sd20051002.JobType Job, Brirelio.Elm.Transmitter.Proxy.Sd20051002.SubstitutionType Substitution, Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationType SalaryDeclaration) {
            this.RequestContext = RequestContext;
            this.Job = Job;
            this.Substitution = Substitution;
            this.SalaryDeclaration = SalaryDeclaration;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeclareSalaryDeferredResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class DeclareSalaryDeferredResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=0)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.ResponseContextType ResponseContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=1)]
        public string JobKey;
        
        public DeclareSalaryDeferredResponse() {
        }
        
        public DeclareSalaryDeferredResponse(Brirelio.Elm.Transmitter.Proxy.Sd20051002.ResponseContextType ResponseContext, string JobKey) {
            this.ResponseContext = ResponseContext;
            this.JobKey = JobKey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatusFromDeferredDeclaration", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetStatusFromDeferredDeclarationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=0)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.RequestContextType RequestContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=1)]
        public string JobKey;
        
        public GetStatusFromDeferredDeclarationRequest() {
        }
        
        public GetStatusFromDeferredDeclarationRequest(Brirelio.Elm.Transmitter.Proxy.Sd20051002.RequestContextType RequestContext, string JobKey) {
            this.RequestContext = RequestContext;
            this.JobKey = JobKey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatusFromDeferredDeclarationResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class GetStatusFromDeferredDeclarationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=0)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.ResponseContextType ResponseContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=1)]
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.PlausibilityStateType PlausibilityState;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", Order=2)]
        public bool JobFinished;
        
        public GetStatusFromDeferredDeclarationResponse() {
        }
        
        public GetStatusFromDeferredDeclarationResponse(Brirelio.Elm.Transmitter.Proxy.Sd20051002.ResponseContextType ResponseContext, Brirelio.Elm.Transmitter.Proxy.Sd20051002.PlausibilityStateType PlausibilityState, bool JobFinished) {
            this.ResponseContext = ResponseContext;
            this.PlausibilityState = PlausibilityState;
            this.JobFinished = JobFinished;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Ping", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class PingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=0)]
        public string Echo;
        
        public PingRequest() {
        }
        
        public PingRequest(string Echo) {
            this.Echo = Echo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PingResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class PingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=0)]
        public string Echo;
        
        public PingResponse() {
        }
        
        public PingResponse(string Echo) {
            this.Echo = Echo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckInteroperability", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class CheckInteroperabilityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=0)]
        public string UmlautString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=1)]
        public decimal FirstOperand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=2)]
        public decimal SecondOperand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=3)]
        public System.DateTime SystemDateTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=4)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckInteroperabilityResponse", WrapperNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsWrapped=true)]
    public class CheckInteroperabilityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=0)]
        public bool UmlautStringIsCorrect;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=1)]
        public bool FirstOperandIsCorrect;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=2)]
        public string UmlautString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=3)]
        public decimal AdditionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=4)]
        public decimal SubtractionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Order=5)]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SalaryDeclarationPortClient : System.ServiceModel.ClientBase<Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort>, Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort {
        
        public SalaryDeclarationPortClient() {
        }
        
        public SalaryDeclarationPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SalaryDeclarationPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SalaryDeclarationPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SalaryDeclarationPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryResponse Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort.DeclareSalary(Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryRequest request) {
            return base.Channel.DeclareSalary(request);
        }
        
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.ResponseContextType DeclareSalary(Brirelio.Elm.Transmitter.Proxy.Sd20051002.RequestContextType RequestContext, Brirelio.Elm.Transmitter.Proxy.Sd20051002.JobType Job, Brirelio.Elm.Transmitter.Proxy.Sd20051002.SubstitutionType Substitution, Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationType SalaryDeclaration, out Brirelio.Elm.Transmitter.Proxy.Sd20051002.PlausibilityStateType PlausibilityState, out bool JobFinished) {
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryRequest inValue = new Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryRequest();
            inValue.RequestContext = RequestContext;
            inValue.Job = Job;
            inValue.Substitution = Substitution;
            inValue.SalaryDeclaration = SalaryDeclaration;
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryResponse retVal = ((Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort)(this)).DeclareSalary(inValue);
            PlausibilityState = retVal.PlausibilityState;
            JobFinished = retVal.JobFinished;
            return retVal.ResponseContext;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryDeferredResponse Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort.DeclareSalaryDeferred(Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryDeferredRequest request) {
            return base.Channel.DeclareSalaryDeferred(request);
        }
        
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.ResponseContextType DeclareSalaryDeferred(Brirelio.Elm.Transmitter.Proxy.Sd20051002.RequestContextType RequestContext, Brirelio.Elm.Transmitter.Proxy.Sd20051002.JobType Job, Brirelio.Elm.Transmitter.Proxy.Sd20051002.SubstitutionType Substitution, Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationType SalaryDeclaration, out string JobKey) {
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryDeferredRequest inValue = new Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryDeferredRequest();
            inValue.RequestContext = RequestContext;
            inValue.Job = Job;
            inValue.Substitution = Substitution;
            inValue.SalaryDeclaration = SalaryDeclaration;
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.DeclareSalaryDeferredResponse retVal = ((Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort)(this)).DeclareSalaryDeferred(inValue);
            JobKey = retVal.JobKey;
            return retVal.ResponseContext;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Brirelio.Elm.Transmitter.Proxy.Sd20051002.GetStatusFromDeferredDeclarationResponse Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort.GetStatusFromDeferredDeclaration(Brirelio.Elm.Transmitter.Proxy.Sd20051002.GetStatusFromDeferredDeclarationRequest request) {
            return base.Channel.GetStatusFromDeferredDeclaration(request);
        }
        
        public Brirelio.Elm.Transmitter.Proxy.Sd20051002.ResponseContextType GetStatusFromDeferredDeclaration(Brirelio.Elm.Transmitter.Proxy.Sd20051002.RequestContextType RequestContext, string JobKey, out Brirelio.Elm.Transmitter.Proxy.Sd20051002.PlausibilityStateType PlausibilityState, out bool JobFinished) {
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.GetStatusFromDeferredDeclarationRequest inValue = new Brirelio.Elm.Transmitter.Proxy.Sd20051002.GetStatusFromDeferredDeclarationRequest();
            inValue.RequestContext = RequestContext;
            inValue.JobKey = JobKey;
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.GetStatusFromDeferredDeclarationResponse retVal = ((Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort)(this)).GetStatusFromDeferredDeclaration(inValue);
            PlausibilityState = retVal.PlausibilityState;
            JobFinished = retVal.JobFinished;
            return retVal.ResponseContext;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Brirelio.Elm.Transmitter.Proxy.Sd20051002.PingResponse Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort.Ping(Brirelio.Elm.Transmitter.Proxy.Sd20051002.PingRequest request) {
            return base.Channel.Ping(request);
        }
        
        public void Ping(ref string Echo) {
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.PingRequest inValue = new Brirelio.Elm.Transmitter.Proxy.Sd20051002.PingRequest();
            inValue.Echo = Echo;
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.PingResponse retVal = ((Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort)(this)).Ping(inValue);
            Echo = retVal.Echo;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Brirelio.Elm.Transmitter.Proxy.Sd20051002.CheckInteroperabilityResponse Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort.CheckInteroperability(Brirelio.Elm.Transmitter.Proxy.Sd20051002.CheckInteroperabilityRequest request) {
            return base.Channel.CheckInteroperability(request);
        }
        
        public bool CheckInteroperability(ref string UmlautString, decimal FirstOperand, decimal SecondOperand, ref System.DateTime SystemDateTime, string MonitoringID, out bool FirstOperandIsCorrect, out decimal AdditionResult, out decimal SubtractionResult) {
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.CheckInteroperabilityRequest inValue = new Brirelio.Elm.Transmitter.Proxy.Sd20051002.CheckInteroperabilityRequest();
            inValue.UmlautString = UmlautString;
            inValue.FirstOperand = FirstOperand;
            inValue.SecondOperand = SecondOperand;
            inValue.SystemDateTime = SystemDateTime;
            inValue.MonitoringID = MonitoringID;
            Brirelio.Elm.Transmitter.Proxy.Sd20051002.CheckInteroperabilityResponse retVal = ((Brirelio.Elm.Transmitter.Proxy.Sd20051002.SalaryDeclarationPort)(this)).CheckInteroperability(inValue);
            FirstOperandIsCorrect = retVal.FirstOperandIsCorrect;
            UmlautString = retVal.UmlautString;
            AdditionResult = retVal.AdditionResult;
            SubtractionResult = retVal.SubtractionResult;
            SystemDateTime = retVal.SystemDateTime;
            return retVal.UmlautStringIsCorrect;
        }
    }
}
