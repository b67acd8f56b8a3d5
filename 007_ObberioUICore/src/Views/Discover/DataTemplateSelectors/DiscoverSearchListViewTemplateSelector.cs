/*
 * Picks search-result cell templates for the discover search list. It uses the same user and group
 * switch as the other discover selectors but points them at the search-result cell types.
 */
using Obberio.UI.Core.Views.Discover.Templates;
using Obberio.UI.Core.Views.Templates;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Discover.DataTemplateSelectors
{
    public class DiscoverSearchListViewTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate discoverItemsUserListViewTemplate;
        private readonly DataTemplate discoverItemsGroupsListViewTemplate;
        public DiscoverSearchListViewTemplateSelector()
        {
            discoverItemsUserListViewTemplate = new DataTemplate(typeof(SearchResultUserViewCellTemplate));
            discoverItemsGroupsListViewTemplate = new DataTemplate(typeof(SearchResultGroupViewCellTemplate));
        }

        /// <summary>
        /// Type patterns test the runtime type, so a view model derived from UserItemViewModel or
        /// GroupItemViewModel also gets the matching cell.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                case UserItemViewModel _:
                    return discoverItemsUserListViewTemplate;
                case GroupItemViewModel _:
                    return discoverItemsGroupsListViewTemplate;
            }

            // Items of neither type, and null, get null.
            return null;
        }
    }
}
