/*
 * Code-behind for the ProfileView XAML markup, built on BaseView.
 */
using Microsoft.Maui.Controls;

namespace Obberio.UI.Views.Profile;

public partial class ProfileView : BaseView
{
    public ProfileView()
    {
        // Loads the XAML layout; named elements are unset until this runs.
        InitializeComponent();
    }
}
