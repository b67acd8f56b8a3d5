namespace Obberio.Domain.Logging{public class DebugLogger:IDebugLogger{public void WriteLine(string info){}}}
