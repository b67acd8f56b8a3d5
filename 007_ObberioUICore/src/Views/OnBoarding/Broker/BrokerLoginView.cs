/*
 * Partial view class whose constructor loads the layout described in its linked XAML file.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Onboarding.Broker
{
	[XamlFilePath("Views/OnBoarding/Broker/BrokerLoginView.xaml")]
	public partial class BrokerLoginView : BaseBottomButtonView
	{
		public BrokerLoginView()
		{
			// Builds the controls declared in the XAML, so named elements are unset before this
			// call.
			InitializeComponent();
		}
	}
}
