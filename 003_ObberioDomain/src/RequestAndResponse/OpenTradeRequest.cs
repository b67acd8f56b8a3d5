namespace Obberio.Domain.RequestAndResponse
{
    /// <summary>
    /// The open trade request.
    /// </summary>
    public class OpenTradeRequest : BaseInstructionRequest
    {
    }
}
