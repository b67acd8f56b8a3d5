namespace Obberio.UI.Views.Account;

/// <summary>
/// Partial class for the LegalsView View.
/// </summary>
public partial class LegalsView : BaseView
{
}
