/*
 * A Grid whose layout and children come from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Base
{
    public partial class SelectableTradingAccountView : Grid
    {
        public SelectableTradingAccountView()
        {
            // Builds the children declared in XAML, so they exist only after this call.
            InitializeComponent();
        }
    }
}
