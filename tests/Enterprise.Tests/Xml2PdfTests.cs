/*
 * Turns company.xml into a PDF with company.xsl, passes a title parameter through a
 * java.util.Hashtable, then checks the extracted text for the title and one rendered employee
 * line.
 */
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    public class Xml2PdfTests
    {
        [Fact]
        public void XmlAndStylesheetWithParameterBecomePdf()
        {
            string pdf = Path.Combine(FopPdf.TempDir("xml2pdf"), "company.pdf");
            var parameters = new java.util.Hashtable();
            parameters["title"] = "Payroll 2026";
            XmlToPdf.xmlToPDF(Path.Combine("data", "xml2pdf", "company.xml"), Path.Combine("data", "xml2pdf", "company.xsl"), parameters, pdf);
            string text = FopPdf.Text(pdf);
            Assert.Contains("Payroll 2026", text);
            Assert.Contains("Anna Keller (756.1234.5678.97): 84000.00", text);
        }
    }
}
