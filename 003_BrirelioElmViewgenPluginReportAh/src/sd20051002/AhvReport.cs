/*
 * Defines the AHV report and the report for persons without AHV for the 20051002 namespace. Each
 * report names a stylesheet built from BasePath() plus a messages file name, and each facade gives
 * a name, description and test pattern and creates its report through GetReport. The sd20090803
 * and sd20130514 classes subclass these types.
 */
using System.Resources ;
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen.Plugin.Report.Ahv.sd20051002
{
	/// <summary>
	/// AHV report (old way)
	/// </summary>
	public class AhvReport: AbstractReport
	{
		#region implementation of abstract methods

		public override string GetStylesheet()
		{
			// The suffix is appended to BasePath() with dot separators. The proof-of-insurance
			// report uses the same form to name resources it passes to GetManifestResourceStream.
			return BasePath() + ".reports.AhvReport.xsl";
		}

		protected override string GetMessagesFileName()
		{
			return "AhvReport-messages.xml";
		}

		public override Version GetSupportedVersion() 
		{
			return Version.NS20051002;
		}
		#endregion
	}

	/// <summary>
	/// AHV report for persons without AHV (old minimalistic way)
	/// </summary>
	public class AhvFreeReportFacade: AbstractReportFacade
	{
		public override string GetName() 
		{
			return "AhvFreeReport";
		}

		public override Version GetSupportedVersion() 
		{
			return Version.NS20051002;
		}

		public override string GetDescription()
		{
			return "AHV-free persons report";
		}

		protected override string GetTestPattern()
		{
			// Both facades in this file return this same pattern.
			return "AHV-AVS-Salary";
		}

		protected override AbstractReport GetReport()
		{
			// Creates a new report on each call. Later facades override this so that they return
			// their own version's report.
			return new AhvFreeReport();
		}
	}
	
	/// <summary>
	/// AHV report for persons without AHV (old minimalistic way)
	/// </summary>
	public class AhvFreeReport: AbstractReport
	{
		#region implementation of abstract methods

		public override string GetStylesheet()
		{
			return BasePath() + ".reports.AhvReport-freePersons.xsl";
		}

		protected override string GetMessagesFileName()
		{
			return "AhvReport-freePersons-messages.xml";
		}

		public override Version GetSupportedVersion() 
		{
			return Version.NS20051002;
		}
		#endregion
	}


	public class AhvReportFacade: AbstractReportFacade
	{
		public override string GetName() 
		{
			return "AhvReport";
		}

		public override Version GetSupportedVersion() 
		{
			return Version.NS20051002;
		}

		public override string GetDescription()
		{
			return "AHV report";
		}

		protected override string GetTestPattern()
		{
			return "AHV-AVS-Salary";
		}

		protected override AbstractReport GetReport()
		{
			return new AhvReport();
		}
	}
	
}
