/*
 * MAUI code-behind deriving from BaseView; its layout comes entirely from XAML.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Profile;

public partial class UpdateAutoCopyView : BaseView
{
    public UpdateAutoCopyView()
    {
        // Builds the controls declared in the paired XAML file.
        InitializeComponent();
    }
}
