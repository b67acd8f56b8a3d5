/*
 * Message payload that carries only an execution provider name string.
 */
namespace Obberio.Infrastructure.Messages
{
	public class InvalidExecutionCredentialsMessage
	{
		public string ExecutionProvider { get; set; }
	}
}
