/*
 * StackLayout whose child elements come from XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    public partial class GroupStatsView : StackLayout
    {
        public GroupStatsView()
        {
            // Loads the XAML-declared children into this layout.
            InitializeComponent();
        }
    }
}
