using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// Prüft die Signatur eines XML Dokuments und gibt das Zertifikat zurück
	/// </summary>
	public class SignatureChecker
	{
		#region Konstanten

		/// <summary>
		/// The dsig namespace is used both to find the Signature element and by SignedXml for
		/// verification.
		/// </summary>
		private const string NS_DSIG = "http://www.w3.org/2000/09/xmldsig#";
		private const string NS_SECEXT = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		/// <summary>
		/// Same value as NS_SECEXT; the token list is read under this name and the reference under
		/// NS_SECEXT, so both must stay equal.
		/// </summary>
		private const string NS_WSSE = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		private const string NS_WSU = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
		
		private	const string SECURITYTOKEN_ELEMENT = "BinarySecurityToken";
		private	const string SIGNATURE_ELEMENT = "Signature";
		private const string SECURITYTOKENREFERENCE_ELEMENT = "SecurityTokenReference";
		private const string REFERENCE_ELEMENT = "Reference";
		
		/// <summary>
		/// Root thumbprints are compared with string Equals, so they must stay upper-case hex
		/// without spaces, the form X509Certificate2.Thumbprint returns.
		/// </summary>
		private const string THUMBPRINT_ROOTCERT_PROD = "9BD295D3FD221045B473B5348B87BC408FCC0FDE";
		private const string THUMBPRINT_ROOTCERT_TEST = "4595BFE7796CC70F8924D893E42D3F70FCF9122A";
		
		#endregion

		#region Private methods
		/// <summary>
		/// prüft Signatur des Brirelio-Dokuments
		/// </summary>
		/// <param name="xmlDocument">zu überprüfendes XML-Dokument</param>
		/// <returns></returns>
		public static SignatureCheckerResult CheckSignature(ViewgenDocument xmlDocument)
		{
			// Read the element(s) with local name "Signature" and namespace "http://www.w3.org/2000/09/xmldsig#" into an XmlNodeList
			XmlNodeList nl = xmlDocument.GetElementsByTagName(SIGNATURE_ELEMENT, NS_DSIG);
			// If no element has found => no signature...
			if (nl.Count == 0)
			{
				return new SignatureCheckerResult(SignatureCheckerResult.Status.NoSignature);
			}
			// Read the element(s) with local name "BinarySecurityToken" and namespace "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"
			// This is the information the check engine used to get the "x509Certificate"
			XmlNodeList binarySecurityTokenList = xmlDocument.GetElementsByTagName(SECURITYTOKEN_ELEMENT, NS_WSSE);		
			// Read the digital signature into an instance of CustomIdSignedXml
			CustomIdSignedXml xml = new CustomIdSignedXml(xmlDocument);
			// Only the first Signature element is verified; any further ones are ignored.
			xml.LoadXml((XmlElement)nl[0]);
			// Get the certificate
			X509Certificate2 x509Certificate = null;
			// The KeyInfo is replaced inside the loop once the matching token is found; the loop
			// then breaks, so the enumerator is never advanced over the replaced collection.
			System.Collections.IEnumerator enumerator = xml.KeyInfo.GetEnumerator();
			while(enumerator.MoveNext())
			{
				// Just iterate through the Enumerator if the current Element is from the type "KeyInfoNode"
				if(enumerator.Current is KeyInfoNode)
				{
					// Get the current element of the enumerator and cast it into a KeyInfoNode
					// The certificate is base64-encoded!
					// inside the "BinarySecurityToken"
					KeyInfoNode keyInfoNode = (KeyInfoNode)enumerator.Current;
					XmlElement kinXml = keyInfoNode.Value;
					// check if node is "SecurityTokenReference" in Namespace "NS_WSSE"
					if(kinXml.LocalName.Equals(SECURITYTOKENREFERENCE_ELEMENT) && kinXml.NamespaceURI.Equals(NS_SECEXT))
					{
						// get Element Reference
						XmlNodeList references = kinXml.GetElementsByTagName(REFERENCE_ELEMENT, NS_SECEXT);
						// If no element has found => no signature...
						if (references.Count == 0)
						{
							// A SecurityTokenReference without a Reference child is reported as
							// NoSignature, the same as a document with no Signature at all.
							return new SignatureCheckerResult(SignatureCheckerResult.Status.NoSignature);
						}
						XmlElement referenceElement = (XmlElement)references[0];
						string referenceURI = StripReferenceMarker(referenceElement.GetAttribute("URI"));					
						// Find the clause we need for the message.
						foreach (XmlElement element in binarySecurityTokenList)
						{
							// Token ids are matched against the reference URI after a leading "#"
							// is removed, e.g. "#X509-1" matches Id="X509-1".
							string signedID = element.GetAttribute("Id", NS_WSU);
							if (referenceURI.Equals(signedID))
							{
								// The token text is base64: the certificate constructor receives the
								// decoded DER.
								x509Certificate = new X509Certificate2(Convert.FromBase64String(element.InnerText));
								KeyInfoX509Data x509 = new KeyInfoX509Data(x509Certificate);
								// Update the xml's KeyInfo element to the new certificate.
								KeyInfo keyinfo = new KeyInfo();
								keyinfo.AddClause(x509);
								xml.KeyInfo = keyinfo;
								break;
							}
						}
					}
				}
			}
			AsymmetricAlgorithm key;
			// The signature check runs before the chain is built; its result only counts once the
			// root is identified as test or production.
			bool sigIsValid = xml.CheckSignatureReturningKey(out key);
			
			// Create and configure a chain policy that uses the custom trust store.
			X509Chain chain = new X509Chain();
			
			// Get the cert including the ant file from the ressources
			Stream manifestResourceStreamTest = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(SignatureChecker), @"Security.test-ca.crt");
			byte[] rootCertificateFileTest = Utils.ReadToEnd(manifestResourceStreamTest);
			Stream manifestResourceStreamProd = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(SignatureChecker), @"Security.brirelio-ca.crt");
			byte[] rootCertificateFileProd = Utils.ReadToEnd(manifestResourceStreamProd);
			// Both roots are added as extra stores so that chain building can reach them without
			// their being installed on the machine.
			chain.ChainPolicy.ExtraStore.Add(new X509Certificate2(rootCertificateFileTest));
			chain.ChainPolicy.ExtraStore.Add(new X509Certificate2(rootCertificateFileProd));
			chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
			// Revocation is not checked, so the chain builds without network access.
			chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
				 
			// Thrown when no BinarySecurityToken matched the reference or no
			// SecurityTokenReference was present.
			if (x509Certificate == null) {
				throw new java.lang.NullPointerException("x509Certificate was NULL!");
			}
			bool isValid = chain.Build(x509Certificate);
			if(!isValid)
			{
				// The chain did not build; issuer and subject are returned for display.
				return new SignatureCheckerResult(SignatureCheckerResult.Status.InvalidCertificates, x509Certificate.Issuer, x509Certificate.Subject);
			} else
			{
				X509ChainElementCollection elements = chain.ChainElements;
                // (last cert is root-ca, first cert is the certificate of the customer. There can be a cert in the middle for an intermediary
				X509ChainElement element = elements[elements.Count-1];
				// The last chain element is the root; with an intermediate the chain has three
				// elements and index 2 is the root.
				X509Certificate2 rootCertificate = element.Certificate;
				var thumbprintRootCA = rootCertificate.Thumbprint;
				if (thumbprintRootCA == null) {
					throw new Exception("No Thumbprint found!");
				}
				bool isTestRootCert = thumbprintRootCA.Equals(THUMBPRINT_ROOTCERT_TEST);
				bool isProdRootCert = thumbprintRootCA.Equals(THUMBPRINT_ROOTCERT_PROD);
				// A test root never yields Valid, even with a correct signature; only the text
				// differs.
				if (isTestRootCert)
				{
					// So it's a known Brirelio test certificate
					if (sigIsValid)
						return new SignatureCheckerResult(SignatureCheckerResult.Status.InvalidCertificates, 
						                                  "TEST-CERTIFICATE!   ." + x509Certificate.Issuer, 
						                                  "TEST-CERTIFICATE OKAY!   ." + x509Certificate.Subject);
					else
						return new SignatureCheckerResult(SignatureCheckerResult.Status.InvalidCertificates, 
						                                  "TEST-CERTIFICATE!   ." + x509Certificate.Issuer, 
						                                  "TEST-CERTIFICATE but signature is invalid!   ." + x509Certificate.Subject);
				}
				else if (isProdRootCert)
				{
					// Production documents need a valid signature and a certificate major version
					// matching the document version.
					if (sigIsValid)
					{   
						// in the subject is the company and company code
						if (checkVersion(x509Certificate.Subject, xmlDocument.GetVersion))
						{
							return new SignatureCheckerResult(SignatureCheckerResult.Status.Valid, x509Certificate.Issuer, x509Certificate.Subject);
						}
						else
						{
							return new SignatureCheckerResult(SignatureCheckerResult.Status.InvalidCertificates, 
						                                  "PRODUCTIVE CERTIFICATE: ." + x509Certificate.Issuer, 
						                                  " *** VERSION MISMATCH ERROR! *** ." + x509Certificate.Subject);
						}
					}
					else
					{
						return new SignatureCheckerResult(SignatureCheckerResult.Status.Broken, x509Certificate.Issuer, x509Certificate.Subject);
					}
				}
				else
				{
					// A chain that builds to a root other than the two known ones is rejected
					// without issuer or subject.
					return new SignatureCheckerResult(SignatureCheckerResult.Status.InvalidCertificates, "", "");
				}			    
            }
		}

		/// <summary>
		/// Check - if the version in the OID equals the Brirelio DTD (given as param)
		/// </summary>
		/// <param name="subject">the Certificate string as returned by .NET getSubject</param>
		/// <param name="version">the version as from the Brirelio DTD</param>
		/// <returns></returns>
		private static bool checkVersion(string subject, Version version)
		{
			// Looks for the first "OID" in the subject and takes the text after the next "="; e.g.
			// "OID=4.0..." matches major version "4".
			int oidPos = subject.IndexOf("OID");		
			if (oidPos < 0) {
				return false;
			}
			string oid = subject.Substring(oidPos);
			int equalPos = oid.IndexOf("=");
			if (equalPos < 0) {
				return false;
			}
			string oidVersionPart = oid.Substring(equalPos + 1);
			// An unknown document version gives null from GetELMStandardMajorVersion, and
			// StartsWith(null) throws.
			return oidVersionPart.StartsWith(VersionUtils.GetELMStandardMajorVersion(version));
		}
		
		/// <summary>
		///  Strip the marker from reference, just in case the signer added it.
		/// </summary>
		/// <param name="str">Name as given in the Brirelio Document</param>
		/// <returns>Name without "#" if it was found there</returns>
		private static string StripReferenceMarker(string str)
		{
			// Null input throws here; callers pass GetAttribute results, which return empty rather
			// than null for a missing attribute.
			if (str.StartsWith("#"))
			{
				str = str.Substring(1);
			}
			return str;
		}
		#endregion
	}

	public class SignatureCheckerResult
	{
		public enum Status
		{
			[StringValue("VALID")]
			Valid,
			[StringValue("BROKEN")]
			Broken,
			[StringValue("NOSIGNATURE")]
			NoSignature,
			[StringValue("INVALIDCERTIFICATES")]
			InvalidCertificates
			
		}

		public readonly Status SignatureStatus;
		public readonly string Issuer = string.Empty;
		public readonly string Subject = string.Empty;
			
		public SignatureCheckerResult(Status status, string issuer, string subject)
		{
			SignatureStatus = status;
			Issuer = issuer;
			Subject = subject;
		}			
		
		/// <summary>
		/// Issuer and Subject keep their empty-string initialisers with this constructor.
		/// </summary>
		public SignatureCheckerResult(Status status)
		{
			SignatureStatus = status;
		}
		
		public override string ToString()
		{
			return "Status: " + StringEnum.GetStringValue(this.SignatureStatus) + "   Company: " + Subject + "    Issuer: " + Issuer;
		}
	}
}
