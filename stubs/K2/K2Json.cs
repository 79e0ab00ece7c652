// Stand-in for the JSON part of the _belmeVia.K2 library (not in the repository, not served): the members that
// K2_Base calls, over Newtonsoft.Json's JObject.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace _belmeVia.K2.Json
{
    /// <summary>
    /// A JSON document with a current object and keyed lists. A list holds the objects an xPath selects
    /// (arrays give their objects) and one of them as its list object. Object numbers count from 0.
    /// An xPath is a JSON path or a slash path ("a/b[0]/c"); from the root when it starts with "/" or "$",
    /// from the current object otherwise.
    /// </summary>
    public class K2JsonFile
    {
        private class K2JsonList
        {
            public List<JObject> Objects;
            public JObject ListObject;
        }

        private readonly JObject _root;
        private JObject _current;
        private readonly Dictionary<string, K2JsonList> _lists = new Dictionary<string, K2JsonList>();

        public K2JsonFile()
            : this("{}")
        {
        }

        public K2JsonFile(string json)
        {
            _root = JObject.Parse(json);
            _current = _root;
        }

        private static JObject ParentObject(JToken token)
        {
            for (JToken parent = token.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is JObject)
                    return (JObject)parent;
            }
            return null;
        }

        private IEnumerable<JObject> Select(JObject from, string xPath)
        {
            string path = (xPath ?? "").Trim();
            if (path.StartsWith("/") || path.StartsWith("$"))
                from = _root;
            if (!path.StartsWith("$"))
                path = path.Trim('/').Replace('/', '.');
            List<JObject> objects = new List<JObject>();
            foreach (JToken token in from.SelectTokens(path))
            {
                if (token is JObject)
                    objects.Add((JObject)token);
                else if (token is JArray)
                    objects.AddRange(token.Children<JObject>());
            }
            return objects;
        }

        private JObject ListObject(int nObject, string listKey)
        {
            K2JsonList list;
            if (!_lists.TryGetValue(listKey ?? "", out list) || nObject < 0 || nObject >= list.Objects.Count)
                return null;
            return list.Objects[nObject];
        }

        /// <summary>
        /// Adds a new object named objectName to parent: as its own property, or, with asArray, into the array
        /// of that name, which is made when missing. atBegin puts a new property first, atBeginOfArray puts the
        /// object first in its array. A property of that name that is not of the asked kind gives false.
        /// </summary>
        private bool AddChild(JObject parent, string objectName, bool asArray, bool setCurrentObject, bool atBegin, bool atBeginOfArray)
        {
            if (parent == null || string.IsNullOrEmpty(objectName))
                return false;
            JObject child = new JObject();
            JToken existing = parent[objectName];
            if (existing != null)
            {
                JArray array = existing as JArray;
                if (!asArray || array == null)
                    return false;
                if (atBeginOfArray)
                    array.AddFirst(child);
                else
                    array.Add(child);
            }
            else
            {
                JProperty property = new JProperty(objectName, asArray ? (JToken)new JArray(child) : child);
                if (atBegin)
                    parent.AddFirst(property);
                else
                    parent.Add(property);
            }
            if (setCurrentObject)
                _current = child;
            return true;
        }

        public bool AddRootChild(string objectName, bool asArray, bool setCurrentObject, bool atBegin, bool atBeginOfArray)
        {
            return AddChild(_root, objectName, asArray, setCurrentObject, atBegin, atBeginOfArray);
        }

        public bool AddCurrentObjectChild(string objectName, bool asArray, bool setCurrentObject, bool atBegin, bool atBeginOfArray)
        {
            return AddChild(_current, objectName, asArray, setCurrentObject, atBegin, atBeginOfArray);
        }

        public void RemoveRootChilds()
        {
            _root.RemoveAll();
            _current = _root;
        }

        public void RemoveCurrentObjectChilds()
        {
            _current.RemoveAll();
        }

        /// <summary>
        /// Detaches the current object (the root stays); the current object becomes its parent object with
        /// moveToParent, the root otherwise.
        /// </summary>
        public void RemoveCurrentObject(bool moveToParent)
        {
            JObject parent = ParentObject(_current);
            if (parent == null)
                return;
            if (_current.Parent is JProperty)
                _current.Parent.Remove();
            else
                _current.Remove();
            _current = moveToParent ? parent : _root;
        }

        public bool MoveCurrentObjectToParent()
        {
            JObject parent = ParentObject(_current);
            if (parent == null)
                return false;
            _current = parent;
            return true;
        }

        public bool IsCurrentObjectRoot()
        {
            return _current == _root;
        }

        public bool SetCurrentObject(string xPath)
        {
            JObject found = Select(_current, xPath).FirstOrDefault();
            if (found == null)
                return false;
            _current = found;
            return true;
        }

        public bool SetNthObjectAsCurrent(int nObject, string listKey)
        {
            JObject found = ListObject(nObject, listKey);
            if (found == null)
                return false;
            _current = found;
            return true;
        }

        /// <summary>
        /// Makes the list key of the objects xPath selects and gives their count. The path starts at the list
        /// object of onListKey when one is named, else at the current object with onCurrentObject, else at the
        /// root. A list already made is kept unless forceRefresh.
        /// </summary>
        public int SetList(string key, string xPath, bool onCurrentObject, string onListKey, bool forceRefresh)
        {
            K2JsonList list;
            if (!forceRefresh && _lists.TryGetValue(key ?? "", out list))
                return list.Objects.Count;
            JObject from = _root;
            if (!string.IsNullOrEmpty(onListKey))
            {
                if (!_lists.TryGetValue(onListKey, out list) || list.ListObject == null)
                    return 0;
                from = list.ListObject;
            }
            else if (onCurrentObject)
                from = _current;
            list = new K2JsonList();
            list.Objects = Select(from, xPath).ToList();
            _lists[key ?? ""] = list;
            return list.Objects.Count;
        }

        public void ResetAllLists()
        {
            _lists.Clear();
        }

        public bool SetListObject(string key, int objectNo, bool setCurrentObjectAlso)
        {
            JObject found = ListObject(objectNo, key);
            if (found == null)
                return false;
            _lists[key ?? ""].ListObject = found;
            if (setCurrentObjectAlso)
                _current = found;
            return true;
        }

        public void ResetListObject(string key)
        {
            K2JsonList list;
            if (_lists.TryGetValue(key ?? "", out list))
                list.ListObject = null;
        }

        /// <summary>
        /// Writes the document indented with indentChars (two blanks when empty) in encodingName (UTF-8 when
        /// empty); the folder is made with createPath.
        /// </summary>
        public bool Save(string filePath, string encodingName, string indentChars, out string error, bool createPath)
        {
            error = "";
            try
            {
                if (createPath)
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
                string indent = string.IsNullOrEmpty(indentChars) ? "  " : indentChars;
                Encoding encoding = string.IsNullOrEmpty(encodingName) ? new UTF8Encoding(false) : Encoding.GetEncoding(encodingName);
                using (StreamWriter stream = new StreamWriter(filePath, false, encoding))
                using (JsonTextWriter writer = new JsonTextWriter(stream))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.IndentChar = indent[0];
                    writer.Indentation = indent.Length;
                    _root.WriteTo(writer);
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
    }
}
