using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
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

		/// <summary>
		/// A random suffix that makes each RequestID unique.
		/// </summary>
		public static String GetRandomRequestID()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 12);
		}

		/// <summary>
		/// Adds a certificate file (.crt/.cer) to the given store.
		/// </summary>
		public static X509Certificate2 InstallCertificate(StoreName storeName, StoreLocation storeLocation, String filename)
		{
			return AddToStore(storeName, storeLocation, new X509Certificate2(filename));
		}

		/// <summary>
		/// Adds a certificate with its private key (.p12/.pfx) to the given store.
		/// </summary>
		public static X509Certificate2 InstallCertificate(StoreName storeName, StoreLocation storeLocation, String filename, String password, X509KeyStorageFlags keyStorageFlags)
		{
			return AddToStore(storeName, storeLocation, new X509Certificate2(filename, password, keyStorageFlags));
		}

		private static X509Certificate2 AddToStore(StoreName storeName, StoreLocation storeLocation, X509Certificate2 certificate)
		{
			// The key goes first: the store may read the new certificate (and look for its key) as it adds it.
			if (certificate.HasPrivateKey && Type.GetType("Mono.Runtime") != null)
			{
				PersistMonoStoreKey(certificate, storeLocation);
			}
			X509Store store = new X509Store(storeName, storeLocation);
			store.Open(OpenFlags.ReadWrite);
			try
			{
				store.Add(certificate);
			}
			finally
			{
				store.Close();
			}
			return certificate;
		}

		/// <summary>
		/// Mono's store keeps only the certificate; it finds the private key in the key container named after the hash
		/// (by the signature's hash algorithm) of the certificate's to-be-signed part.
		/// </summary>
		private static void PersistMonoStoreKey(X509Certificate2 certificate, StoreLocation storeLocation)
		{
			byte[] raw = certificate.RawData;
			int start = 1 + DerLengthSize(raw, 1);
			int length = 1 + DerLengthSize(raw, start + 1) + DerLength(raw, start + 1);
			String hashName = certificate.SignatureAlgorithm.FriendlyName.Replace("RSA", "").ToUpperInvariant();
			byte[] hash = HashAlgorithm.Create(hashName).ComputeHash(raw, start, length);

			CspParameters cspParameters = new CspParameters();
			cspParameters.KeyContainerName = BitConverter.ToString(hash).Replace("-", "");
			if (storeLocation == StoreLocation.LocalMachine)
			{
				cspParameters.Flags = CspProviderFlags.UseMachineKeyStore;
			}
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(cspParameters))
			{
				// Mono saves the container's key when PersistKeyInCsp is set, so the key is imported first.
				rsa.ImportParameters(((RSA)certificate.PrivateKey).ExportParameters(true));
				rsa.PersistKeyInCsp = true;
			}
		}

		private static int DerLengthSize(byte[] der, int offset)
		{
			return der[offset] < 0x80 ? 1 : 1 + (der[offset] & 0x7f);
		}

		private static int DerLength(byte[] der, int offset)
		{
			if (der[offset] < 0x80)
			{
				return der[offset];
			}
			int length = 0;
			for (int i = 1; i <= (der[offset] & 0x7f); i++)
			{
				length = (length << 8) | der[offset + i];
			}
			return length;
		}

		/// <summary>
		/// Lets the given account read the private key of the certificate (key container ACL). Keys without an ACL are left as they are.
		/// </summary>
		public static void AddAccessToCertificate(X509Certificate2 certificate, String account)
		{
			RSACryptoServiceProvider rsa = certificate.PrivateKey as RSACryptoServiceProvider;
			if (rsa == null || rsa.CspKeyContainerInfo.CryptoKeySecurity == null)
			{
				return;
			}

			CspParameters cspParameters = new CspParameters(rsa.CspKeyContainerInfo.ProviderType, rsa.CspKeyContainerInfo.ProviderName, rsa.CspKeyContainerInfo.KeyContainerName);
			cspParameters.Flags = CspProviderFlags.UseExistingKey | CspProviderFlags.UseMachineKeyStore;
			cspParameters.CryptoKeySecurity = rsa.CspKeyContainerInfo.CryptoKeySecurity;
			cspParameters.CryptoKeySecurity.AddAccessRule(new CryptoKeyAccessRule(new NTAccount(account), CryptoKeyRights.GenericRead, AccessControlType.Allow));
			using (new RSACryptoServiceProvider(cspParameters))
			{
			}
		}
	}
}
