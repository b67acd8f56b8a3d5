/*
 * Partial view class whose constructor only loads its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Obberio.UI.Views.Activity.Feed;

public partial class FeedItemView
{
	public FeedItemView()
	{
		InitializeComponent();
	}
	
}
