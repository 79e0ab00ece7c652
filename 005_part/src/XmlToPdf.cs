/*
 * Renders an XML file to PDF by running it through an XSL stylesheet and feeding the output as SAX
 * events straight into an Apache FOP PDF renderer. FOP writes to the destination file. Any failure
 * prints a stack trace and ends the process with exit code -1.
 */
using java.io;
using java.lang;
using java.util;
using javax.xml.transform;
using javax.xml.transform.sax;
using javax.xml.transform.stream;
using org.apache.fop.apps;

public class XmlToPdf : object
{
	public static void xmlToPDF(string xmlPath, string xslPath, Hashtable arguments, string destPdfPath)
	{
		File xmlFile = new File(xmlPath);
		File pdfFile = new File(destPdfPath);
		try
		{
			FopFactory fopFactory = FopFactory.newInstance();
			FOUserAgent fouserAgent = fopFactory.newFOUserAgent();
			// Opening this stream creates or truncates the PDF before the stylesheet is loaded.
			FileOutputStream fileOutputStream = new FileOutputStream(pdfFile);
			BufferedOutputStream bufferedOutputStream = new BufferedOutputStream(fileOutputStream);
			try
			{
				Fop fop = fopFactory.newFop("application/pdf", fouserAgent, bufferedOutputStream);
				TransformerFactory transformerFactory = TransformerFactory.newInstance();
				File xslFile = new File(xslPath);
				Transformer transformer = transformerFactory.newTransformer(new StreamSource(xslFile.getAbsoluteFile()));
				if (arguments != null)
				{
					// Each key is cast to string, so a non-string key throws and ends the process.
					Enumeration enumeration = arguments.keys();
					while (enumeration.hasMoreElements())
					{
						string name = (string)enumeration.nextElement();
						transformer.setParameter(name, arguments.get(name));
					}
				}
				StreamSource xmlSource = new StreamSource(xmlFile);
				// No intermediate FO file is written.
				SAXResult outputTarget = new SAXResult(fop.getDefaultHandler());
				transformer.transform(xmlSource, outputTarget);
			}
			catch (System.Exception ex)
			{
				Throwable.instancehelper_printStackTrace(ex);
				java.lang.System.exit(-1);
			}
			finally
			{
				// Closing flushes the buffer, without which the end of the PDF may never reach
				// disk.
				bufferedOutputStream.close();
			}
		}
		catch (System.Exception ex)
		{
			Throwable.instancehelper_printStackTrace(ex, java.lang.System.err);
			java.lang.System.exit(-1);
		}
	}

	public XmlToPdf()
	{
	}
}
