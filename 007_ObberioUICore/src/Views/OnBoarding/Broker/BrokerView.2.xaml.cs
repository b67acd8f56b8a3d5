/*
 * Builds the broker onboarding view by loading its XAML-defined layout in the constructor.
 */
using Obberio.UI.Core.Extensions;

namespace Obberio.UI.Core.Views.Onboarding.Broker
{
	public partial class BrokerView : BaseBottomButtonView
	{
		public BrokerView()
		{
			InitializeComponent();
		}
	}
}
