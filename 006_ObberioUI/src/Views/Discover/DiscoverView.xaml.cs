using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;
using Obberio.UI.ViewModels;
using Obberio.Domain.Models.Discover;

namespace Obberio.UI.Views.Discover;

[XamlFilePath("Views/Discover/DiscoverView.xaml")]
public partial class DiscoverView : BaseView
{
    public DiscoverView()
    {
        // Loads the XAML layout; named controls stay null until this runs.
        InitializeComponent();
    }

}
