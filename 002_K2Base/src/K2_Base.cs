using System;
using System.Collections.Generic;
using System.Xml;
using Newtonsoft.Json;
using _belmeVia.K2.Json;
using _belmeVia.K2.Server;
using _belmeVia.K2.SQLite;
using _belmeVia.K2.Xml;

namespace K2_Base
{
    #region FTP

    public partial class CK2FTPWrapper
    {
        /// <summary>
        /// Paths given to the methods are full ftp:// addresses; user and password log on to their server.
        /// </summary>
        public CK2FTPWrapper(string user, string password)
        {
            _ftp = new K2FTP(user, password);
        }
    }

    #endregion

    #region Json

    public partial class CK2JsonWrapper
    {
        private CK2JsonWrapper()
        {
            _json = new K2JsonFile();
        }

        /// <summary>
        /// Text that is no JSON object leaves the wrapper without a document.
        /// </summary>
        private CK2JsonWrapper(string json)
        {
            try
            {
                _json = new K2JsonFile(json);
            }
            catch (JsonException)
            {
            }
        }
    }

    #endregion

    #region Database

    public partial class CK2DatabaseWrapper
    {
        private CK2DatabaseWrapper()
        {
            _database = new K2Database();
        }

        /// <summary>
        /// Runs a query on the open connection and returns its handle for QueryNext and QueryClose, 0 when
        /// it fails or no connection is open.
        /// </summary>
        public uint Query(string sql)
        {
            if (_database == null)
                return 0;
            return _database.Query(sql);
        }
    }

    #endregion

    #region Server

    public partial class CK2ServerWrapper
    {
        public CK2ServerWrapper()
        {
            _server = new K2Server_MAGO4();
        }
    }

    #endregion

    #region SQLite

    public partial class CK2SQLiteWrapper
    {
        private CK2SQLiteWrapper()
        {
            _sqlite = new K2SQLiteDB();
        }
    }

    #endregion

    #region Xml

    public partial class CK2XmlSchemaWrapper
    {
        private CK2XmlSchemaWrapper()
        {
            _schemaCache = new K2XmlSchemaCache();
        }
    }

    public partial class CK2XmlWrapper
    {
        /// <summary>
        /// Text that is no XML document leaves the wrapper without a document.
        /// </summary>
        private CK2XmlWrapper(string xml)
        {
            try
            {
                _xml = new K2XmlFile(xml);
            }
            catch (XmlException)
            {
            }
        }

        private CK2XmlWrapper(string rootName, string rootPrefix, string rootUri, bool addDeclaration)
        {
            try
            {
                _xml = new K2XmlFile(rootName, rootPrefix, rootUri, addDeclaration);
            }
            catch (XmlException)
            {
            }
        }

        /// <summary>
        /// The empty key stands for the current node. This wrapper keeps no node lists, so any other key
        /// finds no node.
        /// </summary>
        private XmlNode GetNode(string nodeListKey, bool setCurrentNode)
        {
            XmlNode node = string.IsNullOrEmpty(nodeListKey) ? _xml.CurrentNode : null;
            if (node != null && setCurrentNode)
                _xml.CurrentNode = node;
            return node;
        }

        /// <summary>
        /// Attributes with an empty value are left out.
        /// </summary>
        private void AddAttributes(XmlNode node, IDictionary<string, string> attributes)
        {
            AddAttributes(node, attributes, 0);
        }

        private void AddAttributes(XmlNode node, IDictionary<string, string> attributes, int addEmptyAlso)
        {
            foreach (KeyValuePair<string, string> attribute in attributes)
            {
                if (!string.IsNullOrEmpty(attribute.Key))
                    _xml.SetAttribute(node, attribute.Key, attribute.Value, addEmptyAlso != 0, null);
            }
        }
    }

    #endregion
}
