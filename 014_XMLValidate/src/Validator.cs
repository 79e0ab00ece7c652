/*
 * Validates an XML file against one schema and writes the validation messages to a report file
 * beside it. The constructor attaches settings_ValidationEventHandler to the reader settings, then
 * reads the file to the end; each Read call can raise validation events, which the handler turns
 * into elements under the report root. The Path field, updated in the read loop, is shared with
 * the handler so each message records where in the element tree it arose. The report is saved
 * under the input name plus ".val", e.g. orders.xml gives orders.xml.val; any exception is printed
 * and no report is saved.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XMLValidate
{
    class Validator
    {
        private XmlDocument xmlDoc;
        private XmlNode xmlRoot;
        private string[] Path;

        public Validator(string XMLFile, string Namespace, string Uri)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Namespace is the schema's target namespace and Uri is where the schema is loaded
                // from; a schema that cannot be loaded throws here and ends up in the catch.
                settings.Schemas.Add(Namespace, Uri);
                settings.ValidationType = ValidationType.Schema;
                // With a handler attached, schema errors are reported to it instead of being
                // thrown, so reading continues past them.
                settings.ValidationEventHandler += new ValidationEventHandler(settings_ValidationEventHandler);
                XmlReader xmlReader = XmlReader.Create(XMLFile, settings);

                xmlDoc = new XmlDocument();
                // Each message becomes a child element of this XMLValidate root.
                xmlDoc.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8""?><XMLValidate xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" />");
                xmlRoot = xmlDoc.DocumentElement;

                // The loop only drives validation; Element and EndElement are handled just to keep
                // Path current.
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // Path holds the open element names from the root down, e.g. root,
                            // order, item gives "root.order.item" in the report. An empty element
                            // such as <a/> sends no EndElement, so it is not pushed.
                            if (xmlReader.IsEmptyElement)
                                break;
                            if (Path == null)
                                Path = new string[1];
                            else
                                Array.Resize<string>(ref Path, Path.GetLength(0) + 1);
                            Path[Path.GetLength(0) - 1] = xmlReader.LocalName;
                            break;
                        case XmlNodeType.EndElement:
                            // After the first element, Path stays non-null here, shrinking to an
                            // empty array when the root closes.
                            Array.Resize<string>(ref Path, Path.GetLength(0) - 1);
                            break;
                    }
                }

                xmlDoc.Save(XMLFile + ".val");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            if (sender.GetType().IsSubclassOf(typeof(XmlReader)))
            {
                XmlReader xmlReader = (XmlReader)sender;
                // The element is named after the severity, Error or Warning, and its attributes
                // describe the reader's node at the moment of the message.
                XmlElement xmlElement = xmlDoc.CreateElement(e.Severity.ToString());
                XmlAttribute Attribute;

                Attribute = xmlDoc.CreateAttribute("Depth");
                Attribute.InnerText = xmlReader.Depth.ToString();
                xmlElement.Attributes.Append(Attribute);

                Attribute = xmlDoc.CreateAttribute("LocalName");
                Attribute.InnerText = xmlReader.LocalName;
                xmlElement.Attributes.Append(Attribute);

                Attribute = xmlDoc.CreateAttribute("Name");
                Attribute.InnerText = xmlReader.Name;
                xmlElement.Attributes.Append(Attribute);

                Attribute = xmlDoc.CreateAttribute("Prefix");
                Attribute.InnerText = xmlReader.Prefix;
                xmlElement.Attributes.Append(Attribute);

                Attribute = xmlDoc.CreateAttribute("Message");
                Attribute.InnerText = e.Message;
                xmlElement.Attributes.Append(Attribute);

                Attribute = xmlDoc.CreateAttribute("Path");
                // Events fire inside Read before the loop updates Path, so the current element's
                // own name may be missing; Path is null before anything is pushed, which writes an
                // empty string.
                Attribute.InnerText = String.Join(".", Path ?? new string[0]);
                xmlElement.Attributes.Append(Attribute);

                xmlRoot.AppendChild(xmlElement);
            }
        }
    }
}
