using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen.Plugin.Report.Ahv.sd20090803
{
	/// <summary>
	/// AHV report (old way)
	/// </summary>
	public class AhvReport: sd20051002.AhvReport
	{
		#region implementation of abstract methods

		/// <summary>
		/// Stylesheet and messages file are inherited unchanged; only the declared standard version
		/// differs.
		/// </summary>
		public override Version GetSupportedVersion() 
		{
			return Version.NS20090803;
		}
		#endregion
	}
	
	/// <summary>
	/// AHV report for persons without AHV (old minimalistic way)
	/// </summary>
	public class AhvFreeReportFacade: sd20051002.AhvFreeReportFacade
	{
		public override Version GetSupportedVersion() 
		{
			return Version.NS20090803;
		}

		/// <summary>
		/// This override is needed because the inherited method creates the older report class,
		/// whose version would not match.
		/// </summary>
		protected override AbstractReport GetReport()
		{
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
			return Version.NS20090803;
		}
		#endregion
	}


	public class AhvReportFacade: sd20051002.AhvReportFacade
	{
		public override Version GetSupportedVersion() 
		{
			return Version.NS20090803;
		}

		/// <summary>
		/// This returns this namespace's AhvReport so that its version matches the facade's.
		/// </summary>
		protected override  AbstractReport GetReport()
		{
			return new AhvReport();
		}
	}

	
}
