/*
 * An XmlDocument that remembers the name it was loaded under and detects which salary declaration
 * schema version it uses. Every constructor turns on PreserveWhitespace before loading, so
 * whitespace text nodes are kept. The detected version drives GetXmlNamespaceManager, which binds
 * only that version's prefixes. GetPersons, SelectNodes and the counting helpers all build on it,
 * so their XPath must use that version's prefixes.
 */
using System;
using System.IO;
using System.Xml;
namespace Brirelio.Elm.Viewgen.Shared
{
    public class ViewgenDocument : XmlDocument
    {
        /// <summary>
        /// Cached result of GetVersion; detection runs only while it equals Version.Unknown.
        /// </summary>
        private Version lVersion;

        /// <summary>
        /// The name given to the constructor; for the stream, string and reader constructors it is
        /// only a label and nothing is read from it.
        /// </summary>
        protected string fName;

        public string GetFilename()
        {
            return fName;
        }

        public ViewgenDocument(Stream inStream, string filename)
        {
            PreserveWhitespace = true;
            Load(inStream);
            fName = filename;
        }

        public ViewgenDocument(string filename)
        {
            PreserveWhitespace = true;
            Load(filename);
            fName = filename;
        }

        public ViewgenDocument(string xmlString, string filename)
        {
            PreserveWhitespace = true;
            LoadXml(xmlString);
            fName = filename;
        }

        public ViewgenDocument(TextReader txtReader, string filename)
        {
            PreserveWhitespace = true;
            Load(txtReader);
            fName = filename;
        }

        public ViewgenDocument(XmlReader xmlReader, string filename)
        {
            PreserveWhitespace = true;
            Load(xmlReader);
            fName = filename;
        }

        /// <summary>
        /// For subclasses such as ExtXmlDoc that load content and set fName themselves.
        /// </summary>
        protected ViewgenDocument()
        {
            PreserveWhitespace = true;
        }

        /// <summary>
        /// Gibt die von der XML-Datei verwendete Version zurück
        /// </summary>
        public Version GetVersion
        {
            get
            {
                if (lVersion == Version.Unknown)
                {
                    // Versions are tried in enum order, and the first whose container namespace
                    // holds a SalaryDeclaration or SalaryResult element is cached; if none
                    // matches, the search repeats on the next call.
                    Array versions = Enum.GetValues(typeof(Version));
                    foreach (Version v in versions)
                    {
                        // Test mit SalaryDeclarationContainer
                        string namespaceURI = VersionUtils.GetSalaryDeclarationContainerNS(v);
                        if ((namespaceURI != null) && GetElementsByTagName("SalaryDeclaration", namespaceURI).Count > 0)
                        {
                            lVersion = v;
                            break;
                        }
                        // Ohne SalaryDeclarationContainer
                        else if ((namespaceURI != null)
                            && GetElementsByTagName("SalaryResult", namespaceURI).Count > 0)
                        {
                            lVersion = v;
                            break;
                        }
                    }
                }
                return lVersion;
            }
        }

