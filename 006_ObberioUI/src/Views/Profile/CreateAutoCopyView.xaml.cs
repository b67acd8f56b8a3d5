/*
 * Code-behind for a XAML page deriving from BaseView; its constructor only builds the markup.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Obberio.UI.Resources.Localization;
using Syncfusion.Maui.Inputs;

namespace Obberio.UI.Views.Profile;

public partial class CreateAutoCopyView : BaseView
{
    public CreateAutoCopyView()
    {
        // Creates the controls declared in the XAML; without this call the view stays empty.
        InitializeComponent();
    }
}
