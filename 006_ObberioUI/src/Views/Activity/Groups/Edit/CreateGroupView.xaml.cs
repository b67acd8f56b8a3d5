/*
 * Code-behind for a MAUI view whose layout comes from its paired XAML markup.
 */
using Obberio.UI.Resources.Localization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Obberio.UI.Views.Activity.Groups.Edit;

public partial class CreateGroupView : BaseView
{
	public CreateGroupView()
	{
        // Builds the controls declared in XAML; named elements stay null until this runs.
        InitializeComponent();
    }
}
