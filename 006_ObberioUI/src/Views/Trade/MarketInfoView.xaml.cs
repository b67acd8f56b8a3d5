/*
 * Code-behind for a XAML view derived from BaseView, whose constructor loads the markup-defined
 * layout.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Converters;
using Obberio.UI.Resources;
using Obberio.UI.ValueConverters;
using System.Reactive.Disposables;
using Unity;


namespace Obberio.UI.Views.Trade;


public partial class MarketInfoView : BaseView
{
    public MarketInfoView()
    {
        // Builds the elements declared in the XAML, so named elements stay null until this call
        // runs.
        InitializeComponent();
    }   
}
