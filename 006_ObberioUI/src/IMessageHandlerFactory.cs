/*
 * Has the same shape as ICopyTradeMessageHandlerFactory: a single Create that returns an
 * HttpMessageHandler.
 */
using System.Net.Http;

namespace Obberio.UI;

public interface IMessageHandlerFactory
{
    HttpMessageHandler Create();
}
