/*
 * A list cell for the date entry, with its layout defined in the paired XAML. The constructor only
 * loads that markup.
 */
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Resx;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Chat
{
	public partial class DateMessageView : ViewCell
	{
		public DateMessageView()
		{
			InitializeComponent ();
		}
	}
}
