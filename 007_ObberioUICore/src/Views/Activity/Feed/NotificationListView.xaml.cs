/*
 * Code-behind for a Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationListView : BaseView
    {
        public NotificationListView()
        {
            // Builds the XAML-declared elements, so named elements are null before this call.
            InitializeComponent();
        }
    }
}
