/*
 * Code-behind for a Grid view whose layout is defined in paired XAML, compiled at build time.
 */
using Obberio.UI.Core.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupItemView : Grid
    {
        public GroupItemView()
        {
            // Builds the XAML-declared children; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
