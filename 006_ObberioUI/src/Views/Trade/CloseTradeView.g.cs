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
