/*
 * Declares one Create that yields an HttpMessageHandler, the handler type that an HttpClient can
 * be constructed with.
 */
using System.Net.Http;

namespace Obberio.UI;

public interface ICopyTradeMessageHandlerFactory
{
    HttpMessageHandler Create();
}
