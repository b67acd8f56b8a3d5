/*
 * IOException that wraps an inner exception and carries an optional username, URI and server code,
 * all set through properties after construction.
 */
using System;
using System.IO;

namespace Obberio.Domain.Queries;
public class ExecutionServerIOException : IOException
{
    public string? Username { get; set; }
    public string? Uri { get; set; }
    public string? ServerCode { get; set; }

    public ExecutionServerIOException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
