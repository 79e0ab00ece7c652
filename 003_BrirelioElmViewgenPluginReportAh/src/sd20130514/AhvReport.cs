/*
 * Provides the 20130514 AHV reports and adds a proof-of-insurance facade. AhvReport, AhvFreeReport
 * and their facades inherit from the sd20051002 classes and override only the supported version.
 * The facades' GetReport also returns the matching 20130514 report. The proof-of-insurance facade
 * builds usage text from its description, name, version and namespace, and lists the options from
 * ProofOfInsurcanceReportOptions.
 */
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen.Plugin.Report.Ahv.sd20130514
{
	/// <summary>
	/// AHV report for persons without AHV (old minimalistic way)
	/// </summary>
	public class AhvFreeReportFacade: sd20051002.AhvFreeReportFacade
	{
		public override Version GetSupportedVersion() 
		{
			return Version.NS20130514;
		}

		protected override AbstractReport GetReport()
		{
			// Without this override, the inherited method would create the sd20051002 report,
			// which reports the older version.
			return new AhvFreeReport();
		}
	}
	
	/// <summary>
	/// AHV report for persons without AHV (old minimalistic way)
	/// </summary>
	public class AhvFreeReport: sd20051002.AhvFreeReport
	{
		#region implementation of abstract methods
		public override Version GetSupportedVersion() 
		{
			return Version.NS20130514;
		}
		#endregion
	}

	public class AhvProofOfInsuranceReportFacade: AbstractReportFacade
	{
		public override string GetName() 
		{
			return "AhvProofOfInsuranceReport";
		}

		public override Version GetSupportedVersion() 
		{
			return Version.NS20130514;
		}

		public override string GetDescription()
		{
			return "AHV-Versicherungsnachweis";
		}

		protected override string GetTestPattern()
		{
			// This differs from the "AHV-AVS-Salary" pattern that the other AHV facades use.
			return "ProofOfInsurance";
		}

		protected override AbstractReport GetReport()
		{
			return new AhvProofOfInsuranceReport();
		}

		public override string GetUsageString() 
		{
			// Returning h as a string relies on the CommandLine HelpText conversion to string.
			CommandLine.Text.HelpText h = new CommandLine.Text.HelpText("Plug-In " + GetDescription() + " (" + GetName() + "), version " + GetVersion() + ", namespace " + VersionUtils.GetSalaryDeclarationNS(GetSupportedVersion()));
			h.AddOptions(new ProofOfInsurcanceReportOptions());
			return h;
		}
	}

	
	public class ProofOfInsurcanceReportOptions: Options
	{
		[CommandLine.Option("w", "specimen", Required=false, HelpText="Adds a watermark to the document")]
		public bool Specimen;
		
		/// <summary>
		/// The default is computed when the options object is created. No separator is inserted
		/// between LocalApplicationData and Constants.VIEWGEN_TEMP_DIR.
		/// </summary>
		[CommandLine.Option("t", "tempDir", Required=false, HelpText="Directory for temporary files (Default=User's default temporary directory)")]
		public string TempDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + Constants.VIEWGEN_TEMP_DIR;
	}

	public class AhvReport: sd20051002.AhvReport
	{
		#region implementation of abstract methods
		public override Version GetSupportedVersion() 
		{
			return Version.NS20130514;
		}
		#endregion
	}

	public class AhvReportFacade: sd20051002.AhvReportFacade
	{
		public override Version GetSupportedVersion() 
		{
			return Version.NS20130514;
		}

		protected override AbstractReport GetReport()
		{
			// Resolves to the sd20130514 AhvReport, so the reported version is NS20130514.
			return new AhvReport();
		}
	}
	
}
