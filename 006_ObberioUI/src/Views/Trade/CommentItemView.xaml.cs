/*
 * Grid view whose content comes wholly from its XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Obberio.UI.Views.Trade
{
    public partial class CommentItemView : Grid
    {
        public CommentItemView()
        {
            // Builds the XAML-defined children; without this call the grid stays empty.
            InitializeComponent();
        }
    }
}
