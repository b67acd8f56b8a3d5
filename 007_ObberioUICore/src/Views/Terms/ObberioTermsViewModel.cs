/*
 * Holds the web address a terms page shows: Init wraps the navigation parameter's Url in a
 * UrlWebViewSource and publishes it through Source, which raises a change notice only when the new
 * value differs.
 */
namespace Obberio.UI.Core.Views.Terms
{
    using Xamarin.Forms;

    public class ObberioTermsViewModel : BaseViewModel
    {
        private WebViewSource source;
        private NavParam navParam;

        public WebViewSource Source
        {
            get { return source; }
            set
            {
                if (object.Equals(source, value)) return;

                source = value;
                OnPropertyChanged(nameof(Source));
            }
        }

        public void Init(NavParam navParam)
        {
            this.navParam = navParam;
            Source = new UrlWebViewSource { Url = navParam.Url };
        }

        public class NavParam
        {
            public string Url { get; set; }
        }
    }
}
