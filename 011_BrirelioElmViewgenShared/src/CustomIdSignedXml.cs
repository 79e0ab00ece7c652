/*
 * Extends SignedXml reference lookup: if the base finds no element for an id, it falls back to any
 * element carrying an attribute with local name Id and that value.
 */
using System.Xml;

namespace Brirelio.Elm.Viewgen.Shared
{
	internal class CustomIdSignedXml : System.Security.Cryptography.Xml.SignedXml
	{
		public CustomIdSignedXml(XmlDocument doc) : base(doc) {}

		private static readonly string[] idAttrs = { "Id" };
		public override XmlElement GetIdElement(XmlDocument doc, string id)
		{
			XmlElement ret = base.GetIdElement(doc, id);
			if (ret != null)
				return ret;

            // allows xsd:ID or xsd:string to be used an Id attribute
			foreach (string idAttr in idAttrs)
			{
                ret = FindElementByAttribute(doc, idAttr, id);
				if (ret != null)
					break;
			}
			return ret;
		}

		private static XmlElement FindElementByAttribute(XmlDocument doc, string localName, string value)
		{
			// GetElementsByTagName("*") yields every element in document order, so the first match
			// wins, whatever the attribute's namespace.
			foreach (XmlNode node in doc.GetElementsByTagName("*"))
			{
				XmlElement element = node as XmlElement;
				if (element == null)
					continue;
				foreach (XmlAttribute attr in element.Attributes)
				{
					if (attr.LocalName == localName && attr.Value == value)
						return element;
				}
			}
			return null;
		}
	}
}
