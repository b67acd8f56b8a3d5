namespace Obberio.UI.Views.Positions;

/// <summary>
/// The positions tab's pending orders (007's PendingViewModel): an order placed from the ticket shows here until it fills.
/// </summary>
public partial class PendingView : BaseView
{
    public PendingView()
    {
        InitializeComponent();
    }
}
