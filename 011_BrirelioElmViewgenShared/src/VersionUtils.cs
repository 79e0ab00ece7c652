/*
 * Maps each supported schema version to the strings that depend on it: namespace URIs for the
 * service-type, container and declaration schemas, a package name and the ELM standard major
 * version. The known versions NS20051002, NS20090803 and NS20130514 map in that order to majors 2,
 * 3 and 4. Every other value yields null, so callers must handle a missing mapping.
 */
using System;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Serialization;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// contains some methods for the use of mapping Brirelio versions from the dialog
	/// </summary>
	public class VersionUtils
	{
		#region methods
		
		public static string GetSalaryDeclarationServiceTypesNS(Version version)
		{
			switch(version)
			{
				case Version.NS20051002:
					return Constants.NS_SDST_V22;
				case Version.NS20090803:
					return "http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes";
				case Version.NS20130514:
					return "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes";
				default:
					return null;
			}
		}
				
		public static string GetSalaryDeclarationContainerNS(Version version)
		{
			switch(version)
			{
				case Version.NS20051002:
					return Constants.NS_SDC_V22;
				case Version.NS20090803:
					return Constants.NS_SDC_V30;
				case Version.NS20130514:
					return Constants.NS_SDC_V40;
				default:
					return null;
			}
		}

		public static string GetSalaryDeclarationNS(Version version)
		{
			switch(version)
			{
				case Version.NS20051002:
					return Constants.NS_SD_V22;
				case Version.NS20090803:
					return Constants.NS_SD_V30;
				case Version.NS20130514:
					return Constants.NS_SD_V40;
				default:
					return null;
			}
		}

		/// <summary>
		/// Returns the same tax namespace for every version; the argument is never read.
		/// </summary>
		public static string GetSalaryDeclarationTxABNS(Version version)
		{
			return Constants.NS_TAX_V22;			
		}

        /// <summary>
        /// The package name repeats the date from the version name, e.g. NS20090803 gives
        /// sd20090803.
        /// </summary>
        public static string PackageFromVersion(Version version) {
            switch(version) {
                case Version.NS20051002: return "sd20051002";
                case Version.NS20090803: return "sd20090803";
                case Version.NS20130514: return "sd20130514";
                default: return null;
            }
        }
        
		/// <summary>
		/// Gets the major version of the Brirelio ELM for the current version
		/// </summary>
		public static string GetELMStandardMajorVersion(Version version) {
			// SignatureChecker compares this digit with the start of the text after the first "="
			// that follows "OID" in a certificate subject, e.g. NS20130514 needs a value beginning
			// with 4.
			switch(version)
			{
				case Version.NS20051002:
					return "2";
				case Version.NS20090803:
					return "3";
				case Version.NS20130514:
					return "4";
				default:
					return null;
			}
		}
		
		#endregion
		
	}
}
