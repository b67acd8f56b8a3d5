/*
 * Grid-based view whose constructor builds its content from the paired XAML markup.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Trade
{
    public partial class CommentItemView : Grid
	{ 
        public CommentItemView ()
		{
			InitializeComponent ();
		}
	}
}
