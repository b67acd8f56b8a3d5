/*
 * Code-behind for a trade chat message view, which builds its markup-defined layout.
 */
using Obberio.Domain.Enums;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Views.UniversalTrade;

namespace Obberio.UI.Views.Activity.Groups.Chat;

public partial class TradeMessageView
{
    #region Constructors

    /// <summary>
    /// Named elements from the markup stay unset until InitializeComponent runs.
    /// </summary>
    public TradeMessageView() => InitializeComponent();

    #endregion
}
