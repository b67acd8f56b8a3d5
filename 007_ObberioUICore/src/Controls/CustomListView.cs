/*
 * Picks the ListView caching strategy by platform. The parameterless constructor uses
 * RecycleElementAndDataTemplate on Android and RetainElement on every other platform, and the
 * second constructor passes the caller's strategy straight through.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class CustomListView : ListView
    {
        public CustomListView() : base(GetCachingStrategy())
        {
        }

        public CustomListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
        {
        }

        static ListViewCachingStrategy GetCachingStrategy()
        {
            if (Device.RuntimePlatform == Device.Android)
                return ListViewCachingStrategy.RecycleElementAndDataTemplate;
            return ListViewCachingStrategy.RetainElement;
        }
    }
}
