using System;
using System.Runtime.Serialization;

namespace Brirelio.Elm.Transmitter
{
	/// <summary>
	/// Thrown by the interceptor in offline mode after the request file is written, so that nothing is sent.
	/// </summary>
	[Serializable]
	public class OfflineException : Exception
	{
		public OfflineException(String message) : base(message)
		{
		}

		protected OfflineException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
