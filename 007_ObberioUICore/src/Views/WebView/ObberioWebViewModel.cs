/*
 * Holds the URL for the web view page, taken from a navigation parameter, and notifies bindings
 * when it changes.
 */
using System;

namespace Obberio.UI.Core.Views.WebView
{
    public class ObberioWebViewModel : BaseViewModel
    {
        private string url;

        public string Url
        {
            get => url;
            set
            {
                // Ordinal, so a case-only difference still notifies; setting the same value is
                // ignored.
                if (string.Equals(url, value, StringComparison.Ordinal))
                {
                    return;
                }

                url = value;
                OnPropertyChanged();
            }
        }

        public void Init(NavParameter navParameter)
        {
            Url = navParameter.Url;
        }

        public class NavParameter
        {
            public string Url { get; set; }
        }

    }
}
