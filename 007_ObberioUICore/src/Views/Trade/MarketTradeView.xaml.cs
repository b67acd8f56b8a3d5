/*
 * Code-behind for a compiled XAML trade page that loads its markup and blanks its back-button
 * title.
 */
using System;
using Obberio.UI.Core.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Trade
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MarketTradeView : BaseView
    {
        public MarketTradeView()
        {
            InitializeComponent();
            // Pages pushed above this one show their back button with empty text.
            NavigationPage.SetBackButtonTitle(this, String.Empty);
        }
    }
}
