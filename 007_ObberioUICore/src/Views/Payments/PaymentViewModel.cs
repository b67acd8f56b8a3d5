/*
 * Fetches a payment link for a resource and shows it in a web view, or alerts the user and closes.
 * Init sets the title, asks GetLink for the link, and rejects an empty link or one carrying a
 * login-failure marker before it sets Source. GetLink turns every failed request, non-success
 * status or unreadable body into null.
 */
using Newtonsoft.Json.Linq;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Resx;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Payments
{
    public class PaymentViewModel : BaseViewModel
    {
        public class NavigationParameter
        {
            public string Title { get; set; }
            public string Resource { get; set; }
        }
        private string title;
        public string Title
        {
            get => title;
            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal)) return;
                title = value;
                OnPropertyChanged(nameof(Title));
            }
        }
        #region Source
        private WebViewSource source;
        public WebViewSource Source
        {
            get => source;
            set
            {
                if (Equals(source, value)) return;
                source = value;
                OnPropertyChanged(nameof(Source));
            }
        }
        #endregion
        private readonly IObberioHttpClientFactory apiClientFactory;
        public PaymentViewModel(IObberioHttpClientFactory apiClientFactory)
        {
            this.apiClientFactory = apiClientFactory;
        }

        /// <summary>
        /// Because this is async void, the caller cannot await it and gets control back at the
        /// first await, while the title is already set and Source is still unset.
        /// </summary>
        public async void Init(NavigationParameter parameter)
        {
            Title = parameter.Title;
            var link = await GetLink(parameter.Resource);
            if (string.IsNullOrEmpty(link))
            {
                await ((INavigationAware)this).DisplayAlert(Resources.PaymentView_LinkLoadErrorTitle, Resources.PaymentView_LinkLoadErrorDescription, Resources.AlertMessage_OK);
                await this.Close(true);
                return;
            }
            // This check runs only after the empty check, so a link that passes the empty check
            // but contains this marker text gets the login alert instead of being loaded.
            if (link.Contains("INVALID LOGIN CREDENTIALS"))
            {
                await ((INavigationAware)this).DisplayAlert(Resources.PaymentView_LinkLoadErrorTitle, Resources.PaymentView_LinkInvalidLoginDescription, Resources.AlertMessage_OK);
                await this.Close(true);
                return;
            }
            // Source is set only after both checks pass, so the web view never loads a rejected
            // link.
            Source = new UrlWebViewSource { Url = link };
        }

        protected async Task<string> GetLink(string resource)
        {
            try
            {
                using (var response = await apiClientFactory.Create().GetAsync(resource))
                {
                    // A non-success status gives null, which Init reports with the load-error
                    // alert.
                    if (!response.IsSuccessStatusCode) return null;
                    try
                    {
                        // The body must be a JSON object, and a missing "link" key yields null. A
                        // parse error is caught below and also yields null.
                        return JObject.Parse(await response.Content.ReadAsStringAsync()).Value<string>("link");
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                // A failed request reports no link, so it also reaches the load-error alert.
                return null;
            }
        }
    }
}
