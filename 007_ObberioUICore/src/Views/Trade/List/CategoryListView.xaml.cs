/*
 * Code-behind for a XAML-compiled view deriving from BaseView; its constructor loads the markup.
 */
using Obberio.UI.Core.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Obberio.UI.Core.Views.Trade.List
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class CategoryListView : BaseView
    {
        public CategoryListView()
        {
            // Builds the controls declared in the XAML, without which the view stays empty.
            InitializeComponent();
        }
    }
}
