using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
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

		// Placeholder members for 008 until issue 7 (helper "elm") completes ElmUtils.

		/// <summary>
		/// A random suffix that makes a RequestID unique.
		/// </summary>
		public static String GetRandomRequestID()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		public static X509Certificate2 InstallCertificate(StoreName storeName, StoreLocation storeLocation, String file)
		{
			return InstallCertificate(storeName, storeLocation, new X509Certificate2(file));
		}

		public static X509Certificate2 InstallCertificate(StoreName storeName, StoreLocation storeLocation, String file, String password, X509KeyStorageFlags flags)
		{
			return InstallCertificate(storeName, storeLocation, new X509Certificate2(file, password, flags));
		}

		private static X509Certificate2 InstallCertificate(StoreName storeName, StoreLocation storeLocation, X509Certificate2 cert)
		{
			X509Store store = new X509Store(storeName, storeLocation);
			store.Open(OpenFlags.ReadWrite);
			store.Add(cert);
			store.Close();
			return cert;
		}

		/// <summary>
		/// Grants an account read access to the certificate's private key: a Windows ACL, nothing to do on Mono.
		/// </summary>
		public static void AddAccessToCertificate(X509Certificate2 cert, String account)
		{
		}
	}
}
