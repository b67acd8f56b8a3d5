/*
 * Tabbed main page whose content comes from its XAML through InitializeComponent.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views
{
    public partial class MainView : TabbedPage
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
