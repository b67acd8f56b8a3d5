/*
 * Partial view class whose constructor only builds the controls declared in its paired XAML
 * markup.
 */
using Microsoft.Extensions.Localization;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Trade;
public partial class EditTradeView : BaseView
{
    public EditTradeView()
    {
        InitializeComponent();
    }
}
