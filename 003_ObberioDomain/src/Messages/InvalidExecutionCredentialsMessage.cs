namespace Obberio.Domain.Messages{public class InvalidExecutionCredentialsMessage{public string ExecutionProvider{get;set;}}}
