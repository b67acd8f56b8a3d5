/*
 * List cell whose constructor only loads its compiled XAML layout; display comes entirely from
 * that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateMessageView : ViewCell
    {
        public DateMessageView()
        {
            InitializeComponent();
        }
    }
}
