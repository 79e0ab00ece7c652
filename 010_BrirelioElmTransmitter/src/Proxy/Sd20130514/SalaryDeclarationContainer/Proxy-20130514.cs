namespace Brirelio.Elm.Transmitter.Proxy.Sd20130514.SalaryDeclarationContainer {
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using Brirelio.Elm.Transmitter.Proxy.Sd20130514.SalaryDeclarationContainer;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationService", ConfigurationName="SalaryDeclarationPort")]
    public interface SalaryDeclarationPort
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SalaryDeclarationFaultType), Action="", Name="SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceTotalsBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCorrectionBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateSuccessBaseType))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DeclareSalaryResponse DeclareSalary(DeclareSalaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DeclareSalaryResponse> DeclareSalaryAsync(DeclareSalaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SalaryDeclarationFaultType), Action="", Name="SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceTotalsBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCorrectionBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateSuccessBaseType))]
        GetStatusFromDeclareSalaryResponse GetStatusFromDeclareSalary(GetStatusFromDeclareSalaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetStatusFromDeclareSalaryResponse> GetStatusFromDeclareSalaryAsync(GetStatusFromDeclareSalaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SalaryDeclarationFaultType), Action="", Name="SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceTotalsBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCorrectionBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateSuccessBaseType))]
        GetResultFromDeclareSalaryResponse GetResultFromDeclareSalary(GetResultFromDeclareSalaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetResultFromDeclareSalaryResponse> GetResultFromDeclareSalaryAsync(GetResultFromDeclareSalaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SalaryDeclarationFaultType), Action="", Name="SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceTotalsBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCorrectionBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateSuccessBaseType))]
        SynchronizeContractResponse SynchronizeContract(SynchronizeContractRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SynchronizeContractResponse> SynchronizeContractAsync(SynchronizeContractRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SalaryDeclarationFaultType), Action="", Name="SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceTotalsBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCorrectionBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateSuccessBaseType))]
        GetStatusFromSynchronizeContractResponse GetStatusFromSynchronizeContract(GetStatusFromSynchronizeContractRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetStatusFromSynchronizeContractResponse> GetStatusFromSynchronizeContractAsync(GetStatusFromSynchronizeContractRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SalaryDeclarationFaultType), Action="", Name="SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceTotalsBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCorrectionBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateSuccessBaseType))]
        GetResultFromSynchronizeContractResponse GetResultFromSynchronizeContract(GetResultFromSynchronizeContractRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetResultFromSynchronizeContractResponse> GetResultFromSynchronizeContractAsync(GetResultFromSynchronizeContractRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceTotalsBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCorrectionBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateSuccessBaseType))]
        PingResponse Ping(PingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<PingResponse> PingAsync(PingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceTotalsBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxAtSourceCorrectionBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StateSuccessBaseType))]
        CheckInteroperabilityResponse CheckInteroperability(CheckInteroperabilityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckInteroperabilityResponse> CheckInteroperabilityAsync(CheckInteroperabilityRequest request);
    }
}

namespace Brirelio.Elm.Transmitter {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum SexType {
        
        [System.Xml.Serialization.XmlEnumAttribute("F")]
        Female,
        
        [System.Xml.Serialization.XmlEnumAttribute("M")]
        Male,
    }
}

namespace Brirelio.Elm.Transmitter.MessageInterceptor {
    using System;
    using System.Runtime.Remoting.Messaging;

    
    internal delegate void ChainedEndHandler(IAsyncResult result);

    
    internal delegate IAsyncResult ChainedBeginHandler(TimeSpan timeout, AsyncCallback asyncCallback, object state);
}
