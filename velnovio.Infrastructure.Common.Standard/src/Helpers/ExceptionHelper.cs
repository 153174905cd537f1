/*
 * Unwraps aggregated errors to a single underlying exception.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Helpers
{
    public class ExceptionHelper
    {
        public static Exception UnwrapException(Exception exception)
        {
            if (exception is AggregateException aggregateException)
            {
                // After flattening nested aggregates, only the first inner exception is returned.
                return aggregateException.Flatten().InnerException;
            }

            return exception;
        }
    }
}
