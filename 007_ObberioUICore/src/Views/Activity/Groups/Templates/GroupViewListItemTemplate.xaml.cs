/*
 * Code-behind for a Xamarin.Forms list cell whose layout comes from its compiled XAML markup.
 */
namespace Obberio.UI.Core.Views.Activity.Groups.Templates
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupViewListItemTemplate : ViewCell
    {
        public GroupViewListItemTemplate()
        {
            // Builds this cell's content from the paired XAML.
            InitializeComponent();
        }
    }
}
