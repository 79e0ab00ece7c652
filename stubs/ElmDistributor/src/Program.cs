// Stand-in for the ELM distributor SOAP service (not the real service): starts the loopback server.
using System;
using System.Security.Cryptography.X509Certificates;

namespace ElmDistributor
{
	static class Program
	{
		// ElmDistributor.exe PORT SERVICE.p12 PASSWORD : serves until the process is ended.
		static int Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.Error.WriteLine("usage: ElmDistributor.exe PORT SERVICE.p12 PASSWORD");
				return 1;
			}
			X509Certificate2 serviceCertificate = new X509Certificate2(args[1], args[2], X509KeyStorageFlags.Exportable);
			DistributorServer server = new DistributorServer(Int32.Parse(args[0]), serviceCertificate);
			server.Log = Console.Out;
			server.Start();
			Console.WriteLine("ElmDistributor listening on " + server.Url);
			System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
			return 0;
		}
	}
}
