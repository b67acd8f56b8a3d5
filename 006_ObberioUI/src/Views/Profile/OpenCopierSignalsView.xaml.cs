/*
 * Code-behind whose constructor only builds the view from its XAML markup.
 */
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Views.Profile;

public partial class OpenCopierSignalsView : BaseView
{
    public OpenCopierSignalsView()
    {
        InitializeComponent();

    }
}
