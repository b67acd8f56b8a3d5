/*
 * Exception for a disabled execution account, with the user, URI and server code stored on it.
 */
using System;

namespace Obberio.Domain.Queries
{
    public class ExecutionAccountDisabledException : Exception
    {
        public string Username { get; set; }
        public string Uri { get; set; }
        public string ServerCode { get; set; }

        /// <summary>
        /// The constructor only takes a message and inner exception, so the extra properties are
        /// set after construction.
        /// </summary>
        public ExecutionAccountDisabledException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
