/*
 * A list cell whose layout comes entirely from its paired XAML, compiled at build time.
 */
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.ValueConverters;
using Obberio.UI.Core.Views.Trade;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradeMessageView : ViewCell
    {
        public TradeMessageView()
        {
            // Builds the XAML-defined content; without this call the cell shows nothing.
            InitializeComponent();
        }
    }
}
