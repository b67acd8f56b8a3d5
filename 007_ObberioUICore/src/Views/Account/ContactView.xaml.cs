/*
 * Defines a XAML-compiled Xamarin.Forms page whose constructor sets its title from the localized
 * resources, then loads its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Obberio.UI.Core.Views.Errors;

namespace Obberio.UI.Core.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactView : BaseView
    {
        public ContactView()
        {
            Title = Resx.Resources.ContactView_Title;
            InitializeComponent();
        }
    }
}