        /// <summary>
        /// Gibt eine Liste mit allen Lohnausweisen der XML-Quelldatei zurück.
        /// </summary>
        public XmlNodeList GetPersons()
        {
            XmlNamespaceManager nsm = GetXmlNamespaceManager();
            // E.g. for NS20090803 the query becomes
            // "descendant::sdc30:SalaryDeclaration/sd30:Company/sd30:Staff/sd30:Person", with
            // prefixes bound by GetXmlNamespaceManager.
            string query = "descendant::";
            switch (GetVersion)
            {
                case Version.NS20051002:
                    query += Constants.PREFIX_SDC22 + ":" + "SalaryDeclaration" + "/"
                        + Constants.PREFIX_SD22 + ":" + "Company" + "/"
                        + Constants.PREFIX_SD22 + ":" + "Staff" + "/"
                        + Constants.PREFIX_SD22 + ":" + "Person";
                    break;
                case Version.NS20090803:
                    query += Constants.PREFIX_SDC30 + ":" + "SalaryDeclaration" + "/"
                        + Constants.PREFIX_SD30 + ":" + "Company" + "/"
                        + Constants.PREFIX_SD30 + ":" + "Staff" + "/"
                        + Constants.PREFIX_SD30 + ":" + "Person";
                    break;
                case Version.NS20130514:
                    query += Constants.PREFIX_SDC40 + ":" + "SalaryDeclaration" + "/"
                        + Constants.PREFIX_SD40 + ":" + "Company" + "/"
                        + Constants.PREFIX_SD40 + ":" + "Staff" + "/"
                        + Constants.PREFIX_SD40 + ":" + "Person";
                    break;
                case Version.Unknown:
                    break;
                // Any version not listed throws, so a new Version member needs a case both here
                // and in GetXmlNamespaceManager.
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return DocumentElement.SelectNodes(query, nsm);
        }

        public XmlNamespaceManager GetXmlNamespaceManager()
        {
            // Built on the document's NameTable; for Unknown no prefixes are bound.
            XmlNamespaceManager nsm = new XmlNamespaceManager(NameTable);
            switch (GetVersion)
            {
                case Version.NS20051002:
                    nsm.AddNamespace(Constants.PREFIX_SD22, Constants.NS_SD_V22);
                    nsm.AddNamespace(Constants.PREFIX_SDC22, Constants.NS_SDC_V22);
                    break;
                case Version.NS20090803:
                    nsm.AddNamespace(Constants.PREFIX_SD30, Constants.NS_SD_V30);
                    nsm.AddNamespace(Constants.PREFIX_SDC30, Constants.NS_SDC_V30);
                    break;
                case Version.NS20130514:
                    nsm.AddNamespace(Constants.PREFIX_SD40, Constants.NS_SD_V40);
                    nsm.AddNamespace(Constants.PREFIX_SDC40, Constants.NS_SDC_V40);
                    break;
                case Version.Unknown:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return nsm;
        }

        /// <summary>
        /// Same name as XmlNode.SelectNodes(string), but it binds the detected version's prefixes
        /// and queries from the root element.
        /// </summary>
        public XmlNodeList SelectNodes(string xPathExpression)
        {
            XmlNamespaceManager nsm = GetXmlNamespaceManager();
            return DocumentElement.SelectNodes(xPathExpression, nsm);
        }

        public int GetNumberOfPersons()
        {
            return GetPersons().Count;
        }

        public int GetNumberOfTaxSalaries()
        {
            // Counts TaxSalary plus TaxAnnuity elements anywhere in the version's namespace, e.g.
            // 3 and 1 give 4.
            return GetElementsByTagName("TaxSalary", VersionUtils.GetSalaryDeclarationNS(GetVersion)).Count + GetElementsByTagName("TaxAnnuity", VersionUtils.GetSalaryDeclarationNS(GetVersion)).Count;
        }

        public XmlElement GetCompany()
        {
            // First Company element of the version's namespace; XmlNodeList's indexer gives null
            // when there is none, so the result is then null.
            return (XmlElement)GetElementsByTagName("Company", VersionUtils.GetSalaryDeclarationNS(GetVersion))[0];
        }

        public XmlReader GetXmlReader()
        {
            // Reads a snapshot of OuterXml taken now; later edits to the document do not show in
            // this reader.
            return new XmlTextReader(new StringReader(OuterXml));
        }

        public int GetChildNumber(XmlNodeList childNodes, string elName)
        {
            if (childNodes != null)
            {
                for (int i = 0; i < childNodes.Count; i++)
                {
                    var node = childNodes.Item(i);
                    // Compares the qualified Name, prefix included, and whitespace nodes kept by
                    // PreserveWhitespace count in the index, e.g. [whitespace, Person] gives 1 for
                    // "Person"; -1 when absent or the list is null.
                    if (node != null && elName.Equals(node.Name))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }



    }
}
