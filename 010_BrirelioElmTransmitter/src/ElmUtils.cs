using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Brirelio.Elm.Transmitter
{
	public static class ElmUtils
	{
		public const String NamespaceServiceTypes = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes";

		/// <summary>
		/// Reads the sdst:SalaryDeclarationFault element of a SOAP fault.
		/// </summary>
		public static SalaryDeclarationFaultType GetSalaryDeclarationFault(String faultXml)
		{
			XmlRootAttribute root = new XmlRootAttribute("SalaryDeclarationFault");
			root.Namespace = NamespaceServiceTypes;
			XmlSerializer serializer = new XmlSerializer(typeof(SalaryDeclarationFaultType), root);
			using (StringReader reader = new StringReader(faultXml))
			{
				return (SalaryDeclarationFaultType)serializer.Deserialize(reader);
			}
		}

		/// <summary>
		/// Loads a request file: a saved DeclareSalary (or SynchronizeContract) document or a logged SOAP envelope
		/// that holds one in its body.
		/// </summary>
		public static DeclareSalaryRequest DeclareSalaryRequestFromFile(String filename)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(filename);

			XmlNode requestNode = doc.GetElementsByTagName("DeclareSalary", NamespaceServiceTypes)[0];
			if (requestNode == null)
			{
				requestNode = doc.GetElementsByTagName("SynchronizeContract", NamespaceServiceTypes)[0];
			}
			if (requestNode == null)
			{
				throw new InvalidDataException("No DeclareSalary or SynchronizeContract element in " + filename);
			}

			XmlRootAttribute root = new XmlRootAttribute(requestNode.LocalName);
			root.Namespace = NamespaceServiceTypes;
			XmlSerializer serializer = new XmlSerializer(typeof(DeclareSalaryRequest), root);
			using (XmlNodeReader reader = new XmlNodeReader(requestNode))
			{
				return (DeclareSalaryRequest)serializer.Deserialize(reader);
			}
		}
	}
}
