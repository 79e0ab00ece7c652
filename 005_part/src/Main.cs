/*
 * Builds a PDF from a fixed XML file and XSL stylesheet, passing no stylesheet parameters, and
 * prints the trace if a file is missing.
 */
using java.io;
using java.util;

public class Main : object
{
	public Main()
	{
	}

	public static void main(string[] args)
	{
		string xmlPath = "C:/temp/fopTest/GALVEVIKCompany.xml";
		string xslPath = "C:/temp/fopTest/AhvReport.xsl";
		string destPdfPath = "C:/temp/fopTest/ResultXML2PDF.pdf";
		// Left empty, so the stylesheet runs without any parameters set.
		Hashtable hashtable = new Hashtable();
		try
		{
			XmlToPdf.xmlToPDF(xmlPath, xslPath, hashtable, destPdfPath);
		}
		catch (FileNotFoundException ex)
		{
			ex.printStackTrace();
		}
	}
}
