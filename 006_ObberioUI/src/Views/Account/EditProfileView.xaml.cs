/*
 * Code-behind whose constructor builds this BaseView from its XAML markup.
 */
using Obberio.UI.Resources.Localization;
using Obberio.UI.ValueConverters;

namespace Obberio.UI.Views.Account;

public partial class EditProfileView : BaseView
{
    public EditProfileView()
    {
        InitializeComponent();
    }
}
