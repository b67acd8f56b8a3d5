/*
 * Timeout exception for an execution connection, carrying the user, URI and server code.
 */
using System;

namespace Obberio.Domain.Queries
{
    /// <summary>
    /// Inherits from TimeoutException, so a catch for TimeoutException also catches this.
    /// </summary>
    public class ExecutionConnectionTimeoutException : TimeoutException
    {
        public string Username { get; set; }
        public string Uri { get; set; }
        public string ServerCode { get; set; }

        public ExecutionConnectionTimeoutException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
