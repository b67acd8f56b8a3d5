/*
 * Grid-based view whose content is declared entirely in its paired XAML markup.
 */
using ImageCircle.Forms.Plugin.Abstractions;
using Obberio.UI.Core.ValueConverters;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    public partial class ShareItemView : Grid
    {
        public ShareItemView()
        {
            // Loads that markup; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
