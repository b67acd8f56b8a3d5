/*
 * Code-behind for a ViewCell whose content is declared in its matching XAML, compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Discover.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchResultUserViewCellTemplate : Xamarin.Forms.ViewCell
    {
        public SearchResultUserViewCellTemplate()
        {
            // Builds the XAML-declared content; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
