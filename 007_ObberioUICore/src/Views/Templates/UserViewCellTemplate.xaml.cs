/*
 * A Grid whose layout and children are defined in its paired XAML file.
 */
using Obberio.UI.Core.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Templates
{
    public partial class UserViewCellTemplate : Grid
    {
        public UserViewCellTemplate()
        {
            // Builds the XAML-declared children, so named elements stay unset until this call.
            InitializeComponent();
        }
    }
}
