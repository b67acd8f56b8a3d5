/*
 * Code-behind for a XAML view deriving from BaseView; its constructor only loads the view's
 * markup.
 */
namespace Obberio.UI.Views.Account
{
    public partial class EditCopierView : BaseView
    {
        public EditCopierView()
        {
            InitializeComponent();
        }
    }
}
