#pragma warning disable 1591

namespace Brirelio.Elm.Transmitter {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Xml.Schema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-MinimalResultStateType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACProcessingType))]
    public class UVGZLAACMinimalResultStateType : ResultStateBaseType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-SuccessType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGZLAACSuccessType : UVGZLAACMinimalResultStateType {
        
        private UVGZLAACTotalsConsumerType uVGZLAACQuittanceWithoutCompletionField;
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-QuittanceWithoutCompletion", Order=0)]
        public UVGZLAACTotalsConsumerType UVGZLAACQuittanceWithoutCompletion {
            get {
                return this.uVGZLAACQuittanceWithoutCompletionField;
            }
            set {
                this.uVGZLAACQuittanceWithoutCompletionField = value;
                this.RaisePropertyChanged("UVGZLAACQuittanceWithoutCompletion");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-TotalsConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACTotalsType))]
    public class UVGZLAACTotalsConsumerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GenericCategoryTotalType[] uVGZLAACCategoryTotalsField;
        
        private decimal uVGZLAACMasterTotalField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UVGZ-LAAC-CategoryTotal", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("UVGZ-LAAC-CategoryTotals", Order=0)]
        public GenericCategoryTotalType[] UVGZLAACCategoryTotals {
            get {
                return this.uVGZLAACCategoryTotalsField;
            }
            set {
                this.uVGZLAACCategoryTotalsField = value;
                this.RaisePropertyChanged("UVGZLAACCategoryTotals");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-MasterTotal", Order=1)]
        public decimal UVGZLAACMasterTotal {
            get {
                return this.uVGZLAACMasterTotalField;
            }
            set {
                this.uVGZLAACMasterTotalField = value;
                this.RaisePropertyChanged("UVGZLAACMasterTotal");
            }
        }
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class UVGZLAACTotalsType : UVGZLAACTotalsConsumerType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-ProcessingType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGZLAACProcessingType : UVGZLAACMinimalResultStateType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-MinimalResultStateType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAASuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAProcessingType))]
    public class UVGLAAMinimalResultStateType : ResultStateBaseType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-SuccessType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGLAASuccessType : UVGLAAMinimalResultStateType {
        
        private UVGLAATotalsConsumerType uVGLAAQuittanceWithoutCompletionField;
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-QuittanceWithoutCompletion", Order=0)]
        public UVGLAATotalsConsumerType UVGLAAQuittanceWithoutCompletion {
            get {
                return this.uVGLAAQuittanceWithoutCompletionField;
            }
            set {
                this.uVGLAAQuittanceWithoutCompletionField = value;
                this.RaisePropertyChanged("UVGLAAQuittanceWithoutCompletion");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-TotalsConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAATotalsType))]
    public class UVGLAATotalsConsumerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private UVGLAABranchTotalType[] uVGLAABranchTotalsField;
        
        private decimal uVGLAAMasterTotalField;
        
        private string numberOfFemalePersonsField;
        
        private string numberOfMalePersonsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UVG-LAA-BranchTotal", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("UVG-LAA-BranchTotals", Order=0)]
        public UVGLAABranchTotalType[] UVGLAABranchTotals {
            get {
                return this.uVGLAABranchTotalsField;
            }
            set {
                this.uVGLAABranchTotalsField = value;
                this.RaisePropertyChanged("UVGLAABranchTotals");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-MasterTotal", Order=1)]
        public decimal UVGLAAMasterTotal {
            get {
                return this.uVGLAAMasterTotalField;
            }
            set {
                this.uVGLAAMasterTotalField = value;
                this.RaisePropertyChanged("UVGLAAMasterTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=2)]
        public string NumberOfFemalePersons {
            get {
                return this.numberOfFemalePersonsField;
            }
            set {
                this.numberOfFemalePersonsField = value;
                this.RaisePropertyChanged("NumberOfFemalePersons");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=3)]
        public string NumberOfMalePersons {
            get {
                return this.numberOfMalePersonsField;
            }
            set {
                this.numberOfMalePersonsField = value;
                this.RaisePropertyChanged("NumberOfMalePersons");
            }
        }
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-BranchTotalType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class UVGLAABranchTotalType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string branchIdentifierField;
        
        private UVGLAAGenericTotalType femaleTotalsField;
        
        private UVGLAAGenericTotalType maleTotalsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN", Order=0)]
        public string BranchIdentifier {
            get {
                return this.branchIdentifierField;
            }
            set {
                this.branchIdentifierField = value;
                this.RaisePropertyChanged("BranchIdentifier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Female-Totals", Order=1)]
        public UVGLAAGenericTotalType FemaleTotals {
            get {
                return this.femaleTotalsField;
            }
            set {
                this.femaleTotalsField = value;
                this.RaisePropertyChanged("FemaleTotals");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Male-Totals", Order=2)]
        public UVGLAAGenericTotalType MaleTotals {
            get {
                return this.maleTotalsField;
            }
            set {
                this.maleTotalsField = value;
                this.RaisePropertyChanged("MaleTotals");
            }
        }
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-GenericTotalType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class UVGLAAGenericTotalType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal nBUBUANPAPTotalField;
        
        private decimal bUAPTotalField;
        
        [System.Xml.Serialization.XmlElementAttribute("NBU-BU-ANP-AP-Total", Order=0)]
        public decimal NBUBUANPAPTotal {
            get {
                return this.nBUBUANPAPTotalField;
            }
            set {
                this.nBUBUANPAPTotalField = value;
                this.RaisePropertyChanged("NBUBUANPAPTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BU-AP-Total", Order=1)]
        public decimal BUAPTotal {
            get {
                return this.bUAPTotalField;
            }
            set {
                this.bUAPTotalField = value;
                this.RaisePropertyChanged("BUAPTotal");
            }
        }
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class UVGLAATotalsType : UVGLAATotalsConsumerType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-ProcessingType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class UVGLAAProcessingType : UVGLAAMinimalResultStateType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-MinimalResultStateType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSProcessingType))]
    public class AHVAVSMinimalResultStateType : ResultStateBaseType {
        
        private AHVAVSCustomerIdentificationConsumerType institutionField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-CustomerIdentificationBaseType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSCustomerIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSCustomerIdentificationConsumerType))]
    public class AHVAVSCustomerIdentificationBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string aKCCBranchNumberField;
        
        private string aKCCCustomerNumberField;
        
        private string aKCCSubNumberField;
        
        private NotificationType[] commentField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-SubNumber", Order=2)]
        public string AKCCSubNumber {
            get {
                return this.aKCCSubNumberField;
            }
            set {
                this.aKCCSubNumberField = value;
                this.RaisePropertyChanged("AKCCSubNumber");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
            }
        }
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                    while ((object)handler != (object)handler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-CustomerIdentificationConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSCustomerIdentificationConsumerType : AHVAVSCustomerIdentificationBaseType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSCustomerIdentificationType : AHVAVSCustomerIdentificationBaseType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SuccessType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AHVAVSSuccessType : AHVAVSMinimalResultStateType {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("ChangesConsideredUpTo", typeof(System.DateTime), DataType="date", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Staff", typeof(AHVAVSPersonsType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Summary", typeof(AHVAVSSummaryType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-QuittanceWithoutCompletion", typeof(AHVAVSTotalsConsumerType), Order=0)]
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
}

#pragma warning restore 1591
