// Stand-in for Apache FOP's org.apache.fop.apps API (FopFactory, FOUserAgent, Fop): the FO
// document is rendered by Debian's fop command, with the user configuration and base folder set
// here, and the resulting bytes are written into the output stream the Fop was made with.
using System;
using System.Diagnostics;
using System.IO;

namespace org.apache.fop.apps
{
	public class FopFactory
	{
		internal string userConfig;
		internal string baseURL;

		public static FopFactory newInstance()
		{
			return new FopFactory();
		}

		public FOUserAgent newFOUserAgent()
		{
			return new FOUserAgent();
		}

		public void setUserConfig(org.apache.avalon.framework.configuration.Configuration userConfig)
		{
			this.userConfig = userConfig.file;
		}

		public void setBaseURL(string baseURL)
		{
			this.baseURL = baseURL;
		}

		public Fop newFop(string outputFormat, FOUserAgent userAgent, java.io.OutputStream stream)
		{
			return new Fop(this, outputFormat, stream);
		}

		public Fop newFop(string outputFormat, java.io.OutputStream stream)
		{
			return newFop(outputFormat, newFOUserAgent(), stream);
		}
	}

	public class FOUserAgent
	{
	}

	public class Fop
	{
		private readonly FopFactory factory;
		private readonly string format;
		private readonly java.io.OutputStream stream;

		internal Fop(FopFactory factory, string outputFormat, java.io.OutputStream stream)
		{
			switch (outputFormat)
			{
				case "application/pdf":
					format = "-pdf";
					break;
				case "text/rtf":
				case "application/rtf":
					format = "-rtf";
					break;
				default:
					throw new ArgumentException("Unsupported output format: " + outputFormat);
			}
			this.factory = factory;
			this.stream = stream;
		}

		public org.xml.sax.ContentHandler getDefaultHandler()
		{
			return new FoHandler(this);
		}

		internal class FoHandler : org.xml.sax.ContentHandler
		{
			private readonly Fop fop;

			internal FoHandler(Fop fop)
			{
				this.fop = fop;
			}

			/// <summary>
			/// Runs fop on the FO file and writes what it made into the Fop's stream.
			/// </summary>
			internal void render(string foFile)
			{
				string outFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
				var info = new ProcessStartInfo("fop");
				if (fop.factory.userConfig != null)
					info.Arguments = "-c \"" + fop.factory.userConfig + "\" ";
				info.Arguments += "-q -fo \"" + foFile + "\" " + fop.format + " \"" + outFile + "\"";
				info.WorkingDirectory = fop.factory.baseURL ?? Directory.GetCurrentDirectory();
				info.UseShellExecute = false;
				info.RedirectStandardOutput = true;
				info.RedirectStandardError = true;
				try
				{
					using (Process process = Process.Start(info))
					{
						process.StandardOutput.ReadToEndAsync();
						string errors = process.StandardError.ReadToEnd();
						process.WaitForExit();
						if (process.ExitCode != 0 || !File.Exists(outFile))
							throw new Exception("FOP could not render the document: " + errors.Trim());
					}
					fop.stream.write(File.ReadAllBytes(outFile));
				}
				finally
				{
					File.Delete(outFile);
				}
			}
		}
	}
}

namespace org.apache.avalon.framework.configuration
{
	/// <summary>
	/// A configuration read from a file; FOP gets the file itself.
	/// </summary>
	public class Configuration
	{
		internal readonly string file;

		internal Configuration(string file)
		{
			this.file = file;
		}
	}

	public class DefaultConfigurationBuilder
	{
		public Configuration buildFromFile(string filename)
		{
			// Read once so that a missing or malformed file fails here, as Avalon's does.
			new System.Xml.XmlDocument().Load(filename);
			return new Configuration(Path.GetFullPath(filename));
		}
	}
}

namespace org.xml.sax
{
	public interface ContentHandler
	{
	}
}

namespace org.apache.xerces.jaxp
{
	public class SAXParserFactoryImpl : java.lang.Object
	{
	}
}

namespace ikvm.runtime
{
	public class Startup
	{
		/// <summary>
		/// IKVM puts the assembly on the boot class path; here every assembly is reachable anyway.
		/// </summary>
		public static void addBootClassPathAssemby(System.Reflection.Assembly assembly)
		{
		}
	}
}

namespace IKVM.NativeCode.ikvm.runtime
{
	public class Startup
	{
		public static void addBootClassPathAssemby(System.Reflection.Assembly assembly)
		{
		}
	}
}
