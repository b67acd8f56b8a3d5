/*
 * Code-behind for a view whose XAML markup is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Tags
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class OnBoardingTagsView : BaseBottomButtonView
    {
		public OnBoardingTagsView()
		{
			// Builds the controls declared in the XAML before anything uses them.
			InitializeComponent();
		}
	}
}
