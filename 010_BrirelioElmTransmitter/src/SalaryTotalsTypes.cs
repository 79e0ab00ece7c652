namespace Brirelio.Elm.Transmitter {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-PeriodCategoryTotal", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPPeriodCategoryTotal : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType accountingTimeField;
        
        private string bVGLPPCodeField;
        
        private decimal[] itemsField;

        private ItemsChoiceType1[] itemsElementNameField;

        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodBasisTotal", typeof(decimal), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodContributorySalaryTotal", typeof(decimal), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("EmployeePeriodContributionTotal", typeof(decimal), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("EmployerPeriodContributionTotal", typeof(decimal), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("ThirdPartyPeriodContributionTotal", typeof(decimal), Order=2)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=3)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName {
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
    /// <remarks/>
    [System.Xml.Serialization.XmlInclude(typeof(BVGLPPPeriodTotalsType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-PeriodTotalsConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPPeriodTotalsConsumerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BVGLPPPeriodCategoryTotal[] bVGLPPPeriodCategoryTotalsField;
        
        private decimal bVGLPPPeriodMasterTotalField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("BVG-LPP-PeriodCategoryTotals", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BVGLPPPeriodCategoryTotal[] BVGLPPPeriodCategoryTotals {
            get {
                return this.bVGLPPPeriodCategoryTotalsField;
            }
            set {
                this.bVGLPPPeriodCategoryTotalsField = value;
                this.RaisePropertyChanged("BVGLPPPeriodCategoryTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodMasterTotal", Order=1)]
        public decimal BVGLPPPeriodMasterTotal {
            get {
                return this.bVGLPPPeriodMasterTotalField;
            }
            set {
                this.bVGLPPPeriodMasterTotalField = value;
                this.RaisePropertyChanged("BVGLPPPeriodMasterTotal");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-PeriodTotalsType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPPeriodTotalsType : BVGLPPPeriodTotalsConsumerType {
        
        private string institutionIDRefField;

        /// <remarks/>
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
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class SalaryTotalsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AHVAVSTotalsType[] aHVAVSField;
        
        private UVGLAATotalsType[] uVGLAAField;
        
        private UVGZLAACTotalsType[] uVGZLAACField;
        
        private KTGAMCTotalsType[] kTGAMCField;
        
        private BVGLPPPeriodTotalsType[] bVGLPPField;
        
        private FAKCAFTotalsType[] fAKCAFField;
        
        private TaxAtSourceTotalsType[] taxAtSourceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Totals", Order=0)]
        public AHVAVSTotalsType[] AHVAVSTotals {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
                this.RaisePropertyChanged("AHVAVSTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Totals", Order=1)]
        public UVGLAATotalsType[] UVGLAATotals {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
                this.RaisePropertyChanged("UVGLAATotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-Totals", Order=2)]
        public UVGZLAACTotalsType[] UVGZLAACTotals {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
                this.RaisePropertyChanged("UVGZLAACTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC-Totals", Order=3)]
        public KTGAMCTotalsType[] KTGAMCTotals {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
                this.RaisePropertyChanged("KTGAMCTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Totals", Order=4)]
        public BVGLPPPeriodTotalsType[] BVGLPPTotals {
            get {
                return this.bVGLPPField;
            }
            set {
                this.bVGLPPField = value;
                this.RaisePropertyChanged("BVGLPPTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-Totals", Order=5)]
        public FAKCAFTotalsType[] FAKCAFTotals {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
                this.RaisePropertyChanged("FAKCAFTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TaxAtSourceTotalsType[] TaxAtSourceTotals {
            get {
                return this.taxAtSourceField;
            }
            set {
                this.taxAtSourceField = value;
                this.RaisePropertyChanged("TaxAtSourceTotals");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class CustomerIdentificationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AHVAVSCustomerIdentificationType[] aHVAVSField;
        
        private GenericCustomerIdentificationMultiType[] uVGLAAField;
        
        private GenericCustomerIdentificationMultiType[] uVGZLAACField;
        
        private GenericCustomerIdentificationMultiType[] kTGAMCField;
        
        private BVGLPPCustomerIdentificationMultiType[] bVGLPPField;
        
        private FAKCAFCustomerIdentificationType[] fAKCAFField;
        
        private TaxAtSourceCustomerIdentificationType[] taxAtSourceField;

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
        public GenericCustomerIdentificationMultiType[] UVGLAA {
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
        public BVGLPPCustomerIdentificationMultiType[] BVGLPP {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TaxAtSourceCustomerIdentificationType[] TaxAtSource {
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
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceRecapitulationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType periodField;
        
        private decimal lastTaxField;
        
        private decimal taxableEarningCumulativeField;
        
        private decimal taxAtSourceCumulativeField;
        
        private decimal churchTaxCumulativeField;
        
        private bool churchTaxCumulativeFieldSpecified;
        
        private decimal terminationPayCumulativeField;
        
        private bool terminationPayCumulativeFieldSpecified;
        
        private decimal sporadicBenefitsCumulativeField;
        
        private bool sporadicBenefitsCumulativeFieldSpecified;
        
        private decimal ownershipRightCumulativeField;
        
        private bool ownershipRightCumulativeFieldSpecified;
        
        private decimal boardOfDirectorsRemunerationCumulativeField;
        
        private bool boardOfDirectorsRemunerationCumulativeFieldSpecified;
        
        private decimal familyIncomeCumulativeField;
        
        private bool familyIncomeCumulativeFieldSpecified;
        
        private decimal chargesEffectiveCumulativeField;
        
        private bool chargesEffectiveCumulativeFieldSpecified;
        
        private decimal chargesLumpSumCumulativeField;
        
        private bool chargesLumpSumCumulativeFieldSpecified;
        
        private EmptyType1 grantTaxAtSourceCodeField;
        
        private string workDaysCumulativeCHField;
        
        private string lastWorkplaceIDRefField;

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
        public decimal LastTax {
            get {
                return this.lastTaxField;
            }
            set {
                this.lastTaxField = value;
                this.RaisePropertyChanged("LastTax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal TaxableEarningCumulative {
            get {
                return this.taxableEarningCumulativeField;
            }
            set {
                this.taxableEarningCumulativeField = value;
                this.RaisePropertyChanged("TaxableEarningCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal TaxAtSourceCumulative {
            get {
                return this.taxAtSourceCumulativeField;
            }
            set {
                this.taxAtSourceCumulativeField = value;
                this.RaisePropertyChanged("TaxAtSourceCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal ChurchTaxCumulative {
            get {
                return this.churchTaxCumulativeField;
            }
            set {
                this.churchTaxCumulativeField = value;
                this.RaisePropertyChanged("ChurchTaxCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChurchTaxCumulativeSpecified {
            get {
                return this.churchTaxCumulativeFieldSpecified;
            }
            set {
                this.churchTaxCumulativeFieldSpecified = value;
                this.RaisePropertyChanged("ChurchTaxCumulativeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal TerminationPayCumulative {
            get {
                return this.terminationPayCumulativeField;
            }
            set {
                this.terminationPayCumulativeField = value;
                this.RaisePropertyChanged("TerminationPayCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminationPayCumulativeSpecified {
            get {
                return this.terminationPayCumulativeFieldSpecified;
            }
            set {
                this.terminationPayCumulativeFieldSpecified = value;
                this.RaisePropertyChanged("TerminationPayCumulativeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal SporadicBenefitsCumulative {
            get {
                return this.sporadicBenefitsCumulativeField;
            }
            set {
                this.sporadicBenefitsCumulativeField = value;
                this.RaisePropertyChanged("SporadicBenefitsCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SporadicBenefitsCumulativeSpecified {
            get {
                return this.sporadicBenefitsCumulativeFieldSpecified;
            }
            set {
                this.sporadicBenefitsCumulativeFieldSpecified = value;
                this.RaisePropertyChanged("SporadicBenefitsCumulativeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal OwnershipRightCumulative {
            get {
                return this.ownershipRightCumulativeField;
            }
            set {
                this.ownershipRightCumulativeField = value;
                this.RaisePropertyChanged("OwnershipRightCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OwnershipRightCumulativeSpecified {
            get {
                return this.ownershipRightCumulativeFieldSpecified;
            }
            set {
                this.ownershipRightCumulativeFieldSpecified = value;
                this.RaisePropertyChanged("OwnershipRightCumulativeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal BoardOfDirectorsRemunerationCumulative {
            get {
                return this.boardOfDirectorsRemunerationCumulativeField;
            }
            set {
                this.boardOfDirectorsRemunerationCumulativeField = value;
                this.RaisePropertyChanged("BoardOfDirectorsRemunerationCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoardOfDirectorsRemunerationCumulativeSpecified {
            get {
                return this.boardOfDirectorsRemunerationCumulativeFieldSpecified;
            }
            set {
                this.boardOfDirectorsRemunerationCumulativeFieldSpecified = value;
                this.RaisePropertyChanged("BoardOfDirectorsRemunerationCumulativeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal FamilyIncomeCumulative {
            get {
                return this.familyIncomeCumulativeField;
            }
            set {
                this.familyIncomeCumulativeField = value;
                this.RaisePropertyChanged("FamilyIncomeCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilyIncomeCumulativeSpecified {
            get {
                return this.familyIncomeCumulativeFieldSpecified;
            }
            set {
                this.familyIncomeCumulativeFieldSpecified = value;
                this.RaisePropertyChanged("FamilyIncomeCumulativeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal ChargesEffectiveCumulative {
            get {
                return this.chargesEffectiveCumulativeField;
            }
            set {
                this.chargesEffectiveCumulativeField = value;
                this.RaisePropertyChanged("ChargesEffectiveCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargesEffectiveCumulativeSpecified {
            get {
                return this.chargesEffectiveCumulativeFieldSpecified;
            }
            set {
                this.chargesEffectiveCumulativeFieldSpecified = value;
                this.RaisePropertyChanged("ChargesEffectiveCumulativeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal ChargesLumpSumCumulative {
            get {
                return this.chargesLumpSumCumulativeField;
            }
            set {
                this.chargesLumpSumCumulativeField = value;
                this.RaisePropertyChanged("ChargesLumpSumCumulative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargesLumpSumCumulativeSpecified {
            get {
                return this.chargesLumpSumCumulativeFieldSpecified;
            }
            set {
                this.chargesLumpSumCumulativeFieldSpecified = value;
                this.RaisePropertyChanged("ChargesLumpSumCumulativeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public EmptyType1 GrantTaxAtSourceCode {
            get {
                return this.grantTaxAtSourceCodeField;
            }
            set {
                this.grantTaxAtSourceCodeField = value;
                this.RaisePropertyChanged("GrantTaxAtSourceCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=13)]
        public string WorkDaysCumulativeCH {
            get {
                return this.workDaysCumulativeCHField;
            }
            set {
                this.workDaysCumulativeCHField = value;
                this.RaisePropertyChanged("WorkDaysCumulativeCH");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastWorkplaceIDRef {
            get {
                return this.lastWorkplaceIDRefField;
            }
            set {
                this.lastWorkplaceIDRefField = value;
                this.RaisePropertyChanged("lastWorkplaceIDRef");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceHistoryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimePeriodType periodField;
        
        private TaxAtSourceCategoryType taxAtSourceCategoryField;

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
        public TaxAtSourceCategoryType TaxAtSourceCategory {
            get {
                return this.taxAtSourceCategoryField;
            }
            set {
                this.taxAtSourceCategoryField = value;
                this.RaisePropertyChanged("TaxAtSourceCategory");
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
