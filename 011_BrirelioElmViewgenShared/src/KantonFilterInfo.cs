namespace Brirelio.Elm.Viewgen.Shared
{
    /// <summary>
    /// Kapselt Filter-Informationen in Bezug auf die Generierung von Kanton-spezifischen Lohnausweisen
    /// </summary>
    public class KantonFilterInfo
    {
        /// <summary>
        /// Referenz zu GroupNumber (z.B. AHV-Nr.)
        /// </summary>
        private string institutionIDRef = "";
        /// <summary>
        /// z.B. AHV, UVG, ...
        /// </summary>
        private string domain = "";
        /// <summary>
        /// Versicherungs-Id
        /// </summary>
        private string insuranceID = "";


        /// <summary>
        /// All three values default to an empty string, never null, until a caller sets them.
        /// </summary>
        public string InstitutionIDRef
        {
            get
            {
                return institutionIDRef;
            }
            set
            {
                institutionIDRef = value;
            }
        }
        public string Domain
        {
            get
            {
                return domain;
            }
            set
            {
                domain = value;
            }
        }
        public string InsuranceID
        {
            get
            {
                return insuranceID;
            }
            set
            {
                insuranceID = value;
            }
        }
    }
}
