namespace Obberio.UI.Views.Trade;
/// <summary>
/// A <see cref="BaseView"/> that serves as the close position form.
/// </summary>
public partial class CloseTradeView : BaseView
{
	/// <summary>
	/// Initializes a new instance of the <see cref="CloseTradeView"/> class.
	/// </summary>
	public CloseTradeView()
	{
		this.InitializeComponent();
	}
}

/// <summary>
/// The close form under the name of the view model it shows (007's TradeCloseViewModel), which the view factory
/// looks for.
/// </summary>
public class TradeCloseView : CloseTradeView
{
}
