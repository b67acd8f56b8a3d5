using System;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// The API's base address, from the app settings (AppConfig's ApiUrl). The address ends
    /// with "/" so that the callers' relative paths such as "api/feed" resolve under it.
    /// </summary>
    public class ApiClientConfig : Obberio.Domain.IApiClientConfig, Obberio.Infrastructure.IApiClientConfig
    {
        public Uri GetUri()
        {
            var url = Obberio.UI.AppConfig.Settings.ApiUrl;
            return new Uri(url.EndsWith("/") ? url : url + "/");
        }
    }
}
