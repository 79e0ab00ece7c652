/*
 * Converts an XSL-FO file into a PDF, or into RTF when the output name ends in ".rtf", by running
 * Apache FOP through Java libraries hosted on .NET. It points the Java XML factory properties at
 * embedded Xalan and Xerces and sets the context class loader before any factory is created. An
 * identity transformer then streams the FO document into FOP's SAX handler, which writes to the
 * output file. The exit code is 0 on success and -1 for bad arguments or any failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using java;
using java.io;
using javax.xml.transform;
using javax.xml.transform.sax;
using javax.xml.transform.stream;
using org.apache.fop.apps;
using org.apache.xerces.jaxp;
using org.xml.sax;
using Exception = System.Exception;
using Thread = java.lang.Thread;

namespace RaltaDor.IceNet.Studio.IceFoX
{
	class Program
	{
		static int Main(string[] args)
		{
			Console.WriteLine("ice.NET iceFoX version " + FileVersionInfo.GetVersionInfo(typeof(Program).Assembly.Location).FileVersion);
			Console.WriteLine("Copyright (c) RaltaDor AG. All rights reserved.");
			Console.WriteLine();

			if (args.Length != 2)
			{
				Console.WriteLine("Usage: icefox.exe <XSL-FO file> <PDF file>");
				Console.WriteLine();
				return -1;
			}

			string foFile = args[0];
			string pdfFile = args[1];

			// Embedded Xalan library is being used.
			java.lang.System.setProperty("javax.xml.transform.TransformerFactory",
				"org.apache.xalan.processor.TransformerFactoryImpl");

			// Embedded Xerces library is being used.
			java.lang.System.setProperty("javax.xml.parsers.SAXParserFactory",
				"org.apache.xerces.jaxp.SAXParserFactoryImpl");

			// Embedded Xerces library is being used.
			java.lang.System.setProperty("org.xml.sax.driver",
				"org.apache.xerces.jaxp.SAXParserFactoryImpl");
			// The parser factory is created only to reach its class loader, so that lookups going
			// through the context class loader can find the embedded classes named above.
			SAXParserFactoryImpl spf = new SAXParserFactoryImpl();
			java.lang.ClassLoader loader = ((java.lang.Object)spf).getClass().getClassLoader();

			Thread.currentThread().setContextClassLoader(loader);

			OutputStream output = null;
			try
			{
				output = new BufferedOutputStream(new FileOutputStream(pdfFile));

				FopFactory fopFactory = FopFactory.newInstance();
				// Relative references in the FO document resolve against the FO file's own
				// directory.
				string baseDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(foFile));
				fopFactory.setBaseURL(baseDir);
				// The extension test ignores case, so "out.RTF" gives RTF and any other extension
				// gives PDF.
				string mime = String.Equals(System.IO.Path.GetExtension(pdfFile), ".rtf", StringComparison.OrdinalIgnoreCase) ? "text/rtf" : "application/pdf";
				Fop fop = fopFactory.newFop(mime, output);

				javax.xml.transform.TransformerFactory factory =
					javax.xml.transform.TransformerFactory.newInstance();
				// A transformer with no stylesheet copies its input unchanged, here as SAX events
				// into FOP.
				javax.xml.transform.Transformer transformer = factory.newTransformer();

				Source src = new StreamSource(new java.io.File(foFile));
				Result res = new SAXResult(fop.getDefaultHandler());

				transformer.transform(src, res);
			}
			catch (Exception ex)
			{
				Console.WriteLine("Failed to render FO file to PDF: " + ex.Message);
				return -1;
			}
			finally
			{
				// The output is still null when opening the file threw.
				if (output != null)
					output.close();
			}

			return 0;
		}
	}
}
