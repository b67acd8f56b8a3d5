/*
 * A Xamarin.Forms list cell whose content is defined in its paired XAML.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Discover
{
    public partial class TopGroupsTemplate : global::Xamarin.Forms.ViewCell
    {
        public TopGroupsTemplate()
        {
            // Loads the XAML-defined layout; without it the cell stays empty.
            InitializeComponent();
        }
    }
}
