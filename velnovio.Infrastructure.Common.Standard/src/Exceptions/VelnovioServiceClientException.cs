/*
 * Exception type offering the standard constructors: empty, message only, or message with inner
 * cause.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Exceptions
{
    public class VelnovioServiceClientException : Exception
    {
        public VelnovioServiceClientException()
        {
        }

        public VelnovioServiceClientException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the original failure reachable through InnerException.
        /// </summary>
        public VelnovioServiceClientException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
