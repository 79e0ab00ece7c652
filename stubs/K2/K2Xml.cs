// Stand-in for the XML part of the _belmeVia.K2 library (not in the repository, not served): the members that
// K2_Base calls, over System.Xml's XmlDocument and XmlSchemaSet.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace _belmeVia.K2.Xml
{
    /// <summary>
    /// Named schema sets, one group for reading and one for writing.
    /// </summary>
    public class K2XmlSchemaCache
    {
        private readonly Dictionary<string, XmlSchemaSet> _readSets = new Dictionary<string, XmlSchemaSet>();
        private readonly Dictionary<string, XmlSchemaSet> _writeSets = new Dictionary<string, XmlSchemaSet>();

        private Dictionary<string, XmlSchemaSet> Sets(bool forRead)
        {
            return forRead ? _readSets : _writeSets;
        }

        internal XmlSchemaSet GetSet(bool forRead, string setName)
        {
            XmlSchemaSet set;
            Sets(forRead).TryGetValue(setName ?? "", out set);
            return set;
        }

        /// <summary>
        /// Loads the schema at schemaUri into the set, which is made when missing. A schema that cannot be
        /// read or compiled leaves the set as it was and gives false.
        /// </summary>
        public bool AddSchema(bool forRead, string setName, string targetNamespace, string schemaUri)
        {
            XmlSchemaSet set = GetSet(forRead, setName) ?? new XmlSchemaSet();
            try
            {
                XmlSchema schema = set.Add(string.IsNullOrEmpty(targetNamespace) ? null : targetNamespace, schemaUri);
                set.Compile();
                if (schema == null)
                    return false;
            }
            catch (Exception ex) when (ex is XmlException || ex is XmlSchemaException || ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
            Sets(forRead)[setName ?? ""] = set;
            return true;
        }

        public bool HasSet(bool forRead, string setName)
        {
            return GetSet(forRead, setName) != null;
        }
    }

    /// <summary>
    /// An XML document with a current node. The current node starts at the root element; its parent is the
    /// document itself ("root parent").
    /// </summary>
    public class K2XmlFile
    {
        private const string VersionAttribute = "version";
        private const string HashAttribute = "hash";

        private readonly XmlDocument _document = new XmlDocument();
        private bool _locked;

        public K2XmlFile(string xml)
        {
            _document.LoadXml(xml);
            CurrentNode = _document.DocumentElement;
        }

        public K2XmlFile(string rootName, string rootPrefix, string rootUri, bool addDeclaration)
        {
            if (addDeclaration)
                _document.AppendChild(_document.CreateXmlDeclaration("1.0", "utf-8", null));
            CurrentNode = _document.AppendChild(_document.CreateElement(rootPrefix ?? "", rootName, rootUri ?? ""));
        }

        public XmlNode CurrentNode { get; set; }

        /// <summary>
        /// The root element's version attribute; 0 when it is missing or not a number.
        /// </summary>
        public int GetRootVersion()
        {
            int version;
            if (_document.DocumentElement != null && int.TryParse(_document.DocumentElement.GetAttribute(VersionAttribute), out version))
                return version;
            return 0;
        }

        public void IncRootVersion()
        {
            if (_document.DocumentElement != null)
                _document.DocumentElement.SetAttribute(VersionAttribute, (GetRootVersion() + 1).ToString());
        }

        /// <summary>
        /// Fails at the document, with no current node, or while the current node is locked.
        /// </summary>
        public bool MoveCurrentNodeToParent()
        {
            if (_locked || CurrentNode == null || CurrentNode.ParentNode == null)
                return false;
            CurrentNode = CurrentNode.ParentNode;
            return true;
        }

        public bool IsCurrentNodeRootParent()
        {
            return CurrentNode == _document;
        }

        public void LockCurrentNode()
        {
            _locked = true;
        }

        public void UnlockCurrentNode()
        {
            _locked = false;
        }

        /// <summary>
        /// Writes the document indented with indentChars (two blanks when empty) in encodingName (UTF-8 when
        /// empty). addHash first sets the root's hash attribute to the SHA-256 of the root without it.
        /// </summary>
        public bool Save(string filePath, string encodingName, string indentChars, bool addHash, out string error, bool createPath)
        {
            error = "";
            try
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
                if (createPath)
                    Directory.CreateDirectory(folder);
                XmlElement root = _document.DocumentElement;
                if (addHash && root != null)
                {
                    root.RemoveAttribute(HashAttribute);
                    using (SHA256 sha = SHA256.Create())
                        root.SetAttribute(HashAttribute, BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(root.OuterXml))).Replace("-", ""));
                }
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = string.IsNullOrEmpty(indentChars) ? "  " : indentChars;
                settings.Encoding = string.IsNullOrEmpty(encodingName) ? new UTF8Encoding(false) : Encoding.GetEncoding(encodingName);
                using (XmlWriter writer = XmlWriter.Create(filePath, settings))
                    _document.Save(writer);
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Validates the whole document against the named set; false when the set is missing or any error
        /// or warning is reported.
        /// </summary>
        public bool Validate(K2XmlSchemaCache schemaCache, bool forRead, string schemaSetName)
        {
            XmlSchemaSet set = schemaCache == null ? null : schemaCache.GetSet(forRead, schemaSetName);
            if (set == null)
                return false;
            bool valid = true;
            _document.Schemas = set;
            _document.Validate((sender, e) => valid = false);
            return valid;
        }

        /// <summary>
        /// Removes the attribute from every element of the document.
        /// </summary>
        public void PurgeAttribute(string attributeName)
        {
            foreach (XmlElement element in _document.SelectNodes("//*"))
                element.RemoveAttribute(attributeName);
        }

        public void RenameAttribute(XmlNode node, string oldAttributeName, string newAttributeName)
        {
            XmlElement element = node as XmlElement;
            if (element == null || !element.HasAttribute(oldAttributeName))
                return;
            string value = element.GetAttribute(oldAttributeName);
            element.RemoveAttribute(oldAttributeName);
            element.SetAttribute(newAttributeName, value);
        }

        public void RemoveAttribute(XmlNode node, string attributeName)
        {
            XmlElement element = node as XmlElement;
            if (element != null)
                element.RemoveAttribute(attributeName);
        }

        public bool AddCDATA(XmlNode node, string cdata)
        {
            return node.AppendChild(_document.CreateCDataSection(cdata)) != null;
        }

        /// <summary>
        /// Sets the attribute, in namespaceUri when one is given. An empty value is only written with
        /// addEmptyAlso; otherwise nothing changes and the result is false.
        /// </summary>
        public bool SetAttribute(XmlNode node, string attribute, string value, bool addEmptyAlso, string namespaceUri)
        {
            XmlElement element = node as XmlElement;
            if (element == null || (string.IsNullOrEmpty(value) && !addEmptyAlso))
                return false;
            if (namespaceUri == null)
                element.SetAttribute(attribute, value ?? "");
            else
                element.SetAttribute(attribute, namespaceUri, value ?? "");
            return true;
        }
    }
}
