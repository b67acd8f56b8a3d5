/*
 * Code-behind for a compiled-XAML page derived from BaseView; its constructor only loads the
 * markup.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LegalsView : BaseView
    {
        public LegalsView()
        {
            // Builds the controls declared in the paired XAML; without this call the page has no
            // content.
            InitializeComponent();
        }
    }
}
