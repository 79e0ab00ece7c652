// Stand-in for the ELM distributor SOAP service (not the real service). A loopback HTTP server that answers the
// eight operations of SalaryDeclarationPort with the project's own proxy types: it decrypts the request body with
// the service key, verifies the request signature against its BinarySecurityToken, keeps the declared jobs in
// memory, computes status and results per institution of a job from the declared salaries, and encrypts its answer
// for the client certificate when the request came encrypted. Errors go back as unsigned SOAP faults that carry a
// sdst:SalaryDeclarationFault.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Brirelio.Elm.Transmitter;

namespace ElmDistributor
{
	public class DistributorServer
	{
		const String SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
		const String WsseNs = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		const String DsNs = "http://www.w3.org/2000/09/xmldsig#";
		const String EncNs = "http://www.w3.org/2001/04/xmlenc#";
		const String ServiceTypesNs = "http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes";
		const String UmlautString = "ÄËÖÜÁÉÓÚÀÈÒÙÂÊÔÛ";
		const decimal FirstOperand = 999000000000.00m;

		private readonly HttpListener listener = new HttpListener();
		private readonly X509Certificate2 serviceCertificate;
		private readonly Dictionary<String, DeclareSalaryRequest> jobs = new Dictionary<String, DeclareSalaryRequest>();
		private readonly Dictionary<String, Issued> credentials = new Dictionary<String, Issued>();
		private Thread thread;

		public TextWriter Log { get; set; }
		public String Url { get; private set; }
		/// <summary>How far the clock this server answers with (Ping, CheckInteroperability) is ahead of the machine's.</summary>
		public TimeSpan ClockOffset { get; set; }

		class Issued
		{
			public DeclareSalaryRequest Job;
			public String Password;
			public String Domain;
			public String InstitutionIDRef;
		}

		class Fault : Exception
		{
			public readonly String Code;
			public Fault(String code, String message) : base(message) { Code = code; }
		}

		public DistributorServer(int port, X509Certificate2 serviceCertificate)
		{
			this.serviceCertificate = serviceCertificate;
			Url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Url);
			Log = TextWriter.Null;
		}

