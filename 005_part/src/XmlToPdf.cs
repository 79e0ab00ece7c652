using java.io;
using java.lang;
using java.util;
using javax.xml.transform;
using javax.xml.transform.sax;
using javax.xml.transform.stream;
using org.apache.fop.apps;

/// <summary>
/// Converts an XML file to PDF by running an XSL transform whose output feeds FOP's SAX handler.
/// </summary>
public class XmlToPdf : object
{
	public static void xmlToPDF(string xmlPath, string xslPath, Hashtable arguments, string destPdfPath)
	{
		File file = new File(xmlPath);
		File file2 = new File(destPdfPath);
		try
		{
			FopFactory fopFactory = FopFactory.newInstance();
			FOUserAgent fouserAgent = fopFactory.newFOUserAgent();
			// The output file is opened before the stylesheet is loaded, so a bad stylesheet still
			// leaves a created file behind.
			FileOutputStream fileOutputStream = new FileOutputStream(file2);
			BufferedOutputStream bufferedOutputStream = new BufferedOutputStream(fileOutputStream);
			try
			{
				Fop fop = fopFactory.newFop("application/pdf", fouserAgent, bufferedOutputStream);
				TransformerFactory transformerFactory = TransformerFactory.newInstance();
				File file3 = new File(xslPath);
				Transformer transformer = transformerFactory.newTransformer(new StreamSource(file3.getAbsoluteFile()));
				if (arguments != null)
				{
					Enumeration enumeration = arguments.keys();
					while (enumeration.hasMoreElements())
					{
						// Keys are cast to string, so a non-string key throws and ends the
						// process.
						string text = (string)enumeration.nextElement();
						object obj = arguments.get(text);
						transformer.setParameter(text, obj);
					}
				}
				StreamSource xmlSource = new StreamSource(file);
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
				// Closing flushes the buffered PDF bytes to disk.
				bufferedOutputStream.close();
			}
		}
		catch (System.Exception ex5)
		{
			Throwable.instancehelper_printStackTrace(ex5, java.lang.System.err);
			java.lang.System.exit(-1);
		}
	}

	public XmlToPdf()
	{
	}
}
