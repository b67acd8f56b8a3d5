/*
 * Creates an HTTP handler on Android's native network stack that does not follow redirects and
 * automatically decompresses gzip and deflate responses.
 */
using System.Net;
using System.Net.Http;
using Obberio.UI.Core;
using Xamarin.Android.Net;

namespace Obberio.UI.Droid.Services
{
    public class MessageHandlerFactory : IMessageHandlerFactory
    {
        public HttpMessageHandler Create()
        {
            return new AndroidClientHandler
            {
                AllowAutoRedirect = false,
                AutomaticDecompression = DecompressionMethods.GZip |
                    DecompressionMethods.Deflate
            };
        }
    }
}