		public void Start()
		{
			listener.Start();
			thread = new Thread(Serve) { IsBackground = true };
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Handle(context);
				}
				catch (Exception e)
				{
					Log.WriteLine("error: " + e);
					context.Response.StatusCode = 500;
					context.Response.Close();
				}
			}
		}

		private void Handle(HttpListenerContext context)
		{
			XmlDocument request = new XmlDocument();
			request.PreserveWhitespace = true;
			request.Load(context.Request.InputStream);
			XmlNamespaceManager ns = Namespaces(request);

			XmlDocument response;
			int status = 200;
			X509Certificate2 clientCertificate = null;
			bool encrypted = false;
			String requestID = null;
			try
			{
				encrypted = Decrypt(request, ns);
				clientCertificate = VerifySignature(request, ns);
				XmlElement operation = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Body/*", ns);
				XmlNode id = operation.SelectSingleNode(".//*[local-name()='RequestContext']/*[local-name()='RequestID']");
				requestID = id == null ? null : id.InnerText;
				Log.WriteLine(operation.LocalName + (clientCertificate == null ? "" : ", signature valid") + (encrypted ? ", body decrypted" : ""));
				object answer = Dispatch(operation);
				response = Envelope(Serialize(answer, WrapperName(answer)));
				if (encrypted)
				{
					EncryptForClient(response, clientCertificate);
				}
			}
			catch (Fault fault)
			{
				Log.WriteLine("fault " + fault.Code + ": " + fault.Message);
				status = 500;
				response = FaultEnvelope(fault, requestID);
			}

			byte[] bytes = Encoding.UTF8.GetBytes(response.OuterXml);
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/xml; charset=utf-8";
			// One connection a call: Mono's listener now and then left a second request on a kept connection unanswered.
			context.Response.KeepAlive = false;
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static XmlNamespaceManager Namespaces(XmlDocument doc)
		{
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("s", SoapNs);
			ns.AddNamespace("wsse", WsseNs);
			ns.AddNamespace("ds", DsNs);
			ns.AddNamespace("e", EncNs);
			return ns;
		}

		// Encrypted body: the AES session key is unwrapped with the service key, the body content replaced by its plain text.
		private bool Decrypt(XmlDocument request, XmlNamespaceManager ns)
		{
			XmlElement encryptedKeyElement = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Header/wsse:Security/e:EncryptedKey", ns);
			XmlElement encryptedDataElement = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Body/e:EncryptedData", ns);
			if (encryptedKeyElement == null || encryptedDataElement == null)
			{
				return false;
			}
			EncryptedKey encryptedKey = new EncryptedKey();
			encryptedKey.LoadXml(encryptedKeyElement);
			byte[] key = EncryptedXml.DecryptKey(encryptedKey.CipherData.CipherValue, (RSA)serviceCertificate.PrivateKey, false);
			EncryptedData encryptedData = new EncryptedData();
			encryptedData.LoadXml(encryptedDataElement);
			AesManaged aes = new AesManaged();
			aes.Key = key;
			EncryptedXml encryptedXml = new EncryptedXml(request);
			encryptedXml.ReplaceData(encryptedDataElement, encryptedXml.DecryptData(encryptedData, aes));
			return true;
		}

		// The signature over Timestamp and Body must hold for the certificate in the BinarySecurityToken.
		private static X509Certificate2 VerifySignature(XmlDocument request, XmlNamespaceManager ns)
		{
			XmlElement signature = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Header/wsse:Security/ds:Signature", ns);
			if (signature == null)
			{
				return null;
			}
			XmlNode token = request.SelectSingleNode("/s:Envelope/s:Header/wsse:Security/wsse:BinarySecurityToken", ns);
			X509Certificate2 certificate = new X509Certificate2(Convert.FromBase64String(token.InnerText));
			IdSignedXml signedXml = new IdSignedXml(request);
			signedXml.LoadXml(signature);
			if (!signedXml.CheckSignature(certificate.PublicKey.Key))
			{
				throw new Fault("2", "The signature of the request is not valid.");
			}
			return certificate;
		}

		class IdSignedXml : SignedXml
		{
			public IdSignedXml(XmlDocument doc) : base(doc) { }

			public override XmlElement GetIdElement(XmlDocument doc, String id)
			{
				return base.GetIdElement(doc, id) ?? doc.SelectSingleNode("//*[@*[local-name()='Id']='" + id + "']") as XmlElement;
			}
		}

		private object Dispatch(XmlElement operation)
		{
			switch (operation.LocalName)
			{
				case "Ping":
					Read<PingRequest>(operation);
					return new PingResponse(DateTime.Now + ClockOffset);
				case "CheckInteroperability":
					CheckInteroperabilityRequest check = Read<CheckInteroperabilityRequest>(operation);
					return new CheckInteroperabilityResponse(check.UmlautString == UmlautString, check.FirstOperand == FirstOperand,
						check.UmlautString == null ? null : check.UmlautString.ToLower(),
						check.FirstOperand + check.SecondOperand, check.FirstOperand - check.SecondOperand, DateTime.Now + ClockOffset);
				case "DeclareSalary":
					DeclareSalaryRequest declare = Read<DeclareSalaryRequest>(operation);
					return new DeclareSalaryResponse(Context(declare.RequestContext), Declare(declare));
				case "SynchronizeContract":
					SynchronizeContractRequest contract = Read<SynchronizeContractRequest>(operation);
					return new SynchronizeContractResponse(Context(contract.RequestContext), Declare(new DeclareSalaryRequest(contract.RequestContext, contract.Job, contract.Substitution, contract.SalaryDeclaration)));
				case "GetStatusFromDeclareSalary":
					GetStatusFromDeclareSalaryRequest declareStatus = Read<GetStatusFromDeclareSalaryRequest>(operation);
					return new GetStatusFromDeclareSalaryResponse(Context(declareStatus.RequestContext), State(declareStatus.JobKey), true);
				case "GetStatusFromSynchronizeContract":
					GetStatusFromSynchronizeContractRequest contractStatus = Read<GetStatusFromSynchronizeContractRequest>(operation);
					return new GetStatusFromSynchronizeContractResponse(Context(contractStatus.RequestContext), State(contractStatus.JobKey), true);
				case "GetResultFromDeclareSalary":
					GetResultFromDeclareSalaryRequest declareResult = Read<GetResultFromDeclareSalaryRequest>(operation);
					return new GetResultFromDeclareSalaryResponse(Context(declareResult.RequestContext), Result(declareResult.Domain));
				case "GetResultFromSynchronizeContract":
					GetResultFromSynchronizeContractRequest contractResult = Read<GetResultFromSynchronizeContractRequest>(operation);
					return new GetResultFromSynchronizeContractResponse(Context(contractResult.RequestContext), Result(contractResult.Domain));
				default:
					throw new Fault("1", "Unknown operation " + operation.LocalName + ".");
			}
		}

		private static T Read<T>(XmlElement operation)
		{
			XmlRootAttribute root = new XmlRootAttribute(operation.LocalName);
			root.Namespace = ServiceTypesNs;
			try
			{
				return (T)new XmlSerializer(typeof(T), root).Deserialize(new XmlNodeReader(operation));
			}
			catch (InvalidOperationException e)
			{
				throw new Fault("3", "The request cannot be read: " + (e.InnerException ?? e).Message);
			}
		}

		private static ResponseContextType Context(RequestContextType request)
		{
			if (request == null || String.IsNullOrEmpty(request.RequestID))
			{
				throw new Fault("4", "RequestContext/RequestID is missing.");
			}
			return new ResponseContextType { RequestID = request.RequestID, DeclarationID = Guid.NewGuid().ToString() };
		}

		private String Declare(DeclareSalaryRequest request)
		{
			if (request.Job == null || request.Job.Addressees == null)
			{
				throw new Fault("5", "Job/Addressees is missing.");
			}
			if (request.SalaryDeclaration == null || request.SalaryDeclaration.Company == null)
			{
				throw new Fault("6", "SalaryDeclaration/Company is missing.");
			}
			String jobKey = Guid.NewGuid().ToString();
			lock (jobs)
			{
				jobs[jobKey] = request;
			}
			return jobKey;
		}

		// One working state per addressed institution, each with credentials for its result.
		private PlausibilityStateType State(String jobKey)
		{
			DeclareSalaryRequest job;
			lock (jobs)
			{
				if (jobKey == null || !jobs.TryGetValue(jobKey, out job))
				{
					throw new Fault("7", "Unknown JobKey " + jobKey + ".");
				}
			}
			AddresseeType addressees = job.Job.Addressees;
			JobStateType state = new JobStateType();
			state.AHVAVS = States(job, "AHV-AVS", addressees.AHVAVS);
			state.UVGLAA = States(job, "UVG-LAA", addressees.UVGLAA);
			state.UVGZLAAC = States(job, "UVGZ-LAAC", addressees.UVGZLAAC);
			state.KTGAMC = States(job, "KTG-AMC", addressees.KTGAMC);
			state.BVGLPP = States(job, "BVG-LPP", addressees.BVGLPP);
			state.FAKCAF = States(job, "FAK-CAF", addressees.FAKCAF);
			state.TaxAtSource = States(job, "TaxAtSource", addressees.TaxAtSource);
			if (addressees.Statistic != null)
			{
				state.Statistic = WorkingState(job, "Statistic", null);
			}
			return new PlausibilityStateType { Item = new PlausibleNotificationsType { JobState = state } };
		}

		private WorkingStateType[] States(DeclareSalaryRequest job, String domain, ControlsMultiType[] addressees)
		{
			return addressees == null ? null : addressees.Select(a => WorkingState(job, domain, a.institutionIDRef)).ToArray();
		}

		private WorkingStateType WorkingState(DeclareSalaryRequest job, String domain, String institutionIDRef)
		{
			String key = Guid.NewGuid().ToString("N");
			Issued issued = new Issued { Job = job, Password = Guid.NewGuid().ToString("N").Substring(0, 10), Domain = domain, InstitutionIDRef = institutionIDRef };
			lock (credentials)
			{
				credentials[key] = issued;
			}
			return new WorkingStateType
			{
				institutionIDRef = institutionIDRef,
				Item = new SuccessResponseType
				{
					AddresseeContext = new AddresseeContextType { InstitutionName = institutionIDRef ?? domain },
					CompletionAndResult = new CompletionAndResultType
					{
						Credentials = new CredentialsType { Key = key, Password = issued.Password },
						Completion = new CompletionType { Url = Url + "completion/" + key, ExpiryDate = DateTime.Now.AddDays(30) },
					},
				},
			};
		}

		// The result for one institution, computed from the salaries the job declared for it.
		private SalaryResultType Result(DomainIdentificationType domain)
		{
			RequestIdentificationBaseType identification = domain == null ? null : domain.Item as RequestIdentificationBaseType;
			Issued issued = null;
			lock (credentials)
			{
				if (identification == null || identification.Key == null || !credentials.TryGetValue(identification.Key, out issued) || issued.Password != identification.Password)
				{
					throw new Fault("8", "Key or password of the result request is not valid.");
				}
			}
			String idRef = issued.InstitutionIDRef;
			PersonType[] staff = issued.Job.SalaryDeclaration.Company.Staff ?? new PersonType[0];
			CustomerIdentificationType institutions = issued.Job.SalaryDeclaration.Company.Institutions ?? new CustomerIdentificationType();
			switch (issued.Domain)
			{
				case "AHV-AVS":
					AHVAVSSalaryType[] ahv = staff.Where(p => p.AHVAVSSalaries != null).SelectMany(p => p.AHVAVSSalaries).Where(s => s.institutionIDRef == idRef).ToArray();
					AHVAVSTotalsConsumerType ahvTotals = new AHVAVSTotalsConsumerType
					{
						TotalAHVAVSIncomes = ahv.Sum(s => s.AHVAVSIncome), TotalAHVAVSOpen = ahv.Sum(s => s.AHVAVSOpen),
						TotalALVACIncomes = ahv.Sum(s => s.ALVACIncome), TotalALVACOpen = ahv.Sum(s => s.ALVACOpen), TotalALVZACSIncomes = ahv.Sum(s => s.ALVZACSIncome),
					};
					// Each person who entered gets the proof of insurance of the institution.
					AHVAVSPersonResultType[] entered = staff.SelectMany(p => (p.AHVAVSSalaries ?? new AHVAVSSalaryType[0])
						.Where(s => s.institutionIDRef == idRef && s.DeclarationCategory != null && s.DeclarationCategory.Entry != null)
						.Select(s => new AHVAVSPersonResultType
						{
							EmployeeNumber = p.Particulars.EmployeeNumber, Lastname = p.Particulars.Lastname, Firstname = p.Particulars.Firstname,
							DeclarationCategory = s.DeclarationCategory, Process = ProcessType.Accepted,
							ProofOfInsurance = new ProofOfInsuranceType { Particulars = p.Particulars, EntryDate = s.DeclarationCategory.Entry.ValidAsOf },
						})).ToArray();
					return Result(new AHVAVSSalaryResultType { Item = new AHVAVSSuccessType { Institution = ((AHVAVSIdentificationType)identification).Institution, Items = entered.Length == 0 ? new object[] { ahvTotals } : new object[] { ahvTotals, new AHVAVSPersonsType { Person = entered } } } });
				case "UVG-LAA":
					PersonType[] uvgPersons = staff.Where(p => p.UVGLAASalaries != null && p.UVGLAASalaries.Any(s => s.institutionIDRef == idRef)).ToArray();
					UVGLAATotalsConsumerType uvgTotals = new UVGLAATotalsConsumerType
					{
						UVGLAAMasterTotal = uvgPersons.SelectMany(p => p.UVGLAASalaries).Where(s => s.institutionIDRef == idRef).Sum(s => s.UVGLAAContributorySalary),
						NumberOfFemalePersons = uvgPersons.Count(p => p.Particulars != null && p.Particulars.Sex == SexType.Female).ToString(),
						NumberOfMalePersons = uvgPersons.Count(p => p.Particulars != null && p.Particulars.Sex == SexType.Male).ToString(),
					};
					return Result(new UVGLAASalaryResultType { Item = new UVGLAASuccessType { Institution = ((UVGLAAIdentificationType)identification).Institution, UVGLAAQuittanceWithoutCompletion = uvgTotals } });
				case "UVGZ-LAAC":
					decimal uvgzTotal = staff.Where(p => p.UVGZLAACSalaries != null).SelectMany(p => p.UVGZLAACSalaries).Where(s => s.institutionIDRef == idRef).Sum(s => s.UVGZLAACContributorySalary);
					return Result(new UVGZLAACSalaryResultType { Item = new UVGZLAACSuccessType { Institution = ((UVGZLAACIdentificationType)identification).Institution, UVGZLAACQuittanceWithoutCompletion = new UVGZLAACTotalsConsumerType { UVGZLAACMasterTotal = uvgzTotal } } });
				case "KTG-AMC":
					decimal ktgTotal = staff.Where(p => p.KTGAMCSalaries != null).SelectMany(p => p.KTGAMCSalaries).Where(s => s.institutionIDRef == idRef).Sum(s => s.KTGAMCContributorySalary);
					return Result(new KTGAMCSalaryResultType { Item = new KTGAMCSuccessType { Institution = ((KTGAMCIdentificationType)identification).Institution, KTGAMCQuittanceWithoutCompletion = new KTGAMCTotalsConsumerType { KTGAMCMasterTotal = ktgTotal } } });
				case "BVG-LPP":
					ContributionsPersonType[] identified = staff.Where(p => p.BVGLPPSalaries != null && p.BVGLPPSalaries.Items != null && p.BVGLPPSalaries.Items.Any(s => InstitutionOf(s) == idRef))
						.Select(p => new ContributionsPersonType { SocialInsuranceIdentification = p.Particulars.SocialInsuranceIdentification, Lastname = p.Particulars.Lastname, Firstname = p.Particulars.Firstname, Contributions = new BVGLPPContributionType[0] }).ToArray();
					return Result(new BVGLPPSalaryResultType { Item = new BVGLPPSuccessType { Institution = (institutions.BVGLPP ?? new BVGLPPCustomerIdentificationMultiType[0]).FirstOrDefault(i => i.institutionID == idRef), Staff = new BVGLPPStaffResultType { Identified = identified } } });
				case "FAK-CAF":
					TotalFAKCAFPerCantonType[] perCanton = staff.Where(p => p.FAKCAFSalaries != null).SelectMany(p => p.FAKCAFSalaries).Where(s => s.institutionIDRef == idRef)
						.GroupBy(s => s.FAKCAFWorkplaceCanton).Select(g => new TotalFAKCAFPerCantonType { Canton = g.Key, TotalFAKCAFContributorySalary = g.Sum(s => s.FAKCAFContributorySalary) }).ToArray();
					return Result(new FAKCAFSalaryResultType { Item = new FAKCAFSuccessType { Institution = (institutions.FAKCAF ?? new FAKCAFCustomerIdentificationType[0]).FirstOrDefault(i => i.institutionID == idRef), FAKCAFQuittanceWithoutCompletion = perCanton } });
				case "Statistic":
					return Result(new StatisticSalaryResultType { Item = new StatisticSuccessType { StatisticQuittanceWithoutCompletion = new StatisticQuittanceType { NumberOfPersonTags = staff.Count(p => p.StatisticSalaries != null && p.StatisticSalaries.Length > 0) } } });
				default:
					return Result(new TaxAtSourceSalaryResultType { Item = new TaxAtSourceResultSuccessType { Institution = ((TaxAtSourceIdentificationType)identification).Institution } });
			}
		}

		private static SalaryResultType Result(object domainResult)
		{
			return new SalaryResultType { Item = domainResult };
		}

		private static String InstitutionOf(object bvgSalary)
		{
			BVGLPPSalaryType salary = bvgSalary as BVGLPPSalaryType;
			return salary != null ? salary.institutionIDRef : ((BVGLPPPeriodSalaryType)bvgSalary).institutionIDRef;
		}

		private static String WrapperName(object answer)
		{
			return answer.GetType().Name;
		}

		private static XmlElement Serialize(object value, String name)
		{
			XmlRootAttribute root = new XmlRootAttribute(name);
			root.Namespace = ServiceTypesNs;
			XmlDocument doc = new XmlDocument();
			using (XmlWriter writer = doc.CreateNavigator().AppendChild())
			{
				new XmlSerializer(value.GetType(), root).Serialize(writer, value);
			}
			return doc.DocumentElement;
		}

		private static XmlDocument Envelope(XmlElement content)
		{
			XmlDocument envelope = new XmlDocument();
			envelope.PreserveWhitespace = true;
			envelope.LoadXml("<s:Envelope xmlns:s=\"" + SoapNs + "\"><s:Header/><s:Body/></s:Envelope>");
			envelope.DocumentElement.LastChild.AppendChild(envelope.ImportNode(content, true));
			return envelope;
		}

		private static XmlDocument FaultEnvelope(Fault fault, String requestID)
		{
			SalaryDeclarationFaultType detail = new SalaryDeclarationFaultType
			{
				FaultContext = new FaultContextType { InstitutionName = "ElmDistributor", TransmissionDate = DateTime.Now, RequestID = requestID },
				FaultState = new FaultStateType
				{
					Code = fault.Code,
					Error = new[] { new NotificationType1 { QualityLevel = QualityLevelType.Error, Description = fault.Message, DescriptionCode = fault.Code } },
				},
			};
			XmlDocument envelope = new XmlDocument();
			envelope.LoadXml("<s:Envelope xmlns:s=\"" + SoapNs + "\"><s:Body><s:Fault><faultcode>s:Client</faultcode><faultstring></faultstring><detail/></s:Fault></s:Body></s:Envelope>");
			XmlNamespaceManager ns = Namespaces(envelope);
			envelope.SelectSingleNode("//faultstring").InnerText = fault.Message;
			envelope.SelectSingleNode("//detail").AppendChild(envelope.ImportNode(Serialize(detail, "SalaryDeclarationFault"), true));
			return envelope;
		}

		// Body content encrypted with a new AES-256 key; the key is wrapped with RSA 1.5 for the client certificate and
		// named by the certificate's subject key identifier.
		private static void EncryptForClient(XmlDocument envelope, X509Certificate2 clientCertificate)
		{
			XmlNamespaceManager ns = Namespaces(envelope);
			XmlElement header = (XmlElement)envelope.SelectSingleNode("/s:Envelope/s:Header", ns);
			XmlElement body = (XmlElement)envelope.SelectSingleNode("/s:Envelope/s:Body", ns);
			XmlElement security = envelope.CreateElement("wsse", "Security", WsseNs);
			header.AppendChild(security);

			AesManaged aes = new AesManaged();
			aes.KeySize = 256;
			String dataId = "ED-" + Guid.NewGuid();
			EncryptedData encryptedData = new EncryptedData();
			encryptedData.Id = dataId;
			encryptedData.Type = EncryptedXml.XmlEncElementContentUrl;
			encryptedData.EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncAES256Url);
			encryptedData.CipherData.CipherValue = new EncryptedXml(envelope).EncryptData(body, aes, true);

			X509SubjectKeyIdentifierExtension ski = (X509SubjectKeyIdentifierExtension)clientCertificate.Extensions["2.5.29.14"]
				?? new X509SubjectKeyIdentifierExtension(clientCertificate.PublicKey, false);
			XmlElement reference = envelope.CreateElement("wsse", "SecurityTokenReference", WsseNs);
			XmlElement keyIdentifier = envelope.CreateElement("wsse", "KeyIdentifier", WsseNs);
			keyIdentifier.SetAttribute("ValueType", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509SubjectKeyIdentifier");
			keyIdentifier.InnerText = Convert.ToBase64String(ski.RawData.Skip(2).ToArray());
			reference.AppendChild(keyIdentifier);

			EncryptedKey encryptedKey = new EncryptedKey();
			encryptedKey.CipherData = new CipherData(EncryptedXml.EncryptKey(aes.Key, (RSA)clientCertificate.PublicKey.Key, false));
			encryptedKey.EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncRSA15Url);
			encryptedKey.KeyInfo.AddClause(new KeyInfoNode(reference));
			encryptedKey.ReferenceList.Add(new DataReference("#" + dataId));
			security.AppendChild(envelope.ImportNode(encryptedKey.GetXml(), true));
			EncryptedXml.ReplaceElement(body, encryptedData, true);
		}
	}
}
