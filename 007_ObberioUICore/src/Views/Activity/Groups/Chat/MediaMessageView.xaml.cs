/*
 * Code-behind for a Xamarin.Forms stack layout whose content comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MediaMessageView : StackLayout
	{
		public MediaMessageView()
		{
			// Builds the child views declared in the paired XAML.
			InitializeComponent();
		}
	}
}
