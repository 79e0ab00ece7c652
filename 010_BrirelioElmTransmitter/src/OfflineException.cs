using System;

namespace Brirelio.Elm.Transmitter
{
	/// <summary>
	/// Thrown by the interceptor in offline mode after the request file is written, so that nothing is sent.
	/// </summary>
	public class OfflineException : Exception
	{
		public OfflineException(String message) : base(message)
		{
		}
	}
}
