/*
 * Runs the XMLValidate program's entry point on files from data/xmlvalidate against orders.xsd and
 * the urn:orders namespace. It then reads the .val report written beside the input and checks the
 * report's child elements: none for a valid file, one Error with a dotted Path and a LocalName for
 * an invalid one, unshifted paths after an empty element, and an empty Path for a root error.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace Enterprise.Tests
{
    public class XMLValidateTests
    {
        // Runs XMLValidate's own Main on a copy of a data file and returns the events of the .val report.
        static XmlElement[] Validate(string name)
        {
            // Each call copies its input into its own random folder, so one call's .val report
            // never mixes with another's.
            string dir = Path.Combine(Path.GetTempPath(), "xmlvalidate_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string xml = Path.Combine(dir, name);
            File.Copy(Path.Combine("data", "xmlvalidate", name), xml);
            string xsd = Path.GetFullPath(Path.Combine("data", "xmlvalidate", "orders.xsd"));
            // The array is Main's single argument: input path, namespace, absolute schema path.
            typeof(XMLValidate.Program).Assembly.EntryPoint.Invoke(null, new object[] { new[] { xml, "urn:orders", xsd } });
            var report = new XmlDocument();
            report.Load(xml + ".val");
            Assert.Equal("XMLValidate", report.DocumentElement.Name);
            return report.DocumentElement.ChildNodes.OfType<XmlElement>().ToArray();
        }

        [Fact]
        public void ValidFileGivesEmptyReportAndInvalidOneItsErrors()
        {
            Assert.Empty(Validate("valid.xml"));
            var errors = Validate("invalid.xml");
            var error = Assert.Single(errors);
            Assert.Equal("Error", error.Name);
            Assert.Equal("orders.order.item.qty", error.GetAttribute("Path"));
            Assert.Equal("qty", error.GetAttribute("LocalName"));
        }

        [Fact]
        public void EmptyElementDoesNotShiftLaterPaths()
        {
            var error = Assert.Single(Validate("afterempty.xml"));
            Assert.Equal("orders.order.item.qty", error.GetAttribute("Path"));
        }

        [Fact]
        public void ErrorAtTheRootIsStillReported()
        {
            var errors = Validate("emptyroot.xml");
            Assert.NotEmpty(errors);
            Assert.Equal("", errors[0].GetAttribute("Path"));
            Assert.Equal("order", errors[0].GetAttribute("LocalName"));
        }
    }
}
