/*
 * Code-behind for a StackLayout built from compiled XAML markup; its constructor only loads that
 * markup.
 */
using Syncfusion.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Obberio.UI.Resources.Localization;
using Obberio.UI.ValueConverters;
using Syncfusion.Maui.Core;
using Microsoft.Maui.Graphics;

namespace Obberio.UI.Views.Activity.Groups.Chat;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MediaMessageView : StackLayout
{
	public MediaMessageView()
	{
		// Creates the children declared in the XAML; without this call the layout stays empty.
		InitializeComponent();
	}
}
