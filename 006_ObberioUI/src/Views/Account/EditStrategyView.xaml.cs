/*
 * Code-behind for a XAML view that only loads its markup.
 */
namespace Obberio.UI.Views.Account;

public partial class EditStrategyView : BaseView
{
    /// <summary>
    /// Builds the controls declared in the paired XAML file.
    /// </summary>
    public EditStrategyView() => this.InitializeComponent();
}
