/*
 * A list cell whose content comes entirely from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    public partial class TextMessageView : ViewCell
    {
        public TextMessageView()
        {
            // Builds the XAML-declared child views for this cell.
            InitializeComponent();
        }
    }
}
