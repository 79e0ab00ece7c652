/*
 * Builds the AHV proof-of-insurance report for 20130514. GenerateAsFile records the temp directory
 * before delegating, and AddToArgumentList writes the embedded logo into that directory and passes
 * its path as ahvLogo.
 */
using System.Resources;
using System.Collections;
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen.Plugin.Report.Ahv.sd20130514
{
	public class AhvProofOfInsuranceReport: AbstractReport
	{
		public override string GetStylesheet()
		{
			return BasePath() + ".reports.AhvNachweis.xsl";
		}

		public override void GenerateAsFile(ViewgenDocument vd, ReportInfo reportInfo)
		{
			// This must run before AddToArgumentList, or the logo is written with an empty tmpDir.
			tmpDir = reportInfo.TempDirectory;
			base.GenerateAsFile(vd, reportInfo);
		}


		private string tmpDir = "";
		protected override System.Collections.SortedList AddToArgumentList(SortedList xsltArgumentList)
		{
			string tmpFile = Utils.WriteStreamToTemporaryFile(resolver.GetManifestResourceStream(BasePath() + ".images.ahvLogo.jpg"), tmpDir);
			xsltArgumentList.Add("ahvLogo", tmpFile);
			return xsltArgumentList;
		}

		protected override string GetMessagesFileName()
		{
			return "";
		}

		public override Version GetSupportedVersion() 
		{
			return Version.NS20130514;
		}
	}
}
