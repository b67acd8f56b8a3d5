/*
 * A ContentView whose XAML is compiled at build time; its constructor only loads that markup.
 */
using Obberio.UI.Core.Extensions;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Obberio.UI.Core.ValueConverters;

namespace Obberio.UI.Core.Views.Activity.Groups.Templates
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupDefaultHeaderTemplate : ContentView
    {
        public GroupDefaultHeaderTemplate()
        {
            // Without this call, the elements declared in the paired XAML are never created, and
            // the view stays empty.
            InitializeComponent();
        }
    }

}
