/*
 * Media adapter failure exception whose only constructor takes a message and an inner cause.
 */
using System;

namespace Obberio.Infrastructure.Services
{
    public class MediaAdapterException : Exception
    {
        public MediaAdapterException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
