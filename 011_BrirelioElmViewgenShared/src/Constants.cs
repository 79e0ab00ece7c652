/*
 * Holds the XML namespace URIs and their prefixes for each salary declaration schema version, plus
 * the temp folder suffix. ViewgenDocument and the report facade bind these prefixes in
 * XmlNamespaceManager so XPath can name elements per version.
 */
namespace Brirelio.Elm.Viewgen.Shared
{
    public class Constants
    {
        /// <summary>
        /// Appended to the LocalApplicationData path to form the default temp directory in
        /// ReportInfo and ReportOptions.
        /// </summary>
        public const string VIEWGEN_TEMP_DIR = "/Viewgen/temp";

        public const string PREFIX_SD22 = "sd22";
        public const string NS_SD_V22 = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration";

        public const string PREFIX_SDC22 = "sdc22";
        public const string NS_SDC_V22 = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer";
        public const string NS_SDST_V22 = "http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes";
        public const string NS_TAX_V22 = "http://www.brirelio.ch/schema/sd/20060201/SalaryDeclarationTxAB";

        public const string PREFIX_SD30 = "sd30";
        public const string NS_SD_V30 = "http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration";

        public const string PREFIX_SDC30 = "sdc30";
        public const string NS_SDC_V30 = "http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer";

        public const string PREFIX_SD40 = "sd40";
        public const string NS_SD_V40 = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration";
        
        public const string PREFIX_SDC40 = "sdc40";
        public const string NS_SDC_V40 = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer";

        /// <summary>
        /// Private, so the class serves only as a holder of constants.
        /// </summary>
        private Constants()
        {
        }
    }
}
