/*
 * A message whose only payload is an execution provider name.
 */
namespace Obberio.Infrastructure.Messages
{
    public class InvalidExecutionCredentialsMessage
    {
        public string ExecutionProvider { get; set; }
    }
}
