/*
 * MAUI view with build-time compiled XAML; the constructor only loads its markup.
 */
using Microsoft.Maui.Controls.Xaml;
using Obberio.Domain.Enums;

namespace Obberio.UI.Views.Trade;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MarketPricePanel
{
    public MarketPricePanel()
    {
        // Creates the declared controls; named elements stay null until this runs.
        InitializeComponent();
    }
}
