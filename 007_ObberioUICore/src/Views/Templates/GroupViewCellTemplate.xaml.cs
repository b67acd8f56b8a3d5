/*
 * Code-behind for a Xamarin.Forms list cell whose layout lives in XAML.
 */
namespace Obberio.UI.Core.Views.Templates
{
    public partial class GroupViewCellTemplate : Xamarin.Forms.ViewCell
    {
        public GroupViewCellTemplate() {
            // Builds the XAML-declared content; its named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
