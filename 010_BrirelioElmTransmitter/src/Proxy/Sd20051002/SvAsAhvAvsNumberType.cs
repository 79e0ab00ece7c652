namespace Brirelio.Elm.Transmitter.Proxy.Sd20051002 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SV-AS-AHV-AVS-NumberType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class SVASAHVAVSNumberType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sVASNumberField;
        
        private string aHVAVSNumberField;

        [System.Xml.Serialization.XmlElementAttribute("SV-AS-Number", DataType="NMTOKEN", Order=0)]
        public string SVASNumber {
            get {
                return this.sVASNumberField;
            }
            set {
                this.sVASNumberField = value;
                this.RaisePropertyChanged("SVASNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Number", DataType="NMTOKEN", Order=1)]
        public string AHVAVSNumber {
            get {
                return this.aHVAVSNumberField;
            }
            set {
                this.aHVAVSNumberField = value;
                this.RaisePropertyChanged("AHVAVSNumber");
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
