/*
 * Code-behind for a Grid whose layout lives in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.ValueConverters;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextMessageView : Grid
    {
        public TextMessageView()
        {
            // Builds the XAML-declared children; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
