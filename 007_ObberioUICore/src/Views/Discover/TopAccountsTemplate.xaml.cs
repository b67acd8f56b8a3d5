/*
 * A Xamarin.Forms list cell whose constructor builds its views from XAML markup.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Discover
{
    public partial class TopAccountsTemplate : ViewCell
    {
        public TopAccountsTemplate()
        {
            InitializeComponent();
        }
    }
}
