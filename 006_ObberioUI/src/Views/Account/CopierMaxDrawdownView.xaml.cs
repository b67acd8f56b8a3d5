/*
 * Code-behind for a view derived from BaseView, with its layout declared in the paired XAML.
 */
namespace Obberio.UI.Views.Account;

public partial class CopierMaxDrawdownView : BaseView
{
  /// <summary>
  /// InitializeComponent loads the XAML markup, so named controls exist only after this call.
  /// </summary>
  public CopierMaxDrawdownView() => InitializeComponent();
}
