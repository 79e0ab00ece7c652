/*
 * Thin wrappers that forward calls for FTP, JSON, database, server licensing, SQLite and XML work
 * to the library objects each class holds in one private field. Nearly every method first checks
 * that field and, when it is null, returns a neutral result such as false, 0 or no action instead
 * of throwing. The server wrapper turns the library's asynchronous calls into blocking calls with
 * integer or boolean results. The XML wrapper looks up a target node with GetNode from a list key
 * before editing it, and clears the current node when that node is removed. Two comparable key
 * structs order hosts and companies by ordinal string comparison.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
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
        /// Backing FTP client; while it is null, each of the four operations below returns false
        /// without doing anything.
        /// </summary>
        private K2FTP _ftp;

        public bool MakeDirectory(string filePath)
        {
            if (_ftp == null)
                return false;
            return _ftp.MakeDirectory(filePath);
        }

        public bool Upload(string localFullPath, string fullPath, bool makeDirectory)
        {
            if (_ftp == null)
                return false;
            return _ftp.Upload(localFullPath, fullPath, makeDirectory);
        }

        public bool Delete(string fullPath)
        {
            if (_ftp == null)
                return false;
            return _ftp.Delete(fullPath);
        }

        public bool Rename(string oldFullPath, string newFullPath, bool makeDirectory)
        {
            if (_ftp == null)
                return false;
            return _ftp.Rename(oldFullPath, newFullPath, makeDirectory);
        }
    }

    #endregion

    #region Json

    public partial class CK2JsonWrapper
    {
        /// <summary>
        /// Backing JSON document; while null, the bool members return false, SetList returns 0 and
        /// the void members do nothing.
        /// </summary>
        private K2JsonFile _json;

        public static CK2JsonWrapper Create()
        {
            return new CK2JsonWrapper();
        }

        public static CK2JsonWrapper Create(string json)
        {
            return new CK2JsonWrapper(json);
        }

        /// <summary>
        /// fromRoot picks which set of children is cleared: the root's children or those of the
        /// current object.
        /// </summary>
        public void RemoveChilds(bool fromRoot)
        {
            if (_json == null)
                return;
            if (fromRoot)
                _json.RemoveRootChilds();
            else
                _json.RemoveCurrentObjectChilds();
        }

        public void RemoveCurrentObject(bool moveToParent)
        {
            if (_json != null)
                _json.RemoveCurrentObject(moveToParent);
        }

        public bool MoveCurrentObjectToParent()
        {
            if (_json == null)
                return false;
            return _json.MoveCurrentObjectToParent();
        }

        public bool IsCurrentObjectRoot()
        {
            if (_json == null)
                return false;
            return _json.IsCurrentObjectRoot();
        }

        /// <summary>
        /// Empty strings go to the two middle parameters, and any error text from the library is
        /// dropped, so callers see only the boolean result.
        /// </summary>
        public bool Save(string filePath, bool createPath)
        {
            if (_json == null)
                return false;
            string error = "";
            return _json.Save(filePath, "", "", out error, createPath);
        }

        /// <summary>
        /// toRoot picks between adding under the root and adding under the current object; the
        /// other flags pass through unchanged.
        /// </summary>
        public bool AddChild(string objectName, bool asArray, bool toRoot, bool setCurrentObject, bool atBegin, bool atBeginOfArray)
        {
            if (_json == null)
                return false;
            if (toRoot)
                return _json.AddRootChild(objectName, asArray, setCurrentObject, atBegin, atBeginOfArray);
            return _json.AddCurrentObjectChild(objectName, asArray, setCurrentObject, atBegin, atBeginOfArray);
        }

        public bool SetNthObjectAsCurrent(int nObject, string listKey)
        {
            if (_json == null)
                return false;
            return _json.SetNthObjectAsCurrent(nObject, listKey);
        }

        public bool SetCurrentObject(string xPath)
        {
            if (_json == null)
                return false;
            return _json.SetCurrentObject(xPath);
        }

        /// <summary>
        /// Returns the library's integer result, or 0 when there is no backing document, so 0
        /// cannot tell a missing document apart from a zero result.
        /// </summary>
        public int SetList(string key, string xPath, bool onCurrentObject, string onListKey, bool forceRefresh)
        {
            if (_json == null)
                return 0;
            return _json.SetList(key, xPath, onCurrentObject, onListKey, forceRefresh);
        }

        public void ResetAllLists()
        {
            if (_json != null)
                _json.ResetAllLists();
        }

        public bool SetListObject(string key, int objectNo, bool setCurrentObjectAlso)
        {
            if (_json == null)
                return false;
            return _json.SetListObject(key, objectNo, setCurrentObjectAlso);
        }

        public void ResetListObject(string key)
        {
            if (_json != null)
                _json.ResetListObject(key);
        }
    }

    #endregion

    #region Database

    public partial class CK2DatabaseWrapper
    {
        /// <summary>
        /// Backing database; the Open methods return false and the query methods return false or do
        /// nothing while it is null.
        /// </summary>
        private K2Database _database;

        public static CK2DatabaseWrapper Create()
        {
            return new CK2DatabaseWrapper();
        }

        public bool OpenOdbc(string connection)
        {
            if (_database == null)
                return false;
            return _database.OpenOdbc(connection);
        }

        public bool OpenOleDb(string connection)
        {
            if (_database == null)
                return false;
            return _database.OpenOleDb(connection);
        }

        public bool OpenSql(string connection)
        {
            if (_database == null)
                return false;
            return _database.OpenSql(connection);
        }

        public void Close()
        {
            if (_database != null)
                _database.Close();
        }

        /// <summary>
        /// hQuery is an unsigned handle that QueryClose and QueryNext pass straight to the backing
        /// database.
        /// </summary>
        public void QueryClose(uint hQuery)
        {
            if (_database != null)
                _database.QueryClose(hQuery);
        }

        public bool QueryNext(uint hQuery)
        {
            if (_database == null)
                return false;
            return _database.QueryNext(hQuery);
        }
    }

    #endregion

    #region Server

    /// <summary>
    /// Sort key for hosts; CompareTo orders by ConfigurationId first and then by HostId.
    /// </summary>
    public struct K2Host : IComparable<K2Host>
    {
        public string HostId;
        public string ConfigurationId;

        /// <summary>
        /// Uses ordinal comparison, so ordering goes by character code and not by culture; for
        /// example "B" sorts before "a". A null id sorts before any non-null id, and two nulls are
        /// equal, which then falls through to HostId.
        /// </summary>
        public int CompareTo(K2Host other)
        {
            int result = string.CompareOrdinal(ConfigurationId, other.ConfigurationId);
            if (result == 0)
                result = string.CompareOrdinal(HostId, other.HostId);
            return result;
        }

        /// <summary>
        /// Only the &lt; and &gt; operators are defined, and both come from CompareTo; equality
        /// operators are not declared here.
        /// </summary>
        public static bool operator <(K2Host left, K2Host right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator >(K2Host left, K2Host right)
        {
            return left.CompareTo(right) > 0;
        }
    }

    /// <summary>
    /// Sort key for companies; unlike K2Host, it orders by CompanyId first and only then by
    /// ConfigurationId.
    /// </summary>
    public struct K2Company : IComparable<K2Company>
    {
        public string CompanyId;
        public string ConfigurationId;

        public int CompareTo(K2Company other)
        {
            int result = string.CompareOrdinal(CompanyId, other.CompanyId);
            if (result == 0)
                result = string.CompareOrdinal(ConfigurationId, other.ConfigurationId);
            return result;
        }

        public static bool operator <(K2Company left, K2Company right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator >(K2Company left, K2Company right)
        {
            return left.CompareTo(right) > 0;
        }
    }

    public partial class CK2ServerWrapper
    {
        /// <summary>
        /// Local mirror of the library's product-check values, so callers of AddUser don't need the
        /// library enum.
        /// </summary>
        public enum ProductCheckType
        {
            None,
            Valid,
            Invalid
        }

        private K2Server_MAGO4 _server;

        /// <summary>
        /// Blocks the caller until the library task completes and returns 1 for true, 0 for false,
        /// a null task or no server. maxUsers is narrowed to short; in an unchecked context 70000
        /// becomes 4464. Wait raises an AggregateException if the task faults.
        /// </summary>
        public int LockCAL(string user, string server, int maxUsers)
        {
            if (_server == null)
                return 0;
            // The field is cast to K2Server before the call, so these methods run as the K2Server
            // members.
            Task<bool> task = ((K2Server)_server).LockCAL(user, server, (short)maxUsers);
            if (task != null)
            {
                task.Wait();
                if (task.Result)
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same blocking pattern as LockCAL: 1 only when the task exists and its result is true,
        /// otherwise 0.
        /// </summary>
        public int UnlockCAL(string user)
        {
            if (_server == null)
                return 0;
            Task<bool> task = ((K2Server)_server).UnlockCAL(user);
            if (task != null)
            {
                task.Wait();
                if (task.Result)
                    return 1;
            }
            return 0;
        }

        public void AddUser(string user, string product, bool noCALMsg, ProductCheckType productChecked, bool functionalityChecked, string functionality)
        {
            if (_server == null)
                return;
            // Maps the local enum to the library enum by hand. Any value other than None or Valid,
            // including an out-of-range cast value, becomes Invalid.
            _belmeVia.K2.Server.ProductCheckType checkType;
            if (productChecked == ProductCheckType.None)
                checkType = _belmeVia.K2.Server.ProductCheckType.None;
            else if (productChecked == ProductCheckType.Valid)
                checkType = _belmeVia.K2.Server.ProductCheckType.Valid;
            else
                checkType = _belmeVia.K2.Server.ProductCheckType.Invalid;
            ((K2Server)_server).AddUser(user, product, noCALMsg, checkType, functionalityChecked, functionality);
        }

        /// <summary>
        /// Returns false when there is no server or no task; otherwise it blocks on the task and
        /// returns its result.
        /// </summary>
        public bool IsValidEscapeToken(string configurationId, string hostId, string clientToken, DateTime escapeTo, string serverToken)
        {
            if (_server == null)
                return false;
            // Keeps only the date part, so a time of 17:45 becomes midnight of that day. The new
            // value has DateTimeKind.Unspecified whatever the kind of the input.
            DateTime escapeDate = new DateTime(escapeTo.Year, escapeTo.Month, escapeTo.Day);
            Task<bool> task = ((K2Server)_server).IsValidEscapeToken(configurationId, hostId, clientToken, escapeDate, serverToken);
            if (task != null)
            {
                task.Wait();
                return task.Result;
            }
            return false;
        }
    }

    #endregion

    #region SQLite

    public partial class CK2SQLiteWrapper
    {
        /// <summary>
        /// Backing SQLite database, held here and used by no member shown.
        /// </summary>
        private K2SQLiteDB _sqlite;

        public static CK2SQLiteWrapper Create()
        {
            return new CK2SQLiteWrapper();
        }
    }

    #endregion

    #region Xml

    public partial class CK2XmlSchemaWrapper
    {
        /// <summary>
        /// Backing schema cache; AddSchema and HasSet return false while it is null.
        /// </summary>
        private K2XmlSchemaCache _schemaCache;

        /// <summary>
        /// Lets CK2XmlWrapper.Validate pass the inner cache to the XML library without exposing it
        /// publicly.
        /// </summary>
        internal K2XmlSchemaCache SchemaCache
        {
            get { return _schemaCache; }
        }

        public static CK2XmlSchemaWrapper Create()
        {
            return new CK2XmlSchemaWrapper();
        }

        /// <summary>
        /// forRead selects which group of schema sets the schema goes into, and setName names the
        /// set inside that group.
        /// </summary>
        public bool AddSchema(bool forRead, string setName, string targetNamespace, string schemaUri)
        {
            if (_schemaCache == null)
                return false;
            return _schemaCache.AddSchema(forRead, setName, targetNamespace, schemaUri);
        }

        public bool HasSet(bool forRead, string setName)
        {
            if (_schemaCache == null)
                return false;
            return _schemaCache.HasSet(forRead, setName);
        }
    }

    public partial class CK2XmlWrapper
    {
        /// <summary>
        /// Backing XML document; the members below return false or 0, or do nothing, while it is
        /// null.
        /// </summary>
        private K2XmlFile _xml;

        public static CK2XmlWrapper Create(string xml)
        {
            return new CK2XmlWrapper(xml);
        }

        public static CK2XmlWrapper Create(string rootName, string rootPrefix, string rootUri, bool addDeclaration)
        {
            return new CK2XmlWrapper(rootName, rootPrefix, rootUri, addDeclaration);
        }

        public int GetRootVersion()
        {
            if (_xml == null)
                return 0;
            return _xml.GetRootVersion();
        }

        public void IncRootVersion()
        {
            if (_xml != null)
                _xml.IncRootVersion();
        }

        public bool MoveCurrentNodeToParent()
        {
            if (_xml == null)
                return false;
            return _xml.MoveCurrentNodeToParent();
        }

        public bool IsCurrentNodeRootParent()
        {
            if (_xml == null)
                return false;
            return _xml.IsCurrentNodeRootParent();
        }

        /// <summary>
        /// Like the JSON Save, this passes empty strings for two parameters and drops the error
        /// text; addHash and createPath pass through.
        /// </summary>
        public bool Save(string filePath, bool addHash, bool createPath)
        {
            if (_xml == null)
                return false;
            string error = "";
            return _xml.Save(filePath, "", "", addHash, out error, createPath);
        }

        /// <summary>
        /// Needs both this document and the schema wrapper to be non-null. A wrapper whose own
        /// cache is null still passes its null SchemaCache on to the library.
        /// </summary>
        public bool Validate(CK2XmlSchemaWrapper schemaCache, bool forRead, string schemaSetName)
        {
            if (_xml != null && schemaCache != null)
                return _xml.Validate(schemaCache.SchemaCache, forRead, schemaSetName);
            return false;
        }

        public void PurgeAttribute(string attributeName)
        {
            if (_xml != null)
                _xml.PurgeAttribute(attributeName);
        }

        /// <summary>
        /// GetNode resolves the target from refNodeListKey; when it returns null, nothing is
        /// renamed.
        /// </summary>
        public void RenameAttribute(string oldAttributeName, string newAttributeName, string refNodeListKey)
        {
            if (_xml == null)
                return;
            XmlNode node = GetNode(refNodeListKey, false);
            if (node != null)
                _xml.RenameAttribute(node, oldAttributeName, newAttributeName);
        }

        public void RemoveAttribute(string attributeName, string refNodeListKey)
        {
            if (_xml == null)
                return;
            XmlNode node = GetNode(refNodeListKey, false);
            if (node != null)
                _xml.RemoveAttribute(node, attributeName);
        }

        /// <summary>
        /// With childsOnly the node stays in place and its children are removed one at a time from
        /// the front. This returns true even when there were no children. Otherwise the node itself
        /// is removed through its parent. A node without a parent returns false.
        /// </summary>
        public bool RemoveNode(string refNodeListKey, bool childsOnly)
        {
            if (_xml == null)
                return false;
            XmlNode node = GetNode(refNodeListKey, false);
            if (node == null)
                return false;
            if (childsOnly)
            {
                while (node.HasChildNodes)
                {
                    // The current node is cleared before its node is detached, so the document
                    // never keeps a current node that is no longer in the tree.
                    if (_xml.CurrentNode == node.FirstChild)
                        _xml.CurrentNode = null;
                    node.RemoveChild(node.FirstChild);
                }
                return true;
            }
            if (node.ParentNode != null)
            {
                if (_xml.CurrentNode == node)
                    _xml.CurrentNode = null;
                // XmlNode.RemoveChild returns the removed node, so a non-null result confirms the
                // removal.
                if (node.ParentNode.RemoveChild(node) != null)
                    return true;
            }
            return false;
        }

        public bool SetText(string nodeListKey, string text)
        {
            if (_xml == null)
                return false;
            XmlNode node = GetNode(nodeListKey, false);
            if (node != null)
            {
                // Setting InnerText replaces all existing children of the node with a single text
                // node.
                node.InnerText = text;
                return true;
            }
            return false;
        }

        public bool SetCDATA(string nodeListKey, string cdata)
        {
            if (_xml == null)
                return false;
            XmlNode node = GetNode(nodeListKey, false);
            if (node == null)
                return false;
            // Only the first CDATA child is updated. When none exists, AddCDATA creates one, and
            // its result becomes the return value.
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.CDATA)
                {
                    child.Value = cdata;
                    return true;
                }
            }
            return _xml.AddCDATA(node, cdata);
        }

        public void SetAttributes(string nodeListKey, IDictionary<string, string> attributes)
        {
            // attributes must not be null, because Count is read before any check. An empty
            // dictionary returns before the node lookup.
            if (_xml == null || attributes.Count == 0)
                return;
            XmlNode node = GetNode(nodeListKey, false);
            if (node != null)
                AddAttributes(node, attributes);
        }

        /// <summary>
        /// addEmptyAlso is an int flag where any nonzero value means true. A null or empty
        /// attribute name returns false without looking up the node.
        /// </summary>
        public bool SetAttribute(string nodeListKey, string attribute, string value, int addEmptyAlso)
        {
            if (_xml == null)
                return false;
            if (!string.IsNullOrEmpty(attribute))
            {
                XmlNode node = GetNode(nodeListKey, false);
                if (node != null)
                    return _xml.SetAttribute(node, attribute, value, addEmptyAlso != 0, null);
            }
            return false;
        }

        /// <summary>
        /// Same as the two-argument overload, but forwards the addEmptyAlso flag to AddAttributes.
        /// </summary>
        public void SetAttributes(string nodeListKey, IDictionary<string, string> attributes, int addEmptyAlso)
        {
            if (_xml == null || attributes.Count == 0)
                return;
            XmlNode node = GetNode(nodeListKey, false);
            if (node != null)
                AddAttributes(node, attributes, addEmptyAlso);
        }

        /// <summary>
        /// LockCurrentNode and UnlockCurrentNode forward straight to the document and do nothing
        /// when there is none.
        /// </summary>
        public void LockCurrentNode()
        {
            if (_xml != null)
                _xml.LockCurrentNode();
        }

        public void UnlockCurrentNode()
        {
            if (_xml != null)
                _xml.UnlockCurrentNode();
        }
    }

    #endregion
}
