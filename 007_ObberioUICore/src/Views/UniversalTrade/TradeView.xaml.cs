/*
 * A StackLayout whose child views are defined in its paired XAML markup.
 */
using ImageCircle.Forms.Plugin.Abstractions;
using Obberio.UI.Core.Views.Trade;

using Xamarin.Forms;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    public partial class TradeView : StackLayout
    {
        public TradeView()
        {
            // Loads that markup; named elements stay null until this call.
            InitializeComponent();
        }
    }
}
