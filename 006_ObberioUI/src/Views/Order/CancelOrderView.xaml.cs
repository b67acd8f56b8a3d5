/*
 * Constructs the view, loading its markup-defined layout when each instance is created.
 */
using Obberio.UI.Controls;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Order;

public partial class CancelOrderView
{
    public CancelOrderView()
    {
        InitializeComponent();
    }
}
