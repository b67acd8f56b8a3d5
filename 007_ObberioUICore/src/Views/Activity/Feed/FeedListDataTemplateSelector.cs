/*
 * Chooses the feed row template: FeedTradeItemViewModel items get TradeTemplate, and every other
 * item gets null, so no template is selected.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Feed
{
	public class FeedListDataTemplateSelector : DataTemplateSelector
	{
        public DataTemplate TradeTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			if (!(item is Views.Groups.List.FeedTradeItemViewModel))
			{
				return null;
			}
			return TradeTemplate;
		}
	}
}
