/*
 * Maps discover list items to cell templates: user view models get the user cell and group view
 * models get the group cell. OnSelectTemplate runs for each item the list shows, and it returns
 * one of the two instances made in the constructor instead of building a new one.
 */
using Obberio.UI.Core.Views.Templates;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Discover.DataTemplateSelectors
{
    public class DiscoverItemListViewTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate discoverItemsUserListViewTemplate;
        private readonly DataTemplate discoverItemsGroupsListViewTemplate;
        /// <summary>
        /// Each selector instance holds its own pair of templates, so within one selector all items
        /// of a type share a single DataTemplate.
        /// </summary>
        public DiscoverItemListViewTemplateSelector()
        {
            discoverItemsUserListViewTemplate = new DataTemplate(typeof(UserViewCellTemplate));
            discoverItemsGroupsListViewTemplate = new DataTemplate(typeof(GroupViewCellTemplate));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                case UserItemViewModel _:
                    return discoverItemsUserListViewTemplate;
                case GroupItemViewModel _:
                    return discoverItemsGroupsListViewTemplate;
            }

            // Unmatched items and null get null.
            return null;
        }
    }
}
