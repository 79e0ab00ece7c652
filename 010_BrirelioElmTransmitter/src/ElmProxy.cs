using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml.Schema;
using Brirelio.Elm.Transmitter.MessageInterceptor;
using Brirelio.Elm.Transmitter.Proxy.Sd20130514.SalaryDeclarationContainer;

namespace Brirelio.Elm.Transmitter
{
	/// <summary>
	/// Client of the salary declaration service. Every call builds its own channel, so the settings made before a call
	/// (protection level, online flag, file names, certificates) are the ones used for it. Every request and reply passes
	/// the ElmSigSaveEncInterceptor, which signs, encrypts, logs and decrypts the messages.
	/// </summary>
	public class ElmProxy
	{
		/// <summary>
		/// Web proxy for all calls of the process; null uses the system default.
		/// </summary>
		public static IWebProxy TransportProxy { get; set; }

		/// <summary>
		/// Receives schema validation messages of the requests.
		/// </summary>
		public ValidationEventHandler ValidationHandler { get; set; }

		public ProtectionLevel ProtectionLevel { get; set; }

		public Boolean LogMessages { get; set; }

		/// <summary>
		/// Offline: the request is signed (and encrypted) into RequestFilename and not sent; the call returns null.
		/// </summary>
		public Boolean Online { get; set; }

		public String RequestFilename { get; set; }

		public String ResponseFilename { get; set; }

		public Uri Uri { get; set; }

		private X509Certificate2 ClientCertificate;
		private X509Certificate2 ServiceCertificate;

		public ElmProxy()
		{
			ProtectionLevel = ProtectionLevel.EncryptAndSign;
			Online = true;
		}

		public void SetClientCertificate(StoreLocation storeLocation, StoreName storeName, X509FindType findType, String findValue)
		{
			ClientCertificate = FindCertificate(storeLocation, storeName, findType, findValue);
		}

		public void SetServiceCertificate(StoreLocation storeLocation, StoreName storeName, X509FindType findType, String findValue)
		{
			ServiceCertificate = FindCertificate(storeLocation, storeName, findType, findValue);
		}

		private static X509Certificate2 FindCertificate(StoreLocation storeLocation, StoreName storeName, X509FindType findType, String findValue)
		{
			X509Store store = new X509Store(storeName, storeLocation);
			store.Open(OpenFlags.ReadOnly);
			try
			{
				X509Certificate2Collection found = store.Certificates.Find(findType, findValue, false);
				if (found.Count == 0)
				{
					throw new ArgumentException("Certificate not found in " + storeLocation + "\\" + storeName + ": " + findValue);
				}
				return found[0];
			}
			finally
			{
				store.Close();
			}
		}

		public DeclareSalaryResponse DeclareSalary(DeclareSalaryRequest request)
		{
			return Call(port => port.DeclareSalary(request));
		}

		public GetStatusFromDeclareSalaryResponse GetStatusFromDeclareSalary(GetStatusFromDeclareSalaryRequest request)
		{
			return Call(port => port.GetStatusFromDeclareSalary(request));
		}

		public GetResultFromDeclareSalaryResponse GetResultFromDeclareSalary(GetResultFromDeclareSalaryRequest request)
		{
			return Call(port => port.GetResultFromDeclareSalary(request));
		}

		public SynchronizeContractResponse SynchronizeContract(SynchronizeContractRequest request)
		{
			return Call(port => port.SynchronizeContract(request));
		}

		public GetStatusFromSynchronizeContractResponse GetStatusFromSynchronizeContract(GetStatusFromSynchronizeContractRequest request)
		{
			return Call(port => port.GetStatusFromSynchronizeContract(request));
		}

		public GetResultFromSynchronizeContractResponse GetResultFromSynchronizeContract(GetResultFromSynchronizeContractRequest request)
		{
			return Call(port => port.GetResultFromSynchronizeContract(request));
		}

		public PingResponse Ping(PingRequest request)
		{
			return Call(port => port.Ping(request));
		}

		public CheckInteroperabilityResponse CheckInteroperability(CheckInteroperabilityRequest request)
		{
			return Call(port => port.CheckInteroperability(request));
		}

		private T Call<T>(Func<SalaryDeclarationPort, T> operation) where T : class
		{
			ElmSigSaveEncInterceptor interceptor = new ElmSigSaveEncInterceptor(ProtectionLevel, Online, LogMessages,
				RequestFilename, ResponseFilename, ClientCertificate, ServiceCertificate);

			HttpTransportBindingElement transport = Uri.Scheme == Uri.UriSchemeHttps ? new HttpsTransportBindingElement() : new HttpTransportBindingElement();
			transport.MaxReceivedMessageSize = Int32.MaxValue;
			if (TransportProxy != null)
			{
				WebRequest.DefaultWebProxy = TransportProxy;
			}

			CustomBinding binding = new CustomBinding(
				new InterceptingBindingElement(interceptor),
				new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8),
				transport);

			ChannelFactory<SalaryDeclarationPort> factory = new ChannelFactory<SalaryDeclarationPort>(binding, new EndpointAddress(Uri));
			SalaryDeclarationPort port = factory.CreateChannel();
			try
			{
				T response = operation(port);
				((IClientChannel)port).Close();
				factory.Close();
				return response;
			}
			catch (OfflineException)
			{
				// offline mode: the request file is written, nothing was sent
				return null;
			}
			finally
			{
				((IClientChannel)port).Abort();
				factory.Abort();
			}
		}
	}
}
