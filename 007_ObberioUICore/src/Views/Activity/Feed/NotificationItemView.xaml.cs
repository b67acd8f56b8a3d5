using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    /// <summary>
    /// A row of the notification list (NotificationListView's item template).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationItemView : ContentView
    {
        public NotificationItemView()
        {
            InitializeComponent();
        }
    }
}
