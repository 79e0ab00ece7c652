/*
 * Checks that a salary declaration, saved part by part under a DeclareSalary root, reads back
 * through ElmUtils.DeclareSalaryRequestFromFile with its values intact. MakeRequest builds an
 * in-memory request with one company, one person and AHV, UVG and BVG salaries. SaveLike008
 * serializes the context, job and declaration separately and imports each into one document. The
 * test first inspects the saved XML with XPath, then compares the parsed request field by field.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Brirelio.Elm.Transmitter;
using Xunit;

namespace Enterprise.Tests
{
    public class ElmTransmitterTests
    {
        /// <summary>
        /// Sd holds the declaration content, Ct the container elements (context, job, declaration)
        /// and Sdst the DeclareSalary root.
        /// </summary>
        const string Sd = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration";
        const string Ct = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer";
        const string Sdst = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes";

        // A declaration with a company, one person and an AHV, a UVG and a BVG salary.
        internal static DeclareSalaryRequest MakeRequest()
        {
            // The AHV and UVG salaries share this period; the BVG salary carries none.
            var period = new TimePeriodType { from = new DateTime(2024, 1, 1), until = new DateTime(2024, 12, 31) };
            var person = new PersonType
            {
                Particulars = new ParticularsType
                {
                    EmployeeNumber = "17", Lastname = "Müller", Firstname = "Anna", Sex = SexType.Female,
                    DateOfBirth = new DateTime(1980, 5, 4), ResidenceCanton = CantonAndEXType.ZH,
                    SocialInsuranceIdentification = new SocialInsuranceIdentificationType { Item = "756.1234.5678.97" },
                },
                AHVAVSSalaries = new[] { new AHVAVSSalaryType { AccountingTime = period, AHVAVSIncome = 78000.50m, institutionIDRef = "AHV1" } },
                UVGLAASalaries = new[] { new UVGLAASalaryType { AccountingTime = period, UVGLAACode = "A1", UVGLAAGrossSalary = 78000.50m, institutionIDRef = "UVG1" } },
                BVGLPPSalaries = new BVGLPPSalariesType { Items = new object[] { new BVGLPPSalaryType { BVGLPPCode = "B", BVGLPPAnnualBasis = 80000m, institutionIDRef = "BVG1" } } },
            };
            return new DeclareSalaryRequest
            {
                RequestContext = new RequestContextType { RequestID = "R-0001", TransmissionDate = DateTime.Now, LanguageCode = LanguageCodeType.de },
                Job = new JobType { Addressees = new AddresseeType { AHVAVS = new[] { new ControlsMultiType { institutionIDRef = "AHV1", ProcessByDistributor = true } } } },
                SalaryDeclaration = new SalaryDeclarationType
                {
                    Company = new CompanyType
                    {
                        CompanyDescription = new CompanyDescriptionType { Name = new CompanyNameType { HRRCName = "Beispiel AG" }, UIDBFS = "CHE-123.456.789" },
                        Institutions = new CustomerIdentificationType { AHVAVS = new[] { new AHVAVSCustomerIdentificationType { institutionID = "AHV1", AKCCBranchNumber = "1", AKCCCustomerNumber = "4711" } } },
                        Staff = new[] { person },
                    },
                },
            };
        }

        // Saves the request as WinLohnBrowser's SaveSalaryDeclaration does: each part on its own, joined under DeclareSalary.
        internal static void SaveLike008(string file, DeclareSalaryRequest request)
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("ct", Ct);
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            // The root declares the sd and ct prefixes itself so that imported parts can reuse
            // them.
            var root = doc.CreateElement("DeclareSalary", Sdst);
            root.SetAttribute("xmlns:sd", Sd);
            root.SetAttribute("xmlns:ct", Ct);
            doc.AppendChild(root);
            // Serializes one part into memory, parses it as a separate document and appends a deep
            // copy under the root; ImportNode is required because nodes cannot move between
            // documents.
            void Add(Type t, object part)
            {
                var stream = new MemoryStream();
                new XmlSerializer(t).Serialize(new XmlTextWriter(stream, null), part, ns);
                // Rewinds the stream, since Load would otherwise start reading at its end.
                stream.Position = 0;
                var partDoc = new XmlDocument();
                partDoc.Load(stream);
                root.AppendChild(doc.ImportNode(partDoc.DocumentElement, true));
            }
            Add(typeof(RequestContextType), request.RequestContext);
            Add(typeof(JobType), request.Job);
            // Sd becomes the default namespace only after context and job are written, so only the
            // declaration's inner elements come out unprefixed.
            ns.Add("", Sd);
            Add(typeof(SalaryDeclarationType), request.SalaryDeclaration);
            doc.Save(file);
        }

        [Fact]
        public void DeclarationSavedAsRequestFileIsReadBackWithItsValues()
        {
            var request = MakeRequest();
            // A random file name keeps parallel runs from sharing the file.
            string file = Path.Combine(Path.GetTempPath(), "elm_request_" + Path.GetRandomFileName() + ".xml");
            SaveLike008(file, request);

            var xml = new XmlDocument();
            xml.Load(file);
            var names = new XmlNamespaceManager(xml.NameTable);
            names.AddNamespace("sdst", Sdst);
            names.AddNamespace("ct", Ct);
            names.AddNamespace("sd", Sd);
            Assert.NotNull(xml.SelectSingleNode("/sdst:DeclareSalary/ct:RequestContext/ct:RequestID", names));
            // The decimal keeps its scale in XML: 78000.50m is written as "78000.50", not
            // "78000.5".
            Assert.Equal("78000.50", xml.SelectSingleNode("/sdst:DeclareSalary/ct:SalaryDeclaration/sd:Company/sd:Staff/sd:Person/sd:AHV-AVS-Salaries/sd:AHV-AVS-Salary/sd:AHV-AVS-Income", names).InnerText);
            // SexType.Female must be written as its XML name "F".
            Assert.Equal("F", xml.SelectSingleNode("//sd:Particulars/sd:Sex", names).InnerText);

            var back = ElmUtils.DeclareSalaryRequestFromFile(file);
            Assert.Equal(request.RequestContext.RequestID, back.RequestContext.RequestID);
            Assert.Equal("AHV1", back.Job.Addressees.AHVAVS[0].institutionIDRef);
            var company = back.SalaryDeclaration.Company;
            Assert.Equal("Beispiel AG", company.CompanyDescription.Name.HRRCName);
            Assert.Equal("4711", company.Institutions.AHVAVS[0].AKCCCustomerNumber);
            var person = company.Staff[0];
            Assert.Equal("Müller", person.Particulars.Lastname);
            Assert.Equal(SexType.Female, person.Particulars.Sex);
            Assert.Equal("756.1234.5678.97", person.Particulars.SocialInsuranceIdentification.Item);
            Assert.Equal(78000.50m, person.AHVAVSSalaries[0].AHVAVSIncome);
            Assert.Equal("A1", person.UVGLAASalaries[0].UVGLAACode);
            // The BVG choice list must come back as a single BVGLPPSalaryType with its annual
            // basis.
            var bvg = Assert.IsType<BVGLPPSalaryType>(Assert.Single(person.BVGLPPSalaries.Items));
            Assert.Equal(80000m, bvg.BVGLPPAnnualBasis);
        }
    }
}
