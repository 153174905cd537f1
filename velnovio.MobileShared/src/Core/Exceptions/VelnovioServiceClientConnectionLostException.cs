using System;
using velnovio.Infrastructure.Common.Standard.Exceptions;

namespace velnovio.MobileShared.Core.Exceptions
{
    /// <summary>
    /// The connection broke off during a call whose outcome on the server is unknown.
    /// </summary>
    public class VelnovioServiceClientConnectionLostException : VelnovioServiceClientException
    {
        public VelnovioServiceClientConnectionLostException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
