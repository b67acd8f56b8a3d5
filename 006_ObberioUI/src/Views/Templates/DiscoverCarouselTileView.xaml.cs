/*
 * Code-behind that only loads the tile's XAML layout when constructed.
 */
namespace Obberio.UI.Views.Templates;

public partial class DiscoverCarouselTileView : VerticalStackLayout
{
    public DiscoverCarouselTileView()
    {
        InitializeComponent();
    }
}
