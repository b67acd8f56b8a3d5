namespace Obberio.Domain.Rpc{using System;public class MediaAdapterException:Exception{public MediaAdapterException(string message,Exception innerException):base(message,innerException){}}}
