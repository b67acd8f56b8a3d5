/*
 * Code-behind for a Xamarin.Forms content view whose layout is declared in XAML.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Groups.Templates
{
    public partial class GroupSettingsTemplate : ContentView
    {
        public GroupSettingsTemplate()
        {
            // Loads the XAML layout, so named elements are usable only after this call.
            InitializeComponent();
        }
    }
}
