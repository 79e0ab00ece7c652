using System;
using System.Linq;
using System.IO;
using System.ServiceModel.Channels;
using Brirelio.Elm.Transmitter.MessageInterceptor;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.Xml;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.ServiceModel.Security;
using System.Globalization;
using System.Numerics;

namespace Brirelio.Elm.Transmitter
{
	class ElmSigSaveEncInterceptor : ChannelMessageInterceptor
	{
		protected const String SKI_OID = "2.5.29.14";

		private readonly bool Online;
		private readonly bool LogMessages;
		private readonly String RequestFilename;
		private readonly String ResponseFilename;
		private readonly X509Certificate2 ClientCertificate;
		private readonly X509Certificate2 ServiceCertificate;

		private ProtectionLevel ProtectionLevel;

		public ElmSigSaveEncInterceptor(ProtectionLevel ProtectionLevel,
				Boolean Online, Boolean LogMessages,
				String RequestFilename, String ResponseFilename,
				X509Certificate2 ClientCertificate,
				X509Certificate2 ServiceCertificate) 
		{
			this.ProtectionLevel = ProtectionLevel;
			this.Online = Online;
			this.LogMessages = LogMessages;
			this.RequestFilename = RequestFilename;
			this.ResponseFilename = ResponseFilename;
			this.ClientCertificate = ClientCertificate;
			this.ServiceCertificate = ServiceCertificate;
		}

