namespace Brirelio.Elm.Transmitter {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class CorrectionConfirmedType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string monthField;
        
        private decimal taxableEarningField;
        
        private bool taxableEarningFieldSpecified;
        
        private decimal taxAtSourceField;
        
        private bool taxAtSourceFieldSpecified;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth", Order=0)]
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
        public decimal TaxableEarning {
            get {
                return this.taxableEarningField;
            }
            set {
                this.taxableEarningField = value;
                this.RaisePropertyChanged("TaxableEarning");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal TaxAtSource {
            get {
                return this.taxAtSourceField;
            }
            set {
                this.taxAtSourceField = value;
                this.RaisePropertyChanged("TaxAtSource");
            }
        }
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCorrectionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string monthField;
        
        private TaxAtSourceCorrectionBaseType itemField;
        
        private TaxAtSourceCorrectionNewType newField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth", Order=0)]
        public string Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
                this.RaisePropertyChanged("Month");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Difference", typeof(TaxAtSourceCorrectionDifferenceType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Old", typeof(TaxAtSourceCorrectionOldType), Order=1)]
        public TaxAtSourceCorrectionBaseType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TaxAtSourceCorrectionNewType New {
            get {
                return this.newField;
            }
            set {
                this.newField = value;
                this.RaisePropertyChanged("New");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class KindOfResidenceType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute("Daily", typeof(EmptyType1), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Weekly", typeof(AddressType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressExtensionType))]
    public class AddressType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string complementaryLineField;
        
        private string streetField;
        
        private string postboxField;
        
        private string localityField;
        
        private string zIPCodeField;
        
        private string cityField;
        
        private string countryField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ComplementaryLine {
            get {
                return this.complementaryLineField;
            }
            set {
                this.complementaryLineField = value;
                this.RaisePropertyChanged("ComplementaryLine");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("Street");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Postbox {
            get {
                return this.postboxField;
            }
            set {
                this.postboxField = value;
                this.RaisePropertyChanged("Postbox");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Locality {
            get {
                return this.localityField;
            }
            set {
                this.localityField = value;
                this.RaisePropertyChanged("Locality");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZIP-Code", Order=4)]
        public string ZIPCode {
            get {
                return this.zIPCodeField;
            }
            set {
                this.zIPCodeField = value;
                this.RaisePropertyChanged("ZIPCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("City");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("Country");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AddressExtensionType : AddressType {
        
        private CantonAddressType cantonField;
        
        private bool cantonFieldSpecified;
        
        private int municipalityIDField;
        
        private bool municipalityIDFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CantonAddressType Canton {
            get {
                return this.cantonField;
            }
            set {
                this.cantonField = value;
                this.RaisePropertyChanged("Canton");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CantonSpecified {
            get {
                return this.cantonFieldSpecified;
            }
            set {
                this.cantonFieldSpecified = value;
                this.RaisePropertyChanged("CantonSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MunicipalityID {
            get {
                return this.municipalityIDField;
            }
            set {
                this.municipalityIDField = value;
                this.RaisePropertyChanged("MunicipalityID");
            }
        }
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceResidenceType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object[] itemsField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute("AbroadCountry", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CantonCH", typeof(CantonAddressType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("KindOfResidence", typeof(KindOfResidenceType), Order=0)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class TaxAtSourceCurrentType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DeclarationCategoryType declarationCategoryField;
        
        private TaxAtSourceResidenceType residenceField;
        
        private TaxAtSourceCategoryType taxAtSourceCategoryField;
        
        private decimal taxableEarningField;
        
        private decimal ascertainedTaxableEarningField;
        
        private bool ascertainedTaxableEarningFieldSpecified;
        
        private decimal taxAtSourceField;
        
        private string workplaceIDRefField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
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
        public TaxAtSourceResidenceType Residence {
            get {
                return this.residenceField;
            }
            set {
                this.residenceField = value;
                this.RaisePropertyChanged("Residence");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TaxAtSourceCategoryType TaxAtSourceCategory {
            get {
                return this.taxAtSourceCategoryField;
            }
            set {
                this.taxAtSourceCategoryField = value;
                this.RaisePropertyChanged("TaxAtSourceCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal TaxableEarning {
            get {
                return this.taxableEarningField;
            }
            set {
                this.taxableEarningField = value;
                this.RaisePropertyChanged("TaxableEarning");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal AscertainedTaxableEarning {
            get {
                return this.ascertainedTaxableEarningField;
            }
            set {
                this.ascertainedTaxableEarningField = value;
                this.RaisePropertyChanged("AscertainedTaxableEarning");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal TaxAtSource {
            get {
                return this.taxAtSourceField;
            }
            set {
                this.taxAtSourceField = value;
                this.RaisePropertyChanged("TaxAtSource");
            }
        }
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class ChildType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string lastnameField;
        
        private string firstnameField;
        
        private System.DateTime dateOfBirthField;
        
        private bool dateOfBirthFieldSpecified;
        
        private System.DateTime startField;
        
        private System.DateTime endField;
        
        private bool endFieldSpecified;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
                this.RaisePropertyChanged("DateOfBirth");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
                this.RaisePropertyChanged("Start");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=4)]
        public System.DateTime End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
                this.RaisePropertyChanged("End");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSpecified {
            get {
                return this.endFieldSpecified;
            }
            set {
                this.endFieldSpecified = value;
                this.RaisePropertyChanged("EndSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class WorkOrCompensatoryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private EmploymentType employmentField;
        
        private bool employmentFieldSpecified;
        
        private CantonAndEXType workplaceField;
        
        private System.DateTime startField;
        
        private System.DateTime endField;
        
        private bool endFieldSpecified;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EmploymentType Employment {
            get {
                return this.employmentField;
            }
            set {
                this.employmentField = value;
                this.RaisePropertyChanged("Employment");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmploymentSpecified {
            get {
                return this.employmentFieldSpecified;
            }
            set {
                this.employmentFieldSpecified = value;
                this.RaisePropertyChanged("EmploymentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CantonAndEXType Workplace {
            get {
                return this.workplaceField;
            }
            set {
                this.workplaceField = value;
                this.RaisePropertyChanged("Workplace");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
                this.RaisePropertyChanged("Start");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
                this.RaisePropertyChanged("End");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSpecified {
            get {
                return this.endFieldSpecified;
            }
            set {
                this.endFieldSpecified = value;
                this.RaisePropertyChanged("EndSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class PartnerPaymentType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute("Annuity", typeof(EmptyType1), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("WorkOrCompensatory", typeof(WorkOrCompensatoryType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("WorkOrCompensatoryAndAnnuity", typeof(WorkOrCompensatoryType), Order=0)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.RaisePropertyChanged("ItemElementName");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler3;
                do {
                    handler3 = handler2;
                    System.ComponentModel.PropertyChangedEventHandler handler4 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler3, value)));
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler4, handler3);
                }
                    while ((object)handler2 != (object)handler3);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
