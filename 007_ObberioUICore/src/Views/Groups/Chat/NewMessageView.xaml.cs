/*
 * A list cell whose layout comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewMessageView : ViewCell
    {
        public NewMessageView()
        {
            // Builds the XAML-declared views; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
