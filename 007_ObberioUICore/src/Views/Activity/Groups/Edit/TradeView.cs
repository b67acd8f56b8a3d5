/*
 * Partial Grid view whose content InitializeComponent builds on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    public partial class TradeView : Grid
	{
		public TradeView ()
		{
			InitializeComponent ();
		}
	}
}
