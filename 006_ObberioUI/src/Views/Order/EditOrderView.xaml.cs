/*
 * Code-behind view, derived from BaseView, whose constructor only loads its XAML markup.
 */
namespace Obberio.UI.Views.Order;

public partial class EditOrderView : BaseView {
    public EditOrderView() {
        InitializeComponent();
    }
}
