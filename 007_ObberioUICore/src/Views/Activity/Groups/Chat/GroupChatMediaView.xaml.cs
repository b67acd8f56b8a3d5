/*
 * Code-behind that only loads its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    public partial class GroupChatMediaView : BaseView
    {
        public GroupChatMediaView()
        {
                // Builds the controls declared in the XAML markup.
                InitializeComponent();
        }
    }
}
