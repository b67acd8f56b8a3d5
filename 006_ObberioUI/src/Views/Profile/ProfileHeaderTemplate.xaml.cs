/*
 * Code-behind for a XAML template compiled at build time, whose constructor only builds the
 * declared elements.
 */
namespace Obberio.UI.Views.Profile;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Resources.Localization;
using Obberio.UI.ValueConverters;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Converters;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ProfileHeaderTemplate
{
    public ProfileHeaderTemplate()
    {
        // Without this call none of the XAML-declared elements or bindings would exist.
        InitializeComponent();
    }
}
