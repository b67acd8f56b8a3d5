/*
 * A StackLayout whose children come only from its XAML, which is compiled at build time.
 */
using Obberio.UI.Core.Controls;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeMessageView : StackLayout
    {
        public TradeMessageView()
        {
            // Builds the children declared in the XAML; skipping this call leaves the layout
            // empty.
            InitializeComponent();
        }
    }
}
