/*
 * Code-behind for a list cell whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomeEventMessageView : ViewCell
    {
        public WelcomeEventMessageView()
        {
            // Builds the cell's views from the XAML; without this call the cell stays empty.
            InitializeComponent();
        }
    }
}