		public override void OnSend(ref Message message) 
		{
			// original message into document
			MemoryStream readStream = new MemoryStream();
			// WriteMessage consumes the message, and a Message can be read only once. That is why
			// the message is always replaced at the end.
			XmlTextWriter writer = new XmlTextWriter(readStream, System.Text.Encoding.UTF8);
			message.WriteMessage(writer);
			writer.Flush();
			readStream.Position = 0;
			XmlDocument envelopeDoc = new XmlDocument();
			envelopeDoc.PreserveWhitespace = true;
			envelopeDoc.Load(readStream);

			// Only the first wsse:Security element is removed, so the header built below is the
			// only one when the envelope had at most one.
			RemoveOrigSecurityHeader(envelopeDoc);

			XmlElement securityHeaderXmlElement = null;
			if (this.ProtectionLevel != ProtectionLevel.None)
			{
				// Create the security element which holds all information about the encryption/signing
				securityHeaderXmlElement =  envelopeDoc.CreateElement("wsse", "Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
				// Requires the envelope to have a SOAP Header element; without one this is null
				// and appending fails.
				XmlElement headerElm = (XmlElement)envelopeDoc.DocumentElement.GetElementsByTagName("Header", "http://schemas.xmlsoap.org/soap/envelope/")[0];
				headerElm.AppendChild(securityHeaderXmlElement);

				// sign request if protection not none
				SignXml(envelopeDoc, ClientCertificate, securityHeaderXmlElement);
			}

			if (!this.Online && ProtectionLevel == ProtectionLevel.EncryptAndSign)
			{
				// if in offline mode then we encrypt the file encrypted with the public key of the service. 
				// this way it can be only sent to the service and not by sending the file to another osoftware
				EncryptXml(envelopeDoc, ServiceCertificate, securityHeaderXmlElement);
			}

			// In online mode this runs before encryption, so the saved request has a signed but
			// readable body. In offline mode with EncryptAndSign it is saved already encrypted.
			if (LogMessages && !String.IsNullOrEmpty(RequestFilename))
			{
				// save copy of postrequest for debugging
				Save(envelopeDoc, ref message);
			}

			// Offline mode only produces the saved request. Sending is always stopped here, even
			// when nothing was saved.
			if (!this.Online)
			{
				throw new OfflineException("Offline mode. Abort sending.");
			}

			// Only reached when online: offline has already thrown. The body is encrypted at most
			// once, and only after signing, so the signature digest covers the plaintext body.
			if (ProtectionLevel == ProtectionLevel.EncryptAndSign)
			{
				// if protection is enabled we encrypt postrequest and SecurityHeaders
				EncryptXml(envelopeDoc, ServiceCertificate, securityHeaderXmlElement);
			}

			// write modified message document back to original message
			XmlTextReader reader = new XmlTextReader(new StringReader(envelopeDoc.OuterXml));
			// int.MaxValue lifts the header size limit so the grown security header is never
			// truncated.
			Message changedMessage = Message.CreateMessage(reader, int.MaxValue, message.Version);
			message = changedMessage;
		}

		public override void OnReceive(ref Message message)
		{		
			// we need to set the SecurityTokenReference
			ModifySecurityTokenReference(ref message);
			// Logs the reply after decryption and rewriting, not as received.
			SaveMessage(ref message, ResponseFilename);
		}	

		public override ChannelMessageInterceptor Clone()
		{
			// The clone shares the same certificate objects and settings.
			return new ElmSigSaveEncInterceptor(ProtectionLevel, Online, LogMessages, RequestFilename, ResponseFilename, ClientCertificate, ServiceCertificate);
		}

		private void SaveMessage(ref Message message, String filename)
		{
			if (LogMessages && !String.IsNullOrEmpty(filename))
			{
				// save original message
				MemoryStream readStream = new MemoryStream();
				XmlTextWriter writer = new XmlTextWriter(readStream, System.Text.Encoding.UTF8);
				message.WriteMessage(writer);
				writer.Flush();
				readStream.Position = 0;
				FileStream fileStream = new FileStream(filename, FileMode.Create);
				readStream.WriteTo(fileStream);
				fileStream.Flush();
				fileStream.Close();

				// Create new message as our message was already written by codeexisting code
				XmlTextReader reader = new XmlTextReader(readStream);
				// Position is still 0 because WriteTo copies the whole buffer regardless of
				// position, so the reader starts at the beginning.
				Message newMsg = Message.CreateMessage(reader, int.MaxValue, message.Version);

				message = newMsg;
			}
		}

		private void ModifySecurityTokenReference(ref Message message)
		{
			// if there is no clientcertificat then there is no security or signing.
			if (ClientCertificate != null) 
			{
				// save original message
				MemoryStream readStream = new MemoryStream();
				XmlTextWriter writer = new XmlTextWriter(readStream, System.Text.Encoding.UTF8);
				message.WriteMessage(writer);
				writer.Flush();
				readStream.Position = 0;
				XmlDocument responseDoc = new XmlDocument();
				// Null resolver means loading the reply never fetches external DTDs or entities.
				responseDoc.XmlResolver = null;
				responseDoc.PreserveWhitespace = true;
				responseDoc.Load(readStream);

				// create name space manager to search in elements with xmlns
				XmlNamespaceManager namespaceManager = new XmlNamespaceManager(responseDoc.NameTable);
				namespaceManager.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
				namespaceManager.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
				namespaceManager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
				namespaceManager.AddNamespace("soapenc", "http://schemas.xmlsoap.org/soap/encoding/");
				namespaceManager.AddNamespace("e", "http://www.w3.org/2001/04/xmlenc#");

				// get the node with the value in KeyIdentifier
				XmlNode keyIdentifierXmlNode = responseDoc.SelectSingleNode("/soapenv:Envelope/soapenv:Header/wsse:Security/e:EncryptedKey/ds:KeyInfo", namespaceManager);
				// if there is a Encrytption key then we must set the key identifier with an identifing x509 data
				if (keyIdentifierXmlNode != null)
				{
					// Assumes a reply carrying an EncryptedKey always holds SecurityTokenReference
					// with a KeyIdentifier. The identifier is swapped for issuer and serial of the
					// client certificate.
					XmlNode securityTokenReferenceXmlElement = keyIdentifierXmlNode.SelectSingleNode("wsse:SecurityTokenReference", namespaceManager);
					XmlNode keyIdXmlNode = securityTokenReferenceXmlElement.SelectSingleNode("wsse:KeyIdentifier", namespaceManager);

					XmlElement x509DataXmlElement = responseDoc.CreateElement("ds", "X509Data", "http://www.w3.org/2000/09/xmldsig#");
					XmlElement x509IssuerSerialXmlElement = responseDoc.CreateElement("ds", "X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#");
					XmlElement x509IssuerNameXmlElement = responseDoc.CreateElement("ds", "X509IssuerName", "http://www.w3.org/2000/09/xmldsig#");
					x509IssuerNameXmlElement.InnerText = ClientCertificate.Issuer;
					XmlElement x509SerialNumberXmlElement = responseDoc.CreateElement("ds", "X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#");
					// Leading "0" keeps a serial whose first hex digit is 8 or above from parsing
					// as negative two's complement: "FF" alone gives -1, "0FF" gives 255. The
					// decimal result goes into X509SerialNumber.
					x509SerialNumberXmlElement.InnerText = BigInteger.Parse("0" + ClientCertificate.SerialNumber, NumberStyles.HexNumber).ToString();

					x509DataXmlElement.AppendChild(x509IssuerSerialXmlElement);
					x509IssuerSerialXmlElement.AppendChild(x509IssuerNameXmlElement);
					x509IssuerSerialXmlElement.AppendChild(x509SerialNumberXmlElement);
					securityTokenReferenceXmlElement.ReplaceChild(x509DataXmlElement, keyIdXmlNode);
				}

				// Runs on the rewritten document, so the EncryptedKey found there already carries
				// X509Data.
				testSOAPFault(responseDoc);
				XmlTextReader reader = new XmlTextReader(new StringReader(responseDoc.OuterXml));
				Message newMsg = Message.CreateMessage(reader, int.MaxValue, message.Version);
				message = newMsg;
			}
		}

		private void testSOAPFault(XmlDocument doc)
		{
			XmlNamespaceManager namespaceManager = new XmlNamespaceManager(doc.NameTable);
			namespaceManager.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
			namespaceManager.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
			namespaceManager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
			namespaceManager.AddNamespace("soapenc", "http://schemas.xmlsoap.org/soap/encoding/");
			namespaceManager.AddNamespace("e", "http://www.w3.org/2001/04/xmlenc#");
			namespaceManager.AddNamespace("sdst", ElmUtils.NamespaceServiceTypes);

			XmlNode envelopedKeyXmlNode = doc.SelectSingleNode("/soapenv:Envelope/soapenv:Header/wsse:Security/e:EncryptedKey", namespaceManager);
			Boolean isEncrypted = true;

			if (envelopedKeyXmlNode != null)
			{
				// only keep x509data element as child of keyinfo element, security token element is not needed anymore
				XmlNode x509DataXmlNode = envelopedKeyXmlNode.SelectSingleNode(".//ds:X509Data", namespaceManager);
				// The grandparent is KeyInfo only because ModifySecurityTokenReference has already
				// put X509Data under SecurityTokenReference. This method must therefore run after
				// it, or the lookup returns null.
				XmlNode keyInfoXmlNode = x509DataXmlNode.ParentNode.ParentNode;
				keyInfoXmlNode.RemoveAll();
				keyInfoXmlNode.AppendChild(x509DataXmlNode);

				// decrypt Body
				// get encrypted body (encrypteddata element)
				XmlNode encryptedBodyXmlNode = doc.SelectSingleNode("/soapenv:Envelope/soapenv:Body/e:EncryptedData", namespaceManager);

				if (encryptedBodyXmlNode != null)
				{
					// get the encryption key (enc key element)
					EncryptedKey encryptedKey = new EncryptedKey();
					encryptedKey.LoadXml((XmlElement)envelopedKeyXmlNode);
					EncryptedXml encryptedXml = new EncryptedXml(doc);
					// The OAEP flag is taken from the key algorithm URI, so both rsa-1_5 and
					// rsa-oaep keys decrypt with the client private key.
					byte[] key = EncryptedXml.DecryptKey(encryptedKey.CipherData.CipherValue, (RSA)ClientCertificate.PrivateKey, encryptedKey.EncryptionMethod.KeyAlgorithm == EncryptedXml.XmlEncRSAOAEPUrl);

					// decrypt 
					EncryptedData encryptedData = new EncryptedData();
					encryptedData.LoadXml((XmlElement)encryptedBodyXmlNode);
					String algorithm = encryptedData.EncryptionMethod.KeyAlgorithm;
					SymmetricAlgorithm symmetricAlgorithm = null;

					// Matches the lowercase algorithm URIs, such as aes256-cbc or tripledes-cbc.
					// Any other algorithm is rejected.
					if (algorithm.Contains("aes"))
					{
						symmetricAlgorithm = SymmetricAlgorithm.Create("AES");
					}
					else if (algorithm.Contains("tripledes"))
					{
						symmetricAlgorithm = SymmetricAlgorithm.Create("TripleDES");
					}
					else
					{
						throw new Exception("Illegal encryption algorithm");
					}
					// Setting Key also sets KeySize from the key length, for example 32 bytes
					// gives AES-256.
					symmetricAlgorithm.Key = key;
					var decryptedInput = encryptedXml.DecryptData(encryptedData, symmetricAlgorithm);
					encryptedXml.ReplaceData((XmlElement)encryptedBodyXmlNode, decryptedInput);
				}

				// remove encrypted key
				XmlNode securityXmlElement = doc.SelectSingleNode("/soapenv:Envelope/soapenv:Header/wsse:Security", namespaceManager);
				securityXmlElement.RemoveChild(envelopedKeyXmlNode);

				// remove reference list
				XmlNode referenceListXmlNode = doc.SelectSingleNode("/soapenv:Envelope/soapenv:Header/wsse:Security/e:ReferenceList", namespaceManager);
				// A reply may carry its reference list inside EncryptedKey instead, so a missing
				// one is not an error.
				if (referenceListXmlNode != null)
				{
					securityXmlElement.RemoveChild(referenceListXmlNode); // removes Reference list
				}
			}
			else
			{
				isEncrypted = false;
			}

			// test if signature exists. if not then this is a soap fault message from asmx.net webservice
			XmlNode signature = doc.SelectSingleNode("/soapenv:Envelope/soapenv:Header/wsse:Security/ds:Signature", namespaceManager);
			XmlNode faultNode = doc.SelectSingleNode("/soapenv:Envelope/soapenv:Body/soapenv:Fault/detail/sdst:SalaryDeclarationFault", namespaceManager);
			if (faultNode != null && signature == null)
			{
				SalaryDeclarationFaultType fault = ElmUtils.GetSalaryDeclarationFault(faultNode.OuterXml);
				throw new FaultException<SalaryDeclarationFaultType>(fault);
			}

			// An unencrypted reply passes only if it is a fault or if encryption is not required.
			if (!isEncrypted && faultNode == null && ProtectionLevel == ProtectionLevel.EncryptAndSign)
			{
				// the body must be encrypted when encryption is required
				throw new MessageSecurityException("Der erforderliche Nachrichtenteil \"Body\", \"http://schemas.xmlsoap.org/soap/envelope/\" war nicht verschlüsselt.");
			}
		}

		protected void Save(XmlDocument Doc, ref Message message)
		{
			XmlTextWriter writer = new XmlTextWriter(RequestFilename, null);
			Doc.WriteTo(writer);
			writer.Close();
		}

		protected void RemoveOrigSecurityHeader(XmlDocument Doc)
		{
			XmlNodeList wsSecurityNodes = Doc.DocumentElement.GetElementsByTagName("Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
			if (wsSecurityNodes != null && wsSecurityNodes.Count > 0)
			{
				var refNode = wsSecurityNodes[0];
				var Parent = refNode.ParentNode;
				Parent.RemoveChild(refNode);
			}
		}


		/// <summary>
		/// Encrypts a document. To perform an online session, brirelio requires that the following aspects be 
		/// met when sending a SOAP message (encrypt the body with agreed key, encrypt the key, give hint of what
		/// key was used.
		/// </summary>
		/// <param name="cert"> Certificate belonging to brirelio service</param>
		/// <param name="securityHeaderXmlElement">The Securityheader XML element.  all encryption/signing information are stored in here.</param>
		protected static void EncryptXml(XmlDocument Doc, X509Certificate2 cert, XmlElement securityHeaderXmlElement)
		{
			// add encryption security header
			XmlAttribute securityHeaderMustUnderstandXmlAttribute = Doc.CreateAttribute("s", "mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/");
			securityHeaderMustUnderstandXmlAttribute.Value = "1";
			securityHeaderXmlElement.Attributes.Append(securityHeaderMustUnderstandXmlAttribute);
		
			// create unique reference id for the EncryptedData element
			String encryptedDataId = "ED-" + Guid.NewGuid().ToString();

			// Retrieve the value of the "DocumentElement" node and create a new XmlNode.
			XmlNodeList bodyXmlNodeList = Doc.DocumentElement.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/");
			XmlElement bodyXmlElement = (XmlElement) bodyXmlNodeList[0];

			// Create a new AES key for symmetric encryption
			AesManaged aesSessionKey = new AesManaged();
			aesSessionKey.KeySize = 256;
			aesSessionKey.Mode = CipherMode.CBC;

			// Create a EncryptedXml object and use it to encrypt the body content
			EncryptedXml encryptedXml = new EncryptedXml(Doc);
			// true encrypts only the body's children, which is why Type is set to Content.
			byte[] encryptedElement = encryptedXml.EncryptData(bodyXmlElement, aesSessionKey, true);

			// generate EncryptedData and set cipher data and element id
			EncryptedData encryptedData = new EncryptedData();
			encryptedData.Id = encryptedDataId;
			encryptedData.Type = "http://www.w3.org/2001/04/xmlenc#Content";
			encryptedData.EncryptionMethod = new EncryptionMethod("http://www.w3.org/2001/04/xmlenc#aes256-cbc");
			encryptedData.CipherData.CipherValue = encryptedElement;

			// generate key to encrypt the the AES session key using certificate list
			EncryptedKey encryptedKey = new EncryptedKey();
			// false selects PKCS#1 v1.5 padding, matching the rsa-1_5 URI below. Change both
			// together.
			byte[] encryptedKeyBytes = EncryptedXml.EncryptKey(aesSessionKey.Key, (RSACryptoServiceProvider)cert.PublicKey.Key, false);
			encryptedKey.CipherData = new CipherData(encryptedKeyBytes);
			encryptedKey.EncryptionMethod = new EncryptionMethod("http://www.w3.org/2001/04/xmlenc#rsa-1_5");
			encryptedKey.KeyInfo = new KeyInfo();
			KeyInfoNode securityTokenReferenceXmlElementKeyInfoNode = new KeyInfoNode(createSecurityTokenReference(Doc, cert));
			encryptedKey.KeyInfo.AddClause(securityTokenReferenceXmlElementKeyInfoNode);
			DataReference dataRef = new DataReference(encryptedDataId);
			encryptedKey.ReferenceList.Add(dataRef);

			// import encrypted key to securityheader xml
			XmlNode encryptedKeyXmlNode = Doc.ImportNode(encryptedKey.GetXml(), true);
			// Prepended so that EncryptedKey comes before Timestamp, BinarySecurityToken and
			// Signature in the header. The receive path looks for it directly under Security.
			securityHeaderXmlElement.PrependChild(encryptedKeyXmlNode);

			// replace node with encrypted node
			EncryptedXml.ReplaceElement(bodyXmlElement, encryptedData, true);
		}


		protected static void SignXml(XmlDocument Doc, X509Certificate2 cert, XmlElement securityHeaderXmlElement)
		{
			// add timestamp element
			String timestampXmlElementRefURI = createAndAppendTimestamp(Doc, securityHeaderXmlElement);
			// The token must be in the header before signing, because the signature KeyInfo points
			// to it by wsu:Id.
			String binarySecTokenXmlElementRefId = createAndAppendBinarySecurityToken(Doc, cert, securityHeaderXmlElement);
			// provide body id
			string bodyXmlElementRefId = appendWsuIdToBody(Doc);

			// sign xml doc
			CustomIdSignedXml signedXml = new CustomIdSignedXml(Doc);
			
			// Set the key used for signing the SignedXml object 
			signedXml.SigningKey = cert.PrivateKey;

			// Set algorithms 
			signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";
			// Exclusive canonicalization here and in both references keeps the digests independent
			// of namespaces inherited from the envelope.
			signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/2001/10/xml-exc-c14n#";

			// create a security token reference and add it to the KeyInfo element for xml signature, so the service is able to find the pulic key used for signing
			XmlElement securityTokenReferenceXmlElement = createSecurityTokenReference(Doc, binarySecTokenXmlElementRefId);
			KeyInfoClause securityTokenReferenceKeyInfoClause = new KeyInfoNode(securityTokenReferenceXmlElement);
			signedXml.KeyInfo.AddClause(securityTokenReferenceKeyInfoClause);
		
			// timestamp reference
			Reference reference = new Reference();
			Transform timestampTransform = new XmlDsigExcC14NTransform();
			reference.AddTransform(timestampTransform);
			reference.Uri = "#"+timestampXmlElementRefURI;

			// Add body reference to "to be signed" elements
			// note: in the case of brirelio we sign the body and the timestamp
			Reference bodyRef = new Reference();
			Transform excC14NTransform = new XmlDsigExcC14NTransform();
			bodyRef.AddTransform(excC14NTransform);
			bodyRef.Uri = "#" + bodyXmlElementRefId;
			
			// Add references
			signedXml.AddReference(reference);
			signedXml.AddReference(bodyRef);			

			// Compute the signature
			signedXml.ComputeSignature();
			XmlElement xmlDigitalSignature = signedXml.GetXml();

			// Append the element to the XML document.
			securityHeaderXmlElement.AppendChild(Doc.ImportNode(xmlDigitalSignature, true));			
		}

		private static String appendWsuIdToBody(XmlDocument Doc)
		{

			//Append ws utility id to body
			String bodyXmlElementRefId = "Body-" + Guid.NewGuid().ToString();

			XmlNodeList bodyXmlNodeList = Doc.DocumentElement.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/");
			XmlElement bodyXmlElement = (XmlElement) bodyXmlNodeList[0];

			XmlAttribute wsuXmlAttribute = Doc.CreateAttribute("wsu", "Id", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
			wsuXmlAttribute.Value = bodyXmlElementRefId;
			bodyXmlElement.Attributes.Append(wsuXmlAttribute);
			return bodyXmlElementRefId;
		}


		private static String createAndAppendTimestamp(XmlDocument Doc, XmlElement securityHeaderXmlElement) {
			// create current timestamp element which is needed by brirelio
			// timestamp must be signed
			String timestampXmlElementRefURI = "Timestamp-" + Guid.NewGuid().ToString();
			XmlElement timestampXmlElement = Doc.CreateElement("wsu", "Timestamp", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
			// create id attribute
			XmlAttribute idAttribute = Doc.CreateAttribute("wsu", "Id", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
			idAttribute.Value = timestampXmlElementRefURI;
			timestampXmlElement.Attributes.Append(idAttribute);
			securityHeaderXmlElement.AppendChild(timestampXmlElement);

			// crate created datetime element
			XmlElement createdXmlElement = Doc.CreateElement("wsu", "Created", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
			// Local time with RoundtripKind writes the local offset instead of Z. Expires is 30
			// minutes later, for example 10:00 gives 10:30.
			DateTime createdDateTime = DateTime.Now;
			XmlText createdXmlElementText = Doc.CreateTextNode(XmlConvert.ToString(createdDateTime, XmlDateTimeSerializationMode.RoundtripKind)); 
			createdXmlElement.AppendChild(createdXmlElementText);
			timestampXmlElement.AppendChild(createdXmlElement);

			// create expired datetime element
			XmlElement expirationXmlElement = Doc.CreateElement("wsu", "Expires", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
			DateTime expirationDateTime = createdDateTime.AddMinutes(30);
			XmlText expirationXmlElementText = Doc.CreateTextNode(XmlConvert.ToString(expirationDateTime, XmlDateTimeSerializationMode.RoundtripKind));
			expirationXmlElement.AppendChild(expirationXmlElementText);
			timestampXmlElement.AppendChild(expirationXmlElement);			

			return timestampXmlElementRefURI;
		}


		private static XmlElement createSecurityTokenReference(XmlDocument Doc, X509Certificate2 cert) {

			// StructureElements
			/**
			<wsse:SecurityTokenReference xmlns:wsse="...">
				<wsse:KeyIdentifier ValueType="...x509-token-profile-1.0#X509SubjectKeyIdentifier" EncodingType="...soap-message-security-1.0#Base64Binary">MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQF/BZ7GaFxWar7xh9wr50MSGXr9n8QmrfLK(...)9dPRT6Md6hnDl/ysrkCAwEAAQ==</wsse:KeyIdentifier>
			</wsse:SecurityTokenReference> 
			**/
			XmlElement securityTokenReferenceXmlElement = Doc.CreateElement("wsse", "SecurityTokenReference", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");

			XmlElement keyIdentifierXmlElement = Doc.CreateElement("wsse", "KeyIdentifier", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
			securityTokenReferenceXmlElement.AppendChild(keyIdentifierXmlElement);

			XmlAttribute valueTypeXmlAttribute = Doc.CreateAttribute("ValueType");
			valueTypeXmlAttribute.Value = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509SubjectKeyIdentifier";
			keyIdentifierXmlElement.Attributes.Append(valueTypeXmlAttribute);
			XmlAttribute encodingTypeXmlAttribute = Doc.CreateAttribute("EncodingType");
			encodingTypeXmlAttribute.Value = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";
			keyIdentifierXmlElement.Attributes.Append(encodingTypeXmlAttribute);

			// Create a missing subject key identifier based on the RFC3280 standard (see http://en.wikipedia.org/wiki/X509v3_Subject_Key_Identifier)
			X509SubjectKeyIdentifierExtension subjectKeyIdentifierExtension = (X509SubjectKeyIdentifierExtension) cert.Extensions[SKI_OID];
			if (subjectKeyIdentifierExtension == null)
			{
				subjectKeyIdentifierExtension = new X509SubjectKeyIdentifierExtension(cert.PublicKey, false);
			}

			// SubjectKeyIdentifier xml data is malformed. there is an excess leading 0x04 0x14 byte reduce it by 2 
			byte[] subjectKeyIdentifierData = subjectKeyIdentifierExtension.RawData.Skip(2).ToArray();
			XmlText textElement = Doc.CreateTextNode(Convert.ToBase64String(subjectKeyIdentifierData));
			keyIdentifierXmlElement.AppendChild(textElement);

			return securityTokenReferenceXmlElement;
		}


		private static XmlElement createSecurityTokenReference(XmlDocument Doc, String securityTokenReferenceURI) {

			// StructureElements
			/**
			<wsse:SecurityTokenReference xmlns:wsse="...">
				<wsse:KeyIdentifier ValueType="...x509-token-profile-1.0#X509SubjectKeyIdentifier" EncodingType="...soap-message-security-1.0#Base64Binary">MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQF/BZ7GaFxWar7xh9wr50MSGXr9n8QmrfLK(...)9dPRT6Md6hnDl/ysrkCAwEAAQ==</wsse:KeyIdentifier>
			</wsse:SecurityTokenReference> 
			**/
			XmlElement securityTokenReferenceXmlElement = Doc.CreateElement("wsse", "SecurityTokenReference", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");

			XmlElement reference = Doc.CreateElement("wsse", "Reference", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
			XmlAttribute uri = Doc.CreateAttribute("URI");
			uri.Value = "#" + securityTokenReferenceURI;
			reference.Attributes.Append(uri);

			XmlAttribute valueTypeXmlAttribute = Doc.CreateAttribute("ValueType");
			valueTypeXmlAttribute.Value = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3" ;
			reference.Attributes.Append(valueTypeXmlAttribute);
			
			securityTokenReferenceXmlElement.AppendChild(reference);
			return securityTokenReferenceXmlElement;
		}

		private static String createAndAppendBinarySecurityToken(XmlDocument Doc, X509Certificate2 cert, XmlElement securityHeaderXmlElement) {
			String binarySecTokenElementReferenceId = "BST-" + Guid.NewGuid().ToString();
			XmlElement binarySecTokenXmlElement = Doc.CreateElement("wsse", "BinarySecurityToken", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");

			// add Attributes
			XmlAttribute valueTypeXmlAttribute = Doc.CreateAttribute("ValueType");
			valueTypeXmlAttribute.Value = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3";
			binarySecTokenXmlElement.Attributes.Append(valueTypeXmlAttribute);
			
			XmlAttribute encodingTypeXmlAttribute = Doc.CreateAttribute("EncodingType");
			encodingTypeXmlAttribute.Value = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";
			binarySecTokenXmlElement.Attributes.Append(encodingTypeXmlAttribute);

			XmlAttribute idXmlAttribute = Doc.CreateAttribute("wsu", "Id", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
			idXmlAttribute.Value = binarySecTokenElementReferenceId;
			binarySecTokenXmlElement.Attributes.Append(idXmlAttribute);

			// append base64 encoded binary certificate data
			XmlText certElemetXmlText = Doc.CreateTextNode(Convert.ToBase64String(cert.Export(X509ContentType.Cert)));
			binarySecTokenXmlElement.AppendChild(certElemetXmlText);

			// append element to security header X element
			securityHeaderXmlElement.AppendChild(binarySecTokenXmlElement);
			return binarySecTokenElementReferenceId;
		}
	}

	class CustomIdSignedXml : SignedXml
	{
		private static readonly string[] idAttrs = { "Id" };
	
		public CustomIdSignedXml(System.Xml.XmlDocument doc):base(doc)
		{
		}

		/// <summary>
		/// The base lookup matches only un-namespaced Id, id and ID attributes, so the prefixed
		/// wsu:Id on Timestamp and Body is found here by local name. The id goes into a
		/// double-quoted XPath literal, which is fine for the GUID-based ids this class creates.
		/// The first match in document order wins.
		/// </summary>
		public override XmlElement GetIdElement(XmlDocument doc, string id)
		{
			XmlElement elem;
			elem = base.GetIdElement(doc, id);
			if (null != elem)
				return elem;
			else
				foreach (string attr in idAttrs)
				{
					elem = doc.SelectSingleNode("//*[@*[local-name()='" + attr +
						"']=\"" + id + "\"]") as XmlElement;
						if (null != elem) break;
					}
			return elem;
		}
	}
	
}
